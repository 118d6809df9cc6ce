/*
 * Gathers the shared declarations of the main form's partial class: window-metric and
 * window-position numbers, resource and language paths built from the startup folder, static
 * lookup tables, small nested types for language settings and device ports, static network and
 * screen settings, enums for the active module and system kind, and delegate signatures. Most
 * members are static, so every FormMain instance reads and writes the same values, and the tables
 * and description list start null with nothing here filling them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Net;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.Formattor;
using SyveTra.GigabitSystem.UI;
using Nova.Windows.Forms;
using Nova.GigabitController.Properties;

namespace Nova.GigabitController
{
    /// <summary>
    /// 软件主窗体
    /// </summary>
    public partial class FormMain : Form, ILCTFunctionForm
    {
        #region 用于语言自动调整的变量

        /// <summary>
        /// These values match the Win32 GetSystemMetrics indexes of the same names; they are public
        /// static fields rather than constants, so any code can reassign them at run time.
        /// </summary>
        public static int SM_CYCAPTION = 4;//title bar height
        public static int SM_CYSMCAPTION = 51;//title bar height
        public static int SM_CXFIXEDFRAME = 7;
        public static int SM_CYFIXEDFRAME = 8;
        public static int SM_CXFRAME = 32;
        public static int SM_CYFRAME = 33;
        public static int SM_CXEDGE = 45;
        public static int SM_CYEDGE = 46;

        /// <summary>
        /// Each path is fixed once, when the class is first used, by joining
        /// Application.StartupPath with a relative part, so it follows wherever the executable is
        /// started from.
        /// </summary>
        private static string PRODUCT_INFOFILE = Application.StartupPath + @"\Resource\CopyRight.xml";

        private static string ABOUT_PICTUREPATH = Application.StartupPath + @"\Resource\AboutImage.png";
        /// <summary>
        /// Ends with a backslash so a language folder or file name can be appended with no extra
        /// separator.
        /// </summary>
        public static string APPLICATION_LANG_PATH = Application.StartupPath + @"\Lang\";
        /// <summary>
        /// All three tables start null, so they must be assigned before any lookup or reading an
        /// entry throws.
        /// </summary>
        private static Hashtable _hsLangTable = null;
        private static Hashtable _hsProtocalTable = null;
        private static Hashtable _errorHashTable = null;

        /// <summary>
        /// Bit flags with the values of the Win32 SetWindowPos options, combined with bitwise OR:
        /// SWP_NOSIZE | SWP_NOMOVE gives 0x0003, leaving both size and position unchanged.
        /// </summary>
        public static uint SWP_NOACTIVATE = 0x0010;
        public static uint SWP_NOSIZE = 0x0001;
        public static uint SWP_NOMOVE = 0x0002;
        public static uint SWP_SHOWWINDOW = 0x0040;
        public static uint SWP_HIDEWINDOW = 0x0080;
        public static uint SWP_NOZORDER = 0x0004;

        #endregion

        #region — 配置文件结构

        /// <summary>
        /// Serializable so an entry can pass through the .NET serializers; the fields default to
        /// empty strings, and only a null constructor argument makes one null.
        /// </summary>
        [Serializable]
        private class LanguageConfig
        {
            public string LangFolderName = string.Empty;

            public string LangText = string.Empty;

            public string LangFileName = string.Empty;

            public LanguageConfig(string langFolderName, string langText, string langFileName)
            {
                this.LangFolderName = langFolderName;
                this.LangText = langText;
                this.LangFileName = langFileName;
            }
        }

        /// <summary>
        /// Explicit values 0 and 1 keep each language's number fixed even if members are reordered.
        /// </summary>
        private enum LanguageType
        {
            Chinese = 0,
            English = 1
        }

        #endregion

        #region 设备菜单信息

        /// <summary>
        /// Pairs a port name with its card type; both properties are writable, so an instance can
        /// be changed after construction.
        /// </summary>
        private class DeviceMenuInfo
        {
            private string _selectPortName;
            private NSCardType _nsCardType;

            public string SelectPortName
            {
                get { return _selectPortName; }
                set { _selectPortName = value; }
            }

            public NSCardType NSCardType
            {
                get { return _nsCardType; }
                set { _nsCardType = value; }
            }

            public DeviceMenuInfo(string selectPortName, NSCardType nsCardType)
            {
                _selectPortName = selectPortName;
                _nsCardType = nsCardType;
            }
        }

        /// <summary>
        /// Holds the same pair as DeviceMenuInfo but as public fields, with no checks on either
        /// value.
        /// </summary>
        private class ReadSysCOMInfo
        {
            public string PortName;
            public NSCardType HWCardType;

            public ReadSysCOMInfo(string portName, NSCardType hwCardType)
            {
                PortName = portName;
                HWCardType = hwCardType;
            }
        }

        #endregion

        #region IPInfo成员

        /// <summary>
        /// 异步模拟器IP信息
        /// </summary>
        public static List<PlutoSystemIPInfo> PlutoSystemList = new List<PlutoSystemIPInfo>();

        /// <summary>
        /// 被选择的本地IP地址
        /// </summary>
        public static string SelectLocalIP = "192.168.0.97";

        /// <summary>
        /// 异步屏宽度
        /// </summary>
        public static int AsyScreenWidth = 800;

        /// <summary>
        /// 异步屏高度
        /// </summary>
        public static int AsyScreenHeight = 600;

        /// <summary>
        /// 产品类型
        /// </summary>
        public static ProductType ProductTypeID = ProductType.DH4K100;

        /// <summary>
        /// 异步分辨率结构
        /// </summary>
        public static AllSystemResolutionInfo CurAsyResolutionInfo = new AllSystemResolutionInfo();
        #endregion

        /// <summary>
        /// 本地监听IP参数
        /// </summary>
        public static ServerParameter SelectLocalIPPara = new ServerParameter();

        public static string FormTitle = string.Empty;

        #region 显示控制模块成员

        /// <summary>
        /// Members count up from 0 with no explicit values, so None is 0 and is also the default of
        /// an unassigned field of this type; inserting a member renumbers every member after it.
        /// </summary>
        private enum CurDisplayModule
        {
            None,
            ScreenConfig,
            Brightness,

            LibraryManager,
            /// <summary>
            /// 校正
            /// </summary>
            Correction,
            /// <summary>
            /// 显示控制
            /// </summary>
            DisplayCtrl,
            /// <summary>
            /// 监控
            /// </summary>
            Monitor,
            /// <summary>
            /// 功能卡
            /// </summary>
            FuncCard,
            /// <summary>
            /// 全局设置
            /// </summary>
            GlobalSetting,
            CombineManager,
            /// <summary>
            /// 点测
            /// </summary>
            PointDetect,
            /// <summary>
            /// 图像预存储
            /// </summary>
            PicturePrestore,
            /// <summary>
            /// 色彩还原
            /// </summary>
            ColorRestroe,
        }

        #endregion

        #region 系统类型

        /// <summary>
        /// Explicit values 0 to 2 fix each system kind's number; RegisterToServerDele takes one of
        /// these as its only argument.
        /// </summary>
        private enum SystemType
        {
            Synchronized = 0,
            Asynchronous = 1,
            TestSystem = 2
        }

        #endregion

        #region 关于设备系列的解释
        /// <summary>
        /// Static and null until assigned, so it is shared by all form instances and must be
        /// checked before use.
        /// </summary>
        private static List<OEDiscriptionItem> _oeDiscriptionItemList = null;
        #endregion

        /// <summary>
        /// Each delegate type fixes one method signature so a matching method can be wrapped and
        /// called through it; all return void except ShowCustomMessageBoxDele, which returns
        /// DialogResult, and RegisterToServerDele, which returns bool.
        /// </summary>
        private delegate void ChangeDeviceListDele(Dictionary<string, SyveTra.Message.Client.EquipmentInfo> equipmentTable);

        private delegate void ChangeProcessStatusDele(string strMsg, Color clr);

        private delegate void ChangeSoftwareModeDele(bool isNoHardware);

        private delegate void ChangeSystemDisplayDele();

        private delegate void CloseProcessFormDele();

        private delegate void EnabledControlDele(bool enable);

        private delegate void OnMonitorErrNotifyDele(object sender, MonitorFaultAndAlarmInfoNotifyArgs e);

        private delegate void ReadSoftwareInfoCompeleteDele(object sender, SyveTra.GigabitSystem.CommonInfoAccessor.CommonInfoCompeleteArgs args);

        private delegate bool RegisterToServerDele(SystemType sysType);

        private delegate void SetPlayAuthorizationDel(object sender, Nova.Play.Authorization.SetPlayAuthorizationEventArgs args);

        private delegate DialogResult ShowCustomMessageBoxDele(Form parent, string sMsg, string sTitle, MessageBoxButtons Button, MessageBoxIconType messageType);

        private delegate void ShowProcessFormDele(string msg, bool isShowCancelButton);

        private delegate void UpdateAsynControlDele(bool enable);

    }

}
