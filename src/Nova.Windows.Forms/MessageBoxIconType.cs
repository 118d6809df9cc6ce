/*
 * Icon choices passed to the custom message box; the login window uses Error.
 */
namespace Nova.Windows.Forms
{
    /// <summary>
    /// 自定义消息框的图标类型
    /// </summary>
    public enum MessageBoxIconType
    {
        Info,
        Information,
        Question,
        Warning,
        Alert,
        Error
    }
}
