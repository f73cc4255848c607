/*
 * Application-wide settings object: a singleton view of the shared CommonGlobal instance, extended
 * with server type, login name, help-centre details and the granted project code. Dict starts as
 * an empty list, so lookups against it find nothing until entries are added.
 */
using ZalvaVel.Common.Log;
using System.Collections.Generic;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Views.Modules;
using ZalvaVel.Common.Views.Utils;
using System;

namespace ZalvaVel.Infrastructure
{
    public class Global : CommonGlobal
    {
        private static Global _XContainer;
        private static object _lock = new object();

        public static Global Instance
        {
            get
            {
                // The first successful call casts CommonGlobal.Instance to Global and caches it;
                // if the shared instance is not a Global the cast throws, the error is logged,
                // null is returned and the next call tries again.
                if (_XContainer == null)
                {
                    lock (_lock)
                    {
                        try
                        {
                            _XContainer = (Global)CommonGlobal.Instance;
                        }
                        catch (System.Exception ex)
                        {
                            Logger.Error("Global Instance", ex);
                        }
                    }
                }

                return _XContainer;
            }
        }

        /// <summary>
        /// Defaults to "4", so a fresh instance uses the winserver mode described on ServerType.
        /// </summary>
        private string serverType = "4";//默认是winserver

        public Global()
        {
            Dict = new List<DictCodeDesc>();
        }


        /// <summary>
        /// 服务器类型，空代表LocalDB，1代表iis，2代表WCF，3代表ServerUrl，4代表winserver
        /// </summary>
        public string ServerType
        {
            get { return serverType; }
            set { serverType = value; }
        }

        /// <summary>
        /// 登录名：英文，数字，下划线
        /// </summary>
        public string LoginName { get; set; }

        /// <summary>
        /// 帮助中心：免费热线
        /// </summary>
        public string PhoneHelpNum { get; set; }

        /// <summary>
        /// 帮助中心：QQ群
        /// </summary>
        public string QQHelpAddress { get; set; }

        /// <summary>
        /// 系统功能授权码
        /// </summary>
        public string ProjectCode { get; set; }

        public bool IsQCJ()
        {
            return ProjectCode == "P00003";
        }
    }
}
