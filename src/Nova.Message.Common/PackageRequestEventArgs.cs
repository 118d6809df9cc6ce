/*
 * Event arguments and delegates for the start and end of a command package's processing. Each
 * argument only carries the package, whose result fields tell the handler the outcome.
 * RecvedPackageRequestEventArgs adds nothing but its type, which lets a handler tell apart a
 * completion that came with a service reply.
 */
using System;

namespace Nova.Message.Common
{
    /// <summary>
    /// 命令包开始处理的事件参数
    /// </summary>
    public class BeginPackageRequestEventArgs : EventArgs
    {
        public BeginPackageRequestEventArgs(PackageBase request)
        {
            Request = request;
        }

        /// <summary>
        /// 开始处理的命令包
        /// </summary>
        public PackageBase Request { get; private set; }
    }

    /// <summary>
    /// 命令包处理完成的事件参数
    /// </summary>
    public class CompletePackageRequestEventArgs : EventArgs
    {
        public CompletePackageRequestEventArgs(PackageBase request)
        {
            Request = request;
        }

        /// <summary>
        /// 处理完成的命令包(结果及回读数据已填入)
        /// </summary>
        public PackageBase Request { get; private set; }
    }

    /// <summary>
    /// 收到服务应答的命令包完成事件参数
    /// </summary>
    public class RecvedPackageRequestEventArgs : CompletePackageRequestEventArgs
    {
        public RecvedPackageRequestEventArgs(PackageBase request)
            : base(request)
        {
        }
    }

    /// <summary>
    /// Signature of the begin callback that PackageBase stores and raises.
    /// </summary>
    public delegate void BeginPackageRequestEventHandler(object sender, BeginPackageRequestEventArgs e);

    public delegate void CompletePackageRequestEventHandler(object sender, CompletePackageRequestEventArgs e);
}
