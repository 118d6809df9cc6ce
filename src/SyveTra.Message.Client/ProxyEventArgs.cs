/*
 * Carries the data for two client events, a failed or lost registration with its reason text and a
 * finished device connection with its port name, as EventArgs subclasses with matching handler
 * delegates.
 */
using System;

namespace SyveTra.Message.Client
{
    /// <summary>
    /// 与服务的注册失败或注册丢失
    /// </summary>
    public class NotifyRegisterErrorEventArgs : EventArgs
    {
        public NotifyRegisterErrorEventArgs(string reason)
        {
            Reason = reason;
        }

        /// <summary>
        /// Set only by the constructor, so the value cannot change once the event is raised; a null
        /// reason is stored as given.
        /// </summary>
        public string Reason { get; private set; }
    }

    /// <summary>
    /// 一个通信口的设备连接完成
    /// </summary>
    public class ConnectEquipmentEventArgs : EventArgs
    {
        public ConnectEquipmentEventArgs(string portName)
        {
            PortName = portName;
        }

        public string PortName { get; private set; }
    }

    public delegate void NotifyRegisterErrEventHandler(object sender, NotifyRegisterErrorEventArgs e);

    public delegate void ConnectEquipmentEventHandler(object sender, ConnectEquipmentEventArgs e);
}
