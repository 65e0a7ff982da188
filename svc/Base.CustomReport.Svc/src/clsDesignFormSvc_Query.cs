using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Base.CustomReport.Svc
{
    /// <summary>
    /// 自定义报表设计：查询（报表分类、报表、报表控件、报表数据、医护人员及病区列表）
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    public class clsDesignFormSvc_Query : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        #region 报表分类

        /// <summary>
        /// 全部报表分类（列 seq_int, catename_vchr, parentseq_int）
        /// </summary>
        [AutoComplete]
        public long m_lngGetReportCategory(out DataTable p_dtbResult)
        {
            p_dtbResult = new DataTable();
            long lngRes = 0;
            try
            {
                string strSQL = "select seq_int, catename_vchr, parentseq_int from pbreport_category order by seq_int";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                lngRes = objHRPServ.lngGetDataTableWithoutParameters(strSQL, ref p_dtbResult);
                objHRPServ.Dispose();
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx);
                lngRes = 0;
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetReportCategoryByID(int p_intReportID, out cls_pbreport_categoryVO p_objResult)
        {
            p_objResult = null;
            long lngRes = 0;
            try
            {
                string strSQL = "select seq_int, catename_vchr, parentseq_int from pbreport_category where seq_int = ?";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParamArr = null;
                objHRPServ.CreateDatabaseParameter(1, out objParamArr);
                objParamArr[0].Value = p_intReportID;
                DataTable dtbResult = new DataTable();
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref dtbResult, objParamArr);
                objHRPServ.Dispose();
                if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    p_objResult = m_objGetCategory(dtbResult.Rows[0]);
                }
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx);
                lngRes = 0;
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetReportCategoryByParentID(int p_intParentID, out cls_pbreport_categoryVO[] p_objResultArr)
        {
            p_objResultArr = new cls_pbreport_categoryVO[0];
            long lngRes = 0;
            try
            {
                string strSQL = "select seq_int, catename_vchr, parentseq_int from pbreport_category where parentseq_int = ? order by seq_int";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParamArr = null;
                objHRPServ.CreateDatabaseParameter(1, out objParamArr);
                objParamArr[0].Value = p_intParentID;
                DataTable dtbResult = new DataTable();
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref dtbResult, objParamArr);
                objHRPServ.Dispose();
                if (lngRes > 0 && dtbResult != null)
                {
                    p_objResultArr = new cls_pbreport_categoryVO[dtbResult.Rows.Count];
                    for (int i = 0; i < dtbResult.Rows.Count; i++)
                    {
                        p_objResultArr[i] = m_objGetCategory(dtbResult.Rows[i]);
                    }
                }
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx);
                lngRes = 0;
            }
            return lngRes;
        }

        private cls_pbreport_categoryVO m_objGetCategory(DataRow p_dr)
        {
            cls_pbreport_categoryVO objVO = new cls_pbreport_categoryVO();
            objVO.m_intSEQ_INT = m_intToInt(p_dr["seq_int"]);
            objVO.m_strCATENAME_VCHR = p_dr["catename_vchr"].ToString();
            objVO.m_intPARENTSEQ_INT = m_intToInt(p_dr["parentseq_int"]);
            return objVO;
        }

        #endregion

        #region 报表及控件

        [AutoComplete]
        public long m_lngGetReport_ctl(int p_intReportID, out clsPbreport_ctlVO[] p_objResultArr)
        {
            p_objResultArr = new clsPbreport_ctlVO[0];
            long lngRes = 0;
            try
            {
                string strSQL = @"select seq_int, report_int, ctlorder_int, ctlclassname_vchr, ctlname_vchr,
                                         location_vchr, size_vchr, text_vchr, value_vchr
                                    from pbreport_ctl
                                   where report_int = ?
                                order by ctlorder_int, seq_int";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParamArr = null;
                objHRPServ.CreateDatabaseParameter(1, out objParamArr);
                objParamArr[0].Value = p_intReportID;
                DataTable dtbResult = new DataTable();
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref dtbResult, objParamArr);
                objHRPServ.Dispose();
                if (lngRes > 0 && dtbResult != null)
                {
                    p_objResultArr = new clsPbreport_ctlVO[dtbResult.Rows.Count];
                    for (int i = 0; i < dtbResult.Rows.Count; i++)
                    {
                        DataRow dr = dtbResult.Rows[i];
                        clsPbreport_ctlVO objVO = new clsPbreport_ctlVO();
                        objVO.m_intSEQ_INT = m_intToInt(dr["seq_int"]);
                        objVO.m_intREPORT_INT = m_intToInt(dr["report_int"]);
                        objVO.m_intCTLORDER_INT = m_intToInt(dr["ctlorder_int"]);
                        objVO.m_strCTLCLASSNAME_VCHR = dr["ctlclassname_vchr"].ToString();
                        objVO.m_strCTLNAME_VCHR = dr["ctlname_vchr"].ToString();
                        objVO.m_strLOCATION_VCHR = dr["location_vchr"].ToString();
                        objVO.m_strSIZE_VCHR = dr["size_vchr"].ToString();
                        objVO.m_strTEXT_VCHR = dr["text_vchr"].ToString();
                        objVO.m_strVALUE_VCHR = dr["value_vchr"].ToString();
                        p_objResultArr[i] = objVO;
                    }
                }
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx);
                lngRes = 0;
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetReportsByCategoryID(int p_intCategoryID, out clsPbreportVO[] p_objResultArr)
        {
            p_objResultArr = new clsPbreportVO[0];
            long lngRes = 0;
            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParamArr = null;
                objHRPServ.CreateDatabaseParameter(1, out objParamArr);
                objParamArr[0].Value = p_intCategoryID;
                DataTable dtbResult = new DataTable();
                lngRes = objHRPServ.lngGetDataTableWithParameters(c_strReportSQL + " where cateseq_int = ? order by seq_int", ref dtbResult, objParamArr);
                objHRPServ.Dispose();
                if (lngRes > 0 && dtbResult != null)
                {
                    p_objResultArr = new clsPbreportVO[dtbResult.Rows.Count];
                    for (int i = 0; i < dtbResult.Rows.Count; i++)
                    {
                        p_objResultArr[i] = m_objGetReport(dtbResult.Rows[i]);
                    }
                }
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx);
                lngRes = 0;
            }
            return lngRes;
        }

        /// <summary>
        /// 加载报表属性及控制属性
        /// </summary>
        [AutoComplete]
        public long m_lngLoadReport(int p_intReportID, out clsPbreportVO p_objReportVO, out clsPbreport_ctlVO[] p_objReportControlsArr)
        {
            p_objReportVO = null;
            p_objReportControlsArr = new clsPbreport_ctlVO[0];
            long lngRes = 0;
            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParamArr = null;
                objHRPServ.CreateDatabaseParameter(1, out objParamArr);
                objParamArr[0].Value = p_intReportID;
                DataTable dtbResult = new DataTable();
                lngRes = objHRPServ.lngGetDataTableWithParameters(c_strReportSQL + " where seq_int = ?", ref dtbResult, objParamArr);
                objHRPServ.Dispose();
                if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    p_objReportVO = m_objGetReport(dtbResult.Rows[0]);
                    lngRes = m_lngGetReport_ctl(p_intReportID, out p_objReportControlsArr);
                }
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx);
                lngRes = 0;
            }
            return lngRes;
        }

        private const string c_strReportSQL = @"select seq_int, reportname_vchr, pblpath_vchr, pblname_vchr, dwobjname_vchr,
                                                       sqldesc_vchr, cateseq_int, textpercent_vchr, pagepercent_vchr, needruler_int
                                                  from pbreport";

        private clsPbreportVO m_objGetReport(DataRow p_dr)
        {
            clsPbreportVO objVO = new clsPbreportVO();
            objVO.m_intSEQ_INT = m_intToInt(p_dr["seq_int"]);
            objVO.m_strREPORTNAME_VCHR = p_dr["reportname_vchr"].ToString();
            objVO.m_strPBLPATH_VCHR = p_dr["pblpath_vchr"].ToString();
            objVO.m_strPBLNAME_VCHR = p_dr["pblname_vchr"].ToString();
            objVO.m_strDWOBJNAME_VCHR = p_dr["dwobjname_vchr"].ToString();
            objVO.m_strSQLDESC_VCHR = p_dr["sqldesc_vchr"].ToString();
            objVO.m_intCATESEQ_INT = m_intToInt(p_dr["cateseq_int"]);
            if (p_dr["textpercent_vchr"] != DBNull.Value) objVO.m_intTEXTPERCENT_VCHR = m_intToInt(p_dr["textpercent_vchr"]);
            if (p_dr["pagepercent_vchr"] != DBNull.Value) objVO.m_intPAGEPERCENT_VCHR = m_intToInt(p_dr["pagepercent_vchr"]);
            if (p_dr["needruler_int"] != DBNull.Value) objVO.m_intNEEDRULER_INT = m_intToInt(p_dr["needruler_int"]);
            return objVO;
        }

        #endregion

        #region 报表数据及选择列表

        /// <summary>
        /// 执行报表保存的SQL（条件已由界面拼入）
        /// </summary>
        [AutoComplete]
        public long m_lngGetReportData(string strSQL, out DataTable p_dtbResult)
        {
            p_dtbResult = new DataTable();
            long lngRes = 0;
            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                lngRes = objHRPServ.lngGetDataTableWithoutParameters(strSQL, ref p_dtbResult);
                objHRPServ.Dispose();
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx);
                lngRes = 0;
            }
            return lngRes;
        }

        /// <summary>
        /// 医护人员列表（列 empid_chr, empno_chr, doctorname, pycode_chr）
        /// </summary>
        [AutoComplete]
        public long m_lngGetDoctorList(out DataTable p_dtbResult)
        {
            p_dtbResult = new DataTable();
            long lngRes = 0;
            try
            {
                string strSQL = @"select empid_chr, empno_chr, lastname_vchr as doctorname, pycode_chr
                                    from t_bse_employee
                                   where status_int = 1
                                order by empno_chr";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                lngRes = objHRPServ.lngGetDataTableWithoutParameters(strSQL, ref p_dtbResult);
                objHRPServ.Dispose();
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx);
                lngRes = 0;
            }
            return lngRes;
        }

        /// <summary>
        /// 全部病区（列 deptid_chr, code_vchr, deptname_vchr, pycode_chr）
        /// </summary>
        [AutoComplete]
        public long m_lngGetAreaList(out DataTable p_dtbResult)
        {
            p_dtbResult = new DataTable();
            long lngRes = 0;
            try
            {
                string strSQL = @"select deptid_chr, code_vchr, deptname_vchr, pycode_chr
                                    from t_bse_deptdesc
                                   where attributeid = '0000003' and status_int = 1
                                order by code_vchr";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                lngRes = objHRPServ.lngGetDataTableWithoutParameters(strSQL, ref p_dtbResult);
                objHRPServ.Dispose();
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx);
                lngRes = 0;
            }
            return lngRes;
        }

        /// <summary>
        /// 员工所属的病区
        /// </summary>
        [AutoComplete]
        public long m_lngGetOwnerAreaList(string p_strEmpId, out DataTable p_dtbResult)
        {
            p_dtbResult = new DataTable();
            long lngRes = 0;
            try
            {
                string strSQL = @"select distinct d.deptid_chr, d.code_vchr, d.deptname_vchr, d.pycode_chr
                                    from t_bse_deptdesc d, t_bse_deptemp e
                                   where d.deptid_chr = e.deptid_chr
                                     and d.hjalririaid_chr = e.hjalririaid_chr
                                     and d.attributeid = '0000003' and d.status_int = 1
                                     and e.empid_chr = ?
                                order by d.code_vchr";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParamArr = null;
                objHRPServ.CreateDatabaseParameter(1, out objParamArr);
                objParamArr[0].Value = p_strEmpId;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref p_dtbResult, objParamArr);
                objHRPServ.Dispose();
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx);
                lngRes = 0;
            }
            return lngRes;
        }

        #endregion

        private static int m_intToInt(object p_obj)
        {
            if (p_obj == null || p_obj == DBNull.Value || p_obj.ToString().Trim() == "")
            {
                return 0;
            }
            return Convert.ToInt32(p_obj);
        }
    }
}
