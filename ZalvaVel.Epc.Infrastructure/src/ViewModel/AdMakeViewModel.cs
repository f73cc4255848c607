/*
 * Drives a WPF screen for buying advertising slots on catalog sub groups. The user walks the
 * brand, series, main group and sub group lists, collects sub groups in a cart, makes an ad image
 * and pays. Selection setters chain the loads: a brand queues a series query, and a series queues
 * main and sub group queries; each query's registered callback replaces the bound list on the UI
 * thread. Codes stored by SetCatalogPath are consumed one per level by LoadBrandList and those
 * callbacks, so a navigation path selects itself step by step. Paying uploads the image over FTP,
 * creates a sale and pay sheet, registers the order through WcfDataLoader and opens the pay
 * window. Cart membership is mirrored in the Status strings of SubList and PurchaseHistoryList
 * rows, which the add, delete and clear commands update alongside the cart.
 */
using ZalvaVel.SelviRio.WCFProxy;
using ZalvaVel.SelviRio.WCFProxy.Models;
using ZalvaVel.Common.Log;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Epc.Infrastructure.Base;
using ZalvaVel.Epc.Infrastructure.Common;
using ZalvaVel.Epc.Infrastructure.Models;
using ZalvaVel.Epc.Infrastructure.Views;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Util;
using ZalvaVel.WCFProxy.SelviRio;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace ZalvaVel.Epc.Infrastructure.ViewModel
{
    /// <summary>
    /// Lists behind properties that call RaisePropertyChanged may be swapped for new instances.
    /// ShoppingCartList, BrandList and PurchaseMonths are plain auto-properties and are only ever
    /// changed in place.
    /// </summary>
    public class AdMakeViewModel : NotificationObject
    {
        /// <summary>
        /// manufacturerId scopes the catalog and sale-list queries issued later, and brandImage is
        /// handed on to the template window in AdMake.
        /// </summary>
        public AdMakeViewModel(string manufacturerId, BitmapImage brandImage)
        {
            // The ad prices, months, QR expiry and FTP settings are read before anything uses them.
            EpcGlobal.Instance.LoadParameters();
            this.ManufacturerId = manufacturerId;

            AdMakeCmd = new DelegateCommand(AdMake);
            PayAdCmd = new DelegateCommand(PayAd);
            PayAdOrderCmd = new DelegateCommand<object>(PayAdOrder);
            CancelAdOrderCmd = new DelegateCommand<object>(OnCancelAdOrder);
            RefrushOrderCmd = new DelegateCommand(OnRefrushOrder);

            // All collections exist before the loaders are registered below. The selection setters
            // and callbacks clear or read these lists, so they must not be null when the first
            // result arrives.
            ImageGroupList = new ObservableCollection<CusSelItemModel>();
            PurchaseHistoryList = new ObservableCollection<SubGroupModel>();
            ShoppingCartList = new ObservableCollection<ShoppingCartModel>();
            BrandList = new ObservableCollection<CusSelItemModel>();
            SeriesList = new ObservableCollection<CusSelItemModel>();
            MainList = new ObservableCollection<CusSelItemModel>();
            SubList = new ObservableCollection<SubGroupModel>();
            PurchaseMonths = new ObservableCollection<PurchaseMonthModel>();
            SaleList = new ObservableCollection<SaleModel>();

            AddToShoppingCartCmd = new DelegateCommand<CusSelItemModel>(AddToShoppingCart);
            ImageAddToShoppingCartCmd = new DelegateCommand<SubGroupModel>(ImageAddToShoppingCart);
            DeleteShoppingCartCmd = new DelegateCommand<ShoppingCartModel>(DeleteShoppingCart);
            OrderToShoppingCartCmd = new DelegateCommand<object>(OrderToShoppingCar);
            ClearShoppingCartCmd = new DelegateCommand(ClearShoppingCart);
            DeleteNotSaleCmd = new DelegateCommand(DeleteNotSale);

            BrandImage = brandImage;

            // Each loader is paired with one callback through Register. A later Put on the loader
            // issues a request, and its result reaches that callback together with the args that
            // were put, which is how OnGetImageData finds its row.
            GetSeriesDataInst = new GetSeriesData();
            GetSeriesDataInst.Register(OnGetSeriesData);
            GetMainGroupDataInst = new GetMainGroupData();
            GetMainGroupDataInst.Register(OnGetMainGroupData);
            GetSubGroupDataInst = new GetSubGroupData();
            GetSubGroupDataInst.Register(OnGetSubGroupData);
            GetImageDataInst = new GetImageData();
            GetImageDataInst.Register(OnGetImageData);
            GetAdSaleOrderDataInst = new GetAdSaleOrderData();
            GetAdSaleOrderDataInst.Register(OnGetAdSaleOrderData);
        }

        #region 共通属性

        /// <summary>
        /// Cart size limit. AddToShopping refuses new items once ShoppingCarItemCount reaches this
        /// value, so with 200 the 201st add returns ShopNumNoEnough.
        /// </summary>
        private int _MaxAdItemCount = 200;
        public int MaxAdItemCount
        {
            get { return _MaxAdItemCount; }
            set { _MaxAdItemCount = value; this.RaisePropertyChanged("MaxAdItemCount"); }
        }

        #endregion

        #region 异步获取方法

        /// <summary>
        /// Builds a fresh SaleList from the loaded orders. The Clear empties the instance the view
        /// still holds before the setter raises the change for the new one.
        /// </summary>
        private void OnGetAdSaleOrderData(GetAdSaleOrderDataArgs args, List<SaleModel> list)
        {
            System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                this.SaleList.Clear();
                this.SaleList = new ObservableCollection<SaleModel>(list);

            }));

        }

        /// <summary>
        /// 商品图片组数据加载成功时被调用
        /// </summary>
        /// <param name="args"></param>
        /// <param name="list"></param>
        private void OnGetImageData(GetImageDataArgs args, List<CusSelItemModel> list)
        {
            // Joins the image groups as one "code - name" line each, then trims the final newline.
            // For example, items A1/Front and A2/Rear give "A1 - Front\nA2 - Rear", and an empty
            // list gives an empty string. The text is written to the SubGroupModel that LoadImage
            // passed as BaseObj.
            System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                String strImageGroup = String.Empty;
                list.ForEach(x =>
                {
                    strImageGroup += String.Format("{0} - {1}",  x.Code, x.Name) + "\n";
                });
                if (!string.IsNullOrEmpty(strImageGroup))
                {
                    strImageGroup = strImageGroup.TrimEnd('\n');
                }
                ((SubGroupModel)args.BaseObj).ImageGroupString = strImageGroup;

            }));
        }

        /// <summary>
        /// 子组数据加载成功时被调用
        /// </summary>
        /// <param name="args"></param>
        /// <param name="list"></param>
        private void OnGetSubGroupData(GetSubGroupDataArgs args, List<SubGroupModel> list)
        {
            // Rows are numbered from 1 in reply order. A row with Status "1" that matches a cart
            // entry on brand, series, main and sub code switches to "2", the value the add
            // commands set, so a reloaded list still shows what is already in the cart.
            System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                try
                {
                    int iNo = 1;
                    list.ForEach(x =>
                    {
                        x.NO = iNo++;
                        if (x.Status == "1")
                        {
                            //是否已经在购物车
                            if (ShoppingCartList.Any(p => p.BrandId == x.BrandId && p.SeriesCode == x.SeriesCode && p.MainGpCode == x.MainGpCode && p.SubGpCode == x.SubGpCode))
                            {
                                x.Status = "2";
                            }

                        }
                    });
                    SubList = new ObservableCollection<SubGroupModel>(list);

                    // InitSubGrpCode from SetCatalogPath selects the matching row once and is then
                    // cleared, so later reloads keep the user's own choice. When no row matches,
                    // SelCusSubGrp becomes null.
                    if (!String.IsNullOrEmpty(InitSubGrpCode))
                    {
                        SelCusSubGrp = SubList.FirstOrDefault(p => p.SubGpCode == InitSubGrpCode);
                        InitSubGrpCode = string.Empty;
                    }
                }
                finally
                {
                    // Hides the busy overlay that LoadSubList showed, even when numbering or
                    // selection throws.
                    QueryUcVisible = Visibility.Collapsed;
                }

            }));
        }

        /// <summary>
        /// 车系数据加载成功时被调用
        /// </summary>
        /// <param name="args"></param>
        /// <param name="list"></param>
        private void OnGetSeriesData(GetSeriesDataArgs args, List<CusSelItemModel> list)
        {
            System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                // Assigning a new collection raises SeriesList's change, so the view rebinds to
                // the reply.
                this.SeriesList = new ObservableCollection<CusSelItemModel>(list);

                // Setting SelCusSeries from InitSeriCode runs its setter, which queues the main
                // group load and carries the navigation chain on. Clearing the code stops it from
                // being applied again on a later series reload.
                if (!String.IsNullOrEmpty(InitSeriCode))
                {
                    SelCusSeries = SeriesList.FirstOrDefault(p => p.Code == InitSeriCode);
                    InitSeriCode = string.Empty;
                }
            }));
        }

        /// <summary>
        /// 主组数据加载成功时被调用
        /// </summary>
        /// <param name="args"></param>
        /// <param name="list"></param>
        private void OnGetMainGroupData(GetMainGroupDataArgs args, List<CusSelItemModel> list)
        {
            System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                this.MainList = new ObservableCollection<CusSelItemModel>(list);

                // Selecting SelCusMain here runs its setter, which calls LoadSubList. This is the
                // sub group load that SelCusSeries held back while InitMainGrpCode was set.
                if (!String.IsNullOrEmpty(InitMainGrpCode))
                {
                    SelCusMain = MainList.FirstOrDefault(p => p.Code == InitMainGrpCode);
                    InitMainGrpCode = string.Empty;
                }
            }));

        }

        /// <summary>
        /// 车系查询的异步访问类
        /// </summary>
        private GetSeriesData GetSeriesDataInst { get; set; }

        /// <summary>
        /// 主组查询的异步访问类
        /// </summary>
        private GetMainGroupData GetMainGroupDataInst { get; set; }

        /// <summary>
        /// 子组查询的异步访问类
        /// </summary>
        private GetSubGroupData GetSubGroupDataInst { get; set; }

        /// <summary>
        /// 图片组查询的异步访问类
        /// </summary>
        private GetImageData GetImageDataInst { get; set; }

        /// <summary>
        /// 获取销售单信息查询的异步访问类
        /// </summary>
        private GetAdSaleOrderData GetAdSaleOrderDataInst { get; set; }

        #endregion

        #region 界面属性
        /// <summary>
        /// 刷新销售单
        /// </summary>
        private void OnRefrushOrder()
        {
            // Swaps in an empty history list, raising its change, and reloads the orders. The
            // details of the old selection stay gone until a sale is selected again, because
            // LoadAllSaleList only refills SaleList.
            this.PurchaseHistoryList = new ObservableCollection<SubGroupModel>();
            LoadAllSaleList();
        }

        /// <summary>
        /// 品牌Logo图片
        /// </summary>
        public BitmapImage BrandImage { get; set; }

        /// <summary>
        /// 主窗口的中的页面容器
        /// </summary>
        public TabControl TbCtrl { get; set; }

        /// <summary>
        /// 供应商
        /// </summary>
        public string ManufacturerId { get; set; }

        /// <summary>
        /// 图片组列表
        /// </summary>
        private ObservableCollection<CusSelItemModel> _ImageGroupList;
        public ObservableCollection<CusSelItemModel> ImageGroupList
        {
            get { return _ImageGroupList; }
            set { _ImageGroupList = value; this.RaisePropertyChanged("ImageGroupList"); }
        }

        /// <summary>
        /// 过往明细列表
        /// </summary>
        private ObservableCollection<SubGroupModel> _PurchaseHistoryList;
        public ObservableCollection<SubGroupModel> PurchaseHistoryList
        {
            get { return _PurchaseHistoryList; }
            set { _PurchaseHistoryList = value; this.RaisePropertyChanged("PurchaseHistoryList"); }
        }

        /// <summary>
        /// 购物车列表
        /// </summary>
        public ObservableCollection<ShoppingCartModel> ShoppingCartList { get; set; }

        /// <summary>
        /// 品牌列表
        /// </summary>
        public ObservableCollection<CusSelItemModel> BrandList { get; set; }

        /// <summary>
        /// 当前选中的品牌
        /// </summary>
        private CusSelItemModel selCusBrand;
        public CusSelItemModel SelCusBrand
        {
            get { return selCusBrand; }
            // A new brand always empties the three dependent lists first, so series, main and sub
            // groups of the old brand never show under it. A null brand stops there with the lists
            // empty, and a non-null brand queues the series query.
            set
            {
                selCusBrand = value;
                this.RaisePropertyChanged("SelCusBrand");

                this.SeriesList.Clear();
                this.MainList.Clear();
                this.SubList.Clear();
                if (selCusBrand != null)
                {
                    this.LoadSeriesList();
                }
            }
        }

        /// <summary>
        /// 车系列表
        /// </summary>
        private ObservableCollection<CusSelItemModel> _SeriesList;
        public ObservableCollection<CusSelItemModel> SeriesList
        {
            get { return _SeriesList; }
            set { _SeriesList = value; this.RaisePropertyChanged("SeriesList"); }
        }

        /// <summary>
        /// 当前选中的车系
        /// </summary>
        private CusSelItemModel selCusSeries;
        public CusSelItemModel SelCusSeries
        {
            get { return selCusSeries; }
            // Needs SelCusBrand set, because both loads read its Code. When navigation supplied a
            // main group code, the sub group load waits: OnGetMainGroupData selects that main
            // group, and its setter loads the sub groups with the main filter. Without such a
            // code, sub groups load at once, filtered by SelCusMain's code when it is non-null and
            // by series only otherwise.
            set
            {
                selCusSeries = value;
                this.RaisePropertyChanged("SelCusSeries");

                if (selCusSeries != null)
                {
                    //查询主组
                    this.LoadMainList();

                    if (String.IsNullOrEmpty(InitMainGrpCode)) //如果是从导航而来，则不查询
                    {
                        //查询子组
                        this.LoadSubList();
                    }
                }
            }
        }

        /// <summary>
        /// 当前选中的子组
        /// </summary>
        private SubGroupModel _SelCusSubGrp;
        public SubGroupModel SelCusSubGrp
        {
            get { return _SelCusSubGrp; }
            set { _SelCusSubGrp = value;this.RaisePropertyChanged("SelCusSubGrp"); }
        }

        /// <summary>
        /// 主组列表
        /// </summary>
        private ObservableCollection<CusSelItemModel> _MainList;
        public ObservableCollection<CusSelItemModel> MainList
        {
            get { return _MainList; }
            set { _MainList = value; this.RaisePropertyChanged("MainList"); }
        }

        /// <summary>
        /// 当前选中的主组
        /// </summary>
        private CusSelItemModel selCusMain;
        public CusSelItemModel SelCusMain
        {
            get { return selCusMain; }
            // A non-null main group requeries the sub groups under the selected brand, series and
            // this main group. Null triggers no load.
            set
            {
                selCusMain = value;
                this.RaisePropertyChanged("SelCusMain");

                if (selCusMain != null)
                {
                    this.LoadSubList();
                }
            }
        }

        /// <summary>
        /// 子组列表
        /// </summary>
        private ObservableCollection<SubGroupModel> _SubList;
        public ObservableCollection<SubGroupModel> SubList
        {
            get { return _SubList; }
            set { _SubList = value; this.RaisePropertyChanged("SubList"); }
        }

        /// <summary>
        /// 购买月数列表
        /// </summary>
        public ObservableCollection<PurchaseMonthModel> PurchaseMonths { get; set; }

        /// <summary>
        /// 当前选中的购买月数
        /// </summary>
        private PurchaseMonthModel selMonth;
        public PurchaseMonthModel SelMonth
        {
            get { return selMonth; }
            // Changing the month count reprices every cart item through ResetTotalPrice, because
            // GetPayPrice sums one term per month. Null is ignored, so the old prices stay.
            set
            {
                selMonth = value;
                this.RaisePropertyChanged("SelMonth");

                if (selMonth != null)
                {
                    this.ResetTotalPrice();
                }
            }
        }

        /// <summary>
        /// 合计金额
        /// </summary>
        private decimal totalPrice;
        public decimal TotalPrice
        {
            get { return totalPrice; }
            set { totalPrice = value; this.RaisePropertyChanged("TotalPrice"); }
        }

        /// <summary>
        /// 查询中画面的可见性
        /// </summary>
        private Visibility queryUcVisible = Visibility.Collapsed;
        /// <summary>
        /// Busy overlay toggled around long operations. Several worker tasks reset it from their
        /// finally blocks, so it closes even after errors.
        /// </summary>
        public Visibility QueryUcVisible
        {
            get { return queryUcVisible; }
            set
            {
                queryUcVisible = value;
                this.RaisePropertyChanged("QueryUcVisible");
            }
        }

        /// <summary>
        /// 画面提示信息
        /// </summary>
        private string msgInfo;
        public string MsgInfo
        {
            get { return msgInfo; }
            set { msgInfo = value; this.RaisePropertyChanged("MsgInfo"); }
        }

        /// <summary>
        /// 过往购买记录列表
        /// </summary>
        private ObservableCollection<SaleModel> _SaleList;
        public ObservableCollection<SaleModel> SaleList
        {
            get { return _SaleList; }
            set { _SaleList = value; this.RaisePropertyChanged("SaleList"); }
        }

        /// <summary>
        /// 当前选中的交易单
        /// </summary>
        private SaleModel selSale;
        public SaleModel SelSale
        {
            get { return selSale; }
            // CreateTime uses a fixed pattern of year, month and day with literal characters, plus
            // 24-hour time. Unless IsFromSet is true, a new selection clears PurchaseHistoryList
            // and reloads it with that sale's details. OrderToShoppingCar raises the flag while it
            // assigns a sale whose details it already holds.
            set
            {
                selSale = value;
                this.RaisePropertyChanged("SelSale");

                if (selSale != null)
                {
                    CreateTime = SelSale.CreateTime.ToString("yyyy年MM月dd日 HH:mm:ss");
                    if (!IsFromSet)
                    {
                        LoadCurSaleDetails();
                    }
                }
            }
        }

        /// <summary>
        /// 当前选中的交易时间
        /// </summary>
        private string createTime;
        public string CreateTime
        {
            get { return createTime; }
            set { createTime = value; this.RaisePropertyChanged("CreateTime"); }
        }

        /// <summary>
        /// 当前选中广告模版的ID
        /// </summary>
        public int SelAdTmepNo { get; set; }

        /// <summary>
        /// 制作的图片的全路径
        /// </summary>
        public string AdIdPath { get; set; }

        /// <summary>
        /// 是否已经上传,默认没有上传
        /// </summary>
        public bool HasUploadAdImage { get; set; }

        #endregion


        #region 界面事件
        /// <summary>
        /// Bound to view controls. The generic commands get the row as parameter, and those typed
        /// object ignore anything that is not a SaleModel, null included.
        /// </summary>
        public ICommand AdMakeCmd { get; set; }
        public ICommand PayAdCmd { get; set; }
        public ICommand PayAdOrderCmd { get; set; }
        public ICommand CancelAdOrderCmd { get; set; }
        public ICommand RefrushOrderCmd { get; set; }

        public ICommand AddToShoppingCartCmd { get; set; }
        public ICommand ImageAddToShoppingCartCmd { get; set; }
        public ICommand DeleteShoppingCartCmd { get; set; }
        public ICommand OrderToShoppingCartCmd { get; set; }
        public ICommand ClearShoppingCartCmd { get; set; }
        public ICommand DeleteNotSaleCmd { get; set; }

        /// <summary>
        /// 广告制作
        /// </summary>
        public void AdMake()
        {
            // The template window is designed for a 1600 by 900 layout and scaled to the current
            // window size. With WindowHeight 1080 the factor is 1.2, so a design height of 500
            // becomes 600.
            AdTemplatesWindow win = new AdTemplatesWindow();
            win.Height = CommonBase.WindowHeight / 900d * win.Height;
            win.Width = CommonBase.WindowWidth / 1600d * win.Width;
            win.ShowInTaskbar = false;
            win.Owner = Application.Current.MainWindow;
            win.WindowStartupLocation = WindowStartupLocation.CenterOwner;

            win.MainVM.BrandImage = BrandImage;
            // ShowDialog returns true only when the dialog set DialogResult to true. False or null
            // leaves the previous template number, image path and upload flag untouched.
            var ret = win.ShowDialog();
            if (ret == true)
            {
                var vm = win.DataContext as AdTemplatesViewModel;
                if (vm != null)
                {
                    // With no template selected, SelAdTmepNo is -1, which CreateSheet sends as
                    // AdNo. A new image path resets HasUploadAdImage, so the next PayAd uploads
                    // it. A retried PayAd with the same image skips the upload.
                    SelAdTmepNo = vm.SelTemp == null ? -1 : vm.SelTemp.Id;
                    AdIdPath = vm.AdImageFilePath;
                    HasUploadAdImage = false;
                }
            }
        }

        /// <summary>
        /// 上传广告图片到FTP服务
        /// </summary>
        public bool UploadAdImage()
        {
            try
            {
                // Connects with the FTP settings read by LoadParameters in the constructor,
                // starting at the root directory. Returns true only when connect, directory change
                // and put all succeed. Any exception is logged, shown to the user and turned into
                // false, which PayAd treats as a failed upload.
                FTPClient client = new FTPClient(EpcGlobal.Instance.FTPServer, "/",
                    EpcGlobal.Instance.FTPUser, EpcGlobal.Instance.FTPPassword, EpcGlobal.Instance.FTPPort);

                client.Connect();
                var dir = EpcGlobal.Instance.CompanyName;
                try
                {
                    // Uploads go into a directory named after CompanyName. An exception from MkDir
                    // is swallowed, so the code goes on to ChDir whether or not the directory was
                    // created by this call.
                    client.MkDir(dir);
                }
                catch
                {
                }
                client.ChDir(string.Format("/{0}/", dir));
                // Put gets the full local path, while CreateSheet records only Path.GetFileName of
                // it as AdUri.
                client.Put(AdIdPath);
                client.DisConnect();

                return true;
            }
            catch (Exception exp)
            {
                Logger.Error("上传图片到FTP异常", exp);
                TopMessage.Error(exp.Message);
            }
            return false;
        }

        /// <summary>
        /// 撤销定单
        /// </summary>
        public void OnCancelAdOrder(object obj)
        {
            if (obj == null || !(obj is SaleModel))
            {
                return;
            }

            // Nothing happens unless the user confirms the warning that the ad slots may be bought
            // by another customer after cancelling.
            if (ZalvaVel.Common.Views.Views.PopWindow.YesOrNoDialog("撤销后，广告位有可能被其他客户购买，请确认是否撤销？"))
            {
                var selModel = (SaleModel)obj;
                this.QueryUcVisible = Visibility.Visible;
                this.MsgInfo = "正在撤销销售单...";
                // The cancel call runs on a worker task. The finally block hides the overlay
                // whether the call succeeded, failed or threw.
                Task.Factory.StartNew(() =>
                    {
                        try
                        {
                            var result = DataLoader.CancelAdSaleOrder(selModel.SaleNo);
                            // A null reply and Result -1 are both reported as failure and leave
                            // the model unchanged.
                            if (result == null || result.Result == -1)
                            {
                                TopMessage.Warn("撤销销售单失败");
                                return;
                            }
                            else if (result.Result == -3) //已经被支付了
                            {
                                // With -3, the local model changes only when OrderStatus equals
                                // this exact code. PayStatus becomes "1", PayedTime is stamped
                                // with the local time, Status is copied from the reply, and the
                                // user is told to refresh. Any other OrderStatus with -3 returns
                                // without a message.
                                if (result.OrderStatus == "DIC001010")
                                {
                                    selModel.PayStatus = "1";
                                    selModel.PayedTime = DateTime.Now;
                                    selModel.Status = result.OrderStatus;

                                    TopMessage.Warn("销售单已经被支付，请刷新销售单信息");
                                }
                                return;
                            }

                            // Any other Result counts as success. The model takes Status
                            // DIC001015, the same value PayAdOrder writes when the pay window
                            // reports -2.
                            TopMessage.Info("撤销成功");
                            selModel.Status = "DIC001015";
                        }
                        finally
                        {
                            this.QueryUcVisible = Visibility.Collapsed;
                        }

                    });
            }
        }

        /// <summary>
        /// 订单支付
        /// </summary>
        /// <param name="obj"></param>
        public void PayAdOrder(object obj)
        {
            if (obj == null || !(obj is SaleModel))
            {
                return;
            }
            var selModel = (SaleModel)obj;

            // Runs on the UI thread. The overlay stays visible while the modal pay window is open
            // and is hidden after it closes.
            this.QueryUcVisible = Visibility.Visible;

            // Pays an existing sale. The window gets the sale's TotalMoney and sale number with an
            // empty pay number, whereas PayAd passes the pay number returned by CreateSheet.
            AdPayWindow win = new AdPayWindow(selModel.TotalMoney, string.Empty, selModel.SaleNo);
            win.ShowInTaskbar = false;
            win.Owner = Application.Current.MainWindow;
            win.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            win.ShowDialog();

            // ShowDialog blocks until the window closes, so IsSucceed holds the final outcome. A
            // positive value marks the sale paid locally, -2 writes the status a successful cancel
            // also writes, and any other value leaves the sale as it was.
            if (win.MainVM.IsSucceed > 0)
            {
                selModel.PayStatus = "1";
                selModel.PayedTime = DateTime.Now;
            }
            else if (win.MainVM.IsSucceed == -2)
            {
                selModel.Status = "DIC001015";
            }

            this.QueryUcVisible = Visibility.Collapsed;
        }

        /// <summary>
        /// 广告支付
        /// </summary>
        public void PayAd()
        {
            // Three checks run on the UI thread before any network work. An empty cart, or a cart
            // with any Status "0" item, switches TbCtrl to tab index 1 and stops, so TbCtrl must
            // already be set by the view. A missing, blank or nonexistent image file stops with a
            // prompt to make the ad first.
            if (ShoppingCartList.Count == 0)
            {
                TopMessage.Error("购物车是空的");
                TbCtrl.SelectedIndex = 1;
                return;
            }

            if (ShoppingCartList.Count(P => P.Status == "0") > 0)
            {
                TopMessage.Error("购物车中存在无法购买的子组");
                TbCtrl.SelectedIndex = 1;
                return;
            }

            //判断是否有广告图片
            if (string.IsNullOrEmpty(AdIdPath) || string.IsNullOrWhiteSpace(AdIdPath) || !File.Exists(AdIdPath))
            {
                TopMessage.Error("请先制作广告");
                return;
            }

            QueryUcVisible = Visibility.Visible;
            this.MsgInfo = "正在生成广告销售单...";
            // Everything after the checks runs on a worker task. Exceptions become an error
            // message, and finally always hides the overlay.
            Task.Factory.StartNew(() =>
                {
                    try
                    {
                        // Each made image is uploaded at most once. Success sets HasUploadAdImage.
                        // Failure logs the FTP server and user and ends before any sheet is
                        // created, so the next PayAd retries the upload.
                        if (!HasUploadAdImage)
                        {
                            this.MsgInfo = "上传广告图片...";
                            if (UploadAdImage())
                            {
                                HasUploadAdImage = true;
                            }
                            else
                            {
                                this.MsgInfo = "上传广告失败...";
                                TopMessage.Warn("广告上传失败");
                                string tipInfo = string.Format("广告上传失败: ftp addr = {0},user = {1}",
                                    EpcGlobal.Instance.FTPServer, EpcGlobal.Instance.FTPUser);
                                Logger.Warn(tipInfo);
                                return;
                            }
                        }


                        var saleAndPayId = CreateSheet();
                        if (saleAndPayId != null)
                        {
                            // && binds tighter than ||. The reply is handled when both PayNo and
                            // SaleNo are non-blank, or when NotSaleList has entries. A reply
                            // matching neither ends here with no further action.
                            if (!string.IsNullOrWhiteSpace(saleAndPayId.PayNo) && !string.IsNullOrWhiteSpace(saleAndPayId.SaleNo) ||
                                (saleAndPayId.NotSaleList != null && saleAndPayId.NotSaleList.Length > 0)) //写销售单成功
                            {
                                // Rejected items take priority over the sale numbers. Each
                                // NotSaleList entry is matched to a cart item by BrandNum, GrpId,
                                // MainCode and SubCode, and its numeric Status is copied as a
                                // string. PayAd then stops, and DeleteNotSale can remove those
                                // items, since it keeps only Status "1".
                                if (saleAndPayId.NotSaleList != null && saleAndPayId.NotSaleList.Length > 0)
                                {
                                    TopMessage.Error("购物车中选择的部分子组已被其它用户购买");
                                    foreach (var item in saleAndPayId.NotSaleList)
                                    {
                                        var model = this.ShoppingCartList.FirstOrDefault(P => P.BrandId == item.BrandNum && P.SeriesCode == item.GrpId && P.MainGpCode == item.MainCode && P.SubGpCode == item.SubCode);
                                        if (model != null)
                                        {
                                            model.Status = item.Status.ToString();
                                        }
                                    }
                                    return;
                                }
                                
                                this.MsgInfo = "等待支付...";
                                // The sale must also be accepted by GenerateADSaleOrder before the
                                // pay window opens. On false, that method has already shown its
                                // error and the cart is kept.
                                var ret = GenerateADSaleOrder(saleAndPayId.SaleNo);
                                if (ret)
                                {
                                    // The window and the list updates must run on the UI thread,
                                    // so they go through Dispatcher.Invoke. This blocks the worker
                                    // task until the dialog closes and the cart is cleared.
                                    System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
                                        {
                                            AdPayWindow win = new AdPayWindow(TotalPrice,
                                                saleAndPayId.PayNo, saleAndPayId.SaleNo);
                                            win.ShowInTaskbar = false;
                                            win.Owner = Application.Current.MainWindow;
                                            win.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                                            win.ShowDialog();

                                            // Each SubList row matching a cart item gets "0" after
                                            // a successful payment and "3" otherwise, replacing
                                            // the "2" it had while in the cart.
                                            var status = "0";
                                            if (win.MainVM.IsSucceed > 0)
                                            {
                                                TopMessage.Info("广告牌被审核之后，即可显示");
                                            }
                                            else
                                            {
                                                status = "3";
                                                TopMessage.Info("如果未支付成功，请到【我的订单】继续支付或者撤销");
                                            }

                                            foreach (var model in this.ShoppingCartList)
                                            {
                                                var item = SubList.FirstOrDefault(P => P.BrandId == model.BrandId && P.SeriesCode == model.SeriesCode && P.MainGpCode == model.MainGpCode && P.SubGpCode == model.SubGpCode);
                                                if (item != null)
                                                {
                                                    item.Status = status;
                                                }
                                            }
                                            // The cart is emptied in both cases, and the order
                                            // list is reloaded. The new sale then appears there,
                                            // where an unpaid sale can be paid or cancelled later.
                                            ShoppingCartList.Clear();
                                            this.ShoppingCarItemCount = 0;
                                            GetAdSaleOrderDataInst.Put(new GetAdSaleOrderDataArgs()
                                            {
                                                AreaCode = CommonGlobal.Instance.AreaCode,
                                                CompanyCode = Convert.ToInt32(CommonGlobal.Instance.CompnayId),
                                                ProjectCode = CommonBase.GlobalProjectCode,
                                                ManufacturerId = ManufacturerId
                                            });

                                        }));
                                }
                            }
                        }
                    }
                    catch (Exception exp)
                    {
                        TopMessage.Error(exp.Message);
                    }
                    finally
                    {
                        QueryUcVisible = Visibility.Collapsed;
                    }
                });
        }

        /// <summary>
        /// 创建销售单和支付单
        /// </summary>
        /// <returns></returns>
        public SaleAndPayIdExtend CreateSheet()
        {
            try
            {
                // Amount carries the month count from SelMonth, in the header and in every detail,
                // and TotalMoney carries the current cart total. A null SelMonth or a CompnayId
                // that does not parse as an int throws; the exception is logged and null is
                // returned.
                var saleSheet = new AdSaleHeaderExtend()
                {
                    CompanyCode = Convert.ToInt32(CommonGlobal.Instance.CompnayId),
                    AdNo = SelAdTmepNo,
                    AdUri = Path.GetFileName(AdIdPath),
                    Amount = SelMonth.Code,
                    AreaCode = CommonGlobal.Instance.AreaCode,
                    ManufacturerId = ManufacturerId,
                    ProjectCode = CommonBase.GlobalProjectCode,
                    TotalMoney = TotalPrice,
                    CreateUser = CommonGlobal.Instance.UserId
                };

                var lstSaleDetail = new List<AdSaleDetailsExtend>();
                // One detail per cart item. The series code is sent as GrpId and LastClick as
                // CTRCount, the same field names PayAd matches when the reply lists rejected
                // items.
                foreach (var item in ShoppingCartList)
                {
                    lstSaleDetail.Add(new AdSaleDetailsExtend()
                    {
                        Amount = SelMonth.Code,
                        BrandNum = item.BrandId,
                        CTRCount = item.LastClick,
                        Discount = item.DiscountRate,
                        GrpId = item.SeriesCode,
                        ImageDispcode = item.ImageGpCode,
                        IncreaseRate = item.AvgGrowthRates,
                        MainCode = item.MainGpCode,
                        SubCode = item.SubGpCode,
                        VipDiscount = item.MemberDiscountRate,
                        TotalPrice = item.TotalPrice,
                        BrandName = item.BrandName,
                        GrpName = item.SeriesName,
                        MainName = item.MainGpName,
                        SubName = item.SubGpName
                    });
                }

                var saleAnpay = DataLoader.CreateSaleAndPaySheet(saleSheet, lstSaleDetail.ToArray());
                // A null reply or Result -1 shows an error, but the reply is still returned, and
                // PayAd's check on PayNo, SaleNo and NotSaleList decides what follows. Only an
                // exception yields null.
                if (saleAnpay == null || saleAnpay.Result == -1)
                {
                    TopMessage.Error("生成销售单失败");
                }

                return saleAnpay;
            }
            catch (Exception exp)
            {
                Logger.Error("生成销售单和支付单时异常", exp);
                TopMessage.Error("生成销售单和支付单失败");
            }
            return null;
        }

        /// <summary>
        /// 生成License服务端广告销售单
        /// </summary>
        public bool GenerateADSaleOrder(string saleNo)
        {
            try
            {
                var company = new GenerateLincensCompayModel()
                {
                    companyCode = CommonGlobal.Instance.CompnayId,
                    areaCode = CommonGlobal.Instance.AreaCode,
                    projectCode = CommonBase.GlobalProjectCode
                };

                var now = DateTime.Now;
                // AddDays(1 - Day) moves back to day 1 of the current month; on day 17 it
                // subtracts 16 days. AddMonths(1) then gives day 1 of the next month. Rebuilding
                // from year, month and day drops the time of day, so every slot starts at midnight
                // on that first.
                var time = now.AddDays(1 - now.Day).AddMonths(1); //下个月1日时间
                DateTime startTime = new DateTime(time.Year, time.Month, time.Day);

                var lstADDetail = new List<ADDetailModel>();
                foreach (var item in ShoppingCartList)
                {
                    // Each cart item becomes one detail tied to saleNo. It runs from startTime for
                    // SelMonth.Code months, so with 3 months the end is the first of the month
                    // three months after the start. Dates and price are sent as strings from
                    // ToString(), formatted by the current culture.
                    lstADDetail.Add(new ADDetailModel()
                    {
                        brand = item.BrandName,
                        brandCode = item.BrandId,
                        CarTypeCode = item.SeriesCode,
                        CarType = item.SeriesName,
                        picture_id = item.ImageGpCode,
                        picture_name = item.ImageGpName,
                        SaleNo = saleNo,
                        salePrice = item.TotalPrice.ToString(),
                        sub_id = item.SubGpCode,
                        sub_name = item.SubGpName,
                        sys_id = item.MainGpCode,
                        sys_name = item.MainGpName,
                        StartTime = startTime.ToString(),
                        EndTime = startTime.AddMonths(SelMonth.Code).ToString()
                    });
                }

                var result = WcfDataLoader.Instance.GenerateADSaleOrder(saleNo, company, lstADDetail.ToArray());
                // Only ResultCode "100001" counts as success. Any other code shows ResultValue and
                // returns false, and an exception is logged and reported, also returning false.
                if (result.ResultCode == "100001")
                {
                    return true;
                }
                else
                {
                    TopMessage.Error(result.ResultValue);
                }
            }
            catch (Exception exp)
            {
                Logger.Error("向License服务端写销售单信息时异常", exp);
                TopMessage.Error("向License服务端写销售单信息失败");
            }
            return false;
        }

        /// <summary>
        /// 加载品牌
        /// </summary>
        public void LoadBrandList()
        {
            // BrandList is cleared at once on the calling thread and refilled on the UI thread
            // after the worker fetches the brands. A null or empty reply leaves it empty and skips
            // navigation.
            this.BrandList.Clear();

            Task.Factory.StartNew(() =>
            {
                var lst = DataLoader.GetCusBrandList(this.ManufacturerId);
                if (lst != null && lst.Length > 0)
                {
                    System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        foreach (var item in lst)
                        {
                            // Flg 1 marks these entries as brands, so AddToShoppingCart adds every
                            // sub group of the brand when one of them is passed in.
                            this.BrandList.Add(new CusSelItemModel() { Flg = 1, Code = item.Code, Name = item.Name });
                        }

                        // Starts the navigation chain. Selecting the InitBrandCode brand runs
                        // SelCusBrand's setter, which loads the series, and each later callback
                        // picks the code for its own level.
                        if (!String.IsNullOrEmpty(InitBrandCode))
                        {
                            this.SelCusBrand = this.BrandList.FirstOrDefault(p => p.Code == InitBrandCode);
                            InitBrandCode = string.Empty;
                        }
                    }));
                }
            });
        }

        /// <summary>
        /// 加载车系
        /// </summary>
        public void LoadSeriesList()
        {
            // Reads SelCusBrand.Code, so a brand must be selected. The SelCusBrand setter only
            // calls this for a non-null brand.
            GetSeriesDataInst.Put(new GetSeriesDataArgs()
            {
                ManufacturerId = this.ManufacturerId,
                BrandNumber = SelCusBrand.Code
            });
        }

        /// <summary>
        /// 加载主组
        /// </summary>
        public void LoadMainList()
        {
            // Clears the main and sub lists before querying, so rows from the previous series are
            // not shown while the request is pending. Needs both a brand and a series selected.
            MainList.Clear();
            SubList.Clear();
            GetMainGroupDataInst.Put(new GetMainGroupDataArgs()
            {
                ManufacturerId = this.ManufacturerId,
                BrandNumber = SelCusBrand.Code,
                GrpId = SelCusSeries.Code
            });
        }

        /// <summary>
        /// 加载子组
        /// </summary>
        public void LoadSubList()
        {
            SubList.Clear();

            // Shows the busy overlay, which OnGetSubGroupData hides in its finally block when the
            // reply arrives. An empty main code asks for the sub groups of the whole series.
            this.QueryUcVisible = Visibility.Visible;
            this.MsgInfo = "正在加载子组信息...";

            GetSubGroupDataInst.Put(new GetSubGroupDataArgs()
            {
                ManufacturerId = this.ManufacturerId,
                BrandNumber = SelCusBrand.Code,
                GrpId = SelCusSeries.Code,
                MainNumber = SelCusMain == null ? string.Empty : SelCusMain.Code
            });
        }

        /// <summary>
        /// 加载图片组
        /// </summary>
        public void LoadImage(SubGroupModel model)
        {
            // The row travels as BaseObj, so OnGetImageData writes the image group text back to
            // the row that asked, even if SubList was replaced in the meantime.
            GetImageDataInst.Put(new GetImageDataArgs()
                {
                    BaseObj = model,
                    ManufacturerId = this.ManufacturerId,
                    BrandNumber = model.BrandId,
                    GrpId = model.SeriesCode,
                    MainNumber = model.MainGpCode,
                    SubNumber = model.SubGpCode
                });
        }

        /// <summary>
        /// 加载购买月数
        /// </summary>
        public void LoadPurchaseMonths()
        {
            // Offers 1 to MaxMonth months, always at least one. MaxMonth 6 gives six entries, and
            // 0 or a negative value gives only "1". Selecting the first entry runs SelMonth's
            // setter, which reprices the cart.
            for (var i = 1; i <= Math.Max(1, EpcGlobal.Instance.MaxMonth); i++)
            {
                PurchaseMonths.Add(new PurchaseMonthModel() { Code = i, Name = string.Format("{0}个月", i) });
            }
            if (PurchaseMonths.Count > 0)
            {
                SelMonth = PurchaseMonths[0];
            }
        }

        /// <summary>
        /// 加入购物车
        /// </summary>
        /// <param name="model"></param>
        public void AddToShoppingCart(CusSelItemModel model)
        {
            QueryUcVisible = Visibility.Visible;
            string grpId = string.Empty, mainCode = string.Empty;

            // Flg picks the scope of the bulk add. 1 adds every sub group of the selected brand, 2
            // narrows this to the selected series, and 3 to the selected main group. Any other
            // value queries with both codes empty, like a brand add, and keeps the previous
            // message.
            switch (model.Flg)
            {
                case 1:
                    MsgInfo = string.Format("正在将品牌 {0} 下所有子组加入购物车...", model.Name);
                    break;
                case 2:
                    MsgInfo = string.Format("正在将车系 {0} 下所有子组加入购物车...", model.Name);
                    grpId = SelCusSeries == null ? string.Empty : SelCusSeries.Code;
                    break;
                case 3:
                    MsgInfo = string.Format("正在将主组 {0} 下所有子组加入购物车...", model.Name);
                    grpId = SelCusSeries == null ? string.Empty : SelCusSeries.Code;
                    mainCode = SelCusMain == null ? string.Empty : SelCusMain.Code;
                    break;
            }

            Task.Factory.StartNew(() =>
            {
                try
                {
                    // The fetch uses SelCusBrand.Code for every scope. A missing series or main
                    // group selection falls back to an empty code, which widens the query.
                    var lst = DataLoader.GetCusSubList(this.ManufacturerId, SelCusBrand.Code, grpId, mainCode);
                    if (lst != null && lst.Length > 0)
                    {
                        System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
                        {
                            var iNo = 0;
                            // Only rows with status "1" are added, and AddToShopping skips those
                            // already in the cart. The first time the cart limit is hit, the loop
                            // returns after one warning and keeps what was added.
                            foreach (var item in lst.Where(p => p.status == "1"))
                            {
                                if (AddToShopping(item.ToModel()) == (int)CheckStatus.ShopNumNoEnough) //已经达到最大购物车限制
                                {
                                    TopMessage.Warn("超出最大可购买数量");
                                    return;
                                }
                                else
                                {
                                    
                                    // The counter covers rows processed so far, duplicates
                                    // included, against all fetched rows, including those skipped
                                    // by the status filter.
                                    MsgInfo = string.Format("正在将子组加入购物车 [{0}/{1}]...", iNo++, lst.Length);

                                    // The matching SubList row, when shown, is marked "2". This
                                    // also happens when AddToShopping found the item already in
                                    // the cart.
                                    var mo = SubList.FirstOrDefault(p => p.BrandId == item.brand_number && p.SeriesCode == item.grpid && p.MainGpCode == item.main_number && p.SubGpCode == item.sub_number);
                                    if (mo != null)
                                    {
                                        mo.Status = "2";
                                    }
                                }
                            }
                            
                        }));
                    }
                    // Dispatcher.Invoke returns only after the UI work is done, so this total
                    // already includes the new items. Exceptions are swallowed, and the overlay
                    // always closes.
                    GetAllTotalPrice();
                }
                catch (Exception)
                {
                }
                finally
                {
                    QueryUcVisible = Visibility.Collapsed;
                }
            });
        }

        /// <summary>
        /// 单个图片组加入购物车
        /// </summary>
        /// <param name="model"></param>
        public void ImageAddToShoppingCart(SubGroupModel model)
        {
            // Runs on the UI thread. A full cart or a duplicate warns and leaves the row
            // unchanged. Otherwise the row is marked "2", the total is recomputed and success is
            // reported.
            int flag = AddToShopping(model);

            if (flag == (int)CheckStatus.ShopNumNoEnough)
            {
                TopMessage.Warn("超出最大可购买数量");
                return;
            }
            else if (flag == (int)CheckStatus.InShoppingCarList) 
            {
                TopMessage.Warn("已经在购物车中");
                return;
            }
            model.Status = "2";
            GetAllTotalPrice();
            TopMessage.Info("加入到购物车成功");
        }

        /// <summary>
        /// 订单加入购物车
        /// </summary>
        /// <param name="obj"></param>
        public void OrderToShoppingCar(object obj)
        {
            if (obj == null || !(obj is SaleModel))
            {
                return;
            }
            var selModel = (SaleModel)obj;

            this.QueryUcVisible = Visibility.Visible;
            this.MsgInfo = string.Format("正在将订单 {0} 中可购买的子组加入购物车...", selModel.SaleNo);
            Task.Factory.StartNew(() =>
                {
                    try
                    {

                        List<SubGroupModel> subList = null;
                        // Reuses the loaded details only when a sale is selected and
                        // PurchaseHistoryList has rows. Otherwise the clicked sale's details are
                        // fetched on this worker thread and numbered from 1 in reply order.
                        if (SelSale == null || PurchaseHistoryList == null || PurchaseHistoryList.Count == 0)
                        {
                            subList = new List<SubGroupModel>();
                            var lst = DataLoader.GetHisSaleList(this.ManufacturerId, selModel.SaleNo);
                            if (lst != null && lst.Length > 0)
                            {
                                foreach (var item in lst)
                                {
                                    var model = item.ToModel();
                                    model.NO = subList.Count + 1;
                                    subList.Add(model);
                                }
                            }
                        }
                        else
                        {
                            subList = PurchaseHistoryList.ToList();
                        }

                        System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
                            {
                                var iNo = 0;
                                // Only status "1" rows go in. Rows already in the cart are counted
                                // in iNo and marked "2" too, because AddToShopping returns
                                // InShoppingCarList for them rather than the limit code. The first
                                // limit hit breaks the loop, and the added rows are still
                                // reported.
                                foreach (var item in subList.Where(p => p.Status == "1"))
                                {
                                    if (AddToShopping(item) == (int)CheckStatus.ShopNumNoEnough) //已经达到最大购物车限制
                                    {
                                        TopMessage.Warn("超出最大可购买数量");
                                        break;
                                    }
                                    else
                                    {
                                        iNo++;
                                        item.Status = "2";
                                    }
                                }

                                // iNo 0 means no row had status "1" or the cart was already full.
                                if (iNo == 0)
                                {
                                    TopMessage.Warn("未能添加任何子组");
                                }
                                else
                                {
                                    GetAllTotalPrice();
                                    TopMessage.Info(String.Format("成功添加{0}个子组,请到购物车查看详情并支付", iNo));
                                }

                                // With no sale selected, the clicked sale is selected while
                                // IsFromSet is raised. This makes the SelSale setter skip
                                // LoadCurSaleDetails, which would clear the history and fetch it
                                // again. The history is instead filled from subList, so it holds
                                // the same objects whose Status just changed.
                                if (SelSale == null)
                                {
                                    IsFromSet = true;
                                    SelSale = selModel;
                                    IsFromSet = false;

                                    PurchaseHistoryList.Clear();
                                    subList.ForEach(x => PurchaseHistoryList.Add(x));
                                }

                            }));
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        QueryUcVisible = Visibility.Collapsed;
                    }
                });
        }

        /// <summary>
        /// 清空购物车
        /// </summary>
        public void ClearShoppingCart()
        {
            // Empties the cart and zeroes the counter and total. Every "2" row in SubList and
            // PurchaseHistoryList then returns to "1", so it can be added again; ToList snapshots
            // the matches before their statuses change.
            ShoppingCartList.Clear();
            ShoppingCarItemCount = 0;
            GetAllTotalPrice();

            SubList.Where(p => p.Status == "2").ToList().ForEach(item => { item.Status = "1"; });
            PurchaseHistoryList.Where(p => p.Status == "2").ToList().ForEach(item => { item.Status = "1"; });
        }

        /// <summary>
        /// 删除不能购买的列表
        /// </summary>
        public void DeleteNotSale()
        {
            // Snapshots the items whose Status is not "1" before removing them, because removing
            // from ShoppingCartList while enumerating it would throw. The counter is then resynced
            // from the list's Count.
            var lst = ShoppingCartList.Where(p => p.Status != "1").ToList();
            foreach (var item in lst)
            {
                ShoppingCartList.Remove(item);
            }
            ShoppingCarItemCount = ShoppingCartList.Count;
            GetAllTotalPrice();
        }

        /// <summary>
        /// 购物车数量
        /// </summary>
        private int _ShoppingCarItemCount;
        /// <summary>
        /// Kept separately from ShoppingCartList.Count. The cart limit in AddToShopping checks this
        /// counter, so adds, deletes and clears adjust it alongside the list.
        /// </summary>
        public int ShoppingCarItemCount
        {
            get { return _ShoppingCarItemCount; }
            set { _ShoppingCarItemCount = value; this.RaisePropertyChanged("ShoppingCarItemCount"); }
        }
        #endregion

        /// <summary>
        /// 加入购物车
        /// </summary>
        /// <param name="model"></param>
        private int AddToShopping(SubGroupModel model)
        {
            // Returns a CheckStatus value as an int. ShopNumNoEnough comes back when the counter
            // has reached MaxAdItemCount, checked before duplicates. InShoppingCarList comes back
            // when an item with the same brand, series, main and sub code exists. Otherwise
            // ShopNumSure is returned after adding. The caller's row Status is not touched;
            // callers set "2" themselves.
            int result = 0;

            if (ShoppingCarItemCount >= MaxAdItemCount)
            {
                result = (int)CheckStatus.ShopNumNoEnough;
            }
            else
            {
                var mo = ShoppingCartList.FirstOrDefault(P => P.BrandId == model.BrandId && P.SeriesCode == model.SeriesCode && P.MainGpCode == model.MainGpCode && P.SubGpCode == model.SubGpCode);
                if (mo == null)
                {
                    // The new item is numbered Count + 1, starts with Status "1", and is priced
                    // for the current SelMonth with the row's own Price.
                    ShoppingCartList.Add(new ShoppingCartModel()
                    {
                        NO = ShoppingCartList.Count + 1,
                        BrandId = model.BrandId,
                        BrandName = model.BrandName,
                        SeriesCode = model.SeriesCode,
                        SeriesName = model.SeriesName,
                        MainGpCode = model.MainGpCode,
                        MainGpName = model.MainGpName,
                        SubGpCode = model.SubGpCode,
                        SubGpName = model.SubGpName,
                        ImageGpCode = model.ImageGpCode,
                        ImageGpName = model.ImageGpName,
                        LastClick = model.LastClick,
                        AvgGrowthRates = model.AvgGrowthRates,
                        NextClick = model.NextClick,
                        DiscountRate = model.DiscountRate,
                        MemberDiscountRate = model.MemberDiscountRate,
                        ImageGrpCount = model.ImageGrpCount,
                        TotalPrice = GetPayPrice(model.ImageGrpCount, model.LastClick, model.AvgGrowthRates, model.DiscountRate, model.MemberDiscountRate, model.Price),
                        Status = "1"
                    });
                    ShoppingCarItemCount++;
                    result = (int)CheckStatus.ShopNumSure;
                }
                else
                {
                    result = (int)CheckStatus.InShoppingCarList;
                }
            }
            return result;
        }

        /// <summary>
        /// 删除购物车中的选中项
        /// </summary>
        /// <param name="model"></param>
        public void DeleteShoppingCart(ShoppingCartModel model)
        {
            // After removal, the items are renumbered by position, so removing NO 2 of 4 turns 3
            // and 4 into 2 and 3. The matching SubList and PurchaseHistoryList rows go back to
            // "1", and the total is recomputed.
            ShoppingCartList.Remove(model);
            ShoppingCarItemCount--;
            ShoppingCartList.ToList().ForEach(item => { item.NO = ShoppingCartList.IndexOf(item) + 1; });

            var subItem = SubList.FirstOrDefault(P => P.BrandId == model.BrandId && P.SeriesCode == model.SeriesCode && P.MainGpCode == model.MainGpCode && P.SubGpCode == model.SubGpCode);
            if (subItem != null)
            {
                subItem.Status = "1";
            }
            var hisItem = PurchaseHistoryList.FirstOrDefault(P => P.BrandId == model.BrandId && P.SeriesCode == model.SeriesCode && P.MainGpCode == model.MainGpCode && P.SubGpCode == model.SubGpCode);
            if (hisItem != null)
            {
                hisItem.Status = "1";
            }

            GetAllTotalPrice();
        }

        #region 价格计算

        /// <summary>
        /// 计算购入的总金额
        /// </summary>
        public void GetAllTotalPrice()
        {
            // Sums the item prices and rounds to two decimals; an empty cart gives 0.
            TotalPrice = Math.Round(ShoppingCartList.Sum(P => P.TotalPrice), 2);
        }

        /// <summary>
        /// 选择过往记录的交易单
        /// </summary>
        private Boolean IsFromSet = false;

        /// <summary>
        /// 加载交易单列表
        /// </summary>
        public void LoadAllSaleList()
        {
            // Empties the list at once. OnGetAdSaleOrderData later replaces it with the reply for
            // this company, area, project and manufacturer. CompnayId must parse as an int, or
            // Convert throws here.
            SaleList.Clear();
            GetAdSaleOrderDataInst.Put(new GetAdSaleOrderDataArgs()
            {
                AreaCode = CommonGlobal.Instance.AreaCode,
                CompanyCode = Convert.ToInt32(CommonGlobal.Instance.CompnayId),
                ProjectCode = CommonBase.GlobalProjectCode,
                ManufacturerId = ManufacturerId
            });
        }

        /// <summary>
        /// 加载交易单详情
        /// </summary>
        public void LoadCurSaleDetails()
        {
            // Clears the history on the calling thread, then fetches the details of SelSale on a
            // worker. Each row is added in its own Dispatcher.Invoke and numbered by the list size
            // at that moment, giving 1 to n in reply order. A null reply leaves the list empty,
            // errors are swallowed, and the overlay always closes.
            QueryUcVisible = Visibility.Visible;
            this.MsgInfo = "正在加载销售单详情...";

            PurchaseHistoryList.Clear();
            Task.Factory.StartNew(() =>
            {
                try
                {
                    var lst = DataLoader.GetHisSaleList(this.ManufacturerId, SelSale.SaleNo);
                    if (lst != null)
                    {
                        foreach (var item in lst)
                        {
                            System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
                            {
                                var mo = item.ToModel();
                                mo.NO = PurchaseHistoryList.Count + 1;
                                PurchaseHistoryList.Add(mo);
                            })); 
                        }
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    QueryUcVisible = Visibility.Collapsed;
                }
            });
        }

        /// <summary>
        /// 计算价格
        /// </summary>
        /// <param name="lastClick"></param>
        /// <param name="avgGrowthRates"></param>
        /// <param name="discountRate"></param>
        /// <param name="memberDiscountRate"></param>
        /// <param name="price"></param>
        /// <returns></returns>
        private decimal GetPayPrice(int imageGrpCount, int lastClick, decimal avgGrowthRates, decimal discountRate, decimal memberDiscountRate, decimal price)
        {
            decimal result = 0;

            // Adds one term per purchased month. Month i (0-based) compounds lastClick by
            // avgGrowthRates percent i+1 times, then applies both discount percentages and the
            // unit price. Each term is raised to at least MinPrice times the image group count.
            for (var i = 0; i < SelMonth.Code; i++)
            {
                // For example, take lastClick 100, growth 10, discount 90, member discount 100,
                // price 0.5, MinPrice 20 and one image group. Month 1 is max(20, 100 × 1.1 × 0.9 ×
                // 1 × 0.5) = 49.5, and month 2 is 100 × 1.21 × 0.45 = 54.45, so two months give
                // 103.95. The power is computed in double and converted back to decimal.
                var money = Math.Max(
                     EpcGlobal.Instance.MinPrice * imageGrpCount,
                     lastClick * (decimal)Math.Pow((double)(1 + avgGrowthRates / 100), i + 1) * discountRate / 100 * memberDiscountRate / 100 * price);

                result += money;
            }

            // Rounded to two decimals once, after all months are summed.
            return Math.Round(result, 2);
        }

        /// <summary>
        /// 重置价格
        /// </summary>
        private void ResetTotalPrice()
        {
            // Reprices every cart item for the newly selected month count, using
            // EpcGlobal.Instance.ClickPrice as the unit price, then refreshes the total. ToList
            // iterates a snapshot of the cart.
            ShoppingCartList.ToList().ForEach(item =>
            {
                item.TotalPrice = GetPayPrice(item.ImageGrpCount, item.LastClick, item.AvgGrowthRates, item.DiscountRate, item.MemberDiscountRate, EpcGlobal.Instance.ClickPrice);
            });

            GetAllTotalPrice();
        }
        #endregion

        #region 设置初始值

        /// <summary>
        /// One-shot navigation targets. LoadBrandList and the series, main and sub callbacks each
        /// select the matching item for their level and then clear the code, so a later manual load
        /// is not redirected.
        /// </summary>
        private string InitBrandCode { get; set; }
        private string InitSeriCode { get; set; }
        private string InitMainGrpCode { get; set; }
        private string InitSubGrpCode { get; set; }
        private string InitImageGrpCode { get; set; }

        /// <summary>
        /// 设置品牌，车系，主组，子组，图片组
        /// </summary>
        /// <param name="brandCode"></param>
        /// <param name="seriCode"></param>
        /// <param name="mainGrp"></param>
        /// <param name="subGrp"></param>
        public void SetCatalogPath(String brandCode, String seriCode, String mainGrp, String subGrp, String imageGrp)
        {
            // Only stores the codes; nothing loads until LoadBrandList runs, so this has to come
            // first. An empty code stops the chain at that level, and an empty main group code
            // lets SelCusSeries load the sub groups right away.
            InitBrandCode = brandCode;
            InitSeriCode = seriCode;
            InitMainGrpCode = mainGrp;
            InitSubGrpCode = subGrp;
        }

        #endregion
    }
}
