/*
 * Pages through a list of image paths one at a time. It exposes the current path as DisplayImage,
 * previous/next button visibility and an "n/total" label. Callers fill PathList, set CurIndex and
 * call ShowImage; PreCmd and BackCmd move the index by one within bounds and show the image again.
 * Clear returns the viewer to an empty state with both buttons hidden.
 */
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace ZalvaVel.Epc.EpcMain.ViewModel
{
    /// <summary>
    /// 图片浏览器ViewModel
    /// </summary>
    public class ImageBrowerViewModel : NotificationObject
    {
        public ImageBrowerViewModel()
        {
            // PathList is a plain List, so adding paths raises no notification; the view sees
            // changes only through ShowImage.
            PathList = new List<string>();
            PreCmd = new DelegateCommand(PreImage);
            BackCmd = new DelegateCommand(BackImage);
        }

        #region 公共属性

        string _displayimage;
        /// <summary>
        /// 展示的图片
        /// </summary>
        public string DisplayImage
        {
            get { return _displayimage; }
            set { _displayimage = value; RaisePropertyChanged("DisplayImage"); }
        }

        /// <summary>
        /// 路径列表
        /// </summary>
        public List<string> PathList { get; set; }

        /// <summary>
        /// 当前图片下表
        /// </summary>
        public int CurIndex { get; set; }

        Visibility preVisible = Visibility.Collapsed;
        /// <summary>
        /// 前一个按钮可见性
        /// </summary>
        public Visibility PreVisible
        {
            get { return preVisible; }
            set { preVisible = value; RaisePropertyChanged("PreVisible"); }
        }

        Visibility backVisible = Visibility.Collapsed;
        /// <summary>
        /// 后一个按钮可见性
        /// </summary>
        public Visibility BackVisible
        {
            get { return backVisible; }
            set { backVisible = value; RaisePropertyChanged("BackVisible"); }
        }

        /// <summary>
        /// 分页文本
        /// </summary>
        string pageText;
        /// <summary>
        /// 分页文本
        /// </summary>
        public string PageText
        {
            get { return pageText; }
            set { pageText = value; RaisePropertyChanged("PageText"); }
        }

        /// <summary>
        /// 前翻页命令
        /// </summary>
        public ICommand PreCmd { get; set; }

        /// <summary>
        /// 后翻页命令
        /// </summary>
        public ICommand BackCmd { get; set; }

        #endregion

        /// <summary>
        /// 前一张图
        /// </summary>
        public void PreImage()
        {
            // On the first image this does nothing, so the index never goes below 0.
            if (CurIndex > 0)
            {
                CurIndex--;
                ShowImage();
            }
        }

        /// <summary>
        /// 后一张图
        /// </summary>
        public void BackImage()
        {
            // With 3 paths, the index advances only while it is below 2, so it stops on the last
            // image.
            if (CurIndex < (PathList.Count - 1))
            {
                CurIndex++;
                ShowImage();
            }
        }

        /// <summary>
        /// 显示图片
        /// </summary>
        public void ShowImage()
        {
            // PathList must be non-empty and CurIndex within range, or the indexer throws
            // ArgumentOutOfRangeException.
            DisplayImage = PathList[CurIndex];
            //设置前后按钮
            SetImageBtnState();
        }

        /// <summary>
        /// 清空图片
        /// </summary>
        public void Clear()
        {
            CurIndex = 0;
            DisplayImage = null;
            PathList.Clear();
            PreVisible = BackVisible = Visibility.Collapsed;
        }

        /// <summary>
        /// 设置下下一张图片按钮状态
        /// </summary>
        public void SetImageBtnState()
        {
            // With 3 paths and index 0, Pre is collapsed, Back is visible and the label reads
            // "1/3"; at index 2 the buttons are the other way round and the label reads "3/3".
            // With a single path, both buttons are collapsed and the label reads "1/1".
            if (CurIndex > 0) PreVisible = Visibility.Visible;
            else PreVisible = Visibility.Collapsed;
            if (CurIndex < (PathList.Count - 1)) BackVisible = Visibility.Visible;
            else BackVisible = Visibility.Collapsed;
            PageText = string.Format("{0}/{1}", CurIndex + 1, PathList.Count);
        }
    }
}
