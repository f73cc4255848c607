/*
 * Runs a modal dialog for a nameplate image, with mouse drag to pan and wheel to zoom the image.
 * The constructor makes an OcrNamePlateViewModel the DataContext and binds the confirm and Esc hot
 * keys. The add button asks the view model for the VIN, and its callback closes the dialog with a
 * true result. Panning and zooming both change the "Imageview" TransformGroup resource on IMG. Its
 * child 0 must be a ScaleTransform and its child 1 a TranslateTransform.
 */
using ZalvaVel.Controls;
using ZalvaVel.Epc.EpcMain.ViewModel;
using ZalvaVel.Epc.Models.Models;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Views.Configuration;

namespace ZalvaVel.Epc.EpcMain.Views
{
    /// <summary>
    /// OcrNamePlateWindow.xaml 的交互逻辑
    /// </summary>
    public partial class OcrNamePlateWindow : BaseWindow
    {
        private OcrNamePlateViewModel MainVM = null;

        public OcrNamePlateWindow(string facNumber, string vinCode, string authCode, VehicleNameplateResponseModel md)
        {
            InitializeComponent();
            // The same instance is kept in MainVM so button handlers can reach it.
            this.DataContext =
            MainVM = new OcrNamePlateViewModel(facNumber, vinCode, authCode, md);
            CommonBase.BindingHotKey(this, Configuration.HotKeyWinConfirm, WinConfirm);
            CommonBase.BindingHotKey(this, Configuration.HotKeyEsc, this.exit);
        }

        private void btnAdd_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // WinConfirm runs only when GetVin invokes the callback, so the dialog stays open if
            // the view model never calls it.
            MainVM.GetVin(() =>
            {
                WinConfirm();
            });
        }

        private void btnEsc_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            exit();
        }

        private void WinConfirm()
        {
            // Marshals onto the UI dispatcher, so DialogResult is set there whichever thread runs
            // the GetVin callback; in WPF, setting DialogResult closes a window shown with
            // ShowDialog.
            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
            {
                this.DialogResult = true;
            }));
        }

        private void exit()
        {
            this.DialogResult = false;
        }

        /// <summary>
        /// 图片拖动与缩放
        /// </summary>
        bool mouseDown;
        /// <summary>
        /// Last pointer position relative to the dragged control; each move step measures from it
        /// and then replaces it.
        /// </summary>
        Point mouseXY;
        private void Img_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ContentControl c = sender as ContentControl;
            if (c == null)
            {
                return;
            }
            // Capturing the mouse keeps move and button-up events coming to this control even when
            // the pointer leaves it mid-drag.
            c.CaptureMouse();
            mouseDown = true;
            mouseXY = e.GetPosition(c);
        }

        /// <summary>
        /// 鼠标释放
        /// </summary>
        private void Img_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ContentControl c = sender as ContentControl;
            if (c == null)
            {
                return;
            }
            c.ReleaseMouseCapture();
            mouseDown = false;
        }

        /// <summary>
        /// 鼠标移动事件
        /// </summary>
        private void Img_MouseMove(object sender, MouseEventArgs e)
        {
            ContentControl c = sender as ContentControl;
            if (c == null)
            {
                return;
            }
            if (mouseDown)
            {
                Domousemove(c, e);
            }
        }

        /// <summary>
        /// 鼠标移动处理
        /// </summary>
        private void Domousemove(ContentControl img, MouseEventArgs e)
        {
            // The mouseDown flag alone is not trusted: if the button was released without an up
            // event reaching here, the pan stops.
            if (e.LeftButton != MouseButtonState.Pressed)
            {
                return;
            }

            TranslateTransform translate = (IMG.FindResource("Imageview") as TransformGroup).Children[1] as TranslateTransform;
            Point currentMouseXY = e.GetPosition(img);
            // Shifts by the pointer's movement since the last event, e.g. mouseXY (10,10) to
            // current (15,12) adds 5 to X and 2 to Y.
            translate.X -= mouseXY.X - currentMouseXY.X;
            translate.Y -= mouseXY.Y - currentMouseXY.Y;
            mouseXY = currentMouseXY;
        }

        /// <summary>
        /// 处理滚轮缩放的事件
        /// </summary>
        private void Img_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            ContentControl c = sender as ContentControl;
            if (c == null)
            {
                return;
            }
            Point img_point = e.GetPosition(c);
            TransformGroup grid_layoutTransformGroup = IMG.FindResource("Imageview") as TransformGroup;
            double deltaSize = e.Delta * 0.001;  // 经测试TouchPad上下滑一次与鼠标滚轮一格的e.Delta不同，差100倍，所以先乘0.001。
            DowheelZoom(grid_layoutTransformGroup, img_point, deltaSize);
        }


        /// <summary>
        /// 处理滚轮缩放的业务方式
        /// </summary>
        /// <param name="group"></param>
        /// <param name="point"></param>
        /// <param name="delta"></param>
        private void DowheelZoom(TransformGroup group, Point point, double delta)
        {
            // Maps the cursor back to untransformed image coordinates, so the same image point can
            // be kept under the cursor after scaling.
            Point transformPoint = group.Inverse.Transform(point);
            ScaleTransform scale = group.Children[0] as ScaleTransform;
            // Only ScaleX is checked; ScaleX and ScaleY change by the same delta, so they stay
            // equal when they start equal.
            if (scale.ScaleX + delta < 0.1)
            {
                // 如果执行缩放操作后的缩放值小于0.1，则忽略本次缩放操作。
                return;
            }
            scale.ScaleX += delta;
            scale.ScaleY += delta;
            TranslateTransform translate = group.Children[1] as TranslateTransform;
            // Sets translate so transformPoint * scale + translate equals the cursor: from scale
            // 1, translate 0, cursor (100,50) and delta 0.12, scale becomes 1.12 and translate
            // becomes (-12,-6).
            translate.X = -(transformPoint.X * scale.ScaleX - point.X);
            translate.Y = -(transformPoint.Y * scale.ScaleY - point.Y);
        }

        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // WPF's DragMove throws if the left button is no longer down; the exception is
                // swallowed so a click on the border never fails.
                this.DragMove();
            }
            catch (Exception)
            {

            }
        }
    }
}
