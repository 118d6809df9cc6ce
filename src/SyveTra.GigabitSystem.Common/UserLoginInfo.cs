namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 当前用户的登录信息
    /// </summary>
    public class UserLoginInfo
    {
        /// <summary>
        /// 登录级别，缺省为普通用户
        /// </summary>
        public UserLoginType UserLoginType { get; set; } = UserLoginType.Normal;
    }
}
