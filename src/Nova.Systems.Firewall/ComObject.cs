/*
 * Late-binds to COM objects by ProgID through reflection. Create returns null instead of throwing
 * when the object cannot be made. Get, Set and Call forward to InvokeMember with the property-get,
 * property-set and method flags, and they let any failure propagate.
 */
using System;
using System.Reflection;

namespace Nova.Systems.Firewall
{
    /// <summary>
    /// 按ProgID后期绑定的COM对象(经IDispatch)：创建、读写属性、调用方法
    /// </summary>
    internal static class ComObject
    {
        /// <summary>
        /// 创建COM对象；系统中没有该对象(如非Windows系统)时返回null
        /// </summary>
        public static object Create(string progId)
        {
            try
            {
                Type type = Type.GetTypeFromProgID(progId);
                // GetTypeFromProgID returns null for an unregistered ProgID, and activation
                // failures are caught below.
                return type == null ? null : Activator.CreateInstance(type);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 读属性(可带索引参数)
        /// </summary>
        public static object Get(object target, string name, params object[] args)
        {
            return target.GetType().InvokeMember(name, BindingFlags.GetProperty, null, target, args);
        }

        /// <summary>
        /// 写属性：参数为索引参数(可无)加上属性值
        /// </summary>
        public static void Set(object target, string name, params object[] args)
        {
            // The property value is the last argument. For example, Set(obj, "Enabled", true)
            // passes one argument and no index.
            target.GetType().InvokeMember(name, BindingFlags.SetProperty, null, target, args);
        }

        public static object Call(object target, string name, params object[] args)
        {
            return target.GetType().InvokeMember(name, BindingFlags.InvokeMethod, null, target, args);
        }
    }
}
