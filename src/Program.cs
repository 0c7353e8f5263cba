/*
 * Starts a WPF application showing one window and links that window's close delegate to
 * Application.Shutdown.
 */
using System;
using System.Windows;

namespace Solredex.CC.Mini
{
    /// <summary>
    /// 程序入口：显示 MiniWindow，窗口关闭时结束程序
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// WPF requires the UI thread to run in a single-threaded apartment.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application app = new Application();
            MiniWindow window = new MiniWindow();
            window.delegateCloseMini = new MiniWindow.CloseMini(app.Shutdown);
            app.Run(window);
        }
    }
}
