/*
 * Provides COM+ pooled, transactional data access through clsHRPTableService, using positional "?"
 * parameters. It covers patient master rows, the patient index table, patient cards, pay types and
 * a charges-quota list. Each public method first calls the inherited m_lngCheckCallPrivilege and
 * returns -1 when that result is negative; otherwise it builds SQL, runs it and returns the
 * service's long status. The lookups by inpatient number, ID card and insurance number, and
 * m_lngGetPatientVO, all pass their result table to m_SetPatientVo, which uses
 * m_mthConvertByte2Image for picture columns. With AutoComplete, a method that returns normally
 * votes to commit and one that throws votes to abort, so swallowed exceptions still commit while
 * the two card lookups, which rethrow, abort.
 */
using System;
using System.Data;
using System.Drawing;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;//直接调用数据库操作类
using jalmeDor.Pub.Utility;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Patient.Svc
{
    /// <summary>
    /// Transaction(Required) makes every call join or start a COM+ transaction, and ObjectPooling
    /// lets instances be reused between calls; this class declares no fields of its own, so nothing
    /// it holds carries over between pooled uses.
    /// </summary>
    [System.EnterpriseServices.Transaction(System.EnterpriseServices.TransactionOption.Required)] 
	[System.EnterpriseServices.ObjectPooling(Enabled=true)]
    public class clsPatientSvc : clsMiddleTierBase  
    {
        /// <summary>
        /// Finds patients by inpatient number and returns one clsPatient_VO per result row. The
        /// left join to t_bse_patientcard with distinct gives one row per distinct patient and card
        /// pair: a patient with two card rows yields two VOs, and one with no card yields a VO with
        /// no card number. The privilege check is made under the name
        /// m_lngGetPatientInfoByPatientID, so that is the name access must be granted for.
        /// </summary>
        [System.EnterpriseServices.AutoComplete]
        public long m_lngGetPatientInfoByInpatientID(IPrincipal p_objPrincipal, 
                                                     string p_strInpatientid_chr,
                                                     out clsPatient_VO[] p_objResultArr,string p_strHjalririaID)
        {
            // The out array starts empty, so callers get a non-null array when access is denied,
            // when the query returns nothing, or when an exception is swallowed below.
            p_objResultArr = new clsPatient_VO[0];
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().ToString(), "m_lngGetPatientInfoByPatientID");
            if(lngRes<0)
            {
                return -1;
            }
            // The single placeholder is bound to p_strInpatientid_chr through objParams[0], so the
            // value is sent as a parameter rather than spliced into the text.
            string s = "select distinct a.*,b.PATIENTCARDID_CHR FROM t_bse_patient a left join t_bse_patientcard b on a.PATIENTID_CHR=b.PATIENTID_CHR where a.INPATIENTID_CHR = ?";

            try
            {
                System.Data.DataTable objDataTable = new System.Data.DataTable();
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPServ.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_strInpatientid_chr;
                // Only a positive result from the service leads to mapping; zero or a negative
                // value leaves the empty array and is returned unchanged.
                lngRes = objHRPServ.lngGetDataTableWithParameters(s, ref objDataTable, objParams);
			
                if (lngRes > 0)
                {
                    // m_SetPatientVo replaces the caller's array through ref before filling it. If
                    // it throws partway, the caller already holds the rows mapped so far, with
                    // later slots null, and the positive query status is still returned.
                    this.m_SetPatientVo(objDataTable, ref p_objResultArr, p_strHjalririaID);
                }
            }
            catch (Exception objEx)
            {
                // The exception is logged and swallowed; the caller learns of it only through
                // lngRes, and AutoComplete lets the transaction commit.
                string strErrMsg = objEx.Message;
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(objEx);  
            }
            return lngRes;
        }
        /// <summary>
        /// Inserts one t_bse_patient row from p_objRecord. When a fingerprint image or photo bytes
        /// are present, it also inserts a t_bse_patientsign row. No ID is generated here: the
        /// record's own PATIENTID_CHR is inserted and returned through p_strRecordID.
        /// </summary>
        [System.EnterpriseServices.AutoComplete]
        public long m_lngAddNewPatient(IPrincipal p_objPrincipal,
                                       out string p_strRecordID,
                                       clsPatient_VO p_objRecord,string p_strHjalririaID)
        {
            long lngRes = 0;
            // p_strRecordID is assigned before the privilege check so the out parameter is set on
            // the early -1 return too; a null p_objRecord throws here, outside any try, and
            // AutoComplete aborts the transaction.
            p_strRecordID = p_objRecord.m_strPATIENTID_CHR;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().ToString(), "m_lngAddNewPatient");
            if(lngRes<0)
            {
                return -1;
            }
            long lngRowAffected = -1;
            clsHRPTableService objHRPServ = new clsHRPTableService();

            string strTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            
            #region 调用DataService中的方法，执行操作数据库
            // The 48 columns and 48 placeholders match purely by position. Adding or reordering a
            // column means changing this list, the count passed to CreateDatabaseParameter and the
            // index of every later objParams assignment together.
            string strSQL = @"insert into t_bse_patient
            (patientid_chr, inpatientid_chr, lastname_vchr, idcard_chr,
             married_chr, birthplace_vchr, homeaddress_vchr, sex_chr,
             nationality_vchr, firstname_vchr, birth_dat, race_vchr,
             nativeplace_vchr, occupation_vchr, name_vchr, homephone_vchr,
             officephone_vchr, insuranceid_vchr, mobile_chr,
             officeaddress_vchr, employer_vchr, officepc_vchr, homepc_chr,
             email_vchr, contactpersonfirstname_vchr,
             contactpersonlastname_vchr, contactpersonaddress_vchr,
             contactpersonphone_vchr, contactpersonpc_chr,
             patientrelation_vchr, firstdate_dat, isemployee_int, status_int,
             deactivate_dat, operatorid_chr, modify_dat, paytypeid_chr,
             govcard_chr, bloodtype_chr, ifallergic_int, allergicdesc_vchr,
             difficulty_vchr, district_vchr,registertime_dat,
             registerman_vchr,modifytime_dat,modifyman_vchr,hjalririaid_chr)
     values (?, ?, ?, ?,
             ?, ?, ?, ?,
             ?, ?, ?, ?,
             ?, ?, ?, ?,
             ?, ?, ?,
             ?, ?, ?, ?,
             ?, ?,
             ?, ?,
             ?, ?,
             ?, ?, ?, ?,
             ?, ?, ?, ?,
             ?, ?, ?, ?,
             ?, ?,?,?,?,?,?
            )";
            #region 参数赋值
            IDataParameter[] objParams;
            try
            {
                objParams = null;

                objHRPServ.CreateDatabaseParameter(48, ref objParams);

                // Each index below must match the position of its column in the insert list above;
                // the count of 48 passed to CreateDatabaseParameter fixes the array size.
                objParams[0].Value = p_objRecord.m_strPATIENTID_CHR;
                objParams[1].Value = p_objRecord.m_strINPATIENTID_CHR;
                objParams[2].Value = p_objRecord.m_strLASTNAME_VCHR;
                objParams[3].Value = p_objRecord.m_strIDCARD_CHR;
                objParams[4].Value = p_objRecord.m_strMARRIED_CHR;
                objParams[5].Value = p_objRecord.m_strBIRTHPLACE_VCHR;
                objParams[6].Value = p_objRecord.m_strHOMEADDRESS_VCHR;
                objParams[7].Value = p_objRecord.m_strSEX_CHR;
                objParams[8].Value = p_objRecord.m_strNATIONALITY_VCHR;
                objParams[9].Value = p_objRecord.m_strNAME_VCHR;
                // DateTime.Parse throws on a null or unparseable birth date, as it does for
                // FIRSTDATE and MODIFY_DAT below; the outer catch then logs and returns -1 before
                // anything is inserted. For example, "1980-03-05" parses to midnight of that day.
                objParams[10].Value = System.DateTime.Parse(p_objRecord.m_strBIRTH_DAT);
                objParams[11].Value = p_objRecord.m_strRACE_VCHR;
                objParams[12].Value = p_objRecord.m_strNATIVEPLACE_VCHR;
                objParams[13].Value = p_objRecord.m_strOCCUPATION_VCHR;
                objParams[14].Value = p_objRecord.m_strNAME_VCHR;
                objParams[15].Value = p_objRecord.m_strHOMEPHONE_VCHR;
                objParams[16].Value = p_objRecord.m_strOFFICEPHONE_VCHR;
                objParams[17].Value = p_objRecord.m_strINSURANCEID_VCHR;
                objParams[18].Value = p_objRecord.m_strMOBILE_CHR;
                objParams[19].Value = p_objRecord.m_strOFFICEADDRESS_VCHR;
                objParams[20].Value = p_objRecord.m_strEMPLOYER_VCHR;
                objParams[21].Value = p_objRecord.m_strOFFICEPC_VCHR;
                objParams[22].Value = p_objRecord.m_strHOMEPC_CHR;
                objParams[23].Value = p_objRecord.m_strEMAIL_VCHR;
                objParams[24].Value = p_objRecord.m_strCONTACTPERSONFIRSTNAME_VCHR;
                objParams[25].Value = p_objRecord.m_strCONTACTPERSONFIRSTNAME_VCHR;
                objParams[26].Value = p_objRecord.m_strCONTACTPERSONADDRESS_VCHR;
                objParams[27].Value = p_objRecord.m_strCONTACTPERSONPHONE_VCHR;
                objParams[28].Value = p_objRecord.m_strCONTACTPERSONPC_CHR;
                objParams[29].Value = p_objRecord.m_strPATIENTRELATION_VCHR;
                objParams[30].Value = System.DateTime.Parse(p_objRecord.m_strFIRSTDATE_DAT);
                objParams[31].Value = p_objRecord.m_intISEMPLOYEE_INT;
                objParams[32].Value = p_objRecord.m_intSTATUS_INT;
                // The deactivation date is optional: a null or unparseable string is caught here,
                // and the parameter gets null instead of stopping the insert.
                try
                {
                    objParams[33].Value = System.DateTime.Parse(p_objRecord.m_strDEACTIVATE_DAT);
                }
                catch
                {
                    objParams[33].Value = null;
                }
                objParams[34].Value = p_objRecord.m_strOPERATORID_CHR;
                objParams[35].Value = System.DateTime.Parse(p_objRecord.m_strMODIFY_DAT);
                objParams[36].Value = p_objRecord.m_strPAYTYPEID_CHR;
                // These five fields are reached through a cast to clsPatientVO; if the object
                // passed in is not of that type at run time, the cast throws and the outer catch
                // returns -1.
                objParams[37].Value = ((jalmeDor.Base.ValueObject.clsPatientVO)p_objRecord).m_strGOVCARD_CHR;
                objParams[38].Value = ((jalmeDor.Base.ValueObject.clsPatientVO)p_objRecord).m_strBLOODTYPE_CHR;
                objParams[39].Value = ((jalmeDor.Base.ValueObject.clsPatientVO)p_objRecord).m_intIFALLERGIC_INT;
                objParams[40].Value = ((jalmeDor.Base.ValueObject.clsPatientVO)p_objRecord).m_strALLERGICDESC_VCHR;
                objParams[41].Value = ((jalmeDor.Base.ValueObject.clsPatientVO)p_objRecord).m_strDIFFICULTY_VCHR;
                objParams[42].Value = p_objRecord.m_strDistrict;
                // The registration time follows the same optional rule as the deactivation date: a
                // parse failure stores null instead of failing the call.
                try
                {
                    objParams[43].Value = System.DateTime.Parse(p_objRecord.m_strRegistertime_dat);//登记时间
                }
                catch (Exception)
                {
                    objParams[43].Value = null;
                }
                
                objParams[44].Value = p_objRecord.m_strRegisterman_vchr;
                // The modify-time and modify-man columns are not taken from the record; both
                // receive an empty string on insert.
                objParams[45].Value = "";
                objParams[46].Value = "";
                // The hjalririaid column comes from the record's m_strHjalririaID, not from the
                // p_strHjalririaID argument.
                objParams[47].Value = p_objRecord.m_strHjalririaID;

                // lngRes now holds the main insert's status and is returned unless the picture
                // insert below runs and reassigns it.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngRowAffected, objParams);

            }
            catch (Exception objEx)
            {
                // Any failure while building parameters or inserting the patient row is logged and
                // reported as -1; since nothing is rethrown, AutoComplete still votes to commit.
                string errMsg = objEx.Message;
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(objEx);
                return -1;
            }
            #endregion
            #region 将照片和指纹信息保存到库中

            // The picture row is written only when a fingerprint image or photo bytes exist.
            // m_byteFinger alone does not trigger it, although it is stored whenever the row is
            // written.
            if (p_objRecord.m_imgFingerprint != null || p_objRecord.m_byteImg != null)
            {
                strSQL = @"insert into t_bse_patientsign
            (patientid_chr, fingerprint_grp, fingerprint_dta, patientpic_grp
            )
     values (?, ?, ?, ?
            )";
                // These parameter steps sit outside any try block. An exception here leaves the
                // method, and AutoComplete then aborts the transaction, including the patient row
                // inserted above.
                objParams = null;
                objHRPServ.CreateDatabaseParameter(4, ref objParams);
                objParams[0].Value = p_objRecord.m_strPATIENTID_CHR;
                // The fingerprint image is turned into bytes by clsCommon.m_mthConvertImage2Byte,
                // while the fingerprint data and the photo are stored as the byte arrays already
                // held on the record.
                objParams[1].Value = jalmeDor.Pub.Utility.clsCommon.m_mthConvertImage2Byte(p_objRecord.m_imgFingerprint);
                objParams[2].Value = p_objRecord.m_byteFinger;
                objParams[3].Value = p_objRecord.m_byteImg;
                try
                {
                    // If this insert throws, the error is only logged and lngRes keeps the patient
                    // insert's status, so the call can report success without a picture row.
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngRowAffected, objParams);
                }
                catch (Exception objEx)
                {
                    string errMsg = objEx.Message;
                    jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                    objLog.LogError(objEx);
                }
            }
            #endregion
            #endregion
            return lngRes;
        }

        /// <summary>
        /// 向病人索引表中插入记录
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strRecordID"></param>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        [System.EnterpriseServices.AutoComplete]
        public long m_lngAddNewPatientIndexInfo(IPrincipal p_objPrincipal,
                                               out string p_strRecordID,
                                               clsclsPatientIdxVO p_objRecord,string p_strHjalririaID)
        {
            long lngRes = 0;
            // p_strRecordID is cleared first so it is assigned on the -1 path; it receives a real
            // ID only after lngGenerateID succeeds.
            p_strRecordID = "";
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().ToString(), "m_lngAddNewPatientIndexInfo");
            if (lngRes < 0)
            {
                return -1;
            }
            clsHRPTableService objHRPServ = new clsHRPTableService();

            // A new PATIENTID_CHR for T_BSE_PATIENTIDX is generated by the service and written
            // into p_strRecordID before the insert; a negative result returns at once with nothing
            // inserted.
            lngRes = objHRPServ.lngGenerateID(10, "PATIENTID_CHR", "T_BSE_PATIENTIDX", ref p_strRecordID);
            if (lngRes < 0) return lngRes;

            string strTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            #region 调用DataService中的方法，执行操作数据库
            // Nine columns match objParams[0] to [8] by position, with the generated ID first and
            // the birth date converted to a DateTime.
            string strSQL = "INSERT INTO T_BSE_PATIENTIDX (PATIENTID_CHR,INPATIENTID_CHR," +
                            "IDCARD_CHR,HOMEADDRESS_VCHR,SEX_CHR,BIRTH_DAT," +
                            "NAME_VCHR,HOMEPHONE_VCHR,INSURANCEID_VCHR) VALUES (?,?,?,?,?,?,?,?,?)";
            #region 参数赋值
            IDataParameter[] objParams;
            try
            {
                objParams = null;
                objHRPServ.CreateDatabaseParameter(9, ref objParams);
                objParams[0].Value = p_strRecordID;
                objParams[1].Value = p_objRecord.m_strINPATIENTID_CHR;
                objParams[2].Value = p_objRecord.m_strIDCARD_CHR;
                objParams[3].Value = p_objRecord.m_strHOMEADDRESS_VCHR;
                objParams[4].Value = p_objRecord.m_strSEX_CHR;
                // A null or unparseable birth date throws here. The catch only logs, so lngRes
                // keeps the value from lngGenerateID and p_strRecordID keeps the generated ID,
                // although no row was inserted.
                objParams[5].Value = System.DateTime.Parse(p_objRecord.m_strBIRTH_DAT);
                objParams[6].Value = p_objRecord.m_strNAME_VCHR;
                objParams[7].Value = p_objRecord.m_strHOMEPHONE_VCHR;
                objParams[8].Value = p_objRecord.m_strINSURANCEID_VCHR;
                Int64 intNewRows = -1;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref intNewRows, objParams);

            }
            catch (Exception objEx)
            {
                // Failures are logged and swallowed; because nothing propagates, AutoComplete lets
                // the transaction commit.
                string errMsg = objEx.Message;
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(objEx);
            }
            #endregion
            #endregion
            return lngRes;

        }
        
        /// <summary>
        /// 获取全部病人合同单位(报表查询时根据 PAYFLAG_DEC = 1的过滤
        /// </summary>        
        /// <param name="objPatientTypeVO">返回的结果集</param>
        /// <returns></returns>
        [System.EnterpriseServices.AutoComplete]
        public long m_GetBIHPatientType(IPrincipal p_objPrincipal, out clsPatientPayTypeVO[] objPatientTypeVO, string p_strHjalririaID)
        {
            // Unlike the other lookups, this method sets its out array to null rather than to an
            // empty array, both on denied access and when no rows match, so callers must test for
            // null.
            long lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().ToString(), "m_GetBIHPatientType");
            if (lngRes < 0)
            {
                objPatientTypeVO = null;
                return -1;
            }
            // Keeps only pay types whose payflag_dec is not 1 and whose isusing_num is not 0,
            // sorted by paytypeid_chr. rownum is selected but not read by
            // ConstructPatientPayTypeVO.
            string strSql = @"select  rownum, paytypeid_chr, paytypename_vchr, payflag_dec, bihlimitrate_dec
    from t_bse_patientpaytype
   where payflag_dec != 1 and isusing_num != 0
order by paytypeid_chr";

            DataTable objDataTable = null;
            clsHRPTableService objHRPServ = new clsHRPTableService();
            // There is no try block in this method, so an exception from the service or from
            // parsing a row leaves it, and AutoComplete aborts the transaction.
            lngRes = objHRPServ.lngGetDataTableWithoutParameters(strSql, ref objDataTable);
            int intCount = objDataTable.Rows.Count;
            // An empty result returns 0 with a null array; otherwise the service's status is
            // returned together with one VO per row.
            if (intCount == 0)
            {
                objPatientTypeVO = null;
                return 0;
            }

            clsPatientPayTypeVO[] objPatientTypeVOList = new clsPatientPayTypeVO[intCount];
            // Rows are converted in table order, so the array keeps the paytypeid_chr order
            // produced by the query.
            for (int i = 0; i < objDataTable.Rows.Count; i++)
                ConstructPatientPayTypeVO(objDataTable.Rows[i], out objPatientTypeVOList[i]);

            objPatientTypeVO = objPatientTypeVOList;
            return lngRes;
        }
       
        /// <summary>
        /// 从数据库记录集中进行组织病人合同单位
        /// </summary>
        /// <param name="objRow">数据库记录集</param>
        /// <param name="objPatientTypeVO">取得VO</param>
        private void ConstructPatientPayTypeVO(System.Data.DataRow objRow, out clsPatientPayTypeVO objPatientTypeVO)
        {
            // Null columns are skipped and leave the VO's defaults. PAYFLAG_DEC is written to
            // m_dblMEDLIMIT_DEC and BIHLIMITRATE_DEC to m_dblRECIPELIMIT_DEC, so callers read
            // these values under those field names.
            clsPatientPayTypeVO objTemp = new clsPatientPayTypeVO();
            if (objRow["PAYTYPEID_CHR"] != System.DBNull.Value)
                objTemp.m_strPAYTYPEID_CHR = objRow["PAYTYPEID_CHR"].ToString().Trim();
            if (objRow["PAYTYPENAME_VCHR"] != System.DBNull.Value)
                objTemp.m_strPAYTYPENAME_VCHR = objRow["PAYTYPENAME_VCHR"].ToString().Trim();
            if (objRow["PAYFLAG_DEC"] != DBNull.Value)
            {
                // The decimal is turned into text and parsed back with double.Parse, which follows
                // the current culture; a stored 0.8 becomes 0.8 when the culture uses "." as its
                // decimal separator.
                objTemp.m_dblMEDLIMIT_DEC = double.Parse(objRow["PAYFLAG_DEC"].ToString());
            }
            if (objRow["BIHLIMITRATE_DEC"] != DBNull.Value)
            {
                objTemp.m_dblRECIPELIMIT_DEC = double.Parse(objRow["BIHLIMITRATE_DEC"].ToString());
            }

            objPatientTypeVO = objTemp;
        }

        /// <summary>
        ///新的病人身份卡（读取数据表的病人身份卡信息）
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strPatientcardid"></param>
        /// <param name="p_strPatientID"></param>
        /// <returns></returns>
        [System.EnterpriseServices.AutoComplete]
        public long m_lngGetPatientIDByPatientcardid(IPrincipal p_objPrincipal, string p_strPatientcardid, out string p_strPatientID,
            string p_strHjalririaID)
        {
            // The out ID starts empty and stays empty when access is denied or no active card
            // matches, so a positive return with an empty ID means no match was found.
            p_strPatientID = "";
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().ToString(), "m_lngGetPatientIDByPatientcardid");
            if (lngRes < 0)
            {
                return -1;
            }
            // Only cards whose STATUS_INT is not 0 are considered; if several rows match, the
            // first row the database returns supplies the patient ID.
            string s = "SELECT patientcardid_chr, patientid_chr, issue_date, status_int FROM t_bse_patientcard Where STATUS_INT <> 0 AND PATIENTCARDID_CHR=?";

            try
            {
                System.Data.DataTable objDataTable = new System.Data.DataTable();
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPServ.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_strPatientcardid;
                lngRes = objHRPServ.lngGetDataTableWithParameters(s, ref objDataTable, objParams);
                if (lngRes > 0 && objDataTable.Rows.Count > 0)
                {
                    p_strPatientID = objDataTable.Rows[0]["PATIENTID_CHR"].ToString();
                }
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(objEx);
                // Unlike the patient lookups, this method logs and rethrows, so the caller
                // receives the exception and AutoComplete aborts the transaction; throw objEx
                // starts a new stack trace at this line.
                throw objEx;
            }
            return lngRes;
        }

        /// <summary>
        /// Follows the same steps as the inpatient-number lookup, but matches on idcard_chr. Every
        /// patient sharing the ID-card number is returned, once per distinct card row.
        /// </summary>
        [System.EnterpriseServices.AutoComplete]
        public long m_lngGetPatientInfoByIDCARD(IPrincipal p_objPrincipal,
                                                string p_strIDCARD_CHR,
                                                out clsPatient_VO[] p_objResultArr,string p_strHjalririaID)
        {

            p_objResultArr = new clsPatient_VO[0];
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().ToString(), "m_lngGetPatientInfoByIDCARD");
            if (lngRes < 0)
            {
                return -1;
            }
            string s = "select distinct a.*,b.patientcardid_chr from t_bse_patient a left join t_bse_patientcard b on a.patientid_chr=b.patientid_chr where a.idcard_chr = ?";
         
            try
            {
                System.Data.DataTable objDataTable = new System.Data.DataTable();
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPServ.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_strIDCARD_CHR;
                lngRes = objHRPServ.lngGetDataTableWithParameters(s, ref objDataTable, objParams);
			
                if (lngRes > 0)
                {
                    this.m_SetPatientVo(objDataTable, ref p_objResultArr, p_strHjalririaID);
                }
            }
            catch (Exception objEx)
            {
                // Exceptions from the query or from mapping are logged and swallowed; the caller
                // gets lngRes and whatever m_SetPatientVo had already built.
                string strErrMsg = objEx.Message;
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(objEx);  
            }
            return lngRes;
        }

        /// <summary>
        /// Inserts one t_bse_patientcard row and returns the number used through CardId. When
        /// m_intSTATUS_INT is 3, the number is generated; otherwise m_strPATIENTCARDID_CHR is used,
        /// and -2 is returned if an active card already has it. The result is -1 on denied access,
        /// otherwise the status of the last database step run.
        /// </summary>
        [System.EnterpriseServices.AutoComplete]
        public long m_lngAddNewPatientCard(IPrincipal p_objPrincipal,
        out string CardId, //卡号
        clsPatientCardVO p_objRecord,string p_strHjalririaID)
        {
            long lngRes = 0;
            // CardId is assigned before the privilege check so the out parameter is set on the
            // early -1 return; on the generated path it starts null and is filled below.
            if (p_objRecord.m_intSTATUS_INT == 3)
            {
                CardId =null ;
            }
            else
            {
                CardId =p_objRecord.m_strPATIENTCARDID_CHR ;
            }
            
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().ToString(), "m_lngAddNewPatientCard");
            if (lngRes < 0)
            {
                return -1;
            }

            clsHRPTableService clsHRPTable = new clsHRPTableService();
            string strSql = "";
            if (p_objRecord.m_intSTATUS_INT == 3)
            {
                // m_lngGenerateNewID supplies the next ID for PATIENTCARDID_CHR in
                // T_BSE_PATIENTCARD; a negative result returns immediately with nothing inserted.
                lngRes = clsHRPTable.m_lngGenerateNewID("T_BSE_PATIENTCARD", "PATIENTCARDID_CHR", ref CardId);
                if (lngRes < 0)
                    return lngRes;
                #region
                //按规则生成卡号
                string strautosys = clsHRPTable.m_strGetSysSettingValue("0000", p_strHjalririaID);
                // The setting read under key "0000" for this hjalririaid sets the flag: only the
                // exact string "1" gives true, and any other value gives false.
                bool boolFlag;

                if (strautosys == "1")
                {
                    boolFlag = true;
                }
                else
                {
                    boolFlag = false;
                }
                // The generated ID and the flag go to clsAotoPatientCard.m_strConvertAutoCardNo,
                // whose result becomes the card number checked and inserted below.
                CardId = jalmeDor.Pub.Utility.clsAotoPatientCard.m_strConvertAutoCardNo(boolFlag, CardId);
                #endregion



            }
            else
            {
                // For a caller-supplied number, an active card (status_int not 0) with the same
                // number stops the method with -2 before anything is written; cards with status 0
                // do not block reuse of their number.
                strSql = @"select patientcardid_chr
                           from t_bse_patientcard
                           where patientcardid_chr = ? and status_int != 0";
                System.Data.DataTable objDataTablePatientCard = new System.Data.DataTable();
                try
                {
                    IDataParameter[] objParames = null;
                    clsHRPTable.CreateDatabaseParameter(1, ref objParames);
                    objParames[0].Value = CardId;
                    lngRes = clsHRPTable.lngGetDataTableWithParameters(strSql, ref objDataTablePatientCard, objParames);
                }
                catch (Exception objEx)
                {
                    // If this lookup throws, the error is logged and the table stays empty, so the
                    // method goes on as if the number were free.
                    string errMsg = objEx.Message;
                    jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                    objLog.LogError(objEx);
                }
                if (objDataTablePatientCard.Rows.Count > 0)
                { return -2; }
            }

            //先查找自增列中是否已有该卡号存在。
            strSql = @"select patientcardid_chr
                           from t_bse_patientcard
                           where patientcardid_chr = ? and status_int != 0";
            // This check runs on both paths. For a caller-supplied number, the check above has
            // already returned -2 on a match, so a match here mainly concerns a generated number
            // already held by an active card.
            DataTable objDataTablePatientCard1 = new System.Data.DataTable();
            try
            {
                IDataParameter[] objparams = null;
                clsHRPTable.CreateDatabaseParameter(1, ref objparams);
                objparams[0].Value = CardId;
                lngRes = clsHRPTable.lngGetDataTableWithParameters(strSql, ref objDataTablePatientCard1, objparams);
            }
            catch (Exception objEx)
            {
                string errMsg = objEx.Message;
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(objEx);
            }
            //		如果有，就取MAX(PATIENTCARDID_CHR)+1来生成新的卡号，
            //		并将该表自增列更新。
            if (lngRes > 0 && objDataTablePatientCard1.Rows.Count > 0)
            {
                // The replacement is one more than the largest card number in the table, counting
                // inactive cards too; existing numbers 1005 and 1010 give 1011. to_number needs
                // every stored number to be numeric, and this result is not passed through
                // m_strConvertAutoCardNo.
                strSql = @"select max(to_number(patientcardid_chr))+1 as patientcardid_chr from t_bse_patientcard";
                try
                {
                    objDataTablePatientCard1 = null;
                    lngRes = clsHRPTable.DoGetDataTable(strSql, ref objDataTablePatientCard1);
                }
                catch (Exception objEx)
                {
                    string errMsg = objEx.Message;
                    jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                    objLog.LogError(objEx);
                }
                if (lngRes > 0 && objDataTablePatientCard1.Rows.Count > 0)
                {
                    CardId = objDataTablePatientCard1.Rows[0][0].ToString();
                    // The sequence row in t_aid_table_sequence_id for this table and column is set
                    // to the new number; lower() makes the name match case-insensitive.
                    strSql = @"update t_aid_table_sequence_id
                                   set max_sequence_id_chr = ?
                                   where lower (table_name_vchr) = 't_bse_patientcard'
                                   and lower (col_name_vchr) = 'patientcardid_chr'";
                    IDataParameter[] objSeqParams = null;
                    clsHRPTable.CreateDatabaseParameter(1, ref objSeqParams);
                    objSeqParams[0].Value = CardId;
                    long lngSeqRows = -1;
                    // The update's status goes into lngRes but is overwritten by the insert below,
                    // so it does not affect the return value.
                    lngRes = clsHRPTable.lngExecuteParameterSQL(strSql, ref lngSeqRows, objSeqParams);
                }   //just ignore the result it doen't matter
            }



            

            #region 调用DataService中的方法，执行操作数据库
            // The issue date is the current time formatted to whole seconds and parsed back at
            // objParams[2], so fractions are dropped: 10:15:30.742 is stored as 10:15:30.
            string strTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            strSql = @"insert into t_bse_patientcard
            (patientcardid_chr, patientid_chr, issue_date, status_int
            )
     values (?, ?, ?, ?
            )";
            #region 参数赋值
            IDataParameter[] objParams;
            try
            {
                objParams = null;
                clsHRPTable.CreateDatabaseParameter(4, ref objParams);
                objParams[0].Value = CardId;
                objParams[1].Value = p_objRecord.m_strPATIENTID_CHR;
                objParams[2].Value = System.DateTime.Parse(strTime);
                // The status is stored as passed in, so a card requested with status 3 is inserted
                // with status 3.
                objParams[3].Value = p_objRecord.m_intSTATUS_INT;
                Int64 intNewRows = -1;
                lngRes = clsHRPTable.lngExecuteParameterSQL(strSql, ref intNewRows, objParams);
            }
            catch (Exception objEx)
            {
                // An insert failure is only logged; lngRes then keeps the status of the earlier
                // query or update, and CardId still holds the chosen number.
                string errMsg = objEx.Message;
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(objEx);
            }
            #endregion
            #endregion
            return lngRes;
        }

        /// <summary>
        /// 获取病情类型信息 For 新修改
        /// </summary>
        /// <param name="p_objPrincipal">身份标识</param>
        /// <param name="p_dtDistrict">病情类型</param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [System.EnterpriseServices.AutoComplete]
        public long m_lngGetDistrict(IPrincipal p_objPrincipal, 
                                            out System.Data.DataTable p_dtDistrict,string p_strHjalririaID)
        {
            // The out table is created before the privilege check, so callers get an empty,
            // non-null table on denial; lngRes is reset to 0 after the check, so a swallowed
            // exception returns 0.
            long lngRes = -1; 
            p_dtDistrict = new System.Data.DataTable();
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal,this.GetType().ToString(),"m_lngGetDistrict");
            if(lngRes<0)
            {
                return -1;	
            }
            lngRes = 0;
            try
            {
                // Returns every t_aid_prochargesquota row whose flag_int and status_int are both
                // 1, with its code, name, quota amount, flag and status, in database order.
                string strSQLlngGetDistrict = @"select a.pcqcode_vchr, a.pcqname_vchr, a.quotamoney_dec, a.flag_int,
                                             a.status_int
                                        from t_aid_prochargesquota a
                                       where a.flag_int = 1 and a.status_int = 1";


                clsHRPTableService objHRPTable =  new clsHRPTableService();
                lngRes = objHRPTable.lngGetDataTableWithoutParameters(strSQLlngGetDistrict, ref p_dtDistrict);
                objHRPTable.Dispose();

            }
            catch (Exception objEx)
            {
                string strErrMsg = objEx.Message;
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(objEx);
            }
            return lngRes;
        }
                


        /// <summary>
        ///新的病人身份卡（读取数据表的病人身份卡信息）
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strPatientID"></param>
        /// <param name="p_strPatientcardid"></param>
        /// <returns></returns>
        [System.EnterpriseServices.AutoComplete]
        public long m_lngGetPatientcardidByPatientID(IPrincipal p_objPrincipal, string p_strPatientID, out string p_strPatientcardid,
            string p_strHjalririaID)
        {
            // Does the reverse of the card-to-patient lookup: it returns an active card number of
            // the patient, or an empty string when there is none. With several active cards, the
            // choice depends on row order, because the query has no ORDER BY.
            p_strPatientcardid = "";
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().ToString(), "m_lngGetPatientcardidByPatientID");
            if (lngRes < 0)
            {
                return -1;
            }
            string s = "select patientcardid_chr, patientid_chr, issue_date, status_int FROM t_bse_patientcard Where STATUS_INT  <> 0 AND PATIENTID_CHR=?";

            try
            {
                System.Data.DataTable objDataTable = new System.Data.DataTable();
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPServ.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_strPatientID;
                lngRes = objHRPServ.lngGetDataTableWithParameters(s, ref objDataTable, objParams);
                if (lngRes > 0 && objDataTable.Rows.Count > 0)
                {
                    p_strPatientcardid = objDataTable.Rows[0]["PATIENTCARDID_CHR"].ToString();
                }
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(objEx);
                // As in m_lngGetPatientIDByPatientcardid, errors are logged and rethrown, which
                // makes AutoComplete abort the transaction.
                throw objEx;
            }
            return lngRes;
        }

        /// <summary>
        /// 通过医保卡号(保险号)查询病人全部信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strInsuranceID">医保卡号</param>
        /// <param name="p_objResultArr"></param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns></returns>
        [System.EnterpriseServices.AutoComplete]
        public long m_lngGetPatientInfoByInsuranceID(IPrincipal p_objPrincipal,
                                                     string p_strInsuranceID,
                                                     out clsPatient_VO[] p_objResultArr, string p_strHjalririaID)
        {

            // Matches patients on insuranceid_vchr, so every patient sharing the number is
            // returned; the privilege check uses the name m_lngGetPatientInfoByPatientID, as the
            // inpatient-number lookup does.
            p_objResultArr = new clsPatient_VO[0];
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().ToString(), "m_lngGetPatientInfoByPatientID");
            if (lngRes < 0)
            {
                return -1;
            }
            string s = "select distinct a.*,b.PATIENTCARDID_CHR FROM t_bse_patient a left join t_bse_patientcard b on a.PATIENTID_CHR=b.PATIENTID_CHR where a.insuranceid_vchr = ?";

            try
            {
                System.Data.DataTable objDataTable = new System.Data.DataTable();
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPServ.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_strInsuranceID;
                lngRes = objHRPServ.lngGetDataTableWithParameters(s, ref objDataTable, objParams);

                if (lngRes > 0)
                {
                    this.m_SetPatientVo(objDataTable, ref p_objResultArr, p_strHjalririaID);
                }
            }
            catch (Exception objEx)
            {
                string strErrMsg = objEx.Message;
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// Loads one patient by PATIENTID_CHR with its card number, pay-type name, and fingerprint
        /// and photo data, so every column m_SetPatientVo reads, including those inside its try
        /// blocks, is present in the result.
        /// </summary>
        [System.EnterpriseServices.AutoComplete]
        public long m_lngGetPatientVO(IPrincipal p_objPrincipal,
                                      string strPatientID,
                                      out clsPatient_VO[] p_objResultArr ,string p_strHjalririaID)
        {

            p_objResultArr = new clsPatient_VO[0];
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().ToString(), "m_lngGetPatientVO");
            if(lngRes<0)
            {
                return -1;
            }
            // The (+) markers are Oracle outer joins: a patient with no card, pay type or sign row
            // still comes back, with nulls in those columns. A patient with several card or sign
            // rows comes back once per combination, so the array can hold more than one VO for a
            // single ID.
            string s = @"select   a.patientid_chr,
                                  a.inpatientid_chr,
                                  a.lastname_vchr,
                                  a.idcard_chr,
                                  a.married_chr,
                                  a.birthplace_vchr,
                                  a.homeaddress_vchr,
                                  a.sex_chr,
                                  a.nationality_vchr,
                                  a.firstname_vchr,
                                  a.birth_dat,
                                  a.race_vchr,
                                  a.nativeplace_vchr,
                                  a.occupation_vchr,
                                  a.name_vchr,
                                  a.homephone_vchr,
                                  a.officephone_vchr,
                                  a.insuranceid_vchr,
                                  a.mobile_chr,
                                  a.officeaddress_vchr,
                                  a.employer_vchr,
                                  a.officepc_vchr,
                                  a.homepc_chr,
                                  a.email_vchr,
                                  a.contactpersonfirstname_vchr,
                                  a.contactpersonlastname_vchr,
                                  a.contactpersonaddress_vchr,
                                  a.contactpersonphone_vchr,
                                  a.contactpersonpc_chr,
                                  a.patientrelation_vchr,
                                  a.firstdate_dat,
                                  a.isemployee_int,
                                  a.status_int,
                                  a.deactivate_dat,
                                  a.operatorid_chr,
                                  a.modify_dat,
                                  a.paytypeid_chr,
                                  a.optimes_int,
                                  a.govcard_chr,
                                  a.bloodtype_chr,
                                  a.ifallergic_int,
                                  a.allergicdesc_vchr,
                                  a.difficulty_vchr,
                                  a.extendid_vchr,
                                  a.inpatienttempid_vchr,
                                  a.district_vchr,
                                  a.registertime_dat,
                                  a.registerman_vchr,
                                  a.modifytime_dat,
                                  a.modifyman_vchr,
                                  a.opfurtherdiag_int,
                                  a.opfurtherdiagdoct_chr,
                                  a.opfurtherdiagdate_dat,
                                  a.patientsources_vchr,
                                  a.villageaddress_vchr,
                                  a.hjalririaid_chr,
                                  b.patientcardid_chr, 
                                  t4.paytypename_vchr, 
                                  t5.fingerprint_grp,
                                       t5.fingerprint_dta,t5.patientpic_grp
                                  from t_bse_patient a,
                                       t_bse_patientcard b,
                                       t_bse_patientpaytype t4,
                                       t_bse_patientsign t5
                                 where a.patientid_chr = ?
                                   and a.patientid_chr = b.patientid_chr(+)
                                   and a.paytypeid_chr = t4.paytypeid_chr(+)
                                   and a.patientid_chr = t5.patientid_chr(+)";
      
            try
            {
                System.Data.DataTable objDataTable = new System.Data.DataTable();
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPServ.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = strPatientID;
                lngRes = objHRPServ.lngGetDataTableWithParameters(s, ref objDataTable, objParams);
			
                if (lngRes > 0)
                {
                    this.m_SetPatientVo(objDataTable, ref p_objResultArr, p_strHjalririaID);
                }
            }
            catch (Exception objEx)
            {
                string strErrMsg = objEx.Message;
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(objEx);  
            }
            return lngRes;
        }

        #region 转换Byte为Image
        /// <summary>
        /// A null array gives a null image; otherwise the bytes are wrapped in a MemoryStream and
        /// decoded by Bitmap, which throws for data that is not a supported image. The stream is
        /// left open, since a GDI+ Bitmap made from a stream needs that stream for the bitmap's
        /// lifetime.
        /// </summary>
        private Image m_mthConvertByte2Image(byte[] p_bytImage)
        {
            Image mImage = null;
            if (p_bytImage != null)
            {
                System.IO.MemoryStream ms = new System.IO.MemoryStream(p_bytImage);
                mImage = new Bitmap(ms);
            }
            return mImage;
        }
        #endregion

        /// <summary>
        /// 根据病人ID删除照片或指纹信息
        /// </summary>
        /// <param name="p_objPrincipal">身份</param>
        /// <param name="strPatientID">病人ID</param>
        /// <param name="statue">状态。1：删除指纹信息 2：删除照片</param>
        /// <returns></returns>
        [System.EnterpriseServices.AutoComplete]
        public long m_lngDeleImg(IPrincipal p_objPrincipal,
                                      string strPatientID,int statue ,string p_strHjalririaID)
        {

            // statue 1 clears both fingerprint columns and statue 2 clears the photo column, while
            // the t_bse_patientsign row itself stays. Any other value leaves s with no statement,
            // and the result then rests on how lngExecuteParameterSQL treats it.
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().ToString(), "m_lngDeleImg");
            if (lngRes < 0)
            {
                return -1;
            }
            string s = @"";
            if (statue ==1)
            {
                s = "update  T_BSE_PATIENTSIGN set FINGERPRINT_DTA=null,FINGERPRINT_GRP=null where PATIENTID_CHR=?";
            }
            if (statue == 2)
            {
                s = "update  T_BSE_PATIENTSIGN set PATIENTPIC_GRP=null where PATIENTID_CHR=?";
            }           

            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPServ.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = strPatientID;
                long lngRowAffected = -1;
                // A patient without a t_bse_patientsign row is updated in zero rows; the affected
                // count is not examined, so that case returns the same way as a successful clear.
                lngRes = objHRPServ.lngExecuteParameterSQL(s, ref lngRowAffected, objParams);
            }
            catch (Exception objEx)
            {
                string strErrMsg = objEx.Message;
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(objEx);
            }
            return lngRes;
        }

        


      
        #region 转换查询结果为clsPatient_VO信息
        /// <summary>
        /// Builds one clsPatient_VO per row, in row order, and assigns the new array to
        /// p_objResultArr before filling it. An empty table leaves the caller's array untouched.
        /// Columns read outside a try block must exist in dtbResult, or the indexer throws and
        /// stops mapping for this and every later row.
        /// </summary>
        public void m_SetPatientVo(DataTable dtbResult, ref clsPatient_VO[] p_objResultArr,string p_strHjalririaID)
        {
            if (dtbResult.Rows.Count > 0)
            {
                p_objResultArr = new clsPatient_VO[dtbResult.Rows.Count];
                for (int i = 0; i < p_objResultArr.Length; i++)
                {
                    p_objResultArr[i] = new clsPatient_VO();
                    try
                    {
                        // Card number, fingerprint, photo and pay-type name are read inside try
                        // blocks, so a missing column or failed conversion leaves those fields at
                        // their defaults and mapping continues.
                        if (dtbResult.Rows[i]["PATIENTCARDID_CHR"] != Convert.DBNull)
                        {
                            p_objResultArr[i].m_strPatientCardID = dtbResult.Rows[i]["PATIENTCARDID_CHR"].ToString().Trim();

                        }
                    }
                    catch { }
                    #region 可能为空值的项赋值
                    try
                    {
                        // FINGERPRINT_GRP is decoded into an image, while FINGERPRINT_DTA is kept
                        // as raw bytes.
                        if (dtbResult.Rows[i]["FINGERPRINT_GRP"] != DBNull.Value)
                        {
                            p_objResultArr[i].m_imgFingerprint = this.m_mthConvertByte2Image((byte[])dtbResult.Rows[i]["FINGERPRINT_GRP"]);
                        }
                        if (dtbResult.Rows[i]["FINGERPRINT_DTA"] != DBNull.Value)
                        {
                            p_objResultArr[i].m_byteFinger = (byte[])dtbResult.Rows[i]["FINGERPRINT_DTA"];
                        }
                    }
                    catch { }
                    try
                    {
                        if (dtbResult.Rows[i]["PATIENTPIC_GRP"] != DBNull.Value)
                        {
                            // The photo is kept both as a decoded image and as its raw bytes; if
                            // decoding throws, neither is set for this row.
                            p_objResultArr[i].m_imgPatient = m_mthConvertByte2Image((byte[])dtbResult.Rows[i]["PATIENTPIC_GRP"]);
                            p_objResultArr[i].m_byteImg = (byte[])dtbResult.Rows[i]["PATIENTPIC_GRP"];
                        }
                        else
                        {
                            p_objResultArr[i].m_imgPatient = null;
                            p_objResultArr[i].m_byteImg = null;
                        }
                    }
                    catch
                    {

                    }
                    #endregion
                    // Each plain column is copied only when it is not DBNull, and is trimmed, so a
                    // null leaves the VO's default value.
                    if (dtbResult.Rows[i]["PATIENTID_CHR"] != Convert.DBNull)
                    {
                        p_objResultArr[i].m_strPATIENTID_CHR = dtbResult.Rows[i]["PATIENTID_CHR"].ToString().Trim();
                    }
                    if (dtbResult.Rows[i]["INPATIENTID_CHR"] != Convert.DBNull)
                    {
                        p_objResultArr[i].m_strINPATIENTID_CHR = dtbResult.Rows[i]["INPATIENTID_CHR"].ToString().Trim();
                    }
                    if (dtbResult.Rows[i]["LASTNAME_VCHR"] != Convert.DBNull)
                    {
                        p_objResultArr[i].m_strLASTNAME_VCHR = dtbResult.Rows[i]["LASTNAME_VCHR"].ToString().Trim();
                    }
                    if (dtbResult.Rows[i]["IDCARD_CHR"] != Convert.DBNull)
                    {
                        p_objResultArr[i].m_strIDCARD_CHR = dtbResult.Rows[i]["IDCARD_CHR"].ToString().Trim();
                    }
                    if (dtbResult.Rows[i]["MARRIED_CHR"] != Convert.DBNull)
                    {
                        p_objResultArr[i].m_strMARRIED_CHR = dtbResult.Rows[i]["MARRIED_CHR"].ToString().Trim();
                    }
                    if (dtbResult.Rows[i]["BIRTHPLACE_VCHR"] != Convert.DBNull)
                    {
                        p_objResultArr[i].m_strBIRTHPLACE_VCHR = dtbResult.Rows[i]["BIRTHPLACE_VCHR"].ToString().Trim();
                    }
                    if (dtbResult.Rows[i]["HOMEADDRESS_VCHR"] != Convert.DBNull)
                    {
                        p_objResultArr[i].m_strHOMEADDRESS_VCHR = dtbResult.Rows[i]["HOMEADDRESS_VCHR"].ToString().Trim();
                    }
                    if (dtbResult.Rows[i]["SEX_CHR"] != Convert.DBNull)
                    {
                        p_objResultArr[i].m_strSEX_CHR = dtbResult.Rows[i]["SEX_CHR"].ToString().Trim();
                    }
                    if (dtbResult.Rows[i]["NATIONALITY_VCHR"] != Convert.DBNull)
                    {
                        p_objResultArr[i].m_strNATIONALITY_VCHR = dtbResult.Rows[i]["NATIONALITY_VCHR"].ToString().Trim();
                    }
                    if (dtbResult.Rows[i]["FIRSTNAME_VCHR"] != Convert.DBNull)
                    {
                        p_objResultArr[i].m_strFIRSTNAME_VCHR = dtbResult.Rows[i]["FIRSTNAME_VCHR"].ToString().Trim();
                    }
                    if (dtbResult.Rows[i]["BIRTH_DAT"] != Convert.DBNull)
                    {
                        // Date columns are reformatted as "yyyy-MM-dd HH:mm:ss": 5 March 1980
                        // becomes "1980-03-05 00:00:00", the text form m_lngAddNewPatient later
                        // parses with DateTime.Parse.
                        p_objResultArr[i].m_strBIRTH_DAT = Convert.ToDateTime(dtbResult.Rows[i]["BIRTH_DAT"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                    }
                    if (dtbResult.Rows[i]["RACE_VCHR"] != Convert.DBNull)
                    {
                        p_objResultArr[i].m_strRACE_VCHR = dtbResult.Rows[i]["RACE_VCHR"].ToString().Trim();
                    }
                    if (dtbResult.Rows[i]["NATIVEPLACE_VCHR"] != Convert.DBNull)
                    {
                        p_objResultArr[i].m_strNATIVEPLACE_VCHR = dtbResult.Rows[i]["NATIVEPLACE_VCHR"].ToString().Trim();
                    }
                    if (dtbResult.Rows[i]["OCCUPATION_VCHR"] != Convert.DBNull)
                    {
                        p_objResultArr[i].m_strOCCUPATION_VCHR = dtbResult.Rows[i]["OCCUPATION_VCHR"].ToString().Trim();
                    }
                    if (dtbResult.Rows[i]["NAME_VCHR"] != Convert.DBNull)
                    {
                        p_objResultArr[i].m_strNAME_VCHR = dtbResult.Rows[i]["NAME_VCHR"].ToString().Trim();
                    }
                    if (dtbResult.Rows[i]["HOMEPHONE_VCHR"] != Convert.DBNull)
                    {
                        p_objResultArr[i].m_strHOMEPHONE_VCHR = dtbResult.Rows[i]["HOMEPHONE_VCHR"].ToString().Trim();
                    }
                    if (dtbResult.Rows[i]["OFFICEPHONE_VCHR"] != Convert.DBNull)
                    {
                        p_objResultArr[i].m_strOFFICEPHONE_VCHR = dtbResult.Rows[i]["OFFICEPHONE_VCHR"].ToString().Trim();
                    }
                    if (dtbResult.Rows[i]["INSURANCEID_VCHR"] != Convert.DBNull)
                    {
                        p_objResultArr[i].m_strINSURANCEID_VCHR = dtbResult.Rows[i]["INSURANCEID_VCHR"].ToString().Trim();
                    }
                    if (dtbResult.Rows[i]["MOBILE_CHR"] != Convert.DBNull)
                    {
                        p_objResultArr[i].m_strMOBILE_CHR = dtbResult.Rows[i]["MOBILE_CHR"].ToString().Trim();
                    }
                    if (dtbResult.Rows[i]["OFFICEADDRESS_VCHR"] != Convert.DBNull)
                    {
                        p_objResultArr[i].m_strOFFICEADDRESS_VCHR = dtbResult.Rows[i]["OFFICEADDRESS_VCHR"].ToString().Trim();
                    }
                    if (dtbResult.Rows[i]["EMPLOYER_VCHR"] != Convert.DBNull)
                    {
                        p_objResultArr[i].m_strEMPLOYER_VCHR = dtbResult.Rows[i]["EMPLOYER_VCHR"].ToString().Trim();
                    }
                    if (dtbResult.Rows[i]["OFFICEPC_VCHR"] != Convert.DBNull)
                    {
                        p_objResultArr[i].m_strOFFICEPC_VCHR = dtbResult.Rows[i]["OFFICEPC_VCHR"].ToString().Trim();
                    }
                    if (dtbResult.Rows[i]["HOMEPC_CHR"] != Convert.DBNull)
                    {
                        p_objResultArr[i].m_strHOMEPC_CHR = dtbResult.Rows[i]["HOMEPC_CHR"].ToString().Trim();
                    }
                    if (dtbResult.Rows[i]["EMAIL_VCHR"] != Convert.DBNull)
                    {
                        p_objResultArr[i].m_strEMAIL_VCHR = dtbResult.Rows[i]["EMAIL_VCHR"].ToString().Trim();
                    }
                    if (dtbResult.Rows[i]["CONTACTPERSONFIRSTNAME_VCHR"] != Convert.DBNull)
                    {
                        p_objResultArr[i].m_strCONTACTPERSONFIRSTNAME_VCHR = dtbResult.Rows[i]["CONTACTPERSONFIRSTNAME_VCHR"].ToString().Trim();
                    }
                    if (dtbResult.Rows[i]["CONTACTPERSONLASTNAME_VCHR"] != Convert.DBNull)
                    {
                        p_objResultArr[i].m_strCONTACTPERSONLASTNAME_VCHR = dtbResult.Rows[i]["CONTACTPERSONFIRSTNAME_VCHR"].ToString().Trim();
                    }
                    if (dtbResult.Rows[i]["CONTACTPERSONADDRESS_VCHR"] != Convert.DBNull)
                    {
                        p_objResultArr[i].m_strCONTACTPERSONADDRESS_VCHR = dtbResult.Rows[i]["CONTACTPERSONADDRESS_VCHR"].ToString().Trim();
                    }
                    if (dtbResult.Rows[i]["CONTACTPERSONPHONE_VCHR"] != Convert.DBNull)
                    {
                        p_objResultArr[i].m_strCONTACTPERSONPHONE_VCHR = dtbResult.Rows[i]["CONTACTPERSONPHONE_VCHR"].ToString().Trim();
                    }
                    if (dtbResult.Rows[i]["CONTACTPERSONPC_CHR"] != Convert.DBNull)
                    {
                        p_objResultArr[i].m_strCONTACTPERSONPC_CHR = dtbResult.Rows[i]["CONTACTPERSONPC_CHR"].ToString().Trim();
                    }
                    if (dtbResult.Rows[i]["PATIENTRELATION_VCHR"] != Convert.DBNull)
                    {
                        p_objResultArr[i].m_strPATIENTRELATION_VCHR = dtbResult.Rows[i]["PATIENTRELATION_VCHR"].ToString().Trim();
                    }
                    if (dtbResult.Rows[i]["FIRSTDATE_DAT"] != Convert.DBNull)
                    {
                        p_objResultArr[i].m_strFIRSTDATE_DAT = Convert.ToDateTime(dtbResult.Rows[i]["FIRSTDATE_DAT"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                    }
                    if (dtbResult.Rows[i]["ISEMPLOYEE_INT"] != Convert.DBNull)
                    {
                        // Integer columns go through ToString and Convert.ToInt32; a non-integer
                        // text throws outside any try block and ends the mapping.
                        p_objResultArr[i].m_intISEMPLOYEE_INT = Convert.ToInt32(dtbResult.Rows[i]["ISEMPLOYEE_INT"].ToString().Trim());
                    }
                    if (dtbResult.Rows[i]["STATUS_INT"] != Convert.DBNull)
                    {
                        p_objResultArr[i].m_intSTATUS_INT = Convert.ToInt32(dtbResult.Rows[i]["STATUS_INT"].ToString().Trim());
                    }
                    if (dtbResult.Rows[i]["DEACTIVATE_DAT"] != Convert.DBNull)
                    {
                        p_objResultArr[i].m_strDEACTIVATE_DAT = Convert.ToDateTime(dtbResult.Rows[i]["DEACTIVATE_DAT"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                    }
                    if (dtbResult.Rows[i]["OPERATORID_CHR"] != Convert.DBNull)
                    {
                        p_objResultArr[i].m_strOPERATORID_CHR = dtbResult.Rows[i]["OPERATORID_CHR"].ToString().Trim();
                    }
                    if (dtbResult.Rows[i]["MODIFY_DAT"] != Convert.DBNull)
                    {
                        p_objResultArr[i].m_strMODIFY_DAT = Convert.ToDateTime(dtbResult.Rows[i]["MODIFY_DAT"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                    }
                    ((jalmeDor.Base.ValueObject.clsPatientVO)p_objResultArr[i]).m_strGOVCARD_CHR = dtbResult.Rows[i]["GOVCARD_CHR"].ToString();
                    ((jalmeDor.Base.ValueObject.clsPatientVO)p_objResultArr[i]).m_strBLOODTYPE_CHR = dtbResult.Rows[i]["BLOODTYPE_CHR"].ToString();
                    // GOVCARD_CHR, BLOODTYPE_CHR and ALLERGICDESC_VCHR, around this test, are
                    // copied without a DBNull test or Trim, so a null arrives as DBNull's empty
                    // ToString text; IFALLERGIC_INT is converted with Convert.ToInt16.
                    if (dtbResult.Rows[i]["IFALLERGIC_INT"] != Convert.DBNull)
                        ((jalmeDor.Base.ValueObject.clsPatientVO)p_objResultArr[i]).m_intIFALLERGIC_INT =
                            Convert.ToInt16(dtbResult.Rows[i]["IFALLERGIC_INT"].ToString());
                    ((jalmeDor.Base.ValueObject.clsPatientVO)p_objResultArr[i]).m_strALLERGICDESC_VCHR =
                        dtbResult.Rows[i]["ALLERGICDESC_VCHR"].ToString();
                    if (dtbResult.Rows[i]["PAYTYPEID_CHR"] != Convert.DBNull)
                    {
                        p_objResultArr[i].m_strPAYTYPEID_CHR = dtbResult.Rows[i]["PAYTYPEID_CHR"].ToString().Trim();
                    }
                    if (dtbResult.Rows[i]["DIFFICULTY_VCHR"] != Convert.DBNull)
                    {
                        ((jalmeDor.Base.ValueObject.clsPatientVO)p_objResultArr[i]).m_strDIFFICULTY_VCHR = dtbResult.Rows[i]["DIFFICULTY_VCHR"].ToString().Trim();
                    }
                    if (dtbResult.Rows[i]["INSURANCEID_VCHR"] != Convert.DBNull)
                    {
                        p_objResultArr[i].m_strINSURANCEID_VCHR = dtbResult.Rows[i]["INSURANCEID_VCHR"].ToString().Trim();
                    }
                    if (dtbResult.Rows[i]["DISTRICT_VCHR"] != Convert.DBNull)
                    {
                        p_objResultArr[i].m_strDistrict = dtbResult.Rows[i]["DISTRICT_VCHR"].ToString().Trim();
                    }
                    if (dtbResult.Rows[i]["MODIFYMAN_VCHR"] != Convert.DBNull)
                    {
                        p_objResultArr[i].m_strModifyman_vchr = dtbResult.Rows[i]["MODIFYMAN_VCHR"].ToString().Trim();
                    }
                    // MODIFYTIME_DAT and REGISTERTIME_DAT are copied with plain ToString, not the
                    // fixed format used above, so their text follows the current culture's date
                    // format.
                    if (dtbResult.Rows[i]["MODIFYTIME_DAT"] != Convert.DBNull)
                    {
                        p_objResultArr[i].m_strModifytime_dat = dtbResult.Rows[i]["MODIFYTIME_DAT"].ToString().Trim();
                    }
                    if (dtbResult.Rows[i]["REGISTERMAN_VCHR"] != Convert.DBNull)
                    {
                        p_objResultArr[i].m_strRegisterman_vchr = dtbResult.Rows[i]["REGISTERMAN_VCHR"].ToString().Trim();
                    }
                    if (dtbResult.Rows[i]["REGISTERTIME_DAT"] != Convert.DBNull)
                    {
                        p_objResultArr[i].m_strRegistertime_dat = dtbResult.Rows[i]["REGISTERTIME_DAT"].ToString().Trim();
                    }
    
                    // PAYTYPENAME_VCHR goes to strPatType through the clsPatientVO cast; when the
                    // column is absent, the catch leaves strPatType unset.
                    try
                    {
                        if (dtbResult.Rows[i]["PAYTYPENAME_VCHR"] != Convert.DBNull)
                        {
                            ((jalmeDor.Base.ValueObject.clsPatientVO)p_objResultArr[i]).strPatType = dtbResult.Rows[i]["PAYTYPENAME_VCHR"].ToString().Trim();
                        }
                    }
                    catch { }
                }

            }
        }
        #endregion
    }
}
