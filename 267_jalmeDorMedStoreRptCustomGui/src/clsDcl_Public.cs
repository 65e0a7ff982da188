/*
 * Gathers shared lookups: drug-store and storage names, the apply-department list, medicine
 * searches, medicine type sets, and export types with vendors and medicine types. Unlike the other
 * controllers here, it derives from clsController_Base, yet it still uses the inherited
 * objPrincipal. Every method goes through the public supporting service. Only m_lngGetBaseMedicine
 * has logic of its own, choosing one of three service lookups from two flags.
 */
using System.Data;
using System.Security.Principal;

using jalmeDor;

using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Med.ValueObject;
using static jalmeDor.Med.Store.Rpt.Custom.Gui.Inf_Med_Store_Rpt_Custom_Svc;

namespace jalmeDor.Med.Store.Rpt.Custom.Gui
{
    public class clsDcl_Public : clsController_Base 
    {
        /// <summary>
        /// Calls m_lngGetDrugStoreRoomName, while m_lngGetStoreName below calls
        /// m_lngGetStorageRoomName with the same arguments. The two methods differ only in which
        /// service lookup they reach.
        /// </summary>
        internal long m_lngGetDrugStoreName(string m_strStorageID, out string m_strRoomName)
        {
            return clsServiceProxyFactory.Create<Inf_clsMS_Public_Supported_SVC>().m_lngGetDrugStoreRoomName(objPrincipal, 
                m_strStorageID, out m_strRoomName,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);            
        }

        internal long m_lngGetStoreName(string m_strStorageID, out string m_strRoomName)
        {
            return clsServiceProxyFactory.Create<Inf_clsMS_Public_Supported_SVC>().m_lngGetStorageRoomName(objPrincipal, m_strStorageID, out m_strRoomName,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);            
        }

        /// <summary>
        /// Despite the m_mth prefix, this returns the service's long result; the department table
        /// comes from m_lngGetApplyDept.
        /// </summary>
        public long m_mthBorrowDeptInfo(out DataTable m_dtDept)
        {
            return clsServiceProxyFactory.Create<Inf_clsMS_Public_Supported_SVC>().m_lngGetApplyDept(this.objPrincipal, out m_dtDept,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// Takes the same arguments as the non-drug-store branch of m_lngGetBaseMedicine but calls
        /// m_lngGetBaseMedicineWithGross instead.
        /// </summary>
        public long m_lngGetBaseMedicineWithGross(string p_strAssistCode, string p_strStorageID, out DataTable p_dtbMedicine)
        {
            return clsServiceProxyFactory.Create<Inf_clsMS_Public_Supported_SVC>().m_lngGetBaseMedicineWithGross(objPrincipal, p_strAssistCode, 
                p_strStorageID, out p_dtbMedicine,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// Fetches every medicine type set as an array of clsMS_MedicineTypeSetVO.
        /// </summary>
        internal long m_lngGetAllMedicinTypeSetInfo(out clsMS_MedicineTypeSetVO[] p_objTypeVO)
        {
            return clsServiceProxyFactory.Create<Inf_clsMS_Public_Supported_SVC>().m_lngGetAllMedicinTypeSetInfo(this.objPrincipal, out p_objTypeVO,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// Returns the medicine types for set p_intSetID as clsMS_MedicineType_VO entries.
        /// </summary>
        internal long m_lngGetMedicinTypeSetInfo(int p_intSetID, out clsMS_MedicineType_VO[] p_objTypeVO)
        {
            return clsServiceProxyFactory.Create<Inf_clsMS_Public_Supported_SVC>().m_lngGetMedicinTypeSetInfo(this.objPrincipal, p_intSetID, out p_objTypeVO,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// Picks the service lookup from two flags. For example, p_blnIsDrugStore true with
        /// p_blnByStorageID false calls m_lngGetBaseMedicineForDrugStoreByDeptID. When
        /// p_blnIsDrugStore is false, p_blnByStorageID is ignored and the plain
        /// m_lngGetBaseMedicine runs.
        /// </summary>
        public long m_lngGetBaseMedicine(bool p_blnIsDrugStore, bool p_blnByStorageID, string p_strAssistCode, string p_strStorageID, out DataTable p_dtbMedicine)
        {
            // Every branch below assigns this, so the starting 0 is never what gets returned.
            long lngRes = 0;
            // A single proxy serves whichever branch runs.
            Inf_clsMS_Public_Supported_SVC objSVC = clsServiceProxyFactory.Create<Inf_clsMS_Public_Supported_SVC>();
            if (p_blnIsDrugStore)
            {
                if (p_blnByStorageID)
                {
                    lngRes = objSVC.m_lngGetBaseMedicineForDrugStoreByStorageID(objPrincipal, 
                        p_strAssistCode, p_strStorageID, out p_dtbMedicine,
                        jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                else
                {
                    // The value passed as p_strStorageID goes unchanged into the ID slot of the
                    // by-department call.
                    lngRes = objSVC.m_lngGetBaseMedicineForDrugStoreByDeptID(objPrincipal, 
                        p_strAssistCode, p_strStorageID, out p_dtbMedicine,
                        jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
            }
            else
            {
                lngRes = objSVC.m_lngGetBaseMedicine(objPrincipal, p_strAssistCode, 
                    p_strStorageID, out p_dtbMedicine,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            return lngRes;
        }

        /// <summary>
        /// One call fills three tables. p_blnForDrugStore is sent first, and no principal is
        /// passed.
        /// </summary>
        internal long m_lngGetExptypeAndVendor(bool p_blnForDrugStore, out DataTable dtExp,
          out DataTable dtVendor, out DataTable dtMedType)
        {
            return clsServiceProxyFactory.Create<Inf_clsMS_Public_Supported_SVC>().m_lngGetExptypeAndVendor(p_blnForDrugStore, out dtExp, out dtVendor,
                out dtMedType,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
    }
}
