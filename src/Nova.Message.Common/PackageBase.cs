/*
 * Holds what a hardware command needs before it is sent: the port, the source and target addresses
 * down to a single receiving card, the register address split into two 16-bit halves, a timeout
 * and the caller's tag. These values are set once in the constructor. PackResult, CommResult,
 * AckCode and Reserved2 stay writable so the processing side can fill them in, and IsSucceed
 * combines the three results. The two optional callbacks are raised through OnBeginRequest and
 * OnCompletePackageRequest.
 */
using Nova.IO.Port;

namespace Nova.Message.Common
{
    /// <summary>
    /// 发往硬件的命令包基类：目标地址、寄存器地址、超时、标签、处理结果及开始/完成回调
    /// </summary>
    public abstract class PackageBase
    {
        #region 字段
        /// <summary>
        /// Either callback may be null, and the two On... methods check for that before invoking.
        /// </summary>
        private readonly BeginPackageRequestEventHandler _beginCallback;
        private readonly CompletePackageRequestEventHandler _completeCallback;
        #endregion

        #region 构造函数
        /// <param name="portName">通信口名称(如COM3)</param>
        /// <param name="sourceAddr">上位机地址(0xFE)</param>
        /// <param name="deviceType">目标设备类型(DeviceType)</param>
        /// <param name="senderAddr">发送卡序号，0xFF为广播</param>
        /// <param name="portAddr">网口序号，0xFF为广播</param>
        /// <param name="scanBoardAddr">接收卡序号，0xFFFF为广播</param>
        /// <param name="highAddr">寄存器地址高16位</param>
        /// <param name="lowAddr">寄存器地址低16位</param>
        /// <param name="reserved">保留字节</param>
        /// <param name="timeOut">等待应答的超时(ms)</param>
        /// <param name="tag">调用者的命令标签</param>
        protected PackageBase(PackTypes packageType, string portName, byte sourceAddr, byte deviceType, byte senderAddr, byte portAddr,
                              ushort scanBoardAddr, ushort highAddr, ushort lowAddr, byte reserved, int timeOut, string tag,
                              BeginPackageRequestEventHandler beginCallback, CompletePackageRequestEventHandler completeCallback)
        {
            PackageType = packageType;
            PortName = portName;
            SourceAddr = sourceAddr;
            DeviceType = deviceType;
            SenderAddr = senderAddr;
            PortAddr = portAddr;
            ScanBoardAddr = scanBoardAddr;
            // HighAddr and LowAddr together form the 32-bit register address, which the caller
            // splits: for example, 0x12345678 gives 0x1234 and 0x5678.
            HighAddr = highAddr;
            LowAddr = lowAddr;
            Reserved = reserved;
            TimeOut = timeOut;
            Tag = tag;
            _beginCallback = beginCallback;
            _completeCallback = completeCallback;
        }
        #endregion

        #region 属性
        public PackTypes PackageType { get; private set; }
        public string PortName { get; private set; }
        public byte SourceAddr { get; private set; }
        public byte DeviceType { get; private set; }
        public byte SenderAddr { get; private set; }
        public byte PortAddr { get; private set; }
        public ushort ScanBoardAddr { get; private set; }
        public ushort HighAddr { get; private set; }
        public ushort LowAddr { get; private set; }
        public byte Reserved { get; private set; }
        /// <summary>
        /// 特殊命令包会话ID(SpecialPackID)，0为普通命令
        /// </summary>
        public byte Reserved2 { get; set; }
        public int TimeOut { get; private set; }
        public string Tag { get; private set; }

        /// <summary>
        /// 服务的处理结果
        /// </summary>
        public PackageResults PackResult { get; set; }
        /// <summary>
        /// 通信口的通信结果
        /// </summary>
        public CommResults CommResult { get; set; }
        /// <summary>
        /// 硬件应答码(AckResults)
        /// </summary>
        public byte AckCode { get; set; }

        /// <summary>
        /// 命令成功：服务、通信、硬件应答均成功
        /// </summary>
        public bool IsSucceed
        {
            // Every OK value here is zero, so a package whose results were never filled in also
            // reads as succeeded. Check this property only after completion.
            get { return PackResult == PackageResults.OK && CommResult == CommResults.OK && AckCode == (byte)AckResults.OK; }
        }
        #endregion

        #region 回调
        /// <summary>
        /// 通知调用者命令包开始处理
        /// </summary>
        public void OnBeginRequest(object sender, BeginPackageRequestEventArgs e)
        {
            if (_beginCallback != null)
            {
                // The callback runs on whatever thread calls this method, since nothing here
                // marshals it to another thread.
                _beginCallback(sender, e);
            }
        }

        /// <summary>
        /// 通知调用者命令包处理完成
        /// </summary>
        public void OnCompletePackageRequest(object sender, CompletePackageRequestEventArgs e)
        {
            if (_completeCallback != null)
            {
                _completeCallback(sender, e);
            }
        }
        #endregion
    }
}
