/*
 * Three middle-tier lookups for outpatient charging. Each one checks the caller's privilege,
 * builds Oracle SQL with positional ? parameters, runs it through its own clsHRPTableService, logs
 * any exception and returns the service's result code. m_mthFindMedicineByID searches charge items
 * either by prefix or within the caller's common-use list. m_mthGetSerNO returns the last four
 * digits of a sequence value. m_mthFindMaxRecipeNoByPatientID loads today's recipes for one
 * patient and filters them by two system settings. It then merges the matching recipes' details
 * through m_mthFindRecipeDetailOrder and m_mthFindRecipeByID, and builds the diagnosis text. Each
 * method creates and disposes its own service, so the methods share no state and need no call
 * order.
 */
using System;
using System.Data;

using System.Security.Principal;

using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using System.EnterpriseServices;

namespace jalmeDor.Opd.Charge.Svc
{
    public partial class clsSvc_OPCharge_Query : clsMiddleTierBase
    {
        /// <summary>
        /// AutoComplete makes the COM+ transaction vote to complete when the method returns
        /// normally and to abort when an exception leaves it.
        /// </summary>
        [AutoComplete]
        public long m_mthFindMedicineByID(string strType, string ID, string strPatientTypeID, string p_strHjalririaID, out System.Data.DataTable dt, System.Security.Principal.IPrincipal p_objPrincipal, string strEmployID)
        {

            // dt is set before the privilege check so the out parameter holds an empty table even
            // when the method returns -1 early.
            dt = new System.Data.DataTable();
            long m_lngRes = 0;
            // The privilege is checked against the running method's own name, so renaming the
            // method changes which permission is looked up; a negative result denies the call.
            m_lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS", System.Reflection.MethodInfo.GetCurrentMethod().Name);
            if (m_lngRes < 0)
            {
                return -1;
            }
            // strType is spliced into the SQL text as a column name, because a column cannot be
            // bound as a parameter. The regex admits only a plain identifier, so null, empty or
            // anything with spaces, dots or quotes returns -1 before any SQL is built.
            if (string.IsNullOrEmpty(strType) || !System.Text.RegularExpressions.Regex.IsMatch(strType, "^[A-Za-z_][A-Za-z0-9_]*$"))
            {
                return -1;
            }
            clsHRPTableService objSvc = new clsHRPTableService();
            IDataParameter[] objParams = null;
            string strSQL ;
            // The default search returns non-deleted, non-stopped charge items for
            // p_strHjalririaID whose strType column, ITEMCODE_VCHR or ITEMOPCODE_CHR starts with
            // ID. The left joins add the medicine's NOQTYFLAG_INT and the insurance percent for
            // copay strPatientTypeID, and both stay null when nothing matches. submoney is price
            // divided by pack quantity, rounded to 4 places, e.g. 12.5 / 3 = 4.1667. The seven ?
            // marks are bound in the order they appear.
            strSQL = @"select A.ITEMID_CHR,
                                       A.ITEMNAME_VCHR,
                                       A.ITEMSPEC_VCHR,
                                       A.ITEMENGNAME_VCHR,
                                       A.ITEMCODE_VCHR as TempItemCode,
                                       a.insuranceid_chr,
                                       a.ordercateid_chr,
                                       A.ITEMOPUNIT_CHR,
                                       A.ITEMPRICE_MNY,
                                       A.ITEMOPINVTYPE_CHR,
                                       A.ITEMCATID_CHR,
                                       A.SELFDEFINE_INT,
                                       A.ITEMCODE_VCHR,
                                       A.ITEMOPCALCTYPE_CHR,
                                       A.DOSAGE_DEC,
                                       A.DOSAGEUNIT_CHR,
                                       f.precent_dec,
                                       B.NOQTYFLAG_INT,
                                       A." + strType + @" type,
                                       a.itemipunit_chr,
                                       ROUND(a.itemprice_mny / a.packqty_dec, 4) submoney,
                                       a.opchargeflg_int,
                                       a.ITEMUNIT_CHR as Unit
                                  from t_bse_chargeitem A
                                  left join T_BSE_MEDICINE B
                                    on b.deleted_int=0 and  trim(A.ITEMSRCID_VCHR) = trim(B.MEDICINEID_CHR)
                                   and b.hjalririaid_chr = ?
                                  left join (SELECT *
                                               FROM t_aid_inschargeitem
                                              WHERE deleted_int=0 and copayid_chr = ?
                                                and hjalririaid_chr = ?) f
                                    on a.itemid_chr = f.itemid_chr
                                 where  a.deleted_int=0 and a.IFSTOP_INT = 0
                                   and a.hjalririaid_chr = ?
                                   AND (A." + strType + @" LIKE ? or A.ITEMCODE_VCHR LIKE ? or
                                       A.ITEMOPCODE_CHR LIKE ?)
                                 order by A.ITEMCODE_VCHR";
            // A leading slash switches to the common-use search. ID must not be null, since
            // StartsWith runs outside the try block.
            if (ID.StartsWith("/"))
            {
                // This variant matches only the strType column, not the codes. It keeps items
                // listed in t_aid_comusechargeitem with type_int 1 that strEmployID created, or
                // that belong to a department the employee is currently in (end_dat null). UNION
                // removes duplicates between the two sources. The comma join to g, limited by
                // a.itemid_chr = g.itemid_chr, makes this an inner filter on top of the two left
                // joins.
                strSQL = @"select A.ITEMID_CHR,
                                   A.ITEMNAME_VCHR,
                                   A.ITEMSPEC_VCHR,
                                   A.ITEMENGNAME_VCHR,
                                   A.ITEMCODE_VCHR as TempItemCode,
                                   a.insuranceid_chr,
                                   a.ordercateid_chr,
                                   A.ITEMOPUNIT_CHR,
                                   A.ITEMPRICE_MNY,
                                   A.ITEMOPINVTYPE_CHR,
                                   A.ITEMCATID_CHR,
                                   A.SELFDEFINE_INT,
                                   A.ITEMCODE_VCHR,
                                   A.ITEMOPCALCTYPE_CHR,
                                   A.DOSAGE_DEC,
                                   A.DOSAGEUNIT_CHR,
                                   f.precent_dec,
                                   B.NOQTYFLAG_INT,
                                   A." + strType + @" type,
                                   a.itemipunit_chr,
                                   ROUND(a.itemprice_mny / a.packqty_dec, 4) submoney,
                                   a.opchargeflg_int,
                                   a.ITEMUNIT_CHR as Unit
                              from t_bse_chargeitem A
                              left join T_BSE_MEDICINE B
                                on  b.deleted_int=0 and trim(A.ITEMSRCID_VCHR) = trim(B.MEDICINEID_CHR)
                               and b.hjalririaid_chr = ?
                              left join (SELECT *
                                           FROM t_aid_inschargeitem
                                          WHERE deleted_int=0 and copayid_chr = ?
                                            and HJALRIRIAID_CHR = ?) f
                                on a.itemid_chr = f.itemid_chr, (SELECT *
                                      FROM t_aid_comusechargeitem
                                     WHERE createrid_chr = ?
                                       AND type_int = 1
                                       and hjalririaid_chr = ?
                                    UNION
                                    SELECT a.*
                                      FROM t_aid_comusechargeitem a,
                                           (SELECT a.deptid_chr
                                              FROM t_bse_deptemp a
                                             WHERE a.end_dat IS NULL
                                               AND a.empid_chr = ?
                                               and a.hjalririaid_chr = ?) b
                                     WHERE a.deptid_chr = b.deptid_chr
                                       and a.hjalririaid_chr = ?
                                       AND type_int = 1) g
                             where  a.deleted_int=0 and a.hjalririaid_chr = ?
                               and a.IFSTOP_INT = 0
                               AND a.itemid_chr = g.itemid_chr
                               and a." + strType + @" like ?
                             order by A.ITEMCODE_VCHR";
                // Ten positional values, in SQL order: medicine join hospital, copay id, insurance
                // hospital, creator, creator hospital, employee, department hospital,
                // department-list hospital, charge item hospital, pattern.
                objSvc.CreateDatabaseParameter(10, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = strPatientTypeID;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = strEmployID;
                objParams[4].Value = p_strHjalririaID;
                objParams[5].Value = strEmployID;
                objParams[6].Value = p_strHjalririaID;
                objParams[7].Value = p_strHjalririaID;
                objParams[8].Value = p_strHjalririaID;
                // Replace strips every slash, not only the leading one, so "/am" becomes "am%" and
                // "/a/m" becomes "am%".
                objParams[9].Value = ID.Replace("/", "") + "%";
            }
            else
            {                
                // Seven values. The same prefix pattern fills all three ORed LIKE tests, e.g. ID
                // "AM" binds "AM%" three times.
                objSvc.CreateDatabaseParameter(7, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value =  strPatientTypeID;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strHjalririaID;
                objParams[4].Value = ID + "%";
                objParams[5].Value = ID + "%";
                objParams[6].Value = ID + "%";
            }
            try
            {
               // If this throws, the error is logged and the method returns the value m_lngRes
               // still holds from the privilege check, with dt left as it was.
               m_lngRes=  objSvc.lngGetDataTableWithParameters(strSQL, ref dt, objParams);
           }
            catch(Exception ex)
            {
                string m_strerr = ex.Message; 
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
            }
            finally
            {
                // The service is disposed on every path that reaches the try, including the
                // exception path.
                objSvc.Dispose();
                objSvc = null;
            }
            return m_lngRes;

        }

        [AutoComplete]
        public long m_mthGetSerNO(IPrincipal p_objPrincipal,out string m_strSerNo)
        {
            
            DataTable objDataTable = new DataTable();
            long m_lngRes = 0;
            // m_strSerNo starts empty, so callers get an empty string when access is denied or no
            // row comes back.
            m_strSerNo = string.Empty;
            m_lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS", System.Reflection.MethodInfo.GetCurrentMethod().Name);
            if (m_lngRes < 0)
            {
                return -1;
            }
            // Each call advances seq_recipesendnum. substr with position -4 keeps the last four
            // characters, e.g. 123456 gives "3456". Oracle returns null for a value shorter than
            // four digits, and DBNull.ToString turns that into an empty string.
            string strSql = "select substr (to_char(seq_recipesendnum.nextval), -4) from dual ";
            clsHRPTableService objService = new clsHRPTableService();
            try
            {
                m_lngRes = objService.lngGetDataTableWithoutParameters(strSql, ref objDataTable);
                // The number is read only when the service reports success and a row exists;
                // otherwise m_strSerNo stays empty and the service's code is returned.
                if (m_lngRes > 0 && objDataTable.Rows.Count > 0)
                {
                    m_strSerNo = objDataTable.Rows[0][0].ToString();
                }
                objService.Dispose();
            }
            catch (Exception objEx)
            {
                string strErr = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally
            {
                objService.Dispose();
                objService = null;
            }
            return m_lngRes;
        }


        /// <summary>
        /// 另一种按病人ID查询方式
        /// </summary>
        [AutoComplete]
        public long m_mthFindMaxRecipeNoByPatientID(string p_strHjalririaId, string ID, out string strRecipeNo, out string strstatus, out int RecipeCount, out string strDiag,
                                                              out System.Data.DataTable dt,out System.Data.DataTable dtOrder, out bool blnDoctorCreate,out string p_strRegisterId)
        {
            // Every out value is preset, so callers see empty strings, zero, false and null tables
            // when no recipe matches or an exception is caught.
            p_strRegisterId = "";                                          
            strRecipeNo = "";
            strstatus = "";
            strDiag = "";
            long m_lngRes = 0;
            RecipeCount = 0;
            blnDoctorCreate = false;
            dt = null;
            dtOrder = null;
            DataTable dtState = new DataTable();
            // Recipes with status 1 or 4 created within today's window for patient ID. {0} is
            // filled below by string.Format, so a literal brace added to this text would break
            // formatting. The sort puts the lowest recipeflag_int first and, within it, the most
            // recently recorded, and row 0 becomes the reference recipe for everything that
            // follows.
            string strSQL = @"select a.outpatrecipeid_chr,
                                       a.patientid_chr,
                                       a.createdate_dat,
                                       a.registerid_chr,
                                       a.diagdr_chr,
                                       a.diagdept_chr,
                                       a.recordemp_chr,
                                       a.recorddate_dat,
                                       a.pstauts_int,
                                       a.recipeflag_int,
                                       a.archtakeflag_int,
                                       a.outpatrecipeno_vchr,
                                       a.paytypeid_chr,
                                       a.casehisid_chr,
                                       a.opfurtherdiag_int,
                                       a.groupid_chr,
                                       a.type_int,
                                       a.confirm_int,
                                       a.confirmdesc_vchr,
                                       a.opfurtherdiag_int,
                                       a.createtype_int,
                                       a.deptmed_int,
                                       b.coalitionrecipeflag_int,
                                       c.diag_vchr,
                                       a.recipeorgdate_dat,
                                       a.greenflag_int,
                                       a.wmisused_int
                                  from t_opr_outpatientrecipe a
                                  left join t_bse_patientpaytype b
                                    on a.paytypeid_chr = b.paytypeid_chr
                                   and b.hjalririaid_chr = ?
                                  left join (select casehisid_chr, diag_vchr
                                               from t_opr_outpatientcasehis
                                              where status_int = 1
                                                and hjalririaid_chr = ?) c
                                    on a.casehisid_chr = c.casehisid_chr
                                 where (a.pstauts_int = 1 or a.pstauts_int = 4)
                                   and a.hjalririaid_chr = ?
                                   and a.createdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                   and a.patientid_chr = ?
                                    {0}
                                 order by a.recipeflag_int asc, a.recorddate_dat desc";
            
            clsHRPTableService objService = new clsHRPTableService();
            try
            {
                // Setting 0340 decides whether recipes need ishjalririarecipe = 1. If the setting
                // is missing or its query fails, no filter is added; if it is "1" there is also no
                // filter; any other value adds the filter.
                string strSqlS = "select t.setstatus_int\r\n" +
                                "  from t_sys_setting t\r\n" +
                                " where t.hjalririaid_chr = ?\r\n" +
                                "   and t.setid_chr = '0340'";
                DataTable dts = new DataTable();
                IDataParameter[] objParamsSet = null;
                objService.CreateDatabaseParameter(1, ref objParamsSet);
                objParamsSet[0].Value = p_strHjalririaId;
                m_lngRes = objService.lngGetDataTableWithParameters(strSqlS, ref dts, objParamsSet);
                bool isnotlimit = false;
                if (m_lngRes > 0 && dts.Rows.Count > 0)
                {
                    isnotlimit = (dts.Rows[0]["setstatus_int"].ToString() == "1") ? true : false;
                }
                else
                {
                    isnotlimit = true;
                }
                strSqlS = "";
                if (isnotlimit == false)
                {
                    strSqlS = "  and a.ishjalririarecipe = 1";
                }
                // Only the two constant strings can reach the placeholder, so the user-supplied ID
                // stays a bound parameter.
                strSQL = string.Format(strSQL, strSqlS );

                IDataParameter[] objParamsqc = null;
                objService.CreateDatabaseParameter(6, ref objParamsqc);

                objParamsqc[0].Value = p_strHjalririaId;
                objParamsqc[1].Value = p_strHjalririaId;
                objParamsqc[2].Value = p_strHjalririaId;
                // The window is built from the server's local clock: today from 00:00:00 through
                // 23:59:59, in a format that matches the to_date masks.
                objParamsqc[3].Value = System.DateTime.Now.ToString("yyyy-MM-dd 00:00:00");
                objParamsqc[4].Value = System.DateTime.Now.ToString("yyyy-MM-dd 23:59:59");
                objParamsqc[5].Value = ID;

                DataTable objDataTable = null;
                m_lngRes = objService.lngGetDataTableWithParameters(strSQL, ref objDataTable, objParamsqc);

                if (m_lngRes > 0 && objDataTable != null && objDataTable.Rows.Count > 0)
                {
                    // When setting 9006 is "1", only recipes for which m_blnHypeTestChargeEnabled
                    // returns true are kept. Clone copies the schema without rows, and ItemArray
                    // copies each accepted row's values.
                    if (objService.m_strGetSysSettingValue("9006", p_strHjalririaId) == "1")
                    {
                        dtState = objDataTable.Clone();
                        for (int drowctl = 0; drowctl < objDataTable.Rows.Count; drowctl++)
                        {
                            if (m_blnHypeTestChargeEnabled(objDataTable.Rows[drowctl]["OUTPATRECIPEID_CHR"].ToString().Trim(), p_strHjalririaId) )
                            {
                                DataRow objRow = dtState.NewRow();
                                objRow.ItemArray = objDataTable.Rows[drowctl].ItemArray;
                                objRow.EndEdit();
                                dtState.Rows.Add(objRow);
                            }
                        }
                    }
                    else
                    {
                        // Without the 9006 filter, dtState is the same table object as
                        // objDataTable, not a copy.
                        dtState = objDataTable;
                    }
                    dtState.AcceptChanges();
                    // RecipeCount is the count after filtering, so it can be smaller than the
                    // number of rows the query returned.
                    RecipeCount = dtState.Rows.Count;
                    if (RecipeCount > 0)
                    {
                        // The first remaining row supplies the recipe number, status, diagnosis,
                        // register id, doctor and pay type that the loop compares against.
                        strRecipeNo = dtState.Rows[0]["OUTPATRECIPEID_CHR"].ToString();
                        strstatus = dtState.Rows[0]["PSTAUTS_INT"].ToString();
                        strDiag = dtState.Rows[0]["DIAG_VCHR"].ToString();
                        p_strRegisterId = dtState.Rows[0]["registerid_chr"].ToString().Trim();                                    
                        string strCrrDignosis = dtState.Rows[0]["DIAGDR_CHR"].ToString().Trim();
                        string strCrrPaytype = dtState.Rows[0]["PAYTYPEID_CHR"].ToString().Trim();
                        int testcount = 0;
                        // Recipes from the same doctor with the same pay type as row 0 are merged.
                        // Row 0 always matches itself, so testcount is at least 1 here.
                        for (int r = 0; r < dtState.Rows.Count; r++)
                        {
                          
                            if (strCrrDignosis == dtState.Rows[r]["DIAGDR_CHR"].ToString().Trim() && strCrrPaytype == dtState.Rows[r]["PAYTYPEID_CHR"].ToString().Trim())
                            {
                                testcount = testcount + 1;

                                DataTable dtTemp;
                                // The flag always comes from row 0's status, so every merged
                                // recipe is fetched with the same value: status "4" gives true,
                                // anything else gives false.
                                blnDoctorCreate = (strstatus == "4") ? true : false;
                                m_mthFindRecipeDetailOrder(dtState.Rows[r]["OUTPATRECIPEID_CHR"].ToString().Trim(), blnDoctorCreate, p_strHjalririaId, out dtTemp);
                                // The first fetched table's schema is cloned, and later rows are
                                // appended by ItemArray, which assumes every call returns the same
                                // column layout.
                                if (dtOrder == null)
                                {
                                    dtOrder = dtTemp.Clone();
                                }
                                for (int i = 0; i < dtTemp.Rows.Count; i++)
                                {
                                    dtOrder.Rows.Add(dtTemp.Rows[i].ItemArray);
                                }
                                dtOrder.AcceptChanges();
                                m_mthFindRecipeByID(dtState.Rows[r]["OUTPATRECIPEID_CHR"].ToString().Trim(), p_strHjalririaId, out dtTemp, null, blnDoctorCreate);
                                if (dt == null)
                                {
                                    dt = dtTemp.Clone();
                                }
                                for (int i = 0; i < dtTemp.Rows.Count; i++)
                                {
                                    dt.Rows.Add(dtTemp.Rows[i].ItemArray);
                                }
                                dt.AcceptChanges();
                                // The coalition flag is read from row 0's pay type. When it is
                                // "0", the loop stops after the first match, which is row 0
                                // itself, so only one recipe is merged; otherwise every matching
                                // recipe is merged.
                                if (dtState.Rows[0]["coalitionrecipeflag_int"].ToString().Trim() == "0")
                                {
                                    break;
                                }
                            }
                           
                        }
                        // strstatus is replaced by the number of merged recipes, e.g. three
                        // matches give "3". Afterwards the raw status survives only through
                        // blnDoctorCreate.
                        strstatus = testcount.ToString();

                        // ICD-10 rows come from the case history of the reference recipe
                        // strRecipeNo only, not from every merged recipe.
                        strSQL = @"select b.icdcode_vchr,b.icdname_vchr
                                          from t_opr_outpatientrecipe a, t_opr_opch_icd10 b
                                         where a.casehisid_chr = b.casehisid_chr
                                           and a.hjalririaid_chr = ?
                                           and b.hjalririaid_chr = ?
                                           and a.outpatrecipeid_chr = ?";
                        // The same array variable is rebuilt with three parameters, replacing the
                        // six used for the recipe query.
                        objService.CreateDatabaseParameter(3, ref objParamsqc);
                        objParamsqc[0].Value = p_strHjalririaId;
                        objParamsqc[1].Value = p_strHjalririaId;
                        objParamsqc[2].Value = strRecipeNo;

                        DataTable dtDiag = null;
                        m_lngRes = objService.lngGetDataTableWithParameters(strSQL, ref dtDiag, objParamsqc);

                        // When ICD rows exist, they replace the case-history diagnosis read from
                        // row 0; with no rows, that earlier text is kept.
                        if (m_lngRes > 0 && dtDiag.Rows.Count > 0)
                        {
                            int rows = dtDiag.Rows.Count;
                            string strDiagNames = string.Empty;
                            string strDiagCodes = string.Empty;
                            for (int i = 0; i < rows; i++)
                            {
                                if (i == 0)
                                {
                                    strDiagNames = dtDiag.Rows[i][1].ToString().Trim();
                                    strDiagCodes = dtDiag.Rows[i][0].ToString().Trim();
                                }
                                else
                                {
                                    // Names and codes are joined with "、" in row order. For
                                    // example, rows (A01, X) and (B02, Y) give "X、Y" followed by a
                                    // line break and "A01、B02".
                                    strDiagNames += "、" + dtDiag.Rows[i][1].ToString().Trim();
                                    strDiagCodes += "、" + dtDiag.Rows[i][0].ToString().Trim();
                                }
                            }
                            strDiag = strDiagNames + "\r\n" + strDiagCodes;
                        }

                            
                    }
                }
            }
            catch (Exception objEx)
            {
                // After a logged exception, the method returns the code of the last query that
                // finished, and the outs keep whatever had been assigned up to that point.
                string strErr = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally
            {
                objService.Dispose();
                objService = null;
            }
            return m_lngRes;
        }
      
    }
}
