/*
 * Shows a popup of real vehicle photos for one part. OpenPop passes the part identifiers to the
 * view model before opening the popup, and the popup's Opened handler then asks the view model to
 * load the images. The close button and the Esc hotkey both go through ExitWindow, and the Closed
 * handler clears the view model so the next open starts empty.
 */
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Logging;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Epc.EpcMain.ViewModel;
using ZalvaVel.Epc.Events.Models;
using System;
using CefSharp;
using System.Windows;
using System.Windows.Controls;
using CefSharp.Wpf;
using System.Windows.Media.Animation;
using ZalvaVel.Epc.EpcMain.Model;
using ZalvaVel.Epc.EpcMain.Utils;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using ZalvaVel.SelviRio.WCFProxy;
using ZalvaVel.Common.Views.Configuration;
using ZalvaVel.Common.Views;

namespace ZalvaVel.Epc.EpcMain.Views
{
    /// <summary>
    /// 实车图
    /// </summary>
    public partial class ImageSpecWindow : UserControl
    {
        ImageSpecViewModel MainVM;
		public ImageSpecWindow()
		{
            InitializeComponent();

            this.DataContext = MainVM = new ImageSpecViewModel();

            // Esc calls the same ExitWindow as the close button, so both close paths also run the
            // Closed cleanup.
            CommonBase.BindingHotKey(this, Configuration.HotKeyEsc, ExitWindow);
		}

        #region 菜单选择事件

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            ExitWindow();
        }
        
        private void ExitWindow()
        {
            pop.IsOpen = false;
        }

        #endregion

        /// <summary>
        /// Loads the images only once the popup is actually open, using the identifiers stored by
        /// Initial in OpenPop.
        /// </summary>
        private void pop_Opened(object sender, EventArgs e)
        {
            MainVM.GetRealImageList();
        }

        /// <summary>
        /// Initial runs before IsOpen is set, so the Opened handler loads the images for these
        /// identifiers and not for the previous part. If uiElement is null, the previous placement
        /// target is kept.
        /// </summary>
        public void OpenPop(UIElement uiElement, string authId, string facNum, string partNum, string brandNum, string facType)
        {
            try
            {
                MainVM.Initial(authId, facNum, partNum, brandNum, facType);

                if (uiElement != null)
                {
                    pop.PlacementTarget = uiElement;
                }
                // Setting IsOpen while the popup is already open does not raise Opened again, so
                // new identifiers are not reloaded in that case.
                pop.IsOpen = true;
            }
            catch (Exception ex1)
            { }
        }

        /// <summary>
        /// Empties the view model after each close, so a reopen never shows the previous part's
        /// photos before loading finishes.
        /// </summary>
        private void pop_Closed(object sender, EventArgs e)
        {
            MainVM.Clear();
        }
    }
}
