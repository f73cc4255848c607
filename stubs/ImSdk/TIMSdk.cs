// Stand-in for the instant-message SDK (a native library, JSON in and out) that the message centre
// initialises with the app id and logs into with the user id and its signature. No messaging
// server is reachable here: Push plays the server's part and hands a JSON message array for a user
// to the receive callbacks, as the SDK does with each batch of new messages, once that user has
// logged in.
using System.Collections.Generic;

namespace ImSdk
{
    /// <summary>
    /// 新消息回调: 消息数组的JSON, 注册时给的用户数据
    /// </summary>
    public delegate void TIMRecvNewMsgCallback(string json_msg_array, string user_data);

    public static class TIMSdk
    {
        private static readonly object sync = new object();
        private static readonly List<KeyValuePair<TIMRecvNewMsgCallback, string>> callbacks = new List<KeyValuePair<TIMRecvNewMsgCallback, string>>();
        private static ulong appId;
        private static string loginUser;

        /// <summary>
        /// 0 成功; app id 为0时失败
        /// </summary>
        public static int TIMInit(ulong sdk_app_id)
        {
            if (sdk_app_id == 0)
            {
                return -1;
            }
            lock (sync)
            {
                appId = sdk_app_id;
            }
            return 0;
        }

        /// <summary>
        /// 0 成功; 未初始化或缺用户/签名时失败
        /// </summary>
        public static int TIMLogin(string user_id, string user_sig)
        {
            lock (sync)
            {
                if (appId == 0 || string.IsNullOrEmpty(user_id) || string.IsNullOrEmpty(user_sig))
                {
                    return -1;
                }
                loginUser = user_id;
            }
            return 0;
        }

        public static void TIMAddRecvNewMsgCallback(TIMRecvNewMsgCallback cb, string user_data)
        {
            lock (sync)
            {
                callbacks.Add(new KeyValuePair<TIMRecvNewMsgCallback, string>(cb, user_data));
            }
        }

        /// <summary>
        /// Delivers a message array to the receive callbacks when user_id is the logged-in user;
        /// returns whether it was delivered.
        /// </summary>
        public static bool Push(string user_id, string json_msg_array)
        {
            List<KeyValuePair<TIMRecvNewMsgCallback, string>> targets;
            lock (sync)
            {
                if (loginUser == null || loginUser != user_id)
                {
                    return false;
                }
                targets = new List<KeyValuePair<TIMRecvNewMsgCallback, string>>(callbacks);
            }
            foreach (var item in targets)
            {
                item.Key(json_msg_array, item.Value);
            }
            return true;
        }
    }
}
