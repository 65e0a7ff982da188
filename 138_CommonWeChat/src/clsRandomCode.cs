using System;
using System.Text;

namespace Common
{
    /// <summary>
    /// 随机码（优惠券转赠的分享码）：给定位数；类型 1 为纯数字，其他为数字与大写字母
    /// </summary>
    public class clsRandomCode
    {
        private static readonly Random s_objRandom = new Random();
        private readonly int m_intLength;
        private readonly string m_strChars;

        public clsRandomCode(int p_intLength, int p_intType)
        {
            m_intLength = p_intLength;
            m_strChars = p_intType == 1 ? "0123456789" : "0123456789ABCDEFGHJKLMNPQRSTUVWXYZ";
        }

        /// <summary>
        /// 下一个随机码
        /// </summary>
        public string Next()
        {
            StringBuilder sbCode = new StringBuilder();
            lock (s_objRandom)
            {
                for (int i = 0; i < m_intLength; i++)
                {
                    sbCode.Append(m_strChars[s_objRandom.Next(m_strChars.Length)]);
                }
            }
            return sbCode.ToString();
        }
    }
}
