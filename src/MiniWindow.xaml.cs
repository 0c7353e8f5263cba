/*
 * A compact window hosts an embedded WinForms web browser inside a WPF host and shows a wait
 * animation while the page is loading. It also has a search box with gray placeholder text, and
 * searches open in an external page. The window can be dragged with the left mouse button. When
 * the window closes, it notifies its owner through the delegateCloseMini callback.
 */
using Solredex.CC.AppResource.Properties;
using Solredex.CC.DigitalHelper;
using Solredex.CC.StoryboardUserControl;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Media;

namespace Solredex.CC.Mini
{
    /// <summary>
    /// MiniWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MiniWindow : Window
    {
        public delegate void CloseMini();

        /// <summary>
        /// Must be assigned before the window closes, because the Closed handler invokes it without
        /// a null check.
        /// </summary>
        public CloseMini delegateCloseMini;

        public MiniWindow()
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(MiniWindow_Loaded);
            bnt_Minimize.Click += new RoutedEventHandler(bnt_Minimize_Click);
            bnt_Close.Click += new RoutedEventHandler(bnt_Close_Click);
            this.Closed += new EventHandler(MiniWindow_Closed);
            this.MouseDown += new MouseButtonEventHandler(MiniWindow_MouseDown);
            txt_LikeSelect.GotFocus += new RoutedEventHandler(txt_LikeSelect_GotFocus);
            txt_LikeSelect.LostFocus += new RoutedEventHandler(txt_LikeSelect_LostFocus);
            // The placeholder text is also the marker for an empty box, so typing exactly that
            // text counts as no query.
            txt_LikeSelect.Text = "请输入要搜索的内容";
            txt_LikeSelect.Foreground = new SolidColorBrush(Colors.Gray);
            // The logo resource is written into a memory stream, and that stream is what the icon
            // helper receives.
            MemoryStream ms = new MemoryStream();
            Solredex.CC.AppResource.Properties.Resources.Logo.Save(ms);
            ImageConvert.SetWindowIcon(this, ms);
        }

        private void MiniWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // The wait animation goes into row 1, column 0 of the grid, the same cell the browser
            // host is expected to occupy.
            WaitStoryboard wait = new WaitStoryboard()
            {
                Name = "waitStoryboard"
            };
            Grid.SetRow(wait, 1);
            Grid.SetColumn(wait, 0);
            grid.Children.Add(wait);
            System.Windows.Forms.WebBrowser webBrowser = new System.Windows.Forms.WebBrowser();
            // The host becomes visible only after a document finishes loading, so the wait
            // animation shows until then.
            webBrowser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.webBrowser_DocumentCompleted);
            webBrowser.Navigate(new Uri("http://mini.portal.example/"));
            webBrowser.IsWebBrowserContextMenuEnabled = false;
            this.winhost.Child = webBrowser;
        }

        private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            this.winhost.Visibility = Visibility.Visible;
        }

        private void MiniWindow_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws unless the left button is down, so presses of other buttons are
            // ignored.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                this.DragMove();
            }
        }
        private void txt_LikeSelect_LostFocus(object sender, RoutedEventArgs e)
        {
            // Only a blank box gets the placeholder back, in gray.
            if (string.IsNullOrEmpty(txt_LikeSelect.Text.Trim()))
            {
                txt_LikeSelect.Text = "请输入要搜索的内容";
                txt_LikeSelect.Foreground = new SolidColorBrush(Colors.Gray);
            }
        }

        private void txt_LikeSelect_GotFocus(object sender, RoutedEventArgs e)
        {
            // Only the exact placeholder is cleared, so real user text survives a refocus, but the
            // brush always turns black.
            if (txt_LikeSelect.Text.Trim() == "请输入要搜索的内容")
            {
                txt_LikeSelect.Text = "";
            }
            txt_LikeSelect.Foreground = new SolidColorBrush(Colors.Black);
        }
        private void bnt_LikeSelect_Click(object sender, RoutedEventArgs e)
        {
            // Input such as "  cats  " becomes "cats". A blank box or the placeholder starts no
            // search.
            if (!string.IsNullOrEmpty(txt_LikeSelect.Text.Trim()) && txt_LikeSelect.Text.Trim() != "请输入要搜索的内容")
            {
                // The trimmed query is escaped where it goes into the URL.
                System.Windows.Forms.Help.ShowHelp(null, string.Format("http://www.portal.example/index.php?q={0}&key=1&m=search&c=index&a=init&typeid=1&siteid=1", Uri.EscapeDataString(txt_LikeSelect.Text.Trim())));
            }
        }

        private void TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The address is handed to the system's default handler rather than the embedded
            // browser.
            Process.Start("http://www.portal.example");
        }
        private void bnt_Close_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        private void bnt_Minimize_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Minimized;
        }
        private void MiniWindow_Closed(object sender, EventArgs e)
        {
            // This runs after the window has closed, whether it was closed with the close button
            // or some other way.
            delegateCloseMini();
        }
    }
}
