/*
 * Passes requests from the user interface for a set of mental-illness records, together with
 * dictionary, employee and inhabitant lookups, on to remote services, and hands each service's
 * long status code back unchanged. Every method gets a new proxy from
 * clsServiceProxyFactory.Create<T>(), makes one call and keeps nothing afterwards, so the methods
 * share no state except the inherited objPrincipal and the global hjalriria settings. Reads go
 * through the select service and are keyed by an inhabitant code. Writes go through the modify
 * service. The add methods for the follow-up record types return a sequence number through an out
 * parameter, and the matching update and delete methods take a long sequence number.
 */
using CommunityModule_MentalIllnessSVCIWcf;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Global.Info;
using CommunitySystem_ServIWcf;
using System.Data;
using jalmeDor.Base.Global.Data;
using CommunityModule_HealthRecordSVC_IWcf;

namespace jalmeDor.CommunityModule
{
   /// <summary>
   /// 专档控制工厂
   /// </summary>
    public class clsDcl_MentalIllnessInfoComplement_lj : clsDomainController_Base
   
    {
       #region 公共方法

       /// <summary>
       /// 取得字典通用方法
       /// </summary>
       /// <param name="p_intKindArr"></param>
       /// <returns></returns>
       internal long m_lngGetDictInfo(int[] p_intKindArr, out DataTable p_dtResult)
       {
           // The proxy is made again on every call and never cached. The kind array is passed on
           // unchanged, so what happens on a null or empty array is left to the service.
           Inf_clsPublicRecordServ objService = clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
           // The dictionary kinds are looked up for the hjalriria held in the global settings, so
           // the same kind array can return different rows when that hjalriria changes.
           return objService.m_lngGetDictInfo(objPrincipal, p_intKindArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
       }

       /// <summary>
       /// 得到医生列表
       /// </summary>
       /// <param name="p_dtbSource">机构医生列表</param>
       /// <returns>SQLReturn</returns>
       internal long m_lngGetEmployee(out DataTable p_dtbSource)
       {
           // The 0 is always overwritten by the service result before the return. If proxy
           // creation or the call throws, the exception reaches the caller because nothing here
           // catches it.
           long returnValue = 0;
           Inf_clsPublicRecordServ objService = clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();

           // Unlike the other calls here, this one sends no principal. The employee list is
           // selected only by the global hjalriria ID.
           returnValue = objService.m_lngGetAllEmp(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
           return returnValue;
       }
       #endregion
       //———————————————————————————————————————————————

       #region 精神病人辅助信息登记表

       /// <summary>
       /// 获取精神病人辅助信息登记表
       /// </summary>
       /// <param name="p_strInhabitantCode"></param>
       /// <param name="p_dtbResult"></param>
       /// <returns></returns>
       internal long m_lngGetMentalIllnessInfoComplement_lj(string p_strInhabitantCode, ref System.Data.DataTable p_dtbResult)
       {
           long returnValue = 0;
           // Reads for the registration form use the select service, while the add, update and
           // delete methods below use the modify service. This class does not cache or reuse
           // either proxy.
           Inf_clsMentalIllnessInfoComplement_ljSelectServ objService = clsServiceProxyFactory.Create<Inf_clsMentalIllnessInfoComplement_ljSelectServ>();
           // The caller's table is handed on by ref and replaced by what the service assigns; it
           // never merges into existing rows.
           returnValue = objService.m_lngGetMentalIllnessInfoComplementRecorde_lj(this.objPrincipal, p_strInhabitantCode, ref p_dtbResult);
           return returnValue;
       }


       /// <summary>
       /// 增加精神病人辅助信息登记表
       /// </summary>
       /// <param name="p_objAddRecord"></param>
       /// <returns></returns>
       internal long m_lngAddMentalIllnessInfoRecord_lj(clsMentalIllnessInfoLJ_VO p_objAddRecord)
       {
           long returnValue = 0;
           // The whole VO is sent in one call, and this add has no out parameter, so no new key
           // comes back to the caller from this method.
           Inf_clsMentalIllnessInfoComplement_ljModifyServ objService = clsServiceProxyFactory.Create<Inf_clsMentalIllnessInfoComplement_ljModifyServ>();
           returnValue = objService.m_lngAddNewRecord(this.objPrincipal, p_objAddRecord);
           return returnValue;
       }
       /// <summary>
       /// This update receives no separate key. The service gets only the principal and the VO, so
       /// whatever identifies the row to change has to be inside the VO.
       /// </summary>
       internal long m_lngUpdateMentalIllnessInfoRecord_lj(clsMentalIllnessInfoLJ_VO p_objUpdateRecord)
       {
           long returnValue = 0;
           Inf_clsMentalIllnessInfoComplement_ljModifyServ objService = clsServiceProxyFactory.Create<Inf_clsMentalIllnessInfoComplement_ljModifyServ>();
           returnValue = objService.m_lngUpdateRecord(this.objPrincipal, p_objUpdateRecord);
           return returnValue;
       }
       /// <summary>
       /// 删除精神病人辅助信息登记表
       /// </summary>
       /// <param name="p_strDeleteRecord"></param>
       /// <returns></returns>
       internal long m_lngDeleteMentalIllnessInfoRecord_lj(string p_strDeleteRecord)
       {
           // This delete is keyed by a string. The deletes for the visit, emergency,
           // social-function and drug records below take a long sequence number instead.
           long returnValue = 0;
           Inf_clsMentalIllnessInfoComplement_ljModifyServ objService = clsServiceProxyFactory.Create<Inf_clsMentalIllnessInfoComplement_ljModifyServ>();
           returnValue = objService.m_lngDeleteRecord(this.objPrincipal, p_strDeleteRecord);
           return returnValue;
       }

        #endregion

       //———————————————————————————————————————————————

        #region 精神病人随访记录表

       /// <summary>
       /// 获取精神病人随访登记表
       /// </summary>
       /// <param name="p_strInhabitantCode"></param>
       /// <param name="p_objVisitRecord"></param>
       /// <returns></returns>
       internal long m_lngGetMentalIllnessVisitRecord_lj(string p_strInhabitantCode, ref clsMentalIllVisitRecordLJ_VO[] p_objVisitRecord)
       {
           long returnValue = 0;
           // Visit records come back as a VO array rather than the DataTable used for the
           // registration form, so callers read the fields directly.
           Inf_clsMentalIllnessInfoComplement_ljSelectServ objService = clsServiceProxyFactory.Create<Inf_clsMentalIllnessInfoComplement_ljSelectServ>();
           // As with the details table, the incoming array is handed on by ref and replaced by the
           // service's result.
           returnValue = objService.m_lngGetMentalIllnessVisitRecord_lj(this.objPrincipal, p_strInhabitantCode, ref p_objVisitRecord);
           return returnValue;
       }

       /// <summary>
       /// 添加随访记录
       /// </summary>
       /// <param name="p_objAddVisitRecord"></param>
       /// <param name="p_intSeqid"></param>
       /// <returns></returns>
       internal long m_lngAddVisitRecord_lj(clsMentalIllVisitRecordLJ_VO p_objAddVisitRecord, out long p_intSeqid)
       {
           // The service fills p_intSeqid. It is declared long, like the other sequence outputs in
           // this class, and the status code is returned separately.
           long returnValue = 0;
           Inf_clsMentalIllnessInfoComplement_ljModifyServ objService = clsServiceProxyFactory.Create<Inf_clsMentalIllnessInfoComplement_ljModifyServ>();
           returnValue = objService.m_lngAddVisitRecord(this.objPrincipal, p_objAddVisitRecord, out p_intSeqid);
           return returnValue;
       }


       /// <summary>
       /// 更新随访登记表
       /// </summary>
       /// <param name="p_objUpdateVisitRecord"></param>
       /// <param name="p_lngseqid"></param>
       /// <returns></returns>
       internal long m_lngUpdateVisitRecord_lj(clsMentalIllVisitRecordLJ_VO p_objUpdateVisitRecord, long p_lngseqid)
       {
           // The sequence number travels apart from the VO, so the update is aimed at the row that
           // number names, not at any id the VO may hold.
           long returnValue = 0;
           Inf_clsMentalIllnessInfoComplement_ljModifyServ objService = clsServiceProxyFactory.Create<Inf_clsMentalIllnessInfoComplement_ljModifyServ>();
           returnValue = objService.m_lngUpdateVisitRecord(this.objPrincipal, p_objUpdateVisitRecord, p_lngseqid);
           return returnValue;
       }
       /// <summary>
       /// 删除随访的记录
       /// </summary>
       /// <param name="p_lngDeleteVisitRecord"></param>
       /// <returns></returns>
       internal long m_lngDeleteVisitRecord(long p_lngDeleteVisitRecord)
       {
           // Only the principal and the sequence number are sent. No inhabitant code goes with
           // this delete.
           long returnValue = 0;
           Inf_clsMentalIllnessInfoComplement_ljModifyServ objService = clsServiceProxyFactory.Create<Inf_clsMentalIllnessInfoComplement_ljModifyServ>();
           returnValue = objService.m_lngDeleteVisitRecord(this.objPrincipal, p_lngDeleteVisitRecord);
           return returnValue;
       }

       #endregion
       //———————————————————————————————————————————————

        #region 外来应急处理记录

       /// <summary>
       /// 添加应急记录
       /// </summary>
       /// <param name="p_objAddEmergencyTreatmentRecord"></param>
       /// <param name="p_lngSeqid"></param>
       /// <returns></returns>
       internal long m_lngAddEmergencyTreatmentRecord(clsMentalIllEmergencyTreatmentRecordLJ_VO p_objAddEmergencyTreatmentRecord, out long p_lngSeqid)
       {
           long returnValue = 0;
           // This follows the same pattern as the visit add: the VO goes to the modify service,
           // which fills the sequence number through the out parameter.
           Inf_clsMentalIllnessInfoComplement_ljModifyServ objService = clsServiceProxyFactory.Create<Inf_clsMentalIllnessInfoComplement_ljModifyServ>();
           returnValue = objService.m_lngAddEmergencyTreatmentRecord(this.objPrincipal, p_objAddEmergencyTreatmentRecord, out p_lngSeqid);
           return returnValue;
       }

       /// <summary>
       /// 更新应急记录
       /// </summary>
       /// <param name="p_objReatmentRecordVO"></param>
       /// <param name="p_lngSeqid"></param>
       /// <returns></returns>
       internal long m_lngUpdateEmergencyTreatmentRecord(clsMentalIllEmergencyTreatmentRecordLJ_VO p_objReatmentRecordVO, long p_lngSeqid)
       {
           long returnValue = 0;
           // As with the visit update, the VO and its sequence number are passed as separate
           // arguments.
           Inf_clsMentalIllnessInfoComplement_ljModifyServ objService = clsServiceProxyFactory.Create<Inf_clsMentalIllnessInfoComplement_ljModifyServ>();
           returnValue = objService.m_lngUpdateEmergencyTreatmentRecord(this.objPrincipal, p_objReatmentRecordVO, p_lngSeqid);
           return returnValue;
       }
       /// <summary>
       /// 删除应急登记记录
       /// </summary>
       /// <param name="p_lngDeleteEmeTreRecord"></param>
       /// <returns></returns>
       internal long m_lngDeleteEmergencyTreatmentRecord(long p_lngDeleteEmeTreRecord)
       {
           long returnValue = 0;
           // Only the long sequence number goes with the principal. The VO is not needed to
           // delete.
           Inf_clsMentalIllnessInfoComplement_ljModifyServ objService = clsServiceProxyFactory.Create<Inf_clsMentalIllnessInfoComplement_ljModifyServ>();
           returnValue = objService.m_lngDeleteEmergencyTreatmentRecord(this.objPrincipal, p_lngDeleteEmeTreRecord);
           return returnValue;
       }

       /// <summary>
       /// 获取应急登记的记录
       /// </summary>
       /// <param name="p_strInhabitantCode"></param>
       /// <param name="p_objEmeTreRecord"></param>
       /// <returns></returns>
       internal long m_lngGetMentalIllnessEmergencyTreatmentRecord(string p_strInhabitantCode, ref clsMentalIllEmergencyTreatmentRecordLJ_VO[] p_objEmeTreRecord)
       {
           long returnValue = 0;
           // The emergency records for one inhabitant code come back in the ref array from
           // m_lngGetMentalIllnessEmeTreRecord. The select call's name is shorter than this
           // wrapper's name.
           Inf_clsMentalIllnessInfoComplement_ljSelectServ objService = clsServiceProxyFactory.Create<Inf_clsMentalIllnessInfoComplement_ljSelectServ>();
           returnValue = objService.m_lngGetMentalIllnessEmeTreRecord(this.objPrincipal, p_strInhabitantCode, ref p_objEmeTreRecord);
           return returnValue;
       }
       #endregion
       //———————————————————————————————————————————————

        #region 精神病人回访社会功能评估记录表

        /// <summary>
        /// 精神病人回访
        /// </summary>
        /// <param name="p_objVisSocFunVO"></param>
        /// <param name="p_lngSeqId"></param>
        /// <returns></returns>
        internal long m_lngAddVisSocFunRecord(clsMentalIllVisSocFunLJ_VO p_objVisSocFunVO, out long p_lngSeqId)
        {
            long returnValue = 0;
            // The social-function follow-up add returns its sequence number through p_lngSeqId,
            // like the visit and emergency adds.
            Inf_clsMentalIllnessInfoComplement_ljModifyServ objService = clsServiceProxyFactory.Create<Inf_clsMentalIllnessInfoComplement_ljModifyServ>();
            returnValue = objService.m_lngAddVisSocFunRecord(this.objPrincipal, p_objVisSocFunVO, out p_lngSeqId);
            return returnValue;
        }


        /// <summary>
        /// 更新精神病人回访
        /// </summary>
        /// <param name="p_objVisSocFunVO"></param>
        /// <param name="p_lngSeqID"></param>
        /// <returns></returns>
        internal long m_lngUpdateVisSocFunRecord(clsMentalIllVisSocFunLJ_VO p_objVisSocFunVO, long p_lngSeqID)
        {
            long returnValue = 0;
            // p_lngSeqID is passed beside the VO, keeping the update signature used by the other
            // follow-up record types.
            Inf_clsMentalIllnessInfoComplement_ljModifyServ objService = clsServiceProxyFactory.Create<Inf_clsMentalIllnessInfoComplement_ljModifyServ>();
            returnValue = objService.m_lngUpdateVisSocFunRecord(this.objPrincipal, p_objVisSocFunVO, p_lngSeqID);
            return returnValue;
        }
        /// <summary>
        /// 删除精神病人回访
        /// </summary>
        /// <param name="p_lngSeqId"></param>
        /// <returns></returns>
        internal long m_lngDeleteVisSocFunRecord(long p_lngSeqId)
        {
            long returnValue = 0;
            // The social-function delete is keyed only by the sequence number.
            Inf_clsMentalIllnessInfoComplement_ljModifyServ objService = clsServiceProxyFactory.Create<Inf_clsMentalIllnessInfoComplement_ljModifyServ>();
            returnValue = objService.m_lngDeleteVisSocFunRecord(this.objPrincipal, p_lngSeqId);
            return returnValue;
        }
        /// <summary>
        /// 获取精神病人回访
        /// </summary>
        /// <param name="p_strInhabitantCode"></param>
        /// <param name="p_VisSocFun"></param>
        /// <returns></returns>
        internal long m_lngGetMentalIllnessVisSocFunRecord(string p_strInhabitantCode, ref clsMentalIllVisSocFunLJ_VO[] p_VisSocFun)
        {
            long returnValue = 0;
            // The social-function read is keyed by inhabitant code and fills p_VisSocFun by ref,
            // matching the visit and emergency reads.
            Inf_clsMentalIllnessInfoComplement_ljSelectServ objService = clsServiceProxyFactory.Create<Inf_clsMentalIllnessInfoComplement_ljSelectServ>();
            returnValue = objService.m_lngGetMentalIllnessVisSocFunRecord(this.objPrincipal, p_strInhabitantCode, ref p_VisSocFun);
            return returnValue;
        }

       /// <summary>
       /// Only a delete for drug treatment is exposed here. It sends a long sequence number to the
       /// modify service, and this class has no matching add, update or get for it.
       /// </summary>
       internal long m_lngDelDrugCure(long p_lngSeqID)
       {
           long returnValue = 0;
           Inf_clsMentalIllnessInfoComplement_ljModifyServ objService = clsServiceProxyFactory.Create<Inf_clsMentalIllnessInfoComplement_ljModifyServ>();
           returnValue = objService.m_lngDelDrugCure(this.objPrincipal, p_lngSeqID);
           return returnValue;
       }
       #endregion
       /// <summary>
       /// The inhabitant record comes from a separate record service, not from the mental-illness
       /// services. It is returned through an out VO together with the status code.
       /// </summary>
       internal long m_lngGetInhabitantInfo(string p_strInhabitantID,out clsInhabitantRecord_VO p_objRecord)
       {
           Inf_clsInhabitantRecordServ objService = clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
           // The service result is returned directly with no local variable, so the status code
           // and p_objRecord are exactly what the service produced.
           return objService.m_lngGetInhabitantRecord(objPrincipal, p_strInhabitantID,out p_objRecord);
       }
 
    }
}
