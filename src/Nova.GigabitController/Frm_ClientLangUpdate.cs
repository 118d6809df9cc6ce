/*
 * Reads and sets a connected terminal's client language over a network proxy. On load it fills the
 * combo box from the local language folders whose names are valid culture names, then sends a read
 * request. The set button converts the chosen language's resource file into the temp folder and
 * sends a write request carrying that file's path. Replies come back through GetClientLangCall and
 * SetClientLangCall, which move themselves onto the UI thread. The controls are disabled while a
 * sent request is pending, and _bFrmClose makes replies that arrive after closing do nothing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using SyveTra.Message.Client;
using Nova.Net;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Pluto.Files;

namespace Nova.GigabitController
{
    public partial class Frm_ClientLangUpdate : Form,ILCTFunctionForm
    {
        /// <summary>
        /// Assigned only through the Proxy setter. Load accepts it only if it is a connected
        /// LCTServerNetProxy, and the request methods cast it to that type directly.
        /// </summary>
        ILCTServerBaseProxy _proxy = null;
        // 当前语言文件名
        private string _langFileName = "";
        /// <summary>
        /// Set in FormClosing and checked first by both reply callbacks, so a reply that arrives
        /// after the form starts closing is dropped.
        /// </summary>
        private bool _bFrmClose = false;

        /// <summary>
        /// Static, so all instances share it. UpdateLanguage fills it from the "FormMain_String"
        /// section, and whenever a key lookup in it fails, each caller shows its built-in Chinese
        /// text instead.
        /// </summary>
        private static System.Collections.Hashtable _hsLangTable = null;
        /// <summary>
        /// Base name of the language resource file, which becomes
        /// ClientLangFile.&lt;key&gt;.resources inside the key's folder.
        /// </summary>
        private readonly string LangFileName = @"ClientLangFile";
        /// <summary>
        /// Folder that receives the converted language file before it is sent to the terminal.
        /// </summary>
        private readonly string TempLangFileDir = ConstValue.TEMP_FOLDER;

        public ILCTServerBaseProxy Proxy
        {
            set { _proxy = value; }
        }

        public Frm_ClientLangUpdate()
        {
            InitializeComponent();
        }

        #region ILCTFunctionForm

        /// <summary>
        /// Keeps the file name, relabels this form's controls, and reloads the shared message
        /// table; it returns true in every case.
        /// </summary>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            _langFileName = langFileName;
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            MultiLanguageUtils.ReadLanguageResource(langFileName, "FormMain_String", ref _hsLangTable);
            return true;
        }

        /// <summary>
        /// The font is ignored; this only reports success.
        /// </summary>
        public bool UpdateFont(Font windowFont)
        {
            return true;
        }
        #endregion

        /// <summary>
        /// Buttons and combo box switch together, so no second read or write can start until a
        /// reply re-enables them.
        /// </summary>
        private void EnableButten(bool enable)
        {
            this.crystalButton_Read.Enabled = enable;
            this.crystalButton_Set.Enabled = enable;
            this.comboBox_SetLang.Enabled = enable;
        }

        /// <summary>
        /// The read request carries only a single space encoded as UTF-16, which is 2 bytes.
        /// GetClientLangCall accepts a reply only if its group, command and read code match the
        /// values sent here.
        /// </summary>
        private void GetClientLang()
        {
            byte[] buffer = Encoding.Unicode.GetBytes(" ");

            NetRequestPackage request = new NetRequestPackage((byte)GigabitCmdGroup.PLUTO_SET_GROUP,
                                                              11,
                                                              (byte)PlutoOperationCode.PLUTO_NET_READ,
                                                              buffer,
                                                              ((LCTServerNetProxy)_proxy).WaitReplyTimeOut,
                                                              new RecvReplyEventHandler(GetClientLangCall));
            // Controls are disabled only if the send succeeds, so a failed send leaves the form
            // usable.
            if (((LCTServerNetProxy)_proxy).SendCustomPackage(request))
            {
                EnableButten(false);
            }
        }

        /// <summary>
        /// The payload is the given text in UTF-16, and the file path travels with the request. The
        /// set button passes the full combo text here, not the extracted key.
        /// </summary>
        private void SetClientLang(string langKey, string filePath)
        {
            byte[] buffer = Encoding.Unicode.GetBytes(langKey);
            NetRequestPackage request = new NetRequestPackage((byte)GigabitCmdGroup.PLUTO_SET_GROUP,
                                                              11,
                                                              (byte)PlutoOperationCode.PLUTO_NET_WRITE,
                                                              buffer,
                                                              filePath,
                                                              ((LCTServerNetProxy)_proxy).WaitReplyTimeOut,
                                                              new RecvReplyEventHandler(SetClientLangCall));
            if (((LCTServerNetProxy)_proxy).SendCustomPackage(request))
            {
                EnableButten(false);
            }
        }

        /// <summary>
        /// Replies can arrive on a non-UI thread. In that case the method calls itself again
        /// through Invoke, and any exception from Invoke is swallowed.
        /// </summary>
        private void SetClientLangCall(object sender, RecvReplyEventArgs args)
        {
            if (_bFrmClose)
                return;

            if(this.InvokeRequired == false)
            {
                // Handles only replies to a write on the same group and command used by
                // SetClientLang.
                if ((args.Request.Group == (byte)GigabitCmdGroup.PLUTO_SET_GROUP) &&
                    (args.Request.Cmd == 11) &&
                    (args.Request.OperateCode == (byte)PlutoOperationCode.PLUTO_NET_WRITE))
                {
                    EnableButten(true);
                    String msgTemp = "";
                    // On failure it warns and returns early, so the current-language label keeps
                    // its old value.
                    if (args.Reply.ReplyResult != (byte)PlutoOperationResult.PLUTO_NET_SUCCEED)
                    {
                        if (!CustomTransform.GetLanguageString("SetLangFailure", _hsLangTable, out msgTemp))
                        {
                            msgTemp = "设置终端语言类型失败!";
                        }
                        CustomMessageBox.ShowCustomMessageBox(
                            this
                          , msgTemp
                          , ""
                          , MessageBoxButtons.OK
                          , MessageBoxIconType.Warning
                          );
                        return;
                    }
                    // The label changes only after the terminal confirms the write.
                    this.label_CurLang.Text = this.comboBox_SetLang.Text;
                    if (!CustomTransform.GetLanguageString("SetLangSuccess", _hsLangTable, out msgTemp))
                    {
                        msgTemp = "设置终端语言类型成功!";
                    }
                    CustomMessageBox.ShowCustomMessageBox(
                        this
                      , msgTemp
                      , ""
                      , MessageBoxButtons.OK
                      , MessageBoxIconType.Information
                      );
                    EnableButten(true);
                }
            }
            else
            {
                try
                {
                    RecvReplyEventHandler rh = new RecvReplyEventHandler(SetClientLangCall);
                    this.Invoke(rh, sender, args);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Same threading pattern as SetClientLangCall, but it handles read replies and sets both
        /// the label and the combo text from the terminal's answer.
        /// </summary>
        private void GetClientLangCall(object sender, RecvReplyEventArgs args)
        {
            if (_bFrmClose)
                return;
            if (this.InvokeRequired == false)
            {
                if ((args.Request.Group == (byte)GigabitCmdGroup.PLUTO_SET_GROUP) &&
                    (args.Request.Cmd == 11) &&
                    (args.Request.OperateCode == (byte)PlutoOperationCode.PLUTO_NET_READ))
                {
                    EnableButten(true);
                    if (args.Reply.ReplyResult == (byte)PlutoOperationResult.PLUTO_NET_SUCCEED)
                    {
                        string clientLang = "";
                        // A success reply with no data shows an empty language instead of failing.
                        if (args.Reply.Data != null)
                        {
                            clientLang = Encoding.Unicode.GetString(args.Reply.Data);
                        }
                        this.label_CurLang.Text = clientLang;
                        this.comboBox_SetLang.Text = clientLang;
                    }
                    else
                    {
                        String msgTemp = "";
                        if (!CustomTransform.GetLanguageString("GetLangFailuer", _hsLangTable, out msgTemp))
                        {
                            msgTemp = "获取终端语言类型失败!";
                        }
                        CustomMessageBox.ShowCustomMessageBox(
                            this
                          , msgTemp
                          , ""
                          , MessageBoxButtons.OK
                          , MessageBoxIconType.Error
                          );
                    }
                }
            }
            else
            {
                RecvReplyEventHandler rh = new RecvReplyEventHandler(GetClientLangCall);
                this.Invoke(rh, sender, args);
            }
        }


        /// <summary>
        /// A register error from the proxy closes the form, marshalled onto the UI thread when
        /// needed.
        /// </summary>
        private void OnNotifyRegisterErrEvent(object sender, NotifyRegisterErrorEventArgs e)
        {
            if (this.InvokeRequired == false)
            {
                this.Close();
            }
            else
            {
                try
                {
                    NotifyRegisterErrEventHandler errRecH = new NotifyRegisterErrEventHandler(OnNotifyRegisterErrEvent);
                    this.Invoke(errRecH, sender, e);
                }
                catch
                {
                }
            }
        }

        private void Frm_ClientLangUpdate_Load(object sender, EventArgs e)
        {
            // Without a connected LCTServerNetProxy the form stays open with every control
            // disabled and sends no request.
            if (!(this._proxy is LCTServerNetProxy) || !((LCTServerNetProxy)_proxy).IsConnected)
            {
                // 没有已连接的Pluto终端：不能回读或设置
                EnableButten(false);
                return;
            }
            _proxy.NotifyRegisterErrEvent += new NotifyRegisterErrEventHandler(OnNotifyRegisterErrEvent);

            this._bFrmClose = false;
            this.comboBox_SetLang.Items.Clear();
            // Creating the folder when it is missing lets GetDirectories return an empty list
            // instead of throwing.
            if (!System.IO.Directory.Exists(FormMain.APPLICATION_LANG_PATH))
            {
                System.IO.Directory.CreateDirectory(FormMain.APPLICATION_LANG_PATH);
            }

            string[] langDirs = System.IO.Directory.GetDirectories(FormMain.APPLICATION_LANG_PATH);
            foreach (string langDir in langDirs)
            {
                // Each subfolder name must be a culture name. For example, folder "en-US" becomes
                // the item "English (United States)(en-US)", and a folder named "misc" makes
                // CultureInfo throw and is skipped.
                string cultureName = System.IO.Path.GetFileName(langDir);
                System.Globalization.CultureInfo culture = null;
                try
                {
                    culture = new System.Globalization.CultureInfo(cultureName);
                }
                catch (Exception)
                {
                    continue;
                }
                this.comboBox_SetLang.Items.Add(culture.NativeName + "(" + cultureName + ")");
            }

            // Sends the first read right away; its reply fills the label and the combo text.
            GetClientLang();
        }

        private void Frm_ClientLangUpdate_FormClosing(object sender, FormClosingEventArgs e)
        {
            this._bFrmClose = true;
            if (this._proxy == null)
                return;
            // If Load returned before subscribing, this removal does nothing, because removing a
            // handler that was never added has no effect on an event.
            this._proxy.NotifyRegisterErrEvent -= new NotifyRegisterErrEventHandler(OnNotifyRegisterErrEvent);
        }

        private void crystalButton_Read_Click(object sender, EventArgs e)
        {
            GetClientLang();
        }

        private void crystalButton_Set_Click(object sender, EventArgs e)
        {
            string msgTemp = "";
            // An empty list or an empty text stops the set before any file work begins.
            if ((this.comboBox_SetLang.Items.Count == 0) || (this.comboBox_SetLang.Text == ""))
            {
                if (!CustomTransform.GetLanguageString("SelectLang", _hsLangTable, out msgTemp))
                {
                    msgTemp = "请选择语言类型!";
                }
                CustomMessageBox.ShowCustomMessageBox(
                    this
                  , msgTemp
                  , ""
                  , MessageBoxButtons.OK
                  , MessageBoxIconType.Error
                  );
                return;
            }
            
            bool bLangExist = true;
            // The key comes from the last parentheses pair. For "English (United States)(en-US)",
            // start is the index of "(e" and end is the final index, so the substring is "en-US".
            // Without a valid pair, the whole text is used as the key.
            int start = this.comboBox_SetLang.Text.LastIndexOf("(");
            int end = this.comboBox_SetLang.Text.LastIndexOf(")");
            if ((start == -1) || (end == -1) || (end < start))
            {
                bLangExist = false;
            }
            string langKey = "";
            if (bLangExist)
            {
                langKey = this.comboBox_SetLang.Text.Substring(start + 1, end - start - 1);
            }
            else
            {
                langKey = this.comboBox_SetLang.Text;
            }
            
            string path = FormMain.APPLICATION_LANG_PATH + langKey + "\\";
            // For key "en-US" this yields APPLICATION_LANG_PATH +
            // "en-US\ClientLangFile.en-US.resources".
            string langFilePath = path + this.LangFileName + "." + langKey + ".resources";

            string tempFileName = "";
            if (System.IO.File.Exists(langFilePath))
              {
                  try
                  {
                      tempFileName = System.IO.Path.GetFileName(langFilePath);
                      // Any earlier copy in the temp folder is deleted before the conversion
                      // writes a new one.
                      if (System.IO.File.Exists(this.TempLangFileDir + "\\" + tempFileName))
                      {
                          System.IO.File.Delete(this.TempLangFileDir + "\\" + tempFileName);
                      }

                      ClientLanguageInfo.ConvertClientLangFile(langFilePath, this.TempLangFileDir + "\\" + tempFileName, langKey);
                      System.Threading.Thread.Sleep(50);
                      bLangExist = true;
                  }
                  catch (Exception ex)
                  {
                      CustomMessageBox.ShowCustomMessageBox(this, ex.Message, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                      return;
                  }
              }
              else
              {
                  bLangExist = false;
              }

              // A missing source file reaches this point with bLangExist false, even when the
              // combo text parsed cleanly.
              if (!bLangExist)
              {
                  if (!CustomTransform.GetLanguageString("SelectLangNoExist", _hsLangTable, out msgTemp))
                  {
                      msgTemp = "选择的语言类型不存在终端语言文件，设置失败!";
                  }
                  CustomMessageBox.ShowCustomMessageBox(
                      this
                    , msgTemp
                    , ""
                    , MessageBoxButtons.OK
                    , MessageBoxIconType.Warning
                    );
                  return;
              }
              
            // tempFileName is non-empty here, because this line is reached only after the file
            // existed and the conversion succeeded.
            SetClientLang(this.comboBox_SetLang.Text, this.TempLangFileDir + "\\" + tempFileName);
        }

    }
}
