/*
 * Drives a paged image viewer. PathList holds image names and CurIndex the current position;
 * PreCmd and BackCmd step backward and forward. Each step loads the image through
 * ImageExtendHelper with flag 3, where the facNum "0" does not affect the cached path. It then
 * updates the previous and next button visibility and the page text. A caller fills PathList, sets
 * CurIndex and calls ShowImage, which needs CurIndex to be a valid index. Clear resets the index,
 * image, list and buttons.
 */
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Windows.Media;
using System.Windows.Input;

namespace ZalvaVel.Epc.Infrastructure.ViewModel
{
    public class ShowImageViewModel : NotificationObject
    {
        private ImageSource _displayimage;
        private string pageText;

        /// <summary>
        /// Both buttons start collapsed until SetImageBtnState runs.
        /// </summary>
        private Visibility preVisible = Visibility.Collapsed;
        private Visibility backVisible = Visibility.Collapsed;

        public ShowImageViewModel()
        {
            PathList = new List<string>();
            this.PreCmd = new DelegateCommand(this.PreImage);
            this.BackCmd = new DelegateCommand(this.BackImage);
        }

        public ImageSource DisplayImage
        {
            get
            {
                return _displayimage;
            }
            set
            {
                _displayimage = value;
                this.RaisePropertyChanged("DisplayImage");
            }
        }

        public List<string> PathList { get; set; }

        public int CurIndex { get; set; }

        public Visibility PreVisible
        {
            get
            {
                return preVisible;
            }
            set
            {
                preVisible = value;
                this.RaisePropertyChanged("PreVisible");
            }
        }

        public Visibility BackVisible
        {
            get
            {
                return backVisible;
            }
            set
            {
                backVisible = value;
                this.RaisePropertyChanged("BackVisible");
            }
        }

        public string PageText
        {
            get { return pageText; }
            set
            {
                pageText = value;
                this.RaisePropertyChanged("PageText");
            }
        }

        public ICommand PreCmd { get; set; }

        public ICommand BackCmd { get; set; }


        public void PreImage()
        {
            // Stops at the first image, so pressing there does nothing.
            if (this.CurIndex > 0)
            {
                this.CurIndex--;
                this.ShowImage();
            }
        }

        public void BackImage()
        {
            // With 3 paths, CurIndex can rise to 2 at most; a press at 2 is ignored.
            if (this.CurIndex < this.PathList.Count - 1)
            {
                this.CurIndex++;
                this.ShowImage();
            }

        }

        public void ShowImage()
        {
            // A null image keeps the previous one on screen, but the buttons and page text still
            // move to the new index.
            BitmapImage image = Utils.ImageExtendHelper.ByteArrayToBitmapImage(3, "0", this.PathList[this.CurIndex]);
            if (image != null)
            {
                this.DisplayImage = image;
            }

            this.SetImageBtnState();
        }

        public void Clear()
        {
            this.CurIndex = 0;
            this.DisplayImage = null;
            this.PathList.Clear();
            this.PreVisible = this.BackVisible = Visibility.Collapsed;
        }

        public void SetImageBtnState()
        {
            if (this.CurIndex > 0)
            {
                this.PreVisible = Visibility.Visible;
            }
            else
            {
                this.PreVisible = Visibility.Collapsed;
            }
            if (this.CurIndex < this.PathList.Count - 1)
            {
                this.BackVisible = Visibility.Visible;
            }
            else
            {
                this.BackVisible = Visibility.Collapsed;
            }
            // Shows a 1-based position: CurIndex 0 with 4 paths reads "1/4".
            this.PageText = string.Format("{0}/{1}", this.CurIndex + 1, this.PathList.Count);
        }
    }
}
