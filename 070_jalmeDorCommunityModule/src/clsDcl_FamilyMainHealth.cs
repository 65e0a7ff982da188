/*
 * Backs the family main health problem editor. ICD lookups narrow down from main types, to
 * sections within a type, to diseases matched by name within a type. The main health rows of a
 * family are read, inserted, updated and deleted by seq id. ICD lookups use the inhabitant record
 * service, row edits use the family record service, and the common disease list uses the public
 * record service. Each call opens a fresh proxy and returns its long result unchanged.
 */
using System.Data;
using System.IO;
using jalmeDor.Base.ObjectGenerator;
using CommunityModule_HealthRecordSVC_IWcf;
using CommunitySystem_ServIWcf;
using jalmeDor.CommunitySystemVO;
namespace jalmeDor.CommunityModule
{
	/// <summary>
	/// clsDcl_FamilyMainHealth 。
	/// </summary>
	internal class clsDcl_FamilyMainHealth : jalmeDor.Base.Gui.clsDomainController_Base
	{
		#region 获取ICD基本信息类型
		internal long m_lngGetICDMainType(out System.Data.DataTable p_dtResult)
		{
			Inf_clsInhabitantRecordServ objService=clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return objService.m_lngGetICDMainType(objPrincipal,out p_dtResult);
		}
		#endregion
		#region 获取ICD基本信息类型章节号
		internal long m_lngGetICDSectionType(string p_strType,out System.Data.DataTable p_dtResult)
		{
			Inf_clsInhabitantRecordServ objService=clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            // p_strType selects the main type whose sections are returned; its values come from
            // the list that m_lngGetICDMainType returns.
            return objService.m_lngGetICDSectionType(objPrincipal,p_strType,out p_dtResult);
		}
		#endregion
		#region 根据疾病名称获取ICD基本信息
		internal long m_lngGetICDByName(string p_strType,string p_strDeseaseName,out System.Data.DataTable p_dtResult)
		{
			Inf_clsInhabitantRecordServ objService=clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            // The name search runs within p_strType, and both strings go to the service unchanged.
            return objService.m_lngGetICDByName(objPrincipal,p_strType,p_strDeseaseName,out p_dtResult);
		}
		#endregion

		#region 获取主要健康问题
		internal long m_lngGetFamilyMainHealth(string p_strFamilyCode, out clsFamilyMainHealth_VO[] p_objRecordArr)
		{
			Inf_clsFamilyRecordServ objService=clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
			return objService.m_lngGetFamilysMainHealth(objPrincipal,p_strFamilyCode,out p_objRecordArr);
		}
		#endregion
		#region 插入家庭主要健康问题
		internal long m_lngInsertFamilyMainHealth(clsFamilyMainHealth_VO p_objRecord,out long p_lngSeqId)
		{
			Inf_clsFamilyRecordServ objService=clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
			// The new row's seq id comes back through p_lngSeqId. That id is what
			// m_lngDelFamilyMainHealth takes.
			return objService.m_lngInsertFamilyMainHealth(objPrincipal,p_objRecord,out p_lngSeqId);
		}
		#endregion
		#region 更新家庭主要健康问题
		internal long m_lngUpdateFamilyMainHealth(clsFamilyMainHealth_VO p_objRecord)
		{
			Inf_clsFamilyRecordServ objService=clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
			// The update sends the whole VO and gets no id back.
			return objService.m_lngUpdateFamilyMainHealth(objPrincipal,p_objRecord);
		}
		#endregion
		#region 删除家庭主要健康问题
		internal long m_lngDelFamilyMainHealth(long p_lngSeqId)
		{
			Inf_clsFamilyRecordServ objService=clsServiceProxyFactory.Create<Inf_clsFamilyRecordServ>();
			return objService.m_lngDelFamilyMainHealth(objPrincipal,p_lngSeqId);
		}
		#endregion
        
        #region 获取常见病类型
        public long m_lngGetICPC(out DataTable p_dtResult)
        {
            Inf_clsPublicRecordServ objService = clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            // Public, unlike the other methods in this class. It wraps the service's
            // m_lngGetICDandName and passes only the principal.
            return objService.m_lngGetICDandName(objPrincipal,out p_dtResult);
        }
        #endregion
	}
}
