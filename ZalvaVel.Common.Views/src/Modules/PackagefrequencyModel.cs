/*
 * A package option row with a check state, instructions text and a list of discount entries.
 * IsChecked and instructions notify only when the value actually changes. package_name, frequency
 * and PackageDiscount are plain properties.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.Prism.ViewModel;
using ZalvaVel.Epc.Models.Models;

namespace ZalvaVel.Common.Views.Modules
{
    public class PackagefrequencyModel : NotificationObject
    {
        private Boolean _IsChecked = false;


        /// <summary>
        /// 套餐设置
        /// </summary>
        public Boolean IsChecked
        {
            get { return _IsChecked; }
            set
            {
                if (_IsChecked == value) return;
                _IsChecked = value;
                RaisePropertyChanged(() => IsChecked);
            }
        }


        public string package_name { get; set; }
        public string frequency { get; set; }
        private string _instructions;
        public string instructions
        {
            get { return _instructions; }
            set
            {
                if (_instructions == value) return;
                _instructions = value;
                RaisePropertyChanged(() => instructions);
            }
        }

        /// <summary>
        /// Not created in this class, so it stays null until a caller assigns a list.
        /// </summary>
        public List<PackageNamediscount_Model> PackageDiscount { get; set; }


    }
}
