/*
 * Declares a string-payload event type whose single object is created by the Instance getter on
 * first read and returned on every later read.
 */
using Microsoft.Practices.Prism.Events;
using System.Windows;
using ZalvaVel.Epc.Events.Models;
namespace ZalvaVel.Epc.Events
{
    /// <summary>
    /// 翻译成功提示
    /// </summary>
    public class TranslateSuccessEvents : SharedEvent<TranslateSuccessEvents, string>
    {
        #region 构造方法

        /// <summary>
        /// Null until Instance is first read.
        /// </summary>
        private static TranslateSuccessEvents instance = null;
        /// <summary>
        /// 实例化对象
        /// </summary>
        public static TranslateSuccessEvents Instance
        {
            get
            {
                if (instance == null)
                {
                    // The class declares no constructor, so the implicit parameterless one builds
                    // this object.
                    instance = new TranslateSuccessEvents();
                }
                return instance;
            }
        }
        #endregion
    }
}
