/*
 * Handles language switching, font changes, menu building, module switching and connection-status
 * display for the main window. A language menu click calls UpdateLanguage, which builds one
 * resource-file path per module under a per-culture folder and hands each path to the matching
 * child form if that form is live (not null and not disposed). It then picks a font from the
 * language flag and sends it down the same chain through UpdateFont. The child-form fields are
 * shared by every method here and are checked for null and IsDisposed before each use, except
 * _commuMessageForm, which must already exist. The status-display methods re-invoke themselves on
 * the UI thread when called from another thread.
 */
#region using
using Nova.Control;
using Nova.Diagnostics;
using Nova.FuncCard;
using Nova.IO.Port;
using SyveTra.GigabitSystem.AsySysFormattor;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Nova.Message.Common;
using Nova.Net;
using Nova.Resource.Language;
using Nova.Updater;
using Nova.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using SyveTra.GigabitSystem;
#endregion
namespace Nova.GigabitController
{
    /// <summary>
    /// 主窗体类FormMain
    /// </summary>
    public partial class FormMain : Form, ILCTFunctionForm
    {
        #region 方法
        /// <summary>
        /// 根据语言标志更新文件路径
        /// </summary>
        /// <param name="langFlag">语言标志字符串</param>
        private void UpdateLanguage(string langFlag)
        {
            string strLanguageFlag = string.Empty;
            // Builds the per-culture folder, the language path, then the flag, then a backslash.
            // Each module file below is named "<module>.<flag>.resources" in that folder, so for
            // flag "en" every path ends in ".en.resources".
            string strTempPath = string.Concat(APPLICATION_LANG_PATH, langFlag, "\\");
            strLanguageFlag = langFlag;
            _testToolsLangFlag = langFlag;
            _ledScreenConfigLangFile = String.Concat(strTempPath, STR_SCREEN_CONFIG, ".", strLanguageFlag, ".resources");
            _displayAdjustLangFile = String.Concat(strTempPath, STR_DISPLAY_ADJUST, ".", strLanguageFlag, ".resources");
            _databaseLangFile = String.Concat(strTempPath, STR_DATABASE, ".", strLanguageFlag, ".resources");
            _protocalLangFile = String.Concat(strTempPath, STR_PROTOCAL, ".", strLanguageFlag, ".resources");
            _correctionLangFile = String.Concat(strTempPath, STR_CORRECTION, ".", strLanguageFlag, ".resources");
            _screenCtrlLangFile = String.Concat(strTempPath, STR_SCREEN_CONTROL, ".", strLanguageFlag, ".resources");
            _frmMainLangFile = String.Concat(strTempPath, STR_FORMMAIN, ".", strLanguageFlag, ".resources");
            _monitorStatusLangFile = String.Concat(strTempPath, STR_MONITOR, ".", strLanguageFlag, ".resources");
            _frmFuncCardLangFile = String.Concat(strTempPath, STR_FUNC_CARD, ".", strLanguageFlag, ".resources");
            // The login and global-setting forms have no file of their own; both reuse the main
            // form's resource file.
            _frmUserLoginLangFile = _frmMainLangFile;
            _frmGlobalLangFile = _frmMainLangFile;
            _frmHWInfoLangFile = String.Concat(strTempPath, STR_HWINFO, ".", strLanguageFlag, ".resources");
            _frmCommunicationLangFile = String.Concat(strTempPath, STR_COMMUNICATION, ".", strLanguageFlag, ".resources");
            _frmWriteEDIDLangFile = String.Concat(strTempPath, STR_EDID, ".", strLanguageFlag, ".resources");
            _frmScreenManagerLangFile = String.Concat(strTempPath, STR_SCREENMANAGER, ".", strLanguageFlag, ".resources");
            _frmPointDetectLangFile = String.Concat(strTempPath, STR_POINTDETECT, ".", strLanguageFlag, ".resources");
            _frmtestToolsLangFile = String.Concat(strTempPath, STR_NOVATEST, ".", strLanguageFlag, ".resources");
            _frmStroeSettingFile = String.Concat(strTempPath, STR_STORESETTING, ".", strLanguageFlag, ".resources");
            _frmColorRestoreFile = String.Concat(strTempPath, STR_COLORRESTORE, ".", strLanguageFlag, ".resources");
            // The screen-config module is the only one with a fallback. When no live window
            // exists, the static overload still receives the new files.
            if (_ledScreenConfig != null && !_ledScreenConfig.IsDisposed)
            {
                _ledScreenConfig.UpdateLanguage(_ledScreenConfigLangFile, _protocalLangFile);
            }
            else
            {
                Form_LEDScreenConfig.UpdateStaticLanguage(_ledScreenConfigLangFile, _protocalLangFile);
            }
            // Every other module is updated only if its window is live; closed or never-opened
            // modules are skipped here.
            if (_displayAdjustment != null && !_displayAdjustment.IsDisposed)
            {
                _displayAdjustment.UpdateLanguage(_displayAdjustLangFile, _protocalLangFile);
            }
            if (_screenCtrl != null && !_screenCtrl.IsDisposed)
            {
                _screenCtrl.UpdateLanguage(_screenCtrlLangFile, _protocalLangFile);
            }
            if (_frmFuncCard != null && !_frmFuncCard.IsDisposed)
            {
                _frmFuncCard.UpdateLanguage(_frmFuncCardLangFile, _protocalLangFile);
            }
            if (_frmGlobalSetting != null && !_frmGlobalSetting.IsDisposed)
            {
                _frmGlobalSetting.UpdateLanguage(_frmGlobalLangFile, _protocalLangFile);
            }
            if (_correctionFrm != null && !_correctionFrm.IsDisposed)
            {
                _correctionFrm.UpdateLanguage(_correctionLangFile, _protocalLangFile);
            }
            // Called without a null check, so the communication form must be created before any
            // language change.
            _commuMessageForm.UpdateLanguage(_frmCommunicationLangFile, _protocalLangFile);
            if (_frmMonitor != null && !_frmMonitor.IsDisposed)
            {
                _frmMonitor.UpdateLanguage(_monitorStatusLangFile, _protocalLangFile);
            }
            if (_dataBaseManager != null && !_dataBaseManager.IsDisposed)
            {
                _dataBaseManager.UpdateLanguage(_databaseLangFile, _protocalLangFile);
            }
            if (_frmWriteEDID != null && !_frmWriteEDID.IsDisposed)
            {
                _frmWriteEDID.UpdateLanguage(_frmWriteEDIDLangFile, _protocalLangFile);
            }
            if (_frmHwInfo != null && !_frmHwInfo.IsDisposed)
            {
                _frmHwInfo.UpdateLanguage(_frmHWInfoLangFile, _protocalLangFile);
            }
            if (_frmCombineManager != null && !_frmCombineManager.IsDisposed)
            {
                _frmCombineManager.UpdateLanguage(_frmScreenManagerLangFile, _protocalLangFile);
            }
            if (_frmPointDetect != null && !_frmPointDetect.IsDisposed)
            {
                _frmPointDetect.UpdateLanguage(_frmPointDetectLangFile, _protocalLangFile);
            }
            if (_frmStroeSetting != null && !_frmStroeSetting.IsDisposed)
            {
                _frmStroeSetting.UpdateLanguage(_frmStroeSettingFile, _protocalLangFile);
            }
            if (_frmColorRestore != null && !_frmColorRestore.IsDisposed)
            {
                _frmColorRestore.UpdateLanguage(_frmColorRestoreFile, _protocalLangFile);
            }
            if (_displayTest != null && !_displayTest.IsDisposed)
            {
                _displayTest.UpdateLanguage(_frmtestToolsLangFile, _protocalLangFile);
            }
            // This is the two-argument overload that retranslates the main form's own text; it is
            // not a recursive call to this method.
            UpdateLanguage(_frmMainLangFile, _protocalLangFile);
            //Auto Select Font
            if (langFlag == STR_LANG_ZHCN)
            {
                _softwareFont = new Font("宋体", 9);
            }
            else
            {
                _softwareFont = new Font("Arial", 8);
            }
            // The font is applied after the text has been retranslated, so newly loaded captions
            // are measured with the new font.
            UpdateFont(_softwareFont);
        }
        /// <summary>
        /// 更新全部字体
        /// </summary>
        /// <param name="font">字体</param>
        /// <returns></returns>
        public bool UpdateFont(Font font)
        {
            // _fontAdjust applies the font to the main form. The two static CustomMessageBox
            // settings make every later message box use this font with auto-scaling turned off.
            _fontAdjust.UpdateFont(font);
            CustomMessageBox.WindowAutoScaleMode = AutoScaleMode.None;
            CustomMessageBox.WindowFont = font;
            //needs to update children
            if (_ledScreenConfig != null && !_ledScreenConfig.IsDisposed)
            {
                // Child forms are updated under the same live-window rule as UpdateLanguage. The
                // global-setting form is not in this list, so it keeps its current font.
                _ledScreenConfig.UpdateFont(font);
            }
            if (_displayAdjustment != null && !_displayAdjustment.IsDisposed)
            {
                _displayAdjustment.UpdateFont(font);
            }
            if (_screenCtrl != null && !_screenCtrl.IsDisposed)
            {
                _screenCtrl.UpdateFont(font);
            }
            if (_frmFuncCard != null && !_frmFuncCard.IsDisposed)
            {
                _frmFuncCard.UpdateFont(font);
            }
            if (_correctionFrm != null && !_correctionFrm.IsDisposed)
            {
                _correctionFrm.UpdateFont(font);
            }
            // As in UpdateLanguage, the communication form is called without a null check.
            _commuMessageForm.UpdateFont(font);
            if (_frmMonitor != null && !_frmMonitor.IsDisposed)
            {
                _frmMonitor.UpdateFont(font);
            }
            if (_dataBaseManager != null && !_dataBaseManager.IsDisposed)
            {
                _dataBaseManager.UpdateFont(font);
            }
            if (_frmWriteEDID != null && !_frmWriteEDID.IsDisposed)
            {
                _frmWriteEDID.UpdateFont(font);
            }
            if (_frmHwInfo != null && !_frmHwInfo.IsDisposed)
            {
                _frmHwInfo.UpdateFont(font);
            }
            if (_frmCombineManager != null && !_frmCombineManager.IsDisposed)
            {
                _frmCombineManager.UpdateFont(font);
            }
            if (_frmPointDetect != null && !_frmPointDetect.IsDisposed)
            {
                _frmPointDetect.UpdateFont(font);
            }
            if (_frmStroeSetting != null && !_frmStroeSetting.IsDisposed)
            {
                _frmStroeSetting.UpdateFont(font);
            }
            if (_frmColorRestore != null && !_frmColorRestore.IsDisposed)
            {
                _frmColorRestore.UpdateFont(font);
            }
            if (_displayTest != null && !_displayTest.IsDisposed)
            {
                _displayTest.UpdateFont(font);
            }
            // No step reports failure, so every call returns true.
            return true;
        }
        /// <summary>
        /// 添加语言菜单项
        /// </summary>
        private void AddLaguaageItem()
        {
            //Clear all if is not empty
            ToolStripMenuItem_language.DropDownItems.Clear();
            // Creating the folder first means GetDirectories below cannot fail on a missing path,
            // and the menu falls through to the placeholder item.
            if (!Directory.Exists(APPLICATION_LANG_PATH))
            {
                Directory.CreateDirectory(APPLICATION_LANG_PATH);
            }
            //Get all pack names
            string[] langFolderdirs = Directory.GetDirectories(APPLICATION_LANG_PATH);
            foreach (string str in langFolderdirs)
            {
                string cultureName = Path.GetFileName(str);
                CultureInfo cultureInfo = null;
                // The CultureInfo constructor throws for names it does not recognise. Such folders
                // are skipped silently instead of aborting the menu build.
                try
                {
                    cultureInfo = new CultureInfo(cultureName);
                }
                catch (Exception)
                {
                    continue;
                }

                // Caption is the culture's native name followed by the folder name in brackets,
                // e.g. "English (United States)(en-US)" for folder "en-US".
                string itemCaption = cultureInfo.NativeName + "(" + cultureName + ")";
                ToolStripMenuItem menuItem = new ToolStripMenuItem(itemCaption);
                // The tag carries the folder name; OnLanguageItemClick passes it unchanged to
                // UpdateLanguage as the language flag.
                menuItem.Tag = cultureName;
                menuItem.Click += new EventHandler(OnLanguageItemClick);
                ToolStripMenuItem_language.DropDownItems.Add(menuItem);
            }
            //Not found language pack
            if (ToolStripMenuItem_language.DropDownItems.Count == 0)
            {
                // The placeholder has an empty tag and no click handler, so selecting it changes
                // nothing.
                ToolStripMenuItem menuItem = new ToolStripMenuItem("No Language File");
                menuItem.Tag = string.Empty;
                ToolStripMenuItem_language.DropDownItems.Add(menuItem);
            }
        }
        /// <summary>
        /// 语言菜单项点击事件
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件</param>
        private void OnLanguageItemClick(object sender, EventArgs e)
        {
            // Every drop-down item must be a ToolStripMenuItem, because this cast and the uncheck
            // loop below cast each one.
            ToolStripMenuItem menuItem = (ToolStripMenuItem)(sender);
            string langTag = (string)(menuItem.Tag);
            //Uncheck all
            for (int iIndex = 0; iIndex < ToolStripMenuItem_language.DropDownItems.Count; iIndex++)
            {
                ((ToolStripMenuItem)ToolStripMenuItem_language.DropDownItems[iIndex]).Checked = false;
            }
            //Check this
            menuItem.Checked = true;
            // The choice is stored in the program config; AddHelpDoctumentItem reads it back to
            // choose the help-file folder.
            _programConfig.LastLangExtern = langTag;
            UpdateLanguage(langTag);
            // Besides switching the UI, the tag is also written to Lang.txt in the config folder.
            SaveLanguageTagForBright(langTag);
        }
        /// <summary>
        /// 添加帮助文档菜单项
        /// </summary>
        private void AddHelpDoctumentItem()
        {
            ToolStripMenuItem_userDocument.DropDownItems.Clear();
            // Plain string concatenation with no separator added, so HELP_FILE_PATH must end in a
            // path separator for the language to name a subfolder.
            string helpFolder = HELP_FILE_PATH + _programConfig.LastLangExtern;
            if (Directory.Exists(helpFolder))
            {
                DirectoryInfo directoryInfo = new DirectoryInfo(helpFolder);
                FileInfo[] fileInfos = directoryInfo.GetFiles();
                foreach (FileInfo fileInfo in fileInfos)
                {
                    // Only compiled help files are listed. The extension is lower-cased first, so
                    // "Guide.CHM" is accepted as well as "guide.chm".
                    if (Path.GetExtension(fileInfo.FullName).ToLower() == ".chm")
                    {
                        string itemCaption = Path.GetFileName(fileInfo.FullName);
                        ToolStripMenuItem menuItem = new ToolStripMenuItem(itemCaption);
                        menuItem.AutoToolTip = true;
                        menuItem.ToolTipText = fileInfo.FullName;
                        // The full path is kept in the tag so the click handler can open it
                        // without rebuilding it.
                        menuItem.Tag = fileInfo.FullName;
                        menuItem.Click += new EventHandler(OnHelpDoctumentItemClick);
                        ToolStripMenuItem_userDocument.DropDownItems.Add(menuItem);
                    }
                }
            }
            // The whole help menu is hidden when nothing was found, which also covers a missing
            // folder for the current language.
            if (ToolStripMenuItem_userDocument.DropDownItems.Count == 0)
            {
                ToolStripMenuItem_userDocument.Visible = false;
            }
            else
            {
                ToolStripMenuItem_userDocument.Visible = true;
            }
        }
        /// <summary>
        /// 帮助文档菜单项点击事件
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件</param>
        private void OnHelpDoctumentItemClick(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = (ToolStripMenuItem)(sender);
            string filePath = (string)(menuItem.Tag);
            // The file may have been removed after the menu was built, so its existence is checked
            // again at click time.
            if (!File.Exists(filePath))
            {
                string strMsg = string.Empty;
                // Falls back to a built-in Chinese message if "NoSuchFile" is missing from the
                // language table; the path is appended either way.
                bool isSuccess = CustomTransform.GetLanguageString("NoSuchFile", _hsLangTable, out strMsg);
                if (!isSuccess)
                {
                    strMsg = "不存在该文档!";
                }
                strMsg += filePath;
                CustomMessageBox.ShowCustomMessageBox(this, strMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Alert);
            }
            else
            {
                // The started process is recorded in _myStartProcessList, so the form keeps track
                // of each help viewer it opened.
                Process process = Process.Start(filePath);
                _myStartProcessList.Add(process);
            }
        }
        //Lang.txt,for Bright
        /// <summary>
        /// 保存语言标识
        /// </summary>
        /// <param name="langTag">语言标志字符串</param>
        private static void SaveLanguageTagForBright(string langTag)
        {
            FileStream fileStream = null;
            try
            {
                // FileMode.Create truncates an existing Lang.txt, so the file only ever holds the
                // latest tag. FileShare.Read lets other readers open it while it is being written.
                fileStream = new FileStream(
                    ConstValue.CONFIG_FOLDER + "Lang.txt",
                    FileMode.Create,
                    FileAccess.Write,
                    FileShare.Read);

                // Encoding.Default is the system's active code page, so the bytes depend on the
                // machine's locale settings.
                byte[] byteData = System.Text.Encoding.Default.GetBytes(langTag);
                if (byteData != null)
                {
                    fileStream.Seek(0, SeekOrigin.Begin);
                    fileStream.Write(byteData, 0, byteData.Length);
                }
            }
            catch (Exception)
            {

            }
            finally
            {
                // The stream is closed in finally whether or not the write succeeded; it stays
                // null if the constructor threw.
                if (fileStream != null)
                {
                    fileStream.Close();
                }
            }
        }
        /// <summary>
        /// 开始上传校正系数事件
        /// </summary>
        /// <param name="sender">事件接收者，可操控</param>
        /// <param name="e">参数a</param>
        private void OnBeginUploadCoefsEvent(object sender, EventArgs e)
        {
            // Pauses monitoring for the length of a correction-coefficient upload;
            // OnEndUploadCoefsEvent resumes it. Only null is checked here, not IsDisposed.
            if (_frmMonitor != null)
            {
                _frmMonitor.PauseMonitorThread();
            }
        }
        /// <summary>
        /// 结束上传校正系数事件
        /// </summary>
        /// <param name="sender">事件接收者，可操控</param>
        /// <param name="e">参数a</param>
        private void OnEndUploadCoefsEvent(object sender, EventArgs e)
        {
            if (_frmMonitor != null)
            {
                _frmMonitor.ResumeMonitorThread();
            }
        }
        /// <summary>
        /// 校正开关事件
        /// </summary>
        /// <param name="sender">事件接收者，可操控</param>
        /// <param name="e">参数a</param>
        private void OncorrectionFrm_CorrectionSwitchChangeEvent(object sender, CorrectionSwitchChangeEventArgs e)
        {
            // Copies the three correction settings from the event into the scan-board properties;
            // the event is ignored while _scanBoardProp is null.
            if (_scanBoardProp != null)
            {
                _scanBoardProp.IsEnableCalibration = e.IsEnable;
                _scanBoardProp.IsChromaCorrentionLowGray = e.IsChromaCorrentionLowGray;
                _scanBoardProp.CorrectionMode = e.CorrectionMode;
            }
        }
        /// <summary>
        /// 校正窗体关闭事件
        /// </summary>
        /// <param name="sender">事件接收者，可操控</param>
        /// <param name="e">参数a</param>
        private void OnCorrectionFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Detaches all four handlers when the correction form closes. Removal works with new
            // delegate instances because delegate equality compares target and method.
            _correctionFrm.BeginUploadCoefsEvent -= new EventHandler(OnBeginUploadCoefsEvent);
            _correctionFrm.EndUploadCoefsEvent -= new EventHandler(OnEndUploadCoefsEvent);
            _correctionFrm.CorrectionSwitchChangeEvent -= new CorrectionSwitchChangeEventHandler(OncorrectionFrm_CorrectionSwitchChangeEvent);
            _correctionFrm.FormClosing -= new FormClosingEventHandler(OnCorrectionFrm_FormClosing);
        }
        /// <summary>
        /// 加载产品信息
        /// </summary>
        private void LoadProductInfo()
        {
            try
            {
                if (File.Exists(PRODUCT_INFOFILE))
                {
                    // Load
                    DataSet dataSet = new DataSet();
                    dataSet.ReadXml(PRODUCT_INFOFILE);
                    _windowsName = (string)dataSet.Tables["CopyRightInfo"].Rows[0].ItemArray[0];

                    System.Version version = new System.Version(Application.ProductVersion);
                    string buildVersion = Properties.Resources.BUILD_VERSION;

                    FormTitle = _windowsName;
                    _productCompany = (string)dataSet.Tables["CopyRightInfo"].Rows[0].ItemArray[1];
                    _productCopyRight = (string)dataSet.Tables["CopyRightInfo"].Rows[0].ItemArray[2];
                    _companyURLAddress = (string)dataSet.Tables["CopyRightInfo"].Rows[0].ItemArray[3];

                    try
                    {
                        // bool.Parse accepts "True" or "false" in any letter case. Any other text,
                        // or a missing fifth column, leaves software updating enabled.
                        _isUpdateSoftware = bool.Parse(dataSet.Tables["CopyRightInfo"].Rows[0].ItemArray[4].ToString());
                    }
                    catch (System.Exception)
                    {
                        _isUpdateSoftware = true;
                    }
                }
                // The icon is loaded even when the product file is absent, but not when reading
                // that file threw, because the exception skips this step.
                string logoFilePath = Application.StartupPath + @"\Resource\logo.ico";
                if (File.Exists(logoFilePath))
                {
                    Icon = new Icon(logoFilePath);
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// 隐藏非当前界面
        /// </summary>
        /// <param name="curDisplayModule">需要显示的模块序号</param>
        /// <returns>布尔值，表示操作是否成功</returns>
        private bool HideOtherModules(CurDisplayModule curDisplayModule)
        {
            // The result says whether the menu switch may proceed. It starts as true and turns
            // false if a closing module reports that it may not close.
            bool bIsAllowClickMenu = true;
            if (curDisplayModule != CurDisplayModule.ScreenConfig && _ledScreenConfig != null && !_ledScreenConfig.IsDisposed)
            {
                // Screen config and the monitor are only hidden, not closed, so their windows and
                // state survive a module switch. The other modules are closed.
                _ledScreenConfig.Visible = false;
            }
            if (curDisplayModule != CurDisplayModule.Brightness && _displayAdjustment != null && !_displayAdjustment.IsDisposed)
            {
                _displayAdjustment.Close();
            }
            if (curDisplayModule != CurDisplayModule.DisplayCtrl && _screenCtrl != null && !_screenCtrl.IsDisposed)
            {
                _screenCtrl.Close();
            }
            if (curDisplayModule != CurDisplayModule.FuncCard && _frmFuncCard != null && !_frmFuncCard.IsDisposed)
            {
                // The function-card flag is read before Close and replaces the running result,
                // because it is the first flag checked.
                bIsAllowClickMenu = _frmFuncCard.IsAllowCloseFrm;
                _frmFuncCard.Close();
            }
            if (curDisplayModule != CurDisplayModule.GlobalSetting && _frmGlobalSetting != null && !_frmGlobalSetting.IsDisposed)
            {
                _frmGlobalSetting.Close();
            }
            if (curDisplayModule != CurDisplayModule.Correction && _correctionFrm != null && !_correctionFrm.IsDisposed)
            {
                _correctionFrm.Close();
            }
            {
                // This plain block runs for every target module, so the communication form is
                // hidden on every switch.
                _commuMessageForm.Visible = false;
            }
            if (curDisplayModule != CurDisplayModule.Monitor && _frmMonitor != null && !_frmMonitor.IsDisposed)
            {
                _frmMonitor.Visible = false;
            }
            if (curDisplayModule != CurDisplayModule.LibraryManager && _dataBaseManager != null && !_dataBaseManager.IsDisposed)
            {
                _dataBaseManager.Close();
            }
            if (curDisplayModule != CurDisplayModule.CombineManager && _frmCombineManager != null && !_frmCombineManager.IsDisposed)
            {
                _frmCombineManager.Close();
            }
            if (curDisplayModule != CurDisplayModule.PointDetect && _frmPointDetect != null && !_frmPointDetect.IsDisposed)
            {
                _frmPointDetect.Close();
                // For point detection and picture prestore, the flag is read after Close and
                // combined with AND.
                bIsAllowClickMenu = bIsAllowClickMenu && _frmPointDetect.IsAllowCloseWin;
            }
            if (curDisplayModule != CurDisplayModule.PicturePrestore && _frmStroeSetting != null && !_frmStroeSetting.IsDisposed)
            {
                _frmStroeSetting.Close();
                bIsAllowClickMenu = bIsAllowClickMenu && _frmStroeSetting.IsAllowCloseWin;
            }
            if (curDisplayModule != CurDisplayModule.ColorRestroe && _frmColorRestore != null && !_frmColorRestore.IsDisposed)
            {
                _frmColorRestore.Close();
            }
            // Example: switching to Monitor while the function card's IsAllowCloseFrm is false
            // returns false, even if every other module allows closing.
            return bIsAllowClickMenu;
        }
        /// <summary>
        /// 关闭所有模块
        /// </summary>
        private void CloseAllModules()
        {
            // OwnedForms returns an array, so closing forms inside the loop does not change the
            // collection being iterated. Only forms whose owner is this form are closed.
            foreach (Form subFrm in base.OwnedForms)
            {
                subFrm.Close();
            }
        }
        /// <summary>
        /// 设置子窗体显示在父窗体中点
        /// </summary>
        /// <param name="parent">父窗体</param>
        /// <param name="child">子窗体</param>
        private void SetChildFrmShowCenter(Form parent, Form child)
        {
            // Does nothing if either form is missing or disposed, and _curForm is not changed in
            // that case.
            if ((parent == null) || parent.IsDisposed || (child == null) || child.IsDisposed)
            {
                return;
            }

            child.ShowInTaskbar = false;
            // Centers on the screen, not on the parent. StartPosition only takes effect the first
            // time the form is shown.
            child.StartPosition = FormStartPosition.CenterScreen;

            child.Show();

            // Show does not restore a minimized window, so the state is reset before bringing it
            // to the front.
            if (child.WindowState == FormWindowState.Minimized)
                child.WindowState = FormWindowState.Normal;

            child.BringToFront();

            // Records the shown child as the current form.
            _curForm = child;
        }
        /// <summary>
        /// 更新异步控制器
        /// </summary>
        /// <param name="enable">启用标志</param>
        private void UpdateAsynControl(bool enable)
        {
            // Controls may only be touched on the UI thread. From another thread, the same method
            // is re-invoked synchronously through Invoke.
            if (!this.InvokeRequired)
            {
                // Only the asynchronous system type is affected: the count label is reset to "0",
                // a red "not connected to service" status is shown and the connection label reads
                // unconnected.
                if (_curSystemType == SystemType.Asynchronous)
                {
                    label_AsynTypeCountInfo.Text = "0";
                    string langMsg = "";
                    bool isSuccess = CustomTransform.GetLanguageString("UnconnectedToServer", _hsLangTable, out langMsg);
                    if (!isSuccess)
                    {
                        langMsg = "未连接到底层服务，请打开服务！";
                    }
                    ChangeProcessStatus(langMsg, System.Drawing.Color.Red);

                    string strTempMsg = string.Empty;
                    isSuccess = CustomTransform.GetLanguageString("Unconnected", _hsLangTable, out strTempMsg);       //Computer
                    if (!isSuccess)
                    {
                        strTempMsg = "未连接";
                    }
                    label_connectedStatus.Text = strTempMsg;
                }
            }
            else
            {
                UpdateAsynControlDele delInvoke = new UpdateAsynControlDele(UpdateAsynControl);
                this.Invoke(delInvoke, new object[] { enable });
            }
        }
        /// <summary>
        /// 更改控制系统连接状态
        /// </summary>
        private void ChangeSystemDisplay()
        {
            // Same UI-thread rule as UpdateAsynControl. Every text is looked up in the language
            // table and falls back to a built-in Chinese string when the key is missing.
            if (!this.InvokeRequired)
            {
                string strTempMsg = string.Empty;
                string strContectKind = string.Empty;
                string strContectInfo = string.Empty;
                string strContectMessage = string.Empty;

                // Synchronized and test systems share one layout: the local panel fills the box,
                // and the asynchronous panel and the settings menu are hidden.
                if (_curSystemType == SystemType.Synchronized || _curSystemType == SystemType.TestSystem)
                {
                    bool isSuccess = CustomTransform.GetLanguageString("SynSystemConnectInfo", _hsLangTable, out strTempMsg);
                    if (!isSuccess)
                    {
                        strTempMsg = "本地系统连接信息";
                    }

                    isSuccess = CustomTransform.GetLanguageString("LocalSystem", _hsLangTable, out strContectKind);
                    if (!isSuccess)
                    {
                        strContectKind = "本地系统";
                    }

                    panel_Syn.Visible = true;
                    panel_Syn.Dock = DockStyle.Fill;

                    panel_Asyn.Visible = false;

                    toolStripMenuItem_setting.Visible = false;

                    string demoString = "";
                    // In test (demo) mode the menu item offers to leave demo mode; otherwise it
                    // offers to enter it.
                    if (_curSystemType == SystemType.TestSystem)
                    {
                        isSuccess = CustomTransform.GetLanguageString("ExitDemoMode", _hsLangTable, out demoString);
                        if (!isSuccess)
                        {
                            demoString = "退出演示模式";
                        }
                        ToolStripMenuItem_enterDemo.Text = demoString;
                    }
                    else
                    {
                        isSuccess = CustomTransform.GetLanguageString("EnterDemoMode", _hsLangTable, out demoString);
                        if (!isSuccess)
                        {
                            demoString = "进入演示模式";
                        }
                        ToolStripMenuItem_enterDemo.Text = demoString;
                    }
                }
                else if (_curSystemType == SystemType.Asynchronous)
                {
                    bool isSuccess = CustomTransform.GetLanguageString("AsynSystemConnectInfo", _hsLangTable, out strTempMsg);
                    if (!isSuccess)
                    {
                        strTempMsg = "异步系统连接信息";
                    }
                    isSuccess = CustomTransform.GetLanguageString("AsynchronousSystem", _hsLangTable, out strContectKind);
                    if (!isSuccess)
                    {
                        strContectKind = "异步系统";
                    }

                    // The connection text follows _isConnectServer.
                    if (_isConnectServer)
                    {
                        isSuccess = CustomTransform.GetLanguageString("HasConnected", _hsLangTable, out strContectMessage);
                        if (!isSuccess)
                        {
                            strContectMessage = "已连接";
                        }
                    }
                    else
                    {
                        isSuccess = CustomTransform.GetLanguageString("Unconnected", _hsLangTable, out strContectMessage);
                        if (!isSuccess)
                        {
                            strContectMessage = "未连接";
                            label_AsynTypeCountInfo.Text = "0";
                        }
                    }

                    // The "Unknown" text comes from the protocol table, not the main language
                    // table. When an IP is set, the label shows _plutoSystemInfo rather than the
                    // IP itself.
                    if (_plutoSystemIP == "")
                    {
                        isSuccess = CustomTransform.GetLanguageString("Unknown", _hsProtocalTable, out strContectInfo);
                        if (!isSuccess)
                        {
                            strContectInfo = "未知";
                        }
                        label_remoteAddr.Text = strContectInfo;
                    }
                    else
                    {
                        label_remoteAddr.Text = _plutoSystemInfo;
                    }

                    label_connectedStatus.Text = strContectMessage;//连接状态；已连接or未连接

                    panel_Syn.Visible = false;

                    panel_Asyn.Visible = true;
                    panel_Asyn.Dock = DockStyle.Fill;

                    toolStripMenuItem_setting.Visible = true;

                    // Only for administrators does the client-settings item follow the connection
                    // state; for other users its visibility is left as it was.
                    if (_userLoginInfo.UserLoginType == UserLoginType.Admin)
                    {
                        ToolStripMenuItem_ClientSet.Visible = _isConnectServer;
                    }

                }
                // For any other system type both branches are skipped and the group box caption is
                // set to an empty string.
                groupBox_connectInfo.Text = strTempMsg;
            }
            else
            {
                ChangeSystemDisplayDele delInvoke = new ChangeSystemDisplayDele(ChangeSystemDisplay);
                this.Invoke(delInvoke, new object[] { });
            }

        }
        /// <summary>
        /// 重置通讯端口字典
        /// </summary>
        /// <param name="commPortName">通讯端口</param>
        /// <param name="ledDisplayInfoList">接口列表</param>
        private void ResetCommDisplayInfoList(string commPortName, List<ILEDDisplayInfo> ledDisplayInfoList)
        {
            // Builds a new dictionary with the same keys and list references; the lists themselves
            // are not copied.
            Dictionary<string, List<ILEDDisplayInfo>> tempAllCommPortLedDisplayDic = new Dictionary<string, List<ILEDDisplayInfo>>();
            foreach (string tempCommPortName in _allCommPortLedDisplayDic.Keys)
            {
                List<ILEDDisplayInfo> tempLedDisplayInfoList = _allCommPortLedDisplayDic[tempCommPortName];
                tempAllCommPortLedDisplayDic.Add(tempCommPortName, tempLedDisplayInfoList);
            }
            // Replaces the entry if the port is known, otherwise adds it. Example: {COM1:A} with
            // ("COM2", B) gives {COM1:A, COM2:B}, and then ("COM1", C) gives {COM1:C, COM2:B}.
            if (tempAllCommPortLedDisplayDic.ContainsKey(commPortName))
            {
                tempAllCommPortLedDisplayDic[commPortName] = ledDisplayInfoList;
            }
            else
            {
                tempAllCommPortLedDisplayDic.Add(commPortName, ledDisplayInfoList);
            }
            // The new dictionary is assigned through the property, so the previous dictionary
            // object is never modified.
            AllCommPortLedDisplayDic = tempAllCommPortLedDisplayDic;
        }
        #endregion
    }
}
