/*
 * Converts between WPF image objects and bytes: image bytes or files become BitmapImage or
 * ImageBrush objects, a brush is drawn and encoded back to PNG bytes, and an icon stream becomes a
 * window icon. Loaders decode with BitmapCacheOption.OnLoad, so the stream or file can be closed
 * once decoding ends.
 */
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
            // Rewinds first, so a stream that was already read is decoded from its start; the
            // stream must support seeking.
            stream.Position = 0;
            window.Icon = BitmapFrame.Create(stream, BitmapCreateOptions.None, BitmapCacheOption.OnLoad);
        }

        /// <summary>
        /// 图片字节转为图片画刷，没有图片时为 null
        /// </summary>
        public static ImageBrush ByteToImageBrush(byte[] bytes)
        {
            // A user with no avatar bytes gives null rather than an exception, so callers can
            // leave the brush unset.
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

        /// <summary>
        /// 按给定大小画出画刷，转为 PNG 字节
        /// </summary>
        public static byte[] BrushToPngByte(Brush brush, int width, int height)
        {
            DrawingVisual visual = new DrawingVisual();
            using (DrawingContext context = visual.RenderOpen())
            {
                // The rectangle covers the whole target, so the brush paints all width by height
                // pixels.
                context.DrawRectangle(brush, null, new Rect(0, 0, width, height));
            }
            // At 96 DPI one device-independent unit is one pixel, so a 100 by 100 call yields a
            // 100 by 100 pixel PNG.
            RenderTargetBitmap bitmap = new RenderTargetBitmap(width, height, 96, 96, PixelFormats.Pbgra32);
            bitmap.Render(visual);
            PngBitmapEncoder encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(bitmap));
            using (MemoryStream stream = new MemoryStream())
            {
                encoder.Save(stream);
                return stream.ToArray();
            }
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
