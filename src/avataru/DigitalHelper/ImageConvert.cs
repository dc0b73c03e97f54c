using System.IO;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Solredex.CC.DigitalHelper
{
    /// <summary>
    /// 图片转换帮助类
    /// </summary>
    public static class ImageConvert
    {
        /// <summary>
        /// 用图标流设置窗体图标
        /// </summary>
        public static void SetWindowIcon(Window window, Stream stream)
        {
            stream.Position = 0;
            window.Icon = BitmapFrame.Create(stream, BitmapCreateOptions.None, BitmapCacheOption.OnLoad);
        }

        /// <summary>
        /// 图片字节转为图片画刷，没有图片时为 null
        /// </summary>
        public static ImageBrush ByteToImageBrush(byte[] bytes)
        {
            if (bytes == null)
            {
                return null;
            }
            return new ImageBrush(ByteToBitmapImage(bytes));
        }

        /// <summary>
        /// 读入整个图片文件，不占用文件
        /// </summary>
        public static BitmapImage BindImageSource(string path)
        {
            return ByteToBitmapImage(File.ReadAllBytes(path));
        }

        private static BitmapImage ByteToBitmapImage(byte[] bytes)
        {
            BitmapImage image = new BitmapImage();
            using (MemoryStream stream = new MemoryStream(bytes))
            {
                image.BeginInit();
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.StreamSource = stream;
                image.EndInit();
            }
            return image;
        }
    }
}
