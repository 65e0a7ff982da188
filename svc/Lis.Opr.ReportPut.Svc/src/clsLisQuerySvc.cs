using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Lis.Opr.ReportPut.Svc
{
    /// <summary>
    /// LIS报告录入的初始化查询(253 frmHandInputReport 的载入): 检验仪器 t_bse_lis_device, 标本性状 t_aid_lis_samplecharacter,
    /// 检验类别 t_bse_lis_check_category, 申请单元 t_aid_lis_apply_unit, 参考值 lis_check_item_ref, 仪器申请单元 lis_check_appunit,
    /// 默认值模板 lis_defaultvalue_template, 医生科室 t_bse_deptemp
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsLisQuerySvc : clsMiddleTierBase
    {
        /// <summary>
        /// 取本院所有检验仪器
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllDevice(IPrincipal p_objPrincipal, string p_strHjalririaID, out clsLisDevice_VO[] p_objLisDeviceListVO)
        {
            p_objLisDeviceListVO = null;
            DataTable dtbDevice = null;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select deviceid_chr, device_code_vchr, devicename_vchr, begindate_dat, enddate_dat, place_vchr,
       deptid_chr, dataacquisitioncomputerip_chr, isdatatrans_int, deviceip_vchr, checktypeid_chr, comno_chr
  from t_bse_lis_device
 where hjalririaid_chr = ?
 order by device_code_vchr", out dtbDevice, p_strHjalririaID);
            if (lngRes > 0 && dtbDevice != null)
            {
                List<clsLisDevice_VO> lstDevice = new List<clsLisDevice_VO>();
                foreach (DataRow drDevice in dtbDevice.Rows)
                {
                    clsLisDevice_VO objDevice = new clsLisDevice_VO();
                    objDevice.m_strDeviceID = drDevice["deviceid_chr"].ToString().Trim();
                    objDevice.m_strDeviceCode = drDevice["device_code_vchr"].ToString().Trim();
                    objDevice.m_strDeviceName = drDevice["devicename_vchr"].ToString().Trim();
                    objDevice.m_strBeginDate = drDevice["begindate_dat"].ToString();
                    objDevice.m_strEndDate = drDevice["enddate_dat"].ToString();
                    objDevice.m_strPlace = drDevice["place_vchr"].ToString();
                    objDevice.m_strDeptID = drDevice["deptid_chr"].ToString().Trim();
                    objDevice.m_strDataAcquistionComputerIP = drDevice["dataacquisitioncomputerip_chr"].ToString().Trim();
                    objDevice.m_strIsDataTrans = drDevice["isdatatrans_int"].ToString();
                    objDevice.m_strDeviceIP = drDevice["deviceip_vchr"].ToString().Trim();
                    objDevice.m_strCheckTypeId = drDevice["checktypeid_chr"].ToString().Trim();
                    objDevice.m_strCOMno_chr = drDevice["comno_chr"].ToString().Trim();
                    lstDevice.Add(objDevice);
                }
                p_objLisDeviceListVO = lstDevice.ToArray();
            }
            return lngRes;
        }
    

        /// <summary>
        /// 报告录入初始化: 标本性状、检验类别、申请单元
        /// </summary>
        [AutoComplete]
        public long m_lngGetInputReportInitInfo(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtAllSampleStatus, out DataTable p_dtAllCheckCategory, out DataTable p_dtAllAppUnit)
        {
            p_dtAllCheckCategory = null;
            p_dtAllAppUnit = null;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select character_id_chr, sample_type_id_chr, character_desc_vchr, characterord_int
  from t_aid_lis_samplecharacter
 where hjalririaid_chr = ?
 order by characterord_int", out p_dtAllSampleStatus, p_strHjalririaID);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            lngRes = clsParameterSqlTool.s_lngQuery(@"select check_category_id_chr, check_category_desc_vchr
  from t_bse_lis_check_category
 where hjalririaid_chr = ?
 order by check_category_id_chr", out p_dtAllCheckCategory, p_strHjalririaID);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            // The new-application path reads each unit's sample type, report group and check category
            return clsParameterSqlTool.s_lngQuery(@"select u.apply_unit_id_chr, u.apply_unit_name_vchr, u.py_code_chr, u.wb_code_chr, u.sample_type_id_chr,
       (select min(g.report_group_id_chr) from t_aid_lis_report_group_detail g where g.apply_unit_id_chr = u.apply_unit_id_chr and g.hjalririaid_chr = u.hjalririaid_chr) as report_group_id_chr,
       (select min(c.check_category_id_chr) from t_aid_lis_apply_unit_detail d
          join t_bse_lis_check_item c on c.check_item_id_chr = d.check_item_id_chr and c.hjalririaid_chr = d.hjalririaid_chr
         where d.apply_unit_id_chr = u.apply_unit_id_chr and d.hjalririaid_chr = u.hjalririaid_chr) as check_category_id_chr
  from t_aid_lis_apply_unit u
 where u.hjalririaid_chr = ?
 order by u.apply_unit_id_chr", out p_dtAllAppUnit, p_strHjalririaID);
        }

        /// <summary>
        /// 检验项目参考值字典(同一项目按 seq_int 倒序, 取第一条)
        /// </summary>
        [AutoComplete]
        public long m_lngQueryLisItemRefValue(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtItemRefValue)
        {
            return clsParameterSqlTool.s_lngQuery(@"select check_item_id_chr, sample_type_id_chr, sex_vchr, from_age_int, to_age_int,
       min_val_vchr, max_val_vchr, ref_value_range_vchr, begintime, endtime, seq_int
  from lis_check_item_ref
 where hjalririaid_chr = ?
 order by check_item_id_chr, seq_int desc", out p_dtItemRefValue, p_strHjalririaID);
        }

        /// <summary>
        /// 仪器对应的申请单元(表 applyunit)与申请单元的检验项目及仪器项目名(表 unitdetail)
        /// </summary>
        [AutoComplete]
        public long m_lngQueryDeviceApplyUnitInfo(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataSet p_dsDeviceUnitInfo)
        {
            p_dsDeviceUnitInfo = null;
            DataTable dtbApplyUnit = null;
            DataTable dtbUnitDetail = null;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select a.deviceid_chr, a.apply_unit_id_chr, b.apply_unit_name_vchr, b.sample_type_id_chr, a.isdefault_chr
  from lis_check_appunit a
 inner join t_aid_lis_apply_unit b on b.apply_unit_id_chr = a.apply_unit_id_chr and b.hjalririaid_chr = a.hjalririaid_chr
 where a.hjalririaid_chr = ?
 order by a.deviceid_chr, a.apply_unit_id_chr", out dtbApplyUnit, p_strHjalririaID);
            if (lngRes <= 0 || dtbApplyUnit == null)
            {
                return lngRes;
            }
            lngRes = clsParameterSqlTool.s_lngQuery(@"select a.deviceid_chr, b.apply_unit_id_chr, b.check_item_id_chr, c.device_check_item_name_vchr
  from lis_check_appunit a
 inner join t_aid_lis_apply_unit_detail b on b.apply_unit_id_chr = a.apply_unit_id_chr and b.hjalririaid_chr = a.hjalririaid_chr
  left join t_bse_lis_device_check_item c on c.deviceid_chr = a.deviceid_chr and c.check_item_id_chr = b.check_item_id_chr
                                         and c.hjalririaid_chr = a.hjalririaid_chr
 where a.hjalririaid_chr = ?
 order by b.apply_unit_id_chr, b.print_seq_int", out dtbUnitDetail, p_strHjalririaID);
            if (lngRes <= 0 || dtbUnitDetail == null)
            {
                return lngRes;
            }
            dtbApplyUnit.TableName = "applyunit";
            dtbUnitDetail.TableName = "unitdetail";
            p_dsDeviceUnitInfo = new DataSet();
            p_dsDeviceUnitInfo.Tables.Add(dtbApplyUnit);
            p_dsDeviceUnitInfo.Tables.Add(dtbUnitDetail);
            return lngRes;
        }

        /// <summary>
        /// 系统所有默认值模板
        /// </summary>
        [AutoComplete]
        public long m_lngQueryDefaultValueTemplate(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtDefaultValueTemplate)
        {
            return clsParameterSqlTool.s_lngQuery(@"select check_category_id_chr, sample_type_id_chr, check_item_id_chr, value_vchr
  from lis_defaultvalue_template
 where hjalririaid_chr = ?", out p_dtDefaultValueTemplate, p_strHjalririaID);
        }

        /// <summary>
        /// 医生与科室的对应
        /// </summary>
        [AutoComplete]
        public long m_lngQueryAppEmpDeptMap(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select empid_chr, deptid_chr, default_dept_int
  from t_bse_deptemp
 where hjalririaid_chr = ?
 order by empid_chr, default_dept_int desc", out p_dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 本院的标本类型
        /// </summary>
        [AutoComplete]
        public long m_lngQryAllSampleType(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtbAllSampleCharacter)
        {
            return new clsQueryLisDictServ().m_lngGetAllEnableSampleType(p_objPrincipal, p_strHjalririaID, out p_dtbAllSampleCharacter);
        }

        /// <summary>
        /// 诊疗卡号对应的病人(t_bse_patientcard, t_bse_patient)
        /// </summary>
        [AutoComplete]
        public long m_lngQueyPatintInfo(string p_strPatientCard, string p_strHjalririaID, out clsPatient_VO p_objPatientVO)
        {
            return s_lngGetPatient("c.patientcardid_chr", p_strPatientCard, p_strHjalririaID, out p_objPatientVO);
        }

        /// <summary>
        /// 病人: p_strKeyColumn 为本类给出的卡号或住院号列
        /// </summary>
        internal static long s_lngGetPatient(string p_strKeyColumn, string p_strKey, string p_strHjalririaID, out clsPatient_VO p_objPatientVO)
        {
            p_objPatientVO = null;
            DataTable dtbPatient;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select p.patientid_chr, p.lastname_vchr, p.sex_chr, p.birth_dat, p.inpatientid_chr, c.patientcardid_chr
  from t_bse_patient p
  left join t_bse_patientcard c on c.patientid_chr = p.patientid_chr and c.hjalririaid_chr = p.hjalririaid_chr
 where " + p_strKeyColumn + " = ? and p.hjalririaid_chr = ?", out dtbPatient, p_strKey, p_strHjalririaID);
            if (lngRes > 0 && dtbPatient.Rows.Count > 0)
            {
                DataRow dr = dtbPatient.Rows[0];
                p_objPatientVO = new clsPatient_VO();
                p_objPatientVO.m_strPATIENTID_CHR = dr["patientid_chr"].ToString().Trim();
                p_objPatientVO.m_strNAME_VCHR = dr["lastname_vchr"].ToString().Trim();
                p_objPatientVO.m_strLASTNAME_VCHR = p_objPatientVO.m_strNAME_VCHR;
                p_objPatientVO.m_strSEX_CHR = dr["sex_chr"].ToString().Trim();
                p_objPatientVO.m_strBIRTH_DAT = dr["birth_dat"] == System.DBNull.Value ? "" : System.Convert.ToDateTime(dr["birth_dat"]).ToString("yyyy-MM-dd");
                p_objPatientVO.m_strINPATIENTID_CHR = dr["inpatientid_chr"].ToString().Trim();
                p_objPatientVO.m_strPatientCardID = dr["patientcardid_chr"].ToString().Trim();
            }
            return lngRes;
        }
    }
}
