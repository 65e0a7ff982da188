/*
 * Keeps family health records and their side tables. It reads the current community tree, creates
 * families with generated codes, reads, updates and soft-deletes family rows, and maintains change
 * history, family type, living cycle, function, visit, householder relation and key health
 * entries. Public methods first pass the caller's principal to m_lngCheckCallPrivilege and stop on
 * a result of zero or less. They then fill positional ? parameters from clsHRPTableService, whose
 * order must match the placeholders in the SQL text. Creating a family runs in this order:
 * sequence allocation, code generation through m_lngGetFamilyCode or m_lngGetFamilyCode2, an
 * optional inhabitant code, the insert, linking the householder's inhabitant row, and a change log
 * entry. Exceptions are caught and logged through clsLogText rather than rethrown, and deletes set
 * status_int to 0 instead of removing rows.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Collections;

using jalmeDor.Base.Global.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.Global.Info;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.HRPService;
using jalmeDor.CommunitySystemService;

namespace jalmeDor.CommunityModule_HealthRecordSVC
{
    /// <summary>
    /// 家庭记录业务逻辑层
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsFamilyRecordServ : clsMiddleTierBase
    {
        /// <summary>
        /// 基础入口 m_lngGetCurrentCummunity
        /// </summary>
        /// <param name="p_objPrincipal">身份信息</param>
        /// <param name="p_intLevel">级别 </param>
        /// <param name="p_dtResult">当前社区数据及兄弟社区数据集合 </param> 
        /// <returns>The long value.</returns>
        [AutoComplete]
        public long m_lngGetCurrentCummunity(
            System.Security.Principal.IPrincipal p_objPrincipal,
            out int p_intLevel,
            out string p_strCurrentCSCode,
            out DataTable p_dtResult)
        {
            //-------------设置不可能变的变量初始值 开始---------------
             p_strCurrentCSCode = null;
             p_dtResult = null;
             p_intLevel = 0;
            //-------------设置不可能变的变量初始值 结束---------------
            long m_lngRes = 0;//返回结果集
            // From here on the out parameters hold null, null and 0 until a query fills them, so a
            // refused privilege check or a logged exception returns them in that state.
            try
            {
                //-------------权限验证 开始-------------
                m_lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsFamilyRecordServ", "m_lngGetCurrentCummunity");
                // The class and method names are passed as literal strings here rather than read
                // by reflection, so the privilege key stays the same even if the method or class
                // is renamed. A result of zero or less is returned unchanged.
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }
                //-------------权限验证 结束-------------
                clsHRPTableService objHRPServ = new clsHRPTableService();
                // CurrentQYcode receives the parent code of the current community and later seeds
                // the hierarchical query. It stays null when no current community row is found.
                string CurrentQYcode = null;//本镇的父级社区ID

                string m_strSQL;
                DataTable dtResult;
                IDataParameter[] objParams;

                //-------------取当前社区编码 开始-------------
                m_strSQL = @"select t.communitycode_chr, t.parentcommunity_chr
  from t_cs_community t
 where t.currentcs_int = 1
   and t.status_int = 1";
                // The first query looks for active communities flagged currentcs_int = 1 and takes
                // no parameters. When several rows match, only the first row returned is used.
                m_lngRes = objHRPServ.lngGetDataTableWithoutParameters(m_strSQL, out dtResult);
                if (m_lngRes > 0 && dtResult != null && dtResult.Rows.Count > 0)
                {
                    // Column 0 is communitycode_chr and column 1 is parentcommunity_chr, following
                    // the order of the select list above.
                    p_strCurrentCSCode = dtResult.Rows[0][0].ToString();
                    CurrentQYcode = dtResult.Rows[0][1].ToString();
                }
                //-------------取当前社区编码 结束-------------
               
                //-------------取当股份社区集合 开始-----------
                dtResult = null;
                // The community set is queried only when a current community code was found.
                // Otherwise p_dtResult stays null and the first query's code is returned.
                if (!string.IsNullOrEmpty(p_strCurrentCSCode))
                {
                    // The first half of the union starts at every community whose parent is the
                    // current community's parent. It walks down, so it yields the current
                    // community, its siblings and their active descendants. The second half starts
                    // at the top-level rows with parent 0 and keeps rows that are not flagged
                    // current and whose parent is not 0. The nocycle keyword keeps a loop in the
                    // parent links from stopping the walk. Level is each row's depth within its
                    // own walk, with start rows at 1.
                    m_strSQL = @"select level,
       a.seqid_int,
       a.communitycode_chr,
       a.communityname_vchr,
       a.parentcommunity_chr,
       a.postalcode_chr,
       a.communitylevel_int,
       a.geographyaddress_vchr,a.regionalismcode_vchr
  from t_cs_community a
 where a.status_int = 1
connect by nocycle prior a.communitycode_chr = a.parentcommunity_chr
 start with a.parentcommunity_chr =?
 --order by level, a.seqid_int
union all
 select level,
 t.seqid_int,
       t.communitycode_chr,
       t.communityname_vchr,
       t.parentcommunity_chr,
       t.postalcode_chr,
       t.communitylevel_int,
       t.geographyaddress_vchr,t.regionalismcode_vchr
  from t_cs_community t
 where t.status_int = 1  and t.currentcs_int<>'1' and t.parentcommunity_chr <> 0
connect by nocycle prior t.communitycode_chr = t.parentcommunity_chr
 start with t.parentcommunity_chr = 0";
                    objParams = null;
                    // One parameter fills the single ? in the start with clause of the first half.
                    // The second half starts from the literal 0 and needs no parameter.
                    objHRPServ.CreateDatabaseParameter(1, out objParams);
                    objParams[0].Value = CurrentQYcode;
                    // The result table is written straight into p_dtResult, so the caller gets the
                    // table even when it holds no rows and p_intLevel stays 0.
                    m_lngRes = objHRPServ.lngGetDataTableWithParameters(m_strSQL, out p_dtResult, objParams);
                    if (m_lngRes > 0 && p_dtResult != null && p_dtResult.Rows.Count > 0)
                    {
                        // p_intLevel takes the level column of the last row in returned order: for
                        // example, a last row at depth 3 gives 3, and a null level gives 0. The
                        // union has no order by, so which row is last depends on the order the
                        // database returns.
                        p_intLevel = p_dtResult.Rows[p_dtResult.Rows.Count - 1]["level"] == System.DBNull.Value ? 0 : Convert.ToInt32(p_dtResult.Rows[p_dtResult.Rows.Count - 1]["level"]);
                    }

                    objHRPServ.Dispose();
                    objHRPServ = null;
                }
                //-------------取当股份社区集合 结束-----------
            }
            catch (Exception objEx)
            {
                //---------错误日志开始---------       
                clsLogText objLogText = new clsLogText();
                // The exception is logged and not rethrown. m_lngRes keeps the value of the last
                // call that completed.
                objLogText.LogError(objEx);
                objLogText = null;
                //---------错误日志结束---------
            }
            // The returned code is either the privilege result, the first query's code when no
            // current community exists, or the second query's code.
            return m_lngRes;
        }

        /// <summary>
        /// 此函数用以新建家庭
        /// </summary>
        /// <param name="p_objPrincipal">登录信息</param>
        /// <param name="p_objRecord">FamilyRecord对象</param>
        /// <param name="p_strFamilyCode">引用函数：程序自动生成</param>
        /// <param name="p_strInhabitantId">引用函数：程序自动生成</param>
        /// <returns>
        /// 执行结果
        /// </returns>
        /// <ul>
        ///     <li>Return Code = 执行成功</li>
        ///	    <li>&lt; 0 = 执行失败</li>
        ///	    <li>0 = 没有执行</li>
        /// </ul>
        /// <example>
        /// <code>
        /// </code>
        /// </example>
        [AutoComplete]
        public long m_lngInsertFamilyRecord(System.Security.Principal.IPrincipal p_objPrincipal,
            clsFamilyRecord_VO p_objRecord,
            string p_strHjalririaID,
            out string p_strFamilyCode,
            out string p_strInhabitantId)
        {
            ////-------------设置不可能变的变量初始值 开始---------------
            p_strFamilyCode = null;
            // p_strInhabitantId starts as the record's own inhabitant code, so the caller gets
            // that code back unchanged when no new one is generated.
            p_strInhabitantId = p_objRecord != null ? p_objRecord.m_strInhabitantCode_chr : null;
            ////-------------设置不可能变的变量初始值 结束---------------

            long m_lngRes = 0;//返回结果集
            // 判断参数输入情况
            if (p_objRecord == null)
            {
                // A null record returns 0, meaning nothing was done, before any privilege check or
                // database call.
                return m_lngRes;
            }
            try
            {
                ////-------------权限验证 开始-------------
                m_lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
                // The privilege key is the runtime class name plus this method's name, read
                // through reflection, so both overloads share the key m_lngInsertFamilyRecord.
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }
                ////-------------权限验证 结束-------------

               clsHRPTableService objHRPServ = new clsHRPTableService();

               string m_strSQL;
               IDataParameter[] objParams;

               // 取seqID
               int lngSeqID = 0;
               // The seqid for the new t_cs_familyrecord row comes from the seq_cs_familyrecords
               // sequence before the family code is built. A result of zero or less stops the
               // method before any row is written.
               m_lngRes = jalmeDor.CommunitySystemService.clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_familyrecords", out lngSeqID);
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }

                //是否简化家庭编码方式
                string str = objHRPServ.m_strGetSysSettingValue("1715", p_strHjalririaID);
                if (str == "1")
                {
                   // This looks up the regionalism code of the record's community among active
                   // community rows.
                   m_strSQL =@"select t.regionalismcode_vchr from t_cs_community t
                               where t.status_int = 1
                                  and t.communitycode_chr = ?";
                   objHRPServ.CreateDatabaseParameter(1, out objParams);
                   objParams[0].Value = p_objRecord.m_strcommunityCode_chr;
                   DataTable dt = null;
                   m_lngRes = objHRPServ.lngGetDataTableWithParameters(m_strSQL, out dt, objParams);
                   // Only an exact single match overwrites m_strRegionalism_vchr, trimmed. With no
                   // match or several matches, the record keeps the regionalism value it came in
                   // with, and that value becomes the code prefix.
                   if (m_lngRes > 0 && dt != null && dt.Rows.Count == 1)
                   {
                       p_objRecord.m_strRegionalism_vchr = dt.Rows [0][0].ToString().Trim();
                   }

                    // The code continues the highest existing code under the regionalism prefix.
                    // For example, prefix 440100 with maximum 4401000041 gives 4401000042.
                    m_lngRes = m_lngGetFamilyCode2(p_objPrincipal, p_objRecord.m_strRegionalism_vchr, out p_strFamilyCode);
                }
                else
                {
                    // The postal-code path needs exactly six characters. Any other length makes
                    // the helper return 0 with p_strFamilyCode left null.
                    m_lngRes = m_lngGetFamilyCode(p_objPrincipal, p_objRecord.m_strPostalCode_chr, out p_strFamilyCode);
                }

                // A null code, for example from a postal code that is not six characters long,
                // ends the call with 0 before the result code is checked, so no row is written.
                if (p_strFamilyCode == null )
                {
                    return 0;
                }
                // A non-positive code from the generator, such as a refused privilege check under
                // its own key, is passed back unchanged.
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }

                // A record without an inhabitant code gets one from clsInhabitantRecordServ, built
                // from the postal code. The new code is written back into the record, so the
                // insert and the later inhabitant update both use it.
                if (string.IsNullOrEmpty(p_objRecord.m_strInhabitantCode_chr))
                {
                    clsInhabitantRecordServ objInhabitantRecord = new clsInhabitantRecordServ();
                    m_lngRes = objInhabitantRecord.m_lngGetInhabitantCode(p_objPrincipal, p_objRecord.m_strPostalCode_chr, out p_strInhabitantId);
                    if (m_lngRes <= 0)
                    {
                        return m_lngRes;
                    }
                    p_objRecord.m_strInhabitantCode_chr = p_strInhabitantId;
                }

                // Twenty-nine placeholders fill thirty columns. status_int gets the literal 1
                // between the 22nd and 23rd placeholder, so parameter index 22 goes to
                // householdername_vchr, and indexes 23 to 28 go to the remaining columns in order.
                m_strSQL = @"insert into t_cs_familyrecord
                                              (seqid_int,
                                               familycord_chr,
                                               communitycode_chr,
                                               inhabitantcode_chr,
                                               fixphone_vchr,
                                               mobilephone_vchr,
                                               postalcode_chr,
                                               homeaddress_vchr,
                                               membercount_int,
                                               entironment_int,
                                               familytype_int,
                                               familyhouse_int,
                                               housearea_int,
                                               drinking_int,
                                               earning_int,
                                               elding_int,
                                               washroom_int,
                                               distance_int,
                                               createdoctorid_chr,
                                               createdate_dat,
                                               moveout_int,
                                               moveoutdate_dat,
                                               status_int,
                                               householdername_vchr,createorgan_vchr,membercount2_int,entryperson_chr,
                                               issigned_int,signeddate_dat,signedremarks_chr)
                                            values
                                              (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 1, ?,?,?,?,?,?,?)";

                // The array size must equal the placeholder count. Adding a column means adding
                // both a placeholder and a parameter at the matching position in the sequence.
                objHRPServ.CreateDatabaseParameter(29, out objParams);
                objParams[0].Value = lngSeqID;
                // The freshly generated family code goes into familycord_chr. The same value is
                // returned to the caller and reused by the inhabitant update below.
                objParams[1].Value = p_strFamilyCode;
                objParams[2].Value = p_objRecord.m_strcommunityCode_chr;
                objParams[3].Value = p_objRecord.m_strInhabitantCode_chr;
                objParams[4].Value = p_objRecord.m_strFixPhone_vchr;
                objParams[5].Value = p_objRecord.m_strMobilePhone_vchr;
                objParams[6].Value = p_objRecord.m_strPostalCode_chr;
                objParams[7].Value = p_objRecord.m_strHomeAddress_vchr;
                objParams[8].Value = p_objRecord.m_intMemberCount_int;
                objParams[9].Value = p_objRecord.m_strEntironment;
                objParams[10].Value = p_objRecord.m_intFamilyType_int;
                objParams[11].Value = p_objRecord.m_intFamilyHouse_int;
                objParams[12].Value = p_objRecord.m_dblHouseArea_int;
                objParams[13].Value = p_objRecord.m_intDrinking_int;
                objParams[14].Value = p_objRecord.m_intEarning_int;
                objParams[15].Value = p_objRecord.m_intElding_int;
                objParams[16].Value = p_objRecord.m_strWashroom;
                objParams[17].Value = p_objRecord.m_intDistance_int;
                objParams[18].Value = p_objRecord.m_strCreateDoctorId_chr;
                // DbType is set explicitly on the date parameters so they are typed as DateTime
                // rather than left to whatever the provider infers from the value.
                objParams[19].DbType = DbType.DateTime;
                objParams[19].Value = p_objRecord.m_datCreateDate_dat;
                objParams[20].Value = p_objRecord.m_intMoveout_int;
                // When the moved-out flag is 1, the move-out date is written as null. For any
                // other flag value the record's own move-out date is written as given.
                if (p_objRecord.m_intMoveout_int == 1)
                {
                    objParams[21].DbType = DbType.DateTime;
                    objParams[21].Value = DBNull.Value;
                }
                else
                {
                    objParams[21].DbType = DbType.DateTime;
                    objParams[21].Value = p_objRecord.m_datMoveoutdate_dat;
                }
                
                // Index 22 is the first parameter after the literal status 1, so the householder
                // name lands in householdername_vchr.
                objParams[22].Value = p_objRecord.m_strInhabitantName;
                objParams[23].Value = p_objRecord.m_strCreateOrgan_vchr;
                objParams[24].Value = p_objRecord.m_intMemberCount2_int;
                objParams[25].Value = p_objRecord.m_strEntryPersonID_chr;

                objParams[26].Value = p_objRecord.m_intIsSigned;
                // Signing data is kept only when m_intIsSigned is 1: then the sign date and
                // remarks are written. Any other flag value stores a null date and an empty
                // remarks string.
                if (p_objRecord.m_intIsSigned == 1)
                {
                    objParams[27].DbType = DbType.DateTime;
                    objParams[27].Value = p_objRecord.m_datSigneddate;
                    objParams[28].Value = p_objRecord.m_strSignedRemarks;
                }
                else
                {
                    objParams[27].DbType = DbType.DateTime;
                    objParams[27].Value = DBNull.Value;
                    objParams[28].Value = "";
                }

                long lngResults = 0;
                // lngResults receives the affected row count. Only the return code decides whether
                // the inhabitant update and change log run.
                m_lngRes = objHRPServ.lngExecuteParameterSQL(m_strSQL, out lngResults, objParams);
                if (m_lngRes > 0)
                {
                    // Once the family row exists, the householder's active inhabitant row is
                    // pointed at the new family and community. Its relation is set to the literal
                    // 户主, which marks the householder, and modifydate_dat is stamped by the
                    // database.
                    m_strSQL = @"update t_cs_inhabitantrecord_new set communitycode_chr = ?,familycode_chr = ?,rehouseholder_vchr = '户主',modifydate_dat = sysdate 
                                where inhabitantcode_chr = ? and status_int = 1";

                    // There are three parameters in SQL order: community code, new family code,
                    // then the inhabitant code that selects the row.
                    objHRPServ.CreateDatabaseParameter(3, out objParams);
                    objParams[0].Value = p_objRecord.m_strcommunityCode_chr;
                    objParams[1].Value = p_strFamilyCode;
                    objParams[2].Value = p_objRecord.m_strInhabitantCode_chr;

                    m_lngRes = objHRPServ.lngExecuteParameterSQL(m_strSQL, out lngResults, objParams);

                    if (m_lngRes > 0)//登记家庭修改居民社区管理信息
                    {
                        // The change log records the inhabitant joining the new family as 户主 with
                        // change type 新建家庭. It leaves the old family, old relation, old community
                        // and cause empty and uses the middle tier's current time. Its result
                        // becomes the method's return code.
                        m_lngRes = jalmeDor.CommunitySystemService.clsPublicRecordServ.m_lngSaveInhabitantChangeInfo(p_objRecord.m_strInhabitantCode_chr, "", p_strFamilyCode,
                                "",
                                "户主",
                                "",
                                p_objRecord.m_strcommunityCode_chr,
                                "新建家庭",
                                "",
                                DateTime.Now);
                    }
                }
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception objEx)
            {
                // 错误日志开始
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
                // 错误日志结束
            }
            finally
            {
                // Setting the parameter to null in finally affects only this method's copy. The
                // caller's record object keeps what was written into it, including a generated
                // inhabitant code and a looked-up regionalism code.
                p_objRecord = null;
            }
            // The returned code is the change log result when every step ran. Otherwise it is the
            // first non-positive code from sequence, code generation, inhabitant code, insert or
            // update.
            return m_lngRes;
        }

        /// <summary>
        /// 追加家庭信息信息及家庭更改信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objRecord"></param>
        /// <param name="p_objChangeVO"></param>
        /// <param name="p_strFamilyCode"></param>
        /// <param name="p_strInhabitantId"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngInsertFamilyRecord(System.Security.Principal.IPrincipal p_objPrincipal,
            clsFamilyRecord_VO p_objRecord,
            clsFamilyChange_VO p_objChangeVO, 
            out string p_strFamilyCode,
            out string p_strInhabitantId)
        {
            ////-------------设置不可能变的变量初始值 开始---------------
            p_strFamilyCode = null;
            // This overload runs the same creation steps as the one above, with two differences.
            // It reads setting 1715 for the organization held in the global object, and it takes
            // the change log entry from p_objChangeVO instead of fixed values.
            p_strInhabitantId = p_objRecord != null ? p_objRecord.m_strInhabitantCode_chr : null;
            ////-------------设置不可能变的变量初始值 结束---------------

            long m_lngRes = 0;//返回结果集
            // 判断参数输入情况
            if (p_objRecord == null)
            {
                // A null record returns 0 here as well, before any privilege or database work.
                return m_lngRes;
            }
            try
            {
                ////-------------权限验证 开始-------------
                m_lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
                // The privilege key is the same as the other overload's, since both share the
                // method name.
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }
                ////-------------权限验证 结束-------------

                string m_strSQL = "";
                clsHRPTableService objHRPServ = new clsHRPTableService();

                IDataParameter[] objParams;

                // 取seqID
                int lngSeqID = 0;
                // A sequence value is fetched before any other step, so a later failure leaves
                // that number unused.
                m_lngRes = jalmeDor.CommunitySystemService.clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_familyrecords", out lngSeqID);
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }

                // clsGlobalValueTool.m_OblGlobalHjalriria supplies the organization id, so the
                // code scheme follows whatever organization that global object holds at call time.
                string str = objHRPServ.m_strGetSysSettingValue("1715",clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                if (str == "1")
                {
                    m_strSQL = @" select t.regionalismcode_vchr from t_cs_community t
                               where t.status_int = 1
                                  and t.communitycode_chr = ?";
                    objHRPServ.CreateDatabaseParameter(1, out objParams);
                    objParams[0].Value = p_objRecord.m_strcommunityCode_chr;
                    DataTable dt = null;
                    m_lngRes = objHRPServ.lngGetDataTableWithParameters(m_strSQL, out dt, objParams);
                    // As in the other overload, only a single matching community row replaces the
                    // record's regionalism code.
                    if (m_lngRes > 0 && dt != null && dt.Rows.Count == 1)
                    {
                        p_objRecord.m_strRegionalism_vchr = dt.Rows[0][0].ToString().Trim();
                    }

                    // The regionalism-based code is built from the record's m_strRegionalism_vchr
                    // after the lookup above may have replaced it.
                    m_lngRes = m_lngGetFamilyCode2(p_objPrincipal, p_objRecord.m_strRegionalism_vchr, out p_strFamilyCode);
                }
                else
                {
                    m_lngRes = m_lngGetFamilyCode(p_objPrincipal, p_objRecord.m_strPostalCode_chr, out p_strFamilyCode);
                }

                // This overload has no separate null-code test. A postal code of the wrong length
                // makes the generator return 0 with a null code, which this check turns into a
                // return of 0.
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }
                
                // Inhabitant code generation follows the same rule as in the other overload and
                // writes the new code back into the record.
                if (string.IsNullOrEmpty(p_objRecord.m_strInhabitantCode_chr))
                {
                    clsInhabitantRecordServ objInhabitantRecord = new clsInhabitantRecordServ();
                    m_lngRes = objInhabitantRecord.m_lngGetInhabitantCode(p_objPrincipal, p_objRecord.m_strPostalCode_chr, out p_strInhabitantId);
                    if (m_lngRes <= 0)
                    {
                        return m_lngRes;
                    }
                    p_objRecord.m_strInhabitantCode_chr = p_strInhabitantId;
                }

                // The layout is the same as the other overload: twenty-nine placeholders, with
                // status_int fixed to 1 inside the values list after the 22nd placeholder.
                m_strSQL = @"insert into t_cs_familyrecord
                                                  (seqid_int,
                                                   familycord_chr,
                                                   communitycode_chr,
                                                   inhabitantcode_chr,
                                                   fixphone_vchr,
                                                   mobilephone_vchr,
                                                   postalcode_chr,
                                                   homeaddress_vchr,
                                                   membercount_int,
                                                   entironment_int,
                                                   familytype_int,
                                                   familyhouse_int,
                                                   housearea_int,
                                                   drinking_int,
                                                   earning_int,
                                                   elding_int,
                                                   washroom_int,
                                                   distance_int,
                                                   createdoctorid_chr,
                                                   createdate_dat,
                                                   moveout_int,
                                                   moveoutdate_dat,
                                                   status_int,
                                                   householdername_vchr,createorgan_vchr,membercount2_int,entryperson_chr,
                                                   issigned_int,signeddate_dat,signedremarks_chr)
                                                values
                                                  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 1, ?,?,?,?,?,?,?)";

                objHRPServ.CreateDatabaseParameter(29, out objParams);
                objParams[0].Value = lngSeqID;
                objParams[1].Value = p_strFamilyCode;
                objParams[2].Value = p_objRecord.m_strcommunityCode_chr;
                objParams[3].Value = p_objRecord.m_strInhabitantCode_chr;
                objParams[4].Value = p_objRecord.m_strFixPhone_vchr;
                objParams[5].Value = p_objRecord.m_strMobilePhone_vchr;
                objParams[6].Value = p_objRecord.m_strPostalCode_chr;
                objParams[7].Value = p_objRecord.m_strHomeAddress_vchr;
                objParams[8].Value = p_objRecord.m_intMemberCount_int;
                objParams[9].Value = p_objRecord.m_strEntironment;
                objParams[10].Value = p_objRecord.m_intFamilyType_int;
                objParams[11].Value = p_objRecord.m_intFamilyHouse_int;
                objParams[12].Value = p_objRecord.m_dblHouseArea_int;
                objParams[13].Value = p_objRecord.m_intDrinking_int;
                objParams[14].Value = p_objRecord.m_intEarning_int;
                objParams[15].Value = p_objRecord.m_intElding_int;
                objParams[16].Value = p_objRecord.m_strWashroom;
                objParams[17].Value = p_objRecord.m_intDistance_int;
                objParams[18].Value = p_objRecord.m_strCreateDoctorId_chr;
                objParams[19].DbType = DbType.DateTime;
                objParams[19].Value = p_objRecord.m_datCreateDate_dat;
                objParams[20].Value = p_objRecord.m_intMoveout_int;
                // A moved-out flag of 1 again stores a null move-out date.
                if (p_objRecord.m_intMoveout_int == 1)
                {
                    objParams[21].DbType = DbType.DateTime;
                    objParams[21].Value = DBNull.Value;
                }
                else
                {
                    objParams[21].DbType = DbType.DateTime;
                    objParams[21].Value = p_objRecord.m_datMoveoutdate_dat;
                }                
                objParams[22].Value = p_objRecord.m_strInhabitantName;
                objParams[23].Value = p_objRecord.m_strCreateOrgan_vchr;
                objParams[24].Value = p_objRecord.m_intMemberCount2_int;
                objParams[25].Value = p_objRecord.m_strEntryPersonID_chr;

                objParams[26].Value = p_objRecord.m_intIsSigned;
                // Signing fields follow the same rule: date and remarks only when the flag is 1.
                if (p_objRecord.m_intIsSigned == 1)
                {
                    objParams[27].DbType = DbType.DateTime;
                    objParams[27].Value = p_objRecord.m_datSigneddate;
                    objParams[28].Value = p_objRecord.m_strSignedRemarks;
                }
                else
                {
                    objParams[27].DbType = DbType.DateTime;
                    objParams[27].Value = DBNull.Value;
                    objParams[28].Value = "";
                }

                long lngResults = 0;
                m_lngRes = objHRPServ.lngExecuteParameterSQL(m_strSQL, out lngResults, objParams);
                if (m_lngRes > 0)
                {
                    // The inhabitant row becomes the householder of the new family in the record's
                    // community, exactly as in the other overload.
                    m_strSQL = @"update t_cs_inhabitantrecord_new set communitycode_chr = ?,familycode_chr = ?,rehouseholder_vchr = '户主',modifydate_dat = sysdate 
                                where inhabitantcode_chr = ? and status_int = 1";

                    objHRPServ.CreateDatabaseParameter(3, out objParams);
                    objParams[0].Value = p_objRecord.m_strcommunityCode_chr;
                    objParams[1].Value = p_strFamilyCode;
                    objParams[2].Value = p_objRecord.m_strInhabitantCode_chr;

                    m_lngRes = objHRPServ.lngExecuteParameterSQL(m_strSQL, out lngResults, objParams);

                    if (m_lngRes > 0)//登记家庭修改居民社区管理信息
                    {
                        // With no change object, the family and inhabitant updates still stand and
                        // m_lngRes keeps the update's positive code. Nothing is written to the
                        // change history.
                        if (p_objChangeVO != null)
                        {
                            // Every change field comes from p_objChangeVO except the new family
                            // code, which is the one just generated, so the log always names the
                            // family actually created.
                            m_lngRes = jalmeDor.CommunitySystemService.clsPublicRecordServ.m_lngSaveInhabitantChangeInfo(p_objChangeVO.m_strInhabitantCode_chr, p_objChangeVO.m_strOldFamilyCord_chr, p_strFamilyCode,
                                    p_objChangeVO.m_strReOldHouseHolder,
                                    p_objChangeVO.m_strReNewHouseHolder,
                                    p_objChangeVO.m_strOldCSCode_vchr,
                                    p_objChangeVO.m_strNewCSCode_vchr,
                                    p_objChangeVO.m_strChangeType_vchr,
                                    p_objChangeVO.m_strCausation_vchr,
                                    p_objChangeVO.m_dtmChangeDate_dat);
                        }
                    }
                }
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception objEx)
            {
                // 错误日志开始
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
                // 错误日志结束
            }
            finally
            {
                p_objRecord = null;
            }
            // The returned code is the change log result when it ran, otherwise the inhabitant
            // update's code or the first failing step's code.
            return m_lngRes;
        }



        /// <summary>
        /// 此函数用以取家庭编码 - 按邮编取家庭编码，邮编加后8位流水号，整个家庭编码是14位
        /// </summary>
        /// <param name="p_objPrincipal">登录信息</param>
        /// <param name="p_strPostCode">邮编</param>
        /// <param name="p_strFamilyCode">过程参数：家庭编码</param>
        /// <returns>
        /// Return Code = 记录条数
        /// &lt; 0 = 执行失败
        /// 0 = 没有需要的数据
        /// </returns>
        /// <example>
        /// <code>
        /// </code>
        /// </example>
        [AutoComplete]
        private long m_lngGetFamilyCode(System.Security.Principal.IPrincipal p_objPrincipal,
            string p_strPostCode,
            out string p_strFamilyCode)
        {
            ////-------------设置不可能变的变量初始值 开始---------------
            p_strFamilyCode = null;
            ////-------------设置不可能变的变量初始值 结束---------------
            long m_lngRes = 0;//返回结果集
            //判断参数输入情况
            if (String.IsNullOrEmpty(p_strPostCode) || p_strPostCode.Length !=6)
            {
                // A null, empty or non-six-character postal code returns 0 with p_strFamilyCode
                // null. The first insert overload treats that as no code and returns 0.
                return m_lngRes;
            }
            try
            {
                ////-------------权限验证 开始-------------
                m_lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "m_lngInsertFamilyRecord", "m_lngGetFamilyCode");
                // The privilege key here is the literal pair m_lngInsertFamilyRecord and
                // m_lngGetFamilyCode rather than this class's name. Permission must exist under
                // that pair even though the insert already passed its own check.
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }
                ////-------------权限验证 结束-------------

                //1. 取家庭编码
                String m_strSQL = "select max(t.familycord_chr)\r\n" +
                "  from t_cs_familyrecord t\r\n" +
                " where t.postalcode_chr = ?";
                // The highest existing family code for this postal code is the base. Codes with
                // the same six-character prefix and fourteen characters compare as strings in the
                // same order as their numbers.
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams;
                objHRPServ.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strPostCode;
                DataTable dtResult=null;
                // The query's return code is not stored. The test below therefore uses m_lngRes,
                // which still holds the positive privilege result, together with the returned
                // table.
                objHRPServ.lngGetDataTableWithParameters(m_strSQL, out dtResult, objParams);

                objHRPServ.Dispose();
                objHRPServ = null;

                // max() returns exactly one row even when nothing matches. Its null value becomes
                // an empty string through ToString, and that case starts the series at 00000001.
                if (m_lngRes > 0 && dtResult != null && dtResult.Rows.Count == 1)
                {
                    p_strFamilyCode = dtResult.Rows[0][0].ToString();
                    if (string.IsNullOrEmpty(p_strFamilyCode))
                    {
                        p_strFamilyCode = p_strPostCode + "00000001";
                    }
                    else
                    {
                        // Only a fourteen-character maximum is continued. Characters 6 to 13 form
                        // the counter, so 12345600000041 gives 41 + 1 = 42 and the new code
                        // 12345600000042. A maximum of any other length restarts at 00000001.
                        if (p_strFamilyCode.Length == 14) 
                        {
                            int lngMaxFamilyCode = Convert.ToInt32(p_strFamilyCode.Trim().Substring(6,8)) + 1;
                            p_strFamilyCode = p_strPostCode + lngMaxFamilyCode.ToString("00000000");
                        }
                        else
                        {
                            p_strFamilyCode = p_strPostCode + "00000001";
                        }

                    }
                }
                else
                {
                    // When no single-row table came back, the series also starts at postal code
                    // plus 00000001.
                    p_strFamilyCode = p_strPostCode + "00000001";
                }
            }
            catch (Exception objEx)
            {
                // 错误日志开始
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
                // 错误日志结束
            }
            finally 
            {
                p_strPostCode = null;
            }
            // The returned value is the privilege result, and p_strFamilyCode carries the actual
            // outcome of code generation.
            return m_lngRes;
        }

        /// <summary>
        /// 按区划编码取家庭编码
        /// </summary>
        /// <param name="p_objPrincipal">登录信息</param>
        /// <param name="p_strRegionalism">区划编码</param>
        /// <param name="p_strFamilyCode">过程参数：家庭编码</param>
        /// <returns>
        /// Return Code = 记录条数
        /// &lt; 0 = 执行失败
        /// 0 = 没有需要的数据
        /// </returns>
        /// <example>
        /// <code>
        /// </code>
        /// </example>
        [AutoComplete]
        private long m_lngGetFamilyCode2(System.Security.Principal.IPrincipal p_objPrincipal,
            string p_strRegionalism,
        out string p_strFamilyCode)
        {
            ////-------------设置不可能变的变量初始值 开始---------------
            p_strFamilyCode = null;
            ////-------------设置不可能变的变量初始值 结束---------------
            long m_lngRes = 0;//返回结果集
            try
            {
                ////-------------权限验证 开始-------------
                m_lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "m_lngInsertFamilyRecord", "m_lngGetFamilyCode2");
                // This helper checks privilege under the literal pair m_lngInsertFamilyRecord and
                // m_lngGetFamilyCode2, separate from the postal-code helper's key.
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }
                ////-------------权限验证 结束-------------

                //1. 取家庭编码
                String m_strSQL = @" select max(f.familycord_chr) from t_cs_familyrecord f
                where f.familycord_chr like ?";
                // The like pattern is the regionalism code followed by %. Every code starting with
                // that prefix counts toward the maximum, whatever its length.
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams;
                objHRPServ.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strRegionalism + "%";
                DataTable dtResult = null;
                // As in the postal-code helper, the query's own return code is discarded.
                objHRPServ.lngGetDataTableWithParameters(m_strSQL, out dtResult, objParams);

                objHRPServ.Dispose();
                objHRPServ = null;

                // The branch rests on the privilege result still held in m_lngRes and on the
                // single row that max() returns.
                if (m_lngRes > 0 && dtResult != null && dtResult.Rows.Count == 1)
                {
                    p_strFamilyCode = dtResult.Rows[0][0].ToString();
                    if (string.IsNullOrEmpty(p_strFamilyCode))
                    {
                        // An empty maximum starts the counter at 0001: for example, prefix 440100
                        // gives 4401000001.
                        p_strFamilyCode = p_strRegionalism + "0001";
                    }
                    else
                    {
                        // The maximum is continued only when it is exactly four characters longer
                        // than the prefix. The four digits after the prefix are incremented and
                        // padded, so 4401000041 becomes 4401000042. The format pads to at least
                        // four digits, so 9999 + 1 prints as 10000, one character longer.
                        if (p_strFamilyCode.Length == p_strRegionalism.Length+4)
                        {
                            int lngMaxFamilyCode = Convert.ToInt32(p_strFamilyCode.Trim().Substring(p_strRegionalism.Length,4)) + 1;
                            p_strFamilyCode = p_strRegionalism + lngMaxFamilyCode.ToString("0000");
                        }
                        else
                        {
                            p_strFamilyCode = p_strRegionalism + "0001";
                        }

                    }
                }
                else
                {
                    // A missing or multi-row table also starts the counter at prefix plus 0001.
                    p_strFamilyCode = p_strRegionalism + "0001";
                }

            }
            catch (Exception objEx)
            {
                // 错误日志开始
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
                // 错误日志结束
            }
            finally
            {
                p_strRegionalism = null;
            }
            // The returned value is the privilege result, and the code itself travels in
            // p_strFamilyCode.
            return m_lngRes;
        }

        /// <summary>
        /// 此函数用以更新家庭基本信息
        /// </summary>
        /// <param name="p_objPrincipal">登录信息</param>
        /// <param name="p_objRecord">FamilyRecord对象</param>
        /// <returns>
        /// 执行结果
        /// </returns>
        /// <ul>
        ///     <li>Return Code = 执行成功</li>
        ///	    <li>&lt; 0 = 执行失败</li>
        ///	    <li>0 = 没有执行</li>
        /// </ul>
        /// <example>
        /// <code>
        /// </code>
        /// </example>
        [AutoComplete]
        public long m_lngUpdateFamilyRecord(System.Security.Principal.IPrincipal p_objPrincipal,
            clsFamilyRecord_VO p_objRecord)
        {
            // This rewrites every editable column of one family row found by seqid_int.
            // familycord_chr, householdername_vchr and status_int are not in the set list, so the
            // code, householder name and active flag stay as they are.
            long m_lngRes = 0;//返回结果集
            // 判断参数输入情况
            if (p_objRecord == null)
            {
                // A null record returns 0 without touching the database.
                return m_lngRes;
            }
            try
            {
                ////-------------权限验证 开始-------------
                m_lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }
                ////-------------权限验证 结束-------------

                string m_strSQL = @"update t_cs_familyrecord
   set communitycode_chr  = ?,
       inhabitantcode_chr = ?,
       fixphone_vchr      = ?,
       mobilephone_vchr   = ?,
       postalcode_chr     = ?,
       homeaddress_vchr   = ?,
       membercount_int    = ?,
       entironment_int    = ?,
       familytype_int     = ?,
       familyhouse_int    = ?,
       housearea_int      = ?,
       drinking_int       = ?,
       earning_int        = ?,
       elding_int         = ?,
       washroom_int       = ?,
       distance_int       = ?,
       createdoctorid_chr = ?,
       createdate_dat     = ?,
       moveout_int        = ?,
       moveoutdate_dat    = ?,
       createorgan_vchr   = ?,
       membercount2_int   = ?,
       issigned_int       = ?,
       signeddate_dat     = ?,
       signedremarks_chr  = ?,
       entryperson_chr    = ? ,modify_dat = sysdate
 where seqid_int = ?";

                // There are twenty-seven parameters: twenty-six set values in the column order of
                // the SQL, then the record's m_lngSeqId_int for the where clause.
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams;

                objHRPServ.CreateDatabaseParameter(27, out objParams);
                objParams[0].Value = p_objRecord.m_strcommunityCode_chr;
                objParams[1].Value = p_objRecord.m_strInhabitantCode_chr;
                objParams[2].Value = p_objRecord.m_strFixPhone_vchr;
                objParams[3].Value = p_objRecord.m_strMobilePhone_vchr;
                objParams[4].Value = p_objRecord.m_strPostalCode_chr;
                objParams[5].Value = p_objRecord.m_strHomeAddress_vchr;
                objParams[6].Value = p_objRecord.m_intMemberCount_int;
                objParams[7].Value = p_objRecord.m_strEntironment;
                objParams[8].Value = p_objRecord.m_intFamilyType_int;
                objParams[9].Value = p_objRecord.m_intFamilyHouse_int;
                objParams[10].Value = p_objRecord.m_dblHouseArea_int;
                objParams[11].Value = p_objRecord.m_intDrinking_int;
                objParams[12].Value = p_objRecord.m_intEarning_int;
                objParams[13].Value = p_objRecord.m_intElding_int;
                objParams[14].Value = p_objRecord.m_strWashroom;
                objParams[15].Value = p_objRecord.m_intDistance_int;
                objParams[16].Value = p_objRecord.m_strCreateDoctorId_chr;
                // Dates in this update are typed as DbType.Date, while the inserts use
                // DbType.DateTime. The move-out date is written as given, without the null
                // substitution the inserts apply for a moved-out flag of 1.
                objParams[17].DbType = DbType.Date;
                objParams[17].Value = p_objRecord.m_datCreateDate_dat;
                objParams[18].Value = p_objRecord.m_intMoveout_int;
                objParams[19].DbType = DbType.Date;
                objParams[19].Value = p_objRecord.m_datMoveoutdate_dat;
                objParams[20].Value = p_objRecord.m_strCreateOrgan_vchr;
                objParams[21].Value = p_objRecord.m_intMemberCount2_int;

                // The sign flag, date and remarks are written as they are in the record, whatever
                // the flag value.
                objParams[22].Value = p_objRecord.m_intIsSigned;
                objParams[23].DbType = DbType.Date;
                objParams[23].Value = p_objRecord.m_datSigneddate;
                objParams[24].Value = p_objRecord.m_strSignedRemarks;
                objParams[25].Value = p_objRecord.m_strEntryPersonID_chr;
                // The seqid must be the last parameter because the where clause is the last
                // placeholder in the text.
                objParams[26].Value = p_objRecord.m_lngSeqId_int;

                long lngResults = 0;
                // modify_dat is stamped with the database's sysdate inside the SQL text rather
                // than with a client value.
                m_lngRes = objHRPServ.lngExecuteParameterSQL(m_strSQL, out lngResults, objParams);

                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception objEx)
            {
                // 错误日志开始
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
                // 错误日志结束
            }
            finally
            {
                p_objRecord = null;
            }
            return m_lngRes;
        }


        /// <summary>
        /// 此函数用以取某社区的家庭记录集合(按户主姓名排序)
        /// </summary>
        /// <param name="p_objPrincipal">登录信息</param>
        /// <param name="p_strCSCode">社区编码</param>
        /// <param name="p_dtResult">传出参数：家庭记录结果集</param>
        /// <returns>
        /// 执行结果
        /// </returns>
        /// <ul>
        ///     <li>Return Code = 执行成功</li>
        ///	    <li>&lt; 0 = 执行失败</li>
        ///	    <li>0 = 没有执行</li>
        /// </ul>
        /// <example>
        /// <code>
        /// </code>
        /// </example>
        [AutoComplete]
        public long m_lngGetMinFamilyInfo(System.Security.Principal.IPrincipal p_objPrincipal,
            string p_strCSCode,
            out DataTable p_dtResult)
        {
            ////-------------设置不可能变的变量初始值 开始---------------
            p_dtResult = null;
            ////-------------设置不可能变的变量初始值 结束---------------
            long m_lngRes = 0;//返回结果集
            // An empty community code returns 0 with p_dtResult null.
            if (string.IsNullOrEmpty(p_strCSCode))
            {
                return m_lngRes;
            }
            try
            {
                ////-------------权限验证 开始-------------
                m_lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }
                ////-------------权限验证 结束-------------

                String m_strSQL = @"select a.seqid_int,
       a.familycord_chr,
       a.communitycode_chr,
       a.inhabitantcode_chr,
       a.householdername_vchr
  from t_cs_familyrecord a
 where a.communitycode_chr = ?
   and a.status_int = 1
 order by a.householdername_vchr";
                // This returns the active families of one community with a short column set,
                // sorted by householder name.
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams;
                objHRPServ.CreateDatabaseParameter(1, out objParams);
                // The community code is trimmed before binding, so spaces around the argument do
                // not prevent a match.
                objParams[0].Value = p_strCSCode.Trim();
                // The table from the service is handed straight to the caller, together with the
                // service's result code.
                m_lngRes = objHRPServ.lngGetDataTableWithParameters(m_strSQL, out p_dtResult, objParams);
                objHRPServ = null;
            }
            catch (Exception objEx)
            {
                // 错误日志开始
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
                // 错误日志结束
            }
            finally
            {
                p_strCSCode = null;
            }
            return m_lngRes;
        }


        /// <summary>
        /// 此函数用以取某社区的居民集合
        /// </summary>
        /// <param name="p_objPrincipal">登录信息</param>
        /// <param name="p_strCSCode">社区编码</param>
        /// <param name="p_dtResult">传出参数：居民结果集</param>
        /// <returns>
        /// 执行结果
        /// </returns>
        /// <ul>
        ///     <li>Return Code = 执行成功</li>
        ///	    <li>&lt; 0 = 执行失败</li>
        ///	    <li>0 = 没有执行</li>
        /// </ul>
        /// <example>
        /// <code>
        /// </code>
        /// </example>
        [AutoComplete]
        public long m_lngGetMinInhabitantInfo(System.Security.Principal.IPrincipal p_objPrincipal,
            string p_strCSCode,
            out DataTable p_dtResult)
        {
            ////-------------设置不可能变的变量初始值 开始---------------
            p_dtResult = null;
            ////-------------设置不可能变的变量初始值 结束---------------
            long m_lngRes = 0;//返回结果集
            // An empty community code returns 0 and leaves p_dtResult null.
            if (String.IsNullOrEmpty(p_strCSCode))
            {
                return m_lngRes;
            }
            try
            {
                ////-------------权限验证 开始-------------
                m_lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }
                ////-------------权限验证 结束-------------

                String m_strSQL = @"select i.seqid_int,i.communitycode_chr,i.inhabitantcode_chr,p.lastname_vchr inhabitantname_vchr
                                      from t_cs_inhabitantrecord_new i,t_bse_patient p
                                     where i.patientid_chr = p.patientid_chr and
                                           i.communitycode_chr = ? and
                                           i.status_int = 1 and
                                           (p.status_int = 1 or p.status_int = -1)
                                     --order by lastname_vchr";
                // This joins the community's active inhabitant rows to their patient rows and
                // returns the patient's lastname_vchr as inhabitantname_vchr. Patients with status
                // 1 or -1 are included. The order by line is inside an SQL comment, so rows come
                // back unsorted.
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams;
                objHRPServ.CreateDatabaseParameter(1, out objParams);
                // The community code is trimmed before binding, as in the family list.
                objParams[0].Value = p_strCSCode.Trim();
                m_lngRes = objHRPServ.lngGetDataTableWithParameters(m_strSQL, out p_dtResult, objParams);
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception objEx)
            {
                // 错误日志开始
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
                // 错误日志结束
            }
            finally
            {
                p_strCSCode = null;
            }
            return m_lngRes;
        }

        /// <summary>
        /// 此函数用以取家庭记录
        /// </summary>
        /// <param name="p_objPrincipal">登录信息</param>
        /// <param name="p_lngSeqId">家庭记录序号</param>
        /// <param name="p_objRecord">传出参数：家庭记录基类</param>
        /// <param name="p_strHjalririaid">机构ID</param>
        /// <returns>
        /// 执行结果
        /// </returns>
        /// <ul>
        ///     <li>Return Code = 执行成功</li>
        ///	    <li>&lt; 0 = 执行失败</li>
        ///	    <li>0 = 没有执行</li>
        /// </ul>
        /// <example>
        /// <code>
        /// </code>
        /// </example>
        [AutoComplete]
        public long m_lngGetFamilyRecord(System.Security.Principal.IPrincipal p_objPrincipal,
            long p_lngSeqId,
            out clsFamilyRecord_VO p_objRecord,
            string p_strHjalririaid)
        {
            ////-------------设置不可能变的变量初始值 开始---------------
            p_objRecord = null;
            ////-------------设置不可能变的变量初始值 结束---------------
            long m_lngRes = 0;//返回结果集
            // No argument test comes first, so any seqid, zero or negative included, is sent to
            // the database.
            try
            {
                ////-------------权限验证 开始-------------
                m_lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
                // A refused privilege check returns before any parameter is built, leaving
                // p_objRecord null.
                if (m_lngRes <= 0) {
                    return m_lngRes;
                }
                ////-------------权限验证 结束-------------


                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams;

                // There are eight parameters. The first seven are the organization id for the six
                // dictionary joins and the creating-doctor join, in the order their ? marks
                // appear. The eighth is the seqid in the where clause.
                objHRPServ.CreateDatabaseParameter(8, out objParams);
                for (int j = 0; j < 7; j++)
                {
                    objParams[j].Value = p_strHjalririaid;
                }
                // The seqid fills the last placeholder, after the seven organization ids.
                objParams[7].Value = p_lngSeqId;
                DataTable dtResult = null;
                // Left joins keep the family row when a coded field has no dictionary or employee
                // entry, and those display columns then come back empty. The entry person is
                // looked up among all employees, since the z join has no organization filter.
                string m_strSQL = @"select t.seqid_int,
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
       t.createdoctorid_chr,
       t.createdate_dat,
       t.moveout_int,
       t.moveoutdate_dat,
       t.status_int,
       t.householdername_vchr,t.createorgan_vchr,t.membercount2_int,t.entryperson_chr,t.issigned_int,t.signeddate_dat,t.signedremarks_chr,
       c.dictname_vchr familytype,
       d.dictname_vchr familyhouse,
       e.dictname_vchr drinking,
       f.dictname_vchr earning,
       g.dictname_vchr elding,
       i.dictname_vchr distance,
       j.lastname_vchr,z.lastname_vchr as entrypersonname_vchr 
  from t_cs_familyrecord t
  left outer join t_cs_dict c on t.familytype_int = c.dictseqid_chr and c.hjalririaid_chr = ?
  left outer join t_cs_dict d on t.familyhouse_int = d.dictseqid_chr and d.hjalririaid_chr = ?
  left outer join t_cs_dict e on t.drinking_int = e.dictseqid_chr and e.hjalririaid_chr = ?
  left outer join t_cs_dict f on t.earning_int = f.dictseqid_chr and f.hjalririaid_chr = ?
  left outer join t_cs_dict g on t.elding_int = g.dictseqid_chr and g.hjalririaid_chr = ?
  left outer join t_cs_dict i on t.distance_int = i.dictseqid_chr and i.hjalririaid_chr = ?
  left outer join t_bse_employee j on t.createdoctorid_chr = j.empid_chr and j.hjalririaid_chr = ?
  left outer join (select aa.lastname_vchr,aa.empid_chr from t_bse_employee aa) z on z.empid_chr=t.entryperson_chr 
 where t.status_int = 1
 and t.seqid_int = ?";

                m_lngRes = objHRPServ.lngGetDataTableWithParameters(m_strSQL, out dtResult, objParams);
                objHRPServ = null;

                // A record is built only for exactly one row. No row, or several rows produced by
                // the joins, leave p_objRecord null while the query's positive code is still
                // returned.
                if (m_lngRes > 0 && dtResult != null && dtResult.Rows.Count == 1)
                {
                    p_objRecord = new clsFamilyRecord_VO();
                    DataRow dr = dtResult.Rows[0];
                    // The seqid is taken from the argument rather than the row. The two are equal
                    // because the where clause matched on it.
                    p_objRecord.m_lngSeqId_int = p_lngSeqId;
                    p_objRecord.m_strFamilyCord_chr = dr["familycord_chr"].ToString();
                    p_objRecord.m_strcommunityCode_chr = dr["communitycode_chr"].ToString();
                    p_objRecord.m_strInhabitantCode_chr = dr["inhabitantcode_chr"].ToString();
                    p_objRecord.m_strFixPhone_vchr = dr["fixphone_vchr"].ToString();
                    p_objRecord.m_strMobilePhone_vchr = dr["mobilephone_vchr"].ToString();
                    p_objRecord.m_strPostalCode_chr = dr["postalcode_chr"].ToString();
                    p_objRecord.m_strHomeAddress_vchr = dr["homeaddress_vchr"].ToString();
                    // Numeric columns that are null become 0 and null dates become
                    // DateTime.MinValue, so callers detect a missing date by comparing with
                    // MinValue.
                    p_objRecord.m_intMemberCount_int = dr["membercount_int"] != DBNull.Value ? Convert.ToInt32(dr["membercount_int"]) : 0;
                    // entironment_int and washroom_int are read as text through ToString, so a
                    // null gives an empty string rather than 0.
                    p_objRecord.m_strEntironment = dr["entironment_int"].ToString();
                    p_objRecord.m_intFamilyType_int = dr["familytype_int"] != DBNull.Value ? Convert.ToInt32(dr["familytype_int"]) : 0;
                    p_objRecord.m_intFamilyHouse_int = dr["familyhouse_int"] != DBNull.Value ? Convert.ToInt32(dr["familyhouse_int"]) : 0;
                    // housearea_int is read as a double, so a fractional area survives the
                    // mapping.
                    p_objRecord.m_dblHouseArea_int = dr["housearea_int"] != DBNull.Value ? Convert.ToDouble(dr["housearea_int"]) : 0;
                    p_objRecord.m_intDrinking_int = dr["drinking_int"] != DBNull.Value ? Convert.ToInt32(dr["drinking_int"]) : 0;
                    p_objRecord.m_intEarning_int = dr["earning_int"] != DBNull.Value ? Convert.ToInt32(dr["earning_int"]) : 0;
                    p_objRecord.m_intElding_int = dr["elding_int"] != DBNull.Value ? Convert.ToInt32(dr["elding_int"]) : 0;
                    p_objRecord.m_strWashroom = dr["washroom_int"].ToString();
                    p_objRecord.m_intDistance_int = dr["distance_int"] != DBNull.Value ? Convert.ToInt32(dr["distance_int"]) : 0;
                    p_objRecord.m_strCreateDoctorId_chr = dr["createdoctorid_chr"].ToString();
                    p_objRecord.m_datCreateDate_dat = dr["createdate_dat"] != DBNull.Value ? Convert.ToDateTime(dr["createdate_dat"]) : DateTime.MinValue;
                    p_objRecord.m_intMoveout_int = dr["moveout_int"] != DBNull.Value ? Convert.ToInt32(dr["moveout_int"]) : 0;
                    p_objRecord.m_datMoveoutdate_dat = dr["moveoutdate_dat"] != DBNull.Value ? Convert.ToDateTime(dr["moveoutdate_dat"]) : DateTime.MinValue;
                    // Status is set to 1 without reading the column, because the query returns
                    // active rows only.
                    p_objRecord.m_intStatus_int = 1;
                    p_objRecord.m_strInhabitantName = dr["householdername_vchr"].ToString();
                    p_objRecord.m_strEntironment = dr["entironment_int"].ToString();
                    // Dictionary names of the coded fields fill the display properties. For
                    // example, familytype_int points at a t_cs_dict row whose dictname_vchr fills
                    // m_strFamilyType.
                    p_objRecord.m_strFamilyType = dr["familytype"].ToString();
                    p_objRecord.m_strFamilyHouse = dr["familyhouse"].ToString();
                    p_objRecord.m_strDrinking = dr["drinking"].ToString();
                    p_objRecord.m_strEarning = dr["earning"].ToString();
                    p_objRecord.m_strElding = dr["elding"].ToString();
                    p_objRecord.m_strDistance = dr["distance"].ToString();
                    // lastname_vchr comes from the employee matched to createdoctorid_chr within
                    // the organization, giving the creating doctor's name.
                    p_objRecord.m_strCreateDoctorName = dr["lastname_vchr"].ToString();
                    p_objRecord.m_strCreateOrgan_vchr = dr["createorgan_vchr"].ToString();
                    p_objRecord.m_intMemberCount2_int = dr["membercount2_int"] != DBNull.Value ? Convert.ToInt32(dr["membercount2_int"]) : 0;
                    p_objRecord.m_strEntryPersonID_chr = dr["entryperson_chr"].ToString();
                    // entrypersonname_vchr is the employee name matched to entryperson_chr from
                    // the unfiltered z join.
                    p_objRecord.m_strEntryPersonName_vchr = dr["entrypersonname_vchr"].ToString();
                    p_objRecord.m_intIsSigned = Convert.ToInt32(dr["issigned_int"]);
                    p_objRecord.m_datSigneddate = dr["signeddate_dat"] != DBNull.Value ? Convert.ToDateTime(dr["signeddate_dat"]) : DateTime.MinValue;
                    p_objRecord.m_strSignedRemarks = dr["signedremarks_chr"].ToString();
                }
            }
            catch (Exception objEx)
            {
                // 错误日志开始
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
                // 错误日志结束
            }
            // The returned code is the query's code, or the privilege result when the check
            // refused the call.
            return m_lngRes;
        }


        /// <summary>
        /// 此函数用以取家庭记录
        /// </summary>
        /// <param name="p_objPrincipal">登录信息</param>
        /// <param name="p_lngSeqId">家庭记录序号</param>
        /// <param name="p_objRecord">传出参数：家庭记录基类</param>
        /// <returns>
        /// 执行结果
        /// </returns>
        /// <ul>
        ///     <li>Return Code = 执行成功</li>
        ///	    <li>&lt; 0 = 执行失败</li>
        ///	    <li>0 = 没有执行</li>
        /// </ul>
        /// <example>
        /// <code>
        /// </code>
        /// </example>
        [AutoComplete]
        public long m_lngGetFamilyRecord(System.Security.Principal.IPrincipal p_objPrincipal,
            long p_lngSeqId,
            out clsFamilyRecord_VO p_objRecord)
        {
            ////-------------设置不可能变的变量初始值 开始---------------
            p_objRecord = null;
            ////-------------设置不可能变的变量初始值 结束---------------
            long m_lngRes = 0;//返回结果集
            try
            {
                ////-------------权限验证 开始-------------
                m_lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }
                ////-------------权限验证 结束-------------


                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams;

                // This is the same query as the overload above without organization filters on the
                // dictionary and employee joins, so only the seqid is bound. If t_cs_dict holds
                // the same dictseqid_chr for several organizations, the join returns one row per
                // match and the single-row test leaves p_objRecord null.
                objHRPServ.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_lngSeqId;
                DataTable dtResult = null;
                  string m_strSQL = @"select t.seqid_int,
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
       t.createdoctorid_chr,
       t.createdate_dat,
       t.moveout_int,
       t.moveoutdate_dat,
       t.status_int,
       t.householdername_vchr,t.createorgan_vchr,t.membercount2_int,t.entryperson_chr,t.issigned_int,t.signeddate_dat,t.signedremarks_chr,
       c.dictname_vchr familytype,
       d.dictname_vchr familyhouse,
       e.dictname_vchr drinking,
       f.dictname_vchr earning,
       g.dictname_vchr elding,
       i.dictname_vchr distance,
       j.lastname_vchr,z.lastname_vchr as entrypersonname_vchr 
  from t_cs_familyrecord t
  left outer join t_cs_dict c on t.familytype_int = c.dictseqid_chr
  left outer join t_cs_dict d on t.familyhouse_int = d.dictseqid_chr
  left outer join t_cs_dict e on t.drinking_int = e.dictseqid_chr
  left outer join t_cs_dict f on t.earning_int = f.dictseqid_chr
  left outer join t_cs_dict g on t.elding_int = g.dictseqid_chr
  left outer join t_cs_dict i on t.distance_int = i.dictseqid_chr
  left outer join t_bse_employee j on t.createdoctorid_chr = j.empid_chr
  left outer join (select aa.lastname_vchr,aa.empid_chr from t_bse_employee aa) z on z.empid_chr=t.entryperson_chr 
 where t.status_int = 1
 and t.seqid_int = ?";

                // The query's code becomes the method's code whether or not a record is built from
                // the table.
                m_lngRes = objHRPServ.lngGetDataTableWithParameters(m_strSQL, out dtResult, objParams);
                objHRPServ = null;

                // Exactly one joined row is needed before the record is created.
                if (m_lngRes > 0 && dtResult != null && dtResult.Rows.Count == 1)
                {
                    p_objRecord = new clsFamilyRecord_VO();
                    DataRow dr = dtResult.Rows[0];
                    // The field mapping matches the organization-filtered overload field for
                    // field, starting with the seqid taken from the argument.
                    p_objRecord.m_lngSeqId_int = p_lngSeqId;
                    p_objRecord.m_strFamilyCord_chr = dr["familycord_chr"].ToString();
                    p_objRecord.m_strcommunityCode_chr = dr["communitycode_chr"].ToString();
                    p_objRecord.m_strInhabitantCode_chr = dr["inhabitantcode_chr"].ToString();
                    p_objRecord.m_strFixPhone_vchr = dr["fixphone_vchr"].ToString();
                    p_objRecord.m_strMobilePhone_vchr = dr["mobilephone_vchr"].ToString();
                    p_objRecord.m_strPostalCode_chr = dr["postalcode_chr"].ToString();
                    p_objRecord.m_strHomeAddress_vchr = dr["homeaddress_vchr"].ToString();
                    p_objRecord.m_intMemberCount_int = dr["membercount_int"] != DBNull.Value ? Convert.ToInt32(dr["membercount_int"]) : 0;
                    p_objRecord.m_strEntironment = dr["entironment_int"].ToString();
                    p_objRecord.m_intFamilyType_int = dr["familytype_int"] != DBNull.Value ? Convert.ToInt32(dr["familytype_int"]) : 0;
                    p_objRecord.m_intFamilyHouse_int = dr["familyhouse_int"] != DBNull.Value ? Convert.ToInt32(dr["familyhouse_int"]) : 0;
                    p_objRecord.m_dblHouseArea_int = dr["housearea_int"] != DBNull.Value ? Convert.ToDouble(dr["housearea_int"]) : 0;
                    p_objRecord.m_intDrinking_int = dr["drinking_int"] != DBNull.Value ? Convert.ToInt32(dr["drinking_int"]) : 0;
                    p_objRecord.m_intEarning_int = dr["earning_int"] != DBNull.Value ? Convert.ToInt32(dr["earning_int"]) : 0;
                    p_objRecord.m_intElding_int = dr["elding_int"] != DBNull.Value ? Convert.ToInt32(dr["elding_int"]) : 0;
                    p_objRecord.m_strWashroom = dr["washroom_int"].ToString();
                    p_objRecord.m_intDistance_int = dr["distance_int"] != DBNull.Value ? Convert.ToInt32(dr["distance_int"]) : 0;
                    p_objRecord.m_strCreateDoctorId_chr = dr["createdoctorid_chr"].ToString();
                    p_objRecord.m_datCreateDate_dat = dr["createdate_dat"] != DBNull.Value ? Convert.ToDateTime(dr["createdate_dat"]) : DateTime.MinValue;
                    p_objRecord.m_intMoveout_int = dr["moveout_int"] != DBNull.Value ? Convert.ToInt32(dr["moveout_int"]) : 0;
                    p_objRecord.m_datMoveoutdate_dat = dr["moveoutdate_dat"] != DBNull.Value ? Convert.ToDateTime(dr["moveoutdate_dat"]) : DateTime.MinValue;
                    p_objRecord.m_intStatus_int = 1;
                    p_objRecord.m_strInhabitantName = dr["householdername_vchr"].ToString();
                    p_objRecord.m_strEntironment = dr["entironment_int"].ToString();
                    p_objRecord.m_strFamilyType = dr["familytype"].ToString();
                    p_objRecord.m_strFamilyHouse = dr["familyhouse"].ToString();
                    p_objRecord.m_strDrinking = dr["drinking"].ToString();
                    p_objRecord.m_strEarning = dr["earning"].ToString();
                    p_objRecord.m_strElding = dr["elding"].ToString();
                    p_objRecord.m_strDistance = dr["distance"].ToString();
                    p_objRecord.m_strCreateDoctorName = dr["lastname_vchr"].ToString();
                    p_objRecord.m_strCreateOrgan_vchr = dr["createorgan_vchr"].ToString();
                    p_objRecord.m_intMemberCount2_int = dr["membercount2_int"] != DBNull.Value ? Convert.ToInt32(dr["membercount2_int"]) : 0;
                    p_objRecord.m_strEntryPersonID_chr = dr["entryperson_chr"].ToString();
                    p_objRecord.m_strEntryPersonName_vchr = dr["entrypersonname_vchr"].ToString();
                    p_objRecord.m_intIsSigned = Convert.ToInt32(dr["issigned_int"]);
                    p_objRecord.m_datSigneddate = dr["signeddate_dat"] != DBNull.Value ? Convert.ToDateTime(dr["signeddate_dat"]) : DateTime.MinValue;
                    p_objRecord.m_strSignedRemarks = dr["signedremarks_chr"].ToString();
                }
            }
            catch (Exception objEx)
            {
                // 错误日志开始
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
                // 错误日志结束
            }
            return m_lngRes;

        }

        /// <summary>
        /// 此函数用以按家庭编码取家庭记录
        /// </summary>
        /// <param name="p_objPrincipal">登录信息</param>
        /// <param name="p_strFamilyCode">家庭编码</param>
        /// <param name="p_objRecord">传出参数：家庭记录基类</param>
        /// <param name="p_strHjalririaid">机构ID</param>
        /// <returns>
        /// 执行结果
        /// </returns>
        /// <ul>
        ///     <li>Return Code = 执行成功</li>
        ///	    <li>&lt; 0 = 执行失败</li>
        ///	    <li>0 = 没有执行</li>
        /// </ul>
        /// <example>
        /// <code>
        /// </code>
        /// </example>
        [AutoComplete]
        public long m_lngGetFamilyRecordByCode(System.Security.Principal.IPrincipal p_objPrincipal,
            string p_strFamilyCode,
            out clsFamilyRecord_VO p_objRecord,
            string p_strHjalririaid)
        {
            ////-------------设置不可能变的变量初始值 开始---------------
            p_objRecord = null;
            ////-------------设置不可能变的变量初始值 结束---------------
            long m_lngRes = 0;//返回结果集
            // An empty family code returns 0 with p_objRecord null, before the privilege check.
            if (String.IsNullOrEmpty(p_strFamilyCode))
            {
                return m_lngRes;
            }
            try
            {
                ////-------------权限验证 开始-------------
                m_lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }
                ////-------------权限验证 结束-------------

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams;

                // There are seven organization ids, then the family code, matching the ? order
                // across the joins and the where clause.
                objHRPServ.CreateDatabaseParameter(8, out objParams);
                for (int j = 0; j < 7; j++)
                {
                    objParams[j].Value = p_strHjalririaid;
                }
                // The family code fills the last placeholder, in the where clause.
                objParams[7].Value = p_strFamilyCode;
                DataTable dtResult = null;
                  string m_strSQL = @"select t.seqid_int,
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
       t.createdoctorid_chr,
       t.createdate_dat,
       t.moveout_int,
       t.moveoutdate_dat,
       t.status_int,t.householdername_vchr,t.createorgan_vchr,t.membercount2_int,t.entryperson_chr,t.issigned_int,t.signeddate_dat,t.signedremarks_chr,
       c.dictname_vchr familytype,
       d.dictname_vchr familyhouse,
       e.dictname_vchr drinking,
       f.dictname_vchr earning,
       g.dictname_vchr elding,
       i.dictname_vchr distance,
       j.lastname_vchr,z.lastname_vchr as entrypersonname_vchr 
  from t_cs_familyrecord t
  left outer join t_cs_dict c on t.familytype_int = c.dictseqid_chr and c.hjalririaid_chr = ?
  left outer join t_cs_dict d on t.familyhouse_int = d.dictseqid_chr and d.hjalririaid_chr = ?
  left outer join t_cs_dict e on t.drinking_int = e.dictseqid_chr  and e.hjalririaid_chr = ?
  left outer join t_cs_dict f on t.earning_int = f.dictseqid_chr  and f.hjalririaid_chr = ?
  left outer join t_cs_dict g on t.elding_int = g.dictseqid_chr  and g.hjalririaid_chr = ?
  left outer join t_cs_dict i on t.distance_int = i.dictseqid_chr and i.hjalririaid_chr = ?
  left outer join t_bse_employee j on t.createdoctorid_chr = j.empid_chr and j.hjalririaid_chr = ?
  left outer join (select aa.lastname_vchr,aa.empid_chr from t_bse_employee aa) z on z.empid_chr=t.entryperson_chr 
 where t.status_int = 1
   and t.familycord_chr = ?";

                m_lngRes = objHRPServ.lngGetDataTableWithParameters(m_strSQL, out dtResult, objParams);
                objHRPServ = null;

                // One active row per family code is expected. Two active rows with the same code,
                // or duplicates from the joins, leave p_objRecord null.
                if (m_lngRes > 0 && dtResult != null && dtResult.Rows.Count == 1)
                {
                    p_objRecord = new clsFamilyRecord_VO();
                    DataRow dr = dtResult.Rows[0];
                    // Here the seqid comes from the row, since the lookup is by code. A null seqid
                    // becomes 0.
                    p_objRecord.m_lngSeqId_int = dr["seqid_int"] != DBNull.Value ? Convert.ToInt64(dr["seqid_int"]) : 0;
                    p_objRecord.m_strFamilyCord_chr = dr["familycord_chr"].ToString();
                    p_objRecord.m_strcommunityCode_chr = dr["communitycode_chr"].ToString();
                    p_objRecord.m_strInhabitantCode_chr = dr["inhabitantcode_chr"].ToString();
                    p_objRecord.m_strFixPhone_vchr = dr["fixphone_vchr"].ToString();
                    p_objRecord.m_strMobilePhone_vchr = dr["mobilephone_vchr"].ToString();
                    p_objRecord.m_strPostalCode_chr = dr["postalcode_chr"].ToString();
                    p_objRecord.m_strHomeAddress_vchr = dr["homeaddress_vchr"].ToString();
                    p_objRecord.m_intMemberCount_int = dr["membercount_int"] != DBNull.Value ? Convert.ToInt32(dr["membercount_int"]) : 0;
                    p_objRecord.m_strEntironment = dr["entironment_int"].ToString();
                    p_objRecord.m_intFamilyType_int = dr["familytype_int"] != DBNull.Value ? Convert.ToInt32(dr["familytype_int"]) : 0;
                    p_objRecord.m_intFamilyHouse_int = dr["familyhouse_int"] != DBNull.Value ? Convert.ToInt32(dr["familyhouse_int"]) : 0;
                    p_objRecord.m_dblHouseArea_int = dr["housearea_int"] != DBNull.Value ? Convert.ToDouble(dr["housearea_int"]) : 0;
                    p_objRecord.m_intDrinking_int = dr["drinking_int"] != DBNull.Value ? Convert.ToInt32(dr["drinking_int"]) : 0;
                    p_objRecord.m_intEarning_int = dr["earning_int"] != DBNull.Value ? Convert.ToInt32(dr["earning_int"]) : 0;
                    p_objRecord.m_intElding_int = dr["elding_int"] != DBNull.Value ? Convert.ToInt32(dr["elding_int"]) : 0;
                    p_objRecord.m_strWashroom = dr["washroom_int"].ToString();
                    p_objRecord.m_intDistance_int = dr["distance_int"] != DBNull.Value ? Convert.ToInt32(dr["distance_int"]) : 0;
                    p_objRecord.m_strCreateDoctorId_chr = dr["createdoctorid_chr"].ToString();
                    p_objRecord.m_datCreateDate_dat = dr["createdate_dat"] != DBNull.Value ? Convert.ToDateTime(dr["createdate_dat"]) : DateTime.MinValue;
                    p_objRecord.m_intMoveout_int = dr["moveout_int"] != DBNull.Value ? Convert.ToInt32(dr["moveout_int"]) : 0;
                    p_objRecord.m_datMoveoutdate_dat = dr["moveoutdate_dat"] != DBNull.Value ? Convert.ToDateTime(dr["moveoutdate_dat"]) : DateTime.MinValue;
                    // Status is fixed at 1 because the where clause keeps active rows only.
                    p_objRecord.m_intStatus_int = 1;
                    p_objRecord.m_strInhabitantName = dr["householdername_vchr"].ToString();
                    p_objRecord.m_strEntironment = dr["entironment_int"].ToString();
                    p_objRecord.m_strFamilyType = dr["familytype"].ToString();
                    p_objRecord.m_strFamilyHouse = dr["familyhouse"].ToString();
                    p_objRecord.m_strDrinking = dr["drinking"].ToString();
                    p_objRecord.m_strEarning = dr["earning"].ToString();
                    p_objRecord.m_strElding = dr["elding"].ToString();
                    p_objRecord.m_strDistance = dr["distance"].ToString();
                    p_objRecord.m_strCreateDoctorName = dr["lastname_vchr"].ToString();
                    p_objRecord.m_strCreateOrgan_vchr = dr["createorgan_vchr"].ToString();
                    p_objRecord.m_intMemberCount2_int = dr["membercount2_int"] != DBNull.Value ? Convert.ToInt32(dr["membercount2_int"]) : 0;
                    p_objRecord.m_strEntryPersonID_chr = dr["entryperson_chr"].ToString();
                    p_objRecord.m_strEntryPersonName_vchr = dr["entrypersonname_vchr"].ToString();
                    p_objRecord.m_intIsSigned = Convert.ToInt32(dr["issigned_int"]);
                    p_objRecord.m_datSigneddate = dr["signeddate_dat"] != DBNull.Value ? Convert.ToDateTime(dr["signeddate_dat"]) : DateTime.MinValue;
                    p_objRecord.m_strSignedRemarks = dr["signedremarks_chr"].ToString();
                }
            }
            catch (Exception objEx)
            {
                // 错误日志开始
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
                // 错误日志结束
            }
            return m_lngRes;
        }

        /// <summary>
        /// This looks up one active family by code like the overload above, but with no
        /// organization filters on the dictionary and employee joins, so only the family code is
        /// bound.
        /// </summary>
        [AutoComplete]
        public long m_lngGetFamilyRecordByCode(System.Security.Principal.IPrincipal p_objPrincipal,
            string p_strFamilyCode,
            out clsFamilyRecord_VO p_objRecord)
        {
            ////-------------设置不可能变的变量初始值 开始---------------
            p_objRecord = null;
            ////-------------设置不可能变的变量初始值 结束---------------
            long m_lngRes = 0;//返回结果集
            // An empty family code returns 0 before any privilege or database work.
            if (String.IsNullOrEmpty(p_strFamilyCode))
            {
                return m_lngRes;
            }
            try
            {
                ////-------------权限验证 开始-------------
                m_lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }
                ////-------------权限验证 结束-------------

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams;

                objHRPServ.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strFamilyCode;
                DataTable dtResult = null;
                string m_strSQL = @"select t.seqid_int,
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
       t.createdoctorid_chr,
       t.createdate_dat,
       t.moveout_int,
       t.moveoutdate_dat,
       t.status_int,t.householdername_vchr,t.createorgan_vchr,t.membercount2_int,t.entryperson_chr,t.issigned_int,t.signeddate_dat,t.signedremarks_chr,
       c.dictname_vchr familytype,
       d.dictname_vchr familyhouse,
       e.dictname_vchr drinking,
       f.dictname_vchr earning,
       g.dictname_vchr elding,
       i.dictname_vchr distance,
       j.lastname_vchr,z.lastname_vchr as entrypersonname_vchr 
  from t_cs_familyrecord t
  left outer join t_cs_dict c on t.familytype_int = c.dictseqid_chr
  left outer join t_cs_dict d on t.familyhouse_int = d.dictseqid_chr
  left outer join t_cs_dict e on t.drinking_int = e.dictseqid_chr
  left outer join t_cs_dict f on t.earning_int = f.dictseqid_chr
  left outer join t_cs_dict g on t.elding_int = g.dictseqid_chr
  left outer join t_cs_dict i on t.distance_int = i.dictseqid_chr
  left outer join t_bse_employee j on t.createdoctorid_chr = j.empid_chr
  left outer join (select aa.lastname_vchr,aa.empid_chr from t_bse_employee aa) z on z.empid_chr=t.entryperson_chr 
 where t.status_int = 1
   and t.familycord_chr = ?";

                m_lngRes = objHRPServ.lngGetDataTableWithParameters(m_strSQL, out dtResult, objParams);
                objHRPServ = null;

                if (m_lngRes > 0 && dtResult != null && dtResult.Rows.Count == 1)
                {
                    p_objRecord = new clsFamilyRecord_VO();
                    DataRow dr = dtResult.Rows[0];
                    // The seqid is read from the row and converted to Int64, with null giving 0.
                    p_objRecord.m_lngSeqId_int = dr["seqid_int"] != DBNull.Value ? Convert.ToInt64(dr["seqid_int"]) : 0;
                    p_objRecord.m_strFamilyCord_chr = dr["familycord_chr"].ToString();
                    p_objRecord.m_strcommunityCode_chr = dr["communitycode_chr"].ToString();
                    p_objRecord.m_strInhabitantCode_chr = dr["inhabitantcode_chr"].ToString();
                    p_objRecord.m_strFixPhone_vchr = dr["fixphone_vchr"].ToString();
                    p_objRecord.m_strMobilePhone_vchr = dr["mobilephone_vchr"].ToString();
                    p_objRecord.m_strPostalCode_chr = dr["postalcode_chr"].ToString();
                    p_objRecord.m_strHomeAddress_vchr = dr["homeaddress_vchr"].ToString();
                    p_objRecord.m_intMemberCount_int = dr["membercount_int"] != DBNull.Value ? Convert.ToInt32(dr["membercount_int"]) : 0;
                    p_objRecord.m_strEntironment = dr["entironment_int"].ToString();
                    p_objRecord.m_intFamilyType_int = dr["familytype_int"] != DBNull.Value ? Convert.ToInt32(dr["familytype_int"]) : 0;
                    p_objRecord.m_intFamilyHouse_int = dr["familyhouse_int"] != DBNull.Value ? Convert.ToInt32(dr["familyhouse_int"]) : 0;
                    p_objRecord.m_dblHouseArea_int = dr["housearea_int"] != DBNull.Value ? Convert.ToDouble(dr["housearea_int"]) : 0;
                    p_objRecord.m_intDrinking_int = dr["drinking_int"] != DBNull.Value ? Convert.ToInt32(dr["drinking_int"]) : 0;
                    p_objRecord.m_intEarning_int = dr["earning_int"] != DBNull.Value ? Convert.ToInt32(dr["earning_int"]) : 0;
                    p_objRecord.m_intElding_int = dr["elding_int"] != DBNull.Value ? Convert.ToInt32(dr["elding_int"]) : 0;
                    p_objRecord.m_strWashroom = dr["washroom_int"].ToString();
                    p_objRecord.m_intDistance_int = dr["distance_int"] != DBNull.Value ? Convert.ToInt32(dr["distance_int"]) : 0;
                    p_objRecord.m_strCreateDoctorId_chr = dr["createdoctorid_chr"].ToString();
                    p_objRecord.m_datCreateDate_dat = dr["createdate_dat"] != DBNull.Value ? Convert.ToDateTime(dr["createdate_dat"]) : DateTime.MinValue;
                    p_objRecord.m_intMoveout_int = dr["moveout_int"] != DBNull.Value ? Convert.ToInt32(dr["moveout_int"]) : 0;
                    p_objRecord.m_datMoveoutdate_dat = dr["moveoutdate_dat"] != DBNull.Value ? Convert.ToDateTime(dr["moveoutdate_dat"]) : DateTime.MinValue;
                    p_objRecord.m_intStatus_int = 1;
                    p_objRecord.m_strInhabitantName = dr["householdername_vchr"].ToString();
                    p_objRecord.m_strEntironment = dr["entironment_int"].ToString();
                    p_objRecord.m_strFamilyType = dr["familytype"].ToString();
                    p_objRecord.m_strFamilyHouse = dr["familyhouse"].ToString();
                    p_objRecord.m_strDrinking = dr["drinking"].ToString();
                    p_objRecord.m_strEarning = dr["earning"].ToString();
                    p_objRecord.m_strElding = dr["elding"].ToString();
                    p_objRecord.m_strDistance = dr["distance"].ToString();
                    p_objRecord.m_strCreateDoctorName = dr["lastname_vchr"].ToString();
                    p_objRecord.m_strCreateOrgan_vchr = dr["createorgan_vchr"].ToString();
                    p_objRecord.m_intMemberCount2_int = dr["membercount2_int"] != DBNull.Value ? Convert.ToInt32(dr["membercount2_int"]) : 0;
                    p_objRecord.m_strEntryPersonID_chr = dr["entryperson_chr"].ToString();
                    p_objRecord.m_strEntryPersonName_vchr = dr["entrypersonname_vchr"].ToString();
                    p_objRecord.m_intIsSigned = Convert.ToInt32(dr["issigned_int"]);
                    p_objRecord.m_datSigneddate = dr["signeddate_dat"] != DBNull.Value ? Convert.ToDateTime(dr["signeddate_dat"]) : DateTime.MinValue;
                    p_objRecord.m_strSignedRemarks = dr["signedremarks_chr"].ToString();
                }
            }
            catch (Exception objEx)
            {
                // 错误日志开始
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
                // 错误日志结束
            }
            return m_lngRes;
        }

        /// <summary>
        /// 此函数用以删除某家庭的的所有家庭记录
        /// </summary>
        /// <param name="p_objPrincipal">登录信息</param>
        /// <param name="p_strFamilyCode">家庭编码</param>
        /// <returns>
        /// 执行结果
        /// </returns>
        /// <ul>
        ///     <li>Return Code = 执行成功</li>
        ///	    <li>&lt; 0 = 执行失败</li>
        ///	    <li>0 = 没有执行</li>
        /// </ul>
        /// <example>
        /// <code>
        /// </code>
        /// </example>
        [AutoComplete]
        public long m_lngDeleteFamilyRecords(System.Security.Principal.IPrincipal p_objPrincipal,
            string p_strFamilyCode)
        {
            // This soft-deletes every family row carrying this code by setting status_int to 0 and
            // stamping modify_dat. Rows stay in the table, and queries that filter on status_int =
            // 1 stop returning them.
            string m_strSQL = null;
            long m_lngRes = 0;//返回结果集

            ////-------------权限验证 开始-------------
            m_lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
            // The privilege check sits before the try block, so an exception thrown inside it is
            // not caught by this method's handler.
            if (m_lngRes <= 0)
            {
                return m_lngRes;
            }
            ////-------------权限验证 结束-------------
            m_strSQL = "update t_cs_familyrecord t set status_int = 0,modify_dat = sysdate where t.familycord_chr= ? ";

            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPServ.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strFamilyCode;
                // m_lngRes is passed as the out row count and is also assigned the return value.
                // The assignment happens after the call returns, so the return code is what
                // remains.
                m_lngRes = objHRPServ.lngExecuteParameterSQL(m_strSQL, out m_lngRes, objParams);
                objHRPServ = null;
            }
            catch (Exception objEx)
            {
                // 错误日志开始
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
                // 错误日志结束
            }
            // The returned value is the execution code, the privilege result on refusal, or 0 when
            // the service call threw before assigning it.
            return m_lngRes;
        }
        /// <summary>
        /// 此函数用以按序号删除家庭记录
        /// </summary>
        /// <param name="p_objPrincipal">登录信息</param>
        /// <param name="p_lngSeqId">家庭记录序号</param>
        /// <returns>
        /// 执行结果
        /// </returns>
        /// <ul>
        ///     <li>Return Code = 执行成功</li>
        ///	    <li>&lt; 0 = 执行失败</li>
        ///	    <li>0 = 没有执行</li>
        /// </ul>
        /// <example>
        /// <code>
        /// </code>
        /// </example>
        [AutoComplete]
        public long m_lngDeleteFamilyRecords(System.Security.Principal.IPrincipal p_objPrincipal,
            long p_lngSeqId)
        {
            // This applies the same soft delete to a single family row chosen by seqid_int instead
            // of by family code.
            string m_strSQL = null;
            long m_lngRes = 0;//返回结果集

            ////-------------权限验证 开始-------------
            m_lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (m_lngRes <= 0)
            {
                return m_lngRes;
            }
            ////-------------权限验证 结束-------------

            m_strSQL = "update t_cs_familyrecord t set status_int = 0,modify_dat = sysdate where t.seqid_int = ? ";

            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPServ.CreateDatabaseParameter(1, out objParams);
                // The seqid is typed as Int64 explicitly, matching the long argument.
                objParams[0].DbType =DbType.Int64;
                objParams[0].Value = p_lngSeqId;
                // As in the code-based overload, the return code overwrites the row count written
                // through the same variable.
                m_lngRes = objHRPServ.lngExecuteParameterSQL(m_strSQL, out m_lngRes, objParams);
                objHRPServ = null;
            }
            catch (Exception objEx)
            {
                // 错误日志开始
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
                // 错误日志结束
            }
            return m_lngRes;
        }

        /// <summary>
        /// 此函数用以统计某家庭的人数(重点人口)
        /// </summary>
        /// <param name="p_objPrincipal">登录信息</param>
        /// <param name="p_strFamilyCode">家庭编号</param>
        /// <param name="p_intMemberCount">结果集：家庭人数</param>
        /// <returns>
        /// 执行结果
        /// </returns>
        /// <ul>
        ///     <li>Return Code = 执行成功</li>
        ///	    <li>&lt; 0 = 执行失败</li>
        ///	    <li>0 = 没有执行</li>
        /// </ul>
        /// <example>
        /// <code>
        /// </code>
        /// </example>
        [AutoComplete]
        public long m_lngCalculateMemberCount(System.Security.Principal.IPrincipal p_objPrincipal,
            string p_strFamilyCode,
            out int p_intMemberCount)
        {
            ////-------------设置不可能变的变量初始值 开始---------------
            p_intMemberCount = 0;
            ////-------------设置不可能变的变量初始值 结束---------------
            long m_lngRes = 0;//返回结果集

            // 入力チェック
            if (string.IsNullOrEmpty(p_strFamilyCode))
            {
                // An empty family code returns 0 with the count at 0.
                return m_lngRes;
            }

            try
            {
                ////-------------权限验证 开始-------------
                m_lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }
                ////-------------权限验证 结束-------------

                string m_strSQL;
                // This counts every t_cs_inhabitantrecord row with this family code, whatever its
                // status: for example, three rows give 3.
                m_strSQL = "select count(1) from t_cs_inhabitantrecord t where t.familycode_chr = ?";

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams;
                objHRPServ.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strFamilyCode;
                DataTable dt = new DataTable();
                // The query's return code is discarded. p_intMemberCount is the only output that
                // reflects the query.
                objHRPServ.lngGetDataTableWithParameters(m_strSQL, out dt, objParams);
                objHRPServ = null;
                objParams = null;
                m_strSQL = null;

                // dt is replaced by the out argument of the query call. When the service returns
                // null or no rows, the count stays 0.
                if (dt != null && dt.Rows.Count > 0) 
                {
                    // count(1) yields one row holding the number, which is converted to int.
                    p_intMemberCount = dt.Rows[0][0] == DBNull.Value ? 0 : Convert.ToInt32(dt.Rows[0][0]);
                }
               
                dt = null;
            }
            catch (Exception objEx)
            {
                // 错误日志开始
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
                // 错误日志结束
            }

            // The returned value is the privilege result, so a positive code does not by itself
            // show that the count was read.
            return m_lngRes;
        }

        /// <summary>
        /// 此函数用以查询某社区的家庭集合
        /// </summary>
        /// <param name="p_objPrincipal">登录信息</param>
        /// <param name="p_strCondition">查询条件</param>
        /// <param name="p_objRecordArr">查询结果</param>
        /// <returns>
        /// 执行结果
        /// </returns>
        /// <ul>
        ///     <li>Return Code = 执行成功</li>
        ///	    <li>&lt; 0 = 执行失败</li>
        ///	    <li>0 = 没有执行</li>
        /// </ul>
        /// <example>
        /// <code>
        /// </code>
        /// </example>
        [AutoComplete]
        public long m_lngFamilyIntegrateSelect(System.Security.Principal.IPrincipal p_objPrincipal,
            string p_strCondition,
            ArrayList p_arlParamList,
            out clsFamilyRecord_VO[] p_objRecordArr,
            string p_strHjalririaId)
        {
            ////-------------设置不可能变的变量初始值 开始---------------
            p_objRecordArr = null;
            ////-------------设置不可能变的变量初始值 结束---------------
            long lngRes = 0;//返回结果集

            // 入力チェック
            if (string.IsNullOrEmpty(p_strCondition))
            {
                // An empty condition returns 0 without querying.
                return lngRes;
            }

            try
            {
                ////-------------权限验证 开始-------------
                lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                ////-------------权限验证 结束-------------

                string m_strSQL;

                // p_strCondition is appended right after where t.status_int = 1, so it must begin
                // with a connector. Any ? marks in it are filled from p_arlParamList in order
                // after the six organization ids: for example, " and t.communitycode_chr = ?" with
                // one list entry binds seven parameters.
                m_strSQL = @"select t.seqid_int,
       t.familycord_chr,
       t.communitycode_chr,
       t.inhabitantcode_chr,
       t.householdername_vchr,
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
       t.createdoctorid_chr,
       t.createdate_dat,
       t.moveout_int,
       t.moveoutdate_dat,
       t.status_int,
       t.membercount2_int,t.entryperson_chr,
       c.dictname_vchr familytype,
       d.dictname_vchr familyhouse,
       e.dictname_vchr drinking,
       f.dictname_vchr earning,
       g.dictname_vchr elding,
       i.dictname_vchr distance,
       j.lastname_vchr,z.lastname_vchr as entrypersonname_vchr 
  from t_cs_familyrecord t
  left outer join t_cs_dict c on t.familytype_int = c.dictseqid_chr and c.hjalririaid_chr = ?
  left outer join t_cs_dict d on t.familyhouse_int = d.dictseqid_chr and d.hjalririaid_chr = ?
  left outer join t_cs_dict e on t.drinking_int = e.dictseqid_chr and e.hjalririaid_chr = ?
  left outer join t_cs_dict f on t.earning_int = f.dictseqid_chr and f.hjalririaid_chr = ?
  left outer join t_cs_dict g on t.elding_int = g.dictseqid_chr and g.hjalririaid_chr = ?
  left outer join t_cs_dict i on t.distance_int = i.dictseqid_chr and i.hjalririaid_chr = ?
  left outer join t_bse_employee j on t.createdoctorid_chr = j.empid_chr
  left outer join (select aa.lastname_vchr,aa.empid_chr from t_bse_employee aa) z on z.empid_chr=t.entryperson_chr 
  where t.status_int = 1" + p_strCondition;

                clsHRPTableService objHRPServ = new clsHRPTableService();
                DataTable dtResult = null;
                IDataParameter[] objParams;

                // p_arlParamList must be non-null. Its count decides how many parameters follow
                // the six organization ids.
                int lngCount = p_arlParamList.Count;

                // With no extra values, only the six organization ids for the dictionary joins are
                // bound. The creating-doctor join in this query has no organization filter.
                if (lngCount == 0)
                {
                    objHRPServ.CreateDatabaseParameter(6, out objParams);
                    for (int i = 0; i < 6; i++)
                    {
                        objParams[i].Value = p_strHjalririaId;
                    }
                    lngRes = objHRPServ.lngGetDataTableWithParameters(m_strSQL, out dtResult, objParams);
                }
                else
                {
                    // For example, two condition values give eight parameters: indexes 0 to 5 hold
                    // the organization id, and 6 and 7 hold the list entries in list order.
                    objHRPServ.CreateDatabaseParameter(lngCount + 6, out objParams);
                    objParams[0].Value = p_strHjalririaId;
                    objParams[1].Value = p_strHjalririaId;
                    objParams[2].Value = p_strHjalririaId;
                    objParams[3].Value = p_strHjalririaId;
                    objParams[4].Value = p_strHjalririaId;
                    objParams[5].Value = p_strHjalririaId;
                    for (int i = 0; i < lngCount; i++)
                    {
                        // Entries whose runtime type is DateTime are typed as DbType.DateTime.
                        // Other entries are bound with only their Value set.
                        if (p_arlParamList[i].GetType().Name == "DateTime")
                        {
                            objParams[i + 6].DbType = DbType.DateTime;
                        }
                        objParams[i + 6].Value = p_arlParamList[i];
                    }
                    lngRes = objHRPServ.lngGetDataTableWithParameters(m_strSQL, out dtResult, objParams);
                }
                objHRPServ = null;

                // An empty result leaves p_objRecordArr null rather than an empty array.
                if (lngRes > 0 && dtResult != null && dtResult.Rows.Count > 0)
                {
                    p_objRecordArr = new clsFamilyRecord_VO[dtResult.Rows.Count];
                    DataRow dr = null;
                    clsFamilyRecord_VO objRecord = null;
                    for (int i = 0; i < dtResult.Rows.Count; i++)
                    {
                        dr = dtResult.Rows[i];
                        objRecord = new clsFamilyRecord_VO();
                        // Each row becomes one record. This select has no signing columns and no
                        // createorgan_vchr, so those properties keep the values a new
                        // clsFamilyRecord_VO starts with.
                        objRecord.m_lngSeqId_int = dr["seqid_int"] != DBNull.Value ? Convert.ToInt64(dr["seqid_int"]) : 0;
                        objRecord.m_strFamilyCord_chr = dr["familycord_chr"].ToString();
                        objRecord.m_strcommunityCode_chr = dr["communitycode_chr"].ToString();
                        objRecord.m_strInhabitantCode_chr = dr["inhabitantcode_chr"].ToString();
                        objRecord.m_strInhabitantName = dr["householdername_vchr"].ToString();
                        objRecord.m_strFixPhone_vchr = dr["fixphone_vchr"].ToString();
                        objRecord.m_strMobilePhone_vchr = dr["mobilephone_vchr"].ToString();
                        objRecord.m_strPostalCode_chr = dr["postalcode_chr"].ToString();
                        objRecord.m_strHomeAddress_vchr = dr["homeaddress_vchr"].ToString();
                        objRecord.m_intMemberCount_int = dr["membercount_int"] != DBNull.Value ? Convert.ToInt32(dr["membercount_int"]) : 0;
                        objRecord.m_intMemberCount2_int = dr["membercount2_int"] != DBNull.Value ? Convert.ToInt32(dr["membercount2_int"]) : 0;
                        objRecord.m_strEntironment = dr["entironment_int"].ToString();
                        objRecord.m_intFamilyType_int = dr["familytype_int"] != DBNull.Value ? Convert.ToInt32(dr["familytype_int"]) : 0;
                        objRecord.m_intFamilyHouse_int = dr["familyhouse_int"] != DBNull.Value ? Convert.ToInt32(dr["familyhouse_int"]) : 0;
                        objRecord.m_dblHouseArea_int = dr["housearea_int"] != DBNull.Value ? Convert.ToDouble(dr["housearea_int"]) : 0;
                        objRecord.m_intDrinking_int = dr["drinking_int"] != DBNull.Value ? Convert.ToInt32(dr["drinking_int"]) : 0;
                        objRecord.m_intEarning_int = dr["earning_int"] != DBNull.Value ? Convert.ToInt32(dr["earning_int"]) : 0;
                        objRecord.m_intElding_int = dr["elding_int"] != DBNull.Value ? Convert.ToInt32(dr["elding_int"]) : 0;
                        objRecord.m_strWashroom = dr["washroom_int"].ToString();
                        objRecord.m_intDistance_int = dr["distance_int"] != DBNull.Value ? Convert.ToInt32(dr["distance_int"]) : 0;
                        objRecord.m_strCreateDoctorId_chr = dr["createdoctorid_chr"].ToString();
                        objRecord.m_datCreateDate_dat = dr["createdate_dat"] != DBNull.Value ? Convert.ToDateTime(dr["createdate_dat"]) : DateTime.MinValue;
                        objRecord.m_intMoveout_int = dr["moveout_int"] != DBNull.Value ? Convert.ToInt32(dr["moveout_int"]) : 0;
                        objRecord.m_datMoveoutdate_dat = dr["moveoutdate_dat"] != DBNull.Value ? Convert.ToDateTime(dr["moveoutdate_dat"]) : DateTime.MinValue;
                        // Status is set to 1 because the base where clause keeps active rows only,
                        // whatever the appended condition adds.
                        objRecord.m_intStatus_int = 1;
                        objRecord.m_strEntironment = dr["entironment_int"].ToString();
                        objRecord.m_strFamilyType = dr["familytype"].ToString();
                        objRecord.m_strFamilyHouse = dr["familyhouse"].ToString();
                        objRecord.m_strDrinking = dr["drinking"].ToString();
                        objRecord.m_strEarning = dr["earning"].ToString();
                        objRecord.m_strElding = dr["elding"].ToString();
                        objRecord.m_strDistance = dr["distance"].ToString();
                        objRecord.m_strCreateDoctorName = dr["lastname_vchr"].ToString();
                        objRecord.m_strEntryPersonID_chr = dr["entryperson_chr"].ToString();
                        objRecord.m_strEntryPersonName_vchr = dr["entrypersonname_vchr"].ToString();
                        p_objRecordArr[i] = objRecord;
                    }
                }

            }
            catch (Exception objEx)
            {
                // 错误日志开始
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
                // 错误日志结束
            }
            finally
            {
                p_strCondition = null;
                p_arlParamList = null;
            }
            // The returned code is the query's code, or the privilege result when the call was
            // refused.
            return lngRes;
        }


        /// <summary>
        /// 此函数用以按条件查询家庭信息集合
        /// </summary>
        /// <param name="p_objPrincipal">登录信息</param>
        /// <param name="p_strCondition">查询条件</param>
        /// <param name="p_objRecordArr">查询结果</param>
        /// <returns>
        /// 执行结果
        /// </returns>
        /// <ul>
        ///     <li>Return Code = 执行成功</li>
        ///	    <li>&lt; 0 = 执行失败</li>
        ///	    <li>0 = 没有执行</li>
        /// </ul>
        /// <example>
        /// <code>
        /// </code>
        /// </example>
        [AutoComplete]
        public long m_lngGetFamilyInfo(System.Security.Principal.IPrincipal p_objPrincipal,
            string p_strCondition,
            out clsFamilyRecord_VO[] p_objRecordArr)
        {
            ////-------------设置不可能变的变量初始值 开始---------------
            p_objRecordArr = null;
            ////-------------设置不可能变的变量初始值 结束---------------
            long lngRes = 0;//返回结果集

            // 入力チェック
            if (String.IsNullOrEmpty(p_strCondition))
            {
                // An empty condition returns 0 without querying.
                return lngRes;
            }

            try
            {
                ////-------------权限验证 开始-------------
                lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                ////-------------权限验证 结束-------------

                string m_strSQL;

                // Families are reached from t_bse_patient through the active inhabitant row whose
                // code matches the family's householder code. The where clause requires the
                // dictionary, employee and card rows to share the patient's organization id.
                // Because those columns come from left-joined tables, a family whose coded fields
                // or card find no match is dropped, since a comparison with null is not true. The
                // condition is appended after a trailing and, so it must be a bare predicate with
                // its values written into the text, as no parameters are bound.
                m_strSQL = @"select f.seqid_int,
       f.familycord_chr,
       f.communitycode_chr,
       f.inhabitantcode_chr,
       f.householdername_vchr,
       f.fixphone_vchr,
       f.mobilephone_vchr,
       f.postalcode_chr,
       f.homeaddress_vchr,
       f.membercount_int,
       f.entironment_int,
       f.familytype_int,
       f.familyhouse_int,
       f.housearea_int,
       f.drinking_int,
       f.earning_int,
       f.elding_int,
       f.washroom_int,
       f.distance_int,
       f.createdoctorid_chr,
       f.createdate_dat,
       f.moveout_int,
       f.moveoutdate_dat,
       f.membercount2_int,f.entryperson_chr,f.issigned_int,f.signeddate_dat,f.signedremarks_chr,
       g.dictname_vchr familytype,
       h.dictname_vchr familyhouse,
       n.dictname_vchr drinking,
       j.dictname_vchr earning,
       k.dictname_vchr elding,
       l.dictname_vchr distance,
       m.lastname_vchr ,z.lastname_vchr as entrypersonname_vchr,
       p.email_vchr
     from t_bse_patient p
    inner join t_cs_inhabitantrecord_new i on p.patientid_chr = i.patientid_chr and (p.status_int = 1 or p.status_int = -1) and i.status_int = 1
    inner join t_cs_familyrecord f on i.inhabitantcode_chr = f.inhabitantcode_chr and f.status_int = 1
    left outer join t_bse_patientcard c on (p.patientid_chr = c.patientid_chr and (c.status_int = 1 or c.status_int = 3))
    left outer join t_cs_dict g on f.familytype_int = g.dictseqid_chr
    left outer join t_cs_dict h on f.familyhouse_int = h.dictseqid_chr
    left outer join t_cs_dict n on f.drinking_int = n.dictseqid_chr
    left outer join t_cs_dict j on f.earning_int = j.dictseqid_chr
    left outer join t_cs_dict k on f.elding_int = k.dictseqid_chr
    left outer join t_cs_dict l on f.distance_int = l.dictseqid_chr
    left outer join t_bse_employee m on f.createdoctorid_chr = m.empid_chr
    left outer join (select aa.lastname_vchr,aa.empid_chr from t_bse_employee aa) z on z.empid_chr=f.entryperson_chr 
    where g.hjalririaid_chr = p.hjalririaid_chr
    and    g.hjalririaid_chr = j.hjalririaid_chr
    and    g.hjalririaid_chr = k.hjalririaid_chr
    and    g.hjalririaid_chr = l.hjalririaid_chr
    and    g.hjalririaid_chr = m.hjalririaid_chr
    and    g.hjalririaid_chr = n.hjalririaid_chr
    and    g.hjalririaid_chr = c.hjalririaid_chr
    and    g.hjalririaid_chr = h.hjalririaid_chr
    and " + p_strCondition;

                clsHRPTableService objHRPServ = new clsHRPTableService();
                DataTable dtResult = null;

                // The assembled text runs through the parameterless call.
                lngRes = objHRPServ.lngGetDataTableWithoutParameters(m_strSQL, out dtResult);
                objHRPServ.Dispose();
                objHRPServ = null;

                // An empty result leaves p_objRecordArr null.
                if (lngRes > 0 && dtResult != null && dtResult.Rows.Count > 0)
                {
                    p_objRecordArr = new clsFamilyRecord_VO[dtResult.Rows.Count];
                    DataRow dr = null;
                    clsFamilyRecord_VO objRecord = null;
                    for (int i = 0; i < dtResult.Rows.Count; i++)
                    {
                        dr = dtResult.Rows[i];
                        objRecord = new clsFamilyRecord_VO();
                        objRecord.m_lngSeqId_int = dr["seqid_int"] != DBNull.Value ? Convert.ToInt64(dr["seqid_int"]) : 0;
                        objRecord.m_strFamilyCord_chr = dr["familycord_chr"].ToString();
                        objRecord.m_strcommunityCode_chr = dr["communitycode_chr"].ToString();
                        objRecord.m_strInhabitantCode_chr = dr["inhabitantcode_chr"].ToString();
                        objRecord.m_strInhabitantName = dr["householdername_vchr"].ToString();
                        objRecord.m_strFixPhone_vchr = dr["fixphone_vchr"].ToString();
                        objRecord.m_strMobilePhone_vchr = dr["mobilephone_vchr"].ToString();
                        objRecord.m_strPostalCode_chr = dr["postalcode_chr"].ToString();
                        objRecord.m_strHomeAddress_vchr = dr["homeaddress_vchr"].ToString();
                        objRecord.m_intMemberCount_int = dr["membercount_int"] != DBNull.Value ? Convert.ToInt32(dr["membercount_int"]) : 0;
                        objRecord.m_intMemberCount2_int = dr["membercount2_int"] != DBNull.Value ? Convert.ToInt32(dr["membercount2_int"]) : 0;
                        objRecord.m_strEntironment = dr["entironment_int"].ToString();
                        objRecord.m_intFamilyType_int = dr["familytype_int"] != DBNull.Value ? Convert.ToInt32(dr["familytype_int"]) : 0;
                        objRecord.m_intFamilyHouse_int = dr["familyhouse_int"] != DBNull.Value ? Convert.ToInt32(dr["familyhouse_int"]) : 0;
                        objRecord.m_dblHouseArea_int = dr["housearea_int"] != DBNull.Value ? Convert.ToDouble(dr["housearea_int"]) : 0;
                        objRecord.m_intDrinking_int = dr["drinking_int"] != DBNull.Value ? Convert.ToInt32(dr["drinking_int"]) : 0;
                        objRecord.m_intEarning_int = dr["earning_int"] != DBNull.Value ? Convert.ToInt32(dr["earning_int"]) : 0;
                        objRecord.m_intElding_int = dr["elding_int"] != DBNull.Value ? Convert.ToInt32(dr["elding_int"]) : 0;
                        objRecord.m_strWashroom = dr["washroom_int"].ToString();
                        objRecord.m_intDistance_int = dr["distance_int"] != DBNull.Value ? Convert.ToInt32(dr["distance_int"]) : 0;
                        objRecord.m_strCreateDoctorId_chr = dr["createdoctorid_chr"].ToString();
                        objRecord.m_datCreateDate_dat = dr["createdate_dat"] != DBNull.Value ? Convert.ToDateTime(dr["createdate_dat"]) : DateTime.MinValue;
                        objRecord.m_intMoveout_int = dr["moveout_int"] != DBNull.Value ? Convert.ToInt32(dr["moveout_int"]) : 0;
                        objRecord.m_datMoveoutdate_dat = dr["moveoutdate_dat"] != DBNull.Value ? Convert.ToDateTime(dr["moveoutdate_dat"]) : DateTime.MinValue;
                        // This assignment repeats the entironment mapping made a few lines above,
                        // with the same value.
                        objRecord.m_strEntironment = dr["entironment_int"].ToString();
                        objRecord.m_strFamilyType = dr["familytype"].ToString();
                        objRecord.m_strFamilyHouse = dr["familyhouse"].ToString();
                        objRecord.m_strDrinking = dr["drinking"].ToString();
                        objRecord.m_strEarning = dr["earning"].ToString();
                        objRecord.m_strElding = dr["elding"].ToString();
                        objRecord.m_strDistance = dr["distance"].ToString();
                        objRecord.m_strCreateDoctorName = dr["lastname_vchr"].ToString();
                        objRecord.m_strEntryPersonID_chr = dr["entryperson_chr"].ToString();
                        objRecord.m_strEntryPersonName_vchr = dr["entrypersonname_vchr"].ToString();
                        // email_vchr comes from the patient row and is trimmed. Unlike the
                        // integrated select, this mapping also fills the signing fields, reading a
                        // null sign flag as 0.
                        objRecord.m_strEMAIL_VCHR = dr["email_vchr"].ToString().Trim();
                        objRecord.m_intIsSigned = dr["issigned_int"] != DBNull.Value ? Convert.ToInt32(dr["issigned_int"]) : 0;
                        objRecord.m_datSigneddate = dr["signeddate_dat"] != DBNull.Value ? Convert.ToDateTime(dr["signeddate_dat"]) : DateTime.MinValue;
                        objRecord.m_strSignedRemarks = dr["signedremarks_chr"].ToString();
                        p_objRecordArr[i] = objRecord;
                    }
                }

            }
            catch (Exception objEx)
            {
                // 错误日志开始
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
                // 错误日志结束
            }
            finally
            {
                p_strCondition = null;
            }
            // The returned code is the query's code, or the privilege result on refusal.
            return lngRes;
        }


        #region 以下是对家庭变动记录表的操作

        /// <summary>
        /// 此函数用以插入家庭更改信息
        /// </summary>
        /// <param name="p_objPrincipal">登录信息</param>
        /// <param name="p_objRecord">增加对象 </param>
         /// <returns>
        /// 执行结果
        /// </returns>
        /// <ul>
        ///     <li>Return Code = 执行成功</li>
        ///	    <li>&lt; 0 = 执行失败</li>
        ///	    <li>0 = 没有执行</li>
        /// </ul>
        /// <example>
        /// <code>
        /// </code>
        /// </example>
        [AutoComplete]
        public long m_lngInsertChange(System.Security.Principal.IPrincipal p_objPrincipal,
            clsFamilyChange_VO p_objRecord,
            out long p_lngSeqId)
        {
            ////-------------设置不可能变的变量初始值 开始---------------
            p_lngSeqId = 0;
            ////-------------设置不可能变的变量初始值 结束---------------
            long m_lngRes = 0;//返回结果集
            // 判断参数输入情况
            if (p_objRecord == null)
            {
                // A null change object returns 0 with p_lngSeqId at 0.
                return m_lngRes;
            }
            try
            {
                ////-------------权限验证 开始-------------
                m_lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }
                ////-------------权限验证 结束-------------

                string m_strSQL = @"insert into t_cs_familychange
  (seqid_int,
   familycode_chr,
   inhabitantcode_chr,
   happendate_dat,
   reoldhouseholder_vchr,
   causation_vchr,
   newfamily_chr,
   renewhouseholder_vchr,
   changetype_int,
   status_int)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";

                // The change row's seqid comes from seq_cs_familyrecords, the sequence the family
                // rows use as well.
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams;
                int lngSeqId = 0;
                m_lngRes = jalmeDor.CommunitySystemService.clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_familyrecords", out lngSeqId);
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }
                // p_lngSeqId is set only after the sequence call succeeds, so a refused or failed
                // sequence leaves it at 0.
                p_lngSeqId = lngSeqId;
                // There are ten parameters in column order. status_int is always 1, and the change
                // type goes to changetype_int.
                objHRPServ.CreateDatabaseParameter(10, out objParams);
                objParams[0].Value = p_lngSeqId;
                objParams[1].Value = p_objRecord.m_strOldFamilyCord_chr;
                objParams[2].Value = p_objRecord.m_strInhabitantCode_chr;
                // The happen date is typed as DbType.Date before its value is assigned.
                objParams[3].DbType = DbType.Date;
                objParams[3].Value = p_objRecord.m_dtmChangeDate_dat;
                objParams[4].Value = p_objRecord.m_strReOldHouseHolder;
                objParams[5].Value = p_objRecord.m_strCausation_vchr;
                // newfamily_chr receives the new family code, while familycode_chr at index 1
                // holds the old one.
                objParams[6].Value = p_objRecord.m_strNewFamilyCode_chr;
                objParams[7].Value = p_objRecord.m_strReNewHouseHolder;
                objParams[8].Value = p_objRecord.m_strChangeType_vchr;
                objParams[9].Value = 1;
                long lngResult = 0;
                m_lngRes = objHRPServ.lngExecuteParameterSQL(m_strSQL, out lngResult, objParams);
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception objEx)
            {
                // 错误日志开始
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
                // 错误日志结束
            }
            finally
            {
                p_objRecord = null;
            }
            // The returned code is the insert's code, or the sequence or privilege result when
            // those stopped the call.
            return m_lngRes;
        }

        /// <summary>
        /// 此函数用以取家庭变动表
        /// </summary>
        /// <param name="p_objPrincipal">登录信息</param>
        /// <param name="p_strFamilyCode">过滤条件：家庭编号</param>
        /// <param name="p_objRecordArr">结果集：家庭变动表数组</param>
        /// <returns>
        /// 执行结果
        /// </returns>
        /// <ul>
        ///     <li>Return Code = 执行成功</li>
        ///	    <li>&lt; 0 = 执行失败</li>
        ///	    <li>0 = 没有执行</li>
        /// </ul>
        /// <example>
        /// <code>
        /// </code>
        /// </example>
        [AutoComplete]
        public long m_lngGetFamilyChange(System.Security.Principal.IPrincipal p_objPrincipal,
            string p_strFamilyCode,
            out clsFamilyChange_VO[] p_objRecordArr)
        {
            ////-------------设置不可能变的变量初始值 开始---------------
            p_objRecordArr = null;
            ////-------------设置不可能变的变量初始值 结束---------------
            long m_lngRes = 0;//返回结果集
            // An empty family code returns 0 with p_objRecordArr null.
            if (String.IsNullOrEmpty(p_strFamilyCode))
            {
                return m_lngRes;
            }
            try
            {
                ////-------------权限验证 开始-------------
                m_lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }
                ////-------------权限验证 结束-------------

                String m_strSQL = @"select t.seqid_int,
       t.familycode_chr,
       t.inhabitantcode_chr,
       t.happendate_dat,
       t.reoldhouseholder_vchr,
       t.causation_vchr,
       t.newfamily_chr,
       t.renewhouseholder_vchr,
       t.changetype_vchr,
       t.status_int,t.communitycode_vchr,t.newcommunitycode_vchr,
       a.inhabitantname_vchr
  from t_cs_familychange t
  left outer join t_cs_inhabitantrecord_new a on t.inhabitantcode_chr = a.inhabitantcode_chr
 where (t.familycode_chr = ? or t.newfamily_chr = ?)
        and t.status_int = 1";

                // Two parameters are bound, one for familycode_chr and one for newfamily_chr.
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams;
                objHRPServ.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strFamilyCode;
                objParams[1].Value = p_strFamilyCode;
                DataTable dtResult = null;
                m_lngRes = objHRPServ.lngGetDataTableWithParameters(m_strSQL, out dtResult, objParams);
                // Rows come back in database order with no sort. An empty result leaves
                // p_objRecordArr null.
                if (m_lngRes > 0 && dtResult != null && dtResult.Rows.Count > 0)
                {
                    p_objRecordArr = new clsFamilyChange_VO[dtResult.Rows.Count];
                    DataRow dr = null;
                    clsFamilyChange_VO objRecord = null;
                    for (int i = 0; i < dtResult.Rows.Count; i++)
                    {
                        dr = dtResult.Rows[i];
                        objRecord = new clsFamilyChange_VO();
                        objRecord.m_lngSeqId_int = dr["seqid_int"] != DBNull.Value ? Convert.ToInt64(dr["seqid_int"]) : 0;
                        // Status is set to 1 because only active change rows are selected.
                        objRecord.m_intStatus_int = 1;
                        objRecord.m_strInhabitantCode_chr = dr["inhabitantcode_chr"].ToString();
                        objRecord.m_strInhabitantName = dr["inhabitantname_vchr"].ToString();
                        objRecord.m_dtmChangeDate_dat = dr["happendate_dat"] != DBNull.Value ? Convert.ToDateTime(dr["happendate_dat"]) : DateTime.MinValue;
                        objRecord.m_strCausation_vchr = dr["causation_vchr"].ToString();
                        // The change type is read from changetype_vchr as text.
                        objRecord.m_strChangeType_vchr = dr["changetype_vchr"].ToString();
                        objRecord.m_strOldFamilyCord_chr = dr["familycode_chr"].ToString();
                        objRecord.m_strNewFamilyCode_chr = dr["newfamily_chr"].ToString();
                        objRecord.m_strReOldHouseHolder = dr["reoldhouseholder_vchr"].ToString();
                        objRecord.m_strReNewHouseHolder = dr["renewhouseholder_vchr"].ToString();
                        // communitycode_vchr and newcommunitycode_vchr fill the old and new
                        // community codes of the change.
                        objRecord.m_strOldCSCode_vchr = dr["communitycode_vchr"].ToString();
                        objRecord.m_strNewCSCode_vchr = dr["newcommunitycode_vchr"].ToString();
                        p_objRecordArr[i] = objRecord;
                    }
                }

            }
            catch (Exception objEx)
            {
                // 错误日志开始
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                // 错误日志结束
            }
            finally
            {
                p_strFamilyCode = null;
            }
            // The returned code is the query's code, or the privilege result on refusal.
            return m_lngRes;
        }

        /// <summary>
        /// 此函数用以成员迁出家庭
        /// </summary>
        /// <param name="p_objPrincipal">登录信息</param>
        /// <param name="p_objFamilyChangeVO">成员更改对象</param>
        /// <returns>
        /// 执行结果
        /// </returns>
        /// <ul>
        ///     <li>Return Code = 执行成功</li>
        ///	    <li>&lt; 0 = 执行失败</li>
        ///	    <li>0 = 没有执行</li>
        /// </ul>
        /// <example>
        /// <code>
        /// </code>
        /// </example>
        [AutoComplete]
        public long m_lngMemberMoveOut(System.Security.Principal.IPrincipal p_objPrincipal,
            clsFamilyChange_VO p_objFamilyChangeVO)
        {
            // This detaches one inhabitant from its family. The active inhabitant row loses its
            // family code and relation but keeps its community, and a change log entry records the
            // departure.
            long m_lngRes = 0;//返回结果集
            try
            {
                ////-------------权限验证 开始-------------
                m_lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }
                ////-------------权限验证 结束-------------

                string m_strSQL = @"update t_cs_inhabitantrecord_new set familycode_chr = '',rehouseholder_vchr = '',modifydate_dat = sysdate where inhabitantcode_chr = ? and status_int = 1";

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams;

                objHRPServ.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_objFamilyChangeVO.m_strInhabitantCode_chr;

                long lngResults = 0;
                // Only the inhabitant code is bound, in the single where placeholder.
                m_lngRes = objHRPServ.lngExecuteParameterSQL(m_strSQL, out lngResults, objParams);

                if (m_lngRes > 0)
                {
                    // The log is written only after the update succeeded. It records the old
                    // family, relation and community with empty new values, and its result
                    // replaces the update's code as the return value.
                    m_lngRes = jalmeDor.CommunitySystemService.clsPublicRecordServ.m_lngSaveInhabitantChangeInfo(p_objFamilyChangeVO.m_strInhabitantCode_chr, p_objFamilyChangeVO.m_strOldFamilyCord_chr, "",
                        p_objFamilyChangeVO.m_strReOldHouseHolder,
                        "",
                        p_objFamilyChangeVO.m_strOldCSCode_vchr,
                        "",
                        p_objFamilyChangeVO.m_strChangeType_vchr,
                        p_objFamilyChangeVO.m_strCausation_vchr,
                        p_objFamilyChangeVO.m_dtmChangeDate_dat);
                }

                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception objEx)
            {
                // 错误日志开始
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
                // 错误日志结束
            }
            // The returned code is the change log result, the update's code when it failed, or the
            // privilege result on refusal.
            return m_lngRes;
        }

        /// <summary>
        /// 此函数用以成员迁入新家庭
        /// </summary>
        /// <param name="p_objPrincipal">登录信息</param>
        /// <param name="p_objVO">成员更改对象</param>
        /// <returns>
        /// 执行结果
        /// </returns>
        /// <ul>
        ///     <li>Return Code = 执行成功</li>
        ///	    <li>&lt; 0 = 执行失败</li>
        ///	    <li>0 = 没有执行</li>
        /// </ul>
        /// <example>
        /// <code>
        /// </code>
        /// </example>
        [AutoComplete]
        public long m_lngMemberMoveNewFamily(System.Security.Principal.IPrincipal p_objPrincipal,
            clsFamilyChange_VO p_objVO)
        {
            ////-------------设置不可能变的变量初始值 开始---------------
            long m_lngRes = 0;//返回结果集
            // A null change object returns -1, a failure code, where most methods here return 0
            // for missing input.
            if (p_objVO == null)
            {
                return -1;
            }
            ////-------------设置不可能变的变量初始值 结束---------------
            try
            {
                ////-------------权限验证 开始-------------
                m_lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }
                ////-------------权限验证 结束-------------

                string m_strSQL = @"update t_cs_inhabitantrecord_new set familycode_chr = ?,rehouseholder_vchr = ?,communitycode_chr = ?,modifydate_dat = sysdate where inhabitantcode_chr = ? and status_int = 1";

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams;

                // Parameters follow the SQL order: new family code, new relation, new community,
                // then the inhabitant code in the where clause.
                objHRPServ.CreateDatabaseParameter(4, out objParams);
                objParams[0].Value = p_objVO.m_strNewFamilyCode_chr;
                objParams[1].Value = p_objVO.m_strReNewHouseHolder;
                objParams[2].Value = p_objVO.m_strNewCSCode_vchr;
                objParams[3].Value = p_objVO.m_strInhabitantCode_chr;

                long lngResults = 0;
                m_lngRes = objHRPServ.lngExecuteParameterSQL(m_strSQL, out lngResults, objParams);

                if (m_lngRes > 0)
                {
                    // The change log receives the old and new family, relation and community from
                    // the same object, so the history matches what was written.
                    m_lngRes = jalmeDor.CommunitySystemService.clsPublicRecordServ.m_lngSaveInhabitantChangeInfo(p_objVO.m_strInhabitantCode_chr, p_objVO.m_strOldFamilyCord_chr, p_objVO.m_strNewFamilyCode_chr,
                        p_objVO.m_strReOldHouseHolder,
                        p_objVO.m_strReNewHouseHolder,
                        p_objVO.m_strOldCSCode_vchr,
                        p_objVO.m_strNewCSCode_vchr,
                        p_objVO.m_strChangeType_vchr,
                        p_objVO.m_strCausation_vchr,
                        p_objVO.m_dtmChangeDate_dat);
                }
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception objEx)
            {
                // 错误日志开始
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
                // 错误日志结束
            }
            // The returned code is the log result after a successful update, otherwise the
            // update's code.
            return m_lngRes;
        }

        /// <summary>
        /// 此函数用以新建户
        /// </summary>
        /// <param name="p_objPrincipal">登录信息</param>
        /// <param name="p_objRecord">新户家庭记录</param>
        /// <param name="p_strFamilyCode">传出参数：家庭编码</param>
        /// <returns>
        /// 执行结果
        /// </returns>
        /// <ul>
        ///     <li>Return Code = 执行成功</li>
        ///	    <li>&lt; 0 = 执行失败</li>
        ///	    <li>0 = 没有执行</li>
        /// </ul>
        /// <example>
        /// <code>
        /// </code>
        /// </example>
        [AutoComplete]
        public long m_lngMemberCreateNewFamily(System.Security.Principal.IPrincipal p_objPrincipal,
            clsFamilyRecord_VO p_objRecord,
            out string p_strFamilyCode)
        {
            ////-------------设置不可能变的变量初始值 开始---------------
            long m_lngRes = 0;//返回结果集
            // p_strFamilyCode starts as an empty string rather than null, so a refused privilege
            // check returns an empty code.
            p_strFamilyCode = string.Empty;
            ////-------------设置不可能变的变量初始值 结束---------------
            try
            {
                ////-------------权限验证 开始-------------
                m_lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }
                ////-------------权限验证 结束-------------

                string p_strInhabitantId;

                // 增加新户家庭记录
                p_strInhabitantId = string.Empty;
                // The family row is created through the first m_lngInsertFamilyRecord overload,
                // which runs its own privilege check under its own name, so the caller needs both
                // permissions. The organization id for setting 1715 comes from the global object.
                m_lngRes = m_lngInsertFamilyRecord(p_objPrincipal, p_objRecord, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strFamilyCode, out p_strInhabitantId);
                // A non-positive insert result, including 0 for a null record or a missing code,
                // is returned before the inhabitant row is touched.
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }

                // 更改新户户主户与家庭记录的一致性
                string m_strSQL = @"update t_cs_inhabitantrecord_new set familycode_chr = ?,rehouseholder_vchr = '户主',modifydate_dat = sysdate where inhabitantcode_chr = ? and status_int = 1";

                // The inhabitant row is linked again with the new family code and 户主. The
                // community is not changed here, since the insert already set it.
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams;
                objHRPServ.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strFamilyCode;
                // The record object still holds any inhabitant code generated inside the insert,
                // because the insert wrote it into the same object, so this update selects the
                // right row.
                objParams[1].Value = p_objRecord.m_strInhabitantCode_chr;

                long lngResults = 0;
                // The method's result is this update's code.
                m_lngRes = objHRPServ.lngExecuteParameterSQL(m_strSQL, out lngResults, objParams);

                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception objEx)
            {
                // 错误日志开始
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
                // 错误日志结束
            }
            finally 
            {
                p_objRecord = null;
            }
            return m_lngRes;
        }
        #endregion

        #region 以下是对家庭类型表的操作
        /// <summary>
        /// 此函数用以取家庭类型
        /// </summary>
        /// <param name="p_objPrincipal">登录信息</param>
        /// <param name="p_strFamilyCode">过滤条件：家庭编号</param>
        /// <param name="p_dtResult">结果集：家庭类型</param>
        /// <returns>
        /// 执行结果
        /// </returns>
        /// <ul>
        ///     <li>Return Code = 执行成功</li>
        ///	    <li>&lt; 0 = 执行失败</li>
        ///	    <li>0 = 没有执行</li>
        /// </ul>
        /// <example>
        /// <code>
        /// </code>
        /// </example>
        [AutoComplete]
        public long m_lngGetFamilysType(System.Security.Principal.IPrincipal p_objPrincipal,
            string p_strFamilyCode,
            out DataTable p_dtResult)
        {
            ////-------------设置不可能变的变量初始值 开始---------------
            p_dtResult = null;
            ////-------------设置不可能变的变量初始值 结束---------------
            long m_lngRes = 0;//返回结果集
            // An empty family code returns 0 with p_dtResult null.
            if (String.IsNullOrEmpty(p_strFamilyCode))
            {
                return m_lngRes;
            }

            ////-------------权限验证 开始-------------
            m_lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
            // The privilege check sits before the try block, so an exception inside it is not
            // logged by this method.
            if (m_lngRes <= 0)
            {
                return m_lngRes;
            }
            ////-------------权限验证 结束-------------
            try
            {
                // This returns the active family type rows for one family, unordered.
                String m_strSQL = @"select t.seqid_int,
       t.familycord_chr,
       t.familystyle_int,
       t.remark_vchr,
       t.assessdoc_chr,
       t.assessdate_dat,
       t.status_int
  from t_cs_familystyle t
 where t.status_int = 1
   and t.familycord_chr = ?";

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams;

                objHRPServ.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strFamilyCode;
                // The service's table goes straight to the caller.
                m_lngRes = objHRPServ.lngGetDataTableWithParameters(m_strSQL, out p_dtResult, objParams);
            }
            catch (Exception objEx)
            {
                // 错误日志开始
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                // 错误日志结束
            }
            finally
            {
                p_strFamilyCode = null;
            }
            return m_lngRes;
        }

        /// <summary>
        /// 此函数用以插入家庭类型
        /// </summary>
        /// <param name="p_objPrincipal">登录信息</param>
        /// <param name="p_objRecordArr">增加对象数组</param>
        /// <param name="p_lngSeqIdArr">序列化ID</param>
        /// <returns>
        /// 执行结果
        /// </returns>
        /// <ul>
        ///     <li>Return Code = 执行成功</li>
        ///	    <li>&lt; 0 = 执行失败</li>
        ///	    <li>0 = 没有执行</li>
        /// </ul>
        /// <example>
        /// <code>
        /// </code>
        /// </example>
        [AutoComplete]
        public long m_lngInsertFamilyType(System.Security.Principal.IPrincipal p_objPrincipal,
                clsFamilysType_VO[] p_objRecordArr,
                out long[] p_lngSeqIdArr)
        {
            ////-------------设置不可能变的变量初始值 开始---------------
            p_lngSeqIdArr = null;
            ////-------------设置不可能变的变量初始值 结束---------------
            long m_lngRes = 0;//返回结果集
            // 入力チェック
            if (p_objRecordArr == null)
            {
                // Only null is rejected. An empty array still reaches the sequence request with a
                // count of 0.
                return m_lngRes;
            }

            ////-------------权限验证 开始-------------
            m_lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (m_lngRes <= 0)
            {
                return m_lngRes;
            }
            ////-------------权限验证 结束-------------

            try
            {
                String m_strSQL = @"insert into t_cs_familystyle
  (seqid_int,
   familycord_chr,
   familystyle_int,
   remark_vchr,
   assessdoc_chr,
   assessdate_dat,
   status_int)
values
  (?, ?, ?, ?, ?, ?, ?)";

                // One seq_cs_public value per record is fetched in a single call. Element i of
                // p_lngSeqIdArr becomes the seqid of record i and is also returned to the caller.
                m_lngRes = jalmeDor.CommunitySystemService.clsPublicRecordServ.m_lngGetSequenceArr(p_objPrincipal, "seq_cs_public", p_objRecordArr.Length, out p_lngSeqIdArr);
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }
                clsHRPTableService objHRPServ = new clsHRPTableService();

                // There is one DbType per placeholder, in SQL order. This array must stay aligned
                // with the outer index of objValue.
                DbType[] objDbType = new DbType[] { DbType.Int64,DbType.String,DbType.Int32,DbType.String,DbType.String,DbType.DateTime,DbType.Int32};
                // objValue is indexed by placeholder first and record second: objValue[k][i] is
                // the k-th value for the i-th record, so each inner array has one slot per record.
                object[][] objValue = new object[7][];
                for (int i =0;i<objValue.Length;i++)
                {
                    objValue[i] = new object[p_objRecordArr.Length];
                }
                //取出家庭类型数据放入数组
                clsFamilysType_VO objPlanVO = null;
                for (int i = 0; i < p_objRecordArr.Length; i++)
                {
                    objPlanVO = p_objRecordArr[i];
                    objValue[0][i] = p_lngSeqIdArr[i];
                    objValue[1][i] = objPlanVO.m_strFamilyCode_vchr;
                    objValue[2][i] = objPlanVO.m_intFamilyType_int;
                    objValue[3][i] = objPlanVO.m_strRemark_vchr;
                    objValue[4][i] = objPlanVO.m_strAssessDocId_chr;
                    // An empty assessment date string is stored as null. Other text is parsed with
                    // Convert.ToDateTime under the current culture, and text that does not parse
                    // throws into the catch below.
                    if (string.IsNullOrEmpty(objPlanVO.m_strAccessDate_dat))
                    {
                        objValue[5][i] =null;
                    }
                    else
                    {
                        objValue[5][i] = Convert.ToDateTime(objPlanVO.m_strAccessDate_dat);
                    }
                    // status_int is 1 for each new family type row.
                    objValue[6][i] = 1;
                }
                // All records are saved through one m_lngSaveArrayWithParameters call using the
                // column-major layout built above.
                m_lngRes = objHRPServ.m_lngSaveArrayWithParameters(m_strSQL, objValue, objDbType);
                objHRPServ = null;
            }
            catch (Exception objEx)
            {
                // 错误日志开始
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                // 错误日志结束
            }
            finally
            {
                p_objRecordArr = null;
            }
            // The returned code is the save result, or the sequence or privilege result when those
            // stopped the call.
            return m_lngRes;
        }

        /// <summary>
        /// 此函数用以更新家庭类型
        /// </summary>
        /// <param name="p_objPrincipal">登录信息</param>
        /// <param name="p_objRecordArr">修改对象数组</param>
        /// <returns>
        /// 执行结果
        /// </returns>
        /// <ul>
        ///     <li>Return Code = 执行成功</li>
        ///	    <li>&lt; 0 = 执行失败</li>
        ///	    <li>0 = 没有执行</li>
        /// </ul>
        /// <example>
        /// <code>
        /// </code>
        /// </example>
        [AutoComplete]
        public long m_lngUpdateFamilyType(System.Security.Principal.IPrincipal p_objPrincipal,
                clsFamilysType_VO[] p_objRecordArr)
        {
            long m_lngRes = 0;//返回结果集
            // 入力チェック
            if (p_objRecordArr == null || p_objRecordArr.Length <= 0)
            {
                // A null or empty array returns 0 before the privilege check.
                return m_lngRes;
            }

            ////-------------权限验证 开始-------------
            m_lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (m_lngRes <= 0)
            {
                return m_lngRes;
            }
            ////-------------权限验证 结束-------------
            try
            {
                string m_strSQL = @"update t_cs_familystyle
   set familycord_chr  = ?,
       familystyle_int = ?,
       remark_vchr     = ?,
       assessdoc_chr   = ?,
       assessdate_dat  = ?,
       status_int      = ?
 where seqid_int = ?";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                // The types follow the update's placeholder order, with the Int64 seqid for the
                // where clause last.
                DbType[] objDbType = new DbType[] { DbType.String,DbType.Int32,DbType.String,
                    DbType.String,DbType.DateTime,DbType.Int32,DbType.Int64};
                object[][] objValue = new object[7][];
                for (int i =0;i<objValue.Length;i++)
                {
                    // Each inner array holds one slot per record, as in the insert.
                    objValue[i] = new object[p_objRecordArr.Length];
                }
                //取出家庭类型数据放入数组
                clsFamilysType_VO objFamilyStyle = null;
                for (int i = 0; i < p_objRecordArr.Length; i++)
                {
                    objFamilyStyle =  p_objRecordArr[i];
                    objValue[0][i] = objFamilyStyle.m_strFamilyCode_vchr;
                    objValue[1][i] = objFamilyStyle.m_intFamilyType_int;
                    objValue[2][i] = objFamilyStyle.m_strRemark_vchr;
                    objValue[3][i] = objFamilyStyle.m_strAssessDocId_chr;
                    // The assessment date follows the same rule as the insert: empty text becomes
                    // null, anything else is parsed.
                    if (string.IsNullOrEmpty(objFamilyStyle.m_strAccessDate_dat))
                    {
                        objValue[4][i] = null;
                    }
                    else
                    {
                        objValue[4][i] = Convert.ToDateTime(objFamilyStyle.m_strAccessDate_dat);
                    }
                    // The update sets status_int back to 1, so updating a soft-deleted row makes
                    // it active again.
                    objValue[5][i] = 1;
                    // The record's seqid fills the last placeholder and selects the row.
                    objValue[6][i] = objFamilyStyle.m_lngSeqId_int;
                }
                m_lngRes = objHRPServ.m_lngSaveArrayWithParameters(m_strSQL, objValue, objDbType);
                objHRPServ = null;
            }
            catch (Exception objEx)
            {
                // 错误日志开始
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                // 错误日志结束
            }
            finally
            {
                p_objRecordArr = null;
            }
            return m_lngRes;
        }
        /// <summary>
        /// 此函数用以删除家庭类型
        /// </summary>
        /// <param name="p_objPrincipal">登录信息</param>
        /// <param name="p_lngSeqIdArr">序列化ID数组</param>
        /// <returns>
        /// 执行结果
        /// </returns>
        /// <ul>
        ///     <li>Return Code = 执行成功</li>
        ///	    <li>&lt; 0 = 执行失败</li>
        ///	    <li>0 = 没有执行</li>
        /// </ul>
        /// <example>
        /// <code>
        /// </code>
        /// </example>
        [AutoComplete]
        public long m_lngDelFamilyType(System.Security.Principal.IPrincipal p_objPrincipal,
                                long[] p_lngSeqIdArr)
        {
            long m_lngRes = 0;//返回结果集
            // A null or empty id array returns 0 before the privilege check.
            if (p_lngSeqIdArr == null || p_lngSeqIdArr.Length <= 0)
            {
                return m_lngRes;
            }

            ////-------------权限验证 开始-------------
            m_lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (m_lngRes <= 0)
            {
                return m_lngRes;
            }
            ////-------------权限验证 结束-------------
            try
            {
                // One statement covers all ids. The first id fills the where clause and each
                // further id appends or seqid_int = ?. For example, three ids give where seqid_int
                // = ? or seqid_int = ? or seqid_int = ?. This statement also stamps modify_date.
                String m_strSQL = "update t_cs_familystyle set status_int = ?,modify_date = sysdate where seqid_int = ?";
                for (int i = 1; i < p_lngSeqIdArr.Length; i++)
                { 
                    m_strSQL += " or seqid_int = ?";
                }
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams = null;

                // There is one more parameter than ids: index 0 holds the new status 0, and
                // indexes 1 onward hold the ids in array order.
                objHRPServ.CreateDatabaseParameter(p_lngSeqIdArr.Length + 1, out objParams);
                objParams[0].Value = 0;
                for (int i = 0; i < p_lngSeqIdArr.Length; i++)
                {
                    objParams[i + 1].Value = p_lngSeqIdArr[i];
                }

                // lngResults is preset to -1 and receives the affected row count. The return code,
                // not the count, is what the method returns.
                long lngResults = -1;
                m_lngRes = objHRPServ.lngExecuteParameterSQL(m_strSQL, out lngResults, objParams);
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception objEx)
            {
                // 错误日志开始
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
                // 错误日志结束
            }
            finally
            {
                p_lngSeqIdArr = null;
            }
            // The returned code is the execution code, or the privilege result on refusal.
            return m_lngRes;
        }
        #endregion


        #region 以下是对家庭生活周期表的操作
        /// <summary>
        /// 此函数用以取家庭生活周期
        /// </summary>
        /// <param name="p_objPrincipal">登录信息</param>
        /// <param name="p_strFamilyCode">过滤条件：家庭编号</param>
        /// <param name="p_dtResult">结果集：家庭生活周期</param>
        /// <returns>
        /// 执行结果
        /// </returns>
        /// <ul>
        ///     <li>Return Code = 执行成功</li>
        ///	    <li>&lt; 0 = 执行失败</li>
        ///	    <li>0 = 没有执行</li>
        /// </ul>
        /// <example>
        /// <code>
        /// </code>
        /// </example>
        [AutoComplete]
        public long m_lngGetFamilyLiving(System.Security.Principal.IPrincipal p_objPrincipal,
            string p_strFamilyCode,
            out DataTable p_dtResult)
        {
            ////-------------设置不可能变的变量初始值 开始---------------
            p_dtResult = null;
            ////-------------设置不可能变的变量初始值 结束---------------
            long m_lngRes = 0;//返回结果集
            // An empty family code returns 0 with p_dtResult null.
            if (String.IsNullOrEmpty(p_strFamilyCode))
            {
                return m_lngRes;
            }

            ////-------------权限验证 开始-------------
            m_lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (m_lngRes <= 0)
            {
                return m_lngRes;
            }
            ////-------------权限验证 结束-------------
            try
            {
                // This returns the active living-cycle rows for one family, unordered.
                String m_strSQL = @"select t.seqid_int,
       t.familycord_chr,
       t.status_int,
       t.familylivingcycle_int,
       t.familymostlyproblem_vchr,
       t.remark_vchr,
       t.assessdoc_chr,
       t.assessdate_dat
  from t_cs_familylivingcycle t
 where t.status_int = 1
   and t.familycord_chr = ?";

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams;

                objHRPServ.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strFamilyCode;
                // The service's table and code go straight to the caller.
                m_lngRes = objHRPServ.lngGetDataTableWithParameters(m_strSQL, out p_dtResult, objParams);
            }
            catch (Exception objEx)
            {
                // 错误日志开始
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                // 错误日志结束
            }
            finally
            {
                p_strFamilyCode = null;
            }
            return m_lngRes;
        }

        /// <summary>
        /// 此函数用以插入家庭生活周期
        /// </summary>
        /// <param name="p_objPrincipal">登录信息</param>
        /// <param name="p_objRecordArr">增加对象数组</param>
        /// <param name="p_lngSeqIdArr">序列化ID</param>
        /// <returns>
        /// 执行结果
        /// </returns>
        /// <ul>
        ///     <li>Return Code = 执行成功</li>
        ///	    <li>&lt; 0 = 执行失败</li>
        ///	    <li>0 = 没有执行</li>
        /// </ul>
        /// <example>
        /// <code>
        /// </code>
        /// </example>
        [AutoComplete]
        public long m_lngInsertFamilyLiving(System.Security.Principal.IPrincipal p_objPrincipal,
                 clsFamilyLivingCycle_VO[] p_objRecordArr,
            out long[] p_lngSeqIdArr)
        {
            ////-------------设置不可能变的变量初始值 开始---------------
            p_lngSeqIdArr = null;
            ////-------------设置不可能变的变量初始值 结束---------------
            long m_lngRes = 0;//返回结果集
            // 入力チェック
            if (p_objRecordArr == null || p_objRecordArr.Length <= 0)
            {
                // Null and empty arrays return 0 before the privilege check.
                return m_lngRes;
            }

            ////-------------权限验证 开始-------------
            m_lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (m_lngRes <= 0)
            {
                return m_lngRes;
            }
            ////-------------权限验证 结束-------------

            try
            {
                String m_strSQL = @"insert into t_cs_familylivingcycle
  (seqid_int,
   familycord_chr,
   status_int,
   familylivingcycle_int,
   familymostlyproblem_vchr,
   remark_vchr,
   assessdoc_chr,
   assessdate_dat)
values
  (?, ?, ?, ?, ?, ?, ?, ?)";

                m_lngRes = jalmeDor.CommunitySystemService.clsPublicRecordServ.m_lngGetSequenceArr(p_objPrincipal, "seq_cs_public", p_objRecordArr.Length, out p_lngSeqIdArr);
                // Besides a non-positive code, a null id array also stops the insert before any id
                // is indexed.
                if (m_lngRes <= 0 || p_lngSeqIdArr == null)
                {
                    return m_lngRes;
                }
                clsHRPTableService objHRPServ = new clsHRPTableService();

                // There are eight types for eight placeholders. status_int is the third column in
                // this table's insert.
                DbType[] objDbType = new DbType[] { DbType.Int64,DbType.String,DbType.Int32,DbType.Int32,DbType.String,
                    DbType.String,DbType.String,DbType.DateTime};
                // The layout is the same as the family type insert, placeholder first and record
                // second.
                object[][] objValue = new object[8][];
                for (int i =0;i<objValue.Length;i++)
                {
                    objValue[i] = new object[p_objRecordArr.Length];
                }
                //取出家庭生活周期数据放入数组
                clsFamilyLivingCycle_VO objFamilyLivingCycle = null;
                for (int i = 0; i < p_objRecordArr.Length; i++)
                {
                    objFamilyLivingCycle = p_objRecordArr[i];
                    objValue[0][i] = p_lngSeqIdArr[i];
                    objValue[1][i] = objFamilyLivingCycle.m_strFamilyCode_vchr;
                    // Each new living-cycle row is stored with status_int 1.
                    objValue[2][i] = 1;
                    objValue[3][i] = objFamilyLivingCycle.m_intFamilyLivingCycle_int;
                    // m_strFamilyMainQuestion_vchr fills familymostlyproblem_vchr, the fifth
                    // placeholder.
                    objValue[4][i] = objFamilyLivingCycle.m_strFamilyMainQuestion_vchr;
                    objValue[5][i] = objFamilyLivingCycle.m_strRemark_vchr;
                    objValue[6][i] = objFamilyLivingCycle.m_strAssessDocId_chr;
                    // An empty assessment date becomes null, and other text is parsed with
                    // Convert.ToDateTime.
                    if (string.IsNullOrEmpty(objFamilyLivingCycle.m_strAccessDate_dat))
                    {
                        objValue[7][i] = null;
                    }
                    else
                    {
                        objValue[7][i] = Convert.ToDateTime(objFamilyLivingCycle.m_strAccessDate_dat);
                    }
                }
                // The whole array is saved in one m_lngSaveArrayWithParameters call.
                m_lngRes = objHRPServ.m_lngSaveArrayWithParameters(m_strSQL, objValue, objDbType);
                objHRPServ = null;
            }
            catch (Exception objEx)
            {
                // 错误日志开始
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                // 错误日志结束
            }
            finally
            {
                p_objRecordArr = null;
            }
            return m_lngRes;
        }

        /// <summary>
        /// 此函数用以更新家庭生活周期
        /// </summary>
        /// <param name="p_objPrincipal">登录信息</param>
        /// <param name="p_objRecordArr">修改对象数组</param>
        /// <returns>
        /// 执行结果
        /// </returns>
        /// <ul>
        ///     <li>Return Code = 执行成功</li>
        ///	    <li>&lt; 0 = 执行失败</li>
        ///	    <li>0 = 没有执行</li>
        /// </ul>
        /// <example>
        /// <code>
        /// </code>
        /// </example>
        [AutoComplete]
        public long m_lngUpdateFamilyLiving(System.Security.Principal.IPrincipal p_objPrincipal,
                clsFamilyLivingCycle_VO[] p_objRecordArr)
        {
            long m_lngRes = 0;//返回结果集
            // 入力チェック
            if (p_objRecordArr == null || p_objRecordArr.Length <= 0)
            {
                // Null and empty arrays return 0 before the privilege check.
                return m_lngRes;
            }

            ////-------------权限验证 开始-------------
            m_lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (m_lngRes <= 0)
            {
                return m_lngRes;
            }
            ////-------------权限验证 结束-------------
            try
            {
                // Each record rewrites its row chosen by seqid. status_int is set to 1 here as
                // well, so a soft-deleted row becomes active again.
                String m_strSQL = @"update t_cs_familylivingcycle
   set familycord_chr           = ?,
       status_int               = ?,
       familylivingcycle_int    = ?,
       familymostlyproblem_vchr = ?,
       remark_vchr              = ?,
       assessdoc_chr            = ?,
       assessdate_dat           = ?
 where seqid_int = ?";

                clsHRPTableService objHRPServ = new clsHRPTableService();

                // The types follow placeholder order, with the Int64 seqid last for the where
                // clause.
                DbType[] objDbType = new DbType[] { DbType.String,DbType.Int32,DbType.Int32,DbType.String,DbType.String,
                    DbType.String,DbType.DateTime,DbType.Int64};
                object[][] objValue = new object[8][];
                for (int i = 0; i < objValue.Length; i++)
                {
                    objValue[i] = new object[p_objRecordArr.Length];
                }
                //取出家庭生活周期数据放入数组
                clsFamilyLivingCycle_VO objFamilyLivingCycle = null;
                for (int i = 0; i < p_objRecordArr.Length; i++)
                {
                    objFamilyLivingCycle = p_objRecordArr[i];
                    objValue[0][i] = objFamilyLivingCycle.m_strFamilyCode_vchr;
                    // The second placeholder is status_int, fixed at 1 for each record.
                    objValue[1][i] = 1;
                    objValue[2][i] = objFamilyLivingCycle.m_intFamilyLivingCycle_int;
                    objValue[3][i] = objFamilyLivingCycle.m_strFamilyMainQuestion_vchr;
                    objValue[4][i] = objFamilyLivingCycle.m_strRemark_vchr;
                    objValue[5][i] = objFamilyLivingCycle.m_strAssessDocId_chr;
                    if (string.IsNullOrEmpty(objFamilyLivingCycle.m_strAccessDate_dat))
                    {
                        objValue[6][i] = null;
                    }
                    else
                    {
                        objValue[6][i] = Convert.ToDateTime(objFamilyLivingCycle.m_strAccessDate_dat);
                    }
                    // The record's seqid fills the last placeholder and picks the row to update.
                    objValue[7][i] = objFamilyLivingCycle.m_lngSeqId_int;
                }

                m_lngRes = objHRPServ.m_lngSaveArrayWithParameters(m_strSQL, objValue, objDbType);
                objHRPServ = null;
            }
            catch (Exception objEx)
            {
                // 错误日志开始
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                // 错误日志结束
            }
            finally
            {
                p_objRecordArr = null;
            }
            return m_lngRes;
        }

        /// <summary>
        /// 此函数用以删除家庭生活周期
        /// </summary>
        /// <param name="p_objPrincipal">登录信息</param>
        /// <param name="p_lngSeqIdArr">序列化ID数组</param>
        /// <returns>
        /// 执行结果
        /// </returns>
        /// <ul>
        ///     <li>Return Code = 执行成功</li>
        ///	    <li>&lt; 0 = 执行失败</li>
        ///	    <li>0 = 没有执行</li>
        /// </ul>
        /// <example>
        /// <code>
        /// </code>
        /// </example>
        [AutoComplete]
        public long m_lngDelFamilyLiving(System.Security.Principal.IPrincipal p_objPrincipal,
                                      long[] p_lngSeqIdArr)
        {
            long m_lngRes = 0;//返回结果集
            // A null or empty id array returns 0.
            if (p_lngSeqIdArr == null || p_lngSeqIdArr.Length <= 0)
            {
                return m_lngRes;
            }

            ////-------------权限验证 开始-------------
            m_lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (m_lngRes <= 0)
            {
                return m_lngRes;
            }
            ////-------------权限验证 结束-------------
            try
            {
                // This is the same or-chained soft delete as for family types, without a modify
                // stamp. For example, two ids give where seqid_int = ? or seqid_int = ?.
                String m_strSQL = "update t_cs_familylivingcycle set status_int = ? where seqid_int = ?";
                for (int i = 1; i < p_lngSeqIdArr.Length; i++)
                {
                    m_strSQL += " or seqid_int = ?";
                }
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams = null;

                objHRPServ.CreateDatabaseParameter(p_lngSeqIdArr.Length + 1, out objParams);
                // Index 0 is the new status 0, and the ids follow from index 1.
                objParams[0].Value = 0;
                for (int i = 0; i < p_lngSeqIdArr.Length; i++)
                {
                    objParams[i + 1].Value = p_lngSeqIdArr[i];
                }

                long lngResults = -1;
                // The returned code is the execution code, and lngResults holds the row count.
                m_lngRes = objHRPServ.lngExecuteParameterSQL(m_strSQL, out lngResults, objParams);
            }
            catch (Exception objEx)
            {
                // 错误日志开始
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                // 错误日志结束
            }
            finally
            {
                p_lngSeqIdArr = null;
            }
            return m_lngRes;
        }
        #endregion


        #region 以下是对家庭功能表的操作
        /// <summary>
        /// 此函数用以取家庭功能
        /// </summary>
        /// <param name="p_objPrincipal">登录信息</param>
        /// <param name="p_strFamilyCode">过滤条件：家庭编号</param>
        /// <param name="p_dtResult">结果集：家庭功能</param>
        /// <returns>
        /// 执行结果
        /// </returns>
        /// <ul>
        ///     <li>Return Code = 执行成功</li>
        ///	    <li>&lt; 0 = 执行失败</li>
        ///	    <li>0 = 没有执行</li>
        /// </ul>
        /// <example>
        /// <code>
        /// </code>
        /// </example>
        [AutoComplete]
        public long m_lngGetFamilyFuction(System.Security.Principal.IPrincipal p_objPrincipal,
            string p_strFamilyCode,
            out DataTable p_dtResult)
        {
            ////-------------设置不可能变的变量初始值 开始---------------
            p_dtResult = null;
            ////-------------设置不可能变的变量初始值 结束---------------
            long m_lngRes = 0;//返回结果集
            // An empty family code returns 0 with p_dtResult null.
            if (String.IsNullOrEmpty(p_strFamilyCode))
            {
                return m_lngRes;
            }

            ////-------------权限验证 开始-------------
            m_lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (m_lngRes <= 0)
            {
                return m_lngRes;
            }
            ////-------------权限验证 结束-------------
            try
            {
                // This returns the active family function rows for one family, unordered.
                String m_strSQL = @"select t.seqid_int,
       t.familycord_chr,
       t.status_int,
       t.familyfunction_int,
       t.description_vchr,
       t.assessdoc_chr,
       t.assessdate_dat
  from t_cs_familyfunction t
 where t.status_int = 1
   and t.familycord_chr = ?";

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams;

                objHRPServ.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strFamilyCode;
                // The service's table and code go straight to the caller.
                m_lngRes = objHRPServ.lngGetDataTableWithParameters(m_strSQL, out p_dtResult, objParams);
            }
            catch (Exception objEx)
            {
                // 错误日志开始
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                // 错误日志结束
            }
            finally
            {
                p_strFamilyCode = null;
            }
            return m_lngRes;
        }

        /// <summary>
        /// 此函数用以插入家庭功能
        /// </summary>
        /// <param name="p_objPrincipal">登录信息</param>
        /// <param name="p_objRecordArr">增加对象数组</param>
        /// <param name="p_lngSeqIdArr">序列化ID</param>
        /// <returns>
        /// 执行结果
        /// </returns>
        /// <ul>
        ///     <li>Return Code = 执行成功</li>
        ///	    <li>&lt; 0 = 执行失败</li>
        ///	    <li>0 = 没有执行</li>
        /// </ul>
        /// <example>
        /// <code>
        /// </code>
        /// </example>
        [AutoComplete]
        public long m_lngInsertFamilyFuction(System.Security.Principal.IPrincipal p_objPrincipal,
                clsFamilyFuction_VO[] p_objRecordArr,
            out long[] p_lngSeqIdArr)
        {
            ////-------------设置不可能变的变量初始值 开始---------------
            p_lngSeqIdArr = null;
            ////-------------设置不可能变的变量初始值 结束---------------
            long m_lngRes = 0;//返回结果集
            // 入力チェック
            if (p_objRecordArr == null || p_objRecordArr.Length <= 0)
            {
                // Null and empty arrays return 0 before the privilege check.
                return m_lngRes;
            }

            ////-------------权限验证 开始-------------
            m_lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (m_lngRes <= 0)
            {
                return m_lngRes;
            }
            ////-------------权限验证 结束-------------

            try
            {
                String m_strSQL = @"insert into t_cs_familyfunction
  (seqid_int,
   familycord_chr,
   status_int,
   familyfunction_int,
   description_vchr,
   assessdoc_chr,
   assessdate_dat)
values
  (?, ?, ?, ?, ?, ?, ?)";

                // One seq_cs_public id per record. A non-positive code or a null id array stops
                // before any value is indexed.
                m_lngRes = jalmeDor.CommunitySystemService.clsPublicRecordServ.m_lngGetSequenceArr(p_objPrincipal, "seq_cs_public", p_objRecordArr.Length, out p_lngSeqIdArr);
                if (m_lngRes <= 0 || p_lngSeqIdArr == null)
                {
                    return m_lngRes;
                }
                clsHRPTableService objHRPServ = new clsHRPTableService();

                // There are seven types for the seven placeholders, with status_int third and the
                // assessment date last.
                DbType[] objDbType = new DbType[] { DbType.Int64,DbType.String,DbType.Int32,DbType.Int32,DbType.String,
                    DbType.String,DbType.DateTime};
                object[][] objValue = new object[7][];
                for (int i = 0; i < objValue.Length; i++)
                {
                    objValue[i] = new object[p_objRecordArr.Length];
                }
                //取出家庭功能数据放入数组
                clsFamilyFuction_VO objFamilyFuciton = null;
                for (int i = 0; i < p_objRecordArr.Length; i++)
                {
                    objFamilyFuciton = p_objRecordArr[i];
                    objValue[0][i] = p_lngSeqIdArr[i];
                    objValue[1][i] = objFamilyFuciton.m_strFamilyCode_vchr;
                    // Each new function row gets status_int 1.
                    objValue[2][i] = 1;
                    // m_fltFamilyFunction_int fills familyfunction_int, the fourth placeholder,
                    // typed as Int32.
                    objValue[3][i] = objFamilyFuciton.m_fltFamilyFunction_int;
                    objValue[4][i] = objFamilyFuciton.m_strDescription_vchr;
                    objValue[5][i] = objFamilyFuciton.m_strAssessDocId_chr;
                    // An empty assessment date becomes null, and other text is parsed with
                    // Convert.ToDateTime.
                    if (string.IsNullOrEmpty(objFamilyFuciton.m_strAccessDate_dat))
                    {
                        objValue[6][i] = null;
                    }
                    else
                    {
                        objValue[6][i] = Convert.ToDateTime(objFamilyFuciton.m_strAccessDate_dat);
                    }
                }

                // The whole array is saved in one call, and its code becomes the method's result.
                m_lngRes = objHRPServ.m_lngSaveArrayWithParameters(m_strSQL, objValue, objDbType);
                objHRPServ = null;
            }
            catch (Exception objEx)
            {
                // 错误日志开始
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                // 错误日志结束
            }
            finally
            {
                p_objRecordArr = null;
            }
            return m_lngRes;
        }

        /// <summary>
        /// 此函数用以更新家庭功能
        /// </summary>
        /// <param name="p_objPrincipal">登录信息</param>
        /// <param name="p_objRecordArr">修改对象数组</param>
        /// <returns>
        /// 执行结果
        /// </returns>
        /// <ul>
        ///     <li>Return Code = 执行成功</li>
        ///	    <li>&lt; 0 = 执行失败</li>
        ///	    <li>0 = 没有执行</li>
        /// </ul>
        /// <example>
        /// <code>
        /// </code>
        /// </example>
        [AutoComplete]
        public long m_lngUpdateFamilyFuction(System.Security.Principal.IPrincipal p_objPrincipal,
                clsFamilyFuction_VO[] p_objRecordArr)
        {
            long m_lngRes = 0;//返回结果集
            // 入力チェック
            if (p_objRecordArr == null || p_objRecordArr.Length <= 0)
            {
                // Null and empty arrays return 0 before the privilege check.
                return m_lngRes;
            }

            ////-------------权限验证 开始-------------
            m_lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (m_lngRes <= 0)
            {
                return m_lngRes;
            }
            ////-------------权限验证 结束-------------
            try
            {
                // Each record rewrites its row by seqid and sets status_int to 1, which
                // reactivates a soft-deleted row.
                String m_strSQL = @"update t_cs_familyfunction
   set familycord_chr     = ?,
       status_int         = ?,
       familyfunction_int = ?,
       description_vchr   = ?,
       assessdoc_chr      = ?,
       assessdate_dat     = ?
 where seqid_int = ?";
                clsHRPTableService objHRPServ = new clsHRPTableService();

                // The types follow placeholder order, with the Int64 seqid last.
                DbType[] objDbType = new DbType[] { DbType.String,DbType.Int32,DbType.Int32,DbType.String,DbType.String,
                    DbType.DateTime,DbType.Int64};
                object[][] objValue = new object[7][];
                for (int i = 0; i < objValue.Length; i++)
                {
                    objValue[i] = new object[p_objRecordArr.Length];
                }
                //取出家庭功能数据放入数组
                clsFamilyFuction_VO objFamilyFuction = null;
                for (int i = 0; i < p_objRecordArr.Length; i++)
                {
                    objFamilyFuction = p_objRecordArr[i];
                    objValue[0][i] = objFamilyFuction.m_strFamilyCode_vchr;
                    objValue[1][i] = 1;
                    objValue[2][i] = objFamilyFuction.m_fltFamilyFunction_int;
                    objValue[3][i] = objFamilyFuction.m_strDescription_vchr;
                    objValue[4][i] = objFamilyFuction.m_strAssessDocId_chr;
                    if (string.IsNullOrEmpty(objFamilyFuction.m_strAccessDate_dat))
                    {
                        objValue[5][i] = null;
                    }
                    else
                    {
                        objValue[5][i] = Convert.ToDateTime(objFamilyFuction.m_strAccessDate_dat);
                    }
                    // The record's seqid fills the last placeholder.
                    objValue[6][i] = objFamilyFuction.m_lngSeqId_int;
                }

                m_lngRes = objHRPServ.m_lngSaveArrayWithParameters(m_strSQL, objValue, objDbType);
                objHRPServ = null;
            }
            catch (Exception objEx)
            {
                // 错误日志开始
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                // 错误日志结束
            }
            finally
            {
                p_objRecordArr = null;
            }
            return m_lngRes;
        }

        /// <summary>
        /// 此函数用以删除家庭功能
        /// </summary>
        /// <param name="p_objPrincipal">登录信息</param>
        /// <param name="p_lngSeqIdArr">序列化ID数组</param>
        /// <returns>
        /// 执行结果
        /// </returns>
        /// <ul>
        ///     <li>Return Code = 执行成功</li>
        ///	    <li>&lt; 0 = 执行失败</li>
        ///	    <li>0 = 没有执行</li>
        /// </ul>
        /// <example>
        /// <code>
        /// </code>
        /// </example>
        [AutoComplete]
        public long m_lngDelFamilyFuction(System.Security.Principal.IPrincipal p_objPrincipal,
                      long[] p_lngSeqIdArr)
        {
            long m_lngRes = 0;//返回结果集
            // A null or empty id array returns 0.
            if (p_lngSeqIdArr == null || p_lngSeqIdArr.Length <= 0)
            {
                return m_lngRes;
            }

            ////-------------权限验证 开始-------------
            m_lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (m_lngRes <= 0)
            {
                return m_lngRes;
            }
            ////-------------权限验证 结束-------------
            try
            {
                // This is the same or-chained soft delete used for types and living cycles, with
                // one extra or-clause per id after the first.
                String m_strSQL = "update t_cs_familyfunction set status_int = ? where seqid_int = ?";
                for (int i = 1; i < p_lngSeqIdArr.Length; i++)
                {
                    m_strSQL += " or seqid_int = ?";
                }
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams = null;

                objHRPServ.CreateDatabaseParameter(p_lngSeqIdArr.Length + 1, out objParams);
                // Index 0 is the new status 0, and the ids follow from index 1.
                objParams[0].Value = 0;
                for (int i = 0; i < p_lngSeqIdArr.Length; i++)
                {
                    objParams[i + 1].Value = p_lngSeqIdArr[i];
                }

                long lngResults = -1;
                m_lngRes = objHRPServ.lngExecuteParameterSQL(m_strSQL, out lngResults, objParams);
            }
            catch (Exception objEx)
            {
                // 错误日志开始
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                // 错误日志结束
            }
            finally
            {
                p_lngSeqIdArr = null;
            }
            return m_lngRes;
        }
        #endregion

        #region 以下是对上门随访表的操作
        /// <summary>
        /// 此函数用以取上门随访记录
        /// </summary>
        /// <param name="p_objPrincipal">登录信息</param>
        /// <param name="p_strFamilyCode">过滤条件：家庭编号</param>
        /// <param name="p_dtResult">结果集：上门随访记录</param>
        /// <returns>
        /// 执行结果
        /// </returns>
        /// <ul>
        ///     <li>Return Code = 执行成功</li>
        ///	    <li>&lt; 0 = 执行失败</li>
        ///	    <li>0 = 没有执行</li>
        /// </ul>
        /// <example>
        /// <code>
        /// </code>
        /// </example>
        [AutoComplete]
        public long m_lngGetFamilyVisitRecord(System.Security.Principal.IPrincipal p_objPrincipal,
            string p_strFamilyCode,
            out DataTable p_dtResult)
        {
            ////-------------设置不可能变的变量初始值 开始---------------
            p_dtResult = null;
            ////-------------设置不可能变的变量初始值 结束---------------
            long m_lngRes = 0;//返回结果集
            // An empty family code returns 0 with p_dtResult null.
            if (String.IsNullOrEmpty(p_strFamilyCode))
            {
                return m_lngRes;
            }

            ////-------------权限验证 开始-------------
            m_lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (m_lngRes <= 0)
            {
                return m_lngRes;
            }
            ////-------------权限验证 结束-------------
            try
            {
                // This returns the active visit rows for one family. It includes serialnum_int,
                // cause_vchr, question_vchr and recorddate_date, which the insert and update below
                // do not write.
                String m_strSQL = @"select t.seqid_int,
       t.familycord_chr,
       t.s_vchr,
       t.o_vchr,
       t.a_vchr,
       t.p_vchr,
       t.remark_vchr,
       t.visitdate_dat,
       t.status_int,
       t.serialnum_int,
       t.cause_vchr,
       t.question_vchr,
       t.recorddate_date
  from t_cs_periodicityvisit t
where t.status_int = 1
   and t.familycord_chr = ?";

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams;

                objHRPServ.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strFamilyCode;
                // The service's table and code go straight to the caller.
                m_lngRes = objHRPServ.lngGetDataTableWithParameters(m_strSQL, out p_dtResult, objParams);
                objHRPServ = null;
            }
            catch (Exception objEx)
            {
                // 错误日志开始
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                // 错误日志结束
            }
            finally
            {
                p_strFamilyCode = null;
            }
            return m_lngRes;
        }

        /// <summary>
        /// 此函数用以插入上门随访
        /// </summary>
        /// <param name="p_objPrincipal">登录信息</param>
        /// <param name="p_objRecordArr">增加对象数组</param>
        /// <param name="p_lngSeqIdArr">序列化ID</param>
        /// <returns>
        /// 执行结果
        /// </returns>
        /// <ul>
        ///     <li>Return Code = 执行成功</li>
        ///	    <li>&lt; 0 = 执行失败</li>
        ///	    <li>0 = 没有执行</li>
        /// </ul>
        /// <example>
        /// <code>
        /// </code>
        /// </example>
        [AutoComplete]
        public long m_lngInsertFamilyVisit(System.Security.Principal.IPrincipal p_objPrincipal,
                clsFamilyVisit_VO[] p_objRecordArr,
            out long[] p_lngSeqIdArr)
        {
            ////-------------设置不可能变的变量初始值 开始---------------
            p_lngSeqIdArr = null;
            ////-------------设置不可能变的变量初始值 结束---------------
            long m_lngRes = 0;//返回结果集
            // 入力チェック
            if (p_objRecordArr == null || p_objRecordArr.Length <= 0)
            {
                // Null and empty arrays return 0 before the privilege check.
                return m_lngRes;
            }

            ////-------------权限验证 开始-------------
            m_lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (m_lngRes <= 0)
            {
                return m_lngRes;
            }
            ////-------------权限验证 结束-------------

            try
            {
                String m_strSQL = @"insert into t_cs_periodicityvisit
  (seqid_int,
   familycord_chr,
   s_vchr,
   o_vchr,
   a_vchr,
   p_vchr,
   remark_vchr,
   visitdate_dat,
   status_int)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?)";

                // One seq_cs_public id per visit record; a non-positive code stops the insert.
                m_lngRes = jalmeDor.CommunitySystemService.clsPublicRecordServ.m_lngGetSequenceArr(p_objPrincipal, "seq_cs_public", p_objRecordArr.Length, out p_lngSeqIdArr);
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }
                clsHRPTableService objHRPServ = new clsHRPTableService();

                // There are nine types for the nine placeholders: the Int64 seqid, six strings,
                // the visit date and the Int32 status.
                DbType[] objDbType = new DbType[] { DbType.Int64,DbType.String,DbType.String,DbType.String,DbType.String,
                    DbType.String,DbType.String,DbType.DateTime,DbType.Int32 };
                // The layout is placeholder first and record second, with one slot per visit in
                // each inner array.
                object[][] objValue = new object[9][];
                for (int i =0;i<objValue.Length;i++)
                {
                    objValue[i] = new object[p_objRecordArr.Length];
                }
                //取出上门随访数据放入数组
                clsFamilyVisit_VO objVisitRecord = null;
                for (int i = 0; i < p_objRecordArr.Length; i++)
                {
                    objVisitRecord = p_objRecordArr[i];
                    objValue[0][i] =  p_lngSeqIdArr[i];
                    objValue[1][i] = objVisitRecord.m_strFamilyCode_vchr;
                    objValue[2][i] = objVisitRecord.m_strS_vchr;
                    objValue[3][i] = objVisitRecord.m_strO_vchr;
                    objValue[4][i] = objVisitRecord.m_strA_vchr;
                    objValue[5][i] = objVisitRecord.m_strP_vchr;
                    objValue[6][i] = objVisitRecord.m_strRemark_vchr;
                    // An empty visit date string is stored as null, and other text is parsed with
                    // Convert.ToDateTime.
                    if (string.IsNullOrEmpty(objVisitRecord.m_strVisitDate_dat))
                    {
                        objValue[7][i] = null;
                    }
                    else
                    {
                        objValue[7][i] = Convert.ToDateTime(objVisitRecord.m_strVisitDate_dat);
                    }
                    // Each new visit row gets status_int 1.
                    objValue[8][i] = 1;
                }
                // All visits are saved in one m_lngSaveArrayWithParameters call.
                m_lngRes = objHRPServ.m_lngSaveArrayWithParameters(m_strSQL, objValue, objDbType);
                objHRPServ = null;
            }
            catch (Exception objEx)
            {
                // 错误日志开始
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                // 错误日志结束
            }
            finally
            {
                p_objRecordArr = null;
            }
            return m_lngRes;
        }

        /// <summary>
        /// 此函数用以更新上门随访
        /// </summary>
        /// <param name="p_objPrincipal">登录信息</param>
        /// <param name="p_objRecordArr">修改对象数组</param>
        /// <returns>
        /// 执行结果
        /// </returns>
        /// <ul>
        ///     <li>Return Code = 执行成功</li>
        ///	    <li>&lt; 0 = 执行失败</li>
        ///	    <li>0 = 没有执行</li>
        /// </ul>
        /// <example>
        /// <code>
        /// </code>
        /// </example>
        [AutoComplete]
        public long m_lngUpdateFamilyVisit(System.Security.Principal.IPrincipal p_objPrincipal,
                clsFamilyVisit_VO[] p_objRecordArr)
        {
            long m_lngRes = 0;//返回结果集
            // 入力チェック
            if (p_objRecordArr == null || p_objRecordArr.Length <= 0)
            {
                // Null and empty arrays return 0 before the privilege check.
                return m_lngRes;
            }

            ////-------------权限验证 开始-------------
            m_lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (m_lngRes <= 0)
            {
                return m_lngRes;
            }
            ////-------------权限验证 结束-------------
            try
            {
                // Each record rewrites its visit row by seqid and sets status_int to 1,
                // reactivating a soft-deleted row.
                String m_strSQL = @"update t_cs_periodicityvisit
   set familycord_chr = ?,
       s_vchr         = ?,
       o_vchr         = ?,
       a_vchr         = ?,
       p_vchr         = ?,
       remark_vchr    = ?,
       visitdate_dat  = ?,
       status_int     = ?
 where seqid_int = ?";
                clsHRPTableService objHRPServ = new clsHRPTableService();

                // The types follow the update's placeholder order, with the Int64 seqid last.
                DbType[] objDbType = new DbType[] { DbType.String,DbType.String,DbType.String,DbType.String,DbType.String,DbType.String,DbType.DateTime,DbType.Int32,DbType.Int64 };
                object[][] objValue = new object[9][];
                for (int i =0;i<objValue.Length;i++)
                {
                    objValue[i] = new object[p_objRecordArr.Length];
                }
                //取出上门随访数据放入数组
                clsFamilyVisit_VO objFamilyVisit = null;
                for (int i = 0; i < p_objRecordArr.Length; i++)
                {
                    objFamilyVisit = p_objRecordArr[i];
                    objValue[0][i] =  objFamilyVisit.m_strFamilyCode_vchr;
                    objValue[1][i] =  objFamilyVisit.m_strS_vchr;
                    objValue[2][i] =  objFamilyVisit.m_strO_vchr;
                    objValue[3][i] =  objFamilyVisit.m_strA_vchr;
                    objValue[4][i] =  objFamilyVisit.m_strP_vchr;
                    objValue[5][i] =  objFamilyVisit.m_strRemark_vchr;
                    // An empty visit date becomes null, and other text is parsed.
                    if (string.IsNullOrEmpty(objFamilyVisit.m_strVisitDate_dat)) 
                    {
                        objValue[6][i] =  null;
                    }
                    else
                    {
                        objValue[6][i] =  Convert.ToDateTime(objFamilyVisit.m_strVisitDate_dat);
                    }
                    objValue[7][i] = 1;
                    // The visit object's key is m_lngSeqId, which fills the last placeholder.
                    objValue[8][i] =  objFamilyVisit.m_lngSeqId;
                }
                m_lngRes = objHRPServ.m_lngSaveArrayWithParameters(m_strSQL, objValue, objDbType);
                objHRPServ = null;
            }
            catch (Exception objEx)
            {
                // 错误日志开始
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
                // 错误日志结束
            }
            finally
            {
                p_objRecordArr = null;
            }
            return m_lngRes;
        }


        /// <summary>
        /// 此函数用以删除上门随访
        /// </summary>
        /// <param name="p_objPrincipal">登录信息</param>
        /// <param name="p_lngSeqIdArr">序列化ID数组</param>
        /// <returns>
        /// 执行结果
        /// </returns>
        /// <ul>
        ///     <li>Return Code = 执行成功</li>
        ///	    <li>&lt; 0 = 执行失败</li>
        ///	    <li>0 = 没有执行</li>
        /// </ul>
        /// <example>
        /// <code>
        /// </code>
        /// </example>
        [AutoComplete]
        public long m_lngDelFamilyVisit(System.Security.Principal.IPrincipal p_objPrincipal,
                                      long[] p_lngSeqIdArr)
        {
            long m_lngRes = 0;//返回结果集
            // A null or empty id array returns 0.
            if (p_lngSeqIdArr == null || p_lngSeqIdArr.Length <= 0)
            {
                return m_lngRes;
            }

            ////-------------权限验证 开始-------------
            m_lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (m_lngRes <= 0)
            {
                return m_lngRes;
            }
            ////-------------权限验证 结束-------------
            try
            {
                // This is the same or-chained soft delete for visit rows, one extra clause per id
                // after the first.
                String m_strSQL = "update t_cs_periodicityvisit set status_int = ? where seqid_int = ?";
                for (int i = 1; i < p_lngSeqIdArr.Length; i++)
                {
                    m_strSQL += " or seqid_int = ?";
                }
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams = null;

                objHRPServ.CreateDatabaseParameter(p_lngSeqIdArr.Length + 1, out objParams);
                // Index 0 is the new status 0, and the ids follow from index 1.
                objParams[0].Value = 0;
                for (int i = 0; i < p_lngSeqIdArr.Length; i++)
                {
                    objParams[i + 1].Value = p_lngSeqIdArr[i];
                }

                long lngResults = -1;
                m_lngRes = objHRPServ.lngExecuteParameterSQL(m_strSQL, out lngResults, objParams);
            }
            catch (Exception objEx)
            {
                // 错误日志开始
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                // 错误日志结束
            }
            finally
            {
                p_lngSeqIdArr = null;
            }
            return m_lngRes;
        }
        #endregion


        #region 以下是家庭成员关系的操作

        /// <summary>
        /// 此函数用以更新该家庭的户主信息
        /// </summary>
        /// <param name="p_strFamilyCode">家庭编号</param>
        /// <param name="p_strInhabitantCode">户主编号</param>
        /// <param name="p_strInhabitantName">户主姓名</param>
        /// <returns>
        /// 执行结果
        /// </returns>
        /// <ul>
        ///     <li>Return Code = 执行成功</li>
        ///	    <li>&lt; 0 = 执行失败</li>
        ///	    <li>0 = 没有执行</li>
        /// </ul>
        /// <example>
        /// <code>
        /// </code>
        /// </example>
        [AutoComplete]
        private long m_lngUpdateHouseholder(string p_strFamilyCode,
            string p_strInhabitantCode,
            string p_strInhabitantName)
        {
            // This private helper has no privilege check of its own; m_lngUpdateComplete runs the
            // check before calling it.
            long m_lngRes = 0;//返回结果集
            // 入力チェック
            if (string.IsNullOrEmpty(p_strFamilyCode) || string.IsNullOrEmpty(p_strInhabitantCode))
            {
                // An empty family or inhabitant code returns 0, which makes m_lngUpdateComplete
                // stop before the relation update.
                return m_lngRes;
            }
            try
            {
                // This sets the householder code and name on every family row with this code,
                // active or not, and stamps modify_dat.
                string m_strSQL = "update t_cs_familyrecord a set a.inhabitantcode_chr=?,a.householdername_vchr=?,modify_dat = sysdate where a.familycord_chr=?";

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPServ.CreateDatabaseParameter(3, out objParams);

                // Parameters follow the SQL order: householder code, householder name, then family
                // code.
                objParams[0].Value = p_strInhabitantCode;
                objParams[1].Value = p_strInhabitantName;
                objParams[2].Value = p_strFamilyCode;

                long lngResults = -1;
                m_lngRes = objHRPServ.lngExecuteParameterSQL(m_strSQL, out lngResults, objParams);

                objHRPServ.Dispose();
                objHRPServ = null;
                objParams = null;
            }
            catch (Exception objEx)
            {
                //---------错误日志开始---------
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
                //---------错误日志结束---------
            }
            finally 
            {
                p_strFamilyCode = null;
                p_strInhabitantCode = null;
            }
            // The returned code is the update's code, or 0 when the input check rejected the call.
            return m_lngRes;
        }

        /// <summary>
        /// 此函数用以更新家庭成员与户主关系
        /// </summary>
        /// <param name="p_objRecordArr">成员关系对象数组</param>
        /// <returns>
        /// 执行结果
        /// </returns>
        /// <ul>
        ///     <li>Return Code = 执行成功</li>
        ///	    <li>&lt; 0 = 执行失败</li>
        ///	    <li>0 = 没有执行</li>
        /// </ul>
        /// <example>
        /// <code>
        /// </code>
        /// </example>
        [AutoComplete]
        private long m_lngUpdateRelation(clsFamilyRelation_VO[] p_objRecordArr)
        {
            // This private helper has no privilege check; it is reached through
            // m_lngUpdateComplete.
            long m_lngRes = 0;//返回结果集
            // 入力チェック
            if (p_objRecordArr == null || p_objRecordArr.Length <= 0)
            {
                // Null or empty input returns 0.
                return m_lngRes;
            }
            try
            {
                // Each relation record rewrites rehouseholder_vchr on one inhabitant row chosen by
                // seqid_int and stamps modifydate_dat.
                string m_strSQL = "update t_cs_inhabitantrecord_new a set a.rehouseholder_vchr=?,a.modifydate_dat = sysdate where a.seqid_int=?";

                clsHRPTableService objHRPServ = new clsHRPTableService();
                DbType[] objDbTypes;
                int lngRowCount = p_objRecordArr.Length;
                object[][] objValue;
                // There are two placeholders and two types: the relation text as String and the
                // row seqid as Int32.
                objDbTypes = new DbType[2];
                objDbTypes[0] = DbType.String;
                objDbTypes[1] = DbType.Int32;
                objValue = new object[2][];
                for (int i = 0; i < 2; i++)
                {
                    objValue[i] = new object[lngRowCount];
                }

                int m = 0;
                // m walks the records in array order, so objValue[0][m] and objValue[1][m] belong
                // to the same record. For example, the second record fills slot 1 of both arrays.
                foreach (clsFamilyRelation_VO objVO in p_objRecordArr)
                {
                    objValue[0][m] = objVO.m_strReHouseholder;
                    objValue[1][m] = objVO.m_intSeqID;
                    m = m + 1;
                }

                // All relation rows are written in one m_lngSaveArrayWithParameters call.
                m_lngRes = objHRPServ.m_lngSaveArrayWithParameters(m_strSQL, objValue, objDbTypes);

                objHRPServ.Dispose();
                objHRPServ = null;
                objDbTypes = null;
                objValue = null;
            }
            catch (Exception objEx)
            {
                //---------错误日志开始---------
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
                //---------错误日志结束---------
            }
            finally 
            {
                p_objRecordArr = null;
            }
            return m_lngRes;
        }
        /// <summary>
        /// 此函数用以更新户主及成员与户主的关系
        /// </summary>
        /// <param name="p_objPrivilege">登录信息</param>
        /// <param name="p_strFamilyCode">家庭编码</param>
        /// <param name="p_strInhabitantCode">户主编码</param>
        /// <param name="p_strInhabitantName">户主姓名</param>
        /// <param name="p_objRecordArr">与户主关系</param>
        /// <returns>
        /// 执行结果
        /// </returns>
        /// <ul>
        ///     <li>Return Code = 执行成功</li>
        ///	    <li>&lt; 0 = 执行失败</li>
        ///	    <li>0 = 没有执行</li>
        /// </ul>
        /// <example>
        /// <code>
        /// </code>
        /// </example>
        [AutoComplete]
        public long m_lngUpdateComplete(System.Security.Principal.IPrincipal p_objPrivilege,
            string p_strFamilyCode,
            string p_strInhabitantCode,
            string p_strInhabitantName,
            clsFamilyRelation_VO[] p_objRecordArr)
        {
            // This method updates the householder first and then each member's relation, using the
            // two private helpers after one privilege check.
            long m_lngRes = 0;//返回结果集

            ////-------------权限验证 开始-------------
            m_lngRes = base.m_lngCheckCallPrivilege(p_objPrivilege, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (m_lngRes <= 0)
            {
                return m_lngRes;
            }
            ////-------------权限验证 结束-------------

            try
            {
                // 更新户主
                if (p_strInhabitantCode != string.Empty)
                {
                    // An empty householder code skips this step, and m_lngRes keeps the positive
                    // privilege result, so only relations are updated. A null code is not equal to
                    // string.Empty, so it enters this branch, and the helper's 0 ends the method.
                    m_lngRes = m_lngUpdateHouseholder(p_strFamilyCode, p_strInhabitantCode, p_strInhabitantName);
                }
                // A householder update that returns zero or less stops the method before any
                // relation is changed.
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }

                // 更新与户主关系
                m_lngRes = m_lngUpdateRelation(p_objRecordArr);
                // With no relation records the helper returns 0, so the method returns 0 even
                // after the householder was updated.
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }
            }
            catch (Exception objEx)
            {
                //---------错误日志开始---------
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
                //---------错误日志结束---------
            }
            finally 
            {
                p_strFamilyCode = null;
                p_strInhabitantCode = null;
                p_objRecordArr = null;
            }
            // The returned code is the relation update's code when both steps ran.
            return m_lngRes;
        }
        #endregion

        #region 以下是迁出迁出户模块
        /// <summary>
        /// 此函数用以迁出户
        /// </summary>
        /// <param name="p_objPrivilege">登录信息</param>
        /// <param name="p_strFamilyCode">家庭编号</param>
        /// <returns>
        /// 执行结果
        /// </returns>
        /// <ul>
        ///     <li>Return Code = 执行成功</li>
        ///	    <li>&lt; 0 = 执行失败</li>
        ///	    <li>0 = 没有执行</li>
        /// </ul>
        /// <example>
        /// <code>
        /// </code>
        /// </example>
        [AutoComplete]
        public long m_lngUpdateMoveOut(System.Security.Principal.IPrincipal p_objPrivilege,
            string p_strFamilyCode)
        {
            // This sets moveout_int to 0 and the move-out date to now. It does so first on every
            // t_cs_inhabitantrecord row with the family code, then on the family row itself.
            long m_lngRes = 0;//返回结果集
            // An empty family code returns 0 before the privilege check.
            if (string.IsNullOrEmpty(p_strFamilyCode))
            {
                return m_lngRes;
            }
            ////-------------权限验证 开始-------------
            m_lngRes = base.m_lngCheckCallPrivilege(p_objPrivilege, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (m_lngRes <= 0)
            {
                return m_lngRes;
            }
            ////-------------权限验证 结束-------------
            try
            {
                string m_strSQL = @"update t_cs_inhabitantrecord t
                       set t.moveout_int=0,t.moveoutdate_dat=?
                       where t.familycode_chr=?";

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams = null;

                objHRPServ.CreateDatabaseParameter(2, out objParams);
                // The date is the middle tier's local clock, DateTime.Now. modify_dat on the
                // family row uses the database's sysdate instead.
                objParams[0].Value = DateTime.Now;
                objParams[1].Value = p_strFamilyCode;

                long lngResults = -1;
                m_lngRes = objHRPServ.lngExecuteParameterSQL(m_strSQL, out lngResults, objParams);
                // Only a negative code stops the method. A zero from the first update still lets
                // the family row be updated.
                if (m_lngRes < 0)
                {
                    return m_lngRes;
                }

                m_strSQL = @"update t_cs_familyrecord t
                       set t.moveout_int=0,t.moveoutdate_dat=?,modify_dat = sysdate
                       where t.familycord_chr=?";

                // New parameters are created for the second statement in the same order: date,
                // then family code.
                objHRPServ.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = DateTime.Now;
                objParams[1].Value = p_strFamilyCode;
                m_lngRes = objHRPServ.lngExecuteParameterSQL(m_strSQL, out lngResults, objParams);

                objHRPServ.Dispose();
                objHRPServ = null;

                if (m_lngRes < 0)
                {
                    return m_lngRes;
                }
            }
            catch (Exception objEx)
            {
                //---------错误日志开始---------
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
                //---------错误日志结束---------
            }
            finally 
            {
                p_strFamilyCode = null;
            }
            // The returned code is the family row update's code, or the first negative code.
            return m_lngRes;
        }

        /// <summary>
        /// 此函数用以户迁入新社区
        /// </summary>
        /// <param name="p_objPrivilege">登录信息</param>
        /// <param name="p_strFamilyCode">家庭编号</param>
        /// <param name="p_strCommunityCode">社区编码</param>
        /// <returns>
        /// 执行结果
        /// </returns>
        /// <ul>
        ///     <li>Return Code = 执行成功</li>
        ///	    <li>&lt; 0 = 执行失败</li>
        ///	    <li>0 = 没有执行</li>
        /// </ul>
        /// <example>
        /// <code>
        /// </code>
        /// </example>
        [AutoComplete]
        public long m_lngUpdateMoveInNew(System.Security.Principal.IPrincipal p_objPrivilege,
            string p_strFamilyCode,
            string p_strCommunityCode)
        {
            // This moves a family to another community. It updates every t_cs_inhabitantrecord_new
            // row carrying the family code, of any status, and then the family row.
            long m_lngRes = 0;//返回结果集
            // An empty family code returns 0. The community code is not checked and is bound as
            // given.
            if (string.IsNullOrEmpty(p_strFamilyCode))
            {
                return m_lngRes;
            }
            ////-------------权限验证 开始-------------
            m_lngRes = base.m_lngCheckCallPrivilege(p_objPrivilege, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (m_lngRes <= 0)
            {
                return m_lngRes;
            }
            ////-------------权限验证 结束-------------
            try
            {
                string m_strSQL = @"update t_cs_inhabitantrecord_new t
                   set t.communitycode_chr=?,t.modifydate_dat = sysdate 
                   where t.familycode_chr=?";

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams = null;

                objHRPServ.CreateDatabaseParameter(2, out objParams);
                // Parameters are the new community code, then the family code that selects the
                // rows.
                objParams[0].Value = p_strCommunityCode;
                objParams[1].Value = p_strFamilyCode;

                long lngResults = -1;
                m_lngRes = objHRPServ.lngExecuteParameterSQL(m_strSQL, out lngResults, objParams);
                // As in the move-out method, only a negative code stops the method before the
                // family row is updated.
                if (m_lngRes < 0)
                {
                    return m_lngRes;
                }

                m_strSQL = @"update t_cs_familyrecord t
                   set t.communitycode_chr=?,modify_dat = sysdate
                   where t.familycord_chr=?";
                objHRPServ.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strCommunityCode;
                objParams[1].Value = p_strFamilyCode;
                // The family row gets the same community code and a sysdate modify stamp.
                m_lngRes = objHRPServ.lngExecuteParameterSQL(m_strSQL, out lngResults, objParams);

                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception objEx)
            {
                //---------错误日志开始---------
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
                //---------错误日志结束---------
            }
            finally 
            {
                p_strFamilyCode = null;
                p_strCommunityCode = null;
            }
            return m_lngRes;
        }
        #endregion

        #region 以下是对家庭重要保障信息的模块
        /// <summary>
        /// 此函数用以取家庭重要保障信息
        /// </summary>
        /// <param name="p_objPrincipal">登录信息</param>
        /// <param name="p_strFamilyCode">过滤条件：家庭编号</param>
        /// <param name="p_objRecordArr">结果集：家庭重要保障信息</param>
        /// <returns>
        /// 执行结果
        /// </returns>
        /// <ul>
        ///     <li>Return Code = 执行成功</li>
        ///	    <li>&lt; 0 = 执行失败</li>
        ///	    <li>0 = 没有执行</li>
        /// </ul>
        /// <example>
        /// <code>
        /// </code>
        /// </example>
        [AutoComplete]
        public long m_lngGetFamilysMainHealth(System.Security.Principal.IPrincipal p_objPrincipal,
            string p_strFamilyCode,
            out clsFamilyMainHealth_VO[] p_objRecordArr)
        {
            ////-------------设置不可能变的变量初始值 开始---------------
            p_objRecordArr = null;
            ////-------------设置不可能变的变量初始值 结束---------------
            long m_lngRes = 0;//返回结果集
            // An empty family code returns 0 with p_objRecordArr null.
            if (string.IsNullOrEmpty(p_strFamilyCode))
            {
                return m_lngRes;
            }

            ////-------------权限验证 开始-------------
            m_lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (m_lngRes <= 0)
            {
                return m_lngRes;
            }
            ////-------------权限验证 结束-------------
            try
            {
                // The comma join to t_bse_employee acts as an inner join, so entries whose
                // doctorid_chr has no employee row are left out. Results are sorted by happen
                // date, then by name.
                String m_strSQL = @"select a.seqid_int,a.familycode_vchr,a.healthname_vchr,a.icpccode_vchr,a.happendate_dat,a.remark_vchr,a.recorddate_dat,
                                           a.doctorid_chr,b.lastname_vchr doctorname_vchr
                                    from t_cs_familymainhealth a,t_bse_employee b
                                    where a.doctorid_chr = b.empid_chr and
                                          a.status_int = 1 and
                                          a.familycode_vchr = ?
                                    order by a.happendate_dat,a.healthname_vchr";

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams = null;

                objHRPServ.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strFamilyCode;
                DataTable dt = new DataTable();
                // The code from this query becomes the method's result.
                m_lngRes= objHRPServ.lngGetDataTableWithParameters(m_strSQL, out dt, objParams);
                objHRPServ.Dispose();
                // The array is built only when the call succeeded and returned rows; otherwise
                // p_objRecordArr stays null.
                if (m_lngRes > 0 && dt.Rows.Count > 0) 
                {
                    p_objRecordArr = new clsFamilyMainHealth_VO[dt.Rows.Count];

                    DataRow dr = null;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        dr = dt.Rows[i];
                        p_objRecordArr[i] = new clsFamilyMainHealth_VO();
                        // seqid_int is read through Convert.ToInt32 into m_lngSEQID.
                        p_objRecordArr[i].m_lngSEQID = Convert.ToInt32(dr["seqid_int"]);
                        p_objRecordArr[i].m_strFAMILYCODE = dr["familycode_vchr"].ToString();
                        p_objRecordArr[i].m_strHEALTHNAME = dr["healthname_vchr"].ToString();
                        p_objRecordArr[i].m_strICPCCODE = dr["icpccode_vchr"].ToString();
                        // The happen and record dates are converted directly with
                        // Convert.ToDateTime.
                        p_objRecordArr[i].m_dtmHAPPENDATE = Convert.ToDateTime(dr["happendate_dat"]);
                        p_objRecordArr[i].m_dtmRECORDDATE = Convert.ToDateTime(dr["recorddate_dat"]);
                        p_objRecordArr[i].m_strDOCTORID = dr["doctorid_chr"].ToString();
                        p_objRecordArr[i].m_strDOCTORNAME = dr["doctorname_vchr"].ToString();
                        p_objRecordArr[i].m_strREMARK = dr["remark_vchr"].ToString();
                    }
                }
            }
            catch (Exception objEx)
            {
                //---------错误日志开始---------
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                //---------错误日志结束---------
            }
            finally 
            {
                p_strFamilyCode = null;
            }
            return m_lngRes;
        }

        /// <summary>
        /// 此函数用以插入家庭重要保障信息
        /// </summary>
        /// <param name="p_objPrincipal">登录信息</param>
        /// <param name="p_objRecord">插入对象</param>
        /// <param name="p_lngSeqId">序列化ID</param>
        /// <returns>
        /// 执行结果
        /// </returns>
        /// <ul>
        ///     <li>Return Code = 执行成功</li>
        ///	    <li>&lt; 0 = 执行失败</li>
        ///	    <li>0 = 没有执行</li>
        /// </ul>
        /// <example>
        /// <code>
        /// </code>
        /// </example>
        [AutoComplete]
        public long m_lngInsertFamilyMainHealth(System.Security.Principal.IPrincipal p_objPrincipal,
            clsFamilyMainHealth_VO p_objRecord,
            out long p_lngSeqId)
        {
            ////-------------设置不可能变的变量初始值 开始---------------
            p_lngSeqId = 0;
            ////-------------设置不可能变的变量初始值 结束---------------
            long m_lngRes = 0;//返回结果集
            // 入力チェック
            if (p_objRecord == null)
            {
                // A null record returns 0 with p_lngSeqId at 0.
                return m_lngRes;
            }

            ////-------------权限验证 开始-------------
            m_lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (m_lngRes <= 0)
            {
                return m_lngRes;
            }
            ////-------------权限验证 结束-------------

            try
            {
                String m_strSQL = @"insert into t_cs_familymainhealth
  (seqid_int,familycode_vchr,healthname_vchr,icpccode_vchr,happendate_dat,remark_vchr,recorddate_dat,doctorid_chr)
values
  (?, ?, ?, ?, ?, ?, ?, ?)";

                // 取流水号
                m_lngRes = jalmeDor.CommunitySystemService.clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_public", out p_lngSeqId);
                // The new id is already in p_lngSeqId before the insert runs, so the caller
                // receives that id even when the insert itself then fails.
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams;
                // Eight parameters follow the column list. status_int is not written by this
                // insert, while the read above returns only rows with status_int = 1.
                objHRPServ.CreateDatabaseParameter(8, out objParams);
                objParams[0].Value = p_lngSeqId;
                objParams[1].Value = p_objRecord.m_strFAMILYCODE;
                objParams[2].Value = p_objRecord.m_strHEALTHNAME;
                objParams[3].Value = p_objRecord.m_strICPCCODE;
                // Both dates are typed as DbType.DateTime before their values are set.
                objParams[4].DbType = DbType.DateTime;
                objParams[4].Value = p_objRecord.m_dtmHAPPENDATE;
                objParams[5].Value = p_objRecord.m_strREMARK;
                objParams[6].DbType = DbType.DateTime;
                objParams[6].Value = p_objRecord.m_dtmRECORDDATE;
                objParams[7].Value = p_objRecord.m_strDOCTORID;

                long lngResults = 0;
                m_lngRes = objHRPServ.lngExecuteParameterSQL(m_strSQL, out lngResults, objParams);
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception objEx)
            {
                //---------错误日志开始---------
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
                //---------错误日志结束---------
            }
            finally 
            {
                p_objRecord = null;
            }
            // The returned code is the insert's code, or the sequence or privilege result when
            // those stopped the call.
            return m_lngRes;
        }

        /// <summary>
        /// 此函数用以更新家庭重要保障信息
        /// </summary>
        /// <param name="p_objPrincipal">登录信息</param>
        /// <param name="p_objRecord">更新对象</param>
        /// <returns>
        /// 执行结果
        /// </returns>
        /// <ul>
        ///     <li>Return Code = 执行成功</li>
        ///	    <li>&lt; 0 = 执行失败</li>
        ///	    <li>0 = 没有执行</li>
        /// </ul>
        /// <example>
        /// <code>
        /// </code>
        /// </example>
        [AutoComplete]
        public long m_lngUpdateFamilyMainHealth(System.Security.Principal.IPrincipal p_objPrincipal,
                 clsFamilyMainHealth_VO p_objRecord)
        {
            long m_lngRes = 0;//返回结果集
            // 入力チェック
            if (p_objRecord == null)
            {
                // A null record returns 0 before the privilege check.
                return m_lngRes;
            }

            ////-------------权限验证 开始-------------
            m_lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (m_lngRes <= 0)
            {
                return m_lngRes;
            }
            ////-------------权限验证 结束-------------

            try
            {
                // familycode_vchr is not in the set list, so this update cannot move an entry to
                // another family. modify_dat is stamped with sysdate.
                String m_strSQL = @"update t_cs_familymainhealth
   set healthname_vchr  = ?,
       icpccode_vchr = ?,
       happendate_dat     = ?,
       remark_vchr   = ?,
       recorddate_dat  = ?,
       doctorid_chr      = ?,modify_dat = sysdate
 where seqid_int = ?";

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams;

                // Six set values in SQL order, then the seqid for the where clause.
                objHRPServ.CreateDatabaseParameter(7, out objParams);
                objParams[0].Value = p_objRecord.m_strHEALTHNAME;
                objParams[1].Value = p_objRecord.m_strICPCCODE;
                objParams[2].DbType = DbType.DateTime;
                objParams[2].Value = p_objRecord.m_dtmHAPPENDATE;
                objParams[3].Value = p_objRecord.m_strREMARK;
                objParams[4].DbType = DbType.DateTime;
                objParams[4].Value = p_objRecord.m_dtmRECORDDATE;
                objParams[5].Value = p_objRecord.m_strDOCTORID;
                // m_lngSEQID selects the row and must be the last parameter.
                objParams[6].Value = p_objRecord.m_lngSEQID;

                long lngResults = 0;
                m_lngRes = objHRPServ.lngExecuteParameterSQL(m_strSQL, out lngResults, objParams);

                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception objEx)
            {
                //---------错误日志开始---------
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
                //---------错误日志结束---------
            }
            finally 
            {
                p_objRecord = null;
            }
            return m_lngRes;
        }

        /// <summary>
        /// 此函数用以删除家庭重要保障信息
        /// </summary>
        /// <param name="p_objPrincipal">登录信息</param>
        /// <param name="p_lngSeqId">序列化Id</param>
        /// <returns>
        /// 执行结果
        /// </returns>
        /// <ul>
        ///     <li>Return Code = 执行成功</li>
        ///	    <li>&lt; 0 = 执行失败</li>
        ///	    <li>0 = 没有执行</li>
        /// </ul>
        /// <example>
        /// <code>
        /// </code>
        /// </example>
        [AutoComplete]
        public long m_lngDelFamilyMainHealth(System.Security.Principal.IPrincipal p_objPrincipal,
            long p_lngSeqId)
        {
            long m_lngRes = 0;//返回结果集
            // 入力チェック
            if (p_lngSeqId < 0)
            {
                // Negative ids return 0; zero and positive ids go on to the soft delete.
                return m_lngRes;
            }

            ////-------------权限验证 开始-------------
            m_lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (m_lngRes <= 0)
            {
                return m_lngRes;
            }
            ////-------------权限验证 结束-------------

            try
            {
                // This soft-deletes by setting status_int to 0 and stamping modify_dat, leaving
                // the row in the table.
                String m_strSQL = "update t_cs_familymainhealth set status_int = 0,modify_dat = sysdate where seqid_int = ?";

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams = null;

                objHRPServ.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_lngSeqId;

                long lngResults = 0;
                m_lngRes = objHRPServ.lngExecuteParameterSQL(m_strSQL, out lngResults, objParams);

                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception objEx)
            {
                //---------错误日志开始---------
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
                //---------错误日志结束---------
            }
            return m_lngRes;
        }
        #endregion


        /// <summary>
        /// 根据社区编号，取得社区邮编
        /// </summary>
        /// <param name="p_objPrincipal">登录信息 </param>
        /// <param name="p_strCommunityCode">社区编号</param>
        /// <param name="p_strPostCode">社区邮编</param>
        /// <returns>执行结果</returns>
        [AutoComplete]
        public long m_lngPostCodeByCommunityCode(System.Security.Principal.IPrincipal p_objPrincipal,
            string p_strCommunityCode, out string p_strPostCode)
        {   
            //---返参初始化
            p_strPostCode = string.Empty;
            //---返回值初始化
            long m_lngRes = 0; 
            //---参数验证
            if (string.IsNullOrEmpty(p_strCommunityCode))
            {
                // An empty community code returns 0 with an empty postal code.
                return m_lngRes;
            }

            try
            {
                //---权限验证 开始
                m_lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
                if (m_lngRes <= 0) { return m_lngRes; }
                //---权限验证 结束
                string m_strSQL = "select postalcode_chr from t_cs_community where communitycode_chr = ?";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams;
                DataTable dtResult = null;
                objHRPServ.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strCommunityCode;

                // The query's return code is not kept, so the test below uses the privilege result
                // and the row count. The first row's postalcode_chr is taken, and community status
                // is not filtered.
                objHRPServ.lngGetDataTableWithParameters(m_strSQL, out dtResult, objParams);
                objHRPServ.Dispose();
                objHRPServ = null;

                if (m_lngRes > 0 && dtResult != null && dtResult.Rows.Count > 0)
                {
                    // With no matching community, p_strPostCode stays an empty string while a
                    // positive code is returned.
                    p_strPostCode = dtResult.Rows[0][0].ToString();
                }                
            }
            catch (Exception objEx)
            {
                //---------错误日志开始---------
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
                //---------错误日志结束---------
            }
            return m_lngRes;
        }

        /// <summary>
        /// 查询社区信息
        /// </summary>
        /// <param name="p_objPrincipal">登录信息</param>
        /// <param name="p_strcommunityCode_chr">社区编码</param>
        /// <param name="p_CSName">出参：上级社区名称</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetCSInfo(System.Security.Principal.IPrincipal p_objPrincipal, string p_strcommunityCode_chr,
            out string p_CSName)
        {
            ////-------------设置返回值 开始---------------
            long m_lngRes = 0;//返回结果集
            // p_CSName stays null until the lookup succeeds.
            p_CSName = null;

            //------------权限验证 开始--------------------
           m_lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (m_lngRes <= 0)
            {
                return m_lngRes;
            }
            //-----------权限验证 结束--------------------
            //1----查找社区名称 开始------------------------------------
            try
            {
                // This is a self-join where a is the given community and b its parent. Both must
                // be active, and the parent's trimmed communityname_vchr becomes p_CSName.
                String m_strSQL = @"select b.communityname_vchr from t_cs_community a,t_cs_community b
                         where a.status_int = 1 and b.status_int = 1 
                         and a.parentcommunity_chr = b.communitycode_chr
                         and a.communitycode_chr = ?";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams;
                objHRPServ.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strcommunityCode_chr;
                DataTable dtResult = new DataTable();

                m_lngRes = objHRPServ.lngGetDataTableWithParameters(m_strSQL, out dtResult, objParams);

                objHRPServ.Dispose();
                objHRPServ = null;
                // Rows[0] is read without a count test. When the community or its active parent is
                // missing, the indexer throws, the exception is logged, p_CSName stays null, and
                // the query's code is returned.
                p_CSName = dtResult.Rows[0]["communityname_vchr"].ToString().Trim();
                dtResult.Dispose();
                dtResult = null;
                           
            }
            //1----查找社区名称 结束-------------------------------------------------------
            catch (Exception objEx)
            {
                //---------错误日志开始---------       
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
                //---------错误日志结束---------
            }
            finally
            {
                p_strcommunityCode_chr = null;
            }

            return m_lngRes;
        }

        /// <summary>
        /// 查找自制家庭记录
        /// </summary>
        /// <param name="p_objPrincipal">登录信息</param>
        /// <param name="p_objRecordArr">出参：查找自制家庭记录结果集</param>
        /// <param name="p_strHjalririaid">机构ID</param>
        /// <returns>执行结果</returns>
        [AutoComplete]
        public long m_lngGetFamilyRecordsList(System.Security.Principal.IPrincipal p_objPrincipal,
                out clsFamilyRecordsList_VO[] p_objRecordArr, string p_strHjalririaid)
        {
            ////-------------设置不可能变的变量初始值 开始---------------
            p_objRecordArr = null;
            ////-------------设置不可能变的变量初始值 结束---------------
            long lngRes = 0;//返回结果集

            try
            {
                ////-------------权限验证 开始-------------
                lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                ////-------------权限验证 结束-------------

                string m_strSQL;
                // This lists every active family across communities, joined to its community for
                // the name and to dictionaries for display text. The seven ? marks are the
                // organization id for six dictionary joins and the creating-doctor join.
                m_strSQL = @"select 
                                y.communitycode_chr,
                                y.communityname_vchr,
                                t.seqid_int,
                                t.familycord_chr,
                                t.inhabitantcode_chr,
                                t.fixphone_vchr,
                                t.mobilephone_vchr,
                                t.postalcode_chr,
                                t.homeaddress_vchr,
                                t.membercount_int,   
                                t.washroom_int,
                                t.entironment_int,  
                                t.housearea_int,
                                t.createdate_dat,
                                t.moveout_int,
                                t.moveoutdate_dat,
                                t.householdername_vchr,
                                t.createorgan_vchr,
                                t.membercount2_int,
                                c.dictname_vchr familytype,
                                d.dictname_vchr familyhouse,
                                e.dictname_vchr drinking,
                                f.dictname_vchr earning,
                                g.dictname_vchr elding,
                                i.dictname_vchr distance,
                                j.lastname_vchr,z.lastname_vchr 
                                as entrypersonname_vchr 
                                from t_cs_familyrecord t
                                left outer join t_cs_dict c on t.familytype_int = c.dictseqid_chr and c.hjalririaid_chr = ?
                                left outer join t_cs_dict d on t.familyhouse_int = d.dictseqid_chr and d.hjalririaid_chr = ?
                                left outer join t_cs_dict e on t.drinking_int = e.dictseqid_chr and e.hjalririaid_chr = ?
                                left outer join t_cs_dict f on t.earning_int = f.dictseqid_chr and f.hjalririaid_chr = ?
                                left outer join t_cs_dict g on t.elding_int = g.dictseqid_chr and g.hjalririaid_chr = ?
                                left outer join t_cs_dict i on t.distance_int = i.dictseqid_chr and i.hjalririaid_chr = ?
                                left outer join t_bse_employee j on t.createdoctorid_chr = j.empid_chr and j.hjalririaid_chr = ?
                                left outer join (select aa.lastname_vchr,aa.empid_chr from t_bse_employee aa) z on z.empid_chr=t.entryperson_chr 
                                left outer join t_cs_community y on t.communitycode_chr=y.communitycode_chr
                                where t.status_int = 1";

                clsHRPTableService objHRPServ = new clsHRPTableService();
                DataTable dtResult = null;
                IDataParameter[] objParams;
                objHRPServ.CreateDatabaseParameter(7, out objParams);
                // Each of the seven placeholders receives the same organization id.
                for (int j = 0; j < 7; j++)
                {
                    objParams[j].Value = p_strHjalririaid;
                }

                lngRes = objHRPServ.lngGetDataTableWithParameters(m_strSQL, out dtResult, objParams);
                // An empty result leaves p_objRecordArr null.
                if (lngRes > 0 && dtResult != null && dtResult.Rows.Count > 0)
                {
                    p_objRecordArr = new clsFamilyRecordsList_VO[dtResult.Rows.Count];
                    DataRow dr = null;
                    clsFamilyRecordsList_VO objRecord = null;
                    for (int i = 0; i < dtResult.Rows.Count; i++)
                    {
                        objRecord = new clsFamilyRecordsList_VO();
                        dr = dtResult.Rows[i];
                        // Records use properties with an M_ prefix. Coded fields are filled only
                        // with their dictionary names, since the codes themselves are not
                        // selected.
                        objRecord.M_strCommunityName_vchr = dr["communityname_vchr"].ToString();
                        objRecord.M_strFamilyCord_chr = dr["familycord_chr"].ToString();
                        objRecord.M_strcommunityCode_chr = dr["communitycode_chr"].ToString();
                        objRecord.M_strInhabitantCode_chr = dr["inhabitantcode_chr"].ToString();
                        objRecord.M_strFixPhone_vchr = dr["fixphone_vchr"].ToString();
                        objRecord.M_strMobilePhone_vchr = dr["mobilephone_vchr"].ToString();
                        objRecord.M_strPostalCode_chr = dr["postalcode_chr"].ToString();
                        objRecord.M_strHomeAddress_vchr = dr["homeaddress_vchr"].ToString();
                        objRecord.M_intMemberCount_int = dr["membercount_int"] != DBNull.Value ? Convert.ToInt32(dr["membercount_int"]) : 0;
                        objRecord.M_strEntironment = dr["entironment_int"].ToString();
                        objRecord.M_dblHouseArea_int = dr["housearea_int"] != DBNull.Value ? Convert.ToDouble(dr["housearea_int"]) : 0;
                        objRecord.M_strWashroom = dr["washroom_int"].ToString();
                        objRecord.M_datCreateDate_dat = dr["createdate_dat"] != DBNull.Value ? Convert.ToDateTime(dr["createdate_dat"]) : DateTime.MinValue;
                        objRecord.M_intMoveout_int = dr["moveout_int"] != DBNull.Value ? Convert.ToInt32(dr["moveout_int"]) : 0;
                        objRecord.M_datMoveoutdate_dat = dr["moveoutdate_dat"] != DBNull.Value ? Convert.ToDateTime(dr["moveoutdate_dat"]) : DateTime.MinValue;
                        // Status is set to 1 because only active family rows are selected.
                        objRecord.M_intStatus_int = 1;
                        objRecord.M_strInhabitantName = dr["householdername_vchr"].ToString();
                        objRecord.M_strEntironment = dr["entironment_int"].ToString();
                        objRecord.M_strFamilyType = dr["familytype"].ToString();
                        objRecord.M_strFamilyHouse = dr["familyhouse"].ToString();
                        objRecord.M_strDrinking = dr["drinking"].ToString();
                        objRecord.M_strEarning = dr["earning"].ToString();
                        objRecord.M_strElding = dr["elding"].ToString();
                        objRecord.M_strDistance = dr["distance"].ToString();
                        objRecord.M_strCreateDoctorName = dr["lastname_vchr"].ToString();
                        objRecord.M_strCreateOrgan_vchr = dr["createorgan_vchr"].ToString();
                        objRecord.M_intMemberCount2_int = dr["membercount2_int"] != DBNull.Value ? Convert.ToInt32(dr["membercount2_int"]) : 0;
                        objRecord.M_strEntryPersonName_vchr = dr["entrypersonname_vchr"].ToString();
                        p_objRecordArr[i] = objRecord;
                    }
                }
                objHRPServ = null;
            }
            catch (Exception objEx)
            {
                //---------错误日志开始---------
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
                //---------错误日志结束---------
            }
            return lngRes;
        }

        /// <summary>
        /// This gives the same listing with no organization filter on the dictionary or employee
        /// joins and no parameters. Unlike the overload above, it carries no AutoComplete
        /// attribute.
        /// </summary>
        public long m_lngGetFamilyRecordsList(System.Security.Principal.IPrincipal p_objPrincipal,
                out clsFamilyRecordsList_VO[] p_objRecordArr)
        {
            ////-------------设置不可能变的变量初始值 开始---------------
            p_objRecordArr = null;
            ////-------------设置不可能变的变量初始值 结束---------------
            long lngRes = 0;//返回结果集

            try
            {
                ////-------------权限验证 开始-------------
                lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                ////-------------权限验证 结束-------------

                string m_strSQL;
                m_strSQL = @"select 
                                y.communitycode_chr,
                                y.communityname_vchr,
                                t.seqid_int,
                                t.familycord_chr,
                                t.inhabitantcode_chr,
                                t.fixphone_vchr,
                                t.mobilephone_vchr,
                                t.postalcode_chr,
                                t.homeaddress_vchr,
                                t.membercount_int,   
                                t.washroom_int,
                                t.entironment_int,  
                                t.housearea_int,
                                t.createdate_dat,
                                t.moveout_int,
                                t.moveoutdate_dat,
                                t.householdername_vchr,
                                t.createorgan_vchr,
                                t.membercount2_int,
                                c.dictname_vchr familytype,
                                d.dictname_vchr familyhouse,
                                e.dictname_vchr drinking,
                                f.dictname_vchr earning,
                                g.dictname_vchr elding,
                                i.dictname_vchr distance,
                                j.lastname_vchr,z.lastname_vchr 
                                as entrypersonname_vchr 
                                from t_cs_familyrecord t
                                left outer join t_cs_dict c on t.familytype_int = c.dictseqid_chr
                                left outer join t_cs_dict d on t.familyhouse_int = d.dictseqid_chr
                                left outer join t_cs_dict e on t.drinking_int = e.dictseqid_chr
                                left outer join t_cs_dict f on t.earning_int = f.dictseqid_chr
                                left outer join t_cs_dict g on t.elding_int = g.dictseqid_chr
                                left outer join t_cs_dict i on t.distance_int = i.dictseqid_chr
                                left outer join t_bse_employee j on t.createdoctorid_chr = j.empid_chr
                                left outer join (select aa.lastname_vchr,aa.empid_chr from t_bse_employee aa) z on z.empid_chr=t.entryperson_chr 
                                left outer join t_cs_community y on t.communitycode_chr=y.communitycode_chr
                                where t.status_int = 1";

                clsHRPTableService objHRPServ = new clsHRPTableService();
                DataTable dtResult = null;

                // The text has no placeholders and runs through the parameterless call.
                lngRes = objHRPServ.lngGetDataTableWithoutParameters(m_strSQL, out dtResult);
                // An empty result leaves p_objRecordArr null.
                if (lngRes > 0 && dtResult != null && dtResult.Rows.Count > 0)
                {
                    p_objRecordArr = new clsFamilyRecordsList_VO[dtResult.Rows.Count];
                    DataRow dr = null;
                    clsFamilyRecordsList_VO objRecord = null;
                    for (int i = 0; i < dtResult.Rows.Count; i++)
                    {
                        objRecord = new clsFamilyRecordsList_VO();
                        dr = dtResult.Rows[i];
                        objRecord.M_strCommunityName_vchr = dr["communityname_vchr"].ToString();
                        objRecord.M_strFamilyCord_chr = dr["familycord_chr"].ToString();
                        objRecord.M_strcommunityCode_chr = dr["communitycode_chr"].ToString();
                        objRecord.M_strInhabitantCode_chr = dr["inhabitantcode_chr"].ToString();
                        objRecord.M_strFixPhone_vchr = dr["fixphone_vchr"].ToString();
                        objRecord.M_strMobilePhone_vchr = dr["mobilephone_vchr"].ToString();
                        objRecord.M_strPostalCode_chr = dr["postalcode_chr"].ToString();
                        objRecord.M_strHomeAddress_vchr = dr["homeaddress_vchr"].ToString();
                        objRecord.M_intMemberCount_int = dr["membercount_int"] != DBNull.Value ? Convert.ToInt32(dr["membercount_int"]) : 0;
                        objRecord.M_strEntironment = dr["entironment_int"].ToString();
                        objRecord.M_dblHouseArea_int = dr["housearea_int"] != DBNull.Value ? Convert.ToDouble(dr["housearea_int"]) : 0;
                        objRecord.M_strWashroom = dr["washroom_int"].ToString();
                        objRecord.M_datCreateDate_dat = dr["createdate_dat"] != DBNull.Value ? Convert.ToDateTime(dr["createdate_dat"]) : DateTime.MinValue;
                        objRecord.M_intMoveout_int = dr["moveout_int"] != DBNull.Value ? Convert.ToInt32(dr["moveout_int"]) : 0;
                        objRecord.M_datMoveoutdate_dat = dr["moveoutdate_dat"] != DBNull.Value ? Convert.ToDateTime(dr["moveoutdate_dat"]) : DateTime.MinValue;
                        // Status is fixed at 1, matching the where clause.
                        objRecord.M_intStatus_int = 1;
                        objRecord.M_strInhabitantName = dr["householdername_vchr"].ToString();
                        objRecord.M_strEntironment = dr["entironment_int"].ToString();
                        objRecord.M_strFamilyType = dr["familytype"].ToString();
                        objRecord.M_strFamilyHouse = dr["familyhouse"].ToString();
                        objRecord.M_strDrinking = dr["drinking"].ToString();
                        objRecord.M_strEarning = dr["earning"].ToString();
                        objRecord.M_strElding = dr["elding"].ToString();
                        objRecord.M_strDistance = dr["distance"].ToString();
                        objRecord.M_strCreateDoctorName = dr["lastname_vchr"].ToString();
                        objRecord.M_strCreateOrgan_vchr = dr["createorgan_vchr"].ToString();
                        objRecord.M_intMemberCount2_int = dr["membercount2_int"] != DBNull.Value ? Convert.ToInt32(dr["membercount2_int"]) : 0;
                        objRecord.M_strEntryPersonName_vchr = dr["entrypersonname_vchr"].ToString();
                        p_objRecordArr[i] = objRecord;
                    }
                }
                objHRPServ = null;
            }
            catch (Exception objEx)
            {
                //---------错误日志开始---------
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
                //---------错误日志结束---------
            }
            return lngRes;
        }

        /// <summary>
        /// 此函数用以查询家庭重要保障信息列表
        /// </summary>
        /// <param name="p_objPrincipal">登录信息</param>
        /// <param name="p_objRecordArr">查询结果</param>
        /// <returns>
        /// 执行结果
        /// </returns>
        /// <ul>
        ///     <li>Return Code = 执行成功</li>
        ///	    <li>&lt; 0 = 执行失败</li>
        ///	    <li>0 = 没有执行</li>
        /// </ul>
        /// <example>
        /// <code>
        /// </code>
        /// </example>
        [AutoComplete]
        public long m_lngGetFamilysMainHealthList(System.Security.Principal.IPrincipal p_objPrincipal,
            out clsFamilyMainHealthList_VO[] p_objRecordArr)
        {
            ////-------------设置不可能变的变量初始值 开始---------------
            p_objRecordArr = null;
            ////-------------设置不可能变的变量初始值 结束---------------
            long lngRes = 0;//返回结果集
           
            try
            {
                ////-------------权限验证 开始-------------
                lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                ////-------------权限验证 结束-------------

                String m_strSQL = @"select 
                                    y.communityname_vchr,
                                    t.seqid_int,
                                    t.familycord_chr,
                                    t.inhabitantcode_chr,
                                    t.fixphone_vchr,
                                    t.mobilephone_vchr,
                                    t.homeaddress_vchr,
                                    t.householdername_vchr,
                                    f.healthname_vchr,
                                    f.icpccode_vchr,
                                    f.happendate_dat,
                                    f.remark_vchr,
                                    f.recorddate_dat,
                                    f.doctorid_chr,
                                    j.lastname_vchr,z.lastname_vchr as entrypersonname_vchr 
                                    from t_cs_familyrecord t
                                    left outer join t_bse_employee j on t.createdoctorid_chr = j.empid_chr
                                    left outer join (select aa.lastname_vchr,aa.empid_chr from t_bse_employee aa) z on z.empid_chr=t.entryperson_chr 
                                    left outer join t_cs_community y on t.communitycode_chr=y.communitycode_chr
                                    left outer join t_cs_familymainhealth f on t.familycord_chr=f.familycode_vchr
                                    where t.status_int = 1";

                // Left-joining the health table to each active family gives one row per family and
                // health entry, and one row with empty health fields for a family with none.
                // Health entries are joined without a status filter.
                clsHRPTableService objHRPServ = new clsHRPTableService();
                DataTable dtResult = null;

                // The text has no placeholders, and the query's code becomes the method's result.
                lngRes = objHRPServ.lngGetDataTableWithoutParameters(m_strSQL, out dtResult);
                if (lngRes > 0 && dtResult != null && dtResult.Rows.Count > 0)
                {
                    p_objRecordArr = new clsFamilyMainHealthList_VO[dtResult.Rows.Count];
                    DataRow dr = null;
                    clsFamilyMainHealthList_VO objRecord = null;
                    for (int i = 0; i < dtResult.Rows.Count; i++)
                    {
                        objRecord = new clsFamilyMainHealthList_VO();
                        dr = dtResult.Rows[i];
                        objRecord.M_strCommunityName_vchr = dr["communityname_vchr"].ToString();
                        objRecord.M_strFamilyCord_chr = dr["familycord_chr"].ToString();
                        objRecord.M_strInhabitantCode_chr = dr["inhabitantcode_chr"].ToString();
                        objRecord.M_strFixPhone_vchr = dr["fixphone_vchr"].ToString();
                        objRecord.M_strMobilePhone_vchr = dr["mobilephone_vchr"].ToString();
                        objRecord.M_strHomeAddress_vchr = dr["homeaddress_vchr"].ToString();
                        objRecord.M_strInhabitantName = dr["householdername_vchr"].ToString();
                        objRecord.M_strHEALTHNAME = dr["healthname_vchr"].ToString();
                        objRecord.M_strICPCCODE = dr["icpccode_vchr"].ToString();
                        // Missing health dates, as on families with no entries, become
                        // DateTime.MinValue.
                        objRecord.M_dtmHAPPENDATE = dr["happendate_dat"] != DBNull.Value ? Convert.ToDateTime(dr["happendate_dat"]) : DateTime.MinValue;
                        objRecord.M_dtmRECORDDATE = dr["recorddate_dat"] != DBNull.Value ? Convert.ToDateTime(dr["recorddate_dat"]) : DateTime.MinValue;
                        // M_strDOCTORNAME is filled from j.lastname_vchr, the employee matched to
                        // the family's createdoctorid_chr. f.doctorid_chr is selected but not
                        // mapped.
                        objRecord.M_strDOCTORNAME = dr["lastname_vchr"].ToString();
                        objRecord.M_strREMARK = dr["remark_vchr"].ToString();
                        p_objRecordArr[i] = objRecord;
                    }
                }
                objHRPServ = null;
            }
            catch (Exception objEx)
            {
                //---------错误日志开始---------
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
                //---------错误日志结束---------
            }
            // The returned code is the query's code, or the privilege result on refusal.
            return lngRes;
        }
    }
}
