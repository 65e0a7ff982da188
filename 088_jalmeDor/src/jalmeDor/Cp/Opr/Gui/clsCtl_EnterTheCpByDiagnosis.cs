/*
 * Fills the diagnosis-based pathway selection form: for the pathway ids on the bound
 * frmEnterTheCpByDiagnosis it loads pathway name, ICD code and diagnosis, lists them as text and
 * offers the names in a combo.
 */
using System.Data;
using jalmeDor.Base.Gui;


namespace jalmeDor.Cp.Opr.Gui
{
    public class clsCtl_EnterTheCpByDiagnosis : clsController_Base
    {
        private clsDcl_CpDomainControl m_objDomain = new clsDcl_CpDomainControl();

        #region 界面参数
        private frmEnterTheCpByDiagnosis m_objViewer;
        #endregion

        /// <summary>
        /// 绑定界面参数
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmEnterTheCpByDiagnosis)frmMDI_Child_Base_in;
        }

        public void m_mthInitEnterCpStandard()
        {
            DataTable dtbResult = null;
            // Each result row adds a name, ICD code and diagnosis line to the text box and its
            // name to the combo at the same index; the combo Tag keeps the whole table so a
            // selected index can be read back as a row.
            m_objDomain.m_lngGetCpBasicInfoDiag(m_objViewer.m_arrCpId, out dtbResult);
            if (dtbResult.Rows.Count > 0) 
            {
                string str="\n根据诊断符合以下临床路径：";
                for (int i = 0; i < dtbResult.Rows.Count; i++)
                {
                    str +="临床路径："+ dtbResult.Rows[i]["cpname_vchr"].ToString()+ "\n";
                    str +="ICD编码："+ dtbResult.Rows[i]["icdcode_vchr"].ToString()+ "\n";
                    str +="诊断："+ dtbResult.Rows[i]["diagnose_vchr"].ToString()+ "\n\n";
                    m_objViewer.m_cboCpInfo.Items.Insert(i, dtbResult.Rows[i]["cpname_vchr"].ToString());
                    m_objViewer.m_cboCpInfo.Tag = dtbResult;
                }

                m_objViewer.rtxtCpIn.Text = str;
            }
            else
            {
                // With no matching pathway the text box is cleared and the combo is left as it
                // was.
                m_objViewer.rtxtCpIn.Text = "";
            }

            
        }
    }
}
