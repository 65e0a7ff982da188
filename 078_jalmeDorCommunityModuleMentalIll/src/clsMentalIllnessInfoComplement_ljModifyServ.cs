/*
 * Writes a resident's mental-illness follow-up data into five current tables and their matching
 * history tables. The class is a pooled COM+ component, and each of its methods runs in a required
 * transaction. Each add and update method checks the caller's privilege first. It then runs a
 * positional-parameter statement against the current table and, if that succeeds, inserts a
 * snapshot into the history table, stamped with the operator id and sysdate. Rows are found by
 * resident code, by a seqid from a shared sequence, or by a drug seqid. Deletes only change
 * status_int from 1 to 0, and updates match only rows still at 1.
 */
using System;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using jalmeDor.CommunitySystemService;

namespace jalmeDor.CommunityModule_MentalIllnessSVC
{
    /// <summary>
    /// COM+ pools instances of this class and reuses them between callers. The class declares no
    /// fields, so nothing carries over from one call to the next: every method builds its own table
    /// service and parameter array. TransactionOption.Required puts each call inside the caller's
    /// transaction, or starts a new one if there is none, so every statement a method issues runs
    /// in one COM+ transaction context.
    /// </summary>
    [ObjectPooling(true)]
    [Transaction(TransactionOption.Required)]
    public class clsMentalIllnessInfoComplement_ljModifyServ : clsMiddleTierBase
    {
        /// <summary>
        /// AutoComplete makes COM+ vote to commit when the method returns normally and to abort
        /// when an exception escapes it. The catch block below swallows exceptions, so it calls
        /// ContextUtil.SetAbort itself. The method inserts one current info row for a resident with
        /// status_int 1, then a history row holding the same values. It returns the privilege
        /// result if that is not positive, the first statement result that is not positive, or the
        /// history insert's result. After any exception it returns -1.
        /// </summary>
        [AutoComplete]
        public long m_lngAddNewRecord(IPrincipal p_objPrincipal,
                                         clsMentalIllnessInfoLJ_VO p_objAddNewRecord)
        {

            //添加用户信息
            long lngRes = 0;
            // The inherited privilege check receives the class name and method name as string
            // literals, not derived from the method itself. If the method is renamed, these
            // strings have to be changed by hand to match.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsMentalIllnessInfoComplement_ljModifyServ", "m_lngAddNewRecord");
            // Any result of zero or less is returned unchanged before a table service is created
            // or any SQL runs, so nothing is written.
            if (lngRes <= 0) return lngRes;
            
            // The statement uses positional ? markers, so values are bound by order only. The
            // column list has 79 entries, ending with status_int, and aobjDbPara must hold the
            // values in exactly that order. To add a column, add it here, add a ? to the values
            // list, raise the count passed to CreateDatabaseParameter, and insert an assignment at
            // the matching index. Every later index then moves up by one.
            string strSQL = @"insert into t_cs_mentalillnessinfo_lj
                                     (inhabitantcode_chr,
                                      economicposition_int,
                                      orderliesname_vchr,
                                      relation_vchr,
                                      orderliesphone_vchr,
                                      orderliesaddr_vchr,
                                      orderliespc_vchr,
                                      fristdate_dat,
                                      jwqbxs_int,
                                      jwzyzz_vchr,
                                      jwzyzzcc_vchr,
                                      jwzyjszzqt_vchr,
                                      lxbc_int,
                                      fbdshjtyx_int,
                                      qtyx_vchr,
                                      blcs_vchr,
                                      zscs_vchr,
                                      zhcs_vchr,
                                      zshacs_vchr,
                                      zshangcs_vchr,
                                      gjcdxws_int,
                                      yfzs_int,
                                      yzzszsxws_int,
                                      ywjjlys_int,
                                      cddxgtz_int,
                                      fshxcdxrgtz_int,
                                      znbljthj_int,
                                      jzs_int,
                                      jbmc_vchr,
                                      yhzgx_vchr,
                                      ywzlqk_int,
                                      ygywmc_vchr,
                                      jwzlxg_vchr,
                                      qtjb_int,
                                      ch_vchr,
                                      xh_vchr,
                                      fdiagnosedate_dat,
                                      diagnosedate_dat,
                                      jwdiagnosehjalriria_vchr,
                                      jwqzyyblh_vchr,
                                      jwzycs_vchr,
                                      mccyrq_dat,
                                      zdfl_vchr,
                                      zdflqt_vchr,
                                      jwqdzd_vchr,
                                      jwdiagnosecode_vchr,
                                      syzdbz_int,
                                      jwsfjd_int,
                                      jwsfjdjl_vchr,
                                      jwldnl_int,
                                      jwldnljl_vchr,
                                      jwscjd_int,
                                      jwscjdjl_vchr,
                                      gsqk_int,
                                      bcregisterdate_dat,
                                      bcdjbq_int,
                                      bcdjblxw_int,
                                      bcdjdiagnosehjalriria_vchr,
                                      bcdjjzyyblh_vchr,
                                      bcdjjzdd_int,
                                      bcdjfyqk_int,
                                      bcdjfyfs_int,
                                      bcdjycx_int,
                                      bcdjblfy_int,
                                      bcdjblfyy_vchr,
                                      bcdjwzyy_int,
                                      bcdjzlxg_int,
                                      ybhyghjd_int,
                                      ygjwxyyxw_int,
                                      ymxshxlcj_int,
                                      ywjjly_int,
                                      qfshzcxt_int,
                                      mqgjxwxgqt_int,
                                      mqgjxwxgqt_vchr,
                                      mqbqbhzlqk_vchr,
                                      createdate_dat,
                                      creater_vchr,
                                      ywzlqkbz_int,
                                      status_int)                  
                                     values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?,?, ?, ?, ?, ?, ?, ?, ?, ?,
                                     ?,?, ?, ?, ?, ?, ?, ?, ?, ?, ?,?, ?, ?, ?, ?, ?, ?, ?, ?, ?,?, ?, 
                                 ?, ?, ?, ?, ?, ?, ?, ?,?, ?, ?, ?, ?, ?, ?, ?, ?, ?,?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";

            try
            {
                // Each call creates its own table service, because the pooled instance keeps
                // nothing between calls.
                clsHRPTableService svcTable = new clsHRPTableService();
                IDataParameter[] aobjDbPara = null;
                // Creates 79 parameters, indices 0 to 78: 78 values copied from the VO, plus the
                // status value at index 78. This count must equal the number of ? markers in
                // strSQL, or the statement fails and its result is returned.
                svcTable.CreateDatabaseParameter(79, ref aobjDbPara);

                // The resident code is trimmed before binding. The info, visit, emergency and
                // social-function methods all do this wherever they write or match
                // inhabitantcode_chr, so a code padded with spaces is stored and found in its
                // trimmed form.
                aobjDbPara[0].Value = p_objAddNewRecord.m_strInhabitantCode_chr.ToString().Trim();
                aobjDbPara[1].Value = p_objAddNewRecord.m_intEconomicPosition_int;
                // Calling ToString on a string field throws if the field is null. The exception
                // goes to the catch block, which logs it, votes to abort and returns -1. Every
                // string field of the VO therefore has to be non-null for the insert to run.
                aobjDbPara[2].Value = p_objAddNewRecord.m_strOrderliesName_vchr.ToString();
                aobjDbPara[3].Value = p_objAddNewRecord.m_strRelation_vchr.ToString();
                aobjDbPara[4].Value = p_objAddNewRecord.m_strOrderliesPhone_vchr.ToString();
                aobjDbPara[5].Value = p_objAddNewRecord.m_strOrderliesAddr_vchr.ToString();
                aobjDbPara[6].Value = p_objAddNewRecord.m_strOrderliesPC_vchr.ToString();
                aobjDbPara[7].Value = p_objAddNewRecord.m_dtmFristFBdate_dat; //六项基本信息
                aobjDbPara[8].Value = p_objAddNewRecord.m_intjwqbxs_int;
                aobjDbPara[9].Value = p_objAddNewRecord.m_strjwzyzz_vchr.ToString(); //既往症状
                aobjDbPara[10].Value = p_objAddNewRecord.m_strjwzyzzcc_vchr.ToString();
                aobjDbPara[11].Value = p_objAddNewRecord.m_strjwzyjszzqt_vchr.ToString();
                aobjDbPara[12].Value = p_objAddNewRecord.m_intlxbc_int;
                aobjDbPara[13].Value = p_objAddNewRecord.m_intfbdshjtyx_int; //两周内发病情况
                aobjDbPara[14].Value = p_objAddNewRecord.m_strqtyx_vchr.ToString();
                aobjDbPara[15].Value = p_objAddNewRecord.m_strblcs_vchr.ToString();
                aobjDbPara[16].Value = p_objAddNewRecord.m_strzscs_vchr.ToString();
                aobjDbPara[17].Value = p_objAddNewRecord.m_strzhcs_vchr.ToString();
                aobjDbPara[18].Value = p_objAddNewRecord.m_strzshacs_vchr.ToString();
                aobjDbPara[19].Value = p_objAddNewRecord.m_strzshangcs_vchr.ToString();
                aobjDbPara[20].Value = p_objAddNewRecord.m_intgjcdxws_int; //社会心理学因素
                aobjDbPara[21].Value = p_objAddNewRecord.m_intyfzs_int;
                aobjDbPara[22].Value = p_objAddNewRecord.m_intyzzszsxws_int;
                aobjDbPara[23].Value = p_objAddNewRecord.m_intywjjlys_int;
                aobjDbPara[24].Value = p_objAddNewRecord.m_intcddxgtz_int;
                aobjDbPara[25].Value = p_objAddNewRecord.m_intfshxcdxrgtz_int;
                aobjDbPara[26].Value = p_objAddNewRecord.m_intznbljthj_int;
                aobjDbPara[27].Value = p_objAddNewRecord.m_intjzs_int;
                aobjDbPara[28].Value = p_objAddNewRecord.m_strjbmc_vchr.ToString();
                aobjDbPara[29].Value = p_objAddNewRecord.m_stryhzgx_vchr.ToString();
                aobjDbPara[30].Value = p_objAddNewRecord.m_intywzlqk_int;
                aobjDbPara[31].Value = p_objAddNewRecord.m_strygywmc_vchr.ToString();
                aobjDbPara[32].Value = p_objAddNewRecord.m_strjwzlxg_vchr.ToString();
                aobjDbPara[33].Value = p_objAddNewRecord.m_intqtjb_int;
                aobjDbPara[34].Value = p_objAddNewRecord.m_strch_vchr.ToString();
                aobjDbPara[35].Value = p_objAddNewRecord.m_strxh_vchr.ToString();
                // These DateTime values are bound as they are, with no DbType set. A
                // DateTime.MinValue here is sent as a date, not as null. Only the social-function
                // methods turn MinValue into DBNull.
                aobjDbPara[36].Value = p_objAddNewRecord.m_dtmfdiagnosedate_dat;
                aobjDbPara[37].Value = p_objAddNewRecord.m_dtmdiagnosedate_dat;
                aobjDbPara[38].Value = p_objAddNewRecord.m_strjwdiagnosehjalriria_vchr.ToString();
                aobjDbPara[39].Value = p_objAddNewRecord.m_strjwqzyyblh_vchr.ToString();
                aobjDbPara[40].Value = p_objAddNewRecord.m_strjwzycs_vchr.ToString();
                aobjDbPara[41].Value = p_objAddNewRecord.m_dtmmccyrq_dat;
                aobjDbPara[42].Value = p_objAddNewRecord.m_strzdfl_vchr.ToString();
                aobjDbPara[43].Value = p_objAddNewRecord.m_strzdflqt_vchr.ToString();
                aobjDbPara[44].Value = p_objAddNewRecord.m_strjwqdzd_vchr.ToString();
                aobjDbPara[45].Value = p_objAddNewRecord.m_strjwdiagnosecode_vchr.ToString();
                aobjDbPara[46].Value = p_objAddNewRecord.m_intsyzdbz_int;
                aobjDbPara[47].Value = p_objAddNewRecord.m_intjwsfjd_int;
                aobjDbPara[48].Value = p_objAddNewRecord.m_strjwsfjdjl_vchr.ToString();
                aobjDbPara[49].Value = p_objAddNewRecord.m_intjwldnl_int;
                aobjDbPara[50].Value = p_objAddNewRecord.m_strjwldnljl_vchr.ToString();
                aobjDbPara[51].Value = p_objAddNewRecord.m_intjwscjd_int;
                aobjDbPara[52].Value = p_objAddNewRecord.m_strjwscjdjl_vchr.ToString();
                aobjDbPara[53].Value = p_objAddNewRecord.m_intgsqk_int;
                aobjDbPara[54].Value = p_objAddNewRecord.m_dtmbcregisterdate_dat;
                aobjDbPara[55].Value = p_objAddNewRecord.m_intbcdjbq_int;
                aobjDbPara[56].Value = p_objAddNewRecord.m_intbcdjblxw_int;
                aobjDbPara[57].Value = p_objAddNewRecord.m_strbcdjdiagnosehjalriria_vchr.ToString();
                aobjDbPara[58].Value = p_objAddNewRecord.m_strbcdjjzyyblh_vchr.ToString();
                aobjDbPara[59].Value = p_objAddNewRecord.m_intbcdjjzdd_int;
                aobjDbPara[60].Value = p_objAddNewRecord.m_intbcdjfyqk_int;
                aobjDbPara[61].Value = p_objAddNewRecord.m_intbcdjfyfs_int;
                aobjDbPara[62].Value = p_objAddNewRecord.m_intbcdjycx_int;
                aobjDbPara[63].Value = p_objAddNewRecord.m_intbcdjblfy_int;
                aobjDbPara[64].Value = p_objAddNewRecord.m_strbcdjblfyy_vchr.ToString();
                aobjDbPara[65].Value = p_objAddNewRecord.m_intbcdjwzyy_int;
                aobjDbPara[66].Value = p_objAddNewRecord.m_intbcdjzlxg_int;
                aobjDbPara[67].Value = p_objAddNewRecord.m_intybhyghjd_int;
                aobjDbPara[68].Value = p_objAddNewRecord.m_intygjwxyyxw_int;
                aobjDbPara[69].Value = p_objAddNewRecord.m_intymxshxlcj_int;
                aobjDbPara[70].Value = p_objAddNewRecord.m_intywjjly_int;
                aobjDbPara[71].Value = p_objAddNewRecord.m_intqfshzcxt_int;
                aobjDbPara[72].Value = p_objAddNewRecord.m_intmqgjxwxgqt_int;
                aobjDbPara[73].Value = p_objAddNewRecord.m_strmqgjxwxgqt_vchr.ToString();
                aobjDbPara[74].Value = p_objAddNewRecord.m_strmqbqbhzlqk_vchr.ToString();
                aobjDbPara[75].Value = p_objAddNewRecord.m_dtmcreatedate_dat;
                aobjDbPara[76].Value = p_objAddNewRecord.m_strcreater_vchr.ToString();
                aobjDbPara[77].Value = p_objAddNewRecord.m_intywzlqkbz_int;
                // Index 78 binds status_int. New info rows always start at 1, and that is the
                // value m_lngUpdateRecord and m_lngDeleteRecord match on. A row written here with
                // any other status could not be reached by either of them.
                aobjDbPara[78].Value = 1;

                // The table service reports the affected row count through lngAffectRows. The
                // history insert reuses the same variable, and neither value is read afterwards,
                // so success is judged from lngRes alone.
                long lngAffectRows = -1;
                lngRes = svcTable.lngExecuteParameterSQL(strSQL, ref lngAffectRows, aobjDbPara);
                // If the current-table insert returns zero or less, the method returns that value
                // at once and the history insert does not run. No exception is raised on this
                // path, so the catch block and its SetAbort call are not involved.
                if (lngRes <= 0) return lngRes;

                // The history statement repeats the same 78 data columns, but it has no
                // status_int. Index 78 binds operatorid_chr instead. operatedate_dat takes sysdate
                // from the database server rather than a parameter, so there are still 79 ?
                // markers for 79 parameters.
                strSQL = @"insert into t_cs_mentalillinf_history_lj
                                     (inhabitantcode_chr,
                                      economicposition_int,
                                      orderliesname_vchr,
                                      relation_vchr,
                                      orderliesphone_vchr,
                                      orderliesaddr_vchr,
                                      orderliespc_vchr,
                                      fristdate_dat,
                                      jwqbxs_int,
                                      jwzyzz_vchr,
                                      jwzyzzcc_vchr,
                                      jwzyjszzqt_vchr,
                                      lxbc_int,
                                      fbdshjtyx_int,
                                      qtyx_vchr,
                                      blcs_vchr,
                                      zscs_vchr,
                                      zhcs_vchr,
                                      zshacs_vchr,
                                      zshangcs_vchr,
                                      gjcdxws_int,
                                      yfzs_int,
                                      yzzszsxws_int,
                                      ywjjlys_int,
                                      cddxgtz_int,
                                      fshxcdxrgtz_int,
                                      znbljthj_int,
                                      jzs_int,
                                      jbmc_vchr,
                                      yhzgx_vchr,
                                      ywzlqk_int,
                                      ygywmc_vchr,
                                      jwzlxg_vchr,
                                      qtjb_int,
                                      ch_vchr,
                                      xh_vchr,
                                      fdiagnosedate_dat,
                                      diagnosedate_dat,
                                      jwdiagnosehjalriria_vchr,
                                      jwqzyyblh_vchr,
                                      jwzycs_vchr,
                                      mccyrq_dat,
                                      zdfl_vchr,
                                      zdflqt_vchr,
                                      jwqdzd_vchr,
                                      jwdiagnosecode_vchr,
                                      syzdbz_int,
                                      jwsfjd_int,
                                      jwsfjdjl_vchr,
                                      jwldnl_int,
                                      jwldnljl_vchr,
                                      jwscjd_int,
                                      jwscjdjl_vchr,
                                      gsqk_int,
                                      bcregisterdate_dat,
                                      bcdjbq_int,
                                      bcdjblxw_int,
                                      bcdjdiagnosehjalriria_vchr,
                                      bcdjjzyyblh_vchr,
                                      bcdjjzdd_int,
                                      bcdjfyqk_int,
                                      bcdjfyfs_int,
                                      bcdjycx_int,
                                      bcdjblfy_int,
                                      bcdjblfyy_vchr,
                                      bcdjwzyy_int,
                                      bcdjzlxg_int,
                                      ybhyghjd_int,
                                      ygjwxyyxw_int,
                                      ymxshxlcj_int,
                                      ywjjly_int,
                                      qfshzcxt_int,
                                      mqgjxwxgqt_int,
                                      mqgjxwxgqt_vchr,
                                      mqbqbhzlqk_vchr,
                                      createdate_dat,
                                      creater_vchr,
                                      ywzlqkbz_int,
                                      operatorid_chr,
                                      operatedate_dat)                  
                                     values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?,?, ?, ?, ?, ?, ?, ?, ?, ?,
                                     ?,?, ?, ?, ?, ?, ?, ?, ?, ?, ?,?, ?, ?, ?, ?, ?, ?, ?, ?, ?,?, ?, 
                                 ?, ?, ?, ?, ?, ?, ?, ?,?, ?, ?, ?, ?, ?, ?, ?, ?, ?,?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,sysdate)";


                aobjDbPara = null;
                // The array is set to null and then filled with 79 new parameters for the history
                // insert, so nothing set for the first statement is relied on here.
                svcTable.CreateDatabaseParameter(79, ref aobjDbPara);

                // Indices 0 to 77 copy the first insert one for one, so the history row duplicates
                // what was just written to the current table.
                aobjDbPara[0].Value = p_objAddNewRecord.m_strInhabitantCode_chr.ToString().Trim();
                aobjDbPara[1].Value = p_objAddNewRecord.m_intEconomicPosition_int;
                aobjDbPara[2].Value = p_objAddNewRecord.m_strOrderliesName_vchr.ToString();
                aobjDbPara[3].Value = p_objAddNewRecord.m_strRelation_vchr.ToString();
                aobjDbPara[4].Value = p_objAddNewRecord.m_strOrderliesPhone_vchr.ToString();
                aobjDbPara[5].Value = p_objAddNewRecord.m_strOrderliesAddr_vchr.ToString();
                aobjDbPara[6].Value = p_objAddNewRecord.m_strOrderliesPC_vchr.ToString();
                aobjDbPara[7].Value = p_objAddNewRecord.m_dtmFristFBdate_dat; //六项基本信息
                aobjDbPara[8].Value = p_objAddNewRecord.m_intjwqbxs_int;
                aobjDbPara[9].Value = p_objAddNewRecord.m_strjwzyzz_vchr.ToString(); //既往症状
                aobjDbPara[10].Value = p_objAddNewRecord.m_strjwzyzzcc_vchr.ToString();
                aobjDbPara[11].Value = p_objAddNewRecord.m_strjwzyjszzqt_vchr.ToString();
                aobjDbPara[12].Value = p_objAddNewRecord.m_intlxbc_int;
                aobjDbPara[13].Value = p_objAddNewRecord.m_intfbdshjtyx_int; //两周内发病情况
                aobjDbPara[14].Value = p_objAddNewRecord.m_strqtyx_vchr.ToString();
                aobjDbPara[15].Value = p_objAddNewRecord.m_strblcs_vchr.ToString();
                aobjDbPara[16].Value = p_objAddNewRecord.m_strzscs_vchr.ToString();
                aobjDbPara[17].Value = p_objAddNewRecord.m_strzhcs_vchr.ToString();
                aobjDbPara[18].Value = p_objAddNewRecord.m_strzshacs_vchr.ToString();
                aobjDbPara[19].Value = p_objAddNewRecord.m_strzshangcs_vchr.ToString();
                aobjDbPara[20].Value = p_objAddNewRecord.m_intgjcdxws_int; //社会心理学因素
                aobjDbPara[21].Value = p_objAddNewRecord.m_intyfzs_int;
                aobjDbPara[22].Value = p_objAddNewRecord.m_intyzzszsxws_int;
                aobjDbPara[23].Value = p_objAddNewRecord.m_intywjjlys_int;
                aobjDbPara[24].Value = p_objAddNewRecord.m_intcddxgtz_int;
                aobjDbPara[25].Value = p_objAddNewRecord.m_intfshxcdxrgtz_int;
                aobjDbPara[26].Value = p_objAddNewRecord.m_intznbljthj_int;
                aobjDbPara[27].Value = p_objAddNewRecord.m_intjzs_int;
                aobjDbPara[28].Value = p_objAddNewRecord.m_strjbmc_vchr.ToString();
                aobjDbPara[29].Value = p_objAddNewRecord.m_stryhzgx_vchr.ToString();
                aobjDbPara[30].Value = p_objAddNewRecord.m_intywzlqk_int;
                aobjDbPara[31].Value = p_objAddNewRecord.m_strygywmc_vchr.ToString();
                aobjDbPara[32].Value = p_objAddNewRecord.m_strjwzlxg_vchr.ToString();
                aobjDbPara[33].Value = p_objAddNewRecord.m_intqtjb_int;
                aobjDbPara[34].Value = p_objAddNewRecord.m_strch_vchr.ToString();
                aobjDbPara[35].Value = p_objAddNewRecord.m_strxh_vchr.ToString();
                aobjDbPara[36].Value = p_objAddNewRecord.m_dtmfdiagnosedate_dat;
                aobjDbPara[37].Value = p_objAddNewRecord.m_dtmdiagnosedate_dat;
                aobjDbPara[38].Value = p_objAddNewRecord.m_strjwdiagnosehjalriria_vchr.ToString();
                aobjDbPara[39].Value = p_objAddNewRecord.m_strjwqzyyblh_vchr.ToString();
                aobjDbPara[40].Value = p_objAddNewRecord.m_strjwzycs_vchr.ToString();
                aobjDbPara[41].Value = p_objAddNewRecord.m_dtmmccyrq_dat;
                aobjDbPara[42].Value = p_objAddNewRecord.m_strzdfl_vchr.ToString();
                aobjDbPara[43].Value = p_objAddNewRecord.m_strzdflqt_vchr.ToString();
                aobjDbPara[44].Value = p_objAddNewRecord.m_strjwqdzd_vchr.ToString();
                aobjDbPara[45].Value = p_objAddNewRecord.m_strjwdiagnosecode_vchr.ToString();
                aobjDbPara[46].Value = p_objAddNewRecord.m_intsyzdbz_int;
                aobjDbPara[47].Value = p_objAddNewRecord.m_intjwsfjd_int;
                aobjDbPara[48].Value = p_objAddNewRecord.m_strjwsfjdjl_vchr.ToString();
                aobjDbPara[49].Value = p_objAddNewRecord.m_intjwldnl_int;
                aobjDbPara[50].Value = p_objAddNewRecord.m_strjwldnljl_vchr.ToString();
                aobjDbPara[51].Value = p_objAddNewRecord.m_intjwscjd_int;
                aobjDbPara[52].Value = p_objAddNewRecord.m_strjwscjdjl_vchr.ToString();
                aobjDbPara[53].Value = p_objAddNewRecord.m_intgsqk_int;
                aobjDbPara[54].Value = p_objAddNewRecord.m_dtmbcregisterdate_dat;
                aobjDbPara[55].Value = p_objAddNewRecord.m_intbcdjbq_int;
                aobjDbPara[56].Value = p_objAddNewRecord.m_intbcdjblxw_int;
                aobjDbPara[57].Value = p_objAddNewRecord.m_strbcdjdiagnosehjalriria_vchr.ToString();
                aobjDbPara[58].Value = p_objAddNewRecord.m_strbcdjjzyyblh_vchr.ToString();
                aobjDbPara[59].Value = p_objAddNewRecord.m_intbcdjjzdd_int;
                aobjDbPara[60].Value = p_objAddNewRecord.m_intbcdjfyqk_int;
                aobjDbPara[61].Value = p_objAddNewRecord.m_intbcdjfyfs_int;
                aobjDbPara[62].Value = p_objAddNewRecord.m_intbcdjycx_int;
                aobjDbPara[63].Value = p_objAddNewRecord.m_intbcdjblfy_int;
                aobjDbPara[64].Value = p_objAddNewRecord.m_strbcdjblfyy_vchr.ToString();
                aobjDbPara[65].Value = p_objAddNewRecord.m_intbcdjwzyy_int;
                aobjDbPara[66].Value = p_objAddNewRecord.m_intbcdjzlxg_int;
                aobjDbPara[67].Value = p_objAddNewRecord.m_intybhyghjd_int;
                aobjDbPara[68].Value = p_objAddNewRecord.m_intygjwxyyxw_int;
                aobjDbPara[69].Value = p_objAddNewRecord.m_intymxshxlcj_int;
                aobjDbPara[70].Value = p_objAddNewRecord.m_intywjjly_int;
                aobjDbPara[71].Value = p_objAddNewRecord.m_intqfshzcxt_int;
                aobjDbPara[72].Value = p_objAddNewRecord.m_intmqgjxwxgqt_int;
                aobjDbPara[73].Value = p_objAddNewRecord.m_strmqgjxwxgqt_vchr.ToString();
                aobjDbPara[74].Value = p_objAddNewRecord.m_strmqbqbhzlqk_vchr.ToString();
                aobjDbPara[75].Value = p_objAddNewRecord.m_dtmcreatedate_dat;
                aobjDbPara[76].Value = p_objAddNewRecord.m_strcreater_vchr.ToString();
                aobjDbPara[77].Value = p_objAddNewRecord.m_intywzlqkbz_int;
                // Index 78 holds the operator id, where the first insert had the status. It comes
                // from the VO, so the caller has to fill m_stroperatorid_chr, or the ToString call
                // throws and the method returns -1.
                aobjDbPara[78].Value = p_objAddNewRecord.m_stroperatorid_chr.ToString();


                // The history insert's result becomes the method's return value. A positive value
                // here means both statements returned positive results.
                lngRes = svcTable.lngExecuteParameterSQL(strSQL, ref lngAffectRows, aobjDbPara);

                svcTable.Dispose();
                svcTable = null;
            }
            catch (Exception ex)
            {
                // Exceptions are logged here and not rethrown. The method then votes to abort the
                // transaction and returns -1.
                clsLogText objLogText = new clsLogText();
                // The exception is written to the text log before the result is overwritten.
                // Callers see only -1 and have to look in the log for the cause.
                objLogText.LogError(ex);
                lngRes = -1;
                ContextUtil.SetAbort();

            }
            finally
            {
                p_objAddNewRecord = null;
            }
            // Zero or less comes from the privilege check or from one of the two statements. -1
            // comes from an exception. A positive value means both inserts ran.
            return lngRes;
        }

        /// <summary>
        /// Adds a visit record. It takes a new seqid from the seq_cs_public sequence, inserts the
        /// current row with that seqid and the status from the VO, then inserts a history row with
        /// the same seqid. p_lngSeqid stays 0 unless the history insert also returns a positive
        /// result. A non-zero out value is therefore the key to pass to m_lngUpdateVisitRecord and
        /// m_lngDeleteVisitRecord.
        /// </summary>
        [AutoComplete]
        public long m_lngAddVisitRecord(IPrincipal p_objPrincipal, clsMentalIllVisitRecordLJ_VO p_objAddVisitRecord,out long p_lngSeqid)
        {

            //添加用户信息
            long lngRes = 0;
            // C# requires an out parameter to be assigned before any return, including the
            // privilege-check return just below, so it is set to 0 first.
            p_lngSeqid = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsMentalIllnessInfoComplement_ljModifyServ", "m_lngAddVisitRecord");
            if (lngRes <= 0) return lngRes;

            // Holds the sequence value until both inserts have run. Only then is it copied to the
            // out parameter.
            long lngSeqid = 0;
            // 20 columns bound by position: seqid at 0, resident code at 1, status at 2, record
            // date at 3, then 16 visit fields, ending with treatdrug_vchr at 19.
            string strSQL = @"insert into t_cs_mentalillvisitrecord_lj 
                                            (seqid_int,
                                             inhabitantcode_chr,
                                             status_int,
                                             recorddate_dat,
                                             withdrawreason_int,
                                             blcs_vchr,
                                             zscs_vchr,
                                             zhcs_vchr,
                                             zshacs_vchr,
                                             zshangcs_vchr,
                                             jszlfs_int,
                                             wzyy_int,
                                             compliance_int,
                                             fyfs_int,
                                             fy_int,
                                             ywblfy_int,
                                             ywblfyy_vchr,
                                             bqbh_int,
                                             doctorname_vchr,
                                             treatdrug_vchr)
                                     values (?,?,?,?,?,?,?,?,?,?,
                                            ?,?,?,?,?,?,?,?,?,?)";

            try
            {
                //取序列号作为SEQID
                lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_public", out lngSeqid);
                // If the sequence read fails, the method returns before any table service is
                // created, and the out parameter is still 0.
                if (lngRes <= 0) return lngRes;
                clsHRPTableService svcTable = new clsHRPTableService();
                IDataParameter[] aobjDbPara = null;
                // 20 parameters for the 20 ? markers in the visit insert.
                svcTable.CreateDatabaseParameter(20, ref aobjDbPara);

                aobjDbPara[0].Value = lngSeqid;
                aobjDbPara[1].Value = p_objAddVisitRecord.m_strinhabitantcode_chr.ToString().Trim();
                // The status is taken from the VO here. m_lngUpdateVisitRecord always writes 1 and
                // matches only rows already at 1, so a row added with another status cannot be
                // updated or deleted through this class.
                aobjDbPara[2].Value = p_objAddVisitRecord.m_intstatus_int;
                // DbType is set to DateTime before the value is assigned, so the provider sends
                // the record date as a date-time value. The history copy does the same at its own
                // index.
                aobjDbPara[3].DbType = DbType.DateTime;
                aobjDbPara[3].Value = p_objAddVisitRecord.m_dtrecorddate_dat;
                aobjDbPara[4].Value = p_objAddVisitRecord.m_intwithdrawreason_int;
                aobjDbPara[5].Value = p_objAddVisitRecord.m_strblcs_vchr.ToString();
                aobjDbPara[6].Value = p_objAddVisitRecord.m_strzscs_vchr.ToString();
                aobjDbPara[7].Value = p_objAddVisitRecord.m_strzhcs_vchr.ToString();
                aobjDbPara[8].Value = p_objAddVisitRecord.m_strzshacs_vchr.ToString();
                aobjDbPara[9].Value = p_objAddVisitRecord.m_strzshangcs_vchr.ToString();
                aobjDbPara[10].Value = p_objAddVisitRecord.m_intjszlfs_int;
                aobjDbPara[11].Value = p_objAddVisitRecord.m_intwzyy_int;
                aobjDbPara[12].Value = p_objAddVisitRecord.m_intcompliance_int;
                aobjDbPara[13].Value = p_objAddVisitRecord.m_intfyfs_int;
                aobjDbPara[14].Value = p_objAddVisitRecord.m_intfy_int;
                aobjDbPara[15].Value = p_objAddVisitRecord.m_intywblfy_int;
                aobjDbPara[16].Value = p_objAddVisitRecord.m_strywblfyy_vchr.ToString();
                aobjDbPara[17].Value = p_objAddVisitRecord.m_intbqbh_int;
                aobjDbPara[18].Value = p_objAddVisitRecord.m_strdoctorname_vchr.ToString();
                aobjDbPara[19].Value = p_objAddVisitRecord.m_strtreatdrug_vchr.ToString();

                long lngAffectRows = -1;
                lngRes = svcTable.lngExecuteParameterSQL(strSQL, ref lngAffectRows, aobjDbPara);
                // If the current insert fails without throwing, its result is returned, no history
                // row is written and the out parameter stays 0.
                if (lngRes <= 0) return lngRes;

                // The visit history table has no status_int column but adds operatorid_chr, so the
                // layout shifts. The record date moves from index 3 to 2, every later field moves
                // down by one, and operatorid_chr takes index 19. The total stays at 20, plus
                // sysdate, which is not a parameter.
                strSQL = @"insert into t_cs_mentalillvis_history_lj 
                                            (seqid_int,
                                             inhabitantcode_chr,
                                             recorddate_dat,
                                             withdrawreason_int,
                                             blcs_vchr,
                                             zscs_vchr,
                                             zhcs_vchr,
                                             zshacs_vchr,
                                             zshangcs_vchr,
                                             jszlfs_int,
                                             wzyy_int,
                                             compliance_int,
                                             fyfs_int,
                                             fy_int,
                                             ywblfy_int,
                                             ywblfyy_vchr,
                                             bqbh_int,
                                             doctorname_vchr,
                                             treatdrug_vchr,
                                             operatorid_chr,
                                             operatedate_dat)
                                     values (?,?,?,?,?,?,?,?,?,?,
                                            ?,?,?,?,?,?,?,?,?,?,sysdate)";

                aobjDbPara = null;
                svcTable.CreateDatabaseParameter(20, ref aobjDbPara);

                // The seqid and resident code repeat the values used in the first insert, which
                // ties the history row to the current row.
                aobjDbPara[0].Value = lngSeqid;
                aobjDbPara[1].Value = p_objAddVisitRecord.m_strinhabitantcode_chr.ToString().Trim();
                aobjDbPara[2].DbType = DbType.DateTime;
                aobjDbPara[2].Value = p_objAddVisitRecord.m_dtrecorddate_dat;
                aobjDbPara[3].Value = p_objAddVisitRecord.m_intwithdrawreason_int;
                aobjDbPara[4].Value = p_objAddVisitRecord.m_strblcs_vchr.ToString();
                aobjDbPara[5].Value = p_objAddVisitRecord.m_strzscs_vchr.ToString();
                aobjDbPara[6].Value = p_objAddVisitRecord.m_strzhcs_vchr.ToString();
                aobjDbPara[7].Value = p_objAddVisitRecord.m_strzshacs_vchr.ToString();
                aobjDbPara[8].Value = p_objAddVisitRecord.m_strzshangcs_vchr.ToString();
                aobjDbPara[9].Value = p_objAddVisitRecord.m_intjszlfs_int;
                aobjDbPara[10].Value = p_objAddVisitRecord.m_intwzyy_int;
                aobjDbPara[11].Value = p_objAddVisitRecord.m_intcompliance_int;
                aobjDbPara[12].Value = p_objAddVisitRecord.m_intfyfs_int;
                aobjDbPara[13].Value = p_objAddVisitRecord.m_intfy_int;
                aobjDbPara[14].Value = p_objAddVisitRecord.m_intywblfy_int;
                aobjDbPara[15].Value = p_objAddVisitRecord.m_strywblfyy_vchr.ToString();
                aobjDbPara[16].Value = p_objAddVisitRecord.m_intbqbh_int;
                aobjDbPara[17].Value = p_objAddVisitRecord.m_strdoctorname_vchr.ToString();
                aobjDbPara[18].Value = p_objAddVisitRecord.m_strtreatdrug_vchr.ToString();
                // The operator id is the only value not taken from the current-row fields. It must
                // be non-null, because ToString is called on it.
                aobjDbPara[19].Value = p_objAddVisitRecord.m_stroperatorid_chr.ToString();

                // The history insert's result is the method's result, and it decides whether the
                // seqid is handed back.
                lngRes = svcTable.lngExecuteParameterSQL(strSQL, ref lngAffectRows, aobjDbPara);

                svcTable.Dispose();
                svcTable = null;
                               
                // The seqid is returned only when the history insert reports a positive result. In
                // every other case the caller receives 0.
                if (lngRes > 0)
                {
                    p_lngSeqid = lngSeqid;
                }
                            
            }
            catch (Exception ex)
            {
                // Any exception, including one from a null string field in the VO, is logged here.
                // The result is set to -1, and SetAbort dooms the enclosing COM+ transaction.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
                lngRes = -1;
                ContextUtil.SetAbort();

            }
            finally
            {
                p_objAddVisitRecord = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Follows the same steps as m_lngAddVisitRecord for the emergency-treatment table. It
        /// checks the privilege, takes a seqid from seq_cs_public, runs a 24-parameter current
        /// insert and then a 24-parameter history insert, and sets p_lngSeqid only after both
        /// succeed. The seqid it returns is the key that m_lngUpdateEmergencyTreatmentRecord and
        /// m_lngDeleteEmergencyTreatmentRecord look for.
        /// </summary>
        [AutoComplete]
        public long m_lngAddEmergencyTreatmentRecord(IPrincipal p_objPrincipal, clsMentalIllEmergencyTreatmentRecordLJ_VO p_objAddEmergencyTreatmentRecord, out long p_lngSeqid)
        {

            //添加用户信息
            long lngRes = 0;
            // Assigned before the privilege check, because the early return below still has to
            // leave the out parameter set.
            p_lngSeqid = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsMentalIllnessInfoComplement_ljModifyServ", "m_lngAddEmergencyTreatmentRecord");
            if (lngRes <= 0) return lngRes;

            long lngSeqid = 0;
            // 24 columns: seqid, resident code, 21 treatment fields, and status_int last at index
            // 23, taken from the VO.
            string strSQL = @"insert into t_cs_mentalillemetrerecord_lj 
                                            (seqid_int,
                                             inhabitantcode_chr,
                                             jszazd_vchr,
                                             date_dat,
                                             zszhqx_int,
                                             wxdfj_int,
                                             yzywfzy_int,
                                             ywfzybx_int,
                                             yjcztcz_int,
                                             yjcztczqt_vchr,
                                             languagesupport_int,
                                             comfort_int,
                                             bodyrestrain_int,
                                             fywgy_vchr,
                                             zyzl_int,
                                             lgzl_int,
                                             dqlz_int,
                                             lsclhfjgc_int,
                                             qtclqt_vchr,
                                             zszhfj_int,
                                             scldyzywfzy_int,
                                             handledoctor_vchr,
                                             speconrecord_vchr,
                                             status_int)
                                     values(?,?,?,?,?,?,?,?,?,?,?,?,
                                            ?,?,?,?,?,?,?,?,?,?,?,?)";

            try
            {
                //取序列号作为SEQID
                lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_public", out lngSeqid);
                if (lngRes <= 0) return lngRes;

                clsHRPTableService svcTable = new clsHRPTableService();
                IDataParameter[] aobjDbPara = null;
                // 24 parameters for 24 ? markers. Index 23 is the status.
                svcTable.CreateDatabaseParameter(24, ref aobjDbPara);

                aobjDbPara[0].Value = lngSeqid;
                aobjDbPara[1].Value = p_objAddEmergencyTreatmentRecord.m_strinhabitantcode_chr.ToString().Trim();
                aobjDbPara[2].Value = p_objAddEmergencyTreatmentRecord.m_strjszazd_vchr.ToString();
                // The treatment date is explicitly typed as DateTime before its value is set, in
                // both this insert and the history copy.
                aobjDbPara[3].DbType = DbType.DateTime;
                aobjDbPara[3].Value = p_objAddEmergencyTreatmentRecord.m_dtdate_dat;
                aobjDbPara[4].Value = p_objAddEmergencyTreatmentRecord.m_intzszhqx_int;
                aobjDbPara[5].Value = p_objAddEmergencyTreatmentRecord.m_intwxdfj_int;
                aobjDbPara[6].Value = p_objAddEmergencyTreatmentRecord.m_intyzywfzy_int;
                aobjDbPara[7].Value = p_objAddEmergencyTreatmentRecord.m_intywfzybx_int;
                aobjDbPara[8].Value = p_objAddEmergencyTreatmentRecord.m_intyjcztcz_int;
                aobjDbPara[9].Value = p_objAddEmergencyTreatmentRecord.m_stryjcztczqt_vchr.ToString();
                aobjDbPara[10].Value = p_objAddEmergencyTreatmentRecord.m_intlanguagesupport_int;
                aobjDbPara[11].Value = p_objAddEmergencyTreatmentRecord.m_intcomfort_int;
                aobjDbPara[12].Value = p_objAddEmergencyTreatmentRecord.m_intbodyrestrain_int;
                aobjDbPara[13].Value = p_objAddEmergencyTreatmentRecord.m_strfywgy_vchr.ToString();
                aobjDbPara[14].Value = p_objAddEmergencyTreatmentRecord.m_intzyzl_int;
                aobjDbPara[15].Value = p_objAddEmergencyTreatmentRecord.m_intlgzl_int;
                aobjDbPara[16].Value = p_objAddEmergencyTreatmentRecord.m_intdqlz_int;
                aobjDbPara[17].Value = p_objAddEmergencyTreatmentRecord.m_intlsclhfjgc_int;
                aobjDbPara[18].Value = p_objAddEmergencyTreatmentRecord.m_strqtclqt_vchr.ToString();
                aobjDbPara[19].Value = p_objAddEmergencyTreatmentRecord.m_intzszhfj_int;
                aobjDbPara[20].Value = p_objAddEmergencyTreatmentRecord.m_intscldyzywfzy_int;
                aobjDbPara[21].Value = p_objAddEmergencyTreatmentRecord.m_strhandledoctor_vchr.ToString();
                aobjDbPara[22].Value = p_objAddEmergencyTreatmentRecord.m_strspeconrecord_vchr.ToString();
                // status_int comes from the VO, while the update and delete methods for this table
                // act only on rows whose status is 1.
                aobjDbPara[23].Value = p_objAddEmergencyTreatmentRecord.m_intstatus_int;

                long lngAffectRows = -1;
                lngRes = svcTable.lngExecuteParameterSQL(strSQL, ref lngAffectRows, aobjDbPara);
                // A failed current insert returns here, leaving no history row and an out value of
                // 0.
                if (lngRes <= 0) return lngRes;

                // Lists the same 23 data columns in the same order, then operatorid_chr at index
                // 23 where status_int was, plus sysdate. Indices 0 to 22 therefore match the first
                // insert exactly.
                strSQL = @"insert into t_cs_mentalillet_history_lj 
                                            (seqid_int,
                                             inhabitantcode_chr,
                                             jszazd_vchr,
                                             date_dat,
                                             zszhqx_int,
                                             wxdfj_int,
                                             yzywfzy_int,
                                             ywfzybx_int,
                                             yjcztcz_int,
                                             yjcztczqt_vchr,
                                             languagesupport_int,
                                             comfort_int,
                                             bodyrestrain_int,
                                             fywgy_vchr,
                                             zyzl_int,
                                             lgzl_int,
                                             dqlz_int,
                                             lsclhfjgc_int,
                                             qtclqt_vchr,
                                             zszhfj_int,
                                             scldyzywfzy_int,
                                             handledoctor_vchr,
                                             speconrecord_vchr,
                                             operatorid_chr,
                                             operatedate_dat)
                                     values(?,?,?,?,?,?,?,?,?,?,?,?,
                                            ?,?,?,?,?,?,?,?,?,?,?,?,sysdate)";

                aobjDbPara = null;
                // A new set of 24 parameters is created for the history statement.
                svcTable.CreateDatabaseParameter(24, ref aobjDbPara);

                aobjDbPara[0].Value = lngSeqid;
                aobjDbPara[1].Value = p_objAddEmergencyTreatmentRecord.m_strinhabitantcode_chr.ToString().Trim();
                aobjDbPara[2].Value = p_objAddEmergencyTreatmentRecord.m_strjszazd_vchr.ToString();
                aobjDbPara[3].DbType = DbType.DateTime;
                aobjDbPara[3].Value = p_objAddEmergencyTreatmentRecord.m_dtdate_dat;
                aobjDbPara[4].Value = p_objAddEmergencyTreatmentRecord.m_intzszhqx_int;
                aobjDbPara[5].Value = p_objAddEmergencyTreatmentRecord.m_intwxdfj_int;
                aobjDbPara[6].Value = p_objAddEmergencyTreatmentRecord.m_intyzywfzy_int;
                aobjDbPara[7].Value = p_objAddEmergencyTreatmentRecord.m_intywfzybx_int;
                aobjDbPara[8].Value = p_objAddEmergencyTreatmentRecord.m_intyjcztcz_int;
                aobjDbPara[9].Value = p_objAddEmergencyTreatmentRecord.m_stryjcztczqt_vchr.ToString();
                aobjDbPara[10].Value = p_objAddEmergencyTreatmentRecord.m_intlanguagesupport_int;
                aobjDbPara[11].Value = p_objAddEmergencyTreatmentRecord.m_intcomfort_int;
                aobjDbPara[12].Value = p_objAddEmergencyTreatmentRecord.m_intbodyrestrain_int;
                aobjDbPara[13].Value = p_objAddEmergencyTreatmentRecord.m_strfywgy_vchr.ToString();
                aobjDbPara[14].Value = p_objAddEmergencyTreatmentRecord.m_intzyzl_int;
                aobjDbPara[15].Value = p_objAddEmergencyTreatmentRecord.m_intlgzl_int;
                aobjDbPara[16].Value = p_objAddEmergencyTreatmentRecord.m_intdqlz_int;
                aobjDbPara[17].Value = p_objAddEmergencyTreatmentRecord.m_intlsclhfjgc_int;
                aobjDbPara[18].Value = p_objAddEmergencyTreatmentRecord.m_strqtclqt_vchr.ToString();
                aobjDbPara[19].Value = p_objAddEmergencyTreatmentRecord.m_intzszhfj_int;
                aobjDbPara[20].Value = p_objAddEmergencyTreatmentRecord.m_intscldyzywfzy_int;
                aobjDbPara[21].Value = p_objAddEmergencyTreatmentRecord.m_strhandledoctor_vchr.ToString();
                aobjDbPara[22].Value = p_objAddEmergencyTreatmentRecord.m_strspeconrecord_vchr.ToString();
                // Index 23 holds the operator id instead of the status.
                aobjDbPara[23].Value = p_objAddEmergencyTreatmentRecord.m_stroperatorid_chr.ToString();
                
                lngRes = svcTable.lngExecuteParameterSQL(strSQL, ref lngAffectRows, aobjDbPara);

                svcTable.Dispose();
                svcTable = null;

                // The seqid is handed back only after the history insert returns a positive
                // result.
                if (lngRes > 0)
                {
                    p_lngSeqid = lngSeqid;
                }

            }
            catch (Exception ex)
            {
                // Logs the exception, returns -1 and votes to abort, so neither insert is kept
                // when the transaction ends.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
                lngRes = -1;
                ContextUtil.SetAbort();

            }
            finally
            {
                p_objAddEmergencyTreatmentRecord = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Adds a social-function visit row keyed by a new seq_cs_public value, then its history
        /// copy, using 31 parameters for each statement. The out parameter is named p_lngSeqID here
        /// and is set only after both inserts return positive results. The check date and estimate
        /// date may be missing: DateTime.MinValue is written as NULL in both rows.
        /// </summary>
        [AutoComplete]
        public long m_lngAddVisSocFunRecord(IPrincipal p_objPrincipal, 
                                              clsMentalIllVisSocFunLJ_VO p_objVisSocFunVO,
                                              out long p_lngSeqID)
        {
            long lngRes = 0;
            // Zeroed first, so every return path, including a refused privilege check, leaves the
            // out parameter at 0.
            p_lngSeqID = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsMentalIllnessInfoComplement_ljModifyServ", "m_lngAddVisSocFunRecord");
            if (lngRes <= 0) return lngRes;

            long lngSeqid = 0;
            // 31 columns: seqid, resident code, visit date, 27 assessment and estimate fields, and
            // status_int last at index 30.
            string strSQL = @"insert into t_cs_mentalillvissocfun_lj 
                                                     (seqid_int,
                                                      inhabitantcode_chr,
                                                      visitdate_dat,
                                                      seeadoctor_int,
                                                      work_int,
                                                      marriagefunction_int,
                                                      parentfunction_int,
                                                      socialityretreat_int,
                                                      jtwshhd_int,
                                                      jtnhd_int,
                                                      familyfunction_int,
                                                      personalcare_int,
                                                      dwjxqhgx_int,
                                                      responsibilityplan_int,
                                                      sdsstp,
                                                      studycondition_int,
                                                      recoverymeasure_int,
                                                      lockrecord_int,
                                                      doctorname_vchr,
                                                      checkitem_vchr,
                                                      checkdate_dat,
                                                      checkresult_int,
                                                      abnormalitem_vchr,
                                                      clinicalmanage_vchr,
                                                      bqztbh_int,
                                                      totalityestimate_int,
                                                      jhzlkfyj_vchr,
                                                      estimateunit_vchr,
                                                      estimateperson,
                                                      estimatedate_dat,
                                                      status_int)
                                               values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

            try
            {
                //取序列号作为SEQID
                lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_public", out lngSeqid);
                if (lngRes <= 0) return lngRes;

                clsHRPTableService svcTable = new clsHRPTableService();
                IDataParameter[] aobjDbPara = null;
               

                // Created only after the sequence read succeeds. It makes 31 parameters for 31 ?
                // markers.
                svcTable.CreateDatabaseParameter(31, ref aobjDbPara);

                aobjDbPara[0].Value = lngSeqid;
                aobjDbPara[1].Value = p_objVisSocFunVO.m_strinhabitantcode_chr.ToString().Trim();
                // The visit date is always typed and bound as a date. Unlike the check and
                // estimate dates, it is never turned into NULL.
                aobjDbPara[2].DbType = DbType.DateTime;
                aobjDbPara[2].Value = p_objVisSocFunVO.m_dtvisitdate_dat;
                aobjDbPara[3].Value = p_objVisSocFunVO.m_intseeadoctor_int;
                aobjDbPara[4].Value = p_objVisSocFunVO.m_intwork_int;
                aobjDbPara[5].Value = p_objVisSocFunVO.m_intmarriagefunction_int;
                aobjDbPara[6].Value = p_objVisSocFunVO.m_intparentfunction_int;
                aobjDbPara[7].Value = p_objVisSocFunVO.m_intsocialityretreat_int;
                aobjDbPara[8].Value = p_objVisSocFunVO.m_intjtwshhd_int;
                aobjDbPara[9].Value = p_objVisSocFunVO.m_intjtnhd_int;
                aobjDbPara[10].Value = p_objVisSocFunVO.m_intfamilyfunction_int;
                aobjDbPara[11].Value = p_objVisSocFunVO.m_intpersonalcare_int;
                aobjDbPara[12].Value = p_objVisSocFunVO.m_intdwjxqhgx_int;
                aobjDbPara[13].Value = p_objVisSocFunVO.m_intresponsibilityplan_int;
                aobjDbPara[14].Value = p_objVisSocFunVO.m_intsdsstp;
                aobjDbPara[15].Value = p_objVisSocFunVO.m_intstudycondition_int;
                aobjDbPara[16].Value = p_objVisSocFunVO.m_intrecoverymeasure_int;
                aobjDbPara[17].Value = p_objVisSocFunVO.m_intlockrecord_int;
                aobjDbPara[18].Value = p_objVisSocFunVO.m_strdoctorname_vchr.ToString();
                aobjDbPara[19].Value = p_objVisSocFunVO.m_strcheckitem_vchr.ToString();
                // DateTime.MinValue marks an unset check date and is stored as DBNull, so the
                // column becomes NULL. Any other value is typed DateTime and bound. For example, a
                // VO whose check date was left at default(DateTime), which equals MinValue,
                // produces a NULL checkdate_dat.
                if(p_objVisSocFunVO.m_dtcheckdate_dat != DateTime.MinValue)
                {
                    aobjDbPara[20].DbType = DbType.DateTime;
                    // Convert.ToDateTime on a DateTime returns the same value, so the date is
                    // bound unchanged.
                    aobjDbPara[20].Value = Convert.ToDateTime(p_objVisSocFunVO.m_dtcheckdate_dat);
                }
                else
                {
                    // DbType is not set on this branch. The parameter carries DBNull, so the
                    // column is written as NULL.
                    aobjDbPara[20].Value = DBNull.Value;
                }

                aobjDbPara[21].Value = p_objVisSocFunVO.m_intcheckresult_int;
                aobjDbPara[22].Value = p_objVisSocFunVO.m_strabnormalitem_vchr.ToString();
                aobjDbPara[23].Value = p_objVisSocFunVO.m_strclinicalmanage_vchr.ToString();
                aobjDbPara[24].Value = p_objVisSocFunVO.m_intbqztbh_int;
                aobjDbPara[25].Value = p_objVisSocFunVO.m_inttotalityestimate_int;
                aobjDbPara[26].Value = p_objVisSocFunVO.m_strjhzlkfyj_vchr.ToString();
                aobjDbPara[27].Value = p_objVisSocFunVO.m_strestimateunit_vchr.ToString();
                aobjDbPara[28].Value = p_objVisSocFunVO.m_strestimateperson.ToString();
                // The same MinValue-to-NULL rule applies to the estimate date at index 29.
                if(p_objVisSocFunVO.m_dtestimatedate_dat != DateTime.MinValue)
                {
                    aobjDbPara[29].DbType = DbType.DateTime;
                    aobjDbPara[29].Value = Convert.ToDateTime(p_objVisSocFunVO.m_dtestimatedate_dat);
                }
                else
                {
                    aobjDbPara[29].Value = DBNull.Value;
                }

                // Index 30 binds the status from the VO. Later updates and deletes on this table
                // only match rows whose status is 1.
                aobjDbPara[30].Value = p_objVisSocFunVO.m_intstatus_int;

                long lngAffectRows = -1;
                lngRes = svcTable.lngExecuteParameterSQL(strSQL, ref lngAffectRows, aobjDbPara);
                // If the current insert fails, its result is returned, no history row is written
                // and p_lngSeqID stays 0.
                if (lngRes <= 0) return lngRes;

                // The history layout keeps the 30 data columns in order. operatorid_chr replaces
                // status_int at index 30, and sysdate fills operatedate_dat.
                strSQL = @"insert into t_cs_mentalillvsf_history_lj 
                                                     (seqid_int,
                                                      inhabitantcode_chr,
                                                      visitdate_dat,
                                                      seeadoctor_int,
                                                      work_int,
                                                      marriagefunction_int,
                                                      parentfunction_int,
                                                      socialityretreat_int,
                                                      jtwshhd_int,
                                                      jtnhd_int,
                                                      familyfunction_int,
                                                      personalcare_int,
                                                      dwjxqhgx_int,
                                                      responsibilityplan_int,
                                                      sdsstp,
                                                      studycondition_int,
                                                      recoverymeasure_int,
                                                      lockrecord_int,
                                                      doctorname_vchr,
                                                      checkitem_vchr,
                                                      checkdate_dat,
                                                      checkresult_int,
                                                      abnormalitem_vchr,
                                                      clinicalmanage_vchr,
                                                      bqztbh_int,
                                                      totalityestimate_int,
                                                      jhzlkfyj_vchr,
                                                      estimateunit_vchr,
                                                      estimateperson,
                                                      estimatedate_dat,
                                                      operatorid_chr,
                                                      operatedate_dat)
                                               values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,sysdate)";

                aobjDbPara = null;
                // A new array of 31 parameters is created for the history insert.
                svcTable.CreateDatabaseParameter(31, ref aobjDbPara);

                aobjDbPara[0].Value = lngSeqid;
                aobjDbPara[1].Value = p_objVisSocFunVO.m_strinhabitantcode_chr.ToString().Trim();
                aobjDbPara[2].DbType = DbType.DateTime;
                aobjDbPara[2].Value = p_objVisSocFunVO.m_dtvisitdate_dat;
                aobjDbPara[3].Value = p_objVisSocFunVO.m_intseeadoctor_int;
                aobjDbPara[4].Value = p_objVisSocFunVO.m_intwork_int;
                aobjDbPara[5].Value = p_objVisSocFunVO.m_intmarriagefunction_int;
                aobjDbPara[6].Value = p_objVisSocFunVO.m_intparentfunction_int;
                aobjDbPara[7].Value = p_objVisSocFunVO.m_intsocialityretreat_int;
                aobjDbPara[8].Value = p_objVisSocFunVO.m_intjtwshhd_int;
                aobjDbPara[9].Value = p_objVisSocFunVO.m_intjtnhd_int;
                aobjDbPara[10].Value = p_objVisSocFunVO.m_intfamilyfunction_int;
                aobjDbPara[11].Value = p_objVisSocFunVO.m_intpersonalcare_int;
                aobjDbPara[12].Value = p_objVisSocFunVO.m_intdwjxqhgx_int;
                aobjDbPara[13].Value = p_objVisSocFunVO.m_intresponsibilityplan_int;
                aobjDbPara[14].Value = p_objVisSocFunVO.m_intsdsstp;
                aobjDbPara[15].Value = p_objVisSocFunVO.m_intstudycondition_int;
                aobjDbPara[16].Value = p_objVisSocFunVO.m_intrecoverymeasure_int;
                aobjDbPara[17].Value = p_objVisSocFunVO.m_intlockrecord_int;
                aobjDbPara[18].Value = p_objVisSocFunVO.m_strdoctorname_vchr.ToString();
                aobjDbPara[19].Value = p_objVisSocFunVO.m_strcheckitem_vchr.ToString();
                // The same MinValue check is repeated, so the current row and the history row
                // agree on whether the check date is NULL.
                if (p_objVisSocFunVO.m_dtcheckdate_dat != DateTime.MinValue)
                {
                    aobjDbPara[20].DbType = DbType.DateTime;
                    aobjDbPara[20].Value = Convert.ToDateTime(p_objVisSocFunVO.m_dtcheckdate_dat);
                }
                else
                {
                    aobjDbPara[20].Value = DBNull.Value;
                }

                aobjDbPara[21].Value = p_objVisSocFunVO.m_intcheckresult_int;
                aobjDbPara[22].Value = p_objVisSocFunVO.m_strabnormalitem_vchr.ToString();
                aobjDbPara[23].Value = p_objVisSocFunVO.m_strclinicalmanage_vchr.ToString();
                aobjDbPara[24].Value = p_objVisSocFunVO.m_intbqztbh_int;
                aobjDbPara[25].Value = p_objVisSocFunVO.m_inttotalityestimate_int;
                aobjDbPara[26].Value = p_objVisSocFunVO.m_strjhzlkfyj_vchr.ToString();
                aobjDbPara[27].Value = p_objVisSocFunVO.m_strestimateunit_vchr.ToString();
                aobjDbPara[28].Value = p_objVisSocFunVO.m_strestimateperson.ToString();
                // The estimate date is mapped the same way as in the current insert, so both rows
                // agree.
                if (p_objVisSocFunVO.m_dtestimatedate_dat != DateTime.MinValue)
                {
                    aobjDbPara[29].DbType = DbType.DateTime;
                    aobjDbPara[29].Value = Convert.ToDateTime(p_objVisSocFunVO.m_dtestimatedate_dat);
                }
                else
                {
                    aobjDbPara[29].Value = DBNull.Value;
                }
                // Index 30 holds the operator id. It must be non-null because ToString is called
                // on it.
                aobjDbPara[30].Value = p_objVisSocFunVO.m_stroperatorid_chr.ToString();

                lngRes = svcTable.lngExecuteParameterSQL(strSQL, ref lngAffectRows, aobjDbPara);

                svcTable.Dispose();
                svcTable = null;
                               
                // Only a positive history result publishes the seqid to the caller.
                if (lngRes > 0)
                {
                    p_lngSeqID = lngSeqid;
                }
                               
            }
            catch (Exception ex)
            {
                // Any exception ends here: it is logged, the result is -1, the transaction is
                // voted to abort, and p_lngSeqID keeps its initial 0.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
                lngRes = -1;
                ContextUtil.SetAbort();

            }
            finally
            {
                p_objVisSocFunVO = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Adds a drug row. The new number comes from SEQ_CS_MentalIllEditDrug, a different
        /// sequence from seq_cs_public, and goes into seqdrugid_int. seqid_int is copied from the
        /// VO. The out value is the new seqdrugid, which m_lngDelDrugCure uses to find the row, and
        /// it is set only after both inserts succeed.
        /// </summary>
        [AutoComplete]
        public long m_lngAddCureDrug(IPrincipal p_objPrincipal, clsMentalIllEmeTreRecordLJ_Drug_VO p_objEmeTreDrug, out long p_lngSeqId)
        {

            //添加用户信息
            long lngRes = 0;
            // Set before the privilege check so that the early return still leaves a defined out
            // value.
            p_lngSeqId = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsMentalIllnessInfoComplement_ljModifyServ", "m_lngAddCureDrug");
            if (lngRes <= 0) return lngRes;

            long lngSeqid = 0;
            // 10 columns: seqid, seqdrugid, resident code, status, then six drug fields.
            string strSQL = @"insert into t_cs_mentalilletrerecdrug_lj 
                                                       (seqid_int,
                                                        seqdrugid_int,
                                                        inhabitantcode_chr,
                                                        status_int,
                                                        drugname_vchr,
                                                        drugdose_vchr,
                                                        druguseage_vchr,
                                                        drugeffect_vchr,
                                                        drugother_vchr,
                                                        drupdoseunit_vchr)
                                                        values(?,?,?,?,?,?,?,?,?,?)";

            try
            {
                

                //取序列号作为SEQID
                lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "SEQ_CS_MentalIllEditDrug", out lngSeqid);
                if (lngRes <= 0) return lngRes;

                clsHRPTableService svcTable = new clsHRPTableService();
                IDataParameter[] aobjDbPara = null;
                svcTable.CreateDatabaseParameter(10, ref aobjDbPara);
                // seqid_int comes from the VO, not from the sequence. The newly drawn value goes
                // to index 1, seqdrugid_int.
                aobjDbPara[0].Value = p_objEmeTreDrug.m_lngseqid_int;
                aobjDbPara[1].Value = lngSeqid;
                // These string fields are bound directly, without ToString or Trim, so a null
                // field does not throw here. The resident code is stored exactly as given.
                aobjDbPara[2].Value = p_objEmeTreDrug.m_strinhabitantcode_chr;
                aobjDbPara[3].Value = p_objEmeTreDrug.m_intstatus_int;
                aobjDbPara[4].Value = p_objEmeTreDrug.m_strdrugname_vchr;
                aobjDbPara[5].Value = p_objEmeTreDrug.m_strdrugdose_vchr;
                aobjDbPara[6].Value = p_objEmeTreDrug.m_strdruguseage_vchr;
                aobjDbPara[7].Value = p_objEmeTreDrug.m_strdrugeffect_vchr;
                aobjDbPara[8].Value = p_objEmeTreDrug.m_strdrugother_vchr;
                aobjDbPara[9].Value = p_objEmeTreDrug.m_strdrupdoseunit_vchr;

                long lngAffectRows = -1;
                lngRes = svcTable.lngExecuteParameterSQL(strSQL, ref lngAffectRows, aobjDbPara);
                // A failed current insert returns its result here, and the out value stays 0.
                if (lngRes <= 0) return lngRes;

                // The history table has no status_int column. The operator id takes index 9, so
                // the six drug fields move from indices 4 to 9 in the first insert to indices 3 to
                // 8 here.
                strSQL = @"insert into t_cs_mentalilletdr_history_lj 
                                                       (seqid_int,
                                                        seqdrugid_int,
                                                        inhabitantcode_chr,
                                                        drugname_vchr,
                                                        drugdose_vchr,
                                                        druguseage_vchr,
                                                        drugeffect_vchr,
                                                        drugother_vchr,
                                                        drupdoseunit_vchr,
                                                        operatorid_chr,
                                                        operatedate_dat)
                                                        values(?,?,?,?,?,?,?,?,?,?,sysdate)";

                aobjDbPara = null;
                svcTable.CreateDatabaseParameter(10, ref aobjDbPara);
                // The same seqid and the new seqdrugid link the history row to the row just
                // inserted.
                aobjDbPara[0].Value = p_objEmeTreDrug.m_lngseqid_int;
                aobjDbPara[1].Value = lngSeqid;
                aobjDbPara[2].Value = p_objEmeTreDrug.m_strinhabitantcode_chr;
                aobjDbPara[3].Value = p_objEmeTreDrug.m_strdrugname_vchr;
                aobjDbPara[4].Value = p_objEmeTreDrug.m_strdrugdose_vchr;
                aobjDbPara[5].Value = p_objEmeTreDrug.m_strdruguseage_vchr;
                aobjDbPara[6].Value = p_objEmeTreDrug.m_strdrugeffect_vchr;
                aobjDbPara[7].Value = p_objEmeTreDrug.m_strdrugother_vchr;
                aobjDbPara[8].Value = p_objEmeTreDrug.m_strdrupdoseunit_vchr;
                // Only the operator id goes through ToString in this array, so it is the one field
                // here that throws when null.
                aobjDbPara[9].Value = p_objEmeTreDrug.m_stroperatorid_chr.ToString();

                lngRes = svcTable.lngExecuteParameterSQL(strSQL, ref lngAffectRows, aobjDbPara);

                svcTable.Dispose();
                svcTable = null;
                               
                // The seqdrugid is returned only when the history insert also succeeds.
                if (lngRes > 0)
                {
                    p_lngSeqId = lngSeqid;
                }
                               
            }
            catch (Exception ex)
            {
                // Logs the exception, returns -1 and votes to abort the transaction.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
                lngRes = -1;
                ContextUtil.SetAbort();

            }
            finally
            {
                p_objEmeTreDrug = null;
            }
            return lngRes;
        }
        #region 修改

        /// <summary>
        /// Overwrites every data column of the active info row for a resident, stamps modify_dat
        /// with sysdate, and then appends a history snapshot of the new values. The row is found by
        /// the trimmed resident code alone, without a seqid. There is no finally block, and the
        /// return value follows the same rules as m_lngAddNewRecord.
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateRecord(IPrincipal p_objPrincipal,
                                        clsMentalIllnessInfoLJ_VO p_objUpdateRecord)
        {

            //修改
            long lngRes = 0;
            // The permission looked up for an update is separate from the one for an add, because
            // the method name passed here is different.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsMentalIllnessInfoComplement_ljModifyServ", "m_lngUpdateRecord");
            if (lngRes <= 0) return lngRes;

            // 78 SET values plus one WHERE value make 79 parameters. The resident code is both set
            // and matched, with the same trimmed value at indices 0 and 78, so the key never
            // changes. status_int is not in the SET list, so the row stays at 1. createdate_dat
            // and creater_vchr are in the list, so the VO must carry the original creation values
            // or they are replaced.
            string strSQL = @"update t_cs_mentalillnessinfo_lj
                                set   inhabitantcode_chr = ?,
                                      economicposition_int = ?,
                                      orderliesname_vchr = ?,
                                      relation_vchr = ?,
                                      orderliesphone_vchr = ?,
                                      orderliesaddr_vchr = ?,
                                      orderliespc_vchr = ?,
                                      fristdate_dat = ?,
                                      jwqbxs_int = ?,
                                      jwzyzz_vchr = ?,
                                      jwzyzzcc_vchr = ?,
                                      jwzyjszzqt_vchr = ?,
                                      lxbc_int = ?,
                                      fbdshjtyx_int = ?,
                                      qtyx_vchr = ?,
                                      blcs_vchr = ?,
                                      zscs_vchr = ?,
                                      zhcs_vchr = ?,
                                      zshacs_vchr = ?,
                                      zshangcs_vchr = ?,
                                      gjcdxws_int = ?,
                                      yfzs_int = ?,
                                      yzzszsxws_int = ?,
                                      ywjjlys_int = ?,
                                      cddxgtz_int = ?,
                                      fshxcdxrgtz_int = ?,
                                      znbljthj_int = ?,
                                      jzs_int = ?,
                                      jbmc_vchr = ?,
                                      yhzgx_vchr = ?,
                                      ywzlqk_int = ?,
                                      ygywmc_vchr = ?,
                                      jwzlxg_vchr = ?,
                                      qtjb_int = ?,
                                      ch_vchr = ?,
                                      xh_vchr = ?,
                                      fdiagnosedate_dat = ?,
                                      diagnosedate_dat = ?,
                                      jwdiagnosehjalriria_vchr = ?,
                                      jwqzyyblh_vchr = ?,
                                      jwzycs_vchr = ?,
                                      mccyrq_dat = ?,
                                      zdfl_vchr = ?,
                                      zdflqt_vchr = ?,
                                      jwqdzd_vchr = ?,
                                      jwdiagnosecode_vchr = ?,
                                      syzdbz_int = ?,
                                      jwsfjd_int = ?,
                                      jwsfjdjl_vchr = ?,
                                      jwldnl_int = ?,
                                      jwldnljl_vchr = ?,
                                      jwscjd_int = ?,
                                      jwscjdjl_vchr = ?,
                                      gsqk_int = ?,
                                      bcregisterdate_dat = ?,
                                      bcdjbq_int = ?,
                                      bcdjblxw_int = ?,
                                      bcdjdiagnosehjalriria_vchr = ?,
                                      bcdjjzyyblh_vchr = ?,
                                      bcdjjzdd_int = ?,
                                      bcdjfyqk_int = ?,
                                      bcdjfyfs_int = ?,
                                      bcdjycx_int = ?,
                                      bcdjblfy_int = ?,
                                      bcdjblfyy_vchr = ?,
                                      bcdjwzyy_int = ?,
                                      bcdjzlxg_int = ?,
                                      ybhyghjd_int = ?,
                                      ygjwxyyxw_int = ?,
                                      ymxshxlcj_int = ?,
                                      ywjjly_int = ?,
                                      qfshzcxt_int = ?,
                                      mqgjxwxgqt_int = ?,
                                      mqgjxwxgqt_vchr = ?,
                                      mqbqbhzlqk_vchr = ?,
                                      createdate_dat = ?,
                                      creater_vchr = ?,
                                      ywzlqkbz_int = ?,modify_dat = sysdate
                                      where inhabitantcode_chr = ?
                                      and status_int = 1";

           
            try
            {
                clsHRPTableService svcTable = new clsHRPTableService();
                IDataParameter[] aobjDbPara = null;

                // 79 parameters: indices 0 to 77 for the SET list and 78 for the WHERE clause.
                svcTable.CreateDatabaseParameter(79, ref aobjDbPara);

                // The trimmed resident code is written to the row and also matched at index 78, so
                // the update cannot move the row to another resident.
                aobjDbPara[0].Value = p_objUpdateRecord.m_strInhabitantCode_chr.ToString().Trim();
                aobjDbPara[1].Value = p_objUpdateRecord.m_intEconomicPosition_int;
                aobjDbPara[2].Value = p_objUpdateRecord.m_strOrderliesName_vchr.ToString();
                aobjDbPara[3].Value = p_objUpdateRecord.m_strRelation_vchr.ToString();
                aobjDbPara[4].Value = p_objUpdateRecord.m_strOrderliesPhone_vchr.ToString();
                aobjDbPara[5].Value = p_objUpdateRecord.m_strOrderliesAddr_vchr.ToString();
                aobjDbPara[6].Value = p_objUpdateRecord.m_strOrderliesPC_vchr.ToString();
                aobjDbPara[7].Value = p_objUpdateRecord.m_dtmFristFBdate_dat; //六项基本信息
                aobjDbPara[8].Value = p_objUpdateRecord.m_intjwqbxs_int;
                aobjDbPara[9].Value = p_objUpdateRecord.m_strjwzyzz_vchr.ToString(); //既往症状
                aobjDbPara[10].Value = p_objUpdateRecord.m_strjwzyzzcc_vchr.ToString();
                aobjDbPara[11].Value = p_objUpdateRecord.m_strjwzyjszzqt_vchr.ToString();
                aobjDbPara[12].Value = p_objUpdateRecord.m_intlxbc_int;
                aobjDbPara[13].Value = p_objUpdateRecord.m_intfbdshjtyx_int; //两周内发病情况
                aobjDbPara[14].Value = p_objUpdateRecord.m_strqtyx_vchr.ToString();
                aobjDbPara[15].Value = p_objUpdateRecord.m_strblcs_vchr.ToString();
                aobjDbPara[16].Value = p_objUpdateRecord.m_strzscs_vchr.ToString();
                aobjDbPara[17].Value = p_objUpdateRecord.m_strzhcs_vchr.ToString();
                aobjDbPara[18].Value = p_objUpdateRecord.m_strzshacs_vchr.ToString();
                aobjDbPara[19].Value = p_objUpdateRecord.m_strzshangcs_vchr.ToString();
                aobjDbPara[20].Value = p_objUpdateRecord.m_intgjcdxws_int; //社会心理学因素
                aobjDbPara[21].Value = p_objUpdateRecord.m_intyfzs_int;
                aobjDbPara[22].Value = p_objUpdateRecord.m_intyzzszsxws_int;
                aobjDbPara[23].Value = p_objUpdateRecord.m_intywjjlys_int;
                aobjDbPara[24].Value = p_objUpdateRecord.m_intcddxgtz_int;
                aobjDbPara[25].Value = p_objUpdateRecord.m_intfshxcdxrgtz_int;
                aobjDbPara[26].Value = p_objUpdateRecord.m_intznbljthj_int;
                aobjDbPara[27].Value = p_objUpdateRecord.m_intjzs_int;
                aobjDbPara[28].Value = p_objUpdateRecord.m_strjbmc_vchr.ToString();
                aobjDbPara[29].Value = p_objUpdateRecord.m_stryhzgx_vchr.ToString();
                aobjDbPara[30].Value = p_objUpdateRecord.m_intywzlqk_int;
                aobjDbPara[31].Value = p_objUpdateRecord.m_strygywmc_vchr.ToString();
                aobjDbPara[32].Value = p_objUpdateRecord.m_strjwzlxg_vchr.ToString();
                aobjDbPara[33].Value = p_objUpdateRecord.m_intqtjb_int;
                aobjDbPara[34].Value = p_objUpdateRecord.m_strch_vchr.ToString();
                aobjDbPara[35].Value = p_objUpdateRecord.m_strxh_vchr.ToString();
                aobjDbPara[36].Value = p_objUpdateRecord.m_dtmfdiagnosedate_dat;
                aobjDbPara[37].Value = p_objUpdateRecord.m_dtmdiagnosedate_dat;
                aobjDbPara[38].Value = p_objUpdateRecord.m_strjwdiagnosehjalriria_vchr.ToString();
                aobjDbPara[39].Value = p_objUpdateRecord.m_strjwqzyyblh_vchr.ToString();
                aobjDbPara[40].Value = p_objUpdateRecord.m_strjwzycs_vchr.ToString();
                aobjDbPara[41].Value = p_objUpdateRecord.m_dtmmccyrq_dat;
                aobjDbPara[42].Value = p_objUpdateRecord.m_strzdfl_vchr.ToString();
                aobjDbPara[43].Value = p_objUpdateRecord.m_strzdflqt_vchr.ToString();
                aobjDbPara[44].Value = p_objUpdateRecord.m_strjwqdzd_vchr.ToString();
                aobjDbPara[45].Value = p_objUpdateRecord.m_strjwdiagnosecode_vchr.ToString();
                aobjDbPara[46].Value = p_objUpdateRecord.m_intsyzdbz_int;
                aobjDbPara[47].Value = p_objUpdateRecord.m_intjwsfjd_int;
                aobjDbPara[48].Value = p_objUpdateRecord.m_strjwsfjdjl_vchr.ToString();
                aobjDbPara[49].Value = p_objUpdateRecord.m_intjwldnl_int;
                aobjDbPara[50].Value = p_objUpdateRecord.m_strjwldnljl_vchr.ToString();
                aobjDbPara[51].Value = p_objUpdateRecord.m_intjwscjd_int;
                aobjDbPara[52].Value = p_objUpdateRecord.m_strjwscjdjl_vchr.ToString();
                aobjDbPara[53].Value = p_objUpdateRecord.m_intgsqk_int;
                aobjDbPara[54].Value = p_objUpdateRecord.m_dtmbcregisterdate_dat;
                aobjDbPara[55].Value = p_objUpdateRecord.m_intbcdjbq_int;
                aobjDbPara[56].Value = p_objUpdateRecord.m_intbcdjblxw_int;
                aobjDbPara[57].Value = p_objUpdateRecord.m_strbcdjdiagnosehjalriria_vchr.ToString();
                aobjDbPara[58].Value = p_objUpdateRecord.m_strbcdjjzyyblh_vchr.ToString();
                aobjDbPara[59].Value = p_objUpdateRecord.m_intbcdjjzdd_int;
                aobjDbPara[60].Value = p_objUpdateRecord.m_intbcdjfyqk_int;
                aobjDbPara[61].Value = p_objUpdateRecord.m_intbcdjfyfs_int;
                aobjDbPara[62].Value = p_objUpdateRecord.m_intbcdjycx_int;
                aobjDbPara[63].Value = p_objUpdateRecord.m_intbcdjblfy_int;
                aobjDbPara[64].Value = p_objUpdateRecord.m_strbcdjblfyy_vchr.ToString();
                aobjDbPara[65].Value = p_objUpdateRecord.m_intbcdjwzyy_int;
                aobjDbPara[66].Value = p_objUpdateRecord.m_intbcdjzlxg_int;
                aobjDbPara[67].Value = p_objUpdateRecord.m_intybhyghjd_int;
                aobjDbPara[68].Value = p_objUpdateRecord.m_intygjwxyyxw_int;
                aobjDbPara[69].Value = p_objUpdateRecord.m_intymxshxlcj_int;
                aobjDbPara[70].Value = p_objUpdateRecord.m_intywjjly_int;
                aobjDbPara[71].Value = p_objUpdateRecord.m_intqfshzcxt_int;
                aobjDbPara[72].Value = p_objUpdateRecord.m_intmqgjxwxgqt_int;
                aobjDbPara[73].Value = p_objUpdateRecord.m_strmqgjxwxgqt_vchr.ToString();
                aobjDbPara[74].Value = p_objUpdateRecord.m_strmqbqbhzlqk_vchr.ToString();
                // The creation date and creator are rewritten from the VO on every update, not
                // kept from the stored row.
                aobjDbPara[75].Value = p_objUpdateRecord.m_dtmcreatedate_dat;
                aobjDbPara[76].Value = p_objUpdateRecord.m_strcreater_vchr.ToString();
                aobjDbPara[77].Value = p_objUpdateRecord.m_intywzlqkbz_int;
                // Index 78 binds the WHERE clause, not a column. It repeats the trimmed resident
                // code from index 0.
                aobjDbPara[78].Value = p_objUpdateRecord.m_strInhabitantCode_chr.ToString().Trim();

                long lngAffectRows = -1;
                lngRes = svcTable.lngExecuteParameterSQL(strSQL, ref lngAffectRows, aobjDbPara);
                // If the update returns zero or less, no history row is written and that value is
                // returned.
                if (lngRes <= 0) return lngRes;

                // Uses the same history statement as m_lngAddNewRecord, so history rows written by
                // adds and by updates share one layout.
                strSQL = @"insert into t_cs_mentalillinf_history_lj
                                     (inhabitantcode_chr,
                                      economicposition_int,
                                      orderliesname_vchr,
                                      relation_vchr,
                                      orderliesphone_vchr,
                                      orderliesaddr_vchr,
                                      orderliespc_vchr,
                                      fristdate_dat,
                                      jwqbxs_int,
                                      jwzyzz_vchr,
                                      jwzyzzcc_vchr,
                                      jwzyjszzqt_vchr,
                                      lxbc_int,
                                      fbdshjtyx_int,
                                      qtyx_vchr,
                                      blcs_vchr,
                                      zscs_vchr,
                                      zhcs_vchr,
                                      zshacs_vchr,
                                      zshangcs_vchr,
                                      gjcdxws_int,
                                      yfzs_int,
                                      yzzszsxws_int,
                                      ywjjlys_int,
                                      cddxgtz_int,
                                      fshxcdxrgtz_int,
                                      znbljthj_int,
                                      jzs_int,
                                      jbmc_vchr,
                                      yhzgx_vchr,
                                      ywzlqk_int,
                                      ygywmc_vchr,
                                      jwzlxg_vchr,
                                      qtjb_int,
                                      ch_vchr,
                                      xh_vchr,
                                      fdiagnosedate_dat,
                                      diagnosedate_dat,
                                      jwdiagnosehjalriria_vchr,
                                      jwqzyyblh_vchr,
                                      jwzycs_vchr,
                                      mccyrq_dat,
                                      zdfl_vchr,
                                      zdflqt_vchr,
                                      jwqdzd_vchr,
                                      jwdiagnosecode_vchr,
                                      syzdbz_int,
                                      jwsfjd_int,
                                      jwsfjdjl_vchr,
                                      jwldnl_int,
                                      jwldnljl_vchr,
                                      jwscjd_int,
                                      jwscjdjl_vchr,
                                      gsqk_int,
                                      bcregisterdate_dat,
                                      bcdjbq_int,
                                      bcdjblxw_int,
                                      bcdjdiagnosehjalriria_vchr,
                                      bcdjjzyyblh_vchr,
                                      bcdjjzdd_int,
                                      bcdjfyqk_int,
                                      bcdjfyfs_int,
                                      bcdjycx_int,
                                      bcdjblfy_int,
                                      bcdjblfyy_vchr,
                                      bcdjwzyy_int,
                                      bcdjzlxg_int,
                                      ybhyghjd_int,
                                      ygjwxyyxw_int,
                                      ymxshxlcj_int,
                                      ywjjly_int,
                                      qfshzcxt_int,
                                      mqgjxwxgqt_int,
                                      mqgjxwxgqt_vchr,
                                      mqbqbhzlqk_vchr,
                                      createdate_dat,
                                      creater_vchr,
                                      ywzlqkbz_int,
                                      operatorid_chr,
                                      operatedate_dat)                  
                                     values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?,?, ?, ?, ?, ?, ?, ?, ?, ?,
                                     ?,?, ?, ?, ?, ?, ?, ?, ?, ?, ?,?, ?, ?, ?, ?, ?, ?, ?, ?, ?,?, ?, 
                                 ?, ?, ?, ?, ?, ?, ?, ?,?, ?, ?, ?, ?, ?, ?, ?, ?, ?,?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,sysdate)";


                aobjDbPara = null;
                // Rebuilds the array with 79 parameters for the history insert. The update's WHERE
                // value at index 78 is replaced by the operator id.
                svcTable.CreateDatabaseParameter(79, ref aobjDbPara);

                // The bindings repeat the update's SET values, so the history row records the
                // state just written.
                aobjDbPara[0].Value = p_objUpdateRecord.m_strInhabitantCode_chr.ToString().Trim();
                aobjDbPara[1].Value = p_objUpdateRecord.m_intEconomicPosition_int;
                aobjDbPara[2].Value = p_objUpdateRecord.m_strOrderliesName_vchr.ToString();
                aobjDbPara[3].Value = p_objUpdateRecord.m_strRelation_vchr.ToString();
                aobjDbPara[4].Value = p_objUpdateRecord.m_strOrderliesPhone_vchr.ToString();
                aobjDbPara[5].Value = p_objUpdateRecord.m_strOrderliesAddr_vchr.ToString();
                aobjDbPara[6].Value = p_objUpdateRecord.m_strOrderliesPC_vchr.ToString();
                aobjDbPara[7].Value = p_objUpdateRecord.m_dtmFristFBdate_dat; //六项基本信息
                aobjDbPara[8].Value = p_objUpdateRecord.m_intjwqbxs_int;
                aobjDbPara[9].Value = p_objUpdateRecord.m_strjwzyzz_vchr.ToString(); //既往症状
                aobjDbPara[10].Value = p_objUpdateRecord.m_strjwzyzzcc_vchr.ToString();
                aobjDbPara[11].Value = p_objUpdateRecord.m_strjwzyjszzqt_vchr.ToString();
                aobjDbPara[12].Value = p_objUpdateRecord.m_intlxbc_int;
                aobjDbPara[13].Value = p_objUpdateRecord.m_intfbdshjtyx_int; //两周内发病情况
                aobjDbPara[14].Value = p_objUpdateRecord.m_strqtyx_vchr.ToString();
                aobjDbPara[15].Value = p_objUpdateRecord.m_strblcs_vchr.ToString();
                aobjDbPara[16].Value = p_objUpdateRecord.m_strzscs_vchr.ToString();
                aobjDbPara[17].Value = p_objUpdateRecord.m_strzhcs_vchr.ToString();
                aobjDbPara[18].Value = p_objUpdateRecord.m_strzshacs_vchr.ToString();
                aobjDbPara[19].Value = p_objUpdateRecord.m_strzshangcs_vchr.ToString();
                aobjDbPara[20].Value = p_objUpdateRecord.m_intgjcdxws_int; //社会心理学因素
                aobjDbPara[21].Value = p_objUpdateRecord.m_intyfzs_int;
                aobjDbPara[22].Value = p_objUpdateRecord.m_intyzzszsxws_int;
                aobjDbPara[23].Value = p_objUpdateRecord.m_intywjjlys_int;
                aobjDbPara[24].Value = p_objUpdateRecord.m_intcddxgtz_int;
                aobjDbPara[25].Value = p_objUpdateRecord.m_intfshxcdxrgtz_int;
                aobjDbPara[26].Value = p_objUpdateRecord.m_intznbljthj_int;
                aobjDbPara[27].Value = p_objUpdateRecord.m_intjzs_int;
                aobjDbPara[28].Value = p_objUpdateRecord.m_strjbmc_vchr.ToString();
                aobjDbPara[29].Value = p_objUpdateRecord.m_stryhzgx_vchr.ToString();
                aobjDbPara[30].Value = p_objUpdateRecord.m_intywzlqk_int;
                aobjDbPara[31].Value = p_objUpdateRecord.m_strygywmc_vchr.ToString();
                aobjDbPara[32].Value = p_objUpdateRecord.m_strjwzlxg_vchr.ToString();
                aobjDbPara[33].Value = p_objUpdateRecord.m_intqtjb_int;
                aobjDbPara[34].Value = p_objUpdateRecord.m_strch_vchr.ToString();
                aobjDbPara[35].Value = p_objUpdateRecord.m_strxh_vchr.ToString();
                aobjDbPara[36].Value = p_objUpdateRecord.m_dtmfdiagnosedate_dat;
                aobjDbPara[37].Value = p_objUpdateRecord.m_dtmdiagnosedate_dat;
                aobjDbPara[38].Value = p_objUpdateRecord.m_strjwdiagnosehjalriria_vchr.ToString();
                aobjDbPara[39].Value = p_objUpdateRecord.m_strjwqzyyblh_vchr.ToString();
                aobjDbPara[40].Value = p_objUpdateRecord.m_strjwzycs_vchr.ToString();
                aobjDbPara[41].Value = p_objUpdateRecord.m_dtmmccyrq_dat;
                aobjDbPara[42].Value = p_objUpdateRecord.m_strzdfl_vchr.ToString();
                aobjDbPara[43].Value = p_objUpdateRecord.m_strzdflqt_vchr.ToString();
                aobjDbPara[44].Value = p_objUpdateRecord.m_strjwqdzd_vchr.ToString();
                aobjDbPara[45].Value = p_objUpdateRecord.m_strjwdiagnosecode_vchr.ToString();
                aobjDbPara[46].Value = p_objUpdateRecord.m_intsyzdbz_int;
                aobjDbPara[47].Value = p_objUpdateRecord.m_intjwsfjd_int;
                aobjDbPara[48].Value = p_objUpdateRecord.m_strjwsfjdjl_vchr.ToString();
                aobjDbPara[49].Value = p_objUpdateRecord.m_intjwldnl_int;
                aobjDbPara[50].Value = p_objUpdateRecord.m_strjwldnljl_vchr.ToString();
                aobjDbPara[51].Value = p_objUpdateRecord.m_intjwscjd_int;
                aobjDbPara[52].Value = p_objUpdateRecord.m_strjwscjdjl_vchr.ToString();
                aobjDbPara[53].Value = p_objUpdateRecord.m_intgsqk_int;
                aobjDbPara[54].Value = p_objUpdateRecord.m_dtmbcregisterdate_dat;
                aobjDbPara[55].Value = p_objUpdateRecord.m_intbcdjbq_int;
                aobjDbPara[56].Value = p_objUpdateRecord.m_intbcdjblxw_int;
                aobjDbPara[57].Value = p_objUpdateRecord.m_strbcdjdiagnosehjalriria_vchr.ToString();
                aobjDbPara[58].Value = p_objUpdateRecord.m_strbcdjjzyyblh_vchr.ToString();
                aobjDbPara[59].Value = p_objUpdateRecord.m_intbcdjjzdd_int;
                aobjDbPara[60].Value = p_objUpdateRecord.m_intbcdjfyqk_int;
                aobjDbPara[61].Value = p_objUpdateRecord.m_intbcdjfyfs_int;
                aobjDbPara[62].Value = p_objUpdateRecord.m_intbcdjycx_int;
                aobjDbPara[63].Value = p_objUpdateRecord.m_intbcdjblfy_int;
                aobjDbPara[64].Value = p_objUpdateRecord.m_strbcdjblfyy_vchr.ToString();
                aobjDbPara[65].Value = p_objUpdateRecord.m_intbcdjwzyy_int;
                aobjDbPara[66].Value = p_objUpdateRecord.m_intbcdjzlxg_int;
                aobjDbPara[67].Value = p_objUpdateRecord.m_intybhyghjd_int;
                aobjDbPara[68].Value = p_objUpdateRecord.m_intygjwxyyxw_int;
                aobjDbPara[69].Value = p_objUpdateRecord.m_intymxshxlcj_int;
                aobjDbPara[70].Value = p_objUpdateRecord.m_intywjjly_int;
                aobjDbPara[71].Value = p_objUpdateRecord.m_intqfshzcxt_int;
                aobjDbPara[72].Value = p_objUpdateRecord.m_intmqgjxwxgqt_int;
                aobjDbPara[73].Value = p_objUpdateRecord.m_strmqgjxwxgqt_vchr.ToString();
                aobjDbPara[74].Value = p_objUpdateRecord.m_strmqbqbhzlqk_vchr.ToString();
                aobjDbPara[75].Value = p_objUpdateRecord.m_dtmcreatedate_dat;
                aobjDbPara[76].Value = p_objUpdateRecord.m_strcreater_vchr.ToString();
                aobjDbPara[77].Value = p_objUpdateRecord.m_intywzlqkbz_int;
                // Index 78 is the operator id, taken from the same VO as the update values.
                aobjDbPara[78].Value = p_objUpdateRecord.m_stroperatorid_chr.ToString();

                // The history insert's result is returned as the method's result.
                lngRes = svcTable.lngExecuteParameterSQL(strSQL, ref lngAffectRows, aobjDbPara);

                svcTable.Dispose();
                svcTable = null;
            }
            catch (Exception ex)
            {
                // Logs the exception, sets -1 and votes to abort the transaction.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
                lngRes = -1;
                ContextUtil.SetAbort();

            }

            return lngRes;

        }

        /// <summary>
        /// Rewrites one active visit row found by p_lngSqeID and the trimmed resident code, forces
        /// its status to 1, and then appends a history copy. The seqid comes from the separate
        /// argument, not from the VO, so it must be the value that m_lngAddVisitRecord returned.
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateVisitRecord(IPrincipal p_objPrincipal, clsMentalIllVisitRecordLJ_VO p_objUpdateVisitRecord,long p_lngSqeID)
        {

            //修改
            long lngRes = 0;
            // The privilege check uses this method's own name, so update rights are looked up
            // apart from add rights.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsMentalIllnessInfoComplement_ljModifyServ", "m_lngUpdateVisitRecord");
            if (lngRes <= 0) return lngRes;

            // 20 SET values plus seqid and resident code in the WHERE clause give 22 parameters.
            // seqid_int and inhabitantcode_chr are set to the same values they are matched on.
            // Because of the status_int = 1 condition, a row soft-deleted by
            // m_lngDeleteVisitRecord is left unchanged.
            string strSQL = @"update t_cs_mentalillvisitrecord_lj t
                                 set seqid_int = ?,
                                     inhabitantcode_chr = ?,
                                     status_int = ?,
                                     recorddate_dat = ?,
                                     withdrawreason_int = ?,
                                     blcs_vchr = ?,
                                     zscs_vchr = ?,
                                     zhcs_vchr = ?,
                                     zshacs_vchr = ?,
                                     zshangcs_vchr = ?,
                                     jszlfs_int = ?,
                                     wzyy_int = ?,
                                     compliance_int = ?,
                                     fyfs_int = ?,
                                     fy_int = ?,
                                     ywblfy_int = ?,
                                     ywblfyy_vchr = ?,
                                     bqbh_int = ?,
                                     doctorname_vchr = ?,
                                     treatdrug_vchr = ?,modify_dat = sysdate
                              where t.seqid_int = ?
                              and t.inhabitantcode_chr = ?
                              and t.status_int = 1";

           

            try
            {
                clsHRPTableService svcTable = new clsHRPTableService();
                IDataParameter[] aobjDbPara = null;

                // 22 parameters for the update. The history insert below needs only 20.
                svcTable.CreateDatabaseParameter(22, ref aobjDbPara);

                // The key comes from the argument, and the same value is repeated at index 20 for
                // the WHERE clause.
                aobjDbPara[0].Value = p_lngSqeID;
                aobjDbPara[1].Value = p_objUpdateVisitRecord.m_strinhabitantcode_chr.ToString().Trim();
                // status_int is written as the constant 1, not the VO's status, so this update
                // never changes a row's status. Only the delete method sets it to 0.
                aobjDbPara[2].Value = 1;
                aobjDbPara[3].Value = p_objUpdateVisitRecord.m_dtrecorddate_dat;
                aobjDbPara[4].Value = p_objUpdateVisitRecord.m_intwithdrawreason_int;
                aobjDbPara[5].Value = p_objUpdateVisitRecord.m_strblcs_vchr.ToString();
                aobjDbPara[6].Value = p_objUpdateVisitRecord.m_strzscs_vchr.ToString();
                aobjDbPara[7].Value = p_objUpdateVisitRecord.m_strzhcs_vchr.ToString();
                aobjDbPara[8].Value = p_objUpdateVisitRecord.m_strzshacs_vchr.ToString();
                aobjDbPara[9].Value = p_objUpdateVisitRecord.m_strzshangcs_vchr.ToString();
                aobjDbPara[10].Value = p_objUpdateVisitRecord.m_intjszlfs_int;
                aobjDbPara[11].Value = p_objUpdateVisitRecord.m_intwzyy_int;
                aobjDbPara[12].Value = p_objUpdateVisitRecord.m_intcompliance_int;
                aobjDbPara[13].Value = p_objUpdateVisitRecord.m_intfyfs_int;
                aobjDbPara[14].Value = p_objUpdateVisitRecord.m_intfy_int;
                aobjDbPara[15].Value = p_objUpdateVisitRecord.m_intywblfy_int;
                aobjDbPara[16].Value = p_objUpdateVisitRecord.m_strywblfyy_vchr.ToString();
                aobjDbPara[17].Value = p_objUpdateVisitRecord.m_intbqbh_int;
                aobjDbPara[18].Value = p_objUpdateVisitRecord.m_strdoctorname_vchr.ToString();
                aobjDbPara[19].Value = p_objUpdateVisitRecord.m_strtreatdrug_vchr.ToString();
                // Indices 20 and 21 bind the WHERE clause. They repeat the seqid and trimmed
                // resident code from indices 0 and 1.
                aobjDbPara[20].Value = p_lngSqeID;
                aobjDbPara[21].Value = p_objUpdateVisitRecord.m_strinhabitantcode_chr.ToString().Trim();

                long lngAffectRows = -1;
                lngRes = svcTable.lngExecuteParameterSQL(strSQL, ref lngAffectRows, aobjDbPara);
                // If the update returns zero or less, the history insert is skipped and that value
                // is returned.
                if (lngRes <= 0) return lngRes;

                // Uses the same history statement as m_lngAddVisitRecord: no status,
                // operatorid_chr at index 19, sysdate last.
                strSQL = @"insert into t_cs_mentalillvis_history_lj 
                                            (seqid_int,
                                             inhabitantcode_chr,
                                             recorddate_dat,
                                             withdrawreason_int,
                                             blcs_vchr,
                                             zscs_vchr,
                                             zhcs_vchr,
                                             zshacs_vchr,
                                             zshangcs_vchr,
                                             jszlfs_int,
                                             wzyy_int,
                                             compliance_int,
                                             fyfs_int,
                                             fy_int,
                                             ywblfy_int,
                                             ywblfyy_vchr,
                                             bqbh_int,
                                             doctorname_vchr,
                                             treatdrug_vchr,
                                             operatorid_chr,
                                             operatedate_dat)
                                     values (?,?,?,?,?,?,?,?,?,?,
                                            ?,?,?,?,?,?,?,?,?,?,sysdate)";

                aobjDbPara = null;
                svcTable.CreateDatabaseParameter(20, ref aobjDbPara);

                // The history row takes its seqid from the argument, matching the row that was
                // just updated.
                aobjDbPara[0].Value = p_lngSqeID;
                aobjDbPara[1].Value = p_objUpdateVisitRecord.m_strinhabitantcode_chr.ToString().Trim();
                aobjDbPara[2].DbType = DbType.DateTime;
                aobjDbPara[2].Value = p_objUpdateVisitRecord.m_dtrecorddate_dat;
                aobjDbPara[3].Value = p_objUpdateVisitRecord.m_intwithdrawreason_int;
                aobjDbPara[4].Value = p_objUpdateVisitRecord.m_strblcs_vchr.ToString();
                aobjDbPara[5].Value = p_objUpdateVisitRecord.m_strzscs_vchr.ToString();
                aobjDbPara[6].Value = p_objUpdateVisitRecord.m_strzhcs_vchr.ToString();
                aobjDbPara[7].Value = p_objUpdateVisitRecord.m_strzshacs_vchr.ToString();
                aobjDbPara[8].Value = p_objUpdateVisitRecord.m_strzshangcs_vchr.ToString();
                aobjDbPara[9].Value = p_objUpdateVisitRecord.m_intjszlfs_int;
                aobjDbPara[10].Value = p_objUpdateVisitRecord.m_intwzyy_int;
                aobjDbPara[11].Value = p_objUpdateVisitRecord.m_intcompliance_int;
                aobjDbPara[12].Value = p_objUpdateVisitRecord.m_intfyfs_int;
                aobjDbPara[13].Value = p_objUpdateVisitRecord.m_intfy_int;
                aobjDbPara[14].Value = p_objUpdateVisitRecord.m_intywblfy_int;
                aobjDbPara[15].Value = p_objUpdateVisitRecord.m_strywblfyy_vchr.ToString();
                aobjDbPara[16].Value = p_objUpdateVisitRecord.m_intbqbh_int;
                aobjDbPara[17].Value = p_objUpdateVisitRecord.m_strdoctorname_vchr.ToString();
                aobjDbPara[18].Value = p_objUpdateVisitRecord.m_strtreatdrug_vchr.ToString();
                // Index 19 holds the operator id. It must be non-null because ToString is called
                // on it.
                aobjDbPara[19].Value = p_objUpdateVisitRecord.m_stroperatorid_chr.ToString();

                lngRes = svcTable.lngExecuteParameterSQL(strSQL, ref lngAffectRows, aobjDbPara);

                svcTable.Dispose();
                svcTable = null;

            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
                lngRes = -1;
                // Logs the exception, returns -1 and dooms the transaction.
                ContextUtil.SetAbort();

            }
            finally
            {
                p_objUpdateVisitRecord = null;
                p_lngSqeID = 0;
            }
            return lngRes;
        }

        /// <summary>
        /// Rewrites one active emergency-treatment row found by p_lngSeqid and the trimmed resident
        /// code, sets its status to 1, and then inserts a history row. It returns the privilege
        /// result, the update's result if that is not positive, the history insert's result, or -1
        /// after an exception.
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateEmergencyTreatmentRecord(IPrincipal p_objPrincipal, clsMentalIllEmergencyTreatmentRecordLJ_VO p_objReatmentRecordVO,long p_lngSeqid)
        {

            //修改
            long lngRes = 0;
            // The method name passed here makes this check separate from the one used for adding
            // emergency records.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsMentalIllnessInfoComplement_ljModifyServ", "m_lngUpdateEmergencyTreatmentRecord");
            if (lngRes <= 0) return lngRes;

            // 24 SET values plus two WHERE values make 26 parameters. The seqid and resident code
            // are set to the same values they are matched on. status_int is set through a
            // parameter that is always 1, and only rows already at 1 are matched.
            string strSQL = @"update t_cs_mentalillemetrerecord_lj t
                                  set seqid_int = ?,
                                      inhabitantcode_chr = ?,
                                      jszazd_vchr = ?,
                                      date_dat = ?,
                                      zszhqx_int = ?,
                                      wxdfj_int = ?,
                                      yzywfzy_int = ?,
                                      ywfzybx_int = ?,
                                      yjcztcz_int = ?,
                                      yjcztczqt_vchr = ?,
                                      languagesupport_int = ?,
                                      comfort_int = ?,
                                      bodyrestrain_int = ?,
                                      fywgy_vchr = ?,
                                      zyzl_int = ?,
                                      lgzl_int = ?,
                                      dqlz_int = ?,
                                      lsclhfjgc_int = ?,
                                      qtclqt_vchr = ?,
                                      zszhfj_int = ?,
                                      scldyzywfzy_int = ?,
                                      handledoctor_vchr = ?,
                                      speconrecord_vchr = ?,
                                      status_int = ?    ,modify_dat = sysdate
                                 where t.seqid_int = ?
                                  and  t.inhabitantcode_chr = ?
                                  and  t.status_int = 1";

           
            try
            {
                clsHRPTableService svcTable = new clsHRPTableService();
                IDataParameter[] aobjDbPara = null;

                // 26 parameters: indices 0 to 23 for the SET list and 24 to 25 for the WHERE
                // clause.
                svcTable.CreateDatabaseParameter(26, ref aobjDbPara);

                aobjDbPara[0].Value = p_lngSeqid;
                aobjDbPara[1].Value = p_objReatmentRecordVO.m_strinhabitantcode_chr.ToString().Trim();
                aobjDbPara[2].Value = p_objReatmentRecordVO.m_strjszazd_vchr.ToString();
                aobjDbPara[3].Value = p_objReatmentRecordVO.m_dtdate_dat;
                aobjDbPara[4].Value = p_objReatmentRecordVO.m_intzszhqx_int;
                aobjDbPara[5].Value = p_objReatmentRecordVO.m_intwxdfj_int;
                aobjDbPara[6].Value = p_objReatmentRecordVO.m_intyzywfzy_int;
                aobjDbPara[7].Value = p_objReatmentRecordVO.m_intywfzybx_int;
                aobjDbPara[8].Value = p_objReatmentRecordVO.m_intyjcztcz_int;
                aobjDbPara[9].Value = p_objReatmentRecordVO.m_stryjcztczqt_vchr.ToString();
                aobjDbPara[10].Value = p_objReatmentRecordVO.m_intlanguagesupport_int;
                aobjDbPara[11].Value = p_objReatmentRecordVO.m_intcomfort_int;
                aobjDbPara[12].Value = p_objReatmentRecordVO.m_intbodyrestrain_int;
                aobjDbPara[13].Value = p_objReatmentRecordVO.m_strfywgy_vchr.ToString();
                aobjDbPara[14].Value = p_objReatmentRecordVO.m_intzyzl_int;
                aobjDbPara[15].Value = p_objReatmentRecordVO.m_intlgzl_int;
                aobjDbPara[16].Value = p_objReatmentRecordVO.m_intdqlz_int;
                aobjDbPara[17].Value = p_objReatmentRecordVO.m_intlsclhfjgc_int;
                aobjDbPara[18].Value = p_objReatmentRecordVO.m_strqtclqt_vchr.ToString();
                aobjDbPara[19].Value = p_objReatmentRecordVO.m_intzszhfj_int;
                aobjDbPara[20].Value = p_objReatmentRecordVO.m_intscldyzywfzy_int;
                aobjDbPara[21].Value = p_objReatmentRecordVO.m_strhandledoctor_vchr.ToString();
                aobjDbPara[22].Value = p_objReatmentRecordVO.m_strspeconrecord_vchr.ToString();
                // The status is the constant 1, so this method neither reactivates nor deactivates
                // a row.
                aobjDbPara[23].Value = 1;
                // The WHERE values at indices 24 and 25 repeat the seqid and trimmed resident code
                // from indices 0 and 1.
                aobjDbPara[24].Value = p_lngSeqid;
                aobjDbPara[25].Value = p_objReatmentRecordVO.m_strinhabitantcode_chr.ToString().Trim();

                long lngAffectRows = -1;
                lngRes = svcTable.lngExecuteParameterSQL(strSQL, ref lngAffectRows, aobjDbPara);
                // An update that returns zero or less ends the method before any history row is
                // written.
                if (lngRes <= 0) return lngRes;

                // Uses the same history statement as m_lngAddEmergencyTreatmentRecord, so the 24
                // parameters line up with that method's history bindings.
                strSQL = @"insert into t_cs_mentalillet_history_lj 
                                            (seqid_int,
                                             inhabitantcode_chr,
                                             jszazd_vchr,
                                             date_dat,
                                             zszhqx_int,
                                             wxdfj_int,
                                             yzywfzy_int,
                                             ywfzybx_int,
                                             yjcztcz_int,
                                             yjcztczqt_vchr,
                                             languagesupport_int,
                                             comfort_int,
                                             bodyrestrain_int,
                                             fywgy_vchr,
                                             zyzl_int,
                                             lgzl_int,
                                             dqlz_int,
                                             lsclhfjgc_int,
                                             qtclqt_vchr,
                                             zszhfj_int,
                                             scldyzywfzy_int,
                                             handledoctor_vchr,
                                             speconrecord_vchr,
                                             operatorid_chr,
                                             operatedate_dat)
                                     values(?,?,?,?,?,?,?,?,?,?,?,?,
                                            ?,?,?,?,?,?,?,?,?,?,?,?,sysdate)";

                aobjDbPara = null;
                // The history statement has 24 markers, two fewer than the update, because it has
                // no WHERE clause.
                svcTable.CreateDatabaseParameter(24, ref aobjDbPara);

                aobjDbPara[0].Value = p_lngSeqid;
                aobjDbPara[1].Value = p_objReatmentRecordVO.m_strinhabitantcode_chr.ToString().Trim();
                aobjDbPara[2].Value = p_objReatmentRecordVO.m_strjszazd_vchr.ToString();
                aobjDbPara[3].DbType = DbType.DateTime;
                aobjDbPara[3].Value = p_objReatmentRecordVO.m_dtdate_dat;
                aobjDbPara[4].Value = p_objReatmentRecordVO.m_intzszhqx_int;
                aobjDbPara[5].Value = p_objReatmentRecordVO.m_intwxdfj_int;
                aobjDbPara[6].Value = p_objReatmentRecordVO.m_intyzywfzy_int;
                aobjDbPara[7].Value = p_objReatmentRecordVO.m_intywfzybx_int;
                aobjDbPara[8].Value = p_objReatmentRecordVO.m_intyjcztcz_int;
                aobjDbPara[9].Value = p_objReatmentRecordVO.m_stryjcztczqt_vchr.ToString();
                aobjDbPara[10].Value = p_objReatmentRecordVO.m_intlanguagesupport_int;
                aobjDbPara[11].Value = p_objReatmentRecordVO.m_intcomfort_int;
                aobjDbPara[12].Value = p_objReatmentRecordVO.m_intbodyrestrain_int;
                aobjDbPara[13].Value = p_objReatmentRecordVO.m_strfywgy_vchr.ToString();
                aobjDbPara[14].Value = p_objReatmentRecordVO.m_intzyzl_int;
                aobjDbPara[15].Value = p_objReatmentRecordVO.m_intlgzl_int;
                aobjDbPara[16].Value = p_objReatmentRecordVO.m_intdqlz_int;
                aobjDbPara[17].Value = p_objReatmentRecordVO.m_intlsclhfjgc_int;
                aobjDbPara[18].Value = p_objReatmentRecordVO.m_strqtclqt_vchr.ToString();
                aobjDbPara[19].Value = p_objReatmentRecordVO.m_intzszhfj_int;
                aobjDbPara[20].Value = p_objReatmentRecordVO.m_intscldyzywfzy_int;
                aobjDbPara[21].Value = p_objReatmentRecordVO.m_strhandledoctor_vchr.ToString();
                aobjDbPara[22].Value = p_objReatmentRecordVO.m_strspeconrecord_vchr.ToString();
                // The operator id replaces the status at index 23.
                aobjDbPara[23].Value = p_objReatmentRecordVO.m_stroperatorid_chr.ToString();

                lngRes = svcTable.lngExecuteParameterSQL(strSQL, ref lngAffectRows, aobjDbPara);

                svcTable.Dispose();
                svcTable = null;

            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
                lngRes = -1;
                // Logs the exception, returns -1 and votes to abort.
                ContextUtil.SetAbort();

            }
            finally
            {
                p_objReatmentRecordVO = null;
                p_lngSeqid = 0;
            }
            return lngRes;
        }

        /// <summary>
        /// Rewrites one active social-function row found by p_lngSeqId and the trimmed resident
        /// code, sets its status to 1, and then inserts a history copy. As in the add method, a
        /// check date or estimate date equal to DateTime.MinValue is stored as NULL in both rows.
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateVisSocFunRecord(IPrincipal p_objPrincipal, clsMentalIllVisSocFunLJ_VO p_VisSocFunVO, long p_lngSeqId)
        {
            long lngRes = 0;
            // The check uses this method's own name, so update rights for social-function rows are
            // looked up separately.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsMentalIllnessInfoComplement_ljModifyServ", "m_lngUpdateVisSocFunRecord");
            if (lngRes <= 0) return lngRes;

            // 31 SET values plus seqid and resident code in the WHERE clause make 33 parameters.
            // The key columns are set to the same values they are matched on, and rows with a
            // status other than 1 are not matched.
            string strSQL = @"update t_cs_mentalillvissocfun_lj t
                                                    set seqid_int = ?,
                                                        inhabitantcode_chr = ?,
                                                        visitdate_dat = ?,
                                                        seeadoctor_int = ?,
                                                        work_int = ?,
                                                        marriagefunction_int = ?,
                                                        parentfunction_int = ?,
                                                        socialityretreat_int = ?,
                                                        jtwshhd_int = ?,
                                                        jtnhd_int = ?,
                                                        familyfunction_int = ?,
                                                        personalcare_int = ?,
                                                        dwjxqhgx_int = ?,
                                                        responsibilityplan_int = ?,
                                                        sdsstp = ?,
                                                        studycondition_int = ?,
                                                        recoverymeasure_int = ?,
                                                        lockrecord_int = ?,
                                                        doctorname_vchr = ?,
                                                        checkitem_vchr = ?,
                                                        checkdate_dat = ?,
                                                        checkresult_int = ?,
                                                        abnormalitem_vchr = ?,
                                                        clinicalmanage_vchr = ?,
                                                        bqztbh_int = ?,
                                                        totalityestimate_int = ?,
                                                        jhzlkfyj_vchr = ?,
                                                        estimateunit_vchr = ?,
                                                        estimateperson = ?,
                                                        estimatedate_dat = ?,
                                                        status_int = ?,modify_dat = sysdate
                                                  where t.seqid_int = ?
                                                  and t.inhabitantcode_chr = ?
                                                  and t.status_int = 1";

            try
            {
                
                clsHRPTableService svcTable = new clsHRPTableService();
                IDataParameter[] aobjDbPara = null;

                // 33 parameters: 0 to 30 for SET and 31 to 32 for WHERE.
                svcTable.CreateDatabaseParameter(33, ref aobjDbPara);

                aobjDbPara[0].Value = p_lngSeqId;
                aobjDbPara[1].Value = p_VisSocFunVO.m_strinhabitantcode_chr.ToString().Trim();
                // The visit date is bound without setting DbType. A MinValue visit date is sent as
                // a date, not as NULL.
                aobjDbPara[2].Value = p_VisSocFunVO.m_dtvisitdate_dat;
                aobjDbPara[3].Value = p_VisSocFunVO.m_intseeadoctor_int;
                aobjDbPara[4].Value = p_VisSocFunVO.m_intwork_int;
                aobjDbPara[5].Value = p_VisSocFunVO.m_intmarriagefunction_int;
                aobjDbPara[6].Value = p_VisSocFunVO.m_intparentfunction_int;
                aobjDbPara[7].Value = p_VisSocFunVO.m_intsocialityretreat_int;
                aobjDbPara[8].Value = p_VisSocFunVO.m_intjtwshhd_int;
                aobjDbPara[9].Value = p_VisSocFunVO.m_intjtnhd_int;
                aobjDbPara[10].Value = p_VisSocFunVO.m_intfamilyfunction_int;
                aobjDbPara[11].Value = p_VisSocFunVO.m_intpersonalcare_int;
                aobjDbPara[12].Value = p_VisSocFunVO.m_intdwjxqhgx_int;
                aobjDbPara[13].Value = p_VisSocFunVO.m_intresponsibilityplan_int;
                aobjDbPara[14].Value = p_VisSocFunVO.m_intsdsstp;
                aobjDbPara[15].Value = p_VisSocFunVO.m_intstudycondition_int;
                aobjDbPara[16].Value = p_VisSocFunVO.m_intrecoverymeasure_int;
                aobjDbPara[17].Value = p_VisSocFunVO.m_intlockrecord_int;
                aobjDbPara[18].Value = p_VisSocFunVO.m_strdoctorname_vchr.ToString();
                aobjDbPara[19].Value = p_VisSocFunVO.m_strcheckitem_vchr.ToString();
                // DateTime.MinValue means the check date is unset and becomes NULL. Any other
                // value is typed and bound as DateTime.
                if (p_VisSocFunVO.m_dtcheckdate_dat != DateTime.MinValue)
                {
                    aobjDbPara[20].DbType = DbType.DateTime;
                    aobjDbPara[20].Value = Convert.ToDateTime(p_VisSocFunVO.m_dtcheckdate_dat);
                }
                else
                {
                    aobjDbPara[20].Value = DBNull.Value;
                }

                aobjDbPara[21].Value = p_VisSocFunVO.m_intcheckresult_int;
                aobjDbPara[22].Value = p_VisSocFunVO.m_strabnormalitem_vchr.ToString();
                aobjDbPara[23].Value = p_VisSocFunVO.m_strclinicalmanage_vchr.ToString();
                aobjDbPara[24].Value = p_VisSocFunVO.m_intbqztbh_int;
                aobjDbPara[25].Value = p_VisSocFunVO.m_inttotalityestimate_int;
                aobjDbPara[26].Value = p_VisSocFunVO.m_strjhzlkfyj_vchr.ToString();
                aobjDbPara[27].Value = p_VisSocFunVO.m_strestimateunit_vchr.ToString();
                aobjDbPara[28].Value = p_VisSocFunVO.m_strestimateperson.ToString();
                // The estimate date follows the same MinValue-to-NULL rule.
                if (p_VisSocFunVO.m_dtestimatedate_dat != DateTime.MinValue)
                {
                    aobjDbPara[29].DbType = DbType.DateTime;
                    aobjDbPara[29].Value = Convert.ToDateTime(p_VisSocFunVO.m_dtestimatedate_dat);
                }
                else
                {
                    aobjDbPara[29].Value = DBNull.Value;
                }

                // The status is forced to 1 rather than taken from the VO.
                aobjDbPara[30].Value = 1;
                // The WHERE values at 31 and 32 repeat the key bound at indices 0 and 1.
                aobjDbPara[31].Value = p_lngSeqId;
                aobjDbPara[32].Value = p_VisSocFunVO.m_strinhabitantcode_chr.ToString().Trim(); 
                

                long lngAffectRows = -1;
                lngRes = svcTable.lngExecuteParameterSQL(strSQL, ref lngAffectRows, aobjDbPara);
                // If the update returns zero or less, no history row is written and that value is
                // returned.
                if (lngRes <= 0) return lngRes;

                // Uses the same history statement as m_lngAddVisSocFunRecord, so 31 parameters
                // follow with the operator id last.
                strSQL = @"insert into t_cs_mentalillvsf_history_lj 
                                                     (seqid_int,
                                                      inhabitantcode_chr,
                                                      visitdate_dat,
                                                      seeadoctor_int,
                                                      work_int,
                                                      marriagefunction_int,
                                                      parentfunction_int,
                                                      socialityretreat_int,
                                                      jtwshhd_int,
                                                      jtnhd_int,
                                                      familyfunction_int,
                                                      personalcare_int,
                                                      dwjxqhgx_int,
                                                      responsibilityplan_int,
                                                      sdsstp,
                                                      studycondition_int,
                                                      recoverymeasure_int,
                                                      lockrecord_int,
                                                      doctorname_vchr,
                                                      checkitem_vchr,
                                                      checkdate_dat,
                                                      checkresult_int,
                                                      abnormalitem_vchr,
                                                      clinicalmanage_vchr,
                                                      bqztbh_int,
                                                      totalityestimate_int,
                                                      jhzlkfyj_vchr,
                                                      estimateunit_vchr,
                                                      estimateperson,
                                                      estimatedate_dat,
                                                      operatorid_chr,
                                                      operatedate_dat)
                                               values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,sysdate)";

                aobjDbPara = null;
                // 31 parameters for the history insert, two fewer than the update because it has
                // no WHERE clause.
                svcTable.CreateDatabaseParameter(31, ref aobjDbPara);

                aobjDbPara[0].Value = p_lngSeqId;
                aobjDbPara[1].Value = p_VisSocFunVO.m_strinhabitantcode_chr.ToString().Trim();
                aobjDbPara[2].DbType = DbType.DateTime;
                aobjDbPara[2].Value = p_VisSocFunVO.m_dtvisitdate_dat;
                aobjDbPara[3].Value = p_VisSocFunVO.m_intseeadoctor_int;
                aobjDbPara[4].Value = p_VisSocFunVO.m_intwork_int;
                aobjDbPara[5].Value = p_VisSocFunVO.m_intmarriagefunction_int;
                aobjDbPara[6].Value = p_VisSocFunVO.m_intparentfunction_int;
                aobjDbPara[7].Value = p_VisSocFunVO.m_intsocialityretreat_int;
                aobjDbPara[8].Value = p_VisSocFunVO.m_intjtwshhd_int;
                aobjDbPara[9].Value = p_VisSocFunVO.m_intjtnhd_int;
                aobjDbPara[10].Value = p_VisSocFunVO.m_intfamilyfunction_int;
                aobjDbPara[11].Value = p_VisSocFunVO.m_intpersonalcare_int;
                aobjDbPara[12].Value = p_VisSocFunVO.m_intdwjxqhgx_int;
                aobjDbPara[13].Value = p_VisSocFunVO.m_intresponsibilityplan_int;
                aobjDbPara[14].Value = p_VisSocFunVO.m_intsdsstp;
                aobjDbPara[15].Value = p_VisSocFunVO.m_intstudycondition_int;
                aobjDbPara[16].Value = p_VisSocFunVO.m_intrecoverymeasure_int;
                aobjDbPara[17].Value = p_VisSocFunVO.m_intlockrecord_int;
                aobjDbPara[18].Value = p_VisSocFunVO.m_strdoctorname_vchr.ToString();
                aobjDbPara[19].Value = p_VisSocFunVO.m_strcheckitem_vchr.ToString();
                // The MinValue check is repeated so that the history row's NULLs match the updated
                // row.
                if (p_VisSocFunVO.m_dtcheckdate_dat != DateTime.MinValue)
                {
                    aobjDbPara[20].DbType = DbType.DateTime;
                    aobjDbPara[20].Value = Convert.ToDateTime(p_VisSocFunVO.m_dtcheckdate_dat);
                }
                else
                {
                    aobjDbPara[20].Value = DBNull.Value;
                }

                aobjDbPara[21].Value = p_VisSocFunVO.m_intcheckresult_int;
                aobjDbPara[22].Value = p_VisSocFunVO.m_strabnormalitem_vchr.ToString();
                aobjDbPara[23].Value = p_VisSocFunVO.m_strclinicalmanage_vchr.ToString();
                aobjDbPara[24].Value = p_VisSocFunVO.m_intbqztbh_int;
                aobjDbPara[25].Value = p_VisSocFunVO.m_inttotalityestimate_int;
                aobjDbPara[26].Value = p_VisSocFunVO.m_strjhzlkfyj_vchr.ToString();
                aobjDbPara[27].Value = p_VisSocFunVO.m_strestimateunit_vchr.ToString();
                aobjDbPara[28].Value = p_VisSocFunVO.m_strestimateperson.ToString();
                if (p_VisSocFunVO.m_dtestimatedate_dat != DateTime.MinValue)
                {
                    aobjDbPara[29].DbType = DbType.DateTime;
                    aobjDbPara[29].Value = Convert.ToDateTime(p_VisSocFunVO.m_dtestimatedate_dat);
                }
                else
                {
                    aobjDbPara[29].Value = DBNull.Value;
                }
                // Index 30 holds the operator id. It must be non-null because ToString is called
                // on it.
                aobjDbPara[30].Value = p_VisSocFunVO.m_stroperatorid_chr.ToString();

                lngRes = svcTable.lngExecuteParameterSQL(strSQL, ref lngAffectRows, aobjDbPara);

                svcTable.Dispose();
                svcTable = null;

            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
                lngRes = -1;
                // Logs the exception, returns -1 and votes to abort.
                ContextUtil.SetAbort();

            }
            finally
            {
                p_VisSocFunVO = null;
                p_lngSeqId = 0;
            }
            return lngRes;
        }
        /// <summary>
        /// Rewrites one drug row found by resident code, seqid and seqdrugid, all taken from the
        /// VO, and then appends a history copy. Unlike the other updates, it sets status_int to
        /// whatever the VO holds, which may be 0, the value m_lngDelDrugCure writes. The WHERE
        /// clause still requires status 1, so a row that is already at 0 is not matched.
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateCureDrug(IPrincipal p_objPrincipal,  clsMentalIllEmeTreRecordLJ_Drug_VO p_objEmeTreDrug)
        {

            //修改
            long lngRes = 0;
            // The check uses this method's own name, separate from the add and delete checks for
            // drugs.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsMentalIllnessInfoComplement_ljModifyServ", "m_lngUpdateCureDrug");
            if (lngRes <= 0) return lngRes;

            // 10 SET values and 3 WHERE values make 13 parameters. The three key columns are set
            // to the same values they are matched on. The resident code is not trimmed, which
            // matches how m_lngAddCureDrug stores it.
            string strSQL = @"update t_cs_mentalilletrerecdrug_lj t
                                     set t.seqid_int = ?,
                                         t.seqdrugid_int = ?,
                                         t.inhabitantcode_chr = ?,
                                         t.status_int = ?,
                                         t.drugname_vchr = ?,
                                         t.drugdose_vchr = ?,
                                         t.druguseage_vchr = ?,
                                         t.drugeffect_vchr = ?,
                                         t.drugother_vchr = ?,
                                         t.drupdoseunit_vchr = ?,modify_dat = sysdate
                                   where t.inhabitantcode_chr = ?
                                     and t.seqid_int = ?
                                     and t.status_int = 1
                                     and t.seqdrugid_int = ?";

            try
            {
               
                clsHRPTableService svcTable = new clsHRPTableService();
                IDataParameter[] aobjDbPara = null;

                // 13 parameters: 0 to 9 for SET and 10 to 12 for WHERE.
                svcTable.CreateDatabaseParameter(13, ref aobjDbPara);

                aobjDbPara[0].Value = p_objEmeTreDrug.m_lngseqid_int;
                aobjDbPara[1].Value = p_objEmeTreDrug.m_lngseqdrugid_int;
                // ToString is called on each string field here, so a null field throws and ends in
                // the catch block with -1. m_lngAddCureDrug, which binds the fields directly, does
                // not throw on a null field.
                aobjDbPara[2].Value = p_objEmeTreDrug.m_strinhabitantcode_chr.ToString();
                // The status comes from the VO, so this update can change a row's status.
                aobjDbPara[3].Value = p_objEmeTreDrug.m_intstatus_int;
                aobjDbPara[4].Value = p_objEmeTreDrug.m_strdrugname_vchr.ToString();
                aobjDbPara[5].Value = p_objEmeTreDrug.m_strdrugdose_vchr.ToString();
                aobjDbPara[6].Value = p_objEmeTreDrug.m_strdruguseage_vchr.ToString();
                aobjDbPara[7].Value = p_objEmeTreDrug.m_strdrugeffect_vchr.ToString();
                aobjDbPara[8].Value = p_objEmeTreDrug.m_strdrugother_vchr.ToString();
                aobjDbPara[9].Value = p_objEmeTreDrug.m_strdrupdoseunit_vchr.ToString();
                // Indices 10 to 12 bind the WHERE clause, in the order resident code, seqid,
                // seqdrugid, matching the order of the conditions in strSQL.
                aobjDbPara[10].Value = p_objEmeTreDrug.m_strinhabitantcode_chr.ToString();
                aobjDbPara[11].Value = p_objEmeTreDrug.m_lngseqid_int;
                aobjDbPara[12].Value = p_objEmeTreDrug.m_lngseqdrugid_int;

                long lngAffectRows = -1;
                lngRes = svcTable.lngExecuteParameterSQL(strSQL, ref lngAffectRows, aobjDbPara);
                // If the update returns zero or less, the history insert is skipped and that value
                // is returned.
                if (lngRes <= 0) return lngRes;

                // Uses the same history statement as m_lngAddCureDrug: no status, operator id at
                // index 9, sysdate last.
                strSQL = @"insert into t_cs_mentalilletdr_history_lj 
                                                       (seqid_int,
                                                        seqdrugid_int,
                                                        inhabitantcode_chr,
                                                        drugname_vchr,
                                                        drugdose_vchr,
                                                        druguseage_vchr,
                                                        drugeffect_vchr,
                                                        drugother_vchr,
                                                        drupdoseunit_vchr,
                                                        operatorid_chr,
                                                        operatedate_dat)
                                                        values(?,?,?,?,?,?,?,?,?,?,sysdate)";

                aobjDbPara = null;
                svcTable.CreateDatabaseParameter(10, ref aobjDbPara);

                // The binding matches m_lngAddCureDrug's history insert, except that seqdrugid
                // comes from the VO rather than from a new sequence value.
                aobjDbPara[0].Value = p_objEmeTreDrug.m_lngseqid_int;
                aobjDbPara[1].Value = p_objEmeTreDrug.m_lngseqdrugid_int;
                aobjDbPara[2].Value = p_objEmeTreDrug.m_strinhabitantcode_chr;
                aobjDbPara[3].Value = p_objEmeTreDrug.m_strdrugname_vchr;
                aobjDbPara[4].Value = p_objEmeTreDrug.m_strdrugdose_vchr;
                aobjDbPara[5].Value = p_objEmeTreDrug.m_strdruguseage_vchr;
                aobjDbPara[6].Value = p_objEmeTreDrug.m_strdrugeffect_vchr;
                aobjDbPara[7].Value = p_objEmeTreDrug.m_strdrugother_vchr;
                aobjDbPara[8].Value = p_objEmeTreDrug.m_strdrupdoseunit_vchr;
                aobjDbPara[9].Value = p_objEmeTreDrug.m_stroperatorid_chr.ToString();

                // The history insert's result is returned as the method's result.
                lngRes = svcTable.lngExecuteParameterSQL(strSQL, ref lngAffectRows, aobjDbPara);

                svcTable.Dispose();
                svcTable = null;

            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
                lngRes = -1;
                // Logs the exception, sets -1 and dooms the transaction.
                ContextUtil.SetAbort();

            }
            finally
            {
                p_objEmeTreDrug = null;
            }
            return lngRes;
        }

        #endregion

        #region 删除
        /// <summary>
        /// Soft-deletes the active info row for a resident. It sets status_int to 0, stamps
        /// modify_dat with sysdate, and writes no history row. The row stays in the table but is no
        /// longer matched by m_lngUpdateRecord, which requires status 1.
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteRecord(IPrincipal p_objPrincipal, string p_strInhabitantCode)
        {

            //删除
            long lngRes = 0;
            // Delete rights are looked up under this method's own name.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsMentalIllnessInfoComplement_ljModifyServ", "m_lngDeleteRecord");
            if (lngRes <= 0) return lngRes;

            // Only rows at status 1 are matched. A second delete for the same resident therefore
            // matches no row and leaves modify_dat as it was.
            string strSQL = @" update t_cs_mentalillnessinfo_lj a
                              set a.status_int = 0,modify_dat = sysdate
                              where a.inhabitantcode_chr = ?
                              and a.status_int = 1";
            try
            {
                clsHRPTableService svcTable = new clsHRPTableService();
                IDataParameter[] aobjDbPara = null;
                svcTable.CreateDatabaseParameter(1, ref aobjDbPara);
                // Trimmed, like the resident code in the info insert and update, so input padded
                // with spaces finds the row. A null argument throws here and goes to the catch
                // block.
                aobjDbPara[0].Value = p_strInhabitantCode.Trim();
                long lngAffectRows = -1;
                // The statement's result is returned directly. No history statement follows it.
                lngRes = svcTable.lngExecuteParameterSQL(strSQL, ref lngAffectRows, aobjDbPara);

                svcTable.Dispose();
                svcTable = null;
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
                // The exception is logged and the result set to -1.
                lngRes = -1;

            }
            finally
            {
                p_strInhabitantCode = string.Empty; 
            }
            return lngRes;
        }

        /// <summary>
        /// Soft-deletes one visit row by seqid alone, with no resident-code condition. It sets
        /// status_int to 0 and modify_dat to sysdate, and writes no history row. The seqid is the
        /// one m_lngAddVisitRecord returned through its out parameter.
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteVisitRecord(IPrincipal p_objPrincipal, long p_lngSeqID)
        {

            //删除
            long lngRes = 0;
            // Delete rights for visit rows are looked up under this name.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsMentalIllnessInfoComplement_ljModifyServ", "m_lngDeleteVisitRecord");
            if (lngRes <= 0) return lngRes;

            // Only active rows match, so repeating the call with the same seqid changes nothing
            // more. The row then drops out of m_lngUpdateVisitRecord, which also requires status
            // 1.
            string strSQL = @"update t_cs_mentalillvisitrecord_lj a
                                   set a.status_int = 0,modify_dat = sysdate
                                   where seqid_int = ?
                                   and status_int = 1";
            try
            {
                clsHRPTableService svcTable = new clsHRPTableService();
                IDataParameter[] aobjDbPara = null;
                svcTable.CreateDatabaseParameter(1, ref aobjDbPara);
                // The only parameter is the seqid. No resident code is bound.
                aobjDbPara[0].Value = p_lngSeqID;
                long lngAffectRows = -1;
                // The statement's result is the method's result.
                lngRes = svcTable.lngExecuteParameterSQL(strSQL, ref lngAffectRows, aobjDbPara);

                svcTable.Dispose();
                svcTable = null;
            }
            catch (Exception ex)
            {
                // The exception is logged to the text log.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);

            }
            finally
            {
                p_lngSeqID = 0; 
            }
            return lngRes;
        }

        /// <summary>
        /// Soft-deletes one emergency-treatment row by seqid. It sets status_int to 0 and stamps
        /// modify_dat, with no resident-code condition and no history row. After this,
        /// m_lngUpdateEmergencyTreatmentRecord no longer matches the row.
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteEmergencyTreatmentRecord(IPrincipal p_objPrincipal, long p_lngSeqid)
        {

            //删除
            long lngRes = 0;
            // Delete rights for emergency rows are looked up under this name.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsMentalIllnessInfoComplement_ljModifyServ", "m_lngDeleteEmergencyTreatmentRecord");
            if (lngRes <= 0) return lngRes;

            // A row is matched only while its status is 1, so a repeated delete does not touch it
            // again.
            string strSQL = @"update t_cs_mentalillemetrerecord_lj a 
                                    set a.status_int = 0,modify_dat = sysdate
                                    where a.seqid_int = ?
                                     and  a.status_int = 1";
            try
            {
                clsHRPTableService svcTable = new clsHRPTableService();
                IDataParameter[] aobjDbPara = null;
                svcTable.CreateDatabaseParameter(1, ref aobjDbPara);
                // Binds the seqid that m_lngAddEmergencyTreatmentRecord returned.
                aobjDbPara[0].Value = p_lngSeqid;
                long lngAffectRows = -1;
                // The statement's result is returned as is. No history statement follows it.
                lngRes = svcTable.lngExecuteParameterSQL(strSQL, ref lngAffectRows, aobjDbPara);

                svcTable.Dispose();
                svcTable = null;
            }
            catch (Exception ex)
            {
                // The exception is logged to the text log.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);

            }
            finally
            {
                p_lngSeqid = 0; 
            }
            return lngRes;
        }

        /// <summary>
        /// Soft-deletes one social-function row by seqid. It sets status_int to 0 and stamps
        /// modify_dat, with no resident-code condition and no history row.
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteVisSocFunRecord(IPrincipal p_objPrincipal, long p_lngSeqId)
        {
            long lngRes = 0;
            // Delete rights for social-function rows are looked up under this name.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsMentalIllnessInfoComplement_ljModifyServ", "m_lngDeleteVisSocFunRecord");
            if (lngRes <= 0) return lngRes;

            // Only active rows are matched. After this, m_lngUpdateVisSocFunRecord cannot reach
            // the row, because it also requires status 1.
            string strSQL = @"update t_cs_mentalillvissocfun_lj a
                                                set a.status_int = 0,modify_dat = sysdate
                                                where a.seqid_int = ?
                                                and a.status_int = 1 ";
            try
            {
                clsHRPTableService svcTable = new clsHRPTableService();
                IDataParameter[] aobjDbPara = null;
                svcTable.CreateDatabaseParameter(1, ref aobjDbPara);
                // Binds the seqid that m_lngAddVisSocFunRecord returned through p_lngSeqID.
                aobjDbPara[0].Value = p_lngSeqId;
                long lngAffectRows = -1;
                // The statement's result is the method's result.
                lngRes = svcTable.lngExecuteParameterSQL(strSQL, ref lngAffectRows, aobjDbPara);

                svcTable.Dispose();
                svcTable = null;
            }
            catch (Exception ex)
            {
                // The exception is logged to the text log.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);

            }
            finally
            {
                p_lngSeqId = 0; 
            }

            return lngRes;
        }

        /// <summary>
        /// Soft-deletes one drug row by seqdrugid_int, the value m_lngAddCureDrug returned, not by
        /// seqid_int, so other drug rows with the same seqid are left unchanged. It sets status_int
        /// to 0, stamps modify_dat, and writes no history row.
        /// </summary>
        [AutoComplete]
        public long m_lngDelDrugCure(IPrincipal p_objPrincipal, long p_lngSeqID)
        {
            long lngRes = 0;
            // Delete rights for drug rows are looked up under this name.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsMentalIllnessInfoComplement_ljModifyServ", "m_lngDelDrugCure");
            if (lngRes <= 0) return lngRes;

            // Matches only while the row's status is 1. m_lngUpdateCureDrug also requires status
            // 1, so the row cannot be changed through that method afterwards.
            string strSQL = @"update t_cs_mentalilletrerecdrug_lj a
                                  set a.status_int = 0,modify_dat = sysdate
                                  where a.seqdrugid_int = ?
                                    and a.status_int = 1";
            try
            {
                clsHRPTableService svcTable = new clsHRPTableService();
                IDataParameter[] aobjDbPara = null;
                svcTable.CreateDatabaseParameter(1, ref aobjDbPara);
                // Binds the drug seqid, which comes from SEQ_CS_MentalIllEditDrug, not from
                // seq_cs_public.
                aobjDbPara[0].Value = p_lngSeqID;
                long lngAffectRows = -1;
                // The statement's result is returned directly. No history statement follows it.
                lngRes = svcTable.lngExecuteParameterSQL(strSQL, ref lngAffectRows, aobjDbPara);

                svcTable.Dispose();
                svcTable = null;
            }
            catch (Exception ex)
            {
                // The exception is logged to the text log.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);

            }
            finally
            {
                p_lngSeqID = 0;
            }
            return lngRes;
        }


        #endregion
    }

}
