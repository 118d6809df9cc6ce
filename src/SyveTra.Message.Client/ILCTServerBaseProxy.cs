/*
 * Defines the client-side proxy through which hardware read and write packages reach devices on
 * each communication port. It exposes the per-port equipment table together with the object to
 * lock while reading it, plus registration status and the handshake interval. Events report
 * registration errors, completion of controller and equipment connection, table changes, and each
 * finished package. Methods send the six package kinds and open or close special package sessions.
 */
using System;
using System.Collections.Generic;
using Nova.Message.Common;

namespace SyveTra.Message.Client
{
    /// <summary>
    /// 底层服务代理：所有硬件读写命令经它发往各通信口的设备，并维护各通信口的设备表
    /// </summary>
    public interface ILCTServerBaseProxy
    {
        /// <summary>
        /// 各通信口(如COM3)的设备表
        /// </summary>
        Dictionary<string, EquipmentInfo> EquipmentTable { get; }

        /// <summary>
        /// 访问EquipmentTable时加锁的对象
        /// </summary>
        object EquimentObject { get; }

        /// <summary>
        /// 是否已注册到服务
        /// </summary>
        bool IsRegisted { get; }

        /// <summary>
        /// 与服务握手的间隔(ms)，超过该时间无应答视为注册丢失
        /// </summary>
        int HandshakeServerProviderInterval { get; set; }

        /// <summary>
        /// 注册失败或注册丢失
        /// </summary>
        event NotifyRegisterErrEventHandler NotifyRegisterErrEvent;

        /// <summary>
        /// 所有控制器连接完成
        /// </summary>
        event EventHandler CompleteConnectAllController;

        /// <summary>
        /// 一个通信口的设备连接完成
        /// </summary>
        event ConnectEquipmentEventHandler CompleteConnectEquipment;

        /// <summary>
        /// 设备表改变
        /// </summary>
        event EventHandler EquipmentChangeEvent;

        /// <summary>
        /// 每个命令包完成后广播(通信信息窗口显示)
        /// </summary>
        event CompletePackageRequestEventHandler BroadcastRecvedReplyEvent;

        void Initalize();

        void Terminate();

        /// <summary>
        /// 要求服务重新连接各通信口的控制器
        /// </summary>
        bool ConnectController();

        /// <summary>
        /// Each send method takes one concrete package type and returns a bool. Per the event docs
        /// above, every finished package is also announced through BroadcastRecvedReplyEvent.
        /// </summary>
        bool SendRequestReadData(PackageRequestReadData pack);

        bool SendRequestReadFile(PackageRequestReadFile pack);

        bool SendRequestReadMemData(PackageRequestReadMemData pack);

        bool SendRequestWriteData(PackageRequestWriteData pack);

        bool SendRequestWriteFile(PackageRequestWriteFile pack);

        bool SendRequestWriteMemData(PackageRequestWriteMemData pack);

        /// <summary>
        /// 开始特殊命令包会话；服务正在执行其他会话时返回false
        /// </summary>
        bool SendStartRequestSpecialPacke(SpecialPackageRequest request, out int requestId);

        /// <summary>
        /// 结束特殊命令包会话
        /// </summary>
        bool SendEndRequestSpecialPacke(SpecialPackageRequest request, out int requestId);
    }
}
