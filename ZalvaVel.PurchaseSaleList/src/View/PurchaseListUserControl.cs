/*
 * A window that lists purchase cart lines from a PurchaseCartViewModel it creates itself. The
 * query hotkey runs the view model's search, and a double-clicked row is handed to its Update.
 * Scrolling near the last row asks for the next page. Column layout is restored on load under a
 * fixed key, and saved after a header is clicked once the mouse leaves the grid. Enter and the
 * arrow keys move focus through the filter controls in a fixed order.
 */
using ZalvaVel.PurchaseSaleList.ViewModel;
using System;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

using System.Windows.Media;
using System.Windows;
using ZalvaVel.PurchaseSaleList.Utils;
using ZalvaVel.Common.Views.Utils;
using ZalvaVel.Common.Views.Configuration;
using ZalvaVel.PurchaseSaleList.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Common.Views.Base;

namespace ZalvaVel.PurchaseSaleList.View
{
	public partial class PurchaseListUserControl : Window
	{
		public PurchaseListUserControl()
		{
			this.InitializeComponent();
			// Assigned through the property so DataContext is set as well.
			VM = new PurchaseCartViewModel();

			CommonBase.BindingHotKey(this, Configuration.HotKeyEsc, new Action(Exit));
			CommonBase.BindingHotKey(this, Configuration.HotKeyQuery, new Action(Query));
		}
		#region VM

		private PurchaseCartViewModel _VM;
		/// <summary>
		/// The setter keeps DataContext in step, so replacing the view model rebinds the whole
		/// window.
		/// </summary>
		public PurchaseCartViewModel VM
		{
			get
			{
				return _VM;
			}
			set
			{
				_VM = value;
				this.DataContext = value;
			}
		}

		/// <summary>
		/// Key under which DataGridColumnCustomized stores and restores this grid's column layout.
		/// </summary>
		private string BuyCarDisplayIdxStr = "BuyCarDisplayIdxStr";
		#endregion


		/// <summary>
		/// 查询
		/// </summary>
		private void Query()
		{
			if (VM != null)
			{
				// Moving focus off the filter inputs lets bindings that update on lost focus push
				// their values before the search runs.
				this.btnFindBuy.Focus();
				VM.OnSearch();
			}
		}


		/// <summary>
		/// 关闭
		/// </summary>
		private void Exit()
		{
			this.Close();
		}
		private void tabcSale_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{

		}

		private void gdPreviewPartDetail_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{

		}

		private void gdPreviewPartDetail_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			if (gdPreviewPartDetail.SelectedItem != null && VM != null)
			{
				VM.Update(gdPreviewPartDetail.SelectedItem);
			}
		}

		private void bnClose_Click(object sender, RoutedEventArgs e)
		{
			this.Close();
		}

		// DataGrid滚动条事件
		private void gdPreviewPartDetail_Loaded(object sender, RoutedEventArgs e)
		{
			// Loaded can fire again when the grid is reattached, so the flag makes sure the
			// handlers are hooked up only once.
			if (!IsLoad)
			{
				ScrollViewer sv = CommonTool.GetVisualChild<ScrollViewer>(gdPreviewPartDetail);
				sv.ScrollChanged -= new ScrollChangedEventHandler(sv_ScrollChanged);
				sv.ScrollChanged += new ScrollChangedEventHandler(sv_ScrollChanged);
				// Whenever the current item changes, the grid jumps back to the first row.
				gdPreviewPartDetail.Items.CurrentChanged += (_, __) =>
				{
					sv.ScrollToTop();
				};
				IsLoad = true;
			}
		}
		private bool IsLoad = false;

		private void sv_ScrollChanged(object sender, ScrollChangedEventArgs e)
		{
			DataGrid dg = gdPreviewPartDetail;
			// No paging is attempted once the view model reports IsNoData.
			if (!VM.IsNoData)
			{
				// Only scrolling down or a taller viewport can bring the last row closer.
				if (e.VerticalChange > 0 || e.ViewportHeightChange > 0)
				{
					int lastIndex = dg.Items.Count - 1;
					// With row virtualization the last row has no container until it is near the
					// view, so null means the bottom is still far away.
					DataGridRow dgr = (DataGridRow)dg.ItemContainerGenerator.ContainerFromIndex(lastIndex);
					if (dgr != null)
					{
						// Example: with a 400-high grid and 20-high rows, the next page loads once
						// the top of the last row is at Y 440 or less, that is, within two rows
						// below the bottom edge.
						if (dgr.TranslatePoint(new Point(0, 0), dg).Y <= dg.ActualHeight + 2 * dgr.ActualHeight)
						{
							VM.NextPage();
						}
					}
				}
			}
		}
		/// <summary>
		/// 随窗口拖动
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Border_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			try
			{
				this.DragMove();
			}
			catch (Exception) { }
		}

		/// <summary>
		/// 表格中配件编号复制
		/// </summary>
		private void copyPartId_Click(object sender, RoutedEventArgs e)
		{
			Copy(gdPreviewPartDetail.SelectedItem, "id");
		}

		/// <summary>
		/// 表格中配件名称复制
		/// </summary>
		private void copyPartName_Click(object sender, RoutedEventArgs e)
		{
			Copy(gdPreviewPartDetail.SelectedItem, "name");
		}

		private void Copy(object item, string name)
		{
			if (VM != null)
			{
				if (item == null)
				{
					TopMessage.Warn("请选择要复制的记录行");
					return;
				}
				// Rows of any other type are ignored without a message.
				var d = item as PreviewPurchasePartModel;
				if (d != null)
				{
					// "id" copies PartId; any other name copies PartName.
					Clipboard.SetDataObject(name == "id" ? d.PartId : d.PartName);
				}
			}
		}

		#region 界面上的左右方向键切换焦点

		private void BaseWindow_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
		{
			// Enter and Right step forward: autoAss, txtPartId, partFilterUC, tbSpec, cmbStatuss,
			// cbbTime, cbbSort. Composite inputs are tested with IsKeyboardFocusWithin because
			// focus sits on their inner child.
			if (e.Key == Key.Return)
			{
				if (this.autoAss.IsKeyboardFocusWithin)
				{
					this.txtPartId.Focus();
					return;
				}
				if (this.txtPartId.IsKeyboardFocusWithin)
				{
					this.partFilterUC.Focus();
					return;
				}
				if (this.partFilterUC.IsKeyboardFocusWithin)
				{
					this.tbSpec.Focus();
					return;
				}
				if (this.tbSpec.IsKeyboardFocusWithin)
				{
					this.cmbStatuss.Focus();
					return;
				}
				if (this.cmbStatuss.IsFocused)
				{
					this.cbbTime.Focus();
					return;
				}
				if (this.cbbTime.IsFocused)
				{
					this.cbbSort.Focus();
					return;
				}
			}
			else
				if (e.Key == Key.Right)
				{
					if (this.autoAss.IsKeyboardFocusWithin)
					{
						this.txtPartId.Focus();
						return;
					}
					if (this.txtPartId.IsKeyboardFocusWithin)
					{
						this.partFilterUC.Focus();
						return;
					}
					if (this.partFilterUC.IsKeyboardFocusWithin)
					{
						this.tbSpec.Focus();
						return;
					}
					if (this.tbSpec.IsKeyboardFocusWithin)
					{
						this.cmbStatuss.Focus();
						return;
					}
					if (this.cmbStatuss.IsFocused)
					{
						this.cbbTime.Focus();
						return;
					}
					if (this.cbbTime.IsFocused)
					{
						this.cbbSort.Focus();
						return;
					}
				}
				else
					if (e.Key == Key.Left)
					{
						// Left walks the same chain backwards and stops at autoAss.
						if (this.cbbSort.IsFocused)
						{
							this.cbbTime.Focus();
							return;
						}
						if (this.cbbTime.IsFocused)
						{
							this.cmbStatuss.Focus();
							return;
						}
						if (this.cmbStatuss.IsFocused)
						{
							this.tbSpec.Focus();
							return;
						}
						if (this.tbSpec.IsKeyboardFocusWithin)
						{
							this.partFilterUC.Focus();
							return;
						}
						else
							if (this.partFilterUC.IsKeyboardFocusWithin)
							{
								this.txtPartId.Focus();
								return;
							}
							else
								if (this.txtPartId.IsKeyboardFocusWithin)
								{
									this.autoAss.Focus();
								}
					}
		}

		private void Window_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
		{
			// Marking the key handled on the last combo box stops the combo itself from acting on
			// it. KeyUp still fires, so Left can still move focus back to cbbTime.
			if (e.Key == Key.Left || e.Key == Key.Right)
			{
				if (this.cbbSort.IsFocused)
				{
					e.Handled = true;
				}
			}
		}
		#endregion

		/// <summary>
		/// 加载处理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			// Loads the users before the column layout saved under the key is applied.
			VM.GetAllUsers();
			// 初始化表格项
			DataGridColumnCustomized.SetColumnCustomized(this.gdPreviewPartDetail, BuyCarDisplayIdxStr);
		}

		#region 保存表格列宽度

		/// <summary>
		/// 列宽度更改标识
		/// </summary>
		private bool _ColumnIndexChange;

		/// <summary>
		/// 鼠标离开列表保存表格列宽度
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void gdPreviewPartDetail_MouseLeave(object sender, MouseEventArgs e)
		{
			// The layout is written only if a header was clicked since the last save, and the flag
			// is cleared so the next leave does not write again.
			if (_ColumnIndexChange)
			{
				DataGridColumnCustomized.SaveColumnCustomized(this.gdPreviewPartDetail, BuyCarDisplayIdxStr);
				_ColumnIndexChange = false;
			}
		}

		/// <summary>
		/// 列的宽度发生变化事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void gdPreviewPartDetail_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			DependencyObject dep = (DependencyObject)e.OriginalSource;
			// Walks up the visual tree from the clicked element to the nearest cell or column
			// header.
			while ((dep != null) && !(dep is DataGridCell) && !(dep is DataGridColumnHeader))
			{
				dep = VisualTreeHelper.GetParent(dep);
			}
			if (dep == null)
			{
				return;
			}
			// A mouse-up on a header, whether after a resize, a reorder or a sort click, marks the
			// layout as changed. Clicks on cells are ignored.
			if (dep is DataGridColumnHeader)
			{
				_ColumnIndexChange = true;
			}
		}
		#endregion
	}
}
