/*
 * Backs the hepatitis investigation form by passing select, insert and update of research VOs
 * straight to the domain object made in the constructor and returning its result unchanged. The
 * dictionary and employee tables are loaded into fields for the form, with a message box when the
 * domain reports zero or below. A separate helper enables or disables one control. When disabling,
 * it greys the control and clears its value according to its runtime type name.
 */
using System;
using System.Windows.Forms;
using System.Data;
using jalmeDor.CommunitySystemVO;


namespace jalmeDor.CommunityModule
{
    public class clsCtl_VirusHepatitisResearch:jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// Dictionary kinds sent by m_mthGetDictSet; rows of any kind removed here disappear from
        /// m_dtDictSet.
        /// </summary>
        internal int[] _m_intDictKindArr = new int[] { 14, 31, 35, 54, 55, 56, 133, 136, 137, 140 }; 
        internal DataTable m_dtDictSet;
        internal DataTable m_dtEmployee; 
        /// <summary>
        /// 导出调查表控制类构造函数
        /// </summary>
        public clsCtl_VirusHepatitisResearch()
        {
            m_objDomain = new clsDcl_VirusHepatitisResearch();
        }
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objView = (frmVirusHeptitisResearch)frmMDI_Child_Base_in;
        }
        /// <summary>
        /// 获取字典
        /// </summary>
        internal void m_mthGetDictSet()
        {
            if (m_objDomain.m_lngGetDictSet(out m_dtDictSet,_m_intDictKindArr ) <= 0)
            {
                MessageBox.Show("获取基本内容失败!", "乙肝个案调查表", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// 获取员工信息
        /// </summary>
        internal void m_lngGetEmployee()
        {
            long lngRes = 0;
            // m_dtEmployee keeps whatever the domain wrote, even when the failure message is
            // shown.
            lngRes = m_objDomain.m_lngGetEmployee(out m_dtEmployee);
            if (lngRes <= 0)
            {
                MessageBox.Show("获取员工信息失败！", "STD报告卡");
            }
        }

        #region 导出调查表部分
        internal long m_lngGetResearchVOByPatientIdAndRecordDate(string p_strPatientID, DateTime p_datRecordDate, int p_intStatus, out clsVirusHepatitisResearch_VO p_objResearchVO)
        {
            // The form's status code and record date narrow which research record the domain
            // returns.
            return this.m_objDomain.m_lngGetResearchVoByPatientIdAndRecordDate(p_strPatientID, p_datRecordDate, p_intStatus, out p_objResearchVO);
        }

        internal long m_lngUpdateVirusHepatitisResearch(clsVirusHepatitisResearch_VO p_objResearchVO)
        {
            return this.m_objDomain.m_lngUpdateVirusHepatitisResearch(p_objResearchVO);
        }

        internal long m_lngSaveVirusHepatitisResearch(clsVirusHepatitisResearch_VO p_objResearchVO, out long p_lngSeqid)
        {
            return this.m_objDomain.m_lngInsertVirusHepatitisResearch(p_objResearchVO, out p_lngSeqid);
        }
        frmVirusHeptitisResearch m_objView;
        clsDcl_VirusHepatitisResearch m_objDomain;
        #endregion



        #region 流感部分
        /// <summary>
        /// 控制ＴＡＢ页是否可用
        /// </summary>
        internal void m_mthSetControlEnable(System.Windows.Forms.Control p_objControl, System.Boolean p_blnState)
        {
            // A null control is ignored; otherwise Enabled is always set to the requested state
            // before any type-specific work.
            if (p_objControl == null) { return; }
            p_objControl.Enabled = p_blnState;
            if (p_blnState == false)
            {
                // Disabling greys the background and clears the value, so a disabled section never
                // keeps stale input.
                p_objControl.BackColor = System.Drawing.SystemColors.Control;
                // The switch matches the exact runtime type name, so a subclass of Panel or
                // TextBox falls through with only Enabled and BackColor changed.
                switch (p_objControl.GetType().Name)
                {
                    case "Panel":
                        // Only direct RadioButton children are unchecked; radio buttons inside
                        // nested containers keep their state.
                        foreach (Control cControl in p_objControl.Controls)
                        {
                            if (cControl is RadioButton)
                            { ((RadioButton)cControl).Checked = false; }
                                       
                        }
                        break;
                    case "ctlMaskedDateTimePicker_EnterKeyAsTab":
                        ((jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab)p_objControl).Text = "    年  月  日";
                        break;
                    case "txtListView":
                        ((jalmeDor.Ehr.Control.txtListView)p_objControl).Text = "";
                        ((jalmeDor.Ehr.Control.txtListView)p_objControl).Value = "";
                        break;
                    case "TextBox":
                        ((System.Windows.Forms.TextBox)p_objControl).Text = "";
                        break;
       
                }
            }
            else
            {
                // Enabling restores the Window background for the three input types; a Panel keeps
                // the Control colour it got when disabled, and other types keep their current
                // colour.
                switch (p_objControl.GetType().Name)
                {
                    case "Panel":
                        break;
                    case "ctlMaskedDateTimePicker_EnterKeyAsTab":
                    case "txtListView":
                    case "TextBox":
                        p_objControl.BackColor = System.Drawing.SystemColors.Window;
                        break;
                }

            }
        }
        #endregion

    }
}
