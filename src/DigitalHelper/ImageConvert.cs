/*
 * Assigns a WPF window's icon from image data held in a stream.
 */
using System.IO;
using System.Windows;
using System.Windows.Media.Imaging;

namespace Solredex.CC.DigitalHelper
{
    /// <summary>
    /// 图像转换
    /// </summary>
    public static class ImageConvert
    {
        /// <summary>
        /// 以流中的图标设置窗口图标；流从头读取，立即加载
        /// </summary>
        public static void SetWindowIcon(Window window, Stream stream)
        {
            // The stream is rewound first because earlier reads may have moved its position.
            stream.Position = 0;
            // OnLoad decodes the image right away, so the caller may close the stream after this
            // returns.
            window.Icon = BitmapFrame.Create(stream, BitmapCreateOptions.None, BitmapCacheOption.OnLoad);
        }
    }
}
