/*
 * Shows one grid row per display, with its fault and alarm counts. UpdateLanguge sets the column
 * headers from a string table. UpdateCurErrInfo adds or updates rows, matched by display name in
 * the first column. Clicking a count cell raises ClickFaultOrAlarmInfoEvent with that row's name,
 * plus Fault or Alarm depending on which column was clicked.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 主窗口的监控故障信息面板：各物理屏的故障数及告警数，点击故障或告警数打开监控窗口中该屏的这类信息
    /// </summary>
    public partial class UC_ErrInfo : UserControl
    {
        #region 字段
        /// <summary>
        /// Holds the last string table passed to UpdateLanguge. Only that method reads it.
        /// </summary>
        private Hashtable _hsErrorInfo = null;
        #endregion

        /// <summary>
        /// 点击了一块显示屏的故障(或告警)数
        /// </summary>
        public event ClickOneTypeFaultOrAlarmInfoEventHandler ClickFaultOrAlarmInfoEvent;

        public UC_ErrInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示各屏故障及告警信息的面板(即本控件)
        /// </summary>
        public UC_ErrInfo OneErrInfoFrm
        {
            // Returns this same control instance.
            get { return this; }
        }

        /// <summary>
        /// 更新面板的语言
        /// </summary>
        /// <param name="errorInfo">监控语言文件中的“Frm_MonitorStatusDisplayInfo”字符串表</param>
        public void UpdateLanguge(Hashtable errorInfo)
        {
            _hsErrorInfo = errorInfo;
            Column_display.HeaderText = CustomTransform.GetLanguageString("Display", _hsErrorInfo, "显示屏");
            Column_fault.HeaderText = CustomTransform.GetLanguageString("Fault", _hsErrorInfo, "故障");
            Column_alarm.HeaderText = CustomTransform.GetLanguageString("Alarm", _hsErrorInfo, "告警");
        }

        /// <summary>
        /// 显示监控得到的故障及告警数；监控数据无效的屏显示“--”
        /// </summary>
        /// <param name="isRefreshAll">true时先清除原有的全部屏</param>
        public void UpdateCurErrInfo(Dictionary<string, int> faultInfo, Dictionary<string, int> alarmInfo, bool isRefreshAll,
                                     Dictionary<string, bool> validInfo)
        {
            // Without a full refresh, rows for displays missing from faultInfo stay with their old
            // values.
            if (isRefreshAll)
            {
                dataGridView_errInfo.Rows.Clear();
            }
            // Rows come only from faultInfo keys. A display that appears only in alarmInfo gets no
            // row.
            foreach (KeyValuePair<string, int> fault in faultInfo)
            {
                DataGridViewRow row = FindRow(fault.Key);
                if (row == null)
                {
                    // Rows.Add returns the new row's index, which is used to fetch the row so its
                    // count cells can be filled.
                    row = dataGridView_errInfo.Rows[dataGridView_errInfo.Rows.Add(fault.Key)];
                }
                bool isValid;
                int alarm;
                // A display missing from validInfo counts as valid. For example, with no entry for
                // "A", hasData is true. With validInfo["A"] = false, both count cells show "--".
                bool hasData = !validInfo.TryGetValue(fault.Key, out isValid) || isValid;
                row.Cells[1].Value = hasData ? fault.Value.ToString() : "--";
                // Even for a valid display, the alarm cell shows "--" when alarmInfo has no entry
                // for it.
                row.Cells[2].Value = hasData && alarmInfo.TryGetValue(fault.Key, out alarm) ? alarm.ToString() : "--";
            }
        }

        /// <summary>
        /// Scans rows in order, compares the first-column value to the name, and returns the first
        /// match or null.
        /// </summary>
        private DataGridViewRow FindRow(string displayName)
        {
            foreach (DataGridViewRow row in dataGridView_errInfo.Rows)
            {
                if ((string)row.Cells[0].Value == displayName)
                {
                    return row;
                }
            }
            return null;
        }

        private void dataGridView_errInfo_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores header clicks (row -1), clicks in the name column (0), and clicks when
            // nobody is subscribed.
            if (e.RowIndex < 0 || e.ColumnIndex < 1 || ClickFaultOrAlarmInfoEvent == null)
            {
                return;
            }
            string displayName = (string)dataGridView_errInfo.Rows[e.RowIndex].Cells[0].Value;
            // Column 1 maps to Fault. Any other column that gets here (only column 2 exists) maps
            // to Alarm.
            ClickFaultOrAlarmInfoEvent(displayName, e.ColumnIndex == 1 ? MonitorDisplayType.Fault : MonitorDisplayType.Alarm);
        }
    }
}
