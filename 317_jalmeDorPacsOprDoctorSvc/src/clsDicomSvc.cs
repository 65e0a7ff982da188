/*
 * Exposes PACS image-database maintenance as pooled COM+ calls that need a transaction. The calls
 * set an image's print flag or status, delete an image, save an image comment, and re-file
 * studies, series or single images under a patient. Each method with a body of its own opens its
 * own clsHRPTableService, sets m_bytSetOtherDSN to 1, and binds positional '?' SQL through
 * CreateDatabaseParameter. It runs the SQL with lngExecuteParameterSQL or
 * lngGetDataTableWithParameters and disposes the service in finally. Exceptions raised in those
 * try blocks are logged through clsLogText and not rethrown, and the multi-step re-filing methods
 * also call ContextUtil.SetAbort. The series and image moves build '.UserAdd' copies of the source
 * study and series, and they share m_lngTakeDefaultStudy to decide whether an existing copy may be
 * reused.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using system = System.String;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;

using jalmeDor.Pacs.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Pacs.Opr.Doctor.Svc
{
    /// <summary>
    /// 为Pacs DICOM层服务的类
    /// </summary>
    [ObjectPooling(Enabled=true), Transaction(TransactionOption.Required)]
    public class clsDicomSvc : clsMiddleTierBase
    {
        #region ComPlus事务方法

        /// <summary>
        /// 更新图像是否已打印。
        /// </summary>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngUpdateDicomImagePrintStatus(system p_strImageUid, int p_intPrintStatus)
        {
            // The only assignment is the execute call's return, so lngRes stays 0 when the update
            // throws.
            long lngRes = 0;
            // Created before try so that finally can dispose it; the service lives only for this
            // call and is never kept in a field, so pooled instances carry no service from one
            // caller to the next.
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                // Set to 1 before any statement runs; every method that creates its own service
                // does the same, and m_lngTakeDefaultStudy expects to be handed a service already
                // set this way.
                objHRPSvc.m_bytSetOtherDSN = 1;
                // The '?' markers are bound by position in array order, so Value[0] must be the
                // new print flag and Value[1] the image UID; swapping them would filter rows by
                // the flag.
                system strSqlUpdateWCHImage = @"update images t set t.printstatus = ? where t.instanceuid = ?";
                IDataParameter[] objParamsUpdate = null;
                // Fills the ref array with as many parameters as the count passed; that count must
                // match the number of '?' markers in the statement.
                objHRPSvc.CreateDatabaseParameter(2, ref objParamsUpdate);
                objParamsUpdate[0].Value = p_intPrintStatus;
                objParamsUpdate[1].Value = p_strImageUid;

                long lngRowsAffected = 0;
                // lngRowsAffected is filled but never examined, so an image UID that matches no
                // row still returns the execute call's result rather than a not-found code.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSqlUpdateWCHImage, ref lngRowsAffected, objParamsUpdate);
            }
            catch (Exception e)
            {
                // The error is logged and swallowed without SetAbort, so the method returns
                // normally and AutoComplete then votes to commit.
                clsLogText objLogger = new clsLogText();
                bool blnRes = objLogger.LogError(e);
            }
            finally
            {
                // Runs on every path out of try, releasing the service created for this call.
                objHRPSvc.Dispose();
            }

            return lngRes;
        }

        /// <summary>
        /// 更新图像状态。
        /// </summary>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngUpdateDicomImageStatus(system p_strImageUid, int p_intStatus)
        {
            long lngRes = 0;
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                objHRPSvc.m_bytSetOtherDSN = 1;
                // Same shape as the print-status update but writes the status column;
                // m_lngUpdateImage only finds and moves images whose status is 1, so this value
                // decides whether an image can be re-filed.
                system strSqlUpdateWCHImage = @"update images t set t.status = ? where t.instanceuid = ?";
                IDataParameter[] objParamsUpdate = null;
                objHRPSvc.CreateDatabaseParameter(2, ref objParamsUpdate);
                // p_intStatus is written unchecked; any integer reaches the column.
                objParamsUpdate[0].Value = p_intStatus;
                objParamsUpdate[1].Value = p_strImageUid;

                long lngRowsAffected = 0;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSqlUpdateWCHImage, ref lngRowsAffected, objParamsUpdate);
            }
            catch (Exception e)
            {
                clsLogText objLogger = new clsLogText();
                bool blnRes = objLogger.LogError(e);
            }
            finally
            {
                objHRPSvc.Dispose();
            }

            return lngRes;
        }

        /// <summary>
        /// 删除图像。
        /// </summary>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngDestoryImage(system p_strImageUid)
        {
            long lngRes = 0;
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                objHRPSvc.m_bytSetOtherDSN = 1;
                // Removes only the images row; the series and study it belonged to, and any
                // t_pacs_imagecomment row with the same UID, are left as they are.
                system strSqlUpdateWCHImage = @"delete from images t where t.instanceuid = ?";
                IDataParameter[] objParamsUpdate = null;
                // A single parameter for the single '?' marker.
                objHRPSvc.CreateDatabaseParameter(1, ref objParamsUpdate);
                objParamsUpdate[0].Value = p_strImageUid;

                long lngRowsAffected = 0;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSqlUpdateWCHImage, ref lngRowsAffected, objParamsUpdate);
            }
            catch (Exception e)
            {
                clsLogText objLogger = new clsLogText();
                bool blnRes = objLogger.LogError(e);
            }
            finally
            {
                objHRPSvc.Dispose();
            }

            // Returns the delete's result, or 0 when it threw.
            return lngRes;
            
        }

        /// <summary>
        /// 添加图像批注
        /// </summary>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngAddComment(system p_strUID, system p_strComment, system p_strCreatorID)
        {
            // Holds the lookup's result first; only the insert path overwrites it.
            long lngRes = 0;
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                objHRPSvc.m_bytSetOtherDSN = 1;
                //是否有此图像记录
                system strSqlExistUID = @"select  instanceuid_chr from t_pacs_imagecomment t where t.instanceuid_chr = ?";
                // The lookup decides between inserting and updating, so through this method a UID
                // ends up with one comment row that later calls overwrite.
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_strUID;

                System.Data.DataTable dtCheckInfor = null;
                // Any lookup result of 0 or less is taken as failure, and the method returns 0
                // without writing.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSqlExistUID, ref dtCheckInfor, objParams);

                if (lngRes > 0)
                {
                    if (dtCheckInfor != null && dtCheckInfor.Rows.Count == 0)
                    {
                        // Values are placed by column position: UID, comment, creator ID, then the
                        // database's sysdate and the constant 1, so a change to the table's column
                        // order changes where each value lands.
                        system strSqlInsertCheck = @"insert into t_pacs_imagecomment values(?,?,?, sysdate, 1)";

                        // Cleared before being rebuilt for the three markers of the insert, since
                        // the one-item lookup array cannot carry them.
                        objParams = null;
                        objHRPSvc.CreateDatabaseParameter(3, ref objParams);
                        objParams[0].Value = p_strUID;
                        objParams[1].Value = p_strComment;
                        objParams[2].Value = p_strCreatorID;

                        long lngRowsAffected = 0;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSqlInsertCheck, ref lngRowsAffected, objParams);
                    }
                    //已存在批注记录，无需插入
                    else if (dtCheckInfor != null && dtCheckInfor.Rows.Count > 0)
                    {
                        // Only the comment text is replaced; p_strCreatorID is not written for an
                        // existing row, and the update's result is not kept, so this branch
                        // returns the lookup's result.
                        this.m_lngModifyComment(p_strUID, p_strComment);
                    }
                }
                else
                {
                    // finally still disposes the service before this 0 reaches the caller.
                    return 0;
                }
            }
            catch (Exception e)
            {
                clsLogText objLogger = new clsLogText();
                bool blnRes = objLogger.LogError(e);
            }
            finally
            {
                objHRPSvc.Dispose();
            }
            return lngRes;
        }

        /// <summary>
        /// 修改图像批注
        /// </summary>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngModifyComment(system p_strUID, system p_strComment)
        {
            long lngRes = 0;
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                objHRPSvc.m_bytSetOtherDSN = 1;
                // Updates every t_pacs_imagecomment row with this UID; when none exists nothing is
                // inserted, so a first comment has to go through m_lngAddComment.
                system strSqlInsertCheck = @"update t_pacs_imagecomment set comment_chr = ? where instanceuid_chr = ?";

                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(2, ref objParams);
                // Comment first, UID second, in the order of the two markers.
                objParams[0].Value = p_strComment;
                objParams[1].Value = p_strUID;

                long lngRowsAffected = 0;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSqlInsertCheck, ref lngRowsAffected, objParams);
            }
            catch (Exception e)
            {
                clsLogText objLogger = new clsLogText();
                bool blnRes = objLogger.LogError(e);
            }
            finally
            {
                objHRPSvc.Dispose();
            }
            return lngRes;
        }

        /// <summary>
        /// 医嘱匹配
        /// </summary>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngMatching(string p_strCheckNO, string p_strCheckNUM, string p_strSID, string p_strName)
        {
            // Ends as the study update's result; the patient lookup and insert results are
            // overwritten on the way.
            long lngRes = 0;
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                objHRPSvc.m_bytSetOtherDSN = 1;

                #region 处理病人

                //查看病人是否已登记
                string selectSql = @"select t.patientid from patients t 
where t.patientid = ? ";

                IDataParameter[] patientParams = null;
                objHRPSvc.CreateDatabaseParameter(1, ref patientParams);
                // p_strCheckNO is used as the patient ID throughout: it is looked up in patients,
                // inserted as patientid and written to the study.
                patientParams[0].Value = p_strCheckNO; //需，病人ID

                System.Data.DataTable dtTmp = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(selectSql, ref dtTmp, patientParams);

                // Only an empty result registers the patient; a null table skips the insert and
                // still goes on to the study update.
                if (dtTmp != null && dtTmp.Rows.Count <= 0)
                {
                    //没有登记，登记病人
                    string insertSql = @"insert into patients
values(?,?,?)";

                    IDataParameter[] insertParams = null;
                    // The third value is the server's current time turned into text by the
                    // server's culture settings, not a typed date.
                    objHRPSvc.CreateDatabaseParameter(3, ref insertParams);
                    //病人ID
                    insertParams[0].Value = p_strCheckNO;
                    //病人姓名
                    insertParams[1].Value = p_strName;
                    //登记时间
                    insertParams[2].Value = System.DateTime.Now.ToString();
                    long lngRowsAffected = 0;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(insertSql, ref lngRowsAffected, insertParams);
                }

                #endregion 处理病人

                //更新检查单对应病人及检查单
                string updateSql = @"update studies t
set t.patientid = ?,
t.accessionnumber = ?
where t.studyuid = ? ";

                IDataParameter[] parameters = null;
                // Three markers in order: patient ID, accession number from p_strCheckNUM, and the
                // study UID p_strSID that selects the row.
                objHRPSvc.CreateDatabaseParameter(3, ref parameters);

                //病人ID
                parameters[0].Value = p_strCheckNO;
                //检查单号
                parameters[1].Value = p_strCheckNUM;
                //studiesUID
                parameters[2].Value = p_strSID;
                long lngRowsAffected1 = 0;
                // A study UID with no row updates nothing, and that is not reported as an error.
                lngRes = objHRPSvc.lngExecuteParameterSQL(updateSql, ref lngRowsAffected1, parameters);
            }
            catch (Exception e)
            {
                clsLogText objLogger = new clsLogText();
                bool blnRes = objLogger.LogError(e);
                // SetAbort marks the COM+ transaction for rollback, so a patient inserted above is
                // undone together with the failed study update.
                ContextUtil.SetAbort();
            }
            finally
            {
                objHRPSvc.Dispose();
            }

            return lngRes;
        }

        /// <summary>
        /// 更新检查单
        /// </summary>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngUpdateStudies(string p_strStudiesID, string p_strCheakNO, string p_strName)
        {
            // Any null or empty argument returns -1 before a service is created, so nothing
            // touches the database.
            if (string.IsNullOrEmpty(p_strStudiesID) ||
                string.IsNullOrEmpty(p_strCheakNO) ||
                string.IsNullOrEmpty(p_strName))
            {
                return -1;
            }

            long lngRes = 0;
            #region 处理病人
            //查看病人是否已登记
            string selectSql = @"select t.patientid from patients t where t.patientid = ?";
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                objHRPSvc.m_bytSetOtherDSN = 1;

                IDataParameter[] patientParams = null;
                objHRPSvc.CreateDatabaseParameter(1, ref patientParams);
                patientParams[0].Value = p_strCheakNO; //需，病人ID

                System.Data.DataTable dtTmp = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(selectSql, ref dtTmp, patientParams);

                // Rows.Count < 1 is the same test as <= 0 in m_lngMatching; a null table again
                // skips registration.
                if (dtTmp != null && dtTmp.Rows.Count < 1)
                {
                    //没有登记，登记病人
                    string insertSql = @"insert into patients values(?,?,?)";

                    IDataParameter[] insertParams = null;
                    objHRPSvc.CreateDatabaseParameter(3, ref insertParams);
                    //病人ID
                    insertParams[0].Value = p_strCheakNO;
                    //病人姓名
                    insertParams[1].Value = p_strName;
                    //登记时间
                    insertParams[2].Value = System.DateTime.Now.ToString();
                    long lngRowsAffected = 0;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(insertSql, ref lngRowsAffected, insertParams);
                }

                #endregion 处理病人

                //更新检查单对应病人及检查单
                string updateSql = @"update studies t
set t.patientid = ?
where t.studyuid = ?";

                IDataParameter[] parameters = null;
                // Unlike m_lngMatching, this leaves accessionnumber alone and only repoints the
                // study to the patient.
                objHRPSvc.CreateDatabaseParameter(2, ref parameters);
                //病人ID
                parameters[0].Value = p_strCheakNO;
                //检查单ID
                parameters[1].Value = p_strStudiesID;
                long lngRowsAffected1 = 0;
                lngRes = objHRPSvc.lngExecuteParameterSQL(updateSql, ref lngRowsAffected1, parameters);
            }
            catch (Exception e)
            {
                clsLogText objLogger = new clsLogText();
                bool blnRes = objLogger.LogError(e);
                // Rolls back a patient inserted above when the study update throws.
                ContextUtil.SetAbort();
            }
            finally
            {
                objHRPSvc.Dispose();
            }

            return lngRes;
        }

        /// <summary>
        /// 移动序列到新检查单，生成默认检查单
        /// </summary>
        /// <param name="p_strSerisesID"></param>
        /// <param name="p_strCheakNO"></param>
        /// <param name="p_strName"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngUpdateSeries(string p_strSerisesID, string p_strCheakNO, string p_strName)
        {
            if (string.IsNullOrEmpty(p_strSerisesID) ||
                string.IsNullOrEmpty(p_strCheakNO) ||
                string.IsNullOrEmpty(p_strName))
            {
                return -1;
            }

            // The order is: find the series' study, create the default study if it is absent (an
            // existing one must be this patient's, see m_lngTakeDefaultStudy), repoint the
            // series, then register the patient. All writes share one COM+
            // transaction. An exception is logged, and SetAbort undoes every step.
            long lngRes = 0;
            //查询序列原始所对应的检查单
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                objHRPSvc.m_bytSetOtherDSN = 1;

                // Filled by the lookup below; when the series is unknown the method returns before
                // the value is used.
                string strStudiesUID = "";

                string seleStudiesSql = @"select t.studyuid from  series t
where t.seriesuid = ?";

                IDataParameter[] seleStudiesParams = null;
                objHRPSvc.CreateDatabaseParameter(1, ref seleStudiesParams);
                seleStudiesParams[0].Value = p_strSerisesID;
                System.Data.DataTable dtStudiesUID = null;
                // The result code is not kept; only the returned table decides, and a missing
                // series returns -1 with nothing written.
                objHRPSvc.lngGetDataTableWithParameters(seleStudiesSql, ref dtStudiesUID, seleStudiesParams);
                if (dtStudiesUID != null && dtStudiesUID.Rows.Count > 0)
                {
                    // Takes the first row and trims it, because the value becomes the stem of the
                    // default study's UID.
                    strStudiesUID = dtStudiesUID.Rows[0]["studyuid"].ToString().Trim();
                }
                else
                {
                    // Returns from inside try; finally still disposes, and nothing has been
                    // written at this point.
                    return -1;
                }

                //查询对应源检查单信息
                string seleSourceStudies = @"select t.studydescription,t.studydate,t.studytime,t.studyid,t.accessionnumber from studies t
where t.studyuid = ? ";

                IDataParameter[] seleSourceParams = null;
                objHRPSvc.CreateDatabaseParameter(1, ref seleSourceParams);
                // Looks for the default study first, for example source study '1.2.3' gives
                // '1.2.3.UserAdd'.
                seleSourceParams[0].Value = strStudiesUID + ".UserAdd";
                System.Data.DataTable dtSourStu = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(seleSourceStudies, ref dtSourStu, seleSourceParams);

                //没有生成默认检查单
                if (dtSourStu != null && dtSourStu.Rows.Count < 1)
                {
                    // The same select runs again with the source UID, to copy the source study's
                    // fields into the new default study.
                    IDataParameter[] paramsS = null;
                    objHRPSvc.CreateDatabaseParameter(1, ref paramsS);
                    paramsS[0].Value = strStudiesUID;
                    System.Data.DataTable dtSourStu2 = null;
                    objHRPSvc.lngGetDataTableWithParameters(seleSourceStudies, ref dtSourStu2, paramsS);

                    // With no source study row nothing is inserted here, and the method carries on
                    // to the series update.
                    if (dtSourStu2 != null && dtSourStu2.Rows.Count > 0)
                    {
                        string studyDescription = dtSourStu2.Rows[0]["studydescription"].ToString().Trim();
                        // Date and time pass through ToString and Convert.ToDateTime; a null
                        // column gives an empty string, which throws FormatException and ends in
                        // the catch with SetAbort.
                        System.DateTime studyDate = Convert.ToDateTime(dtSourStu2.Rows[0]["studydate"].ToString());
                        System.DateTime studyTime = Convert.ToDateTime(dtSourStu2.Rows[0]["studytime"].ToString());
                        string strStudyid = dtSourStu2.Rows[0]["studyid"].ToString().Trim();
                        string stracnum = dtSourStu2.Rows[0]["accessionnumber"].ToString().Trim();

                        // Seven values by column position: new UID, patient, description, date,
                        // time, study ID, accession number.
                        string InsertStudies = @"insert into studies
values(?,?,?,?,?,?,?)";

                        IDataParameter[] InsertPamames = null;
                        objHRPSvc.CreateDatabaseParameter(7, ref InsertPamames);

                        // The new default study belongs to p_strCheakNO from the start, so later
                        // moves for the same patient pass m_lngTakeDefaultStudy's first check.
                        InsertPamames[0].Value = strStudiesUID + ".UserAdd"; //检查单ID
                        InsertPamames[1].Value = p_strCheakNO; //病人ID
                        InsertPamames[2].Value = studyDescription;   //检查说明
                        // DbType is set on both date parameters so they are sent typed as
                        // DateTime.
                        InsertPamames[3].DbType = DbType.DateTime;
                        InsertPamames[3].Value = studyDate;          //检查日期
                        InsertPamames[4].DbType = DbType.DateTime;
                        InsertPamames[4].Value = studyTime;          //检查时间
                        InsertPamames[5].Value = strStudyid;         //检查编号
                        InsertPamames[6].Value = stracnum;           //检查单号

                        long lngRowsAffected = 0;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(InsertStudies, ref lngRowsAffected, InsertPamames);
                    }
                }
                else if (dtSourStu != null)
                {
                    //默认检查单已存在，须归本病人
                    if (m_lngTakeDefaultStudy(objHRPSvc, strStudiesUID + ".UserAdd", p_strCheakNO) < 0)
                    {
                        // m_lngTakeDefaultStudy writes nothing on its -1 paths, and nothing was
                        // written before it here, so this return leaves the database unchanged.
                        return -1;
                    }
                }

                //更新序列检查单
                string updateSql = @"update series t
set t.studyuid = ?
where t.seriesuid = ?";

                IDataParameter[] parameters = null;
                // Two markers: the default study UID the series moves to, then the series UID that
                // selects the row.
                objHRPSvc.CreateDatabaseParameter(2, ref parameters);

                //检查单ID
                parameters[0].Value = strStudiesUID + ".UserAdd";
                //序列ID
                parameters[1].Value = p_strSerisesID;

                long lngRowsAffected1 = 0;
                // This result is overwritten by the patient steps below, so the method returns the
                // last patient step's result.
                lngRes = objHRPSvc.lngExecuteParameterSQL(updateSql, ref lngRowsAffected1, parameters);

                //查看病人是否已登记
                string selectSql = @"select t.patientid from patients t where t.patientid = ?";

                IDataParameter[] patientParams = null;
                objHRPSvc.CreateDatabaseParameter(1, ref patientParams);
                patientParams[0].Value = p_strCheakNO; //需，病人ID

                System.Data.DataTable dtTmp = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(selectSql, ref dtTmp, patientParams);

                // When the patient is already registered the method returns the lookup's result;
                // otherwise it returns the insert's.
                if (dtTmp != null && dtTmp.Rows.Count < 1)
                {
                    //没有登记，登记病人
                    string insertSql = @"insert into patients values(?,?,?)";

                    IDataParameter[] insertParams = null;
                    objHRPSvc.CreateDatabaseParameter(3, ref insertParams);
                    //病人ID
                    insertParams[0].Value = p_strCheakNO;
                    //病人姓名
                    insertParams[1].Value = p_strName;
                    //登记时间
                    insertParams[2].Value = System.DateTime.Now.ToString();
                    long lngRowsAffected = 0;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(insertSql, ref lngRowsAffected, insertParams);
                }
            }
            catch (Exception e)
            {
                clsLogText objLogger = new clsLogText();
                bool blnRes = objLogger.LogError(e);
                // Rolls back every write made above, including a default study inserted earlier in
                // this call.
                ContextUtil.SetAbort();
            }
            finally
            {
                objHRPSvc.Dispose();
            }

            return lngRes;
        }

        /// <summary>
        /// 移动图像到新检查单，生成默认检查单
        /// </summary>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngUpdateImage(string p_strImageID, string p_strCheakNO, string p_strName)
        {
            if (string.IsNullOrEmpty(p_strImageID) ||
                string.IsNullOrEmpty(p_strCheakNO) ||
                string.IsNullOrEmpty(p_strName))
            {
                return -1;
            }

            // The order is: image, then its series, then that series' study; after that the
            // default study, the default series under it, the image move, and finally patient
            // registration. Both defaults are found by their ".UserAdd" suffix and reused when
            // present (the study only when it is this patient's or empty, see
            // m_lngTakeDefaultStudy).
            long lngRes = 0;
            //查询图像原始所对应的序列
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                objHRPSvc.m_bytSetOtherDSN = 1;

                // Only images with status 1 are found; any other status returns -1, the same as an
                // unknown UID.
                string SeleSeriesSql = @"select t.seriesuid from images t
where t.instanceuid = ?
and t.status = 1";

                string strSeriesID = "";
                string strStudiesUID = "";

                IDataParameter[] paramsI = null;
                objHRPSvc.CreateDatabaseParameter(1, ref paramsI);
                paramsI[0].Value = p_strImageID;
                System.Data.DataTable dtSourSeries = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(SeleSeriesSql, ref dtSourSeries, paramsI);

                if (dtSourSeries != null && dtSourSeries.Rows.Count > 0)
                {
                    // Trimmed because it becomes the stem of the default series UID.
                    strSeriesID = dtSourSeries.Rows[0]["seriesuid"].ToString().Trim();
                }
                else
                {
                    return -1;
                }

                string SeleStudiesSql = @"select t.studyuid from series t 
where t.seriesuid = ? ";

                IDataParameter[] paramsSTuid = null;
                objHRPSvc.CreateDatabaseParameter(1, ref paramsSTuid);
                paramsSTuid[0].Value = strSeriesID;
                System.Data.DataTable dtSourStuid = null;

                // Finds the study of the image's current series, which becomes the stem of the
                // default study UID.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(SeleStudiesSql, ref dtSourStuid, paramsSTuid);

                if (dtSourStuid != null && dtSourStuid.Rows.Count > 0)
                {
                    strStudiesUID = dtSourStuid.Rows[0]["studyuid"].ToString().Trim();
                }
                else
                {
                    // Nothing has been written yet, so this early return changes nothing.
                    return -1;
                }

                //查询对应源检查单信息
                string seleSourceStudies = @"select t.studydescription,t.studydate,t.studytime,t.studyid,t.accessionnumber from studies t
where t.studyuid = ? ";

                IDataParameter[] seleSourceParams = null;
                objHRPSvc.CreateDatabaseParameter(1, ref seleSourceParams);
                // Same default-study step as in m_lngUpdateSeries, keyed by the image's current
                // study.
                seleSourceParams[0].Value = strStudiesUID + ".UserAdd";
                System.Data.DataTable dtSourStu = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(seleSourceStudies, ref dtSourStu, seleSourceParams);

                //没有生成默认检查单
                if (dtSourStu != null && dtSourStu.Rows.Count < 1)
                {
                    IDataParameter[] paramsS = null;
                    objHRPSvc.CreateDatabaseParameter(1, ref paramsS);
                    paramsS[0].Value = strStudiesUID;
                    System.Data.DataTable dtSourStu2 = null;
                    // Re-reads the source study row so its fields can be copied into the default
                    // study.
                    objHRPSvc.lngGetDataTableWithParameters(seleSourceStudies, ref dtSourStu2, paramsS);

                    if (dtSourStu2 != null && dtSourStu2.Rows.Count > 0)
                    {
                        string studyDescription = dtSourStu2.Rows[0]["studydescription"].ToString().Trim();
                        System.DateTime studyDate = Convert.ToDateTime(dtSourStu2.Rows[0]["studydate"].ToString());
                        System.DateTime studyTime = Convert.ToDateTime(dtSourStu2.Rows[0]["studytime"].ToString());
                        string strStudyid = dtSourStu2.Rows[0]["studyid"].ToString().Trim();
                        string stracnum = dtSourStu2.Rows[0]["accessionnumber"].ToString().Trim();

                        string InsertStudies = @"insert into studies
values(?,?,?,?,?,?,?)";

                        IDataParameter[] InsertPamames = null;
                        objHRPSvc.CreateDatabaseParameter(7, ref InsertPamames);

                        InsertPamames[0].Value = strStudiesUID + ".UserAdd"; //检查单ID
                        InsertPamames[1].Value = p_strCheakNO; //病人ID
                        InsertPamames[2].Value = studyDescription;   //检查说明
                        InsertPamames[3].DbType = DbType.DateTime;
                        InsertPamames[3].Value = studyDate;          //检查日期
                        InsertPamames[4].DbType = DbType.DateTime;
                        InsertPamames[4].Value = studyTime;          //检查时间
                        InsertPamames[5].Value = strStudyid;         //检查编号
                        InsertPamames[6].Value = stracnum;           //检查单号

                        long lngRowsAffected = 0;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(InsertStudies, ref lngRowsAffected, InsertPamames);
                    }
                }
                else if (dtSourStu != null)
                {
                    //默认检查单已存在，须归本病人
                    if (m_lngTakeDefaultStudy(objHRPSvc, strStudiesUID + ".UserAdd", p_strCheakNO) < 0)
                    {
                        // Refused before any write, so the image stays in its current series.
                        return -1;
                    }
                }

                //查询序列原始数据
                string SeleSeries = @"select t.seriesdescription,t.modality,t.seriesnumber from series t 
where t.seriesuid = ?";

                IDataParameter[] seleSeriesParam = null;
                objHRPSvc.CreateDatabaseParameter(1, ref seleSeriesParam);
                // The default series UID is the source series UID plus '.UserAdd', for example
                // '4.5.6' gives '4.5.6.UserAdd', so every image moved out of one series shares one
                // default series.
                seleSeriesParam[0].Value = strSeriesID + ".UserAdd";
                System.Data.DataTable dtSeriesSTuid = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(SeleSeries, ref dtSeriesSTuid, seleSeriesParam);

                //没有生成默认序列
                if (dtSeriesSTuid != null && dtSeriesSTuid.Rows.Count < 1)
                {
                    // Reached only when no default series exists yet; an existing one is used as
                    // found.
                    IDataParameter[] paramsSTuid2 = null;
                    objHRPSvc.CreateDatabaseParameter(1, ref paramsSTuid2);
                    paramsSTuid2[0].Value = strSeriesID;
                    System.Data.DataTable dtSeriesSTuid2 = null;
                    // Sets lngRes as well; the series insert below overwrites it.
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(SeleSeries, ref dtSeriesSTuid2, paramsSTuid2);

                    if (dtSeriesSTuid2 != null && dtSeriesSTuid2.Rows.Count > 0)
                    {
                        // These three values are copied as text and, unlike the study fields, not
                        // trimmed.
                        string seriesDescription = dtSeriesSTuid2.Rows[0]["seriesdescription"].ToString(); //序列说明
                        string strmodality = dtSeriesSTuid2.Rows[0]["modality"].ToString(); //类别
                        string strnumber = dtSeriesSTuid2.Rows[0]["seriesnumber"].ToString(); //序列号

                        string InsertSeries = @"insert into series 
values(?,?,?,?,?)";

                        // Five values by column position: new series UID, the default study UID,
                        // description, modality and series number, so the default series is filed
                        // under the default study of its source study.
                        IDataParameter[] InsertPamames = null;
                        objHRPSvc.CreateDatabaseParameter(5, ref InsertPamames);

                        InsertPamames[0].Value = strSeriesID + ".UserAdd"; //序列ID
                        InsertPamames[1].Value = strStudiesUID + ".UserAdd"; //检查ID
                        InsertPamames[2].Value = seriesDescription; //序列说明
                        InsertPamames[3].Value = strmodality; //类别
                        InsertPamames[4].Value = strnumber; //序列号

                        long lngRowsAffected = 0;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(InsertSeries, ref lngRowsAffected, InsertPamames);
                    }
                }

                //更新图像
                string updateSql = @"update images t
set t.seriesuid = ?
where t.instanceuid = ?
and t.status = 1
";

                IDataParameter[] parameters = null;
                objHRPSvc.CreateDatabaseParameter(2, ref parameters);

                // Moves the image to the default series; the status = 1 filter matches the lookup
                // at the top.
                parameters[0].Value = strSeriesID + ".UserAdd";
                parameters[1].Value = p_strImageID;

                long lngRowsAffected1 = 0;
                // Overwritten by the patient steps below; the method returns the last patient
                // step's result.
                lngRes = objHRPSvc.lngExecuteParameterSQL(updateSql, ref lngRowsAffected1, parameters);

                //查看病人是否已登记
                string selectSql = @"select t.patientid from patients t where t.patientid = ?";

                IDataParameter[] patientParams = null;
                objHRPSvc.CreateDatabaseParameter(1, ref patientParams);
                patientParams[0].Value = p_strCheakNO; //需，病人ID

                System.Data.DataTable dtTmp = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(selectSql, ref dtTmp, patientParams);

                // Registers the patient only when the lookup returned an empty table.
                if (dtTmp != null && dtTmp.Rows.Count < 1)
                {
                    //没有登记，登记病人
                    string insertSql = @"insert into patients values(?,?,?)";

                    IDataParameter[] insertParams = null;
                    objHRPSvc.CreateDatabaseParameter(3, ref insertParams);
                    //病人ID
                    insertParams[0].Value = p_strCheakNO;
                    //病人姓名
                    insertParams[1].Value = p_strName;
                    //登记时间
                    insertParams[2].Value = System.DateTime.Now.ToString();
                    long lngRowsAffected = 0;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(insertSql, ref lngRowsAffected, insertParams);
                }
            }
            catch (Exception e)
            {
                clsLogText objLogger = new clsLogText();
                bool blnRes = objLogger.LogError(e);
                // Rolls back the default study, default series and image move made above in this
                // call.
                ContextUtil.SetAbort();
            }
            finally
            {
                objHRPSvc.Dispose();
            }

            return lngRes;
        }


        /// <summary>
        /// An existing default study (source study UID + ".UserAdd") is shared by every series and
        /// image moved out of that source study. It takes a move for p_strCheakNO when it is that
        /// patient's already, or when no series is left under it (it is then given to that
        /// patient). Otherwise -1: repointing it would carry the series and images moved there
        /// before to the new patient, and filing into it would put this one under the old patient.
        /// </summary>
        private long m_lngTakeDefaultStudy(clsHRPTableService p_objHRPSvc, string p_strDefaultStudyUID, string p_strCheakNO)
        {
            // Runs on the caller's service and inside the caller's try, so its exceptions are
            // logged and rolled back there; it opens and disposes nothing itself.
            string seleStuPatient = @"select t.patientid from studies t
where t.studyuid = ?";
            IDataParameter[] stuParams = null;
            p_objHRPSvc.CreateDatabaseParameter(1, ref stuParams);
            stuParams[0].Value = p_strDefaultStudyUID;
            System.Data.DataTable dtStu = null;
            p_objHRPSvc.lngGetDataTableWithParameters(seleStuPatient, ref dtStu, stuParams);
            // A missing row for the default UID is refused like any other conflict.
            if (dtStu == null || dtStu.Rows.Count < 1)
            {
                return -1;
            }
            // Both sides are trimmed, so ' P01' and 'P01' count as the same patient; callers have
            // already rejected a null or empty p_strCheakNO.
            if (dtStu.Rows[0]["patientid"].ToString().Trim() == p_strCheakNO.Trim())
            {
                // 1 tells the caller to proceed without any write.
                return 1;
            }

            // Only series are counted: images reach the default study only through a series under
            // it, so no series means nothing is filed there.
            string seleStuSeries = @"select t.seriesuid from series t
where t.studyuid = ?";
            IDataParameter[] seriesParams = null;
            p_objHRPSvc.CreateDatabaseParameter(1, ref seriesParams);
            seriesParams[0].Value = p_strDefaultStudyUID;
            System.Data.DataTable dtSeries = null;
            p_objHRPSvc.lngGetDataTableWithParameters(seleStuSeries, ref dtSeries, seriesParams);
            // A null table is refused as well, so a failed lookup never leads to reassigning the
            // study.
            if (dtSeries == null || dtSeries.Rows.Count > 0)
            {
                return -1;
            }

            //默认检查单已空，改归本病人
            string updateStuSql = @"update studies t
set t.patientid = ?
where t.studyuid = ?";
            IDataParameter[] updateStuParams = null;
            p_objHRPSvc.CreateDatabaseParameter(2, ref updateStuParams);
            updateStuParams[0].Value = p_strCheakNO; //病人ID
            updateStuParams[1].Value = p_strDefaultStudyUID; //检查单ID
            long lngRowsAffected = 0;
            // Returns the update's own result; callers only test it for < 0, so any other result
            // lets the move go on.
            return p_objHRPSvc.lngExecuteParameterSQL(updateStuSql, ref lngRowsAffected, updateStuParams);
        }

        #region 院区重载 (Inf_clsDicomSvc)
        // The screens hand the hospital area's ID last; this tier serves one hospital, so each hands on to the method above.
        [AutoComplete]
        public long m_lngUpdateDicomImagePrintStatus(system p_strImageUid, int p_intPrintStatus, system p_strHjalririaID) { return m_lngUpdateDicomImagePrintStatus(p_strImageUid, p_intPrintStatus); }
        /// <summary>
        /// The extra ID is never read; null, empty or any other value gives the same result as the
        /// shorter overload.
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateDicomImageStatus(system p_strImageUid, int p_intStatus, system p_strHjalririaID) { return m_lngUpdateDicomImageStatus(p_strImageUid, p_intStatus); }
        [AutoComplete]
        public long m_lngDestoryImage(system p_strImageUid, system p_strHjalririaID) { return m_lngDestoryImage(p_strImageUid); }
        [AutoComplete]
        public long m_lngAddComment(system p_strUID, system p_strComment, system p_strCreatorID, system p_strHjalririaID) { return m_lngAddComment(p_strUID, p_strComment, p_strCreatorID); }
        /// <summary>
        /// The forwarding call runs on this same object, so the shorter method's own try, logging
        /// and SetAbort apply unchanged.
        /// </summary>
        [AutoComplete]
        public long m_lngMatching(string p_strCheckNO, string p_strCheckNUM, string p_strSID, string p_strName, string p_strHjalririaID) { return m_lngMatching(p_strCheckNO, p_strCheckNUM, p_strSID, p_strName); }
        [AutoComplete]
        public long m_lngUpdateStudies(string p_strStudiesID, string p_strCheakNO, string p_strName, string p_strHjalririaID) { return m_lngUpdateStudies(p_strStudiesID, p_strCheakNO, p_strName); }
        [AutoComplete]
        public long m_lngUpdateSeries(string p_strSerisesID, string p_strCheakNO, string p_strName, string p_strHjalririaID) { return m_lngUpdateSeries(p_strSerisesID, p_strCheakNO, p_strName); }
        [AutoComplete]
        public long m_lngUpdateImage(string p_strImageID, string p_strCheakNO, string p_strName, string p_strHjalririaID) { return m_lngUpdateImage(p_strImageID, p_strCheakNO, p_strName); }
        #endregion
        #endregion ComPlus事务方法
    }
}
