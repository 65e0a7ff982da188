using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Cp.ValueObject;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Cp.Dict.Svc
{
    /// <summary>
    /// 临床路径字典查询(087 Inf_clsCpDictQuerySvc): 路径维护(frmCPMainInfo)的科室树、路径、阶段及阶段内容,
    /// 路径基本信息(frmCpBasicInfo), 阶段医嘱(frmCpEditOrder), 变异字典(frmCPBasicDictSetting). 各按本院 hjalririaid_chr 取
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsCpDictQuerySvc : clsMiddleTierBase
    {
        /// <summary>
        /// 路径列的次序: 0 编码, 1 名称, 2 路径ID, 14 适用对象(frmCPMainInfo 按位置读)
        /// </summary>
        public const string c_strCpColumns = @"cpcode_vchr, cpname_vchr, cpid_vchr, pycode_vchr, wbcode_vchr, deptid_chr, icd10_vchr, diag_vchr,
       cpdec_vchr, minday_int, maxday_int, cpnodecount_int, standardcost_mny, isused_int, suittarget_vchr, creatorid_chr, createdate_dat";

        #region 科室
        /// <summary>
        /// 科室列表: 0 科室ID, 1 科室名称(路径维护的科室树), 以及 code_vchr/pycode_chr(088 科室选择)
        /// </summary>
        [AutoComplete]
        public long m_lngSeachKS(string p_strEmpID, out DataTable dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select deptid_chr, deptname_vchr, code_vchr, pycode_chr, wbcode_chr, attributeid
  from t_bse_deptdesc
 where hjalririaid_chr = ?
   and nvl(status_int, 1) = 1
 order by code_vchr, deptid_chr", out dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 科室下的路径: cpid_vchr, cpname_vchr, isused_int
        /// </summary>
        [AutoComplete]
        public long m_lngGetChildNode(string strDeptid, out DataTable dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select cpid_vchr, cpname_vchr, cpcode_vchr, isused_int
  from t_cp_main
 where deptid_chr = ?
   and hjalririaid_chr = ?
 order by cpcode_vchr, cpid_vchr", out dtResult, strDeptid, p_strHjalririaID);
        }

        /// <summary>
        /// 路径(按名称)所属科室: 0 科室属性(2 护理科室), 1 科室ID
        /// </summary>
        [AutoComplete]
        public long m_lngGetSata(string m_strLJname, out DataTable dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select d.attributeid, c.deptid_chr
  from t_cp_main c
  left join t_bse_deptdesc d on d.deptid_chr = c.deptid_chr and d.hjalririaid_chr = c.hjalririaid_chr
 where c.cpname_vchr = ?
   and c.hjalririaid_chr = ?", out dtResult, m_strLJname, p_strHjalririaID);
        }

        /// <summary>
        /// 科室名称 -> 0 科室ID
        /// </summary>
        [AutoComplete]
        public long m_lngGetID(string strID, out DataTable dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select deptid_chr, deptname_vchr
  from t_bse_deptdesc
 where deptname_vchr = ?
   and hjalririaid_chr = ?", out dtResult, strID, p_strHjalririaID);
        }

        /// <summary>
        /// 员工所属科室: 0 科室ID
        /// </summary>
        [AutoComplete]
        public long m_lngGetDepID(string strID, out DataTable dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select deptid_chr
  from t_bse_deptemp
 where empid_chr = ?
   and hjalririaid_chr = ?", out dtResult, strID, p_strHjalririaID);
        }
        #endregion

        #region 路径
        /// <summary>
        /// 模糊查路径; intFlag = 查询方式(0 拼音码, 1 五笔码, 2 名称, 3 编码), 其他值按名称
        /// </summary>
        [AutoComplete]
        public long m_lngSeachCp(string str, out DataTable dtResult, int intFlag, string p_strHjalririaID)
        {
            string strColumn;
            switch (intFlag)
            {
                case 0: strColumn = "pycode_vchr"; break;
                case 1: strColumn = "wbcode_vchr"; break;
                case 3: strColumn = "cpcode_vchr"; break;
                default: strColumn = "cpname_vchr"; break;
            }
            return clsParameterSqlTool.s_lngQuery("select " + c_strCpColumns + @"
  from t_cp_main
 where upper(nvl(" + strColumn + @", ' ')) like upper(?)
   and hjalririaid_chr = ?
 order by cpcode_vchr, cpid_vchr", out dtResult, "%" + (str ?? string.Empty) + "%", p_strHjalririaID);
        }

        /// <summary>
        /// 本院全部路径
        /// </summary>
        [AutoComplete]
        public long m_lngGetInfor(out DataTable dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery("select " + c_strCpColumns + @"
  from t_cp_main
 where hjalririaid_chr = ?
 order by cpcode_vchr, cpid_vchr", out dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 路径的阶段: node_int, nodedec_vchr, minday_int, maxday_int
        /// </summary>
        [AutoComplete]
        public long m_lngGetCpNodeInfo(string strCpId, out DataTable dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select cpid_vchr, node_int, nodedec_vchr, minday_int, maxday_int
  from t_cp_node
 where cpid_vchr = ?
   and hjalririaid_chr = ?
 order by node_int", out dtResult, strCpId, p_strHjalririaID);
        }

        /// <summary>
        /// 路径各阶段的诊疗、医嘱、护理、病历(全部阶段, 由调用方按阶段号分)
        /// </summary>
        [AutoComplete]
        public long m_lngGetSimpleCpInfo(string strCpId, out DataTable dtTreatSmp, out DataTable dtOrderSmp, out DataTable dtNurseSmp, out DataTable dtEmrSmp, string p_strHjalririaID)
        {
            dtOrderSmp = null;
            dtNurseSmp = null;
            dtEmrSmp = null;
            long lngRes = m_lngQueryTreat(strCpId, null, out dtTreatSmp, p_strHjalririaID);
            if (lngRes < 0) return lngRes;
            lngRes = clsParameterSqlTool.s_lngQuery(@"select ordernodeno_int, executetype_int, name_vchr, orderdicid_chr, recipeno_int
  from t_cp_order
 where cpid_vchr = ?
   and hjalririaid_chr = ?
 order by ordernodeno_int, recipeno_int, orderseq_vchr", out dtOrderSmp, strCpId, p_strHjalririaID);
            if (lngRes < 0) return lngRes;
            lngRes = m_lngQueryNurse(strCpId, null, out dtNurseSmp, p_strHjalririaID);
            if (lngRes < 0) return lngRes;
            return m_lngQueryEmr(strCpId, null, out dtEmrSmp, p_strHjalririaID);
        }

        /// <summary>
        /// 路径基本信息及进入/完成标准、别名、阶段(frmCpBasicInfo 修改)
        /// </summary>
        [AutoComplete]
        public long m_lngGetCpBasicRelationInfo(string p_strCpId, out clsCpDict_VO objCpListVO, out clsCpDictOutFull_VO[] objOutFullList, out clsCpDictInFull_VO[] objInFullList, out clsCpAlias_VO[] objAliasList, out DataTable dtCpNode, string p_strHjalririaID)
        {
            objCpListVO = null;
            objOutFullList = new clsCpDictOutFull_VO[0];
            objInFullList = new clsCpDictInFull_VO[0];
            objAliasList = new clsCpAlias_VO[0];
            dtCpNode = null;

            DataTable dtb;
            long lngRes = clsParameterSqlTool.s_lngQuery("select " + c_strCpColumns + @", outstandard_vchr, kzq_vchr, satisfaction_vchr,
       (select d.deptname_vchr from t_bse_deptdesc d where d.deptid_chr = c.deptid_chr and d.hjalririaid_chr = c.hjalririaid_chr) deptname_vchr
  from t_cp_main c
 where cpid_vchr = ?
   and hjalririaid_chr = ?", out dtb, p_strCpId, p_strHjalririaID);
            if (lngRes < 0) return lngRes;
            if (dtb.Rows.Count > 0)
            {
                objCpListVO = s_objToCpVO(dtb.Rows[0]);
            }

            lngRes = clsParameterSqlTool.s_lngQuery(@"select outfull_vchr from t_cp_outfull where cpid_vchr = ? and hjalririaid_chr = ? order by seq_int", out dtb, p_strCpId, p_strHjalririaID);
            if (lngRes < 0) return lngRes;
            List<clsCpDictOutFull_VO> lstOut = new List<clsCpDictOutFull_VO>();
            foreach (DataRow dr in dtb.Rows)
            {
                clsCpDictOutFull_VO vo = new clsCpDictOutFull_VO();
                vo.m_strCpID = p_strCpId;
                vo.m_strCpOutFull = dr["outfull_vchr"].ToString();
                lstOut.Add(vo);
            }
            objOutFullList = lstOut.ToArray();

            lngRes = clsParameterSqlTool.s_lngQuery(@"select icdcode_vchr, icdname_vchr from t_cp_infull where cpid_vchr = ? and hjalririaid_chr = ? order by seq_int", out dtb, p_strCpId, p_strHjalririaID);
            if (lngRes < 0) return lngRes;
            List<clsCpDictInFull_VO> lstIn = new List<clsCpDictInFull_VO>();
            foreach (DataRow dr in dtb.Rows)
            {
                clsCpDictInFull_VO vo = new clsCpDictInFull_VO();
                vo.m_strCpID = p_strCpId;
                vo.m_strIcdCode = dr["icdcode_vchr"].ToString();
                vo.m_strIcdName = dr["icdname_vchr"].ToString();
                lstIn.Add(vo);
            }
            objInFullList = lstIn.ToArray();

            lngRes = clsParameterSqlTool.s_lngQuery(@"select aliasseq_vchr, diagalias_vchr from t_cp_alias where cpid_vchr = ? and hjalririaid_chr = ? order by aliasseq_vchr", out dtb, p_strCpId, p_strHjalririaID);
            if (lngRes < 0) return lngRes;
            List<clsCpAlias_VO> lstAlias = new List<clsCpAlias_VO>();
            foreach (DataRow dr in dtb.Rows)
            {
                clsCpAlias_VO vo = new clsCpAlias_VO();
                vo.strCpId = p_strCpId;
                vo.strAliasSeq = dr["aliasseq_vchr"].ToString();
                vo.strDiagAlias = dr["diagalias_vchr"].ToString();
                lstAlias.Add(vo);
            }
            objAliasList = lstAlias.ToArray();

            return m_lngGetCpNodeInfo(p_strCpId, out dtCpNode, p_strHjalririaID);
        }

        public static clsCpDict_VO s_objToCpVO(DataRow dr)
        {
            clsCpDict_VO vo = new clsCpDict_VO();
            vo.m_strCPID_CHR = dr["cpid_vchr"].ToString();
            vo.m_strNAME_CHR = dr["cpname_vchr"].ToString();
            vo.m_strCODE_VCHR = dr["cpcode_vchr"].ToString();
            vo.m_strPYCODE_CHR = dr["pycode_vchr"].ToString();
            vo.m_strWBCODE_CHR = dr["wbcode_vchr"].ToString();
            vo.m_strCpDeptID = dr["deptid_chr"].ToString();
            if (dr.Table.Columns.Contains("deptname_vchr")) vo.m_strCpDeptName = dr["deptname_vchr"].ToString();
            vo.m_strCpICD10 = dr["icd10_vchr"].ToString();
            vo.m_strCpDiag = dr["diag_vchr"].ToString();
            vo.m_strCpDec = dr["cpdec_vchr"].ToString();
            vo.m_strCpSuitable = dr["suittarget_vchr"].ToString();
            vo.m_intMinday_int = s_intValue(dr["minday_int"]);
            vo.m_intMaxday_int = s_intValue(dr["maxday_int"]);
            vo.m_intNodeCount = s_intValue(dr["cpnodecount_int"]);
            vo.m_intIsused_int = s_intValue(dr["isused_int"]);
            vo.m_decStandardcost_mny = dr["standardcost_mny"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["standardcost_mny"]);
            vo.m_strCREATORID_CHR = dr["creatorid_chr"].ToString();
            vo.m_strCREATEDATE_DAT = dr["createdate_dat"] == DBNull.Value ? string.Empty : Convert.ToDateTime(dr["createdate_dat"]).ToString("yyyy-MM-dd HH:mm:ss");
            if (dr.Table.Columns.Contains("outstandard_vchr")) vo.m_outstandard_vchr = dr["outstandard_vchr"].ToString();
            if (dr.Table.Columns.Contains("kzq_vchr")) vo.m_strKZQ = dr["kzq_vchr"].ToString();
            if (dr.Table.Columns.Contains("satisfaction_vchr")) vo.m_strSatisfaction = dr["satisfaction_vchr"].ToString();
            return vo;
        }

        internal static int s_intValue(object p_objValue)
        {
            int intValue;
            if (p_objValue == null || p_objValue == DBNull.Value || !int.TryParse(Convert.ToDecimal(p_objValue).ToString("0"), out intValue))
            {
                return 0;
            }
            return intValue;
        }

        internal static decimal s_dmlValue(object p_objValue)
        {
            decimal dmlValue;
            if (p_objValue == null || p_objValue == DBNull.Value || !decimal.TryParse(p_objValue.ToString(), out dmlValue))
            {
                return 0;
            }
            return dmlValue;
        }
        #endregion

        #region 阶段内容
        private long m_lngQueryTreat(string p_strCpId, int? p_intNode, out DataTable p_dtb, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select treatments_vchr, treatnodeno_int, seq_int
  from t_cp_treat
 where cpid_vchr = ?
   and hjalririaid_chr = ?
   and (? = -1 or treatnodeno_int = ?)
 order by treatnodeno_int, seq_int", out p_dtb, p_strCpId, p_strHjalririaID, p_intNode ?? -1, p_intNode ?? -1);
        }

        private long m_lngQueryNurse(string p_strCpId, int? p_intNode, out DataTable p_dtb, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select nurse_vchr, nursenodeno_int, seq_int
  from t_cp_nurse
 where cpid_vchr = ?
   and hjalririaid_chr = ?
   and (? = -1 or nursenodeno_int = ?)
 order by nursenodeno_int, seq_int", out p_dtb, p_strCpId, p_strHjalririaID, p_intNode ?? -1, p_intNode ?? -1);
        }

        private long m_lngQueryEmr(string p_strCpId, int? p_intNode, out DataTable p_dtb, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select emrid_vchr, emrname_vchr, emrtype_int, emrnodeno_int, casetype_vchr
  from t_cp_emr
 where cpid_vchr = ?
   and hjalririaid_chr = ?
   and (? = -1 or emrnodeno_int = ?)
 order by emrnodeno_int, emrtype_int, emrid_vchr", out p_dtb, p_strCpId, p_strHjalririaID, p_intNode ?? -1, p_intNode ?? -1);
        }

        /// <summary>
        /// 阶段医嘱(frmCpEditOrder 的列), 带医嘱类别、频率、样本、部位名称及医嘱字典停用状态(stopstatus 0 停用)
        /// </summary>
        internal const string c_strOrderSql = @"select o.orderseq_vchr, o.cpid_vchr, o.ordernodeno_int, o.recipeno_int, o.executetype_int, o.orderdicid_chr,
       o.name_vchr, o.dosage_dec, o.dosageunit_chr, o.use_dec, o.get_dec, o.getunit_chr, o.freqid_chr, f.freqname_chr,
       o.dosetype_chr, o.usageid_chr, o.sampleid_vchr, s.sample_type_desc_vchr, o.partid_vchr, p.partname,
       o.isneedfeel, o.ratetype_int, o.outgetmeddays_int, o.attachtimes_int, o.exetimes_vchr, o.remark_vchr, o.cnid_chr,
       o.explain_chr, o.ifparentid_int, o.oneuse_dec, o.dosagerate_dec, o.ipnoqtyflag_int,
       d.ordercateid_chr, c.name_chr ordercatename_chr, c.viewname_vchr, nvl(d.status_int, 1) stopstatus
  from t_cp_order o
  left join t_bse_bih_orderdic d on d.orderdicid_chr = o.orderdicid_chr and d.hjalririaid_chr = o.hjalririaid_chr
  left join t_aid_bih_ordercate c on c.ordercateid_chr = d.ordercateid_chr and c.hjalririaid_chr = o.hjalririaid_chr
  left join t_aid_recipefreq f on f.freqid_chr = o.freqid_chr and f.hjalririaid_chr = o.hjalririaid_chr
  left join t_aid_lis_sampletype s on s.sample_type_id_chr = o.sampleid_vchr and s.hjalririaid_chr = o.hjalririaid_chr
  left join ar_apply_partlist p on to_char(p.partid) = o.partid_vchr and p.hjalririaid_chr = o.hjalririaid_chr
 where o.cpid_vchr = ?
   and o.hjalririaid_chr = ?
   and o.ordernodeno_int = ?
 order by o.recipeno_int, o.orderseq_vchr";

        /// <summary>
        /// 一个阶段的诊疗(0 诊疗内容)、医嘱(表与 clsBIHOrder 列表逐行对应)、护理(0 护理内容)、病历
        /// </summary>
        [AutoComplete]
        public long m_lngCpGetAllInfoByNode(string p_strCpId, int p_intCpNode, out DataTable p_dtTreat, out DataTable p_dtOrder, out List<clsBIHOrder> p_lstBihOrderVO, out DataTable p_dtNurse, out DataTable p_dtEmr, string p_strHjalririaID)
        {
            p_dtOrder = null;
            p_lstBihOrderVO = new List<clsBIHOrder>();
            p_dtNurse = null;
            p_dtEmr = null;
            long lngRes = m_lngQueryTreat(p_strCpId, p_intCpNode, out p_dtTreat, p_strHjalririaID);
            if (lngRes < 0) return lngRes;
            lngRes = clsParameterSqlTool.s_lngQuery(c_strOrderSql, out p_dtOrder, p_strCpId, p_strHjalririaID, p_intCpNode);
            if (lngRes < 0) return lngRes;
            foreach (DataRow dr in p_dtOrder.Rows)
            {
                p_lstBihOrderVO.Add(s_objToBihOrder(dr));
            }
            lngRes = m_lngQueryNurse(p_strCpId, p_intCpNode, out p_dtNurse, p_strHjalririaID);
            if (lngRes < 0) return lngRes;
            return m_lngQueryEmr(p_strCpId, p_intCpNode, out p_dtEmr, p_strHjalririaID);
        }

        /// <summary>
        /// 阶段医嘱行 -> 医嘱对象(frmCpEditOrder 的行 Tag)
        /// </summary>
        internal static clsBIHOrder s_objToBihOrder(DataRow dr)
        {
            clsBIHOrder objOrder = new clsBIHOrder();
            objOrder.m_strCPOrderseq = dr["orderseq_vchr"].ToString();
            objOrder.m_strOrderDicID = dr["orderdicid_chr"].ToString();
            objOrder.m_strOrderDicCateID = dr["ordercateid_chr"].ToString();
            objOrder.m_strOrderDicCateName = dr["ordercatename_chr"].ToString();
            objOrder.m_strName = dr["name_vchr"].ToString();
            objOrder.m_intExecuteType = s_intValue(dr["executetype_int"]);
            objOrder.m_intRecipenNo = s_intValue(dr["recipeno_int"]);
            objOrder.m_intRecipenNo2 = objOrder.m_intRecipenNo;
            objOrder.m_dmlDosage = s_dmlValue(dr["dosage_dec"]);
            objOrder.m_strDosageUnit = dr["dosageunit_chr"].ToString();
            objOrder.m_dmlUse = s_dmlValue(dr["use_dec"]);
            objOrder.m_dmlGet = s_dmlValue(dr["get_dec"]);
            objOrder.m_strGetunit = dr["getunit_chr"].ToString();
            objOrder.m_strExecFreqID = dr["freqid_chr"].ToString();
            objOrder.m_strExecFreqName = dr["freqname_chr"].ToString();
            objOrder.m_strDosetypeID = dr["usageid_chr"].ToString();
            objOrder.m_strDosetypeName = dr["dosetype_chr"].ToString();
            objOrder.m_strSAMPLEID_VCHR = dr["sampleid_vchr"].ToString();
            objOrder.m_strPARTID_VCHR = dr["partid_vchr"].ToString();
            objOrder.m_intISNEEDFEEL = s_intValue(dr["isneedfeel"]);
            objOrder.m_intRateType = s_intValue(dr["ratetype_int"]);
            objOrder.m_intOUTGETMEDDAYS_INT = s_intValue(dr["outgetmeddays_int"]);
            objOrder.m_intATTACHTIMES_INT = s_intValue(dr["attachtimes_int"]);
            objOrder.m_intIFPARENTID_INT = s_intValue(dr["ifparentid_int"]);
            objOrder.m_dmlOneUse = s_dmlValue(dr["oneuse_dec"]);
            objOrder.m_dmlDosageRate = dr["dosagerate_dec"] == DBNull.Value ? 1 : s_dmlValue(dr["dosagerate_dec"]);
            return objOrder;
        }
        #endregion

        #region 医嘱分类、说明
        /// <summary>
        /// 科室的医嘱分类(有效): cnid_chr, classname_chr; 科室为空时取全部
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderClass(string p_strDeptID, out DataTable dtOrderDicCat, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select cnid_chr, classname_chr, pycode_chr, wbcode_chr, deptid_chr
  from t_cp_orderclass
 where hjalririaid_chr = ?
   and nvl(isvalid_int, 1) = 1
   and (nullif(cast(? as varchar), '') is null or deptid_chr = ?)
 order by classname_chr", out dtOrderDicCat, p_strHjalririaID, p_strDeptID ?? string.Empty, p_strDeptID ?? string.Empty);
        }

        /// <summary>
        /// 医嘱说明: 0 ID, 1 说明
        /// </summary>
        [AutoComplete]
        public long m_lngGetExplainDes(out DataTable dtOrderDicCat, string p_strHjalririaID)
        {
            return m_lngGetExplain(out dtOrderDicCat, p_strHjalririaID);
        }
        #endregion

        #region 变异字典
        [AutoComplete]
        public long m_lngGetVariaType(out DataTable dt, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select variatypeid_vchr, variatypename_vchr, variatypecode_vchr, variatypeclass_int
  from t_cp_variatype where hjalririaid_chr = ? order by variatypeid_vchr", out dt, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetVariaEffect(out DataTable dt, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select variationid_vchr, variaeffect_vchr, variaeffcode_vchr
  from t_cp_variaeffect where hjalririaid_chr = ? order by variationid_vchr", out dt, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetCpResult(out DataTable dtCPResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select resultid_vchr, resultdes_vchr, resultcode_vchr
  from t_cp_result where hjalririaid_chr = ? order by resultid_vchr", out dtCPResult, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetExplain(out DataTable dtCPResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select explainid_vchr, explaindes_vchr, explaincode_vchr
  from t_cp_explain where hjalririaid_chr = ? order by explainid_vchr", out dtCPResult, p_strHjalririaID);
        }
        #endregion

        #region 阶段病历
        /// <summary>
        /// 病历模板(阶段维护的"病历模板"): 在用的模板, p_blnGetAll 为 false 时只取已确认的
        /// </summary>
        [AutoComplete]
        public long m_lngGetCaseTemplateListAll(string p_strHjalririaID, out clsCaseTemplateVO[] p_ArrCase, bool p_blnGetAll)
        {
            p_ArrCase = null;
            DataTable dtb;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select caseid_chr, casename_vchr, casetype_chr, timelimitid_chr, caseparentid_chr, nvl(ifconfirm_int, 0) ifconfirm_int,
       nvl(sortid_int, 0) sortid_int, deptid_chr
  from t_emr_casetemplate
 where hjalririaid_chr = ? and status_int = 1" + (p_blnGetAll ? "" : " and ifconfirm_int = 1") + @"
 order by sortid_int, caseid_chr", out dtb, p_strHjalririaID);
            if (lngRes <= 0) return lngRes;
            p_ArrCase = new clsCaseTemplateVO[dtb.Rows.Count];
            for (int i = 0; i < dtb.Rows.Count; i++)
            {
                DataRow dr = dtb.Rows[i];
                p_ArrCase[i] = new clsCaseTemplateVO
                {
                    m_strCaseID = dr["caseid_chr"].ToString(), m_strCaseName = dr["casename_vchr"].ToString(), m_strCaseType = dr["casetype_chr"].ToString(),
                    m_strTimeLimitID = dr["timelimitid_chr"].ToString(), m_strCaseParentID = dr["caseparentid_chr"].ToString(),
                    m_intIfConfirm = Convert.ToInt32(dr["ifconfirm_int"]), m_intSortID = Convert.ToInt32(dr["sortid_int"]), m_strTemplateDeptID = dr["deptid_chr"].ToString(),
                    m_strHjalririaID = p_strHjalririaID
                };
            }
            return lngRes;
        }
        #endregion
    }
}
