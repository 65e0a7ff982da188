/*
 * Handles the family disease history, surgery, wound and blood-transfusion parts of the inhabitant
 * record service as COM+ methods. Each method talks to the database through a new
 * clsHRPTableService, using SQL with positional '?' parameters. Each public method follows the
 * same path: empty input returns 0, then m_lngCheckCallPrivilege checks the caller and any result
 * that is not positive is returned, then the SQL is built, the parameters are bound in placeholder
 * order and the statement runs. Inserts draw a new key from clsPublicRecordServ before writing and
 * hand it back through an out parameter. Deletes only set status_int to 0, and the surgery, wound
 * and blood readers return only rows whose status_int is 1. Exceptions are logged with clsLogText
 * and not rethrown, so callers learn the outcome only from the long return value, where greater
 * than 0 means success.
 */
using System;
using System.EnterpriseServices;
using System.Security.Principal;
using System.Data;
using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.CommunitySystemService;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global;

namespace jalmeDor.CommunityModule_HealthRecordSVC
{
    /// <summary>
    /// 住户档案业务处理类，负责对住户档案的增、删、改、查进行业务处理
    /// </summary>
    public partial class clsInhabitantRecordServ : clsMiddleTierBase
    {

        #region 家庭病史
        /// <summary>
        /// 添加家庭病史记录
        /// </summary>
        /// <param name="p_objPrincipal">系统通行证</param>
        /// <param name="p_objRecord">项目信息</param>
        /// <param name="p_lngSeqId">数据库中对应的流水号</param>
        /// <returns>>0操作成功，其它操作失败</returns>
        [AutoComplete]
        public long m_lngInsertFamilyDisese(IPrincipal p_objPrincipal, clsFamilyMedical_VO p_objRecord, out Int64 p_lngSeqId)
        {
            // C# requires an out parameter to be assigned on every path, and setting it to 0 first
            // means every early exit reports no key.
            p_lngSeqId = 0;
            Int64 lngRes = 0;
            // A null record returns 0 before any privilege check or database work, and callers
            // read 0 as failure.
            if (p_objRecord == null)
            {
                return lngRes;
            }
            // [AutoComplete] lets COM+ vote to complete the transaction when the method returns
            // normally and to abort it when an exception escapes. Because the catch below handles
            // exceptions itself, failures reach the caller only through lngRes.
            try
            {
                // The privilege check runs before the sequence is drawn, so a refused caller uses
                // up no sequence number.
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngInsertFamilyDisese");
                //若数据库连接失败、或当前用户无权调用此服务方法、或递归调用该方法引起的权限验证失败，则退出；
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // There are seven positional placeholders. The parameter array below must be
                // filled in exactly this column order, because '?' markers are bound by position
                // and not by name.
                string strSQL = @"insert into t_cs_familyhistory
                                          (seqid_int,
                                           inhabitantcode_chr,
                                           relation_vchr,
                                           diseasename_vchr,
                                           diseaseicd_vchr,
                                           remark_vchr,
                                           status_int)
                                        values
                                          (?, ?, ?, ?, ?, ?, ?)";
                // A fresh service object is created for each call and disposed once the statement
                // has run.
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objPars = null;

                // The new key is drawn from the sequence named seq_cs_public. The same value goes
                // into seqid_int and back to the caller through p_lngSeqId, which is the key the
                // update and delete methods below expect. If drawing fails, that non-positive
                // result is returned and nothing is inserted.
                lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_public", out p_lngSeqId); //取得数据库中对应的流水号
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // The count passed here must equal the number of '?' markers in strSQL, which is
                // seven for this insert.
                objHRPServ.CreateDatabaseParameter(7, out objPars);
                objPars[0].Value = p_lngSeqId;
                objPars[1].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                objPars[2].Value = p_objRecord.m_strRELATION_VCHR;
                objPars[3].Value = p_objRecord.m_strDISEASENAME_VCHR;
                objPars[4].Value = p_objRecord.m_strDISEASEICD_VCHR;
                objPars[5].Value = p_objRecord.m_strREMARK_VCHR;
                // status_int is written as 1 explicitly, and the delete method below marks rows
                // with 0 instead of removing them.
                objPars[6].Value = 1;

                Int64 lngAffectRows = 0;
                // lngRes now takes the result of the execute call, replacing the sequence result.
                // Success is judged from lngRes alone, not from lngAffectRows.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out lngAffectRows, objPars);
                objHRPServ.Dispose();

            }
            catch (Exception objEx)
            {
                // The exception is logged and not rethrown. Unlike the surgery and wound write
                // methods, this catch does not reset lngRes.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                // Assigning null only clears this method's local copy of the reference, and the
                // caller's object is left untouched.
                p_objRecord = null;
            }

            return lngRes;
        }



        /// <summary>
        /// 修改家庭病史记录
        /// </summary>
        /// <param name="p_objPrincipal">系统通行证</param>
        /// <param name="p_objRecord">项目信息</param>
        /// <returns>>0操作成功，其它操作失败</returns>
        [AutoComplete]
        public long m_lngUpdateFamilyDisease(IPrincipal p_objPrincipal, clsFamilyMedical_VO p_objRecord)
        {
            Int64 lngRes = 0;
            if (p_objRecord == null)
            {
                return lngRes;
            }
            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngUpdateFamilyDisease");
                //若数据库连接失败、或当前用户无权调用此服务方法、或递归调用该方法引起的权限验证失败，则退出；
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // Rewrites each editable column of the row identified by seqid_int and stamps
                // modify_dat with the database time. status_int is not touched, so a row already
                // marked deleted stays deleted after an update.
                string strSQL = @"update t_cs_familyhistory
                                       set inhabitantcode_chr  = ?,
                                           relation_vchr       = ?,
                                           diseasename_vchr    = ?,
                                           diseaseicd_vchr     = ?,
                                           remark_vchr         = ?,modify_dat = sysdate
                                     where seqid_int = ?";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objPars = null;

                // There are six values: the five SET values in order, then the key for the WHERE
                // clause, which must stay last to match the final '?'.
                objHRPServ.CreateDatabaseParameter(6, out objPars);
                objPars[0].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                objPars[1].Value = p_objRecord.m_strRELATION_VCHR;
                objPars[2].Value = p_objRecord.m_strDISEASENAME_VCHR;
                objPars[3].Value = p_objRecord.m_strDISEASEICD_VCHR;
                objPars[4].Value = p_objRecord.m_strREMARK_VCHR;
                // m_lngSEQID_INT should hold the key handed back through p_lngSeqId at insert
                // time. It is bound only to the WHERE clause and is never changed.
                objPars[5].Value = p_objRecord.m_lngSEQID_INT;
                Int64 lngAffectRows = 0;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out lngAffectRows, objPars);
                objHRPServ.Dispose();
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                p_objRecord = null;
            }

            return lngRes;
        }


        /// <summary>
        /// 删除家庭病史记录
        /// </summary>
        /// <param name="p_objPrincipal">系统通行证</param>
        /// <param name="p_lngSeqId">流水号</param>
        /// <returns>>0操作成功，其它操作失败</returns>
        [AutoComplete]
        public long m_lngDelFamilyDisease(IPrincipal p_objPrincipal, Int64 p_lngSeqId)
        {
            Int64 lngRes = 0;
            // A key of 0 counts as no record and returns 0 without touching the database. 0 is
            // also the value the insert methods leave in p_lngSeqId when they exit before drawing
            // a key.
            if (p_lngSeqId == 0)
            {
                return lngRes;
            }
            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngDelFamilyDisease");
                //若数据库连接失败、或当前用户无权调用此服务方法、或递归调用该方法引起的权限验证失败，则退出；
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // This is a soft delete: the row is kept, status_int is set to 0 and modify_dat
                // records when the change was made.
                string strSQL = @"update t_cs_familyhistory set status_int = 0,modify_dat = sysdate where seqid_int = ?";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objPars = null;

                objHRPServ.CreateDatabaseParameter(1, out objPars);
                objPars[0].Value = p_lngSeqId;
                Int64 lngAffectRows = 0;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out lngAffectRows, objPars);
                objHRPServ.Dispose();
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }

            return lngRes;
        }


        /// <summary>
        /// 获取家庭病史
        /// </summary>
        /// <param name="p_objPrincipal">系统通行证</param>
        /// <param name="p_strFamilyCode">家庭编码</param>
        /// <param name="p_objRecordArr">返回的家庭病史数组</param>
        /// <returns>>0操作成功，其它操作失败</returns>
        [AutoComplete]
        public long m_lngGetAllFamilyDisease(IPrincipal p_objPrincipal, string p_strFamilyCode, out clsFamilyMedical_VO[] p_objRecordArr)
        {
            // p_objRecordArr stays null on an empty family code, a refused privilege, a failed
            // query, zero rows or an exception. Callers must therefore check it for null even when
            // the return value is positive.
            p_objRecordArr = null;
            Int64 lngRes = 0;
            if (string.IsNullOrEmpty(p_strFamilyCode))
            {
                return lngRes;
            }
            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngGetAllFamilyDisease");
                //若数据库连接失败、或当前用户无权调用此服务方法、或递归调用该方法引起的权限验证失败，则退出；
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // Gathers one family's disease history from four sources. Rows come from
                // t_opr_outpatientcasehis joined on patientid_chr (tagged seqid_int -1), from
                // inhjalririamainrecord_content reached through t_opr_bih_register (-2), from
                // t_cs_membermedical (-3), and from t_cs_familymedical with its real seqid_int.
                // The inner joins mean an inhabitant with no matching rows adds nothing to that
                // branch. Result column names come from the first branch, so aliases such as
                // diseaseICD decide the names read back below. UNION, unlike UNION ALL, drops rows
                // that match in every column.
                string strSQL = @"select -1 as seqid_int,
       t.familycode_chr,
       t.inhabitantcode_chr,
       t.inhabitantname_vchr,
       t.sex_int,
       t.rehouseholder_int,
       a.dictname_vchr sex,
       b.dictname_vchr rehouseholder,
       null as diseasetype_int,
       c.diag_vchr as diseasename_vchr,
       null as diseaseICD,
       c.remark_vchr,
       null as diseasetype
  from t_cs_inhabitantrecord t
  left outer join t_cs_dict a on a.dictseqid_chr = t.sex_int
  left outer join t_cs_dict b on b.dictseqid_chr = t.rehouseholder_int
 inner join t_opr_outpatientcasehis c on c.patientid_chr = t.patientid_chr
 where t.familycode_chr = ?
union
select -2 as seqid_int,
       t1.familycode_chr,
       t1.inhabitantcode_chr,
       t1.inhabitantname_vchr,
       t1.sex_int,
       t1.rehouseholder_int,
       a1.dictname_vchr sex,
       b1.dictname_vchr rehouseholder,
       null as diseasetype_int,
       d1.maindiagnosis,
       d1.icd_10ofmain,
       null as remark_vchr,
       null as diseasetype
  from t_cs_inhabitantrecord t1
  left outer join t_cs_dict a1 on a1.dictseqid_chr = t1.sex_int
  left outer join t_cs_dict b1 on b1.dictseqid_chr = t1.rehouseholder_int
 inner join t_opr_bih_register c1 on c1.inpatientid_chr = t1.patientid_chr
 inner join inhjalririamainrecord_content d1 on d1.inpatientid =
                                               c1.inpatientid_chr
 where t1.familycode_chr = ?
union
select -3 as seqid_int,
       a2.familycode_chr,
       a2.inhabitantcode_chr,
       a2.inhabitantname_vchr,
       a2.sex_int,
       a2.rehouseholder_int,
       b2.dictname_vchr sex,
       c2.dictname_vchr rehouseholder,
       t2.diseasetype_int,
       t2.diseasename_vchr,
       t2.diseaseicd_vchr,
       t2.remark_vchr,
       d2.dictname_vchr diseasetype
  from t_cs_membermedical t2
 inner join t_cs_inhabitantrecord a2 on a2.inhabitantcode_chr =
                                        t2.inhabitantcode_chr
  left outer join t_cs_dict b2 on b2.dictseqid_chr = a2.sex_int
  left outer join t_cs_dict c2 on c2.dictseqid_chr = a2.rehouseholder_int
  left outer join t_cs_dict d2 on d2.dictseqid_chr = t2.diseasetype_int
 where a2.familycode_chr = ?
union
select t3.seqid_int,
       t3.familycode_chr,
       t3.inhabitantcode_chr,
       t3.inhabitantname_vchr,
       t3.sex_int,
       t3.rehouseholder_int,
       a3.dictname_vchr sex,
       b3.dictname_vchr rehouseholder,
       t3.diseasetype_int,
       t3.diseasename_vchr,
       t3.diseaseicd_vchr,
       t3.remark_vchr,
       d3.dictname_vchr diseasetype
  from t_cs_familymedical t3
  left outer join t_cs_dict a3 on a3.dictseqid_chr = t3.sex_int
  left outer join t_cs_dict b3 on b3.dictseqid_chr = t3.rehouseholder_int
  left outer join t_cs_dict d3 on d3.dictseqid_chr = t3.diseasetype_int
  where t3.familycode_chr = ?";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objPars = null;

                // The same family code is bound four times because each UNION branch has its own
                // '?' in its WHERE clause. Adding or removing a branch means changing both this
                // count and these assignments.
                objHRPServ.CreateDatabaseParameter(4, out objPars);
                objPars[0].Value = p_strFamilyCode;
                objPars[1].Value = p_strFamilyCode;
                objPars[2].Value = p_strFamilyCode;
                objPars[3].Value = p_strFamilyCode;
                DataTable tbTemp = null;

                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, out tbTemp, objPars);
                // The array is built only when the query succeeded and returned at least one row.
                if (lngRes > 0 && tbTemp != null && tbTemp.Rows.Count > 0)
                {
                    p_objRecordArr = new clsFamilyMedical_VO[tbTemp.Rows.Count];

                    clsFamilyMedical_VO objRecordTemp = null;
                    for (int i = 0; i < p_objRecordArr.Length; i++)
                    {
                        // The SQL has no ORDER BY, so the array order is the DataTable order as
                        // the database returned it.
                        DataRow objRow = tbTemp.Rows[i];
                        #region 将数据加载到数组
                        // A new VO is created for each row so that the array elements do not share
                        // one object.
                        objRecordTemp = new clsFamilyMedical_VO();

                        //流水号
                        objRecordTemp.m_lngSEQID_INT = Convert.ToInt64(objRow["seqid_int"]);
                        //家庭编码
                        objRecordTemp.m_strFAMILYCODE_CHR = objRow["familycode_chr"].ToString();
                        //住户编码
                        objRecordTemp.m_strINHABITANTCODE_CHR = objRow["inhabitantcode_chr"].ToString();
                        //住户姓名
                        objRecordTemp.m_strINHABITANTNAME_VCHR = objRow["inhabitantname_vchr"].ToString();
                        //性别
                        objRecordTemp.m_strSEX_INT = objRow["sex_int"].ToString();
                        //户主关系
                        objRecordTemp.m_strREHOUSEHOLDER_INT = objRow["rehouseholder_int"].ToString();
                        //性别
                        objRecordTemp.m_strSEX = objRow["sex"].ToString();
                        //户主关系
                        objRecordTemp.m_stREHOUSEHOLDER = objRow["rehouseholder"].ToString();
                        //疾病类型
                        string strDiseaseType = objRow["seqid_int"].ToString();
                        // The tag in seqid_int decides what goes into m_strDISEASETYPE_INT. For
                        // example, a row from the second branch has seqid_int -2, whose ToString()
                        // is "-2", so it gets the second label. Only rows from t_cs_familymedical,
                        // whose seqid_int is a real key, keep their diseasetype_int code. The
                        // field therefore holds either a label or a code, depending on the source,
                        // and m_lngSEQID_INT is negative for rows not stored in the family table.
                        objRecordTemp.m_strDISEASETYPE_INT = strDiseaseType.Equals("-1") ? "家人病史" : (strDiseaseType.Equals("-2") ? "住户住院病史" : (strDiseaseType.Equals("-3") ? "自填病史" : objRow["diseasetype_int"].ToString()));
                        //病症名称
                        objRecordTemp.m_strDISEASENAME_VCHR = objRow["diseasename_vchr"].ToString();
                        //疾病类别
                        objRecordTemp.m_strDISEASETYPE = objRow["diseasetype"].ToString();
                        //疾病编码icd
                        objRecordTemp.m_strDISEASEICD_VCHR = objRow["diseaseicd"].ToString();
                        //备注
                        objRecordTemp.m_strREMARK_VCHR = objRow["remark_vchr"].ToString();
                        #endregion
                        p_objRecordArr[i] = objRecordTemp;
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                p_strFamilyCode = null;

            }

            return lngRes;
        }
        #endregion

        #region 自填病史信息-手术记录

        /// <summary>
        /// 加载手术记录
        /// </summary>
        /// <param name="p_objPrincipal">系统通行证</param>
        /// <param name="p_strInhabitantCode">住户编码</param>
        /// <param name="p_objRecordArr">手术记录</param>
        /// <returns>>0操作成功，其它操作失败</returns>
        [AutoComplete]
        public long m_lngGetOperationHistory(IPrincipal p_objPrincipal, string p_strInhabitantCode, out clsOperationHistory_VO[] p_objRecordArr)
        {
            // The same rule applies as in the family reader: p_objRecordArr stays null unless at
            // least one active row is found.
            p_objRecordArr = null;
            Int64 lngRes = 0;
            if (string.IsNullOrEmpty(p_strInhabitantCode))
            {
                return lngRes;
            }
            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngGetOperationHistory");
                //若数据库连接失败、或当前用户无权调用此服务方法、或递归调用该方法引起的权限验证失败，则退出；
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // Only rows with status_int = 1 are returned, so records marked by
                // m_lngDelOperationHistory no longer appear in this list.
                string strSQL = @"select seqid_int,
                                           inhabitantcode_chr,
                                           operationname_vchr,
                                           operationdate_dat,
                                           remark_vchr,
                                           icd10_vchr,
                                           operationaddress_vchr
                                      from t_cs_operationhistory
                                      where inhabitantcode_chr = ?
                                        and status_int = 1";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objPars = null;

                // There is one '?' in the WHERE clause, so one parameter carrying the inhabitant
                // code is enough.
                objHRPServ.CreateDatabaseParameter(1, out objPars);
                objPars[0].Value = p_strInhabitantCode;
                DataTable tbTemp = null;

                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, out tbTemp, objPars);
                // The array is sized to the row count only when the query returned a positive
                // result and at least one row.
                if (lngRes > 0 && tbTemp != null && tbTemp.Rows.Count > 0)
                {
                    p_objRecordArr = new clsOperationHistory_VO[tbTemp.Rows.Count];

                    DataRow objRow = null;
                    clsOperationHistory_VO objOptRecordTemp = null;
                    for (int i = 0; i < p_objRecordArr.Length; i++)
                    {
                        objRow = tbTemp.Rows[i];
                        #region 将数据加载到数组
                        objOptRecordTemp = new clsOperationHistory_VO();
                        // A NULL key maps to 0, which the delete method treats as nothing to
                        // delete.
                        objOptRecordTemp.m_lngSEQID_INT = objRow["seqid_int"] != DBNull.Value ? Convert.ToInt64(objRow["seqid_int"]) : 0;
                        objOptRecordTemp.m_strINHABITANTCODE_VCHR = objRow["inhabitantcode_chr"].ToString();
                        // Status is set to 1 without being read, which holds because the WHERE
                        // clause already keeps only status_int = 1.
                        objOptRecordTemp.m_intSTATUS_INT = 1;
                        objOptRecordTemp.m_strOPERATIONNAME_VCHR = objRow["operationname_vchr"].ToString();
                        objOptRecordTemp.m_strICD10_VCHR = objRow["icd10_vchr"].ToString();
                        // Dates are returned as display strings in the yyyy年MM月dd日 pattern, and a
                        // NULL date becomes an empty string. The insert and update methods parse
                        // this same string field back with Convert.ToDateTime.
                        objOptRecordTemp.m_strOPERATIONDATE_DAT = objRow["operationdate_dat"] == DBNull.Value ? "" : Convert.ToDateTime(objRow["operationdate_dat"]).ToString("yyyy年MM月dd日");
                        objOptRecordTemp.m_strREMARK_VCHR = objRow["remark_vchr"].ToString();
                        // Trim strips leading and trailing white space from the address, while the
                        // other text columns are passed through as read.
                        objOptRecordTemp.m_strOPERATIONADDRESS_VCHR = objRow["operationaddress_vchr"].ToString().Trim();
                        #endregion

                        p_objRecordArr[i] = objOptRecordTemp;
                    }
                }
            }

            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }

            finally
            {
                p_strInhabitantCode = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 插入手术记录
        /// </summary>
        /// <param name="p_objPrincipal">系统通行证</param>
        /// <param name="p_objRecord">操作信息</param>
        /// <param name="p_lngSeqId">数据库中对应的流水号</param>
        /// <returns>>0操作成功，其它操作失败</returns>
        [AutoComplete]
        public long m_lngInsertOperationHistory(IPrincipal p_objPrincipal, clsOperationHistory_VO p_objRecord, out Int64 p_lngSeqId)
        {
            p_lngSeqId = 0;
            Int64 lngRes = 0;
            if (p_objRecord == null)
            {
                return lngRes;
            }
            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngInsertOperationHistory");
                //若数据库连接失败、或当前用户无权调用此服务方法、或递归调用该方法引起的权限验证失败，则退出；
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // status_int is fixed at 1 inside the SQL, so only seven values are bound even
                // though eight columns are listed.
                string strSQL = @"insert into t_cs_operationhistory
                                                  (seqid_int,
                                                   inhabitantcode_chr,
                                                   operationname_vchr,
                                                   operationdate_dat,
                                                   remark_vchr,
                                                   status_int,
                                                   icd10_vchr,
                                                   operationaddress_vchr)
                                                values(?,?,?,?,?,1,?,?)";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objPars = null;
                // This uses the m_lngGetSequence overload without a sequence name, whereas the
                // family insert names seq_cs_public.
                lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal,  out p_lngSeqId);//取得数据库中对应的流水号
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                objHRPServ.CreateDatabaseParameter(7, out objPars);
                objPars[0].Value = p_lngSeqId;
                objPars[1].Value = p_objRecord.m_strINHABITANTCODE_VCHR;
                objPars[2].Value = p_objRecord.m_strOPERATIONNAME_VCHR;
                // DbType is set before Value so the parameter is sent as a date-time instead of
                // having its type inferred.
                objPars[3].DbType = DbType.DateTime;
                // Convert.ToDateTime parses the string with the current culture. A null string
                // gives DateTime.MinValue, while an empty or unparseable string throws
                // FormatException, which the catch turns into a return of 0. In that case
                // p_lngSeqId still holds the drawn number even though no row was written.
                objPars[3].Value = Convert.ToDateTime(p_objRecord.m_strOPERATIONDATE_DAT);
                objPars[4].Value = p_objRecord.m_strREMARK_VCHR;
                objPars[5].Value = p_objRecord.m_strICD10_VCHR;
                objPars[6].Value = p_objRecord.m_strOPERATIONADDRESS_VCHR;
                Int64 lngAffectRows = 0;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out lngAffectRows, objPars);
                objHRPServ.Dispose();
            }
            catch (Exception objEx)
            {
                // Resetting to 0 makes any exception report failure, including a date parse error,
                // even after the sequence step had returned a positive value.
                lngRes = 0;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
            finally
            {
                p_objRecord = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 日期:2008-05-11
        /// 功能:修改单条手术信息
        /// </summary>
        /// <param name="p_objPrincipal">系统通行证</param>
        /// <param name="p_objRecord">手术记录</param>
        /// <returns>交易状态</returns>
        [AutoComplete]
        public long m_lngUpdateOperationHistory(IPrincipal p_objPrincipal, clsOperationHistory_VO p_objRecord)
        {
            Int64 lngRes = 0;
            if (p_objRecord == null)
            {
                return lngRes;
            }
            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngUpdateOperationHistory");
                //若数据库连接失败、或当前用户无权调用此服务方法、或递归调用该方法引起的权限验证失败，则退出；
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // Only the surgery detail columns and modify_dat change here. inhabitantcode_chr
                // and status_int keep their stored values.
                string strSQL = @"update t_cs_operationhistory
                                       set operationname_vchr = ?,
                                           operationdate_dat = ?,
                                           remark_vchr = ?,
                                           icd10_vchr = ?,
                                           operationaddress_vchr = ?,modify_dat = sysdate
                                     where seqid_int = ?";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objPars = null;

                // There are six values: the five SET values in placeholder order, then the key for
                // the WHERE clause in the last slot.
                objHRPServ.CreateDatabaseParameter(6, out objPars);
                objPars[0].Value = p_objRecord.m_strOPERATIONNAME_VCHR;
                objPars[1].DbType = DbType.DateTime;
                // The date is parsed the same way as in the insert, so an empty date string throws
                // and the method returns 0 without updating.
                objPars[1].Value = Convert.ToDateTime(p_objRecord.m_strOPERATIONDATE_DAT);
                objPars[2].Value = p_objRecord.m_strREMARK_VCHR;
                objPars[3].Value = p_objRecord.m_strICD10_VCHR;
                objPars[4].Value = p_objRecord.m_strOPERATIONADDRESS_VCHR;
                objPars[5].Value = p_objRecord.m_lngSEQID_INT;

                Int64 lngAffectRows = 0;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out lngAffectRows, objPars);
                objHRPServ.Dispose();
            }
            catch (Exception objEx)
            {
                // The catch resets lngRes to 0, so a thrown exception never returns a positive
                // result here.
                lngRes = 0;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
            finally
            {
                p_objRecord = null;
            }

            return lngRes;
        }


        /// <summary>
        /// 日期:2008-05-11
        /// 功能:删除手术记录，只是将状态置为0
        /// </summary>
        /// <param name="p_objPrincipal">系统通行证</param>
        /// <param name="p_lngSeqId">序列</param>
        /// <returns>大于0操作成功，其它情况失败</returns>
        [AutoComplete]
        public long m_lngDelOperationHistory(IPrincipal p_objPrincipal, Int64 p_lngSeqId)
        {
            Int64 lngRes = 0;
            // A zero key returns 0 at once, with no privilege check and no database call.
            if (p_lngSeqId == 0)
            {
                return lngRes;
            }
            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngDelOperationHistory");
                //若数据库连接失败、或当前用户无权调用此服务方法、或递归调用该方法引起的权限验证失败，则退出；
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // This is a soft delete: the row stays in t_cs_operationhistory with status_int 0,
                // which m_lngGetOperationHistory filters out.
                string strSQL = @"update t_cs_operationhistory set status_int = 0,modify_dat = sysdate where seqid_int = ?";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objPars = null;

                objHRPServ.CreateDatabaseParameter(1, out objPars);
                objPars[0].Value = p_lngSeqId;
                Int64 lngAffectRows = 0;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out lngAffectRows, objPars);
                objHRPServ.Dispose();
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }

            return lngRes;
        }

        #endregion

        #region 外伤记录

        /// <summary>
        /// 加载外伤记录
        /// </summary>
        /// <param name="p_objPrincipal">系统通行证</param>
        /// <param name="p_strInhabitantCode">住户编码</param>
        /// <param name="p_objRecordArr">外伤记录</param>
        /// <returns>>0操作成功，其它操作失败</returns>
        [AutoComplete]
        public long m_lngGetWoundHistory(IPrincipal p_objPrincipal, string p_strInhabitantCode, out clsWoundHistory_VO[] p_objRecordArr)
        {
            p_objRecordArr = null;
            Int64 lngRes = 0;
            if (string.IsNullOrEmpty(p_strInhabitantCode))
            {
                return lngRes;
            }
            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngGetWoundHistory");
                //若数据库连接失败、或当前用户无权调用此服务方法、或递归调用该方法引起的权限验证失败，则退出；
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // The query has the same shape as the surgery reader but no address column. Only
                // rows with status_int = 1 for this inhabitant are returned.
                string strSQL = @"select seqid_int,
                                           inhabitantcode_chr,
                                           woundname_vchr,
                                           wounddate_dat,
                                           remark_vchr,
                                           icd10_vchr
                                      from t_cs_woundhistory
                                      where inhabitantcode_chr = ?
                                        and status_int = 1";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objPars = null;

                objHRPServ.CreateDatabaseParameter(1, out objPars);
                objPars[0].Value = p_strInhabitantCode;
                DataTable tbTemp = null;

                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, out tbTemp, objPars);
                if (lngRes > 0 && tbTemp != null && tbTemp.Rows.Count > 0)
                {
                    p_objRecordArr = new clsWoundHistory_VO[tbTemp.Rows.Count];

                    DataRow objRow = null;
                    clsWoundHistory_VO objOptRecordTemp = null;
                    for (int i = 0; i < p_objRecordArr.Length; i++)
                    {
                        objRow = tbTemp.Rows[i];
                        #region 将数据加载到数组
                        objOptRecordTemp = new clsWoundHistory_VO();
                        // Columns are read by upper-case names here and by lower-case names in the
                        // other readers. DataRow lookup by column name ignores case when no two
                        // columns differ only by case, so both forms find the same column.
                        objOptRecordTemp.m_lngSEQID_INT = objRow["SEQID_INT"] != DBNull.Value ? Convert.ToInt64(objRow["SEQID_INT"]) : 0;
                        objOptRecordTemp.m_strINHABITANTCODE_VCHR = objRow["INHABITANTCODE_CHR"].ToString();
                        objOptRecordTemp.m_intSTATUS_INT = 1;
                        objOptRecordTemp.m_strWOUNDNAME_VCHR = objRow["WOUNDNAME_VCHR"].ToString();
                        objOptRecordTemp.m_strICD10_VCHR = objRow["ICD10_VCHR"].ToString();
                        // NULL dates become an empty string, and other dates use the yyyy年MM月dd日
                        // pattern that the wound insert and update parse back with
                        // Convert.ToDateTime.
                        objOptRecordTemp.m_strWOUNDDATE_DAT = objRow["WOUNDDATE_DAT"] == DBNull.Value ? "" : Convert.ToDateTime(objRow["WOUNDDATE_DAT"]).ToString("yyyy年MM月dd日");
                        objOptRecordTemp.m_strREMARK_VCHR = objRow["REMARK_VCHR"].ToString(); 
                        #endregion

                        p_objRecordArr[i] = objOptRecordTemp;
                    }
                }
            }

            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }

            finally
            {
                p_strInhabitantCode = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 插入外伤记录
        /// </summary>
        /// <param name="p_objPrincipal">系统通行证</param>
        /// <param name="p_objRecord">操作信息</param>
        /// <param name="p_lngSeqId">数据库中对应的流水号</param>
        /// <returns>>0操作成功，其它操作失败</returns>
        [AutoComplete]
        public long m_lngInsertWoundHistory(IPrincipal p_objPrincipal, clsWoundHistory_VO p_objRecord, out Int64 p_lngSeqId)
        {
            p_lngSeqId = 0;
            Int64 lngRes = 0;
            if (p_objRecord == null)
            {
                return lngRes;
            }
            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngInsertWoundHistory");
                //若数据库连接失败、或当前用户无权调用此服务方法、或递归调用该方法引起的权限验证失败，则退出；
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // status_int is fixed at 1 in the SQL, so six values are bound for seven listed
                // columns.
                string strSQL = @"insert into t_cs_woundhistory
                                                  (seqid_int,
                                                   inhabitantcode_chr,
                                                   woundname_vchr,
                                                   wounddate_dat,
                                                   remark_vchr,
                                                   status_int,
                                                   icd10_vchr)
                                                values(?,?,?,?,?,1,?)";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objPars = null;
                // This draws the key from the same unnamed-sequence overload as the surgery
                // insert, after the privilege check has passed.
                lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal,  out p_lngSeqId);//取得数据库中对应的流水号
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                objHRPServ.CreateDatabaseParameter(6, out objPars);
                objPars[0].Value = p_lngSeqId;
                objPars[1].Value = p_objRecord.m_strINHABITANTCODE_VCHR;
                objPars[2].Value = p_objRecord.m_strWOUNDNAME_VCHR;
                objPars[3].DbType = DbType.DateTime;
                // An empty or unparseable date string throws here, after the key has been drawn,
                // and the catch then returns 0.
                objPars[3].Value = Convert.ToDateTime(p_objRecord.m_strWOUNDDATE_DAT);
                objPars[4].Value = p_objRecord.m_strREMARK_VCHR;
                objPars[5].Value = p_objRecord.m_strICD10_VCHR;
                Int64 lngAffectRows = 0;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out lngAffectRows, objPars);
                objHRPServ.Dispose();
            }
            catch (Exception objEx)
            {
                // Any exception returns 0, so a positive result always means the insert statement
                // ran.
                lngRes = 0;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                p_objRecord = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 日期:2008-05-11
        /// 功能:修改单条外伤记录
        /// </summary>
        /// <param name="p_objPrincipal">系统通行证</param>
        /// <param name="p_objRecord">外伤记录</param>
        /// <returns>交易状态</returns>
        [AutoComplete]
        public long m_lngUpdateWoundHistory(IPrincipal p_objPrincipal, clsWoundHistory_VO p_objRecord)
        {
            Int64 lngRes = 0;
            if (p_objRecord == null)
            {
                return lngRes;
            }
            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngUpdateWoundHistory");
                //若数据库连接失败、或当前用户无权调用此服务方法、或递归调用该方法引起的权限验证失败，则退出；
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // Changes the name, date, remark and ICD-10 text and stamps modify_dat. The key in
                // the last placeholder selects the row.
                string strSQL = @"update t_cs_woundhistory
                                       set woundname_vchr = ?,
                                           wounddate_dat = ?,
                                           remark_vchr = ?,
                                           icd10_vchr = ?,modify_dat = sysdate
                                     where seqid_int = ?";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objPars = null;

                objHRPServ.CreateDatabaseParameter(5, out objPars);
                objPars[0].Value = p_objRecord.m_strWOUNDNAME_VCHR;
                objPars[1].DbType = DbType.DateTime;
                // The date string is parsed with Convert.ToDateTime. A null string becomes
                // DateTime.MinValue, and an empty one throws and yields 0.
                objPars[1].Value = Convert.ToDateTime(p_objRecord.m_strWOUNDDATE_DAT);
                objPars[2].Value = p_objRecord.m_strREMARK_VCHR;
                objPars[3].Value = p_objRecord.m_strICD10_VCHR;
                objPars[4].Value = p_objRecord.m_lngSEQID_INT;

                Int64 lngAffectRows = 0;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out lngAffectRows, objPars);
                objHRPServ.Dispose();
            }
            catch (Exception objEx)
            {
                lngRes = 0;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                p_objRecord = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 日期:2008-05-11
        /// 功能:删除外伤记录
        /// </summary>
        /// <param name="p_objPrincipal">系统通行证</param>
        /// <param name="p_lngSeqId">流水号</param>
        /// <returns>大于0操作成功，其它情况失败</returns>
        [AutoComplete]
        public long m_lngDelWoundHistory(IPrincipal p_objPrincipal, Int64 p_lngSeqId)
        {
            Int64 lngRes = 0;
            // A zero key returns 0 before any privilege check. This is also what a reader produces
            // for a row whose seqid_int was NULL.
            if (p_lngSeqId == 0)
            {
                return lngRes;
            }
            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngDelWoundHistory");
                //若数据库连接失败、或当前用户无权调用此服务方法、或递归调用该方法引起的权限验证失败，则退出；
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // This is a soft delete like the surgery one: status_int becomes 0, so
                // m_lngGetWoundHistory stops returning the row.
                string strSQL = @"update t_cs_woundhistory set status_int = 0,modify_dat = sysdate where seqid_int = ?";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objPars = null;

                objHRPServ.CreateDatabaseParameter(1, out objPars);
                objPars[0].Value = p_lngSeqId;
                Int64 lngAffectRows = 0;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out lngAffectRows, objPars);
                objHRPServ.Dispose();
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }

            return lngRes;
        }

        #endregion

        #region 输血记录
        /// <summary>
        /// 加载输血记录
        /// </summary>
        /// <param name="p_objPrincipal">系统通行证</param>
        /// <param name="p_strInhabitantCode">住户编码</param>
        /// <param name="p_objRecordArr">输血记录</param>
        /// <returns>>0操作成功，其它操作失败</returns>
        [AutoComplete]
        public long m_lngGetBloodHistory(IPrincipal p_objPrincipal, string p_strInhabitantCode, out clsBloodHistory_VO[] p_objRecordArr)
        {
            p_objRecordArr = null;
            Int64 lngRes = 0;
            if (string.IsNullOrEmpty(p_strInhabitantCode))
            {
                return lngRes;
            }
            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngGetBloodHistory");
                //若数据库连接失败、或当前用户无权调用此服务方法、或递归调用该方法引起的权限验证失败，则退出；
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // Reads the active rows (status_int = 1) of t_cs_bloodhistory for one inhabitant
                // code.
                string strSQL = @"select seqid_int,
                                           inhabitantcode_chr,
                                           bloodreason_vchr,
                                           blooddate_dat,
                                           remark_vchr,
                                           bloodaddress_vchr
                                      from t_cs_bloodhistory
                                      where inhabitantcode_chr = ?
                                        and status_int = 1";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objPars = null;

                objHRPServ.CreateDatabaseParameter(1, out objPars);
                objPars[0].Value = p_strInhabitantCode;
                DataTable tbTemp = null;
                // lngRes takes the query result, and a value of 0 or less leaves p_objRecordArr
                // null.
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, out tbTemp, objPars);
                if (lngRes > 0 && tbTemp != null && tbTemp.Rows.Count > 0)
                {
                    p_objRecordArr = new clsBloodHistory_VO[tbTemp.Rows.Count];

                    DataRow objRow = null;
                    clsBloodHistory_VO objOptRecordTemp = null;
                    for (int i = 0; i < p_objRecordArr.Length; i++)
                    {
                        objRow = tbTemp.Rows[i];
                        #region 将数据加载到数组
                        objOptRecordTemp = new clsBloodHistory_VO();
                        // A NULL key maps to 0 rather than throwing from Convert.ToInt64.
                        objOptRecordTemp.m_lngSEQID_INT = objRow["seqid_int"] != DBNull.Value ? Convert.ToInt64(objRow["seqid_int"]) : 0;
                        objOptRecordTemp.m_strINHABITANTCODE_VCHR = objRow["inhabitantcode_chr"].ToString();
                        objOptRecordTemp.m_intSTATUS_INT = 1;
                        objOptRecordTemp.m_strBLOODREASON_VCHR = objRow["bloodreason_vchr"].ToString();
                        // This uses the same display pattern as the other readers, with an empty
                        // string for a NULL date.
                        objOptRecordTemp.m_strBLOODDATE_DAT = objRow["blooddate_dat"] == DBNull.Value ? "" : Convert.ToDateTime(objRow["blooddate_dat"]).ToString("yyyy年MM月dd日");
                        objOptRecordTemp.m_strREMARK_VCHR = objRow["remark_vchr"].ToString();
                        // Trim strips leading and trailing white space from the address text, as
                        // the surgery reader does for its address column.
                        objOptRecordTemp.m_strBLOODADDRESS_VCHR = objRow["bloodaddress_vchr"].ToString().Trim();
                        #endregion

                        p_objRecordArr[i] = objOptRecordTemp;
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }

            finally
            {
                // Assigning null only clears the local parameter, and the caller's string is not
                // affected.
                p_strInhabitantCode = null;
            }



            // The return value is the privilege or query result. A positive value with zero rows
            // still leaves p_objRecordArr null.
            return lngRes;
        }
        #endregion
    }
}
