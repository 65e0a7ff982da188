/*
 * Maintains resident health records: it renames a resident's code and archives a history row,
 * lists patients who have no resident record yet, reads history rows by ID card, computes
 * statistics counts for a date range, filters residents by their two management-level flags, and
 * marks a record as user. Most public methods first call m_lngCheckCallPrivilege with their own
 * class and method name, and return its result when that result is not positive. Every method
 * creates its own clsHRPTableService for database access. A positive long from that service means
 * success, and each method returns the last result it got. Exceptions are caught and logged
 * through clsLogText, so callers get a return value instead of an exception. The code rename
 * relies on m_lngGetInhabitantCode, and only the length of the code it returns is used.
 */
using System;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;

using jalmeDor;
using jalmeDor.CommunitySystemVO;

 /// <summary>
 /// Service的第三层，用于实现具体的功能。
 /// </summary>
 
namespace jalmeDor.CommunityModule_HealthRecordSVC
{
    public partial class clsInhabitantRecordServ:Base.MiddleTier.clsMiddleTierBase
    {
        // 更新市民代码
        [AutoComplete(true)]
        public long m_lngUpdateInhabitantCode(IPrincipal p_objPrincipal,
            CommunitySystemVO.clsInhabitantRecord_VO p_objRecord, out string p_strInhabitantCode)
        {
            // lngRes always holds the result of the latest step. Early returns hand back either
            // the failing step's value or -1 for this method's own validation failures.
            long lngRes = 0; //函数返回结果
            // The out string starts as the requested new code so that the missing-field message
            // below has that code in front of it. Later steps replace it with the generated code,
            // an error message, or the final code.
            p_strInhabitantCode = p_objRecord.m_strINHABITANTCODE_CHR;//记录原CODE

            //判断社区组织根code或市民的原code是否为空，
            if (string.IsNullOrEmpty(p_objRecord.m_strREGIONALISM_VCHR) || string.IsNullOrEmpty(p_objRecord.m_strOldINHABITANTCODE_CHR))
            {
                // -1 marks a validation failure here and in the duplicate and length checks below.
                // The privilege and database calls return their own non-positive values instead.
                lngRes = -1;
                //表示社区字段没有选择
                p_strInhabitantCode = p_strInhabitantCode + "请选选择社区";
                return lngRes;
            }
            // The field check runs before the privilege check, so a request with no region gets -1
            // even from a caller without rights.
            try
            {
                //当前用户权限问题
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngUpdateInhabitantCode");
                //验证权限
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                //得到编码
                lngRes = m_lngGetInhabitantCode(p_objPrincipal, p_objRecord.m_strREGIONALISM_VCHR, out p_strInhabitantCode);
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // Renames every row that holds the old code, with no status filter. The duplicate
                // check below looks only at rows with status_int = 1.
                string strSQL = " Update t_cs_inhabitantrecord_new set inhabitantcode_chr  = ? where inhabitantcode_chr = ? ";
                jalmeDor.Base.HRPService.clsHRPTableService objHRPServ = new Base.HRPService.clsHRPTableService();
                System.Data.IDataParameter[] objParam = null;
                long lngInfo = 0;
                //判断新code是否已经存在数据库
                string strSearchSQL = "select inhabitantcode_chr from t_cs_inhabitantrecord_new where status_int = 1 and inhabitantcode_chr = ?";
                objHRPServ.CreateDatabaseParameter(1, out objParam);
                objParam[0].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                System.Data.DataTable objResultTable = null;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSearchSQL, out objResultTable, objParam);
                //数据不为空，存在code
                if (lngRes > 0 && objResultTable != null && objResultTable.Rows.Count > 0)
                {
                    //表示新code市民档案已经新建无法创建
                    p_strInhabitantCode = p_objRecord.m_strINHABITANTCODE_CHR;
                    p_strInhabitantCode = p_strInhabitantCode + "数据库已经存在！";
                    lngRes = -1;
                    return lngRes;
                }
                //判断新的code是否合法
                bool bolInfo = true;
                try
                {
                    // The requested code must have the same trimmed length as the generated one;
                    // the characters are not compared. For example, a 12-character generated code
                    // accepts any 12-character request and rejects 11 or 13 characters.
                    if (p_strInhabitantCode.Trim().Length == p_objRecord.m_strINHABITANTCODE_CHR.Trim().Length)
                    {
                        bolInfo = true;
                    }
                    else
                    {
                        bolInfo = false;
                    }
                }
                catch (System.Exception)
                {
                    bolInfo = false;
                }
                if (!bolInfo)
                {
                    //表示code 不符合要求
                    p_strInhabitantCode = p_objRecord.m_strINHABITANTCODE_CHR;
                    p_strInhabitantCode = p_strInhabitantCode + "格式不正确！";
                    lngRes = -1;
                    return lngRes;
                }

                //更新市民代码
                objParam = null;
                objHRPServ.CreateDatabaseParameter(2, out objParam);
                objParam[0].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                objParam[1].Value = p_objRecord.m_strOldINHABITANTCODE_CHR;
                // lngInfo receives the affected row count but is never checked, so an old code
                // that matches no row still counts as success.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out lngInfo, objParam);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // From here on the out string holds the new code, which is also written as the
                // first history column.
                p_strInhabitantCode = p_objRecord.m_strINHABITANTCODE_CHR;

                //写入历史记录
                strSQL = "insert into t_cs_inhabitantrecord_history "
                       + "(inhabitantcode_chr, name_vchr, sex_vchr, birth_dat, nationality_vchr, race_vchr, "
                       + " idcard_chr, enableddate_dat, disableddate_dat, issueorgan_vchr, fathername_vchr, "
                       + " fathercode_vchr, mothername_vchr, mothercode_vchr, employer_vchr, workdate_dat, "
                       + " phonenumber_vchr, contactpersonname_vchr, contactpersonphone_vchr, bloodtype_chr, "
                       + " rhfeminine_vchr, culture_vchr, occupation_vchr, married_chr, nativeplace_vchr, "
                       + " censustype_vchr, membertype_vchr, residenttype_vchr, bidecase_vchr, addressprovince_vchr, "
                       + " addresscity_vchr, addresscounty_vchr, addressvillage_vchr, addresshamlet_vchr, "
                       + " addressdoorplate_vchr, registaddress_vchr, paytype_vchr, geneticdiseasehistory_vchr, "
                       + " deformitycase_vchr, email_vchr, homepc_chr, archivesstatus_int, deathdate_dat, pingzhong_int, "
                       + " complete_int, completedate_dat,createunit_vchr, createdoctorid_chr, createdate_dat,residentcard_vchr,homephone_vchr,doorplatenum_vchr,"
                       + " manageleave1_vchr,manageleave1_date,manageleave2_vchr,manageleave2_date,homeservecheck_vchr,homeservecheck_date,remarks) "
                       + " values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?," //20
                       + "?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?," //40
                       + "?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)"; //59
                objParam = null;
                // Indexes 0 to 58 follow the INSERT column order exactly. A shifted index quietly
                // stores a value in the neighbouring column.
                objHRPServ.CreateDatabaseParameter(59, out objParam);
                objParam[0].Value = p_strInhabitantCode;
                objParam[1].Value = p_objRecord.m_strINHABITANTNAME_VCHR;
                objParam[2].Value = p_objRecord.m_strSEX_VCHR;
                // Date columns get DbType.DateTime before their value is set. The other parameters
                // leave the type to the provider.
                objParam[3].DbType = System.Data.DbType.DateTime;
                objParam[3].Value = p_objRecord.m_dtmBIRTHDATE_DAT;
                objParam[4].Value = p_objRecord.m_strNATIONALITY_VCHR;
                // Several VO fields feed columns with different names: race from NATION, employer
                // from WORKPLACE, occupation from CAREER, married from MARRIAGE, paytype from
                // FEETYPE, homepc from POSTALCODE, archivesstatus from DEATH_INT and completedate
                // from RECORDDATE.
                objParam[5].Value = p_objRecord.m_strNATION_VCHR;
                objParam[6].Value = p_objRecord.m_strIDCARD_VCHR;
                objParam[7].DbType = System.Data.DbType.DateTime;
                objParam[7].Value = p_objRecord.m_dtmENABLEDDATE_DAT;
                objParam[8].DbType = System.Data.DbType.DateTime;
                objParam[8].Value = p_objRecord.m_dtmDISABLEDDATE_DAT;
                objParam[9].Value = p_objRecord.m_strISSUEORGAN_VCHR;
                objParam[10].Value = p_objRecord.m_strFATHERNAME_VCHR;
                objParam[11].Value = p_objRecord.m_strFATHERCODE_VCHR;
                objParam[12].Value = p_objRecord.m_strMOTHERNAME_VCHR;
                objParam[13].Value = p_objRecord.m_strMOTHERCODE_VCHR;
                objParam[14].Value = p_objRecord.m_strWORKPLACE_VCHR;
                objParam[15].DbType = System.Data.DbType.DateTime;
                objParam[15].Value = p_objRecord.m_dtmWORKDATE_DAT;
                objParam[16].Value = p_objRecord.m_strPHONENUMBER_VCHR;
                objParam[17].Value = p_objRecord.m_strLINKMANNAME_VCHR;
                objParam[18].Value = p_objRecord.m_strLINKMANPHONENUMBER_VCHR;
                objParam[19].Value = p_objRecord.m_strBLOODTYPE_VCHR;
                objParam[20].Value = p_objRecord.m_strRHFEMININE_VCHR;
                objParam[21].Value = p_objRecord.m_strCULTURE_VCHR;
                objParam[22].Value = p_objRecord.m_strCAREER_VCHR;
                objParam[23].Value = p_objRecord.m_strMARRIAGE_VCHR;
                objParam[24].Value = p_objRecord.m_strNATIVE_VCHR;
                objParam[25].Value = p_objRecord.m_strCENSUSTYPE_VCHR;
                objParam[26].Value = p_objRecord.m_strMEMBERTYPE_VCHR;
                objParam[27].Value = p_objRecord.m_strRESIDENTTYPE_VCHR;
                objParam[28].Value = p_objRecord.m_strBIDECASE_VCHR;
                objParam[29].Value = p_objRecord.m_strADDRESSPROVINCE_VCHR;
                objParam[30].Value = p_objRecord.m_strADDRESSCITY_VCHR;
                objParam[31].Value = p_objRecord.m_strADDRESSCOUNTY_VCHR;
                objParam[32].Value = p_objRecord.m_strADDRESSVILLAGE_VCHR;
                objParam[33].Value = p_objRecord.m_strADDRESSHAMLET_VCHR;
                objParam[34].Value = p_objRecord.m_strADDRESSDOORPLATE_VCHR;
                objParam[35].Value = p_objRecord.m_strREGISTADDRESS_VCHR;
                objParam[36].Value = p_objRecord.m_strFEETYPE_VCHR;
                objParam[37].Value = p_objRecord.m_strGENETICDISEASEHISTORY_VCHR;
                objParam[38].Value = p_objRecord.m_strDEFORMITYCASE_VCHR;
                objParam[39].Value = p_objRecord.m_strEMAILADDRESS_VCHR;
                objParam[40].Value = p_objRecord.m_strPOSTALCODE_VCHR;
                objParam[41].Value = p_objRecord.m_intDEATH_INT;
                objParam[42].DbType = System.Data.DbType.DateTime;
                objParam[42].Value = p_objRecord.m_dtmDEATHDATE_DAT;
                objParam[43].Value = p_objRecord.m_intPINGZHONG_INT;
                objParam[44].Value = p_objRecord.m_intComplete;
                objParam[45].DbType = System.Data.DbType.DateTime;
                objParam[45].Value = p_objRecord.m_dtmRECORDDATE_DAT;
                objParam[46].Value = p_objRecord.m_strCREATEUNIT_VCHR;
                objParam[47].Value = p_objRecord.m_strCREATEDOCTORID_CHR;
                objParam[48].DbType = System.Data.DbType.DateTime;
                objParam[48].Value = p_objRecord.m_dtmCREATEDATE_DAT;
                objParam[49].Value = p_objRecord.m_strRESIDENTCARD_VCHR;
                objParam[50].Value = p_objRecord.m_strHOMEPHONE_VCHR;
                objParam[51].Value = p_objRecord.m_strDoorPlateNum_vchr;
                objParam[52].Value = p_objRecord.m_strManageLeave1_VCHR;
                // The management-level date columns take the VO values as they are, without the
                // DateTime type set on the date parameters above.
                objParam[53].Value = p_objRecord.m_strManageLeave1_Date;
                objParam[54].Value = p_objRecord.m_strManageLeave2_VCHR;
                objParam[55].Value = p_objRecord.m_strManageLeave2_Date;
                objParam[56].Value = p_objRecord.m_strHomeServeCheck_VCHR;
                objParam[57].Value = p_objRecord.m_strHomeServeCheck_Date;
                objParam[58].Value = p_objRecord.m_strRemarks;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out lngInfo, objParam);
                if (lngRes <= 0)
                {
                    // The code update has already run by this point. On this failure the out
                    // string carries only a short message, not the code.
                    p_strInhabitantCode = "格式有误";
                    return lngRes;
                }

                // On full success the out string is the new code once more.
                p_strInhabitantCode = p_objRecord.m_strINHABITANTCODE_CHR;

                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (System.Exception e)
            {
                // The exception is logged and swallowed. The method then returns whatever lngRes
                // held when the throw happened, which can be a positive value from an earlier
                // step.
                jalmeDor.Pub.Utility.clsLogText objLogger = new Pub.Utility.clsLogText();
                objLogger.LogError(e);
                objLogger = null;
            }

            return lngRes;
        }

        //
        //根据一些条件查询主要信息--为了修改市民信息
        [AutoComplete(true)]
        public long m_lngGetNoCreateFileMainInfoByLastName(IPrincipal p_objPrincipal, string p_strLastName, string p_strHomeAddress,bool isShowInfer ,out DataTable p_dtNoCreateFileMainInfo)
        {
            // The out table stays null unless the query succeeds.
            p_dtNoCreateFileMainInfo = null;
            jalmeDor.Base.HRPService.clsHRPTableService objHRPServ = new Base.HRPService.clsHRPTableService();
            System.Data.IDataParameter[] objParam = null;
            long lngRes = 0;

            try
            {
                //当前用户权限问题
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngGetNoCreateFileMainInfoByLastName");
                //验证权限
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // A patient is returned only if no resident record references their patient id and
                // isshow is 0. The nested translate shows null or '0' in infer as 否 (no) and '1'
                // as 是 (yes). Pressure and sugar come from the patient's outpatient case row with
                // the latest modifydate, or are null when there is none.
                string strGetPatientInfoSQL = "select t.patientid_chr,t.lastname_vchr,t.nationality_vchr,t.race_vchr," +
                                "t.idcard_chr,t.sex_chr,t.birth_dat," +
                                "t.homephone_vchr,t.homeaddress_vchr, translate(translate(nvl(t.infer,'0'),'0','否'),'1','是') as infer_int," +
                                "(select p.pressure_chr from t_opr_outpatientcasehis p where p.patientid_chr = t.patientid_chr and p.modifydate_dat = (select max(o.modifydate_dat) from t_opr_outpatientcasehis o where o.patientid_chr = t.patientid_chr))" +
                                "as pressure_chr," +
                                "(select p.suger_chr from t_opr_outpatientcasehis p where p.patientid_chr = t.patientid_chr and p.modifydate_dat = (select max(o.modifydate_dat) from t_opr_outpatientcasehis o where o.patientid_chr = t.patientid_chr))" +
                                "as suger_chr " +
                                "from t_bse_patient t " +
                                "where (select count(1) as num from t_cs_inhabitantrecord_new A where A.patientid_chr = t.patientid_chr) = 0 " +
                                "and t.lastname_vchr like ? " +
                                "and t.homeaddress_vchr like ? " +
                                "and t.isshow = 0"  //是否为“家庭成员"
                                ;
                // This condition is appended with AND after the isshow test, so it only narrows
                // the result.
                if (isShowInfer)
                {
                    strGetPatientInfoSQL += " and t.infer = 1";
                }

                objHRPServ.CreateDatabaseParameter(2, out objParam);
                // Both inputs are wrapped for substring matching: "Li" becomes "%Li%". An empty or
                // null input becomes "%%", which matches every non-null value. The name is bound
                // first and the address second, matching the placeholder order.
                objParam[0].Value = "%" + p_strLastName + "%";
                objParam[1].Value = "%" + p_strHomeAddress + "%";
                System.Data.DataTable objUpdate = null;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strGetPatientInfoSQL, out objUpdate, objParam);
                // A failed query leaves the out table null. A successful query with no rows still
                // passes back an empty table.
                if (lngRes > 0 && objUpdate != null)
                {
                    p_dtNoCreateFileMainInfo = objUpdate;
                }
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (System.Exception e)
            {
                jalmeDor.Pub.Utility.clsLogText objLogger = new Pub.Utility.clsLogText();
                objLogger.LogError(e);
            }
            finally
            {
                // This assignment clears only the method's local copy; the caller's string is
                // unchanged.
                p_strLastName = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Loads every history row for one ID card and copies eight of its columns into history VO
        /// objects.
        /// </summary>
        [AutoComplete(true)]
        public long m_lngGetInhabitantHistoryRecordArr(IPrincipal p_objPrincipal,
           string p_strIDCARD, out  clsInhabitantHistoryRecord_VO[] p_objRecordHistoryArr)
        {
            p_objRecordHistoryArr = null;
            long lngRes = 0;//函数返回结果
            try
            {
                //当前用户权限问题
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngGetInhabitantHistoryRecordArr");
                //验证权限
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                string strGetInhabitantSQL = "select t.name_vchr,t.sex_vchr,t.occupation_vchr,"  //职业
                                        + "t.employer_vchr,t.culture_vchr,t.married_chr,t.registaddress_vchr,t.geneticdiseasehistory_vchr"  //遗传病史
                                        + " from t_cs_inhabitantrecord_history t where t.idcard_chr=?"
                                        ;
                jalmeDor.Base.HRPService.clsHRPTableService objHRPServ = new Base.HRPService.clsHRPTableService();
                System.Data.DataTable objUpdate = null;
                System.Data.IDataParameter[] objParam = null;
                // An empty card number skips the query, which leaves lngRes at the privilege
                // check's positive value and the array null. A null card number passes this test
                // and throws at ToString, and the catch below logs it.
                if (p_strIDCARD != "")
                {
                    objHRPServ.CreateDatabaseParameter(1, out objParam);
                    objParam[0].Value = p_strIDCARD.ToString();

                    lngRes = objHRPServ.lngGetDataTableWithParameters(strGetInhabitantSQL, out objUpdate, objParam);
                }

                // The service is disposed before mapping, because the DataTable is already filled
                // and no longer needs it.
                objHRPServ.Dispose();
                objHRPServ = null;

                // The array is created only after a successful query that returned rows. Zero rows
                // leave it null, not empty.
                if (lngRes > 0 && objUpdate != null && objUpdate.Rows.Count > 0)
                {
                    //实例化记录档案VO对象
                    p_objRecordHistoryArr = new clsInhabitantHistoryRecord_VO[objUpdate.Rows.Count];
                    System.Data.DataRow row = null;
                    for (int i = 0; i < objUpdate.Rows.Count; i++)
                    {
                        row = objUpdate.Rows[i];
                        p_objRecordHistoryArr[i] = new clsInhabitantHistoryRecord_VO();
                        // DataRow lookup by name falls back to a case-insensitive match, so these
                        // upper-case names resolve whatever case the provider reports. ToString
                        // turns DBNull into an empty string before Trim.
                        p_objRecordHistoryArr[i].m_strName = row["NAME_VCHR"].ToString().Trim();
                        p_objRecordHistoryArr[i].m_strSex = row["SEX_VCHR"].ToString().Trim();

                        p_objRecordHistoryArr[i].m_strMarried = row["MARRIED_CHR"].ToString().Trim();
                        p_objRecordHistoryArr[i].m_strCulture = row["CULTURE_VCHR"].ToString().Trim();

                        p_objRecordHistoryArr[i].m_strEmployer = row["EMPLOYER_VCHR"].ToString().Trim();
                        p_objRecordHistoryArr[i].m_strOccupation = row["OCCUPATION_VCHR"].ToString().Trim();

                        p_objRecordHistoryArr[i].m_strRegistaddress = row["REGISTADDRESS_VCHR"].ToString().Trim();
                        p_objRecordHistoryArr[i].m_strGeneticdiseasehistory = row["GENETICDISEASEHISTORY_VCHR"].ToString().Trim();
                    }
                }
            }
            catch (System.Exception e)
            {
                jalmeDor.Pub.Utility.clsLogText objLogger = new Pub.Utility.clsLogText();
                objLogger.LogError(e);
            }
            finally
            {
                p_strIDCARD = null;
            }

            return lngRes;
        }
        //获取档案统计数据
        public void m_lngGetRecodeCntInfo(IPrincipal p_objPrincipal, DateTime dtStartTime, DateTime dtEndTime
          , ref int m_intRecordTotal, ref int m_intYJZKRecord, ref int m_intEJZKRecord, ref decimal m_decimalLYL,

          ref int m_intGXYRecord, ref int m_intGXYVisitCnt, ref int m_intGXYTJCnt,

          ref int m_intTNBRecord, ref int m_intTNBVisitCnt, ref int m_intTNBTJCnt,

          ref int m_intLRRecord, ref int m_intLRTJCnt)
        {
            // The method returns nothing, checks no privilege and has no AutoComplete attribute.
            // All results leave through the ref parameters.
            long lngRes = 0;
            // Every output is zeroed first. A count whose query fails, returns nothing, or is
            // never reached because of an exception stays 0.
            m_intRecordTotal = 0;
            m_intYJZKRecord = 0;
            m_intEJZKRecord = 0;
            m_decimalLYL = 0;

            m_intGXYRecord = 0;
            m_intGXYVisitCnt = 0;
            m_intGXYTJCnt = 0;

            m_intTNBRecord = 0;
            m_intTNBVisitCnt = 0;
            m_intTNBTJCnt = 0;

            m_intLRRecord = 0;
            m_intLRTJCnt = 0;
            try
            {
                jalmeDor.Base.HRPService.clsHRPTableService objHRPServ = new Base.HRPService.clsHRPTableService();
                System.Data.DataTable objMedicineDemandRecordTable = null;
                System.Data.IDataParameter[] objParam = null;
                string strSQL = "";
                // The total counts the whole table, not just the date range, and it is the
                // denominator of the ratio below.
                strSQL = " select count(*) from t_cs_inhabitantrecord_new ";
                lngRes = objHRPServ.lngGetDataTableWithoutParameters(strSQL, out objMedicineDemandRecordTable);
                if (lngRes > 0 && objMedicineDemandRecordTable != null && objMedicineDemandRecordTable.Rows.Count > 0)
                {
                    // count(*) comes back as a single cell, which Convert.ToInt32 turns into the
                    // total.
                    m_intRecordTotal = Convert.ToInt32(objMedicineDemandRecordTable.Rows[0][0]);
                }

                objMedicineDemandRecordTable = null;
                // The date bounds are embedded as timestamp literals, and BETWEEN includes both
                // ends. DISTINCT makes a resident with several qualifying history rows count once,
                // so the result is the number of returned rows, not a count(*) value.
                strSQL = " select distinct t.inhabitantcode_chr  from t_cs_inhabitantrecord_history t where  t.manageleave1_vchr =1 and t.manageleave1_date    between timestamp '"
                 + dtStartTime.ToString("yyyy-MM-dd HH:mm:ss") + "' and timestamp '" + dtEndTime.ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                lngRes = objHRPServ.lngGetDataTableWithoutParameters(strSQL, out objMedicineDemandRecordTable);
                if (lngRes > 0 && objMedicineDemandRecordTable != null && objMedicineDemandRecordTable.Rows.Count >= 0)
                {
                    m_intYJZKRecord = Convert.ToInt32(objMedicineDemandRecordTable.Rows.Count);
                }

                objMedicineDemandRecordTable = null;
                strSQL = " select distinct t.inhabitantcode_chr  from t_cs_inhabitantrecord_history t where  t.manageleave2_vchr =1 and t.manageleave2_date    between timestamp '"
                + dtStartTime.ToString("yyyy-MM-dd HH:mm:ss") + "' and timestamp '" + dtEndTime.ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                lngRes = objHRPServ.lngGetDataTableWithoutParameters(strSQL, out objMedicineDemandRecordTable);
                if (lngRes > 0 && objMedicineDemandRecordTable != null && objMedicineDemandRecordTable.Rows.Count >= 0)
                {
                    m_intEJZKRecord = Convert.ToInt32(objMedicineDemandRecordTable.Rows.Count);

                }

                objMedicineDemandRecordTable = null;
                // Distinct residents created in the range are divided by the total record count.
                // For example, 30 distinct ids against 120 records gives 0.25. A zero total gives
                // 0 instead of a division by zero.
                strSQL = " select distinct  t_cs_inhabituser.inhabitantid  from t_cs_inhabituser where t_cs_inhabituser.createdate   between timestamp '"
                + dtStartTime.ToString("yyyy-MM-dd HH:mm:ss") + "' and timestamp '" + dtEndTime.ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                lngRes = objHRPServ.lngGetDataTableWithoutParameters(strSQL, out objMedicineDemandRecordTable);
                if (lngRes > 0 && objMedicineDemandRecordTable != null && objMedicineDemandRecordTable.Rows.Count >= 0)
                {
                    int m_intlyl = Convert.ToInt32(objMedicineDemandRecordTable.Rows.Count);//粮医率所需
                    if (m_intRecordTotal != 0)
                    {
                        m_decimalLYL = (decimal)m_intlyl / (decimal)m_intRecordTotal;
                    }
                    else
                    {
                        m_decimalLYL = 0;
                    }
                }



                objMedicineDemandRecordTable = null;//高血压
                // Counts records whose code has any member medical row with a disease name
                // starting with the hypertension term, regardless of date. The IN subquery counts
                // each record once, however many rows match.
                strSQL = " select count(*) from t_cs_inhabitantrecord_new t where t.inhabitantcode_chr in\r\n" +
                    "                    (select inhabitantcode_chr from t_cs_membermedical where diseasename_vchr like  '高血压%' ) ";
                lngRes = objHRPServ.lngGetDataTableWithoutParameters(strSQL, out objMedicineDemandRecordTable);
                if (lngRes > 0 && objMedicineDemandRecordTable != null && objMedicineDemandRecordTable.Rows.Count > 0)
                {
                    m_intGXYRecord = Convert.ToInt32(objMedicineDemandRecordTable.Rows[0][0]);
                }
                //2.调整高血压的已管理数：按创建时间段统计。
                //存在随访记录的，才算入管理中
                objMedicineDemandRecordTable = null;
                // The follow-up form is found by name prefix. If several forms match, the first
                // returned row is used. If none match, the follow-up count stays 0.
                strSQL = " select form_id from customform where form_name like '高血压患者随访服务记录表%' ";
                lngRes = objHRPServ.lngGetDataTableWithoutParameters(strSQL, out objMedicineDemandRecordTable);
                if (lngRes > 0 && objMedicineDemandRecordTable != null && objMedicineDemandRecordTable.Rows.Count > 0)
                {
                    string strID = objMedicineDemandRecordTable.Rows[0][0].ToString();
                    // Counts records whose patient id has data for that form created in the range.
                    // The form id is bound as the only parameter, while the dates are literals.
                    strSQL = " select count(*) from t_cs_inhabitantrecord_new t where t.patientid_chr in \r\n                 (select customform_data.patientid from customform_data where customform_data.form_id =?  \r\n                     and customform_data.createdate between timestamp '" + dtStartTime.ToString("yyyy-MM-dd HH:mm:ss") +
                   "' and timestamp '" + dtEndTime.ToString("yyyy-MM-dd HH:mm:ss") + "' )";
                    objHRPServ.CreateDatabaseParameter(1, out objParam);
                    objParam[0].Value = strID;
                    objMedicineDemandRecordTable = null;
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, out objMedicineDemandRecordTable, objParam);
                    if (lngRes > 0 && objMedicineDemandRecordTable != null && objMedicineDemandRecordTable.Rows.Count > 0)
                    {
                        m_intGXYVisitCnt = Convert.ToInt32(objMedicineDemandRecordTable.Rows[0][0]);
                    }
                }

                //3.调整高血压的体检统计：按体检时间段统计。
                objMedicineDemandRecordTable = null;//高血压体检
                // Counts hypertension records that also have a checkup dated in the range; both IN
                // conditions must hold.
                strSQL = " select count(*) from t_cs_inhabitantrecord_new t where t.inhabitantcode_chr in " +
                    " (select inhabitantcode_chr from t_cs_checkuprecord where  t_cs_checkuprecord.checkupdate_dat between timestamp '" + dtStartTime.ToString("yyyy-MM-dd HH:mm:ss") +
                    "' and timestamp '" + dtEndTime.ToString("yyyy-MM-dd HH:mm:ss") + "' ) " +
                    " and t.inhabitantcode_chr in (select inhabitantcode_chr from t_cs_membermedical where diseasename_vchr like  '高血压%' ) ";
                lngRes = objHRPServ.lngGetDataTableWithoutParameters(strSQL, out objMedicineDemandRecordTable);
                if (lngRes > 0 && objMedicineDemandRecordTable != null && objMedicineDemandRecordTable.Rows.Count > 0)
                {
                    m_intGXYTJCnt = Convert.ToInt32(objMedicineDemandRecordTable.Rows[0][0]);
                }

                objMedicineDemandRecordTable = null;//糖尿病
                // The diabetes steps mirror the hypertension ones, using the diabetes disease
                // prefix and the type 2 diabetes follow-up form.
                strSQL = " select count(*) from t_cs_inhabitantrecord_new t where t.inhabitantcode_chr in\r\n" +
                    "                    (select inhabitantcode_chr from t_cs_membermedical where diseasename_vchr like  '糖尿病%' ) ";
                lngRes = objHRPServ.lngGetDataTableWithoutParameters(strSQL, out objMedicineDemandRecordTable);
                if (lngRes > 0 && objMedicineDemandRecordTable != null && objMedicineDemandRecordTable.Rows.Count > 0)
                {
                    m_intTNBRecord = Convert.ToInt32(objMedicineDemandRecordTable.Rows[0][0]);
                }
                //2.调整糖尿病的已管理数：按创建时间段统计。
                //存在随访记录的，才算入管理中
                objMedicineDemandRecordTable = null;
                strSQL = " select form_id from customform where form_name like '2型糖尿病患者随访服务记录表%' ";
                lngRes = objHRPServ.lngGetDataTableWithoutParameters(strSQL, out objMedicineDemandRecordTable);
                if (lngRes > 0 && objMedicineDemandRecordTable != null && objMedicineDemandRecordTable.Rows.Count > 0)
                {
                    // The id is read as a string and bound as the parameter of the count query.
                    string strID = objMedicineDemandRecordTable.Rows[0][0].ToString();
                    strSQL = " select count(*) from t_cs_inhabitantrecord_new t where t.patientid_chr in \r\n                 (select customform_data.patientid from customform_data where customform_data.form_id =? \r\n                  and customform_data.createdate between timestamp '" + dtStartTime.ToString("yyyy-MM-dd HH:mm:ss") +
                   "' and timestamp '" + dtEndTime.ToString("yyyy-MM-dd HH:mm:ss") + "' )";
                    objParam = null;
                    objHRPServ.CreateDatabaseParameter(1, out objParam);
                    objParam[0].Value = strID;
                    objMedicineDemandRecordTable = null;
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, out objMedicineDemandRecordTable, objParam);
                    if (lngRes > 0 && objMedicineDemandRecordTable != null && objMedicineDemandRecordTable.Rows.Count > 0)
                    {
                        m_intTNBVisitCnt = Convert.ToInt32(objMedicineDemandRecordTable.Rows[0][0]);
                    }
                }
                //3.调整糖尿病的体检统计：按体检时间段统计。
                objMedicineDemandRecordTable = null;//糖尿病体检
                // Counts diabetes records that also have a checkup dated in the range, as for
                // hypertension above.
                strSQL = " select count(*) from t_cs_inhabitantrecord_new t where t.inhabitantcode_chr in " +
                   " (select inhabitantcode_chr from t_cs_checkuprecord where  t_cs_checkuprecord.checkupdate_dat between timestamp '" + dtStartTime.ToString("yyyy-MM-dd HH:mm:ss") +
                   "' and timestamp '" + dtEndTime.ToString("yyyy-MM-dd HH:mm:ss") + "' ) " +
                   " and t.inhabitantcode_chr in (select inhabitantcode_chr from t_cs_membermedical where diseasename_vchr like  '糖尿病%' ) ";
                lngRes = objHRPServ.lngGetDataTableWithoutParameters(strSQL, out objMedicineDemandRecordTable);
                if (lngRes > 0 && objMedicineDemandRecordTable != null && objMedicineDemandRecordTable.Rows.Count > 0)
                {
                    m_intTNBTJCnt = Convert.ToInt32(objMedicineDemandRecordTable.Rows[0][0]);
                }


                objMedicineDemandRecordTable = null;//65老人 
                // The left join keeps records with no matching patient, and their birth date comes
                // back as DBNull. This age count covers all records and ignores the date range.
                strSQL = " select b.birth_dat from t_cs_inhabitantrecord_new a left join  t_bse_patient b " +
                    "               on a.patientid_chr =b.patientid_chr   ";
                lngRes = objHRPServ.lngGetDataTableWithoutParameters(strSQL, out objMedicineDemandRecordTable);

                // bolInfo is shared by both age loops and reset for each row.
                bool bolInfo = false;
                if (lngRes > 0 && objMedicineDemandRecordTable != null && objMedicineDemandRecordTable.Rows.Count > 0)
                {
                    //判断老人，并计算有多少65以上的老人
                    int intInfo = 0;
                    for (int IntI = 0; IntI < objMedicineDemandRecordTable.Rows.Count; IntI++)
                    {
                        bolInfo = false;
                        //系统当前年份 - 老人的生日 > 65连续65岁检查
                        try
                        {
                            // The DataRow indexer returns DBNull rather than null for a missing
                            // value. DBNull.ToString() is empty, so such rows are skipped and not
                            // counted.
                            if (objMedicineDemandRecordTable.Rows[IntI][0] != null && !string.IsNullOrEmpty(objMedicineDemandRecordTable.Rows[IntI][0].ToString()))
                            {
                                // Age is only the difference between calendar years. Someone born
                                // in year Y counts from the start of year Y+65, before the actual
                                // birthday. Math.Abs makes the sign of the difference irrelevant.
                                if (Math.Abs(DateTime.Now.Year - (Convert.ToDateTime(objMedicineDemandRecordTable.Rows[IntI][0])).Year) >= 65)
                                {
                                    bolInfo = true;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // A value that cannot be converted to DateTime counts as not elderly
                            // instead of stopping the whole count.
                            bolInfo = false;
                        }

                        if (bolInfo)
                        {
                            intInfo += 1;
                        }
                    }
                    m_intLRRecord = intInfo;


                }

                objMedicineDemandRecordTable = null;//65老人 体检数
                // Same age test, limited to records that have a checkup dated in the range. A
                // record with several checkups appears once, because the filter is an IN subquery.
                strSQL = " select b.birth_dat from t_cs_inhabitantrecord_new a left join  t_bse_patient b " +
                    "               on a.patientid_chr =b.patientid_chr  where a.inhabitantcode_chr in " +
                    " (select t_cs_checkuprecord.inhabitantcode_chr from t_cs_checkuprecord " +
                    " where  t_cs_checkuprecord.checkupdate_dat between timestamp '" + dtStartTime.ToString("yyyy-MM-dd HH:mm:ss") +
                    "' and timestamp '" + dtEndTime.ToString("yyyy-MM-dd HH:mm:ss") + "' )  ";
                lngRes = objHRPServ.lngGetDataTableWithoutParameters(strSQL, out objMedicineDemandRecordTable);
                if (lngRes > 0 && objMedicineDemandRecordTable != null && objMedicineDemandRecordTable.Rows.Count > 0)
                {
                    //判断老人，并计算有多少65以上的老人
                    int intInfo = 0;
                    for (int IntI = 0; IntI < objMedicineDemandRecordTable.Rows.Count; IntI++)
                    {
                        bolInfo = false;
                        //系统当前年份 - 老人的生日 > 65连续65岁检查
                        try
                        {
                            if (objMedicineDemandRecordTable.Rows[IntI][0] != null && !string.IsNullOrEmpty(objMedicineDemandRecordTable.Rows[IntI][0].ToString()))
                            {
                                // The operands are in the opposite order from the first loop;
                                // Math.Abs gives the same result either way.
                                if (Math.Abs((Convert.ToDateTime(objMedicineDemandRecordTable.Rows[IntI][0])).Year - DateTime.Now.Year) >= 65)
                                {
                                    bolInfo = true;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            bolInfo = false;
                        }

                        if (bolInfo)
                        {
                            intInfo += 1;
                        }
                    }
                    m_intLRTJCnt = intInfo;


                }
            }

            catch (System.Exception e)
            {
                // Counts computed before the exception keep their values and later ones stay 0.
                // The caller is not told which is which.
                jalmeDor.Pub.Utility.clsLogText objLogger = new Pub.Utility.clsLogText();
                objLogger.LogError(e);
                objLogger = null;
            }



        }

        //查询anflag0=>1 or anflag1 = 1的市民
        [AutoComplete(true)]
        public long m_lngGetInhabitangByStatus(IPrincipal p_objPrincipal, string p_strInhabitantCode, string p_strLastName, int m_strStatus, out DataTable p_dtStatusMainInfo)
        {
            // The out table stays null unless the query succeeds.
            p_dtStatusMainInfo = null;
            jalmeDor.Base.HRPService.clsHRPTableService objHRPServ = new Base.HRPService.clsHRPTableService();
            long lngRes = 0;
            String strSQL;
            try
            {
                //当前用户权限问题
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngGetInhabitangByStatus");
                //验证权限
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                strSQL = "";
                // The inner join limits the result to patients who have a resident record. Each
                // flag shows as 是 (yes) when it is '1' and 否 (no) otherwise. "where 1=1" lets
                // every optional filter be appended starting with "and".
                strSQL = " select t.patientid_chr,t.lastname_vchr,t.nationality_vchr,t.race_vchr,t.idcard_chr,t.sex_chr,t.birth_dat," +
                    " t.homephone_vchr,t.homeaddress_vchr ,case i.manageleave1_vchr when '1' then '是' else '否' end as yjzk," +
                    " case i.manageleave2_vchr when '1' then '是' else '否' end as ejzk,i.inhabitantcode_chr " +
                    " from t_bse_patient t " +
                    " inner join t_cs_inhabitantrecord_new i on t.patientid_chr = i.patientid_chr where 1=1 " +
                    " ";
                // Counts the placeholders as they are appended, so the parameter array created
                // below matches them exactly.
                int intParamCount = 0;
                if (!string.IsNullOrEmpty(p_strLastName))
                {
                    strSQL += "and t.lastname_vchr like ?";
                    intParamCount++;
                }
                if (!string.IsNullOrEmpty(p_strInhabitantCode))
                {
                    // When both filters are present, this placeholder follows the name
                    // placeholder, so parameters below must be filled name first and code second.
                    strSQL += "  and inhabitantcode_chr like ?";
                    intParamCount++;
                }

                // Status 1 keeps residents with the first management flag set, and 2 keeps those
                // with the second. Zero and any other value add no status filter. These conditions
                // use literals, so the parameter count does not change.
                switch (m_strStatus)
                {
                    case 1:
                        strSQL += " and i.manageleave1_vchr ='1' ";
                        break;
                    case 2:
                        strSQL += " and i.manageleave2_vchr ='1' ";
                        break;
                    case 0:
                        break;
                    default:
                        break;
                }
                System.Data.DataTable objResultTable = null;
                // With no text filter the query runs without parameters, so no zero-length
                // parameter array is ever created.
                if (intParamCount > 0)
                {
                    System.Data.IDataParameter[] objParam = null;
                    objHRPServ.CreateDatabaseParameter(intParamCount, out objParam);
                    int intIndex = 0;
                    if (!string.IsNullOrEmpty(p_strLastName))
                    {
                        // intIndex advances only for filters actually added, so a code given
                        // without a name takes index 0. For example, name "Wang" with an empty
                        // code yields one parameter, "%Wang%".
                        objParam[intIndex++].Value = "%" + p_strLastName + "%";
                    }
                    if (!string.IsNullOrEmpty(p_strInhabitantCode))
                    {
                        objParam[intIndex++].Value = "%" + p_strInhabitantCode + "%";
                    }
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, out objResultTable, objParam);
                }
                else
                {
                    lngRes = objHRPServ.lngGetDataTableWithoutParameters(strSQL, out objResultTable);
                }
                // A failed query leaves the out table null.
                if (lngRes > 0 && objResultTable != null)
                {
                    p_dtStatusMainInfo = objResultTable;
                }
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (System.Exception e)
            {
                jalmeDor.Pub.Utility.clsLogText objLogger = new Pub.Utility.clsLogText();
                objLogger.LogError(e);
            }
            finally
            {

                p_strLastName = null;

            }

            return lngRes;

        }
        /// <summary>
        /// Sets isuser to 1 on the record with the given code. No privilege check is made.
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateIsUser(string p_strInhabitantCode)
        {
            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvr = new Base.HRPService.clsHRPTableService();
            System.Data.IDataParameter[] objParas = null;
            long lngRes = 0;
            try
            {
                string updateSQL = "";
                updateSQL = " update t_cs_inhabitantrecord_new set isuser =1 where inhabitantcode_chr = ? ";
                long lngInfo = 0;
                objHRPSvr.CreateDatabaseParameter(1, out  objParas);
                objParas[0].Value = p_strInhabitantCode;

                // Every row with this code is updated. lngInfo is not checked, so a code matching
                // no row still returns the execution result.
                lngRes = objHRPSvr.lngExecuteParameterSQL(updateSQL, out lngInfo, objParas);
                // Only a negative result returns early; zero falls through to disposal and is
                // returned unchanged.
                if (lngRes < 0)
                {
                    return lngRes;
                }
                objHRPSvr.Dispose();
                objHRPSvr = null;
            }
            catch (System.Exception e)
            {
                // The exception is logged and swallowed. The method returns lngRes as the last
                // step left it, which is 0 if the throw came before the update ran.
                jalmeDor.Pub.Utility.clsLogText objLogger = new Pub.Utility.clsLogText();
                objLogger.LogError(e);
            }

            return lngRes;
        }
    }
}
