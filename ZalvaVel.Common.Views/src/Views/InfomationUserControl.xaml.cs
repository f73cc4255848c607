/*
 * Shows a message in a text block. fontFlg 1 makes it blue and 2 makes it red.
 */
using System.Windows.Controls;
using System.Windows.Media;

namespace ZalvaVel.Common.Views.Views
{
    /// <summary>
    /// InfomationUserControl.xaml 的交互逻辑
    /// </summary>
    public partial class InfomationUserControl : UserControl
    {
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="fontFlg">0:黑色1：蓝色2：红色</param>
        public InfomationUserControl(string msg, int fontFlg = 0)
        {
            InitializeComponent();
            this.txt.Text = msg;

            // Any other value, 0 included, keeps the foreground defined in XAML.
            if (fontFlg == 1)
            {
                this.txt.Foreground = new SolidColorBrush(Colors.Blue);
            }
            if (fontFlg == 2)
            {
                this.txt.Foreground = new SolidColorBrush(Colors.Red);
            }
        }
    }
}
