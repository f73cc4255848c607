using ZalvaVel.Common.Views.Modules;
using ZalvaVel.Epc.Models.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Threading;

namespace ZalvaVel.Common.Views.Base
{
    /// <summary>
    /// Global Variable Model
    /// </summary>
    public class CommonGlobal
    {
        private static CommonGlobal instance;
        public static CommonGlobal Instance
        {
            get
            {
                // The shared object is created on the first read of Instance, and every later read
                // returns that same object. All modules therefore see one set of session values.
                // When ZalvaVel.Infrastructure is present the object is its Global (a subclass), so
                // Global.Instance and this Instance are one object.
                if (instance == null)
                {
                    Type globalType = Type.GetType("ZalvaVel.Infrastructure.Global, ZalvaVel.Infrastructure");
                    instance = globalType != null ? (CommonGlobal)Activator.CreateInstance(globalType) : new CommonGlobal();
                }
                return instance;
            }
        }

        #region 公共属性

        /// <summary>
        /// 程序对象
        /// </summary>
        private System.Windows.Threading.Dispatcher uiDispatcher;
        /// <summary>
        /// This stays null until some caller assigns a dispatcher. Readers must assign it before
        /// using it to reach the UI thread.
        /// </summary>
        public System.Windows.Threading.Dispatcher UIDispatcher
        {
            get { return uiDispatcher; }
            set { uiDispatcher = value; }
        }


        public string Version { get; set; }


        #region 用户信息
        /// <summary>
        /// 用户Phone
        /// </summary>
        public string UserPhone { get; set; }

        /// <summary>
        /// 用户Id
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// 用户名称
        /// </summary>
        public string LoginName { get; set; }

        ///<summary>
        ///SV图片地址
        /// </summary>
        public string ImageSvAdd { get; set; }

        ///<summary>
        ///SV图片地址
        /// </summary>
        public string HorImageSvAdd { get; set; }

        /// <summary>
        /// 渠道ID
        /// </summary>
        public string ChainId { get; set; }

        /// <summary>
        /// 公司ID
        /// </summary>
        public string CompnayId { get; set; }

        /// <summary>
        /// 公司名称
        /// </summary>
        public string CompanyName { get; set; }

        /// <summary>
        /// 地方编码
        /// </summary>
        public string AreaCode { get; set; }

        /// <summary>
        /// 客户端GUID
        /// </summary>
        public string OldClientGuid { get; set; }

        /// <summary>
        /// 客户端GUID
        /// </summary>
        public string IdentifierCode { get; set; }

        /// <summary>
        /// 管理员手机号
        /// </summary>
        public string AdminPhone { get; set; }

        /// <summary>
        /// App绑定码(工具端用)
        /// </summary>
        public string AppBindingStr { get; set; }

        /// <summary>
        /// App下载码(工具端用)
        /// </summary>
        public string AppDownloadStr { get; set; }

        /// <summary>
        /// 小程序域名(工具端用)
        /// </summary>
        public string MiniProgramDomain { get; set; }
        #endregion


        /// <summary>
        /// 方案文件版本(1:新方案 3:特殊方案)
        /// </summary>
        public int UserRole { get; set; }

        /// <summary>
        /// This defaults to "1" until something assigns it. The setter stores any string without
        /// checking it against the documented values 1, 2 or 3.
        /// </summary>
        private string epcVerType = "1";
        /// <summary>
        /// 操作类型(1:代表新版 2:代表PC专用版 3:代表EP专用版)
        /// </summary>
        public string EpcVerType
        {
            get
            {
                return epcVerType;
            }
            set
            {
                epcVerType = value;
            }
        }

        /// <summary>
        /// 系统字典表
        /// </summary>
        public List<DictCodeDesc> Dict { get; set; }

        /// <summary>
        /// 通过字典代码获取字典名称
        /// </summary>
        /// <param name="code">字典代码</param>
        /// <returns></returns>
        public string GetDictNameByCode(string code)
        {
            // Dict must be assigned before this is called, because FirstOrDefault on a null list
            // throws ArgumentNullException. If the list holds duplicate codes, the first entry in
            // list order wins.
            DictCodeDesc d = Dict.FirstOrDefault(p => p.CodeId == code);
            if (d != null)
            {
                return d.Name;
            }
            // An unknown code gives an empty string rather than null, so callers can display or
            // concatenate the result without a null check.
            return "";
        }

        /// <summary>
        /// 是否启动新的EPC功能
        /// </summary>
        public int EpcTypeFlg { get; set; }

        /// <summary>
        /// EpcTypeFlg的取值: 1 汽修厂(配件查询不显示价格)
        /// </summary>
        public static class EpcTabShowType
        {
            public const int WorkShop = 1;
        }

        /// <summary>
        /// 厂牌型号字典
        /// </summary>
        public List<EpcDictModel> BrandTypeList { get; set; }

        /// <summary>
        /// EPC平台
        /// </summary>
        public PlatformModel MyPlatform { get; set; }

        /// <summary>
        /// 订单类型
        /// </summary>
        public string MchType { get; set; }

        /// <summary>
        /// 客户端Guid
        /// </summary>
        public string ClientGuid { get; set; }

        /// <summary>
        /// 是否配件商
        /// </summary>
        private bool isComPart = false;
        /// <summary>
        /// This stays false until it is set explicitly, so a session that never assigns it is
        /// treated as not a parts supplier.
        /// </summary>
        public bool IsComPart
        {
            get { return isComPart; }
            set { isComPart = value; }
        }

        /// <summary>
        /// 是否通过工具端登录的客户端
        /// </summary>
        public bool IsToolLogin { get; set; }

        /// <summary>
        /// 工具端登录的用户名称
        /// </summary>
        public string ToolLoginUserName { get; set; }

        #endregion

        #region 友盟统计专用
        public string CurHasFocusTabName { get; set; }

        public bool IsHomePageFocus { get; set; }
        #endregion

        #region IM聊天APIs
        /// <summary>
        /// 聊天系统-登录TOKEN(接口返回，每用户唯一)
        /// </summary>
        public string LsToken { get; set; }

        /// <summary>
        /// 聊天系统-用户ID
        /// </summary>
        public string TimUserId { get; set; }

        /// <summary>
        /// 聊天系统-用户昵称
        /// </summary>
        public string TimUserNickName { get; set; }

        /// <summary>
        /// 聊天系统-用户手机号
        /// </summary>
        public string TimUserPhone { get; set; }

        /// <summary>
        /// 聊天系统-用户头像
        /// </summary>
        public string TimUserHeaderUrl { get; set; }

        /// <summary>
        /// 询报价服务地址
        /// </summary>
        public string EnquiryWebUrl { get; set; }

        /// <summary>
        /// 询价消息显示时长
        /// </summary>
        public int EnqueryMessageShowDuration { get; set; }

        /// <summary>
        /// 报价消息显示时长
        /// </summary>
        public int QuoteMessageShowDuration { get; set; }

        /// <summary>
        /// 询价消息提示音是否打开
        /// </summary>
        public bool EnqueryVoiceOpen { get; set; }

        /// <summary>
        /// 报价消息提示音是否打开
        /// </summary>
        public bool QuoteVoiceOpen { get; set; }

        /// <summary>
        /// 新消息提示音是否打开
        /// </summary>
        public bool NewMsgVoiceOpen { get; set; }

        public string BagLoginKey { get; set; }
        public int SdkAppId { get; set; }

        /// <summary>
        /// 询价消息未读条数
        /// </summary>
        public int InquiryUnReadAmount { get; set; }

        /// <summary>
        /// 报价消息未读条数
        /// </summary>
        public int QuotedUnReadAmount { get; set; }

        #endregion

        #region Browser兼容性专用
        public bool IsXpSys { get; set; }
        public bool IsXpUseCEF { get; set; }
        public bool IsNotExistsCef { get; set; }
        #endregion
    }
}
