/*
 * Runs the avatar window as a standalone program: the server address, user ID and optional image
 * file from the arguments fill UserApi.BaseUrl and the current user before the WPF application
 * starts.
 */
using Solredex.CC.AppModel.Entity;
using Solredex.CC.AppStaticHelper;
using Solredex.CC.AvatarUploadWindow;
using Solredex.CC.MetroApi;
using System;
using System.IO;
using System.Windows;

namespace Solredex.CC.AvatarUploadExample
{
    /// <summary>
    /// 示例宿主：Solredex.CC.AvatarUploadExample 服务器地址 用户ID [头像图片文件]
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            // With fewer than two arguments, indexing args throws before any window opens, and a
            // non-numeric user ID makes int.Parse throw.
            UserApi.BaseUrl = args[0];
            AppStaticData.CurrentUserInfo = new UserInfo
            {
                UserId = int.Parse(args[1]),
                AvatorImage = args.Length > 2 ? File.ReadAllBytes(args[2]) : null
            };
            new Application().Run(new AvatarWindow());
        }
    }
}
