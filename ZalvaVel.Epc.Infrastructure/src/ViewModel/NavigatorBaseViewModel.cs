/*
 * Base for the view models of pages that open as tabs. Each instance ties together one top-bar tab
 * view, one drop-down list entry and one page in the main work region under a region name. Create
 * must supply those views and the name before CreateView or CloseView run, since both read them.
 * Open tab names are shared across all instances through CommonBase.NavList, which is capped at
 * CommonBase.TabItemCnt. Tabs pushed out of the top bar are parked in CommonBase.DisNavList and
 * brought back when a visible tab closes. Subclasses supply OnCreating and may override the
 * OnCreated, OnShowed and OnClosed hooks, while CommonGlobal.Instance.CurHasFocusTabName records
 * the page last shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.Prism.ViewModel;
using System.Windows.Input;
using System.Windows;
using ZalvaVel.Epc.Events;
using Microsoft.Practices.Prism;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Views.Views;
using ZalvaVel.Common.Log;
using System.Windows.Controls;
using System.Threading;
using ZalvaVel.Epc.Infrastructure.Views;

namespace ZalvaVel.Epc.Infrastructure.ViewModel
{
    /// <summary>
    /// NavigatorBaseViewModel
    /// </summary>
    public abstract class NavigatorBaseViewModel : NotificationObject
    {
        #region Field
        /// <summary>
        /// True between the first CreateView and the next CloseView; CreateView uses it to run
        /// OnCreated only once per opening.
        /// </summary>
        private bool _IsExisted = false;
        public bool IsExisted
        {
            get { return _IsExisted; }
            set
            {
                _IsExisted = value;
                this.RaisePropertyChanged("IsExisted");
            }
        }

        /// <summary>
        /// Set when the tab is brought to the front by OnGoToTab and cleared by CloseView.
        /// </summary>
        private bool _IsChecked = false;
        public bool IsChecked
        {
            get { return _IsChecked; }
            set
            {
                _IsChecked = value;
                this.RaisePropertyChanged("IsChecked");
            }
        }


        private Visibility _NavigationVisible = Visibility.Collapsed;
        public Visibility NavigationVisible
        {
            get { return _NavigationVisible; }
            set
            {
                _NavigationVisible = value;
                this.RaisePropertyChanged("NavigationVisible");
            }
        }
        #endregion

        #region 注入服务
        /// <summary>
        /// 导航管理
        /// </summary>
        [Import]
        public IRegionManager RegionManager;
        #endregion

        #region 私有属性
        /// <summary>
        /// 顶部导航栏视图
        /// </summary>
        private object NavView;

        /// <summary>
        /// 右上角导航视图
        /// </summary>
        private object DropDownView;

        /// <summary>
        /// 顶部导航栏视图名称
        /// </summary>
        private string RegionName;
        #endregion

        #region Abstract 方法
        /// <summary>
        /// OnCreating
        /// </summary>
        public abstract void OnCreating();
        #endregion

        /// <summary>
        /// Wires the commands to their handlers and makes the entry at index 0 of viewObjects the
        /// current view, so viewObjects needs at least that entry.
        /// </summary>
        public NavigatorBaseViewModel(ViewObj.Modules.ViewObjects viewObjects)
        {
            this.ShowView = new DelegateCommand<ViewObj.Modules.ViewObject>(OnShowView);
            this.CreateViewCmd = new DelegateCommand(OnCreateView);
            this.CloseTab = new DelegateCommand(OnCloseTabCtrl);
            this.GoToTabCmd = new DelegateCommand(OnGoToTab);
            this.Tab = new TabCtrlAdd();

            this.ViewObjects = viewObjects;
            this.CurViewObject = viewObjects[0];
        }

        public ViewObj.Modules.ViewObjects ViewObjects { get; private set; }

        /// <summary>
        /// 转到Tab
        /// </summary>
        public ICommand GoToTabCmd
        {
            get;
            private set;
        }

        /// <summary>
        ///  切换视图
        /// </summary>
        public ICommand ShowView
        {
            get;
            private set;
        }

        /// <summary>
        /// 关闭Tab
        /// </summary>
        public ICommand CloseTab
        {
            get;
            private set;
        }

        public ICommand CreateViewCmd
        {
            get;
            private set;
        }

        /// <summary>
        /// 获取当前ViewObject
        /// </summary>
        public ViewObj.Modules.ViewObject CurViewObject
        {
            get;
            private set;
        }

        /// <summary>
        /// 创建页面视图
        /// </summary>
        public void CreateView()
        {
            // OnCreating runs on every call, before the tab is shown, whether or not the page
            // already exists; OnCreated follows only on the first call after construction or after
            // a CloseView.
            OnCreating();
            OnGoToTab();
            if (!IsExisted)
            {
                OnCreated();
            }
            IsExisted = true;
        }

        /// <summary>
        /// 关闭视图
        /// </summary>
        public void CloseView(bool isAdd = true)
        {
            IsExisted = false;
            IsChecked = false;

            // While RegionName is still listed in NavList, the eviction condition in ClearTab is
            // false, so this call only acts when the tab is no longer in the top bar.
            ClearTab(this.RegionName, isAdd);
            // Removing the tab may promote a parked tab from DisNavList back into the top bar;
            // with isAdd false, that parked entry is dropped instead.
            RemoveNavigation(this.NavView, this.RegionName, isAdd);
            RemoveDropDown(this.DropDownView);
            // Slashes are trimmed from both ends so the view path can match a page title; for
            // example, "/PartView/" is compared as "PartView".
            ClearMainView(CurViewObject.View.Trim(new char[] { '/' }));

            Tab.Publish("1");
            OnClosed();
        }

        private void OnCreateView()
        {
            CreateView();
        }

        /// <summary>
        /// 显示视图
        /// </summary>
        /// <param name="view"></param>
        private void OnShowView(ViewObj.Modules.ViewObject view)
        {
            DisplayView(view);
            // Records the shown page's path as the focused tab, as OnGoToTab does for the current
            // view.
            CommonGlobal.Instance.CurHasFocusTabName = view.View;
        }

        private void OnGoToTab()
        {
            // Frees a slot first if the bar is full, so the AddNavigation that follows keeps the
            // bar within TabItemCnt.
            ClearTab(this.RegionName);
            AddNavigation(this.NavView, this.RegionName);
            AddDropDown(this.DropDownView, this.RegionName);
            DisplayView(this.CurViewObject);

            IsChecked = true;
            Tab.Publish("0");

            CommonGlobal.Instance.CurHasFocusTabName = CurViewObject.View;
        }

        private void OnCloseTabCtrl()
        {
            bool result = false;
            TabCloseMessageUserControl control = new TabCloseMessageUserControl();

            PopWindow.Instance.Topmost = true;
            // The first callback is the confirm action. The result is read as soon as Open
            // returns, so the tab closes only if that callback has run by then.
            PopWindow.Instance.Open(control, "询问",
                new System.Windows.Size(290, 72),
                new Action(() => { result = true; }),
                new Action(() => { }));
            control = null;

            PopWindow.Instance.Topmost = false;

            if (result)
            {
                CloseView();
            }
        }

        public TabCtrlAdd Tab { get; private set; }

        public virtual void OnShowed()
        {
        }

        public virtual void OnCreated()
        {
        }

        public virtual void OnClosed()
        {
        }

        /// <summary>
        /// 设置导航视图及名称
        /// </summary>
        public void Create(object navView, object dropDownView, string regionName)
        {
            // These fields are read by the tab, drop-down and close methods. Calling Create again
            // replaces them without touching regions that were already filled.
            this.NavView = navView;
            this.DropDownView = dropDownView;
            this.RegionName = regionName;
        }

        /// <summary>
        /// 超出Tab数量时移除最早的Tab
        /// </summary>
        public void ClearTab(string regionName, bool isAdd = true)
        {
            // Acts only when the bar is full and the requested name is not already shown. For
            // example, with TabItemCnt 5 and five names listed, opening a sixth evicts NavList[0]
            // and leaves four; AddNavigation then brings the count back to five.
            if (CommonBase.NavList.Count >= CommonBase.TabItemCnt && !CommonBase.NavList.Contains(regionName))
            {
                IRegion region = RegionManager.Regions.FirstOrDefault(P => P.Name == "TopNavagationRegion");
                string firstName = CommonBase.NavList[0];
                object firstView = region.GetView(firstName);
                region.Remove(firstView);
                CommonBase.NavList.RemoveAt(0);

                // A name coming back into the bar must leave the parked list. A default pair with
                // a null Key means no parked entry had that name.
                KeyValuePair<object, string> pair = CommonBase.DisNavList.Where(k => k.Value == regionName).FirstOrDefault();
                if (pair.Key != null)
                {
                    CommonBase.DisNavList.Remove(pair.Key);
                }
                // The evicted tab is parked, keyed by its view object, so RemoveNavigation can
                // restore it later; with isAdd false, it is discarded.
                if (isAdd)
                {
                    CommonBase.DisNavList.Add(firstView, firstName);
                }
            }
        }

        /// <summary>
        /// 添加右上角导航视图
        /// </summary>
        public void AddDropDown(object view, string viewName)
        {
            IRegion region = RegionManager.Regions.FirstOrDefault(p => p.Name == "NavagationListRegion");
            // Duplicates are detected by view instance. An exception from Add is logged, and the
            // caller carries on.
            if (region != null && !region.Views.Contains(view))
            {
                try
                {
                    region.Add(view, viewName);
                }
                catch (Exception ex)
                {
                    Logger.Error("AddDropDown", ex);
                }
            }
        }

        /// <summary>
        /// 添加顶部导航视图
        /// </summary>
        public void AddNavigation(object view, string viewName)
        {
            IRegion region = RegionManager.Regions.FirstOrDefault(P => P.Name == "TopNavagationRegion");
            // NavList is checked by name, so a tab already in the bar is neither listed nor added
            // twice; if the region is missing, nothing is recorded.
            if (region != null && !CommonBase.NavList.Contains(viewName))
            {
                CommonBase.NavList.Add(viewName);
                region.Add(view, viewName);
            }
        }

        /// <summary>
        /// 移除顶部导航视图
        /// </summary>
        public void RemoveNavigation(object view, string viewName, bool isAdd = true)
        {
            IRegion region = RegionManager.Regions.FirstOrDefault(P => P.Name == "TopNavagationRegion");
            if (region != null && region.Views.Contains(view))
            {
                CommonBase.NavList.Remove(viewName);
                region.Remove(view);
                // The first entry enumerated from DisNavList fills the freed slot, which keeps the
                // bar full while parked tabs remain.
                if (CommonBase.DisNavList.Count > 0)
                {
                    KeyValuePair<object, string> first = CommonBase.DisNavList.First();
                    if (isAdd)
                    {
                        CommonBase.NavList.Add(first.Value);
                        region.Add(first.Key, first.Value);
                    }
                    // The entry is removed in both cases, so with isAdd false the parked tab is
                    // lost rather than restored later.
                    CommonBase.DisNavList.Remove(first.Key);
                }
            }
        }

        /// <summary>
        /// 移除右上角导航视图
        /// </summary>
        public void RemoveDropDown(object view)
        {
            IRegion region = RegionManager.Regions.FirstOrDefault(p => p.Name == "NavagationListRegion");
            if (region != null && region.Views.Contains(view))
            {
                region.Remove(view);
            }
        }

        /// <summary>
        /// 清除主工作区视图
        /// </summary>
        private void ClearMainView(string viewMain)
        {
            try
            {
                IRegion region = RegionManager.Regions.FirstOrDefault(P => P.Name == "MainWorkRegion");
                // Matches pages by their dynamic ViewTitle, and a blank viewMain matches nothing.
                // A view without ViewTitle throws at runtime, and the empty catch below ends the
                // search without notice.
                dynamic mainView = region.Views.FirstOrDefault(v => !string.IsNullOrWhiteSpace(viewMain) && ((dynamic)v).ViewTitle == viewMain);
                if (viewMain != null && mainView != null && region != null)
                {
                    FrameworkElement element = mainView as FrameworkElement;
                    if (element != null)
                    {
                        element.DataContext = null;
                    }
                    region.Remove(mainView);
                    // Blocks the calling thread for 100 ms after removal, and CloseView waits for
                    // it before publishing the close.
                    Thread.Sleep(100);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 在主工作区显示视图
        /// </summary>
        public void DisplayView(ViewObj.Modules.ViewObject viewObject)
        {
            // The view path is used as a relative URI, so it must parse as one. OnShowed runs
            // right after the navigation request.
            Uri uri = new Uri(viewObject.View, UriKind.Relative);
            RegionManager.RequestNavigate("MainWorkRegion", uri);
            OnShowed();
        }
    }
}
