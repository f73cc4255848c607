/*
 * Holds the popup notifications shown together, newest first, along with the count shown as
 * unread. The constructor turns its own arguments into the first entry through GetMsg, and later
 * arrivals can be added through AddNewMessage, for example with a model from NewMessageModel.
 * Message content is JSON whose shape depends on the type: type 3 carries enquiry and quote text,
 * and any other type carries a message body, part number and area. Closing, opening all and
 * opening one entry report back through the owner-supplied CloseAction and Callback.
 */
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Views.Modules;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Newtonsoft.Json;
using System.Windows.Threading;

namespace ZalvaVel.Common.Views.ViewModel
{
    public class PopMessageViewModel : NotificationObject
    {
        /// <summary>
        /// callback may be omitted. closeAction is also checked for null before each use, so it may
        /// be null too.
        /// </summary>
        public PopMessageViewModel(int type, string title, string content, long msgtime, Action<string> closeAction,
            Action<PopMessageModel> callback = null)
        {
            PopMessageList = new ObservableCollection<PopMessageModel>();
            Title = title;
            MsgContent = content;
            MsgType = type;
            MsgTime = msgtime;
            Callback = callback;
            CloseAction = closeAction;
            CloseCmd = new DelegateCommand(Close);
            OpenCmd = new DelegateCommand(OpenAll);
            GetMsg();
        }

        public string Title { get; set; }
        public string MsgContent { get; set; }
        public long MsgTime { get; set; }
        public int MsgType { get; set; }

        int _UnReadMsgCount;
        /// <summary>
        /// Tracks PopMessageList.Count after each add or single removal. It is not lowered when the
        /// last message is opened, because the window closes instead.
        /// </summary>
        public int UnReadMsgCount
        {
            get { return _UnReadMsgCount; }
            set
            {
                if (_UnReadMsgCount == value)
                    return;
                _UnReadMsgCount = value;
                RaisePropertyChanged("UnReadMsgCount");
            }
        }

        public ObservableCollection<PopMessageModel> PopMessageList { get; set; }
        public Action<PopMessageModel> Callback { get; set; }
        public Action<string> CloseAction { get; set; }
        public ICommand CloseCmd { get; set; }
        public ICommand OpenCmd { get; set; }

        public void AddNewMessage(PopMessageModel model)
        {
            lock (new object())
            {
                PopMessageList.Add(model);
                // Re-sorts by MsgDt, newest first, and refills the same collection instead of
                // replacing it, so bindings on PopMessageList keep working. A message older than
                // the existing ones lands below them.
                var lstInfo = PopMessageList.OrderByDescending(P => P.MsgDt).ToList();
                PopMessageList.Clear();
                foreach (var item in lstInfo)
                {
                    PopMessageList.Add(item);
                }
                UnReadMsgCount = PopMessageList.Count;
            }
        }

        public void GetMsg()
        {
            // Empty content adds nothing, leaving the list empty and the count at zero.
            if (string.IsNullOrWhiteSpace(MsgContent))
                return;
            // Any exception here, such as one from malformed JSON, is swallowed: no entry is added
            // and nothing is reported.
            try
            {
                // Type 3 content is read as ProfitUserResult_Model, and its two texts are joined
                // with a space. A JSON null yields a lone space as content.
                if(MsgType == 3)//自动报价信息
                {
                    var msgmodel = JsonConvert.DeserializeObject<ProfitUserResult_Model>(MsgContent);
                    PopMessageModel newmsg = new PopMessageModel
                    {
                        MessageTitle = Title,
                        MessageContent = msgmodel?.enquiry_content + " " + msgmodel?.quote_content,
                        MessageTime = ConvertLongToDateTimeStr(MsgTime) ?? "",
                        MsgDt = ConvertLongToDateTime(MsgTime),
                        MsgType = MsgType,
                        SpecialNo = "",
                        ClientArea = ""
                    };
                    AddNewMessage(newmsg);
                }
                else
                {
                    // Any other type is read as TIMMessage_Model. A JSON null leaves the content,
                    // part number and area null.
                    var msgmodel = JsonConvert.DeserializeObject<TIMMessage_Model>(MsgContent);
                    PopMessageModel newmsg = new PopMessageModel
                    {
                        MessageTitle = Title,
                        MessageContent = msgmodel?.msg_content,
                        MessageTime = ConvertLongToDateTimeStr(MsgTime) ?? "",
                        MsgDt = ConvertLongToDateTime(MsgTime),
                        MsgType = MsgType,
                        SpecialNo = msgmodel?.part_no,
                        ClientArea = msgmodel?.client_area
                    };
                    AddNewMessage(newmsg);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Builds a model with the same mapping as GetMsg but neither adds it nor catches parse
        /// errors, so the exception reaches the caller.
        /// </summary>
        public PopMessageModel NewMessageModel(string title, string msg, long msgtime, int type)
        {
            if (type == 3)
            {
                var msgmodel = JsonConvert.DeserializeObject<ProfitUserResult_Model>(msg);
                return new PopMessageModel
                {
                    MessageTitle = title,
                    MessageContent = msgmodel?.enquiry_content + " " + msgmodel?.quote_content,
                    MessageTime = ConvertLongToDateTimeStr(msgtime) ?? "",
                    MsgDt = ConvertLongToDateTime(msgtime),
                    MsgType = type,
                    SpecialNo = "",
                    ClientArea = ""
                };
            }
            else
            {
                var msgmodel = JsonConvert.DeserializeObject<TIMMessage_Model>(msg);
                return new PopMessageModel
                {
                    MessageTitle = title,
                    MessageContent = msgmodel?.msg_content,
                    MessageTime = ConvertLongToDateTimeStr(msgtime) ?? "",
                    MsgDt = ConvertLongToDateTime(msgtime),
                    MsgType = type,
                    SpecialNo = msgmodel?.part_no,
                    ClientArea = msgmodel?.client_area
                };
            }
        }

        public void Close()
        {
            // An empty string tells the owner simply to close. OpenAll passes
            // CommonBase.GoToSysMsg instead.
            if (CloseAction != null)
                CloseAction("");
        }

        public void OpenAll()
        {
            if (CloseAction != null)
                CloseAction(CommonBase.GoToSysMsg);
        }

        public void OpenSingle(PopMessageModel model)
        {
            if (Callback != null)
                Callback(model);
            // With one entry left, the window is closed rather than emptied, so that entry stays
            // in the list.
            if (PopMessageList.Count == 1)
            {
                if (CloseAction != null)
                    CloseAction("");
            }
            else
            {
                // Remove matches by Equals. A model not in the list leaves it unchanged, but the
                // count is still reassigned.
                PopMessageList.Remove(model);
                UnReadMsgCount = PopMessageList.Count;
            }
        }

        /// <summary>
        /// d is seconds since the Unix epoch in UTC, converted to local time. Zero means now.
        /// </summary>
        private string ConvertLongToDateTimeStr(long d)
        {
            if (d == 0)
                return DateTime.Now.ToString("HH:mm");
            // A value too large for DateTime makes AddSeconds throw, and that falls back to the
            // current time.
            try
            {
                DateTime dtStart = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                DateTime dt = dtStart.AddSeconds(d).ToLocalTime();
                // Anything after local midnight today shows only HH:mm, and older times add the
                // date. A message from this morning shows just its time, one from yesterday shows
                // its date, and one exactly at midnight falls into the dated form.
                return dt > DateTime.Now.Date ? dt.ToString("HH:mm") : dt.ToString("yyyy.MM.dd HH:mm");
            }
            catch (Exception)
            {
                return DateTime.Now.ToString("HH:mm");
            }
        }

        /// <summary>
        /// Gives AddNewMessage its sort key using the same epoch rule, so zero or out-of-range
        /// values sort as the moment of conversion.
        /// </summary>
        private DateTime ConvertLongToDateTime(long d)
        {
            if (d == 0)
                return DateTime.Now;
            try
            {
                DateTime dtStart = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                DateTime dt = dtStart.AddSeconds(d);
                return dt.ToLocalTime();
            }
            catch (Exception)
            {
                return DateTime.Now;
            }
        }
    }
}
