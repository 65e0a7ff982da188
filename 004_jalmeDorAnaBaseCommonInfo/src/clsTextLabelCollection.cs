/*
 * Creates a vertical stack of clsTextLabel rows in a GroupBox, or wraps an existing array of them.
 * It moves all their text box contents to and from one string joined by the '∥' separator.
 * GetValue and SetValue form a round trip: the string GetValue builds can be passed to SetValue to
 * refill the same boxes in order.
 */
using System;
using System.Windows.Forms;

using jalmeDor.Base.Control;

namespace jalmeDor.Ana.Base.CommonInfo
{
    /// <summary>
    /// 文本和标签组封装类
    /// </summary>
    public class clsTextLabelCollection
    {
        #region 成员变量

        private GroupBox m_objGroupBox;
        private string[] m_strCaptionArr;
        private int m_intItemHeight = 30;
        private int m_intLabelWidth = 50;
        private int m_intTextWidth = 120;
        private int m_intTop;
        private int m_intLeft;
        private clsTextLabel[] m_objTLArr;
        private const char c_chrSplit = '∥';

        #endregion

        #region 方法

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="objGroupBox">组容器</param>
        /// <param name="strCaptionArr">标签数组</param>
        /// <param name="intTop">组开始上位置</param>
        /// <param name="intLeft">组开始左位置</param>
        public clsTextLabelCollection(GroupBox objGroupBox, string[] strCaptionArr,
            int intTop, int intLeft)
        {
            // Any null or empty input leaves m_objTLArr null and creates no controls, and GetValue
            // then returns an empty string.
            if (objGroupBox == null)
            {
                return;
            }

            if (strCaptionArr == null)
            {
                return;
            }

            if (strCaptionArr.Length == 0)
            {
                return;
            }

            this.m_strCaptionArr = strCaptionArr;
            this.m_objGroupBox = objGroupBox;
            this.m_intTop = intTop;
            this.m_intLeft = intLeft;

            // 生成文本标签
            m_objTLArr = new clsTextLabel[m_strCaptionArr.Length];

            // 设置文本和标签的位置
            for (int i = 0; i < m_strCaptionArr.Length; i++)
            {
                // 生成文本标签
                m_objTLArr[i] = new clsTextLabel(i, m_strCaptionArr[i], m_objGroupBox);

                // 根据描述设置文本和标签的位置
                m_objTLArr[i].SetPosition(m_intLeft, m_intTop + i * m_intItemHeight, m_intLabelWidth, m_intTextWidth, m_intItemHeight);
            }
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="objArr">显示文本和标签</param>
        public clsTextLabelCollection(clsTextLabel[] objArr)
        {
            if (objArr == null)
            {
                return;
            }

            m_objTLArr = objArr;
        }

        /// <summary>
        /// 获得所有文本框的值，以分隔符连接
        /// </summary>
        /// <returns>获取文本框中的值</returns>
        public string GetValue()
        {
            if (m_objTLArr == null || m_objTLArr.Length == 0)
            {
                return "";
            }

            string strValue = "";

            for (int i = 0; i < m_objTLArr.Length; i++)
            {
                // A separator follows every value, including the last, so boxes "a" and "b" give
                // "a∥b∥".
                strValue += m_objTLArr[i].objTextBox.Text.Trim() + c_chrSplit.ToString();
            }

            return strValue;
        }

        /// <summary>
        /// 根据分隔符对传入的文本赋值，最后结果不需要分隔符结尾
        /// </summary>
        /// <param name="strValue">需要分隔的文本</param>
        public void SetValue(string strValue)
        {
            // Splitting "a∥b∥" gives "a", "b" and a trailing empty piece. Pieces beyond the number
            // of boxes are ignored and boxes beyond the number of pieces are cleared, so input
            // with or without the trailing separator refills the same boxes.
            string[] strValArr = strValue.Split(c_chrSplit);
            for (int i = 0; i < m_objTLArr.Length; i++)
            {
                if (strValArr == null)
                {
                    m_objTLArr[i].objTextBox.Text = "";
                    continue;
                }

                if (i < strValArr.Length)
                {
                    // Values are trimmed here as in GetValue, so surrounding spaces never survive
                    // a round trip.
                    m_objTLArr[i].objTextBox.Text = strValArr[i].Trim();
                }
                else
                {
                    m_objTLArr[i].objTextBox.Text = "";
                }
            }
        }
        #endregion
    }
}
