/*
 * Posts avatar bytes to the Metro API server and turns the JSON reply into a ResultBase. The call
 * blocks the calling thread until the response arrives, and BaseUrl must be set before the first
 * upload.
 */
using Newtonsoft.Json;
using Solredex.CC.AppModel.Base;
using System;
using System.Net.Http;

namespace Solredex.CC.MetroApi
{
    /// <summary>
    /// Metro API 用户接口
    /// </summary>
    public static class UserApi
    {
        private static readonly HttpClient httpClient = new HttpClient();

        /// <summary>
        /// Metro API 服务器地址，由宿主程序设置
        /// </summary>
        public static string BaseUrl { get; set; }

        /// <summary>
        /// 上传用户头像；请求失败时返回 Success 为 false 及错误信息
        /// </summary>
        public static ResultBase UploadAvatar(int userId, byte[] image)
        {
            try
            {
                HttpResponseMessage response = httpClient.PostAsync(BaseUrl + "/api/user/" + userId + "/avatar", new ByteArrayContent(image)).GetAwaiter().GetResult();
                response.EnsureSuccessStatusCode();
                return JsonConvert.DeserializeObject<ResultBase>(response.Content.ReadAsStringAsync().GetAwaiter().GetResult());
            }
            catch (Exception ex)
            {
                // Connection errors, non-success status codes and malformed JSON end here, so
                // callers get Success false with the exception text instead of an exception.
                return new ResultBase { Success = false, Message = ex.Message };
            }
        }
    }
}
