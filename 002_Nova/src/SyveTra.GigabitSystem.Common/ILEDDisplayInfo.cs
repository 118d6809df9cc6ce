namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 一个通信口下的一块LED显示屏(箱体及发送卡)的配置信息
    /// </summary>
    public interface ILEDDisplayInfo
    {
    }
}
