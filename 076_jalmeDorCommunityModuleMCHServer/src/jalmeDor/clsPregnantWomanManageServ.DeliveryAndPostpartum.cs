/*
 * Updates and soft-deletes maternal care records: childbirth records, postpartum follow-up cards,
 * built-copies records and prenatal health records. Each public method first asks
 * m_lngCheckCallPrivilege about its own class and method name and stops early when the answer is 0
 * or below. The two update methods bind a value object's fields to positional "?" parameters,
 * rewrite the active row (status_int = 1) and then insert a copy of the same values into a history
 * table. That copy is stamped with the operator id and the database clock. The four delete methods
 * only set status_int to 0 and stamp modify_dat, so the row stays in the table. Exceptions are
 * caught and logged through clsLogText rather than thrown to the caller.
 */
using System;

namespace jalmeDor
{
    namespace CommunityModule_MCHServer
    {
        using System.EnterpriseServices;
        using System.Security.Principal;
        using System.Data;
        using jalmeDor.Pub.Utility;
        using jalmeDor.Base.HRPService;
        using jalmeDor.Base.MiddleTier;
        using jalmeDor.CommunitySystemVO;

        public partial class clsPregnantWomanManageServ : clsMiddleTierBase
        {
            /// <summary>
            /// Updates an active childbirth record found by sequence id and inhabitant code. It
            /// then inserts a copy into t_cs_deliveryrecord_history, stamped with the operator and
            /// the database time. It returns 0 for a null record, or the privilege check's value
            /// when that is 0 or below. Otherwise it returns the result of the last statement run.
            /// Exceptions are caught and logged, and on failure the method returns 0.
            /// </summary>
            [AutoComplete]
            public long m_lngUpdateDeliveryRecord(IPrincipal p_objPrincipal, clsDeliveryRecordVO p_objRecord)
            {
                // lngRes starts at 0, so a null record returns 0 without a privilege check or any
                // database call.
                long lngRes = 0;
                if (null == p_objRecord)
                {
                    return lngRes;
                }

                //验证方法调用权限
                 lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "m_lngUpdateDeliveryRecord");
                // Only this method's copy of the principal reference is cleared; C# passes the
                // reference by value, so the caller's variable is unaffected.
                p_objPrincipal = null;
                // Any result of 0 or below ends the method before any SQL is run, and that value
                // is passed back unchanged.
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // The placeholders are positional, so parameter index n binds to the n-th "?" in
                // the text. There are 22 in the SET list and 2 in the WHERE clause, 24 in all. The
                // key columns are also set to the same values used to find the row, so they keep
                // their values. Rows with status_int 0 (soft-deleted) never match, and modify_dat
                // comes from the database clock, not the caller.
                string strSql = @"update t_cs_deliveryrecord    
                                set seqid_int = ?,
                                    inhabitantcode_vchr = ?,
                                    status_int = ?,
                                    prenatalhjalriria_vchr = ?,
                                    highriskevaluate_chr = ?,
                                    highriskfactor_vchr = ?,
                                    prenataldate_dat = ?,
                                    gestationalweeksofprenatal = ?,
                                    prenatalend_chr = ?,
                                    delivermethod_chr = ?,
                                    prenataway_chr = ?,
                                    cysyfgwzg_chr = ?,
                                    bcrsts_chr = ?,
                                    neonatalsex_chr = ?,
                                    neonatalweight_int = ?,
                                    neonatalheight_int = ?,
                                    neonatalcomplication_chr = ?,
                                    neonatalcomplication_vchr = ?,
                                    neonataloutcome_chr = ?,
                                    diedate_dat = ?,
                                    neonatalcydate_dat = ?,
                                    gravidity_int = ?,
                                    modify_dat = sysdate
                             where  status_int = 1
                               and  seqid_int = ?
                               and  inhabitantcode_vchr = ?";
                // Both locals start as null and are created inside the try block, so a failure
                // while building parameters is caught and logged like a failure during execution.
                clsHRPTableService objHRPSvc = null;
                IDataParameter[] objIDataParameters = null;
                try
                {
                    objHRPSvc = new clsHRPTableService();
                    // The count must equal the number of "?" in strSql (24). Indices 0 to 21
                    // follow the SET list in order, and 22 and 23 serve the WHERE clause.
                    objHRPSvc.CreateDatabaseParameter(24, ref  objIDataParameters);

                    objIDataParameters[0].Value = p_objRecord.m_lngSEQID_INT;
                    objIDataParameters[1].Value = p_objRecord.m_strINHABITANTCODE_VCHR;
                    objIDataParameters[2].Value = p_objRecord.m_intSTATUS_INT;

                    objIDataParameters[3].Value = p_objRecord.m_strPRENATALHJALRIRIA_VCHR;
                    objIDataParameters[4].Value = p_objRecord.m_strHIGHRISKEVALUATE_CHR;
                    objIDataParameters[5].Value = p_objRecord.m_strHIGHRISKFACTOR_VCHR;

                    // DateTime.MinValue is treated as "no date" and stored as DBNull. DbType is
                    // switched to DateTime only when a real date is bound; otherwise the parameter
                    // keeps whatever type CreateDatabaseParameter gave it.
                    if (p_objRecord.m_dtmPRENATALDATE_DAT != DateTime.MinValue)
                    {
                        objIDataParameters[6].DbType = DbType.DateTime;
                        objIDataParameters[6].Value = p_objRecord.m_dtmPRENATALDATE_DAT;
                    }
                    else
                    {
                        objIDataParameters[6].Value = System.DBNull.Value;
                    }
                    
                    // These fields, including gestational weeks, weight, height and gravidity, are
                    // strings on the value object and are bound as strings; nothing here converts
                    // or range-checks them.
                    objIDataParameters[7].Value = p_objRecord.m_strGESTATIONALWEEKSOFPRENATAL;
                    objIDataParameters[8].Value = p_objRecord.m_strPRENATALEND_CHR;
                    objIDataParameters[9].Value = p_objRecord.m_strDELIVERMETHOD_CHR;
                    objIDataParameters[10].Value = p_objRecord.m_strPRENATAWAY_CHR;
                    objIDataParameters[11].Value = p_objRecord.m_strCYSYFGWZG_CHR;
                    objIDataParameters[12].Value = p_objRecord.m_strBCRSTS_CHR;
                    objIDataParameters[13].Value = p_objRecord.m_strNEONATALSEX_CHR;
                    objIDataParameters[14].Value = p_objRecord.m_strNEONATALWEIGHT_INT;
                    objIDataParameters[15].Value = p_objRecord.m_strNEONATALHEIGHT_INT;
                    objIDataParameters[16].Value = p_objRecord.m_strNEONATALCOMPLICATION_CHR;
                    objIDataParameters[17].Value = p_objRecord.m_strNEONATALCOMPLICATION_VCHR;
                    objIDataParameters[18].Value = p_objRecord.m_strNEONATALOUTCOME_CHR;
                    // The death date uses the same MinValue-means-empty rule as the prenatal date
                    // above.
                    if (p_objRecord.m_dtmDIEDATE_DAT != DateTime.MinValue)
                    {
                        objIDataParameters[19].DbType = DbType.DateTime;
                        objIDataParameters[19].Value = p_objRecord.m_dtmDIEDATE_DAT;
                    }
                    else
                    {
                        objIDataParameters[19].Value = System.DBNull.Value;
                    }



                    // The neonatal date follows the same rule, so any of the three dates can be
                    // cleared by sending DateTime.MinValue.
                    if (p_objRecord.m_dtmNEONATALCYDATE_DAT != DateTime.MinValue)
                    {
                        objIDataParameters[20].DbType = DbType.DateTime;
                        objIDataParameters[20].Value = p_objRecord.m_dtmNEONATALCYDATE_DAT;
                    }
                    else
                    {
                        objIDataParameters[20].Value = System.DBNull.Value;
                    }

                    objIDataParameters[21].Value = p_objRecord.m_strGRAVIDITY_INT;

                    // The key is bound a second time for the WHERE clause, because positional
                    // parameters cannot reuse indices 0 and 1.
                    objIDataParameters[22].Value = p_objRecord.m_lngSEQID_INT;
                    objIDataParameters[23].Value = p_objRecord.m_strINHABITANTCODE_VCHR;
                    
                    // lngEft is passed by ref to both execute calls and is not read afterwards, so
                    // the history insert below runs however many rows the update matched.
                    long lngEft = 0;
                    // This result is kept only until the insert runs; the insert's result replaces
                    // it as the return value.
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngEft, objIDataParameters);
            
                    // The history row takes its values from p_objRecord, not from the updated
                    // table row. It has 22 "?" before sysdate and 1 after it, which gives 23
                    // parameters. operatedate_dat is filled by sysdate, so it needs no parameter.
                    strSql = @"insert into t_cs_deliveryrecord_history(seqid_int,
                                                            inhabitantcode_vchr,
                                                            status_int,
                                                            prenatalhjalriria_vchr,
                                                            highriskevaluate_chr,
                                                            highriskfactor_vchr,
                                                            prenataldate_dat,
                                                            gestationalweeksofprenatal,
                                                            prenatalend_chr,
                                                            delivermethod_chr,
                                                            prenataway_chr,
                                                            cysyfgwzg_chr,
                                                            bcrsts_chr,
                                                            neonatalsex_chr,
                                                            neonatalweight_int,
                                                            neonatalheight_int,
                                                            neonatalcomplication_chr,
                                                            neonatalcomplication_vchr,
                                                            neonataloutcome_chr,
                                                            diedate_dat,
                                                            neonatalcydate_dat,
                                                            operatorid_chr,
                                                            operatedate_dat,
                                                            gravidity_int)
                                                            values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,sysdate,?)";
                    // The 24-element array from the update is dropped and a new one is built with
                    // 23 parameters, matching the insert's "?" count.
                    objIDataParameters = null;
                    objHRPSvc.CreateDatabaseParameter(23, ref  objIDataParameters);

                    // Indices 0 to 20 carry the same fields, in the same order, as indices 0 to 20
                    // of the update.
                    objIDataParameters[0].Value = p_objRecord.m_lngSEQID_INT;
                    objIDataParameters[1].Value = p_objRecord.m_strINHABITANTCODE_VCHR;
                    objIDataParameters[2].Value = p_objRecord.m_intSTATUS_INT;

                    objIDataParameters[3].Value = p_objRecord.m_strPRENATALHJALRIRIA_VCHR;
                    objIDataParameters[4].Value = p_objRecord.m_strHIGHRISKEVALUATE_CHR;
                    objIDataParameters[5].Value = p_objRecord.m_strHIGHRISKFACTOR_VCHR;

                    // The date rules are applied again because this is a fresh parameter array; an
                    // empty date becomes DBNull in the history row as well.
                    if (p_objRecord.m_dtmPRENATALDATE_DAT != DateTime.MinValue)
                    {
                        objIDataParameters[6].DbType = DbType.DateTime;
                        objIDataParameters[6].Value = p_objRecord.m_dtmPRENATALDATE_DAT;
                    }
                    else
                    {
                        objIDataParameters[6].Value = System.DBNull.Value;
                    }

                    objIDataParameters[7].Value = p_objRecord.m_strGESTATIONALWEEKSOFPRENATAL;
                    objIDataParameters[8].Value = p_objRecord.m_strPRENATALEND_CHR;
                    objIDataParameters[9].Value = p_objRecord.m_strDELIVERMETHOD_CHR;
                    objIDataParameters[10].Value = p_objRecord.m_strPRENATAWAY_CHR;
                    objIDataParameters[11].Value = p_objRecord.m_strCYSYFGWZG_CHR;
                    objIDataParameters[12].Value = p_objRecord.m_strBCRSTS_CHR;
                    objIDataParameters[13].Value = p_objRecord.m_strNEONATALSEX_CHR;
                    objIDataParameters[14].Value = p_objRecord.m_strNEONATALWEIGHT_INT;
                    objIDataParameters[15].Value = p_objRecord.m_strNEONATALHEIGHT_INT;
                    objIDataParameters[16].Value = p_objRecord.m_strNEONATALCOMPLICATION_CHR;
                    objIDataParameters[17].Value = p_objRecord.m_strNEONATALCOMPLICATION_VCHR;
                    objIDataParameters[18].Value = p_objRecord.m_strNEONATALOUTCOME_CHR;
                    if (p_objRecord.m_dtmDIEDATE_DAT != DateTime.MinValue)
                    {
                        objIDataParameters[19].DbType = DbType.DateTime;
                        objIDataParameters[19].Value = p_objRecord.m_dtmDIEDATE_DAT;
                    }
                    else
                    {
                        objIDataParameters[19].Value = System.DBNull.Value;
                    }



                    if (p_objRecord.m_dtmNEONATALCYDATE_DAT != DateTime.MinValue)
                    {
                        objIDataParameters[20].DbType = DbType.DateTime;
                        objIDataParameters[20].Value = p_objRecord.m_dtmNEONATALCYDATE_DAT;
                    }
                    else
                    {
                        objIDataParameters[20].Value = System.DBNull.Value;
                    }

                    // Index 21 is the operator id and index 22 is gravidity. sysdate sits between
                    // those two columns in VALUES and takes no index, which is why gravidity comes
                    // last here but sits at index 21 in the update.
                    objIDataParameters[21].Value = p_objRecord.m_strOPERATORID_CHR;

                    objIDataParameters[22].Value = p_objRecord.m_strGRAVIDITY_INT;
                    // The insert's result is what the method returns after a run with no
                    // exception.
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngEft, objIDataParameters);
            

                    // The table service is disposed here, after both statements have run.
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
                catch (Exception e)
                {
                    // The exception is logged and not rethrown; 0 is returned so the caller
                    // sees the failure.
                    clsLogText objLogTxt = new clsLogText();
                    objLogTxt.LogError(e);
                    lngRes = 0;
                    objLogTxt = null;
                }
                finally
                {
                    // Only the local reference is cleared; the caller still holds the record
                    // object.
                    p_objRecord = null;
                }
                
                // The return value is 0 for a null record or an exception, the privilege result
                // when that is 0 or below, and otherwise the history insert's result.
                return lngRes;
            }
            /// <summary>
            /// Updates an active postpartum follow-up card found by sequence id and inhabitant
            /// code. It then inserts a copy into t_cs_posfolupcard_history, stamped with the
            /// operator and the database time. It returns 0 for a null card, or the privilege
            /// check's value when that is 0 or below. Otherwise it returns the result of the last
            /// statement run. Exceptions are caught and logged, and on failure the method returns
            /// 0.
            /// </summary>
            [AutoComplete]
            public long m_lngUpdatePostpartumFollowUpCard(IPrincipal p_objPrincipal, clsPostpartumFollowUpCardVO p_objRecord)
            {
                // As in the childbirth update, lngRes starts at 0, so a null card returns 0 before
                // any privilege check or SQL.
                long lngRes = 0;
                if (null == p_objRecord)
                {
                    return lngRes;
                }

                //验证方法调用权限
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "m_lngUpdatePostpartumFollowUpCard");
                // Clearing the parameter only affects this method's local reference, not the
                // caller's principal.
                p_objPrincipal = null;
                // A privilege result of 0 or below is returned as is, and no SQL is built or run.
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // The SET list has 24 "?" and the WHERE clause 2, which makes 26 parameters. Only
                // the active row (status_int = 1) for this sequence id and inhabitant code is
                // changed, and the key columns are rewritten with their own values.
                string strSql = @"update t_cs_postpartumfollowupcard 
                                            set seqid_int = ?,
                                            inhabitantcode_vchr = ?,
                                            status_int = ?,
                                            dateofparturient_dat = ?,
                                            systolicpressure_int = ?,
                                            diastolicpressure_int = ?,
                                            bodytemperatureofparturient = ?,
                                            breast_vchr = ?,
                                            wombredintegration_vchr = ?,
                                            wound_vchr = ?,
                                            lochia_vchr = ?,
                                            otherofparturient_vchr = ?,
                                            checkerofparturient_vchr = ?,
                                            subject_vchr = ?,
                                            dateofneonatal_dat = ?,
                                            weight_int = ?,
                                            bodytemperatureofneonatal = ?,
                                            feedingpatterns_chr = ?,
                                            icterus_vchr = ?,
                                            umbilicalregion_vchr = ?,
                                            otherofneonatal_vchr = ?,
                                            checkerofneonatal_vchr = ?,
                                            signatureofparent_vchr = ?,
                                            gravidity_int = ?,
                                            modify_dat = sysdate
                                      where status_int = 1
                                      and  seqid_int = ?
                                      and inhabitantcode_vchr = ?";
                clsHRPTableService objHRPSvc = null;
                IDataParameter[] objIDataParameters = null;
                try
                {
                    objHRPSvc = new clsHRPTableService();
                    // There are 26 parameters: indices 0 to 23 follow the SET list and 24 and 25
                    // are the WHERE keys.
                    objHRPSvc.CreateDatabaseParameter(26, ref  objIDataParameters);

                    objIDataParameters[0].Value = p_objRecord.m_lngSEQID_INT;
                    objIDataParameters[1].Value = p_objRecord.m_strINHABITANTCODE_VCHR;
                    objIDataParameters[2].Value = p_objRecord.m_intSTATUS_INT;

                    // The mother's visit date uses DateTime.MinValue as "no date" and is stored as
                    // DBNull in that case. DbType is set to DateTime only for a real date.
                    if (p_objRecord.m_dtmDATEOFPARTURIENT_DAT != DateTime.MinValue)
                    {
                        objIDataParameters[3].DbType = DbType.DateTime;
                        objIDataParameters[3].Value = p_objRecord.m_dtmDATEOFPARTURIENT_DAT;
                    }
                    else
                    {
                        objIDataParameters[3].Value = System.DBNull.Value;
                    }

                    // Blood pressures, body temperature and the later weight are held as strings
                    // and bound without conversion or range checks.
                    objIDataParameters[4].Value = p_objRecord.m_strSYSTOLICPRESSURE_INT;
                    objIDataParameters[5].Value = p_objRecord.m_strDIASTOLICPRESSURE_INT;
                    objIDataParameters[6].Value = p_objRecord.m_strBODYTEMPERATUREOFPARTURIENT;
                    objIDataParameters[7].Value = p_objRecord.m_strBREAST_VCHR;
                    objIDataParameters[8].Value = p_objRecord.m_strWOMBREDINTEGRATION_VCHR;

                    objIDataParameters[9].Value = p_objRecord.m_strWOUND_VCHR;
                    objIDataParameters[10].Value = p_objRecord.m_strLOCHIA_VCHR;
                    objIDataParameters[11].Value = p_objRecord.m_strOTHEROFPARTURIENT_VCHR;
                    objIDataParameters[12].Value = p_objRecord.m_strCHECKEROFPARTURIENT_VCHR;
                    objIDataParameters[13].Value = p_objRecord.m_strSUBJECT_VCHR;
                    // The newborn's visit date follows the same MinValue-to-DBNull rule as the
                    // mother's.
                    if (p_objRecord.m_dtmDATEOFNEONATAL_DAT != DateTime.MinValue)
                    {
                        objIDataParameters[14].DbType = DbType.DateTime;
                        objIDataParameters[14].Value = p_objRecord.m_dtmDATEOFNEONATAL_DAT;
                    }
                    else
                    {
                        objIDataParameters[14].Value = System.DBNull.Value;
                    }
                    objIDataParameters[15].Value = p_objRecord.m_strWEIGHT_INT;
                    objIDataParameters[16].Value = p_objRecord.m_strBODYTEMPERATUREOFNEONATAL;
                    objIDataParameters[17].Value = p_objRecord.m_strFEEDINGPATTERNS_CHR;
                    objIDataParameters[18].Value = p_objRecord.m_strICTERUS_VCHR;
                    objIDataParameters[19].Value = p_objRecord.m_strUMBILICALREGION_VCHR;
                    objIDataParameters[20].Value = p_objRecord.m_strOTHEROFNEONATAL_VCHR;
                    objIDataParameters[21].Value = p_objRecord.m_strCHECKEROFNEONATAL_VCHR;
                    objIDataParameters[22].Value = p_objRecord.m_strSIGNATUREOFPARENT_VCHR;
                    objIDataParameters[23].Value = p_objRecord.m_strGRAVIDITY_INT;
                    // The key is bound again for the WHERE clause at indices 24 and 25, because
                    // positional parameters cannot reuse indices 0 and 1.
                    objIDataParameters[24].Value = p_objRecord.m_lngSEQID_INT;
                    objIDataParameters[25].Value = p_objRecord.m_strINHABITANTCODE_VCHR;
                    
                    long lngEft = 0;
                    // lngEft is not checked, so the history insert below runs even when this
                    // update matched no row.
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngEft, objIDataParameters);

                    // The history copy is built from the card object, not from the table. It has
                    // 24 "?" before sysdate and 1 after it, which gives 25 parameters.
                    // operatedate_dat takes the database clock.
                    strSql = @"insert into t_cs_posfolupcard_history(seqid_int,
                                                                    inhabitantcode_vchr,
                                                                    status_int,
                                                                    dateofparturient_dat,
                                                                    systolicpressure_int,
                                                                    diastolicpressure_int,
                                                                    bodytemperatureofparturient,
                                                                    breast_vchr,
                                                                    wombredintegration_vchr,
                                                                    wound_vchr,
                                                                    lochia_vchr,
                                                                    otherofparturient_vchr,
                                                                    checkerofparturient_vchr,
                                                                    subject_vchr,
                                                                    dateofneonatal_dat,
                                                                    weight_int,
                                                                    bodytemperatureofneonatal,
                                                                    feedingpatterns_chr,
                                                                    icterus_vchr,
                                                                    umbilicalregion_vchr,
                                                                    otherofneonatal_vchr,
                                                                    checkerofneonatal_vchr,
                                                                    signatureofparent_vchr,
                                                                    operatorid_chr,
                                                                    operatedate_dat,
                                                                    gravidity_int)
                                                                    values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,sysdate,?)";

                    objIDataParameters = null;
                    // A new 25-element array replaces the 26-element one, so its count matches the
                    // insert's placeholders.
                    objHRPSvc.CreateDatabaseParameter(25, ref  objIDataParameters);

                    objIDataParameters[0].Value = p_objRecord.m_lngSEQID_INT;
                    objIDataParameters[1].Value = p_objRecord.m_strINHABITANTCODE_VCHR;
                    objIDataParameters[2].Value = p_objRecord.m_intSTATUS_INT;
                    // The date rules are applied again on the new array, so an empty date also
                    // reaches the history row as DBNull.
                    if (p_objRecord.m_dtmDATEOFPARTURIENT_DAT != DateTime.MinValue)
                    {
                        objIDataParameters[3].DbType = DbType.DateTime;
                        objIDataParameters[3].Value = p_objRecord.m_dtmDATEOFPARTURIENT_DAT;
                    }
                    else
                    {
                        objIDataParameters[3].Value = System.DBNull.Value;
                    }
                    objIDataParameters[4].Value = p_objRecord.m_strSYSTOLICPRESSURE_INT;
                    objIDataParameters[5].Value = p_objRecord.m_strDIASTOLICPRESSURE_INT;
                    objIDataParameters[6].Value = p_objRecord.m_strBODYTEMPERATUREOFPARTURIENT;
                    objIDataParameters[7].Value = p_objRecord.m_strBREAST_VCHR;
                    objIDataParameters[8].Value = p_objRecord.m_strWOMBREDINTEGRATION_VCHR;

                    objIDataParameters[9].Value = p_objRecord.m_strWOUND_VCHR;
                    objIDataParameters[10].Value = p_objRecord.m_strLOCHIA_VCHR;
                    objIDataParameters[11].Value = p_objRecord.m_strOTHEROFPARTURIENT_VCHR;
                    objIDataParameters[12].Value = p_objRecord.m_strCHECKEROFPARTURIENT_VCHR;
                    objIDataParameters[13].Value = p_objRecord.m_strSUBJECT_VCHR;
                    if (p_objRecord.m_dtmDATEOFNEONATAL_DAT != DateTime.MinValue)
                    {
                        objIDataParameters[14].DbType = DbType.DateTime;
                        objIDataParameters[14].Value = p_objRecord.m_dtmDATEOFNEONATAL_DAT;
                    }
                    else
                    {
                        objIDataParameters[14].Value = System.DBNull.Value;
                    }
                    objIDataParameters[15].Value = p_objRecord.m_strWEIGHT_INT;
                    objIDataParameters[16].Value = p_objRecord.m_strBODYTEMPERATUREOFNEONATAL;
                    objIDataParameters[17].Value = p_objRecord.m_strFEEDINGPATTERNS_CHR;
                    objIDataParameters[18].Value = p_objRecord.m_strICTERUS_VCHR;
                    objIDataParameters[19].Value = p_objRecord.m_strUMBILICALREGION_VCHR;
                    objIDataParameters[20].Value = p_objRecord.m_strOTHEROFNEONATAL_VCHR;
                    objIDataParameters[21].Value = p_objRecord.m_strCHECKEROFNEONATAL_VCHR;
                    objIDataParameters[22].Value = p_objRecord.m_strSIGNATUREOFPARENT_VCHR;

                    // Index 23 is the operator id and index 24 is gravidity. Because sysdate sits
                    // between them in VALUES, gravidity shifts from index 23 in the update to 24
                    // here.
                    objIDataParameters[23].Value = p_objRecord.m_strOPERATORID_CHR;
                    objIDataParameters[24].Value = p_objRecord.m_strGRAVIDITY_INT;

                    // This insert's result overwrites the update's result and becomes the return
                    // value.
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngEft, objIDataParameters);

                    // Disposal happens on this path, after both statements have completed.
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
                catch (Exception e)
                {
                    // The exception is logged and not rethrown; 0 is returned so the caller
                    // sees the failure.
                    clsLogText objLogTxt = new clsLogText();
                    objLogTxt.LogError(e);
                    lngRes = 0;
                    objLogTxt = null;
                }
                finally
                {
                    // Setting the parameter to null clears only this method's reference to the
                    // card.
                    p_objRecord = null;
                }

                // The method returns 0 for a null card or an exception, the privilege result when
                // that is 0 or below, and otherwise the history insert's result.
                return lngRes;
            }

            /// <summary>
            /// Soft-deletes a built-copies record by sequence id: the active row gets status_int 0
            /// and a new modify_dat, and no history row is written. AutoComplete lets COM+ vote to
            /// commit when the method returns normally and to abort when an exception leaves it.
            /// </summary>
            [AutoComplete]
            public long m_lngDeleteBuiltCopiesRecord(IPrincipal p_objPrincipal, long p_lngSeqId)
            {
                // lngRes is set straight away from the privilege check; unlike the update methods,
                // there is no argument to check for null first.
                long lngRes = 0;
                //验证方法调用权限
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "m_lngDeleteBuiltCopiesRecord");
                // A privilege result of 0 or below ends the method, and that value is returned
                // unchanged.
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // Only rows still at status_int 1 match, so deleting an already deleted or unknown
                // id changes nothing. The row is kept, and readers that filter on status_int = 1
                // no longer see it.
                string strSql = @"update t_cs_builtcopiesrecord a
                                      set a.status_int = 0,
                                          a.modify_dat = sysdate
                                      where a.seqid_int = ?
                                      and a.status_int = 1";
                clsHRPTableService objHRPSvc = null;
                try
                {
                    objHRPSvc = new clsHRPTableService();
                    IDataParameter[] objIDataParameters = null;
                    // There is one parameter, for the single "?" in the WHERE clause.
                    objHRPSvc.CreateDatabaseParameter(1, ref  objIDataParameters);

                    objIDataParameters[0].Value = p_lngSeqId;

                    // lngEft starts at -1 and is passed by ref to receive the affected count, but
                    // this method does not read it afterwards.
                    long lngEft = -1;
                    // The execute call's result is returned as is; it is not compared with the
                    // number of affected rows.
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngEft, objIDataParameters);

                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
                catch (Exception e)
                {
                    // The exception is logged and not rethrown, so the caller only learns of the
                    // failure through the returned value.
                    clsLogText objLogTxt = new clsLogText();
                    objLogTxt.LogError(e);
                    objLogTxt = null;
                }
                finally
                {
                    // Zeroing the sequence id only changes the local copy of a value-type
                    // argument; the caller's variable is unaffected.
                    p_lngSeqId = 0;
                }

                // After a successful run this is the result of the single UPDATE.
                return lngRes;
            }

            /// <summary>
            /// Soft-deletes a prenatal health record in t_cs_prenatalhealth by sequence id, using
            /// the same steps as the built-copies delete: a privilege check, one positional
            /// parameter, and status_int set from 1 to 0.
            /// </summary>
            [AutoComplete]
            public long m_lngDeletePrenatalHealth(IPrincipal p_objPrincipal, long p_lngSeqId)
            {
                long lngRes = 0;
                //验证方法调用权限
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "m_lngDeletePrenatalHealth");
                // Any privilege result of 0 or below is returned before the table service is
                // created.
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // The status_int = 1 filter makes a repeated call a no-op for an id that is
                // already deleted, and modify_dat is stamped from the database clock.
                string strSql = @"update t_cs_prenatalhealth a
                                      set a.status_int = 0,
                                          a.modify_dat = sysdate
                                      where a.seqid_int = ?
                                      and a.status_int = 1";
                clsHRPTableService objHRPSvc = null;
                try
                {
                    objHRPSvc = new clsHRPTableService();
                    IDataParameter[] objIDataParameters = null;
                    // There is a single parameter, bound to the sequence id in the WHERE clause.
                    objHRPSvc.CreateDatabaseParameter(1, ref  objIDataParameters);

                    objIDataParameters[0].Value = p_lngSeqId;

                    long lngEft = -1;
                    // The execute result is returned; lngEft receives the affected count but is
                    // not read.
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngEft, objIDataParameters);

                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
                catch (Exception e)
                {
                    // Errors are logged and not rethrown.
                    clsLogText objLogTxt = new clsLogText();
                    objLogTxt.LogError(e);
                    objLogTxt = null;
                }
                finally
                {
                    // Only the method's own copy of the id is reset.
                    p_lngSeqId = 0;
                }

                return lngRes;
            }
            /// <summary>
            /// Soft-deletes a childbirth record in t_cs_deliveryrecord, the same table
            /// m_lngUpdateDeliveryRecord writes. After this runs, that update's status_int = 1
            /// filter no longer finds the row.
            /// </summary>
            [AutoComplete]
            public long m_lngDeleteDeliveryRecord(IPrincipal p_objPrincipal, long p_lngSeqId)
            {
                long lngRes = 0;
                //验证方法调用权限
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "m_lngDeleteDeliveryRecord");
                // Any privilege result of 0 or below is returned without touching the database.
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // Only the active row with this sequence id is changed. Unlike the update, the
                // filter does not use the inhabitant code.
                string strSql = @"update t_cs_deliveryrecord a
                                      set a.status_int = 0,
                                          a.modify_dat = sysdate
                                      where a.seqid_int = ?
                                      and a.status_int = 1";
                clsHRPTableService objHRPSvc = null;
                try
                {
                    objHRPSvc = new clsHRPTableService();
                    IDataParameter[] objIDataParameters = null;
                    // One parameter matches the single "?" for the sequence id.
                    objHRPSvc.CreateDatabaseParameter(1, ref  objIDataParameters);

                    objIDataParameters[0].Value = p_lngSeqId;

                    long lngEft = -1;
                    // lngEft is passed by ref but not inspected after the call.
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngEft, objIDataParameters);

                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
                catch (Exception e)
                {
                    // Errors are logged through clsLogText and not rethrown.
                    clsLogText objLogTxt = new clsLogText();
                    objLogTxt.LogError(e);
                    objLogTxt = null;
                }
                finally
                {
                    // Resetting the id changes nothing for the caller, since long is passed by
                    // value.
                    p_lngSeqId = 0;
                }

                return lngRes;
            }
            /// <summary>
            /// Soft-deletes a postpartum follow-up card in t_cs_postpartumfollowupcard. After this,
            /// m_lngUpdatePostpartumFollowUpCard can no longer match the row, because it only
            /// updates rows with status_int = 1.
            /// </summary>
            [AutoComplete]
            public long m_lngDeletePostpartumFollowUpCard(IPrincipal p_objPrincipal, long p_lngSeqId)
            {
                long lngRes = 0;
                //验证方法调用权限
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "m_lngDeletePostpartumFollowUpCard");
                // Any privilege result of 0 or below is returned unchanged, before any SQL is
                // built.
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // The row is matched by sequence id alone and must still be active. Its history
                // table is not written here.
                string strSql = @"update t_cs_postpartumfollowupcard a
                                      set a.status_int = 0,
                                          a.modify_dat = sysdate
                                      where a.seqid_int = ?
                                      and a.status_int = 1";
                clsHRPTableService objHRPSvc = null;
                try
                {
                    objHRPSvc = new clsHRPTableService();
                    IDataParameter[] objIDataParameters = null;
                    // One parameter is created, for the sequence id.
                    objHRPSvc.CreateDatabaseParameter(1, ref  objIDataParameters);

                    objIDataParameters[0].Value = p_lngSeqId;

                    long lngEft = -1;
                    // The result of this single UPDATE becomes the return value after a run with
                    // no exception.
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngEft, objIDataParameters);

                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
                catch (Exception e)
                {
                    // The exception is logged and not rethrown to the caller.
                    clsLogText objLogTxt = new clsLogText();
                    objLogTxt.LogError(e);
                    objLogTxt = null;
                }
                finally
                {
                    // Only the local copy of the id is cleared; the caller's value is unchanged.
                    p_lngSeqId = 0;
                }

                return lngRes;
            }
        }

    }
}
