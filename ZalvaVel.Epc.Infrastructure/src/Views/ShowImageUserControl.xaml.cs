/*
 * Image popup: OpenPop does all its work on a background task. Toggling, clearing and display are
 * marshalled onto the UI dispatcher, while the image list is fetched off the UI thread. The view
 * model is cleared, filled with comma-separated paths and then told to show them.
 */
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Epc.Infrastructure.Common;
using ZalvaVel.Epc.Infrastructure.ViewModel;
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace ZalvaVel.Epc.Infrastructure.Views
{
    /// <summary>
    /// ShowImageUserControl.xaml 的交互逻辑
    /// </summary>
    public partial class ShowImageUserControl : UserControl
    {
        ShowImageViewModel VM;
        public ShowImageUserControl()
        {
            InitializeComponent();
            this.DataContext = VM = new ShowImageViewModel();
        }

        public void OpenPop(UIElement uiElement, string manufacturerId, string partNum)
        {
            Task.Factory.StartNew(() =>
            {
                // Any exception, on either thread, ends the task silently, so a failed fetch shows
                // nothing.
                try
                {
                    // Filled inside the synchronous Invoke, so the background task reads the popup
                    // state after the toggle.
                    bool isOpen = false;
                    CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                    {
                        if (uiElement != null)
                        {
                            pop.PlacementTarget = uiElement;
                        }
                        //点击开关
                        pop.IsOpen = !pop.IsOpen;
                        isOpen = pop.IsOpen;
                    }));
                    if (isOpen)
                    {
                        CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                        {
                            VM.Clear();
                        }));


                        // Fetched outside the dispatcher so the UI is not blocked while it runs.
                        string str = DataLoader.GetQCJAPCRealImage(manufacturerId, partNum);
                        if (string.IsNullOrWhiteSpace(str))
                        {
                            // An empty or whitespace result leaves the popup open with the cleared
                            // view model.
                            return;
                        }

                        // For example "a.jpg,b.jpg" yields two paths, added in that order.
                        string[] imgPaths = str.Split(',');
                        if (imgPaths != null && imgPaths.Length > 0)
                        {
                            foreach (var imgPath in imgPaths)
                            {
                                VM.PathList.Add(imgPath);
                            }
                        }
                        //显示图片
                        CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                        {
                            VM.ShowImage();
                        }));
                    }
                }
                catch (Exception)
                {
                }
            });
        }
    }
}
