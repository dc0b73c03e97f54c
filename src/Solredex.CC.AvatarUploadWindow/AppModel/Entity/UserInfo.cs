namespace Solredex.CC.AppModel.Entity
{
    /// <summary>
    /// 登录用户信息
    /// </summary>
    public class UserInfo
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// 头像图片文件的字节
        /// </summary>
        public byte[] AvatorImage { get; set; }
    }
}
