/*
 * Shows an exception's details in a dialog and lets the user mail them as an error report over
 * SMTP. The constructor reads the SMTP host, port and sender from the application settings.
 * Callers then fill RecipientEmailList, SoftwareName, SoftVersion and ExceptionMsg, and may
 * overwrite the SMTP properties, before showing the form. LoadLanguageResource keeps the table it
 * is given, and the send handler later looks up its result messages there, falling back to
 * built-in Chinese text when a lookup fails. The Abort button is shown only when bAlert is true at
 * the time the form loads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace Nova.Diagnostics
{
    /// <summary>
    /// 程序异常提示窗口：显示异常详情，可把错误报告经SMTP邮件发送给开发者；
    /// 提示型(bAlert)窗口可选择“退出程序”(DialogResult.Abort)
    /// 邮件服务器及发件人为App.config的ErrorReportSmtpHost、ErrorReportSmtpPort、ErrorReportSender
    /// </summary>
    public partial class Form_ErrorNotice : Form
    {
        #region 字段
        private const int DEFAULT_SMTP_PORT = 25;
        /// <summary>
        /// 语言资源表(FormMain语言文件的Form_ErrorNotice节点)
        /// </summary>
        private Hashtable _hsLangTable = null;
        #endregion

        #region 构造函数
        public Form_ErrorNotice()
        {
            InitializeComponent();
            // The list is created here and has a private setter, so callers add recipients to this
            // instance rather than replacing it.
            RecipientEmailList = new List<string>();
            int port;
            SmtpHost = ConfigurationManager.AppSettings["ErrorReportSmtpHost"];
            // TryParse fails on a missing or non-numeric setting, for example "abc", and the port
            // falls back to DEFAULT_SMTP_PORT (25). SmtpHost and SenderEmail are left null when
            // their settings are absent.
            SmtpPort = int.TryParse(ConfigurationManager.AppSettings["ErrorReportSmtpPort"], out port) ? port : DEFAULT_SMTP_PORT;
            SenderEmail = ConfigurationManager.AppSettings["ErrorReportSender"];
        }
        #endregion

        #region 属性
        /// <summary>
        /// 提示型窗口：可选择退出程序(界面线程异常，程序可以继续运行时)
        /// </summary>
        public bool bAlert { get; set; }

        /// <summary>
        /// 异常详情
        /// </summary>
        public string ExceptionMsg
        {
            get { return textBox_Detail.Text; }
            set { textBox_Detail.Text = value; }
        }

        public string SoftwareName { get; set; }

        public string SoftVersion { get; set; }

        /// <summary>
        /// 错误报告的收件人
        /// </summary>
        public List<string> RecipientEmailList { get; private set; }

        /// <summary>
        /// 发送错误报告的SMTP服务器
        /// </summary>
        public string SmtpHost { get; set; }

        public int SmtpPort { get; set; }

        /// <summary>
        /// 错误报告的发件人地址
        /// </summary>
        public string SenderEmail { get; set; }
        #endregion

        #region 公共方法
        /// <summary>
        /// 按语言资源表更新窗口文字(键为控件名，“$this”为标题)
        /// </summary>
        public void LoadLanguageResource(Hashtable langTable)
        {
            // The table is stored so that button_SendReport_Click can look up SendSucceed and
            // SendFailed in the same table later.
            _hsLangTable = langTable;
            string text;
            if (CustomTransform.GetLanguageString("$this", langTable, out text))
            {
                Text = text;
            }
            // Only the form's direct children are visited, so controls nested inside containers
            // keep their designer text.
            foreach (System.Windows.Forms.Control ctrl in Controls)
            {
                if (CustomTransform.GetLanguageString(ctrl.Name, langTable, out text))
                {
                    ctrl.Text = text;
                }
            }
        }
        #endregion

        #region 事件处理
        private void Form_ErrorNotice_Load(object sender, EventArgs e)
        {
            // The button is shown or hidden only here, so bAlert must be set before the form
            // loads; changing it afterwards has no effect.
            button_Abort.Visible = bAlert;
        }

        /// <summary>
        /// 发送错误报告邮件
        /// </summary>
        private void button_SendReport_Click(object sender, EventArgs e)
        {
            string text;
            MessageBoxIconType icon = MessageBoxIconType.Info;
            try
            {
                // Both the message and the client are disposed when the block ends, whether Send
                // succeeds or throws.
                using (MailMessage mail = new MailMessage())
                using (SmtpClient client = new SmtpClient(SmtpHost, SmtpPort))
                {
                    // A null or malformed SenderEmail throws here, and the catch turns that into
                    // the failure message.
                    mail.From = new MailAddress(SenderEmail);
                    foreach (string address in RecipientEmailList)
                    {
                        mail.To.Add(address);
                    }
                    mail.Subject = SoftwareName + " V" + SoftVersion + " Error Report";
                    mail.BodyEncoding = Encoding.UTF8;
                    // The body lists software, version, OS and the local send time in yyyy-MM-dd
                    // HH:mm:ss format, then a blank line and the exception text.
                    mail.Body = "Software: " + SoftwareName + "\r\nVersion: " + SoftVersion
                                + "\r\nOS: " + Environment.OSVersion + "\r\nTime: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                                + "\r\n\r\n" + ExceptionMsg;
                    client.Send(mail);
                }
                // The button is disabled only after a successful send, so a failed attempt can be
                // retried while a sent report cannot be sent again from this dialog.
                button_SendReport.Enabled = false;
                if (!CustomTransform.GetLanguageString("SendSucceed", _hsLangTable, out text))
                {
                    text = "错误报告已发送，谢谢！";
                }
            }
            catch (Exception ex)
            {
                icon = MessageBoxIconType.Error;
                if (!CustomTransform.GetLanguageString("SendFailed", _hsLangTable, out text))
                {
                    text = "错误报告发送失败：";
                }
                // The exception text is appended to the localized prefix so the user sees why
                // sending failed.
                text += ex.Message;
            }
            // A single message box reports both outcomes; the icon stays Info unless the catch
            // block ran.
            CustomMessageBox.ShowCustomMessageBox(this, text, "", MessageBoxButtons.OK, icon);
        }
        #endregion
    }
}
