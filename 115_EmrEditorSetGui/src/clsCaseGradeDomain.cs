/*
 * Reads grades as value objects or as a DataTable from the grade service and sends adds, updates
 * and deletes through the grade modify service, each call carrying the current hjalriria's ID. No
 * state is kept, so calls are independent of one another.
 */
using System.Data;
using jalmeDor;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.DictionaryTool.Gui;
using jalmeDor.Emr.IWcf;
using jalmeDor.Base.ObjectGenerator;
using Emr.EditorValueObject;

namespace Emr.EditorSet.Gui
{
    /// <summary>
    /// Wrappers over the grade services for the current hjalriria. None of them catch exceptions, so
    /// connection and service faults reach the caller.
    /// </summary>
    public class clsCaseGradeDomain
    {
        /// <summary>
        /// Calls the service's m_lngGetGrade; the out array is set to null first because it travels
        /// to the service as a ref argument.
        /// </summary>
        public long m_lngGetGradeItem(out clsGradeVO[] p_arrGItemVO)
        {
            long returnValue = 0;
            p_arrGItemVO = null;
             Inf_clsGradeSvc objWcf = clsServiceProxyFactory.Create<Inf_clsGradeSvc>();
             returnValue = objWcf.m_lngGetGrade(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref p_arrGItemVO);
            return returnValue;
        }
        /// <summary>
        /// Returns the grade data as a DataTable, pre-set to null for the same ref-passing reason.
        /// </summary>
        public long m_lngGetGradeTable(out DataTable p_dtResult)
        {
            long returnValue = 0;
            p_dtResult = null;
            Inf_clsGradeSvc objWcf = clsServiceProxyFactory.Create<Inf_clsGradeSvc>();
            returnValue = objWcf.m_lngGetGradeTable(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref p_dtResult);
            return returnValue;
        }
        /// <summary>
        /// Both add methods pass the grade by ref, so the caller's variable may be replaced by the
        /// object the service returns; they call different service methods, m_lngMyAddGrade and
        /// m_lngAddGrade.
        /// </summary>
        public long m_lngMyAddGrade(ref clsGradeVO p_objGrade)
        {
            long returnValue = 0;
            Inf_clsGradeSvc_Modify objWcf = clsServiceProxyFactory.Create<Inf_clsGradeSvc_Modify>();
            returnValue = objWcf.m_lngMyAddGrade(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref p_objGrade);
            return returnValue;
        }
        public long m_lngAddGrade(ref clsGradeVO p_objGrade)
        {
            long returnValue = 0;
            Inf_clsGradeSvc_Modify objWcf = clsServiceProxyFactory.Create<Inf_clsGradeSvc_Modify>();
            returnValue = objWcf.m_lngAddGrade(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref p_objGrade);
            return returnValue;
        }
        /// <summary>
        /// Deletes by grade ID string alone; the ID is not checked here, unlike m_lngDeleteItem in
        /// the grade-item wrapper.
        /// </summary>
        public long m_lngDeleteGrade(string p_strGradeID)
        {
            long returnValue = 0;
            Inf_clsGradeSvc_Modify objWcf = clsServiceProxyFactory.Create<Inf_clsGradeSvc_Modify>();
            returnValue = objWcf.m_lngDeleteGrade(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strGradeID);
            return returnValue;
        }
        public long m_lngUpdateGrade(clsGradeVO p_objGItemVO)
        {
            long returnValue = 0;
            Inf_clsGradeSvc_Modify objWcf = clsServiceProxyFactory.Create<Inf_clsGradeSvc_Modify>();
            returnValue = objWcf.m_lngUpdateGrade(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objGItemVO);
            return returnValue;
        }
      
    }
}
