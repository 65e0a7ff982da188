/*
 * Connects the form to its domain object. Set_GUI_Apperance stores the form after the base setup,
 * m_lngGetEmployee loads m_dtEmployee, and m_lngSaveHBRecord saves or updates one record and
 * returns the domain's result.
 */
using jalmeDor;
using System.Windows.Forms;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;
namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 血压随访提交记录控制器
    /// </summary>
    internal class clsCtl_HighBloodFlowRecord : clsController_Base
    {
        private frmHighBloodFlowRecord m_objView;
        private clsDcl_HighBloodFlowRecord m_objDomain;

        internal DataTable m_dtEmployee;
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            // The cast throws if a different form type is passed.
            m_objView = (frmHighBloodFlowRecord)frmMDI_Child_Base_in;

        }
        public clsCtl_HighBloodFlowRecord()
        {
            m_objDomain = new clsDcl_HighBloodFlowRecord();
            m_dtEmployee = null; 
        }

        /// <summary>
        /// 获取从业人员
        /// </summary>
        internal long m_lngGetEmployee()
        {
            // The domain's return code goes to the caller unchanged, and m_dtEmployee keeps
            // whatever the domain assigned.
            return m_objDomain.m_lngGetEmployee(out m_dtEmployee);
        }
        /// <summary>
        /// 保存记录
        /// </summary>
        internal long m_lngSaveHBRecord(clsHBRecordFlow_VO p_objRecord, int p_intStatus)
        {
            long lngRes = 0;
            // Status 1 saves and 2 updates. Any other status calls nothing and returns 0.
            if (p_intStatus == 1)//保存
            {
                lngRes = m_objDomain.m_lngSaveHBFlowRecord(p_objRecord);             
            }
            else if (p_intStatus == 2)//更新
            {
                lngRes = m_objDomain.m_lngUpdateHBFlowRecord(p_objRecord);
            }

            return lngRes;
        }
    }
}
