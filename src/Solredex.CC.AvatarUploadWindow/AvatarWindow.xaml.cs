/*
 * Lets the current user choose a new avatar, preview it in two bordered panes and upload it. Every
 * place that sets a preview assigns the same brush to both bor_Small and bor_Large, so the panes
 * stay in step. The brush comes from the stored user image when the window loads, from a chosen
 * local file, or from a clicked preset button's background. On confirm, the large pane's
 * background is turned into bytes and sent with the user id on a worker thread. Only a successful
 * result writes those bytes back into the shared AppStaticData.CurrentUserInfo and closes the
 * window.
 */
using Solredex.CC.AppModel.Base;
using Solredex.CC.AppModel.Entity;
using Solredex.CC.AppResource.Properties;
using Solredex.CC.AppStaticHelper;
using Solredex.CC.DigitalHelper;
using Solredex.CC.MetroApi;
using Solredex.CC.PromptAppWindow;
using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Forms;

namespace Solredex.CC.AvatarUploadWindow
{
    /// <summary>
    /// AvatarWindow.xaml 的交互逻辑
    /// </summary>
    public partial class AvatarWindow : Window
    {
        public AvatarWindow()
        {
            InitializeComponent();
            // Both the title-bar close button and the cancel button simply close the window.
            this.bnt_Minimize.Click += new RoutedEventHandler(bnt_Minimize_Click);
            this.bnt_Close.Click += new RoutedEventHandler(bnt_Quit_Click);
            this.MouseDown += new MouseButtonEventHandler(Window_MouseDown);
            
            #region 窗体ICON设置
            // The logo resource is saved into this stream, which is then used to set the window
            // icon.
            System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
            Solredex.CC.AppResource.Properties.Resources.Logo.Save(memoryStream);
            ImageConvert.SetWindowIcon(this, memoryStream);
            #endregion

            #region 绑定当前用户头像
            this.Loaded += new RoutedEventHandler(AvatarWindow_Loaded);
            #endregion
        }

        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws unless the left button is down, so other buttons are ignored.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }

        private void AvatarWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // A single brush instance is shared by both preview panes.
            ImageBrush selectImgBrush = ImageConvert.ByteToImageBrush(AppStaticData.CurrentUserInfo.AvatorImage);
            this.bor_Small.Background = selectImgBrush;
            this.bor_Large.Background = selectImgBrush;
        }

        private void select_LocalAvatar_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
                    openFileDialog.Filter = "图像文件(*.bmp;*.jpg;*.jpeg;*.png)|*.bmp;*.jpg;*.jpeg;*.png";
                    openFileDialog.FilterIndex = 0;
                    openFileDialog.RestoreDirectory = true;
                    openFileDialog.Multiselect = false;
                    DialogResult result = openFileDialog.ShowDialog();

                    // Cancelling the dialog leaves the current previews untouched.
                    if (result == System.Windows.Forms.DialogResult.OK)
                    {
                        FileInfo fInfo = new FileInfo(openFileDialog.FileName);
                        
                        // The limit 204800 is 200 × 1024 bytes, matching the 200KB message. A file
                        // of exactly 204800 bytes is accepted; one byte more shows the warning and
                        // keeps the old previews.
                        if (fInfo.Length > 204800)
                        {
                            WarningWindow warning = new WarningWindow();
                            warning.SetWarningText("图片文件不能大于200KB");
                            warning.Owner = this;
                            warning.ShowDialog();
                        }
                        else
                        {
                            BitmapImage bmpImage = ImageConvert.BindImageSource(openFileDialog.FileName);
                            ImageBrush selectImgBrush = new ImageBrush();

                            selectImgBrush.ImageSource = bmpImage;
                            this.bor_Small.Background = selectImgBrush;
                            this.bor_Large.Background = selectImgBrush;
                        }
                    }
                }
            }
            catch (Exception)
            { }
        }

        private async void bnt_Determine_Click(object sender, RoutedEventArgs e)
        {
            // Disabling the button blocks repeat uploads. It is re-enabled only on failure, since
            // success closes the window.
            this.bnt_Determine.IsEnabled = false;
            // Whatever brush bor_Large holds last, whether stored, from a file or from a preset,
            // is what gets uploaded. Width and Height are cast to int, which drops any fractional
            // part.
            byte[] avatorImage = ImageConvert.BrushToPngByte(this.bor_Large.Background, (int)this.bor_Large.Width, (int)this.bor_Large.Height);
            UserInfo userInfo = AppStaticData.CurrentUserInfo;
            // The upload runs on the thread pool. The await resumes on the UI thread, so the
            // window and warning updates below are allowed.
            ResultBase result = await Task.Run(() => UserApi.UploadAvatar(userInfo.UserId, avatorImage));

            if (result.Success)
            {
                // The shared user info is changed only after the server reports success, so the
                // cached avatar matches what was uploaded.
                userInfo.AvatorImage = avatorImage;
                this.Close();
            }
            else
            {
                WarningWindow warning = new WarningWindow();
                warning.SetWarningText(result.Message);
                warning.Owner = this;
                warning.ShowDialog();
                this.bnt_Determine.IsEnabled = true;
            }
        }

        private void bnt_Cancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void bnt_Quit_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void bnt_Minimize_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Minimized;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // This handler is shared by the preset buttons. A sender that is not a WPF Button
            // changes nothing.
            System.Windows.Controls.Button button = sender as System.Windows.Controls.Button;
            if (button != null)
            {
                this.bor_Small.Background = button.Background;
                this.bor_Large.Background = button.Background;
            }
        }
    }
}
