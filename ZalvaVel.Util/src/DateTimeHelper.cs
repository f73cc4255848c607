/*
 * Trims DateTime values to day boundaries and describes a date relative to today in Chinese words.
 * The nullable overloads call the non-nullable ones when a value is present and return a default
 * otherwise. Date(DateTime?) passes midnight of 1 January 2000 as that default, while the nullable
 * EndDate defaults to null.
 */
using System;

namespace ZalvaVel.Util
{
    /// <summary>
    /// 日期辅助类
    /// </summary>
    public class DateTimeHelper
    {
        /// <summary>
        /// 加工日期
        /// <remarks>去除日期中的时分秒信息</remarks>
        /// </summary>
        /// <param name="date">加工日期</param>
        /// <returns></returns>
        public static DateTime Date(DateTime date)
        {
            return date.Date;
        }


        /// <summary>
        /// 处理日期，自动设置默认时间
        /// </summary>
        /// <param name="date">待处理日期</param>
        /// <param name="defaultDate">用于替换的日期</param>
        /// <returns></returns>
        public static DateTime? Date(DateTime? date, DateTime? defaultDate)
        {
            if (date.HasValue == false)
            {
                // The default comes back as given, so its time part is not stripped.
                return defaultDate;
            }

            return date.Value.Date;
        }

        /// <summary>
        /// 加工日期
        /// <remarks>去除日期中的时分秒信息</remarks>
        /// </summary>
        /// <param name="date">加工日期</param>
        /// <returns></returns>
        public static DateTime? Date(DateTime? date)
        {
            return Date(date, new DateTime(2000, 1, 1));
        }
        /// <summary>
        /// 加工日期，获取日期的结束时间
        /// <remarks>去除日期中的时分秒信息</remarks>
        /// </summary>
        /// <param name="date">加工日期</param>
        /// <returns></returns>
        public static DateTime EndDate(DateTime date)
        {
            // Adds 86399 seconds to midnight, which gives 23:59:59 of the same day with zero
            // fractional seconds, not the last tick of the day.
            return Date(date).AddSeconds(60 * 60 * 24 - 1);
        }

        public static DateTime? EndDate(DateTime? date, DateTime? defaultDate = null)
        {
            if (date == null)
            {
                return defaultDate;
            }
            return EndDate(date.Value);
        }
        /// <summary>
        /// 时间转成中文表达式
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static string ToChinese(DateTime date)
        {
            var dt = date.Date;
            // Both sides are compared by date only, against the machine's local date at the time
            // of the call.
            var currentDt = DateTime.Now.Date;
            if (dt == currentDt)
            {
                return "今日";
            }
            // The fixed words cover today and one or two days on either side; e.g. a date two days
            // back returns "前天".
            if (dt.AddDays(1) == currentDt)
            {
                return "昨天";
            }
            if (dt.AddDays(2) == currentDt)
            {
                return "前天";
            }
            if (currentDt.AddDays(1) == dt)
            {
                return "明天";
            }
            if (currentDt.AddDays(2) == dt)
            {
                return "后天";
            }
            // Reached only for dates three or more days away; e.g. five days in the past gives
            // days = 5 and "5天前", while five days ahead gives -5, which is negated to "5天后".
            var days = (currentDt - dt).Days;
            if (days > 0)
            {
                return days + "天前";
            }
            return (-days) + "天后";
        }
    }
}
