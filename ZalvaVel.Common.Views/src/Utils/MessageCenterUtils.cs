using System;
using System.Collections.Generic;
using ImSdk;
using Newtonsoft.Json;
using ZalvaVel.Common.Log;
using ZalvaVel.Common.Views.Modules;

namespace ZalvaVel.Common.Views.Utils
{
    /// <summary>
    /// 消息中心: 登录即时消息服务, 收到的新消息交给RcvAction
    /// </summary>
    public class MessageCenterUtils
    {
        /// <summary>
        /// 收到新消息
        /// </summary>
        public Action<List<RcvMsgModel>> RcvAction { get; set; }

        /// <summary>
        /// The SDK keeps only the delegate it was given, so it is held here for as long as this object lives.
        /// </summary>
        private TIMRecvNewMsgCallback rcvCallback;

        public void ImInit(int sdkAppId, string userId, string sig)
        {
            if (TIMSdk.TIMInit((ulong)sdkAppId) != 0)
            {
                Logger.Error("IM初始化失败:" + sdkAppId);
                return;
            }
            rcvCallback = RcvNewMsg;
            TIMSdk.TIMAddRecvNewMsgCallback(rcvCallback, userId);
            if (TIMSdk.TIMLogin(userId, sig) != 0)
            {
                Logger.Error("IM登录失败:" + userId);
            }
        }

        private void RcvNewMsg(string json_msg_array, string user_data)
        {
            try
            {
                RcvAction?.Invoke(JsonConvert.DeserializeObject<List<RcvMsgModel>>(json_msg_array));
            }
            catch (Exception ex)
            {
                Logger.Error("RcvNewMsg", ex);
            }
        }
    }
}
