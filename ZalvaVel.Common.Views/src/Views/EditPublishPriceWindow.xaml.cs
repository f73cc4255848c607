/*
 * Edits publish price settings through a view model supplied by the caller, which also receives
 * this window as CurWindow. Rows of OeBrandList are edited in place: add inserts a blank row after
 * the clicked one, and delete removes that row but always leaves at least one. When WindowStatus
 * is 1, loading fetches brand types on a background task and then adds the first blank row, while
 * LoadUserList(0) starts at once. Save and exit closes the window only when SaveAndExt returns
 * true.
 */
using System;
using ZalvaVel.Controls;
using System.Windows;
using ZalvaVel.Common.Views.ViewModel;
using ZalvaVel.Common.Views.Modules;
using ZalvaVel.Common.Views.Base;
using System.Windows.Controls;
using System.Threading.Tasks;
using ZalvaVel.Common.Views.Utils;

namespace ZalvaVel.Common.Views.Views
{
    /// <summary>
    /// EditPublishPriceWindow.xaml 的交互逻辑
    /// </summary>
    public partial class EditPublishPriceWindow : CustomWindow
    {
        private EditPublishPriceViewModel MainVM = null;

        public EditPublishPriceWindow(EditPublishPriceViewModel vm)
        {
            InitializeComponent();
            this.DataContext = MainVM = vm;
            MainVM.CurWindow = this;
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            Button button = e.OriginalSource as Button;
            if (button != null)
            {
                OeBrandModel item= button.DataContext as OeBrandModel;
                if (item != null)
                {
                    // The button's DataContext is its row model, so the row's position places the
                    // new one. For example, clicking the row at index 1 inserts a blank row at
                    // index 2.
                    int index = MainVM.OeBrandList.IndexOf(item);
                    MainVM.OeBrandList.Insert(index + 1, new OeBrandModel());
                }
            }
        }

        private void btnDel_Click(object sender, RoutedEventArgs e)
        {
            Button button = e.OriginalSource as Button;
            if (button != null)
            {
                OeBrandModel item = button.DataContext as OeBrandModel;
                if (item != null)
                {
                    int index = MainVM.OeBrandList.IndexOf(item);                    
                    // An index of -1 means the row isn't in the list, so nothing is removed.
                    if(index > -1)
                    {
                        MainVM.OeBrandList.RemoveAt(index);
                    }
                    // Removing the last row adds a blank one, so the list always has a row to
                    // edit.
                    if (MainVM.OeBrandList.Count == 0)
                    {
                        MainVM.OeBrandList.Add(new OeBrandModel());
                    }
                }
            }
        }

        /// <summary>
        /// 加载时获取品牌类型
        /// </summary>
        private void CustomWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // 加载投放品牌配件类型
            if(MainVM.WindowStatus == 1)
            {
                // GetBrandType runs off the UI thread. The blank row is added only after it
                // returns, through the dispatcher, because OeBrandList is bound to the UI.
                Task.Factory.StartNew(() => {
                    MainVM.GetBrandType();
                    CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() => {
                        MainVM.OeBrandList.Add(new OeBrandModel());
                    }));
                });
                // Called on the UI thread without waiting for the background task, so the two
                // loads may overlap.
                MainVM.LoadUserList(0);
            }            
        }

        /// <summary>
        /// 保存并退出
        /// </summary>
        private void bnSaveExit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A false result keeps the window open, and so does an exception, which is caught
                // and dropped.
                if (MainVM.SaveAndExt())
                {
                    this.Close();
                }
            }
            catch (Exception)
            {
                return;
            }

        }
    }
}
