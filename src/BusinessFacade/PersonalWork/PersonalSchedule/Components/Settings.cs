/*
 * Shared settings and helpers for the schedule pages. It provides the message type codes that
 * MakeSchedule.BuildMessageText switches on, a string cutter that counts non-ASCII characters as
 * double width, and a reminder lead-time list for a dropdown.
 */
using System;
using System.Data;

namespace Quavador.BraroVan.DradeVio.BusinessFacade.PersonalWork.PersonalSchedule.Components 
{
    /// <summary>
    /// 程序设置类
    /// </summary>
    public class Settings
    {
        /// <summary>
        /// 枚举 msg 类型
        /// </summary>
        public enum ScheduleMassageType
        {
            Announce_Add = 1,
            Announce_Remove = 2,
            Remind = 3,
            Reject = 4,
            Assign = 5,
        }

        /// <summary>
        /// 截取字符串
        /// </summary>
        /// <param name="str">String str</param>
        /// <param name="length">int length</param>
        /// <returns>截取后的字符串。若存在截取，尾部补"..."</returns>
        public static string CutString(string str, int length)
        {
            #region 一个汉字为2个单位长度
            // str must not be null; it is trimmed before its length is measured.
            string restr = str.Trim();
            int nLen = 0;//字节长度
            int rLen = 0; //结果集字符串长度  
            foreach (char chr in restr)
            {
                // A char above 127 counts as two units and any other char as one. Once the running
                // total passes length, the text is cut before that char and '...' is added. For
                // example, 'ab中文' with length 4 counts a=1, b=2, 中=4, 文=6>4, giving 'ab中...'.
                if (chr > 127)
                    nLen += 2;
                else
                    nLen++;

                if (nLen > length)
                {
                    restr = restr.Substring(0, rLen) + "...";
                    break;
                }
                rLen++;
            }
            #endregion

            // A string that fits is returned trimmed, without '...'.
            return restr;
        }



        #region 数据列表

        public static DataTable AheadMinutesDataSourceCN()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Text", typeof(string));
            dt.Columns.Add("Value", typeof(string));

            // The minute values come from TimeInterval.RemindAheadMinutes.
            int[] min = TimeInterval.RemindAheadMinutes;
            DataRow dr;
            for (int i = 0; i < min.Length; i++)
            {
                dr = dt.NewRow();
                // Values of 60 or more are shown in whole hours by integer division. For example,
                // 90 shows '1小时' while its Value stays '90'.
                dr["Text"] = min[i] >= 60 ? (Convert.ToString((min[i] / 60)) + "小时") : (min[i].ToString() + "分钟");
                dr["Value"] = min[i].ToString();

                dt.Rows.Add(dr);
            }


            // An empty source array returns null instead of an empty table.
            if (dt.Rows.Count > 0)
            {
                return dt;
            }
            else
            {
                return null;
            }
        }
        #endregion
    }
}
