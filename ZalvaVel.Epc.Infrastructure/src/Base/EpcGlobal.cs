/*
 * Holds process-wide settings shared through one lazily created instance: advertising prices and
 * limits, FTP connection details, brand codes, and state for the part graphic (DSP/PVI) windows.
 * LoadParameters fills part of these from the system parameter list by matching each parameter's
 * Code to a property name and parsing its Name as the value. Numbers are parsed with the invariant
 * culture, and a bad value is logged and skipped so the other parameters still load. The window
 * section keeps lists of open window ids and flags per window kind, plus an event aggregator, all
 * as plain settable properties.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Microsoft.Practices.Prism.Events;
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Infrastructure.Common;
using ZalvaVel.Epc.Infrastructure.Models;
using ZalvaVel.Epc.Models.Models;

namespace ZalvaVel.Epc.Infrastructure.Base
{
    /// <summary>
    /// 全局变量
    /// </summary>
    public class EpcGlobal
    {
        private static EpcGlobal instance;
        public static EpcGlobal Instance
        {
            get
            {
                // The first read of Instance creates the object and later reads return that same
                // object, so values set through Instance are visible to every caller that uses
                // Instance.
                if (instance == null)
                {
                    instance = new EpcGlobal();
                } 
                return instance;
            }
        }

        /// <summary>
        /// 构造方法 
        /// </summary>
        public EpcGlobal()
        {
            // GlobalAd is created here, so Instance.GlobalAd is non-null until a caller assigns
            // null. Other settings, apart from RecordResults and the Open*WinId lists, keep their
            // type defaults (null strings, zero numbers, false flags) until set. The constructor is
            // public, so new EpcGlobal() gives a separate object whose values are not seen through
            // Instance.
            GlobalAd = new GlobalAdModel();
        }

        /// <summary>
        /// 广告全局设置
        /// </summary>
        public GlobalAdModel GlobalAd { get; set; }
        

        /// <summary>
        /// Filled by LoadParameters from the "CompanyName" parameter; null until then.
        /// </summary>
        public string CompanyName { get; set; }

        /// <summary>
        /// 最大月份
        /// </summary>
        public int MaxMonth { get; set; }

        /// <summary>
        /// 折扣
        /// </summary>
        public decimal Discount { get; set; }

        /// <summary>
        /// 广告接口的点击价格
        /// </summary>
        public decimal ClickPrice { get; set; }

        /// <summary>
        /// 广告的最小价格
        /// </summary>
        public decimal MinPrice { get; set; }

        /// <summary>
        /// 广告接口的提前天数 
        /// </summary>
        public int AheadDay { get; set; }

        /// <summary>
        /// 广告有效期数 
        /// </summary>
        public int ExpiredSec { get; set; }

        /// <summary>
        /// 同时发送广告的最大数量
        /// </summary>
        public int AdMaxItemCount { get; set; }

        /// <summary>
        /// FTP服务的IP地址
        /// </summary>
        public string FTPServer { get; set; }

        /// <summary>
        /// FTP服务的端口
        /// </summary>
        public int FTPPort { get; set; }

        /// <summary>
        /// FTP服务的用户名
        /// </summary>
        public string FTPUser { get; set; }

        /// <summary>
        /// FTP服务的密码 
        /// </summary>
        public string FTPPassword { get; set; }
        /// <summary>
        /// 检查APC时是否将完工单明细更新到了索赔表中
        /// </summary>
        public bool IsDaldaraQueryFromScrap { get; set; }

        /// <summary>
        /// 查询HOR时是否将完工单明细更新到了索赔表中
        /// </summary>
        public bool IsHorQueryFromScrap { get; set; }


        /// <summary>
        /// 现代车型代码
        /// </summary> 
        private string hyundaiCode = "18";
        /// <summary>
        /// Defaults to "18" until a caller sets another value; the setter stores any value, null
        /// included.
        /// </summary>
        public string HyundaiCode
        {
            get { return hyundaiCode; }
            set { hyundaiCode = value; }
        }

        /// <summary>
        /// 路虎的厂商代码
        /// </summary> 
        private string landRoverCode = "4M";

        /// <summary>
        /// Defaults to "4M" until set; same plain backing-field pattern as HyundaiCode.
        /// </summary>
        public string LandRoverCode
        {
            get { return landRoverCode; }
            set { landRoverCode = value; }
        }

        /// <summary>
        /// 版本号
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// 宝马品牌车代码
        /// </summary>
        private string bmwCode = "10";
        /// <summary>
        /// Defaults to "10"; the backing field is named bmwCode while the property is BmwManuCode.
        /// </summary>
        public string BmwManuCode
        {
            get { return bmwCode; }
            set { bmwCode = value; }
        }

        /// <summary>
        /// 读取系统参数中的广告与FTP设置(参数Code为属性名，Name为值)
        /// </summary>
        public void LoadParameters()
        {
            // Each returned item supplies Code as the key and Name as the value text.
            var parameters = DataLoader.GetParameters();
            // With no parameter list, nothing is changed and all settings keep their current
            // values.
            if (parameters == null)
            {
                return;
            }
            // Codes not matched below, and properties not listed there such as AheadDay or
            // AdMaxItemCount, are left untouched. If a code appears twice, the later item's value
            // is the one kept.
            foreach (var item in parameters)
            {
                // The try is per item, so one unparsable value does not stop the remaining
                // parameters from loading.
                try
                {
                    switch (item.Code)
                    {
                        case "FTPServer": FTPServer = item.Name; break;
                        // Example: Code "FTPPort" with Name "21" sets FTPPort to 21; a Name of
                        // "abc" or an empty string makes int.Parse throw, and FTPPort keeps its
                        // earlier value.
                        case "FTPPort": FTPPort = int.Parse(item.Name, CultureInfo.InvariantCulture); break;
                        case "FTPUser": FTPUser = item.Name; break;
                        case "FTPPassword": FTPPassword = item.Name; break;
                        case "CompanyName": CompanyName = item.Name; break;
                        case "MaxMonth": MaxMonth = int.Parse(item.Name, CultureInfo.InvariantCulture); break;
                        // InvariantCulture makes "0.85" read as 0.85 whatever the machine's
                        // regional settings are, so stored values must use a dot as the decimal
                        // separator.
                        case "Discount": Discount = decimal.Parse(item.Name, CultureInfo.InvariantCulture); break;
                        case "ClickPrice": ClickPrice = decimal.Parse(item.Name, CultureInfo.InvariantCulture); break;
                        case "MinPrice": MinPrice = decimal.Parse(item.Name, CultureInfo.InvariantCulture); break;
                        case "ExpiredSec": ExpiredSec = int.Parse(item.Name, CultureInfo.InvariantCulture); break;
                    }
                }
                catch (Exception ex)
                {
                    // The failing parameter's Code is logged with the exception; the property it
                    // targets is not reset.
                    Logger.Error("系统参数格式错误:" + item.Code, ex);
                }
            }
        }

        #region 零件图形窗口(DSP/PVI)设置
        /// <summary>
        /// DSP每页显示的记录数
        /// </summary>
        public int DspPageRecords { get; set; }

        /// <summary>
        /// DSP选择的日期
        /// </summary>
        public string DspSelectedDate { get; set; }

        /// <summary>
        /// 可锁定的主键代码(逗号分隔)
        /// </summary>
        public string CanLockMasterkeyCodes { get; set; }

        /// <summary>
        /// 查询结果的匹配记录
        /// </summary>
        public RecordResultsModel RecordResults { get; set; } = new RecordResultsModel();

        /// <summary>
        /// Shared event aggregator, null until assigned by a caller; this class only stores it.
        /// </summary>
        public IEventAggregator EventAggregator { get; set; }

        /// <summary>
        /// These mode flags start false and are only stored here; nothing in this class reads them.
        /// </summary>
        public bool IsIdMark { get; set; }
        public bool IsPnc { get; set; }
        public bool IsHis { get; set; }
        public bool IsThird { get; set; }
        public bool IsPVI { get; set; }

        /// <summary>
        /// Each Open*WinId list starts empty rather than null, so callers can add ids straight away
        /// on Instance. Its state flags start false.
        /// </summary>
        public List<string> OpenPartMarkWinId { get; set; } = new List<string>();
        public bool OpenPartMarkWinState { get; set; }
        public bool OpenPartMarkWinStateBool { get; set; }
        public bool OpenPartMarkWinPerantBool { get; set; }

        public List<string> OpenPartNumberWinId { get; set; } = new List<string>();
        public bool OpenPartNuWinState { get; set; }
        public bool OpenPartNuWinStateBool { get; set; }
        public bool OpenPartNuWinPerantBool { get; set; }

        public List<string> OpenPartHisWinId { get; set; } = new List<string>();
        public bool OpenPartHisWinState { get; set; }
        public bool OpenPartHisWinStateBool { get; set; }
        public bool OpenPartHisWinPerantBool { get; set; }

        public List<string> OpenPartThirdWinId { get; set; } = new List<string>();
        public bool OpenPartThirdWinState { get; set; }
        public bool OpenPartThirdWinStateBool { get; set; }
        public bool OpenPartThirdWinPerantBool { get; set; }

        public List<string> OpenPVIWinId { get; set; } = new List<string>();
        public bool OpenPVIWinState { get; set; }
        public bool OpenPVIWinStateBool { get; set; }
        public bool OpenPVIWinPerantBool { get; set; }
        #endregion
    }
}
