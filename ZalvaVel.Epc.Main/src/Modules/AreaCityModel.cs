/*
 * Each setter stores the new value before raising PropertyChanged under a literal name, so a
 * handler reading the property already sees the new value. The event fires even when the assigned
 * value equals the old one.
 */
using Microsoft.Practices.Prism.ViewModel;

namespace ZalvaVel.Epc.Main.Modules
{
    /// <summary>
    /// 行政区域选择项; the selected-level tabs are changed in place, so every member notifies.
    /// </summary>
    public class AreaCityModel : NotificationObject
    {
        private string areaCode;
        private string areaName;
        private int level;
        private int levelIndex;
        private bool isChecked;

        public string AreaCode
        {
            get { return areaCode; }
            set { areaCode = value; RaisePropertyChanged("AreaCode"); }
        }

        public string AreaName
        {
            get { return areaName; }
            set { areaName = value; RaisePropertyChanged("AreaName"); }
        }

        /// <summary>
        /// 级别(1-省,2-市,3-区)
        /// </summary>
        public int Level
        {
            get { return level; }
            set { level = value; RaisePropertyChanged("Level"); }
        }

        public int LevelIndex
        {
            get { return levelIndex; }
            set { levelIndex = value; RaisePropertyChanged("LevelIndex"); }
        }

        /// <summary>
        /// Each string passed to RaisePropertyChanged must match its property name exactly, or
        /// bindings to that property stop updating.
        /// </summary>
        public bool IsChecked
        {
            get { return isChecked; }
            set { isChecked = value; RaisePropertyChanged("IsChecked"); }
        }
    }
}
