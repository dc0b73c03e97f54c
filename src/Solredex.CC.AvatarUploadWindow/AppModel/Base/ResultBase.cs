namespace Solredex.CC.AppModel.Base
{
    /// <summary>
    /// 服务器返回结果
    /// </summary>
    public class ResultBase
    {
        /// <summary>
        /// 是否成功
        /// </summary>
        public bool Success { get; set; }

        /// <summary>
        /// 返回信息
        /// </summary>
        public string Message { get; set; }
    }
}
