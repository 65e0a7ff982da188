/*
 * Looks up community residents for child and maternal health checks, and reads and writes
 * birth-certificate records held in t_cs_childhealthbase. It runs as a pooled COM+ component
 * inside a required transaction. Each public method first passes the caller through
 * m_lngCheckCallPrivilege and stops if that returns zero or less. It then builds SQL with
 * positional "?" placeholders, binds values in placeholder order through clsHRPTableService, and
 * maps the result rows into value objects. Exceptions are logged through clsLogText, not rethrown.
 * When saving, the record id comes from the "seq_cs_public" sequence and is handed back so that a
 * later update can target the same row.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Principal;
using System.Data.SqlClient;
using System.EnterpriseServices;
using System.Data;
using jalmeDor;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Pub.Utility;
using jalmeDor.CommunitySystemService;
using System.Collections;

namespace jalmeDor.CommunityModule_MCHServer
{
    /// <summary>
    /// 儿童保健受检儿童服务
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(Enabled = true)]
    public partial class clsChildHealthCheckedServ:clsMiddleTierBase
    {
        /// <summary>
        /// 获取满足条件的儿童(家医签约)
        /// </summary>
        /// <param name="p_objPrincipal">客户端认证信息</param>
        /// <param name="p_intInhabitantType">儿童类别</param>
        /// <param name="p_strCondition">查询条件,键入的姓名加ID</param>
        /// <param name="p_objRecordArr">儿童主索引数组</param>
        /// <returns>操作码</returns>
        [AutoComplete()]
        public long m_lngGetSpecifyInhabitant(IPrincipal p_objPrincipal, int p_intInhabitantType, string p_strCondition, out clsInhabitantBaseInfo_VO[] p_objRecordArr)
        {
            //初始化输出参数
            p_objRecordArr = null;
            // lngRes starts at 0, so a return before any service call reports failure. From here
            // on it holds the latest service result code.
            long lngRes = 0;
            try
            {
                // The privilege check is keyed by class name and method name. A zero or negative
                // result is returned unchanged, so no query is built or run for an unauthorised
                // caller.
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsChildHealthCheckedServ", "m_lngGetSpecifyInhabitant");
                if (lngRes <= 0) return lngRes;
                //selcet语句
                string strSQL = @"select  p.patientid_chr,p.lastname_vchr,p.idcard_chr,p.married_chr,p.homeaddress_vchr,p.sex_chr,p.nationality_vchr,
                                            p.birth_dat,p.race_vchr,p.occupation_vchr,p.homephone_vchr,p.employer_vchr,
                                            p.homepc_chr,p.email_vchr,p.contactpersonlastname_vchr,p.contactpersonphone_vchr,p.bloodtype_chr,i.seqid_int,i.inhabitantcode_chr,
                                            i.communitycode_chr,i.familycode_chr,i.rehouseholder_vchr,i.enableddate_dat,i.disableddate_dat,i.issueorgan_vchr,
                                            i.residenttype_vchr,i.rhfeminine_vchr,i.culture_vchr,i.regionalism_vchr,i.workdate_dat,i.isrelevancy_int,i.patientcardid_chr,
                                            i.createdate_dat,i.createdoctorid_chr,i.geneticdiseasehistory_vchr,i.deformitycase_vchr,i.paytype_vchr,
                                            i.death_int,i.deathdate_dat,i.addressprovince_vchr,i.addresscity_vchr,i.addresscounty_vchr,i.addressvillage_vchr,i.addresshamlet_vchr,i.addressdoorplate_vchr,e.lastname_vchr doctorname_vchr
                                    from    t_bse_patient p,t_cs_inhabitantrecord_new i,t_bse_employee e
                                    where   p.patientid_chr = i.patientid_chr and
                                            i.createdoctorid_chr = e.empid_chr and
                                            (p.status_int = 1 or p.status_int = -1) and
                                            i.status_int = 1 and
                                            (i.inhabitantcode_chr like ? or p.lastname_vchr like ?)";
                // p_intInhabitantType picks the extra filter. Type 1 adds a lower bound on birth
                // date (children) and type 2 restricts by sex; any other value adds nothing. Each
                // case adds one placeholder, and the binding block below repeats the same
                // branching, so the two must change together or the placeholder and parameter
                // counts will drift apart.
                switch (p_intInhabitantType)
                {
                    case 1:
                        strSQL += " and p.birth_dat > ? ";
                        break;
                    case 2:
                        strSQL += " and p.sex_chr = ? ";
                        break;
                    default:
                        break;
                      
                }
                // The sort is appended after every optional filter so the ORDER BY stays last in
                // the statement.
                strSQL+=" order by p.lastname_vchr";
                //获取满足条件的数据
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParam = null;
                // Parameters bind by position. Index 0 matches the inhabitant code LIKE and index
                // 1 matches the name LIKE, because that is the order of the two placeholders in
                // the base WHERE clause. For example, a condition of "张" binds "%张%" to both, so a
                // hit on either the code or the name returns the row.
                if (p_intInhabitantType == 1)//儿童
                {
                    objHRPServ.CreateDatabaseParameter(3, out objParam);
                    objParam[0].Value = "%" + p_strCondition + "%";
                    objParam[1].Value = "%" + p_strCondition + "%";
                    // The DbType is set to DateTime so the provider binds the cutoff as a date for
                    // the comparison with birth_dat.
                    objParam[2].DbType = DbType.DateTime;
                    // The cutoff is the current moment minus seven years, and the filter is a
                    // strict "greater than". A resident born less than seven years before the call
                    // is kept. One born exactly seven years earlier to the instant, or before
                    // that, is dropped.
                    objParam[2].Value = DateTime.Now.AddYears(-7);
                }
                else if (p_intInhabitantType == 2)//女居民(育龄妇女)
                {
                    objHRPServ.CreateDatabaseParameter(3, out objParam);
                    objParam[0].Value = "%" + p_strCondition + "%";
                    objParam[1].Value = "%" + p_strCondition + "%";
                    // The literal is compared directly with p.sex_chr, so this filter only matches
                    // rows that store that exact character in the sex column.
                    objParam[2].Value = "女";
                }
                else
                {
                    // With no type filter, only the two LIKE patterns are bound, which matches the
                    // two placeholders left in the statement.
                    objHRPServ.CreateDatabaseParameter(2, out objParam);
                    objParam[0].Value = "%" + p_strCondition + "%";
                    objParam[1].Value = "%" + p_strCondition + "%";
                }
                DataTable objTable = new DataTable();
                // The table service fills objTable through the ref argument, and its result code
                // becomes the method's return value.
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref  objTable, objParam);
                // When no row matches, p_objRecordArr stays null while lngRes can still be
                // positive, so a caller has to test the array as well as the code.
                if (lngRes > 0 && objTable != null && objTable.Rows.Count > 0)
                {
                    // The array holds one value object per row, in the name order set by the
                    // query.
                    p_objRecordArr = new clsInhabitantBaseInfo_VO[objTable.Rows.Count];
                    DataRow dr = null;
                    clsInhabitantBaseInfo_VO objRecord = null;
                    for (int i = 0; i < objTable .Rows .Count ; i++)
                    {
                        dr = objTable.Rows[i];
                        objRecord = new clsInhabitantBaseInfo_VO();
                        objRecord.m_strInhabitantID = dr["inhabitantcode_chr"].ToString();
                        objRecord.m_strInhabitantName = dr["lastname_vchr"].ToString();
                        objRecord.m_strFamilyCode = dr["familycode_chr"].ToString();
                        // This query does not select parent names or a link address, so those
                        // fields get empty strings instead of staying null.
                        objRecord.m_strFatherName = "";
                        objRecord.m_strMotherName = "";
                        objRecord.m_strWorkPlace = dr["employer_vchr"].ToString();
                        objRecord.m_strCareer = dr["occupation_vchr"].ToString();
                        objRecord.m_strSex = dr["sex_chr"].ToString();
                        // A null birth date becomes an empty string. Any other value is formatted
                        // as a four-digit year, 年, a two-digit month, 月, and a two-digit day, with
                        // no closing character after the day.
                        objRecord.m_strBirthday = dr["birth_dat"] == DBNull.Value ? "" : Convert.ToDateTime(dr["birth_dat"]).ToString("yyyy年MM月dd");
                        objRecord.m_strPhoneNum = dr["homephone_vchr"].ToString();
                        objRecord.m_strLinkAddress = "";
                        // The family address joins the six address parts straight together, each
                        // trimmed and with no separator. A null part contributes an empty string
                        // because DBNull converts to "". The upper-case column names still
                        // resolve, because DataRow name lookup falls back to a case-insensitive
                        // match.
                        objRecord.m_strFamilyAddress = dr["ADDRESSPROVINCE_VCHR"].ToString().Trim()
                            + dr["ADDRESSCITY_VCHR"].ToString().Trim()
                            + dr["ADDRESSCOUNTY_VCHR"].ToString().Trim()
                            + dr["ADDRESSVILLAGE_VCHR"].ToString().Trim()
                            + dr["ADDRESSHAMLET_VCHR"].ToString().Trim()
                            + dr["ADDRESSDOORPLATE_VCHR"].ToString().Trim();
                        objRecord.m_strCulture = dr["culture_vchr"].ToString();
                        objRecord.m_strMarriage = dr["married_chr"].ToString();

                        p_objRecordArr[i] = objRecord;
                    }
                }

            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed. lngRes keeps whatever value it held when
                // the failure occurred, for instance the positive privilege result if the query
                // itself threw, and p_objRecordArr may be null or partly filled.
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            return lngRes;
        }
        
        /// <summary>
        /// 获取满足条件的儿童(无家医签约)
        /// </summary>
        /// <param name="p_objPrincipal">客户端认证信息</param>
        /// <param name="p_intInhabitantType">儿童类别</param>
        /// <param name="p_strCondition">查询条件,键入的姓名加ID</param>
        /// <param name="p_objRecordArr">儿童主索引数组</param>
        /// <returns>操作码</returns>
        [AutoComplete()]
        public long m_lngGetSpecifyInhabitant(IPrincipal p_objPrincipal, int p_intInhabitantType, string p_strCondition, int p_intByNameOrId, out clsInhabitantBaseInfo_VO[] p_objRecordArr)
        {
            //初始化输出参数
            p_objRecordArr = null;
            long lngRes = 0;
            // A null or empty search text returns 0 at once, before the privilege check and
            // without touching the database.
            if (string.IsNullOrEmpty(p_strCondition)) return lngRes;
            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsChildHealthCheckedServ", "m_lngGetSpecifyInhabitant");
                if (lngRes <= 0) return lngRes;
                //selcet语句
                ArrayList objParamValue = new ArrayList();
                // objParamValue collects the bound values in the same order the placeholders are
                // appended to sbSQL. Its count later decides how many parameters are created.
                StringBuilder sbSQL = new StringBuilder(256);
                sbSQL.Append(@"select t.inhabitantcode_chr,
       t.familycode_chr,
       t.inhabitantname_vchr,
       t.birthdate_dat,
       t.workplace_vchr,
       t.familyaddress_vchr,
       t.fathername_vchr,
       t.mathername_vchr,
       t.fixphone_vchr,
       t.linkaddress_vchr,
       a.dictname_vchr sex,
       b.dictname_vchr culture,
       c.dictname_vchr careet,
       d.dictname_vchr marriage
  from t_cs_inhabitantrecord t
  left outer join t_cs_dict a on a.dictseqid_chr = t.sex_int
  left outer join t_cs_dict b on b.dictseqid_chr = t.culture_int
  left outer join t_cs_dict c on c.dictseqid_chr = t.career_int
  left outer join t_cs_dict d on d.dictseqid_chr = t.marriage_int
 where t.moveout_int = 1
   and t.death_int = 1
   and t.status_int = 1");
                // p_intByNameOrId narrows the search. 1 searches the name only, 2 searches the
                // inhabitant code only, and any other value searches both, which adds two
                // placeholders and two identical "%text%" patterns.
                switch(p_intByNameOrId)
                {
                    case 1:
                        sbSQL.Append(" and t.inhabitantname_vchr like ? ");
                        objParamValue.Add("%" + p_strCondition + "%");
                        break;
                    case 2:
                        sbSQL.Append(" and t.inhabitantcode_chr like ? ");
                        objParamValue.Add("%" + p_strCondition + "%");
                        break;
                    default:
                        sbSQL.Append(" and (t.inhabitantcode_chr like ? or t.inhabitantname_vchr like ?) ");
                        objParamValue.Add("%" + p_strCondition + "%");
                        objParamValue.Add("%" + p_strCondition + "%");
                        break;
                }
                // The type filter is appended after the name/code filter, so its value always
                // comes last in objParamValue. Type 2 compares the sex dictionary's display text
                // from join a, not a stored code.
                switch (p_intInhabitantType)
                {
                    case 1:
                        sbSQL.Append(" and t.birthdate_dat > ? ");
                        // The cutoff is added as a boxed DateTime; the binding loop detects that
                        // type and sets the DbType.
                        objParamValue.Add(DateTime.Now.AddYears(-7));
                        break;
                    case 2:
                        sbSQL.Append(" and a.dictname_vchr = ? ");
                        objParamValue.Add("女");
                        break;
                    default:
                        break;
                }
                // The sort goes on last, after every conditional clause.
                sbSQL.Append(" order by t.inhabitantname_vchr");
                //获取满足条件的数据
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParam = null;
                // The parameter count equals the number of collected values. For example, the
                // default name/code branch with type 1 gives three parameters: code pattern, name
                // pattern, birth-date cutoff.
                objHRPServ.CreateDatabaseParameter(objParamValue.Count, out objParam);
                for (int i = 0; i < objParamValue.Count; i++)
                {
                    // Only values whose runtime type name is "DateTime" get an explicit DbType.
                    // Strings keep whatever default the created parameter has.
                    if (objParamValue[i].GetType().Name == "DateTime")
                    {
                        objParam[i].DbType = DbType.DateTime;
                    }
                    objParam[i].Value = objParamValue[i];
                }
                // objTable starts as null here, so the table must be created by the call that
                // fills it through ref.
                DataTable objTable = null;
                lngRes = objHRPServ.lngGetDataTableWithParameters(sbSQL.ToString(), ref  objTable, objParam);
                if (lngRes > 0 && objTable != null && objTable.Rows.Count > 0)
                {
                    p_objRecordArr = new clsInhabitantBaseInfo_VO[objTable.Rows.Count];
                    DataRow dr = null;
                    clsInhabitantBaseInfo_VO objRecord = null;
                    for (int i = 0; i < objTable.Rows.Count; i++)
                    {
                        dr = objTable.Rows[i];
                        objRecord = new clsInhabitantBaseInfo_VO();
                        // Field mapping follows the aliases in the select. Sex, culture, career
                        // ("careet") and marriage come from the dictionary joins, and because
                        // those are left outer joins, a missing dictionary entry yields "".
                        objRecord.m_strInhabitantID = dr["inhabitantcode_chr"].ToString();
                        objRecord.m_strInhabitantName = dr["inhabitantname_vchr"].ToString();
                        objRecord.m_strFamilyCode = dr["familycode_chr"].ToString();
                        objRecord.m_strFatherName = dr["fathername_vchr"].ToString();
                        objRecord.m_strMotherName = dr["mathername_vchr"].ToString();
                        objRecord.m_strWorkPlace = dr["workplace_vchr"].ToString();
                        objRecord.m_strCareer = dr["careet"].ToString();
                        objRecord.m_strSex = dr["sex"].ToString();
                        // A null birthdate_dat gives an empty string; otherwise the same
                        // year/月/day pattern used in the first overload is applied.
                        objRecord.m_strBirthday = dr["birthdate_dat"] == DBNull.Value ? "" : Convert.ToDateTime(dr["birthdate_dat"]).ToString("yyyy年MM月dd");
                        objRecord.m_strPhoneNum = dr["fixphone_vchr"].ToString();
                        objRecord.m_strLinkAddress = dr["linkaddress_vchr"].ToString();
                        objRecord.m_strFamilyAddress = dr["familyaddress_vchr"].ToString();
                        objRecord.m_strCulture = dr["culture"].ToString();
                        objRecord.m_strMarriage = dr["marriage"].ToString();

                        // Rows that fail to convert raise an exception, which leaves the array
                        // partly filled; the catch below only logs it.
                        p_objRecordArr[i] = objRecord;
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            return lngRes;
        }
        /// <summary>
        /// 获取指定居民
        /// </summary>
        [AutoComplete()]
        public long m_lngGetSpecifyInhabitant(IPrincipal p_objPrincipal, string p_strInhabitantId, out clsInhabitantBaseInfo_VO p_objRecord)
        {
            //初始化输出参数
            p_objRecord = null;
            long lngRes = 0;
            // An empty inhabitant id returns 0 with p_objRecord still null, and no query runs.
            if (string.IsNullOrEmpty(p_strInhabitantId)) return lngRes;
            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsChildHealthCheckedServ", "m_lngGetSpecifyInhabitant");
                // As in the search methods, a failed privilege check returns its own code and
                // leaves the output null.
                if (lngRes <= 0) return lngRes; ;

                //selcet语句
                string strSQL = @"select  p.patientid_chr,p.lastname_vchr,p.idcard_chr,p.married_chr,p.homeaddress_vchr,p.sex_chr,p.nationality_vchr,
                                            p.birth_dat,p.race_vchr,p.occupation_vchr,p.homephone_vchr,p.employer_vchr,
                                            p.homepc_chr,p.email_vchr,p.contactpersonlastname_vchr,p.contactpersonphone_vchr,p.bloodtype_chr,i.seqid_int,i.inhabitantcode_chr,
                                            i.communitycode_chr,i.familycode_chr,i.rehouseholder_vchr,i.enableddate_dat,i.disableddate_dat,i.issueorgan_vchr,
                                            i.residenttype_vchr,i.rhfeminine_vchr,i.culture_vchr,i.regionalism_vchr,i.workdate_dat,i.isrelevancy_int,i.patientcardid_chr,
                                            i.createdate_dat,i.createdoctorid_chr,i.geneticdiseasehistory_vchr,i.deformitycase_vchr,i.paytype_vchr,
                                            i.death_int,i.deathdate_dat,i.addressprovince_vchr,i.addresscity_vchr,i.addresscounty_vchr,i.addressvillage_vchr,i.addresshamlet_vchr,
                                            i.addressdoorplate_vchr,e.lastname_vchr doctorname_vchr,f.patientcardid_chr
                                    from    t_bse_patient p,t_cs_inhabitantrecord_new i,t_bse_employee e,t_bse_patientcard f
                                    where   p.patientid_chr = i.patientid_chr and
                                            i.createdoctorid_chr = e.empid_chr(+) and
                                            (p.status_int = 1 or p.status_int = -1) and
                                            p.patientid_chr = f.patientid_chr(+) and f.status_int(+) = 1 and
                                            i.status_int = 1 and
                                            i.inhabitantcode_chr = ?";
                //获取满足条件的数据
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParam = null;
                // There is a single placeholder, an exact match on inhabitant code, so no
                // wildcards are added here.
                objHRPServ.CreateDatabaseParameter(1, out objParam);
                objParam[0].Value = p_strInhabitantId;
                DataTable objTable = null;
                // The (+) markers in the statement are Oracle outer-join syntax. A missing
                // creating employee or a missing active patient card still returns the resident,
                // with those columns null.
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref  objTable, objParam);
                if (lngRes > 0 && objTable != null && objTable.Rows.Count > 0)
                {
                    p_objRecord = new clsInhabitantBaseInfo_VO();
                    // Only the first row is mapped. The statement has no ORDER BY, so when several
                    // active patient cards join to the same resident, the query does not decide
                    // which row comes first.
                    DataRow dr = objTable.Rows[0];
                    p_objRecord.m_strInhabitantID = dr["inhabitantcode_chr"].ToString();
                    p_objRecord.m_strInhabitantName = dr["lastname_vchr"].ToString();
                    p_objRecord.m_strFamilyCode = dr["familycode_chr"].ToString();
                    p_objRecord.m_strFatherName = "";
                    p_objRecord.m_strMotherName = "";
                    p_objRecord.m_strWorkPlace = dr["employer_vchr"].ToString();
                    p_objRecord.m_strCareer = dr["occupation_vchr"].ToString();
                    p_objRecord.m_strSex = dr["sex_chr"].ToString();
                    p_objRecord.m_strBirthday = dr["birth_dat"] == DBNull.Value ? "" : Convert.ToDateTime(dr["birth_dat"]).ToString("yyyy年MM月dd");
                    p_objRecord.m_strPhoneNum = dr["homephone_vchr"].ToString();
                    p_objRecord.m_strLinkAddress = "";
                    // Unlike the search overloads, the family address here is the single patient
                    // home-address column, not the joined address parts.
                    p_objRecord.m_strFamilyAddress = dr["homeaddress_vchr"].ToString();
                    p_objRecord.m_strCulture = dr["culture_vchr"].ToString();
                    p_objRecord.m_strMarriage = dr["married_chr"].ToString();
                    // This lookup also fills the ID card number, the nation (taken from race_vchr)
                    // and the patient card id, which the search overloads leave unset.
                    p_objRecord.m_strIDcard_vchr = dr["idcard_chr"].ToString();
                    p_objRecord.m_strNation = dr["race_vchr"].ToString();
                    p_objRecord.m_strPatientCardID = dr["patientcardid_chr"].ToString();
                }

            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex); 
            }
            return lngRes;
        }
        /// <summary>
        /// 获取指定居民及血型
        /// </summary>
        [AutoComplete()]
        public long m_lngGetSpecifyInhabitant2(IPrincipal p_objPrincipal, string p_strInhabitantId, out clsInhabitantBaseInfo_VO p_objRecord, out string p_strBloodtype)
        {
            //初始化输出参数
            p_objRecord = null;
            // The blood type output starts as null and stays null on every early return or when no
            // row is found.
            p_strBloodtype = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strInhabitantId)) return lngRes;
            try
            {
                // The privilege check uses the name "m_lngGetSpecifyInhabitant", so this method is
                // allowed or refused together with the other resident lookups.
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsChildHealthCheckedServ", "m_lngGetSpecifyInhabitant");
                if (lngRes <= 0) return lngRes; ;

                //selcet语句
                string strSQL = @"select  p.patientid_chr,p.lastname_vchr,p.idcard_chr,p.married_chr,p.homeaddress_vchr,p.sex_chr,p.nationality_vchr,
                                            p.birth_dat,p.race_vchr,p.occupation_vchr,p.homephone_vchr,p.employer_vchr,
                                            p.homepc_chr,p.email_vchr,p.contactpersonlastname_vchr,p.contactpersonphone_vchr,p.bloodtype_chr,i.seqid_int,i.inhabitantcode_chr,
                                            i.communitycode_chr,i.familycode_chr,i.rehouseholder_vchr,i.enableddate_dat,i.disableddate_dat,i.issueorgan_vchr,
                                            i.residenttype_vchr,i.rhfeminine_vchr,i.culture_vchr,i.regionalism_vchr,i.workdate_dat,i.isrelevancy_int,i.patientcardid_chr,
                                            i.createdate_dat,i.createdoctorid_chr,i.geneticdiseasehistory_vchr,i.deformitycase_vchr,i.paytype_vchr,
                                            i.death_int,i.deathdate_dat,i.addressprovince_vchr,i.addresscity_vchr,i.addresscounty_vchr,i.addressvillage_vchr,i.addresshamlet_vchr,
                                            i.addressdoorplate_vchr,e.lastname_vchr doctorname_vchr,f.patientcardid_chr
                                    from    t_cs_inhabitantrecord_new i left outer join t_bse_patient p on p.patientid_chr = i.patientid_chr and (p.status_int = 1 or p.status_int = -1) and i.status_int = 1
                                            left outer join t_bse_employee e on i.createdoctorid_chr = e.empid_chr 
                                            left outer join t_bse_patientcard f on p.patientid_chr = f.patientid_chr and f.status_int = 1
                                     where  i.inhabitantcode_chr = ?";
                //获取满足条件的数据
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParam = null;
                objHRPServ.CreateDatabaseParameter(1, out objParam);
                objParam[0].Value = p_strInhabitantId;
                DataTable objTable = null;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref  objTable, objParam);
                // The table service is released as soon as the table is filled, before the rows
                // are mapped, because mapping needs only the returned DataTable.
                objHRPServ.Dispose();
                objHRPServ = null;
                if (lngRes > 0 && objTable != null && objTable.Rows.Count > 0)
                {
                    p_objRecord = new clsInhabitantBaseInfo_VO();
                    DataRow dr = objTable.Rows[0];
                    p_objRecord.m_strInhabitantID = dr["inhabitantcode_chr"].ToString();
                    p_objRecord.m_strInhabitantName = dr["lastname_vchr"].ToString();
                    p_objRecord.m_strFamilyCode = dr["familycode_chr"].ToString();
                    p_objRecord.m_strFatherName = "";
                    p_objRecord.m_strMotherName = "";
                    p_objRecord.m_strWorkPlace = dr["employer_vchr"].ToString();
                    p_objRecord.m_strCareer = dr["occupation_vchr"].ToString();
                    p_objRecord.m_strSex = dr["sex_chr"].ToString();
                    p_objRecord.m_strBirthday = dr["birth_dat"] == DBNull.Value ? "" : Convert.ToDateTime(dr["birth_dat"]).ToString("yyyy年MM月dd");
                    p_objRecord.m_strPhoneNum = dr["homephone_vchr"].ToString();
                    p_objRecord.m_strLinkAddress = "";
                    p_objRecord.m_strFamilyAddress = dr["homeaddress_vchr"].ToString();
                    p_objRecord.m_strCulture = dr["culture_vchr"].ToString();
                    p_objRecord.m_strMarriage = dr["married_chr"].ToString();
                    p_objRecord.m_strIDcard_vchr = dr["idcard_chr"].ToString();
                    p_objRecord.m_strNation = dr["race_vchr"].ToString();
                    p_objRecord.m_strPatientCardID = dr["patientcardid_chr"].ToString();
                    // The blood type comes from the patient table. It is "" when the column is
                    // null or when no patient row joined.
                    p_strBloodtype = dr["bloodtype_chr"].ToString();
                }

            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
                // The logger reference is cleared after use. As in the other lookups, lngRes keeps
                // its value from before the exception.
                objLog = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 查询出生证信息
        /// </summary>
        [AutoComplete()]
        public long m_lngGetChildBirthInfo(IPrincipal p_objPrivilege, string p_strInhabitantId, out clsChildHealthBase_VO p_objRecord)
        {
            p_objRecord = null;
            long lngRes = 0;
            // An empty inhabitant id returns 0 and leaves p_objRecord null.
            if (string.IsNullOrEmpty(p_strInhabitantId)) return lngRes;
            try
            {
                lngRes = m_lngCheckCallPrivilege(p_objPrivilege, "clsChildHealthCheckedServ", "m_lngGetChildBirthInfo");
                if (lngRes <= 0) return lngRes;
                // Only rows with status_int = 1 are read, which is why the mapped record's status
                // is set to 1 below rather than read from the row.
                string strSQL = @"select t.seqid_int,
       t.inhabitantcode_chr,
       t.pregnantnum_int,
       t.givebirthnum_int,
       t.smoothstyle_int,
       t.avoirdupois_int,
       t.stature_int,
       t.chokebirth_int,
       t.fetusage_int,
       t.ishypothyroid_chr,
       t.status_int,
       t.isacetonedisease_chr,
       t.ismedanaemia_chr,
       t.isg6pdabsence_chr,
       t.auditioncensor_int,
       t.birthhjalriria_vchr
  from t_cs_childhealthbase t
 where t.inhabitantcode_chr = ?
   and t.status_int = 1";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParam = null;
                objHRPServ.CreateDatabaseParameter(1, out objParam);
                objParam[0].Value = p_strInhabitantId;
                DataTable objTable = null;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref  objTable, objParam);
                objHRPServ.Dispose();
                objHRPServ = null;
                // A record is built only when exactly one active row exists. Zero rows, or two or
                // more active rows for the same inhabitant, leave p_objRecord null even when
                // lngRes is positive.
                if (lngRes > 0 && objTable != null && objTable.Rows.Count == 1)
                {
                    DataRow objRow = objTable.Rows[0];
                    p_objRecord = new clsChildHealthBase_VO();
                    // Null numeric columns map to 0. seqid_int is read as a long, and it is the
                    // key that the update method uses.
                    p_objRecord.m_lngSeqId = objRow["seqid_int"] !=System.DBNull.Value?Convert.ToInt64(objRow["seqid_int"]) : 0;
                    p_objRecord.m_strInhabitantCode_chr = objRow["inhabitantcode_chr"].ToString();
                    p_objRecord.m_intPregnantNum_int = objRow["pregnantnum_int"]!=System.DBNull.Value?Convert.ToInt32(objRow["pregnantnum_int"]):0;
                    p_objRecord.m_intGiveBirthnum_int = objRow["givebirthnum_int"]!=System.DBNull.Value?Convert.ToInt32(objRow["givebirthnum_int"]):0;
                    p_objRecord.m_intSmoothStyle_int = objRow["smoothstyle_int"]!=System.DBNull.Value?Convert.ToInt32(objRow["smoothstyle_int"]):0;
                    p_objRecord.m_dblAvoirdupois_int = objRow["avoirdupois_int"] != System.DBNull.Value ? Convert.ToDouble(objRow["avoirdupois_int"]) : 0;
                    p_objRecord.m_intStature_int = objRow["stature_int"] != System.DBNull.Value ? Convert.ToDouble(objRow["stature_int"]) : 0;
                    p_objRecord.m_intChokeBirth_int = objRow["chokebirth_int"]!=System.DBNull.Value?Convert.ToInt32(objRow["chokebirth_int"]):0;
                    // fetusage_int is carried as text through ToString, so a null becomes ""
                    // instead of 0.
                    p_objRecord.m_strFetusAge_vchr = objRow["fetusage_int"].ToString();
                    p_objRecord.m_strIsHypothyroid_chr = objRow["ishypothyroid_chr"].ToString();
                    p_objRecord.m_intStatus_int = 1;
                    p_objRecord.m_strIsAcetonedisease_chr = objRow["isacetonedisease_chr"].ToString();
                    p_objRecord.m_strIsMedanaemia_chr = objRow["ismedanaemia_chr"].ToString();
                    p_objRecord.m_strIsG6PDabsence_chr = objRow["isg6pdabsence_chr"].ToString();
                    p_objRecord.m_intAuditioncensor_int = objRow["auditioncensor_int"] != System.DBNull.Value ? Convert.ToInt32(objRow["auditioncensor_int"]) : 0;
                    p_objRecord.m_strBirthHjalriria_vchr = objRow["birthhjalriria_vchr"].ToString();
                }
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
            }
            finally
            {
                p_strInhabitantId = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Inserts one new birth-information row under an id drawn from "seq_cs_public" and hands
        /// that id back through p_lngSeqId. The status column is written as 1 whatever the value
        /// object holds. A null record returns 0 without a privilege check, and any exception is
        /// logged and turned into a result of 0.
        /// </summary>
        [AutoComplete()]
        public long m_lngSaveChildBirthInfo(IPrincipal p_objPrivilege, clsChildHealthBase_VO p_objRecord, out long p_lngSeqId)
        {
            p_lngSeqId = 0;
            long lngRes = 0;
            if (p_objRecord == null) return lngRes;
            try
            {
                lngRes = m_lngCheckCallPrivilege(p_objPrivilege, "clsChildHealthCheckedServ", "m_lngSaveChildBirthInfo");
                if (lngRes <= 0) return lngRes;
                string strSQL = @"insert into t_cs_childhealthbase
  (seqid_int,
   inhabitantcode_chr,
   pregnantnum_int,
   givebirthnum_int,
   smoothstyle_int,
   avoirdupois_int,
   stature_int,
   chokebirth_int,
   fetusage_int,
   ishypothyroid_chr,
   status_int,
   isacetonedisease_chr,
   ismedanaemia_chr,
   isg6pdabsence_chr,
   auditioncensor_int,
   birthhjalriria_vchr)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParam = null;
                int intValue = 0;
                // The sequence is fetched before any parameter is bound. If that fails, its code
                // is returned at once, no insert runs and p_lngSeqId stays 0.
                lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrivilege, "seq_cs_public", out intValue);
                if (lngRes <= 0) return lngRes;
                // Sixteen parameters are bound in the order of the insert column list; index 0 is
                // seqid_int and index 15 is birthhjalriria_vchr.
                objHRPServ.CreateDatabaseParameter(16, out objParam);
                // The id is copied to the output before the insert runs. A later failure therefore
                // leaves p_lngSeqId holding an id that was never written, and callers must check
                // lngRes before using it.
                p_lngSeqId = intValue;
                objParam[0].Value = p_lngSeqId;
                objParam[1].Value = p_objRecord.m_strInhabitantCode_chr;
                objParam[2].Value = p_objRecord.m_intPregnantNum_int;
                objParam[3].Value = p_objRecord.m_intGiveBirthnum_int;
                objParam[4].Value = p_objRecord.m_intSmoothStyle_int;
                objParam[5].Value = p_objRecord.m_dblAvoirdupois_int;
                objParam[6].Value = p_objRecord.m_intStature_int;
                objParam[7].Value = p_objRecord.m_intChokeBirth_int;
                objParam[8].Value = p_objRecord.m_strFetusAge_vchr;
                objParam[9].Value = p_objRecord.m_strIsHypothyroid_chr;
                // Index 10 is status_int; the value 1 marks the row active, which is the only
                // status the read method selects.
                objParam[10].Value = 1;
                objParam[11].Value = p_objRecord.m_strIsAcetonedisease_chr;
                objParam[12].Value = p_objRecord.m_strIsMedanaemia_chr;
                objParam[13].Value = p_objRecord.m_strIsG6PDabsence_chr;
                objParam[14].Value = p_objRecord.m_intAuditioncensor_int;
                objParam[15].Value = p_objRecord.m_strBirthHjalriria_vchr;
                long lngAffectRows = 0;
                // The result code comes from executing the statement; the affected-row count is
                // written to a local and not checked here.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL,out lngAffectRows,objParam);
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
                // A failure resets the result to 0, so the caller sees a failure code; the lookup
                // methods instead keep their last value.
                lngRes = 0;
            }
            finally
            {
                p_objRecord = null;
            }
            return lngRes;
        }
        /// <summary>
        /// Overwrites every data column of the row whose seqid_int equals the record's m_lngSeqId,
        /// forces status_int back to 1 and stamps modify_dat with the database's sysdate. A null
        /// record returns 0 without a privilege check.
        /// </summary>
        [AutoComplete()]
        public long m_lngUpdateChildBirthInfo(IPrincipal p_objPrivilege, clsChildHealthBase_VO p_objRecord)
        {
            long lngRes = 0;
            if (p_objRecord == null) return lngRes;
            try
            {
                lngRes = m_lngCheckCallPrivilege(p_objPrivilege, "clsChildHealthCheckedServ", "m_lngUpdateChildBirthInfo");
                if (lngRes <= 0) return lngRes;
                string strSQL = @"update t_cs_childhealthbase
   set inhabitantcode_chr   = ?,
       pregnantnum_int      = ?,
       givebirthnum_int     = ?,
       smoothstyle_int      = ?,
       avoirdupois_int      = ?,
       stature_int          = ?,
       chokebirth_int       = ?,
       fetusage_int         = ?,
       ishypothyroid_chr    = ?,
       status_int           = ?,
       isacetonedisease_chr = ?,
       ismedanaemia_chr     = ?,
       isg6pdabsence_chr    = ?,
       auditioncensor_int   = ?,
       birthhjalriria_vchr   = ?,modify_dat = sysdate
 where seqid_int = ?";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParam = null;
                // There are sixteen parameters: indexes 0 to 14 fill the SET list in column order,
                // and index 15 is the seqid_int in the WHERE clause.
                objHRPServ.CreateDatabaseParameter(16, out objParam);
                objParam[0].Value = p_objRecord.m_strInhabitantCode_chr;
                objParam[1].Value = p_objRecord.m_intPregnantNum_int;
                objParam[2].Value = p_objRecord.m_intGiveBirthnum_int;
                objParam[3].Value = p_objRecord.m_intSmoothStyle_int;
                objParam[4].Value = p_objRecord.m_dblAvoirdupois_int;
                objParam[5].Value = p_objRecord.m_intStature_int;
                objParam[6].Value = p_objRecord.m_intChokeBirth_int;
                objParam[7].Value = p_objRecord.m_strFetusAge_vchr;
                objParam[8].Value = p_objRecord.m_strIsHypothyroid_chr;
                // Index 9 writes status_int = 1, so an update also makes the row active again for
                // the read method.
                objParam[9].Value = 1;
                objParam[10].Value = p_objRecord.m_strIsAcetonedisease_chr;
                objParam[11].Value = p_objRecord.m_strIsMedanaemia_chr;
                objParam[12].Value = p_objRecord.m_strIsG6PDabsence_chr;
                objParam[13].Value = p_objRecord.m_intAuditioncensor_int;
                objParam[14].Value = p_objRecord.m_strBirthHjalriria_vchr;
                // The key normally comes from m_lngGetChildBirthInfo or from the id returned by
                // the save method. An id that matches no row updates nothing, and because
                // lngAffectRows is not inspected, the result code does not show that.
                objParam[15].Value = p_objRecord.m_lngSeqId;
                long lngAffectRows = 0;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out lngAffectRows, objParam);
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
                // As in the save method, an exception is logged and the result forced to 0.
                lngRes = 0;
            }
            finally
            {
                p_objRecord = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 删除
        /// </summary>
        [AutoComplete()]
        public long m_lngDelChildBirthInfo(IPrincipal p_objPrivilege, long p_lngSeqId)
        {
            long lngRes = 0;
            if (p_lngSeqId == 0) return lngRes;
            return lngRes;
        }
    }
}
