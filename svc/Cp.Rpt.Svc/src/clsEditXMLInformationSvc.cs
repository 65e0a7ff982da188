using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.IO;
using System.Xml.Serialization;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Cp.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Cp.Rpt.Svc
{
    /// <summary>
    /// 临床路径报表定义(XML报表文件)与查询条件集合(t_cp_subreport)
    /// 调用者: Cp.Rpt.Gui Inf_clsEditXMLInformationSvc (clsCtl_XMLController, frmEditXMLInformation)
    /// 报表定义保存在本dll旁的 CpReport.xml (clsReports_VO[] 的 XmlSerializer 格式)。
    /// 返回值: 大于0成功, -1失败
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsEditXMLInformationSvc : clsMiddleTierBase
    {
        private static readonly object m_objFileLock = new object();

        public clsEditXMLInformationSvc()
            : base()
        {
            this.strObjectName = "clsEditXMLInformationSvc";
        }

        /// <summary>
        /// 报表定义文件
        /// </summary>
        internal static string m_strReportFile
        {
            get
            {
                return Path.Combine(Path.GetDirectoryName(typeof(clsEditXMLInformationSvc).Assembly.Location), "CpReport.xml");
            }
        }

        internal static clsReports_VO[] m_objReadReports()
        {
            lock (m_objFileLock)
            {
                if (!File.Exists(m_strReportFile))
                {
                    return new clsReports_VO[0];
                }
                XmlSerializer objSer = new XmlSerializer(typeof(clsReports_VO[]));
                using (FileStream fs = new FileStream(m_strReportFile, FileMode.Open, FileAccess.Read))
                {
                    clsReports_VO[] arr = (clsReports_VO[])objSer.Deserialize(fs);
                    return arr ?? new clsReports_VO[0];
                }
            }
        }

        /// <summary>
        /// 取全部报表定义
        /// </summary>
        [AutoComplete]
        public long m_lngGetReportInfo(out clsReports_VO[] p_arrReport, string p_strHjalririaID)
        {
            p_arrReport = new clsReports_VO[0];
            try
            {
                p_arrReport = m_objReadReports();
                return 1;
            }
            catch (Exception ex)
            {
                new clsLogText().LogError(ex);
                return -1;
            }
        }

        /// <summary>
        /// 按报表ID取报表定义, 无此报表时 p_Report 为 null, 返回0
        /// </summary>
        [AutoComplete]
        public long m_lngGetReportInfoById(string p_strRportId, out clsReports_VO p_Report, string p_strHjalririaID)
        {
            p_Report = null;
            try
            {
                foreach (clsReports_VO objReport in m_objReadReports())
                {
                    if (objReport.m_strReportId == p_strRportId)
                    {
                        p_Report = objReport;
                        return 1;
                    }
                }
                return 0;
            }
            catch (Exception ex)
            {
                new clsLogText().LogError(ex);
                return -1;
            }
        }

        /// <summary>
        /// 保存报表定义(报表ID为空时新增并给出新ID, 否则替换同ID的报表)
        /// </summary>
        [AutoComplete]
        public long m_lngSaveReportInfo(clsReports_VO p_objReport, out string p_strReportId, string p_strHjalririaID)
        {
            p_strReportId = null;
            if (p_objReport == null)
            {
                return -1;
            }
            try
            {
                lock (m_objFileLock)
                {
                    List<clsReports_VO> lstReport = new List<clsReports_VO>(m_objReadReports());
                    if (string.IsNullOrEmpty(p_objReport.m_strReportId))
                    {
                        int intMax = 0, intId;
                        foreach (clsReports_VO objReport in lstReport)
                        {
                            if (int.TryParse(objReport.m_strReportId, out intId) && intId > intMax)
                            {
                                intMax = intId;
                            }
                        }
                        p_objReport.m_strReportId = (intMax + 1).ToString();
                        lstReport.Add(p_objReport);
                    }
                    else
                    {
                        int intIdx = lstReport.FindIndex(delegate(clsReports_VO r) { return r.m_strReportId == p_objReport.m_strReportId; });
                        if (intIdx >= 0)
                        {
                            lstReport[intIdx] = p_objReport;
                        }
                        else
                        {
                            lstReport.Add(p_objReport);
                        }
                    }
                    if (p_objReport.ReportFiled != null)
                    {
                        foreach (clsViewFild objFild in p_objReport.ReportFiled)
                        {
                            objFild.m_strReportId = p_objReport.m_strReportId;
                        }
                    }
                    XmlSerializer objSer = new XmlSerializer(typeof(clsReports_VO[]));
                    using (FileStream fs = new FileStream(m_strReportFile, FileMode.Create, FileAccess.Write))
                    {
                        objSer.Serialize(fs, lstReport.ToArray());
                    }
                }
                p_strReportId = p_objReport.m_strReportId;
                return 1;
            }
            catch (Exception ex)
            {
                new clsLogText().LogError(ex);
                return -1;
            }
        }

        /// <summary>
        /// 检查查询语句: 执行后返回其结果的列(不取行)
        /// </summary>
        [AutoComplete]
        public long m_lngCheckTheSQLStatement(string p_strSQL, out DataTable p_dtResult)
        {
            long lngRes = 0;
            p_dtResult = new DataTable();
            clsHRPTableService objHRPServ = null;
            try
            {
                objHRPServ = new clsHRPTableService();
                lngRes = objHRPServ.lngGetDataTableWithoutParameters("select * from (" + p_strSQL + ") t where 1 = 0", ref p_dtResult);
            }
            catch (Exception ex)
            {
                new clsLogText().LogError(ex);
                lngRes = -1;
            }
            finally
            {
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 取表(视图)的列名与数据类型, 每个表一个数组(表名不是合法标识符时该表为空数组)
        /// 类型: VARCHAR2 / NUMBER / DATE / BOOL
        /// </summary>
        [AutoComplete]
        public long m_lngGetDataType(string[] p_tabName, out List<clsRptData_VO[]> p_lstRptDate, string p_strHjalririaID)
        {
            p_lstRptDate = new List<clsRptData_VO[]>();
            if (p_tabName == null)
            {
                return 1;
            }
            long lngRes = 1;
            clsHRPTableService objHRPServ = null;
            try
            {
                objHRPServ = new clsHRPTableService();
                foreach (string strTab in p_tabName)
                {
                    List<clsRptData_VO> lstData = new List<clsRptData_VO>();
                    if (clsRptXMLSvc.m_blnIsIdentifier(strTab))
                    {
                        DataTable dt = new DataTable();
                        lngRes = objHRPServ.lngGetDataTableWithoutParameters("select * from " + strTab + " where 1 = 0", ref dt);
                        if (lngRes < 0)
                        {
                            return lngRes;
                        }
                        foreach (DataColumn dc in dt.Columns)
                        {
                            clsRptData_VO objData = new clsRptData_VO();
                            objData.m_strDataName = dc.ColumnName;
                            objData.m_strDataType = m_strTypeName(dc.DataType);
                            objData.m_strTableName = strTab;
                            lstData.Add(objData);
                        }
                    }
                    p_lstRptDate.Add(lstData.ToArray());
                }
            }
            catch (Exception ex)
            {
                new clsLogText().LogError(ex);
                lngRes = -1;
            }
            finally
            {
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                }
            }
            return lngRes;
        }

        internal static string m_strTypeName(Type p_type)
        {
            if (p_type == typeof(DateTime))
            {
                return "DATE";
            }
            if (p_type == typeof(bool))
            {
                return "BOOL";
            }
            if (p_type == typeof(decimal) || p_type == typeof(double) || p_type == typeof(float) || p_type == typeof(int)
                || p_type == typeof(long) || p_type == typeof(short) || p_type == typeof(byte))
            {
                return "NUMBER";
            }
            return "VARCHAR2";
        }

        #region 查询条件集合 t_cp_subreport
        private const string c_strSubReportColumns = "sequence_vchr, name_vchr, reportid_vchr, serial_vchr, condition_vchr, conditionlist_vchr, modifyuserid_chr, modifydate_dat";

        private static clsSubRport_VO m_objToSubReport(DataRow dr)
        {
            clsSubRport_VO obj = new clsSubRport_VO();
            obj.m_strSeq = dr["sequence_vchr"].ToString();
            obj.m_strName = dr["name_vchr"].ToString();
            obj.m_strReportId = dr["reportid_vchr"].ToString();
            obj.m_strSerial = dr["serial_vchr"].ToString();
            obj.m_strCondition = dr["condition_vchr"].ToString();
            obj.m_strConditionlist = dr["conditionlist_vchr"].ToString();
            obj.m_strModifyUserId = dr["modifyuserid_chr"].ToString();
            if (dr["modifydate_dat"] != DBNull.Value)
            {
                obj.m_datModifyDate = Convert.ToDateTime(dr["modifydate_dat"]);
            }
            return obj;
        }

        /// <summary>
        /// 取报表的查询条件集合; p_strname 为空时取该报表的全部集合
        /// </summary>
        [AutoComplete]
        public long m_lngGetSubReportByRrportId(string p_strRportId, string p_strname, out List<clsSubRport_VO> p_LisSubRpt, string p_strHjalririaID)
        {
            long lngRes = 0;
            p_LisSubRpt = new List<clsSubRport_VO>();
            clsHRPTableService objHRPServ = null;
            try
            {
                bool blnName = !string.IsNullOrEmpty(p_strname);
                string strSQL = "select " + c_strSubReportColumns + " from t_cp_subreport where reportid_vchr = ? and hjalririaid_chr = ?"
                    + (blnName ? " and name_vchr = ?" : "") + " order by sequence_vchr";
                objHRPServ = new clsHRPTableService();
                IDataParameter[] objParmArr = null;
                objHRPServ.CreateDatabaseParameter(blnName ? 3 : 2, out objParmArr);
                objParmArr[0].Value = p_strRportId;
                objParmArr[1].Value = p_strHjalririaID;
                if (blnName)
                {
                    objParmArr[2].Value = p_strname;
                }
                DataTable dt = new DataTable();
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref dt, objParmArr);
                if (lngRes > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        p_LisSubRpt.Add(m_objToSubReport(dr));
                    }
                }
            }
            catch (Exception ex)
            {
                new clsLogText().LogError(ex);
                lngRes = -1;
            }
            finally
            {
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 按序号取一个查询条件集合, 无此集合时 p_objSubRpt 为 null
        /// </summary>
        [AutoComplete]
        public long m_lngGetSubReportBySeq(string p_strSubRptSeq, out clsSubRport_VO p_objSubRpt, string p_strHjalririaID)
        {
            long lngRes = 0;
            p_objSubRpt = null;
            clsHRPTableService objHRPServ = null;
            try
            {
                string strSQL = "select " + c_strSubReportColumns + " from t_cp_subreport where sequence_vchr = ? and hjalririaid_chr = ?";
                objHRPServ = new clsHRPTableService();
                IDataParameter[] objParmArr = null;
                objHRPServ.CreateDatabaseParameter(2, out objParmArr);
                objParmArr[0].Value = p_strSubRptSeq;
                objParmArr[1].Value = p_strHjalririaID;
                DataTable dt = new DataTable();
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref dt, objParmArr);
                if (lngRes > 0 && dt.Rows.Count > 0)
                {
                    p_objSubRpt = m_objToSubReport(dt.Rows[0]);
                }
            }
            catch (Exception ex)
            {
                new clsLogText().LogError(ex);
                lngRes = -1;
            }
            finally
            {
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 保存查询条件集合: 序号为空时新增(给出新序号), 否则修改
        /// </summary>
        [AutoComplete]
        public long m_lngSaveSubReport(clsSubRport_VO p_objSubRpt, out string p_strSubRptSeq, string p_strHjalririaID)
        {
            long lngRes = 0;
            p_strSubRptSeq = null;
            if (p_objSubRpt == null)
            {
                return -1;
            }
            clsHRPTableService objHRPServ = null;
            try
            {
                objHRPServ = new clsHRPTableService();
                IDataParameter[] objParmArr = null;
                long lngAffected = 0;
                string strSQL;
                string strSeq = p_objSubRpt.m_strSeq;
                if (string.IsNullOrEmpty(strSeq))
                {
                    long lngSeq;
                    lngRes = objHRPServ.m_lngGetSequences("seq_cp_subreport", out lngSeq);
                    if (lngRes <= 0 || lngSeq <= 0)
                    {
                        return -1;
                    }
                    strSeq = lngSeq.ToString();
                    strSQL = "insert into t_cp_subreport (name_vchr, reportid_vchr, serial_vchr, condition_vchr, conditionlist_vchr, modifyuserid_chr, modifydate_dat, sequence_vchr, hjalririaid_chr) values (?, ?, ?, ?, ?, ?, ?, ?, ?)";
                }
                else
                {
                    strSQL = "update t_cp_subreport set name_vchr = ?, reportid_vchr = ?, serial_vchr = ?, condition_vchr = ?, conditionlist_vchr = ?, modifyuserid_chr = ?, modifydate_dat = ? where sequence_vchr = ? and hjalririaid_chr = ?";
                }
                objHRPServ.CreateDatabaseParameter(9, out objParmArr);
                objParmArr[0].Value = p_objSubRpt.m_strName;
                objParmArr[1].Value = p_objSubRpt.m_strReportId;
                objParmArr[2].Value = p_objSubRpt.m_strSerial;
                objParmArr[3].Value = p_objSubRpt.m_strCondition;
                objParmArr[4].Value = p_objSubRpt.m_strConditionlist;
                objParmArr[5].Value = p_objSubRpt.m_strModifyUserId;
                objParmArr[6].Value = p_objSubRpt.m_datModifyDate == DateTime.MinValue ? DateTime.Now : p_objSubRpt.m_datModifyDate;
                objParmArr[7].Value = strSeq;
                objParmArr[8].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngAffected, objParmArr);
                if (lngRes > 0)
                {
                    p_strSubRptSeq = strSeq;
                }
            }
            catch (Exception ex)
            {
                new clsLogText().LogError(ex);
                lngRes = -1;
            }
            finally
            {
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 删除查询条件集合
        /// </summary>
        [AutoComplete]
        public long m_lngDelSubReport(string p_strSubRptSeq, string p_strHjalririaID)
        {
            long lngRes = 0;
            clsHRPTableService objHRPServ = null;
            try
            {
                objHRPServ = new clsHRPTableService();
                IDataParameter[] objParmArr = null;
                long lngAffected = 0;
                objHRPServ.CreateDatabaseParameter(2, out objParmArr);
                objParmArr[0].Value = p_strSubRptSeq;
                objParmArr[1].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngExecuteParameterSQL("delete from t_cp_subreport where sequence_vchr = ? and hjalririaid_chr = ?", ref lngAffected, objParmArr);
            }
            catch (Exception ex)
            {
                new clsLogText().LogError(ex);
                lngRes = -1;
            }
            finally
            {
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                }
            }
            return lngRes;
        }
        #endregion
    }
}
