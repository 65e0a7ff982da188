/*
 * Controller for the suspected-measles investigation form. It loads dictionary and employee tables
 * from the domain object into fields the form reads, and passes report save, update and lookup
 * calls through to the domain. It also supplies helpers that read, set and clear radio-button
 * groups, date text and address fields. Set_GUI_Apperance is the only place the form reference is
 * assigned, so it must run before anything that uses that reference. The radio-button helpers
 * encode a choice as the first letter of the button's Name, so 'a' is 1, 'b' is 2 and so on.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.CommunityModule.Controls;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    public class clsCtl_DoubtMeaslesResearch : clsController_Base
    {
        #region 变量声明

        internal DataTable m_dtDictSet;
        internal DataTable m_dtEmployee;

        /// <summary>
        /// Dictionary kinds sent to the domain in a single call by m_mthGetDictSet; the rows for
        /// all of them land in m_dtDictSet.
        /// </summary>
        internal int[] m_intDictKindArr = new int[] { 133, 24, 120 };
        #endregion
        private frmDoubtMeaslesResearch m_objView;       //对应的view
        private clsDcl_DoubtMeaslesResearch m_objDomain; //对应的domain

        //构造函数
        public clsCtl_DoubtMeaslesResearch()
        {
            m_objDomain = new clsDcl_DoubtMeaslesResearch();
        }

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException for any other child form type, so this
            // controller works only with frmDoubtMeaslesResearch.
            m_objView = (frmDoubtMeaslesResearch)frmMDI_Child_Base_in;
        }

        internal void m_mthGetDictSet()
        {
            // A result of zero or less counts as failure; the user gets a message, but m_dtDictSet
            // still holds whatever the domain assigned to the out parameter.
            if (!(m_objDomain.m_lngGetDictSet(out m_dtDictSet, m_intDictKindArr) > 0))
            {
                MessageBox.Show("获取字典设置失败！", "麻疹疑似病例", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }


        internal void m_lngGetEmployee()
        {
            long lngRes = 0;
            // Fills m_dtEmployee through the out parameter; the method returns nothing, so callers
            // learn of a failure only from the message box.
            lngRes = m_objDomain.m_lngGetEmployee(out m_dtEmployee);
            if (!(lngRes > 0))
            {
                MessageBox.Show("获取员工信息失败！", "疑似麻疹病例");
            }
        }

        /// <summary>
        /// 保存疑似病例报
        /// </summary>
        /// <param name="p_objVO"></param>
        /// <param name="p_lngSeqId"></param>
        internal long m_lngSaveDoubtReport(clsDoubtMeaslesResearch_VO p_objVO, out long p_lngSeqId)
        {
            long lngRes = 0;
            p_lngSeqId = 0;
            // A null VO skips the domain and returns 0 with p_lngSeqId 0, which callers see as a
            // failed save.
            if (p_objVO == null)
                return lngRes;
            // On success p_lngSeqId carries the sequence id the domain gave the new report.
            lngRes = m_objDomain.m_lngInsertDoubtReport(p_objVO, out p_lngSeqId);
            return lngRes;
        }
        internal long m_lngUpdateDoubtRecords(clsDoubtMeaslesResearch_VO p_objVO)
        {
            return m_objDomain.m_lngUpdateDoubtRecords(p_objVO);
        }
        internal long m_lngSelectDoubtRecordByIdAndDate(string p_strPatientID, DateTime p_datRecordDate, int p_intStatus, out clsDoubtMeaslesResearch_VO p_objDoubtVO)
        {
            p_objDoubtVO = null;
            return m_objDomain.m_lngSelectDoubtRecordByIdAndDate(p_strPatientID, p_datRecordDate, p_intStatus, out p_objDoubtVO);
        }


        #region 控件公用方法
        /// <summary>
        /// 处理日期格式
        /// </summary>
        /// <param name="p_dtTime"></param>
        /// <param name="p_strFormat"></param>
        /// <returns></returns>
        internal string m_strConvertDateTimeToString(DateTime p_dtTime, string p_strFormat)
        {
            string strTime = "";
            // DateTime.MinValue stands for "no date" and becomes an empty string, mirroring
            // m_dateConvertStringToDate, which turns the blank mask back into MinValue.
            if (p_dtTime == DateTime.MinValue)
                return strTime;

            if (string.IsNullOrEmpty(p_strFormat))
            {
                // With no format given, the year-month-day pattern with unit characters is used,
                // the same shape as the masked date picker text.
                strTime = p_dtTime.ToString("yyyy年MM月dd日");
            }
            else
            {
                strTime = p_dtTime.ToString(p_strFormat);
            }

            return strTime;
        }
        internal DateTime m_dateConvertStringToDate(string p_strDateTime)
        {
            // The exact blank-mask text written by m_mthClearDataOnPanel maps back to
            // DateTime.MinValue; any other text goes to Convert.ToDateTime, which throws
            // FormatException if it cannot be parsed.
            return (p_strDateTime == "    年  月  日") ? DateTime.MinValue : Convert.ToDateTime(p_strDateTime);
        }

        /// <summary>
        /// 判断容器控件中的单选控件Check属性是否全部为假
        /// </summary>
        /// <param name="p_objContainerControl"></param>
        /// <returns></returns>
        internal bool m_blnRadioButtonIsNullChecked(Control p_objContainerControl)
        {
            bool blnFlag = true;
            // Only direct children are inspected; a null or empty container yields true, and so
            // does one whose radio buttons sit in nested panels.
            if (p_objContainerControl != null && p_objContainerControl.Controls.Count > 0)
            {
                foreach (Control objCtl in p_objContainerControl.Controls)
                {
                    if (objCtl is RadioButton)
                    {
                        if (((RadioButton)objCtl).Checked)
                        {
                            blnFlag = false;
                            break;
                        }
                    }
                }
            }
            return blnFlag;
        }

        /// <summary>
        /// 最后个不为空的地址向前算起
        /// 找出第一个为空的地址角标
        /// </summary>
        /// <param name="p_strAddressArr"></param>
        /// <returns></returns>
        internal int m_intFindAddressMustSignIndex(params string[] p_strAddressArr)
        {
            int intMustSignIndex = -1;

            // First pass: walk back from the end to the last non-empty entry. i ends at -1 when
            // every entry is empty or the array has none.
            int i = p_strAddressArr.Length - 1;
            while (i >= 0)
            {
                if (!String.IsNullOrEmpty(p_strAddressArr[i]))
                    break;
                i--;
            }
            // Worked cases: all entries empty gives 0, and only the first entry filled gives -1.
            // For {"a", "", "c", ""} the last filled index is 2, the scan back hits the empty
            // entry 1 and returns 1. For {"a", "b", "c"} there is no gap and the result is -1.
            switch (i)
            {
                case -1: intMustSignIndex = 0; break;
                case 0: break;
                default:
                    i--;
                    while (i >= 0)
                    {
                        if (String.IsNullOrEmpty(p_strAddressArr[i]))
                        {
                            intMustSignIndex = i;
                            break;
                        }
                        i--;
                    }
                    break;
            }
            return intMustSignIndex;
        }

        internal void m_mthSetControlEnabledByRadioButtonState(Control p_objCtl, bool p_blnFlag)
        {
            // Sets Enabled directly from the flag; no radio button is read here, so the caller
            // supplies the state.
            p_objCtl.Enabled = p_blnFlag;
        }

        /// <summary>
        /// 根据所选值，设置panel中的单选按扭的选择状态
        /// </summary>
        /// <param name="p_objRadioButtons"></param>
        /// <param name="p_intSelectedPos">所选值</param>
        public void m_mthSetRadioButtonStateBySelectedPos(Control p_objRadioButtons, int p_intSelectedPos)
        {
            // Nothing happens for an empty container or a negative position, and buttons that do
            // not match are not unchecked by this loop.
            if (p_objRadioButtons.Controls.Count <= 0 || p_intSelectedPos < 0)
            {
                return;
            }
            foreach (Control objCtl in p_objRadioButtons.Controls)
            {
                if (objCtl is RadioButton)
                {
                    // The position comes from the first character of the button's Name: 'a' (97)
                    // minus 96 gives 1, and 'c' gives 3. An empty Name makes Substring throw.
                    char cPos = Convert.ToChar(((RadioButton)objCtl).Name.Substring(0, 1));
                    if (p_intSelectedPos == ((int)cPos - 96))
                    {
                        ((RadioButton)objCtl).Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// 获取单选选择的位,没有放置在panel里
        /// </summary>
        /// <param name="p_objRadioButtons">行panel</param>
        /// <param name="p_intSelectedPos">选中的位</param>
        public void m_mthGetSelectedPosFromRadioButtons(Control p_objRadioButtons, ref int p_intSelectedPos)
        {
            if (!(p_objRadioButtons.Controls.Count > 0))
            {
                return;
            }
            foreach (Control objCtl in p_objRadioButtons.Controls)
            {
                // Recurses into any child that has its own controls, so radio buttons nested
                // inside panels are found too.
                if (objCtl.Controls.Count > 0)
                {
                    m_mthGetSelectedPosFromRadioButtons(objCtl, ref p_intSelectedPos);
                }
                if (objCtl is RadioButton)
                {
                    // When several buttons are checked, the last one visited wins; if none is
                    // checked, p_intSelectedPos keeps the value the caller passed in.
                    if (((RadioButton)objCtl).Checked)
                    {
                        char cPos = Convert.ToChar(((RadioButton)objCtl).Name.Substring(0, 1));
                        p_intSelectedPos = (int)cPos - 96;
                    }
                }
            }
        }

        /// <summary>
        /// 清空panel中控件的值
        /// </summary>
        /// <param name="p_objRadioButton"></param>
        internal void m_mthClearRadioButtonsSelectedItem(Panel p_objRadioButton)
        {
            // Only direct RadioButton children are unchecked; buttons inside deeper panels are
            // left as they are.
            if (!p_objRadioButton.HasChildren)
            {
                return;
            }
            foreach (Control objCtl in p_objRadioButton.Controls)
            {
                if (objCtl is RadioButton)
                {
                    ((RadioButton)objCtl).Checked = false;
                }
            }
        }

        /// <summary>
        /// 清空所有控件的值
        /// </summary>
        /// <param name="p_objPanel"></param>
        internal void m_mthClearDataOnPanel(Panel p_objPanel)

        {
            if (!p_objPanel.HasChildren)
            {
                return;
            }
            foreach (Control objCtl in p_objPanel.Controls)
            {
                // Each direct child Panel has its radio buttons unchecked, one level deep only;
                // other control types such as text boxes are not touched.
                if (objCtl is Panel)
                {
                    m_mthClearRadioButtonsSelectedItem((Panel)objCtl);
                }
                if (objCtl is jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab)
                {
                    // Writing the blank mask text is how a date is cleared;
                    // m_dateConvertStringToDate turns this exact text back into DateTime.MinValue.
                    objCtl.Text = "    年  月  日";
                }
            }
        }
        #endregion
    }
}
