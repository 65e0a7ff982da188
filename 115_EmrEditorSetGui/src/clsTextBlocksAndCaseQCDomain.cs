/*
 * Passes requests about links between text-block nodes and case-QC nodes from the editor GUI to
 * Inf_clsTextBlocksAndCaseQCSvc, creating a new proxy through clsServiceProxyFactory on every
 * call. Every call leads with the hjalriria id from clsGlobalValueTool, and the add and delete
 * calls also pass the current employee id, so both globals must be set first. Lookups fill a
 * DataTable out parameter. All five methods log any exception through clsLogText, swallow it and
 * return 0.
 */
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.IWcf;
using jalmeDor.Pub.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using ObjectGenerator = jalmeDor.Base.ObjectGenerator;

namespace Emr.EditorSet.Gui {
    /// <summary>
    /// function:医师合理用药指导原则与病历管理质量控制之间的关系
    /// </summary>
    public class clsTextBlocksAndCaseQCDomain {

        #region 医师合理用药指导原则与病历管理质量控制之间的关系
        /// <summary>
        /// 获取所有医师合理用药指导原则与病历管理质量控制之间的关系
        /// </summary>
        public long m_lngGetConnectionTable(out DataTable p_dtResult) {
            long m_lngRes = 0;
            // p_dtResult starts as null, so a failed proxy creation hands the caller a null table
            // together with a result of 0.
            p_dtResult = null;
            Inf_clsTextBlocksAndCaseQCSvc m_objTextBlocksAndCaseQCSvc = null;
            try {
                m_objTextBlocksAndCaseQCSvc = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsTextBlocksAndCaseQCSvc>();
                // The result is limited to the current hjalriria taken from clsGlobalValueTool.
                m_lngRes = m_objTextBlocksAndCaseQCSvc.m_lngGetConnectionTable(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
            }
            catch (System.Exception ex) {
                clsLogText m_objLogger = new clsLogText();
                // Only ex.Message is logged and nothing is rethrown; the caller sees just the 0
                // result.
                m_objLogger.LogError("连接中间件Inf_clsTextBlocksAndCaseQCSvc)操作异常，" + ex.Message);
            }
            finally {
                if (m_objTextBlocksAndCaseQCSvc != null)
                    m_objTextBlocksAndCaseQCSvc = null;
            }
            return m_lngRes;

        }
        /// <summary>
        /// 根据医师合理用药指导原则节点Id找相关联的病历管理质量控制节点
        /// </summary>
        public long m_lngFindCasesByBlockId(string p_strBlockId, out DataTable p_dtResult) {
            long m_lngRes = 0;
            p_dtResult = null;
            Inf_clsTextBlocksAndCaseQCSvc m_objTextBlocksAndCaseQCSvc = null;
            try {
                m_objTextBlocksAndCaseQCSvc = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsTextBlocksAndCaseQCSvc>();
                // p_strBlockId is forwarded as given with no null or empty check; the hjalriria id
                // always goes first, ahead of the node id.
                m_lngRes = m_objTextBlocksAndCaseQCSvc.m_lngFindCasesByBlockId(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strBlockId, out p_dtResult);
            }
            catch (System.Exception ex) {
                clsLogText m_objLogger = new clsLogText();
                m_objLogger.LogError("连接中间件Inf_clsTextBlocksAndCaseQCSvc)操作异常，" + ex.Message);
            }
            finally {
                if (m_objTextBlocksAndCaseQCSvc != null)
                    m_objTextBlocksAndCaseQCSvc = null;
            }
            return m_lngRes;
        }
        /// <summary>
        /// 根据病历管理质量控制节点Id找相关联的医师合理用药指导原则节点
        /// </summary>
        public long m_lngFindBlocksByCaseId(string p_strCaseId, out DataTable p_dtResult) {
            long m_lngRes = 0;
            p_dtResult = null;
            Inf_clsTextBlocksAndCaseQCSvc m_objTextBlocksAndCaseQCSvc = null;
            try {
                m_objTextBlocksAndCaseQCSvc = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsTextBlocksAndCaseQCSvc>();
                // This mirrors m_lngFindCasesByBlockId with the lookup direction reversed: a
                // case-QC node id goes in, and the linked text-block rows come out in p_dtResult.
                m_lngRes = m_objTextBlocksAndCaseQCSvc.m_lngFindBlocksByCaseId(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strCaseId, out p_dtResult);
            }
            catch (System.Exception ex) {
                clsLogText m_objLogger = new clsLogText();
                m_objLogger.LogError("连接中间件Inf_clsTextBlocksAndCaseQCSvc)操作异常，" + ex.Message);
            }
            finally {
                if (m_objTextBlocksAndCaseQCSvc != null)
                    m_objTextBlocksAndCaseQCSvc = null;
            }
            return m_lngRes;
        }
        /// <summary>
        /// 删除医师合理用药指导原则与病历管理质量控制之间的关系信息
        /// </summary>
        public long m_lngDelConnection(List<string[]> p_lstInfo) {
            long m_lngRes = 0;
            Inf_clsTextBlocksAndCaseQCSvc m_objTextBlocksAndCaseQCSvc = null;
            try {
                // Deletes go through the same interface as lookups here, unlike the other domain
                // classes, which use a separate _Modify interface for changes.
                m_objTextBlocksAndCaseQCSvc = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsTextBlocksAndCaseQCSvc>();
                // The employee id from m_ObjGlobalEmployee goes along with the list; if that
                // global is null, the NullReferenceException is caught and logged like a
                // connection error, and nothing is deleted.
                m_lngRes = m_objTextBlocksAndCaseQCSvc.m_lngDelConnection(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_lstInfo, clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR);
            }
            catch (System.Exception ex) {
                clsLogText m_objLogger = new clsLogText();
                m_objLogger.LogError("连接中间件Inf_clsTextBlocksAndCaseQCSvc)操作异常，" + ex.Message);
            }
            finally {
                if (m_objTextBlocksAndCaseQCSvc != null)
                    m_objTextBlocksAndCaseQCSvc = null;
            }
            return m_lngRes;
        }
        /// <summary>
        /// 增加医师合理用药指导原则文献和病历管理质量控制之间的连接
        /// </summary>
        public long m_lngAddConnection(List<string[]> p_lstInfo) {
            long m_lngRes = 0;
            Inf_clsTextBlocksAndCaseQCSvc m_objTextBlocksAndCaseQCSvc = null;
            try {
                m_objTextBlocksAndCaseQCSvc = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsTextBlocksAndCaseQCSvc>();
                // Each string[] in p_lstInfo is passed on untouched; this method neither checks
                // the list for null or empty nor reads its entries.
                m_lngRes = m_objTextBlocksAndCaseQCSvc.m_lngAddConnection(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_lstInfo, clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR);
            }
            catch (System.Exception ex) {
                clsLogText m_objLogger = new clsLogText();
                m_objLogger.LogError("连接中间件Inf_clsTextBlocksAndCaseQCSvc)操作异常，" + ex.Message);
            }
            finally {
                if (m_objTextBlocksAndCaseQCSvc != null)
                    m_objTextBlocksAndCaseQCSvc = null;
            }
            // A 0 here may mean either a caught exception or the service's own result, so the
            // caller cannot confirm from this value alone that the links were added.
            return m_lngRes;
        }
        #endregion
    }
}
