/*
 * Data-layer controller behind the women's special health case forms. It relays saves, lookups,
 * edits and deletes to remote services for the base archive, health examinations, gynecological
 * disease records, single-disease registrations with their recheck cards, and the unified health
 * management card. Every method builds a fresh proxy from clsServiceProxyFactory, passes the
 * inherited objPrincipal (except the employee lookup), and returns the service's long code
 * untouched; no state is kept between calls. Insert methods hand back the new record's key through
 * an out parameter, and the matching delete method later takes that key. Failures from proxy
 * creation or from the call are not caught here and propagate to the form.
 */
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.ObjectGenerator;
using System.Data;
using jalmeDor.Base.Global.Info;
using CommunityModule_MCHServerIWcf;
using CommunitySystem_ServIWcf;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 功    能：[妇女专案信息]数据层控制类构造函数
    /// </summary>
    public class clsDcl_WomenSpecialHealthEdit : clsDomainController_Base
    {
        /// <summary>
        /// 保存基本信息(妇女保健档案)
        /// </summary>
        public long m_lngInsertWomenHelthBaseInfo(out int m_intBase, clsWomenHealthBaseInfo_VO p_objWomenBaseInfo)
        {
            long lngRes = 0;
            Inf_clsWomenHealthServ m = clsServiceProxyFactory.Create<Inf_clsWomenHealthServ>();
            // m_intBase receives the key the service assigns to the new base record.
            // m_lngDelWomenBase takes that same value to remove the record, so the form has to
            // keep it.
            lngRes = m.m_lngInsertWomenHelthBaseInfo(objPrincipal, out m_intBase, p_objWomenBaseInfo);
            return lngRes;
        }
        /// <summary>
        /// 查询基本信息(妇女保健档案)
        /// </summary>
        public long m_lngSelectBaseInfo(string p_strInhabitantID, ref DataTable p_objDtResult)
        {
            long lngRes = 0;
            Inf_clsWomenHealthServ m = clsServiceProxyFactory.Create<Inf_clsWomenHealthServ>();
            // The service takes the table by ref and may replace it.
            lngRes = m.m_lngSelectBaseInfo(objPrincipal, p_strInhabitantID, ref p_objDtResult);
            return lngRes;
        }

        #region 表单频繁调用pcs部分
        #region 词典

        /// <summary>
        /// 获取字典数据集
        /// </summary>
        /// <param name="m_dtDictSet">获得的结果</param>
        internal long m_lngGetDictSet(out DataTable m_dtDictSet)
        {
            long lngRes = 0;
            Inf_clsPublicRecordServ m = clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            // These sixteen integer codes select which dictionary categories the service returns,
            // all merged into the single m_dtDictSet table and scoped by the global hjalriria ID.
            // A form control bound to a category missing from this list would find no rows, so add
            // a code here when a new dictionary is needed.
            lngRes =  m.m_lngGetDictInfo(objPrincipal,
                new int[] { 12,14,15,16,17,20,23,24,69,70,71,78,79,80,81,82
                        }, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,out m_dtDictSet);
            return lngRes;
        }

        /// <summary>
        /// 通过主键获取记录实例的方式
        /// </summary>
        internal long m_lngGetSpecifyInhabitant(string p_strInhabitantId, out clsInhabitantBaseInfo_VO p_objRecord)
        {
            Inf_clsChildHealthCheckedServ m = clsServiceProxyFactory.Create<Inf_clsChildHealthCheckedServ>();
            // The inhabitant lookup goes through the child health check service rather than the
            // women's health service. The record comes back as a typed VO keyed by inhabitant ID,
            // not as a DataTable.
            return m.m_lngGetSpecifyInhabitant(objPrincipal, p_strInhabitantId, out p_objRecord);
        } 
            #endregion
        /// <summary>
        /// 保存妇女健康检查表
        /// </summary>
        internal long m_lngInsertWomenExamine(out long p_lngSeqId, clsWomanExamineInfo_VO p_objRecord)
        {
            long lngRes = 0;
            Inf_clsWomenHealthServ m = clsServiceProxyFactory.Create<Inf_clsWomenHealthServ>();
            // The examination key is a long, unlike the int keys of the other inserts.
            // m_lngDelWomenExamine takes an int, so passing this key back needs a cast and only
            // works while the value fits in int range.
            lngRes = m.m_lngInsertWomenExamineInfo(objPrincipal, out p_lngSeqId, p_objRecord);
            return lngRes;
        }
        /// <summary>
        /// 查询妇女健康检查表
        /// </summary>
        internal long m_lngSelectWomenExamineInfo(string p_strInhabitantID, out clsWomanExamineInfo_VO[] p_objRecordArr)
        {
            long lngRes = 0;
            Inf_clsWomenHealthServ m = clsServiceProxyFactory.Create<Inf_clsWomenHealthServ>();
            // Unlike the DataTable lookups below, examinations come back as a typed VO array for a
            // single inhabitant ID.
            lngRes = m.m_lngSelectWomenExamineInfo(objPrincipal, p_strInhabitantID, out p_objRecordArr);
            return lngRes;
        }
        /// <summary>
        /// 获取医生下拉框数据集
        /// </summary>
        /// <param name="p_dtbSource">获得的结果</param>
        internal long m_lngGetEmployee(out DataTable p_dtbSource)
        {
            long lngRes = 0;
            Inf_clsPublicRecordServ m = clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            // Same lookup as clsDcl_QuickQuery.m_lngGetEmployee: selected by hjalriria ID only,
            // with no principal sent.
            lngRes = m.m_lngGetAllEmp(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
            return lngRes;
        }
        /// <summary>
        /// 加载妇科病数据集
        /// </summary>
        internal long m_lngSelectCureInfo(string p_strID, out DataTable p_objDT)
        {
            long lngRes = 0;
            Inf_clsWomenHealthServ m = clsServiceProxyFactory.Create<Inf_clsWomenHealthServ>();
            // Lookups here take the record key as a string while deletes take an int, so the same
            // key travels in two forms between calls.
            lngRes = m.m_lngSelectCureInfo(objPrincipal, p_strID, out p_objDT);
            return lngRes;
        }
        /// <summary>
        /// 保存妇科病
        /// </summary>
        internal long m_lngInsertCure(out int m_intCure, clsGynecologistInfo_VO p_objCureVO)
        {
            long lngRes = 0;
            Inf_clsWomenHealthServ m = clsServiceProxyFactory.Create<Inf_clsWomenHealthServ>();
            // The service method is spelled m_lngInserGynecologistInfo. m_intCure receives the new
            // gynecological record's key, which is what m_lngDelWomenCure expects.
            lngRes = m.m_lngInserGynecologistInfo(objPrincipal,out m_intCure, p_objCureVO);
            return lngRes;
        }
        /// <summary>
        /// 通过seqid加载妇女单病种登记表表的数据
        /// </summary>
        internal long m_mthSelectSingleSick(string p_strID, out DataTable p_objDT)
        {
            long lngRes = 0;
            Inf_clsWomenHealthServ m = clsServiceProxyFactory.Create<Inf_clsWomenHealthServ>();
            // Keeps the m_mth prefix of the service method it forwards to. It loads the
            // single-disease registration rows for the given ID into a new table.
            lngRes = m.m_mthSelectSingleSick(objPrincipal, p_strID, out p_objDT);
            return lngRes;
        }
        /// <summary>
        /// 通过seqid加载妇女保收统一管理卡的数据
        /// </summary>
        internal long m_lngSelectHealth(string p_strID, out DataTable p_objDT)
        {
            long lngRes = 0;
            Inf_clsWomenHealthServ m = clsServiceProxyFactory.Create<Inf_clsWomenHealthServ>();
            lngRes = m.m_lngSelectHealth(objPrincipal, p_strID, out p_objDT);
            return lngRes;
        }
        /// <summary>
        /// 保存妇女单病种登记表
        /// </summary>
        internal long m_lngSingleSick(out int m_intSingle, clsSINGLETRAILKNUD_VO p_objSingleVo)
        {
            long lngRes = 0;
            Inf_clsWomenHealthServ m = clsServiceProxyFactory.Create<Inf_clsWomenHealthServ>();
            // m_intSingle is the new registration's key. Before a registration is removed with
            // m_lngDelWomenSingle, its recheck rows can be cleared with
            // m_lngDelFutherCheckedBySingle using the same key.
            lngRes = m.m_lngSingleSick(objPrincipal, out m_intSingle, p_objSingleVo);
            return lngRes;
        }
        /// <summary>
        /// 保存妇女保收统一管理卡
        /// </summary>
        internal long m_lngInsertHealthDeclare(out int m_intHealth, clsHealthDeclare_VO p_objDeclVO)
        {
            long lngRes = 0;
            Inf_clsWomenHealthServ m = clsServiceProxyFactory.Create<Inf_clsWomenHealthServ>();
            // m_intHealth receives the management card's key, which m_lngDelWomenHealth later
            // accepts.
            lngRes = m.m_lngInsertHealthDeclare(objPrincipal, out m_intHealth, p_objDeclVO);
            return lngRes;
        }
        /// <summary>
        /// 删除基本信息
        /// </summary>
        internal long m_lngDelWomenBase(int m_intBase)
        {
            long lngRes = 0;
            Inf_clsWomenHealthServ m = clsServiceProxyFactory.Create<Inf_clsWomenHealthServ>();
            // Deletes by the int key that m_lngInsertWomenHelthBaseInfo returned. Nothing is
            // cascaded here; what happens to dependent records is left to the service.
            lngRes = m.m_lngDelWomenBase(objPrincipal, m_intBase);
            return lngRes;
        }
        /// <summary>
        /// 删除保健信息
        /// </summary>
        internal long m_lngDelWomenHealth(int m_intHealth)
        {
            long lngRes = 0;
            Inf_clsWomenHealthServ m = clsServiceProxyFactory.Create<Inf_clsWomenHealthServ>();
            lngRes = m.m_lngDelWomenHealth(objPrincipal, m_intHealth);
            return lngRes;
        }
        /// <summary>
        /// 删除单病种信息
        /// </summary>
        internal long m_lngDelWomenSingle(int m_intSingle)
        {
            long lngRes = 0;
            Inf_clsWomenHealthServ m = clsServiceProxyFactory.Create<Inf_clsWomenHealthServ>();
            lngRes = m.m_lngDelWomenSingle(objPrincipal, m_intSingle);
            return lngRes;
        }
        /// <summary>
        /// 删除妇女专案信息
        /// </summary>
        internal long m_lngDelWomenCure(int m_intCure)
        {
            long lngRes = 0;
            Inf_clsWomenHealthServ m = clsServiceProxyFactory.Create<Inf_clsWomenHealthServ>();
            // Takes the key that m_lngInsertCure returned and calls the service's cure delete.
            lngRes = m.m_lngDelWomenCure(objPrincipal, m_intCure);
            return lngRes;
        }
        /// <summary>
        /// 删除妇女健康检查表
        /// </summary>
        internal long m_lngDelWomenExamine(int m_intExamine)
        {
            long lngRes = 0;
            Inf_clsWomenHealthServ m = clsServiceProxyFactory.Create<Inf_clsWomenHealthServ>();
            lngRes = m.m_lngDelWomenExamine(objPrincipal, m_intExamine);
            return lngRes;
        }
        /// <summary>
        /// 修改妇科病
        /// </summary>
        internal long m_lngModifyWomenCure( clsGynecologistInfo_VO p_objCureVO)
        {
            long lngRes = 0;
            Inf_clsWomenHealthServ m = clsServiceProxyFactory.Create<Inf_clsWomenHealthServ>();
            // The modify calls send the whole VO with no separate key, so the record to update is
            // identified only by what the VO carries.
            lngRes = m.m_lngModifyWomenCure(objPrincipal, p_objCureVO);
            return lngRes;
        }
        /// <summary>
        /// 修改单病种登记表
        /// </summary>
        internal long m_lngModifyWomenSingle(clsSINGLETRAILKNUD_VO p_objSingleVo)
        {
            long lngRes = 0;
            Inf_clsWomenHealthServ m = clsServiceProxyFactory.Create<Inf_clsWomenHealthServ>();
            lngRes = m.m_lngModifyWomenSingle(objPrincipal, p_objSingleVo);
            return lngRes;
        }
        /// <summary>
        /// 修改健康保健卡
        /// </summary>
        internal long m_lngModifyWomenHealth(clsHealthDeclare_VO p_objDeclVO)
        {
            long lngRes = 0;
            Inf_clsWomenHealthServ m = clsServiceProxyFactory.Create<Inf_clsWomenHealthServ>();
            lngRes = m.m_lngModifyWomenHealth(objPrincipal, p_objDeclVO);
            return lngRes;
        }

        /// <summary>
        /// 修改妇女健康检查表
        /// </summary>
        internal long m_lngModifyWomenExamine(clsWomanExamineInfo_VO p_objExamineVO)
        {
            long lngRes = 0;
            Inf_clsWomenHealthServ m = clsServiceProxyFactory.Create<Inf_clsWomenHealthServ>();
            lngRes = m.m_lngModifyWomenExamine(objPrincipal, p_objExamineVO);
            return lngRes;
        }
        internal long m_mthGetVoFromFrmBear(clsWomanExamineInfo_VO p_objExamineVO)
        {
            long lngRes = 0;
            Inf_clsWomenHealthServ m = clsServiceProxyFactory.Create<Inf_clsWomenHealthServ>();
            // Despite its name, it fetches nothing from a form. It forwards the examination VO to
            // the service's m_lngModifyWomenExamine exactly as m_lngModifyWomenExamine above does,
            // so both update the stored examination.
            lngRes = m.m_lngModifyWomenExamine(objPrincipal, p_objExamineVO);
            return lngRes;
        }
        /// <summary>
        /// 修改基本信息
        /// </summary>
        internal long m_lngModifyWomenBase(clsWomenHealthBaseInfo_VO p_objBaseVO)
        {
            long lngRes = 0;
            Inf_clsWomenHealthServ m = clsServiceProxyFactory.Create<Inf_clsWomenHealthServ>();
            lngRes = m.m_lngModifyWomenBase(objPrincipal, p_objBaseVO);
            return lngRes;
        }

        /// <summary>
        /// 通过id查询妇女单病种复查表
        /// </summary>
        internal long m_mthSelectFutherHealth(string p_strID, out DataTable p_objDT)
        {
            long lngRes = 0;
            Inf_clsWomenHealthServ m = clsServiceProxyFactory.Create<Inf_clsWomenHealthServ>();
            // Loads recheck card rows for the given ID; the m_mth prefix mirrors the service
            // method name.
            lngRes = m.m_mthSelectFutherHealth(objPrincipal, p_strID, out p_objDT);
            return lngRes;
        }

        /// <summary>
        /// 保存妇女单病种复查表
        /// </summary>
        internal long m_lngFutherSingleSick(clsFURTHERCHECK_VO p_objFutherVo)
        {
            long lngRes = 0;
            Inf_clsWomenHealthServ m = clsServiceProxyFactory.Create<Inf_clsWomenHealthServ>();
            // Unlike the other inserts, saving a recheck card returns no key through an out
            // parameter. A caller that needs its seq id has to reload it through
            // m_mthSelectFutherHealth.
            lngRes = m.m_lngFutherSingleSick(objPrincipal, p_objFutherVo);
            return lngRes;
        }


        /// <summary>
        /// 修改妇女单病种复查卡明细记录
        /// </summary>
        internal long m_lngModifyWomenFutherChecked(clsFURTHERCHECK_VO p_objRecord)
        {
            Inf_clsWomenHealthServ m = clsServiceProxyFactory.Create<Inf_clsWomenHealthServ>();
            // Returns the service's code directly, without the lngRes local the other methods use;
            // the behaviour is the same.
            return m.m_lngModifyWomenFutherChecked(objPrincipal, p_objRecord);
        }

        /// <summary>
        /// 删除妇女单病种复查卡
        /// </summary>
        internal long m_lngDelWomenFutherChecked(int p_intSeqId)
        {
            Inf_clsWomenHealthServ m = clsServiceProxyFactory.Create<Inf_clsWomenHealthServ>();
            return m.m_lngDelWomenFutherChecked(objPrincipal, p_intSeqId);
        }

        /// <summary>
        /// 根据单病种登记表删除与之关联复查表信息。
        /// </summary>
        internal long m_lngDelFutherCheckedBySingle(int p_intSeqId)
        {
            Inf_clsWomenHealthServ m = clsServiceProxyFactory.Create<Inf_clsWomenHealthServ>();
            // p_intSeqId here is the single-disease registration's key, not a recheck card's, and
            // the service removes the rechecks linked to it in one call.
            // m_lngDelWomenFutherChecked above removes just one card by its own key.
            return m.m_lngDelFutherCheckedBySingle(objPrincipal, p_intSeqId);
        }
        #endregion
    }
}
