/*
 * Restricts a masked text box to decimal input within a configurable range. Each text change is
 * parsed by m_dcmGetValue. A value outside m_DcmMinNumber to m_DcmMaxNumber is rolled back to the
 * last accepted text held in m_strText, and a tooltip is shown. This includes the invalid marker
 * returned for unparsable text whenever that marker lies outside the range. A reentrancy flag
 * stops the rollback from being validated again. m_mthSetValue and m_BlnIsInvalidValue treat the
 * configurable invalid number as "no value". The Mask setter only accepts masks made of an
 * optional leading '#', '-' or '+' followed by '9', '0' and '.' characters.
 */
namespace jalmeDor.Base.Control
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using jalmeDor.Base.Control;

    public class ctlMaskedNumber : ctlMaskedTextBox
    {
        /// <summary>
        /// Default mask is a leading '#' followed by ten '9' positions, applied to the base control
        /// in the constructor.
        /// </summary>
        private string m_strMask = "#9999999999";
        /// <summary>
        /// Last accepted text, used by OnTextChanged to restore the control after a rejected edit;
        /// starts empty.
        /// </summary>
        private string m_strText = string.Empty;
        /// <summary>
        /// While false, OnTextChanged returns at once. It is cleared during validation so the text
        /// reset done by a rollback does not re-enter the check.
        /// </summary>
        private bool m_blnSetTextChanged = true; 

        private decimal m_dcmMaxNumber = int.MaxValue;
        private decimal m_dcmMinNumber = 0;
        /// <summary>
        /// With the defaults this marker is -1, below m_dcmMinNumber of 0, so unparsable text fails
        /// the range check in OnTextChanged.
        /// </summary>
        private decimal m_dcmInvalidNumber = -1;

        /// <summary>
        /// 构造函数.
        /// </summary>
        public ctlMaskedNumber()
        {
            base.Mask = m_strMask;
            this.ValidatingType = typeof(Decimal);
            
        }
        /// <summary>
        /// 重载掩码控件的OnTextChanged方法.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnTextChanged(EventArgs e)
        {
            if (!m_blnSetTextChanged)
            {
                return;
            }

            // With prompts and literals excluded, an empty result means nothing was entered, so
            // clearing the field raises the event without any range check.
            if (this.MaskedTextProvider.ToString(false,false)== string.Empty)
            {
                base.OnTextChanged(e);
                return;
            }
            m_blnSetTextChanged = false;
            try
            {
                decimal m = m_dcmGetValue();
                if (m < this.m_dcmMinNumber || m > this.m_dcmMaxNumber)
                {
                    // For example, if m_strText is "12" and the user types a value above the
                    // maximum, the text returns to "12". The base event is not raised, so
                    // listeners never see the rejected value.
                    this.m_mthSetValue(m_strText, string.Empty, string.Empty);
                    this.m_tipMain.Show("输入不是有效的数字格式！或者输入超出了"+this.m_dcmMinNumber.ToString()+"到"+this.m_dcmMaxNumber.ToString()+"的范围！", this, this.Parent.PointToScreen(this.PointToClient(new Point(this.Left, this.Top - this.Height * 2))), 3000); //添加提示
                    return;
                }
                else
                {
                    // Records the accepted value so a later rejected edit can roll back to it.
                    m_strText = this.m_objGetValue();
                }
                base.OnTextChanged(e);
            }
            finally
            {
                m_blnSetTextChanged = true;
            }
        }

        /// <summary>
        /// 设置掩码控件的取值.
        /// </summary>
        /// <param name="p_objValues"></param>
        public override void m_mthSetValue(params string[] p_objValues)
        {
            // Index 0 is read, so at least one value must be passed. With the default marker, "-1"
            // or " -1 " clears the control instead of setting it.
            if (p_objValues[0].Trim() == this.m_dcmInvalidNumber.ToString())
            {
                m_mthClearValue();
            }
            else
            {
                base.m_mthSetValue(p_objValues);
            }
        }
        /// <summary>
        /// 判断掩码控件的取值是否为无效值.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public override bool m_BlnIsInvalidValue
        {
            // Also true for text that cannot be parsed, because m_dcmGetValue returns the invalid
            // number in that case.
            get { return m_dcmGetValue() == m_dcmInvalidNumber; }
        }

        /// <summary>
        /// 得到掩码控件的取值.
        /// </summary>
        /// <returns></returns>
        public decimal m_dcmGetValue()
        {
            string str = string.Empty;
            int n = -1;
            // When the prompt character is a digit, prompts are included so unfilled positions
            // read as that digit. Otherwise they are excluded. Literals are kept in both cases so
            // the sign and '.' survive.
            if (int.TryParse(PromptChar.ToString(), out n))
            {
                str = this.MaskedTextProvider.ToString(true,true);
            }
            else
            {
                str = this.MaskedTextProvider.ToString(false,true);
            }
            //去除空格
            for (int i = 0; i < str.Length; i++)
			{
                if (str[i]== ' ')
                {
                    str = str.Remove(i,1);
                    // Steps back because the following characters shifted left after the removal,
                    // so a run like "1  2" becomes "12" with no space skipped.
                    i--;
                }
			}
            
            // TryParse sets dcm to 0 when it fails, so a zero result is ambiguous. The branches
            // below resolve it: "-0", "0", "00" and "0.0" give 0, while unparsable text gives the
            // invalid number.
            decimal dcm = this.m_dcmInvalidNumber;
            bool blnParsed = Decimal.TryParse(str, out dcm);
            // A lone "-" or "+" also fails to parse with dcm left at 0, and this branch returns 0
            // for it rather than the invalid number.
            if (dcm == 0 && (str.StartsWith("-") || str.StartsWith("+")))
            {
                return 0;
            }
            else if (dcm == 0 && !blnParsed)
            {
                return this.m_dcmInvalidNumber;
            }
            else
            {
                return dcm;
            }
        }

        /// <summary>
        /// 得到或设置掩码格式.
        /// </summary>
        public string Mask
        {
            get
            {
                return m_strMask;
            }
            set
            {
                // Runs before any check, so it is reset even when the mask is empty or rejected.
                this.ValidatingType = typeof(Decimal);
                int mlen = value.Length;
                if (mlen == 0)
                {
                    return;
                }
                // Counters: n for '#', c for '-', plus for '+', p for '9', r for '0', s for '.'.
                int n = 0, p  = 0, c = 0, r = 0, s = 0, plus = 0;
                bool blnError = false;
                for (int i = 0; i < mlen; i++)
                {
                    if (value[i] == '#')
                    {
                        // Because i must be 0, a '#', '-' or '+' can only be the first character,
                        // so the other sign counters are still zero here. For example, "9#9" is
                        // rejected.
                        if (i == 0 && n <= 2 && c <= 0 && plus <= 0)
                        {
                            n++;
                        }
                        else
                        {
                            blnError = true;
                            break;
                        }
                    }
                    else if (value[i] == '-')
                    {
                        if (i == 0 && c <= 2 && n <= 0 && plus <= 0)
                        {
                            c++;
                        }
                        else
                        {
                            blnError = true;
                            break;
                        }
                    }
                    else if (value[i] == '+')
                    {
                        if (i==0 && plus<=2 && n<=0 && c<=0)
			            {
				            plus++;
			            }
                        else
			            {
				            blnError = true;
				            break;
			            }
                    }
                    else if (value[i] == '9')
                    {
                        // The check runs before the increment, so up to 65 digit positions ('9'
                        // and '0' combined) are accepted and the 66th rejects the mask.
                        if (p + r > 64)
                        {
                            blnError = true;
                            break;
                        }
                        else
                        {

                            p++;
                        }

                    }
                    else if (value[i] == '0')
                    {
                        if (p + r > 64)
                        {
                            blnError = true;
                            break;
                        }
                        else
                        {
                            r++;
                        }
                    }
                    else if (value[i] == '.')
                    {
                        if (s > 1)
                        {
                            blnError = true;
                            break;
                        }
                        else
                        {
                            s++;
                        }
                    }
                    else
                    {
                        blnError = true;
                        break;
                    }
                }
                // Any rejected mask leaves both m_strMask and the base mask unchanged, and no
                // exception is thrown.
                if (blnError)
                {
                    return;
                }
                m_strMask = value;
                base.Mask = m_strMask;
            }
        }
        [Browsable(false)]
        protected new Type ValidatingType
        {
            get
            {
                return base.ValidatingType;
            }
            set
            {
                base.ValidatingType = value;
            }
        }
        /// <summary>
        /// No check keeps the minimum at or below the maximum. If the minimum exceeds the maximum,
        /// every non-empty entry is rolled back.
        /// </summary>
        [Category("自定义"),Description("数字类型的最大值，最大为64位")]
        public decimal m_DcmMaxNumber
        {
            get { return m_dcmMaxNumber; }
            set { m_dcmMaxNumber = value; }
        }
        [Category("自定义"), Description("数字类型的最小值，最大为64位")]
        public decimal m_DcmMinNumber
        {
            get { return m_dcmMinNumber; }
            set { m_dcmMinNumber = value; }
        }
        /// <summary>
        /// If this is set inside the min–max range, unparsable text passes the range check in
        /// OnTextChanged and is accepted.
        /// </summary>
        [Category("自定义"), Description("默认的无效数值")]
        public decimal m_DcmInvalidNumber
        {
            get { return m_dcmInvalidNumber; }
            set { m_dcmInvalidNumber = value; }
        }

    }
}
