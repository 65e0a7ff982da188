/*
 * Domain calls for the mental-illness patient screen. They load dictionary items and employees,
 * read, add, update and delete the patient's base information and visit records, delete drug-usage
 * rows, and read resident data and a system function setting. Each method creates a service proxy
 * per call and forwards objPrincipal with its arguments. The one exception is the employee lookup.
 * Each returns the service's long result, with data handed back through out or ref parameters.
 */
using CommunityModule_MentalIllnessSVCIWcf;
using jalmeDor;
using jalmeDor.CommunitySystemVO;
using CommunityModule_HealthRecordSVC_IWcf;
using CommunitySystem_ServIWcf;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.CommunityModule
{
	public class clsDcl_MentalIllnessInfoComplement : clsDomainController_Base
	{
		//获取字典项目
		internal long m_lngGetDictInfo(
						int[] p_intKindArr
						, out System.Data.DataTable p_dtResult)
		{
			Inf_clsPublicRecordServ objPublicRecord =
				clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
			// Dictionary items are limited to the kinds in p_intKindArr and to the current
			// hjalriria id.
			return objPublicRecord.m_lngGetDictInfo(objPrincipal, p_intKindArr,
				clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
				out p_dtResult);

		}
		//获取医生的名称
		internal long m_lngGetEmployee(out System.Data.DataTable p_dtbSource)
		{
			long lngRes;
			Inf_clsPublicRecordServ objPublicRecord =
				clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
			// Unlike the other calls here, this service call is made without objPrincipal.
			// Employees are filtered by hjalriria id.
			lngRes = objPublicRecord.m_lngGetAllEmp(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
				out p_dtbSource);
			return lngRes;
		}

		//获取精神病患者基本信息内容
		internal long m_lngGetMentalIllnessInfoComplement(string p_strInhabitantCode,
			out clsMentalIllnessInfo_VO p_objResultVO)
		{
			long lngRes = 0;
			Inf_clsMentalIllnessInfoComplementServ objMentalIllnessInfoComplement =
				clsServiceProxyFactory.Create<Inf_clsMentalIllnessInfoComplementServ>();
			// This overload returns the record as a single VO through out. The overload below
			// fills a DataTable through ref.
			lngRes = objMentalIllnessInfoComplement.m_lngGetMentalIllnessInfoComplementRecorde(objPrincipal, p_strInhabitantCode,
				out p_objResultVO);
			return lngRes;
		}

		//获取精神病患者基本信息
		internal long m_lngGetMentalIllnessInfoComplement(string p_strInhabitantCode,
			ref System.Data.DataTable p_dtbResult)
		{
			long lngRes = 0;
			Inf_clsMentalIllnessInfoComplementServ objMentalIllnessInfoComplement =
				clsServiceProxyFactory.Create<Inf_clsMentalIllnessInfoComplementServ>();
			// The caller's DataTable is passed by ref, so the service may fill it or replace it.
			lngRes = objMentalIllnessInfoComplement.m_lngGetMentalIllnessInfoComplementRecorde(objPrincipal,
				p_strInhabitantCode, ref p_dtbResult);
			return lngRes;
		}

		//添加精神病患者基本信息
		internal long m_lngAddMentalIllnessInfoRecord(clsMentalIllnessInfo_VO p_objAddRecord)
		{
			long lngRes = 0;
			Inf_clsMentalIllnessInfoComplementServ m_inf_objData = clsServiceProxyFactory.Create<Inf_clsMentalIllnessInfoComplementServ>();
			lngRes = m_inf_objData.m_lngAddNewRecord(objPrincipal, p_objAddRecord);
			return lngRes;
		}

		//修改精神病患者基本信息
		internal long m_lngUpdateMentalIllnessInfoRecord(clsMentalIllnessInfo_VO p_objAddRecord)
		{
			long lngRes = 0;
			Inf_clsMentalIllnessInfoComplementServ m_inf_objData = clsServiceProxyFactory.Create<Inf_clsMentalIllnessInfoComplementServ>();
			lngRes = m_inf_objData.m_lngUpdateRecord(objPrincipal, p_objAddRecord);
			return lngRes;
		}

		//删除精神病患者基本信息
		internal long m_lngDeleteMentalIllnessInfoRecord(string p_strDeleteRecord)
		{
			long lngRes = 0;
			Inf_clsMentalIllnessInfoComplementServ m_inf_objData = clsServiceProxyFactory.Create<Inf_clsMentalIllnessInfoComplementServ>();
			// The record to delete is named by a string, not by a numeric sequence id as in the
			// visit-record delete.
			lngRes = m_inf_objData.m_lngDeleteRecord(objPrincipal, p_strDeleteRecord);
			return lngRes;
		}

		//获取精神病患者特别情况和应急
		internal long m_lngGetMentalIllnessVisitRecord(string p_strInhabitantCode, ref clsMentalIllVisitRecord_VO[] p_objVisitRecord)
		{
			long lngRes = 0;
			Inf_clsMentalIllnessInfoComplementServ m_inf_objData = clsServiceProxyFactory.Create<Inf_clsMentalIllnessInfoComplementServ>();
			// The ref array is handed on to the service, which replaces it with its result.
			lngRes = m_inf_objData.m_lngGetMentalIllnessVisitRecord(objPrincipal, p_strInhabitantCode, 
				ref p_objVisitRecord);
			return lngRes;
		}

		//添加精神病患者特别情况和应急
		internal long m_lngAddVisitRecord(clsMentalIllVisitRecord_VO p_objAddVisitRecord, out long p_intSeqid)
		{
			long lngRes = 0;
			Inf_clsMentalIllnessInfoComplementServ m_inf_objData = clsServiceProxyFactory.Create<Inf_clsMentalIllnessInfoComplementServ>();
			// The id of the new visit record comes back through p_intSeqid.
			lngRes = m_inf_objData.m_lngAddVisitRecord(objPrincipal, p_objAddVisitRecord, out p_intSeqid);
			return lngRes;
		}

		//修改精神病患者特别情况和应急
		internal long m_lngUpdateVisitRecord(clsMentalIllVisitRecord_VO p_objUpdateVisitRecord,
			long p_lngseqid)
		{
			long lngRes = 0;
			Inf_clsMentalIllnessInfoComplementServ m_inf_objData =
				clsServiceProxyFactory.Create<Inf_clsMentalIllnessInfoComplementServ>();
			// The record's sequence id is passed apart from the VO, so the service is told which
			// row to overwrite.
			lngRes = m_inf_objData.m_lngUpdateVisitRecord(objPrincipal, p_objUpdateVisitRecord, p_lngseqid);
			return lngRes;
		}

		//删除精神病患者特别情况和应急
		internal long m_lngDeleteVisitRecord(long p_lngDeleteVisitRecord)
		{
			long lngRes = 0;
			Inf_clsMentalIllnessInfoComplementServ m_inf_objData = clsServiceProxyFactory.Create<Inf_clsMentalIllnessInfoComplementServ>();
			lngRes = m_inf_objData.m_lngDeleteVisitRecord(objPrincipal, p_lngDeleteVisitRecord);
			return lngRes;
		}

        //删除编辑用药
        internal long m_lngDelEidtUsage(long p_lngSeqID)
        {
            long lngRes = 0;
            Inf_clsMentalIllnessInfoComplementServ objRecord = clsServiceProxyFactory.Create<Inf_clsMentalIllnessInfoComplementServ>();
            // Same drug-usage delete as in clsDcl_EditDrugUsage, through the same service method.
            lngRes = objRecord.m_lngDelEidtUsage(objPrincipal, p_lngSeqID);
            return lngRes;
        }

		// 从居民表取居民资料
		internal long m_lngGetInhabitantInfo(string m_strInhabitantID, out clsInhabitantRecord_VO p_objRecord)
		{
			Inf_clsInhabitantRecordServ objRecord =
			clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
			// Reads the resident record by id; the result comes back through the out VO.
			return objRecord.m_lngGetInhabitantRecord(objPrincipal, m_strInhabitantID, out p_objRecord);
		}

		internal long m_lngGetSystemFunctionSettingOutStatus(string p_strID1, string p_strID2, out long p_lngValue)
		{
			Inf_clsPublicRecordServ objPublicRecordService = clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
			// The service takes the out value before the two ids, the reverse of this method's
			// parameter order.
			return objPublicRecordService.m_lngGetSystemFunctionSettingOutStatus(objPrincipal, out  p_lngValue, p_strID1, p_strID2);
		}

	}
}
