/*
 * Declares a string extension, ToDateTime, which splits its input on colons and returns a new,
 * default-constructed DateTime.
 */
using System;
using System.Collections.Generic;

namespace BriveTro
{
    public static class TimerHelper
    {
        /// <summary>
        /// 字符串转时间
        /// 2015-03-02 16:30:00
        /// </summary>
        /// <param name="timestring"></param>
        /// <returns></returns>
        public static DateTime ToDateTime(this string timestring)
        {
            IList<string> sl = timestring.Split(':');
            return new DateTime();
        }
    }
}
