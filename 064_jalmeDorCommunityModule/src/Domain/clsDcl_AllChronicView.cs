using System;
using System.Data;
using jalmeDor;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;
using CommunityModule_ChronicDiseasesServer_IWcf;
using CommunitySystem_ServIWcf;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
namespace jalmeDor.CommunityModule.Domain
{
   /// <summary>
   /// Thin wrappers over the WCF services; each call creates a fresh proxy and returns the
   /// service's result code unchanged.
   /// </summary>
   internal class clsDcl_AllChronicView:jalmeDor.Base.Gui.clsDomainController_Base
    {
       /// <summary>
       /// 获取所有慢病列表
       /// </summary>
       internal long m_lngGetAllChronic(out DataTable p_dataTable, string strDictType)
       {
           // The caller picks the dictionary type code that decides which chronic disease the list
           // holds.
           Inf_clsChronicDiseasescardserv p_iwcf = clsServiceProxyFactory.Create<Inf_clsChronicDiseasescardserv>();
           return p_iwcf.m_lngGetAllChronic(objPrincipal,out p_dataTable, strDictType);
       }
       /// <summary>
       /// 获取慢性病基本信息
       /// </summary>
       internal long m_lngGetInhBaseInfoById(string p_strPatientID, out clsChrInBasInfo p_objRecord)
       {
           Inf_clsChrInBasServ p_iwcf = clsServiceProxyFactory.Create<Inf_clsChrInBasServ>();
           return p_iwcf.m_lngGetInhBaseInfoByID(objPrincipal, p_strPatientID, out p_objRecord);
       }
       /// <summary>
       /// 建档人下拉菜单内容(所有社区医生和护士)
       /// </summary>
       internal long m_lngGetEmployee(out DataTable p_dtbSource)
       {
           long lngRes = 0;
           // Staff are filtered by the current hjalriria ID only; no principal is passed with this
           // call.
           Inf_clsPublicRecordServ wcfi = clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
           lngRes = wcfi.m_lngGetAllEmp(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
           return lngRes;
       }

       /// <summary>
       /// 向(数据字典)数据库取职业,文化信息
       /// </summary>
       internal long m_lngGetDictInfo(Int32[] p_intKindArr, out DataTable p_dtResult)
       {
           Inf_clsPublicRecordServ p_iwcf = clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
           // Dictionary rows come back for every kind in the array, scoped to the current
           // hjalriria.
           return p_iwcf.m_lngGetDictInfo(objPrincipal, p_intKindArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
       }

    }
}
