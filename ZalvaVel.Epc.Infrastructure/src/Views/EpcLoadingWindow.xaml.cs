/*
 * Modal progress window shown while a VIN code is parsed. A System.Timers.Timer ticks every 1.5 s,
 * and Window_Loaded adds one manual call. Together they advance a counter that drives the view
 * model's Second and switches its Status on the third call. On the thirty-first call the counter
 * reveals the close control, shows a timeout error and closes the dialog with false. Loading also
 * renders the VIN as a vector path through GetTextPath and stamps LoadTime. Closing disposes the
 * timer.
 */
using ZalvaVel.Epc.Infrastructure.ViewModel;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Timers;
using System.Windows;
using System.Windows.Media;
using ZalvaVel.Epc.Models.TopInfo;

namespace ZalvaVel.Epc.Infrastructure.Views
{
    /// <summary>
    /// EpcLoadingWindow.xaml 的交互逻辑
    /// </summary>
    public partial class EpcLoadingWindow : Window
    {

        /// <summary>
        /// 计时器对象
        /// </summary>
        private Timer timer;
        /// <summary>
        /// Counts timer_Elapsed calls, including the manual one from Window_Loaded; it only grows.
        /// </summary>
        private int i;

        /// <summary>
        /// 主视图模型
        /// </summary>
        private EpcLoadingViewModel MainVM;
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="vinCode">Vin码</param>
        public EpcLoadingWindow(string vinCode)
        {
            InitializeComponent();
            this.DataContext = MainVM = new EpcLoadingViewModel();
            MainVM.VinCode = vinCode;
            timer = new Timer();
            timer.Interval = 1500;
            timer.Elapsed += timer_Elapsed;
            timer.Start();
        }

        /// <summary>
        /// timer执行后方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Second gets the value before the increment, so calls 1, 2 and 3 give 0, 1 and 2; the
            // modulo keeps it within 0..60.
            MainVM.Second = i++ % 61;//保证60以内
            if (i == 3)
            {
                MainVM.Status = "正在解析中......";

            }
            // With the manual call plus thirty ticks of 1.5 s, the timeout arrives roughly 45 s
            // after the timer starts.
            if (i == 31)
            {
                MainVM.CloseVisible = Visibility.Visible;
                TopMessage.Error("Vin码解析超时");
                try
                {
                    // Elapsed is raised on a thread-pool thread, so DialogResult is set through
                    // the UI dispatcher; any exception from it is swallowed.
                    Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        this.DialogResult = false;

                    }));
                }
                catch { }
            }
        }

        /// <summary>
        /// 将字符串转换成路径
        /// </summary>
        /// <param name="word">字符串</param>
        /// <param name="fontFamily">字体样式</param>
        /// <param name="fontSize">字体大小（尺寸）</param>
        /// <returns>Geometry</returns>
        public Geometry GetTextPath(string word, string fontFamily, int fontSize)
        {
            Typeface typeface = new Typeface(new FontFamily(fontFamily), FontStyles.Normal,
                FontWeights.Bold, FontStretches.Normal);

            return GetTextPath(word, typeface, fontSize);

        }

        /// <summary>
        ///  将字符串转换成路径
        /// </summary>
        /// <param name="word"></param>
        /// <param name="typeface">字体样式</param>
        /// <param name="fontSize">字体大小（尺寸）</param>
        /// <returns></returns>
        public Geometry GetTextPath(string word, Typeface typeface, int fontSize)
        {
            FormattedText formattedText = new FormattedText(
            word,
            new CultureInfo("zh-cn"),
            FlowDirection.LeftToRight,
            typeface,
            fontSize,
            Brushes.Black);

            Geometry geometry = formattedText.BuildGeometry(new Point(0, 0));
            // Flattening turns the glyph curves into line segments, giving a PathGeometry that
            // path1 can draw.
            return geometry.GetFlattenedPathGeometry();
        }
        /// <summary>
        /// 窗口加载之后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {

            // Counts as the first call, so Second shows 0 at once instead of after the first 1.5 s
            // tick.
            timer_Elapsed(null, null);//手动触发一次事件
            path1.Data = this.GetTextPath(MainVM.VinCode, "", 54);
            //开始时间
            MainVM.LoadTime = DateTime.Now;
        }


        /// <summary>
        /// 窗口关闭绑定的方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Runs on every close, including the timeout and btnClose, so the timer stops raising
            // new ticks once the window goes.
            if (this.timer != null)
            {
                try
                {
                    timer.Close();
                    timer.Dispose();
                }
                catch (Exception)
                {
                }
            }
        }


        /// <summary>
        ///  Esc键关闭按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
    }
}
