/*
 * Domain calls used by the emergency-treatment drug editor. They cover medicine and usage
 * combo-box data, plus add, update, load and delete for drug rows of emergency treatment records.
 * Each call creates its own proxy and passes objPrincipal from the base class. Reads of drug rows
 * go through the ljSelectServ service, and all writes go through the ljModifyServ service. Each
 * method returns the service's long result unchanged, with data handed back through out or ref
 * parameters.
 */
using System.Data;
using jalmeDor;
using CommunityModule_MentalIllnessSVCIWcf;
using jalmeDor.CommunitySystemVO;
using CommunitySystem_ServIWcf;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.CommunityModule
{
	public class clsDcl_EditDrugUsage_lj : clsDomainController_Base
	{
		//获取药品下拉框

		internal long m_lngGetMedicine(
				int intIsCheaseMedicine,
				int intIsChlorpromazine,
				string p_strChecked
				, out DataTable p_dtResult)
		{
			long lngRes;
			Inf_clsPublicRecordServ objPublicRecord =
				clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            // Same medicine lookup as in clsDcl_EditDrugUsage; the flags and filter go through
            // unchanged.
            lngRes = objPublicRecord.m_lngGetMedicineInfo(objPrincipal, intIsCheaseMedicine, intIsChlorpromazine, 
                p_strChecked, out p_dtResult);
			return lngRes;
		}

        //获取用法下拉框
        internal long m_lngGetUsage( out DataTable p_dtResult)
        {
            long lngRes;
            Inf_clsPublicRecordServ objPublicRecord =
                clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            // The usage list is scoped to the current global hjalriria id.
            lngRes = objPublicRecord.m_lngGetUsage(objPrincipal, out p_dtResult,
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        //药物治疗细表添加
        internal long m_lngAddCureDrug(clsMentalIllEmeTreRecordLJ_Drug_VO p_objAddCureDrug,
            out long p_intSeqId)
        {
            long lngRes = 0;
            // The new row's id comes back through the service's out parameter and replaces this 0.
            p_intSeqId = 0;
            Inf_clsMentalIllnessInfoComplement_ljModifyServ objPublicRecord =
                clsServiceProxyFactory.Create<Inf_clsMentalIllnessInfoComplement_ljModifyServ>();
            lngRes = objPublicRecord.m_lngAddCureDrug(objPrincipal, p_objAddCureDrug, out p_intSeqId);
            return lngRes;
        }
        //药物治疗细表修改
        internal long m_lngModifyCureDrug(clsMentalIllEmeTreRecordLJ_Drug_VO p_objModifyCureDrug)
        {
            long lngRes = 0;
            Inf_clsMentalIllnessInfoComplement_ljModifyServ objPublicRecord =
                clsServiceProxyFactory.Create<Inf_clsMentalIllnessInfoComplement_ljModifyServ>();
            // The row to update is identified by data inside the VO; no separate id is passed.
            lngRes = objPublicRecord.m_lngUpdateCureDrug(objPrincipal, p_objModifyCureDrug);
            return lngRes;
        }

        //药物治疗细表获取
        internal long m_lngGetEmeTreRecordDrug(string p_strInhabitantCode, string p_strDrugSeqID,
            ref clsMentalIllEmeTreRecordLJ_Drug_VO[] p_objEmeTreRecordDrugArr)
        {
            long lngRes = 0;
            Inf_clsMentalIllnessInfoComplement_ljSelectServ m_inf_objData = clsServiceProxyFactory.Create<Inf_clsMentalIllnessInfoComplement_ljSelectServ>();
            // The ref array is handed on to the service, which replaces it with its result.
            lngRes = m_inf_objData.m_lngGetEmeTreRecordDrug(objPrincipal, p_strInhabitantCode, p_strDrugSeqID, 
                ref p_objEmeTreRecordDrugArr);
            return lngRes;
        }

        //删除药物治疗细表
        internal long m_lngDelDrugCure(long p_lngSeqID)
        {
            long lngRes = 0;
            Inf_clsMentalIllnessInfoComplement_ljModifyServ objPublicRecord =
                clsServiceProxyFactory.Create<Inf_clsMentalIllnessInfoComplement_ljModifyServ>();
            // Deletes by the drug row's own id. The controller treats a result greater than 0 as
            // success.
            lngRes = objPublicRecord.m_lngDelDrugCure(objPrincipal, p_lngSeqID);
            return lngRes;
        }


	}

}
