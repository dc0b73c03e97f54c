/*
 * Runs UploadAvatar against a stub server expected on local port 5080, checking a successful
 * upload, the server's refusal of an empty body with its message passed through, and a failed
 * connection returned rather than thrown.
 */
using Solredex.CC.AppModel.Base;
using Solredex.CC.MetroApi;
using Xunit;

namespace Solredex.CC.AvatarUploadWindow.Tests
{
    /// <summary>
    /// 头像上传接口测试，对着 test.sh 启动的替身服务器
    /// </summary>
    public class UserApiTests
    {
        public UserApiTests()
        {
            UserApi.BaseUrl = "http://127.0.0.1:5080";
        }

        [Fact]
        public void UploadAvatar_ImageBytes_Succeeds()
        {
            ResultBase result = UserApi.UploadAvatar(1, new byte[] { 137, 80, 78, 71 });
            Assert.True(result.Success, result.Message);
        }

        [Fact]
        public void UploadAvatar_EmptyImage_RefusedWithServerMessage()
        {
            ResultBase result = UserApi.UploadAvatar(1, new byte[0]);
            Assert.False(result.Success);
            Assert.Equal("头像不能为空", result.Message);
        }

        [Fact]
        public void UploadAvatar_ServerDown_FailsWithoutThrowing()
        {
            // Port 1 normally has no listener, so the connection is refused and UploadAvatar's
            // catch supplies the message; xUnit creates a new instance per test, so the other
            // tests still use port 5080.
            UserApi.BaseUrl = "http://127.0.0.1:1";
            ResultBase result = UserApi.UploadAvatar(1, new byte[] { 1 });
            Assert.False(result.Success);
            Assert.NotEmpty(result.Message);
        }
    }
}
