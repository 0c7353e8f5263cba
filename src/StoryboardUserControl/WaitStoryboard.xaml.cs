/*
 * Code-behind for a user control whose look is defined in its XAML.
 */
using System.Windows.Controls;

namespace Solredex.CC.StoryboardUserControl
{
    /// <summary>
    /// WaitStoryboard.xaml 的交互逻辑：等待动画
    /// </summary>
    public partial class WaitStoryboard : UserControl
    {
        public WaitStoryboard()
        {
            // Builds the control's visual tree from the XAML markup.
            InitializeComponent();
        }
    }
}
