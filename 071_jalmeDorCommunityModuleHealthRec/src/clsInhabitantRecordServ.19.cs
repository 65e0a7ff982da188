/*
 * Reads and deletes community health-record data through clsHRPTableService. Each method builds
 * SQL with positional ? placeholders, binds them through CreateDatabaseParameter, passes the
 * service's long result back as its return value and hands data out through out parameters. The
 * family lookups join t_cs_familyrecord to t_cs_dict to get labels. The elderly lookup first reads
 * a threshold from t_sys_setting, then copies patient rows into clsInhabitantRecord_VO.
 * lngGetTablesByInhabitantcode returns table names in the shape m_lngDelAllByInhabitantcode reads
 * when it deletes one resident's rows table by table. Most methods that take an IPrincipal call
 * m_lngCheckCallPrivilege first, and exceptions caught in try blocks are logged through
 * clsLogText.
 */
#region 命名空间引用
using System;
using System.EnterpriseServices;
using System.Data;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using jalmeDor.CommunitySystemVO;
using System.Security.Principal;
#endregion

namespace jalmeDor.CommunityModule_HealthRecordSVC
{
    public partial class clsInhabitantRecordServ : clsMiddleTierBase
    {


        #region 社区居民健康档案
       

        /// <summary>
        /// 根据社区Code获得家庭档案信息
        /// </summary>
        /// <param name="p_strCSCode">社区Code</param>
        /// <param name="p_dtRecord">家庭档案信息</param>
        /// <returns>影响函数,-1表示异常</returns>
        [AutoComplete]
        public long m_lngGetFamilyInfoByCS(string p_strCSCode, out DataTable p_dtRecord)
        {
            p_dtRecord = null;
            // An empty or null community code returns 0 with p_dtRecord still null, and no query
            // is run.
            if (string.IsNullOrEmpty(p_strCSCode))
            {
                return 0;
            }

            long m_lngRes = 0;

            try
            {
                // The six left outer joins each reuse t_cs_dict under their own alias. A family
                // row still comes back when one of its coded columns has no dictionary entry; only
                // that label is null. Only rows with status_int = 1 in the given community are
                // returned.
                string m_strSql = @"select
       t.familycord_chr,
       t.communitycode_chr,
       t.inhabitantcode_chr,
       t.fixphone_vchr,
       t.mobilephone_vchr,
       t.postalcode_chr,
       t.homeaddress_vchr,
       t.membercount_int,
       t.entironment_int,
       t.familytype_int,
       t.familyhouse_int,
       t.housearea_int,
       t.drinking_int,
       t.earning_int,
       t.elding_int,
       t.washroom_int,
       t.distance_int,
       t.moveout_int,
       t.moveoutdate_dat,
       t.status_int,t.householdername_vchr,t.createorgan_vchr,t.membercount2_int,t.entryperson_chr,
       c.dictname_vchr familytype,
       d.dictname_vchr familyhouse,
       e.dictname_vchr drinking,
       f.dictname_vchr earning,
       g.dictname_vchr elding,
       i.dictname_vchr distance
  from t_cs_familyrecord t
  left outer join t_cs_dict c on t.familytype_int = c.dictseqid_chr
  left outer join t_cs_dict d on t.familyhouse_int = d.dictseqid_chr
  left outer join t_cs_dict e on t.drinking_int = e.dictseqid_chr
  left outer join t_cs_dict f on t.earning_int = f.dictseqid_chr
  left outer join t_cs_dict g on t.elding_int = g.dictseqid_chr
  left outer join t_cs_dict i on t.distance_int = i.dictseqid_chr
 where t.status_int = 1 and communitycode_chr = ?";

                clsHRPTableService m_objHRPTable = new clsHRPTableService();
                IDataParameter[] m_iDbParameter = null;
                // One parameter is created for the single ? in the query. Placeholders are bound
                // by position, so the array length and order must match the SQL.
                m_objHRPTable.CreateDatabaseParameter(1, out m_iDbParameter);
                m_iDbParameter[0].Value = p_strCSCode;

                m_lngRes = m_objHRPTable.lngGetDataTableWithParameters(m_strSql, out p_dtRecord, m_iDbParameter);
                m_objHRPTable.Dispose();
                m_objHRPTable = null;
            }
            catch (Exception objEx)
            {
                // After a logged exception the method returns m_lngRes as it stood: 0 if the query
                // never returned, and p_dtRecord may still be null.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                // Setting a by-value parameter to null only drops this method's reference; the
                // caller's variable is unchanged.
                p_strCSCode = null;
            }
            return m_lngRes;
        }

        /// <summary>
        /// 根据查询条件获得家庭档案信息
        /// </summary>
        /// <param name="p_intType">查询类型：0 按户主姓名模糊查询，1 按家庭档案号查询</param>
        /// <param name="p_strFindString">查询内容</param>
        /// <param name="p_dtRecord">家庭档案信息</param>
        [AutoComplete]
        public long m_lngGetFamilyInfo(int p_intType, string p_strFindString, out DataTable p_dtRecord)
        {
            p_dtRecord = null;

            long m_lngRes = 0;

            try
            {
                // The default SQL is a LIKE match on the householder name. It is used for every
                // p_intType except 1, with the same select list and joins as
                // m_lngGetFamilyInfoByCS.
                string m_strSql = @"select
       t.familycord_chr,
       t.communitycode_chr,
       t.inhabitantcode_chr,
       t.fixphone_vchr,
       t.mobilephone_vchr,
       t.postalcode_chr,
       t.homeaddress_vchr,
       t.membercount_int,
       t.entironment_int,
       t.familytype_int,
       t.familyhouse_int,
       t.housearea_int,
       t.drinking_int,
       t.earning_int,
       t.elding_int,
       t.washroom_int,
       t.distance_int,
       t.moveout_int,
       t.moveoutdate_dat,
       t.status_int,t.householdername_vchr,t.createorgan_vchr,t.membercount2_int,t.entryperson_chr,
       c.dictname_vchr familytype,
       d.dictname_vchr familyhouse,
       e.dictname_vchr drinking,
       f.dictname_vchr earning,
       g.dictname_vchr elding,
       i.dictname_vchr distance
  from t_cs_familyrecord t
  left outer join t_cs_dict c on t.familytype_int = c.dictseqid_chr
  left outer join t_cs_dict d on t.familyhouse_int = d.dictseqid_chr
  left outer join t_cs_dict e on t.drinking_int = e.dictseqid_chr
  left outer join t_cs_dict f on t.earning_int = f.dictseqid_chr
  left outer join t_cs_dict g on t.elding_int = g.dictseqid_chr
  left outer join t_cs_dict i on t.distance_int = i.dictseqid_chr
 where t.status_int = 1 and householdername_vchr like ?";

                // Type 1 swaps in an exact match on familycord_chr instead of the name.
                if (p_intType == 1)
                {
                    m_strSql = @"select
       t.familycord_chr,
       t.communitycode_chr,
       t.inhabitantcode_chr,
       t.fixphone_vchr,
       t.mobilephone_vchr,
       t.postalcode_chr,
       t.homeaddress_vchr,
       t.membercount_int,
       t.entironment_int,
       t.familytype_int,
       t.familyhouse_int,
       t.housearea_int,
       t.drinking_int,
       t.earning_int,
       t.elding_int,
       t.washroom_int,
       t.distance_int,
       t.moveout_int,
       t.moveoutdate_dat,
       t.status_int,t.householdername_vchr,t.createorgan_vchr,t.membercount2_int,t.entryperson_chr,
       c.dictname_vchr familytype,
       d.dictname_vchr familyhouse,
       e.dictname_vchr drinking,
       f.dictname_vchr earning,
       g.dictname_vchr elding,
       i.dictname_vchr distance
  from t_cs_familyrecord t
  left outer join t_cs_dict c on t.familytype_int = c.dictseqid_chr
  left outer join t_cs_dict d on t.familyhouse_int = d.dictseqid_chr
  left outer join t_cs_dict e on t.drinking_int = e.dictseqid_chr
  left outer join t_cs_dict f on t.earning_int = f.dictseqid_chr
  left outer join t_cs_dict g on t.elding_int = g.dictseqid_chr
  left outer join t_cs_dict i on t.distance_int = i.dictseqid_chr
 where t.status_int = 1 and  familycord_chr = ?";
                }                

                clsHRPTableService m_objHRPTable = new clsHRPTableService();
                IDataParameter[] m_iDbParameter = null;
                m_objHRPTable.CreateDatabaseParameter(1, out m_iDbParameter);
                // For type 0, the search text "Li" becomes "%Li%" and matches any householder name
                // containing Li. A null search text becomes "%%", which matches every non-null
                // name. Any other type value, for example 2, keeps the LIKE SQL but binds the raw
                // text, so it matches only equal names unless the text itself contains % or _.
                if (p_intType == 0)
                {
                    m_iDbParameter[0].Value = "%" + p_strFindString + "%";
                }
                else
                {
                    m_iDbParameter[0].Value = p_strFindString;
                }

                m_lngRes = m_objHRPTable.lngGetDataTableWithParameters(m_strSql, out p_dtRecord, m_iDbParameter);
                m_objHRPTable.Dispose();
                m_objHRPTable = null;
            }
            catch (Exception objEx)
            {
                // As in m_lngGetFamilyInfoByCS, an exception is logged and the return value stays
                // as last assigned.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                p_strFindString = null;
            }
            return m_lngRes;
        }

        #endregion
        
        /// <summary>
        /// 根据系统参数“老年标准年龄”，获取人口基本信息表status_int=1或-1、
        /// 居民档案status_int=1的老年人档案信息
        /// </summary>
        /// <param name="p_objPrincipal">会话标识</param>
        /// <param name="p_dtRecord">老年人信息表</param>
        /// <param name="m_objInhabitantArr">老年人档案信息</param>
        /// <returns>影响行数,-1表示失败</returns>
        [AutoComplete]
        public long m_lngGetAllElderlyInfo(IPrincipal p_objPrincipal,out DataTable p_dtRecord,out clsInhabitantRecord_VO[] m_objInhabitantArr)
        {
            p_dtRecord = null;
            m_objInhabitantArr = null;
            long lngRes = 0;
            DataTable dtgender = null;
            try
            {
                int iAge;
                
                //获取系统参数“老年标准年龄”
                string strSql = @"select setstatus_int from  t_sys_setting   
               where setid_chr = '1708' and moduleid_chr='0017'";
                clsHRPTableService objHrpTable = new clsHRPTableService();
                lngRes = objHrpTable.lngGetDataTableWithoutParameters(strSql, out dtgender);
                // A setting query result of 0 or less is returned directly, with both out
                // parameters still null. If the result is positive but no row came back, Rows[0]
                // throws and the catch below returns -1.
                if (lngRes>0)
                {
                    // Multiplying by -12 turns years into a negative month offset for add_months.
                    // For a setting of 60, iAge is -720, add_months(sysdate, -720) is today 60
                    // years ago, and birth_dat < that keeps people born before that date. A
                    // non-numeric setting throws FormatException, which leads to -1.
                    iAge = Convert.ToInt32(dtgender.Rows[0][0].ToString()) * (-12);//获取系统参数(年)转成月份
                }
                else
                {
                    return lngRes;
                }

                // The inner join keeps only patients who have an inhabitant record with status_int
                // = 1 and a patient status of 1 or -1. The left joins keep residents who have no
                // card or no matching employee, with nulls in those columns. A patient with
                // several cards yields one row per card, and so one VO per card. The homephone
                // alias separates the record's phone from the patient's homephone_vchr.
                strSql = @"select  p.patientid_chr,p.lastname_vchr,p.idcard_chr,p.married_chr,
p.homeaddress_vchr,p.sex_chr,p.nationality_vchr,
p.birth_dat,p.race_vchr,p.occupation_vchr,p.homephone_vchr,
p.employer_vchr,p.nativeplace_vchr,
p.homepc_chr,p.email_vchr,p.contactpersonlastname_vchr,
p.contactpersonphone_vchr,p.bloodtype_chr,i.seqid_int,i.inhabitantcode_chr,
e.lastname_vchr as createdoctorname_vchr,
i.communitycode_chr,i.familycode_chr,i.rehouseholder_vchr,
i.enableddate_dat,i.disableddate_dat,i.issueorgan_vchr,
i.residenttype_vchr,i.rhfeminine_vchr,i.culture_vchr,
i.regionalism_vchr,i.workdate_dat,i.isrelevancy_int,
i.createdate_dat,i.createdoctorid_chr,i.geneticdiseasehistory_vchr,
i.deformitycase_vchr,i.paytype_vchr,
i.archivesstatus_int,i.deathdate_dat,i.createunit_vchr,i.censustype_vchr,
i.membertype_vchr,i.registaddress_vchr,i.bidecase_vchr,
i.addressprovince_vchr,i.addresscity_vchr,i.addresscounty_vchr,
i.addressvillage_vchr,i.addresshamlet_vchr,i.addressdoorplate_vchr,i.doorplatenum_vchr,
i.fathername_vchr,i.fathercode_vchr,i.residentcard_vchr,
i.homephone_vchr as homephone,i.mothername_vchr,i.mothercode_vchr,'' doctorname_vchr,c.patientcardid_chr
from    t_bse_patient p
inner join t_cs_inhabitantrecord_new i on p.patientid_chr = i.patientid_chr
--inner join t_bse_employee e on i.createdoctorid_chr = e.empid_chr
left outer join t_bse_patientcard c on p.patientid_chr = c.patientid_chr 
left outer join t_bse_employee e on i.createdoctorid_chr=e.empid_chr
where  (p.status_int = 1 or p.status_int = -1) and i.status_int = 1 
and i.status_int = 1  and p.birth_dat < add_months(sysdate, ?)";
                IDataParameter[] dbParameters = null;
                objHrpTable.CreateDatabaseParameter(1, out dbParameters);
                dbParameters[0].Value = iAge;
                // The same service object runs the second query, and is disposed only after it.
                lngRes = objHrpTable.lngGetDataTableWithParameters(strSql, out p_dtRecord, dbParameters);
                objHrpTable.Dispose();
                objHrpTable = null;

                if (lngRes>0 && p_dtRecord!=null &&p_dtRecord.Rows.Count>0 )
                {
                    // The array has one VO per result row, filled at the same index as its row.
                    m_objInhabitantArr = new clsInhabitantRecord_VO[p_dtRecord.Rows.Count];
                    DataRow dr = null;

                    for (int i = 0; i < p_dtRecord.Rows.Count; i++)
                    {
                        dr = p_dtRecord.Rows[i];

                        m_objInhabitantArr[i] = new clsInhabitantRecord_VO();

                        // Integer fields go through ToString then Convert.ToInt32. A null column
                        // becomes "" and throws FormatException. The catch then returns -1, while
                        // p_dtRecord and the partly filled array stay assigned.
                        m_objInhabitantArr[i].m_intSEQID_INT = Convert.ToInt32(dr["SEQID_INT"].ToString());
                        m_objInhabitantArr[i].m_strINHABITANTCODE_CHR = dr["INHABITANTCODE_CHR"].ToString().Trim();
                        m_objInhabitantArr[i].m_strCOMMUNITYCODE_CHR = dr["COMMUNITYCODE_CHR"].ToString().Trim();
                        m_objInhabitantArr[i].m_strFAMILYCODE_CHR = dr["FAMILYCODE_CHR"].ToString().Trim();
                        m_objInhabitantArr[i].m_strREHOUSEHOLDER_VCHR = dr["REHOUSEHOLDER_VCHR"].ToString().Trim();
                        m_objInhabitantArr[i].m_strINHABITANTNAME_VCHR = dr["LASTNAME_VCHR"].ToString().Trim(); ;
                        m_objInhabitantArr[i].m_strSEX_VCHR = dr["SEX_CHR"].ToString().Trim();
                        // BIRTH_DAT, ENABLEDDATE_DAT and CREATEDATE_DAT are converted without a
                        // DBNull check, so a null there throws and takes the same -1 path. The
                        // guarded dates, such as DISABLEDDATE_DAT, keep the VO's default when
                        // null.
                        m_objInhabitantArr[i].m_dtmBIRTHDATE_DAT = Convert.ToDateTime(dr["BIRTH_DAT"]);
                        m_objInhabitantArr[i].m_strIDCARD_VCHR = dr["IDCARD_CHR"].ToString().Trim();
                        m_objInhabitantArr[i].m_dtmENABLEDDATE_DAT = Convert.ToDateTime(dr["ENABLEDDATE_DAT"]);
                        if (dr["DISABLEDDATE_DAT"] != DBNull.Value) m_objInhabitantArr[i].m_dtmDISABLEDDATE_DAT = Convert.ToDateTime(dr["DISABLEDDATE_DAT"]);
                        m_objInhabitantArr[i].m_strISSUEORGAN_VCHR = dr["ISSUEORGAN_VCHR"].ToString().Trim();
                        m_objInhabitantArr[i].m_strWORKPLACE_VCHR = dr["EMPLOYER_VCHR"].ToString().Trim();
                        // m_strPHONENUMBER_VCHR comes from the patient table's homephone_vchr.
                        // m_strHOMEPHONE_VCHR further down comes from the inhabitant record
                        // through the homephone alias.
                        m_objInhabitantArr[i].m_strPHONENUMBER_VCHR = dr["HOMEPHONE_VCHR"].ToString().Trim();
                        m_objInhabitantArr[i].m_strLINKMANNAME_VCHR = dr["CONTACTPERSONLASTNAME_VCHR"].ToString().Trim();
                        m_objInhabitantArr[i].m_strLINKMANPHONENUMBER_VCHR = dr["CONTACTPERSONPHONE_VCHR"].ToString().Trim();
                        m_objInhabitantArr[i].m_strRESIDENTTYPE_VCHR = dr["RESIDENTTYPE_VCHR"].ToString().Trim();
                        m_objInhabitantArr[i].m_strNATIONALITY_VCHR = dr["NATIONALITY_VCHR"].ToString().Trim();
                        m_objInhabitantArr[i].m_strNATION_VCHR = dr["RACE_VCHR"].ToString().Trim();
                        m_objInhabitantArr[i].m_strBLOODTYPE_VCHR = dr["BLOODTYPE_CHR"].ToString().Trim();
                        m_objInhabitantArr[i].m_strRHFEMININE_VCHR = dr["RHFEMININE_VCHR"].ToString().Trim();
                        m_objInhabitantArr[i].m_strCULTURE_VCHR = dr["CULTURE_VCHR"].ToString().Trim();
                        m_objInhabitantArr[i].m_strCAREER_VCHR = dr["OCCUPATION_VCHR"].ToString().Trim();
                        m_objInhabitantArr[i].m_strMARRIAGE_VCHR = dr["MARRIED_CHR"].ToString().Trim();
                        m_objInhabitantArr[i].m_strFEETYPE_VCHR = dr["PAYTYPE_VCHR"].ToString().Trim();
                        // The VO takes the patient table's homeaddress_vchr. This happens before
                        // the loop below rewrites that column, so the VO and the returned table
                        // end up with different addresses.
                        m_objInhabitantArr[i].m_strHOMEADDRESS_VCHR = dr["HOMEADDRESS_VCHR"].ToString().Trim();
                        m_objInhabitantArr[i].m_strPOSTALCODE_VCHR = dr["HOMEPC_CHR"].ToString().Trim();
                        m_objInhabitantArr[i].m_strREGIONALISM_VCHR = dr["REGIONALISM_VCHR"].ToString().Trim();
                        if (dr["WORKDATE_DAT"] != DBNull.Value) m_objInhabitantArr[i].m_dtmWORKDATE_DAT = Convert.ToDateTime(dr["WORKDATE_DAT"]);
                        m_objInhabitantArr[i].m_strEMAILADDRESS_VCHR = dr["EMAIL_VCHR"].ToString().Trim();
                        m_objInhabitantArr[i].m_intISRELEVANCY_INT = Convert.ToInt32(dr["ISRELEVANCY_INT"].ToString().Trim());
                        m_objInhabitantArr[i].m_strPATIENTID_CHR = dr["PATIENTID_CHR"].ToString().Trim();
                        m_objInhabitantArr[i].m_strPATIENTCARDID_CHR = dr["PATIENTCARDID_CHR"].ToString().Trim();
                        m_objInhabitantArr[i].m_dtmCREATEDATE_DAT = Convert.ToDateTime(dr["CREATEDATE_DAT"]);
                        m_objInhabitantArr[i].m_strCREATEDOCTORID_CHR = dr["CREATEDOCTORID_CHR"].ToString().Trim();
                        m_objInhabitantArr[i].m_strCREATEDOCTORNAME_VCHR = dr["CREATEDOCTORNAME_VCHR"].ToString().Trim();
                        m_objInhabitantArr[i].m_strGENETICDISEASEHISTORY_VCHR = dr["GENETICDISEASEHISTORY_VCHR"].ToString().Trim();
                        m_objInhabitantArr[i].m_strDEFORMITYCASE_VCHR = dr["DEFORMITYCASE_VCHR"].ToString().Trim();
                        // The archive status column is copied into the VO's m_intDEATH_INT field.
                        m_objInhabitantArr[i].m_intDEATH_INT = Convert.ToInt32(dr["ARCHIVESSTATUS_INT"].ToString());
                        if (dr["DEATHDATE_DAT"] != DBNull.Value) m_objInhabitantArr[i].m_dtmDEATHDATE_DAT = Convert.ToDateTime(dr["DEATHDATE_DAT"]);
                        m_objInhabitantArr[i].m_strCREATEUNIT_VCHR = dr["CREATEUNIT_VCHR"].ToString().Trim();
                        m_objInhabitantArr[i].m_strNATIVE_VCHR = dr["NATIVEPLACE_VCHR"].ToString().Trim();
                        m_objInhabitantArr[i].m_strCENSUSTYPE_VCHR = dr["CENSUSTYPE_VCHR"].ToString().Trim();
                        m_objInhabitantArr[i].m_strMEMBERTYPE_VCHR = dr["MEMBERTYPE_VCHR"].ToString().Trim();
                        m_objInhabitantArr[i].m_strREGISTADDRESS_VCHR = dr["REGISTADDRESS_VCHR"].ToString().Trim();
                        m_objInhabitantArr[i].m_strBIDECASE_VCHR = dr["BIDECASE_VCHR"].ToString().Trim();
                        m_objInhabitantArr[i].m_strADDRESSPROVINCE_VCHR = dr["ADDRESSPROVINCE_VCHR"].ToString().Trim();
                        m_objInhabitantArr[i].m_strADDRESSCITY_VCHR = dr["ADDRESSCITY_VCHR"].ToString().Trim();
                        m_objInhabitantArr[i].m_strADDRESSCOUNTY_VCHR = dr["ADDRESSCOUNTY_VCHR"].ToString().Trim();
                        m_objInhabitantArr[i].m_strADDRESSVILLAGE_VCHR = dr["ADDRESSVILLAGE_VCHR"].ToString().Trim();
                        m_objInhabitantArr[i].m_strADDRESSHAMLET_VCHR = dr["ADDRESSHAMLET_VCHR"].ToString().Trim();
                        m_objInhabitantArr[i].m_strADDRESSDOORPLATE_VCHR = dr["ADDRESSDOORPLATE_VCHR"].ToString().Trim();
                        m_objInhabitantArr[i].m_strDoorPlateNum_vchr = dr["DOORPLATENUM_VCHR"].ToString().Trim();
                        m_objInhabitantArr[i].m_strFATHERNAME_VCHR = dr["FATHERNAME_VCHR"].ToString().Trim();
                        m_objInhabitantArr[i].m_strFATHERCODE_VCHR = dr["FATHERCODE_VCHR"].ToString().Trim();
                        m_objInhabitantArr[i].m_strMOTHERNAME_VCHR = dr["MOTHERNAME_VCHR"].ToString().Trim();
                        m_objInhabitantArr[i].m_strMOTHERCODE_VCHR = dr["MOTHERCODE_VCHR"].ToString().Trim();
                        m_objInhabitantArr[i].m_strRESIDENTCARD_VCHR = dr["RESIDENTCARD_VCHR"].ToString().Trim();
                        m_objInhabitantArr[i].m_strHOMEPHONE_VCHR = dr["HOMEPHONE"].ToString().Trim();
                    }
                }
                if (lngRes > 0 && p_dtRecord != null && p_dtRecord.Rows.Count > 0)
                {
                    // The select list already has homeaddress_vchr, so this check normally finds
                    // it, and the existing column is overwritten rather than added. DataTable
                    // column lookups by name ignore case.
                    if (!p_dtRecord.Columns.Contains("homeaddress_vchr"))
                        p_dtRecord.Columns.Add(new DataColumn("homeaddress_vchr", System.Type.GetType("System.String")));
                    foreach (DataRow dr in p_dtRecord.Rows)
                    {
                        // Each part is trimmed and joined with no separator. For example, province
                        // "P " and city " C" give "PC". Null parts turn into "" through
                        // DBNull.ToString.
                        dr["homeaddress_vchr"] = dr["addressprovince_vchr"].ToString().Trim() + dr["addresscity_vchr"].ToString().Trim() + dr["addresscounty_vchr"].ToString().Trim() + dr["addressvillage_vchr"].ToString().Trim() + dr["addresshamlet_vchr"].ToString().Trim() + dr["addressdoorplate_vchr"].ToString().Trim() + dr["doorplatenum_vchr"].ToString().Trim();
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                // Unlike the family lookups, this catch sets the result to -1.
                lngRes = -1;
            }
            finally
            {
                p_objPrincipal = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 根据市民卡号查询证件类型
        /// </summary>
        /// <param name="p_objPrincipal">会话对象</param>
        /// <param name="p_strCardNO">市民卡号</param>
        /// <param name="p_strCardType">证件类型</param>
        /// <returns>-1 失败，否则成功</returns>
        [AutoComplete]
        public long m_lngGetCardTypeByID(IPrincipal p_objPrincipal, string p_strCardNO, out string p_strCardType)
        {
            p_strCardType = string.Empty;

            long lngRes = 0;

            // An empty card number returns 0 without a privilege check or query, and p_strCardType
            // stays empty.
            if (string.IsNullOrEmpty(p_strCardNO))
            {
                return lngRes;
            }

            try
            {
                // The class and method name strings passed here identify the call being checked. A
                // result of 0 or less is returned as is, and no query runs.
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngGetCardTypeByID");

                if (lngRes <= 0)
                {
                    return lngRes;
                }

                string strSql = "select t.cardtype_int from t_bse_patientcard t where t.patientcardid_chr = ?";

                clsHRPTableService objHrpTable = new clsHRPTableService();

                IDataParameter[] parmHRP = null;
                objHrpTable.CreateDatabaseParameter(1, out parmHRP);
                parmHRP[0].Value = p_strCardNO;

                DataTable dtmResult = null;
                lngRes = objHrpTable.lngGetDataTableWithParameters(strSql, out dtmResult, parmHRP);
                objHrpTable.Dispose();
                objHrpTable = null;

                // The out value is set only when exactly one card matches. With zero or several
                // matches it stays empty, even though lngRes can be positive, so callers need to
                // check the string as well as the return value.
                if (lngRes > 0 && dtmResult != null && dtmResult.Rows.Count == 1)
                {
                    p_strCardType = dtmResult.Rows[0][0].ToString();
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                // The logged exception leaves lngRes as last assigned, which can be the positive
                // privilege result.
                objLogger.LogError(objEx);
            }

            finally
            {
                p_strCardNO = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 根据部门ID查询部门编码
        /// </summary>
        /// <param name="p_objPrincipal">会话对象</param>
        /// <param name="p_strDeptId">科室ID</param>
        /// <param name="p_strDeptCode">科室编码</param>
        /// <returns>-1 失败，否则成功</returns>
        [AutoComplete]
        public long m_lngGetDeptCodeByID(IPrincipal p_objPrincipal, string p_strDeptId, out string p_strDeptCode)
        {
            p_strDeptCode = string.Empty;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strDeptId))
            {
                return lngRes;
            }
            try
            {
                // This follows the same pattern as m_lngGetCardTypeByID: the privilege check
                // first, then one parameterized lookup that is used only when exactly one row
                // matches.
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngGetDeptCodeByID");

                if (lngRes <= 0)
                {
                    return lngRes;
                }

                string strSql = "select t.code_vchr from t_bse_deptdesc t where t.deptid_chr = ?";

                clsHRPTableService objHrpTable = new clsHRPTableService();

                IDataParameter[] parmHRP = null;
                objHrpTable.CreateDatabaseParameter(1, out parmHRP);
                parmHRP[0].Value = p_strDeptId;

                DataTable dtmResult = null;
                lngRes = objHrpTable.lngGetDataTableWithParameters(strSql, out dtmResult, parmHRP);

                objHrpTable.Dispose();
                objHrpTable = null;

                // If zero or several departments share the ID, p_strDeptCode stays empty.
                if (lngRes > 0 && dtmResult != null && dtmResult.Rows.Count == 1)
                {
                    p_strDeptCode = dtmResult.Rows[0][0].ToString();
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }

            finally
            {
                p_strDeptId = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 查询包含inhabitantcode_chr字段的表
        /// </summary>
        [AutoComplete]
        public long lngGetTablesByInhabitantcode(IPrincipal p_objPrincipal, out DataTable dtResult)
        {
            long lngRes = -1;

            dtResult = null;

            // This check sits outside the try, so anything it throws reaches the caller instead of
            // being logged.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "lngGetTablesByInhabitantcode");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            // user_tab_columns lists only the current schema's tables. In LIKE, _ matches any
            // single character, so the filter drops every table whose name ends in 16 after at
            // least one other character, such as X_16 or AB16. Each returned row holds one table
            // name in column 0, which is what m_lngDelAllByInhabitantcode reads.
            string strSql = @"select table_name
  from user_tab_columns
 where column_name = 'INHABITANTCODE_CHR'
   and table_name not like '%_16'";

            try
            {

                clsHRPTableService objHrpTable = new clsHRPTableService();
                // dtResult is handed out whatever lngRes is. The service object is not released
                // here.
                lngRes = objHrpTable.lngGetDataTableWithoutParameters(strSql, out dtResult);

            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }
        /// <summary>
        /// 删除包含inhabitantcode_chr字段的表
        /// </summary>
        [AutoComplete]
        public long m_lngDelAllByInhabitantcode(DataTable dtInfo, string p_strInhabitantcode)
        {
            long m_lngRes = -1;
            // An empty or null resident code returns -1 before any SQL is built.
            if (p_strInhabitantcode == "" || p_strInhabitantcode == null)
            {
                return -1;
            }
            // A null or empty table list also returns -1, so -1 does not by itself mean a database
            // failure.
            if (dtInfo == null || dtInfo.Rows.Count < 1)
            {
                return -1;
            }
            // {0} takes the table name inside double quotes, making it a quoted identifier that
            // must match the stored name exactly. Any double quote in the name is doubled first.
            string strSql = "delete from \"{0}\" where INHABITANTCODE_CHR = ?";
            try
            {
                clsHRPTableService objHrpTable = new clsHRPTableService();
                for (int i = 0; i < dtInfo.Rows.Count; i++)
                {
                    long lngE = -1;
                    IDataParameter[] m_objHRPParams = null;
                    // A fresh one-parameter array is built for each table, all bound to the same
                    // resident code.
                    objHrpTable.CreateDatabaseParameter(1, out m_objHRPParams);
                    m_objHRPParams[0].Value = p_strInhabitantcode;

                    // m_lngRes is overwritten on each pass, so the return value is the result of
                    // the last table's delete. With three tables, three deletes run and the third
                    // one's result is returned.
                    m_lngRes = objHrpTable.lngExecuteParameterSQL(string.Format(strSql, dtInfo.Rows[i][0].ToString().Replace("\"", "\"\"")), out lngE, m_objHRPParams);
                }

            }
            catch (Exception objEx)
            {
                // An exception ends the loop at that table. Deletes already run for earlier tables
                // are not undone here, and the method returns the last assigned result, or -1 if
                // none ran.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return m_lngRes;
        }


        /// <summary>
        /// 根据查询卡号得到当前的基本信息
        /// </summary>
        [AutoComplete]
        public long m_lngGetHealthRecordMainInfoByid(IPrincipal p_objPrincipal, string p_strID, out DataTable p_dtHealthRecordMainInfo)
        {
            p_dtHealthRecordMainInfo = null;
            long lngRes = 0;
            // An empty ID returns 0 with the out table null.
            if (string.IsNullOrEmpty(p_strID))
            {
                return lngRes;
            }
            try
            {
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngGetHealthRecordMainInfoByid");
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // No status filter is applied, so inactive patients and records also match. The
                // inner join needs an inhabitant record. The left join adds the recorder's name
                // when the employee exists.
                string strSql = @" select  p.patientid_chr,p.idcard_chr,p.lastname_vchr,p.sex_chr,i.patientcardid_chr,p.birth_dat,
   p.homeaddress_vchr,p.contactpersonphone_vchr,i.registaddress_vchr,i.createunit_vchr,i.inhabitantcode_chr,i.zxgl_vchr,
 i.recorderid_chr,i.createdate_dat, b.lastname_vchr as recordername,i.ADDRESSVILLAGE_VCHR,i.ADDRESSHAMLET_VCHR  
  from   t_bse_patient p
  inner join t_cs_inhabitantrecord_new i on p.patientid_chr = i.patientid_chr   
  left join t_bse_employee b on b.empid_chr =i.recorderid_chr   
  where p.idcard_chr like ? or i.patientcardid_chr like ? ";

                clsHRPTableService objHrpTable = new clsHRPTableService();

                IDataParameter[] parmHRP = null;
                objHrpTable.CreateDatabaseParameter(2, out parmHRP);
                // Both placeholders get the same prefix pattern, joined by OR. For example, "4401"
                // becomes "4401%" and matches either an ID card or a patient card starting with
                // 4401. A % or _ typed into the ID acts as a wildcard.
                parmHRP[0].Value = p_strID + "%";
                parmHRP[1].Value = p_strID + "%";
                DataTable dtmResult = null;
                lngRes = objHrpTable.lngGetDataTableWithParameters(strSql, out dtmResult, parmHRP);
                objHrpTable.Dispose();
                objHrpTable = null;

                // The table is handed out only when the service reports a positive result.
                // Otherwise the out parameter stays null.
                if (lngRes > 0 && dtmResult != null)
                {
                    p_dtHealthRecordMainInfo = dtmResult;
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                // Clearing the by-value parameter has no effect on the caller.
                p_strID = null;
            }
            return lngRes;
        }
    }
}
