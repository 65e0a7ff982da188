using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Doctor.Svc
{
    /// <summary>
    /// 住院医嘱服务(无事务): 医嘱录入及其对话框的查询(科室、病区、药品、过敏、单位、库存、配置)
    /// </summary>
    public partial class clsBIHOrderServiceNoTransation_Svc
    {
        #region 时间、科室、病区
        /// <summary>
        /// 中间层(数据库)当前时间
        /// </summary>
        [AutoComplete]
        public long m_lngGetMiddleTierTime(out DateTime p_dtmNow)
        {
            p_dtmNow = DateTime.Now;
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select sysdate as now_dat from dual", out dtbResult);
            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                p_dtmNow = Convert.ToDateTime(dtbResult.Rows[0]["now_dat"]);
            }
            return lngRes;
        }

        /// <summary>
        /// 科室名称(t_bse_deptdesc); 无此科室时为空串
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptNameByID(IPrincipal p_objPrincipal, string p_strCreateDeptID, out string p_strCreateDeptName, string p_strHjalririaID)
        {
            p_strCreateDeptName = "";
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select deptname_vchr from t_bse_deptdesc where deptid_chr = ? and hjalririaid_chr = ?",
                out dtbResult, p_strCreateDeptID, p_strHjalririaID);
            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                p_strCreateDeptName = dtbResult.Rows[0]["deptname_vchr"].ToString().Trim();
            }
            return lngRes;
        }

        /// <summary>
        /// 病区(住院 inpatientoroutpatient_int 1 的在用科室): strCode 为空时全部, 否则按代码、拼音或名称
        /// </summary>
        [AutoComplete]
        public long m_lngFindArea(IPrincipal p_objPrincipal, string strCode, out clsBIHArea[] arrArea, string p_strHjalririaID)
        {
            return s_lngFindArea(null, strCode, p_strHjalririaID, out arrArea);
        }

        /// <summary>
        /// 职员可进入的科室或病区(t_bse_deptemp): p_intFlags 1 为病区(住院科室), 否则为全部科室; 按代码、拼音或名称
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptOrNurseUnit(IPrincipal p_objPrincipal, string p_strFindCode, string p_strEmpID, out clsBIHArea[] p_objAreaArr, int p_intFlags, string p_strHjalririaID)
        {
            return s_lngFindArea(p_intFlags == 1 ? p_strEmpID : null, p_strFindCode, p_strHjalririaID, out p_objAreaArr);
        }

        private static long s_lngFindArea(string p_strEmpID, string p_strCode, string p_strHjalririaID, out clsBIHArea[] p_objAreaArr)
        {
            p_objAreaArr = new clsBIHArea[0];
            string strCode = (p_strCode == null ? "" : p_strCode.Trim()) + "%";
            string strSql = @"select a.deptid_chr, a.deptname_vchr, a.code_vchr
  from t_bse_deptdesc a
 where a.hjalririaid_chr = ?
   and a.status_int = 1
   and a.inpatientoroutpatient_int = 1
   and (a.code_vchr like ? or a.pycode_chr like upper(?) or a.deptname_vchr like ?)";
            List<object> lstValue = new List<object>(new object[] { p_strHjalririaID, strCode, strCode, strCode });
            if (p_strEmpID != null)
            {
                strSql += @"
   and exists (select 1 from t_bse_deptemp e where e.deptid_chr = a.deptid_chr and e.empid_chr = ?)";
                lstValue.Add(p_strEmpID);
            }
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(strSql + " order by a.code_vchr", out dtbResult, lstValue.ToArray());
            if (lngRes > 0)
            {
                p_objAreaArr = new clsBIHArea[dtbResult.Rows.Count];
                for (int i = 0; i < p_objAreaArr.Length; i++)
                {
                    p_objAreaArr[i] = new clsBIHArea();
                    p_objAreaArr[i].m_strAreaID = clsIpdDoctorQuery.s_str(dtbResult.Rows[i], "deptid_chr");
                    p_objAreaArr[i].m_strAreaName = clsIpdDoctorQuery.s_str(dtbResult.Rows[i], "deptname_vchr");
                    p_objAreaArr[i].code = clsIpdDoctorQuery.s_str(dtbResult.Rows[i], "code_vchr");
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 医嘱字典项目的执行科室(t_bse_bih_orderdic.execdept_chr)
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderExecDeptID(IPrincipal p_objPrincipal, string p_strOrderDicID, out string p_strExecDeptID, string p_strHjalririaID)
        {
            p_strExecDeptID = "";
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select execdept_chr from t_bse_bih_orderdic where orderdicid_chr = ? and hjalririaid_chr = ?",
                out dtbResult, p_strOrderDicID, p_strHjalririaID);
            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                p_strExecDeptID = clsIpdDoctorQuery.s_str(dtbResult.Rows[0], "execdept_chr");
            }
            return lngRes;
        }
        #endregion

        #region 配置
        /// <summary>
        /// 医嘱列表的列设置(t_opr_bih_listsetting, 按列号); 住院医生站 orderuitype 为 "1"
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderListTable(IPrincipal p_objPrincipal, enmHjalriria p_enmHjalriria, out DataTable dtListName, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select a.listno_int, a.orderlistname_vchr
  from t_opr_bih_listsetting a
 where a.orderuitype = '1'
   and a.hjalririaid_chr = ?
 order by a.listno_int", out dtListName, p_strHjalririaID);
        }

        /// <summary>
        /// 系统配置(t_sys_config)中某一类(type_vchr)的在用项
        /// </summary>
        [AutoComplete]
        public long m_lngGetSysConfig(string p_strTypes, string p_strHjalririaID, out DataTable p_dtConfig)
        {
            return clsParameterSqlTool.s_lngQuery(@"select type_vchr, code_vchr, value_vchr
  from t_sys_config
 where type_vchr = ?
   and hjalririaid_chr = ?
   and nvl(status_int, 1) = 1", out p_dtConfig, p_strTypes, p_strHjalririaID);
        }

        /// <summary>
        /// 摆药类型(t_bse_medicinepreptype): 类型ID -> 拆零标记
        /// </summary>
        [AutoComplete]
        public long m_lngGetPutMed(IPrincipal p_objPrincipal, out Dictionary<string, int> m_gdicPutMed, string p_strHjalririaID)
        {
            m_gdicPutMed = new Dictionary<string, int>();
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select medicinepreptype_chr, pieceflag_int from t_aid_medicinepreptype where hjalririaid_chr = ?", out dtbResult, p_strHjalririaID);
            if (lngRes > 0)
            {
                foreach (DataRow dr in dtbResult.Rows)
                {
                    m_gdicPutMed[clsIpdDoctorQuery.s_str(dr, "medicinepreptype_chr")] = clsIpdDoctorQuery.s_intGet(dr["pieceflag_int"]);
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 医嘱字典项目对应药品的剂型: 交 clsBIHOrderService.m_lngGetPrepTypeP
        /// </summary>
        [AutoComplete]
        public long m_lngGetPrepTypeP(IPrincipal p_objPrincipal, string m_strOrderdicid_chr, out clsMEDICINEPREPTYPE_VO m_objMEDICINEPREPTYPE, string p_strHjalririaID)
        {
            return new clsBIHOrderService().m_lngGetPrepTypeP(p_objPrincipal, m_strOrderdicid_chr, out m_objMEDICINEPREPTYPE, p_strHjalririaID);
        }
        #endregion

        #region 药品
        /// <summary>
        /// 药品查找(过敏药物登记): 按药品代码、拼音或名称, 带标准药品ID
        /// </summary>
        [AutoComplete]
        public long m_lngGetMedicineInfo(IPrincipal p_objPrincipal, string p_strFindCondition, out clsAllergicMedicineVO[] p_objMedicineVOArr, string p_strHjalririaID)
        {
            p_objMedicineVOArr = new clsAllergicMedicineVO[0];
            string strFind = (p_strFindCondition == null ? "" : p_strFindCondition.Trim()) + "%";
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select medicineid_chr, pycode_chr, medicinename_vchr, nvl(mgrdcode_vchr, medicineid_chr) as stdid
  from t_bse_medicine
 where hjalririaid_chr = ?
   and nvl(deleted_int, 0) = 0
   and (assistcode_chr like ? or pycode_chr like upper(?) or medicinename_vchr like ?)
 order by pycode_chr", out dtbResult, p_strHjalririaID, strFind, strFind, strFind);
            if (lngRes > 0)
            {
                p_objMedicineVOArr = new clsAllergicMedicineVO[dtbResult.Rows.Count];
                for (int i = 0; i < p_objMedicineVOArr.Length; i++)
                {
                    p_objMedicineVOArr[i] = s_objMedicine(dtbResult.Rows[i]);
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 医嘱的药品(医嘱字典 -> 收费项目 -> 药品); 非药品医嘱为 null
        /// </summary>
        [AutoComplete]
        public long m_lngGetMedicineInfoByOrderID(IPrincipal p_objPrincipal, string p_strOrderID, out clsAllergicMedicineVO p_objMedicineVO, string p_strHjalririaID)
        {
            p_objMedicineVO = null;
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select m.medicineid_chr, m.pycode_chr, m.medicinename_vchr, nvl(m.mgrdcode_vchr, m.medicineid_chr) as stdid
  from t_opr_bih_order o
  join t_bse_bih_orderdic d on d.orderdicid_chr = o.orderdicid_chr and d.hjalririaid_chr = o.hjalririaid_chr
  join t_bse_chargeitem ci on ci.itemid_chr = d.itemid_chr and ci.hjalririaid_chr = d.hjalririaid_chr
  join t_bse_medicine m on m.medicineid_chr = ci.itemsrcid_vchr and m.hjalririaid_chr = ci.hjalririaid_chr
 where o.orderid_chr = ?
   and o.hjalririaid_chr = ?", out dtbResult, p_strOrderID, p_strHjalririaID);
            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                p_objMedicineVO = s_objMedicine(dtbResult.Rows[0]);
            }
            return lngRes;
        }

        private static clsAllergicMedicineVO s_objMedicine(DataRow dr)
        {
            clsAllergicMedicineVO objVO = new clsAllergicMedicineVO();
            objVO.m_strMedicineID = clsIpdDoctorQuery.s_str(dr, "medicineid_chr");
            objVO.m_strPyCode = clsIpdDoctorQuery.s_str(dr, "pycode_chr");
            objVO.m_strMedicineName = clsIpdDoctorQuery.s_str(dr, "medicinename_vchr");
            objVO.m_strMedicinestdID = clsIpdDoctorQuery.s_str(dr, "stdid");
            objVO.m_strMedicinestdName = objVO.m_strMedicineName;
            return objVO;
        }

        /// <summary>
        /// 药品的标准药品ID(t_bse_medicine.mgrdcode_vchr, 无时为药品ID)
        /// </summary>
        [AutoComplete]
        public long m_lngGetMedicinestdid(IPrincipal p_objPrincipal, string p_strMedicineId, out string p_strMedicinestdid, string p_strHjalririaID)
        {
            p_strMedicinestdid = "";
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select nvl(mgrdcode_vchr, medicineid_chr) as stdid from t_bse_medicine where medicineid_chr = ? and hjalririaid_chr = ?",
                out dtbResult, p_strMedicineId, p_strHjalririaID);
            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                p_strMedicinestdid = clsIpdDoctorQuery.s_str(dtbResult.Rows[0], "stdid");
            }
            return lngRes;
        }

        /// <summary>
        /// 医嘱字典项目的药品单位: p_intOPFlag 1 西药房取住院单位, 2 中药房取门诊单位; p_intChargeFlag 为住院计费标记(0 按包装 1 按剂量)
        /// </summary>
        [AutoComplete]
        public long m_lngGetOPUnitByItemID(IPrincipal p_objPrincipal, string p_strItemID, int p_intOPFlag, out int p_intChargeFlag, out string p_strUint, string p_strHjalririaID)
        {
            p_intChargeFlag = 0;
            p_strUint = "";
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select m.ipunit_chr, m.opunit_chr, m.ipchargeflg_int, m.opchargeflg_int
  from t_bse_bih_orderdic d
  join t_bse_chargeitem ci on ci.itemid_chr = d.itemid_chr and ci.hjalririaid_chr = d.hjalririaid_chr
  join t_bse_medicine m on m.medicineid_chr = ci.itemsrcid_vchr and m.hjalririaid_chr = ci.hjalririaid_chr
 where d.orderdicid_chr = ?
   and d.hjalririaid_chr = ?", out dtbResult, p_strItemID, p_strHjalririaID);
            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                DataRow dr = dtbResult.Rows[0];
                p_strUint = clsIpdDoctorQuery.s_str(dr, p_intOPFlag == 2 ? "opunit_chr" : "ipunit_chr");
                p_intChargeFlag = clsIpdDoctorQuery.s_intGet(dr[p_intOPFlag == 2 ? "opchargeflg_int" : "ipchargeflg_int"]);
            }
            return lngRes;
        }

        /// <summary>
        /// 药品说明: 药品名称、规格、剂量; 备注为医保编码
        /// </summary>
        [AutoComplete]
        public void m_mthGetMedicineInfo(IPrincipal p_objPrincipal, string ID, out string strText, string p_strHjalririaID)
        {
            string strRemark;
            m_mthGetMedicineInfo(p_objPrincipal, ID, out strText, out strRemark, p_strHjalririaID);
        }

        /// <summary>
        /// 医嘱字典项目(或药品)的药品说明
        /// </summary>
        [AutoComplete]
        public void m_mthGetMedicineInfo(IPrincipal p_objPrincipal, string ID, out string strText, out string strRemark, string p_strHjalririaID)
        {
            strText = "";
            strRemark = "";
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select m.medicinename_vchr, m.medspec_vchr, m.dosage_dec, m.dosageunit_chr, m.insuranceid_vchr
  from t_bse_medicine m
 where m.hjalririaid_chr = ?
   and (m.medicineid_chr = ?
        or m.medicineid_chr in (select ci.itemsrcid_vchr
                                  from t_bse_bih_orderdic d
                                  join t_bse_chargeitem ci on ci.itemid_chr = d.itemid_chr and ci.hjalririaid_chr = d.hjalririaid_chr
                                 where d.orderdicid_chr = ? and d.hjalririaid_chr = m.hjalririaid_chr))", out dtbResult, p_strHjalririaID, ID, ID);
            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                DataRow dr = dtbResult.Rows[0];
                strText = clsIpdDoctorQuery.s_str(dr, "medicinename_vchr") + " " + clsIpdDoctorQuery.s_str(dr, "medspec_vchr") + " "
                    + clsIpdDoctorQuery.s_dml(dr, "dosage_dec").ToString("0.####") + clsIpdDoctorQuery.s_str(dr, "dosageunit_chr");
                strRemark = clsIpdDoctorQuery.s_str(dr, "insuranceid_vchr");
            }
        }

        /// <summary>
        /// 收费项目的医保编码(t_bse_chargeitem.insuranceid_chr)
        /// </summary>
        [AutoComplete]
        public long m_mthGetstrInsuranceIdByItemId(string p_strItemId, string p_strHjalririaID, out DataTable dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select itemid_chr, insuranceid_chr from t_bse_chargeitem where itemid_chr = ? and hjalririaid_chr = ?",
                out dtResult, p_strItemId, p_strHjalririaID);
        }

        /// <summary>
        /// 医嘱字典项目的药品是否抗菌药(t_bse_medicine.mgrdcode_vchr 抗菌药分级非空); 分级名称及可开该级的角色
        /// (t_bse_sysparm 抗菌药分级代码 -> 角色, parmvalue_vchr 以逗号分隔)
        /// </summary>
        [AutoComplete]
        public bool m_blnCheckMedIsAntibiotics(IPrincipal p_objPrincipal, string p_strOrderDicId, out string p_strMedAGradeName, out List<string> p_lstRole, string p_strHjalririaID)
        {
            p_strMedAGradeName = "";
            p_lstRole = new List<string>();
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select m.mgrdcode_vchr, p.parmvalue_vchr, p.parmdesc_vchr
  from t_bse_bih_orderdic d
  join t_bse_chargeitem ci on ci.itemid_chr = d.itemid_chr and ci.hjalririaid_chr = d.hjalririaid_chr
  join t_bse_medicine m on m.medicineid_chr = ci.itemsrcid_vchr and m.hjalririaid_chr = ci.hjalririaid_chr
  left join t_bse_sysparm p on p.parmcode_chr = m.mgrdcode_vchr and p.hjalririaid_chr = m.hjalririaid_chr
 where d.orderdicid_chr = ?
   and d.hjalririaid_chr = ?
   and m.mgrdcode_vchr is not null", out dtbResult, p_strOrderDicId, p_strHjalririaID);
            if (lngRes <= 0 || dtbResult.Rows.Count == 0 || clsIpdDoctorQuery.s_str(dtbResult.Rows[0], "mgrdcode_vchr") == "")
            {
                return false;
            }
            DataRow dr = dtbResult.Rows[0];
            p_strMedAGradeName = clsIpdDoctorQuery.s_str(dr, "parmdesc_vchr");
            foreach (string strRole in clsIpdDoctorQuery.s_str(dr, "parmvalue_vchr").Split(','))
            {
                if (strRole.Trim() != "") p_lstRole.Add(strRole.Trim());
            }
            return true;
        }
        #endregion

        #region 过敏
        /// <summary>
        /// 病人的药物过敏登记(t_opr_patallergicmed, 在用 status_int 1), 带药品名称和登记人
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllergicInfo(IPrincipal p_objPrincipal, string p_strPatientID, out clsAllergic_VO[] p_objAllergicVOArr, string p_strHjalririaID)
        {
            p_objAllergicVOArr = new clsAllergic_VO[0];
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select a.seqid_chr, a.patientid_chr, a.allergicmedid_chr, a.resultdesc_vchr, a.modempid_chr, a.moddatetime_dat,
       a.status_int, nvl(m.medicinename_vchr, a.allergicmedid_chr) as medname, e.lastname_vchr
  from t_opr_patallergicmed a
  left join t_bse_medicine m on m.medicineid_chr = a.allergicmedid_chr and m.hjalririaid_chr = a.hjalririaid_chr
  left join t_bse_employee e on e.empid_chr = a.modempid_chr and e.hjalririaid_chr = a.hjalririaid_chr
 where a.patientid_chr = ?
   and a.hjalririaid_chr = ?
   and a.status_int = 1
 order by a.moddatetime_dat", out dtbResult, p_strPatientID, p_strHjalririaID);
            if (lngRes > 0)
            {
                p_objAllergicVOArr = new clsAllergic_VO[dtbResult.Rows.Count];
                for (int i = 0; i < p_objAllergicVOArr.Length; i++)
                {
                    DataRow dr = dtbResult.Rows[i];
                    clsAllergic_VO objVO = new clsAllergic_VO();
                    objVO.m_strAllergicID = clsIpdDoctorQuery.s_str(dr, "seqid_chr");
                    objVO.PATIENTID_CHR = clsIpdDoctorQuery.s_str(dr, "patientid_chr");
                    objVO.ALLERGICMED_VCHR = clsIpdDoctorQuery.s_str(dr, "medname");
                    objVO.ALLERGICDESC_VCHR = clsIpdDoctorQuery.s_str(dr, "resultdesc_vchr");
                    objVO.CREATEEMPID_CHR = clsIpdDoctorQuery.s_str(dr, "modempid_chr");
                    objVO.m_strCreateEmpName = clsIpdDoctorQuery.s_str(dr, "lastname_vchr");
                    objVO.STATUS_INT = clsIpdDoctorQuery.s_intGet(dr["status_int"]);
                    if (dr["moddatetime_dat"] != DBNull.Value) objVO.m_dtmCREATE_DAT = Convert.ToDateTime(dr["moddatetime_dat"]);
                    p_objAllergicVOArr[i] = objVO;
                }
            }
            return lngRes;
        }
        #endregion
    }
}
