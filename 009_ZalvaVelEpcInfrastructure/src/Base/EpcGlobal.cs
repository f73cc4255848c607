using System;
using ZalvaVel.Epc.Models.Models;

namespace ZalvaVel.Epc.Infrastructure.Base
{
    /// <summary>
    /// 全局变量
    /// </summary>
    public class EpcGlobal
    {
        private static EpcGlobal instance;
        /// <summary>
        /// Every caller reading Instance shares one object, created on first access and never
        /// replaced by the shown code. Settings are assigned onto it after creation.
        /// </summary>
        public static EpcGlobal Instance
        {
            get
            {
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
            // null. Other settings keep their type defaults (null strings, zero numbers, false
            // flags) until set. The constructor is public, so new EpcGlobal() gives a separate
            // object whose values are not seen through Instance.
            GlobalAd = new GlobalAdModel();
        }

        /// <summary>
        /// 广告全局设置
        /// </summary>
        public GlobalAdModel GlobalAd { get; set; }
        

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
        /// Defaults to "18" until assigned. The setter stores any value, null included.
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
        /// Defaults to "4M" until assigned. The setter stores any value, null included.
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
        /// Backed by bmwCode, which defaults to "10". The property name differs from the field
        /// name.
        /// </summary>
        public string BmwManuCode
        {
            get { return bmwCode; }
            set { bmwCode = value; }
        }
    }
}
