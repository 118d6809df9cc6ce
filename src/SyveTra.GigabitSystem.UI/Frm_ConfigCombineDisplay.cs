/*
 * Lets the user group the screens of each communication port into combined displays and save them
 * to the combined-display file. The constructor flattens the per-port screens into _screenList and
 * the screen combo in the same order, so a combo index picks the matching screen.
 * _superDisplayList is the shared state. The list box shows its names, and selecting one binds the
 * grid to that entry's sub-display list. The add and delete buttons change the list, and Save
 * writes all of it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 组合屏(拼接屏)管理：把各通信口的显示屏拼成组合屏，保存到组合屏配置文件
    /// </summary>
    public partial class Frm_ConfigCombineDisplay : LCTFunctionForm
    {
        /// <summary>
        /// Combined displays being edited: the caller's list object is kept and changed in place (a
        /// new empty list if null), and Save writes every entry of it.
        /// </summary>
        private readonly List<SupperDisplayInfo> _superDisplayList;
        /// <summary>
        /// 可加入组合屏的显示屏，与comboBox_Screen的项一一对应
        /// </summary>
        private readonly List<SubDisplayInfo> _screenList = new List<SubDisplayInfo>();
        private string _configFileName = ConfigFile.SUPPERDISPLAY_CONFIGFILE;

        /// <param name="proxy">通信代理(本窗口不使用)</param>
        /// <param name="allPortDisplays">各通信口的显示屏</param>
        /// <param name="superDisplayList">配置文件中的组合屏</param>
        public Frm_ConfigCombineDisplay(ILCTServerBaseProxy proxy, Dictionary<string, List<ILEDDisplayInfo>> allPortDisplays,
                                        List<SupperDisplayInfo> superDisplayList)
        {
            InitializeComponent();
            _superDisplayList = superDisplayList ?? new List<SupperDisplayInfo>();
            foreach (KeyValuePair<string, List<ILEDDisplayInfo>> port in allPortDisplays ?? new Dictionary<string, List<ILEDDisplayInfo>>())
            {
                for (int i = 0; i < port.Value.Count; i++)
                {
                    // Each entry keeps the port, the zero-based index and the screen's X and Y, so
                    // a screen added to a combined display keeps its position in the video source.
                    _screenList.Add(new SubDisplayInfo { CommPort = port.Key, DisplayIndex = i, X = port.Value[i].X, Y = port.Value[i].Y });
                    // The label uses a one-based number, so the second screen of port P reads
                    // "P-2". Items are added in step with _screenList, so combo index i is
                    // _screenList[i].
                    comboBox_Screen.Items.Add(port.Key + "-" + (i + 1));
                }
            }
            ShowSuperDisplays(0);
        }

        private void ShowSuperDisplays(int selectedIndex)
        {
            listBox_Combine.Items.Clear();
            foreach (SupperDisplayInfo superDisplay in _superDisplayList)
            {
                listBox_Combine.Items.Add(superDisplay.Name);
            }
            // Clamps the wanted index to the list: with 3 entries, 5 becomes 2 and -1 becomes 0.
            // With no entries the result is -1 and nothing is selected, so the grid is unbound
            // just below. Items.Clear dropped the selection, so setting the index raises
            // SelectedIndexChanged, which rebinds the grid.
            listBox_Combine.SelectedIndex = Math.Min(Math.Max(selectedIndex, 0), _superDisplayList.Count - 1);
            if (_superDisplayList.Count == 0)
            {
                dataGridView_Sub.DataSource = null;
            }
        }

        private void listBox_Combine_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With nothing selected the grid stays as ShowSuperDisplays left it.
            if (listBox_Combine.SelectedIndex >= 0)
            {
                // The BindingList wraps the entry's own SubDisplayList, so grid edits and rows
                // added by crystalButton_AddScreen_Click change that entry directly.
                dataGridView_Sub.DataSource = new BindingList<SubDisplayInfo>(_superDisplayList[listBox_Combine.SelectedIndex].SubDisplayList);
            }
        }

        private void crystalButton_Add_Click(object sender, EventArgs e)
        {
            string name = textBox_Name.Text.Trim();
            // The name is trimmed and compared exactly; a blank name or one already in use is
            // rejected.
            if (name == "" || _superDisplayList.Exists(d => d.Name == name))
            {
                ShowMessage(GetText("NameError", "请输入一个新的组合屏名称！"), false);
                return;
            }
            _superDisplayList.Add(new SupperDisplayInfo { Name = name });
            // The new entry is last, so it becomes the selection.
            ShowSuperDisplays(_superDisplayList.Count - 1);
        }

        private void crystalButton_Delete_Click(object sender, EventArgs e)
        {
            if (listBox_Combine.SelectedIndex >= 0)
            {
                _superDisplayList.RemoveAt(listBox_Combine.SelectedIndex);
                // SelectedIndex still holds the removed position, because the list box is rebuilt
                // only inside ShowSuperDisplays. The clamp there moves to the previous entry when
                // the last one was removed: deleting index 2 of 3 selects index 1.
                ShowSuperDisplays(listBox_Combine.SelectedIndex);
            }
        }

        /// <summary>
        /// 把所选显示屏加入所选组合屏，位置取其在视频源中的位置
        /// </summary>
        private void crystalButton_AddScreen_Click(object sender, EventArgs e)
        {
            if (listBox_Combine.SelectedIndex < 0 || comboBox_Screen.SelectedIndex < 0)
            {
                return;
            }
            // A fresh SubDisplayInfo is added below, so the entry in _screenList is never shared
            // with a combined display. Nothing stops the same screen being added more than once.
            SubDisplayInfo screen = _screenList[comboBox_Screen.SelectedIndex];
            ((BindingList<SubDisplayInfo>)dataGridView_Sub.DataSource).Add(new SubDisplayInfo
            {
                CommPort = screen.CommPort, DisplayIndex = screen.DisplayIndex, X = screen.X, Y = screen.Y
            });
        }

        private void crystalButton_Save_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited into its bound SubDisplayInfo so the edit is part
            // of what gets saved.
            dataGridView_Sub.EndEdit();
            bool isOK = SupperDisplayConfigFile.SaveAllSupperDisplayInfo(_configFileName, _superDisplayList);
            ShowMessage(isOK ? GetText("SaveSuccess", "保存组合屏成功！") : GetText("SaveFault", "保存组合屏失败！"), isOK);
        }
    }
}
