using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using System.Runtime.CompilerServices;

// 病区护理报表(svc/Ipd.Nurse.Rpt.Svc)按同样的床位条件取数
[assembly: InternalsVisibleTo("Ipd.Nurse.Rpt.Svc")]

namespace jalmeDor.Ipd.Nurse.Record.Svc
{
    /// <summary>
    /// 病区护理单据(234 Inf_clsReport_d_bihSvc): 病区总执行单与新开医嘱一览表的查询
    /// </summary>
    [Transaction(TransactionOption.NotSupported)]
    [ObjectPooling(true)]
    public partial class clsReport_d_bihSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 病区病人的医嘱列(别名 a 医嘱, r 入院登记, p 病人, b 床位, oc 医嘱类型); 条件由调用者接在后面, 前两个参数为病区与医院
        /// </summary>
        private const string c_strWardOrderFrom = @"
  from t_opr_bih_order a
  join t_opr_bih_register r on r.registerid_chr = a.registerid_chr and r.hjalririaid_chr = a.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_bed b on b.bedid_chr = r.bedid_chr and b.hjalririaid_chr = r.hjalririaid_chr
  left join t_aid_bih_ordercate oc on oc.ordercateid_chr = a.ordercateid_chr and oc.hjalririaid_chr = a.hjalririaid_chr
 where r.areaid_chr = ?
   and a.hjalririaid_chr = ?";

        private const string c_strOrderColumns = @"r.registerid_chr, r.inpatientid_chr, p.lastname_vchr, p.sex_chr, b.code_chr as bedcode, a.orderid_chr, a.recipeno_int,
       a.executetype_int, a.ordercateid_chr, oc.name_chr as ordercatename, a.name_vchr, a.spec_vchr, a.dosage_dec, a.dosageunit_chr,
       a.execfreqname_chr, a.dosetypename_chr, a.get_dec, a.getunit_chr, a.status_int, a.startdate_dat, a.finishdate_dat, a.creator_chr,
       a.doctor_vchr, a.postdate_dat, a.assessorforexec_chr, a.entrust_vchr";

        /// <summary>
        /// 床位条件: 床位选择(frmBedPatientListNursing)所选病人的登记号表("id1,id2" 或 "'id1','id2'"), 为空时不按床位
        /// </summary>
        internal static string s_strBedCondition(string p_strBedIDarr, List<object> p_lstValue)
        {
            if (string.IsNullOrEmpty(p_strBedIDarr) || p_strBedIDarr.Trim().Length == 0)
            {
                return "";
            }
            List<string> lstMark = new List<string>();
            foreach (string strBed in p_strBedIDarr.Split(','))
            {
                string strID = strBed.Trim().Trim('\'');
                if (strID.Length > 0)
                {
                    lstMark.Add("?");
                    p_lstValue.Add(strID);
                }
            }
            return lstMark.Count == 0 ? "" : " and r.registerid_chr in (" + string.Join(", ", lstMark.ToArray()) + ")";
        }

        /// <summary>
        /// 医嘱类(a.executetype_int)与执行单补次(e.isrecruit_int)条件: 医嘱类 0 时不限, 补次为 0 或 1 时只取正常或补次的执行
        /// </summary>
        internal static string s_strExecutionCondition(int p_intExecuteType, int p_intIsRecruit, List<object> p_lstValue)
        {
            string strCondition = "";
            if (p_intExecuteType != 0)
            {
                strCondition += " and a.executetype_int = ?";
                p_lstValue.Add(p_intExecuteType);
            }
            if (p_intIsRecruit == 0 || p_intIsRecruit == 1)
            {
                strCondition += " and nvl(e.isrecruit_int, 0) = ?";
                p_lstValue.Add(p_intIsRecruit);
            }
            return strCondition;
        }

        /// <summary>
        /// 病区总执行单: 时间段内的医嘱执行单(t_opr_bih_orderexecute), 每张一行, 带医嘱与病人; m_intEXECUTETYPE 非 0 时只取该类医嘱,
        /// ISRECRUIT_INT 为 0 或 1 时只取正常或补次的执行. 按床号、方号排列
        /// </summary>
        [AutoComplete]
        public long m_lngGetBihExec_Bill(IPrincipal p_objPrincipal, string p_strAreaID, string p_strBedIDarr, DateTime m_dtBeginDate, DateTime m_dtEndDate, int m_intEXECUTETYPE, int ISRECRUIT_INT, int p_intHisPatient, int p_orderType, out DataTable p_dtbRecord, enmHjalriria p_enmHjalriria, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object>();
            lstValue.Add(p_strAreaID);
            lstValue.Add(p_strHjalririaID);
            lstValue.Add(m_dtBeginDate);
            lstValue.Add(m_dtEndDate);
            string strSQL = "select " + c_strOrderColumns + @", e.orderexecid_chr, e.createdate_dat, e.executedate_vchr, e.executetime_int,
       e.isrecruit_int, e.isfirst_int, e.repare_int, e.creator_chr as executor_chr" + c_strWardOrderFrom.Replace("  from t_opr_bih_order a\n",
                "  from t_opr_bih_orderexecute e\n  join t_opr_bih_order a on a.orderid_chr = e.orderid_chr and a.hjalririaid_chr = e.hjalririaid_chr\n") + @"
   and e.createdate_dat between ? and ?
   and nvl(e.status_int, 1) = 1" + s_strBedCondition(p_strBedIDarr, lstValue);
            strSQL += s_strExecutionCondition(m_intEXECUTETYPE, ISRECRUIT_INT, lstValue);
            return clsParameterSqlTool.s_lngQuery(strSQL + " order by b.code_chr, r.registerid_chr, a.recipeno_int, e.createdate_dat", out p_dtbRecord, lstValue.ToArray());
        }

        /// <summary>
        /// 病区新开医嘱一览表: 时间段内开立的医嘱; p_intExecuteType 非 0 时只取该类医嘱, p_intOrderState 不是 -2 时只取该状态
        /// (1 提交, 2 执行, 5 审核提交). 按床号、方号排列
        /// </summary>
        [AutoComplete]
        public long GetNewOrderList(IPrincipal p_objPrincipal, string p_strAreaID, string p_strBedIDarr, DateTime p_dtBeginDate, DateTime p_dtEndDate, int p_intExecuteType, int p_intIsRecRuit, int p_intOrderState, out DataTable p_dtbRecord, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object>();
            lstValue.Add(p_strAreaID);
            lstValue.Add(p_strHjalririaID);
            lstValue.Add(p_dtBeginDate);
            lstValue.Add(p_dtEndDate);
            string strSQL = "select " + c_strOrderColumns + ", a.createdate_dat" + c_strWardOrderFrom + @"
   and a.createdate_dat between ? and ?
   and a.status_int <> -1" + s_strBedCondition(p_strBedIDarr, lstValue);
            if (p_intExecuteType != 0)
            {
                strSQL += " and a.executetype_int = ?";
                lstValue.Add(p_intExecuteType);
            }
            if (p_intOrderState != -2)
            {
                strSQL += " and a.status_int = ?";
                lstValue.Add(p_intOrderState);
            }
            return clsParameterSqlTool.s_lngQuery(strSQL + " order by b.code_chr, r.registerid_chr, a.recipeno_int, a.orderid_chr", out p_dtbRecord, lstValue.ToArray());
        }

        /// <summary>
        /// 病区停止医嘱一览表: 医嘱终止时间(finishdate_dat)在时间段内的已停止医嘱(3 停止, 6 审核停止), 带停止人与停止时间;
        /// m_intEXECUTETYPE 非 0 时只取该类医嘱(补次 ISRECRUIT_INT 只对执行单有意义, 不用). 按床号、方号排列
        /// </summary>
        [AutoComplete]
        public long GetStopOrderList(IPrincipal p_objPrincipal, string p_strAreaID, string p_strBedIDarr, DateTime m_dtBeginDate, DateTime m_dtEndDate, int m_intEXECUTETYPE, int ISRECRUIT_INT, out DataTable p_dtbRecord, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object>();
            lstValue.Add(p_strAreaID);
            lstValue.Add(p_strHjalririaID);
            lstValue.Add(m_dtBeginDate);
            lstValue.Add(m_dtEndDate);
            string strSQL = "select " + c_strOrderColumns.Replace("a.finishdate_dat,", "nvl(a.finishdate_dat, a.stopdate_dat) as finishdate_dat,")
                + ", a.createdate_dat, a.stoper_chr, a.stopdate_dat, a.assessorforstop_chr, a.assessorforstop_dat" + c_strWardOrderFrom + @"
   and nvl(a.finishdate_dat, a.stopdate_dat) between ? and ?
   and a.status_int in (3, 6)" + s_strBedCondition(p_strBedIDarr, lstValue) + s_strExecuteTypeCondition(m_intEXECUTETYPE, lstValue);
            return clsParameterSqlTool.s_lngQuery(strSQL + " order by b.code_chr, r.registerid_chr, a.recipeno_int, a.orderid_chr", out p_dtbRecord, lstValue.ToArray());
        }

        /// <summary>
        /// 病区作废医嘱一览表: 作废时间(deletedate_dat)在时间段内的作废医嘱(status_int -1), 带作废人; 医嘱类(executetype_int)以文字
        /// 可改的列给出(界面把 1/2/3 换成 长期/临时/带药); m_intEXECUTETYPE 非 0 时只取该类医嘱. 按床号、方号排列
        /// </summary>
        [AutoComplete]
        public long m_lngGetVoidOrderList(IPrincipal p_objPrincipal, string p_strAreaID, string p_strBedIDarr, DateTime p_dtBeginDate, DateTime p_dtEndDate, int m_intEXECUTETYPE, int ISRECRUIT_INT, out DataTable p_dtbRecord, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object>();
            lstValue.Add(p_strAreaID);
            lstValue.Add(p_strHjalririaID);
            lstValue.Add(p_dtBeginDate);
            lstValue.Add(p_dtEndDate);
            string strSQL = "select " + c_strOrderColumns.Replace("a.executetype_int,", "to_char(a.executetype_int) as executetype_int,")
                + ", a.createdate_dat, a.deleterid_chr, a.deletername_vchr, a.deletedate_dat" + c_strWardOrderFrom + @"
   and a.deletedate_dat between ? and ?
   and a.status_int = -1" + s_strBedCondition(p_strBedIDarr, lstValue) + s_strExecuteTypeCondition(m_intEXECUTETYPE, lstValue);
            return clsParameterSqlTool.s_lngQuery(strSQL + " order by b.code_chr, r.registerid_chr, a.recipeno_int, a.orderid_chr", out p_dtbRecord, lstValue.ToArray());
        }

        private static string s_strExecuteTypeCondition(int p_intExecuteType, List<object> p_lstValue)
        {
            if (p_intExecuteType == 0)
            {
                return "";
            }
            p_lstValue.Add(p_intExecuteType);
            return " and a.executetype_int = ?";
        }
    }
}
