/*
 * A dialog for editing one purchase cart line, bound to the view model it is given. The Esc hotkey
 * and the cancel button close it with DialogResult false. The confirm hotkey and the add button
 * close it with true, but only when the view model's Save reports success.
 */
using ZalvaVel.Common.Views.Configuration;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.PurchaseSaleList.ViewModel;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ZalvaVel.PurchaseSaleList.Models;

namespace ZalvaVel.PurchaseSaleList.View
{
	public partial class AddPurchaseCartWindow : ZalvaVel.Controls.BaseWindow
	{
		private AddPurchaseCartViewModel MainVM;
		public AddPurchaseCartWindow(AddPurchaseCartViewModel vm, int flg)
		{
			this.InitializeComponent();
			MainVM = vm;
			DataContext = vm;
			CommonBase.BindingHotKey(this, Configuration.HotKeyEsc, new Action(Exit));
			CommonBase.BindingHotKey(this, Configuration.HotKeyWinConfirm, new Action(Enter));
		}

		#region Event
		/// <summary>
		/// Runs once the controls exist: it puts focus in the brand box before the status list is
		/// filled.
		/// </summary>
		private void BaseWindow_Loaded(object sender, RoutedEventArgs e)
		{
			this.txtBrand.Focus();
			// Fills the status choices and selects the line's own, so a save keeps its status.
			MainVM.LoadStatus(MainVM.PartModel.Status);
		}
		private void btnEsc_Click(object sender, RoutedEventArgs e)
		{
			Exit();
		}
		private void btnAdd_Click(object sender, RoutedEventArgs e)
		{
			Enter();
		}
		private void Enter()
		{
			// Setting DialogResult closes a window shown with ShowDialog. A failed Save leaves the
			// dialog open so the input can be corrected.
			if (MainVM.Save())
			{
				DialogResult = true;
			}
		}
		private void Exit()
		{
			DialogResult = false;
		}

		#endregion



		private void btBrand_Click(object sender, RoutedEventArgs e)
		{
		}

		/// <summary>
		/// 拖动窗体自身
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Border_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			// Window.DragMove throws InvalidOperationException when the left button is not
			// pressed, so the exception is swallowed to keep the dialog open.
			try
			{
				this.DragMove();
			}
			catch (Exception) { }
		}


	}
}
