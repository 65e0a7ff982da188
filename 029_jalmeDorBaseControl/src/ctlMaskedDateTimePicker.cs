using System;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace jalmeDor.Base.Control
{
    /// <summary>
    /// 掩码日期输入框: 掩码形如"0000年90月90日", 取值时按掩码里的年月日时分解析,
    /// 设值时按m_EnmDateTimeFormat的格式写入
    /// </summary>
    public class ctlMaskedDateTimePicker : ctlMaskedTextBox
    {
        private EnmDateTimeFormat m_enmDateTimeFormat = EnmDateTimeFormat.YearMonthDay;

        public ctlMaskedDateTimePicker()
        {
            this.Mask = "0000年90月90日";
            this.ValidatingType = typeof(DateTime);
        }

        public ctlMaskedDateTimePicker(IContainer p_objContainer)
            : this()
        {
            if (p_objContainer != null)
            {
                p_objContainer.Add(this);
            }
        }

        /// <summary>
        /// 日期格式
        /// </summary>
        [Description("日期格式"), Category("自定义"), DefaultValue(EnmDateTimeFormat.YearMonthDay)]
        public EnmDateTimeFormat m_EnmDateTimeFormat
        {
            get { return m_enmDateTimeFormat; }
            set { m_enmDateTimeFormat = value; }
        }

        /// <summary>
        /// 当前格式对应的.NET日期格式串
        /// </summary>
        protected string m_strFormat
        {
            get
            {
                switch (m_enmDateTimeFormat)
                {
                    case EnmDateTimeFormat.YearMonthDayHourMinute: return "yyyy年MM月dd日 HH时mm分";
                    case EnmDateTimeFormat.YearMonth: return "yyyy年MM月";
                    case EnmDateTimeFormat.Year: return "yyyy年";
                    case EnmDateTimeFormat.HourMinute: return "HH时mm分";
                    default: return "yyyy年MM月dd日";
                }
            }
        }

        /// <summary>
        /// 从文本解析日期: 依次取出数字段, 按其后的"年月日时分秒"(或-/:)定位. 不完整返回false
        /// </summary>
        public static bool s_blnTryParse(string p_strText, out DateTime p_dtmValue)
        {
            p_dtmValue = DateTime.MinValue;
            if (string.IsNullOrEmpty(p_strText))
            {
                return false;
            }
            int intYear = -1, intMonth = -1, intDay = -1, intHour = -1, intMinute = -1, intSecond = -1;
            int intPart = 0;
            StringBuilder sbNumber = new StringBuilder();
            string strText = p_strText + " ";
            for (int i = 0; i < strText.Length; i++)
            {
                char c = strText[i];
                if (char.IsDigit(c))
                {
                    sbNumber.Append(c);
                    continue;
                }
                if (sbNumber.Length == 0)
                {
                    continue;
                }
                int intValue = int.Parse(sbNumber.ToString(), CultureInfo.InvariantCulture);
                sbNumber.Length = 0;
                switch (c)
                {
                    case '年': intYear = intValue; intPart = 1; break;
                    case '月': intMonth = intValue; intPart = 2; break;
                    case '日': intDay = intValue; intPart = 3; break;
                    case '时': case '点': intHour = intValue; intPart = 4; break;
                    case '分': intMinute = intValue; intPart = 5; break;
                    case '秒': intSecond = intValue; intPart = 6; break;
                    default:
                        // 没有中文单位的部分(2020-01-02 10:20:30)按出现的顺序
                        switch (intPart)
                        {
                            case 0: intYear = intValue; break;
                            case 1: intMonth = intValue; break;
                            case 2: intDay = intValue; break;
                            case 3: intHour = intValue; break;
                            case 4: intMinute = intValue; break;
                            default: intSecond = intValue; break;
                        }
                        intPart++;
                        break;
                }
            }
            if (intYear < 0 && intHour < 0)
            {
                return false;
            }
            try
            {
                if (intYear < 0)
                {
                    // 只有时分: 当天的时间
                    p_dtmValue = DateTime.Today.AddHours(intHour).AddMinutes(Math.Max(intMinute, 0));
                    return intHour < 24 && intMinute < 60;
                }
                p_dtmValue = new DateTime(intYear, intMonth < 0 ? 1 : intMonth, intDay < 0 ? 1 : intDay,
                    intHour < 0 ? 0 : intHour, intMinute < 0 ? 0 : intMinute, intSecond < 0 ? 0 : intSecond);
                return true;
            }
            catch (ArgumentOutOfRangeException)
            {
                p_dtmValue = DateTime.MinValue;
                return false;
            }
        }

        /// <summary>
        /// 得到日期, 没有填写或不是有效日期时返回DateTime.MinValue
        /// </summary>
        public DateTime m_dtmGetValue()
        {
            DateTime dtmValue;
            if (!this.MaskCompleted || !s_blnTryParse(this.Text, out dtmValue))
            {
                return DateTime.MinValue;
            }
            return dtmValue;
        }

        /// <summary>
        /// 得到取值: 有效日期为"yyyy-MM-dd HH:mm:ss"格式的文本, 否则为空串
        /// </summary>
        public new string m_objGetValue()
        {
            DateTime dtmValue = m_dtmGetValue();
            if (dtmValue == DateTime.MinValue)
            {
                return string.Empty;
            }
            return dtmValue.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 设置取值: 第一个参数是日期文本, 按当前格式显示; 不是日期时清空
        /// </summary>
        public override void m_mthSetValue(params string[] p_objValues)
        {
            DateTime dtmValue;
            if (p_objValues == null || p_objValues.Length == 0 || !s_blnTryParse(p_objValues[0], out dtmValue))
            {
                this.Text = string.Empty;
                return;
            }
            m_mthSetValue(dtmValue);
        }

        /// <summary>
        /// 设置日期
        /// </summary>
        public void m_mthSetValue(DateTime p_dtmValue)
        {
            this.Text = p_dtmValue.ToString(m_strFormat, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 取值是否无效: 没有填完或不是有效日期
        /// </summary>
        public override bool m_BlnIsInvalidValue
        {
            get { return m_dtmGetValue() == DateTime.MinValue; }
        }
    }
}
