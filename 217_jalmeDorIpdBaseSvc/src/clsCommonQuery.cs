using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Base.Svc
{
    /// <summary>
    /// 住院公共查询(216 Inf_clsCommonQuery, [ComImport("Ipd.Base.Svc.dll", "jalmeDor.Ipd.Base.Svc.clsCommonQuery")]):
    /// 医嘱录入 frmBIHOrderInput 装入时调用的医嘱类别查询; 入院病人一览表(237)的科室与病区; 床位病人列表(216 frmBedPatientList)的病区床位; 病区总执行单(234)的医嘱子类
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsCommonQuery : clsMiddleTierBase
    {
        /// <summary>
        /// 医嘱类别: 名称或助记码含 p_strText(空串为全部), 按 orderseq_int
        /// </summary>
        [AutoComplete]
        public long m_lngGetAidOrderCate(IPrincipal p_objPrincipal, string p_strText, out clsT_aid_bih_ordercate_VO[] p_objResultArr, string p_strHjalririaID)
        {
            p_objResultArr = new clsT_aid_bih_ordercate_VO[0];
            long lngRes = -1;
            DataTable dtbResult = null;
            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] aprmParms = null;
                objHRPServ.CreateDatabaseParameter(3, out aprmParms);
                string strText = "%" + (p_strText == null ? "" : p_strText.Trim().ToLower()) + "%";
                aprmParms[0].Value = strText;
                aprmParms[1].Value = strText;
                aprmParms[2].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngGetDataTableWithParameters(@"select a.ordercateid_chr, a.name_chr, a.des_vchr, a.sourcetable_vchr, a.tablepk_vchr,
       a.dllname_vchr, a.classname_vchr, a.opradd_vchr, a.oprupd_vchr, a.isattach_int, a.viewname_vchr,
       a.usageviewtype, a.dosageviewtype, a.createchargetype, a.iscontrolmoney, a.feqviewtype,
       a.appendviewtype_int, a.qtyviewtype_int, a.orderseq_int, a.usercode_vchr, a.autoshow_int,
       a.orderselect_int, a.sameorder_int, a.changetype_int, a.exappendfirsttime_int
  from t_aid_bih_ordercate a
 where (lower(nvl(a.name_chr, ' ')) like ? or lower(nvl(a.usercode_vchr, ' ')) like ?)
   and a.hjalririaid_chr = ?
 order by a.orderseq_int", ref dtbResult, aprmParms);
                if (lngRes > 0 && dtbResult != null)
                {
                    p_objResultArr = new clsT_aid_bih_ordercate_VO[dtbResult.Rows.Count];
                    for (int i = 0; i < dtbResult.Rows.Count; i++)
                    {
                        DataRow dr = dtbResult.Rows[i];
                        clsT_aid_bih_ordercate_VO objVO = new clsT_aid_bih_ordercate_VO();
                        objVO.m_strORDERCATEID_CHR = dr["ordercateid_chr"].ToString().Trim();
                        objVO.m_strNAME_CHR = dr["name_chr"].ToString().Trim();
                        objVO.m_strDES_VCHR = dr["des_vchr"].ToString().Trim();
                        objVO.m_strSOURCETABLE_VCHR = dr["sourcetable_vchr"].ToString().Trim();
                        objVO.m_strTABLEPK_VCHR = dr["tablepk_vchr"].ToString().Trim();
                        objVO.m_strDLLNAME_VCHR = dr["dllname_vchr"].ToString().Trim();
                        objVO.m_strCLASSNAME_VCHR = dr["classname_vchr"].ToString().Trim();
                        objVO.m_strOPRADD_VCHR = dr["opradd_vchr"].ToString().Trim();
                        objVO.m_strOPRUPD_VCHR = dr["oprupd_vchr"].ToString().Trim();
                        objVO.m_strVIEWNAME_VCHR = dr["viewname_vchr"].ToString().Trim();
                        objVO.m_strUSERCODE_VCHR = dr["usercode_vchr"].ToString().Trim();
                        objVO.m_intISATTACH_INT = s_intGet(dr["isattach_int"]);
                        objVO.m_intExecuFrenquenceType = s_intGet(dr["feqviewtype"]);
                        objVO.m_intUSAGEVIEWTYPE = s_intGet(dr["usageviewtype"]);
                        objVO.m_intDOSAGEVIEWTYPE = s_intGet(dr["dosageviewtype"]);
                        objVO.m_intChargeType = s_intGet(dr["createchargetype"]);
                        objVO.isControlMoney = s_intGet(dr["iscontrolmoney"]);
                        objVO.m_intAPPENDVIEWTYPE_INT = s_intGet(dr["appendviewtype_int"]);
                        objVO.m_intQTYVIEWTYPE_INT = s_intGet(dr["qtyviewtype_int"]);
                        objVO.m_intORDERSEQ_INT = s_intGet(dr["orderseq_int"]);
                        objVO.m_intAUTOSHOW_INT = s_intGet(dr["autoshow_int"]);
                        objVO.m_intORDERSELECT_INT = s_intGet(dr["orderselect_int"]);
                        objVO.m_intSAMEORDER_INT = s_intGet(dr["sameorder_int"]);
                        objVO.m_intCHANGETYPE_INT = s_intGet(dr["changetype_int"]);
                        objVO.m_intExAppendFirstTime_int = s_intGet(dr["exappendfirsttime_int"]);
                        p_objResultArr[i] = objVO;
                    }
                }
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 在用的科室与病区: Flag 1 科室(attributeid 0000002), 2 病区(护理单元, 0000003), 其他为两者; 按编码
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptArea(IPrincipal p_objPrincipal, out DataTable dt, int Flag, string p_strHjalririaID)
        {
            string strAttribute = Flag == 1 ? " and a.attributeid = '0000002'" : Flag == 2 ? " and a.attributeid = '0000003'" : " and a.attributeid in ('0000002', '0000003')";
            return clsParameterSqlTool.s_lngQuery(@"select a.deptid_chr, a.code_vchr, a.pycode_chr, a.deptname_vchr, a.attributeid
  from t_bse_deptdesc a
 where a.hjalririaid_chr = ?
   and nvl(a.status_int, 1) = 1" + strAttribute + @"
 order by a.code_vchr, a.deptid_chr", out dt, p_strHjalririaID);
        }

        /// <summary>
        /// 同上的科室与病区, 以科室ID -> 科室名称
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptArea(IPrincipal p_objPrincipal, out Dictionary<string, string> m_DicDeptArea, int Flag, string p_strHjalririaID)
        {
            DataTable dt;
            long lngRes = m_lngGetDeptArea(p_objPrincipal, out dt, Flag, p_strHjalririaID);
            m_DicDeptArea = new Dictionary<string, string>();
            if (lngRes > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    m_DicDeptArea[dr["deptid_chr"].ToString()] = dr["deptname_vchr"].ToString();
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 病区(护理单元)的床位, 停用(5)的除外, 按床号顺序; status 0 为全部, 否则只取该状态(1 空床, 2 占用); 占床病人的登记、住院号与姓名
        /// </summary>
        [AutoComplete]
        public long m_lngGetBedinfoByNurseUnit(IPrincipal p_objPrincipal, string NurseUnit, int status, out DataTable dt, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select b.bedid_chr, b.code_chr, b.bed_no, b.status_int, b.bihregisterid_chr, r.registerid_chr, r.patientid_chr,
       r.inpatientid_chr, nvl(d.lastname_vchr, p.lastname_vchr) as lastname_vchr
  from t_bse_bed b
  left join t_opr_bih_register r on r.registerid_chr = b.bihregisterid_chr and r.hjalririaid_chr = b.hjalririaid_chr
  left join t_opr_bih_registerdetail d on d.registerid_chr = r.registerid_chr and d.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
 where nvl(b.nurseunitid_vchr, b.areaid_chr) = ?
   and b.hjalririaid_chr = ?
   and nvl(b.status_int, 1) <> 5
   and (? = 0 or b.status_int = ?)
 order by b.bed_no, b.code_chr", out dt, NurseUnit, p_strHjalririaID, status, status);
        }

        /// <summary>
        /// 医嘱类型(医嘱子类): ordercateid_chr, name_chr 在前, 按 orderseq_int
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderCate(IPrincipal p_objPrincipal, out DataTable dt, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select a.ordercateid_chr, a.name_chr, a.usercode_vchr, a.des_vchr, a.orderseq_int
  from t_aid_bih_ordercate a
 where a.hjalririaid_chr = ?
 order by a.orderseq_int, a.ordercateid_chr", out dt, p_strHjalririaID);
        }

        /// <summary>
        /// 病区(AreaID)某床(床位 ID 或床号)上病人的住院号; 空床或无此床为空串
        /// </summary>
        [AutoComplete]
        public string m_strGetZyhByAreaAndBedID(IPrincipal p_objPrincipal, string AreaID, string BedID, string p_strHjalririaID)
        {
            DataTable dtbResult;
            clsParameterSqlTool.s_lngQuery(@"select r.inpatientid_chr
  from t_bse_bed b
  join t_opr_bih_register r on r.registerid_chr = b.bihregisterid_chr and r.hjalririaid_chr = b.hjalririaid_chr
 where nvl(b.nurseunitid_vchr, b.areaid_chr) = ?
   and (b.bedid_chr = ? or b.code_chr = ?)
   and b.hjalririaid_chr = ?", out dtbResult, AreaID, BedID, BedID, p_strHjalririaID);
            return dtbResult.Rows.Count > 0 ? dtbResult.Rows[0]["inpatientid_chr"].ToString() : "";
        }

        /// <summary>
        /// 默认科室为 DeptID 的床位(列同 m_lngGetBedinfoByNurseUnit)
        /// </summary>
        [AutoComplete]
        public long m_lngGetBedinfoByDeptID(IPrincipal p_objPrincipal, string DeptID, int status, out DataTable dt, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select b.bedid_chr, b.code_chr, b.bed_no, b.status_int, b.bihregisterid_chr, r.registerid_chr, r.patientid_chr,
       r.inpatientid_chr, nvl(d.lastname_vchr, p.lastname_vchr) as lastname_vchr
  from t_bse_bed b
  left join t_opr_bih_register r on r.registerid_chr = b.bihregisterid_chr and r.hjalririaid_chr = b.hjalririaid_chr
  left join t_opr_bih_registerdetail d on d.registerid_chr = r.registerid_chr and d.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
 where b.defaultdeptid_vchr = ?
   and b.hjalririaid_chr = ?
   and nvl(b.status_int, 1) <> 5
   and (? = 0 or b.status_int = ?)
 order by b.bed_no, b.code_chr", out dt, DeptID, p_strHjalririaID, status, status);
        }

        /// <summary>
        /// 住院号最近一次住院所在的床号(code_chr); 未上床时 p_strBedNo 不变
        /// </summary>
        [AutoComplete]
        public long m_lngGetDedNo(IPrincipal p_objPrincipal, string no, ref string p_strBedNo, string p_strHjalririaID)
        {
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select b.code_chr
  from t_opr_bih_register r
  join t_bse_bed b on b.bedid_chr = r.bedid_chr and b.hjalririaid_chr = r.hjalririaid_chr
 where r.inpatientid_chr = ? and r.hjalririaid_chr = ?
 order by r.inpatient_dat desc", out dtbResult, no, p_strHjalririaID);
            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                p_strBedNo = dtbResult.Rows[0]["code_chr"].ToString();
            }
            return lngRes;
        }

        /// <summary>
        /// 病人的住院登记, 最近的在前: type 1 按身份证号, 3 按登记号或住院号, 其他按住院号; rysj 为入院时间. flag 不限定结果
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientinfoByNO(IPrincipal p_objPrincipal, string no, out DataTable dt, int flag, int type, string p_strHjalririaID)
        {
            string strWhere = type == 1 ? "? in (p.idcard_chr, d.idcard_chr)" : type == 3 ? "? in (r.registerid_chr, r.inpatientid_chr)" : "? = r.inpatientid_chr";
            return clsParameterSqlTool.s_lngQuery(@"select r.registerid_chr, r.inpatientid_chr, r.patientid_chr, nvl(d.lastname_vchr, p.lastname_vchr) as lastname_vchr,
       nvl(d.sex_chr, p.sex_chr) as sex_chr, r.inpatient_dat as rysj, r.deptid_chr, r.areaid_chr, r.bedid_chr, r.paytypeid_chr, r.pstatus_int, r.status_int
  from t_opr_bih_register r
  left join t_opr_bih_registerdetail d on d.registerid_chr = r.registerid_chr and d.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
 where " + strWhere + @"
   and r.hjalririaid_chr = ?
 order by r.inpatient_dat desc", out dt, no, p_strHjalririaID);
        }

        /// <summary>
        /// 住院登记的病人状态(pstatus_int); 无此登记为 -1
        /// </summary>
        [AutoComplete]
        public int m_lngGetPatientinfoByNO(IPrincipal p_objPrincipal, string p_strRegID, string p_strHjalririaID)
        {
            DataTable dtbResult;
            clsParameterSqlTool.s_lngQuery("select pstatus_int from t_opr_bih_register where registerid_chr = ? and hjalririaid_chr = ?", out dtbResult, p_strRegID, p_strHjalririaID);
            return dtbResult.Rows.Count > 0 ? s_intGet(dtbResult.Rows[0]["pstatus_int"]) : -1;
        }

        /// <summary>
        /// 出院结算检查: 1 已有有效的出院结算(t_opr_bih_charge class_int 2; 1 是中途结算), 2 未出院(无有效出院记录), 0 已出院未出院结算
        /// </summary>
        [AutoComplete]
        public long m_lngCheckIsOutCharge(IPrincipal p_objPrincipal, string p_strRegisterID, string p_strHjalririaID)
        {
            DataTable dtbResult;
            clsParameterSqlTool.s_lngQuery(@"select (select count(*) from t_opr_bih_charge c where c.registerid_chr = ? and c.hjalririaid_chr = ? and c.class_int = 2 and c.status_int = 1) as outcharge,
       (select count(*) from t_opr_bih_leave l where l.registerid_chr = ? and l.status_int = 1) as leave from dual", out dtbResult,
                p_strRegisterID, p_strHjalririaID, p_strRegisterID);
            if (dtbResult.Rows.Count == 0)
            {
                return 0;
            }
            return s_intGet(dtbResult.Rows[0]["outcharge"]) > 0 ? 1 : s_intGet(dtbResult.Rows[0]["leave"]) == 0 ? 2 : 0;
        }

        /// <summary>
        /// 在用的病人费别(身份): paytypeid_chr, paytypename_vchr, paytypeno_vchr, internalflag_int(2 医保), paypercent_dec, paylimit_mny
        /// </summary>
        [AutoComplete]
        public long m_lngGetPayTypeInfo(IPrincipal p_objPrincipal, out DataTable dt, string p_strHjalririaID)
        {
            return m_lngGetPayTypeInfo(p_objPrincipal, -1, out dt, p_strHjalririaID);
        }

        /// <summary>
        /// 在用的病人费别; p_intType 不小于 0 时只取 internalflag_int 为它的
        /// </summary>
        [AutoComplete]
        public long m_lngGetPayTypeInfo(IPrincipal p_objPrincipal, int p_intType, out DataTable dt, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select a.paytypeid_chr, a.paytypename_vchr, a.paytypeno_vchr, a.internalflag_int, a.paypercent_dec, a.paylimit_mny
  from t_bse_patientpaytype a
 where nvl(a.isusing_num, 1) = 1
   and (? < 0 or nvl(a.internalflag_int, 0) = ?)
 order by a.paytypeno_vchr, a.paytypeid_chr", out dt, p_intType, p_intType);
        }

        /// <summary>
        /// 住院登记的预交金单据, 按交款时间: Type 0 全部, 1 只取有效(status_int 1)且未结清(isclear_int 0)的
        /// </summary>
        [AutoComplete]
        public long m_lngGetPrepayByRegID(IPrincipal p_objPrincipal, string RegID, int Type, out DataTable dt, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select a.prepayid_chr, a.prepayinv_vchr, a.registerid_chr, a.money_dec, a.paytype_int, a.cuycate_int, a.create_dat,
       a.creatorid_chr, a.status_int, a.isclear_int, a.balanceflag_int
  from t_opr_bih_prepay a
 where a.registerid_chr = ?
   and a.hjalririaid_chr = ?
   and (? = 0 or (a.status_int = 1 and nvl(a.isclear_int, 0) = 0))
 order by a.create_dat", out dt, RegID, p_strHjalririaID, Type);
        }

        /// <summary>
        /// 住院登记的出院与出院结算标志: status_int, pstatus_int, feestatus_int, 有效出院记录数 leavecount, 有效出院结算数 outchargecount
        /// </summary>
        [AutoComplete]
        public long m_lngStatusByRegID(IPrincipal p_objPrincipal, string p_strRegID, out DataTable p_dtbData, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select r.registerid_chr, r.status_int, r.pstatus_int, r.feestatus_int,
       (select count(*) from t_opr_bih_leave l where l.registerid_chr = r.registerid_chr and l.status_int = 1) as leavecount,
       (select count(*) from t_opr_bih_charge c where c.registerid_chr = r.registerid_chr and c.class_int = 1 and c.status_int = 1) as outchargecount
  from t_opr_bih_register r
 where r.registerid_chr = ? and r.hjalririaid_chr = ?", out p_dtbData, p_strRegID, p_strHjalririaID);
        }

        /// <summary>
        /// 收费员的票据号段(p_strtype 0 门诊, 1 住院): empid_chr, minno_vchr, maxno_vchr, type_int
        /// </summary>
        [AutoComplete]
        public long m_lngGetInvonoScope(IPrincipal p_objPrincipal, string p_strEmpID, string p_strtype, out DataTable p_dtbData, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select a.empid_chr, a.minno_vchr, a.maxno_vchr, a.type_int
  from t_opr_bih_chargeempinvonoscope a
 where a.empid_chr = ?
   and a.type_int = ?
   and a.hjalririaid_chr = ?", out p_dtbData, p_strEmpID, Convert.ToInt32(p_strtype), p_strHjalririaID);
        }

        /// <summary>
        /// 人员角色: 员工的各角色(t_sys_emprolemap, t_sys_role), 列同基本信息的员工角色查询
        /// </summary>
        [AutoComplete]
        public long m_lngGetEmpRole(IPrincipal p_objPrincipal, string EmpID, out DataTable dt, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select a.mapid_chr, a.typeid_chr, a.empid_chr, a.roleid_chr, b.name_vchr, b.desc_vchr, b.deptid_chr
  from t_sys_emprolemap a, t_sys_role b
 where a.roleid_chr = b.roleid_chr
   and a.empid_chr = ?
   and a.hjalririaid_chr = ?
   and b.hjalririaid_chr = a.hjalririaid_chr
 order by a.roleid_chr", out dt, EmpID, p_strHjalririaID);
        }

        /// <summary>
        /// 已收费时获得新生儿信息: 母亲(登记号)名下已记费(pstatus_int 2、3)的新生儿住院, 同母婴费用汇总的查法
        /// </summary>
        [AutoComplete]
        public long m_lngGetBabyRegisterId(IPrincipal p_objPrincipal, string p_strRegisterId, out DataTable p_dtbBabyInfo, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select t.registerid_chr, t.inpatientid_chr, t.pstatus_int, d.lastname_vchr, d.sex_chr
  from t_opr_bih_register t
  left join t_opr_bih_registerdetail d on d.registerid_chr = t.registerid_chr and d.hjalririaid_chr = t.hjalririaid_chr
 where t.pstatus_int in (2, 3)
   and t.relateregisterid_chr = ? and t.hjalririaid_chr = ?
 order by t.registerid_chr", out p_dtbBabyInfo, p_strRegisterId, p_strHjalririaID);
        }

        /// <summary>
        /// 预交金单据号可否使用: 没有有效预交金用过这个单据号时为真
        /// </summary>
        [AutoComplete]
        public bool m_blnCheckPrepayBillNo(IPrincipal p_objPrincipal, string CurrNo, int Uptype, string p_strHjalririaID)
        {
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select count(*) as billcount
  from t_opr_bih_prepay a
 where a.prepayinv_vchr = ?
   and a.status_int = 1
   and a.hjalririaid_chr = ?", out dtbResult, CurrNo, p_strHjalririaID);
            return lngRes > 0 && dtbResult.Rows.Count > 0 && s_intGet(dtbResult.Rows[0]["billcount"]) == 0;
        }

        /// <summary>
        /// 文本框下拉列表的数据: 执行调用方给的查询语句
        /// </summary>
        [AutoComplete]
        public long m_lngGetCtlTextBoxItemInfo(IPrincipal p_objPrincipal, string p_strSQL, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            p_dtbResult = new DataTable();
            long lngRes = -1;
            try
            {
                lngRes = new clsHRPTableService().lngGetDataTableWithoutParameters(p_strSQL, ref p_dtbResult);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 登记可用的虚拟定金: 每个虚拟定金号一行, 有效(status 1)金额之和
        /// </summary>
        [AutoComplete]
        public long m_lngGetCanUseVirtualPrepay(IPrincipal p_objPrincipal, string RegisterId, out DataTable p_dtbVirtualPrepay, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select t.registerid_chr, '' as relateregisterid_chr, 0 as total, t.virtualprepayno_vchr as prepayid_chr,
       t.virtualprepayno_vchr as prepayinv_vchr, sum(t.money_dec) as balancetotal, sysdate as create_dat
  from t_opr_bih_virtualprepay t
 where t.status_int = 1 and t.registerid_chr = ? and t.hjalririaid_chr = ?
 group by t.registerid_chr, t.virtualprepayno_vchr", out p_dtbVirtualPrepay, RegisterId, p_strHjalririaID);
        }

        /// <summary>
        /// 登记的病种类别(t_opr_bih_disease.typeid_chr), 无则为空
        /// </summary>
        [AutoComplete]
        public long m_lngGetCWDYbCblb_Obdatix(IPrincipal p_objPrincipal, string p_strRegisterId, string p_strPayTypeId, out string p_strCblb, string p_strHjalririaID)
        {
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery("select typeid_chr from t_opr_bih_disease where registerid_chr = ? and hjalririaid_chr = ? order by recorddat_dat desc", out dt, p_strRegisterId, p_strHjalririaID);
            p_strCblb = lngRes > 0 && dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : "";
            return lngRes;
        }

        /// <summary>
        /// 医保病人定金可退金额: 未清的有效定金减去未结算的有效费用, 不超过 p_decPrepayMoney, 不小于 0
        /// </summary>
        [AutoComplete]
        public long m_lngGetYbPrepayCanTjMoney_Obdatix(IPrincipal p_objPrincipal, string p_strRegisterId, string p_strPayTypeId, decimal p_decPrepayMoney, out decimal p_decYbPrepayCanTjMoney, string p_strHjalririaID)
        {
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select nvl((select sum(money_dec) from t_opr_bih_prepay where registerid_chr = ? and hjalririaid_chr = ? and status_int = 1 and nvl(isclear_int, 0) = 0), 0)
     - nvl((select sum(totalmoney_dec) from t_opr_bih_patientcharge where registerid_chr = ? and hjalririaid_chr = ? and status_int = 1 and pstatus_int in (1, 2)), 0) as balance
  from dual", out dt, p_strRegisterId, p_strHjalririaID, p_strRegisterId, p_strHjalririaID);
            p_decYbPrepayCanTjMoney = lngRes > 0 && dt.Rows.Count > 0 ? Math.Max(0m, Math.Min(p_decPrepayMoney, Convert.ToDecimal(dt.Rows[0][0]))) : 0m;
            return lngRes;
        }

        /// <summary>
        /// 付款方式(t_bse_paytype, 在用的): p_intPayType 0, 1, 2 取编号为 p_intPayType + 1 的一条(1 现金, 2 银行卡, ...), 其他值为全部
        /// </summary>
        [AutoComplete]
        public long m_lngGetPayType(int p_intPayType, out DataTable dt)
        {
            return clsParameterSqlTool.s_lngQuery(@"select paytypeid_vchr, paytype_vchr from t_bse_paytype
 where status_int = 1 and (? not in (0, 1, 2) or paytypeid_vchr = ?) order by paytypeid_vchr", out dt, p_intPayType, (p_intPayType + 1).ToString());
        }

        /// <summary>
        /// 登记的医保批复(t_opr_bih_replyyb_gy.opercontent_int), 未批复为空
        /// </summary>
        [AutoComplete]
        public string m_strGetXHLReply_gy(IPrincipal p_objPrincipal, string strRegisterid, string p_strHjalririaID)
        {
            return s_strFirst("select opercontent_int from t_opr_bih_replyyb_gy where registerid_chr = ? and hjalririaid_chr = ?", strRegisterid, p_strHjalririaID);
        }

        /// <summary>
        /// 登记的病种批复(t_opr_bih_disease_repaly.diseaseename_vchr), 未批复为空
        /// </summary>
        [AutoComplete]
        public string m_strGetDisease_gy(IPrincipal p_objPrincipal, string strRegisterid, string p_strHjalririaID)
        {
            return s_strFirst("select diseaseename_vchr from t_opr_bih_disease_repaly where registerid_chr = ? and hjalririaid_chr = ? order by recorddat_dat desc", strRegisterid, p_strHjalririaID);
        }

        /// <summary>
        /// 住院病人(登记 a, 病人 b): 调用方给的条件 SqlWhereZY; Status 0 为全部, 否则只取在院(未出院)的
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientinfo(IPrincipal p_objPrincipal, string SqlWhereZY, int Status, bool IsIncludeMZ, string SqlWhereMZ, clsCommonQueryDate_VO CommonQueryDate_VO, out DataTable dt, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select a.registerid_chr, a.inpatientid_chr, a.patientid_chr, b.lastname_vchr, b.sex_chr, b.birth_dat, a.inpatient_dat,
       a.deptid_chr, a.areaid_chr, a.bedid_chr, a.paytypeid_chr, a.status_int, a.pstatus_int
  from t_opr_bih_register a
  join t_bse_patient b on b.patientid_chr = a.patientid_chr and b.hjalririaid_chr = a.hjalririaid_chr
 where a.hjalririaid_chr = ? and (? = 0 or nvl(a.pstatus_int, 0) <> 3) " + SqlWhereZY + @"
 order by a.inpatient_dat desc", out dt, p_strHjalririaID, Status);
        }

        /// <summary>
        /// 原科室或借床科室为该科室、借床期与时间段相交的借床记录, 带病人与两科室名
        /// </summary>
        [AutoComplete]
        public long m_lngSelectLendBedInfo(IPrincipal p_objPrincipal, string p_strDeptID, string p_strStartDate, string p_strEndDate, out List<clsLendBedRecord_VO> p_lstObjLendBedArr, string p_strHjalririaID)
        {
            p_lstObjLendBedArr = new List<clsLendBedRecord_VO>();
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select l.index_chr, l.registerid_chr, r.inpatient_dat, l.startdate_dat, l.enddate_dat, l.srcdeptid_chr, sd.deptname_vchr as srcdeptname,
       r.inpatientid_chr, p.lastname_vchr, p.sex_chr, l.lenddeptid_chr, ld.deptname_vchr as lenddeptname
  from t_opr_bih_lendbed l
  join t_opr_bih_register r on r.registerid_chr = l.registerid_chr and r.hjalririaid_chr = l.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_deptdesc sd on sd.deptid_chr = l.srcdeptid_chr and sd.hjalririaid_chr = l.hjalririaid_chr
  left join t_bse_deptdesc ld on ld.deptid_chr = l.lenddeptid_chr and ld.hjalririaid_chr = l.hjalririaid_chr
 where l.hjalririaid_chr = ? and (l.srcdeptid_chr = ? or l.lenddeptid_chr = ?)
   and l.startdate_dat <= ? and (l.enddate_dat is null or l.enddate_dat >= ?)
 order by l.startdate_dat", out dt, p_strHjalririaID, p_strDeptID, p_strDeptID, Convert.ToDateTime(p_strEndDate), Convert.ToDateTime(p_strStartDate));
            if (lngRes > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    p_lstObjLendBedArr.Add(new clsLendBedRecord_VO
                    {
                        m_strIndex = dr["index_chr"].ToString(), m_strRegisterID = dr["registerid_chr"].ToString(), m_strInHosDate = dr["inpatient_dat"].ToString(),
                        m_strStartDate = dr["startdate_dat"].ToString(), m_strEndDate = dr["enddate_dat"].ToString(), m_strSrcDeptID = dr["srcdeptid_chr"].ToString(),
                        m_strSrcDeptName = dr["srcdeptname"].ToString(), m_strInPatientID = dr["inpatientid_chr"].ToString(), m_strName = dr["lastname_vchr"].ToString(),
                        m_strSex = dr["sex_chr"].ToString(), m_strLendDeptID = dr["lenddeptid_chr"].ToString(), m_strLendDeptName = dr["lenddeptname"].ToString()
                    });
                }
            }
            return lngRes;
        }

        private static string s_strFirst(string p_strSql, params object[] p_objValues)
        {
            DataTable dt;
            return clsParameterSqlTool.s_lngQuery(p_strSql, out dt, p_objValues) > 0 && dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : "";
        }

        private static int s_intGet(object p_objValue)
        {
            return (p_objValue == null || p_objValue == DBNull.Value || p_objValue.ToString().Trim() == "") ? 0 : Convert.ToInt32(p_objValue);
        }
    }
}
