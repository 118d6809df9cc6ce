using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 连接详情弹出窗口：列出当前连接的各通信口上的设备(设备表)；失去焦点时隐藏
    /// </summary>
    public partial class FrmConnectInfo : Form
    {
        public FrmConnectInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 窗口外形设为圆角矩形
        /// </summary>
        public void SetFrmRegion()
        {
            const int diameter = 10;
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddArc(0, 0, diameter, diameter, 180, 90);
                path.AddArc(Width - diameter, 0, diameter, diameter, 270, 90);
                path.AddArc(Width - diameter, Height - diameter, diameter, diameter, 0, 90);
                path.AddArc(0, Height - diameter, diameter, diameter, 90, 90);
                path.CloseFigure();
                Region = new Region(path);
            }
        }

        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            return true;
        }

        /// <summary>
        /// 清空设备列表
        /// </summary>
        public void InitializationDataGridView()
        {
            dataGridView_ConnectInfo.Rows.Clear();
        }

        /// <summary>
        /// 显示设备表：通信口、设备类型、设备数；null为无设备
        /// </summary>
        public void UpdateConnectInfo(Dictionary<string, EquipmentInfo> equipmentTable)
        {
            dataGridView_ConnectInfo.Rows.Clear();
            if (equipmentTable == null)
            {
                return;
            }
            foreach (KeyValuePair<string, EquipmentInfo> port in equipmentTable)
            {
                dataGridView_ConnectInfo.Rows.Add(port.Key, CustomTransform.ModelIdToNSCarType(port.Value.ModuleID).ToString(),
                                                  port.Value.EquipTypeCount.ToString());
            }
        }

        private void FrmConnectInfo_Deactivate(object sender, EventArgs e)
        {
            Hide();
        }
    }
}
