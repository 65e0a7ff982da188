using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Base.CustomReport.Svc
{
    /// <summary>
    /// 自定义报表设计：新增/修改/删除 报表分类、报表及报表控件
    /// </summary>
    [Transaction(TransactionOption.Required)]
    public class clsDesignFormSvc_Update : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        #region 报表分类

        /// <summary>
        /// 新增报表分类，p_objRecord.m_intSEQ_INT 带回新序号
        /// </summary>
        [AutoComplete]
        public long m_lngSaveNewReportCategory(ref cls_pbreport_categoryVO p_objRecord)
        {
            long lngRes = 0;
            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                int intSeq = m_intGetNewSeq(objHRPServ, "pbreport_category");
                IDataParameter[] objParamArr = null;
                objHRPServ.CreateDatabaseParameter(3, out objParamArr);
                objParamArr[0].Value = intSeq;
                objParamArr[1].Value = p_objRecord.m_strCATENAME_VCHR;
                objParamArr[2].Value = p_objRecord.m_intPARENTSEQ_INT;
                long lngAff = 0;
                lngRes = objHRPServ.lngExecuteParameterSQL("insert into pbreport_category (seq_int, catename_vchr, parentseq_int) values (?, ?, ?)", ref lngAff, objParamArr);
                objHRPServ.Dispose();
                if (lngRes > 0)
                {
                    p_objRecord.m_intSEQ_INT = intSeq;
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
        /// 删除报表分类（其下的子分类及报表随之删除）
        /// </summary>
        [AutoComplete]
        public long m_lngDelReportCategory(int p_intReportCategoryID)
        {
            long lngRes = 0;
            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                DataTable dtbChild = new DataTable();
                IDataParameter[] objParamArr = null;
                objHRPServ.CreateDatabaseParameter(1, out objParamArr);
                objParamArr[0].Value = p_intReportCategoryID;
                lngRes = objHRPServ.lngGetDataTableWithParameters("select seq_int from pbreport_category where parentseq_int = ?", ref dtbChild, objParamArr);
                if (lngRes > 0 && dtbChild != null)
                {
                    foreach (DataRow dr in dtbChild.Rows)
                    {
                        lngRes = m_lngDelReportCategory(Convert.ToInt32(dr["seq_int"]));
                        if (lngRes <= 0)
                        {
                            objHRPServ.Dispose();
                            return lngRes;
                        }
                    }
                }

                DataTable dtbReport = new DataTable();
                objHRPServ.CreateDatabaseParameter(1, out objParamArr);
                objParamArr[0].Value = p_intReportCategoryID;
                lngRes = objHRPServ.lngGetDataTableWithParameters("select seq_int from pbreport where cateseq_int = ?", ref dtbReport, objParamArr);
                if (lngRes > 0 && dtbReport != null)
                {
                    foreach (DataRow dr in dtbReport.Rows)
                    {
                        lngRes = m_lngDelReprot(Convert.ToInt32(dr["seq_int"]));
                        if (lngRes <= 0)
                        {
                            objHRPServ.Dispose();
                            return lngRes;
                        }
                    }
                }

                long lngAff = 0;
                objHRPServ.CreateDatabaseParameter(1, out objParamArr);
                objParamArr[0].Value = p_intReportCategoryID;
                lngRes = objHRPServ.lngExecuteParameterSQL("delete from pbreport_category where seq_int = ?", ref lngAff, objParamArr);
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
        public long m_lngEditReportCategory(cls_pbreport_categoryVO p_objRecord)
        {
            long lngRes = 0;
            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParamArr = null;
                objHRPServ.CreateDatabaseParameter(3, out objParamArr);
                objParamArr[0].Value = p_objRecord.m_strCATENAME_VCHR;
                objParamArr[1].Value = p_objRecord.m_intPARENTSEQ_INT;
                objParamArr[2].Value = p_objRecord.m_intSEQ_INT;
                long lngAff = 0;
                lngRes = objHRPServ.lngExecuteParameterSQL("update pbreport_category set catename_vchr = ?, parentseq_int = ? where seq_int = ?", ref lngAff, objParamArr);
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

        #region 报表

        /// <summary>
        /// 新增报表及其控件，p_objRecord.m_intSEQ_INT 带回新序号
        /// </summary>
        [AutoComplete]
        public long m_lngSaveNewReport(ref clsPbreportVO p_objRecord, DataTable p_dtbNewControls)
        {
            long lngRes = 0;
            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                int intSeq = m_intGetNewSeq(objHRPServ, "pbreport");
                IDataParameter[] objParamArr = null;
                objHRPServ.CreateDatabaseParameter(10, out objParamArr);
                objParamArr[0].Value = intSeq;
                objParamArr[1].Value = p_objRecord.m_strREPORTNAME_VCHR;
                objParamArr[2].Value = p_objRecord.m_strPBLPATH_VCHR;
                objParamArr[3].Value = p_objRecord.m_strPBLNAME_VCHR;
                objParamArr[4].Value = p_objRecord.m_strDWOBJNAME_VCHR;
                objParamArr[5].Value = p_objRecord.m_strSQLDESC_VCHR;
                objParamArr[6].Value = p_objRecord.m_intCATESEQ_INT;
                objParamArr[7].Value = p_objRecord.m_intTEXTPERCENT_VCHR;
                objParamArr[8].Value = p_objRecord.m_intPAGEPERCENT_VCHR;
                objParamArr[9].Value = p_objRecord.m_intNEEDRULER_INT;
                long lngAff = 0;
                lngRes = objHRPServ.lngExecuteParameterSQL(@"insert into pbreport (seq_int, reportname_vchr, pblpath_vchr, pblname_vchr, dwobjname_vchr,
                                                             sqldesc_vchr, cateseq_int, textpercent_vchr, pagepercent_vchr, needruler_int)
                                                      values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", ref lngAff, objParamArr);
                if (lngRes > 0)
                {
                    p_objRecord.m_intSEQ_INT = intSeq;
                    lngRes = m_lngInsertControls(objHRPServ, intSeq, p_dtbNewControls);
                }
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
        /// 删除报表及其控件
        /// </summary>
        [AutoComplete]
        public long m_lngDelReprot(int p_intReportID)
        {
            long lngRes = 0;
            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParamArr = null;
                long lngAff = 0;
                objHRPServ.CreateDatabaseParameter(1, out objParamArr);
                objParamArr[0].Value = p_intReportID;
                lngRes = objHRPServ.lngExecuteParameterSQL("delete from pbreport_ctl where report_int = ?", ref lngAff, objParamArr);
                if (lngRes > 0)
                {
                    objHRPServ.CreateDatabaseParameter(1, out objParamArr);
                    objParamArr[0].Value = p_intReportID;
                    lngRes = objHRPServ.lngExecuteParameterSQL("delete from pbreport where seq_int = ?", ref lngAff, objParamArr);
                }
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
        /// 修改报表：更新报表属性、已有控件，新增控件，删除 p_strDelControlID（"seq,seq,..."）中的控件
        /// </summary>
        [AutoComplete]
        public long m_lngEditReport(clsPbreportVO p_objReport, DataTable p_dtbControls, DataTable p_dtbNewControls, string p_strDelControlID)
        {
            long lngRes = 0;
            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParamArr = null;
                long lngAff = 0;
                objHRPServ.CreateDatabaseParameter(10, out objParamArr);
                objParamArr[0].Value = p_objReport.m_strREPORTNAME_VCHR;
                objParamArr[1].Value = p_objReport.m_strPBLPATH_VCHR;
                objParamArr[2].Value = p_objReport.m_strPBLNAME_VCHR;
                objParamArr[3].Value = p_objReport.m_strDWOBJNAME_VCHR;
                objParamArr[4].Value = p_objReport.m_strSQLDESC_VCHR;
                objParamArr[5].Value = p_objReport.m_intCATESEQ_INT;
                objParamArr[6].Value = p_objReport.m_intTEXTPERCENT_VCHR;
                objParamArr[7].Value = p_objReport.m_intPAGEPERCENT_VCHR;
                objParamArr[8].Value = p_objReport.m_intNEEDRULER_INT;
                objParamArr[9].Value = p_objReport.m_intSEQ_INT;
                lngRes = objHRPServ.lngExecuteParameterSQL(@"update pbreport set reportname_vchr = ?, pblpath_vchr = ?, pblname_vchr = ?, dwobjname_vchr = ?,
                                                                   sqldesc_vchr = ?, cateseq_int = ?, textpercent_vchr = ?, pagepercent_vchr = ?, needruler_int = ?
                                                             where seq_int = ?", ref lngAff, objParamArr);

                if (lngRes > 0 && p_dtbControls != null)
                {
                    foreach (DataRow dr in p_dtbControls.Rows)
                    {
                        objHRPServ.CreateDatabaseParameter(7, out objParamArr);
                        objParamArr[0].Value = Convert.ToInt32(dr["ctlorder_int"]);
                        objParamArr[1].Value = dr["ctlname_vchr"];
                        objParamArr[2].Value = dr["location_vchr"];
                        objParamArr[3].Value = dr["size_vchr"];
                        objParamArr[4].Value = dr["text_vchr"];
                        objParamArr[5].Value = dr["value_vchr"];
                        objParamArr[6].Value = Convert.ToInt32(dr["seq_int"]);
                        lngRes = objHRPServ.lngExecuteParameterSQL(@"update pbreport_ctl set ctlorder_int = ?, ctlname_vchr = ?, location_vchr = ?,
                                                                            size_vchr = ?, text_vchr = ?, value_vchr = ?
                                                                      where seq_int = ?", ref lngAff, objParamArr);
                        if (lngRes <= 0) break;
                    }
                }

                if (lngRes > 0)
                {
                    lngRes = m_lngInsertControls(objHRPServ, p_objReport.m_intSEQ_INT, p_dtbNewControls);
                }

                if (lngRes > 0 && !string.IsNullOrEmpty(p_strDelControlID))
                {
                    foreach (string strID in p_strDelControlID.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        objHRPServ.CreateDatabaseParameter(1, out objParamArr);
                        objParamArr[0].Value = Convert.ToInt32(strID.Trim());
                        lngRes = objHRPServ.lngExecuteParameterSQL("delete from pbreport_ctl where seq_int = ?", ref lngAff, objParamArr);
                        if (lngRes <= 0) break;
                    }
                }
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
        /// 修改报表名称及所属分类
        /// </summary>
        [AutoComplete]
        public long m_lngEditNameCategory(clsPbreportVO p_objReport)
        {
            long lngRes = 0;
            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParamArr = null;
                objHRPServ.CreateDatabaseParameter(3, out objParamArr);
                objParamArr[0].Value = p_objReport.m_strREPORTNAME_VCHR;
                objParamArr[1].Value = p_objReport.m_intCATESEQ_INT;
                objParamArr[2].Value = p_objReport.m_intSEQ_INT;
                long lngAff = 0;
                lngRes = objHRPServ.lngExecuteParameterSQL("update pbreport set reportname_vchr = ?, cateseq_int = ? where seq_int = ?", ref lngAff, objParamArr);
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

        /// <summary>
        /// 插入报表控件（列 ctlorder_int, ctlclassname_vchr, ctlname_vchr, location_vchr, size_vchr, text_vchr, value_vchr）
        /// </summary>
        private long m_lngInsertControls(clsHRPTableService p_objHRPServ, int p_intReportID, DataTable p_dtbNewControls)
        {
            long lngRes = 1;
            if (p_dtbNewControls == null)
            {
                return lngRes;
            }
            long lngAff = 0;
            foreach (DataRow dr in p_dtbNewControls.Rows)
            {
                int intSeq = m_intGetNewSeq(p_objHRPServ, "pbreport_ctl");
                IDataParameter[] objParamArr = null;
                p_objHRPServ.CreateDatabaseParameter(9, out objParamArr);
                objParamArr[0].Value = intSeq;
                objParamArr[1].Value = p_intReportID;
                objParamArr[2].Value = Convert.ToInt32(dr["ctlorder_int"]);
                objParamArr[3].Value = dr["ctlclassname_vchr"];
                objParamArr[4].Value = dr["ctlname_vchr"];
                objParamArr[5].Value = dr["location_vchr"];
                objParamArr[6].Value = dr["size_vchr"];
                objParamArr[7].Value = dr["text_vchr"];
                objParamArr[8].Value = dr["value_vchr"];
                lngRes = p_objHRPServ.lngExecuteParameterSQL(@"insert into pbreport_ctl (seq_int, report_int, ctlorder_int, ctlclassname_vchr, ctlname_vchr,
                                                                                        location_vchr, size_vchr, text_vchr, value_vchr)
                                                               values (?, ?, ?, ?, ?, ?, ?, ?, ?)", ref lngAff, objParamArr);
                if (lngRes <= 0) break;
            }
            return lngRes;
        }

        /// <summary>
        /// 表 p_strTable 的下一个 seq_int
        /// </summary>
        private int m_intGetNewSeq(clsHRPTableService p_objHRPServ, string p_strTable)
        {
            DataTable dtbResult = new DataTable();
            p_objHRPServ.lngGetDataTableWithoutParameters("select nvl(max(seq_int), 0) + 1 as newseq from " + p_strTable, ref dtbResult);
            if (dtbResult != null && dtbResult.Rows.Count > 0 && dtbResult.Rows[0][0] != DBNull.Value)
            {
                return Convert.ToInt32(dtbResult.Rows[0][0]);
            }
            return 1;
        }
    }
}
