/*
 * Reads the items of one grade and adds, updates or deletes single items through the grade-item
 * services, sending the current hjalriria's ID with each call.
 */
using jalmeDor;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.DictionaryTool.Gui;
using jalmeDor.Emr.IWcf;
using jalmeDor.Base.ObjectGenerator;
using Emr.EditorValueObject;

namespace Emr.EditorSet.Gui
{
    /// <summary>
    /// Wrappers over the grade-item services for the current hjalriria. Exceptions are not caught
    /// here and reach the caller.
    /// </summary>
    public class clsCaseGradeItemDomain
    {
        /// <summary>
        /// The parameter named p_strCaseID is sent as the grade ID to m_lngGetGradeItemByGradeID;
        /// the array starts as null because it is passed by ref.
        /// </summary>
        public long m_lngGetGradeItemByGradeID(string p_strCaseID, out clsGradeItemVO[] p_arrGItemVO)
        {
            long returnValue = 0;
            p_arrGItemVO = null;
            Inf_clsGradeItemServ objWcf = clsServiceProxyFactory.Create<Inf_clsGradeItemServ>();
            returnValue = objWcf.m_lngGetGradeItemByGradeID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strCaseID, ref p_arrGItemVO);
            return returnValue;
        }
        /// <summary>
        /// The string is passed by ref, so after the call the caller's m_strItemId holds whatever
        /// the service wrote to it.
        /// </summary>
        public long m_lngAddGradeItem(clsGradeItemVO p_objGItemVO, ref string m_strItemId)
        {
            long returnValue = 0;
            Inf_clsGradeItemServ_Modify objWcf = clsServiceProxyFactory.Create<Inf_clsGradeItemServ_Modify>();
            returnValue = objWcf.m_lngAddGradeItem(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objGItemVO, ref m_strItemId);
            return returnValue;
        }
        public long m_lngDeleteItem(string p_strItemID)
        {
            long returnValue = 0;
            // A null or empty ID returns 0 without creating a proxy, the same code a service call
            // could return.
            if (string.IsNullOrEmpty(p_strItemID)) return 0;
            Inf_clsGradeItemServ_Modify objWcf = clsServiceProxyFactory.Create<Inf_clsGradeItemServ_Modify>();
            returnValue = objWcf.m_lngDeleteItem(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strItemID);
            return returnValue;
        }
        /// <summary>
        /// Sends the item object as given; no check on it is made here.
        /// </summary>
        public long m_lngUpdateAnItem(clsGradeItemVO p_objGItemVO)
        {
            long returnValue = 0;
            Inf_clsGradeItemServ_Modify objWcf = clsServiceProxyFactory.Create<Inf_clsGradeItemServ_Modify>();
            returnValue = objWcf.m_lngUpdateAnItem(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objGItemVO);
            return returnValue;
        }
    }
}
