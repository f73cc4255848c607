/*
 * Shows a popup of large images for one UI element: OpenPop toggles the popup and, only when that
 * leaves it open, fills the view model on a background task. The popup state and the view model
 * are touched through the UI dispatcher, while image sizes are read on the worker thread between
 * those calls. ClosePop shuts the popup directly and expects to be called on the UI thread.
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
using ZalvaVel.Common.Views;
using System.Threading.Tasks;

namespace ZalvaVel.Epc.EpcMain.Views
{
	/// <summary>
	/// 大图浏览器
	/// </summary>
	public partial class ImageBrowerUserControl : UserControl
	{
		/// <summary>
		/// View model that is also the DataContext. It is set once in the constructor, so replacing
		/// it later does not rebind the view.
		/// </summary>
		public Epc.EpcMain.ViewModel.ImageBrowerViewModel VM { get; set; }

		public ImageBrowerUserControl()
		{
			InitializeComponent();

			this.DataContext = VM = new Epc.EpcMain.ViewModel.ImageBrowerViewModel();
		}

		public void ClosePop()
		{
			pop.IsOpen = false;
		}

        /// <summary>
        /// Toggles the popup rather than always opening it, so a second call while it is open
        /// closes it and loads nothing. photoPath is a ';'-separated list of image paths.
        /// </summary>
        public void OpenPop(UIElement uiElement, string photoPath)
        {
            Task.Factory.StartNew(() =>
            {
                try
                {
                    bool isOpen = false;
                    // Invoke is synchronous, so isOpen holds the popup's new state before the
                    // check below reads it.
                    CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                    {
                        if (uiElement != null)
                        {
                            pop.PlacementTarget = uiElement;
                        }
                        pop.IsOpen = !pop.IsOpen;
                        isOpen = pop.IsOpen;
                    }));

                    // The list is cleared before the early return, so a blank photoPath still
                    // shows an empty popup instead of the previous images.
                    if (isOpen)
                    {
                        CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                        {
                            VM.Clear();
                        }));
                        if (string.IsNullOrWhiteSpace(photoPath)) return;
                        // Empty entries, for example from a trailing ';', are passed to
                        // GetImageSize like any other path.
                        var pathList = photoPath.Split(';');
                        if (pathList != null && pathList.Length > 0)
                        {
                            foreach (var path in pathList)
                            {
                                var size = ImageHelper.GetImageSize(path);
                                // Drops small images. For example, with "a.jpg;b.jpg" where b.jpg
                                // is 150 by 300, only a.jpg is added because 150 is below the 200
                                // width floor.
                                if (size.Width < 200 || size.Height < 100) continue;
                                VM.PathList.Add(path);
                            }
                        }
                        // Runs once after all paths are filtered, so ShowImage sees the complete
                        // list.
                        CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                        {
                            VM.ShowImage();
                        }));
                    }
                    
                }
                catch (Exception ex1)
                { }
            });
        }
		

	}
}
