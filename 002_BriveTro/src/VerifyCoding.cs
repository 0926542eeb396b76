/*
 * Holds a fixed Guid and two static routines. GetEvaluatedNum formats the current local time and
 * the time thirty days later as strings, then returns the value of enums. ParseEvalueNum returns a
 * new empty list.
 */
using System;
using System.Collections.Generic;

namespace BriveTro
{
    public class VerifyCoding
    {
        public static Guid guid = new Guid("43434343434343434343434343434343");//Verify

        /// <summary>
        /// 获取加密的服务器时间
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static string GetEvaluatedNum(string s)
        {
            string enums = null;

            DateTime servertime = DateTime.Now;
            // Thirty days after the current local time. Both values are formatted with the current
            // culture's default DateTime format.
            DateTime limittime = DateTime.Now+TimeSpan.FromDays(30);

            string server = servertime.ToString();
            string limit = limittime.ToString();

            foreach (char c in server)
            {

            }


            return enums;
        }

        /// <summary>
        /// 解密的算法
        /// </summary>
        /// <returns></returns>
        public static IList<string> ParseEvalueNum(string s)
        {
            IList<string> dlist = new List<string>();

            return dlist;
        }
    }
}
