/*
 * Handles a charge-desk partial refund. The original invoice goes to m_lngAllReturnInvoice first,
 * and the items the patient keeps are then charged again under new recipe IDs, with
 * p_hasOrgRecipeID mapping each original recipe ID to its new one. Headers, detail rows, orders,
 * LIS and PACS links, dispensing queue rows, drug deduction rows, refund items, the charge, its
 * invoices, payments and category rows are all written against one new ChargeNo and one database
 * timestamp. Theoretical drug stock is restored for the original deduction and deducted again for
 * the batches the new recipes still hold, steered by a per-recipe flag table and a deduction list
 * filled earlier in the method. The statements written here all go through one clsHRPTableService
 * inside a COM+ transaction, and at each checked failure point the method votes to abort and
 * returns a non-positive code.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;

using jalmeDor.Opd.ValueObject;

using jalmeDor.Med.Pharmacy.Extra.SvcProvider;
using jalmeDor.Med.ValueObject;

using jalmeDor.Pacs.ValueObject;

using jalmeDor.Base.HRPService;
using jalmeDor.Base.Global.Data;


namespace jalmeDor.Opd.Charge.Svc {
    /// <summary>
    /// clsSvc_OPCharge_Update 的摘要说明。
    /// </summary>
    public partial class clsSvc_OPCharge_Update : clsMiddleTierBase {
        /// <summary>
        /// 收费处部分退费
        /// </summary>
        /// <param name="OutPatientRecipe_VOArr"></param>
        ///  医嘱处方
        /// <param name="RecipeItemArr"></param>
        ///  收费处方项目
        /// <param name="ChargeItemArr"></param>
        ///  收费项目
        /// <param name="OrgInvoNo"></param>
        ///  被退发票号
        /// <param name="Invoice_VOArr"></param>
        ///  发票
        /// <param name="CalcCatArr"></param>
        ///  计算分类数据
        /// <param name="InvoCatArr"></param>
        ///  计算分类数据
        /// <param name="PaymentArr"></param>
        ///  付款方式
        /// <param name="LisInterfaceArr"></param>
        ///  Lis接口
        /// <param name="PacsInterfaceArr"></param>
        ///  Pacs接口
        /// <param name="ChargeNo"></param>
        ///  收费单号
        [AutoComplete]
        public long m_lngReckoning_Part( string p_strHjalririaId, clsOutPatientRecipe_VO[] OutPatientRecipe_VOArr,Hashtable p_hasOrgRecipeID, ArrayList RecipeItemArr,
            ArrayList ChargeItemArr, string OrgInvoNo, clsOPCharge_VO  OPCharge_VO,
            ArrayList CalcCatArr, clsInvoice_VO[] Invoice_VOArr, ArrayList[] InvoCatArr,
            ArrayList PaymentArr, ArrayList LisInterfaceArr, ArrayList PacsInterfaceArr,
            out string ChargeNo,string  ReturnType, ArrayList GFChargeCatArr,
            ArrayList PartReturnRecipeItemArr2, ArrayList PartReturnOrderItemArr, clsRecipeDetail_VO PartReturnRoundRecipeVO,
            bool p_blnReturnMedFlag,Hashtable p_hasOldContainDrugRec,enmHjalriria  p_enmHjalriria) {
            // lngRes takes each call's result and is overwritten by the next one, so on the normal
            // path the method returns the result of the last statement it ran. The early returns
            // hand back either the failing call's own value or a fixed code: -2, -5, -100 or -999.
            long lngRes = 0;
            // One row-count holder is shared by every execute call. It is read back only in the
            // batch allocation for deduction rows, where an insert that touched fewer than one row
            // counts as a failure.
            long lngRecRowAffected = 0;
            string strSql = "";
            // ChargeNo is an out parameter, so it is assigned before the try. If anything throws
            // before the real number is built, the caller gets an empty string together with -2.
            ChargeNo = string.Empty;
            // This single service object runs every statement written in this method and reads the
            // stock-handling system setting. The finally block disposes it on every exit path,
            // including each early return.
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            // Two-character suffix that ends every charge number built here.
            string enmRecipe = "11"; //表示收费

            try {  
                  
                    // The time comes from the database server, not the local clock. This one value
                    // is reused for the charge number, the new recipes' record date, the LIS
                    // execution time, both invoice dates and the split-invoice base sequence, so
                    // every row written by one call carries the same moment.
                    DateTime dtmNow = objHRPSvc.m_mthGetDateCurrentTimeByDataBase();
                 
                    // ChargeNo is the database time to hundredths of a second (14 digits), then
                    // four characters of OperEmp starting at index 3, then enmRecipe. An OperEmp
                    // of "0001234" contributes "1234", giving a 20-character number ending in
                    // "11". An OperEmp shorter than seven characters makes Substring throw, and
                    // the catch turns that into -2.
                    ChargeNo = dtmNow.ToString("yyMMddHHmmssff") + OPCharge_VO.OperEmp.Substring(3, 4) + enmRecipe;

                    // Blocks this thread for 100 milliseconds, which is longer than the
                    // hundredth-of-a-second step in ChargeNo. A number built on this thread after
                    // this call therefore cannot repeat this one's timestamp part.
                    System.Threading.Thread.Sleep(100);
                    // Parameter array shared by most statements below. Each
                    // CreateDatabaseParameter call receives it by ref with a count, and that count
                    // must equal the number of ? placeholders in the SQL assigned just before,
                    // because values bind by position.
                    IDataParameter[] objParams = null;
                    // 当退费极为全退费的时候重新产生一张处方
                    lngRes = m_lngAllReturnInvoice(OrgInvoNo, OutPatientRecipe_VOArr[0].m_strOperatorID, ReturnType,p_hasOldContainDrugRec,true,null,p_blnReturnMedFlag,p_enmHjalriria, p_strHjalririaId);
                    // A zero or negative result aborts the transaction and is returned unchanged,
                    // so the caller sees that call's own code rather than one chosen here.
                    if (lngRes <= 0) {
                        ContextUtil.SetAbort();
                        return lngRes;
                    }
                    // Holds the ID of the first new recipe once the assignment below runs.
                    string strOutpatrecipeid = "";
                    // Taken from the first recipe. It reaches the invoices only when a row of type
                    // 0001 or 0002 was copied; otherwise the invoices get an empty string.
                    string strmedsendwininfo = "";
                    // Overwritten on each pass of the recipe loop, so the charge row and every
                    // invoice row receive the group of the last recipe's doctor.
                    string strGroupID = "";
                    // Reused by three unrelated queries: the relation lookup, the return-entry
                    // count and the per-batch deduction sums. Each query refills it before it is
                    // read.
                    DataTable dtbRes = null;
                    ArrayList aryKeys = new ArrayList();
                    // The original recipe IDs, copied out of p_hasOrgRecipeID so they can be
                    // indexed. Hashtable key order is not defined, so aryKeys[0] is an arbitrary
                    // original ID. It serves only as a fallback when no key maps to a given new
                    // ID, and an empty map makes that fallback throw.
                    aryKeys.AddRange(p_hasOrgRecipeID.Keys);
                        // The first new recipe ID ties this charge together. It is the seqid of
                        // every recipe-relation row, the recipe on every invoice row, the pat_zyh
                        // on updated LIS rows and the recipe that receives the
                        // PartReturnRoundRecipeVO line.
                        strOutpatrecipeid = OutPatientRecipe_VOArr[0].m_strOutpatRecipeID;
                        // Read from the first recipe only; the other recipes' values are not used.
                        strmedsendwininfo = OutPatientRecipe_VOArr[0].strMedsendwininfo;
                        // Used only for the doctor-group lookup inside the loop and disposed right
                        // after it.
                        clsSvc_OPCharge_Query opchargeQuery = new clsSvc_OPCharge_Query();
                        // 插入处方表数据
                        for (int intRecipeTCnt = 0; intRecipeTCnt < OutPatientRecipe_VOArr.Length; intRecipeTCnt++) {
                            clsOutPatientRecipe_VO outPatRecipeObj = OutPatientRecipe_VOArr[intRecipeTCnt];
                            // Reads the group of this recipe's doctor into strGroupID. Only the
                            // value from the final pass reaches the charge and invoice inserts.
                            lngRes = opchargeQuery.m_lngGetDoctorGroupId(outPatRecipeObj.m_strDoctorID, p_strHjalririaId,out strGroupID);
                            // 在插入此张处方处方明细之前删除下次界面传递的明细
                            m_mthDeleteRecipeDetail(outPatRecipeObj.m_strOutpatRecipeID, p_strHjalririaId); 

                            // Upsert on t_opr_reciperelation keyed by the first new recipe, this
                            // new recipe and the hjalriria ID. The select decides between updating
                            // the existing link and inserting one, so running this for the same
                            // pair twice does not add a second row.
                            strSql = "select seqid, outpatrecipeid_chr from t_opr_reciperelation where seqid = ? and outpatrecipeid_chr = ? and hjalririaid_chr = ?";
                            // Three placeholders: group seqid, this recipe's ID and the hjalriria
                            // ID.
                            objHRPSvc.CreateDatabaseParameter(3,ref objParams);
                            objParams[0].Value = strOutpatrecipeid;
                            objParams[1].Value = outPatRecipeObj.m_strOutpatRecipeID;
                            objParams[2].Value = p_strHjalririaId;
                            // The branch below reads dtbRes.Rows directly, so this query must
                            // leave a table in dtbRes.
                            lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtbRes, objParams);
                            // An existing link gets mcflag_int = 1 and is re-pointed to the new
                            // ChargeNo. A missing link is inserted with only the seqid, recipe,
                            // charge number and hjalriria columns; mcflag_int is not set there.
                            if (dtbRes.Rows.Count > 0) {
                                // update 
                                strSql = "update t_opr_reciperelation set mcflag_int = 1, chargeno_chr = ? where seqid = ? and outpatrecipeid_chr = ? and hjalririaid_chr = ?";
                                // Four placeholders: the new charge number first, then the three
                                // key values of the select above.
                                objHRPSvc.CreateDatabaseParameter(4, ref objParams);
                                objParams[0].Value = ChargeNo;
                                objParams[1].Value = strOutpatrecipeid;
                                objParams[2].Value = outPatRecipeObj.m_strOutpatRecipeID;
                                objParams[3].Value = p_strHjalririaId;
                                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRecRowAffected, objParams);
                            }
                            else {
                                // insert
                                strSql = "insert into t_opr_reciperelation (seqid, outpatrecipeid_chr, chargeno_chr,hjalririaid_chr)                                                              " +
                                         "                          values (?, ?, ?,?)";
                                // Same key values as the lookup, with ChargeNo in the third
                                // position to match the column list.
                                objHRPSvc.CreateDatabaseParameter(4, ref objParams);
                                objParams[0].Value = strOutpatrecipeid;
                                objParams[1].Value = outPatRecipeObj.m_strOutpatRecipeID;
                                objParams[2].Value = ChargeNo;
                                objParams[3].Value = p_strHjalririaId;
                                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRecRowAffected, objParams);
                            }

                            // 保存处方表数据
                            strSql = "insert into t_opr_outpatientrecipe" +
                                     "  (outpatrecipeid_chr," +
                                     "   patientid_chr," +
                                     "   createdate_dat," +
                                     "   registerid_chr," +
                                     "   diagdr_chr," +
                                     "   diagdept_chr," +
                                     "   recordemp_chr," +
                                     "   recorddate_dat," +
                                     "   pstauts_int," +
                                     "   paytypeid_chr," +
                                     "   recipeflag_int," +
                                     "   groupid_chr," +
                                     "   casehisid_chr," +
                                     "   type_int," +
                                     "   createtype_int," +
                                     "   deptmed_int," +
                                     "   archtakeflag_int," +
                                     "   opfurtherdiag_int," +
                                     "   confirmdesc_vchr," +
                                     "   recipeorgdate_dat," +
                                     "   reprintflag," +
                                     "   wmisused_int," +
                                     "   hjalririaid_chr," +
                                     "   barcode_chr)" +
                                     "  select ?," +
                                     "         a.patientid_chr," +
                                     "         sysdate," +
                                     "         a.registerid_chr," +
                                     "         a.diagdr_chr," +
                                     "         a.diagdept_chr," +
                                     "         ?," +
                                     "         to_date(?, 'yyyy-mm-dd hh24:mi:ss')," +
                                     "         ?," +
                                     "         a.paytypeid_chr," +
                                     "         a.recipeflag_int," +
                                     "         a.groupid_chr," +
                                     "         a.casehisid_chr," +
                                     "         a.type_int," +
                                     "         a.createtype_int," +
                                     "         a.deptmed_int," +
                                     "         a.archtakeflag_int," +
                                     "         a.opfurtherdiag_int," +
                                     "         a.confirmdesc_vchr," +
                                     "         a.recipeorgdate_dat," +
                                     "         a.reprintflag," +
                                     "         a.wmisused_int," +
                                     "         a.hjalririaid_chr," +
                                     "         seq_barcode.nextval" +// 条码表序列seq_barcode
                                     "    from t_opr_outpatientrecipe a" +
                                     "   where a.outpatrecipeid_chr = ? and a.hjalririaid_chr = ?";
                            // The new recipe's header is an insert-select copy of the original
                            // recipe row. Patient, register, doctor, department, pay type and the
                            // flag columns come from the original. The new ID, recordemp_chr from
                            // the operator, recorddate_dat from dtmNow, pstauts_int from this VO,
                            // createdate_dat from sysdate and a fresh seq_barcode value are set
                            // here. If the original row is missing, nothing is inserted and no
                            // error is raised.
                            objHRPSvc.CreateDatabaseParameter(6, ref objParams);
                            objParams[0].Value = outPatRecipeObj.m_strOutpatRecipeID;
                            // The operator is taken per recipe, while the call to
                            // m_lngAllReturnInvoice used only the first recipe's operator.
                            objParams[1].Value = outPatRecipeObj.m_strOperatorID;
                            // The format "yyyy-MM-dd HH:mm:ss" matches the Oracle mask 'yyyy-mm-dd
                            // hh24:mi:ss', so the value is stored to the same second as dtmNow.
                            objParams[2].Value = dtmNow.ToString("yyyy-MM-dd HH:mm:ss");
                            objParams[3].Value = outPatRecipeObj.m_intPStatus;
                            // Fallback original ID. The loop then looks for the key whose mapped
                            // value equals this new recipe's ID. With {"A1" -> "N1", "A2" -> "N2"}
                            // and new recipe N2, the search stops at A2, and the header is copied
                            // from A2's row.
                            objParams[4].Value = aryKeys[0].ToString();
                            for (int k = 0; k < aryKeys.Count; k++) {
                                // Reverse lookup by value. Every value in p_hasOrgRecipeID must be
                                // non-null or ToString throws, and if two originals map to the
                                // same new ID, whichever key is enumerated first wins.
                                if (p_hasOrgRecipeID[aryKeys[k].ToString()].ToString() == outPatRecipeObj.m_strOutpatRecipeID) {
                                    objParams[4].Value = aryKeys[k].ToString();
                                    break;
                                }
                            }
                            objParams[5].Value = p_strHjalririaId;
                            // Six placeholders: the new ID, the operator, the record date, the
                            // status, the original ID and the hjalriria ID for the source row.
                            lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRecRowAffected, objParams);
                        }
                        // Released after the last group lookup of the loop.
                        opchargeQuery.Dispose();
                        opchargeQuery = null;

                    // 验血接口，更新退费标志
                    strSql = "update lis_getyz" +
                             "                           set pat_sf_flag = 1," +
                             "                               pat_exec_datetime = ?," +
                             "                               pat_zyh = ?," +
                             "                               pat_rcpt_no = ?" +
                             "                         where pat_itemcode = ? and pat_rcpt_no = ? and hjalririaid_chr = ?";
                    // Updates LIS rows matched by item code, original invoice number and hjalriria
                    // ID. Each gets pat_sf_flag = 1, the database time, the first new recipe ID in
                    // pat_zyh, and a pat_rcpt_no moved from OrgInvoNo to the first new invoice
                    // number. The six DbType entries follow the placeholder order: one DateTime,
                    // then five strings.
                    DbType[] objDbTypeArr = new DbType[] {
                                                                     DbType.DateTime,
                                                                     DbType.String,DbType.String,DbType.String,
                                                                     DbType.String,DbType.String
                                                                 };
                    // The batch save takes values column by column: objValueArr[p][r] is
                    // placeholder p for row r. Each of the six inner arrays must be as long as
                    // LisInterfaceArr, so two LIS entries give six arrays of length two.
                    object[][] objValueArr = new object[6][];
                    // With no LIS entries the update is skipped, so Invoice_VOArr[0] is read here
                    // only when there is something to update.
                    if (LisInterfaceArr.Count > 0) {
                        for (int i = 0; i < objValueArr.Length; i++) {
                            objValueArr[i] = new object[LisInterfaceArr.Count];
                        }
                        for (int i = 0; i < LisInterfaceArr.Count; i++) {
                            // j restarts at 0 for every entry, so the six assignments below fill
                            // placeholders 0 to 5 in SQL order for row i.
                            int j = 0;
                            objValueArr[j++][i] = dtmNow;
                            objValueArr[j++][i] = strOutpatrecipeid;
                            // The first invoice of the new charge becomes the receipt number on
                            // every updated LIS row, even when the charge is split over several
                            // invoices.
                            objValueArr[j++][i] = Invoice_VOArr[0].m_strINVOICENO_VCHR;
                            // Each element must be a clsLISInterface1_VO; any other type makes the
                            // cast throw, and the method returns -2.
                            objValueArr[j++][i] = ((clsLISInterface1_VO)LisInterfaceArr[i]).pat_itemcode;
                            // The old receipt number appears twice in the statement: the SET
                            // clause replaces it with the new invoice, and this WHERE value
                            // selects the rows.
                            objValueArr[j++][i] = OrgInvoNo;
                            objValueArr[j++][i] = p_strHjalririaId;
                        }
                        // All LIS rows are sent in one call, with objDbTypeArr typing each
                        // placeholder.
                        lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSql, objValueArr, objDbTypeArr);
                    }

                    // 插入检查项目表（t_patientandstudyinfo）
                    if (PacsInterfaceArr.Count > 0) {
                        // One t_patientandstudyinfo row is inserted per PACS entry. charged is
                        // fixed to "1", checkapply_vchr is seq_orderexecid left-padded with zeros
                        // to 18 characters, and applydate_dat is the database time. A sequence
                        // value of 42 becomes sixteen zeros followed by 42.
                        for (int i = 0; i < PacsInterfaceArr.Count; i++) {
                            strSql = "insert into t_patientandstudyinfo" +
                                     "                                            (patientid, patientnamechinese, patientsex, patientage, ageunit," +
                                     "                                             appliephysician, appliedepartment, studybodypart," +
                                     "                                             clinicdiagnose, clinicsymptom, studyrequesmemo, studypatientin," +
                                     "                                             studypatientbed, payquantity, telephone, othercontact," +
                                     "                                             studypatientout, idchina, charged, checkapply_vchr, applydate_dat,hjalririaid_chr" +
                                     "                                            )" +
                                     "                                     values (?, ?, ?, ?, ?," +
                                     "                                             ?, ?, ?," +
                                     "                                             ?, ?, ?, ?," +
                                     "                                             ?, ?, ?, ?," +
                                     "                                             ?, ?, ?, lpad(seq_orderexecid.nextval, 18, '0'), sysdate,?" +
                                     "                                            )";
                            // Twenty placeholders; the lpad sequence value and sysdate are
                            // computed in SQL and take none.
                            objHRPSvc.CreateDatabaseParameter(20, ref objParams);

                            // An element of another type becomes null through the as cast, the
                            // first property read throws, and the method returns -2.
                            clsPACSInterface_VO objPacsInterface_VO = PacsInterfaceArr[i] as clsPACSInterface_VO;
                            objParams[0].Value = objPacsInterface_VO.patientid;
                            objParams[1].Value = objPacsInterface_VO.patientnamechinese;
                            objParams[2].Value = objPacsInterface_VO.patientsex;
                            objParams[3].Value = objPacsInterface_VO.patientage;
                            objParams[4].Value = objPacsInterface_VO.ageunit;
                            objParams[5].Value = objPacsInterface_VO.appliephysician;
                            objParams[6].Value = objPacsInterface_VO.appliedepartment;
                            objParams[7].Value = objPacsInterface_VO.studybodypart;
                            objParams[8].Value = objPacsInterface_VO.clinicdiagnose;
                            objParams[9].Value = objPacsInterface_VO.clinicsymptom;
                            objParams[10].Value = objPacsInterface_VO.studyrequesmemo;
                            // studypatientin arrives as an original recipe ID and is stored as the
                            // new recipe ID it maps to. An ID missing from p_hasOrgRecipeID yields
                            // null, and ToString throws.
                            objParams[11].Value = p_hasOrgRecipeID[objPacsInterface_VO.studypatientin].ToString();
                            objParams[12].Value = objPacsInterface_VO.studypatientbed;
                            objParams[13].Value = objPacsInterface_VO.payquantity;
                            objParams[14].Value = objPacsInterface_VO.telephone;
                            objParams[15].Value = objPacsInterface_VO.othercontact;
                            objParams[16].Value = objPacsInterface_VO.studypatientout;
                            objParams[17].Value = objPacsInterface_VO.idchina;
                            // Every PACS row written here is marked charged.
                            objParams[18].Value = "1";
                            objParams[19].Value = p_strHjalririaId;
                            lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRecRowAffected, objParams);
                        }
                    }


                    // 退药处方，插入药品退药表
                    ArrayList arlRetCkRecipe = new ArrayList();
                    // Set once any row of type 0001 or 0002 is copied. It gates the dispensing and
                    // deduction block and decides whether the invoices carry strmedsendwininfo.
                    bool banResendFlag = false;
                    // Each entry is one kept detail row, identified by original recipe, charge
                    // item and bill row number. That row is copied from its original detail table
                    // under the mapped new recipe ID, with decQuantity as the new quantity.
                    // arlRetCkRecipe collects the distinct original recipes with a 0001 or 0002
                    // copy, and only those recipes are revisited in the dispensing block. Entries
                    // whose strType is not 0001, 0002 or 0006 are passed over.
                    for (int i = 0; i < PartReturnRecipeItemArr2.Count; i++) {// 使用该方法时不会对检验检查作退药处理
                        clsRecipeDetail_VO RecipeDetailObj = PartReturnRecipeItemArr2[i] as clsRecipeDetail_VO;                              //先这样这样处理
                        // Type 0001 copies into t_opr_outpatientpwmrecipede and recomputes
                        // tolprice_mny as round(quantity × unit price, 2). Oracle rounds halves
                        // away from zero, so 3 × 1.255 = 3.765 becomes 3.77. Every other column,
                        // including the bill row number, comes from the original row, and the new
                        // detail ID comes from seq_recipeid.
                        if (RecipeDetailObj.strType == "0001")                                                                               //沿用门诊收费的逻辑
                        {
                            strSql = "insert into t_opr_outpatientpwmrecipede" +
                                             "                                                    (outpatrecipeid_chr, rowno_chr, itemid_chr, unitid_chr," +
                                             "                                                     tolqty_dec, unitprice_mny, tolprice_mny, outpatrecipedeid_chr," +
                                             "                                                     discount_dec, medstoreid_chr, windowid_chr, usageid_chr," +
                                             "                                                     freqid_chr, qty_dec, days_int, hypetest_int, desc_vchr," +
                                             "                                                     itemspec_vchr, dosage_dec, dosageunit_chr, attachparentid_vchr," +
                                             "                                                     attachitembasenum_dec, usageparentid_vchr, usageitembasenum_dec," +
                                             "                                                     itemname_vchr, deptmed_int, execdeptid_chr, execdeptname_vchr, rowno_vchr2, " +
                                             "                                                     billrowno_int, unittype_int, unitscale_dec, inhjalririausetimes_dec, ispatientmed_int ,hjalririaid_chr " +
                                             "                                                    )" +
                                             "                                             select ?, rowno_chr, itemid_chr, unitid_chr," +
                                             "                                                    ?, unitprice_mny, round(? * unitprice_mny, 2) as tolprice_mny, seq_recipeid.nextval," +
                                             "                                                    discount_dec, medstoreid_chr, windowid_chr, usageid_chr, " +
                                             "                                                    freqid_chr, qty_dec, days_int, hypetest_int, desc_vchr," +
                                             "                                                    itemspec_vchr, dosage_dec, dosageunit_chr, attachparentid_vchr," +
                                             "                                                    attachitembasenum_dec, usageparentid_vchr, usageitembasenum_dec," +
                                             "                                                    itemname_vchr, deptmed_int, execdeptid_chr, execdeptname_vchr, rowno_vchr2, " +
                                             "                                                    billrowno_int, unittype_int, unitscale_dec, inhjalririausetimes_dec, ispatientmed_int,hjalririaid_chr" +
                                             "                                               from t_opr_outpatientpwmrecipede" +
                                             "                                              where outpatrecipeid_chr = ?" +
                                             "                                                and itemid_chr = ?" +
                                             "                                                and billrowno_int = ? and hjalririaid_chr = ?";
                            // Seven placeholders: the new recipe ID, the quantity twice (once as
                            // the stored value, once as the price multiplier), then the original
                            // recipe, charge item, bill row and hjalriria ID that select the
                            // source row.
                            objHRPSvc.CreateDatabaseParameter(7, ref objParams);
                            // The new recipe ID is looked up from the detail's original ID; an ID
                            // absent from the map makes ToString throw, and the call returns -2.
                            objParams[0].Value = p_hasOrgRecipeID[RecipeDetailObj.m_strOutpatRecipeID].ToString();
                            objParams[1].Value = RecipeDetailObj.decQuantity;
                            objParams[2].Value = RecipeDetailObj.decQuantity;
                            objParams[3].Value = RecipeDetailObj.m_strOutpatRecipeID;
                            objParams[4].Value = RecipeDetailObj.strCharegeItemID;
                            objParams[5].Value = RecipeDetailObj.strBillNO;
                            objParams[6].Value = p_strHjalririaId;
                            lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRecRowAffected, objParams);
                            // IndexOf keeps duplicates out, so a recipe with several kept medicine
                            // rows is processed once in the dispensing block.
                            if (arlRetCkRecipe.IndexOf(RecipeDetailObj.m_strOutpatRecipeID) < 0) {
                                arlRetCkRecipe.Add(RecipeDetailObj.m_strOutpatRecipeID);
                            }
                            banResendFlag = true;
                        }
                        else if (RecipeDetailObj.strType == "0002") {
                            strSql = "insert into t_opr_outpatientcmrecipede" +
                                             "                                                    (outpatrecipeid_chr, rowno_chr, itemid_chr, unitid_chr," +
                                             "                                                     min_qty_dec, unitprice_mny, tolprice_mny, outpatrecipedeid_chr," +
                                             "                                                     discount_dec, times_int, medstoreid_chr, windowid_chr," +
                                             "                                                     usageid_chr, qty_dec, sumusage_vchr, itemname_vchr," +
                                             "                                                     itemspec_vchr, deptmed_int, usagedetail_vchr, execdeptid_chr, " +
                                             "                                                     execdeptname_vchr, rowno_vchr2, billrowno_int ,hjalririaid_chr" +
                                             "                                                     )" +
                                             "                                              select ?, rowno_chr, itemid_chr, unitid_chr," +
                                             "                                                     min_qty_dec, unitprice_mny, round((?/times_int)*unitprice_mny,2) as tolprice_mny, seq_recipeid.nextval," +                                            
                                             "                                                     discount_dec, times_int, medstoreid_chr, windowid_chr," +
                                             "                                                     usageid_chr, ?/times_int, sumusage_vchr, itemname_vchr," +
                                             "                                                     itemspec_vchr, deptmed_int, usagedetail_vchr, execdeptid_chr, " +
                                             "                                                     execdeptname_vchr, rowno_vchr2, billrowno_int ,hjalririaid_chr" +
                                             "                                                from t_opr_outpatientcmrecipede" +
                                             "                                               where outpatrecipeid_chr = ?" +
                                             "                                                 and itemid_chr = ?" +
                                             "                                                 and billrowno_int = ? and hjalririaid_chr = ?";
                            objHRPSvc.CreateDatabaseParameter(7, ref objParams);
                            objParams[0].Value = p_hasOrgRecipeID[RecipeDetailObj.m_strOutpatRecipeID].ToString();
                            objParams[1].Value = RecipeDetailObj.decQuantity;
                            objParams[2].Value = RecipeDetailObj.decQuantity;
                            objParams[3].Value = RecipeDetailObj.m_strOutpatRecipeID;
                            objParams[4].Value = RecipeDetailObj.strCharegeItemID;
                            objParams[5].Value = RecipeDetailObj.strBillNO;
                            objParams[6].Value = p_strHjalririaId;
                            lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRecRowAffected, objParams);
                            if (arlRetCkRecipe.IndexOf(RecipeDetailObj.m_strOutpatRecipeID) < 0) {
                                arlRetCkRecipe.Add(RecipeDetailObj.m_strOutpatRecipeID);
                            }
                            banResendFlag = true;
                        }
                        else if (RecipeDetailObj.strType == "0006") {
                            strSql = "insert into t_opr_outpatientothrecipede" +
                                             "                                                    (outpatrecipeid_chr, rowno_chr, itemid_chr, unitid_chr, qty_dec," +
                                             "                                                     unitprice_mny, tolprice_mny, outpatrecipedeid_chr," +
                                             "                                                     attachid_vchr, discount_dec, medstoreid_chr, windowid_chr," +
                                             "                                                     attachparentid_vchr, attachitembasenum_dec, usageparentid_vchr," +
                                             "                                                     usageitembasenum_dec, itemname_vchr, itemspec_vchr," +
                                             "                                                     itemunit_vchr, itemusagedetail_vchr, deptmed_int, execdeptid_chr, execdeptname_vchr, billrowno_int,hjalririaid_chr " +
                                             "                                                    )" +
                                             "                                             select ?, rowno_chr, itemid_chr, unitid_chr, ?," +
                                             "                                                    unitprice_mny, round(?*unitprice_mny,2) as tolprice_mny, seq_recipeid.nextval," +
                                             "                                                    attachid_vchr, discount_dec, medstoreid_chr, windowid_chr," +
                                             "                                                    attachparentid_vchr, attachitembasenum_dec, usageparentid_vchr," +
                                             "                                                    usageitembasenum_dec, itemname_vchr, itemspec_vchr," +
                                             "                                                    itemunit_vchr, itemusagedetail_vchr, deptmed_int, execdeptid_chr, execdeptname_vchr, billrowno_int,hjalririaid_chr" +
                                             "                                               from t_opr_outpatientothrecipede" +
                                             "                                              where outpatrecipeid_chr = ?" +
                                             "                                                and itemid_chr = ?" +
                                             "                                                and billrowno_int = ? and hjalririaid_chr = ?";
                            objHRPSvc.CreateDatabaseParameter(7, ref objParams);
                            objParams[0].Value = p_hasOrgRecipeID[RecipeDetailObj.m_strOutpatRecipeID].ToString();
                            objParams[1].Value = RecipeDetailObj.decQuantity;
                            objParams[2].Value = RecipeDetailObj.decQuantity;
                            objParams[3].Value = RecipeDetailObj.m_strOutpatRecipeID;
                            objParams[4].Value = RecipeDetailObj.strCharegeItemID;
                            objParams[5].Value = RecipeDetailObj.strBillNO;
                            objParams[6].Value = p_strHjalririaId;
                            lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRecRowAffected, objParams);
                        }
                    }
                    // 该处为收费处方单退费的退费功能
                    if (PartReturnRoundRecipeVO != null) {
                        // The PartReturnRoundRecipeVO line is inserted from literal values rather
                        // than copied. It goes onto the first new recipe with rowno_chr and
                        // billrowno_int both fixed at 999, with strUint used for both unitid_chr
                        // and itemunit_vchr, and with strApplyID stored as attachid_vchr. It is
                        // written only when the caller passes a VO.
                        strSql = "insert into t_opr_outpatientothrecipede" +
                                             "                                                    (outpatrecipeid_chr, rowno_chr, itemid_chr, unitid_chr, qty_dec," +
                                             "                                                     unitprice_mny, tolprice_mny, outpatrecipedeid_chr," +
                                             "                                                     attachid_vchr, discount_dec, medstoreid_chr, windowid_chr," +
                                             "                                                     attachparentid_vchr, attachitembasenum_dec, usageparentid_vchr," +
                                             "                                                     usageitembasenum_dec, itemname_vchr, itemspec_vchr," +
                                             "                                                     itemunit_vchr, itemusagedetail_vchr, deptmed_int, execdeptid_chr, execdeptname_vchr, billrowno_int,hjalririaid_chr " +
                                             "                                                    )" +
                                             "                                             values (?, ?, ?, ?, ?," +
                                             "                                                     ?, ?, seq_recipeid.nextval," +
                                             "                                                     ?, ?, ?, ?," +
                                             "                                                     ?, ?, ?," +
                                             "                                                     ?, ?, ?," +
                                             "                                                     ?, ?, ?, ?, ?, ?,?" +
                                             "                                                    )";
                        // Twenty-four placeholders; the detail ID comes from seq_recipeid and
                        // takes none.
                        objHRPSvc.CreateDatabaseParameter(24, ref objParams);
                        objParams[0].Value = strOutpatrecipeid;
                        objParams[1].Value = 999;
                        objParams[2].Value = PartReturnRoundRecipeVO.strCharegeItemID;
                        objParams[3].Value = PartReturnRoundRecipeVO.strUint;
                        objParams[4].Value = PartReturnRoundRecipeVO.decQuantity;
                        objParams[5].Value = PartReturnRoundRecipeVO.decPrice;
                        // The total is stored as the VO gives it; unlike the copied rows, it is
                        // not recomputed from quantity and price.
                        objParams[6].Value = PartReturnRoundRecipeVO.decSumMoney;
                        objParams[7].Value = PartReturnRoundRecipeVO.strApplyID;
                        objParams[8].Value = PartReturnRoundRecipeVO.decDiscount;
                        objParams[9].Value = PartReturnRoundRecipeVO.strMedstroeID;
                        objParams[10].Value = PartReturnRoundRecipeVO.strWindowsID;
                        objParams[11].Value = PartReturnRoundRecipeVO.m_strATTACHPARENTID_VCHR;
                        objParams[12].Value = PartReturnRoundRecipeVO.m_decAttachitembasenum;
                        objParams[13].Value = PartReturnRoundRecipeVO.m_strUSAGEPARENTID_VCHR;
                        objParams[14].Value = PartReturnRoundRecipeVO.m_decUsageitembasenum;
                        objParams[15].Value = PartReturnRoundRecipeVO.m_strItemname;
                        objParams[16].Value = PartReturnRoundRecipeVO.m_strItemspec;
                        objParams[17].Value = PartReturnRoundRecipeVO.strUint;
                        objParams[18].Value = PartReturnRoundRecipeVO.strDESC_VCHR;
                        objParams[19].Value = PartReturnRoundRecipeVO.m_intDeptmed;
                        objParams[20].Value = PartReturnRoundRecipeVO.m_strExecDeptID;
                        objParams[21].Value = PartReturnRoundRecipeVO.m_strExecDeptName;
                        objParams[22].Value = 999;
                        objParams[23].Value = p_strHjalririaId;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRecRowAffected, objParams);
                    }
                    // 该处为医嘱处方单退费的退费功能
                    for (int i = 0; i < PartReturnOrderItemArr.Count; i++) {
                        // Each entry is one kept order. Three status updates on the original
                        // order's links run first, and then the order row and its detail rows are
                        // copied onto the mapped new recipe with m_decQty as the new quantity. An
                        // entry of another type becomes null through the as cast and throws on
                        // first use.
                        clsOutpatientOrderRecipeDe_VO OrderItemObj = PartReturnOrderItemArr[i] as clsOutpatientOrderRecipeDe_VO;
                        // 更改特殊业务的退费标记
                        strSql = @"update t_opr_attachrelation t
                               set t.status_int = 1
                             where t.attachid_vchr in
                                   (select a.attachid_vchr
                                      from t_opr_outpatient_orderdic a
                                     where a.orderid_int = ? and a.hjalririaid_chr = ?)
                                and t.hjalririaid_chr = ?";
                        // First update: attachment relations whose attachid_vchr equals the
                        // original order's attachid get status_int = 1. The hjalriria ID fills two
                        // placeholders, one inside the subquery and one outside it.
                        objHRPSvc.CreateDatabaseParameter(3, ref objParams);
                        objParams[0].Value = OrderItemObj.m_strOrderID;
                        objParams[1].Value = p_strHjalririaId;
                        objParams[2].Value = p_strHjalririaId;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRecRowAffected, objParams);
                        // Second update: attachment relations whose sourceitemid_vchr is the
                        // original order's recipe ID also get status_int = 1. This covers every
                        // relation sourced from that whole recipe, not only those tied to this
                        // order.
                        strSql = @"update t_opr_attachrelation t
                               set t.status_int = 1
                             where t.sourceitemid_vchr in
                                   (select a.outpatrecipeid_chr
                                      from t_opr_outpatient_orderdic a
                                     where a.orderid_int = ? and a.hjalririaid_chr = ?)
                                and t.hjalririaid_chr = ?";
                        objHRPSvc.CreateDatabaseParameter(3, ref objParams);
                        objParams[0].Value = OrderItemObj.m_strOrderID;
                        objParams[1].Value = p_strHjalririaId;
                        objParams[2].Value = p_strHjalririaId;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRecRowAffected, objParams);
                        // Third update: apply records whose applyid equals the order's attachid
                        // get chargestatus_int = 2.
                        strSql = @" update ar_common_apply t
                                 set t.chargestatus_int = 2
                               where t.applyid in (select a.attachid_vchr
                                                     from t_opr_outpatient_orderdic a
                                                    where a.orderid_int = ? and a.hjalririaid_chr = ?)
                                    and t.hjalririaid_chr = ?";
                        objHRPSvc.CreateDatabaseParameter(3, ref objParams);
                        objParams[0].Value = OrderItemObj.m_strOrderID;
                        objParams[1].Value = p_strHjalririaId;
                        objParams[2].Value = p_strHjalririaId;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRecRowAffected, objParams);
                        // 重新拷贝一份医嘱记录
                        strSql = "insert into t_opr_outpatient_orderdic" +
                                 "                                        (orderid_int, outpatrecipeid_chr, tableindex_int, orderque_int," +
                                 "                                         orderdicid_chr, orderdicname_vchr, spec_vchr, qty_dec," +
                                 "                                         attachid_vchr, sampleid_vchr, checkpartid_vchr, pricemny_dec," +
                                 "                                         totalmny_dec, attachorderid_vchr, attachorderbasenum_dec," +
                                 "                                         sbbasemny_dec, execdeptid_chr, execdeptname_vchr, billrowno_int, quickflag_int ,hjalririaid_chr" +
                                 "                                        )" +
                                 "                                 select seq_recipeorderid.nextval, ?, tableindex_int, orderque_int, " +
                                 "                                        orderdicid_chr, orderdicname_vchr, spec_vchr, ?," +
                                 "                                        ?, sampleid_vchr, checkpartid_vchr, pricemny_dec," +
                                 "                                        round(?*pricemny_dec,2) as totalmny_dec, attachorderid_vchr, attachorderbasenum_dec," +
                                 "                                        sbbasemny_dec, execdeptid_chr, execdeptname_vchr, billrowno_int, quickflag_int ,hjalririaid_chr" +
                                 "                                   from t_opr_outpatient_orderdic " +
                                 "                                  where orderid_int = ? and hjalririaid_chr = ?";
                        // The order row is copied under a new orderid_int from seq_recipeorderid,
                        // pointing at the new recipe. qty_dec and attachid_vchr come from the VO,
                        // and totalmny_dec = round(new quantity × pricemny_dec, 2); quantity 3 at
                        // 2.335 gives 7.01. The source is found by the original orderid_int, which
                        // is why the updates above and the detail copies below still reach the
                        // original order.
                        objHRPSvc.CreateDatabaseParameter(6, ref objParams);
                        objParams[0].Value = p_hasOrgRecipeID[OrderItemObj.m_strOutpatRecipeID].ToString();
                        objParams[1].Value = OrderItemObj.m_decQty;
                        // The copy's attachid_vchr comes from the VO, not from the original row,
                        // so the new order's attachment is whatever the caller supplies.
                        objParams[2].Value = OrderItemObj.m_strAttachID;
                        objParams[3].Value = OrderItemObj.m_decQty;
                        objParams[4].Value = OrderItemObj.m_strOrderID;
                        objParams[5].Value = p_strHjalririaId;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRecRowAffected, objParams);
                        // 重新拷贝一份记录明细
                        if (OrderItemObj.m_strTableIndex == "3") {
                            // Details are joined to the original order through '[PK]' ||
                            // orderid_vchr = attachorderid_vchr on the same recipe. With an
                            // original order qty of 2, a detail qty of 4 and a kept order qty of
                            // 1, the new detail qty is 1 × 4 / 2 = 2, and tolprice_mny is round(2
                            // × price_mny, 2). An original order qty of zero makes the division
                            // fail in the database.
                            strSql = @"insert into t_opr_outpatientchkrecipede
                                                    (outpatrecipeid_chr, rowno_chr, itemid_chr, qty_dec, price_mny,
                                                     tolprice_mny, outpatrecipedeid_chr, attachid_vchr, discount_dec,
                                                     medstoreid_chr, windowid_chr, attachparentid_vchr,
                                                     attachitembasenum_dec, usageparentid_vchr, usageitembasenum_dec,
                                                     itemname_vchr, itemspec_vchr, itemunit_vchr,
                                                     itemusagedetail_vchr, orderid_vchr, orderbasenum_dec, execdeptid_chr, execdeptname_vchr, billrowno_int,hjalririaid_chr
                                                    )
                                             select ?, a.rowno_chr, a.itemid_chr, (? * a.qty_dec/ord.qty_dec) as qty_dec, a.price_mny,
                                                    round((? * a.qty_dec/ord.qty_dec) * a.price_mny,2) as tolprice_mny, seq_recipeid.nextval, a.attachid_vchr, a.discount_dec,
                                                    a.medstoreid_chr, a.windowid_chr, a.attachparentid_vchr,
                                                    a.attachitembasenum_dec, a.usageparentid_vchr, a.usageitembasenum_dec,
                                                    a.itemname_vchr, a.itemspec_vchr, a.itemunit_vchr,
                                                    a.itemusagedetail_vchr, a.orderid_vchr, a.orderbasenum_dec, a.execdeptid_chr, a.execdeptname_vchr, a.billrowno_int  ,a.hjalririaid_chr 
                                               from t_opr_outpatientchkrecipede a,
                                                    t_opr_outpatient_orderdic ord
                                              where ('[PK]' || a.orderid_vchr) = ord.attachorderid_vchr 
                                                and a.outpatrecipeid_chr = ord.outpatrecipeid_chr
                                                and ord.tableindex_int = 3 
                                                and ord.orderid_int = ? and a.hjalririaid_chr = ? and ord.hjalririaid_chr = ?";
                            // Six placeholders: the new recipe ID, the new order quantity twice,
                            // the original order ID, and the hjalriria ID once for each joined
                            // table.
                            objHRPSvc.CreateDatabaseParameter(6, ref objParams);
                            objParams[0].Value = p_hasOrgRecipeID[OrderItemObj.m_strOutpatRecipeID].ToString();
                            objParams[1].Value = OrderItemObj.m_decQty;
                            objParams[2].Value = OrderItemObj.m_decQty;
                            objParams[3].Value = OrderItemObj.m_strOrderID;
                            objParams[4].Value = p_strHjalririaId;
                            objParams[5].Value = p_strHjalririaId;
                            lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRecRowAffected, objParams);
                        }
                        else if (OrderItemObj.m_strTableIndex == "4") {
                            // Same proportional copy as table index 3, reading and writing
                            // t_opr_outpatienttestrecipede and joining order rows with
                            // tableindex_int = 4.
                            strSql = @"insert into t_opr_outpatienttestrecipede
                                                    (outpatrecipeid_chr, rowno_chr, itemid_chr, qty_dec, price_mny,
                                                     tolprice_mny, outpatrecipedeid_chr, attachid_vchr, discount_dec,
                                                     medstoreid_chr, windowid_chr, attachparentid_vchr,
                                                     attachitembasenum_dec, usageparentid_vchr, usageitembasenum_dec,
                                                     itemname_vchr, itemspec_vchr, itemunit_vchr,
                                                     itemusagedetail_vchr, orderid_vchr, orderbasenum_dec, execdeptid_chr, execdeptname_vchr, billrowno_int,hjalririaid_chr
                                                     )
                                              select ?, a.rowno_chr, a.itemid_chr, (? * a.qty_dec/ord.qty_dec) as qty_dec, a.price_mny,
                                                     round((? * a.qty_dec/ord.qty_dec) * a.price_mny,2) as tolprice_mny, seq_recipeid.nextval, a.attachid_vchr, a.discount_dec,
                                                     a.medstoreid_chr, a.windowid_chr, a.attachparentid_vchr,
                                                     a.attachitembasenum_dec, a.usageparentid_vchr, a.usageitembasenum_dec,
                                                     a.itemname_vchr, a.itemspec_vchr, a.itemunit_vchr,
                                                     a.itemusagedetail_vchr, a.orderid_vchr, a.orderbasenum_dec, a.execdeptid_chr, a.execdeptname_vchr, a.billrowno_int,a.hjalririaid_chr                                                
                                               from t_opr_outpatienttestrecipede a,
                                                    t_opr_outpatient_orderdic ord
                                              where ('[PK]' || a.orderid_vchr) = ord.attachorderid_vchr 
                                                and a.outpatrecipeid_chr = ord.outpatrecipeid_chr
                                                and ord.tableindex_int = 4 
                                                and ord.orderid_int = ? and a.hjalririaid_chr = ? and ord.hjalririaid_chr = ?";
                            objHRPSvc.CreateDatabaseParameter(6, ref objParams);
                            objParams[0].Value = p_hasOrgRecipeID[OrderItemObj.m_strOutpatRecipeID].ToString();
                            objParams[1].Value = OrderItemObj.m_decQty;
                            objParams[2].Value = OrderItemObj.m_decQty;
                            objParams[3].Value = OrderItemObj.m_strOrderID;
                            objParams[4].Value = p_strHjalririaId;
                            objParams[5].Value = p_strHjalririaId;
                            lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRecRowAffected, objParams);
                        }
                        else if (OrderItemObj.m_strTableIndex == "5") {
                            // Same proportional copy for table index 5 in
                            // t_opr_outpatientopsrecipede; this table also carries deptmed_int,
                            // taken from the original detail.
                            strSql = @"insert into t_opr_outpatientopsrecipede
                                                    (outpatrecipeid_chr, rowno_chr, itemid_chr, qty_dec, price_mny,
                                                     tolprice_mny, outpatrecipedeid_chr, attachid_vchr, discount_dec,
                                                     medstoreid_chr, windowid_chr, attachparentid_vchr,
                                                     attachitembasenum_dec, usageparentid_vchr, usageitembasenum_dec,
                                                     itemname_vchr, itemspec_vchr, itemunit_vchr,
                                                     itemusagedetail_vchr, deptmed_int, orderid_vchr, orderbasenum_dec, execdeptid_chr, execdeptname_vchr, billrowno_int,hjalririaid_chr
                                                    )
                                             select ?, a.rowno_chr, a.itemid_chr, (? * a.qty_dec/ord.qty_dec) as qty_dec, a.price_mny,
                                                    round((? * a.qty_dec/ord.qty_dec) * a.price_mny,2) as tolprice_mny, seq_recipeid.nextval, a.attachid_vchr, a.discount_dec,
                                                    a.medstoreid_chr, a.windowid_chr, a.attachparentid_vchr,
                                                    a.attachitembasenum_dec, a.usageparentid_vchr, a.usageitembasenum_dec,
                                                    a.itemname_vchr, a.itemspec_vchr, a.itemunit_vchr,
                                                    a.itemusagedetail_vchr, a.deptmed_int, a.orderid_vchr, a.orderbasenum_dec, a.execdeptid_chr, a.execdeptname_vchr, a.billrowno_int,a.hjalririaid_chr
                                               from t_opr_outpatientopsrecipede a,
                                                    t_opr_outpatient_orderdic ord
                                              where ('[PK]' || a.orderid_vchr) = ord.attachorderid_vchr 
                                                and a.outpatrecipeid_chr = ord.outpatrecipeid_chr
                                                and ord.tableindex_int = 5 
                                                and ord.orderid_int = ? and a.hjalririaid_chr = ? and ord.hjalririaid_chr = ?";
                            objHRPSvc.CreateDatabaseParameter(6, ref objParams);
                            objParams[0].Value = p_hasOrgRecipeID[OrderItemObj.m_strOutpatRecipeID].ToString();
                            objParams[1].Value = OrderItemObj.m_decQty;
                            objParams[2].Value = OrderItemObj.m_decQty;
                            objParams[3].Value = OrderItemObj.m_strOrderID;
                            objParams[4].Value = p_strHjalririaId;
                            objParams[5].Value = p_strHjalririaId;
                            lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRecRowAffected, objParams);
                        }
                    }
                    // 退药处方，退药状态
                    Hashtable p_hasDealStockTreate = new Hashtable();
                    // 待扣减理论库存的药品
                    List<clsPartReturnDeDuct_VO> partreturnduceobjlist = new List<clsPartReturnDeDuct_VO>();
                    // Holds the entry most recently added to partreturnduceobjlist. After the
                    // loops, its m_strOutpatientID is written onto every stock-deduction entry as
                    // the related recipe.
                    clsPartReturnDeDuct_VO tempduceobj = null;
                    // p_hasDealStockTreate records, per original recipe, how its deduction rows
                    // were rebuilt. "1" means return entries existed and the rows were copied with
                    // the returned amounts subtracted. "2" means the rows were rebuilt batch by
                    // batch from the kept quantities, and those batches are also collected in
                    // partreturnduceobjlist for the stock deduction near the end. The
                    // stock-restore step skips recipes marked "1".
                    if (banResendFlag && arlRetCkRecipe.Count != 0) {
                        for (int intCkRctCnt = 0; intCkRctCnt < arlRetCkRecipe.Count; intCkRctCnt++) {
                            // Fetches all send records of the original recipe, joined to
                            // t_opr_recipesend for each record's medstore. sid_int is the first
                            // column, which the single-record branch reads by position.
                            strSql = "select t.sid_int, a.medstoreid_chr" +
                                     "                                      from t_opr_recipesendentry t, t_opr_recipesend a" +
                                     "                                     where t.sid_int = a.sid_int" +
                                     "                                       and t.outpatrecipeid_chr = ? and t.hjalririaid_chr = ? and a.hjalririaid_chr = ?";
                            objHRPSvc.CreateDatabaseParameter(3, ref objParams);
                            objParams[0].Value = arlRetCkRecipe[intCkRctCnt].ToString();
                            objParams[1].Value = p_strHjalririaId;
                            objParams[2].Value = p_strHjalririaId;
                            // Starts as an empty table and is refilled by the query.
                            DataTable dtbGetRecipeSendwin = new DataTable();
                            lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtbGetRecipeSendwin, objParams);
                            string strSendMcFlag = string.Empty;
                            // createtype_int of the original recipe must be readable. If it is
                            // not, the call aborts with -100 before this recipe gets any
                            // dispensing row.
                            strSql = "select a.createtype_int from t_opr_outpatientrecipe a where a.outpatrecipeid_chr = ? and a.hjalririaid_chr = ?";
                            objHRPSvc.CreateDatabaseParameter(2, ref objParams);
                            objParams[0].Value = arlRetCkRecipe[intCkRctCnt].ToString();
                            objParams[1].Value = p_strHjalririaId;
                            DataTable dtbCRSMFlag = null;
                            lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtbCRSMFlag, objParams);
                            if (lngRes > 0 && dtbCRSMFlag != null && dtbCRSMFlag.Rows.Count > 0) {
                                strSendMcFlag = dtbCRSMFlag.Rows[0][0].ToString();
                            }
                            else {
                                ContextUtil.SetAbort();
                                lngRes = -100;
                                return lngRes;
                            }
                            // An original recipe with no send record gets no new dispensing rows,
                            // no rebuilt deduction rows and no mark in p_hasDealStockTreate,
                            // because the deduction step is nested inside this check.
                            if (dtbGetRecipeSendwin.Rows.Count > 0) {
                                // For this enmHjalriria value, one send record is created for each
                                // original send row whose medstore still dispenses something on
                                // the new recipe. Other hjalririas get a single send record copied
                                // from the first original send row.
                                if (p_enmHjalriria == enmHjalriria.附属市中心医院) {
                                    foreach (DataRow dr in dtbGetRecipeSendwin.Rows) {
                                        // The medstore fills placeholders 0 and 3 and the new
                                        // recipe ID fills 1 and 4. Because the union drops
                                        // duplicates, at most one row comes back.
                                        strSql = @"select 1
                                                  from t_opr_outpatientpwmrecipede t
                                                 where t.medstoreid_chr = ?
                                                   and t.outpatrecipeid_chr = ? and t.hjalririaid_chr = ?
                                                union
                                                select 1
                                                  from t_opr_outpatientcmrecipede t
                                                 where t.medstoreid_chr = ?
                                                   and t.outpatrecipeid_chr = ? and t.hjalririaid_chr = ?";
                                        objHRPSvc.CreateDatabaseParameter(6, ref objParams);
                                        objParams[0].Value = dr["medstoreid_chr"].ToString();
                                        objParams[1].Value = p_hasOrgRecipeID[arlRetCkRecipe[intCkRctCnt].ToString()].ToString();
                                        objParams[2].Value = p_strHjalririaId;
                                        objParams[3].Value = dr["medstoreid_chr"].ToString();
                                        objParams[4].Value = p_hasOrgRecipeID[arlRetCkRecipe[intCkRctCnt].ToString()].ToString();
                                        objParams[5].Value = p_strHjalririaId;
                                        DataTable tmpDtb = null;
                                        lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref tmpDtb, objParams);
                                        // A failed lookup aborts with -999; an empty result just
                                        // skips this send row.
                                        if (lngRes < 0) {
                                            ContextUtil.SetAbort();
                                            lngRes = -999;
                                            return lngRes;
                                        }
                                        if ((tmpDtb != null) && (tmpDtb.Rows.Count != 0)) {
                                            // 保存t_opr_recipesend表
                                            strSql = @"select seq_recipesendid.nextval from dual";
                                            // The new send ID is drawn before the inserts because
                                            // the send record, its entry row and the status check
                                            // all need the same value.
                                            DataTable dtbSend = new DataTable();
                                            lngRes = objHRPSvc.lngGetDataTableWithoutParameters(strSql, ref dtbSend);
                                            // nextval from dual yields one row, and its single
                                            // column is the new send ID.
                                            string strRecipeSendId = dtbSend.Rows[0][0].ToString();
                                            // The original send record this row describes; the
                                            // insert below copies it.
                                            string strSendWinID = dr["sid_int"].ToString();
                                            // The new send record copies the original row named by
                                            // sid_int. It restores pstatus_int from
                                            // orgpstatus_int, stamps recorddate_dat with sysdate
                                            // and sets partreturnflag_int to 1.
                                            strSql = "insert into t_opr_recipesend" +
                                                     "                                              (sid_int," +
                                                     "                                               serno_chr," +
                                                     "                                               patientid_chr," +
                                                     "                                               createdate_chr," +
                                                     "                                               medstoreid_chr," +
                                                     "                                               windowid_chr," +
                                                     "                                               pstatus_int," +
                                                     "                                               autoprint_int," +
                                                     "                                               sendwindowid_chr," +
                                                     "                                               treatemp_chr," +
                                                     "                                               treatdate_dat," +
                                                     "                                               sendemp_chr," +
                                                     "                                               senddate_dat," +
                                                     "                                               returnemp_chr," +
                                                     "                                               returndate_dat," +
                                                     "                                               remark_vchr," +
                                                     "                                               injectprint_int," +
                                                     "                                               finaltreateemp_chr," +
                                                     "                                               orderno_int," +
                                                     "                                               called_int," +
                                                     "                                               currentcall_int," +
                                                     "                                               recorddate_dat," +
                                                     "                                               partreturnflag_int,hjalririaid_chr)" +
                                                     "                                              select ?," +
                                                     "                                                     t.serno_chr," +
                                                     "                                                     t.patientid_chr," +
                                                     "                                                     t.createdate_chr," +
                                                     "                                                     t.medstoreid_chr," +
                                                     "                                                     t.windowid_chr," +
                                                     "                                                     t.orgpstatus_int," +
                                                     "                                                     t.autoprint_int," +
                                                     "                                                     t.sendwindowid_chr," +
                                                     "                                                     t.treatemp_chr," +
                                                     "                                                     t.treatdate_dat," +
                                                     "                                                     t.sendemp_chr," +
                                                     "                                                     t.senddate_dat," +
                                                     "                                                     t.returnemp_chr," +
                                                     "                                                     t.returndate_dat," +
                                                     "                                                     t.remark_vchr," +
                                                     "                                                     t.injectprint_int," +
                                                     "                                                     t.finaltreateemp_chr," +
                                                     "                                                     t.orderno_int," +
                                                     "                                                     t.called_int," +
                                                     "                                                     t.currentcall_int," +
                                                     "                                                     sysdate, 1 ,hjalririaid_chr" +
                                                     "                                                from t_opr_recipesend t" +
                                                     "                                               where t.sid_int = ? and t.hjalririaid_chr = ?";
                                            // Three placeholders: the new send ID, the source
                                            // sid_int and the hjalriria ID.
                                            objHRPSvc.CreateDatabaseParameter(3, ref objParams);
                                            objParams[0].Value = strRecipeSendId;
                                            objParams[1].Value = strSendWinID;
                                            objParams[2].Value = p_strHjalririaId;
                                            lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRecRowAffected, objParams);
                                            // 退药处方状态为空时中止
                                            string strTreatSql = @"select t.pstatus_int from t_opr_recipesend t where t.sid_int=? and t.hjalririaid_chr = ?";
                                            // Reads back the status just copied from
                                            // orgpstatus_int. If the row exists but its status is
                                            // null or empty, the call aborts with -5. A failed
                                            // read, or a read that finds no row, passes this
                                            // check.
                                            objHRPSvc.CreateDatabaseParameter(2, ref objParams);
                                            objParams[0].Value = strRecipeSendId;
                                            objParams[1].Value = p_strHjalririaId;
                                            DataTable dtbTreat = null;
                                            lngRes = objHRPSvc.lngGetDataTableWithParameters(strTreatSql, ref dtbTreat, objParams);
                                            if ((lngRes > 0) && (dtbTreat != null) && (dtbTreat.Rows.Count > 0) && string.IsNullOrEmpty(dtbTreat.Rows[0][0].ToString())) {
                                                ContextUtil.SetAbort();
                                                lngRes = -5;
                                                return lngRes;
                                            }
                                            // dtbTreat must hold a table by this point; it is
                                            // disposed as soon as the check is done.
                                            dtbTreat.Dispose();
                                            dtbTreat = null;

                                            // 保存处方退药表t_opr_recipesendentry
                                            strSql = "insert into t_opr_recipesendentry (sid_int, outpatrecipeid_chr,hjalririaid_chr) values (?, ?, ?)";
                                            // Links the new send record to the new recipe ID.
                                            objHRPSvc.CreateDatabaseParameter(3, ref objParams);
                                            objParams[0].Value = strRecipeSendId;
                                            objParams[1].Value = p_hasOrgRecipeID[arlRetCkRecipe[intCkRctCnt].ToString()].ToString();
                                            objParams[2].Value = p_strHjalririaId;
                                            lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRecRowAffected, objParams);
                                            // 保存药房待配药界面所显示数据。
                                            strSql = "insert into t_opr_medstorewinque" +
                                                     "                                                  (seq_int," +
                                                     "                                                   windowid_chr," +
                                                     "                                                   windowtype_int," +
                                                     "                                                   medstoreid_chr," +
                                                     "                                                   outpatrecipeid_chr," +
                                                     "                                                   recipetype_chr," +
                                                     "                                                   order_int," +
                                                     "                                                   sid_int,hjalririaid_chr)" +
                                                     "                                                  select seq_medstore.nextval," +
                                                     "                                                         t.windowid_chr," +
                                                     "                                                         t.windowtype_int," +
                                                     "                                                         t.medstoreid_chr," +
                                                     "                                                         ?," +
                                                     "                                                         t.recipetype_chr," +
                                                     "                                                         t.order_int," +
                                                     "                                                         t.sid_int,hjalririaid_chr" +
                                                     "                                                    from t_opr_medstorewinque t" +
                                                     "                                                   where t.outpatrecipeid_chr = ? and t.hjalririaid_chr = ?";
                                            // Queue rows of the original recipe are copied with
                                            // the new recipe ID in outpatrecipeid_chr. Window,
                                            // medstore, recipe type, order and sid_int come from
                                            // the original queue rows, so the copies keep the
                                            // original send ID. Inside this per-send-row loop, the
                                            // copy runs once for each matching send row, and each
                                            // run copies every queue row of the original recipe.
                                            objHRPSvc.CreateDatabaseParameter(3, ref objParams);
                                            objParams[0].Value = p_hasOrgRecipeID[arlRetCkRecipe[intCkRctCnt].ToString()].ToString();
                                            objParams[1].Value = arlRetCkRecipe[intCkRctCnt].ToString();
                                            objParams[2].Value = p_strHjalririaId;
                                            lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRecRowAffected, objParams);
                                        }
                                    }

                                }
                                else {
                                    // 保存t_opr_recipesend表
                                    strSql = "select seq_recipesendid.nextval from dual";
                                    // Every other enmHjalriria value gets exactly one send record
                                    // per recipe, copied from the first send row found and with no
                                    // medstore check.
                                    DataTable dtbSend = new DataTable();
                                    lngRes = objHRPSvc.lngGetDataTableWithoutParameters(strSql, ref dtbSend);
                                    string strRecipeSendId = dtbSend.Rows[0][0].ToString();
                                    // Rows[0][0] is sid_int, the first selected column.
                                    string strSendWinID = dtbGetRecipeSendwin.Rows[0][0].ToString();

                                    // 根据原处方找到收费执行位置
                                    strSql = "insert into t_opr_recipesend" +
                                                     "                                              (sid_int," +
                                                     "                                               serno_chr," +
                                                     "                                               patientid_chr," +
                                                     "                                               createdate_chr," +
                                                     "                                               medstoreid_chr," +
                                                     "                                               windowid_chr," +
                                                     "                                               pstatus_int," +
                                                     "                                               autoprint_int," +
                                                     "                                               sendwindowid_chr," +
                                                     "                                               treatemp_chr," +
                                                     "                                               treatdate_dat," +
                                                     "                                               sendemp_chr," +
                                                     "                                               senddate_dat," +
                                                     "                                               returnemp_chr," +
                                                     "                                               returndate_dat," +
                                                     "                                               remark_vchr," +
                                                     "                                               injectprint_int," +
                                                     "                                               finaltreateemp_chr," +
                                                     "                                               orderno_int," +
                                                     "                                               called_int," +
                                                     "                                               currentcall_int," +
                                                     "                                               recorddate_dat," +
                                                     "                                               partreturnflag_int,hjalririaid_chr)" +
                                                     "                                              select ?," +
                                                     "                                                     t.serno_chr," +
                                                     "                                                     t.patientid_chr," +
                                                     "                                                     t.createdate_chr," +
                                                     "                                                     t.medstoreid_chr," +
                                                     "                                                     t.windowid_chr," +
                                                     "                                                     t.orgpstatus_int," +
                                                     "                                                     t.autoprint_int," +
                                                     "                                                     t.sendwindowid_chr," +
                                                     "                                                     t.treatemp_chr," +
                                                     "                                                     t.treatdate_dat," +
                                                     "                                                     t.sendemp_chr," +
                                                     "                                                     t.senddate_dat," +
                                                     "                                                     t.returnemp_chr," +
                                                     "                                                     t.returndate_dat," +
                                                     "                                                     t.remark_vchr," +
                                                     "                                                     t.injectprint_int," +
                                                     "                                                     t.finaltreateemp_chr," +
                                                     "                                                     t.orderno_int," +
                                                     "                                                     t.called_int," +
                                                     "                                                     t.currentcall_int," +
                                                     "                                                     sysdate, 1 ,hjalririaid_chr" +
                                                     "                                                from t_opr_recipesend t" +
                                                     "                                               where t.sid_int = ? and t.hjalririaid_chr = ?";
                                    // Same copy as in the per-medstore branch: pstatus_int from
                                    // orgpstatus_int, recorddate_dat from sysdate and
                                    // partreturnflag_int set to 1.
                                    objHRPSvc.CreateDatabaseParameter(3, ref objParams);
                                    objParams[0].Value = strRecipeSendId;
                                    objParams[1].Value = strSendWinID;
                                    objParams[2].Value = p_strHjalririaId;
                                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRecRowAffected, objParams);

                                    // 退药处方状态为空时中止
                                    string strTreatSql = @"select t.pstatus_int from t_opr_recipesend t where t.sid_int=? and t.hjalririaid_chr = ?";
                                    // Same read-back as in the per-medstore branch: an existing
                                    // row with an empty status aborts with -5.
                                    objHRPSvc.CreateDatabaseParameter(2, ref objParams);
                                    objParams[0].Value = strRecipeSendId;
                                    objParams[1].Value = p_strHjalririaId;
                                    DataTable dtbTreat = null;
                                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strTreatSql, ref dtbTreat, objParams);
                                    if ((lngRes > 0) && (dtbTreat != null) && (dtbTreat.Rows.Count > 0) && string.IsNullOrEmpty(dtbTreat.Rows[0][0].ToString())) {
                                        ContextUtil.SetAbort();
                                        lngRes = -5;
                                        return lngRes;
                                    }
                                    dtbTreat.Dispose();
                                    dtbTreat = null;


                                    // 保存处方退药表t_opr_recipesendentry
                                    strSql = "insert into t_opr_recipesendentry (sid_int, outpatrecipeid_chr,hjalririaid_chr) values (?, ?, ?)";
                                    // Links the new send record to the new recipe.
                                    objHRPSvc.CreateDatabaseParameter(3, ref objParams);
                                    objParams[0].Value = strRecipeSendId;
                                    objParams[1].Value = p_hasOrgRecipeID[arlRetCkRecipe[intCkRctCnt].ToString()].ToString();
                                    objParams[2].Value = p_strHjalririaId;
                                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRecRowAffected, objParams);

                                    // 保存药房待配药界面所显示数据。
                                    strSql = "insert into t_opr_medstorewinque" +
                                                     "                                                  (seq_int," +
                                                     "                                                   windowid_chr," +
                                                     "                                                   windowtype_int," +
                                                     "                                                   medstoreid_chr," +
                                                     "                                                   outpatrecipeid_chr," +
                                                     "                                                   recipetype_chr," +
                                                     "                                                   order_int," +
                                                     "                                                   sid_int,hjalririaid_chr)" +
                                                     "                                                  select seq_medstore.nextval," +
                                                     "                                                         t.windowid_chr," +
                                                     "                                                         t.windowtype_int," +
                                                     "                                                         t.medstoreid_chr," +
                                                     "                                                         ?," +
                                                     "                                                         t.recipetype_chr," +
                                                     "                                                         t.order_int," +
                                                     "                                                         t.sid_int,hjalririaid_chr" +
                                                     "                                                    from t_opr_medstorewinque t" +
                                                     "                                                   where t.outpatrecipeid_chr = ? and t.hjalririaid_chr = ?";
                                    // Copies every queue row of the original recipe once, under
                                    // the new recipe ID.
                                    objHRPSvc.CreateDatabaseParameter(3, ref objParams);
                                    objParams[0].Value = p_hasOrgRecipeID[arlRetCkRecipe[intCkRctCnt].ToString()].ToString();
                                    objParams[1].Value = arlRetCkRecipe[intCkRctCnt].ToString();
                                    objParams[2].Value = p_strHjalririaId;
                                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRecRowAffected, objParams);
                                }
                                // The number of return entries for the original recipe decides how
                                // its deduction rows are rebuilt. With entries, the rows are
                                // copied minus what was returned; without entries, they are
                                // rebuilt batch by batch from the kept quantities.
                                strSql = @" select count(*) from t_opr_returnmed_entry m where m.outpatrecipeid_chr=? and m.hjalririaid_chr = ?";
                                objParams = null;
                                objHRPSvc.CreateDatabaseParameter(2, ref objParams);
                                objParams[0].Value = arlRetCkRecipe[intCkRctCnt].ToString();
                                objParams[1].Value = p_strHjalririaId;
                                dtbRes = null;
                                // A failed count leaves this recipe with no rebuilt deduction rows
                                // and no mark in p_hasDealStockTreate.
                                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtbRes, objParams);
                                if (lngRes > 0) {
                                    // The count comes back as text in the first cell; any positive
                                    // value takes the subtraction path.
                                    if (int.Parse(dtbRes.Rows[0][0].ToString()) > 0) {
                                        // 保存药品匹配表。
                                        strSql = "insert into t_opr_recipededuct" +
                                                     "                                                  (outpatrecipeid_chr," +
                                                     "                                                   medseriesid_int," +
                                                     "                                                   drugstoreid_chr," +
                                                     "                                                   medicineid_chr," +
                                                     "                                                   lotno_vchr," +
                                                     "                                                   chargetype_int," +
                                                     "                                                   opamount_dec," +
                                                     "                                                   ipamount_dec," +
                                                     "                                                   rowno_vchr," +
                                                     "                                                   storagerackid_chr," +
                                                     "                                                   midamount_dec,hjalririaid_chr)" +
                                                     "                                                  select ?," +
                                                     "                                                         a.medseriesid_int," +
                                                     "                                                         a.drugstoreid_chr," +
                                                     "                                                         a.medicineid_chr," +
                                                     "                                                         a.lotno_vchr," +
                                                     "                                                         a.chargetype_int," +
                                                     "                                                         (a.opamount_dec - nvl(b.opamount_dec,0)) as opamount," +
                                                     "                                                         (a.ipamount_dec - nvl(b.ipamount_dec,0)) as ipamount," +
                                                     "                                                         a.rowno_vchr," +
                                                     "                                                         a.storagerackid_chr," +
                                                     "                                                         a.midamount_dec,a.hjalririaid_chr" +
                                                     "                                                    from  t_opr_recipededuct  a," +
                                                     "                                                          t_opr_returnmed_entry  b" +
                                                     "                                                   where a.outpatrecipeid_chr = b.outpatrecipeid_chr(+)" +
                                                     "                                                     and a.medseriesid_int = b.medseriesid_int(+)" +
                                                     "                                                     and a.outpatrecipeid_chr = ?" +
                                                     "                                                     and a.rowno_vchr = b.billrowno_int(+)" +
                                                     "                                                     and a.hjalririaid_chr=b.hjalririaid_chr(+) and a.hjalririaid_chr=?" +
                                                     "                                                     and (a.ipamount_dec - nvl(b.ipamount_dec,0)) <> 0";
                                        // Each original deduction row is copied to the new recipe
                                        // with the returned amounts subtracted. Return entries are
                                        // matched by recipe, batch, row number and hjalriria ID
                                        // through outer joins, so a row with no return entry is
                                        // copied whole. An ipamount of 10 with 4 returned gives 6;
                                        // with all 10 returned, the row is left out.
                                        objHRPSvc.CreateDatabaseParameter(3, ref objParams);
                                        // The new recipe ID goes into the copied rows; the
                                        // original recipe ID and hjalriria ID select them.
                                        objParams[0].Value = p_hasOrgRecipeID[arlRetCkRecipe[intCkRctCnt].ToString()].ToString();
                                        objParams[1].Value = arlRetCkRecipe[intCkRctCnt].ToString();
                                        objParams[2].Value = p_strHjalririaId;
                                        // The mark is set before the insert runs, and ContainsKey
                                        // keeps the first mark a recipe receives.
                                        if (!p_hasDealStockTreate.ContainsKey(arlRetCkRecipe[intCkRctCnt].ToString())) {
                                            p_hasDealStockTreate.Add(arlRetCkRecipe[intCkRctCnt].ToString(), "1");
                                        }
                                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRecRowAffected, objParams);
                                    }
                                    else {
                                        // Marked "2" before the rebuild, so the stock-restore step
                                        // still restores this recipe's original deduction.
                                        if (!p_hasDealStockTreate.ContainsKey(arlRetCkRecipe[intCkRctCnt].ToString())) {
                                            p_hasDealStockTreate.Add(arlRetCkRecipe[intCkRctCnt].ToString(), "2");
                                        }
                                        // Joins each original deduction row to its storage batch
                                        // and to its charge item. The charge item supplies
                                        // itemid_chr and packqty_dec, which the allocation below
                                        // needs to match kept items and to convert units.
                                        strSql = @" select a.seriesid_int,
       a.validperiod_dat,
       a.instoragedate_dat,
       b.outpatrecipeid_chr,
       b.opamount_dec,
       b.ipamount_dec,
       b.medicineid_chr,
       b.rowno_vchr,
       b.chargetype_int,
       b.midamount_dec,
       c.itemid_chr,
       c.packqty_dec
  from t_opr_recipededuct b, t_bse_chargeitem c, t_ds_storage_detail a
 where a.seriesid_int = b.medseriesid_int
   and b.medicineid_chr = c.itemsrcid_vchr
   and b.outpatrecipeid_chr = ? 
   and c.hjalririaid_chr = ?
   and a.hjalririaid_chr = ?
   and b.hjalririaid_chr = ?";
                                        objParams = null;
                                        objHRPSvc.CreateDatabaseParameter(4, ref objParams);
                                        objParams[0].Value = arlRetCkRecipe[intCkRctCnt].ToString();
                                        objParams[1].Value = p_strHjalririaId;
                                        objParams[2].Value = p_strHjalririaId;
                                        objParams[3].Value = p_strHjalririaId;
                                        DataTable dtbRetMedDed = null;
                                        lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtbRetMedDed, objParams);
                                        // A failed read aborts with -100; an empty result writes
                                        // nothing.
                                        if (lngRes > 0) {
                                            // Insert-select template that copies one original
                                            // deduction row, chosen by batch, recipe and row
                                            // number, under the new recipe. The caller supplies
                                            // opamount, ipamount and midamount, and its eight
                                            // placeholders are filled per batch below.
                                            strSql = "insert into t_opr_recipededuct" +
                                                     "                                                  (outpatrecipeid_chr," +
                                                     "                                                   medseriesid_int," +
                                                     "                                                   drugstoreid_chr," +
                                                     "                                                   medicineid_chr," +
                                                     "                                                   lotno_vchr," +
                                                     "                                                   chargetype_int," +
                                                     "                                                   opamount_dec," +
                                                     "                                                   ipamount_dec," +
                                                     "                                                   rowno_vchr," +
                                                     "                                                   storagerackid_chr," +
                                                     "                                                   midamount_dec,hjalririaid_chr)" +
                                                     "                                                  select ?," +
                                                     "                                                         a.medseriesid_int," +
                                                     "                                                         a.drugstoreid_chr," +
                                                     "                                                         a.medicineid_chr," +
                                                     "                                                         a.lotno_vchr," +
                                                     "                                                         a.chargetype_int," +
                                                     "                                                         ?," +
                                                     "                                                         ?," +
                                                     "                                                         a.rowno_vchr," +
                                                     "                                                         a.storagerackid_chr," +
                                                     "                                                         ?,a.hjalririaid_chr" +
                                                     "                                                    from t_opr_recipededuct a" +
                                                     "                                                    where a.medseriesid_int=?    " +
                                                     "                                                     and a.outpatrecipeid_chr = ?" +
                                                     "                                                     and a.rowno_vchr=? and a.hjalririaid_chr = ?";
                                            IDataParameter[] objParamsx2 = null;
                                            DataRow[] drs = null;
                                            // With no deduction rows for the original recipe,
                                            // nothing is rebuilt and nothing is queued for
                                            // deduction.
                                            if(dtbRetMedDed!=null&&dtbRetMedDed.Rows.Count>0)
                                            {
                                                // Walks the kept detail rows again and handles only
                                                // those of the current original recipe, which
                                                // includes any 0006 rows on it.
                                                for (int i = 0; i < PartReturnRecipeItemArr2.Count; i++)
                                                {
                                                    clsRecipeDetail_VO RecipeDetailObj = PartReturnRecipeItemArr2[i] as clsRecipeDetail_VO;
                                                    if (RecipeDetailObj.m_strOutpatRecipeID != arlRetCkRecipe[intCkRctCnt].ToString()) continue;

                                                    // Starts from the same decQuantity that became the
                                                    // new detail row's quantity, before it is converted
                                                    // to the deduction table's unit.
                                                    decimal pagtemp = RecipeDetailObj.decQuantity;//退药数量
                                                    string strbillno = RecipeDetailObj.strBillNO;
                                                    // For 0001 and 0002 rows, the deduction row number
                                                    // is the detail row's rowno_vchr2, found by recipe,
                                                    // item and bill row. If that lookup fails, or for
                                                    // any other type, strBillNO is used as it is.
                                                    if (RecipeDetailObj.strType == "0001" || RecipeDetailObj.strType == "0002")
                                                    {
                                                        string strBillnoSql = string.Empty;
                                                        if (RecipeDetailObj.strType == "0001")
                                                        {
                                                            strBillnoSql = @"select t.rowno_vchr2
                                                              from t_opr_outpatientpwmrecipede t
                                                             where t.outpatrecipeid_chr = ?
                                                               and t.itemid_chr = ?
                                                               and t.billrowno_int= ? and t.hjalririaid_chr = ?";
                                                        }
                                                        else
                                                        {
                                                            strBillnoSql = @"select t.rowno_vchr2
                                                          from t_opr_outpatientcmrecipede t
                                                         where t.outpatrecipeid_chr = ?
                                                           and t.itemid_chr = ?
                                                           and t.billrowno_int= ? and t.hjalririaid_chr = ?";
                                                        }
                                                        objParamsx2 = null;
                                                        objHRPSvc.CreateDatabaseParameter(4, ref objParamsx2);
                                                        objParamsx2[0].Value = arlRetCkRecipe[intCkRctCnt].ToString();
                                                        objParamsx2[1].Value = RecipeDetailObj.strCharegeItemID;
                                                        objParamsx2[2].Value = RecipeDetailObj.strBillNO;
                                                        objParamsx2[3].Value = p_strHjalririaId;
                                                        DataTable p_dtbget = null;
                                                        lngRes = objHRPSvc.lngGetDataTableWithParameters(strBillnoSql, ref p_dtbget, objParamsx2);
                                                        if (lngRes > 0 && p_dtbget != null && p_dtbget.Rows.Count > 0)
                                                        {
                                                            strbillno = p_dtbget.Rows[0][0].ToString();
                                                        }
                                                    }
                                                    // Selects the deduction rows for this item, row
                                                    // number and original recipe; several rows mean the
                                                    // item was taken from several batches.
                                                    drs = dtbRetMedDed.Select("itemid_chr='" + RecipeDetailObj.strCharegeItemID + "' and rowno_vchr='" + strbillno + "' and outpatrecipeid_chr='" + arlRetCkRecipe[intCkRctCnt].ToString() + "'");
                                                    if (drs != null && drs.Length > 0)
                                                    {
                                                        
                                                        // Conversion factor from the detail quantity to
                                                        // ipamount units. It stays 1 unless the item row
                                                        // says otherwise.
                                                        decimal tranformqty = new Decimal(1);
                                                        //读取转换比
                                                        string medtype = string.Empty;
                                                        // Reads unittype_int and unitscale_dec from the
                                                        // original recipe's item row. Type "1" uses
                                                        // unitscale_dec, type "2" uses the first batch's
                                                        // packqty_dec, and anything else or a missing row
                                                        // keeps 1. A quantity of 2 for a type "2" item with
                                                        // packqty 10 becomes 20.
                                                        string sql1x = @"select t.unittype_int,t.unitscale_dec
from t_opr_oprecipeitemde t
where t.outpatrecipeid_chr = ?
and t.itemid_chr = ?
and t.billrowno_int=? and t.hjalririaid_chr = ?";
                                                        IDataParameter[] objPams1x = null;
                                                        objHRPSvc.CreateDatabaseParameter(4, ref objPams1x);
                                                        objPams1x[0].Value = arlRetCkRecipe[intCkRctCnt].ToString();
                                                        objPams1x[1].Value = RecipeDetailObj.strCharegeItemID;
                                                        objPams1x[2].Value = RecipeDetailObj.strBillNO;
                                                        objPams1x[3].Value = p_strHjalririaId;
                                                        DataTable medscale = null;
                                                        lngRes = objHRPSvc.lngGetDataTableWithParameters(sql1x, ref medscale, objPams1x);
                                                        if (lngRes > 0 && medscale != null && medscale.Rows.Count > 0)
                                                        {
                                                            medtype = medscale.Rows[0][0].ToString();
                                                            if (medtype == "1")
                                                            {
                                                                tranformqty = decimal.Parse(medscale.Rows[0][1].ToString());
                                                            }
                                                            else if (medtype == "2")
                                                            {
                                                                tranformqty = decimal.Parse(drs[0]["packqty_dec"].ToString());
                                                            }
                                                            else
                                                            {
                                                                tranformqty = new Decimal(1);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            tranformqty = new Decimal(1);
                                                        }
                                                        //退药数量乘以转换比
                                                        pagtemp *= tranformqty;
                                                        // Spreads the converted quantity over the matching
                                                        // batches in table order. A batch holding less than
                                                        // what remains is taken whole, with its own op, ip
                                                        // and mid amounts, and its amount is subtracted; the
                                                        // first batch that covers the rest takes exactly
                                                        // that remainder and ends the loop. For example, 20
                                                        // placed over batches holding 12 and 15 writes 12 on
                                                        // the first and 8 on the second. If every batch is
                                                        // smaller, the rest is left unplaced.
                                                        for (int k = 0; k < drs.Length; k++)
                                                        {
                                                            // The comparison is strict, so a batch holding
                                                            // exactly the remaining amount takes the remainder
                                                            // branch.
                                                            if (decimal.Parse(drs[k]["ipamount_dec"].ToString()) < pagtemp)
                                                            {
                                                                IDataParameter[] objParamsx = null;
                                                                objHRPSvc.CreateDatabaseParameter(8, ref objParamsx);
                                                                objParamsx[0].Value = p_hasOrgRecipeID[arlRetCkRecipe[intCkRctCnt].ToString()].ToString();
                                                                // The batch's amounts are passed as text and
                                                                // converted by the database for the numeric columns.
                                                                objParamsx[1].Value = drs[k]["opamount_dec"].ToString();
                                                                objParamsx[2].Value = drs[k]["ipamount_dec"].ToString();
                                                                objParamsx[3].Value = drs[k]["midamount_dec"].ToString();
                                                                objParamsx[4].Value = drs[k]["seriesid_int"].ToString();
                                                                objParamsx[5].Value = arlRetCkRecipe[intCkRctCnt].ToString();
                                                                objParamsx[6].Value = drs[k]["rowno_vchr"].ToString();
                                                                objParamsx[7].Value = p_strHjalririaId;

                                                                // Reduced before the insert, so the next batch sees
                                                                // only the amount still to place.
                                                                pagtemp -= decimal.Parse(drs[k]["ipamount_dec"].ToString());
                                                                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRecRowAffected, objParamsx);
                                                                // An error, or an insert that touched no row,
                                                                // aborts; the value returned is lngRes itself, not a
                                                                // fixed code.
                                                                if (lngRes < 0 || lngRecRowAffected < 1)
                                                                {
                                                                    ContextUtil.SetAbort();
                                                                    return lngRes;
                                                                }
                                                                // Each batch written is queued for the stock
                                                                // deduction after the restore step, with the same ip
                                                                // and op amounts as the inserted row.
                                                                tempduceobj = new clsPartReturnDeDuct_VO();
                                                                tempduceobj.decIPAMOUNT_DEC = decimal.Parse(drs[k]["ipamount_dec"].ToString());
                                                                tempduceobj.decOPAMOUNT_DEC = decimal.Parse(drs[k]["opamount_dec"].ToString());
                                                                tempduceobj.m_strOutpatientID = p_hasOrgRecipeID[arlRetCkRecipe[intCkRctCnt].ToString()].ToString();
                                                                tempduceobj.m_strRowNo = drs[k]["rowno_vchr"].ToString();
                                                                tempduceobj.m_strSERIESID_INT = drs[k]["seriesid_int"].ToString();
                                                                partreturnduceobjlist.Add(tempduceobj);
                                                            }
                                                            else
                                                            {
                                                                IDataParameter[] objParamsx = null;
                                                                objHRPSvc.CreateDatabaseParameter(8, ref objParamsx);
                                                                objParamsx[0].Value = p_hasOrgRecipeID[arlRetCkRecipe[intCkRctCnt].ToString()].ToString();
                                                                // opamount is the remainder divided by the batch's
                                                                // packqty_dec, so 8 / 10 gives 0.8. A packqty_dec of
                                                                // zero throws, and the method returns -2.
                                                                objParamsx[1].Value = pagtemp / decimal.Parse(drs[k]["packqty_dec"].ToString());
                                                                objParamsx[2].Value = pagtemp;
                                                                // Only type "1" items get a midamount, the remainder
                                                                // converted back to the detail's own unit (8 /
                                                                // unitscale_dec); every other type stores 0.
                                                                if (medtype == "1")
                                                                {
                                                                    objParamsx[3].Value = pagtemp / tranformqty;
                                                                }
                                                                else
                                                                {
                                                                    objParamsx[3].Value = 0d;
                                                                }
                                                                objParamsx[4].Value = drs[k]["seriesid_int"].ToString();
                                                                objParamsx[5].Value = arlRetCkRecipe[intCkRctCnt].ToString();
                                                                objParamsx[6].Value = drs[k]["rowno_vchr"].ToString();
                                                                objParamsx[7].Value = p_strHjalririaId;
                                                                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRecRowAffected, objParamsx);
                                                                // Same failure rule as for a whole batch: an error
                                                                // or zero affected rows aborts and returns lngRes.
                                                                if (lngRes < 0 || lngRecRowAffected < 1)
                                                                {
                                                                    ContextUtil.SetAbort();
                                                                    return lngRes;
                                                                }
                                                                tempduceobj = new clsPartReturnDeDuct_VO();
                                                                // Queued with the remainder as ipamount and the same
                                                                // division by packqty_dec as opamount.
                                                                tempduceobj.decIPAMOUNT_DEC = pagtemp;
                                                                tempduceobj.decOPAMOUNT_DEC = pagtemp / decimal.Parse(drs[k]["packqty_dec"].ToString());
                                                                tempduceobj.m_strOutpatientID = p_hasOrgRecipeID[arlRetCkRecipe[intCkRctCnt].ToString()].ToString();
                                                                tempduceobj.m_strRowNo = drs[k]["rowno_vchr"].ToString();
                                                                tempduceobj.m_strSERIESID_INT = drs[k]["seriesid_int"].ToString();
                                                                partreturnduceobjlist.Add(tempduceobj);
                                                                // The quantity is fully placed, so later batches of
                                                                // this item are left alone.
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                        }
                                        else {
                                            ContextUtil.SetAbort();
                                            lngRes = -100;
                                            return lngRes;
                                        }



                                    }
                                }
                            }
                        }
                    }

                    // 插入退费项目表
                    strSql = "insert into t_opr_returnitem" +
                                      "                                      (outpatrecipeid_chr," +
                                      "                                       orgoutpatrecipeid_chr," +
                                      "                                       itemid_chr," +
                                      "                                       itemname_vchr," +
                                      "                                       orgamout_dec," +
                                      "                                       retamout_dec," +
                                      "                                       unitid_chr," +
                                      "                                       price_dec," +
                                      "                                       rowno_int," +
                                      "                                       dealstockflag_int,hjalririaid_chr)" +
                                      "                                    values" +
                                      "                                      (?, ?, ?, ?, ?, ?, ?, ?, ?, ?,?)";
                    // Refund items, one per RecipeItemArr entry, are written in one batch; these
                    // eleven types follow the placeholder order.
                    objDbTypeArr = new DbType[] {
                                                                     DbType.String,
                                                                     DbType.String, DbType.String, DbType.String, DbType.Decimal,
                                                                     DbType.Decimal, DbType.String, DbType.Decimal,DbType.Int32,
                                                                     DbType.Int32,DbType.String
                                                                 };
                    // Column-major again: eleven arrays, one per placeholder, each as long as
                    // RecipeItemArr.
                    objValueArr = new object[11][];
                    for (int i = 0; i < objValueArr.Length; i++) {
                        objValueArr[i] = new object[RecipeItemArr.Count];
                    }

                    int j1 = 0;
                    clsOutPatientChargeItem_VO objRecipe;
                    for (int i = 0; i < RecipeItemArr.Count; i++) {
                        objRecipe = RecipeItemArr[i] as clsOutPatientChargeItem_VO;
                        // j1 starts at -1 so that the pre-increment j1 += 1 writes the first value
                        // to placeholder 0.
                        j1 = -1;
                        // The refund item is filed under the new recipe and keeps the original
                        // recipe ID in orgoutpatrecipeid_chr.
                        objValueArr[j1 += 1][i] = p_hasOrgRecipeID[objRecipe.RecipeID].ToString();
                        objValueArr[j1 += 1][i] = objRecipe.RecipeID;
                        objValueArr[j1 += 1][i] = objRecipe.ItemID;
                        objValueArr[j1 += 1][i] = objRecipe.ItemName;
                        objValueArr[j1 += 1][i] = objRecipe.OrgAmount;
                        // retamout_dec is the part the patient no longer keeps: OrgAmount 5 with
                        // Qty 3 gives 2.
                        objValueArr[j1 += 1][i] = objRecipe.OrgAmount - objRecipe.Qty;
                        objValueArr[j1 += 1][i] = objRecipe.Unit;
                        objValueArr[j1 += 1][i] = objRecipe.Price;
                        // Row numbers are offset by 40 per entry, so RowNO values below 40 from
                        // different entries never coincide. RowNO 1 at index 2 becomes 81.
                        objValueArr[j1 += 1][i] = objRecipe.RowNO + 40 * i;
                        // DealStockFlag must be numeric text; anything else throws and yields -2.
                        objValueArr[j1 += 1][i] = int.Parse(objRecipe.DealStockFlag);
                        objValueArr[j1 += 1][i] = p_strHjalririaId;
                    }
                    lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSql, objValueArr, objDbTypeArr);

                    // 插入处方关联项目表（t_opr_oprecipeitemde）

                    j1 = 0;
                    // One item row per ChargeItemArr entry under its new recipe. The
                    // nurse-execution copy at the end selects items from these rows, so this
                    // insert must run before it.
                    strSql = "insert into t_opr_oprecipeitemde" +
                                "                                        (outpatrecipeid_chr, itemid_chr, qty_dec, unitid_chr, price_mny," +
                                "                                         tolprice_mny, discount_dec, recipetype_int, execdeptid_chr, billrowno_int," +
                                "                                         unittype_int, unitscale_dec, ispatientmed_int,hjalririaid_chr   " +
                                "                                        )" +
                                "                                 values (?, ?, ?, ?, ?," +
                                "                                         ?, ?, ?, ?, ?, " +
                                "                                         ?, ?, ?, ?" +
                                "                                        )";
                    // Fourteen types in placeholder order; unittype and unitscale are bound as
                    // strings.
                    objDbTypeArr = new DbType[] {
                                                                     DbType.String,
                                                                     DbType.String, DbType.Decimal,
                                                                     DbType.String, DbType.Decimal,
                                                                     DbType.Decimal, DbType.Decimal,
                                                                     DbType.String, DbType.String, DbType.Int32
                                                        ,DbType.String,DbType.String,DbType.Int32,DbType.String
                                                                 };
                    // Column-major arrays sized by ChargeItemArr, which may differ in length from
                    // RecipeItemArr.
                    objValueArr = new object[14][];
                    for (int i = 0; i < objValueArr.Length; i++) {
                        objValueArr[i] = new object[ChargeItemArr.Count];
                    }
                    for (int i = 0; i < ChargeItemArr.Count; i++) {
                        objRecipe = ChargeItemArr[i] as clsOutPatientChargeItem_VO;
                        j1 = -1;
                        // The new recipe ID is looked up from the entry's original RecipeID; a
                        // missing key throws and yields -2.
                        objValueArr[j1 += 1][i] = p_hasOrgRecipeID[objRecipe.RecipeID].ToString();
                        objValueArr[j1 += 1][i] = objRecipe.ItemID;
                        objValueArr[j1 += 1][i] = objRecipe.Qty;
                        objValueArr[j1 += 1][i] = objRecipe.Unit;
                        objValueArr[j1 += 1][i] = objRecipe.Price;
                        objValueArr[j1 += 1][i] = objRecipe.Total;
                        // Scale is divided by 100 before being stored as discount_dec.
                        objValueArr[j1 += 1][i] = objRecipe.Scale / 100;
                        objValueArr[j1 += 1][i] = objRecipe.RecipeType;
                        objValueArr[j1 += 1][i] = objRecipe.ExecDeptID;
                        objValueArr[j1 += 1][i] = objRecipe.RowNO;
                        objValueArr[j1 += 1][i] = (objRecipe.m_strunittype);
                        objValueArr[j1 += 1][i] = (objRecipe.m_strunitscale);
                        objValueArr[j1 += 1][i] = objRecipe.m_intIsPatMed;
                        objValueArr[j1 += 1][i] = p_strHjalririaId;
                    }
                    lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSql, objValueArr, objDbTypeArr);
                    // 插入收费表
                    strSql = "insert into t_opr_charge(chargeno_chr, patientid_chr, paytypeid_chr, totalsum_mny, sbsum_mny, acctsum_mny, operemp_chr, operdate_dat,  " +
                             "                                                 recflag_int, recemp_chr, recdate_dat, type_int, status_int, doctorid_chr, deptid_chr, groupid_chr, ybtype_vchr, loveheartacctsum_mny, hjalririaid_chr) " +
                             "                                         values (?, ?, ?, ?, ?, ?, ?, sysdate, 0, null, null, 1, 1, ?, ?, ?, ?, ?, ?)";
                    // Thirteen placeholders. operdate_dat from sysdate, recflag_int 0, null
                    // recemp_chr and recdate_dat, type_int 1 and status_int 1 are fixed in the
                    // SQL, and groupid_chr gets the last recipe's doctor group.
                    objHRPSvc.CreateDatabaseParameter(13, ref objParams);
                    objParams[0].Value = ChargeNo;
                    objParams[1].Value = OPCharge_VO.PatientID;
                    objParams[2].Value = OPCharge_VO.PayTypeID;
                    objParams[3].Value = OPCharge_VO.TotalSum;
                    objParams[4].Value = OPCharge_VO.SbSum;
                    objParams[5].Value = OPCharge_VO.AcctSum;
                    objParams[6].Value = OPCharge_VO.OperEmp;
                    objParams[7].Value = OPCharge_VO.DoctID;
                    objParams[8].Value = OPCharge_VO.DeptID;
                    objParams[9].Value = strGroupID;
                    objParams[10].Value = OPCharge_VO.YBType;
                    objParams[11].Value = OPCharge_VO.LoveHeartSum;
                    objParams[12].Value = p_strHjalririaId;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRecRowAffected, objParams);

                    // 插入发票表
                    string strBaseSeqId = "";
                    string strBaseInvoiceNo = "";
                    string internalflag = "0";
                    string p_strINVOICENO_VCHRhead = "";
                    // A charge split over several invoices gets internalflag "1" and a shared base
                    // sequence: the database time as an 18-digit yyyyMMddHHmmssffff string,
                    // written into every invoice's BASESEQID. A single invoice keeps "0" and
                    // whatever BASESEQID the caller set.
                    if (Invoice_VOArr.Length > 1) {
                        internalflag = "1";
                        p_strINVOICENO_VCHRhead = dtmNow.ToString("yyyyMMddHHmmssffff");
                    }

                    // For each invoice: a link row to ChargeNo, the invoice row, then its category
                    // rows.
                    for (int i = 0; i < Invoice_VOArr.Length; i++) {
                        // 插入发票对照表
                        strSql = "insert into t_opr_chargedefinv(chargeno_chr, invoiceno_vchr,hjalririaid_chr) values(?, ?, ?)";
                        objHRPSvc.CreateDatabaseParameter(3, ref objParams);
                        objParams[0].Value = ChargeNo;
                        objParams[1].Value = Invoice_VOArr[i].m_strINVOICENO_VCHR;
                        objParams[2].Value = p_strHjalririaId;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRecRowAffected, objParams);

                        if (internalflag == "1") {
                            //表示费用分开收
                            Invoice_VOArr[i].m_strBASESEQID_CHR = p_strINVOICENO_VCHRhead;
                        }
                        // Every invoice row names the first new recipe, whichever recipes its
                        // amounts come from.
                        Invoice_VOArr[i].m_strOUTPATRECIPEID_CHR = strOutpatrecipeid;

                        // 插入发票表

                        strSql = "insert into t_opr_outpatientrecipeinv" +
                                 "                                            (invoiceno_vchr, outpatrecipeid_chr, invdate_dat, acctsum_mny," +
                                 "                                             sbsum_mny, opremp_chr, recordemp_chr, recorddate_dat," +
                                 "                                             status_int, seqid_chr, totalsum_mny, paytype_int, patientid_chr," +
                                 "                                             patientname_chr, deptid_chr, deptname_chr, doctorid_chr," +
                                 "                                             doctorname_chr, confirmemp_chr, paytypeid_chr, internalflag_int," +
                                 "                                             baseseqid_chr, groupid_chr, confirmdeptid_chr, split_int, medsendwininfo_vchr, loveheartacctsum_mny,hjalririaid_chr,freemedicalno_vchr " +
                                 "                                            )" +
                                 "                                     values (?, ?, to_date (?, 'yyyy-mm-dd hh24:mi:ss'), ?," +
                                 "                                             ?, ?, ?, to_date (?, 'yyyy-mm-dd hh24:mi:ss')," +
                                 "                                             ?, ?, ?, ?, ?," +
                                 "                                             ?, ?, ?, ?," +
                                 "                                             ?, ?, ?, ?," +
                                 "                                             ?, ?, ?, ?, ?, ? ,?,?" +
                                 "                                            )";
                        // Twenty-nine placeholders bound by position; both date columns use dtmNow
                        // formatted for their to_date masks.
                        objHRPSvc.CreateDatabaseParameter(29, ref objParams);

                        objParams[0].Value = Invoice_VOArr[i].m_strINVOICENO_VCHR;
                        objParams[1].Value = Invoice_VOArr[i].m_strOUTPATRECIPEID_CHR;
                        objParams[2].Value = dtmNow.ToString("yyyy-MM-dd HH:mm:ss");
                        objParams[3].Value = Invoice_VOArr[i].m_decACCTSUM_MNY;
                        objParams[4].Value = Invoice_VOArr[i].m_decSBSUM_MNY;
                        objParams[5].Value = Invoice_VOArr[i].m_strOPREMP_CHR;
                        objParams[6].Value = Invoice_VOArr[i].m_strRECORDEMP_CHR;
                        objParams[7].Value = dtmNow.ToString("yyyy-MM-dd HH:mm:ss");
                        objParams[8].Value = Invoice_VOArr[i].m_intSTATUS_INT;
                        objParams[9].Value = Invoice_VOArr[i].m_strSEQID_CHR;
                        objParams[10].Value = Invoice_VOArr[i].m_decTOTALSUM_MNY;
                        objParams[11].Value = Invoice_VOArr[i].m_intPAYTYPE_INT;
                        objParams[12].Value = Invoice_VOArr[i].m_strPATIENTID_CHR;
                        objParams[13].Value = Invoice_VOArr[i].m_strPATIENTNAME_CHR;
                        objParams[14].Value = Invoice_VOArr[i].m_strDEPTID_CHR;
                        // Department and doctor names are trimmed, so both must be non-null, or
                        // the call ends with -2.
                        objParams[15].Value = Invoice_VOArr[i].m_strDEPTNAME_CHR.Trim();
                        objParams[16].Value = Invoice_VOArr[i].m_strDOCTORID_CHR;
                        objParams[17].Value = Invoice_VOArr[i].m_strDOCTORNAME_CHR.Trim();
                        objParams[18].Value = Invoice_VOArr[i].m_strCONFIRMEMP_CHR;
                        objParams[19].Value = Invoice_VOArr[i].m_strPAYTYPEID_CHR;
                        objParams[20].Value = Invoice_VOArr[i].m_strHjalririaID_CHR;
                        objParams[21].Value = Invoice_VOArr[i].m_strBASESEQID_CHR;
                        objParams[22].Value = strGroupID;
                        objParams[23].Value = Invoice_VOArr[i].m_strCONFIRMDEPT_CHR;
                        objParams[24].Value = internalflag;
                        // The dispensing window text is filled only when a 0001 or 0002 row was
                        // copied.
                        if (banResendFlag)
                        {
                            objParams[25].Value = strmedsendwininfo;
                        }
                        else
                        {
                            objParams[25].Value = "";
                        }
                        objParams[26].Value = Invoice_VOArr[i].m_decLoveHeartSum;
                        objParams[27].Value = p_strHjalririaId;
                        objParams[28].Value = Invoice_VOArr[i].m_strFreeZalraNexNo;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRecRowAffected, objParams);

                        // The first invoice's number and sequence ID are kept for the
                        // charge-category rows written after this loop.
                        if (i == 0) {
                            strBaseSeqId = Invoice_VOArr[i].m_strSEQID_CHR;
                            strBaseInvoiceNo = Invoice_VOArr[i].m_strINVOICENO_VCHR;
                        }

                        // InvoCatArr runs parallel to Invoice_VOArr: entry i holds the categories
                        // of invoice i, so it needs at least as many entries. Zero-total
                        // categories are skipped, and sbsum_mny is total minus account sum, so 100
                        // and 30 give 70.
                        for (int j = 0; j < InvoCatArr[i].Count; j++) {
                            clsBihInvoiceCat_VO objInvoiceCat = InvoCatArr[i][j] as clsBihInvoiceCat_VO;
                            if (objInvoiceCat.TotalSum != 0) {
                                // 插入发票分类表
                                strSql = "insert into t_opr_outpatientrecipeinvde(itemcatid_chr, tolfee_mny, invoiceno_vchr, seqid_chr, sbsum_mny,hjalririaid_chr) values(?, ?, ?, ?, ?, ?)";
                                objHRPSvc.CreateDatabaseParameter(6, ref objParams);
                                objParams[0].Value = objInvoiceCat.ItemCatID;
                                objParams[1].Value = objInvoiceCat.TotalSum;
                                objParams[2].Value = Invoice_VOArr[i].m_strINVOICENO_VCHR;
                                objParams[3].Value = Invoice_VOArr[i].m_strSEQID_CHR;
                                objParams[4].Value = objInvoiceCat.TotalSum - objInvoiceCat.AcctSum;
                                objParams[5].Value = p_strHjalririaId;
                                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRecRowAffected, objParams);
                            }
                        }
                    }
                    // Charge categories are all filed under the first invoice and ChargeNo. Zero
                    // totals are skipped, and sbsum_mny subtracts both the account and the
                    // LoveHeart sums, so 100 − 30 − 10 gives 60.
                    for (int i = 0; i < CalcCatArr.Count; i++) {
                        clsBihChargeCat_VO objCalcCat = CalcCatArr[i] as clsBihChargeCat_VO;

                        if (objCalcCat.TotalSum != 0) {
                            // 插入发票分类表
                            strSql = "insert into t_opr_outpatientrecipesumde(itemcatid_chr, tolfee_mny, invoiceno_vchr, seqid_chr, sbsum_mny, chargeno_chr, deptid_chr, loveheartacctsum_mny,hjalririaid_chr) " +
                                     "                                                             values(?, ?, ?, ?, ?, ?, ?, ?, ?)";
                            objHRPSvc.CreateDatabaseParameter(9, ref objParams);
                            objParams[0].Value = objCalcCat.ItemCatID;
                            objParams[1].Value = objCalcCat.TotalSum;
                            objParams[2].Value = strBaseInvoiceNo;
                            objParams[3].Value = strBaseSeqId;
                            objParams[4].Value = objCalcCat.TotalSum - objCalcCat.AcctSum - objCalcCat.LoveHeartAcctSum;
                            objParams[5].Value = ChargeNo;
                            objParams[6].Value = objCalcCat.DeptID;
                            objParams[7].Value = objCalcCat.LoveHeartAcctSum;
                            objParams[8].Value = p_strHjalririaId;
                            lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRecRowAffected, objParams);
                        }

                    }
                    // One payment row per entry, keyed by ChargeNo, with paid and refunded sums as
                    // given.
                    for (int i = 0; i < PaymentArr.Count; i++) {
                        clsBihPayment_VO objPayment = PaymentArr[i] as clsBihPayment_VO;
                        // 插入付款方式表
                        strSql = "insert into t_opr_payment(chargeno_vchr, paytype_int, paycardtype_int, paycardno_vchr, paysum_mny, refusum_mny,hjalririaid_chr) " +
                                 "                                               values(?, ?, ?, ?, ?, ?, ?)";
                        objHRPSvc.CreateDatabaseParameter(7, ref objParams);
                        objParams[0].Value = ChargeNo;
                        objParams[1].Value = objPayment.PayType;
                        objParams[2].Value = objPayment.PayCardType;
                        objParams[3].Value = objPayment.PayCardNo;
                        objParams[4].Value = objPayment.PaySum;
                        objParams[5].Value = objPayment.RefuSum;
                        objParams[6].Value = p_strHjalririaId;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRecRowAffected, objParams);
                    }
                    // 恢复药品理论库存
                    Hashtable hasSearfMed = new Hashtable();
                    // Restores theoretical stock for original recipe items that are medicines
                    // (MedFlag 1) with DealStockFlag "0", unless their original recipe is marked
                    // "1" in p_hasDealStockTreate. Recipes marked "2", and recipes with no mark,
                    // are restored.
                    for (int i = 0; i < RecipeItemArr.Count; i++) {
                        objRecipe = RecipeItemArr[i] as clsOutPatientChargeItem_VO;
                        if (!(p_hasDealStockTreate.ContainsKey(objRecipe.RecipeID) && p_hasDealStockTreate[objRecipe.RecipeID].ToString() == "1")) {

                            if ((objRecipe.MedFlag == 1) && (objRecipe.DealStockFlag == "0")) {
                                //预防判断找不到库存的情况
                                if (hasSearfMed.ContainsKey((object)objRecipe.ItemID)) {
                                    // The first time an ItemID appears, it is only recorded. On a
                                    // repeat, this per-batch count decides whether to skip: a
                                    // repeat is skipped only when the item sits in exactly one
                                    // batch that holds more than one deduction row for it, and
                                    // otherwise it is restored again.
                                    string sqlpagsear = @"select count(a.medseriesid_int) as nums
                                      from t_opr_recipededuct a, t_bse_chargeitem b
                                     where a.medicineid_chr = b.itemsrcid_vchr
                                       and a.outpatrecipeid_chr = ?
                                       and b.itemid_chr = ? and a.hjalririaid_chr = ? and b.hjalririaid_chr = ?
                                     group by a.medseriesid_int, a.medseriesid_int";
                                     objHRPSvc.CreateDatabaseParameter(4, ref objParams);
                                      objParams[0].Value = objRecipe.RecipeID;
                                      objParams[1].Value = objRecipe.ItemID;
                                      objParams[2].Value = p_strHjalririaId;
                                      objParams[3].Value = p_strHjalririaId;
                                      DataTable p_dtbSendFlag = new DataTable();
                                    lngRes = objHRPSvc.lngGetDataTableWithParameters(sqlpagsear, ref p_dtbSendFlag, objParams);
                                    // A failed or empty count, or a count of 1, does not skip; the
                                    // entry falls through to the restore.
                                    if (lngRes > 0 && p_dtbSendFlag.Rows.Count == 1 && p_dtbSendFlag.Rows[0][0].ToString().Trim() != string.Empty
                                        && int.Parse(p_dtbSendFlag.Rows[0][0].ToString()) > 1) {
                                        continue;
                                    }
                                }
                                else {
                                    // Records the ItemID so later entries for the same item take
                                    // the counting path.
                                    hasSearfMed.Add((object)(objRecipe.ItemID), (object)(objRecipe.ItemID));
                                }
                                // Sums the original deduction per batch for this recipe and item,
                                // so the restore covers everything first deducted for it, not only
                                // the refunded part.
                                strSql = @" select t.medseriesid_int,
                                       sum(t.opamount_dec) as opamount_dec,
                                       sum(t.ipamount_dec) as ipamount_dec
                                  from t_opr_recipededuct t, t_bse_chargeitem c
                                 where t.medicineid_chr = c.itemsrcid_vchr
                                   and t.outpatrecipeid_chr = ?
                                   and c.itemid_chr = ?
                                   and t.hjalririaid_chr = ?
                                   and c.hjalririaid_chr = ?
                                 group by t.medseriesid_int ";
                                objHRPSvc.CreateDatabaseParameter(4, ref objParams);
                                objParams[0].Value = objRecipe.RecipeID;
                                objParams[1].Value = objRecipe.ItemID;
                                objParams[2].Value = p_strHjalririaId;
                                objParams[3].Value = p_strHjalririaId;
                                dtbRes = null;
                                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtbRes, objParams);
                                // Nothing is restored when the item has no deduction rows.
                                if ((dtbRes != null) && (dtbRes.Rows.Count > 0)) {
                                    int iRow = dtbRes.Rows.Count;
                                    clsDS_UpdateStorageInf_VO[] p_objDS_UpdateStorageInf_VOArr = new clsDS_UpdateStorageInf_VO[iRow];
                                    for (int ii = 0; ii < iRow; ii++) {
                                        DataRow dtrTmp = dtbRes.Rows[ii];
                                        p_objDS_UpdateStorageInf_VOArr[ii] = new clsDS_UpdateStorageInf_VO();
                                        // The batch ID and amounts are parsed from text; an empty
                                        // amount makes the parse throw, and the inner catch turns
                                        // that into -2.
                                        p_objDS_UpdateStorageInf_VOArr[ii].m_lngSERIESID_INT = long.Parse(dtrTmp["medseriesid_int"].ToString().Trim());
                                        p_objDS_UpdateStorageInf_VOArr[ii].m_dblIPREALGROSS_INT = Convert.ToDouble(dtrTmp["ipamount_dec"].ToString().Trim()); //小单位数量
                                        p_objDS_UpdateStorageInf_VOArr[ii].m_dblOPREALGROSS_INT = Convert.ToDouble(dtrTmp["opamount_dec"].ToString().Trim());
                                        //保存关联处方号
                                        p_objDS_UpdateStorageInf_VOArr[ii].m_strRelateRecipeId = objRecipe.RecipeID;
                                        p_objDS_UpdateStorageInf_VOArr[ii].m_strOperatorid = "";
                                        p_objDS_UpdateStorageInf_VOArr[ii].m_strRelatedeptid = "";
                                        // Fixed source label stored with the stock movement.
                                        p_objDS_UpdateStorageInf_VOArr[ii].m_strOPSOURCEFLAG_VCHR = "恢复理论库存-收费处部分退费";
                                    }
                                    try {
                                        if (objHRPSvc == null) {
                                            objHRPSvc = new clsHRPTableService();
                                        }
                                        bool isSpecialmodel = true;
                                        //0401    药品出库后是否回写药房理论库存，为2时直接补充药房库存
                                        string tempstr04 = objHRPSvc.m_strGetSysSettingValue("0401",p_strHjalririaId);
                                        if (tempstr04 == "2") {
                                            isSpecialmodel = false;
                                        }
                                            clsSVC_UpdateStorage clsUpdateStorage = new clsSVC_UpdateStorage();

                                            string p_strMsg = "";
                                            long lngTemp = -1;
                                            if (isSpecialmodel) {
                                                lngTemp = clsUpdateStorage.m_lngAddAvailableStorageByMZ(p_objDS_UpdateStorageInf_VOArr, out p_strMsg, p_strHjalririaId);
                                                //增加理论库存，不设置业务类型
                                                if (lngTemp < 0) {
                                                    ContextUtil.SetAbort();
                                                    lngRes = -2;
                                                    return lngRes;
                                                }
                                            }
                                            else {
                                                lngTemp = clsUpdateStorage.m_lngAddAllStorageByMZ(p_objDS_UpdateStorageInf_VOArr, out p_strMsg, p_strHjalririaId);
                                                //增加理论库存，不设置业务类型
                                                if (lngTemp < 0) {
                                                    ContextUtil.SetAbort();
                                                    lngRes = -2;
                                                    return lngRes;
                                                }
                                            }
                                    }
                                    catch {
                                        ContextUtil.SetAbort();
                                        lngRes = -2;
                                        return lngRes;
                                    }
                                }
                            }
                        }
                    }

                    // 扣减理论库存
                    if (partreturnduceobjlist != null && partreturnduceobjlist.Count > 0) {
                        int intDeductCnt = partreturnduceobjlist.Count;
                        clsDS_UpdateStorageInf_VO[] objDeductStorageArr = new clsDS_UpdateStorageInf_VO[intDeductCnt];
                        for (int ii = 0; ii < intDeductCnt; ii++) {
                            clsPartReturnDeDuct_VO objDeduct = partreturnduceobjlist[ii];
                            objDeductStorageArr[ii] = new clsDS_UpdateStorageInf_VO();
                            // Batch IDs were stored as text in the queued entries and are parsed
                            // back here.
                            objDeductStorageArr[ii].m_lngSERIESID_INT = long.Parse(objDeduct.m_strSERIESID_INT);
                            objDeductStorageArr[ii].m_dblIPREALGROSS_INT = Convert.ToDouble(objDeduct.decIPAMOUNT_DEC);
                            objDeductStorageArr[ii].m_dblOPREALGROSS_INT = Convert.ToDouble(objDeduct.decOPAMOUNT_DEC);
                            // Every entry gets tempduceobj's recipe ID, the new recipe of the
                            // entry added last.
                            objDeductStorageArr[ii].m_strRelateRecipeId = tempduceobj.m_strOutpatientID;
                            objDeductStorageArr[ii].m_strOperatorid = "";
                            objDeductStorageArr[ii].m_strRelatedeptid = "";
                            objDeductStorageArr[ii].m_strOPSOURCEFLAG_VCHR = "扣减理论库存-收费处部分退费";
                        }
                        try {
                            clsSVC_UpdateStorage objDeductStorage = new clsSVC_UpdateStorage();
                            string strDeductMsg = "";
                            long lngDeduct = 0;
                            // Collects the distinct batch IDs. When there are fewer of them than
                            // entries, entries for the same batch are summed before the call;
                            // otherwise the array is passed as built.
                            Hashtable hasSeriesID = new Hashtable();
                            foreach (clsDS_UpdateStorageInf_VO objStorageVO in objDeductStorageArr) {
                                if (!hasSeriesID.ContainsKey(objStorageVO.m_lngSERIESID_INT)) {
                                    hasSeriesID.Add(objStorageVO.m_lngSERIESID_INT, null);
                                }
                            }
                            if (objHRPSvc == null) {
                                objHRPSvc = new clsHRPTableService();
                            }
                            bool blnAvailableOnly = true;
                            // Same "0401" switch as the restore step: "2" calls the deduct-all
                            // method, and any other value calls the deduct-available method.
                            string strSetting0401 = objHRPSvc.m_strGetSysSettingValue("0401", p_strHjalririaId);
                            if (strSetting0401 == "2") {
                                blnAvailableOnly = false;
                            }
                            // Merge example: (S1, 8), (S2, 5), (S1, 4) becomes (S1, 12), (S2, 5).
                            // The merge array fills from the front, so the inner scan stops at the
                            // first empty slot.
                            if (hasSeriesID.Count != intDeductCnt) {
                                // 同一批次的数量合并
                                int intMergeCnt = hasSeriesID.Count;
                                int intMergeIdx = 0;
                                clsDS_UpdateStorageInf_VO[] objMergeArr = new clsDS_UpdateStorageInf_VO[intMergeCnt];
                                bool blnFound = false;
                                for (int ii = 0; ii < intDeductCnt; ii++) {
                                    clsPartReturnDeDuct_VO objDeduct = partreturnduceobjlist[ii];
                                    blnFound = false;
                                    foreach (clsDS_UpdateStorageInf_VO objMergeVO in objMergeArr) {
                                        if (objMergeVO == null) {
                                            break;
                                        }
                                        if (objMergeVO.m_lngSERIESID_INT == long.Parse(objDeduct.m_strSERIESID_INT)) {
                                            objMergeVO.m_dblIPREALGROSS_INT += Convert.ToDouble(objDeduct.decIPAMOUNT_DEC);
                                            objMergeVO.m_dblOPREALGROSS_INT += Convert.ToDouble(objDeduct.decOPAMOUNT_DEC);
                                            blnFound = true;
                                            break;
                                        }
                                    }
                                    if (!blnFound) {
                                        objMergeArr[intMergeIdx] = new clsDS_UpdateStorageInf_VO();
                                        objMergeArr[intMergeIdx].m_lngSERIESID_INT = long.Parse(objDeduct.m_strSERIESID_INT);
                                        objMergeArr[intMergeIdx].m_dblIPREALGROSS_INT = Convert.ToDouble(objDeduct.decIPAMOUNT_DEC);
                                        objMergeArr[intMergeIdx].m_dblOPREALGROSS_INT = Convert.ToDouble(objDeduct.decOPAMOUNT_DEC);
                                        // Merged entries take the same related recipe as the
                                        // unmerged ones.
                                        objMergeArr[intMergeIdx].m_strRelateRecipeId = tempduceobj.m_strOutpatientID;
                                        objMergeArr[intMergeIdx].m_strOperatorid = "";
                                        objMergeArr[intMergeIdx].m_strRelatedeptid = "";
                                        objMergeArr[intMergeIdx].m_strOPSOURCEFLAG_VCHR = "扣减理论库存-收费处部分退费";
                                        intMergeIdx++;
                                    }
                                }
                                if (blnAvailableOnly) {
                                    lngDeduct = objDeductStorage.m_lngDeductAvailableStorageByMZ(objMergeArr, out strDeductMsg, p_strHjalririaId);
                                }
                                else {
                                    lngDeduct = objDeductStorage.m_lngDeductAllStorageByMZ(objMergeArr, out strDeductMsg, p_strHjalririaId);
                                }
                            }
                            else if (blnAvailableOnly) {
                                lngDeduct = objDeductStorage.m_lngDeductAvailableStorageByMZ(objDeductStorageArr, out strDeductMsg, p_strHjalririaId);
                            }
                            else {
                                lngDeduct = objDeductStorage.m_lngDeductAllStorageByMZ(objDeductStorageArr, out strDeductMsg, p_strHjalririaId);
                            }
                            // A negative result, or any exception in this block, aborts with -2.
                            if (lngDeduct < 0) {
                                ContextUtil.SetAbort();
                                lngRes = -2;
                                return lngRes;
                            }
                        }
                        catch {
                            ContextUtil.SetAbort();
                            lngRes = -2;
                            return lngRes;
                        }
                    }

                    // 插入公费分类表
                    for (int i = 0; i < GFChargeCatArr.Count; i++) {
                        // GFChargeCatArr entries with a nonzero total are stored against ChargeNo;
                        // zero totals write nothing.
                        clsBihChargeCat_VO objGFChargeCat = GFChargeCatArr[i] as clsBihChargeCat_VO;
                        if (objGFChargeCat.TotalSum != 0) {
                            strSql = "insert into t_opr_chargecat_plus(chargeno_chr, itemcatid_chr, totalsum_mny, acctsum_mny, medoverstepflag_int,hjalririaid_chr) " +
                                     "                                                             values(?, ?, ?, ?, ?, ?)";
                            objHRPSvc.CreateDatabaseParameter(6, ref objParams);
                            objParams[0].Value = ChargeNo;
                            objParams[1].Value = objGFChargeCat.ItemCatID;
                            objParams[2].Value = objGFChargeCat.TotalSum;
                            objParams[3].Value = objGFChargeCat.AcctSum;
                            objParams[4].Value = objGFChargeCat.MedOverstepFlag;
                            objParams[5].Value = p_strHjalririaId;
                            lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRecRowAffected, objParams);
                        }
                    }

                    // 复制护士执行记录
                    strSql = "insert into t_opr_nurseexecute" +
                             "                              (seq_int," +
                             "                               business_int," +
                             "                               tablename_vchr," +
                             "                               outpatrecipeid_chr," +
                             "                               rowno_chr," +
                             "                               itemid_chr," +
                             "                               exectimes_int," +
                             "                               operatortype_int," +
                             "                               operatorid_chr," +
                             "                               exectime_dat," +
                             "                               systime_dat," +
                             "                               remark1_vchr," +
                             "                               remark2_vchr," +
                             "                               status_int," +
                             "                               execempid_chr,hjalririaid_chr)" +
                             "                              select seq_nurseexecuteid.nextval," +
                             "                                     a.business_int," +
                             "                                     a.tablename_vchr," +
                             "                                     ?," +
                             "                                     a.rowno_chr," +
                             "                                     a.itemid_chr," +
                             "                                     a.exectimes_int," +
                             "                                     a.operatortype_int," +
                             "                                     a.operatorid_chr," +
                             "                                     a.exectime_dat," +
                             "                                     a.systime_dat," +
                             "                                     a.remark1_vchr," +
                             "                                     a.remark2_vchr," +
                             "                                     a.status_int," +
                             "                                     a.execempid_chr,hjalririaid_chr" +
                             "                                from t_opr_nurseexecute a" +
                             "                               where a.outpatrecipeid_chr = ?" +
                             "                                 and a.itemid_chr in" +
                             "                                     (select b.itemid_chr" +
                             "                                        from t_opr_oprecipeitemde b" +
                             "                                       where b.outpatrecipeid_chr = ? and b.hjalririaid_chr = ?)" +
                             "                                 and a.hjalririaid_chr = ?";
                    // Nurse execution records of the original recipe are copied to the new recipe
                    // for the items in the new recipe's t_opr_oprecipeitemde rows. That is why the
                    // item insert above has to run first.
                    clsOutPatientRecipe_VO OutPatientRecipe_VO;
                    for (int i = 0; i < OutPatientRecipe_VOArr.Length; i++) {
                        OutPatientRecipe_VO = OutPatientRecipe_VOArr[i];
                        objHRPSvc.CreateDatabaseParameter(5, ref objParams);
                        objParams[0].Value = OutPatientRecipe_VO.m_strOutpatRecipeID;
                        // Same reverse lookup as for the recipe header: the key whose value is
                        // this new recipe ID, falling back to aryKeys[0].
                        objParams[1].Value = aryKeys[0].ToString();
                        for (int j = 0; j < aryKeys.Count; j++) {
                            if (p_hasOrgRecipeID[aryKeys[j].ToString()].ToString() == OutPatientRecipe_VO.m_strOutpatRecipeID) {
                                objParams[1].Value = aryKeys[j].ToString();
                                break;
                            }
                        }
                        objParams[2].Value = OutPatientRecipe_VO.m_strOutpatRecipeID;
                        objParams[3].Value = p_strHjalririaId;
                        objParams[4].Value = p_strHjalririaId;
                        // On the normal path, the result of the final pass is the value the method
                        // returns.
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRecRowAffected, objParams);
                    }
                }
                catch (Exception e) {
                    // Exceptions are logged, the transaction is set to abort and -2 is returned.
                    clsLogText objLog = new clsLogText();
                    objLog.LogError(e);
                    ContextUtil.SetAbort();
                    lngRes = -2;
                }
                finally {
                    // Runs on every exit, including the early returns inside the try, so the
                    // service is disposed after a failure as well.
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }

                // A call that completes without an early return or an exception returns whatever
                // the last nurse-execution insert returned.
                return lngRes;
        }
    }
}
