/*
 * Declares a SharedEvent subclass with a string payload type. It declares no constructor, so C#
 * supplies a public parameterless one, and Instance caches the object it creates on the first
 * read.
 */
using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.Events;
using System.Windows;
using ZalvaVel.Epc.Events.Models;
namespace ZalvaVel.Epc.Events
{
    /// <summary>
    /// 打开OE询价资料
    /// </summary>
    public class OpenOeInquiryEvent : SharedEvent<OpenOeInquiryEvent, string>
    {
        #region 构造方法

        /// <summary>
        /// Null until the first Instance read assigns it.
        /// </summary>
        private static OpenOeInquiryEvent instance = null;
        /// <summary>
        /// 实例化对象
        /// </summary>
        public static OpenOeInquiryEvent Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new OpenOeInquiryEvent();
                }
                return instance;
            }
        }
        #endregion
    }
}
