/*
 * Shows a read-only table of sender-card details for one communication port. On load it adds the
 * rows known locally at once. It then reads the sender's inherent block and version block through
 * RunJob and hands both to ShowSenderInfo, which decodes them into further rows.
 */
using System;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Formattor;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 硬件信息：所选通信口发送卡的机种、程序版本(高级用户另有厂商ID及序列号)；Pluto系统另有终端版本及产品类型
    /// </summary>
    public partial class Frm_HWInfo : LCTFunctionForm
    {
        #region 常量
        /// <summary>
        /// 发送卡程序版本(4字节，依次为版本号的4段)
        /// </summary>
        public const int SENDER_VERSION_ADDR = 0x04000000;
        #endregion

        #region 字段
        private readonly ILCTServerBaseProxy _proxy;
        private readonly string _portName;
        private readonly UserLoginInfo _userLoginInfo;
        private readonly ProductType _productType;
        #endregion

        public Frm_HWInfo(ILCTServerBaseProxy proxy, string portName, UserLoginInfo userLoginInfo, ProductType productType)
        {
            InitializeComponent();
            _proxy = proxy;
            _portName = portName;
            _userLoginInfo = userLoginInfo;
            _productType = productType;
        }

        /// <summary>
        /// 读出硬件信息并显示
        /// </summary>
        private void Frm_HWInfo_Load(object sender, EventArgs e)
        {
            AddItem(GetText("CommPort", "通信口"), _portName);
            // Only the network proxy carries a server version, so these two rows appear only when
            // the proxy is one.
            LCTServerNetProxy netProxy = _proxy as LCTServerNetProxy;
            if (netProxy != null)
            {
                AddItem(GetText("ServerVersion", "终端版本"), netProxy.ServerVer);
                AddItem(GetText("ProductType", "产品类型"), _productType.ToString());
            }
            // Both reads run inside one job and reach ShowSenderInfo together as a two-element
            // array, inherent block first, then version.
            RunJob(() => new[]
            {
                HWRequest.Read(_proxy, _portName, DeviceType.Sender, 0, 0, 0, SenderPropertyAccessor.SENDER_INHERENT_ADDR,
                               SenderPropertyAccessor.SENDER_INHERENT_LENGTH, "ReadSenderInherent"),
                HWRequest.Read(_proxy, _portName, DeviceType.Sender, 0, 0, 0, SENDER_VERSION_ADDR, 4, "ReadSenderVersion")
            }, ShowSenderInfo);
        }

        private void ShowSenderInfo(byte[][] data)
        {
            byte[] inherent = data[0];
            byte[] version = data[1];
            // If either read failed, a single failure row is shown and nothing else is decoded.
            if (inherent == null || version == null)
            {
                AddItem(GetText("SenderCard", "发送卡"), GetText("ReadFailed", "读取失败"));
                return;
            }
            // Bytes 0–1 of the inherent block hold the model ID, which is mapped to the card type.
            AddItem(GetText("CardType", "机种"), CustomTransform.ModelIdToNSCarType(BitConverter.ToUInt16(inherent, 0)).ToString());
            // Each version byte becomes one dotted part, so {1, 2, 0, 5} shows as 1.2.0.5.
            AddItem(GetText("Version", "程序版本"), string.Join(".", version));
            // Company ID and serial number appear only for a login whose type is not Normal; a
            // null login shows neither.
            if (_userLoginInfo != null && _userLoginInfo.UserLoginType != UserLoginType.Normal)
            {
                // Bytes 2–3 are shown as 4 hex digits, and bytes 4–7 below as 8 hex digits.
                AddItem(GetText("CompanyID", "厂商ID"), BitConverter.ToUInt16(inherent, 2).ToString("X4"));
                AddItem(GetText("SerialNumber", "序列号"), BitConverter.ToUInt32(inherent, 4).ToString("X8"));
            }
        }

        private void AddItem(string name, string value)
        {
            listView_info.Items.Add(new System.Windows.Forms.ListViewItem(new[] { name, value }));
        }
    }
}
