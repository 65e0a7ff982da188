/*
 * Reads requisition records, their attachment-relation rows, status codes, type ids and charge
 * totals from the database, and returns them as value objects or plain values. Every public method
 * follows the same steps: build SQL with positional ? placeholders, create a new
 * clsHRPTableService, fill parameters through CreateDatabaseParameter, run the query, map the
 * rows, log any exception with clsLogText, and dispose the service in finally. The returned long
 * is the service's own result, where the code reads above zero as success. Out values keep their
 * preset null, 0 or empty value unless rows were actually read. The list queries share
 * m_objDataRow2Record and m_mthSetRelation, which must run in that order on each row because the
 * second fills a record that the first creates. No state is kept between calls, because each call
 * creates and disposes its own service.
 */
using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Mt.Ris.Utility
{
    /// <summary>
    /// 检验申请单查询服务
    /// </summary>
    public class clsRequisition_QuerySvc
    {
        #region 原有方法
        /// <summary>
        /// 获取检验申请单流水号
        /// </summary>
        /// <returns></returns>
        public string m_lngQuerySeq()
        {
            // Draws the next value of the seq_orderexecid sequence as text. Callers must treat the
            // empty string as "no number", because a failed query, an empty result and a logged
            // exception all return it unchanged.
            long lngRes = 0;            
            DataTable objTable = null;
            string strResSeq = string.Empty; //检验申请单流水号
            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new clsHRPTableService();
            // Selecting a sequence value from dual gives exactly one row and one column, which is
            // why only cell [0][0] is read.
            string strSql = "select seq_orderexecid.nextval from dual";
            try
            {
                // The query has no placeholders, so the parameterless DoGetDataTable is used.
                // objTable is touched only after the result is above zero, so a failed call never
                // dereferences a null table.
                lngRes = objHRPSvc.DoGetDataTable(strSql, ref objTable);                
                if (lngRes > 0 && objTable.Rows.Count > 0)
                {
                    strResSeq = objTable.Rows[0][0].ToString().Trim();
                }
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                // Dispose runs on every path, including after a logged exception. The service
                // cannot outlive the call, so every method here creates a fresh instance.
                objHRPSvc.Dispose();
            }
            return strResSeq;
        }

        /// <summary>
        /// 根据申请单号获取检查状态
        /// </summary>
        /// <param name="p_strApplyID"></param>
        /// <returns></returns>
        public long m_lngGetBsStatus(string p_strApplyID, string p_strOrderDicID, out int p_intStatus)
        {
            // p_intStatus is preset to 0. A missing row, a failed query and an unparsable value
            // therefore all come back as 0, and only the first matching row is ever read.
            p_intStatus = 0;
            string strSql;
            // Reads STUDYSTATE by checkapply_vchr. The single ? is bound by position to
            // objpram[0], so the parameter count below must stay at one.
            strSql = @"select b.STUDYSTATE
                                from t_patientandstudyinfo_b b
                                where b.checkapply_vchr = ? ";
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            long lngRes = 0;
            try
            {
                IDataParameter[] objpram =null;
                // CreateDatabaseParameter allocates as many parameters as requested. That number
                // has to equal the ? count in strSql, or the bind fails and the exception is
                // logged.
                objHRPSvc.CreateDatabaseParameter(1, out objpram);
                objpram[0].Value = p_strApplyID;

                System.Data.DataTable objTable = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql,out objTable,objpram);
                // The inner empty catch absorbs parse errors. For example, a STUDYSTATE of "A" or
                // an empty string makes int.Parse throw, p_intStatus stays 0, and lngRes is still
                // returned as success.
                try
                {
                    if (lngRes > 0 && objTable.Rows.Count > 0)
                    {
                        p_intStatus = int.Parse(objTable.Rows[0][0].ToString().Trim());
                    }
                }
                catch
                {
                }
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
            }
            // The return value tells only whether the query ran, not whether a row matched.
            // Callers must look at p_intStatus for the state itself.
            return lngRes;
        }

        /// <summary>
        /// 获取医院信息
        /// </summary>
        /// <param name="p_strHjalririaCode"></param>
        /// <returns></returns>
        public string m_lngGetHjalriria(string p_strHjalririaCode )
        {
            // The value returned is the hjalririaid_chr column found by shortcode_vchr, whatever
            // the local variable is called. The empty string means no match or a failure.
            string p_strHjalririaName = string.Empty;
            string strSql = "select t.hjalririaid_chr from t_bse_hjalririainfo t where t.shortcode_vchr=?";
            
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            long lngRes = 0;
            try
            {
                IDataParameter[] objpram;
                objHRPSvc.CreateDatabaseParameter(1, out objpram);
                objpram[0].Value = p_strHjalririaCode;
                System.Data.DataTable objTable = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out objTable, objpram);
                try
                {
                    // If several rows share the short code, only the first row the database
                    // returns is used. Any error while reading it is ignored and leaves the empty
                    // string.
                    if (lngRes > 0 && objTable.Rows.Count > 0)
                    {
                        p_strHjalririaName = objTable.Rows[0][0].ToString().Trim();
                    }                    
                }
                catch
                {
                }
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
            }
            return p_strHjalririaName;
        }

        /// <summary>
        /// 获取检验申请单
        /// </summary>
        /// <param name="p_dtmStart">起始时间</param>
        /// <param name="p_dtmEnd">终止时间</param>
        /// <param name="p_lstType">检查类型，调用者负责组合类型值,如果要过滤上级医院返回下级医院申请单，则使用下级医院代码</param>
        /// <param name="p_strHjalririaID">上级医院ID，为NULL或空时不过滤</param>
        /// <param name="p_lstRequisition">返回申请单列表，如果失败返回NULL</param>
        /// <returns>0：失败，大于0：成功</returns>
        public long m_lngGetRequisitionList(DateTime p_dtmStart, DateTime p_dtmEnd, List<string> p_lstType, string p_strHjalririaID, out List<clsApplyRecord> p_lstRequisition)
        {
            #region Query SQL
            // Joins each apply to its attachment-relation rows. It keeps only submitted,
            // not-deleted applies whose relation has a non-negative applystatus_int and a
            // sysfrom_int other than 7. The applydate window comes from the first two
            // placeholders, and both of its ends are inclusive under BETWEEN.
            string strSql = @"select a.applyid,
       a.reportid,
       a.deposit,
       a.balance,
       a.applydate,
       a.checkno,
       a.clinicno,
       a.bihno,
       a.name,
       a.sex,
       a.age,
       a.department,
       a.area,
       a.bedno,
       a.tel,
       a.address,
       a.summary,
       a.diagnose,
       a.diagnoseaim,
       a.diagnosepart,
       a.doctorname,
       a.doctorno,
       a.finishdate,
       a.chargedetail,
       a.extrano,
       a.cardno,
       a.deleted,
       a.whodeletes,
       a.deleteddate,
       a.applytitle,
       a.typeid,
       a.submitted,
       a.chargestatus_int,
       a.deptid_chr,
       a.areaid_chr,
       a.doctorid_chr,
       a.status_int,
       a.hjalririaid_chr,
       a.execdeptid,
       max(b.attarelaid_chr) as attarelaid_chr,
       b.sysfrom_int,
       b.attachtype_int,
       b.sourceitemid_vchr,
       b.attachid_vchr,
       b.urgency_int,
       b.status_int as status_int1
  from ar_common_apply a, t_opr_attachrelation b
 where a.applyid = b.attachid_vchr
   and a.applydate between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
   and a.submitted = 1
   and b.applystatus_int >= 0
   and a.deleted <> 1
   and b.sysfrom_int <> 7
";
            string strType;
            // p_lstType is read before the try block, so a null list throws to the caller instead
            // of being logged. An empty list adds no type filter at all. The ids are pasted into
            // the SQL text as given, so each entry must already be a valid SQL value: ["1","3"]
            // builds " and a.typeid in (1,3)".
            if (p_lstType.Count > 0)
            {
                strType = " and a.typeid in (";
                foreach (string strRank in p_lstType)
                {
                    strType += strRank + ",";
                }
                // After the loop the text ends in a comma, as in " and a.typeid in (1,3,", and
                // dropping it lets ")" close a valid list.
                strType = strType.Remove(strType.Length - 1, 1);//去除最后一个字符
                strType += ")";
                strSql += strType;
            }

            // When p_strHjalririaID is given, applies with no execdeptid still pass. Other applies
            // pass only if their execdeptid maps in t_bse_deptdesc to that hjalririaid_chr. This
            // branch adds the third ? placeholder, which the binding code must mirror.
            if (!string.IsNullOrEmpty(p_strHjalririaID))
            {
                strSql += @" and (a.execdeptid is null or exists
        (select 1
           from t_bse_deptdesc c
          where a.execdeptid = c.deptid_chr
            and c.hjalririaid_chr = ?))";
            }

            // The query groups by every selected column except attarelaid_chr and takes max of
            // that one. Relation rows that differ only in attarelaid_chr therefore collapse into
            // one result row, so two such relations of one apply yield one record.
            strSql += @" group by a.applyid,
       a.reportid,
       a.deposit,
       a.balance,
       a.applydate,
       a.checkno,
       a.clinicno,
       a.bihno,
       a.name,
       a.sex,
       a.age,
       a.department,
       a.area,
       a.bedno,
       a.tel,
       a.address,
       a.summary,
       a.diagnose,
       a.diagnoseaim,
       a.diagnosepart,
       a.doctorname,
       a.doctorno,
       a.finishdate,
       a.chargedetail,
       a.extrano,
       a.cardno,
       a.deleted,
       a.whodeletes,
       a.deleteddate,
       a.applytitle,
       a.typeid,
       a.submitted,
       a.chargestatus_int,
       a.deptid_chr,
       a.areaid_chr,
       a.doctorid_chr,
       a.status_int,
       a.hjalririaid_chr,
       a.execdeptid,
       b.sysfrom_int,
       b.attachtype_int,
       b.sourceitemid_vchr,
       b.attachid_vchr,
       b.urgency_int,
       b.status_int
 order by a.applydate desc";
            #endregion

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            // p_lstRequisition is set to null before the query, so null tells the caller that the
            // query failed or threw before any rows were mapped.
            p_lstRequisition = null;
            long lngRes = 0;            
            try
            {
                IDataParameter[] objParam;
                // The parameter count must follow the SQL built above: three when the hjalririaid
                // filter was appended, two otherwise. They are bound in placeholder order: start,
                // end, then id.
                if (!string.IsNullOrEmpty(p_strHjalririaID))
                {
                    objHRPSvc.CreateDatabaseParameter(3, out objParam);
                    // The dates are bound as DateTime.ToString() text and parsed by to_date with
                    // the mask "yyyy-mm-dd hh24:mi:ss". The current culture's default date format
                    // must therefore produce that layout, or to_date rejects the text.
                    objParam[0].Value = p_dtmStart.ToString();
                    objParam[1].Value = p_dtmEnd.ToString();
                    objParam[2].Value = p_strHjalririaID;
                }
                else
                {
                    objHRPSvc.CreateDatabaseParameter(2, out objParam);
                    objParam[0].Value = p_dtmStart.ToString();
                    objParam[1].Value = p_dtmEnd.ToString();
                }
                
                DataTable objTable = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out objTable, objParam);
                // On success the list is created even for zero rows. An empty list means nothing
                // matched, and null means failure.
                if(lngRes > 0)
                {
                    p_lstRequisition = new List<clsApplyRecord>(objTable.Rows.Count);
                    clsApplyRecord objRecord = null;
                    //按单号整理
                    foreach (DataRow row in objTable.Rows)
                    {
                        // m_objDataRow2Record always returns a new instance, so each row becomes a
                        // distinct object and the entry added on the previous pass is not
                        // overwritten by the reused variable.
                        objRecord = this.m_objDataRow2Record(objRecord, row);
                        this.m_mthSetRelation(objRecord, row); 
                        p_lstRequisition.Add(objRecord);
                    }
                }
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                // The service is disposed after the rows are mapped. The mapping reads only the
                // DataTable already returned, so nothing here needs the open service afterwards.
                objHRPSvc.Dispose();
            }
            return lngRes;           
        }

        /// <summary>
        /// 获取检验申请单
        /// </summary>
        /// <param name="p_strSqlCase">时间检索语句</param>
        /// <param name="p_lstRequisition">返回申请单列表，如果失败返回NULL</param>
        /// <returns>0：失败，大于0：成功</returns>
        public long m_lngGetRequisitionList(List<string> p_lstType, string p_strSqlCase, List<object> p_lstParam, out List<clsApplyRecord> p_lstRequisition)
        {
            #region Query SQL
            // Uses the same select, join, exclusions and grouping as the date-range overload, but
            // has no date filter and no placeholder of its own. The caller supplies every further
            // condition.
            string strSql = @"select a.applyid,
       a.reportid,
       a.deposit,
       a.balance,
       a.applydate,
       a.checkno,
       a.clinicno,
       a.bihno,
       a.name,
       a.sex,
       a.age,
       a.department,
       a.area,
       a.bedno,
       a.tel,
       a.address,
       a.summary,
       a.diagnose,
       a.diagnoseaim,
       a.diagnosepart,
       a.doctorname,
       a.doctorno,
       a.finishdate,
       a.chargedetail,
       a.extrano,
       a.cardno,
       a.deleted,
       a.whodeletes,
       a.deleteddate,
       a.applytitle,
       a.typeid,
       a.submitted,
       a.chargestatus_int,
       a.deptid_chr,
       a.areaid_chr,
       a.doctorid_chr,
       a.status_int,
       a.hjalririaid_chr,
       a.execdeptid,
       max(b.attarelaid_chr) as attarelaid_chr,
       b.sysfrom_int,
       b.attachtype_int,
       b.sourceitemid_vchr,
       b.attachid_vchr,
       b.urgency_int,
       b.status_int as status_int1
  from ar_common_apply a, t_opr_attachrelation b
 where a.applyid = b.attachid_vchr
   and a.submitted = 1
   and a.deleted <> 1
   and b.applystatus_int >= 0
   and b.sysfrom_int <> 7
";
            string strType;
            // As in the other overload, a null p_lstType throws before the try, and an empty one
            // skips the typeid filter.
            if (p_lstType.Count > 0)
            {
                strType = " and a.typeid in (";
                foreach (string strRank in p_lstType)
                {
                    strType += strRank + ",";
                }
                strType = strType.Remove(strType.Length - 1, 1);//去除最后一个字符
                strType += ")";
                strSql += strType;
            }

            #region 根据需要补充过滤条件

            // p_strSqlCase is appended verbatim after the type filter and before the group by. It
            // must start with a keyword such as " and ", and it must carry exactly as many ?
            // placeholders as p_lstParam has entries, in the same order.
            strSql += p_strSqlCase;          
            #endregion

            strSql += @" group by a.applyid,
       a.reportid,
       a.deposit,
       a.balance,
       a.applydate,
       a.checkno,
       a.clinicno,
       a.bihno,
       a.name,
       a.sex,
       a.age,
       a.department,
       a.area,
       a.bedno,
       a.tel,
       a.address,
       a.summary,
       a.diagnose,
       a.diagnoseaim,
       a.diagnosepart,
       a.doctorname,
       a.doctorno,
       a.finishdate,
       a.chargedetail,
       a.extrano,
       a.cardno,
       a.deleted,
       a.whodeletes,
       a.deleteddate,
       a.applytitle,
       a.typeid,
       a.submitted,
       a.chargestatus_int,
       a.deptid_chr,
       a.areaid_chr,
       a.doctorid_chr,
       a.status_int,
       a.hjalririaid_chr,
       a.execdeptid,
       b.sysfrom_int,
       b.attachtype_int,
       b.sourceitemid_vchr,
       b.attachid_vchr,
       b.urgency_int,
       b.status_int
 order by a.applydate desc";
            #endregion

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            // p_lstRequisition stays null unless the query succeeds, matching the contract of the
            // date-range overload.
            p_lstRequisition = null;
            long lngRes = 0;            
            try
            {
                IDataParameter[] objParam;
                // The type filter adds no placeholders, so p_lstParam[0] binds to the first ?
                // inside p_strSqlCase. An empty p_lstParam creates no parameters and works only
                // when p_strSqlCase has none. A null p_lstParam throws inside the try and is
                // logged, leaving the list null and the result 0.
                objHRPSvc.CreateDatabaseParameter(p_lstParam.Count, out objParam);
                int i =0;
                foreach (var item in p_lstParam)
                {
                    // The counter i indexes both the parameter array and p_lstParam. Because the
                    // array was sized from p_lstParam.Count, i stays within both.
                    objParam[i].Value = p_lstParam[i];
                    i++;
                }
               
                DataTable objTable = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out objTable, objParam);
                if (lngRes > 0)
                {
                    p_lstRequisition = new List<clsApplyRecord>(objTable.Rows.Count);
                    clsApplyRecord objRecord = null;
                    //按单号整理
                    foreach (DataRow row in objTable.Rows)
                    {
                        objRecord = this.m_objDataRow2Record(objRecord, row);
                        this.m_mthSetRelation(objRecord, row);
                        p_lstRequisition.Add(objRecord);
                    }
                }
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
            }
            return lngRes;
        }

        /// <summary>
        /// 从DataRow组织ApplyRecord
        /// </summary>
        /// <param name="objRecord"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        private clsApplyRecord m_objDataRow2Record(clsApplyRecord objRecord, DataRow row)
        {
            // A new record is built on every call whatever objRecord holds, so callers must use
            // the return value rather than the object they passed in.
            objRecord = new clsApplyRecord();

            //申请时间
            objRecord.m_datApplyDate = Convert.ToDateTime(row["applydate"]);
            //审核签名时间
            if (row["finishdate"] != DBNull.Value)
            {
                objRecord.m_datFinishDate = Convert.ToDateTime(row["finishdate"]);
            }

            objRecord.m_intChargeStatus = Convert.ToInt32(row["chargestatus_int"]);
            objRecord.m_intDeleted = Convert.ToInt32(row["deleted"]);
            objRecord.m_intSubmitted = Convert.ToInt32(row["submitted"]);
            // ToString turns DBNull into an empty string, so these string fields are set to text
            // even when the column is null.
            objRecord.m_strAddress = row["address"].ToString();
            objRecord.m_strAge = row["age"].ToString();
            objRecord.m_strApplyID = row["applyid"].ToString();
            objRecord.m_strApplyTitle = row["applytitle"].ToString();
            objRecord.m_strArea = row["area"].ToString();
            objRecord.m_strAreaID = row["areaid_chr"].ToString();
            objRecord.m_strBalance = row["balance"].ToString();
            objRecord.m_strBedNO = row["bedno"].ToString();
            objRecord.m_strBIHNO = row["bihno"].ToString();
            objRecord.m_strCardNO = row["cardno"].ToString();
            objRecord.m_strChargeDetail = row["chargedetail"].ToString();
            objRecord.m_strCheckNO = row["checkno"].ToString();
            objRecord.m_strClinicNO = row["clinicno"].ToString();
            objRecord.m_strDepartment = row["department"].ToString();
            objRecord.m_strDeposit = row["deposit"].ToString();
            objRecord.m_strDeptID = row["deptid_chr"].ToString();
            objRecord.m_strDiagnose = row["diagnose"].ToString();
            objRecord.m_strDiagnoseAim = row["diagnoseaim"].ToString();
            objRecord.m_strDiagnosePart = row["diagnosepart"].ToString();
            objRecord.m_strDoctorID = row["doctorid_chr"].ToString();
            objRecord.m_strDoctorName = row["doctorname"].ToString();
            objRecord.m_strDoctorNO = row["doctorno"].ToString();
            objRecord.m_strExtraNO = row["extrano"].ToString();
            objRecord.m_strName = row["name"].ToString();
            objRecord.m_strSex = row["sex"].ToString();
            objRecord.m_strSTATUS_INT = row["status_int"].ToString();            
            objRecord.m_strSummary = row["summary"].ToString();
            objRecord.m_strTel = row["tel"].ToString();
            objRecord.m_strTypeID = row["typeid"].ToString();
            // typeid is copied into both m_strTypeID and m_strCheckTypeID, so after mapping the
            // two fields always hold the same text.
            objRecord.m_strCheckTypeID = row["typeid"].ToString();
            objRecord.m_strHjalririaid_chr = row["hjalririaid_chr"].ToString();
            objRecord.m_strExcuteDeptID = row["execdeptid"].ToString();

            return objRecord;
        }

        /// <summary>
        /// 添加检验关联关系
        /// </summary>
        /// <param name="objRecord"></param>
        /// <param name="row"></param>
        private void m_mthSetRelation(clsApplyRecord objRecord, DataRow row)
        {
            // Replaces any existing relation on the record with one built from the same row. The
            // row must carry the grouped list columns, including the status_int1 alias and the max
            // attarelaid_chr, which is why m_lngGetApply, whose query lacks them, does not call
            // this.
            objRecord.m_objAttachRelation = new clsAttachRelation();
            objRecord.m_objAttachRelation.m_intSysFrom = Convert.ToInt32(row["sysfrom_int"]);
            objRecord.m_objAttachRelation.m_strSourceItemID = row["sourceitemid_vchr"].ToString();
            objRecord.m_objAttachRelation.strATTACHID_VCHR = row["attachid_vchr"].ToString();
            objRecord.m_objAttachRelation.strATTACHTYPE_INT = row["attachtype_int"].ToString();
            objRecord.m_objAttachRelation.strATTARELAID_CHR = row["attarelaid_chr"].ToString();
            // status_int1 is the relation's status_int, renamed in the select so it does not clash
            // with the apply's own status_int column. It is also copied onto the record as
            // m_strStatus_int1.
            objRecord.m_objAttachRelation.strSTATUS_INT = row["status_int1"].ToString();
            objRecord.m_objAttachRelation.strURGENCY_INT = row["urgency_int"].ToString();
            objRecord.m_strStatus_int1 = objRecord.m_objAttachRelation.strSTATUS_INT;

        }

        /// <summary>
        /// 获取检验申请状态
        /// </summary>
        /// <param name="p_strApplyID">检验申请单号</param>
        /// <param name="p_intStatus">db格式状态定义：0：未提交，1：已提交，2 医技科室已鉴收，3 医技科室已审核，9审核结束，提交前为0</param>
        /// <returns>0：失败，大于0：成功</returns>
        public long m_lngGetStatus(string p_strApplyID, out int[] p_intStatus)
        {
            // Returns one status per non-negative relation row of the apply, in the order the
            // database gives them. Null means no rows or a failure, and the single-element array
            // {-1} marks a conversion error.
            p_intStatus = null;
            string strSql = @"select b.applystatus_int
  from t_opr_attachrelation b
 where b.attachid_vchr = ?  and applystatus_int >= 0";

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            long lngRes = 0;
            try
            {
                IDataParameter[] objParam;
                objHRPSvc.CreateDatabaseParameter(1, out objParam);
                objParam[0].Value = p_strApplyID;
                System.Data.DataTable objTable = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out objTable, objParam);
                try
                {
                    if (lngRes > 0 && objTable.Rows.Count > 0)
                    {
                        // The array is sized from the row count before it is filled, so the
                        // counter i never passes its end.
                        p_intStatus = new int[objTable.Rows.Count];
                        int i = 0;
                        foreach (DataRow row in objTable.Rows)
                        {
                            p_intStatus[i] = Convert.ToInt32(row[0]);
                            i++;
                        }
                    }
                }
                catch
                {
                    // Any exception while filling discards the partly filled array and replaces it
                    // with {-1}, while lngRes stays positive. Callers must therefore check for -1
                    // as well as the return value.
                    p_intStatus = new int[] { -1 };
                }
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
            }
            return lngRes;
        }

        /// <summary>
        /// 获取检验申请状态
        /// </summary>
        /// <param name="p_strApplyID">检验申请单号</param>
        /// <param name="p_lstRelation">检验申请关联关系列表，其中申请状态定义：0：未提交，1：已提交，2 医技科室已鉴收，3 医技科室已审核，9审核结束，提交前为0</param>
        /// <returns>0：失败，大于0：成功</returns>
        public long m_lngGetStatus(string p_strApplyID, out List<clsAttachRelation> p_lstRelation)
        {
            // Returns the full relation rows of one apply, skipping negative applystatus_int.
            // Columns are read by index further down, so the select list order here and the row
            // indexes there must change together.
            p_lstRelation = null;
            string strSql = @"select b.attarelaid_chr,
       b.sysfrom_int,
       b.attachtype_int,
       b.sourceitemid_vchr,
       b.attachid_vchr,
       b.urgency_int,
       b.status_int,
       b.chargeitemid_chr,
       b.chargedetail_vchr,
       b.diagnosepart_vchr,
       b.diagnosepartid_int,
       b.applystatus_int,
       b.serialid_chr
  from t_opr_attachrelation b
 where b.attachid_vchr = ?  and applystatus_int >= 0";

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            long lngRes = 0;
            try
            {
                IDataParameter[] objParam;
                objHRPSvc.CreateDatabaseParameter(1, out objParam);
                objParam[0].Value = p_strApplyID;
                System.Data.DataTable objTable = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out objTable, objParam);
                // p_lstRelation is created only when at least one row came back. Unlike the list
                // queries, a successful query with no rows leaves it null.
                if (lngRes > 0 && objTable.Rows.Count > 0)
                {
                    p_lstRelation = new List<clsAttachRelation>( objTable.Rows.Count);
                    clsAttachRelation objNewRelation = null;
                    foreach (DataRow row in objTable.Rows)
                    {

                        objNewRelation = new clsAttachRelation();
                        objNewRelation.strATTARELAID_CHR = row[0].ToString();
                        // sysfrom_int is converted without a DBNull check, so a null throws to the
                        // outer catch, which logs it. Any relations already added stay in
                        // p_lstRelation.
                        objNewRelation.m_intSysFrom = Convert.ToInt32(row[1]);
                        objNewRelation.strATTACHTYPE_INT = row[2].ToString();
                        objNewRelation.m_strSourceItemID = row[3].ToString();
                        objNewRelation.strATTACHID_VCHR = row[4].ToString();
                        objNewRelation.strURGENCY_INT = row[5].ToString();
                        objNewRelation.strSTATUS_INT = row[6].ToString();
                        objNewRelation.m_strChargeItemID = row[7].ToString();
                        objNewRelation.m_strChargeDetail = row[8].ToString();
                        objNewRelation.m_strDiagnosePart = row[9].ToString();
                        objNewRelation.m_strDiagnosePartID = row[10].ToString();
                        objNewRelation.m_intApplyStatus = Convert.ToInt32(row[11]);
                        // serialid_chr is the only column checked for DBNull. When it is null,
                        // m_strItemID keeps whatever value clsAttachRelation starts with.
                        if (row[12] != DBNull.Value)
                        {
                            objNewRelation.m_strItemID = row[12].ToString();
                        }
                        p_lstRelation.Add(objNewRelation);


                    }
                }
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
            }
            return lngRes;
        }

        /// <summary>
        /// 获取检验申请状态
        /// </summary>
        /// <param name="p_strSourceID">申请单源项目</param>
        /// <param name="p_intType">申请单源类型</param>
        /// <param name="p_intStatus">db格式状态定义：0：未提交，1：已提交，2 医技科室已鉴收，3 医技科室已审核，9审核结束，提交前为0</param>
        /// <returns>0：失败，大于0：成功</returns>
        public long m_lngGetStatus(string p_strSourceID, int p_intType, out int[] p_intStatus)
        {
            // Looks up statuses by source item and sysfrom_int instead of apply id. One source
            // item can belong to several relations, so it may yield several statuses.
            p_intStatus = null;
            string strSql = @"select b.applystatus_int
  from t_opr_attachrelation b
 where b.sourceitemid_vchr = ?
   and b.sysfrom_int = ? and b.applystatus_int >= 0";

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            long lngRes = 0;
            try
            {
                IDataParameter[] objParam;
                objHRPSvc.CreateDatabaseParameter(2, out objParam);
                objParam[0].Value = p_strSourceID;
                // p_intType is bound as an int to match the numeric sysfrom_int comparison. For
                // example, 1 selects relations whose sysfrom_int is 1.
                objParam[1].Value = p_intType;
                System.Data.DataTable objTable = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out objTable, objParam);
                try
                {
                    if (lngRes > 0 && objTable.Rows.Count > 0)
                    {
                        p_intStatus = new int[objTable.Rows.Count];
                        int i = 0;
                        foreach (DataRow row in objTable.Rows)
                        {
                            p_intStatus[i] = Convert.ToInt32(row[0]);
                            i++;
                        }
                    }
                }
                catch
                {
                    // As in the apply-id overload, a conversion error yields {-1}, while a failed
                    // query or no rows leaves null.
                    p_intStatus = new int[] { -1 };
                }
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
            }
            return lngRes;
        }
               

        /// <summary>
        /// 获取检验申请状态
        /// </summary>
        /// <param name="p_strApplyID">检验申请单号</param>
        /// <param name="p_strOrderDicID">医嘱方式相应的医嘱项目ID</param>
        /// <param name="p_strSerialID">医嘱方式相应的医嘱项目子顺序号</param>
        /// <param name="p_intStatus">db格式状态定义：0：未提交，1：已提交，2 医技科室已鉴收，3 医技科室已审核，9审核结束，提交前为0</param>
        /// <returns>0：失败，大于0：成功</returns>
        public long m_lngGetStatus(string p_strApplyID,string p_strOrderDicID, string p_strSerialID, out int p_intStatus)
        {
            // Narrows the lookup to the relation with this apply id, chargeitemid_chr and
            // serialid_chr. The value 0 comes back both when no row matches and when the stored
            // status is 0, so p_intStatus alone cannot tell these apart.
            p_intStatus = 0;
            string strSql = @"select b.applystatus_int
  from t_opr_attachrelation b
 where b.attachid_vchr = ?
   and b.chargeitemid_chr = ?
   and b.serialid_chr = ?  and applystatus_int >= 0";  

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            long lngRes = 0;
            try
            {
                IDataParameter[] objParam;
                objHRPSvc.CreateDatabaseParameter(3, out objParam);
                objParam[0].Value = p_strApplyID;
                objParam[1].Value = p_strOrderDicID;
                objParam[2].Value = p_strSerialID;
                System.Data.DataTable objTable = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out objTable, objParam);
                try
                {
                    if (lngRes > 0 && objTable.Rows.Count > 0)
                    {
                        // If several rows match, only the one the database returns first is read,
                        // since the query has no order by.
                        p_intStatus = Convert.ToInt32(objTable.Rows[0][0]);
                    }
                }
                catch
                {
                    // -1 marks a conversion error, kept separate from the preset 0 that means no
                    // row or a failed query.
                    p_intStatus = -1;
                }
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
            }
            return lngRes;
        }

        /// <summary>
        /// 获取检验申请状态
        /// </summary>
        /// <param name="p_strSerialID">医嘱方式相应的医嘱项目子顺序号</param>
        /// <param name="p_intStatus">db格式状态定义：0：未提交，1：已提交，2 医技科室已鉴收，3 医技科室已审核，9审核结束，提交前为0</param>
        /// <returns>0：失败，大于0：成功</returns>
        public long m_lngGetStatus(string p_strSerialID, out int p_intStatus)
        {
            // Filters on serialid_chr alone. A serial id shared by relations of different applies
            // gives the status of whichever row comes first.
            p_intStatus = 0;
            string strSql = @"select b.applystatus_int
  from t_opr_attachrelation b
 where b.serialid_chr = ? and applystatus_int >= 0";

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            long lngRes = 0;
            try
            {
                IDataParameter[] objParam;
                objHRPSvc.CreateDatabaseParameter(1, out objParam);
                objParam[0].Value = p_strSerialID;
                System.Data.DataTable objTable = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out objTable, objParam);
                try
                {
                    if (lngRes > 0 && objTable.Rows.Count > 0)
                    {
                        p_intStatus = Convert.ToInt32(objTable.Rows[0][0]);
                    }
                }
                catch
                {
                    p_intStatus = -1;
                }
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
            }
            return lngRes;
        }
         

        /// <summary>
        /// 根据检验单ID调用者负责判断该ID是否可用（是否以1801,1802,1803开头）
        /// </summary>
        /// <param name="p_strSourceItemID">检验申请单的申请单号</param>
        /// <returns>0：失败，大于0：成功</returns>
        public long m_lngGetApplyList(string p_strSourceItemID, out List<clsApplyRecord> p_lstApply)
        {
            // Finds submitted applies that have a relation from sysfrom_int 1 with the given
            // source item. Unlike the date-range lists, this query has no deleted or sysfrom_int 7
            // condition, so deleted applies are returned too.
            p_lstApply = null;
            #region Query SQL
            string strSql = @"select a.applyid,
       a.reportid,
       a.deposit,
       a.balance,
       a.applydate,
       a.checkno,
       a.clinicno,
       a.bihno,
       a.name,
       a.sex,
       a.age,
       a.department,
       a.area,
       a.bedno,
       a.tel,
       a.address,
       a.summary,
       a.diagnose,
       a.diagnoseaim,
       a.diagnosepart,
       a.doctorname,
       a.doctorno,
       a.finishdate,
       a.chargedetail,
       a.extrano,
       a.cardno,
       a.deleted,
       a.whodeletes,
       a.deleteddate,
       a.applytitle,
       a.typeid,
       a.submitted,
       a.chargestatus_int,
       a.deptid_chr,
       a.areaid_chr,
       a.doctorid_chr,
       a.status_int,
       a.hjalririaid_chr,
       a.execdeptid,
       max(b.attarelaid_chr) as attarelaid_chr,
       b.sysfrom_int,
       b.attachtype_int,
       b.sourceitemid_vchr,
       b.attachid_vchr,
       b.urgency_int,
       b.status_int as status_int1
  from ar_common_apply a, t_opr_attachrelation b
 where a.applyid = b.attachid_vchr
   and a.submitted = 1   
   and b.applystatus_int >= 0
   and b.sourceitemid_vchr = ?
   and b.sysfrom_int = 1
 group by a.applyid,
          a.reportid,
          a.deposit,
          a.balance,
          a.applydate,
          a.checkno,
          a.clinicno,
          a.bihno,
          a.name,
          a.sex,
          a.age,
          a.department,
          a.area,
          a.bedno,
          a.tel,
          a.address,
          a.summary,
          a.diagnose,
          a.diagnoseaim,
          a.diagnosepart,
          a.doctorname,
          a.doctorno,
          a.finishdate,
          a.chargedetail,
          a.extrano,
          a.cardno,
          a.deleted,
          a.whodeletes,
          a.deleteddate,
          a.applytitle,
          a.typeid,
          a.submitted,
          a.chargestatus_int,
          a.deptid_chr,
          a.areaid_chr,
          a.doctorid_chr,
          a.status_int,
          a.hjalririaid_chr,
          a.execdeptid,
          b.sysfrom_int,
          b.attachtype_int,
          b.sourceitemid_vchr,
          b.attachid_vchr,
          b.urgency_int,
          b.status_int
 order by a.applydate desc
";
            #endregion
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            long lngRes = 0;
            try
            {
                IDataParameter[] objParam;
                objHRPSvc.CreateDatabaseParameter(1, out objParam);
                objParam[0].Value = p_strSourceItemID;
                System.Data.DataTable objTable = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out objTable, objParam);
                // p_lstApply is null on failure and an empty list when the query ran but matched
                // nothing. Each row goes through the same two mapping steps as the requisition
                // lists.
                if (lngRes > 0)
                {
                    p_lstApply = new List<clsApplyRecord>(objTable.Rows.Count);
                    clsApplyRecord objRecord = null;
                    //按单号整理
                    foreach (DataRow row in objTable.Rows)
                    {
                        objRecord = this.m_objDataRow2Record(objRecord, row);
                        this.m_mthSetRelation(objRecord, row);
                        p_lstApply.Add(objRecord);
                    }
                }
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
            }
            return lngRes;
        }

        /// <summary>
        /// 获取检验申请类型
        /// </summary>
        /// <param name="p_strSourceItemID">申请单源项目</param>
        /// <param name="p_intSourceType">申请单源类型 1门诊 2住院</param>
        /// <param name="p_lstType">检验申请类型</param>
        /// <returns></returns>
        public long m_lngGetTypes(string p_strSourceItemID,int p_intSourceType, out List<int> p_lstType)
        {
            // Source type 1 builds the outpatient order query. Any type other than 1 or 2 returns
            // 0 at once, before a service is created, and leaves p_lstType null.
            p_lstType = null;
            string strSql = string.Empty;
            if (p_intSourceType == 1)
            {
                // Grouping by applytypeid_chr yields each type once. If three order items of the
                // recipe share type 5, the list gets a single 5.
                strSql = @"select t2.applytypeid_chr
  from t_opr_outpatient_orderdic t1, t_bse_bih_orderdic t2
 where t1.orderdicid_chr = t2.orderdicid_chr
   and t1.outpatrecipeid_chr = ?
 group by t2.applytypeid_chr
";
            }
            else if(p_intSourceType != 2)
            {
                return 0;
            }

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            long lngRes = 0;
            try
            {
                IDataParameter[] objParam;
                objHRPSvc.CreateDatabaseParameter(1, out objParam);
                objParam[0].Value = p_strSourceItemID;
                System.Data.DataTable objTable = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out objTable, objParam);
                if (lngRes > 0)
                {
                    // The list is created on any successful query, so an empty list means the
                    // recipe has no typed items and null means failure.
                    p_lstType = new List<int>(objTable.Rows.Count);
                    //按单号整理
                    foreach (DataRow row in objTable.Rows)
                    {
                        // Each row is converted on its own, so a non-numeric or null
                        // applytypeid_chr is skipped while the other types are still returned. For
                        // example, rows "3", null and "5" give [3, 5].
                        try
                        {
                            p_lstType.Add(Convert.ToInt32(row[0]));
                        }
                        catch
                        { }
                    }
                }
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
            }
            return lngRes;
        }
       

        /// <summary>
        /// 获取单个检验申请
        /// </summary>
        /// <param name="p_strApplyID">检验申请单ID</param>
        /// <param name="p_objApply">获取的申请详细</param>
        /// <returns>0：失败，大于0：成功</returns>
        public long m_lngGetApply(string p_strApplyID, out clsApplyRecord p_objApply)
        {
            // Reads only ar_common_apply, so the record comes back without m_objAttachRelation.
            // The query requires submitted = 1 but does not exclude deleted applies.
            p_objApply = null;
            #region Query SQL
            string strSql = @"select a.applyid,
       a.reportid,
       a.deposit,
       a.balance,
       a.applydate,
       a.checkno,
       a.clinicno,
       a.bihno,
       a.name,
       a.sex,
       a.age,
       a.department,
       a.area,
       a.bedno,
       a.tel,
       a.address,
       a.summary,
       a.diagnose,
       a.diagnoseaim,
       a.diagnosepart,
       a.doctorname,
       a.doctorno,
       a.finishdate,
       a.chargedetail,
       a.extrano,
       a.cardno,
       a.deleted,
       a.whodeletes,
       a.deleteddate,
       a.applytitle,
       a.typeid,
       a.submitted,
       a.chargestatus_int,
       a.deptid_chr,
       a.areaid_chr,
       a.doctorid_chr,
       a.status_int,
       a.hjalririaid_chr,
       a.execdeptid
  from ar_common_apply a
 where a.applyid = ?
   and a.submitted = 1
";
            #endregion
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            long lngRes = 0;
            try
            {
                IDataParameter[] objParam;
                objHRPSvc.CreateDatabaseParameter(1, out objParam);
                objParam[0].Value = p_strApplyID;
                System.Data.DataTable objTable = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out objTable, objParam);
                if (lngRes > 0)
                {
                    // The loop maps the first row and then stops. When no row matched, p_objApply
                    // stays null even though lngRes is positive.
                    foreach (DataRow row in objTable.Rows)
                    {
                        p_objApply = this.m_objDataRow2Record(p_objApply, row);
                        break;
                    }
                }
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
            }
            return lngRes;
        }

        /// <summary>
        /// 获取交费状态
        /// </summary>
        /// <param name="p_strApplyID"></param>
        /// <param name="p_intSourceType"></param>
        /// <param name="p_mnyTotal"></param>
        /// <returns></returns>        
        public long m_lngGetApplyMoney(string p_strApplyID, int p_intSourceType, out double p_mnyTotal)
        {
            // Sums the charge amounts linked to the apply's non-negative relations and picks the
            // charge table by source type. Type 1 matches outpatient order rows by recipe id and
            // bill row number, and type 2 matches inpatient charges by order id.
            string strSql = string.Empty;
            p_mnyTotal = 0;
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            long lngRes = 0;
            try
            {
                if (p_intSourceType == 1)
                {
                    strSql = @"select sum(t2.totalmny_dec)
  from t_opr_attachrelation t1, t_opr_outpatient_orderdic t2
  where t1.serialid_chr = t2.billrowno_int
  and t1.sourceitemid_vchr = t2.outpatrecipeid_chr
  and t1.attachid_vchr = ? and t1.applystatus_int >= 0
";
                }
                else if (p_intSourceType == 2)
                {
                    strSql = @"select sum(t2.totalmoney_dec)
  from t_opr_attachrelation t1, t_opr_bih_patientcharge t2
 where t1.sourceitemid_vchr = t2.orderid_chr
   and t1.attachid_vchr = ? and t1.applystatus_int >= 0
";
                }

                IDataParameter[] objParam;
                objHRPSvc.CreateDatabaseParameter(1, out objParam);
                objParam[0].Value = p_strApplyID;
                System.Data.DataTable objTable = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out objTable, objParam);
                // objTable is checked for null here, in addition to the result and row count,
                // before the single aggregate cell is read.
                if (lngRes > 0 && objTable != null && objTable.Rows.Count > 0)
                {                   
                    // SUM over no matching rows still returns one row that holds NULL, and that is
                    // mapped to 0. p_mnyTotal is therefore 0 for no charges, for a zero total and
                    // for a failed query.
                    if (objTable.Rows[0][0] != DBNull.Value)
                    {
                        // The database decimal becomes a double. For example, a stored sum of 0.3
                        // arrives as the nearest double, not as an exact decimal value.
                        p_mnyTotal = Convert.ToDouble( objTable.Rows[0][0]);
                    }
                    else
                    {
                        p_mnyTotal = 0;
                    }
                }
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
            }
            return lngRes;
        }
        #endregion
    }
}
