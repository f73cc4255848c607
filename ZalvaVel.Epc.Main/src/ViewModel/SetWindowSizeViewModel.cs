/*
 * Holds the main window size chosen in a settings view, along with the scaling switch. Each size
 * setter publishes the new value on its own event singleton, rebuilds the "W X H" text in
 * SizeContext and then notifies, with no equality guard, so assigning the same value publishes
 * again. The scaling flag starts from Configuration.IsSupporScale and publishes only when its
 * value really changes.
 */
using Microsoft.Practices.Prism.ViewModel;
using ZalvaVel.Epc.Main.Events;
using ZalvaVel.Epc.Events;
using ZalvaVel.Common.Views.Configuration;

namespace ZalvaVel.Epc.Main.ViewModel
{
	/// <summary>
	/// 设置窗体大小VM
	/// </summary>
	public class SetWindowSizeViewModel:NotificationObject
	{
		
		/// <summary>
		/// Width is assigned first, so SizeContext briefly uses the old height. For example, with
		/// w=1280 and h=720 it reads "1280 X 900" with the default height, then "1280 X 720" once
		/// the height is set. Both events fire once each.
		/// </summary>
		public SetWindowSizeViewModel(double w,double h)
		{
			MainWindowWidth = w;
			MainWindowHeight = h;
		}
		private double mainWindowWidth = 1440;
		public double MainWindowWidth
        {
            get { return mainWindowWidth; }
            set
            {
                 mainWindowWidth = value;
                // Subscribers receive the new width before the PropertyChanged notification is
                // raised.
                WindowSizeWChangeEvent.Instance.Publish(mainWindowWidth);
                SizeContext = $"{mainWindowWidth} X {MainWindowHeight}";
                RaisePropertyChanged("MainWindowWidth");
            }
		}
		private double mainWindowHeight = 900;
		public double MainWindowHeight
		{
			get { return mainWindowHeight; }
			set { 
				mainWindowHeight = value;
                WindowSizeHChangeEvent.Instance.Publish(mainWindowHeight);
                SizeContext = $"{MainWindowWidth} X {mainWindowHeight}";
                RaisePropertyChanged("MainWindowHeight");
			}
		}

        private string sizeContext;
        public string SizeContext
        {
            get { return sizeContext; }
            set { sizeContext = value; RaisePropertyChanged("SizeContext"); }
        }
        private bool _IsSupporScale = Configuration.IsSupporScale;

        /// <summary>
        /// 是否支持缩放
        /// </summary>
        public bool IsSupporScale
        {
            get { return _IsSupporScale; }
            set
            {
                // An unchanged value does not publish SupportScaleEvent, so subscribers see only
                // real toggles.
                if (_IsSupporScale == value) return;
                _IsSupporScale = value;
                SupportScaleEvent.Instance.Publish(_IsSupporScale);

                RaisePropertyChanged("IsSupporScale");
            }
        }
	}
}
