/*
 * Wraps the community record, community detail, dictionary and public-record services for the
 * community screens. Each method builds a fresh proxy with clsServiceProxyFactory.Create and
 * forwards its arguments together with the inherited objPrincipal. It then returns the service's
 * long result, and the service fills the out parameters. The class keeps no state of its own and
 * reuses no proxy between calls, so nothing here ties one call to another. Record methods handle
 * community base info, sanitation organs and sub-community codes. Detail methods handle the detail
 * table and its calculations, and the last two reach the dictionary and function-setting services.
 */
using System;
using System.Data;
using jalmeDor.CommunitySystemVO;
using CommunityModule_HealthRecordSVC_IWcf;

namespace jalmeDor.CommunityModule
{
    class clsDcl_CommunityRecords : jalmeDor.Base.Gui.clsDomainController_Base
    {

        /// <summary>
        /// Asks for the community records with no code filter, unlike m_lngGetCommunityRecord
        /// below, which asks for one record by its community code.
        /// </summary>
        internal long m_lngGetCommunityRecords(out jalmeDor.CommunitySystemVO.clsCommunityBaseInfo_VO[] p_objRecordArr)
        {
                       
            Inf_clsCommunityRecordServ pobjServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCommunityRecordServ>();     
            return pobjServ.m_lngGetCommunityRecord(objPrincipal, out p_objRecordArr);
        }


        /// <summary>
        /// Despite the plural name of its out parameter, this yields a single
        /// clsCommunityBaseInfo_VO selected by p_strCSCode.
        /// </summary>
        internal long m_lngGetCommunityRecord(string p_strCSCode, out jalmeDor.CommunitySystemVO.clsCommunityBaseInfo_VO p_objRecordArr)
        {

            Inf_clsCommunityRecordServ pobjServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCommunityRecordServ>();      
            return pobjServ.m_lngGetCommunityRecordByCode(objPrincipal, p_strCSCode, out p_objRecordArr);
        }

        /// <summary>
        ///显示数据库中群体档案监测主表数据
        /// </summary>
        /// <param name="p_dtbTable"></param>
        /// <returns></returns>
        internal long m_lngGetCommunityDetail(out DataTable p_dtbTable)
        {

            // The service method has the same name as the one used by the overload below, and the
            // out type picks which service overload runs; this one hands the rows back as a
            // DataTable.
            Inf_clsCommunityRecordServ pobjServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCommunityRecordServ>();        
            return pobjServ.m_lngGetCommunityDetail(objPrincipal, out p_dtbTable);
        }

        /// <summary>
        /// Callers choose between this and the DataTable overload only by the type of the variable
        /// they pass as out; declaring clsCommunityDetail_VO[] arr selects this one.
        /// </summary>
        internal long m_lngGetCommunityDetail(out clsCommunityDetail_VO[] p_objArrCommunityDetail)
        {

            Inf_clsCommunityRecordServ pobjServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCommunityRecordServ>();
            return pobjServ.m_lngGetCommunityDetail(objPrincipal, out p_objArrCommunityDetail);
        }


        /// <summary>
        /// 增加群体档案
        /// </summary>
        /// <param name="p_objRecord"></param>
        /// <param name="p_lngSeqId"></param>
        /// <returns></returns>
        internal long m_lngSaveCommunityRecord(clsCommunityBaseInfo_VO p_objRecord , out long p_lngSeqId, out string p_strCommunityCode)
        {
            // The insert yields two keys as out values from the service call: the numeric sequence
            // id in p_lngSeqId and the community code in p_strCommunityCode.
            Inf_clsCommunityRecordServ pobjServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCommunityRecordServ>();
                     
            return pobjServ.m_lngInSertCommunityRecord(objPrincipal, p_objRecord, out p_lngSeqId, out p_strCommunityCode);
             
               
        }
            
        /// <summary>
        /// 修改群体档案
        /// </summary>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        internal long m_lngUpdateCommunityRecord(clsCommunityBaseInfo_VO p_objRecord )
        {
            // No separate id is passed, so the row to change can only be identified from
            // p_objRecord or the principal.
            Inf_clsCommunityRecordServ pobjServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCommunityRecordServ>();
           
            return pobjServ.m_lngUpdateCommunityRecord(objPrincipal, p_objRecord);
             
                 

        }


        /// <summary>
        /// 删除群体监测中数据
        /// </summary>
        /// <param name="p_lngSeqId"></param>
        /// <returns></returns>
        internal long m_lngDelCommunityRecord(long p_lngSeqId)
        { 
            // Deletes by numeric sequence id, the same long type that m_lngSaveCommunityRecord
            // hands back in p_lngSeqId.
            Inf_clsCommunityRecordServ pobjServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCommunityRecordServ>();
            return pobjServ.m_lngDelCommunityRecord(objPrincipal, p_lngSeqId);
        }
     /// <summary>
        ///找卫生组织
        /// </summary>
        /// <param name="p_strCommunityCode"></param>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        internal long m_lngGetSanitationOrgan(string p_strCommunityCode,out clsSanitationOrgan_VO[] p_objRecordArr)
        {
            // Looks up sanitation organisations for one community code; the array comes straight
            // from the service.
            Inf_clsCommunityRecordServ pobjServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCommunityRecordServ>();
           
            return pobjServ.m_lngGetSanitationOrgan(objPrincipal, p_strCommunityCode, out p_objRecordArr);
        }

         /// <summary>
        ///群体检测汇总值
        /// </summary>
        /// <param name="p_dataTable"></param>
        /// <returns></returns>
        internal long m_lngGetTableCoummunityDetail(out DataTable p_dataTable)
        {
            // From here on most calls go to Inf_clsCommunityDetailServ, a different service from
            // the record methods above, though the proxy is built the same way.
            Inf_clsCommunityDetailServ pobjServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCommunityDetailServ>();
            
            return  pobjServ.m_lngGetTableCommunityDetail(objPrincipal, out p_dataTable);
        }

        /// <summary>
        /// 修改 Coummunity 检测表
        /// </summary>
        /// <param name="p_objVO"></param>
        /// <returns></returns>
        internal long m_lngUpdateCoummunityDetail(clsCommunityDetail_VO p_objVO)
        {
            Inf_clsCommunityDetailServ pobjServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCommunityDetailServ>();
                      
            return pobjServ.m_lngUpdateCommunityDetail(objPrincipal, p_objVO);
        }

        /// <summary>
        /// 新增 Coummunity 检测表
        /// </summary>
        /// <param name="p_objVO"></param>
        /// <param name="p_lngSeqid"></param>
        /// <returns></returns>
        internal long m_lngInsertCoummunityDetail(clsCommunityDetail_VO p_objVO, out long p_lngSeqid)
        {
            // Insert yields the new detail sequence id as a long, the type
            // m_lngDeleteCommunityDetail takes.
            Inf_clsCommunityDetailServ pobjServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCommunityDetailServ>();
            
            return pobjServ.m_lngInsertCommunityDetail(objPrincipal, p_objVO, out p_lngSeqid);
               
        }

        /// <summary>
        /// 删除 Coummunity 检测表为中心的信息
        /// </summary>
        /// <param name="p_lngSeqid"></param>
        /// <returns></returns>
        internal long m_lngDeleteCommunityDetail(long p_lngSeqid)
        {
            Inf_clsCommunityDetailServ pobjServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCommunityDetailServ>();
            return pobjServ.m_lngDeleteCommunityDetail(objPrincipal, p_lngSeqid);
        }

        /// <summary>
        /// 计算检测表
        /// </summary >
        /// <param name="p_dataTable"></param>
        /// <returns></returns>
        internal long m_lngCalculateCommunityDetail(out DataTable p_dataTable, string p_strCSCode)
        {
            // Three overloads share this name. This one and the int[] one differ only in the type
            // of their first out parameter, so the declared type of the caller's variable decides
            // whether rows or a count array come back. In both, p_strCSCode follows the out
            // parameter.
            Inf_clsCommunityDetailServ pobjServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCommunityDetailServ>();
                   
            return pobjServ.m_lngCalculateCommunityDetail(objPrincipal, out p_dataTable, p_strCSCode);


        }


        /// <summary>
        /// 计算检测表
        /// </summary >
        /// <param name="p_intCountArr"></param>
        /// <returns></returns>
        internal long m_lngCalculateCommunityDetail(out int[] p_intCountArr, string p_strCSCode)
        {
            // The count array is created and filled by the service; this method neither reads nor
            // sizes it.
            Inf_clsCommunityDetailServ pobjServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCommunityDetailServ>();
           
            return pobjServ.m_lngCalculateCommunityDetail(objPrincipal, out p_intCountArr, p_strCSCode);
        }

        /// <summary>
        /// 查看
        /// </summary>
        /// <param name="p_dataTable"></param>
        /// <param name="p_strCSCode"></param>
        /// <returns></returns>
        internal long m_lngCalculateCommunityDetailSub(out DataTable p_dataTable, string p_strCSCode)
        {
            // Takes the same arguments as the DataTable calculation overload but calls the
            // service's Sub variant.
            Inf_clsCommunityDetailServ pobjServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCommunityDetailServ>();
            return pobjServ.m_lngCalculateCommunityDetailSub(objPrincipal, out p_dataTable, p_strCSCode);
        }


        internal long m_lngCalculateCount(string p_strCSCode, int[] p_intTypeIdArr,
            DateTime[] p_dateTimeArr, out DataTable p_dataTable)
        {
            // The type-id and date arrays are forwarded exactly as the caller built them, along
            // with the community code.
            Inf_clsCommunityRecordServ pobjServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCommunityRecordServ>();
            
            return pobjServ.m_lngCalculateCount(objPrincipal, p_strCSCode, p_intTypeIdArr, p_dateTimeArr, out p_dataTable);
        }

        /// <summary>
        /// 保存统计值到CommunityDetail
        /// </summary>
        /// <param name="p_objValues"></param>
        /// <returns></returns>
        internal long m_lngSaveCountToCS(params object[][] p_objValues)
        {
            // Because of params, callers may pass each row as its own object[] argument.
            // m_lngSaveCountToCS(rowA, rowB) arrives as an array of length 2, and a call with no
            // arguments forwards an empty array.
            Inf_clsCommunityRecordServ pobjServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCommunityRecordServ>();
            

            return pobjServ.m_lngSaveCountToCS(objPrincipal, p_objValues);
        }

        /// <summary>
        /// 获取下属社区编码
        /// </summary>
        /// <param name="p_strCSCode">社区编码</param>
        /// <param name="p_strSubCSCodeArr">下属社区数组</param>
        /// <returns>错误码</returns>
        public long m_lngGetSubCSCode(string p_strCSCode, out string[] p_strSubCSCodeArr)
        {
            // Declared public, but the enclosing class has default internal access, so it is
            // reachable only within this assembly, like the other members.
            Inf_clsCommunityRecordServ pobjServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCommunityRecordServ>();
            

            return pobjServ.m_lngGetSubCSCode(objPrincipal, p_strCSCode, out p_strSubCSCodeArr);
        }

        internal long m_lngGetSeqidByDictCode(string[] p_strDictCodeArr, out int[] p_intSeqidArr)
        {
            // Goes to the dictionary service rather than the record service; the whole code array
            // is sent in one call, and p_intSeqidArr is filled by the service.
            CommunitySystem_DictServer_IWcf.Inf_clsCommunityDictSVC p_objDictsevice = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_DictServer_IWcf.Inf_clsCommunityDictSVC>();
                
          return  p_objDictsevice.m_lngGetSeqidByDictCode(objPrincipal, p_strDictCodeArr, out p_intSeqidArr);
        }

      


        internal long m_lngCalculateCommunityDetail(string p_strYear,string p_strCSCode, out DataTable p_dtbStatistics,long p_lngSetStatus )
        {
            // Year-based overload: the year as a string, the community code and the status value
            // are passed in the same order the service call lists them.
            Inf_clsCommunityDetailServ pobjServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCommunityDetailServ>();
            
            return pobjServ.m_lngCalculateCommunityDetail(objPrincipal, p_strYear, p_strCSCode, out p_dtbStatistics, p_lngSetStatus);

        }

        internal long m_lngGetSystemFunctionSettingOutStatus(out long p_intSetStatus, string p_chrSetID, string p_chrModuleID)
        {
            // Argument order here matches the service call, with the out status before the two
            // ids, unlike the same-named method in clsDcl_ConsultationRecord, which reorders them.
            CommunitySystem_ServIWcf.Inf_clsPublicRecordServ pobjServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsPublicRecordServ>();
           

            return pobjServ.m_lngGetSystemFunctionSettingOutStatus(objPrincipal, out p_intSetStatus, p_chrSetID, p_chrModuleID);
        }

    }
}
