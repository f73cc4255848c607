/*
 * Holds the company's remaining bonus and withdrawable cash as display strings, and an image built
 * from the configured mini program domain. QueryCurrentCompanyProfitInfo fills the two amounts
 * from BaseWcfDataLoader on a background task, and GetMiniCode builds the image on the UI
 * dispatcher.
 */
using ZalvaVel.Epc.Models;
using System;
using System.Threading.Tasks;
using System.Windows.Media;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Epc.Models.Models;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using ZalvaVel.Common.Views.Views;
using ZalvaVel.Epc.Models.TopInfo;
namespace ZalvaVel.Common.Views.ViewModel
{
    public class CashOutViewModel:NotificationObject
    {
        ImageSource _MiniDisplayImage;

        /// <summary>
        /// Both amounts start as "0.00" so the view shows a zero before any query returns.
        /// </summary>
        string _SurplusBonus = "0.00";
        string _TakeCash = "0.00";
        public CashOutViewModel()
        {

        }
        public string SurplusBonus
        {
            get
            {
                return _SurplusBonus;
            }

            set
            {
                if (_SurplusBonus == value)
                    return;

                _SurplusBonus = value;
                RaisePropertyChanged("SurplusBonus");
            }
        }

        public string TakeCash
        {
            get
            {
                return _TakeCash;
            }

            set
            {
                if (_TakeCash == value)
                    return;
                _TakeCash = value;
                RaisePropertyChanged("TakeCash");
            }
        }

        public ImageSource MiniDisplayImage
        {
            get
            {
                return _MiniDisplayImage;
            }

            set
            {
                // Unlike the other setters, this one raises a change even when the same image is
                // set again.
                _MiniDisplayImage = value;
                RaisePropertyChanged("MiniDisplayImage");
            }
        }

        /// <summary>
        /// 查询当前公司收益状况
        /// </summary>
        public void QueryCurrentCompanyProfitInfo()
        {
            Task.Factory.StartNew(() =>
            {
                // If the loader returns null, both amounts keep their previous values.
                var model = BaseWcfDataLoader.Instance.QueryCurrentCompanyProfitInfo();
                if (model != null)
                {
                    // Blank values are first stored and raised, then replaced with "0.00" below,
                    // so the view briefly gets the blank before the zero.
                    SurplusBonus = model.surplus_bonus;
                    TakeCash = model.can_cashout;

                    if (string.IsNullOrWhiteSpace(SurplusBonus))
                        SurplusBonus = "0.00";

                    if (string.IsNullOrWhiteSpace(TakeCash))
                        TakeCash = "0.00";
                }
            });
        }

        /// <summary>
        /// 获取小程序二维码
        /// </summary>
        public void GetMiniCode()
        {
            Task.Factory.StartNew(() =>
            {
                string ALink = CommonGlobal.Instance.MiniProgramDomain;
                // A blank domain leaves MiniDisplayImage unchanged.
                if (!string.IsNullOrWhiteSpace(ALink))
                {
                    CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                    {
                        // The image is built on the UI thread, so it belongs to that thread's
                        // dispatcher and the bound view can use it.
                        MiniDisplayImage = CommonBase.CreateDimensionalCode(ALink);
                    }));
                }
            });
        }
    }
}
