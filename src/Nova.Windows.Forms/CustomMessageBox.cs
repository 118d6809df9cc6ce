/*
 * Builds a modal, auto-sized message dialog in code: an icon chosen by MessageType, a wrapping
 * message label and a right-to-left row of buttons. The static ShowCustomMessageBox overloads
 * create a box, set its properties and show it. The buttons are only made in OnLoad, from the
 * Buttons value and texts read from LangFileName, so Buttons must be set before showing. The
 * static settings are read at two points: WindowAutoScaleMode and WindowFont in the constructor,
 * IsShowTopMost and LangFileName on load.
 */
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;

namespace Nova.Windows.Forms
{
    /// <summary>
    /// 自定义消息框：图标、消息及按钮文字随程序语言(LangFileName的CustomMessageBox_String节点)
    /// </summary>
    public class CustomMessageBox : Form
    {
        #region 字段
        private readonly PictureBox _pictureBox_Icon = new PictureBox();
        private readonly Label _label_Message = new Label();
        private readonly FlowLayoutPanel _panel_Buttons = new FlowLayoutPanel();
        private MessageBoxButtons _buttons = MessageBoxButtons.OK;
        private MessageBoxIconType _messageType = MessageBoxIconType.Info;
        /// <summary>
        /// 按钮的缺省文字，按DialogResult取值索引
        /// </summary>
        private static readonly string[] DEFAULT_BUTTON_TEXTS = { "", "确定", "取消", "中止", "重试", "忽略", "是", "否" };
        #endregion

        #region 静态属性
        /// <summary>
        /// 消息框是否置顶显示
        /// </summary>
        public static bool IsShowTopMost { get; set; }

        /// <summary>
        /// 程序当前的语言文件(按钮文字从中读取)
        /// </summary>
        public static string LangFileName { get; set; }

        /// <summary>
        /// 消息框的缩放方式(随程序字体)
        /// </summary>
        public static AutoScaleMode WindowAutoScaleMode { get; set; } = AutoScaleMode.Font;

        /// <summary>
        /// 消息框的字体(随程序字体)，null为缺省字体
        /// </summary>
        public static Font WindowFont { get; set; }
        #endregion

        #region 构造函数
        public CustomMessageBox()
        {
            // Default title; ShowCustomMessageBox replaces it only with a non-empty caption.
            Text = Application.ProductName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Padding = new Padding(12);
            // Static settings are copied now, so changing them affects only boxes created
            // afterwards.
            AutoScaleMode = WindowAutoScaleMode;
            if (WindowFont != null)
            {
                Font = WindowFont;
            }

            _pictureBox_Icon.Size = new Size(32, 32);
            _pictureBox_Icon.Location = new Point(12, 12);
            _label_Message.AutoSize = true;
            // Width is capped at 400 so long messages wrap; the minimum height of 32 matches the
            // icon.
            _label_Message.MaximumSize = new Size(400, 0);
            _label_Message.MinimumSize = new Size(200, 32);
            _label_Message.Location = new Point(56, 12);
            _panel_Buttons.AutoSize = true;
            _panel_Buttons.FlowDirection = FlowDirection.RightToLeft;

            Controls.Add(_pictureBox_Icon);
            Controls.Add(_label_Message);
            Controls.Add(_panel_Buttons);
            // Set once here so an icon shows even when MessageType is never assigned.
            MessageType = MessageBoxIconType.Info;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 消息内容
        /// </summary>
        public string Message
        {
            get { return _label_Message.Text; }
            set { _label_Message.Text = value; }
        }

        /// <summary>
        /// 消息图标类型
        /// </summary>
        public MessageBoxIconType MessageType
        {
            get { return _messageType; }
            set
            {
                _messageType = value;
                switch (value)
                {
                    case MessageBoxIconType.Question:
                        _pictureBox_Icon.Image = SystemIcons.Question.ToBitmap();
                        break;
                    case MessageBoxIconType.Warning:
                    // Alert has no icon of its own and shares the warning icon; any unlisted value
                    // falls to Information.
                    case MessageBoxIconType.Alert:
                        _pictureBox_Icon.Image = SystemIcons.Warning.ToBitmap();
                        break;
                    case MessageBoxIconType.Error:
                        _pictureBox_Icon.Image = SystemIcons.Error.ToBitmap();
                        break;
                    default:
                        _pictureBox_Icon.Image = SystemIcons.Information.ToBitmap();
                        break;
                }
            }
        }

        /// <summary>
        /// 消息框按钮
        /// </summary>
        public MessageBoxButtons Buttons
        {
            get { return _buttons; }
            // Only stored; buttons are built from it in OnLoad, so a change after the form has
            // loaded has no effect.
            set { _buttons = value; }
        }
        #endregion

        #region 显示
        /// <summary>
        /// 显示提示消息
        /// </summary>
        public static DialogResult ShowCustomMessageBox(IWin32Window owner, string message)
        {
            return ShowCustomMessageBox(owner, message, "", MessageBoxButtons.OK, MessageBoxIconType.Info);
        }

        /// <summary>
        /// 显示操作结果：成功时为提示，失败时为错误
        /// </summary>
        public static DialogResult ShowCustomMessageBox(IWin32Window owner, string message, bool isOK)
        {
            return ShowCustomMessageBox(owner, message, "", MessageBoxButtons.OK, isOK ? MessageBoxIconType.Info : MessageBoxIconType.Error);
        }

        /// <summary>
        /// 显示消息框
        /// </summary>
        public static DialogResult ShowCustomMessageBox(IWin32Window owner, string message, string caption,
                                                        MessageBoxButtons buttons, MessageBoxIconType icon)
        {
            // A form shown with ShowDialog is not disposed when it closes, hence the using block.
            using (CustomMessageBox msgBox = new CustomMessageBox())
            {
                msgBox.Message = message;
                if (!string.IsNullOrEmpty(caption))
                {
                    msgBox.Text = caption;
                }
                msgBox.Buttons = buttons;
                msgBox.MessageType = icon;
                if (owner == null)
                {
                    // CenterParent needs an owner, so an ownerless box is centred on the screen
                    // instead.
                    msgBox.StartPosition = FormStartPosition.CenterScreen;
                }
                return msgBox.ShowDialog(owner);
            }
        }

        protected override void OnLoad(System.EventArgs e)
        {
            // Read at each load, so the current static value applies.
            TopMost = IsShowTopMost;
            Hashtable langTable = null;
            MultiLanguageUtils.ReadLanguageResource(LangFileName, CLanguage.GetWindowNodeName(GetType().Name), ref langTable);

            DialogResult[] results;
            switch (_buttons)
            {
                case MessageBoxButtons.OKCancel: results = new[] { DialogResult.OK, DialogResult.Cancel }; break;
                case MessageBoxButtons.YesNo: results = new[] { DialogResult.Yes, DialogResult.No }; break;
                case MessageBoxButtons.YesNoCancel: results = new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel }; break;
                case MessageBoxButtons.RetryCancel: results = new[] { DialogResult.Retry, DialogResult.Cancel }; break;
                case MessageBoxButtons.AbortRetryIgnore: results = new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore }; break;
                // Any other value, including OK, gives a single OK button.
                default: results = new[] { DialogResult.OK }; break;
            }
            // The label has already sized itself to the message, so its Bottom gives the height of
            // the wrapped text.
            _panel_Buttons.Location = new Point(56, _label_Message.Bottom + 12);
            // Reverse order because the panel flows right to left: the last result is added first
            // and sits rightmost, so OKCancel reads OK, Cancel from left to right.
            for (int i = results.Length - 1; i >= 0; i--)
            {
                string text;
                // Keys are DialogResult names such as 'Retry'; when the table has none, the
                // built-in text is used.
                if (!CustomTransform.GetLanguageString(results[i].ToString(), langTable, out text))
                {
                    // The defaults array is indexed by DialogResult's numeric value (None 0
                    // through No 7), so Retry (4) gives the fifth entry; its order must follow the
                    // enum.
                    text = DEFAULT_BUTTON_TEXTS[(int)results[i]];
                }
                Button button = new Button();
                button.Text = text;
                button.DialogResult = results[i];
                _panel_Buttons.Controls.Add(button);
                if (i == 0)
                {
                    // The first result (OK, Yes, Abort or Retry) answers Enter.
                    AcceptButton = button;
                }
                // Cancel answers Esc, as does a lone button; YesNo and AbortRetryIgnore get no
                // CancelButton.
                if (results[i] == DialogResult.Cancel || results.Length == 1)
                {
                    CancelButton = button;
                }
            }
            // Called last so Load handlers see the finished buttons.
            base.OnLoad(e);
        }
        #endregion
    }
}
