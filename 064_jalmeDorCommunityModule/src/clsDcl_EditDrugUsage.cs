/*
 * Sends add, modify, fetch and delete of visit drug records to the matching per-type method of
 * Inf_clsChrInBasServ, chosen by an int code, and fetches the medicine, usage and frequency
 * lookups from Inf_clsPublicRecordServ. For all four record operations, codes 1 to 5 select GXY,
 * TNB, GXB, ZL and NCZ in that order. A caller must therefore use the same code to add a record
 * and to later modify or delete it. Each method builds a new proxy, passes objPrincipal first and
 * returns the service's long result. A code with no branch skips the service and returns 0.
 */
using jalmeDor.Base.Gui;
using CommunityModule_ChronicDiseasesServer_IWcf;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.CommunitySystemVO;
using System.Data;
using jalmeDor.Base.Global.Info;
using CommunitySystem_ServIWcf;
namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 【添加或修改用药记录】负责处理与dlgEditDrugUsage窗口有关的领域逻辑
    /// </summary>
    public class clsDcl_EditDrugUsage : clsDomainController_Base
    {
        /// <summary>
        /// Saves one drug record for the type chosen by intType and hands back the new sequence ID
        /// through p_intSeqid. For example, intType 2 calls the TNB add. intType 7 matches no
        /// branch, so the method returns 0 and p_intSeqid stays 0.
        /// </summary>
        internal long m_lngAddEditDrugUsage(int intType,clsVisitRecordDrugVO p_objAddRecord, out long p_intSeqid)
        {
            long l_lngRes = 0;
            // An out parameter must be set on every path. This assignment covers a code outside 1
            // to 5, where no service call sets it.
            p_intSeqid = 0;
            Inf_clsChrInBasServ l_Info = clsServiceProxyFactory.Create<Inf_clsChrInBasServ>();
            if (intType == 1)
            {
                l_lngRes = l_Info.m_lngAddGXYVisitRecordEidtDrug(objPrincipal, p_objAddRecord,out p_intSeqid);

            }
            else if (intType == 2)
            {
                l_lngRes = l_Info.m_lngAddTNBVisitRecordEidtDrug(objPrincipal, p_objAddRecord, out p_intSeqid);
            }
            else if (intType == 3)
            {
                l_lngRes = l_Info.m_lngAddGXBVisitRecordEidtDrug(objPrincipal, p_objAddRecord, out p_intSeqid);
            }
            else if(intType ==4)
            {
                l_lngRes = l_Info.m_lngAddZLVisitRecordEidtDrug(objPrincipal, p_objAddRecord, out p_intSeqid);
            }
            else if (intType == 5)
            {
                l_lngRes = l_Info.m_lngAddNCZVisitRecordEidtDrug(objPrincipal, p_objAddRecord, out p_intSeqid);
            }

            return l_lngRes;
        }

        /// <summary>
        /// Uses the same 1 to 5 mapping as the add and sends the record as is. Any other code
        /// returns 0 without calling the service.
        /// </summary>
        internal long m_lngModifyEditDrugUsage(int intType, clsVisitRecordDrugVO p_objAddRecord)
        {
            long l_lngRes = 0;
            Inf_clsChrInBasServ l_Info = clsServiceProxyFactory.Create<Inf_clsChrInBasServ>();
            if (intType == 1)
            {

                l_lngRes = l_Info.m_lngUpdateGXYVisitRecordEidtDrug(objPrincipal, p_objAddRecord);
            }
            else if (intType == 2)
            {
                l_lngRes = l_Info.m_lngUpdateTNBVisitRecordEidtDrug(objPrincipal, p_objAddRecord);
            }

            else if (intType == 3)
            {
                l_lngRes = l_Info.m_lngUpdateGXBVisitRecordEidtDrug(objPrincipal, p_objAddRecord);
            }
            else if (intType == 4)
            {
                l_lngRes = l_Info.m_lngUpdateZLVisitRecordEidtDrug(objPrincipal, p_objAddRecord);
            }
            else if (intType == 5)
            {
                l_lngRes = l_Info.m_lngUpdateNCZVisitRecordEidtDrug(objPrincipal, p_objAddRecord);
            }
            return l_lngRes;
        }
        /// <summary>
        /// Codes 1 to 5 fetch per-type visit drug records filtered by inhabitant code and drug
        /// sequence ID. Codes 6 to 10 instead call one shared method with a type string and do not
        /// pass p_strDrugSeqID. The array is passed by ref, so when the code matches no branch it
        /// comes back exactly as the caller supplied it.
        /// </summary>
        internal long m_lngGetEditDrugUsage(int intType,string p_strInhabitantCode,string p_strDrugSeqID, ref clsVisitRecordDrugVO[] p_objGetRecordArr)
        {
            long l_lngRes = 0;
            Inf_clsChrInBasServ l_Info = clsServiceProxyFactory.Create<Inf_clsChrInBasServ>();
            if (intType == 1)
            {
                 l_lngRes = l_Info.m_lngGetGXYVisitRecordEidtDrug(objPrincipal, p_strInhabitantCode, p_strDrugSeqID, ref p_objGetRecordArr);
            }
            else if (intType == 2)
            {
                l_lngRes = l_Info.m_lngGetTNBVisitRecordEidtDrug(objPrincipal, p_strInhabitantCode, p_strDrugSeqID, ref p_objGetRecordArr);
            }
            else if (intType == 3)
            {
                l_lngRes = l_Info.m_lngGetGXBVisitRecordEidtDrug(objPrincipal, p_strInhabitantCode, p_strDrugSeqID, ref p_objGetRecordArr);
            }
            else if (intType == 4)
            {
                l_lngRes = l_Info.m_lngGetZLVisitRecordEidtDrug(objPrincipal, p_strInhabitantCode, p_strDrugSeqID, ref p_objGetRecordArr);
            }
            else if (intType == 5)
            {
                l_lngRes = l_Info.m_lngGetNCZVisitRecordEidtDrug(objPrincipal, p_strInhabitantCode, p_strDrugSeqID, ref p_objGetRecordArr);
            }
            else if (intType == 6)
            {
                // From here the order differs from codes 1 to 5: code 9 maps to NCZ and code 10 to
                // ZL, whereas code 4 is ZL and code 5 is NCZ. So codes 6 to 10 are not simply the
                // record code plus 5.
                l_lngRes = l_Info.m_lngGetMZEidtDrug(objPrincipal, p_strInhabitantCode, ref p_objGetRecordArr,"GXY");
            }
            else if (intType == 7)
            {
                l_lngRes = l_Info.m_lngGetMZEidtDrug(objPrincipal, p_strInhabitantCode, ref p_objGetRecordArr,"TNB");
            }
            else if (intType == 8)
            {
                l_lngRes = l_Info.m_lngGetMZEidtDrug(objPrincipal, p_strInhabitantCode, ref p_objGetRecordArr, "GXB");
            }
            else  if (intType == 9)
            {
                l_lngRes = l_Info.m_lngGetMZEidtDrug(objPrincipal, p_strInhabitantCode, ref p_objGetRecordArr, "NCZ");
            }
            else if (intType == 10)
            {
                l_lngRes = l_Info.m_lngGetMZEidtDrug(objPrincipal, p_strInhabitantCode, ref p_objGetRecordArr, "ZL");
            }
            return l_lngRes;
        }

        /// <summary>
        /// Deletes by sequence ID alone, so the code must match the type the record was added
        /// under. A wrong code sends the ID to another type's delete.
        /// </summary>
        internal long m_lngDelEidtUsage(int intType, long p_lngSeqID)
        {
            long l_lngRes = 0;
            Inf_clsChrInBasServ l_Info = clsServiceProxyFactory.Create<Inf_clsChrInBasServ>();
            if (intType == 1)
            {
                l_lngRes = l_Info.m_lngDelGXYVisitRecordEidtDrug(objPrincipal, p_lngSeqID);
            }
            else if (intType == 2)
            {
                l_lngRes = l_Info.m_lngDelTNBVisitRecordEidtDrug(objPrincipal, p_lngSeqID);
            }
            else if (intType == 3)
            {
                l_lngRes = l_Info.m_lngDelGXBVisitRecordEidtDrug(objPrincipal, p_lngSeqID);
            }
            else if (intType == 4)
            {
                l_lngRes = l_Info.m_lngDelZLVisitRecordEidtDrug(objPrincipal, p_lngSeqID);
            }
            else if (intType == 5)
            {
                l_lngRes = l_Info.m_lngDelNCZVisitRecordEidtDrug(objPrincipal, p_lngSeqID);
            }

            return l_lngRes;
        }

        
      /// <summary>
      /// 获取药品表药品信息
      /// </summary>
      /// <param name="intIsCheaseMedicine"></param>
      /// <param name="intIsChlorpromazine"></param>
      /// <param name="p_strChecked">查询条件</param>
      /// <param name="p_dtResult"></param>
      /// <returns></returns>
        internal long m_lngGetMedicine(int intIsCheaseMedicine, int intIsChlorpromazine, string p_strChecked, out DataTable p_dtResult)
        {
            // The two int flags and the condition string go to the service unchanged; the service
            // decides how they filter the medicine table.
            long l_lngRes = 0;
            Inf_clsPublicRecordServ l_Info = clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            l_lngRes = l_Info.m_lngGetMedicineInfo(objPrincipal, intIsCheaseMedicine, intIsChlorpromazine, p_strChecked, out p_dtResult);
            return l_lngRes;
        }

        /// <summary>
        /// 【获取药品用法】
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngGetUsage(out DataTable p_dtResult)
        {
            long l_lngRes = 0;
            Inf_clsPublicRecordServ l_Info = clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            // Usages are scoped by the global hjalriria ID, which must be loaded before this is
            // called.
            l_lngRes = l_Info.m_lngGetUsage(objPrincipal, out p_dtResult,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return l_lngRes;
        }
        /// <summary>
        /// 【获取药品用药频次】
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngGetFrequency(out DataTable p_dtResult)
        {
            long l_lngRes = 0;
            Inf_clsPublicRecordServ l_Info = clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            // Unlike m_lngGetUsage, no hjalriria ID is passed here.
            l_lngRes = l_Info.m_lngGetFrequency(objPrincipal, out p_dtResult);
           
            return l_lngRes;
        }
        /// <summary>
        /// 获取所有高血压用药记录
        /// </summary>
        /// <param name="p_strINHABITANTCODE_CHR"></param>
        /// <param name="p_objVisitRecordDrugVOArr"></param>
        /// <returns></returns>
        internal long m_lngGetAllGXYVisitRecordDrug(string p_strINHABITANTCODE_CHR, out clsVisitRecordDrugVO[] p_objVisitRecordDrugVOArr)
        {
            // Unlike m_lngGetEditDrugUsage, this fetches all GXY records for an inhabitant with no
            // drug sequence filter, and returns them through out rather than ref.
            long l_lngRes = 0;
            Inf_clsChrInBasServ l_Info = clsServiceProxyFactory.Create<Inf_clsChrInBasServ>();
            l_lngRes = l_Info.m_lngGetAllGXYVisitRecordDrug(objPrincipal, p_strINHABITANTCODE_CHR, out  p_objVisitRecordDrugVOArr);
            return l_lngRes;
        }

        /// <summary>
        /// 获取所有糖尿病用药记录
        /// </summary>
        /// <param name="p_strINHABITANTCODE_CHR"></param>
        /// <param name="p_objVisitRecordDrugVOArr"></param>
        /// <returns></returns>
        internal long m_lngGetAllTNBVisitRecordDrug(string p_strINHABITANTCODE_CHR, out clsVisitRecordDrugVO[] p_objVisitRecordDrugVOArr)
        {
            // This is the TNB counterpart of the method above. Both call Inf_clsChrInBasServ
            // directly rather than going through the intType dispatch.
            long l_lngRes = 0;
            Inf_clsChrInBasServ l_Info = clsServiceProxyFactory.Create<Inf_clsChrInBasServ>();
            l_lngRes = l_Info.m_lngGetAllTNBVisitRecordDrug(objPrincipal, p_strINHABITANTCODE_CHR, out  p_objVisitRecordDrugVOArr);
            return l_lngRes;
        }
    }
}
