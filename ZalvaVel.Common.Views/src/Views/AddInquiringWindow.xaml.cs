/*
 * Dialog for creating an inquiry for one part. It builds an AddInquiringViewModel from the part
 * and image-detail models, makes it the DataContext and gives it a reference back to the window.
 * Once loaded, it asks the view model for the inquiry count, the quality options and the client
 * parameters. Confirm closes the window only when SaveInquiring succeeds. The quality checkboxes
 * and remove buttons keep QualityRequirementCheckList in step with what is ticked, matching
 * entries by QualityCode.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ZalvaVel.Common.Views.Modules;
using System.Windows.Controls.Primitives;
using Microsoft.Practices.Prism.Events;
using ZalvaVel.Epc.Events;
using ZalvaVel.Epc.Models;
using ZalvaVel.Common.Views.ViewModel;

namespace ZalvaVel.Common.Views.Views
{
    /// <summary>
    /// AddInquiringWindow.xaml 的交互逻辑
    /// </summary>
    public partial class AddInquiringWindow : ZalvaVel.Controls.CustomWindow
    {
        private AddInquiringViewModel MainVM;

        public AddInquiringWindow(BasePartModel model, ImageDetailParaModel detailModel)
        {
            InitializeComponent();
            // MainVM and DataContext hold the same instance, so the handlers below and the XAML
            // bindings act on one view model.
            this.DataContext = MainVM = new AddInquiringViewModel(model, detailModel);

            MainVM.MainWindow = this;
        }

        /// <summary>
        /// 再获取个数
        /// </summary>
        private void CustomWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // These loads run when the window has loaded, after the constructor has created the
            // view model.
            MainVM.GetEnqueryAmoount();                 //获取询价单的个数
            MainVM.GetCommonQuality();                  //获取品质
            MainVM.GetEnquiryClientParameter();         //获取报价客户参数
        }

        /// <summary>
        /// 询价
        /// </summary>
        private void btnConfirm_Click(object sender, RoutedEventArgs e)
        {
            // On a false result the window stays open with its input; the message and close follow
            // only success.
            if (MainVM.SaveInquiring())
            {
                Epc.Models.TopInfo.TopMessage.Info("询价成功");
                this.Close();
            }
        }

        /// <summary>
        /// 删除品质
        /// </summary>
        private void btnCloseQuality_Click(object sender, RoutedEventArgs e)
        {
            Button tmpCheckButton = e.OriginalSource as Button;
            if (tmpCheckButton != null)
            {
                QualityRequirementMasterModel selModel = tmpCheckButton.DataContext as QualityRequirementMasterModel;
                if (selModel != null)
                {
                    // Unticks the model itself and drops the list entry; matching by QualityCode
                    // removes the entry even if it is a different object with the same code.
                    selModel.IsChecked = false;
                    var p = MainVM.QualityRequirementCheckList.FirstOrDefault(P => P.QualityCode == selModel.QualityCode);
                    if (p != null)
                    {
                        MainVM.QualityRequirementCheckList.Remove(p);
                    }
                }
            }
        }

        /// <summary>
        /// 选择品质
        /// </summary>
        private void ckQuality_Click(object sender, RoutedEventArgs e)
        {
            CheckBox tmpCheckButton = e.OriginalSource as CheckBox;
            if (tmpCheckButton != null)
            {
                QualityRequirementMasterModel selModel = tmpCheckButton.DataContext as QualityRequirementMasterModel;
                if (selModel != null)
                {
                    // Toggles list membership without reading the checkbox state: a code already
                    // present is removed, otherwise the clicked model is added.
                    var p = MainVM.QualityRequirementCheckList.FirstOrDefault(P => P.QualityCode == selModel.QualityCode);
                    if (p != null)
                    {
                        MainVM.QualityRequirementCheckList.Remove(p);
                    }
                    else
                    {
                        MainVM.QualityRequirementCheckList.Add(selModel);
                    }
                }
            }
        }
    }
}
