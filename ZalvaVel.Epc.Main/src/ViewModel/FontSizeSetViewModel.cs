/*
 * Keeps the application's font sizes in the static Configuration class and mirrors each one into
 * Application.Current.Resources under a key equal to the property name, so anything that looks up
 * that resource key sees the new size. Each category property reads straight from Configuration.
 * Its setter writes Configuration and the resource in one chained assignment, then raises
 * PropertyChanged. Setting GlobalFontSize runs SetFont, which derives every category size from the
 * base size by a fixed offset. DefaultFontCmd resets the base size to 15 through the same path.
 */
using ZalvaVel.Common.Views.Configuration;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using System.Windows;
using System.Windows.Input;

namespace ZalvaVel.Epc.Main.ViewModel
{
    public class FontSizeSetViewModel : NotificationObject
    {
        private double globalMenu1FontSize;

        private double globalMenu2FontSize;

        private double globalTableHeadFontSize;

        private double globalSheetFontSize;

        private double globalProBtnFontSize;

        private double globalTextFontSize;

        private double globalTabFontSize;

        private double globalBtnFontSize;

        /// <summary>
        /// The command is created once here, and SetDefaultFont runs each time it executes.
        /// </summary>
        public FontSizeSetViewModel()
        { 
            DefaultFontCmd = new DelegateCommand(SetDefaultFont);
        }

        public double GlobalFontSize
        {
            get
            {
                return Common.Views.Configuration.Configuration.GlobalFontSize;
            }
            set
            {
                // The base size is stored in Configuration before SetFont runs, so a value that
                // SetFont ignores is still kept here.
                Common.Views.Configuration.Configuration.GlobalFontSize = value;
                // SetFont updates the base resource and recomputes every category size.
                // PropertyChanged for GlobalFontSize is raised only after those derived properties
                // have raised their own notifications.
                SetFont(value);
                RaisePropertyChanged("GlobalFontSize");
            }
        }

        public double GlobalMenu1FontSize
        {
            get
            {
                return Common.Views.Configuration.Configuration.GlobalMenu1FontSize;
            }
            set
            {
                // The chained assignment stores the value in Configuration and then puts the same
                // value in the resource dictionary. The same pattern repeats in every category
                // setter below.
                Application.Current.Resources["GlobalMenu1FontSize"] = Common.Views.Configuration.Configuration.GlobalMenu1FontSize = value;
                RaisePropertyChanged("GlobalMenu1FontSize");
            }
        }

        public double GlobalMenu2FontSize
        {
            get
            {
                return Common.Views.Configuration.Configuration.GlobalMenu2FontSize;
            }
            set
            {
                Application.Current.Resources["GlobalMenu2FontSize"] = Common.Views.Configuration.Configuration.GlobalMenu2FontSize = value;
                RaisePropertyChanged("GlobalMenu2FontSize");
            }
        }

        public double GlobalTableHeadFontSize
        {
            get
            {
                return Common.Views.Configuration.Configuration.GlobalTableHeadFontSize;
            }
            set
            {
                Application.Current.Resources["GlobalTableHeadFontSize"] = Common.Views.Configuration.Configuration.GlobalTableHeadFontSize = value;
                RaisePropertyChanged("GlobalTableHeadFontSize");
            }
        }

        public double GlobalSheetFontSize
        {
            get
            {
                return Common.Views.Configuration.Configuration.GlobalSheetFontSize;
            }
            set
            {
                Application.Current.Resources["GlobalSheetFontSize"] = Common.Views.Configuration.Configuration.GlobalSheetFontSize = value;
                RaisePropertyChanged("GlobalSheetFontSize");
            }
        }
        public double GlobalProBtnFontSize
        {
            get
            {
                return Common.Views.Configuration.Configuration.GlobalProBtnFontSize;
            }
            set
            {
                Application.Current.Resources["GlobalProBtnFontSize"] = Common.Views.Configuration.Configuration.GlobalProBtnFontSize = value;
                RaisePropertyChanged("GlobalProBtnFontSize");
            }
        }

        public double GlobalTextFontSize
        {
            get
            {
                return Common.Views.Configuration.Configuration.GlobalTextFontSize;
            }
            set
            {
                Application.Current.Resources["GlobalTextFontSize"] = Common.Views.Configuration.Configuration.GlobalTextFontSize = value;
                RaisePropertyChanged("GlobalTextFontSize");
            }
        }

        public double GlobalTabFontSize
        {
            get
            {
                return Common.Views.Configuration.Configuration.GlobalTabFontSize;
            }
            set
            {
                Application.Current.Resources["GlobalTabFontSize"] = Common.Views.Configuration.Configuration.GlobalTabFontSize = value;
                RaisePropertyChanged("GlobalTabFontSize");
            }
        }

        public double GlobalBtnFontSize
        {
            get
            {
                return Common.Views.Configuration.Configuration.GlobalBtnFontSize;
            }
            set
            {
                Application.Current.Resources["GlobalBtnFontSize"] = Common.Views.Configuration.Configuration.GlobalBtnFontSize = value;
                RaisePropertyChanged("GlobalBtnFontSize");
            }
        }

        public double GlobalVinFontSize
        {
            get { return Common.Views.Configuration.Configuration.GlobalVinFontSize; }
            set
            {
                Application.Current.Resources["GlobalVinFontSize"] = Common.Views.Configuration.Configuration.GlobalVinFontSize = value;
                RaisePropertyChanged("GlobalVinFontSize");
            }
        }


        /// <summary>
        /// Restores the default sizes when executed; it is assigned in the constructor.
        /// </summary>
        public ICommand DefaultFontCmd { get; set; }

        public void SetDefaultFont()
        {
            // Going through the property stores 15 in Configuration, runs SetFont(15) and raises
            // the GlobalFontSize change. The explicit call on the next line then writes the same
            // values a second time.
            GlobalFontSize = 15;
            SetFont(15);
        }

        /// <summary>
        /// Derives each category size from the base value and writes it to the resource dictionary,
        /// Configuration and the matching property. The property setter writes Configuration and
        /// the resource again and raises PropertyChanged for that category. For example, with 15
        /// both menu sizes become 17; table head, tab, button and Vin stay 15; proBtn and text
        /// become 14; and sheet becomes 13.
        /// </summary>
        private void SetFont(double value)
        {
            // Values of 2 or less are skipped entirely, so the smallest derived size, value - 2,
            // is always above zero. For such input nothing in the resource dictionary changes,
            // although the GlobalFontSize setter has already stored the value in Configuration.
            if (value > 2)
            {
                Application.Current.Resources["GlobalFontSize"] = Common.Views.Configuration.Configuration.GlobalFontSize = value;
                // Both menu sizes sit two points above the base size.
                Application.Current.Resources["GlobalMenu1FontSize"] = Common.Views.Configuration.Configuration.GlobalMenu1FontSize = GlobalMenu1FontSize = value + 2;
                Application.Current.Resources["GlobalMenu2FontSize"] = Common.Views.Configuration.Configuration.GlobalMenu2FontSize =  GlobalMenu2FontSize = value + 2;
                Application.Current.Resources["GlobalTableHeadFontSize"] = Common.Views.Configuration.Configuration.GlobalTableHeadFontSize = GlobalTableHeadFontSize = value;
                Application.Current.Resources["GlobalSheetFontSize"] = Common.Views.Configuration.Configuration.GlobalSheetFontSize = GlobalSheetFontSize = value - 2;
                Application.Current.Resources["GlobalProBtnFontSize"] = Common.Views.Configuration.Configuration.GlobalProBtnFontSize = GlobalProBtnFontSize = value - 1;
                Application.Current.Resources["GlobalTextFontSize"] = Common.Views.Configuration.Configuration.GlobalTextFontSize = GlobalTextFontSize = value - 1;
                Application.Current.Resources["GlobalTabFontSize"] = Common.Views.Configuration.Configuration.GlobalTabFontSize = GlobalTabFontSize = value;
                Application.Current.Resources["GlobalBtnFontSize"] = Common.Views.Configuration.Configuration.GlobalBtnFontSize = GlobalBtnFontSize = value;
                Application.Current.Resources["GlobalVinFontSize"] = Common.Views.Configuration.Configuration.GlobalVinFontSize = GlobalVinFontSize = value;
            }
        }

    }
}
