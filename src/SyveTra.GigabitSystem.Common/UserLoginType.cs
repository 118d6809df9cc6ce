namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 用户登录级别。各程序版本对同一级别用过不同的名称，这些名称取相同的值
    /// </summary>
    public enum UserLoginType
    {
        /// <summary>
        /// 普通用户
        /// </summary>
        Normal = 0,
        /// <summary>
        /// 高级用户(高级用户密码登录)
        /// </summary>
        AdvanceUser = 1,
        /// <summary>
        /// The aliases share values, so two case labels such as Customer and AdvanceUser cannot
        /// appear in one switch. ToString may also return either name.
        /// </summary>
        Customer = AdvanceUser,
        /// <summary>
        /// 调试(安装)用户(调试密码登录)，最高级别
        /// </summary>
        InstallTypeUser = 2,
        DeveloperSp = InstallTypeUser,
        Admin = InstallTypeUser
    }
}
