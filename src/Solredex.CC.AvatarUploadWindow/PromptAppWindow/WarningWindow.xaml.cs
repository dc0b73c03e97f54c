/*
 * Code-behind for a warning dialog: the caller sets the text with SetWarningText after
 * construction, and the confirm button's click handler closes the window.
 */
using System.Windows;

namespace Solredex.CC.PromptAppWindow
{
    /// <summary>
    /// WarningWindow.xaml 的交互逻辑
    /// </summary>
    public partial class WarningWindow : Window
    {
        public WarningWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设置警告文字
        /// </summary>
        public void SetWarningText(string text)
        {
            this.txt_Warning.Text = text;
        }

        private void bnt_Determine_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
