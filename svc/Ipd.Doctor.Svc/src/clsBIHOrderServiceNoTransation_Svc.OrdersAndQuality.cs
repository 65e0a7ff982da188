using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Doctor.Svc
{
    /// <summary>
    /// 住院医嘱服务(无事务): 病人医嘱列表、方号、附加医嘱、停一条医嘱、抗菌药分级、职员与职称、病种质控标志、临床路径状态
    /// </summary>
    public partial class clsBIHOrderServiceNoTransation_Svc
    {
        #region 医嘱
        /// <summary>
        /// 病人的医嘱(按方号): arrStatus 为所取状态(空时全部), blnOnlyToday 只取今天开的, intExecuteType 长临(0 全部)
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderByPatient(IPrincipal p_objPrincipal, string strRegisterID, string strPatientID, int[] arrStatus, bool blnOnlyToday, int intExecuteType, bool p_blnNeedFeel, out clsBIHOrder[] arrOrder, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object> { strRegisterID, p_strHjalririaID };
            string strWhere = @"
 where a.registerid_chr = ?
   and a.hjalririaid_chr = ?";
            if (arrStatus != null && arrStatus.Length > 0)
            {
                strWhere += " and a.status_int in (" + clsIpdDoctorQuery.s_strMarks(arrStatus.Length) + ")";
                foreach (int intStatus in arrStatus) lstValue.Add(intStatus);
            }
            if (blnOnlyToday)
            {
                strWhere += " and a.createdate_dat >= trunc(sysdate)";
            }
            if (intExecuteType > 0)
            {
                strWhere += " and a.executetype_int = ?";
                lstValue.Add(intExecuteType);
            }
            if (p_blnNeedFeel)
            {
                strWhere += " and a.isneedfeel_int = 1";
            }
            return clsIpdOrderSql.s_lngQueryOrders(strWhere + " order by a.recipeno_int, a.orderid_chr", out arrOrder, lstValue.ToArray());
        }

        /// <summary>
        /// 同上; strViewName 为界面的视图名, 不改变所取的医嘱
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderByPatient(IPrincipal p_objPrincipal, string strRegisterID, string strPatientID, int[] arrStatus, bool blnOnlyToday, int intExecuteType, bool p_blnNeedFeel, string strViewName, out clsBIHOrder[] arrOrder, string p_strHjalririaID)
        {
            return m_lngGetOrderByPatient(p_objPrincipal, strRegisterID, strPatientID, arrStatus, blnOnlyToday, intExecuteType, p_blnNeedFeel, out arrOrder, p_strHjalririaID);
        }

        /// <summary>
        /// 病人的全部医嘱
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderByPatient(IPrincipal p_objPrincipal, string strRegisterID, string strPatientID, out clsBIHOrder[] arrOrder, string p_strHjalririaID)
        {
            return m_lngGetOrderByPatient(p_objPrincipal, strRegisterID, strPatientID, null, false, 0, false, out arrOrder, p_strHjalririaID);
        }

        /// <summary>
        /// 医嘱的方号与子方号
        /// </summary>
        [AutoComplete]
        public long m_lngGetRecipenNo(IPrincipal p_objPrincipal, string strOrderID, out int RecipenNo, out int RecipenNo2, string p_strHjalririaID)
        {
            RecipenNo = 0;
            RecipenNo2 = 0;
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select recipeno_int, recipeno2_int from t_opr_bih_order where orderid_chr = ? and hjalririaid_chr = ?",
                out dtbResult, strOrderID, p_strHjalririaID);
            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                RecipenNo = clsIpdDoctorQuery.s_intGet(dtbResult.Rows[0]["recipeno_int"]);
                RecipenNo2 = clsIpdDoctorQuery.s_intGet(dtbResult.Rows[0]["recipeno2_int"]);
            }
            return lngRes;
        }

        /// <summary>
        /// 医嘱的附加医嘱: 费用附加到该医嘱(t_opr_bih_patientcharge.attachorderid_vchr)的医嘱
        /// </summary>
        [AutoComplete]
        public long m_lngGetAttachOrder(IPrincipal p_objPrincipal, string strOrderID, out string[] arrAttachID, string p_strHjalririaID)
        {
            arrAttachID = new string[0];
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select distinct orderid_chr
  from t_opr_bih_patientcharge
 where attachorderid_vchr = ?
   and orderid_chr <> attachorderid_vchr
   and status_int = 1", out dtbResult, strOrderID);
            if (lngRes > 0)
            {
                List<string> lstID = new List<string>();
                foreach (DataRow dr in dtbResult.Rows) lstID.Add(clsIpdDoctorQuery.s_str(dr, "orderid_chr"));
                arrAttachID = lstID.ToArray();
            }
            return lngRes;
        }

        /// <summary>
        /// 停一条医嘱(p_blnInfectSon 时连同子医嘱), 结束于 m_dtStopTime: 交 clsBIHOrderService.m_lngStopOrderByDefTime
        /// </summary>
        [AutoComplete]
        public long m_lngStopOrder(IPrincipal p_objPrincipal, clsBIHOrder p_objOrder, string strDoctorID, string strDoctorName, bool p_blnInfectSon, DateTime m_dtStopTime, string p_strHjalririaID)
        {
            return new clsBIHOrderService().m_lngStopOrderByDefTime(p_objPrincipal, s_strOrderAndSons(p_objOrder.m_strOrderID, p_blnInfectSon, p_strHjalririaID),
                strDoctorID, strDoctorName, null, m_dtStopTime, p_strHjalririaID);
        }

        /// <summary>
        /// 医嘱字典项目的收费项目ID
        /// </summary>
        [AutoComplete]
        public string m_strGetChargeItemIdByOrderId(IPrincipal p_objPrincipal, string p_strOrderDicId, string p_strHjalririaID)
        {
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select itemid_chr from t_bse_bih_orderdic where orderdicid_chr = ? and hjalririaid_chr = ?",
                out dtbResult, p_strOrderDicId, p_strHjalririaID);
            return lngRes > 0 && dtbResult.Rows.Count > 0 ? clsIpdDoctorQuery.s_str(dtbResult.Rows[0], "itemid_chr") : "";
        }

        /// <summary>
        /// 医嘱字典项目的药品是否须皮试(在过敏药物字典中): 交 clsBIHOrderGroupService.m_lngGetFeelListbyOrderDic
        /// </summary>
        [AutoComplete]
        public long m_mthGegCheckByID(IPrincipal p_objPrincipal, string m_strOrderDicID, out bool m_blHave, string p_strHjalririaID)
        {
            System.Collections.ArrayList arrFeel;
            long lngRes = new clsBIHOrderGroupService().m_lngGetFeelListbyOrderDic(p_objPrincipal, new System.Collections.ArrayList { m_strOrderDicID }, out arrFeel, p_strHjalririaID);
            m_blHave = arrFeel.Count > 0;
            return lngRes;
        }

        /// <summary>
        /// 住院登记是否已出院(intflag 1: 已出院 pstatus_int 3 以上; 否则: 已开出院医嘱未撤 pstatus_int 2 以上)
        /// </summary>
        [AutoComplete]
        public long m_lngOutHjalriria(IPrincipal p_objPrincipal, string p_strRegisterID, int intflag, out bool p_blnOutHjalriria, string p_strHjalririaID)
        {
            int intStatus;
            long lngRes = new clsBIHOrderService().m_lngCheckPatientStatus(p_objPrincipal, p_strRegisterID, out intStatus, p_strHjalririaID);
            p_blnOutHjalriria = intStatus >= (intflag == 1 ? 3 : 2);
            return lngRes;
        }
        #endregion

        #region 职员、抗菌药分级
        /// <summary>
        /// 职员的工号
        /// </summary>
        [AutoComplete]
        public long m_mthGetDoUserID(IPrincipal p_objPrincipal, string strUserID, out string strDoUserID, string p_strHjalririaID)
        {
            strDoUserID = "";
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select empno_chr from t_bse_employee where empid_chr = ? and hjalririaid_chr = ?", out dtbResult, strUserID, p_strHjalririaID);
            if (lngRes > 0 && dtbResult.Rows.Count > 0) strDoUserID = clsIpdDoctorQuery.s_str(dtbResult.Rows[0], "empno_chr");
            return lngRes;
        }

        /// <summary>
        /// 技术职称名称的代码(职称字典 t_aid_dict, 类别 21); 无时为空串
        /// </summary>
        [AutoComplete]
        public string m_strGetDoctRankID(IPrincipal p_objPrincipal, string p_strDoctRankName, string p_strHjalririaID)
        {
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select dictid_chr from t_aid_dict where dictkind_chr = '21' and dictname_vchr = ? and hjalririaid_chr = ?",
                out dtbResult, p_strDoctRankName, p_strHjalririaID);
            return lngRes > 0 && dtbResult.Rows.Count > 0 ? clsIpdDoctorQuery.s_str(dtbResult.Rows[0], "dictid_chr") : "";
        }

        /// <summary>
        /// 医生(职称 p_strRankName)能否开该收费项目的药品: 药品无抗菌药分级(mgrdcode_vchr)时可开; 有分级时, 分级参数(t_bse_sysparm,
        /// 代码为分级)的值列出可开该级的职称(逗号分隔). p_strGradeName 为分级名称, p_strDoctRank 为可开的职称
        /// </summary>
        [AutoComplete]
        public long m_lngGetUseMedGrade(IPrincipal p_objPrincipal, string p_strRankName, string p_strItemId, out bool p_blnRet, out string p_strGradeName, out string p_strDoctRank, string p_strHjalririaID)
        {
            p_blnRet = true;
            p_strGradeName = "";
            p_strDoctRank = "";
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select m.mgrdcode_vchr, p.parmvalue_vchr, p.parmdesc_vchr
  from t_bse_chargeitem ci
  join t_bse_medicine m on m.medicineid_chr = ci.itemsrcid_vchr and m.hjalririaid_chr = ci.hjalririaid_chr
  left join t_bse_sysparm p on p.parmcode_chr = m.mgrdcode_vchr and p.hjalririaid_chr = m.hjalririaid_chr
 where ci.itemid_chr = ?
   and ci.hjalririaid_chr = ?
   and m.mgrdcode_vchr is not null", out dtbResult, p_strItemId, p_strHjalririaID);
            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                DataRow dr = dtbResult.Rows[0];
                p_strGradeName = clsIpdDoctorQuery.s_str(dr, "parmdesc_vchr");
                p_strDoctRank = clsIpdDoctorQuery.s_str(dr, "parmvalue_vchr");
                p_blnRet = Array.IndexOf(p_strDoctRank.Split(','), (p_strRankName ?? "").Trim()) >= 0;
            }
            return lngRes;
        }
        #endregion

        #region 病种质控、临床路径
        /// <summary>
        /// 住院登记的病种质控标志(t_opr_bih_qualitycontrol): 单病种、临床路径、网络报告; 未记时无行
        /// </summary>
        [AutoComplete]
        public long m_lngGetQualityControlData(IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select registerid_chr, singledisease_int, clinicalpathway_int, networkreport
  from t_opr_bih_qualitycontrol
 where registerid_chr = ?
   and hjalririaid_chr = ?", out dtResult, p_strRegisterID, p_strHjalririaID);
        }

        /// <summary>
        /// 记下病种质控标志: 已有行则改, 否则新增
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateQualityControlInfo(IPrincipal p_objPrincipal, string p_RegisterID, int singledisease_int, int clinicalpathway_int, int networkreport, string p_strHjalririaID)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_opr_bih_qualitycontrol
   set singledisease_int = ?, clinicalpathway_int = ?, networkreport = ?
 where registerid_chr = ?
   and hjalririaid_chr = ?", out lngAffected, singledisease_int, clinicalpathway_int, networkreport, p_RegisterID, p_strHjalririaID);
            if (lngRes > 0 && lngAffected == 0)
            {
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_qualitycontrol (registerid_chr, singledisease_int, clinicalpathway_int, networkreport, hjalririaid_chr)
values (?, ?, ?, ?, ?)", p_RegisterID, singledisease_int, clinicalpathway_int, networkreport, p_strHjalririaID);
            }
            return lngRes;
        }

        /// <summary>
        /// 病人的临床路径状态(t_opr_cp_patient: 在路径中且未出径为 "1", 否则 "0"); 外部临床路径系统下发给病人的临床医嘱
        /// (接口 clinicalorders, XML 行, 列为 228 导入时读的 mcpid、ordertype、itemcode ...) 从路径系统取; 连不上时返回 -1, 医嘱为空表
        /// </summary>
        [AutoComplete]
        public long m_lngGetClinicalOrder(IPrincipal p_objPrincipal, string strRegisterID, string strEmpID, out DataTable p_dtLc, out string p_strClinicalType, string p_strHjalririaID)
        {
            p_dtLc = new DataTable();
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select count(1) as cnt
  from t_opr_cp_patient
 where registerid_chr = ?
   and hjalririaid_chr = ?
   and outcp_dat is null", out dtbResult, strRegisterID, p_strHjalririaID);
            p_strClinicalType = lngRes > 0 && clsIpdDoctorQuery.s_intGet(dtbResult.Rows[0]["cnt"]) > 0 ? "1" : "0";
            if (lngRes <= 0) return lngRes;
            string strResponse;
            lngRes = clsClinicalPathwaySystem.s_lngCall("clinicalorders", "GET", clsClinicalPathwaySystem.s_strQuery("registerid", strRegisterID, "empid", strEmpID), out strResponse, p_strHjalririaID);
            if (lngRes > 0 && strResponse.Trim().Length > 0)
            {
                DataSet dsOrders = new DataSet();
                dsOrders.ReadXml(new System.IO.StringReader(strResponse));
                if (dsOrders.Tables.Count > 0) p_dtLc = dsOrders.Tables[0];
            }
            return lngRes;
        }
        #endregion
    }
}
