/*
 * Declares an event class over SharedEvent typed on TranslatePartDetailModel. It declares no
 * constructor, so C# supplies a public parameterless one, and Instance caches the object made on
 * the first read.
 */
using Microsoft.Practices.Prism.Events;
using System.Windows;
using ZalvaVel.Epc.Events.Models;
namespace ZalvaVel.Epc.Events
{
    /// <summary>
    /// 打开翻译窗口
    /// </summary>
    public class TranslateOpenWindowEvents : SharedEvent<TranslateOpenWindowEvents, TranslatePartDetailModel>
    {
        #region 构造方法

        private static TranslateOpenWindowEvents instance = null;
        /// <summary>
        /// 实例化对象
        /// </summary>
        public static TranslateOpenWindowEvents Instance
        {
            get
            {
                if (instance == null)
                {
                    // Reached only while the field is null, and later reads return the stored
                    // object.
                    instance = new TranslateOpenWindowEvents();
                }
                return instance;
            }
        }
        #endregion
    }
}
