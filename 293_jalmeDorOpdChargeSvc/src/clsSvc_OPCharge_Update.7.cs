/*
 * Writes one outpatient prescription to the database inside a COM+ transaction: the header row,
 * its order lines and its item lines, with each kind going to its own table. m_lngSaveRecipe first
 * looks up the doctor's group and calls m_mthDeleteRecipeDetail for the recipe ID. It then inserts
 * the header, replaces the order lines when any are given, and sorts the item lines by type code
 * into six tables, each filled with one bulk insert. Every statement binds values by position, so
 * each value array must follow its column list exactly. Any exception aborts the whole transaction
 * and returns -2.
 */
using System;
using System.Collections;
using System.Data;
using System.EnterpriseServices;
using jalmeDor;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.ValueObject;
using jalmeDor.Opd.ValueObject;

using jalmeDor.Med.Pharmacy.Extra.SvcProvider;
using jalmeDor.Mt.Interface.Server;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Charge.Svc
{
    public partial class clsSvc_OPCharge_Update : clsMiddleTierBase
    {
        /// <summary>
        /// Saves the prescription header from OutPatientRecipe_VO, the order lines in
        /// RecipeOrderArr and the item lines in RecipeDetail_VOArr, all tagged with
        /// p_strHjalririaId. CMFs is written to times_int of every Chinese medicine line. With
        /// AutoComplete, the transaction is voted to commit when the method returns without
        /// throwing. The result is the code of the last statement executed, or -2 when an exception
        /// is caught.
        /// </summary>
        [AutoComplete]
        public long m_lngSaveRecipe(string p_strHjalririaId, clsOutPatientRecipe_VO OutPatientRecipe_VO, ArrayList RecipeOrderArr, clsRecipeDetail_VO[] RecipeDetail_VOArr, decimal CMFs)
        {
            // Holds the result code of whichever call ran last; each database call below
            // overwrites it.
            long lngRes = 0;
            // Receives the affected-row count from each parameterised execute through ref.
            long lngAffectRows = 0;
            // One table service runs every statement of this call; the finally block disposes it
            // whether the save succeeds or throws.
            clsHRPTableService objHRPSvc = new clsHRPTableService();

            // Set from the VO before any insert and bound as the recipe key of the header, every
            // order line and every item line.
            string strRecipeID = "";
            string strSQL = "";
            try
            {
                // Current time read from the database server instead of the local clock; it
                // becomes recorddate_dat of the header, formatted to match the to_date mask in the
                // header insert.
                DateTime objTime = objHRPSvc.m_mthGetDateCurrentTimeByDataBase();
                // Reused for the header insert and the order delete; CreateDatabaseParameter gets
                // it by ref together with the slot count each statement needs.
                IDataParameter[] objHRPParam = null;
                // Filled by the doctor-group lookup and bound to groupid_chr of the header.
                string strDoctorGroup = "";

                // The query service is needed only for this lookup, so it is disposed right after.
                clsSvc_OPCharge_Query objQuery = new clsSvc_OPCharge_Query();
                // Looks up the group of the prescribing doctor within p_strHjalririaId; the result
                // code it leaves in lngRes is replaced by the header insert that follows.
                lngRes = objQuery.m_lngGetDoctorGroupId(OutPatientRecipe_VO.m_strDoctorID, p_strHjalririaId, out strDoctorGroup);
                objQuery.Dispose();
                objQuery = null;


                // Called with the trimmed recipe ID before any insert in this method, inside the
                // same transaction, so an exception here ends the save before anything below is
                // written.
                m_mthDeleteRecipeDetail(OutPatientRecipe_VO.m_strOutpatRecipeID.Trim(), p_strHjalririaId);

                // Copied once so the header, order and item inserts all bind the same key.
                strRecipeID = OutPatientRecipe_VO.m_strOutpatRecipeID;

                //修改病人处方信息
                strSQL = @"insert into t_opr_outpatientrecipe
  (outpatrecipeid_chr,patientid_chr,createdate_dat,registerid_chr,diagdr_chr,
   diagdept_chr,recordemp_chr,recorddate_dat,pstauts_int,paytypeid_chr,
   recipeflag_int,groupid_chr,casehisid_chr,type_int,createtype_int,
   deptmed_int,archtakeflag_int,recipeorgdate_dat,wmisused_int,hjalririaid_chr,
   barcode_chr)
values
  (?,?,to_date(?, 'yyyy-mm-dd hh24:mi:ss'),?,?,
   ?,?,to_date(?, 'yyyy-mm-dd hh24:mi:ss'),?,?,
   ?,?,?,?,?,
   ?,1,sysdate,?,?,
   seq_barcode.nextval)
";
                // Eighteen slots for the eighteen question marks; binding is by position, so slot
                // n fills the n-th question mark in the values list. The other values are literal
                // in the SQL: archtakeflag_int is 1, recipeorgdate_dat is sysdate and barcode_chr
                // comes from seq_barcode.nextval.
                objHRPSvc.CreateDatabaseParameter(18, ref objHRPParam);
                objHRPParam[0].Value = strRecipeID;
                objHRPParam[1].Value = OutPatientRecipe_VO.m_strPatientID;
                // Passed as a string and converted by to_date with the 'yyyy-mm-dd hh24:mi:ss'
                // mask, so m_strCreateDate must already be in that form.
                objHRPParam[2].Value = OutPatientRecipe_VO.m_strCreateDate;
                objHRPParam[3].Value = OutPatientRecipe_VO.m_strRegisterID;
                objHRPParam[4].Value = OutPatientRecipe_VO.m_strDoctorID;
                objHRPParam[5].Value = OutPatientRecipe_VO.m_strDepID;
                objHRPParam[6].Value = OutPatientRecipe_VO.m_strOperatorID;
                // The .NET pattern yyyy-MM-dd HH:mm:ss matches the Oracle mask: HH gives a 24-hour
                // value, so 2 PM becomes 14 and fits hh24, while lowercase hh would give 02.
                objHRPParam[7].Value = objTime.ToString("yyyy-MM-dd HH:mm:ss");
                objHRPParam[8].Value = OutPatientRecipe_VO.m_intPStatus;
                objHRPParam[9].Value = OutPatientRecipe_VO.m_strPatientType;
                // m_intType goes to recipeflag_int, while m_strRecipeType three slots later goes
                // to type_int.
                objHRPParam[10].Value = OutPatientRecipe_VO.m_intType;
                // Comes from the lookup above, not from the VO.
                objHRPParam[11].Value = strDoctorGroup;
                objHRPParam[12].Value = OutPatientRecipe_VO.m_strCaseHistoryID;
                objHRPParam[13].Value = OutPatientRecipe_VO.m_strRecipeType;
                objHRPParam[14].Value = OutPatientRecipe_VO.intCreatetype;
                objHRPParam[15].Value = OutPatientRecipe_VO.intDeptmed;
                // The bool is stored as 1 or 0 in wmisused_int.
                objHRPParam[16].Value = OutPatientRecipe_VO.m_blnWmIsUse == true ? 1 : 0;
                // The last slot binds hjalririaid_chr; barcode_chr after it comes from the
                // sequence, so it has no slot.
                objHRPParam[17].Value = p_strHjalririaId;

                // Executes the header insert; an exception here skips every order and item insert
                // and goes straight to the catch.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, ref lngAffectRows, objHRPParam);


                // Column cursor shared by every bulk loop below: each row resets it to -1 and each
                // ++intRow moves to the next column, so the first value lands in column 0.
                int intRow = 0;
                // With an empty list the delete is skipped too, so order lines already stored for
                // this recipe stay as they are.
                if (RecipeOrderArr.Count > 0)
                {
                    // Existing order lines for this recipe and hjalririaid_chr are removed first,
                    // so after a successful insert the table holds only the lines passed in for
                    // that pair.
                    strSQL = "delete from t_opr_outpatient_orderdic where outpatrecipeid_chr = ? and hjalririaid_chr = ?";
                    // Two slots for the two question marks of the delete; the header's array is no
                    // longer needed.
                    objHRPSvc.CreateDatabaseParameter(2, ref objHRPParam);
                    objHRPParam[0].Value = strRecipeID;
                    objHRPParam[1].Value = p_strHjalririaId;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, ref lngAffectRows, objHRPParam);
                    // orderid_int is filled by seq_recipeorderid.nextval, so the 19 question marks
                    // start at outpatrecipeid_chr. The dbtypes array declared at the end of this
                    // statement gives one DbType per question mark in the same order.
                    strSQL = @"insert into t_opr_outpatient_orderdic
                                        (orderid_int, outpatrecipeid_chr, tableindex_int, orderque_int,
                                         orderdicid_chr, orderdicname_vchr, spec_vchr, qty_dec,
                                         attachid_vchr, sampleid_vchr, checkpartid_vchr, pricemny_dec,
                                         totalmny_dec, attachorderid_vchr, attachorderbasenum_dec,
                                         sbbasemny_dec, execdeptid_chr, execdeptname_vchr, billrowno_int ,hjalririaid_chr
                                        )
                                 values (seq_recipeorderid.nextval, ?, ?, ?,
                                         ?, ?, ?, ?,
                                         ?, ?, ?, ?,
                                         ?, ?, ?,
                                         ?, ?, ?, ? ,?
                                        )"; DbType[] dbtypes = new DbType[19] { 
                    DbType.String, DbType.Int32, DbType.Int32,DbType.String, DbType.String, 
                    DbType.String, DbType.Decimal, DbType.String, DbType.String, DbType.String, 
                    DbType.Decimal, DbType.Decimal, DbType.String, DbType.Decimal, DbType.Decimal, 
                    DbType.String, DbType.String, DbType.Int32 ,DbType.String};
                    // Column-major layout: parameters[c] holds column c for every order line. With
                    // 3 orders there are 19 arrays of length 3, and order 2 fills
                    // parameters[0..18][2].
                    object[][] parameters = new object[19][];
                    // Each column array is sized to the order count before any row is filled.
                    for (int i = 0; i < parameters.Length; i++) { parameters[i] = new object[RecipeOrderArr.Count]; }

                    for (int i = 0; i < RecipeOrderArr.Count; i++)
                    {
                        // An element that is not a clsOutpatientOrderRecipeDe_VO becomes null
                        // through as, and the first member read on it throws.
                        clsOutpatientOrderRecipeDe_VO objOutpatientOrderRecipeDe_VO = RecipeOrderArr[i] as clsOutpatientOrderRecipeDe_VO;
                        intRow = -1;
                        parameters[++intRow][i] = strRecipeID;
                        // The string table index and row number are bound to columns typed Int32
                        // in dbtypes.
                        parameters[++intRow][i] = objOutpatientOrderRecipeDe_VO.m_strTableIndex;
                        parameters[++intRow][i] = objOutpatientOrderRecipeDe_VO.m_strRowNo;
                        parameters[++intRow][i] = objOutpatientOrderRecipeDe_VO.m_strOrderID;
                        parameters[++intRow][i] = objOutpatientOrderRecipeDe_VO.m_strOrderName;
                        parameters[++intRow][i] = objOutpatientOrderRecipeDe_VO.m_strOrderSpec;
                        parameters[++intRow][i] = objOutpatientOrderRecipeDe_VO.m_decQty;
                        parameters[++intRow][i] = objOutpatientOrderRecipeDe_VO.m_strAttachID;
                        parameters[++intRow][i] = objOutpatientOrderRecipeDe_VO.m_strSampleID;
                        parameters[++intRow][i] = objOutpatientOrderRecipeDe_VO.m_strCheckPartID;
                        parameters[++intRow][i] = objOutpatientOrderRecipeDe_VO.m_decPriceMny;
                        parameters[++intRow][i] = objOutpatientOrderRecipeDe_VO.m_decTotalMny;
                        parameters[++intRow][i] = objOutpatientOrderRecipeDe_VO.m_strAttachOrderID;
                        parameters[++intRow][i] = objOutpatientOrderRecipeDe_VO.m_decAttachOrderBaseNum;
                        parameters[++intRow][i] = objOutpatientOrderRecipeDe_VO.m_decSbBaseMny;
                        parameters[++intRow][i] = objOutpatientOrderRecipeDe_VO.m_strExecDeptID;
                        parameters[++intRow][i] = objOutpatientOrderRecipeDe_VO.m_strExecDeptName;
                        // m_strBillNo feeds billrowno_int, typed Int32.
                        parameters[++intRow][i] = objOutpatientOrderRecipeDe_VO.m_strBillNo;
                        parameters[++intRow][i] = p_strHjalririaId;
                    }
                    // One call inserts all order lines from the column arrays with dbtypes; the
                    // number of column arrays must equal dbtypes.Length and the number of question
                    // marks.
                    lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSQL, parameters, dbtypes);
                }




                //处方药疗程数、疗程贴数等信息
                if (RecipeDetail_VOArr.Length > 0)
                {
                    // Six buckets, one per type code and per target table; within a bucket, lines
                    // keep their order from RecipeDetail_VOArr.
                    ArrayList pwmArr = new ArrayList();
                    ArrayList cmArr = new ArrayList();
                    ArrayList checkArr = new ArrayList();
                    ArrayList testArr = new ArrayList();
                    ArrayList opsArr = new ArrayList();
                    ArrayList otherArr = new ArrayList();
                    // An empty RecipeDetail_VOArr never reaches this loop, so no item table is
                    // written.
                    for (int i = 0; i < RecipeDetail_VOArr.Length; i++)
                    {
                        // The switch has no default, so a line whose strType is none of 0001 to
                        // 0006 is not saved to any table, and no error is raised.
                        switch (RecipeDetail_VOArr[i].strType)
                        {
                                //  西药
                            case "0001":
                                pwmArr.Add(RecipeDetail_VOArr[i]);
                                break;
                                //  中药
                            case "0002":
                                cmArr.Add(RecipeDetail_VOArr[i]);
                                break;
                                //  检查
                            case "0003":
                                checkArr.Add(RecipeDetail_VOArr[i]);
                                break;
                                //  化验
                            case "0004":
                                testArr.Add(RecipeDetail_VOArr[i]);
                                break;
                                //  手术
                            case "0005":
                                opsArr.Add(RecipeDetail_VOArr[i]);
                                break;
                                //  其他
                            case "0006":
                                otherArr.Add(RecipeDetail_VOArr[i]);
                                break;
                        }
                    }
                    // Shared by the six bucket inserts and reassigned for each, since every table
                    // has its own column list and DbType array.
                    clsRecipeDetail_VO recipeDetail = null;
                    DbType[] dbtypes = null;
                    object[][] parameters = null;
                    if (pwmArr.Count > 0)
                    {
                        // Western medicine lines: 33 question marks, with outpatrecipedeid_chr
                        // taken from seq_recipeid.nextval, the same sequence each detail table
                        // below uses.
                        strSQL = @"insert into t_opr_outpatientpwmrecipede
                                                    (outpatrecipeid_chr, rowno_chr, itemid_chr, unitid_chr,
                                                     tolqty_dec, unitprice_mny, tolprice_mny, outpatrecipedeid_chr,
                                                     discount_dec, medstoreid_chr, windowid_chr, usageid_chr,
                                                     freqid_chr, qty_dec, days_int, hypetest_int, desc_vchr,
                                                     itemspec_vchr, dosage_dec, dosageunit_chr, attachparentid_vchr,
                                                     attachitembasenum_dec, usageparentid_vchr, usageitembasenum_dec,
                                                     itemname_vchr, deptmed_int, execdeptid_chr, execdeptname_vchr, rowno_vchr2, 
                                                     billrowno_int, unittype_int, unitscale_dec, ispatientmed_int ,hjalririaid_chr
                                                    )
                                             values (?, ?, ?, ?,
                                                     ?, ?, ?, seq_recipeid.nextval,
                                                     ?, ?, ?, ?,
                                                     ?, ?, ?, ?, ?,
                                                     ?, ?, ?, ?,
                                                     ?, ?, ?,
                                                     ?, ?, ?, ?, ?, 
                                                     ?, ?, ?, ? ,?
                                                    )";
                        // Must match the values list in count and order; for instance, entry 24 is
                        // Int32 for deptmed_int and entry 28 is Int32 for billrowno_int.
                        dbtypes = new DbType[33] { 
                            DbType.String, DbType.String, DbType.String, DbType.String, DbType.Decimal
                            ,DbType.Decimal, DbType.Decimal, DbType.Decimal, DbType.String, DbType.String
                            ,DbType.String, DbType.String, DbType.String, DbType.String, DbType.String
                            ,DbType.String, DbType.String, DbType.Decimal, DbType.String, DbType.String
                            ,DbType.Decimal, DbType.String, DbType.Decimal, DbType.String, DbType.Int32
                            ,DbType.String, DbType.String, DbType.String ,DbType.Int32,DbType.String
                            ,DbType.String, DbType.Int32, DbType.String};
                        // 33 column arrays, each as long as the western medicine bucket.
                        parameters = new object[33][];
                        for (int j = 0; j < parameters.Length; j++) { parameters[j] = new object[pwmArr.Count]; }

                        for (int i = 0; i < pwmArr.Count; i++)
                        {
                            recipeDetail = pwmArr[i] as clsRecipeDetail_VO;
                            intRow = -1;
                            parameters[++intRow][i] = strRecipeID;
                            // rowno_chr takes strRowNO here and in the Chinese medicine table,
                            // while the check, test, surgery and other tables take strRowNO2.
                            parameters[++intRow][i] = recipeDetail.strRowNO;
                            parameters[++intRow][i] = recipeDetail.strCharegeItemID;
                            parameters[++intRow][i] = recipeDetail.strUint;
                            parameters[++intRow][i] = recipeDetail.decQuantity;
                            parameters[++intRow][i] = recipeDetail.decPrice;
                            parameters[++intRow][i] = recipeDetail.decSumMoney;
                            parameters[++intRow][i] = recipeDetail.decDiscount;
                            parameters[++intRow][i] = recipeDetail.strMedstroeID;
                            parameters[++intRow][i] = recipeDetail.strWindowsID;
                            parameters[++intRow][i] = recipeDetail.strUsageID;
                            parameters[++intRow][i] = recipeDetail.strFrequencyID;
                            // strDosage goes to qty_dec and strDays to days_int, both bound as
                            // String; m_decDosage further on goes to dosage_dec as Decimal.
                            parameters[++intRow][i] = recipeDetail.strDosage;
                            parameters[++intRow][i] = recipeDetail.strDays;
                            parameters[++intRow][i] = recipeDetail.strHYPETEST_INT;
                            parameters[++intRow][i] = recipeDetail.strDESC_VCHR;
                            parameters[++intRow][i] = recipeDetail.m_strItemspec;
                            parameters[++intRow][i] = recipeDetail.m_decDosage;
                            parameters[++intRow][i] = recipeDetail.m_strDosageunit;
                            parameters[++intRow][i] = recipeDetail.m_strATTACHPARENTID_VCHR;
                            parameters[++intRow][i] = recipeDetail.m_decAttachitembasenum;
                            parameters[++intRow][i] = recipeDetail.m_strUSAGEPARENTID_VCHR;
                            parameters[++intRow][i] = recipeDetail.m_decUsageitembasenum;
                            parameters[++intRow][i] = recipeDetail.m_strItemname;
                            parameters[++intRow][i] = recipeDetail.m_intDeptmed;
                            parameters[++intRow][i] = recipeDetail.m_strExecDeptID;
                            parameters[++intRow][i] = recipeDetail.m_strExecDeptName;
                            parameters[++intRow][i] = recipeDetail.strRowNO2;
                            parameters[++intRow][i] = recipeDetail.strBillNO;
                            //西药标记增加剂型
                            parameters[++intRow][i] = recipeDetail.UnitType;
                            parameters[++intRow][i] = recipeDetail.UnitScale;
                            // m_intIsPatMed goes to ispatientmed_int as Int32.
                            parameters[++intRow][i] = recipeDetail.m_intIsPatMed;
                            parameters[++intRow][i] = p_strHjalririaId;
                        }
                        // Inserts every western medicine line in one call.
                        lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSQL, parameters, dbtypes);
                    }

                    if (cmArr.Count > 0)
                    {
                        // Chinese medicine lines: 23 question marks around the sequence-generated
                        // outpatrecipedeid_chr.
                        strSQL = @"insert into t_opr_outpatientcmrecipede
                                                    (outpatrecipeid_chr, rowno_chr, itemid_chr, unitid_chr,
                                                     min_qty_dec, unitprice_mny, tolprice_mny, outpatrecipedeid_chr,
                                                     discount_dec, times_int, medstoreid_chr, windowid_chr,
                                                     usageid_chr, qty_dec, sumusage_vchr, itemname_vchr,
                                                     itemspec_vchr, deptmed_int, usagedetail_vchr, execdeptid_chr, 
                                                     execdeptname_vchr, rowno_vchr2, billrowno_int ,hjalririaid_chr
                                                    )
                                             values (?, ?, ?, ?,
                                                     ?, ?, ?, seq_recipeid.nextval,
                                                     ?, ?, ?, ?,
                                                     ?, ?, ?, ?,
                                                     ?, ?, ?, ?, 
                                                     ?, ?, ? ,?
                                                    )";
                        // Entry 8, typed Int32, is for times_int, which receives the decimal CMFs.
                        dbtypes = new DbType[23] { 
                            DbType.String, DbType.String, DbType.String, DbType.String, DbType.Decimal
                            ,DbType.Decimal, DbType.Decimal, DbType.Decimal, DbType.Int32, DbType.String
                            ,DbType.String, DbType.String, DbType.Decimal, DbType.String, DbType.String
                            ,DbType.String, DbType.Int32, DbType.String, DbType.String, DbType.String
                            ,DbType.String, DbType.Int32 ,DbType.String};
                        parameters = new object[23][];
                        for (int j = 0; j < parameters.Length; j++) { parameters[j] = new object[cmArr.Count]; }

                        for (int i = 0; i < cmArr.Count; i++)
                        {
                            recipeDetail = cmArr[i] as clsRecipeDetail_VO;
                            intRow = -1;
                            parameters[++intRow][i] = strRecipeID;
                            parameters[++intRow][i] = recipeDetail.strRowNO;
                            parameters[++intRow][i] = recipeDetail.strCharegeItemID;
                            parameters[++intRow][i] = recipeDetail.strUint;
                            // decQuantity is bound twice: here to min_qty_dec and again further on
                            // to qty_dec.
                            parameters[++intRow][i] = recipeDetail.decQuantity;
                            parameters[++intRow][i] = recipeDetail.decPrice;
                            parameters[++intRow][i] = recipeDetail.decSumMoney;
                            parameters[++intRow][i] = recipeDetail.decDiscount;
                            // The same CMFs value goes into every Chinese medicine line, so with
                            // CMFs 7 each row gets times_int 7.
                            parameters[++intRow][i] = CMFs;
                            parameters[++intRow][i] = recipeDetail.strMedstroeID;
                            parameters[++intRow][i] = recipeDetail.strWindowsID;
                            parameters[++intRow][i] = recipeDetail.strUsageID;
                            parameters[++intRow][i] = recipeDetail.decQuantity;
                            // sumusage_vchr gets strCMedicineUsage, while usagedetail_vchr further
                            // on gets strDESC_VCHR.
                            parameters[++intRow][i] = recipeDetail.strCMedicineUsage;
                            parameters[++intRow][i] = recipeDetail.m_strItemname;
                            parameters[++intRow][i] = recipeDetail.m_strItemspec;
                            parameters[++intRow][i] = recipeDetail.m_intDeptmed;
                            parameters[++intRow][i] = recipeDetail.strDESC_VCHR;
                            parameters[++intRow][i] = recipeDetail.m_strExecDeptID;
                            parameters[++intRow][i] = recipeDetail.m_strExecDeptName;
                            parameters[++intRow][i] = recipeDetail.strRowNO2;
                            parameters[++intRow][i] = recipeDetail.strBillNO;
                            parameters[++intRow][i] = p_strHjalririaId;
                        }
                        // Inserts every Chinese medicine line in one call.
                        lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSQL, parameters, dbtypes);
                    }

                    if (checkArr.Count > 0)
                    {
                        // Check lines: 24 question marks; the test table below uses the same
                        // layout.
                        strSQL = @"insert into t_opr_outpatientchkrecipede
                                                    (outpatrecipeid_chr, rowno_chr, itemid_chr, qty_dec, price_mny,
                                                     tolprice_mny, outpatrecipedeid_chr, attachid_vchr, discount_dec,
                                                     medstoreid_chr, windowid_chr, attachparentid_vchr,
                                                     attachitembasenum_dec, usageparentid_vchr, usageitembasenum_dec,
                                                     itemname_vchr, itemspec_vchr, itemunit_vchr,
                                                     itemusagedetail_vchr, orderid_vchr, orderbasenum_dec, execdeptid_chr, execdeptname_vchr, billrowno_int,hjalririaid_chr
                                                    )
                                             values (?, ?, ?, ?, ?,
                                                     ?, seq_recipeid.nextval, ?, ?,
                                                     ?, ?, ?,
                                                     ?, ?, ?,
                                                     ?, ?, ?,
                                                     ?, ?, ?, ?, ?, ?,?
                                                    )";
                        // Entries line up with the values: String for attachid_vchr, Decimal for
                        // orderbasenum_dec and Int32 for billrowno_int.
                        dbtypes = new DbType[24] { 
                            DbType.String, DbType.String, DbType.String, DbType.Decimal, DbType.Decimal
                            ,DbType.Decimal, DbType.String, DbType.Decimal, DbType.String, DbType.String
                            ,DbType.String, DbType.Decimal, DbType.String, DbType.Decimal, DbType.String
                            ,DbType.String, DbType.String, DbType.String, DbType.String
                            ,DbType.Decimal, DbType.String, DbType.String, DbType.Int32,DbType.String};
                        parameters = new object[24][];
                        for (int j = 0; j < parameters.Length; j++) { parameters[j] = new object[checkArr.Count]; }

                        for (int i = 0; i < checkArr.Count; i++)
                        {
                            recipeDetail = checkArr[i] as clsRecipeDetail_VO;
                            intRow = -1;
                            parameters[++intRow][i] = strRecipeID;
                            parameters[++intRow][i] = recipeDetail.strRowNO2;
                            parameters[++intRow][i] = recipeDetail.strCharegeItemID;
                            parameters[++intRow][i] = recipeDetail.decQuantity;
                            parameters[++intRow][i] = recipeDetail.decPrice;
                            parameters[++intRow][i] = recipeDetail.decSumMoney;
                            // strApplyID is stored as attachid_vchr.
                            parameters[++intRow][i] = recipeDetail.strApplyID;
                            parameters[++intRow][i] = recipeDetail.decDiscount;
                            parameters[++intRow][i] = recipeDetail.strMedstroeID;
                            parameters[++intRow][i] = recipeDetail.strWindowsID;
                            parameters[++intRow][i] = recipeDetail.m_strATTACHPARENTID_VCHR;
                            parameters[++intRow][i] = recipeDetail.m_decAttachitembasenum;
                            parameters[++intRow][i] = recipeDetail.m_strUSAGEPARENTID_VCHR;
                            parameters[++intRow][i] = recipeDetail.m_decUsageitembasenum;
                            parameters[++intRow][i] = recipeDetail.m_strItemname;
                            parameters[++intRow][i] = recipeDetail.m_strItemspec;
                            parameters[++intRow][i] = recipeDetail.strUint;
                            parameters[++intRow][i] = recipeDetail.strDESC_VCHR;
                            // Every "[PK]" marker is removed from the order ID before saving, so
                            // A1[PK] is stored as A1; a null m_strOrderID throws here.
                            parameters[++intRow][i] = recipeDetail.m_strOrderID.Replace("[PK]", "");
                            parameters[++intRow][i] = recipeDetail.m_decOrderBaseNum;
                            parameters[++intRow][i] = recipeDetail.m_strExecDeptID;
                            parameters[++intRow][i] = recipeDetail.m_strExecDeptName;
                            parameters[++intRow][i] = recipeDetail.strBillNO;
                            parameters[++intRow][i] = p_strHjalririaId;
                        }
                        // Inserts every check line in one call.
                        lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSQL, parameters, dbtypes);
                    }

                    if (testArr.Count > 0)
                    {
                        // Test lines: the values list, dbtypes and the loop match the check block
                        // entry for entry, so any column change must be made in both blocks.
                        strSQL = @"insert into t_opr_outpatienttestrecipede
                                                    (outpatrecipeid_chr, rowno_chr, itemid_chr, qty_dec, price_mny,
                                                     tolprice_mny, outpatrecipedeid_chr, attachid_vchr, discount_dec,
                                                     medstoreid_chr, windowid_chr, attachparentid_vchr,
                                                     attachitembasenum_dec, usageparentid_vchr, usageitembasenum_dec,
                                                     itemname_vchr, itemspec_vchr, itemunit_vchr,
                                                     itemusagedetail_vchr, orderid_vchr, orderbasenum_dec, execdeptid_chr, execdeptname_vchr, billrowno_int,hjalririaid_chr
                                                    )
                                             values (?, ?, ?, ?, ?,
                                                     ?, seq_recipeid.nextval, ?, ?,
                                                     ?, ?, ?,
                                                     ?, ?, ?,
                                                     ?, ?, ?,
                                                     ?, ?, ?, ?, ?, ?,?
                                                    )";
                        dbtypes = new DbType[24] { 
                            DbType.String, DbType.String, DbType.String, DbType.Decimal, DbType.Decimal
                            ,DbType.Decimal, DbType.String, DbType.Decimal, DbType.String, DbType.String
                            ,DbType.String, DbType.Decimal, DbType.String, DbType.Decimal, DbType.String
                            ,DbType.String, DbType.String, DbType.String, DbType.String
                            ,DbType.Decimal, DbType.String, DbType.String, DbType.Int32,DbType.String};
                        parameters = new object[24][];
                        for (int j = 0; j < parameters.Length; j++) { parameters[j] = new object[testArr.Count]; }

                        for (int i = 0; i < testArr.Count; i++)
                        {
                            recipeDetail = testArr[i] as clsRecipeDetail_VO;
                            intRow = -1;
                            parameters[++intRow][i] = strRecipeID;
                            parameters[++intRow][i] = recipeDetail.strRowNO2;
                            parameters[++intRow][i] = recipeDetail.strCharegeItemID;
                            parameters[++intRow][i] = recipeDetail.decQuantity;
                            parameters[++intRow][i] = recipeDetail.decPrice;
                            parameters[++intRow][i] = recipeDetail.decSumMoney;
                            parameters[++intRow][i] = recipeDetail.strApplyID;
                            parameters[++intRow][i] = recipeDetail.decDiscount;
                            parameters[++intRow][i] = recipeDetail.strMedstroeID;
                            parameters[++intRow][i] = recipeDetail.strWindowsID;
                            parameters[++intRow][i] = recipeDetail.m_strATTACHPARENTID_VCHR;
                            parameters[++intRow][i] = recipeDetail.m_decAttachitembasenum;
                            parameters[++intRow][i] = recipeDetail.m_strUSAGEPARENTID_VCHR;
                            parameters[++intRow][i] = recipeDetail.m_decUsageitembasenum;
                            parameters[++intRow][i] = recipeDetail.m_strItemname;
                            parameters[++intRow][i] = recipeDetail.m_strItemspec;
                            parameters[++intRow][i] = recipeDetail.strUint;
                            parameters[++intRow][i] = recipeDetail.strDESC_VCHR;
                            // Same [PK] removal as for check lines.
                            parameters[++intRow][i] = recipeDetail.m_strOrderID.Replace("[PK]", "");
                            parameters[++intRow][i] = recipeDetail.m_decOrderBaseNum;
                            parameters[++intRow][i] = recipeDetail.m_strExecDeptID;
                            parameters[++intRow][i] = recipeDetail.m_strExecDeptName;
                            parameters[++intRow][i] = recipeDetail.strBillNO;
                            parameters[++intRow][i] = p_strHjalririaId;
                        }
                        // Inserts every test line in one call.
                        lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSQL, parameters, dbtypes);
                    }

                    if (opsArr.Count > 0)
                    {
                        // Surgery lines add deptmed_int after itemusagedetail_vchr, giving 25
                        // question marks.
                        strSQL = @"insert into t_opr_outpatientopsrecipede
                                                    (outpatrecipeid_chr, rowno_chr, itemid_chr, qty_dec, price_mny,
                                                     tolprice_mny, outpatrecipedeid_chr, attachid_vchr, discount_dec,
                                                     medstoreid_chr, windowid_chr, attachparentid_vchr,
                                                     attachitembasenum_dec, usageparentid_vchr, usageitembasenum_dec,
                                                     itemname_vchr, itemspec_vchr, itemunit_vchr,
                                                     itemusagedetail_vchr, deptmed_int, orderid_vchr, orderbasenum_dec, execdeptid_chr, execdeptname_vchr, billrowno_int,hjalririaid_chr
                                                    )
                                             values (?, ?, ?, ?, ?,
                                                     ?, seq_recipeid.nextval, ?, ?,
                                                     ?, ?, ?,
                                                     ?, ?, ?,
                                                     ?, ?, ?,
                                                     ?, ?, ?, ?, ?, ?, ?, ?
                                                    )";
                        // The extra Int32 at entry 18 is for deptmed_int; every later entry sits
                        // one place further than in the check layout.
                        dbtypes = new DbType[25] { 
                            DbType.String, DbType.String, DbType.String, DbType.Decimal, DbType.Decimal
                            ,DbType.Decimal, DbType.String, DbType.Decimal, DbType.String, DbType.String
                            ,DbType.String, DbType.Decimal, DbType.String, DbType.Decimal, DbType.String
                            ,DbType.String, DbType.String, DbType.String, DbType.Int32
                            ,DbType.String, DbType.Decimal,DbType.String, DbType.String, DbType.Int32,DbType.String};
                        parameters = new object[25][];
                        for (int j = 0; j < parameters.Length; j++) { parameters[j] = new object[opsArr.Count]; }

                        for (int i = 0; i < opsArr.Count; i++)
                        {
                            recipeDetail = opsArr[i] as clsRecipeDetail_VO;
                            intRow = -1;
                            parameters[++intRow][i] = strRecipeID;
                            parameters[++intRow][i] = recipeDetail.strRowNO2;
                            parameters[++intRow][i] = recipeDetail.strCharegeItemID;
                            parameters[++intRow][i] = recipeDetail.decQuantity;
                            parameters[++intRow][i] = recipeDetail.decPrice;
                            parameters[++intRow][i] = recipeDetail.decSumMoney;
                            parameters[++intRow][i] = recipeDetail.strApplyID;
                            parameters[++intRow][i] = recipeDetail.decDiscount;
                            parameters[++intRow][i] = recipeDetail.strMedstroeID;
                            parameters[++intRow][i] = recipeDetail.strWindowsID;
                            parameters[++intRow][i] = recipeDetail.m_strATTACHPARENTID_VCHR;
                            parameters[++intRow][i] = recipeDetail.m_decAttachitembasenum;
                            parameters[++intRow][i] = recipeDetail.m_strUSAGEPARENTID_VCHR;
                            parameters[++intRow][i] = recipeDetail.m_decUsageitembasenum;
                            parameters[++intRow][i] = recipeDetail.m_strItemname;
                            parameters[++intRow][i] = recipeDetail.m_strItemspec;
                            parameters[++intRow][i] = recipeDetail.strUint;
                            parameters[++intRow][i] = recipeDetail.strDESC_VCHR;
                            // m_intDeptmed sits between the description and the order ID to match
                            // the column list.
                            parameters[++intRow][i] = recipeDetail.m_intDeptmed;
                            // [PK] is removed here as in the check and test blocks.
                            parameters[++intRow][i] = recipeDetail.m_strOrderID.Replace("[PK]", "");
                            parameters[++intRow][i] = recipeDetail.m_decOrderBaseNum;
                            parameters[++intRow][i] = recipeDetail.m_strExecDeptID;
                            parameters[++intRow][i] = recipeDetail.m_strExecDeptName;
                            parameters[++intRow][i] = recipeDetail.strBillNO;
                            parameters[++intRow][i] = p_strHjalririaId;
                        }
                        // Inserts every surgery line in one call.
                        lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSQL, parameters, dbtypes);
                    }

                    if (otherArr.Count > 0)
                    {
                        // Other lines: 25 question marks, with unitid_chr, itemunit_vchr and
                        // defaultchargeitem_int, and no order ID columns.
                        strSQL = @"insert into t_opr_outpatientothrecipede
                                                    (outpatrecipeid_chr, rowno_chr, itemid_chr, unitid_chr, qty_dec,
                                                     unitprice_mny, tolprice_mny, outpatrecipedeid_chr,
                                                     attachid_vchr, discount_dec, medstoreid_chr, windowid_chr,
                                                     attachparentid_vchr, attachitembasenum_dec, usageparentid_vchr,
                                                     usageitembasenum_dec, itemname_vchr, itemspec_vchr,
                                                     itemunit_vchr, itemusagedetail_vchr, deptmed_int, execdeptid_chr, execdeptname_vchr, billrowno_int,defaultchargeitem_int,hjalririaid_chr
                                                    )
                                             values (?, ?, ?, ?, ?,
                                                     ?, ?, seq_recipeid.nextval,
                                                     ?, ?, ?, ?,
                                                     ?, ?, ?,
                                                     ?, ?, ?,
                                                     ?, ?, ?, ?, ?, ?, ?, ?
                                                    )";
                        // Entry 23, typed Int32, is for defaultchargeitem_int, just before the
                        // String for hjalririaid_chr.
                        dbtypes = new DbType[25] { 
                            DbType.String, DbType.String, DbType.String, DbType.String, DbType.Decimal
                            ,DbType.Decimal, DbType.Decimal, DbType.String, DbType.Decimal, DbType.String
                            ,DbType.String, DbType.String, DbType.Decimal, DbType.String, DbType.Decimal
                            ,DbType.String, DbType.String, DbType.String, DbType.String
                            ,DbType.Int32, DbType.String,DbType.String, DbType.Int32,DbType.Int32,DbType.String};
                        parameters = new object[25][];
                        for (int j = 0; j < parameters.Length; j++) { parameters[j] = new object[otherArr.Count]; }

                        for (int i = 0; i < otherArr.Count; i++)
                        {
                            recipeDetail = otherArr[i] as clsRecipeDetail_VO;
                            intRow = -1;
                            parameters[++intRow][i] = strRecipeID;
                            parameters[++intRow][i] = recipeDetail.strRowNO2;
                            parameters[++intRow][i] = recipeDetail.strCharegeItemID;
                            // strUint fills unitid_chr here and itemunit_vchr further on.
                            parameters[++intRow][i] = recipeDetail.strUint;
                            parameters[++intRow][i] = recipeDetail.decQuantity;
                            parameters[++intRow][i] = recipeDetail.decPrice;
                            parameters[++intRow][i] = recipeDetail.decSumMoney;
                            // strApplyID goes to attachid_vchr, as in the check, test and surgery
                            // tables.
                            parameters[++intRow][i] = recipeDetail.strApplyID;
                            parameters[++intRow][i] = recipeDetail.decDiscount;
                            parameters[++intRow][i] = recipeDetail.strMedstroeID;
                            parameters[++intRow][i] = recipeDetail.strWindowsID;
                            parameters[++intRow][i] = recipeDetail.m_strATTACHPARENTID_VCHR;
                            parameters[++intRow][i] = recipeDetail.m_decAttachitembasenum;
                            parameters[++intRow][i] = recipeDetail.m_strUSAGEPARENTID_VCHR;
                            parameters[++intRow][i] = recipeDetail.m_decUsageitembasenum;
                            parameters[++intRow][i] = recipeDetail.m_strItemname;
                            parameters[++intRow][i] = recipeDetail.m_strItemspec;
                            parameters[++intRow][i] = recipeDetail.strUint;
                            parameters[++intRow][i] = recipeDetail.strDESC_VCHR;
                            parameters[++intRow][i] = recipeDetail.m_intDeptmed;
                            parameters[++intRow][i] = recipeDetail.m_strExecDeptID;
                            parameters[++intRow][i] = recipeDetail.m_strExecDeptName;
                            parameters[++intRow][i] = recipeDetail.strBillNO;
                            // The bool is stored as 1 or 0.
                            parameters[++intRow][i] = recipeDetail.blDefaultChargeItem == true ? 1 : 0;
                            parameters[++intRow][i] = p_strHjalririaId;
                        }
                        // Last bulk insert; when it runs without an exception, its result code is
                        // what the method returns.
                        lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSQL, parameters, dbtypes);
                    }
                }



            }
            catch (Exception objEx)
            {
                // Any failure is logged and turned into -2, including a null argument or a failed
                // cast above. The enclosing transaction is voted to abort, so statements that
                // already ran are rolled back.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                ContextUtil.SetAbort();
                // -2 marks a caught exception; result codes from the database calls are passed
                // back as they come.
                lngRes = -2;
            }
            finally
            {
                // Runs on success and on failure, so the table service is disposed on every path.
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            // Returns -2 after an exception; otherwise it returns the code of the last statement
            // executed, which is the insert for the last non-empty detail bucket, or else the
            // order insert, or else the header insert.
            return lngRes;
        }
    }
}
