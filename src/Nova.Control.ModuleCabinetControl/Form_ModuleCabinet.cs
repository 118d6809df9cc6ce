using System;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataBase;
using SyveTra.GigabitSystem.UI;

namespace Nova.Control.ModuleCabinetControl
{
    /// <summary>
    /// 箱体库管理：列出库中的箱体，添加(同名即修改)或删除箱体，修改即写回库文件
    /// </summary>
    public partial class Form_ModuleCabinet : LCTFunctionForm
    {
        private ModuleCabinetDataBase _moduleCabinetDB = null;

        public Form_ModuleCabinet()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 要管理的箱体库
        /// </summary>
        public ModuleCabinetDataBase ModuleCabinetDataBse
        {
            set
            {
                _moduleCabinetDB = value;
                ShowCabinets();
            }
        }

        private void ShowCabinets()
        {
            listBox_Cabinet.Items.Clear();
            if (_moduleCabinetDB != null)
            {
                listBox_Cabinet.Items.AddRange(_moduleCabinetDB.CabinetNames.ToArray());
            }
        }

        private void listBox_Cabinet_SelectedIndexChanged(object sender, EventArgs e)
        {
            ScanBoardProperty cabinet = listBox_Cabinet.SelectedItem == null ? null : _moduleCabinetDB.GetCabinet((string)listBox_Cabinet.SelectedItem);
            if (cabinet != null)
            {
                textBox_Name.Text = (string)listBox_Cabinet.SelectedItem;
                numericUpDown_Width.Value = Math.Min(cabinet.Width, numericUpDown_Width.Maximum);
                numericUpDown_Height.Value = Math.Min(cabinet.Height, numericUpDown_Height.Maximum);
            }
        }

        /// <summary>
        /// 添加箱体；库中已有同名箱体时修改其尺寸
        /// </summary>
        private void crystalButton_Add_Click(object sender, EventArgs e)
        {
            string name = textBox_Name.Text.Trim();
            if (name == "")
            {
                ShowMessage(GetText("NoName", "请输入箱体名称！"), false);
                return;
            }
            ScanBoardProperty cabinet = _moduleCabinetDB.GetCabinet(name) ?? new ScanBoardProperty();
            cabinet.Width = (int)numericUpDown_Width.Value;
            cabinet.Height = (int)numericUpDown_Height.Value;
            if (!_moduleCabinetDB.AddCabinet(name, cabinet))
            {
                ShowMessage(GetText("SaveFault", "保存箱体库失败！"), false);
                return;
            }
            ShowCabinets();
            listBox_Cabinet.SelectedItem = name;
        }

        private void crystalButton_Delete_Click(object sender, EventArgs e)
        {
            if (listBox_Cabinet.SelectedItem != null && !_moduleCabinetDB.DeleteCabinet((string)listBox_Cabinet.SelectedItem))
            {
                ShowMessage(GetText("SaveFault", "保存箱体库失败！"), false);
            }
            ShowCabinets();
        }
    }
}
