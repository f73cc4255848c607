/*
 * Pages through a list of images one at a time. Callers fill PathList and set Type and CurIndex,
 * then call ShowImage. PreCmd and BackCmd step CurIndex within bounds and redisplay. After each
 * display, SetImageBtnState updates the arrow visibility and the page text. Type 0 loads the image
 * bytes through ImageExtendHelper using EpcMainVM's selected manufacturer, so EpcMainVM must be
 * set first. Type 1 hands the path string straight to the view.
 */
using ZalvaVel.Epc.EpcMain.Model;
using ZalvaVel.Epc.EpcMain.Utils;
using ZalvaVel.Epc.Models;
using ZalvaVel.Common.Views.Base;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using System;
using ZalvaVel.Epc.Infrastructure.Utils;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;

namespace ZalvaVel.Epc.EpcMain.ViewModel
{
    public class ShowImageViewModel : NotificationObject
    {
        public ShowImageViewModel()
        {
            this.PathList = new List<string>();
            this.PreCmd = new DelegateCommand(this.PreImage);
            this.BackCmd = new DelegateCommand(this.BackImage);
        }

        public EpcMainViewModel EpcMainVM { get; set; }

        object _displayimage;
        public object DisplayImage
        {
            get { return _displayimage; }
            set { _displayimage = value; this.RaisePropertyChanged("DisplayImage"); }
        }

        public List<string> PathList { get; set; }

        public int CurIndex { get; set; }

        Visibility preVisible = Visibility.Collapsed;
        public Visibility PreVisible
        {
            get { return this.preVisible; }
            set { this.preVisible = value; RaisePropertyChanged("PreVisible"); }
        }
        Visibility backVisible = Visibility.Collapsed;
        public Visibility BackVisible
        {
            get { return this.backVisible; }
            set { this.backVisible = value; RaisePropertyChanged("BackVisible"); }
        }

        string pageText;
        public string PageText
        {
            get { return pageText; }
            set { pageText = value; RaisePropertyChanged("PageText"); }
        }

        /// <summary>
        /// ShowImage handles only 0 and 1. Any other value leaves DisplayImage unchanged but still
        /// updates the buttons and page text.
        /// </summary>
        public int Type { get; set; }

        public ICommand PreCmd { get; set; }

        public ICommand BackCmd { get; set; }

        public void PreImage()
        {
            // Does nothing at index 0, so the first image never steps below the start.
            if (this.CurIndex > 0)
            {
                this.CurIndex--;
                this.ShowImage();
            }
        }

        public void BackImage()
        {
            // With 3 paths and CurIndex 2, the test 2 < 2 fails, so the last image never steps
            // past the end.
            if (this.CurIndex < this.PathList.Count - 1)
            {
                this.CurIndex++;
                this.ShowImage();
            }
        }

        public void ShowImage()
        {
            // PathList must hold an entry at CurIndex. An empty list throws when it is indexed.
            if (this.Type == 0)
            {
                // A null result keeps the previous image on screen rather than blanking it.
                var img = ImageExtendHelper.ByteArrayToBitmapImage(3, EpcMainVM.SelectedManufacturer.FacId, this.PathList[CurIndex]);
                if (img != null)
                {
                    this.DisplayImage = img;
                }
            }
            else if (this.Type == 1)
            {
                this.DisplayImage = this.PathList[CurIndex];
            }

            SetImageBtnState();
        }

        public void Clear()
        {
            this.CurIndex = 0;
            this.DisplayImage = null;
            this.PathList.Clear();
            // Clear uses Hidden, which keeps the buttons' layout space, while SetImageBtnState
            // uses Collapsed.
            this.PreVisible = BackVisible = Visibility.Hidden;
        }

        #region 设置图片导航按钮

        public void SetImageBtnState()
        {
            if (CurIndex > 0)
            {
                this.PreVisible = Visibility.Visible;
            }
            else
            {
                this.PreVisible = Visibility.Collapsed;
            }
            if (CurIndex < this.PathList.Count - 1)
            {
                this.BackVisible = Visibility.Visible;
            }
            else
            {
                this.BackVisible = Visibility.Collapsed;
            }
            // Example: CurIndex 0 of 3 paths gives "1/3", with Pre collapsed and Back visible. An
            // empty list gives "1/0".
            this.PageText = string.Format("{0}/{1}", CurIndex + 1, this.PathList.Count);
        }
        #endregion
    }
}
