/*
 * Declares an event class over SharedEvent with a string payload type and no declared constructor,
 * so C# gives it a public parameterless one. Instance lazily creates and caches an object.
 */
using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.Events;
using System.Windows;
using ZalvaVel.Epc.Events.Models;

namespace ZalvaVel.Epc.Events
{
    /// <summary>
    /// 打开维修资料
    /// </summary>
    public class OpenRepairInfoEvent : SharedEvent<OpenRepairInfoEvent, string>
    {
        #region 构造方法

        /// <summary>
        /// Null until Instance is first read.
        /// </summary>
        private static OpenRepairInfoEvent instance = null;
        /// <summary>
        /// 实例化对象
        /// </summary>
        public static OpenRepairInfoEvent Instance
        {
            get
            {
                if (instance == null)
                {
                    // Runs only while the field is still null, so repeated reads return the object
                    // stored by the first read.
                    instance = new OpenRepairInfoEvent();
                }
                return instance;
            }
        }
        #endregion

    }
}
