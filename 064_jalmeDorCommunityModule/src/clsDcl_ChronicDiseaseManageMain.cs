/*
 * Passes chronic disease management requests from the client to remote services. Each method asks
 * clsServiceProxyFactory for a new service proxy, hands it objPrincipal from the base class along
 * with its arguments, and returns the service's result code unchanged, with any data in out
 * parameters. No state is kept between calls and no call order is enforced, so choosing insert or
 * update, or deleting related records, is left to the caller. The HB methods all use
 * Inf_clsHighBloodServ for the main record, follow-up, SOAP and effect evaluation data; each
 * disease region further down uses its own service with one fixed kind code.
 */
using System.Data;
using System.Data.SqlClient;

using jalmeDor;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// No fields are declared; the only shared value is objPrincipal, which every method reads from
    /// the base class.
    /// </summary>
    public class clsDcl_ChronicDiseaseManageMain : jalmeDor.Base.Gui.clsDomainController_Base
    {
        #region 基础信息
        /// <summary>
        /// 基础信息的档案分类
        /// </summary>
        internal long m_lngGetHBRecordDict(string[] p_strKindArr, out DataTable p_dtResult)
        {
            // A new proxy is created on every call, as in each method of this class; nothing is
            // cached between calls.
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsHighBloodServ p_objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsHighBloodServ>();

            // Unlike the disease-specific dictionary methods further down, the kind codes come
            // from the caller, so several kinds can be asked for in one call.
            long p_lngRes = p_objService.m_lngGetHBRecordDict(objPrincipal, p_strKindArr, out p_dtResult);

            return p_lngRes;
        }

        /// <summary>
        /// 获得随访信息
        /// </summary>  
        internal long m_lngGetHBRecordFlow(string p_strId, out DataTable p_dtResult)
        {
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsHighBloodServ p_objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsHighBloodServ>();

            // p_strId is passed through without checks; an empty or unknown ID is left to the
            // service to handle.
            long p_lngRes = p_objService.m_lngGetHBRecordFlow(objPrincipal,p_strId, out p_dtResult);

            return p_lngRes;
        }

        /// <summary>
        /// 获得SOAP信息
        /// </summary>
        internal long m_lngGetHBRecordSOAP(string p_strId, out DataTable p_dtResult)
        {
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsHighBloodServ p_objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsHighBloodServ>();
            // The extra argument is the constant 1, so callers of this wrapper cannot ask for SOAP
            // rows with any other value of that argument.
            long p_lngRes = p_objService.m_lngGetHBRecordSOAP(objPrincipal,p_strId, 1, out p_dtResult);

            return p_lngRes;
        }

        /// <summary>
        /// 获得慢病管理主表信息
        /// </summary>
        internal long m_lngGetHBMainRecord(string p_strId, out clsHBMainRecord_VO p_objResult)
        {
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsHighBloodServ p_objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsHighBloodServ>();
            // The main record comes back as a single object, while effect evaluations below come
            // back as an array.
            long p_lngRes = p_objService.m_lngGetHBMainRecord(objPrincipal,p_strId, out p_objResult);

            return p_lngRes;
        }

        /// <summary>
        /// 获得效果评估信息
        /// </summary>
        internal long m_lngGetHBEffecteValuate(string p_strId, out clsHBEffecteValuate_VO[] p_objResultArr)
        {
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsHighBloodServ p_objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsHighBloodServ>();

            // The array may hold several evaluations for one ID; its length and null handling are
            // decided by the service.
            long p_lngRes = p_objService.m_lngGetHBEffecteValuate(objPrincipal,p_strId, out p_objResultArr);

            return p_lngRes;
        }

        /// <summary>
        /// 插入慢病管理主表
        /// </summary>
        internal long m_lngHBSaveRecord(clsHBMainRecord_VO p_objRecord)
        {
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsHighBloodServ p_objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsHighBloodServ>();
            // Although named Save, this calls the service's insert; updating an existing main
            // record goes through m_lngHBUpdateRecord, and the caller decides which applies.
            long p_lngRes = p_objService.m_lngHBInsertRecord(objPrincipal, p_objRecord);

            return p_lngRes;
        }

        /// <summary>
        /// 更新慢病管理主表
        /// </summary>
        internal long m_lngHBUpdateRecord(clsHBMainRecord_VO p_objRecord)
        {
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsHighBloodServ p_objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsHighBloodServ>();
            // The whole VO is sent; which of its fields pick the row to update is decided by the
            // service.
            long p_lngRes = p_objService.m_lngHBUpdateRecord(objPrincipal, p_objRecord);

            return p_lngRes;
        }
        #endregion

        #region 随访信息
        /// <summary>
        /// 插入随访信息表
        /// </summary>
        internal long m_lngHBSaveFlowRecord(clsHBRecordFlow_VO p_objRecord)
        {
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsHighBloodServ p_objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsHighBloodServ>();
            // The same insert and update split as the main record: this always calls the insert
            // operation for follow-up rows.
            long p_lngRes = p_objService.m_lngHBInsertFlowRecord(objPrincipal, p_objRecord);

            return p_lngRes;
        }

        /// <summary>
        /// 更新随访信息表
        /// </summary>
        internal long m_lngHBUpdateFlowRecord(clsHBRecordFlow_VO p_objRecord)
        {
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsHighBloodServ p_objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsHighBloodServ>();
            long p_lngRes = p_objService.m_lngHBUpdateFlowRecord(objPrincipal, p_objRecord);

            return p_lngRes;
        }
        #endregion

        #region SOAP信息
        /// <summary>
        /// 插入SOAP信息表
        /// </summary>
        internal long m_lngHBSaveSOAP(clsHBRecordSOAP_VO p_objRecord)
        {
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsHighBloodServ p_objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsHighBloodServ>();
            // SOAP rows are inserted and updated through separate service calls; nothing here
            // checks whether the row already exists.
            long p_lngRes = p_objService.m_lngHBInsertSOAP(objPrincipal, p_objRecord);

            return p_lngRes;
        }

        /// <summary>
        /// 更新SOAP信息表
        /// </summary>
        internal long m_lngHBUpdateSOAP(clsHBRecordSOAP_VO p_objRecord)
        {
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsHighBloodServ p_objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsHighBloodServ>();
            long p_lngRes = p_objService.m_lngHBUpdateSOAP(objPrincipal, p_objRecord);

            return p_lngRes;
        }
        #endregion

        #region 效果评估信息
        /// <summary>
        /// 插入效果评估信息表
        /// </summary>
        internal long m_lngHBSaveEffecteValuate(clsHBEffecteValuate_VO p_objRecord)
        {
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsHighBloodServ p_objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsHighBloodServ>();
            // Inserts one evaluation per call; saving several means calling this once per object.
            long p_lngRes = p_objService.m_lngHBInsertEffecteValuate(objPrincipal, p_objRecord);

            return p_lngRes;
        }

        /// <summary>
        /// 更新效果评估信息表
        /// </summary>
        internal long m_lngHBUpdateEffecteValuate(clsHBEffecteValuate_VO p_objRecord)
        {
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsHighBloodServ p_objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsHighBloodServ>();
            long p_lngRes = p_objService.m_lngHBUpdateEffecteValuate(objPrincipal, p_objRecord);

            return p_lngRes;
        }
        #endregion

        #region 删除：随访/SOAP/效果评估/基础信息
        /// <summary>
        /// 删除随访信息
        /// </summary>
        internal long m_lngHBDelFlowRecord(string p_strId, string p_strRecordDat)
        {
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsHighBloodServ p_objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsHighBloodServ>();
            // Each delete passes an ID and a record date string unchanged; nothing is parsed here,
            // so the caller must supply the date in the form the service expects.
            long p_lngRes = p_objService.m_lngHBDelRecordFlow(objPrincipal, p_strId, p_strRecordDat);

            return p_lngRes;
        }

        /// <summary>
        /// 删除SOAP信息
        /// </summary>
        internal long m_lngHBDelSoapRecord(string p_strId, string p_strRecordDat)
        {
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsHighBloodServ p_objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsHighBloodServ>();
            long p_lngRes = p_objService.m_lngHBDelRecordSOAP(objPrincipal, p_strId, p_strRecordDat);

            return p_lngRes;
        }

        /// <summary>
        /// 删除效果评估信息
        /// </summary>
        internal long m_lngHBDelGradedRecord(string p_strId, string p_strRecordDat)
        {
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsHighBloodServ p_objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsHighBloodServ>();
            long p_lngRes = p_objService.m_lngHBDelRecordEffecteValuate(objPrincipal, p_strId, p_strRecordDat);

            return p_lngRes;
        }

        /// <summary>
        /// 删除基础信息
        /// </summary>
        internal long m_lngHBDelRecords(string p_strId, string p_strRecordDat)
        {
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsHighBloodServ p_objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsHighBloodServ>();
            // Deleting the main record is a separate call; nothing here also removes the
            // follow-up, SOAP or evaluation rows for the same ID.
            long p_lngRes = p_objService.m_lngHBDelRecord(objPrincipal, p_strId, p_strRecordDat);

            return p_lngRes;
        }
        #endregion

        #region 糖尿病
        /// <summary>
        /// 基础信息的档案分类
        /// </summary>
        internal long m_lngGetDiaRecordDict(out DataTable p_dtResult)
        {
            // The kind code is fixed here rather than taken from the caller, unlike
            // m_lngGetHBRecordDict; it sits in a one-element array because the service takes an
            // array.
            string[] p_strKindArr = new string[] { "0000000091" };
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsDiabetesServ p_objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsDiabetesServ>();

            long p_lngRes = p_objService.m_lngGetDiaRecordDict(objPrincipal,p_strKindArr, out p_dtResult);

            return p_lngRes;
        }
        #endregion

        #region 脑卒中
        /// <summary>
        /// 基础信息的档案分类
        /// </summary>
        internal long m_lngGetCerRecordDict(out DataTable p_dtResult)
        {
            string[] p_strKindArr = new string[] { "0000000092" };
            // Same shape as the previous dictionary method, but through Inf_clsCerebrovascularServ
            // with its own fixed kind code.
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsCerebrovascularServ p_objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsCerebrovascularServ>();

            long p_lngRes = p_objService.m_lngGetCerRecordDict(objPrincipal,p_strKindArr, out p_dtResult);

            return p_lngRes;
        }
        #endregion

        #region 冠心病
        /// <summary>
        /// 基础信息的档案分类
        /// </summary>
        internal long m_lngGetChdRecordDict(out DataTable p_dtResult)
        {
            string[] p_strKindArr = new string[] { "0000000093" };
            // Goes to Inf_clsCoronaryServ with its own fixed kind code; each disease's dictionary
            // call uses a separate service interface.
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsCoronaryServ p_objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsCoronaryServ>();

            long p_lngRes = p_objService.m_lngGetChdRecordDict(objPrincipal, p_strKindArr, out p_dtResult);

            return p_lngRes;
        }
        #endregion

        #region 肿瘤
        /// <summary>
        /// 基础信息的档案分类
        /// </summary>
        internal long m_lngGetTumRecordDict(out DataTable p_dtResult)
        {
            string[] p_strKindArr = new string[] { "0000000094" };
            // Goes to Inf_clsTumorServ, again with one fixed kind code and objPrincipal; the
            // result table is whatever the service returns.
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsTumorServ p_objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsTumorServ>();

            long p_lngRes = p_objService.m_lngGetTumRecordDict(objPrincipal, p_strKindArr, out p_dtResult);

            return p_lngRes;
        }
        #endregion


        #region 慢阻肺
        /// <summary>
        /// 基础信息的档案分类
        /// </summary>
        internal long m_lngGetCopdRecordDict(out DataTable p_dtResult)
        {
            string[] p_strKindArr = new string[] { "0000000095" };
            // Goes to Inf_clsCOPDServ; the five disease dictionary methods differ only in service
            // interface, method name and kind code.
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsCOPDServ p_objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsCOPDServ>();

            long p_lngRes = p_objService.m_lngGetCopdRecordDict(objPrincipal, p_strKindArr, out p_dtResult);

            return p_lngRes;
        }
        #endregion
    }
}
