/*
 * Gathers the lookups behind an integrated inhabitant search: chronic and dictionary lists from
 * the public record service, medicine usage ids, and the main paged search with its totals from
 * the inhabitant record services. Three service contracts are used, Inf_clsPublicRecordServ,
 * Inf_clsInhabitantRecordsSVC and Inf_clsInhabitantRecordServ, and each method gets a fresh proxy
 * from clsServiceProxyFactory on every call. All calls pass the inherited objPrincipal, and
 * results come back through out or ref parameters, with the service's long result returned as is.
 */
using jalmeDor.Base.Gui;
using System;
using System.Collections;
using jalmeDor.Base.ValueObject;
using System.Data;
using CommunityModule_HealthRecordSVC_IWcf;

namespace jalmeDor.CommunityModule
{
    public class clsDcl_InhabitantIntegratedSelect : clsDomainController_Base
    {
        internal long m_lngGetChronic(out DataTable p_dtbSource)
        {
            long lngRes = 0;
            CommunitySystem_ServIWcf.Inf_clsPublicRecordServ objClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsPublicRecordServ>();
            // The constant 113 is passed to the service as is; this method gives callers no way to
            // choose another value.
            lngRes = objClass.m_lngGetChronicInfo(objPrincipal, 113, out p_dtbSource);
            return lngRes;
        }

        internal long m_lngGetMedicineUseStyle(string p_strMedicineUseName, ref string p_strMedicineUseId)
        {
            long lngRes = 0;
            Inf_clsInhabitantRecordsSVC objClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordsSVC>();
            // p_strMedicineUseId is ref, so the caller's current value goes out to the service and
            // whatever the service writes back replaces it.
            lngRes = objClass.m_lngGetMedicineUseStyle(objPrincipal, p_strMedicineUseName, ref p_strMedicineUseId);
            return lngRes;
        }

        internal void m_lngSelectInhabitantRecords(ref DataTable p_dtbInhabitantRecord, string p_strSQL)
        {
            Inf_clsInhabitantRecordsSVC objClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordsSVC>();
            // The p_strSQL string and the table go to the records service; the table is ref, so
            // the service may fill or replace the one passed in.
            objClass.m_lngSelectInhabitantRecords(objPrincipal, p_strSQL, ref p_dtbInhabitantRecord);
        }


        /// <summary>
        /// 获取符合条件记录的集合_接口,逻辑层
        /// </summary>
        /// <param name="p_strConfigSQL">动态生成的SQL查询语句，去除其中的Where子句</param>
        /// <param name="p_objRecordArr">返回记录数组</param>
        /// <param name="p_dtbResult">返回分页结果表</param>
        /// <param name="p_intTotal">返回查询总记录数</param>
        /// <param name="p_intMoveOut">移出总数</param>
        /// <param name="p_intDeath">死亡总数</param>
        /// <returns>操作是否成功</returns>
        internal long m_lngInhabitantIntegrateSelect(string p_strConfigSQL, string p_strCondition, ArrayList p_arlParamList, out jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO[] p_objRecordArr, out DataTable p_dtbResult, out int p_intTotal, out int p_intMoveOut, out int p_intDeath, string p_strChronicSqlTable, string p_strChronicCondition)
        {
            Inf_clsInhabitantRecordServ objClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            // Every argument, including the parameter list and the chronic table and condition
            // strings, is forwarded to the service, which fills the record array, the paged table
            // and the three counts.
            return objClass.m_lngInhabitantIntegrateSelect(objPrincipal, p_strConfigSQL, p_strCondition, p_arlParamList, out p_objRecordArr, out p_dtbResult, out p_intTotal, out p_intMoveOut, out p_intDeath,p_strChronicSqlTable,p_strChronicCondition);
        }

        internal long m_lngGetSpecifyInhabitantByCode(string p_strInhabitantCode, out jalmeDor.CommunitySystemVO.clsInhabitantBaseInfo_VO p_objRecord)
        {
            Inf_clsInhabitantRecordServ objClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return objClass.m_lngGetSpecifyInhabitantByCode(objPrincipal, p_strInhabitantCode, out p_objRecord);
        }

        internal long m_lngGetSpecifyInhabitantByCodeIncludeDeath(string p_strInhabitantCode, out jalmeDor.CommunitySystemVO.clsInhabitantBaseInfo_VO p_objRecord)
        {
            Inf_clsInhabitantRecordServ objClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            // Same lookup as m_lngGetSpecifyInhabitantByCode, but through the service's
            // IncludeDeath variant.
            return objClass.m_lngGetSpecifyInhabitantByCodeIncludeDeath(objPrincipal, p_strInhabitantCode, out p_objRecord);
        }


        /// <summary>
        /// 获得居民健康档案的某个特定结构表中的结构
        /// </summary>
        /// <param name="p_strTableName">结构表名</param>
        /// <param name="p_objResult">该结构表内容</param>
        /// <returns>操作是否成功</returns>
        internal long m_lngGetTableColumn(string p_strTableName, out DataTable p_objResult)
        {
            Inf_clsInhabitantRecordServ objClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            // Forwards to the service method m_lngGetTabelName; the names differ, but the table
            // name and result pass straight through.
            return objClass.m_lngGetTabelName(objPrincipal, p_strTableName, out p_objResult);
        }
        /// <summary>
        /// 档案合并：根据选中母亲ID获取母亲的健康档案
        /// </summary>
        /// <param name="p_strInhabitantID"></param>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        internal long m_lngGetInhabitantInfo(string p_strInhabitantID, out jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO p_objRecord)
        {
            Inf_clsInhabitantRecordServ objClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            // Calls the service's m_lngGetInhabitantRecord2 rather than a method of this method's
            // own name.
            return objClass.m_lngGetInhabitantRecord2(objPrincipal, p_strInhabitantID, out p_objRecord);
        }

        /// <summary>
        /// 按照指定数据集字典【一次性获得字符结果集】
        /// </summary>
        /// <param name="p_intKindArr">不带条件的先后顺序需和数组参数序列号统一</param>
        /// <param name="p_dtResult">反馈字典集</param>
        /// <returns>反馈大于零成功，否则失败</returns>
        internal long m_lngGetCSDictSet(System.Int32[] p_intKindArr,out System.Data.DataTable p_dtResult)
        {
            CommunitySystem_ServIWcf.Inf_clsPublicRecordServ objClass = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsPublicRecordServ>();
            // Besides the kind array, the service receives m_strHJALRIRIAID_CHR read from the
            // global clsGlobalValueTool.m_OblGlobalHjalriria at call time, so that global must be
            // set before this runs or the read throws.
            return  objClass.m_lngGetDictInfo(objPrincipal,p_intKindArr,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
        }
    }
}
