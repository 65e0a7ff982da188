/*
 * Controller for the returned-drug detail form. It binds to the form through Set_GUI_Apperance,
 * and m_lngFillData asks the common query service for the department areas of the current
 * hospital.
 */
using System;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Gui;
using System.Data;
using jalmeDor.Ipd.Patient.Gui;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ipd.Nurse.Rpt.Gui
{
    /// <summary>
    /// 退药明细查询
    /// </summary>
    public class clsCtl_ReturnDrugsDetail : clsController_Base
    {
        private frmReturnDrugsDetail m_objViewer;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            m_objViewer = (frmReturnDrugsDetail)frmMDI_Child_Base_in;
        }

        public void m_lngFillData()
        {
            DataTable p_dtDeptInfo = null;
            Inf_clsCommonQuery p_objDate = null;
            try
            {
                // A failure in creating the proxy or in the call is written to the text log and
                // swallowed, so the form stays open with nothing loaded.
                p_objDate = clsServiceProxyFactory.Create<Inf_clsCommonQuery>();
                //加载科室时应该考虑授权问题
                p_objDate.m_lngGetDeptArea(base.objPrincipal, ref p_dtDeptInfo, 1, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsCommonQuery操作异常，"
                    + exp.Message);
            }
            finally
            {
                p_objDate = null;
            }
        }

        /// <summary>
        /// 查询按钮
        /// </summary>
        public void m_mthQuery()
        {
            
            
        }
    }
}
