using Solredex.CC.AppModel.Entity;

namespace Solredex.CC.AppStaticHelper
{
    /// <summary>
    /// 程序全局数据
    /// </summary>
    public static class AppStaticData
    {
        /// <summary>
        /// 当前登录用户，登录后由客户端程序设置
        /// </summary>
        public static UserInfo CurrentUserInfo { get; set; }
    }
}
