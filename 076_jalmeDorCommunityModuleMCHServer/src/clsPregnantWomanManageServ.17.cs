/*
 * Updates one row of t_cs_firstinterviewrecord from a first-interview record object and then
 * appends a row with the same values to t_cs_firstinterview_history. The method first rejects a
 * null record and checks whether the caller may invoke it. It then binds the update's values by
 * position through a clsHRPTableService instance and runs the update. It rebuilds the parameter
 * array for the history insert and runs that on the same service object. Any exception is logged,
 * the COM+ context is voted to abort and 0 is returned.
 */
using System;
using System.EnterpriseServices;
using jalmeDor;
using System.Security.Principal;
using System.Data;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule_MCHServer
{
    #region clsPregnantWomanManageServ

    public partial class clsPregnantWomanManageServ : clsMiddleTierBase
    { 
        #region 自动生成函数

        /// <summary>
        /// AutoComplete ties the COM+ context vote only to how the method exits: a normal return
        /// completes it and a thrown exception aborts it. The catch below logs, votes to abort
        /// and returns 0, so a failure in either statement is not reported as success.
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateFirstInterviewRecordSB(IPrincipal p_objPrincipal, clsFirstInterviewRecord_VO p_objRecord)
        {
            // Holds what the method returns. It is 0 for a null record or an error, the privilege
            // check's value when that check fails, and otherwise the result of the last statement
            // that ran.
            long lngCountRows = 0;
            // A null record ends the call before the privilege check and before any database
            // object exists. It returns 0 from outside the try, so the finally below does not run
            // for this case.
            if (p_objRecord == null)
            {
                return lngCountRows;
            }

            // The outer try exists only for its finally. That finally runs on every exit after
            // this point, including the early return when the privilege check fails.
            try
            {
                String l_strSQL;

                // Declared before the inner try and set to null, so each local has a known value
                // whatever the inner block reaches. The log object is created only in the catch.
                clsHRPTableService l_objDataBase = null;
                IDataParameter[] l_objParms = null;
                jalmeDor.Pub.Utility.clsLogText l_objLogText = null;
                // Exceptions from the privilege check, date parsing, parameter binding and both
                // SQL calls are all caught here. None of them leaves the method.
                try
                {
                    #region 判断是否有权限呼叫函数

                    // The class and method names are passed as literal strings. Renaming this
                    // method does not change which entry the check looks up.
                    lngCountRows = m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "m_lngUpdateFirstInterviewRecordSB");
                    // Only the local copy of the reference is cleared. The caller's principal
                    // object is not affected, and the principal is not used again below.
                    p_objPrincipal = null;
                    // Any result of zero or below stops the call before SQL is built, and that
                    // value is returned unchanged. For example, -1 from the check is returned as
                    // -1. A positive result lets the method continue, and the update's result then
                    // replaces it.
                    if (lngCountRows <= 0)
                    {
                        // Returning from inside the outer try still runs its finally.
                        return lngCountRows;
                    }

                    #endregion

                    #region 更新首次访视记录表


                    // The placeholders are positional '?' marks, so values bind by array index,
                    // not by name. lastmodifydate_dat takes the database's sysdate and has no
                    // placeholder. That leaves 85 SET placeholders plus the seqid_int filter, 86
                    // in all. Adding, removing or reordering a column means changing the count
                    // passed below and shifting every index after it.
                    l_strSQL = @"update t_cs_firstinterviewrecord
   set yc_int = ?,
       yz_vchr = ?,
       zfxm_vchr = ?,
       zfnl_int = ?,
       zfdh_vchr = ?,
       cc_int = ?,
       mcyj_dat = ?,
       ycq_dat = ?,
       jws_vchr = ?,
       jwsqt_vchr = ?,
       jzs_vchr = ?,
       jzsqt_vchr = ?,
       sss_int = ?,
       sss_vchr = ?,
       lc_vchr = ?,
       st_vchr = ?,
       sc_vchr = ?,
       xsesw_vchr = ?,
       sg_vchr = ?,
       tz_vchr = ?,
       tzzs_vchr = ?,
       xy_vchr = ?,
       xz_int = ?,
       xzyc_vchr = ?,
       fb_int = ?,
       fbyc_vchr = ?,
       wy_int = ?,
       wyyc_vchr = ?,
       yd_int = ?,
       ydyc_vchr = ?,
       gj_int = ?,
       gjyc_vchr = ?,
       zg_int = ?,
       zgyc_vchr = ?,
       fj_int = ?,
       fjyc_vchr = ?,
       xhdbz_vchr = ?,
       bxbjsz_vchr = ?,
       xxbjsz_vchr = ?,
       xcgqt_vchr = ?,
       xqgbzam_vchr = ?,
       xqgczam_vchr = ?,
       bdb_vchr = ?,
       zdhs_vchr = ?,
       jhdhs_vchr = ?,
       sqjg_vchr = ?,
       xnsd_vchr = ?,
       xjnd_vchr = ?,
       xnnd_vchr = ?,
       ydfmw_vchr = ?,
       ydfmwqt_vchr = ?,
       mdxqxsy_int = ?,
       hivktjc_int = ?,
       ztpg_int = ?,
       ztpgyc_vchr = ?,
       zz_int = ?,
       zzyy_vchr = ?,
       zzjg_vchr = ?,
       xcsfrq_dat = ?,
       interviewdoctorid_chr = ?,
       interviewdate_dat = ?,
       lastmodifydoctorid_chr = ?,
       lastmodifydate_dat = sysdate,
       ndb_vchr = ?,
       nt_vchr = ?,
       ntt_vchr = ?,
       nqx_vchr = ?,
       ncgqt_vchr = ?,
       restplace_vchr = ?,
        reasonablegeneration_chr = ?,
        amountofmenstrualbleeding_chr = ?,
        algomenorrhea_chr = ?,
        menstrualcycle_int = ?,
        childbearinghisotry_chr = ?,
        childbearinghisotryother_vchr = ?,
        pregnancyabnormality_chr = ?,
        pregnancyabnormalityother_vchr = ?,
        meanvolumofredbloodcell_int = ?,
        urinehcg_chr = ?,
        bloodtype_chr = ?,
        hbsag_chr = ?,
        highrisk_chr = ?,
        highriskfactor_vchr = ?,
        zjyz_int = ?,
        jcyz_int = ?,
        followuppeople_vchr = ?
 where seqid_int = ?";
                    // A new service object is made for each call. The update and the history
                    // insert both run on it.
                    l_objDataBase = new clsHRPTableService();
                    // Cleared so that the ref call below starts from no array. The code then fills
                    // indices 0 to 85, one for each placeholder in the update.
                    l_objParms = null;
                    // The 86 requested here must equal the placeholder count in the update text.
                    l_objDataBase.CreateDatabaseParameter(86, ref l_objParms);
                    // Each index matches the position of its column in the SET list. For example,
                    // index 0 is yc_int, index 58 is xcsfrq_dat and index 85 is the seqid_int
                    // filter.
                    l_objParms[0].Value = p_objRecord.m_intYC_INT;//yc_int
                    l_objParms[1].Value = p_objRecord.m_strYZ_VCHR;//yz_vchr
                    l_objParms[2].Value = p_objRecord.m_strZFXM_VCHR;//zfxm_vchr
                    l_objParms[3].Value = p_objRecord.m_intZFNL_INT;//zfnl_int
                    l_objParms[4].Value = p_objRecord.m_strZFDH_VCHR;//zfdh_vchr
                    l_objParms[5].Value = p_objRecord.m_intCC_INT;//cc_int
                    // The type is set on the slot before its value. The value comes from parsing a
                    // string field with DateTime.Parse, which throws on null or unreadable text.
                    // The update has not run yet, so a bad date here means neither statement runs
                    // and the catch returns 0.
                    l_objParms[6].DbType = DbType.DateTime;
                    l_objParms[6].Value = DateTime.Parse(p_objRecord.m_strMCYJ_DAT); //mcyj_dat
                    // Same parse as above, for ycq_dat. It has the same effect on failure: nothing
                    // has been written yet.
                    l_objParms[7].DbType = DbType.DateTime;
                    l_objParms[7].Value = DateTime.Parse(p_objRecord.m_strYCQ_DAT);  //ycq_dat
                    l_objParms[8].Value = p_objRecord.m_strJWS_VCHR;//jws_vchr
                    l_objParms[9].Value = p_objRecord.m_strJWSQT_VCHR;//jwsqt_vchr
                    l_objParms[10].Value = p_objRecord.m_strJZS_VCHR;//jzs_vchr
                    l_objParms[11].Value = p_objRecord.m_strJZSQT_VCHR;//jzsqt_vchr
                    l_objParms[12].Value = p_objRecord.m_intSSS_INT;//sss_int
                    l_objParms[13].Value = p_objRecord.m_strSSS_VCHR;//sss_vchr
                    l_objParms[14].Value = p_objRecord.m_strLC_VCHR;//lc_vchr
                    l_objParms[15].Value = p_objRecord.m_strST_VCHR;//st_vchr
                    l_objParms[16].Value = p_objRecord.m_strSC_VCHR;//sc_vchr
                    l_objParms[17].Value = p_objRecord.m_strXSESW_VCHR;//xsesw_vchr
                    l_objParms[18].Value = p_objRecord.m_strSG_VCHR;//sg_vchr
                    l_objParms[19].Value = p_objRecord.m_strTZ_VCHR;//tz_vchr
                    l_objParms[20].Value = p_objRecord.m_strTZZS_VCHR;//tzzs_vchr
                    l_objParms[21].Value = p_objRecord.m_strXY_VCHR;//xy_vchr
                    l_objParms[22].Value = p_objRecord.m_intXZ_INT;//xz_int
                    l_objParms[23].Value = p_objRecord.m_strXZYC_VCHR;//xzyc_vchr
                    l_objParms[24].Value = p_objRecord.m_intFB_INT;//fb_int
                    l_objParms[25].Value = p_objRecord.m_strFBYC_VCHR;//fbyc_vchr
                    l_objParms[26].Value = p_objRecord.m_intWY_INT;//wy_int
                    l_objParms[27].Value = p_objRecord.m_strWYYC_VCHR;//wyyc_vchr
                    l_objParms[28].Value = p_objRecord.m_intYD_INT;//yd_int
                    l_objParms[29].Value = p_objRecord.m_strYDYC_VCHR;//ydyc_vchr
                    l_objParms[30].Value = p_objRecord.m_intGJ_INT;//gj_int
                    l_objParms[31].Value = p_objRecord.m_strGJYC_VCHR;//gjyc_vchr
                    l_objParms[32].Value = p_objRecord.m_intZG_INT;//zg_int
                    l_objParms[33].Value = p_objRecord.m_strZGYC_VCHR;//zgyc_vchr
                    l_objParms[34].Value = p_objRecord.m_intFJ_INT;//fj_int
                    l_objParms[35].Value = p_objRecord.m_strFJYC_VCHR;//fjyc_vchr
                    l_objParms[36].Value = p_objRecord.m_strXHDBZ_VCHR;//xhdbz_vchr
                    l_objParms[37].Value = p_objRecord.m_strBXBJSZ_VCHR;//bxbjsz_vchr
                    l_objParms[38].Value = p_objRecord.m_strXXBJSZ_VCHR;//xxbjsz_vchr
                    l_objParms[39].Value = p_objRecord.m_strXCGQT_VCHR;//xcgqt_vchr
                    l_objParms[40].Value = p_objRecord.m_strXQGBZAM_VCHR;//xqgbzam_vchr
                    l_objParms[41].Value = p_objRecord.m_strXQGCZAM_VCHR;//xqgczam_vchr
                    l_objParms[42].Value = p_objRecord.m_strBDB_VCHR;//bdb_vchr
                    l_objParms[43].Value = p_objRecord.m_strZDHS_VCHR;//zdhs_vchr
                    l_objParms[44].Value = p_objRecord.m_strJHDHS_VCHR;//jhdhs_vchr
                    l_objParms[45].Value = p_objRecord.m_strSQJG_VCHR;//sqjg_vchr
                    l_objParms[46].Value = p_objRecord.m_strXNSD_VCHR;//xnsd_vchr
                    l_objParms[47].Value = p_objRecord.m_strXJND_VCHR;//xjnd_vchr
                    l_objParms[48].Value = p_objRecord.m_strXNND_VCHR;//xnnd_vchr
                    l_objParms[49].Value = p_objRecord.m_strYDFMW_VCHR;//ydfmw_vchr
                    l_objParms[50].Value = p_objRecord.m_strYDFMWQT_VCHR;//ydfmwqt_vchr
                    l_objParms[51].Value = p_objRecord.m_intMDXQXSY_INT;//mdxqxsy_int
                    l_objParms[52].Value = p_objRecord.m_intHIVKTJC_INT;//hivktjc_int
                    l_objParms[53].Value = p_objRecord.m_intZTPG_INT;//ztpg_int
                    l_objParms[54].Value = p_objRecord.m_strZTPGYC_VCHR;//ztpgyc_vchr
                    l_objParms[55].Value = p_objRecord.m_intZZ_INT;//zz_int
                    l_objParms[56].Value = p_objRecord.m_strZZYY_VCHR;//zzyy_vchr
                    l_objParms[57].Value = p_objRecord.m_strZZJG_VCHR;//zzjg_vchr
                    // Unlike the two dates above, xcsfrq_dat and interviewdate_dat are assigned
                    // straight from the record's fields without parsing. Only the DbType is set on
                    // their slots.
                    l_objParms[58].DbType = DbType.DateTime;
                    l_objParms[58].Value = p_objRecord.m_dtmXCSFRQ_DAT;//xcsfrq_dat
                    l_objParms[59].Value = p_objRecord.m_strINTERVIEWDOCTORID_CHR;//interviewdoctorid_chr
                    l_objParms[60].DbType = DbType.DateTime;
                    l_objParms[60].Value = p_objRecord.m_dtmINTERVIEWDATE_DAT;//interviewdate_dat
                    // Index 61 is the last bound SET column before sysdate. ndb_vchr at index 62
                    // follows it because lastmodifydate_dat uses no slot.
                    l_objParms[61].Value = p_objRecord.m_strLASTMODIFYDOCTORID_CHR;//lastmodifydoctorid_chr
                    l_objParms[62].Value = p_objRecord.m_strNDB_VCHR;//ndb_vchr
                    l_objParms[63].Value = p_objRecord.m_strNT_VCHR;//nt_vchr
                    l_objParms[64].Value = p_objRecord.m_strNTT_VCHR;//ntt_vchr
                    l_objParms[65].Value = p_objRecord.m_strNQX_VCHR;//nqx_vchr
                    l_objParms[66].Value = p_objRecord.m_strNCGQT_VCHR;//ncgqt_vchr
                    l_objParms[67].Value = p_objRecord.m_strRESTPLACE_VCHR;//restplace_vchr
                    // From restplace_vchr onward, the assignments keep the exact order of the
                    // remaining SET columns up to followuppeople_vchr at index 84.
                    l_objParms[68].Value = p_objRecord.m_strREASONABLEGENERATION_CHR;//字段14 
                    l_objParms[69].Value = p_objRecord.m_strAMOUNTOFMENSTRUALBLEEDING_CHR;//字段24 
                    l_objParms[70].Value = p_objRecord.m_strALGOMENORRHEA_CHR;//字段13 
                    l_objParms[71].Value = p_objRecord.m_intMENSTRUALCYCLE_INT;//字段15 
                    l_objParms[72].Value = p_objRecord.m_strCHILDBEARINGHISOTRY_CHR;//字段12 
                    l_objParms[73].Value = p_objRecord.m_strCHILDBEARINGHISOTRYOTHER_VCHR;//字段25 
                    l_objParms[74].Value = p_objRecord.m_strPREGNANCYABNORMALITY_CHR;//字段16 
                    l_objParms[75].Value = p_objRecord.m_strPREGNANCYABNORMALITYOTHER_VCHR;//字段26 
                    l_objParms[76].Value = p_objRecord.m_intMEANVOLUMOFREDBLOODCELL_INT;//字段17 
                    l_objParms[77].Value = p_objRecord.m_strURINEHCG_CHR;//字段18 
                    l_objParms[78].Value = p_objRecord.m_strBLOODTYPE_CHR;//字段21 
                    l_objParms[79].Value = p_objRecord.m_strHBSAG_CHR;//字段20 
                    l_objParms[80].Value = p_objRecord.m_strHIGHRISK_CHR;//字段22 
                    l_objParms[81].Value = p_objRecord.m_strHIGHRISKFACTOR_VCHR;//字段23 
                    l_objParms[82].Value = p_objRecord.m_intZJYZ_INT;//zjyz_int 
                    l_objParms[83].Value = p_objRecord.m_strJCYZ_INT;//jcyz_int 
                    l_objParms[84].Value = p_objRecord.m_strFOLLOWUPPEOPLE_VCHR;//followuppeople_vchr 
                    // seqid_int is bound last because the filter placeholder is the last '?' in
                    // the update. If no row has this id, the update changes nothing, but the
                    // history insert below still runs.
                    l_objParms[85].Value = p_objRecord.m_lngSEQID_INT;//seqid_int
                    // The same counter variable is passed by reference to both executions below.
                    Int64 l_intCount = 0;
                    // The update's result is stored here. The insert below replaces it, so the
                    // method returns the insert's result.
                    lngCountRows = l_objDataBase.lngExecuteParameterSQL(l_strSQL, ref l_intCount, l_objParms);

                    #endregion

                    #region Insert 修改历史表

                    // The history insert lists 87 columns. It adds inhabitantcode_vchr, which the
                    // update never sets, and operatorid_chr. It has no last-modified date column.
                    // Its values bind by position in this column order, which differs from the
                    // update's SET order.
                    l_strSQL = @"insert into t_cs_firstinterview_history 
                                    (seqid_int,inhabitantcode_vchr,yc_int,yz_vchr,zfxm_vchr,zfnl_int,zfdh_vchr,cc_int,mcyj_dat,ycq_dat,
                                    jws_vchr,jwsqt_vchr,jzs_vchr,jzsqt_vchr,sss_int,sss_vchr,lc_vchr,st_vchr,sc_vchr,xsesw_vchr,sg_vchr,tz_vchr,
                                    tzzs_vchr,xy_vchr,xz_int,xzyc_vchr,fb_int,fbyc_vchr,wy_int,wyyc_vchr,yd_int,ydyc_vchr,gj_int,gjyc_vchr,zg_int,
                                    zgyc_vchr,fj_int,fjyc_vchr,xhdbz_vchr,bxbjsz_vchr,xxbjsz_vchr,xcgqt_vchr,xqgbzam_vchr,xqgczam_vchr,bdb_vchr,
                                    zdhs_vchr,jhdhs_vchr,sqjg_vchr,xnsd_vchr,xjnd_vchr,xnnd_vchr,ydfmw_vchr,ydfmwqt_vchr,mdxqxsy_int,hivktjc_int,
                                    ztpg_int,ztpgyc_vchr,zz_int,zzyy_vchr,zzjg_vchr,xcsfrq_dat,interviewdoctorid_chr,interviewdate_dat,
                                    ndb_vchr,nt_vchr,ntt_vchr,nqx_vchr,ncgqt_vchr,operatorid_chr,restplace_vchr,reasonablegeneration_chr,amountofmenstrualbleeding_chr,
                                    algomenorrhea_chr,menstrualcycle_int,childbearinghisotry_chr,childbearinghisotryother_vchr,pregnancyabnormality_chr,
                                    pregnancyabnormalityother_vchr,meanvolumofredbloodcell_int,urinehcg_chr,bloodtype_chr,hbsag_chr,highrisk_chr,
                                    highriskfactor_vchr,zjyz_int,jcyz_int,followuppeople_vchr)  
                                values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?
                                        ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

                    // The update's array is dropped and a new one of 87 slots is requested, one
                    // for each history column.
                    l_objParms = null;
                    l_objDataBase.CreateDatabaseParameter(87, ref l_objParms);

                    // A running index replaces the fixed indices used for the update. Each
                    // assignment below advances it by one, so a statement's place in this list
                    // sets its slot.
                    Int32 i = 0;
                    // seqid_int is the first slot here, while it is the last slot in the update.
                    // Both carry the record's m_lngSEQID_INT, which ties the history row to the
                    // updated row.
                    l_objParms[i++].Value = p_objRecord.m_lngSEQID_INT;//1
                    l_objParms[i++].Value = p_objRecord.m_strINHABITANTCODE_VCHR;//2
                    l_objParms[i++].Value = p_objRecord.m_intYC_INT;//yc_int
                    l_objParms[i++].Value = p_objRecord.m_strYZ_VCHR;//yz_vchr
                    l_objParms[i++].Value = p_objRecord.m_strZFXM_VCHR;//zfxm_vchr
                    l_objParms[i++].Value = p_objRecord.m_intZFNL_INT;//zfnl_int
                    l_objParms[i++].Value = p_objRecord.m_strZFDH_VCHR;//zfdh_vchr
                    l_objParms[i++].Value = p_objRecord.m_intCC_INT;//cc_int
                    // The DbType line uses i without advancing it, so the type and the parsed
                    // value on the next line go to the same slot. Adding ++ here would shift every
                    // later value by one.
                    l_objParms[i].DbType = DbType.DateTime;
                    l_objParms[i++].Value = DateTime.Parse(p_objRecord.m_strMCYJ_DAT); //mcyj_dat
                    l_objParms[i].DbType = DbType.DateTime;
                    l_objParms[i++].Value = DateTime.Parse(p_objRecord.m_strYCQ_DAT);  //ycq_dat
                    l_objParms[i++].Value = p_objRecord.m_strJWS_VCHR;//jws_vchr
                    l_objParms[i++].Value = p_objRecord.m_strJWSQT_VCHR;//jwsqt_vchr
                    l_objParms[i++].Value = p_objRecord.m_strJZS_VCHR;//jzs_vchr
                    l_objParms[i++].Value = p_objRecord.m_strJZSQT_VCHR;//jzsqt_vchr
                    l_objParms[i++].Value = p_objRecord.m_intSSS_INT;//sss_int
                    l_objParms[i++].Value = p_objRecord.m_strSSS_VCHR;//sss_vchr
                    l_objParms[i++].Value = p_objRecord.m_strLC_VCHR;//lc_vchr
                    l_objParms[i++].Value = p_objRecord.m_strST_VCHR;//st_vchr
                    l_objParms[i++].Value = p_objRecord.m_strSC_VCHR;//sc_vchr
                    l_objParms[i++].Value = p_objRecord.m_strXSESW_VCHR;//xsesw_vchr
                    l_objParms[i++].Value = p_objRecord.m_strSG_VCHR;//sg_vchr
                    l_objParms[i++].Value = p_objRecord.m_strTZ_VCHR;//tz_vchr
                    l_objParms[i++].Value = p_objRecord.m_strTZZS_VCHR;//tzzs_vchr
                    l_objParms[i++].Value = p_objRecord.m_strXY_VCHR;//xy_vchr
                    l_objParms[i++].Value = p_objRecord.m_intXZ_INT;//xz_int
                    l_objParms[i++].Value = p_objRecord.m_strXZYC_VCHR;//xzyc_vchr
                    l_objParms[i++].Value = p_objRecord.m_intFB_INT;//fb_int
                    l_objParms[i++].Value = p_objRecord.m_strFBYC_VCHR;//fbyc_vchr
                    l_objParms[i++].Value = p_objRecord.m_intWY_INT;//wy_int
                    l_objParms[i++].Value = p_objRecord.m_strWYYC_VCHR;//wyyc_vchr
                    l_objParms[i++].Value = p_objRecord.m_intYD_INT;//yd_int
                    l_objParms[i++].Value = p_objRecord.m_strYDYC_VCHR;//ydyc_vchr
                    l_objParms[i++].Value = p_objRecord.m_intGJ_INT;//gj_int
                    l_objParms[i++].Value = p_objRecord.m_strGJYC_VCHR;//gjyc_vchr
                    l_objParms[i++].Value = p_objRecord.m_intZG_INT;//zg_int
                    l_objParms[i++].Value = p_objRecord.m_strZGYC_VCHR;//zgyc_vchr
                    l_objParms[i++].Value = p_objRecord.m_intFJ_INT;//fj_int
                    l_objParms[i++].Value = p_objRecord.m_strFJYC_VCHR;//fjyc_vchr
                    l_objParms[i++].Value = p_objRecord.m_strXHDBZ_VCHR;//xhdbz_vchr
                    l_objParms[i++].Value = p_objRecord.m_strBXBJSZ_VCHR;//bxbjsz_vchr
                    l_objParms[i++].Value = p_objRecord.m_strXXBJSZ_VCHR;//xxbjsz_vchr
                    l_objParms[i++].Value = p_objRecord.m_strXCGQT_VCHR;//xcgqt_vchr
                    l_objParms[i++].Value = p_objRecord.m_strXQGBZAM_VCHR;//xqgbzam_vchr
                    l_objParms[i++].Value = p_objRecord.m_strXQGCZAM_VCHR;//xqgczam_vchr
                    l_objParms[i++].Value = p_objRecord.m_strBDB_VCHR;//bdb_vchr
                    l_objParms[i++].Value = p_objRecord.m_strZDHS_VCHR;//zdhs_vchr
                    l_objParms[i++].Value = p_objRecord.m_strJHDHS_VCHR;//jhdhs_vchr
                    l_objParms[i++].Value = p_objRecord.m_strSQJG_VCHR;//sqjg_vchr
                    l_objParms[i++].Value = p_objRecord.m_strXNSD_VCHR;//xnsd_vchr
                    l_objParms[i++].Value = p_objRecord.m_strXJND_VCHR;//xjnd_vchr
                    l_objParms[i++].Value = p_objRecord.m_strXNND_VCHR;//xnnd_vchr
                    l_objParms[i++].Value = p_objRecord.m_strYDFMW_VCHR;//ydfmw_vchr
                    l_objParms[i++].Value = p_objRecord.m_strYDFMWQT_VCHR;//ydfmwqt_vchr
                    l_objParms[i++].Value = p_objRecord.m_intMDXQXSY_INT;//mdxqxsy_int
                    l_objParms[i++].Value = p_objRecord.m_intHIVKTJC_INT;//hivktjc_int
                    l_objParms[i++].Value = p_objRecord.m_intZTPG_INT;//ztpg_int
                    l_objParms[i++].Value = p_objRecord.m_strZTPGYC_VCHR;//ztpgyc_vchr
                    l_objParms[i++].Value = p_objRecord.m_intZZ_INT;//zz_int
                    l_objParms[i++].Value = p_objRecord.m_strZZYY_VCHR;//zzyy_vchr
                    l_objParms[i++].Value = p_objRecord.m_strZZJG_VCHR;//zzjg_vchr
                    // The same pattern as the dates above: the type is set first, and the next
                    // line assigns the value and advances the index.
                    l_objParms[i].DbType = DbType.DateTime;
                    l_objParms[i++].Value = p_objRecord.m_dtmXCSFRQ_DAT;//xcsfrq_dat
                    l_objParms[i++].Value = p_objRecord.m_strINTERVIEWDOCTORID_CHR;//interviewdoctorid_chr
                    l_objParms[i].DbType = DbType.DateTime;
                    l_objParms[i++].Value = p_objRecord.m_dtmINTERVIEWDATE_DAT;//interviewdate_dat
                    // The nested-value columns directly follow interviewdate_dat here. The history
                    // table has no lastmodifydoctorid_chr column at the spot where the update has
                    // one.
                    l_objParms[i++].Value = p_objRecord.m_strNDB_VCHR;//ndb_vchr
                    l_objParms[i++].Value = p_objRecord.m_strNT_VCHR;//nt_vchr
                    l_objParms[i++].Value = p_objRecord.m_strNTT_VCHR;//ntt_vchr
                    l_objParms[i++].Value = p_objRecord.m_strNQX_VCHR;//nqx_vchr
                    l_objParms[i++].Value = p_objRecord.m_strNCGQT_VCHR;//ncgqt_vchr
                    // The record's last-modifying doctor id fills operatorid_chr. That is the 69th
                    // history column, slot 68 after the four non-advancing DbType lines. It sits
                    // after ncgqt_vchr rather than where the id appears in the update.
                    l_objParms[i++].Value = p_objRecord.m_strLASTMODIFYDOCTORID_CHR;//lastmodifydoctorid_chr
                    l_objParms[i++].Value = p_objRecord.m_strRESTPLACE_VCHR;//restplace_vchr
                    // The trailing columns from restplace_vchr onward bind in the same order as in
                    // the update, ending with followuppeople_vchr at slot 86.
                    l_objParms[i++].Value = p_objRecord.m_strREASONABLEGENERATION_CHR;//字段14 
                    l_objParms[i++].Value = p_objRecord.m_strAMOUNTOFMENSTRUALBLEEDING_CHR;//字段24 
                    l_objParms[i++].Value = p_objRecord.m_strALGOMENORRHEA_CHR;//字段13 
                    l_objParms[i++].Value = p_objRecord.m_intMENSTRUALCYCLE_INT;//字段15 
                    l_objParms[i++].Value = p_objRecord.m_strCHILDBEARINGHISOTRY_CHR;//字段12 
                    l_objParms[i++].Value = p_objRecord.m_strCHILDBEARINGHISOTRYOTHER_VCHR;//字段25 
                    l_objParms[i++].Value = p_objRecord.m_strPREGNANCYABNORMALITY_CHR;//字段16 
                    l_objParms[i++].Value = p_objRecord.m_strPREGNANCYABNORMALITYOTHER_VCHR;//字段26 
                    l_objParms[i++].Value = p_objRecord.m_intMEANVOLUMOFREDBLOODCELL_INT;//字段17 
                    l_objParms[i++].Value = p_objRecord.m_strURINEHCG_CHR;//字段18 
                    l_objParms[i++].Value = p_objRecord.m_strBLOODTYPE_CHR;//字段21 
                    l_objParms[i++].Value = p_objRecord.m_strHBSAG_CHR;//字段20 
                    l_objParms[i++].Value = p_objRecord.m_strHIGHRISK_CHR;//字段22 
                    l_objParms[i++].Value = p_objRecord.m_strHIGHRISKFACTOR_VCHR;//字段23 
                    l_objParms[i++].Value = p_objRecord.m_intZJYZ_INT;//zjyz_int 
                    l_objParms[i++].Value = p_objRecord.m_strJCYZ_INT;//jcyz_int 
                    l_objParms[i++].Value = p_objRecord.m_strFOLLOWUPPEOPLE_VCHR;//followuppeople_vchr 

                    // The insert runs whatever value the update returned, even zero. Its result
                    // then becomes the method's return value.
                    lngCountRows = l_objDataBase.lngExecuteParameterSQL(l_strSQL, ref l_intCount, l_objParms);
                    #endregion

                    // Dispose is reached only when both statements return without throwing.
                    l_objDataBase.Dispose();
                    l_objDataBase = null;

                }
                catch (Exception l_objException)
                {
                    // Errors from parsing, binding or either statement all end up here. If the
                    // insert fails, the update has already run. The work is then voted to abort
                    // and 0 is returned instead of success.
                    l_objLogText = new clsLogText();
                    // The exception is logged before the abort vote, so the error is recorded even
                    // though the caller sees only 0.
                    l_objLogText.LogError(l_objException);
                    l_objLogText = null;
                    lngCountRows = 0;
                    ContextUtil.SetAbort();
                }
            }
            finally
            {
                // Only the local parameter reference is cleared. The caller's record object keeps
                // its values.
                p_objRecord = null;
            }

            // This line is reached after a normal run, with the insert's result, or after the
            // catch, with 0.
            return lngCountRows;
        }
        #endregion

    }
    #endregion
}
