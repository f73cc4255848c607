/*
 * A dialog for editing one sale cart line, bound to the view model it is given. The Esc hotkey and
 * the cancel button close it with DialogResult false. The confirm hotkey and the add button close
 * it with true, but only when Save succeeds. Unlike the purchase dialog, on load it also sets
 * TypeFlg to 1 on both filter controls.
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
	public partial class AddSaleCartWindow : ZalvaVel.Controls.BaseWindow
	{
		private AddSaleCartViewModel MainVM;
		public AddSaleCartWindow(AddSaleCartViewModel vm, int flg)
		{
			this.InitializeComponent();
			MainVM = vm;
			DataContext = vm;
			CommonBase.BindingHotKey(this, Configuration.HotKeyEsc, new Action(Exit));
			CommonBase.BindingHotKey(this, Configuration.HotKeyWinConfirm, new Action(Enter));
		}

		#region Event
		private void BaseWindow_Loaded(object sender, RoutedEventArgs e)
		{
			this.txtBrand.Focus();
			// Fills the status choices and selects the line's own, so a save keeps its status.
			MainVM.LoadStatus(MainVM.PartModel.Status);

			// Set in Loaded, after InitializeComponent has created both controls, and after the
			// status list has been filled.
			this.partFilterUC.TypeFlg = 1;
			this.tbSpec.TypeFlg = 1;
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
			// Setting DialogResult closes a window shown with ShowDialog. When Save returns false
			// the window stays open.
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
			// Window.DragMove throws InvalidOperationException if the left button is already
			// released, so the exception is ignored.
			try
			{
				this.DragMove();
			}
			catch (Exception) { }
		}


	}
}
