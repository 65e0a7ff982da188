/*
 * Looks up resident (inhabitant) records for the community health module, one public method per
 * kind of search, and returns them either as clsInhabitantRecord_VO arrays or as raw DataTables.
 * Every method takes the same path: it returns 0 at once on an empty key, checks the caller
 * through m_lngCheckCallPrivilege and stops with that result when it is not positive, builds SQL
 * with positional '?' placeholders, fills a parameter array from clsHRPTableService in the same
 * order, runs the query, and maps rows. Exceptions are logged through clsLogText and not rethrown,
 * so callers learn the outcome only from the returned long and the out values. Under
 * [AutoComplete], a method that returns normally votes to complete its COM+ transaction, and these
 * methods catch their own exceptions.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Pub.Utility; 

namespace jalmeDor.CommunityModule_HealthRecordSVC
{
    /// <summary>
    /// 居民登记中间层类(全数据库)
    /// </summary>
    public partial class clsInhabitantRecordServ : clsMiddleTierBase
    {
        #region 居民登记-八个关键字查找居民记录
        /// <summary>
        /// 通过关键字查找数据表中的记录
        /// </summary>
        /// <param name="p_strName">关键字</param>
        /// <returns>查找所匹配的数据集</returns>
        [AutoComplete]
        public long m_lngGetInhabitantByName(IPrincipal p_objPrincipal, string p_strName, string p_strSex, out clsInhabitantRecord_VO[] p_objRecordArr)
        {
            // Starts as null, so a caller gets null rather than an empty array when the name is
            // empty, the privilege check fails, no rows match or an exception is thrown.
            p_objRecordArr = null;
            long lngRes = 0;
            // An empty name never reaches the database; the result 0 falls in the non-positive
            // range that callers treat as failure.
            if (string.IsNullOrEmpty(p_strName))
            {
                return lngRes;
            }
            try
            {
                // A non-positive privilege result is handed back unchanged as this method's
                // result, so callers cannot tell a denied call from a failed query by sign alone.
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngGetInhabitantByName");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // The left joins act as filters because of the IS NOT NULL tests. A patient is
                // returned only if they have a card with status 1 or 3 and an active (status 1)
                // row in t_cs_inhabitantrecord_new. A patient with two such cards comes back once
                // per card. The name uses LIKE, but no wildcard is added here, so "Li" matches
                // only "Li"; a caller wanting a prefix search must pass "Li%" itself. Rows come
                // out newest seqid first, then by name.
                string strSql = @"select p.patientid_chr,
       p.lastname_vchr,
       p.idcard_chr,
       p.married_chr,
       p.homeaddress_vchr,
       p.sex_chr,
       p.nationality_vchr,
       p.birth_dat,
       p.race_vchr,
       p.occupation_vchr,
       p.homephone_vchr,
       p.employer_vchr,
       p.homepc_chr,
       p.email_vchr,
       p.contactpersonlastname_vchr,
       p.contactpersonphone_vchr,
       p.bloodtype_chr,
       c.patientcardid_chr,
       t.paytypename_vchr,
       i.seqid_int,
       i.inhabitantcode_chr
  from t_bse_patient p
  left join t_bse_patientcard c on p.patientid_chr = c.patientid_chr
                               and (c.status_int = 1 or c.status_int = 3)
  left join t_bse_patientpaytype t on p.paytypeid_chr = t.paytypeid_chr
  left join t_cs_inhabitantrecord_new i on p.patientid_chr =
                                           i.patientid_chr
                                       and i.status_int = 1                                     
 where c.patientcardid_chr is not null
 and i.seqid_int is not null
 and p.sex_chr = ?
 and p.lastname_vchr like ?
 order by seqid_int desc, lastname_vchr";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objValueParaArr = null;
                // Two parameters bind to the two '?' marks by position: index 0 to sex and index 1
                // to the name pattern. Swapping them would compare the sex column with the name.
                objHRPServ.CreateDatabaseParameter(2, out objValueParaArr);
                objValueParaArr[0].Value = p_strSex;
                objValueParaArr[1].Value = p_strName;
                DataTable dt = null;
                // A VO array is built only when the query reports success and returns at least one
                // row; a successful query with no rows leaves the out array null.
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out dt, objValueParaArr);
                if (lngRes > 0 && dt != null && dt.Rows.Count > 0)
                {
                    // The array is sized exactly to the row count, and slot i holds row i, so the
                    // SQL order (newest seqid first) is kept.
                    p_objRecordArr = new clsInhabitantRecord_VO[dt.Rows.Count];//数组对象个数
                    DataRow dr = null;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        clsInhabitantRecord_VO objTemRecord = new clsInhabitantRecord_VO();
                        dr = dt.Rows[i];
                        // Values are trimmed because several columns are fixed-width CHR types
                        // padded with spaces. A DBNull column becomes an empty string through
                        // ToString.
                        objTemRecord.m_strINHABITANTNAME_VCHR = dr["LASTNAME_VCHR"].ToString().Trim();
                        objTemRecord.m_strINHABITANTCODE_CHR = dr["inhabitantcode_chr"].ToString().Trim();
                        objTemRecord.m_strSEX_VCHR = dr["SEX_CHR"].ToString().Trim();
                        // A null birth date becomes DateTime.MinValue, the same marker the other
                        // mappings in this file use for a missing date.
                        objTemRecord.m_dtmBIRTHDATE_DAT = dr["BIRTH_DAT"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["BIRTH_DAT"]); 
                        objTemRecord.m_strIDCARD_VCHR = dr["IDCARD_CHR"].ToString().Trim();
                        objTemRecord.m_strWORKPLACE_VCHR = dr["EMPLOYER_VCHR"].ToString().Trim(); 
                        objTemRecord.m_strPHONENUMBER_VCHR = dr["HOMEPHONE_VCHR"].ToString().Trim(); 
                        objTemRecord.m_strLINKMANNAME_VCHR = dr["CONTACTPERSONLASTNAME_VCHR"].ToString().Trim(); 
                        objTemRecord.m_strLINKMANPHONENUMBER_VCHR = dr["CONTACTPERSONPHONE_VCHR"].ToString().Trim(); 
                        objTemRecord.m_strNATIONALITY_VCHR = dr["NATIONALITY_VCHR"].ToString().Trim(); 
                        objTemRecord.m_strNATION_VCHR = dr["RACE_VCHR"].ToString().Trim(); 
                        objTemRecord.m_strBLOODTYPE_VCHR = dr["BLOODTYPE_CHR"].ToString().Trim();
                        objTemRecord.m_strCAREER_VCHR = dr["OCCUPATION_VCHR"].ToString().Trim(); 
                        objTemRecord.m_strMARRIAGE_VCHR = dr["MARRIED_CHR"].ToString().Trim(); 
                        // The fee type holds the pay-type name from t_bse_patientpaytype. It is
                        // empty when the patient's pay type has no matching row.
                        objTemRecord.m_strFEETYPE_VCHR = dr["PAYTYPENAME_VCHR"].ToString().Trim(); 
                        objTemRecord.m_strHOMEADDRESS_VCHR = dr["HOMEADDRESS_VCHR"].ToString().Trim(); 
                        objTemRecord.m_strPOSTALCODE_VCHR = dr["HOMEPC_CHR"].ToString().Trim(); 
                        objTemRecord.m_strEMAILADDRESS_VCHR = dr["EMAIL_VCHR"].ToString().Trim(); 
                        objTemRecord.m_strPATIENTID_CHR = dr["PATIENTID_CHR"].ToString().Trim(); 
                        objTemRecord.m_strPATIENTCARDID_CHR = dr["PATIENTCARDID_CHR"].ToString().Trim(); 
                        // An empty sequence id maps to 0. The WHERE clause already excludes null
                        // seqid_int, so in practice the value is always converted.
                        objTemRecord.m_intSEQID_INT = dr["SEQID_INT"].ToString() == string.Empty ? 0 : Convert.ToInt32(dr["SEQID_INT"].ToString()); 
                        p_objRecordArr[i] = objTemRecord;
                    }
                }
            }
            catch (Exception objEx)
            {
                // The exception is logged and swallowed, and the method returns whatever lngRes
                // held when it was thrown.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                p_strName = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 查询临终住院前居民信息 2007,10.26
        /// </summary>
        /// <param name="p_objPrincipal">权限</param>
        /// <param name="p_strName">姓名首字母</param>
        /// <param name="p_objRecordArr">结果集</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetInhabitantByNameExpectDeath(IPrincipal p_objPrincipal, string p_strName, out clsInhabitantRecord_VO[] p_objRecordArr)
        {
            // Same contract as the name-and-sex search: a null array on any early exit, and 0 for
            // an empty name.
            p_objRecordArr = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strName))
            {
                return lngRes;
            }
            try
            {
                // Checked under the privilege entry named m_lngGetInhabitantByName, so rights
                // granted for that method govern this search too.
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngGetInhabitantByName");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // Reads the older t_cs_inhabitantrecord table rather than the _new table. Each
                // coded integer column is resolved to its label through a separate left join on
                // t_cs_dict by dictseqid_chr, aliased so the labels come out as sex, nation,
                // career and so on. Because the joins are outer, a code with no dictionary entry
                // still returns the row, with a null label. Only active records (status 1) with
                // death_int equal to 1 and a name starting with the given text are selected.
                string strSql = @"select t.seqid_int,
       t.inhabitantcode_chr,
       t.communitycode_chr,
       t.familycode_chr,
       t.inhabitantname_vchr,
       t.idcard_vchr,
       t.sex_int,
       t.rehouseholder_int,
       t.birthdate_dat,
       t.nation_int,
       t.censustype_int,
       t.culture_int,
       t.career_int,
       t.bloodtype_int,
       t.fixphone_vchr,
       t.mobilephone_vchr,
       t.email_vchr,
       t.fee_int,
       t.marriage_int,
       t.native_vchr,
       t.birthaddress_vchr,
       t.membertype_int,
       t.socialinsurance_vchr,
       t.workplace_vchr,
       t.linkaddress_vchr,
       t.registaddress_vchr,
       t.fathercode_chr,
       t.fathername_vchr,
       t.mathercode_chr,
       t.mathername_vchr,
       t.postcode_chr,
       t.patientid_chr,
       t.moveout_int,
       t.moveoutdate_dat,
       t.death_int,
       t.deathdate_dat,
       t.createdoctorid_chr,
       t.createdate_dat,
       t.status_int,
       t.patientcardid_chr,
       t.bidecase_int,
       t.needservice_int,
       t.isrelevancy_int,
       t.familyaddress_vchr,
       t.qqnumber_chr,
       a.dictname_vchr sex,
       b.dictname_vchr rehouseholder,
       c.dictname_vchr nation,
       d.dictname_vchr censustype,
       e.dictname_vchr culture,
       f.dictname_vchr career,
       g.dictname_vchr bloodtype,
       i.dictname_vchr marriage,
       j.dictname_vchr membertyp,
       k.dictname_vchr bidecase,
       l.dictname_vchr needservice,
       m.lastname_vchr
  from t_cs_inhabitantrecord t
  left outer join t_cs_dict a on t.sex_int = a.dictseqid_chr
  left outer join t_cs_dict b on t.rehouseholder_int = b.dictseqid_chr
  left outer join t_cs_dict c on t.nation_int = c.dictseqid_chr
  left outer join t_cs_dict d on t.censustype_int = d.dictseqid_chr
  left outer join t_cs_dict e on t.culture_int = e.dictseqid_chr
  left outer join t_cs_dict f on t.career_int = f.dictseqid_chr
  left outer join t_cs_dict g on t.bloodtype_int = g.dictseqid_chr
  left outer join t_cs_dict i on t.marriage_int = i.dictseqid_chr
  left outer join t_cs_dict j on t.membertype_int = j.dictseqid_chr
  left outer join t_cs_dict k on t.bidecase_int = k.dictseqid_chr
  left outer join t_cs_dict l on t.needservice_int = l.dictseqid_chr
  left outer join t_bse_employee m on t.createdoctorid_Chr = m.empid_chr
 where t.Inhabitantname_Vchr like ?
   and t.status_int = 1
   and t.death_int = 1";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objValueParaArr = null;
                objHRPServ.CreateDatabaseParameter(1, out objValueParaArr);
                // A trailing '%' is appended, so this is a prefix search: "Zh" becomes "Zh%" and
                // matches any name beginning with "Zh".
                objValueParaArr[0].Value = p_strName + "%";
                DataTable dt = null;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out dt, objValueParaArr);
                if (lngRes > 0 && dt != null && dt.Rows.Count > 0)
                {
                    p_objRecordArr = new clsInhabitantRecord_VO[dt.Rows.Count];//数组对象个数
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        clsInhabitantRecord_VO objTemRecord = new clsInhabitantRecord_VO();
                        DataRow dr = dt.Rows[i];
                        p_objRecordArr[i] = objTemRecord;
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
                p_strName = null;
            }
            return lngRes;
        }
        #endregion

        #region 完美居民
        /// <summary>
        /// 模糊查询居民信息 2008.5.6
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strName"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetInhabitantByName(IPrincipal p_objPrincipal, string p_strName, out DataTable p_dtResult)
        {
            // Returns the query's DataTable directly instead of mapping it to VOs, so callers read
            // columns by the names in the SELECT list.
            p_dtResult = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strName))
            {
                return lngRes;
            }

            // This check runs before the try block, so an exception thrown by it is not caught
            // here and reaches the caller. The query errors below are logged instead.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngGetInhabitantByName");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {
                // Returns nine columns of active records whose name starts with the given text.
                // The sex column is the dictionary label rather than the stored code, and it is
                // null when the code has no t_cs_dict entry.
                string strSql = @"select t.inhabitantcode_chr,
       t.familycode_chr,
       t.inhabitantname_vchr,
       t.idcard_vchr,
       t.birthdate_dat,
       t.linkaddress_vchr,
       t.registaddress_vchr,
       t.familyaddress_vchr,
       a.dictname_vchr sex
  from t_cs_inhabitantrecord t
  left outer join t_cs_dict a on t.sex_int = a.dictseqid_chr
  left outer join t_cs_dict d on t.censustype_int = d.dictseqid_chr
 where t.status_int = 1
 and t.inhabitantname_vchr like ?";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objValueParaArr = null;
                objHRPServ.CreateDatabaseParameter(1, out objValueParaArr);
                // Prefix match, as in the death search: the caller passes only the leading
                // characters and the '%' is added here.
                objValueParaArr[0].Value = p_strName + "%";
                // The out table is assigned straight from the query service, so the caller gets
                // exactly what it returned.
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out p_dtResult, objValueParaArr);

                objHRPServ = null;
                objValueParaArr = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
            finally
            {
                p_strName = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 模糊查询居民信息,根据姓名和性别过滤 2008.5.10
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strName"></param>
        /// <param name="p_strSex"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetInhabitantByNameAndSex(IPrincipal p_objPrincipal, string p_strName, string p_strSex, out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;
            // Both name and sex are required. If either is null or empty, the method returns 0
            // with a null table before any privilege check.
            if (string.IsNullOrEmpty(p_strName) || string.IsNullOrEmpty(p_strSex))
            {
                return lngRes;
            }

            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngGetInhabitantByNameAndSex");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {
                // Sex is compared with the t_cs_dict label (a.dictname_vchr), not with the numeric
                // code. The caller must pass the label text exactly as stored. The equality test
                // also drops records whose sex code has no dictionary entry, even though the join
                // is outer.
                string strSql = @"select t.inhabitantcode_chr,
       t.familycode_chr,
       t.inhabitantname_vchr,
       t.idcard_vchr,
       t.birthdate_dat,
       t.linkaddress_vchr,
       t.registaddress_vchr,
       t.familyaddress_vchr,
       a.dictname_vchr sex
  from t_cs_inhabitantrecord t
  left outer join t_cs_dict a on t.sex_int = a.dictseqid_chr
  left outer join t_cs_dict d on t.censustype_int = d.dictseqid_chr
 where t.status_int = 1
 and a.dictname_vchr = ?
 and t.inhabitantname_vchr like ?";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objValueParaArr = null;
                // Two positional parameters: index 0 binds the sex label to the first '?' and
                // index 1 binds the name prefix to the second.
                objHRPServ.CreateDatabaseParameter(2, out objValueParaArr);
                objValueParaArr[0].Value = p_strSex;
                objValueParaArr[1].Value = p_strName + "%";
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out p_dtResult, objValueParaArr);

                objHRPServ = null;
                objValueParaArr = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
            finally
            {
                p_strName = null;
                p_strSex = null;
            }
            return lngRes;
        }
        #endregion

        /// <summary>
        /// 通过户编号查找户类型代码 2007.3.18
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strFamilyCode"></param>
        /// <param name="p_lngCensusType"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetCensusTypeByFamilyCode(IPrincipal p_objPrincipal, string p_strFamilyCode, out long p_lngCensusType)
        {
            // The census type defaults to 0, and it keeps that value when the family code is
            // empty, access is denied, no row matches or the stored value is null.
            long lngRes = 0;
            p_lngCensusType = 0;
            if (string.IsNullOrEmpty(p_strFamilyCode))
            {
                return lngRes;
            }
            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngGetCensusTypeByFamilyCode");
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // The condition on the family table's column inside WHERE turns the left join into
                // an inner one. Only residents that have a matching family-record row are
                // considered.
                string strSql = @"select t.censustype_int
                                    from t_cs_inhabitantrecord t
                                    left outer join t_cs_familyrecord f on t.inhabitantcode_chr =
                                                                             f.inhabitantcode_chr
                                    where f.familycord_chr = ?";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objValueParaArr = null;
                objHRPServ.CreateDatabaseParameter(1, out objValueParaArr);
                objValueParaArr[0].Value = p_strFamilyCode;
                DataTable dt = new DataTable();
                // The query's own return code is not assigned to lngRes, so the result reflects
                // the privilege check; only the table contents decide the out value.
                objHRPServ.lngGetDataTableWithParameters(strSql, out dt, objValueParaArr);
                objHRPServ = null;
                // No rows means the out value stays 0 while the method still returns the privilege
                // result.
                if (dt == null || dt.Rows.Count == 0)
                {
                    return lngRes;
                }
                // Only the first row is read. With no ORDER BY, when several residents share the
                // family code the value comes from whichever row the database returns first. A
                // null census type becomes 0.
                p_lngCensusType = dt.Rows[0]["censustype_int"] == DBNull.Value ? 0 : Convert.ToInt64(dt.Rows[0]["censustype_int"]);
                dt = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 取得居民登记信息 2007.6.22
        /// </summary>
        /// <param name="p_objPrincipal">权限</param>
        /// <param name="p_strCondition">查询条件</param>
        /// <param name="p_strValue">查询条件参数值</param>
        /// <param name="p_objRecordArr">需要查找的居民值对象结果集</param>
        /// <returns>执行结果:大于0成功,小于等于0失败</returns>
        [AutoComplete]
        public long m_lngGetInhabitantRecordArr(IPrincipal p_objPrincipal, string p_strCondition, string p_strValue, out clsInhabitantRecord_VO[] p_objRecordArr)
        {
            // The array stays null on every path that does not reach the mapping loop.
            p_objRecordArr = null;
            long lngRes = 0;
            // The condition is checked for emptiness only. The value may be an empty string, and
            // that case is handled below.
            if (string.IsNullOrEmpty(p_strCondition))
            {
                return lngRes;
            }

            #region
            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngGetInhabitantRecordArr");
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // The caller's condition text is spliced into the WHERE clause as SQL and combined
                // with fixed filters: patient status 1 or -1, an active _new record, and a card
                // with status 1 or 3. Because the card filter sits in WHERE, patients without such
                // a card are excluded despite the outer join. homeaddress_vchr2 joins the seven
                // address parts end to end. doctorname_vchr is an empty literal, and
                // i.homephone_vchr is aliased homephone to keep it apart from the patient's
                // homephone_vchr.
                string strSql = @"select  p.patientid_chr,p.lastname_vchr,p.idcard_chr,p.married_chr,p.homeaddress_vchr,p.sex_chr,p.nationality_vchr,
                                            p.birth_dat,p.race_vchr,p.occupation_vchr,p.homephone_vchr,p.employer_vchr,p.nativeplace_vchr,
                                            p.homepc_chr,p.email_vchr,p.contactpersonlastname_vchr,p.contactpersonphone_vchr,p.bloodtype_chr,i.seqid_int,i.inhabitantcode_chr,
                                            i.communitycode_chr,i.familycode_chr,i.rehouseholder_vchr,i.enableddate_dat,i.disableddate_dat,i.issueorgan_vchr,
                                            i.residenttype_vchr,i.rhfeminine_vchr,i.culture_vchr,i.regionalism_vchr,i.workdate_dat,i.isrelevancy_int,
                                            i.createdate_dat,i.createdoctorid_chr,i.geneticdiseasehistory_vchr,i.deformitycase_vchr,i.paytype_vchr,
                                            i.archivesstatus_int,i.deathdate_dat,i.createunit_vchr,i.censustype_vchr,i.membertype_vchr,i.registaddress_vchr,i.bidecase_vchr,
                                            i.addressprovince_vchr,i.addresscity_vchr,i.addresscounty_vchr,i.addressvillage_vchr,i.addresshamlet_vchr,i.addressdoorplate_vchr,i.doorplatenum_vchr,
                                            (i.addressprovince_vchr||i.addresscity_vchr||i.addresscounty_vchr||i.addressvillage_vchr||i.addresshamlet_vchr||i.addressdoorplate_vchr||i.doorplatenum_vchr) as homeaddress_vchr2,
                                            i.fathername_vchr,i.fathercode_vchr,i.residentcard_vchr,i.homephone_vchr as homephone,i.mothername_vchr,i.mothercode_vchr,'' doctorname_vchr,c.patientcardid_chr
                                    from    t_bse_patient p
                                    inner join t_cs_inhabitantrecord_new i on p.patientid_chr = i.patientid_chr
                                    --inner join t_bse_employee e on i.createdoctorid_chr = e.empid_chr
                                    left outer join t_bse_patientcard c on p.patientid_chr = c.patientid_chr 
                                    where " + p_strCondition + @" and (p.status_int = 1 or p.status_int = -1) and i.status_int = 1
                                               and (c.status_int = 1 or c.status_int = 3)";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                DataTable dt = null;
                // The query runs only when a value is supplied, bound to the single '?' the
                // condition is expected to contain. With an empty value, dt stays null and no
                // records are produced.
                if (p_strValue != "")
                {
                    IDataParameter[] objValueParaArr = null;
                    objHRPServ.CreateDatabaseParameter(1, out objValueParaArr);
                    objValueParaArr[0].Value = p_strValue;
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out dt, objValueParaArr);
                }
                // The service is disposed before the mapping loop, which is safe only because the
                // loop reads nothing but the already-filled DataTable.
                objHRPServ.Dispose();
                objHRPServ = null;
                if (lngRes > 0 && dt != null && dt.Rows.Count > 0)
                {
                    p_objRecordArr = new clsInhabitantRecord_VO[dt.Rows.Count];//数组对象个数
                    DataRow dr = null;
                    for (int i = 0; i < dt.Rows.Count; i++)//需要赋值给对象输出
                    {
                        dr = dt.Rows[i];
                        p_objRecordArr[i] = new clsInhabitantRecord_VO();
                        p_objRecordArr[i].m_intSEQID_INT = Convert.ToInt32(dr["SEQID_INT"].ToString());
                        p_objRecordArr[i].m_strINHABITANTCODE_CHR = dr["INHABITANTCODE_CHR"].ToString().Trim();
                        p_objRecordArr[i].m_strCOMMUNITYCODE_CHR = dr["COMMUNITYCODE_CHR"].ToString().Trim();
                        p_objRecordArr[i].m_strFAMILYCODE_CHR = dr["FAMILYCODE_CHR"].ToString().Trim();
                        p_objRecordArr[i].m_strREHOUSEHOLDER_VCHR = dr["REHOUSEHOLDER_VCHR"].ToString().Trim();
                        // The name comes from the patient table's LASTNAME_VCHR, not from any name
                        // column in the resident record.
                        p_objRecordArr[i].m_strINHABITANTNAME_VCHR = dr["LASTNAME_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strSEX_VCHR = dr["SEX_CHR"].ToString().Trim();
                        // Each nullable date becomes DateTime.MinValue on DBNull. Otherwise it
                        // goes through its string form to Convert.ToDateTime.
                        p_objRecordArr[i].m_dtmBIRTHDATE_DAT = dr["BIRTH_DAT"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["BIRTH_DAT"].ToString().Trim());
                        p_objRecordArr[i].m_strIDCARD_VCHR = dr["IDCARD_CHR"].ToString().Trim();
                        p_objRecordArr[i].m_dtmENABLEDDATE_DAT = dr["ENABLEDDATE_DAT"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["ENABLEDDATE_DAT"].ToString().Trim());
                        p_objRecordArr[i].m_dtmDISABLEDDATE_DAT = dr["DISABLEDDATE_DAT"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["DISABLEDDATE_DAT"].ToString().Trim());
                        p_objRecordArr[i].m_strISSUEORGAN_VCHR = dr["ISSUEORGAN_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strWORKPLACE_VCHR = dr["EMPLOYER_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strPHONENUMBER_VCHR = dr["HOMEPHONE_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strLINKMANNAME_VCHR = dr["CONTACTPERSONLASTNAME_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strLINKMANPHONENUMBER_VCHR = dr["CONTACTPERSONPHONE_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strRESIDENTTYPE_VCHR = dr["RESIDENTTYPE_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strNATIONALITY_VCHR = dr["NATIONALITY_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strNATION_VCHR = dr["RACE_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strBLOODTYPE_VCHR = dr["BLOODTYPE_CHR"].ToString().Trim();
                        p_objRecordArr[i].m_strRHFEMININE_VCHR = dr["RHFEMININE_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strCULTURE_VCHR = dr["CULTURE_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strCAREER_VCHR = dr["OCCUPATION_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strMARRIAGE_VCHR = dr["MARRIED_CHR"].ToString().Trim();
                        // The fee type here is the free-text paytype_vchr stored on the resident
                        // record, unlike the name-and-sex search, which reads the joined pay-type
                        // name.
                        p_objRecordArr[i].m_strFEETYPE_VCHR = dr["PAYTYPE_VCHR"].ToString().Trim();
                        // The home address is the concatenated address parts from the resident
                        // record, not p.homeaddress_vchr, which is selected but not read.
                        p_objRecordArr[i].m_strHOMEADDRESS_VCHR = dr["homeaddress_vchr2"].ToString().Trim();
                        p_objRecordArr[i].m_strPOSTALCODE_VCHR = dr["HOMEPC_CHR"].ToString().Trim();
                        p_objRecordArr[i].m_strREGIONALISM_VCHR = dr["REGIONALISM_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_dtmWORKDATE_DAT = dr["WORKDATE_DAT"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["WORKDATE_DAT"].ToString().Trim());
                        p_objRecordArr[i].m_strEMAILADDRESS_VCHR = dr["EMAIL_VCHR"].ToString().Trim();
                        // A null relevancy flag maps to 0, so 0 also stands for "not recorded".
                        p_objRecordArr[i].m_intISRELEVANCY_INT = dr["ISRELEVANCY_INT"] == DBNull.Value ? 0 : Convert.ToInt32(dr["ISRELEVANCY_INT"].ToString().Trim());
                        p_objRecordArr[i].m_strPATIENTID_CHR = dr["PATIENTID_CHR"].ToString().Trim();
                        p_objRecordArr[i].m_strPATIENTCARDID_CHR = dr["PATIENTCARDID_CHR"].ToString().Trim();
                        p_objRecordArr[i].m_dtmCREATEDATE_DAT = dr["CREATEDATE_DAT"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["CREATEDATE_DAT"].ToString().Trim());
                        p_objRecordArr[i].m_strCREATEDOCTORID_CHR = dr["CREATEDOCTORID_CHR"].ToString().Trim();
                        // The SELECT supplies an empty literal for this column, so the creating
                        // doctor's name is always empty on records from this method.
                        p_objRecordArr[i].m_strCREATEDOCTORNAME_VCHR = dr["DOCTORNAME_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strGENETICDISEASEHISTORY_VCHR = dr["GENETICDISEASEHISTORY_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strDEFORMITYCASE_VCHR = dr["DEFORMITYCASE_VCHR"].ToString().Trim();
                        // The archive status column feeds two fields. This integer death flag
                        // becomes 0 when it is null, and the string field at the end of the loop
                        // receives the raw text, which is empty when it is null.
                        p_objRecordArr[i].m_intDEATH_INT = dr["ARCHIVESSTATUS_INT"] == DBNull.Value ? 0 : Convert.ToInt32(dr["ARCHIVESSTATUS_INT"].ToString().Trim());
                        p_objRecordArr[i].m_dtmDEATHDATE_DAT = dr["DEATHDATE_DAT"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["DEATHDATE_DAT"].ToString().Trim());
                        p_objRecordArr[i].m_strCREATEUNIT_VCHR = dr["CREATEUNIT_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strNATIVE_VCHR = dr["NATIVEPLACE_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strCENSUSTYPE_VCHR = dr["CENSUSTYPE_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strMEMBERTYPE_VCHR = dr["MEMBERTYPE_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strREGISTADDRESS_VCHR = dr["REGISTADDRESS_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strBIDECASE_VCHR = dr["BIDECASE_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strADDRESSPROVINCE_VCHR = dr["ADDRESSPROVINCE_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strADDRESSCITY_VCHR = dr["ADDRESSCITY_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strADDRESSCOUNTY_VCHR = dr["ADDRESSCOUNTY_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strADDRESSVILLAGE_VCHR = dr["ADDRESSVILLAGE_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strADDRESSHAMLET_VCHR = dr["ADDRESSHAMLET_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strADDRESSDOORPLATE_VCHR = dr["ADDRESSDOORPLATE_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strDoorPlateNum_vchr = dr["DOORPLATENUM_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strFATHERNAME_VCHR = dr["FATHERNAME_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strFATHERCODE_VCHR = dr["FATHERCODE_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strMOTHERNAME_VCHR = dr["MOTHERNAME_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strMOTHERCODE_VCHR = dr["MOTHERCODE_VCHR"].ToString().Trim();
                        p_objRecordArr[i].m_strRESIDENTCARD_VCHR = dr["RESIDENTCARD_VCHR"].ToString().Trim();
                        // The HOMEPHONE alias carries the resident record's phone, while
                        // m_strPHONENUMBER_VCHR above holds the patient table's home phone.
                        p_objRecordArr[i].m_strHOMEPHONE_VCHR = dr["HOMEPHONE"].ToString().Trim();
                        p_objRecordArr[i].m_strARCHIVESSTATUS_INT = dr["ARCHIVESSTATUS_INT"].ToString();
                    }
                }
            }
            catch (Exception objEx)
            {
                // Any failure while querying or mapping is logged and swallowed, so the caller
                // sees the last lngRes and whatever the array held at that moment.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
            finally
            {
                p_strCondition = null;
            }
            #endregion
            return lngRes;
        }
    }
}
