/*
 * Drives a sale-cart list screen. SearchSaleCart builds a QueryPreviewSalePartArgs from the filter
 * properties and posts it to QueryPreviewPart. The registered OnQueryPreviewPart callback appends
 * each returned page to SalePartSource on the UI dispatcher and updates the pager. NextPage raises
 * the page index of the same args object, so later pages are still accepted. Delete and Export do
 * their work on background tasks and send collection changes back through
 * CommonGlobal.Instance.UIDispatcher, with the mask opened and closed around them. CreateSheet
 * turns the checked rows into a quote share, which is shown through QuoteDetailVM and
 * LastShareVisible; GetLastShare fills the same two members.
 */
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Views.Views;
using ZalvaVel.Common.Views.ViewModel;
using ZalvaVel.Common;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Epc.Models;
using ZalvaVel.Infrastructure.Logic;
using ZalvaVel.Infrastructure.Utils;
using ZalvaVel.Infrastructure;
using ZalvaVel.PurchaseSaleList.Logic;
using ZalvaVel.PurchaseSaleList.Models;
using ZalvaVel.PurchaseSaleList.Utils;
using ZalvaVel.PurchaseSaleList.View;
using ZalvaVel.PurchaseSaleList.ViewModel;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
namespace ZalvaVel.Epc.SaleCart.ViewModel
{
	/// <summary>
	/// 销售车主界面ViewModel
	/// </summary>
	public class SaleCartMainViewModel : BaseCartViewModel 
	{
        /// <summary>
        /// 导出Excel实体类
        /// </summary>
        public class Exportcalss
        {
            /// <summary>
            /// Properties follow the same order as the header list built in Export (序号 … 报价时间), so
            /// the two must be changed together.
            /// </summary>
            public int No
            {
                get;set;
            }

            public string PartId
            {
                get; set;
            }

            public string PartName
            {
                get; set;
            }
            public string BrandName
            {
                get;set;
            }
            public string Spec 
            {
                get;set;
            }
            public decimal Amount 
            {
                get; set;
            }
            public decimal Price
            {
                get; set;
            }
            public decimal ConsultPrice
            {
                get;set;
            }
            public string ClientName
            {
                get;set;
            }
            public string VinCode
            {
                get;set;
            }
            public string CreateUserName 
            {
                get;set;
            }
            /// <summary>
            /// Held as text so the sheet gets the fixed "yyyy-MM-dd HH:mm:ss" form produced in
            /// GetEntity.
            /// </summary>
            public string CreateTime
            {
                get; set;
            }
            public static Exportcalss GetEntity(PreviewSalePartModel model)
            {
                // Price takes the model's PurchasePrice and ConsultPrice takes ReferencePrice; the
                // other fields copy across under the same names.
                return new Exportcalss { Amount = model.Amount,
                    BrandName = model.BrandName, 
                    CreateTime = model.CreateTime.ToString("yyyy-MM-dd HH:mm:ss"),
                    CreateUserName = model.CreateUserName, 
                    No = model.No, 
                    PartId = model.PartId, 
                    PartName = model.PartName,
                    Price = model.PurchasePrice,
                    ConsultPrice = model.ReferencePrice, 
                    Spec = model.Spec,
                    ClientName = model.ClientName, 
                    VinCode = model.VinCode};
            }
        }

		/// <summary>
		/// The callback is registered before any Put, so no response can arrive unhandled;
		/// DeleteAction makes a delete inside the quote detail hide the latest-share panel.
		/// </summary>
		public SaleCartMainViewModel()
		{
			this.SalePartSource = new ObservableCollection<PreviewSalePartModel>();
			// PreviewPartSource is kept as the same instance as SalePartSource, and Export,
			// CopyDetails and CreateSheet cast it back to this collection type.
			this.PreviewPartSource = this.SalePartSource;
			this.QueryPreviewPart = new QueryPreviewSalePartImpl();
			this.QueryPreviewPart.Register(this.OnQueryPreviewPart);
			this.StatusItems = new List<string>();
			this.QuoteDetailVM = new QuoteShareDetailViewModel();
			this.QuoteDetailVM.DeleteAction = this.DeleteQuoteShare;
		}

		#region 属性相关
        /// <summary>
        /// 销售车配件列表源
        /// </summary>
        ObservableCollection<PreviewSalePartModel> SalePartSource { set; get; }

        /// <summary>
        /// 预览销售车配件查询实现
        /// </summary>
        QueryPreviewSalePartImpl QueryPreviewPart { set; get; }

        /// <summary>
        /// 当前查询条件参数
        /// </summary>
        QueryPreviewSalePartArgs CurQueryArgs { set; get; }

		private string clientName;
		/// <summary>
		/// 客户名称
		/// </summary>
		public string ClientName
		{
			get { return this.clientName; }
			set
			{
				this.clientName = value;
				this.RaisePropertyChanged("ClientName");
			}
		}

        private int _SelectedSortIndex;
        /// <summary>
        /// 选中的排序索引
        /// </summary>
        public int SelectedSortIndex
        {
            get { return _SelectedSortIndex; }
            set 
            { 
                _SelectedSortIndex = value;
                this.RaisePropertyChanged("SelectedSortIndex");
            }
        }

        /// <summary>
        /// Used as an index into the days array in SearchSaleCart, so only 0 to 3 are valid; any
        /// other value throws when searching.
        /// </summary>
        private int _SelectedTimeIndex;

        /// <summary>
        /// 选中的时间区间
        /// </summary>
        public int SelectedTimeIndex
        {
            get { return _SelectedTimeIndex; }
            set 
            {
                // The equality check skips redundant notifications; ClientName and
                // SelectedSortIndex raise theirs on every set.
                if (_SelectedTimeIndex == value) return;
                _SelectedTimeIndex = value;
                this.RaisePropertyChanged("SelectedTimeIndex");
            }
        }
        /// <summary>
        /// 状态集合
        /// </summary>
        public List<string> StatusItems { set; get; }

        private string _SelStatus;
        public string SelStatus
        {
            get { return _SelStatus; }
            set 
            {
                if (_SelStatus == value) return;
                _SelStatus = value;
                this.RaisePropertyChanged("SelStatus");
            }
        }
        private System.Windows.Visibility _LastShareVisible = System.Windows.Visibility.Collapsed;
        /// <summary>
        /// 最近报价单可见性
        /// </summary>
        public System.Windows.Visibility LastShareVisible
        {
            get { return _LastShareVisible; }
            set
            {
                if (_LastShareVisible == value)
                {
                    return;
                }
                _LastShareVisible = value;
                this.RaisePropertyChanged("LastShareVisible");
            }
        }


        private QuoteShareDetailViewModel _QuoteDetailVM;
        /// <summary>
        /// 报价单详细ViewModel
        /// </summary>
        public QuoteShareDetailViewModel QuoteDetailVM
        {
            get { return _QuoteDetailVM; }
            set
            {
                if (_QuoteDetailVM == value)
                {
                    return;
                }
                _QuoteDetailVM = value;
                this.RaisePropertyChanged("QuoteDetailVM");
            }
        }

		/// <summary>
		/// 第几页
		/// </summary>
		public int PageIndex
		{
			get;
			set;
		}

		/// <summary>
		/// 分页用户控件
		/// </summary>
		public Common.Views.Views.PagerUserControl PageUC
		{
			get;
			set;
		}
		#endregion

		#region 后台响应事件相关

		private void OnQueryPreviewPart(QueryPreviewSalePartArgs arg1, SalePartCartJsonModel arg2)
		{
			// Cleared on every response, even a discarded one, so NextPage can send the next
			// request.
			this.IsNextPageing = false;
            // Responses for args other than the latest CurQueryArgs leave the list alone, so a
            // late reply from an earlier search does not mix into the new rows.
            if (this.CurQueryArgs == arg1)
            {
                CommonGlobal.Instance.UIDispatcher.Invoke(new System.Action(() =>
                    {
                        // On the first page the count is reset to 1 until the real total is known
                        // below.
                        if (PageUC.PageIndex == 1)
                            this.PageUC.PageCount = 1;
                    }));
				// An empty page sets IsNoData, which stops NextPage. The "no result" warning and
				// the pager reset happen only when IsFromQuery is set, and the warning shows only
				// for page 1.
				if (arg2 == null || arg2.DataInfi == null || arg2.DataInfi.Count == 0)
				{
					IsNoData = true;
                    if (IsFromQuery)
                    {
                        IsFromQuery = false; //查询状态

                        if (arg1.PageIndex == 1)
                        {
                            TopMessage.Warn("未查询到结果");
                        }
                        CommonGlobal.Instance.UIDispatcher.Invoke(new System.Action(() =>
                        {
                            this.PageUC.PageCount = 1;
                            this.PageUC.PageIndex = 0;

                        }));
                    }

				}
				else
				{
					// A short page marks the end. With PageSize 20, a reply of 13 rows sets
					// IsNoData; a reply of exactly 20 allows one more request, which may come back
					// empty and take the branch above.
					IsNoData = arg2.DataInfi?.Count != arg1.PageSize;
					this.IsCheckedAll = false;
					// Numbering continues from the rows already loaded. With 20 rows shown, the
					// next page is numbered 21, 22 and so on.
					int iNo = this.SalePartSource.Count;
					if (arg2.DataInfi != null && arg2.DataInfi.Count > 0)
					{
						CommonGlobal.Instance.UIDispatcher.Invoke(new System.Action(() =>
								arg2.DataInfi.Select(p => PreviewPartLogic.ToModel(p)).ToList().ForEach(x =>
								{
									x.No = ++iNo;
									// Each new row reports its check changes to OnItemCheck, which
									// keeps IsCheckedAll in step.
									x.Register(this.OnItemCheck);
									this.SalePartSource.Add(x);
                                    
                                })));
					}
					CommonGlobal.Instance.UIDispatcher.Invoke(new System.Action(() =>
					{
                        if (arg2.PageInfo != null && arg2.PageInfo.PageSize!=0){
                            PageUC.PageIndex = arg2.PageInfo.PageIndex;
                            if (PageUC.PageIndex == 1)
                            {
                                // The page count is computed only when page 1 arrives. TotalCount
                                // 45 and PageSize 20 give ceil(2.25) = 3. The PageSize != 0 guard
                                // above avoids dividing by zero.
                                PageUC.PageCount = (int)Math.Ceiling(1.0 * arg2.PageInfo.TotalCount / arg2.PageInfo.PageSize);
                            }
                        }
					}));
				}
			}
			// Runs for every response, including discarded ones, so the mask opened by a search
			// does not stay up.
			this.CloseMask();
		}

		#endregion

		#region 查询、导出、删除、更新方法
        /// <summary>
        /// 是否正在分页请求中
        /// </summary>
        private bool IsNextPageing { set; get; }

		/// <summary>
		/// 下一页查询操作
		/// </summary>
		public override void NextPage()
		{
			// Needs a prior search, more data still expected, and no page request already in
			// flight.
			if (this.CurQueryArgs != null && !IsNoData && !IsNextPageing)
			{
				IsNextPageing = true ;
                // The same args object is changed rather than replaced, so its response still
                // matches CurQueryArgs.
                this.CurQueryArgs.PageIndex++;
				this.QueryPreviewPart.Put(this.CurQueryArgs);
			}
		}

		/// <summary>
		/// 查询操作
		/// </summary>
		public override void Search()
		{
			// Search always restarts at page 1; calling SearchSaleCart directly uses whatever
			// PageIndex holds.
			this.PageIndex = 1;
			this.SearchSaleCart();
		}

		/// <summary>
		/// 查询配件销售车列表
		/// </summary>
		public void SearchSaleCart()
		{
			this.OpenMask();
			this.SetLoadText("正在查询...");
			// A fresh collection replaces the old rows, and PreviewPartSource is reassigned so the
			// view follows it.
			this.SalePartSource = new ObservableCollection<PreviewSalePartModel>();
			this.PreviewPartSource = this.SalePartSource;
            // Maps SelectedTimeIndex to a day count; for example, index 2 sends Days = 7.
            int[] days = new int[] { 0, 1, 7, 15 };
            CurQueryArgs = new QueryPreviewSalePartArgs
            {
                OrderType = this.SelectedSortIndex.ToString(),
                AssId = this.ClientName,
                PageIndex = PageIndex,
                PageSize = CommonBase.PageSize,
                PartId = this.QueryPartId,
                PartName = this.QueryPartName,
                PartSpec = this.QueryPartSpec,
				Days = days[this.SelectedTimeIndex],
                Status = this.SelStatus
            };
			this.QueryPreviewPart.Put(CurQueryArgs);
		}

		/// <summary>
		/// 删除操作
		/// </summary>
		public override void Delete()
		{
			// Nothing is deleted unless at least one loaded row is checked.
			if (this.SalePartSource == null || this.SalePartSource.Where(p => p.IsChecked).Count() == 0)
			{
				TopMessage.Info("请选择要删除的记录");
				return;
			}
			// The checked rows are copied to a list first, so removing items in the loop does not
			// disturb the collection being enumerated.
			var vSelList = this.SalePartSource.Where(p => p.IsChecked).ToList();
			if (!PopWindow.YesOrNoDialog(string.Format("总共选择了{0}条记录，是否确定删除?", vSelList.Count)))
			{
				return;
			}
			// Each row is deleted by its own call; a failed row is reported and stays in the list
			// while the rest continue.
			Task.Factory.StartNew(new Action(() =>
				{
					try
					{
						this.OpenMask();
						this.SetLoadText("正在删除...");
						foreach (var item in vSelList)
						{
							bool success = PreviewPartLogic.Instance.DeletePartsSaleCart(item.Id);
							if (success)
							{
								TopMessage.Info(string.Format("删除 {0} {1} 成功", item.PartId, item.PartName));
								CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
									{
										// The removal is sent to the UI thread because the
										// collection is bound to the view.
										this.SalePartSource.Remove(item);
									}));
							}
							else
							{
								TopMessage.Error(string.Format("删除 {0} {1} 失败", item.PartId, item.PartName));
							}
						}
					}
					finally
					{
						this.CloseMask();
                        // Renumbers the remaining rows from 1 whether or not every deletion
                        // succeeded.
                        this.ResetNo(this.SalePartSource);
					}
				}));
		}

		/// <summary>
		/// 导出操作
		/// </summary>
		public override void Export()
		{
			// Export works only on checked rows; with none it warns and returns before any dialog
			// opens.
			if (((ObservableCollection<PreviewSalePartModel>)this.PreviewPartSource).Count(P => P.IsChecked) == 0)
			{
				TopMessage.Warn("未选择要导出的数据");
				return;
			}
			string sheetname = "销售车";
			// The workbook template is read from the Excel folder under the application base
			// directory.
			string filepath = AppDomain.CurrentDomain.BaseDirectory + "\\Excel\\公用模板.xlsx";
            //选择路径
            Microsoft.Win32.SaveFileDialog sf = new Microsoft.Win32.SaveFileDialog();
            // The default name is the sheet name followed by a timestamp to the second; after the
            // dialog, sf.FileName holds the full path the user chose.
            sf.FileName = string.Format("{0}{1}", sheetname, DateTime.Now.ToString("yyyyMMddHHmmss"));
            sf.Filter = "Excel(2007)文件|*.xlsx|Excel(2003)文件|*.xls";
			if (sf.ShowDialog() != true)
			{
				return;
			}
			Task.Factory.StartNew(new System.Action(() =>
			{
				try
				{
					OpenMask();
					SetLoadText("正在导出...");

					ExecelHelper exeHelper = new ExecelHelper();
					var lstData = new List<PreviewSalePartModel>();
					var lst = this.PreviewPartSource as ObservableCollection<PreviewSalePartModel>;
					if (lst != null && lst.Count > 0)
					{
						lstData.AddRange(lst.Where(P => P.IsChecked));
					}

					//业务层特定的处理
					List<Exportcalss> lste = new List<Exportcalss>();
					int iNo = 1;
					// Checked rows are renumbered 1..n in list order, and the shown models change
					// too. If rows 2 and 5 are checked, they become 1 and 2 on screen as well.
					lstData.ForEach(x => { x.No = iNo++; lste.Add(Exportcalss.GetEntity(x)); });
					List<string> lstHead = new List<string> { "序号", "配件编码", "配件名称", "品牌", "适用车型", "数量", "报价", "参考价格", "客户", "车架号", "报价人", "报价时间" };
					exeHelper.ExportExcel(filepath, lste, 1, sf.FileName, lstHead, sheetname);
				}
				finally
				{
					this.CloseMask();
				}

			}));
		}

		/// <summary>
		/// 更新数据
		/// </summary>
		/// <param name="partItem"></param>
		public override void Update(object partItem)
		{
			// Update edits the row in place; a null item only warns.
			if (partItem == null)
			{
				
				TopMessage.Warn("请先选择要更新的记录");
				return;
			}
			AddSaleCartViewModel vm = new AddSaleCartViewModel();
			vm.SetPart(partItem as PreviewSalePartModel);
			Window wd = new AddSaleCartWindow(vm,1);
			wd.Owner = Application.Current.MainWindow;
            wd.Topmost = true;
			if (wd.ShowDialog() != true)
			{
				return;
			}

			(partItem as PreviewSalePartModel).Update(vm.PartModel);
		}

		/// <summary>
		/// 设置全选或全不选
		/// </summary>
		public override void SetAllCheck()
		{
			// Applies the current IsCheckedAll value to every loaded row.
			if (this.SalePartSource != null)
			{
				foreach (var p in this.SalePartSource)
				{
					p.IsChecked = this.IsCheckedAll;
				}
			}
		}

		/// <summary>
		/// 响应选择状态
		/// </summary>
		/// <param name="obj"></param>
		public void OnItemCheck(bool obj)
		{
			// Checking a row sets select-all only when no row is left unchecked; unchecking any
			// row always clears it.
			if (obj)
			{
				this.IsCheckedAll = !this.SalePartSource.Any(p => !p.IsChecked);
			}
			else
			{
				this.IsCheckedAll = false;
			}
		}

		#endregion

		/// <summary>
		/// Opens the same dialog with IsUpdate false, so a new row is made from the selected one
		/// rather than changing it.
		/// </summary>
		public override void CopyDetails(object partItem)
		{
			if (partItem == null)
			{
				
				TopMessage.Warn("请先选择要复制的记录");
				return;
			}

			AddSaleCartViewModel vm = new AddSaleCartViewModel();
			vm.SetPart(partItem as PreviewSalePartModel);
			vm.IsUpdate = false;
			Window wd = new AddSaleCartWindow(vm,1);
			wd.Owner = Application.Current.MainWindow;
			if (wd.ShowDialog() != true)
			{
				return;
			}
			var lst = this.PreviewPartSource as ObservableCollection<PreviewSalePartModel>;
			vm.PartModel.CreateTime = DateTime.Now;
			// The copy is placed at the top with the current time, and ResetNo then gives it No 1
			// and moves the others down by one.
			lst.Insert(0, vm.PartModel);
            ResetNo(lst);
		}

		/// <summary>
		/// Loads the status choices on a background task.
		/// </summary>
		public void GetStatusList()
		{
			Task.Factory.StartNew(new Action(() =>
			{
				this.StatusItems = BaseWcfDataLoader.Instance.GetSaleCartStatus();
				if (this.StatusItems != null)
				{
					CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
						{
							// An empty string is placed at index 0, so the list offers a blank
							// choice, which SearchSaleCart sends as Status unchanged. The
							// notification is raised by hand because StatusItems is a plain List.
							this.StatusItems.Insert(0, "");
							this.RaisePropertyChanged("StatusItems");
						}));
				}
			}));
		}

		/// <summary>
		/// 清空条件
		/// </summary>
		public override void Clear()
		{
			// Resets the text filters, the time range and the sort order.
			base.Clear();
			this.ClientName = string.Empty;
			this.QueryPartId = string.Empty;
			this.QueryPartName = string.Empty;
			this.QueryPartSpec = string.Empty;
			this.SelectedTimeIndex = 0;
			this.SelectedSortIndex = 0;
		}

		/// <summary>
		/// 生成报价销售单
		/// </summary>
		public override void CreateSheet()
		{
			// Runs the base-class step, then gathers the checked rows.
			base.CreateSheet();
			string clientName = string.Empty;
			List<int> lstCk = new List<int>();
			var vlist = this.PreviewPartSource as ObservableCollection<PreviewSalePartModel>;
			if (vlist != null && vlist.Count > 0)
			{
				var ckl = vlist.Where(P => P.IsChecked);
				// The client name comes from the first checked row that has a non-blank
				// ClientName, or stays null if there is none.
				clientName = ckl.FirstOrDefault(P => !string.IsNullOrWhiteSpace(P.ClientName))?.ClientName;
				lstCk.AddRange(ckl.Select(P => P.Id));
			}
			if (lstCk.Count == 0)
			{
				Epc.Models.TopInfo.TopMessage.Warn("未选择配件");
				return;
			}

			Views.AddSaleQuoteUserControl uc = new Views.AddSaleQuoteUserControl(clientName);
			ViewModel.AddSaleQuoteViewModel vm = uc.DataContext as ViewModel.AddSaleQuoteViewModel;
			Common.Views.Views.PopWindow.Instance.Open(uc, "生成报价销售单", new Size(450, 320), () =>
			{
				Common.Views.Views.PopWindow.Instance.IsExcuteEnter = true;
				// The ids are joined as text, for example "3,8,12". A null result sets
				// IsExcuteEnter back to false and leaves the list and the panel unchanged.
				var shareModel = vm.SaveShareSaleCart(string.Join(",", lstCk));
				if (shareModel == null)
				{
					Common.Views.Views.PopWindow.Instance.IsExcuteEnter = false;
					return;
				}

				this.QuoteDetailVM.LatestShare = shareModel;
				// Shared parts are numbered from 1 by their position in ShareParts.
				this.QuoteDetailVM.LatestShare.ShareParts.ForEach(item => item.No = this.QuoteDetailVM.LatestShare.ShareParts.IndexOf(item) + 1);
				this.LastShareVisible = System.Windows.Visibility.Visible;
				Epc.Models.TopInfo.TopMessage.Info("生成成功");
				//取消被选的项目
				vlist.ToList().ForEach(item => item.IsChecked = false);

			}, () =>
			{

			});
		}

        /// <summary>
        /// Gives each item its position plus one, so the numbers follow the current order of the
        /// collection.
        /// </summary>
        public void ResetNo(ObservableCollection<PreviewSalePartModel> lst)
        {
            lst.ToList().ForEach(item => item.No = lst.IndexOf(item) + 1);
        }

		/// <summary>
		/// The panel is hidden first and shown again only when a latest share is returned.
		/// </summary>
		public void GetLastShare()
		{
			this.LastShareVisible = System.Windows.Visibility.Collapsed;
			var result = BaseWcfDataLoader.Instance.GetLatestShare("1");
			if (result != null)
			{
				this.LastShareVisible = System.Windows.Visibility.Visible;
				this.QuoteDetailVM.LatestShare = result;
				this.QuoteDetailVM.LatestShare.ShareParts.ForEach(item => item.No = this.QuoteDetailVM.LatestShare.ShareParts.IndexOf(item) + 1);
				if (!string.IsNullOrWhiteSpace(result.ShareUrl))
				{
					// A code image is built from ShareUrl on the UI dispatcher, and only when the
					// URL is not blank.
					CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
						{
							this.QuoteDetailVM.DisplayImage = CommonBase.CreateDimensionalCode(result.ShareUrl);
						}));
				}

			}
		}

		/// <summary>
		/// Only hides the panel; the share data in QuoteDetailVM is kept.
		/// </summary>
		void DeleteQuoteShare()
		{
			this.LastShareVisible = System.Windows.Visibility.Collapsed;
		}

		public override void CloseLastShare()
		{
			this.DeleteQuoteShare();
		}

		/// <summary>
		/// The panel is shown at once, but GetLastShare hides it again if no share comes back.
		/// </summary>
		public override void OpenLastShare()
		{
			this.LastShareVisible = System.Windows.Visibility.Visible;
			this.GetLastShare();
		}
      

    }
}
