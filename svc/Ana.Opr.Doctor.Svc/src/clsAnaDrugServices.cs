using System;
using System.Data;
using System.Linq;
using jalmeDor.Base.HRPService;
using System.EnterpriseServices;
using jalmeDor.Ana.Opr.Scheduling.Svc;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ana.Opr.Doctor.Svc
{
    /// <summary>
    /// 麻醉记录的用药: 每次用药为一个记录项(t_ana_recorditem), 类为 drug_single(单次)、drug_continue(持续)、drug_liquid(输液),
    /// 记录项序号即用药流水号 m_intSeq_drug; 药物序号 m_intDrugseq 为该药第一项的序号(改速、续袋的项同一药物序号)
    /// </summary>
    internal static class clsAnaDrugStore
    {
        internal static long s_lngAdd(string p_strType, ref clsAna_Collection_DrugContentValue p_objDrug, string p_strHjalririaId)
        {
            long lngSeq = clsAnaRecordStore.s_lngSaveItemBySeq(0, p_objDrug.m_intAnaid_int, p_strType, s_dtmOf(p_objDrug.m_strOperate_Date), p_objDrug, p_strHjalririaId);
            if (lngSeq <= 0)
            {
                return lngSeq;
            }
            // 序号取得后存入用药本身, 读出时即带序号; 已有药物序号的(同一药物的下一项)保留之
            p_objDrug.m_intSeq_drug = (int)lngSeq;
            if (p_objDrug.m_intDrugseq <= 0)
            {
                p_objDrug.m_intDrugseq = (int)lngSeq;
            }
            return s_lngModify(p_strType, p_objDrug, p_strHjalririaId);
        }

        internal static long s_lngModify(string p_strType, clsAna_Collection_DrugContentValue p_objDrug, string p_strHjalririaId)
        {
            long lngRes = clsAnaRecordStore.s_lngSaveItemBySeq(s_lngItemSeq(p_objDrug), p_objDrug.m_intAnaid_int, p_strType, s_dtmOf(p_objDrug.m_strOperate_Date), p_objDrug, p_strHjalririaId);
            return lngRes > 0 ? 1 : lngRes;
        }

        /// <summary>
        /// 用药的记录项序号: 流水号, 无流水号时为药物序号
        /// </summary>
        internal static long s_lngItemSeq(clsAna_Collection_DrugContentValue p_objDrug)
        {
            return p_objDrug.m_intSeq_drug > 0 ? p_objDrug.m_intSeq_drug : p_objDrug.m_intDrugseq;
        }

        internal static DateTime s_dtmOf(string p_strDate)
        {
            DateTime dtmValue;
            return DateTime.TryParse(p_strDate, out dtmValue) ? dtmValue : DateTime.MinValue;
        }
    }

    /// <summary>
    /// 一类用药的新增与修改(单次用药、输液、持续用药三个服务共用)
    /// </summary>
    public abstract class clsAnaDrugTypeSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 记录项类
        /// </summary>
        protected abstract string m_strItemType { get; }

        [AutoComplete]
        public long m_lngAddDrugContentServ(ref clsAna_Collection_DrugContentValue p_objAnaDrug, string p_strHjalririaId)
        {
            // 删除状态(1)的已有用药(补液输血窗的删除以此撤销): 删去该项
            if (p_objAnaDrug.m_strStatus == "1" && clsAnaDrugStore.s_lngItemSeq(p_objAnaDrug) > 0)
            {
                return clsAnaRecordStore.s_lngDeleteItemBySeq(clsAnaDrugStore.s_lngItemSeq(p_objAnaDrug), p_strHjalririaId);
            }
            return clsAnaDrugStore.s_lngAdd(m_strItemType, ref p_objAnaDrug, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngModifContinueDrug(clsAna_Collection_DrugContentValue p_objAnaDrug, string p_strHjalririaId)
        {
            return clsAnaDrugStore.s_lngModify(m_strItemType, p_objAnaDrug, p_strHjalririaId);
        }

        /// <summary>
        /// 快捷栏用药(药物ID空, 之后再补): 只有住院号与开单时间时, 麻醉ID取该次手术申请的
        /// </summary>
        protected long m_lngAddHotKey(clsAna_Collection_DrugContentValue p_objDrug, string p_strHjalririaId)
        {
            if (p_objDrug.m_intAnaid_int <= 0)
            {
                DataTable dtbReq;
                long lngRes = clsParameterSqlTool.s_lngQuery("select anaesthesiaid_int from t_ana_requisition where inpatientid_chr = ? and opendate_dat = ? and hjalririaid_chr = ?",
                    out dtbReq, p_objDrug.m_strInPatientID, clsAnaDrugStore.s_dtmOf(p_objDrug.m_strOpenDate), p_strHjalririaId);
                if (lngRes <= 0 || dtbReq.Rows.Count == 0 || dtbReq.Rows[0][0] == DBNull.Value)
                {
                    return -1;
                }
                p_objDrug.m_intAnaid_int = Convert.ToInt32(dtbReq.Rows[0][0]);
            }
            return clsAnaDrugStore.s_lngAdd(m_strItemType, ref p_objDrug, p_strHjalririaId);
        }
    }

    /// <summary>
    /// 单次用药(Inf_clsOperationAnaDrugService)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsOperationAnaDrugService : clsAnaDrugTypeSvc
    {
        protected override string m_strItemType { get { return "drug_single"; } }

        [AutoComplete]
        public long m_lngAddHotKeyDrugRecord(clsAna_Collection_DrugContentValue p_objDrug, string p_strHjalririaId)
        {
            return m_lngAddHotKey(p_objDrug, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngDeleteSingleDrugServ(clsAna_Collection_DrugContentValue p_objCollectionDrug, string p_strHjalririaId)
        {
            return clsAnaRecordStore.s_lngDeleteItemBySeq(clsAnaDrugStore.s_lngItemSeq(p_objCollectionDrug), p_strHjalririaId);
        }
    }

    /// <summary>
    /// 输液(Inf_clsOperationAnaLiquidService)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsOperationAnaLiquidService : clsAnaDrugTypeSvc
    {
        protected override string m_strItemType { get { return "drug_liquid"; } }

        [AutoComplete]
        public long m_lngAddHotKeyLiquidRecord(clsAna_Collection_DrugContentValue p_objLiquid, string p_strHjalririaId)
        {
            return m_lngAddHotKey(p_objLiquid, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngDeleteLiquidDrugServ(clsAna_Collection_DrugContentValue p_objCollectionDrug, string p_strHjalririaId)
        {
            return clsAnaRecordStore.s_lngDeleteItemBySeq(clsAnaDrugStore.s_lngItemSeq(p_objCollectionDrug), p_strHjalririaId);
        }
    }

    /// <summary>
    /// 持续用药(Inf_clsAnaContinuesDrugService): 停药时记下停药时间, 状态记为停止(0)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsAnaContinuesDrugService : clsAnaDrugTypeSvc
    {
        protected override string m_strItemType { get { return "drug_continue"; } }

        [AutoComplete]
        public long m_lngAddContiuneDrug(ref clsAna_Collection_DrugContentValue p_objAnaDrug, string p_strHjalririaId)
        {
            return m_lngAddDrugContentServ(ref p_objAnaDrug, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngStopContinueDrug(int m_intDrugseq, DateTime p_dtStopDate, string p_strHjalririaId)
        {
            clsAna_Collection_DrugContentValue objDrug;
            long lngRes = clsAnaRecordStore.s_lngGetItemBySeq(m_intDrugseq, out objDrug, p_strHjalririaId);
            if (lngRes <= 0 || objDrug == null)
            {
                return -1;
            }
            // 停的是该药物的最后一项(改速后的那项)
            clsAna_Collection_DrugContentValue[] objRowArr;
            clsAnaRecordStore.s_lngGetItems(objDrug.m_intAnaid_int, m_strItemType, out objRowArr, p_strHjalririaId);
            objDrug = objRowArr.Where(d => d.m_intDrugseq == m_intDrugseq).OrderBy(d => d.m_intSeq_drug).LastOrDefault() ?? objDrug;
            objDrug.m_dtStopDate = p_dtStopDate;
            objDrug.m_intDrugstatus_int = 0;
            return m_lngModifContinueDrug(objDrug, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngDelDrugContentServ(clsAna_Collection_DrugContentValue p_objCollectionDrug, string p_strHjalririaId)
        {
            return clsAnaRecordStore.s_lngDeleteItemBySeq(clsAnaDrugStore.s_lngItemSeq(p_objCollectionDrug), p_strHjalririaId);
        }
    }
}
