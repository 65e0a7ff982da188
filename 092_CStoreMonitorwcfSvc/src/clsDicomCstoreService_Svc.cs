/*
 * Stores incoming DICOM image records as a patient, study, series and image hierarchy, and tracks
 * archive uploads, all as pooled COM+ methods built on clsHRPTableService. m_lngSaveToDB checks
 * each level by its key plus the hjalriria ID and inserts only the rows that are missing. For a
 * new image it reads the disk name from an XML file beside the assembly and derives a numeric key
 * from the series UID through exchanging. m_lngGetSet loads archive-server settings and leaves a
 * disk value in the public disk field. The images_archive methods all go through s_lngPacsArchive,
 * which binds positional values and then either fills a table or executes a statement. Most
 * methods switch the service to data source 1 before running SQL, and errors are logged, but only
 * m_lngSaveToDB rethrows them.
 */
using System;
using System.EnterpriseServices;
using System.Text;
using jalmeDor.Base.MiddleTier;
using CStoreMonitor.ValueObject;
using jalmeDor.Base.HRPService;
using System.Data;
using jalmeDor.Pub.Utility;
using jalmeDor;
using System.Reflection;
using System.Xml;


namespace CStoreMonitor_wcf.Svc
{
    /// <summary>
    /// Pooled serviced component: Supported joins the caller's COM+ transaction when one exists and
    /// otherwise runs without one. Each [AutoComplete] method votes to commit when it returns
    /// normally and to abort when an exception leaves it, so a method that catches and logs its own
    /// errors still votes to commit.
    /// </summary>
    [ObjectPooling(Enabled = true)]
    [Transaction(TransactionOption.Supported)]
    public class clsDicomCstoreService_Svc : clsMiddleTierBase
    {

        /// <summary>
        /// Files one scan record under p_strHjalririaID, parent first: patient, study, series, then
        /// image. Each child row's key columns name the row checked or inserted just before it.
        /// Every row is looked up by its ID plus hjalriria, so a repeated record adds nothing, and
        /// the same UID under another hjalriria gets its own rows.
        /// </summary>
        [AutoComplete]
        public long m_lngSaveToDB(clsDicomVO objDicomPatientVO, string p_strHjalririaID)
        {
            // Holds the result of whichever service call ran last, so the value returned comes
            // from the final image check or image insert. With a null record it stays 0 and no
            // database call is made.
            long lngRes = 0;
            long lngPK = -1;

            // Every statement uses positional ? markers, so each parameter array below must be
            // filled by index in the same order as its column list.
            string strSqlInsertPatient = "insert into patients (patientid, name, dob, hjalririaid_chr) values " +
                                " (?, ?, ?, ?)";

            string strSqlSqlInsertStudies = @"insert into studies (studyuid, patientid, studydescription, studydate, studytime, studyid, accessionnumber, hjalririaid_chr)
                                values (?, ?, ?, ?, ?, ?, ?, ?)";


            string strSqlInsertSeries = @"insert into series (seriesuid, studyuid, seriesdescription, modality, seriesnumber, hjalririaid_chr)
                                values (?, ?, ?, ?, ?, ?)";

            string strSqlSqlInsertImages = @"insert into images (instanceuid, seriesuid, image, imagenumber, instanceno, smallimage, sopclassuid, imagedisk, numberuid, hjalririaid_chr)
                                values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";

            string strCheckPatient = "select patientid from patients where patientid = ? and hjalririaid_chr = ?";

            string strSqlCheckStudy = "select studyuid from studies where studyuid = ? and hjalririaid_chr = ?";

            string strSqlCheckSeries = "select seriesuid from series where seriesuid = ? and hjalririaid_chr = ?";

            string strSqlCheckInstanceUID = "select instanceuid from images where instanceuid = ? and hjalririaid_chr = ?";

            if (objDicomPatientVO != null)
            {

                // One service instance serves all eight queries and is disposed in the finally
                // block, whether the save succeeds or throws.
                clsHRPTableService objService = new clsHRPTableService();
                {
                    try
                    {
                        #region Save Patients Table

                        #region Patient
                        // Switches the service to data source 1 before the first query; the
                        // setting stays on this instance for the study, series and image steps.
                        objService.m_bytSetOtherDSN = (byte)1;

                        IDataParameter[] objParams = null;
                        // Each check fills a new table, so Rows.Count reflects only that query,
                        // and an empty result is the sole trigger for the matching insert.
                        DataTable dtbPatient = new DataTable();

                        //check 
                        objService.CreateDatabaseParameter(2, ref objParams);
                        objParams[0].DbType = DbType.String;
                        objParams[0].Value = objDicomPatientVO.strPatientID;

                        objParams[1].DbType = DbType.String;
                        objParams[1].Value = p_strHjalririaID;

                        lngRes = objService.lngGetDataTableWithParameters(strCheckPatient, ref dtbPatient, objParams);
                        if (dtbPatient.Rows.Count == 0)
                        {
                            objParams = null;
                            objService.CreateDatabaseParameter(4, ref objParams);


                            objParams[0].DbType = DbType.String;
                            objParams[0].Value = objDicomPatientVO.strPatientID;

                            objParams[1].DbType = DbType.String;
                            objParams[1].Value = objDicomPatientVO.strPatientName;

                            objParams[2].DbType = DbType.DateTime;
                            // The dob column is filled from the record's dtOpDatetime.
                            objParams[2].Value = objDicomPatientVO.dtOpDatetime;

                            objParams[3].DbType = DbType.String;
                            objParams[3].Value = p_strHjalririaID;

                            lngRes = objService.lngExecuteParameterSQL(strSqlInsertPatient, ref lngPK, objParams);
                        }

                        #endregion

                        #region Studie
                        //check 
                        objParams = null;
                        objService.CreateDatabaseParameter(2, ref objParams);
                        objParams[0].DbType = DbType.String;
                        objParams[0].Value = objDicomPatientVO.strStudyUID;

                        objParams[1].DbType = DbType.String;
                        objParams[1].Value = p_strHjalririaID;

                        dtbPatient = new DataTable();
                        lngRes = objService.lngGetDataTableWithParameters(strSqlCheckStudy, ref dtbPatient, objParams);
                        if (dtbPatient.Rows.Count == 0)
                        {
                            objParams = null;
                            objService.CreateDatabaseParameter(8, ref objParams);


                            objParams[0].DbType = DbType.String;
                            objParams[0].Value = objDicomPatientVO.strStudyUID;

                            objParams[1].DbType = DbType.String;
                            // The patient key written into the study row is trimmed of surrounding
                            // whitespace.
                            objParams[1].Value = objDicomPatientVO.strPatientID.ToString().Trim();

                            objParams[2].DbType = DbType.String;
                            objParams[2].Value = objDicomPatientVO.strStudyDescription;

                            objParams[3].DbType = DbType.DateTime;
                            objParams[3].Value = objDicomPatientVO.dtStudyDate;

                            objParams[4].DbType = DbType.DateTime;
                            objParams[4].Value = objDicomPatientVO.dtStudyTime;

                            objParams[5].DbType = DbType.String;
                            objParams[5].Value = objDicomPatientVO.strStudyID;

                            objParams[6].DbType = DbType.String;
                            objParams[6].Value = objDicomPatientVO.strAccessionNumber;

                            objParams[7].DbType = DbType.String;
                            objParams[7].Value = p_strHjalririaID;

                            lngRes = objService.lngExecuteParameterSQL(strSqlSqlInsertStudies, ref lngPK, objParams);
                        }


                        #endregion

                        #region Series
                        //check 
                        objParams = null;
                        objService.CreateDatabaseParameter(2, ref objParams);
                        objParams[0].DbType = DbType.String;
                        objParams[0].Value = objDicomPatientVO.strSerieUID;

                        objParams[1].DbType = DbType.String;
                        objParams[1].Value = p_strHjalririaID;

                        dtbPatient = new DataTable();
                        lngRes = objService.lngGetDataTableWithParameters(strSqlCheckSeries, ref dtbPatient, objParams);
                        if (dtbPatient.Rows.Count == 0)
                        {
                            objParams = null;
                            objService.CreateDatabaseParameter(6, ref objParams);


                            objParams[0].DbType = DbType.String;
                            objParams[0].Value = objDicomPatientVO.strSerieUID;

                            objParams[1].DbType = DbType.String;
                            objParams[1].Value = objDicomPatientVO.strStudyUID;

                            objParams[2].DbType = DbType.String;
                            objParams[2].Value = objDicomPatientVO.strSerieDesription;

                            objParams[3].DbType = DbType.String;
                            objParams[3].Value = objDicomPatientVO.strModality;

                            objParams[4].DbType = DbType.String;
                            objParams[4].Value = objDicomPatientVO.strSerieNumber;

                            objParams[5].DbType = DbType.String;
                            objParams[5].Value = p_strHjalririaID;

                            lngRes = objService.lngExecuteParameterSQL(strSqlInsertSeries, ref lngPK, objParams);
                        }


                        #endregion

                        #region Save Images Table

                        //check 
                        objParams = null;
                        objService.CreateDatabaseParameter(2, ref objParams);
                        objParams[0].DbType = DbType.String;
                        objParams[0].Value = objDicomPatientVO.strInstanceUID;

                        objParams[1].DbType = DbType.String;
                        objParams[1].Value = p_strHjalririaID;

                        dtbPatient = new DataTable();
                        // The instance check is the last guard: a repeated image record stops
                        // here, before the settings file is read or the series number is derived.
                        lngRes = objService.lngGetDataTableWithParameters(strSqlCheckInstanceUID, ref dtbPatient, objParams);
                        if (dtbPatient.Rows.Count == 0)
                        {
                            objParams = null;
                            objService.CreateDatabaseParameter(10, ref objParams);
                            // Only Value is set on these ten parameters, unlike the earlier steps,
                            // so their DbType stays as CreateDatabaseParameter created it.
                            objParams[0].Value = objDicomPatientVO.strInstanceUID;//instanceuid

                            objParams[1].Value = objDicomPatientVO.strSerieUID;  // seriesuid

                            // A missing full-size or thumbnail image is sent as DBNull, so the row
                            // is still inserted, with SQL NULL in that image column.
                            if (objDicomPatientVO.imgNormal == null) //image
                            {
                                objParams[2].Value = DBNull.Value;
                            }
                            else
                            {
                                objParams[2].Value = objDicomPatientVO.imgNormal;
                            }

                            objParams[3].Value = objDicomPatientVO.strImageNumber; // imagenumber

                            objParams[4].Value = objDicomPatientVO.strInstanceNO;//instanceno

                            if (objDicomPatientVO.imgSmall == null)//smallimage
                            {
                                objParams[5].Value = DBNull.Value;
                            }
                            else
                            {
                                objParams[5].Value = objDicomPatientVO.imgSmall;
                            }

                            objParams[6].Value = objDicomPatientVO.strSopclassUID;//sopclassuid
                                                                //imagedisk

                            XmlDocument objXmlDocument = new XmlDocument();
                            // With no resolver, external DTDs and entities referenced by the
                            // settings file are not fetched while it loads.
                            objXmlDocument.XmlResolver = null;
                            string strPath = System.Reflection.Assembly.GetExecutingAssembly().Location;
                            string SzAssemblyPath = System.IO.Path.GetDirectoryName(strPath);
                            // The settings file is read on every image insert and only then, from
                            // a CStoreMonitor folder under the executing assembly's directory. A
                            // missing file throws, and the catch below logs the error and rethrows
                            // it.
                            objXmlDocument.Load(SzAssemblyPath + "\\CStoreMonitor\\LoginFile.xml");
                            XmlNodeList lsNode = objXmlDocument.GetElementsByTagName("ArchiveServersDisk");
                            // Takes the text of the first child of the first ArchiveServersDisk
                            // element. If there is no such element or child, this chained access
                            // throws and the save aborts through the catch.
                            string Disk = lsNode[0].ChildNodes[0].InnerText;
                            objXmlDocument = null;

                            objParams[7].Value = Disk;

                            string strSerieUID = objDicomPatientVO.strSerieUID;
                            // numberuid comes from the series UID, not the instance UID, so every
                            // image of one series gets the same number.
                            long lngDiskNo = exchanging(strSerieUID);
                            objParams[8].Value = lngDiskNo;//numberuid

                            objParams[9].Value = p_strHjalririaID;//hospitaid

                            //Save Images Table
                            lngRes = objService.lngExecuteParameterSQL(strSqlSqlInsertImages, ref lngPK, objParams);
                        }




                        #endregion

                        #endregion

                    }
                    catch (Exception Err)
                    {
                        // The error is logged and rethrown, so [AutoComplete] votes to abort and
                        // the caller sees the failure.
                        string errorev = Err.Message;
                        clsLogText logger = new clsLogText();
                        logger.LogError(Err);
                        throw;
                    }
                    finally
                    {
                        // Clearing the parameter only drops this method's reference; the caller's
                        // record object is unaffected.
                        objDicomPatientVO = null;
                        objService.Dispose();
                        objService = null;
                    }
                }
            }

            return lngRes;

        }

        /// <summary>
        /// Reads archive-server settings for one or more comma-separated hjalriria IDs and leaves
        /// the last usable disk_chr in the disk field.
        /// </summary>
        [AutoComplete]
        public long m_lngGetSet(string hjalririaid,out DataTable p_dtbCheckCategory)
        {

            // If the query fails, the caller can receive null here even though the method still
            // returns 0.
            p_dtbCheckCategory = null;
            long lngRes = 0;
            long lngPK = -1;

            // A null argument is treated as empty, which still yields one empty ID and so one
            // parameter; an input of 'A', 'B' splits into two entries.
            string[] arrHjalririaIDs = (hjalririaid ?? string.Empty).Split(',');
            StringBuilder sbPlaceholders = new StringBuilder();
            // Builds one ? per ID, joined by commas, so three IDs give "?, ?, ?" in the IN list
            // and the values stay out of the SQL text.
            for (int j = 0; j < arrHjalririaIDs.Length; j++)
            {
                if (j > 0)
                    sbPlaceholders.Append(", ");
                sbPlaceholders.Append("?");
            }

            string strGetSet = "select t.SERVERNAME_CHR, t.AETITLE_CHR, t.yport_chr, t.port_chr, t.ip_chr, t.port_chr, t.imgbuf_chr, t.disk_chr, t.exe_chr, t.USAGE_INT from T_OPR_PACS_CSTOREMONITOR t" +
                               " where t.hjalririaid_chr in (" + sbPlaceholders.ToString() + ")";
            
            // No data source switch is made here, so this query runs on the service's default
            // source, unlike the other methods.
            clsHRPTableService objService = new clsHRPTableService();
            {
                try
                {
                    IDataParameter[] objParams = null;
                    objService.CreateDatabaseParameter(arrHjalririaIDs.Length, ref objParams);
                    for (int j = 0; j < arrHjalririaIDs.Length; j++)
                    {
                        objParams[j].DbType = DbType.String;
                        // Strips spaces and single quotes around each ID, so 'H1', 'H2' binds H1
                        // and H2.
                        objParams[j].Value = arrHjalririaIDs[j].Trim().Trim('\'');
                    }

                    lngRes = objService.lngGetDataTableWithParameters(strGetSet, ref p_dtbCheckCategory, objParams);

                   

                    // Rows are scanned in returned order, and each row with a non-null ip_chr
                    // overwrites disk, so the last such row wins. If no row has one, disk keeps
                    // its previous value.
                    for (int i = 0; i < p_dtbCheckCategory.Rows.Count; i++)
                    {
                        if (p_dtbCheckCategory.Rows[i]["ip_chr"] != System.DBNull.Value)
                            disk = p_dtbCheckCategory.Rows[i]["disk_chr"].ToString();
                    }
                   


                }
                catch (Exception Err)
                {
                    // Failures are only logged, so the caller cannot tell them from success by the
                    // return value.
                    string errorev = Err.Message;
                    clsLogText logger = new clsLogText();
                    bool ErrorLog = logger.LogError(Err);
                }
                finally
                {
                    objService.Dispose();
                }
            }

            // Always 0, whatever lngRes holds.
            return 0;

        }


        /// <summary>
        /// Turns a dotted UID into a number: it joins the last five dot-separated parts, keeps at
        /// most the last 18 characters and parses them. For 1.2.3.40.50.60.70 the parts 3, 40, 50,
        /// 60 and 70 join to 340506070, nine characters long, so ss is 0, xx is 9 and the result is
        /// 340506070. Fewer than five parts, or any non-digit character, throws, which aborts
        /// m_lngSaveToDB.
        /// </summary>
        private long exchanging(string strex)
        {
            string strRes = strex;
            string strParttern = strRes;
            string[] strParttern1 = strParttern.Split('.');
            int strLS = strParttern1.Length;
            string strData = strParttern1[strLS - 5] + strParttern1[strLS - 4] + strParttern1[strLS - 3] +
                strParttern1[strLS - 2] + strParttern1[strLS - 1];

            int ssLength = strData.Length;
            // For a 20-character string, ss is 2 and xx is 18, which keeps the rightmost 18
            // digits; any 18-digit value fits below long.MaxValue.
            int ss = ssLength - 18;
            if (ss < 0)
                ss = 0;
            int xx = 18;
            if (xx > ssLength)
                xx = ssLength;

            strData = strData.Substring(ss, xx);
            long NextDsnNo = long.Parse(strData);
        

            return NextDsnNo;

        }


        /// <summary>
        /// Sets the workitem step matched by scheprostepid and hjalriria to status 1, but only
        /// while it is still 0, so a repeated call changes no row. It returns -1 when the update
        /// throws, and the error is logged, not rethrown.
        /// </summary>
        [AutoComplete]
        public long UpdateStatus(string dcm_exp, string p_strHjalririaID) 
        {
            long lngRes = -1;
            clsHRPTableService objHRPServ = null;
            try
            {
                string UpdateStatus = "update workitem set status=1 where scheprostepid = ? and status = 0 and hjalririaid_chr = ?";
                objHRPServ = new clsHRPTableService();
                // Uses data source 1, the same one m_lngSaveToDB writes to.
                objHRPServ.m_bytSetOtherDSN = (byte)1;
                IDataParameter[] objPars = null;
                objHRPServ.CreateDatabaseParameter(2, ref objPars);
                objPars[0].Value = dcm_exp;
                objPars[1].Value = p_strHjalririaID;
                long llngPK = 0;
                lngRes = objHRPServ.lngExecuteParameterSQL(UpdateStatus, ref llngPK, objPars);
            }
            catch (Exception Err)
            {
                string strMsg = Err.Message;
                jalmeDor.Pub.Utility.clsLogText ErrorLog = new jalmeDor.Pub.Utility.clsLogText(); bool ErrorLog1 = ErrorLog.LogError(Err);
            }
            finally
            {
                if (objHRPServ != null)
                    objHRPServ.Dispose();
            }

            return lngRes;
        }


        /// <summary>
        /// Public per-instance state written by m_lngGetSet. It starts as E and holds whatever the
        /// most recent m_lngGetSet call on this instance left.
        /// </summary>
        public string disk = "E";

        /// <summary>
        /// 同 m_lngSaveToDB: 各层(病人、检查、序列、影像)已有的不再加, 没有的加入
        /// </summary>
        [AutoComplete]
        public long m_lngSaveToDBUseMerge(clsDicomVO objDicomPatientVO, string p_strHjalririaID)
        {
            // No separate merge statement runs; the call inherits m_lngSaveToDB's
            // check-then-insert steps and its rethrow on failure.
            return m_lngSaveToDB(objDicomPatientVO, p_strHjalririaID);
        }

        /// <summary>
        /// 在影像归档库(另一数据源 1)上执行; 该库不在时记日志并返回 -1
        /// </summary>
        private static long s_lngPacsArchive(string p_strSql, DataTable[] p_dtbResult, params object[] p_objValues)
        {
            // Values are bound in argument order to the ? markers, with no DbType set. A non-null
            // p_dtbResult selects query mode and receives the table in element 0, so it needs at
            // least one slot; null selects execute mode.
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try
            {
                objHRPServ.m_bytSetOtherDSN = (byte)1;
                IDataParameter[] objPars = null;
                objHRPServ.CreateDatabaseParameter(p_objValues.Length, ref objPars);
                for (int i = 0; i < p_objValues.Length; i++)
                {
                    objPars[i].Value = p_objValues[i];
                }
                if (p_dtbResult != null)
                {
                    DataTable dtbResult = new DataTable();
                    long lngRes = objHRPServ.lngGetDataTableWithParameters(p_strSql, ref dtbResult, objPars);
                    p_dtbResult[0] = dtbResult;
                    return lngRes;
                }
                long lngPK = 0;
                return objHRPServ.lngExecuteParameterSQL(p_strSql, ref lngPK, objPars);
            }
            catch (Exception objEx)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError(objEx);
                return -1;
            }
        }

        /// <summary>
        /// Callers append their own where clause to this select; hjalririaid_chr is filtered on but
        /// not returned.
        /// </summary>
        private const string c_strArchive = "select instanceuid, seriesuid, studyuid, patientid, studydate, filename_vchr, uploadstatus_int, archive_dat from images_archive";

        /// <summary>
        /// 记一个待上传(uploadstatus_int 0)的归档影像文件
        /// </summary>
        [AutoComplete]
        public long m_lngRecordImagesArchive(string p_strInstanceUID, string p_strHjalririaID, string p_strFileName)
        {
            // Values follow the marker order instanceuid, filename, hjalriria, and the upload
            // status is fixed at 0 in the SQL. No existence check runs, so recording the same
            // instance twice adds a second row.
            return s_lngPacsArchive("insert into images_archive (instanceuid, filename_vchr, uploadstatus_int, hjalririaid_chr) values (?, ?, 0, ?)", null,
                p_strInstanceUID, p_strFileName, p_strHjalririaID);
        }

        /// <summary>
        /// 记一个待上传的归档影像文件, 连同其病人、检查、序列与检查日期(yyyyMMdd)
        /// </summary>
        [AutoComplete]
        public long m_lngRecordImagesArchive(clsDicomVO p_objDcmVO, string p_strHjalririaID, string p_strFileName)
        {
            // The study date is stored as an eight-digit year-month-day string, not a date value.
            // A null p_objDcmVO throws here, before the helper's try block, so that failure is not
            // logged there.
            return s_lngPacsArchive(@"insert into images_archive (instanceuid, seriesuid, studyuid, patientid, studydate, filename_vchr, uploadstatus_int, hjalririaid_chr)
values (?, ?, ?, ?, ?, ?, 0, ?)", null, p_objDcmVO.strInstanceUID, p_objDcmVO.strSerieUID, p_objDcmVO.strStudyUID, p_objDcmVO.strPatientID,
                p_objDcmVO.dtStudyDate.ToString("yyyyMMdd"), p_strFileName, p_strHjalririaID);
        }

        /// <summary>
        /// 上传后的状态与时间
        /// </summary>
        [AutoComplete]
        public long m_lngConfirmImagesArchive(int p_intUploadStatus, string p_strInstanceUID, string p_strHjalririaID)
        {
            // archive_dat takes the server's local clock at the time of the call, and every row
            // for that instance and hjalriria gets the new status.
            return s_lngPacsArchive("update images_archive set uploadstatus_int = ?, archive_dat = ? where instanceuid = ? and hjalririaid_chr = ?", null,
                p_intUploadStatus, DateTime.Now, p_strInstanceUID, p_strHjalririaID);
        }

        /// <summary>
        /// 尚未上传(状态 0)的归档影像
        /// </summary>
        [AutoComplete]
        public long m_lngQueryNoArchivedImages(string p_strHjalririaID, out DataTable p_dtResult)
        {
            // Status 0 is the value both recording overloads write, so this returns rows that
            // m_lngConfirmImagesArchive has not yet moved to another status.
            return m_lngQueryNoArchivedImagesByStatus(0, p_strHjalririaID, out p_dtResult);
        }

        /// <summary>
        /// 某上传状态的归档影像
        /// </summary>
        [AutoComplete]
        public long m_lngQueryNoArchivedImagesByStatus(int p_intStauts, string p_strHjalririaID, out DataTable p_dtResult)
        {
            DataTable[] dtbResult = new DataTable[1];
            // Results are ordered by instanceuid. On failure the helper never fills element 0, so
            // the return is -1 and p_dtResult is null.
            long lngRes = s_lngPacsArchive(c_strArchive + " where uploadstatus_int = ? and hjalririaid_chr = ? order by instanceuid", dtbResult, p_intStauts, p_strHjalririaID);
            p_dtResult = dtbResult[0];
            return lngRes;
        }
    }
}
