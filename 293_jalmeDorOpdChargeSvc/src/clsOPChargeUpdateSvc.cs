/*
 * Settles an outpatient charge inside one COM+ transaction and supplies the helpers that step
 * calls. m_lngReckoning_NEW first sends lab and imaging applications and copies the returned IDs
 * onto the order rows. It then checks recipe status with m_blnVerifyRecipeStatus and, for
 * non-green charges, queues pharmacy windows through m_lngSaveRecipeSend. For each recipe it
 * rewrites the relation, header and linked status rows, clearing old rows through
 * m_mthDeleteRecipeDetail when the charge is non-green. After that loop it bulk-inserts orders and
 * typed detail rows, then the charge, invoice, category, payment, deduction and plus-category
 * rows, and finally calls the pharmacy storage service. m_lngGetDoctorGroupId, m_strGetTypeID and
 * Round feed values into that path, and each database method opens its own clsHRPTableService.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Mt.Interface.Server;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Med.Pharmacy.Extra.SvcProvider;
using jalmeDor.Med.ValueObject;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Ris.ValueObject;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Opd.Pharmacy.Utility;

namespace jalmeDor.Opd.Charge.Svc
{
    /// <summary>
    /// Pooled instances are reused across calls, and the class holds no fields, so no state passes
    /// from one call to the next. Transaction Required makes each call join the caller's COM+
    /// transaction or start one, so ContextUtil.SetAbort in any method votes to abort that whole
    /// transaction.
    /// </summary>
    [ObjectPooling(Enabled = true), Transaction(TransactionOption.Required)]
    public class clsOPChargeUpdateSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 检查处方状态
        /// </summary>
        /// <param name="OutPatientRecipe_VOArr"></param>
        /// <returns></returns>
        [AutoComplete]
        public bool m_blnVerifyRecipeStatus(clsOutPatientRecipe_VO[] OutPatientRecipe_VOArr)
        {
            // Starts as true, so the check passes unless a matching row is found whose status is
            // other than 1 or 4. An empty array, a non-positive query result, a null table or an
            // exception all leave it true.
            bool blnReturn = true;

            // Returning here also avoids building an empty IN list: with zero recipes the
            // placeholder loop never runs and the query would read "in ()".
            if (OutPatientRecipe_VOArr == null || OutPatientRecipe_VOArr.Length == 0)
            {
                return blnReturn;
            }

            long lngRes = -1;

            string sql = string.Empty;

            string strRecipes = string.Empty;

            for (int i = 0; i < OutPatientRecipe_VOArr.Length; i++)
            {
                // Adds one positional placeholder per recipe, and on the last pass the trailing
                // comma and space are cut off. For three recipes the text grows to "?, ?, ?, " and
                // ends as "?, ?, ?".
                strRecipes += "?, ";

                if (i == OutPatientRecipe_VOArr.Length - 1)
                {
                    strRecipes = strRecipes.Substring(0, strRecipes.Length - 2);
                }
            }

            // IDs that have no row in t_opr_outpatientrecipe return nothing and so are not judged.
            // Only rows that exist take part in the status test.
            sql = @"select a.outpatrecipeid_chr, a.pstauts_int
  from t_opr_outpatientrecipe a
 where a.outpatrecipeid_chr in (" + strRecipes + ")";

            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();

                IDataParameter[] objParams = null;

                DataTable dt = null;

                // Creates exactly one parameter per recipe. They are filled in array order, which
                // matches the placeholder order in the IN list.
                objHRPSvc.CreateDatabaseParameter(OutPatientRecipe_VOArr.Length, ref objParams);

                for (int i = 0; i < OutPatientRecipe_VOArr.Length; i++)
                {
                    objParams[i].Value = OutPatientRecipe_VOArr[i].m_strOutpatRecipeID;
                }

                lngRes = objHRPSvc.lngGetDataTableWithParameters(sql, ref dt, objParams);

                objHRPSvc.Dispose();

                // The status test runs only when the query call reports a positive result and
                // returns a table. Any other outcome keeps the default of true.
                if (lngRes > 0 && dt != null)
                {
                    // Statuses 1 and 4 are the accepted ones. If any returned row has another
                    // status, fewer rows are selected than exist: for rows with statuses 1, 4 and
                    // 2, two of three are selected, so the result becomes false.
                    DataRow[] dtRow = dt.Select("pstauts_int = 1 or pstauts_int = 4");
                    //检查是否有已经被发送，被拒绝发送的处方
                    if (dtRow.Length < dt.Rows.Count)
                    {
                        blnReturn = false;
                    }
                }            
            }
            catch (Exception objEx)
            {
                // Errors are logged and swallowed, so the caller sees the value reached before the
                // failure, which is normally true.
                clsLogText objLog = new clsLogText();

                objLog.LogError(objEx);
            }

            return blnReturn;
        }

        /// <summary>
        /// Settles all passed recipes as one charge inside the COM+ transaction. It returns -98
        /// when a lab or imaging request fails, -1 when the recipe status check fails, -100 when
        /// the lab charge-status callback returns false, and -2 when stock deduction or the
        /// pharmacy send queue fails or an exception occurs. Otherwise it returns the result of
        /// the last statement executed.
        /// ChargeNo is empty unless the charge number was built. OutPatientRecipe_VOArr and
        /// Invoice_VOArr must each hold at least one element.
        /// </summary>
        [AutoComplete()]
        public long m_lngReckoning_NEW(string p_strHjalririaId,
            //挂号记录数据
            clsOutPatientRecipe_VO[] OutPatientRecipe_VOArr, 
            ArrayList RecipeOrderArr, clsRecipeDetail_VO[] RecipeDetail_VOArr, 
            ArrayList MedicineSendArr, decimal CMFs, 
            clsOPCharge_VO OPCharge_VO, ArrayList CalcCatArr, 
            //Invoice_VOArr放发票
            //InvoCatArr放发票分类小计
            clsInvoice_VO[] Invoice_VOArr, ArrayList[] InvoCatArr, ArrayList PaymentArr, 
            ArrayList MedDeductArr, ArrayList LisInterfaceArr, ArrayList PacsInterfaceArr, 
            out string ChargeNo, ArrayList GFChargeCatArr, ArrayList p_objWMSendArr, ArrayList p_objCMSendArr,
            bool p_blnGreenRecipe, string m_strHjalririaCode, clsLisInfAppInfo_VO m_objLisPatVO
            , ref clsLIsInfApplyItem_VO[] m_objLisItemArr, bool m_blnUseCheckInterface , clsApplyRecord[] m_objTestItemArr,DataTable InDataTableItem,DataTable InDataTableBase)
        {
            long lngRes = 0;
            long lngRecCnt = 0;
            string strSql = "";
            ChargeNo = string.Empty;

            try
            {
                //检验申请单发送
                if (!p_blnGreenRecipe)
                {
                    //检验申请单发送
                    #region
                    if (m_objLisPatVO != null && m_objLisItemArr != null)
                    {

                        // objInfo starts as the caller's array. m_blnCreateApplication takes it by
                        // ref and may hand back a different array, which is written back to the
                        // caller's ref parameter only on success.
                        clsLIsInfApplyItem_VO[] objInfo = m_objLisItemArr;

                        string strError = string.Empty;
                        
                        clsLisInterface objLisInterface = new clsLisInterface();

                        // The source type passed to the lab interface is the same fixed enum value
                        // on every call, and p_strHjalririaId goes along with it.
                        enmHjalriria minSrcType = enmHjalriria.FCPEOPLEHOSITAL;

                        // strError receives the interface's error text, which is logged only when
                        // the call returns false.
                        bool blnLis = objLisInterface.m_blnCreateApplication(m_objLisPatVO, ref objInfo, minSrcType ,p_strHjalririaId, ref strError);
                        objLisInterface = null;

                        //检验申请单发送成功
                        if (blnLis)
                        {
                            m_objLisItemArr = objInfo;

                            //把检验申请单号放入处方HIS_ID字段
                            foreach (clsLIsInfApplyItem_VO objApply in objInfo)
                            {
                                // Links each returned application to the first order row whose
                                // m_strRowNo equals the application's m_strSOURCEEXTENSIONID_VCHR,
                                // storing the application ID in m_strAttachID. This must run
                                // before the order bulk insert further down, because that insert
                                // writes m_strAttachID into attachid_vchr. RecipeOrderArr must be
                                // non-null here. An application with no matching row stays
                                // unlinked.
                                foreach (clsOutpatientOrderRecipeDe_VO objRecordeOrder in RecipeOrderArr)
                                {
                                    //附加流水ID相同
                                    if (objApply.m_strSOURCEEXTENSIONID_VCHR == objRecordeOrder.m_strRowNo)
                                    {
                                        objRecordeOrder.m_strAttachID = objApply.m_strAPPLICATION_ID_CHR;

                                        // Stops at the first matching order row, so a row number
                                        // that appears twice in RecipeOrderArr gets the ID only on
                                        // its first occurrence.
                                        break;
                                    }
                                }
                            }
                          
                        }
                        else
                        {
                            clsLogText objLogErr = new clsLogText();

                            objLogErr.LogError("检验申请单发送失败！" + strError);

                            // The abort happens before this method has written anything to the
                            // database through its own table service.
                            ContextUtil.SetAbort();
                            return -98;
                        }

                    }
                    #endregion

                    #region 检查申请单发送

                    // applys refers to the same array as m_objTestItemArr, typed as ICollection so
                    // it can be passed by ref to m_lngSend. The linking loop below reads whatever
                    // collection comes back, while m_objTestItemArr itself keeps pointing at the
                    // original array.
                    ICollection<clsApplyRecord> applys = m_objTestItemArr;

                    // A null or empty imaging list skips the imaging interface and the -98 path
                    // entirely. Like the lab block, this runs only when the caller declared the
                    // charge non-green.
                    if (m_objTestItemArr != null && m_objTestItemArr.Length>0)
                    {
                        int intCount = m_objTestItemArr.Length;
                        //检查项目类别，如果输入接口不指定类型，则根据项目自动判断。
                        if (!m_blnUseCheckInterface)
                        {

                            for (int i = 0; i < intCount; i++)
                            {
                                clsApplyRecord app = m_objTestItemArr[i];

                                // Only records with an empty type and a non-empty charge item ID
                                // are filled in. Records that already carry a type, and null
                                // entries, are left alone. m_objAttachRelation must be non-null
                                // for every non-null record whose type is empty, since it is read
                                // before the lookup.
                                if (app != null && string.IsNullOrEmpty(app.m_strTypeID) && !string.IsNullOrEmpty(app.m_objAttachRelation.m_strChargeItemID))
                                {
                                    // m_strGetTypeID returns the apply type of the order
                                    // dictionary entry for this charge item ID. It returns an
                                    // empty string when none is found or the query fails, so the
                                    // type can stay empty.
                                    app.m_strTypeID = m_strGetTypeID(app.m_objAttachRelation.m_strChargeItemID);
                                }
                            }
                        }

                        clsRisInterface objRisInterface = new clsRisInterface();

                        // A positive result counts as success. Zero or a negative value aborts
                        // with -98.
                        long lngInterface = objRisInterface.m_lngSend(ref applys);
                        objRisInterface = null;

                        //检查申请单发送成功
                        if (lngInterface > 0)
                        {
                            //处理附加ID...
                            foreach (clsApplyRecord apply in applys)
                            {
                                // A null RecipeOrderArr simply skips the linking here.
                                if (RecipeOrderArr != null)
                                {
                                    foreach (clsOutpatientOrderRecipeDe_VO objRecipeOrder in RecipeOrderArr)
                                    {
                                        // Row numbers are trimmed before being compared with the
                                        // attach relation's item ID. There is no break, so every
                                        // matching order row receives the ID, and a later
                                        // application with the same item ID overwrites an earlier
                                        // one.
                                        if (objRecipeOrder.m_strRowNo.Trim() == apply.m_objAttachRelation.m_strItemID)
                                        {
                                            objRecipeOrder.m_strAttachID = apply.m_objAttachRelation.strATTACHID_VCHR;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            clsLogText errlog = new clsLogText();
                            errlog.LogError("检查申请单发送失败！");
                            ContextUtil.SetAbort();
                            return -98;
                        }
                    }
                    #endregion
                }

                // This single service instance carries every remaining query and statement of the
                // charge, including the per-recipe loop and all the bulk inserts.
                clsHRPTableService objHRPClsSvc = new clsHRPTableService();

                // Database time, not the application server clock, feeds the charge number, the
                // recipe record date, the base sequence ID and, when blank, the original recipe
                // date.
                DateTime dtmCurrent = objHRPClsSvc.m_mthGetDateCurrentTimeByDataBase();

                string typeid = "11";

                // The charge number is the 14-digit timestamp yyMMddHHmmssff, then four characters
                // of OperEmp starting at index 3, then typeid, giving 20 characters. With OperEmp
                // "0001234" the middle part is "1234". An OperEmp shorter than seven characters
                // makes Substring throw into the outer catch, and ChargeNo stays empty.
                ChargeNo = dtmCurrent.ToString("yyMMddHHmmssff")
                            + OPCharge_VO.OperEmp.Substring(3, 4)
                            + typeid;  //当前操作员３，４位+处方类型

                // objDataParameterArr and dt are reused by every statement below. Before each
                // statement, CreateDatabaseParameter is called again with the count that statement
                // needs.
                IDataParameter[] objDataParameterArr = null;
                string sRecipeGroupID = "";
                DataTable dt = null;

                // The first recipe's ID is the base number. It is the seqid in
                // t_opr_reciperelation and the fallback ID for order, detail and deduction rows
                // whose own ID is blank. It is also written to the LIS and PACS rows and stamped
                // onto every invoice.
                string recipebaseno = OutPatientRecipe_VOArr[0].m_strOutpatRecipeID;
                // Send-window information is likewise taken from the first recipe only, and it is
                // written to every invoice row.
                string sendwininfo = OutPatientRecipe_VOArr[0].strMedsendwininfo;

                // The status check runs after the lab and imaging applications have already been
                // sent, so a -1 here can follow successful interface calls.
                bool blnVerify = m_blnVerifyRecipeStatus(OutPatientRecipe_VOArr);

                if (!blnVerify)
                {
                    ContextUtil.SetAbort();
                    return -1;
                }

                // A caller-declared green charge is rechecked against the database: it stays green
                // only if every recipe ID already exists in t_opr_outpatientrecipe. Lab and
                // imaging sending was skipped earlier on the caller's flag, before this recheck.
                if (p_blnGreenRecipe)
                {
                    int intRecipeCnt = OutPatientRecipe_VOArr.Length;

                    string strRecipe = string.Empty;

                    // Builds the placeholder list with no trailing separator: one recipe gives
                    // "?", three give "?,?,?".
                    for (int i = 0; i < intRecipeCnt; i++)
                    {
                        if (i == 0)
                        {
                            strRecipe = "?";
                        }
                        else
                        {
                            strRecipe = strRecipe + ",?";
                        }
                    }

                    string sql = @"select a.outpatrecipeid_chr from t_opr_outpatientrecipe a where a.outpatrecipeid_chr in (" + strRecipe + ")";

                    DataTable dtExist = null;

                    // One parameter per recipe, bound in the same order as the placeholders.
                    objHRPClsSvc.CreateDatabaseParameter(intRecipeCnt, ref objDataParameterArr);

                    for (int i = 0; i < intRecipeCnt; i++)
                    {
                        objDataParameterArr[i].Value = OutPatientRecipe_VOArr[i].m_strOutpatRecipeID;
                    }

                    lngRes = objHRPClsSvc.lngGetDataTableWithParameters(sql, ref dtExist, objDataParameterArr);

                    // When the query call reports a non-positive result, the caller's flag is kept
                    // unchanged.
                    if (lngRes > 0)
                    {
                        // The row count must equal the recipe count. With three recipes and two
                        // existing rows, the charge is non-green from here on. That turns on the
                        // pharmacy queue, the header delete and re-insert, the order and typed
                        // detail re-inserts and the stock deduction below.
                        if (dtExist != null && dtExist.Rows.Count == intRecipeCnt)
                        {
                            p_blnGreenRecipe = true;
                        }
                        else
                        {
                            p_blnGreenRecipe = false;//有一个不是绿色处方都算非绿色处方
                        }
                    }
                }

                if (!p_blnGreenRecipe)
                {
                    // m_lngSaveRecipeSend opens its own service and writes send records and window
                    // queues for both send lists. With both lists empty it returns 0, and the
                    // charge continues.
                    lngRes = m_lngSaveRecipeSend(OPCharge_VO.PatientID, p_objWMSendArr, p_objCMSendArr);

                    if (lngRes < 0)
                    {
                        ContextUtil.SetAbort();
                        return -2;
                    }
                }

                //发票处方处理
                foreach (clsOutPatientRecipe_VO recipeData in OutPatientRecipe_VOArr)
                {
                    // Looks up the group of each recipe's doctor. The value from the last recipe
                    // is left in sRecipeGroupID for the charge and invoice rows written after the
                    // loop. The return code is not checked, and a doctor with no active group
                    // leaves an empty ID.
                    lngRes = m_lngGetDoctorGroupId(recipeData.m_strDoctorID, out sRecipeGroupID);

                    //处方ID关联处理
                    strSql = @"select a.seqid, a.outpatrecipeid_chr, b.greenflag_int
                              from t_opr_reciperelation a, t_opr_outpatientrecipe b
                             where a.outpatrecipeid_chr = b.outpatrecipeid_chr
                               and a.seqid = ?
                               and a.outpatrecipeid_chr = ?";

                    // Looks for an existing relation row keyed by the base recipe number and this
                    // recipe's ID, joined to the recipe header to get its green flag. dt must come
                    // back non-null, since its Rows are read directly.
                    objHRPClsSvc.CreateDatabaseParameter(2, ref objDataParameterArr);
                    objDataParameterArr[0].Value = recipebaseno;
                    objDataParameterArr[1].Value = recipeData.m_strOutpatRecipeID;

                    lngRes = objHRPClsSvc.lngGetDataTableWithParameters(strSql, ref dt, objDataParameterArr);

                    if (dt.Rows.Count > 0)
                    {
                        // For an existing relation whose recipe is green, the charge number is
                        // written only where the row still holds the placeholder '*'. A relation
                        // already bound to a charge keeps its number.
                        if (dt.Rows[0]["greenflag_int"].ToString() == "1")
                        {
                            strSql = @"update t_opr_reciperelation set chargeno_chr = ? where chargeno_chr = '*' and seqid = ? and outpatrecipeid_chr = ?";

                            objHRPClsSvc.CreateDatabaseParameter(3, ref objDataParameterArr);
                            objDataParameterArr[0].Value = ChargeNo;
                            objDataParameterArr[1].Value = recipebaseno;
                            objDataParameterArr[2].Value = recipeData.m_strOutpatRecipeID;

                            lngRes = objHRPClsSvc.lngExecuteParameterSQL(strSql, ref lngRecCnt, objDataParameterArr);
                        }
                        else
                        {
                            // Any other existing relation is rebound unconditionally to this
                            // charge and gets mcflag_int set to 1.
                            strSql = @"update t_opr_reciperelation set mcflag_int = 1, chargeno_chr = ? where seqid = ? and outpatrecipeid_chr = ?";

                            objHRPClsSvc.CreateDatabaseParameter(3, ref objDataParameterArr);
                            objDataParameterArr[0].Value = ChargeNo;
                            objDataParameterArr[1].Value = recipebaseno;
                            objDataParameterArr[2].Value = recipeData.m_strOutpatRecipeID;

                            lngRes = objHRPClsSvc.lngExecuteParameterSQL(strSql, ref lngRecCnt, objDataParameterArr);
                        }
                    }
                    else
                    {
                        // With no relation row yet, one is created that links the base number,
                        // this recipe and the new charge number.
                        strSql = @"insert into t_opr_reciperelation (seqid, outpatrecipeid_chr, chargeno_chr)                                                              
                                                              values (?, ?, ?)";

                        objHRPClsSvc.CreateDatabaseParameter(3, ref objDataParameterArr);
                        objDataParameterArr[0].Value = recipebaseno;
                        objDataParameterArr[1].Value = recipeData.m_strOutpatRecipeID;
                        objDataParameterArr[2].Value = ChargeNo;

                        lngRes = objHRPClsSvc.lngExecuteParameterSQL(strSql, ref lngRecCnt, objDataParameterArr);
                    }

                    if (!p_blnGreenRecipe)
                    {
                        // Removes the recipe header and all six detail tables for this recipe, so
                        // the header and details inserted below replace them rather than duplicate
                        // them. The call uses its own service instance, and its return code is not
                        // checked.
                        m_mthDeleteRecipeDetail(recipeData.m_strOutpatRecipeID);
                    }
                   
                    {
                        if (!p_blnGreenRecipe)//非绿色处方要更新处方表的类型
                        {
                            // Counts today's recipes for the same patient, doctor and hjalriria ID
                            // that have status 2 and recipe flag 1. This recipe's own header was
                            // just deleted, so it cannot match itself.
                            strSql = @"select t.pstauts_int,t.recipeflag_int,t.*,t.rowid
                                from t_opr_outpatientrecipe t
                                where t.patientid_chr = ?
                                and t.diagdr_chr = ?
                                and t.recorddate_dat between to_date (?, 'yyyy-mm-dd hh24:mi:ss') and to_date (?, 'yyyy-mm-dd hh24:mi:ss') 
                                and t.pstauts_int = 2
                                and t.recipeflag_int = 1
                                and t.hjalririaid_chr = ?";

                            objHRPClsSvc.CreateDatabaseParameter(5, ref objDataParameterArr);
                            objDataParameterArr[0].Value = recipeData.m_strPatientID;
                            objDataParameterArr[1].Value = recipeData.m_strDoctorID;
                            // The day bounds come from the application server clock via
                            // ToShortDateString. The server's short date format must therefore
                            // read as yyyy-mm-dd for to_date to accept it.
                            objDataParameterArr[2].Value = System.DateTime.Now.ToShortDateString() + " 00:00:00";
                            objDataParameterArr[3].Value = System.DateTime.Now.ToShortDateString() + " 23:59:59";
                            objDataParameterArr[4].Value = p_strHjalririaId;
                            objHRPClsSvc.lngGetDataTableWithParameters(strSql, ref dt, objDataParameterArr);

                            //判断是否为初诊，只判断是否是第一张处方
                            if (dt.Rows.Count == 0)
                            {
                                // m_intType is later bound to recipeflag_int, the same column this
                                // query filters on. When nothing matches it becomes 1 on the
                                // caller's object; otherwise the incoming value is kept.
                                recipeData.m_intType = 1;
                            }

                            // Column mapping is not by name: m_intType goes to recipeflag_int,
                            // m_strRecipeType goes to type_int, and barcode_chr is filled by
                            // seq_barcode.nextval inside the statement.
                            strSql = @"insert into t_opr_outpatientrecipe
  (outpatrecipeid_chr,patientid_chr,createdate_dat,registerid_chr,diagdr_chr,
   diagdept_chr,recordemp_chr,recorddate_dat,pstauts_int,paytypeid_chr,
   recipeflag_int,groupid_chr,casehisid_chr,type_int,createtype_int,
   deptmed_int,archtakeflag_int,opfurtherdiag_int,confirmdesc_vchr,recipeorgdate_dat,
   wmisused_int,hjalririaid_chr,barcode_chr,ishjalririarecipe)
values
  (?,?,to_date(?, 'yyyy-mm-dd hh24:mi:ss'),?,?,
   ?,?,to_date(?, 'yyyy-mm-dd hh24:mi:ss'),?,?,
   ?,?,?,?,?,
   ?,?,?,?,?,
   ?,?,seq_barcode.nextval,?)
";

                            // Twenty-three parameters bind in column order, skipping barcode_chr.
                            // recorddate_dat uses the database time captured at the start.
                            objHRPClsSvc.CreateDatabaseParameter(23, ref objDataParameterArr);
                            objDataParameterArr[0].Value = recipeData.m_strOutpatRecipeID;
                            objDataParameterArr[1].Value = recipeData.m_strPatientID;
                            objDataParameterArr[2].Value = recipeData.m_strCreateDate;
                            objDataParameterArr[3].Value = recipeData.m_strRegisterID;
                            objDataParameterArr[4].Value = recipeData.m_strDoctorID;
                            objDataParameterArr[5].Value = recipeData.m_strDepID;
                            objDataParameterArr[6].Value = recipeData.m_strOperatorID;
                            objDataParameterArr[7].Value = dtmCurrent.ToString("yyyy-MM-dd HH:mm:ss");
                            objDataParameterArr[8].Value = recipeData.m_intPStatus;
                            objDataParameterArr[9].Value = recipeData.m_strPatientType;
                            objDataParameterArr[10].Value = recipeData.m_intType;
                            objDataParameterArr[11].Value = sRecipeGroupID;
                            objDataParameterArr[12].Value = recipeData.m_strCaseHistoryID;
                            objDataParameterArr[13].Value = recipeData.m_strRecipeType;
                            objDataParameterArr[14].Value = recipeData.intCreatetype;
                            objDataParameterArr[15].Value = recipeData.intDeptmed;

                            // archtakeflag_int is forced to 1 when the recipe was created with
                            // type 1 and has a non-blank register ID; otherwise the recipe's own
                            // flag is stored. m_strRegisterID must be non-null for this test.
                            if (recipeData.intCreatetype == 1 && recipeData.m_strRegisterID.Trim() != string.Empty)
                            {
                                objDataParameterArr[16].Value = 1;
                            }
                            else
                            {
                                objDataParameterArr[16].Value = recipeData.intArchtakeflag;
                            }

                            objDataParameterArr[17].Value = recipeData.opfurtherdiagflag;
                            objDataParameterArr[18].Value = recipeData.m_strConfirmDesc;

                            // A blank original date falls back to database time. Otherwise the
                            // string is parsed by Convert.ToDateTime under the current culture,
                            // and an unparseable value throws into the outer catch, giving -2.
                            if (recipeData.m_strRecipeOrgDate == string.Empty)
                            {
                                objDataParameterArr[19].Value = dtmCurrent;
                            }
                            else
                            {
                                objDataParameterArr[19].Value = Convert.ToDateTime(recipeData.m_strRecipeOrgDate);
                            }

                            // Boolean flags are stored as the integers 1 or 0, here and for
                            // ishjalririarecipe.
                            objDataParameterArr[20].Value = recipeData.m_blnWmIsUse ? 1 : 0;

                            objDataParameterArr[21].Value = p_strHjalririaId;

                            objDataParameterArr[22].Value = recipeData.blHjalriria ? 1 : 0;

                            lngRes = objHRPClsSvc.lngExecuteParameterSQL(strSql, ref lngRecCnt, objDataParameterArr);
                        }
                        else
                        {
                            //如果是绿色处方，则要将处方的处方时间和状态修改
                            strSql = @"update t_opr_outpatientrecipe b set b.recorddate_dat = sysdate, b.pstauts_int = 2 where b.greenflag_int = 1 and b.outpatrecipeid_chr = ? ";

                            // A green recipe keeps its existing header and is only re-dated to
                            // sysdate with status 2. The greenflag_int = 1 condition leaves a
                            // header without that flag untouched.
                            objHRPClsSvc.CreateDatabaseParameter(1, ref objDataParameterArr);
                            objDataParameterArr[0].Value = recipeData.m_strOutpatRecipeID;

                            lngRes = objHRPClsSvc.lngExecuteParameterSQL(strSql, ref lngRecCnt, objDataParameterArr);
                        }

                        // Runs for green and non-green recipes alike, setting status 1 on every
                        // attach relation whose source item is this recipe.
                        strSql = @"update t_opr_attachrelation set status_int = 1 where sourceitemid_vchr = ?";

                        objHRPClsSvc.CreateDatabaseParameter(1, ref objDataParameterArr);
                        objDataParameterArr[0].Value = recipeData.m_strOutpatRecipeID;

                        lngRes = objHRPClsSvc.lngExecuteParameterSQL(strSql, ref lngRecCnt, objDataParameterArr);

                        // This runs only when p_strHjalririaId is "0000506" and setting 6020 reads
                        // "1". It then marks the t_gtpacs_apply rows of this recipe with
                        // coststatus 1.
                        if (p_strHjalririaId.Equals("0000506"))
                        {
                            strSql = @"select a.setstatus_int from t_sys_setting a where a.setid_chr = '6020'";

                            DataTable dtOnceTable = null;

                            // Because this sits inside the per-recipe loop, setting 6020 is read
                            // again for each recipe. Only the first column of the first row is
                            // compared.
                            lngRes = objHRPClsSvc.lngGetDataTableWithoutParameters(strSql, ref dtOnceTable);

                            if (dtOnceTable != null && dtOnceTable.Rows.Count > 0 && dtOnceTable.Rows[0][0].ToString().Equals("1"))
                            {
                                strSql = @"update t_gtpacs_apply t set t.coststatus_int = 1 where sourceitemid_vchr = ?";

                                objHRPClsSvc.CreateDatabaseParameter(1, ref objDataParameterArr);
                                objDataParameterArr[0].Value = recipeData.m_strOutpatRecipeID;

                                lngRes = objHRPClsSvc.lngExecuteParameterSQL(strSql, ref lngRecCnt, objDataParameterArr);
                            }
                        }

                        #region 检验检查收费回传接口 
                        clsLisInterface objLisInterface = null;

                        // If the lab interface cannot be constructed, the error is swallowed and
                        // the charge-status callback is skipped for this recipe.
                        try
                        {
                            objLisInterface = new clsLisInterface();
                        }
                        catch
                        {

                        }

                        if (objLisInterface != null)
                        { 
                            string error = string.Empty;

                            clsInfChargeStatus_VO obj = new clsInfChargeStatus_VO();
                            
                            obj.m_strOutPatrecipeID = recipeData.m_strOutpatRecipeID;
                            // Every recipe reports the number of the first invoice, however many
                            // invoices the charge has.
                            obj.m_strINVOICENO = Invoice_VOArr[0].m_strINVOICENO_VCHR;
                            
                            try
                            {
                                // Only an explicit false result aborts. An exception from the call
                                // is swallowed, and the charge continues as if the callback had
                                // succeeded.
                                bool blnCharge = objLisInterface.m_blnUpdateChargeStatus(obj, LisPatientType.Outpatient, enmHjalriria.FCPEOPLEHOSITAL, p_strHjalririaId, ref error);
                                objLisInterface = null;

                                if (!blnCharge)
                                {
                                    ContextUtil.SetAbort();
                                    return -100;
                                }
                            }
                            catch
                            {
                            }
                        }

                        #endregion

                        #region 检查收费状态回写

                        objLisInterface = null;

                        // The hjalriria code chooses the imaging write-back. "0000572" marks
                        // studies by recipe id. Every other code updates by checkapply_vchr for
                        // each invoice's recipe id.
                        if (m_strHjalririaCode == "0000572")
                        {
                            // Marks as charged the study rows whose studypatientin equals this
                            // recipe's ID.
                            strSql = @"update t_patientandstudyinfo a set a.charged = 1 where a.studypatientin = ?";

                            objHRPClsSvc.CreateDatabaseParameter(1, ref objDataParameterArr);
                            objDataParameterArr[0].Value = recipeData.m_strOutpatRecipeID;

                            lngRes = objHRPClsSvc.lngExecuteParameterSQL(strSql, ref lngRecCnt, objDataParameterArr);
                        }
                        else
                        {
                            // Uses the recipe IDs the caller placed on the invoices; the invoice
                            // loop further down overwrites them with the base number, but only
                            // after this. Since this sits inside the per-recipe loop, the same
                            // invoices are updated once per recipe.
                            strSql = @"update t_patientandstudyinfo set studystate = 0, chargedatetime = to_date (?,'yyyy-mm-dd hh24:mi:ss'),status_int = 1 where checkapply_vchr = ?";

                            for (int i = 0; i < Invoice_VOArr.Length; i++)
                            {
                                objHRPClsSvc.CreateDatabaseParameter(2, ref objDataParameterArr);
                                // The charge time is the application server clock rendered by
                                // DateTime.ToString. That text must fit the yyyy-mm-dd hh24:mi:ss
                                // mask given to to_date.
                                objDataParameterArr[0].Value = System.DateTime.Now.ToString();
                                objDataParameterArr[1].Value = Invoice_VOArr[i].m_strOUTPATRECIPEID_CHR;
                                lngRes = objHRPClsSvc.lngExecuteParameterSQL(strSql, ref lngRecCnt, objDataParameterArr);
                            }
                        }
                        #endregion

                        //检验信息比图像信息先插入，所以要根据检验信息进行回扣
                        if (m_strHjalririaCode == "0000506")
                        {
                            // Both the _b study table and the main study table are marked charged
                            // for this recipe with database time. This is in addition to the
                            // update from the preceding code test, which for this code takes the
                            // checkapply_vchr branch.
                            strSql = @"update t_patientandstudyinfo_b a set a.charged = 1 , a.readed = '0',
                                    a.CHARGEDATETIME=sysdate where a.studypatientin = ?";

                            objHRPClsSvc.CreateDatabaseParameter(1, ref objDataParameterArr);
                            objDataParameterArr[0].Value = recipeData.m_strOutpatRecipeID;
                            lngRes = objHRPClsSvc.lngExecuteParameterSQL(strSql, ref lngRecCnt, objDataParameterArr);

                            strSql = @"update t_patientandstudyinfo a set a.charged = 1,
                                    a.CHARGEDATETIME=sysdate where a.studypatientin = ?";

                            objHRPClsSvc.CreateDatabaseParameter(1, ref objDataParameterArr);
                            objDataParameterArr[0].Value = recipeData.m_strOutpatRecipeID;
                            lngRes = objHRPClsSvc.lngExecuteParameterSQL(strSql, ref lngRecCnt, objDataParameterArr);
                        }

                        if (!p_blnGreenRecipe)
                        {
                            //清除处方医嘱表信息
                            if (RecipeOrderArr.Count > 0)
                            {
                                // Clears this recipe's order dictionary rows so the bulk order
                                // insert after the loop does not duplicate them. It runs only when
                                // RecipeOrderArr has entries, and RecipeOrderArr must be non-null.
                                strSql = @"delete from t_opr_outpatient_orderdic a where a.outpatrecipeid_chr = ?";

                                objHRPClsSvc.CreateDatabaseParameter(1, ref objDataParameterArr);
                                objDataParameterArr[0].Value = recipeData.m_strOutpatRecipeID;
                                lngRes = objHRPClsSvc.lngExecuteParameterSQL(strSql, ref lngRecCnt, objDataParameterArr);
                            }

                            foreach (clsMedrecipesend_VO medicineSend in MedicineSendArr)
                            {
                                // The send object's recipe ID is overwritten with the current
                                // recipe before the insert, so each object in MedicineSendArr gets
                                // one row per recipe. Two recipes and one send object give two
                                // rows, and the object ends up holding the last recipe's ID.
                                medicineSend.m_strOUTPATRECIPEID_CHR = recipeData.m_strOutpatRecipeID;

                                strSql = @"insert into t_opr_medrecipesend
                                                (outpatrecipeid_chr, recipetype_int, medstoreid_chr,
                                                 windowid_chr, pstatus_int, senddate_dat, sendemp_chr, sendwindowid
                                                )
                                         values (?, ?, ?,
                                                 ?, ?, to_date (?, 'yyyy-mm-dd hh24:mi:ss'), ?, ? 
                                                )";

                                // Eight parameters bind in column order, and senddate is parsed
                                // from the string with the yyyy-mm-dd hh24:mi:ss mask.
                                objHRPClsSvc.CreateDatabaseParameter(8, ref objDataParameterArr);
                                objDataParameterArr[0].Value = medicineSend.m_strOUTPATRECIPEID_CHR;
                                objDataParameterArr[1].Value = medicineSend.m_strRECIPETYPE_INT;
                                objDataParameterArr[2].Value = medicineSend.m_strMedstroeID_CHR;
                                objDataParameterArr[3].Value = medicineSend.m_strWINDOWID_CHR;
                                objDataParameterArr[4].Value = medicineSend.m_intPSTATUS_INT;
                                objDataParameterArr[5].Value = medicineSend.m_strSENDDATE_DAT;
                                objDataParameterArr[6].Value = medicineSend.m_strSENDEMP_CHR;
                                objDataParameterArr[7].Value = medicineSend.m_strSendWINDOWID_CHR;
                                lngRes = objHRPClsSvc.lngExecuteParameterSQL(strSql, ref lngRecCnt, objDataParameterArr);
                            }
                        }
                    }//end


                }//end for

                #region 传送检查检验申请信息
                // Writes one lis_getyz row per entry, once for the whole charge rather than per
                // recipe. LisInterfaceArr must be non-null even when it is empty.
                if (LisInterfaceArr.Count > 0)
                {
                    for (int i = 0; i < LisInterfaceArr.Count; i++)
                    {
                        strSql = @"insert into lis_getyz
                                            (pat_name, pat_sex, pat_age, pat_dept_name, pat_dept_code,
                                             pat_bed_no, pat_zyh, pat_cardno, pat_times, pat_itemcode,
                                             pat_itemprice, pat_itemname, pat_itemnum, pat_yzh, pat_sf_flag,
                                             pat_exec_datetime, pat_doctor, pat_doctor_code,
                                             pat_diag, pat_fc_flag, pat_type, pat_print_flag, pat_rcpt_no  
                                            )
                                     values (?, ?, ?, ?, ?,
                                             ?, ?, ?, ?, ?,
                                             ?, ?, ?, ?, ?,
                                             sysdate, ?, ?,
                                             ?, ?, ?, 0, ?  
                                            )";

                        objHRPClsSvc.CreateDatabaseParameter(21, ref objDataParameterArr);
                        // An element that is not a clsLISInterface1_VO becomes null through as.
                        // The first field read then throws into the outer catch, giving -2.
                        clsLISInterface1_VO objVO = LisInterfaceArr[i] as clsLISInterface1_VO;
                        objDataParameterArr[0].Value = objVO.pat_name;
                        objDataParameterArr[1].Value = objVO.pat_sex;
                        objDataParameterArr[2].Value = objVO.pat_age;
                        objDataParameterArr[3].Value = objVO.pat_dept_name;
                        objDataParameterArr[4].Value = objVO.pat_dept_code;
                        objDataParameterArr[5].Value = objVO.pat_bed_no;
                        // pat_zyh receives the base recipe number rather than a value from the
                        // entry. pat_sf_flag is fixed at "1", pat_exec_datetime is sysdate,
                        // pat_print_flag is 0 and pat_rcpt_no is the first invoice number.
                        objDataParameterArr[6].Value = recipebaseno;
                        objDataParameterArr[7].Value = objVO.pat_cardno;
                        objDataParameterArr[8].Value = objVO.pat_times;
                        objDataParameterArr[9].Value = objVO.pat_itemcode;
                        objDataParameterArr[10].Value = objVO.pat_itemprice;
                        objDataParameterArr[11].Value = objVO.pat_itemname;
                        objDataParameterArr[12].Value = objVO.pat_itemnum;
                        objDataParameterArr[13].Value = objVO.pat_yzh;
                        objDataParameterArr[14].Value = "1";
                        objDataParameterArr[15].Value = objVO.pat_doctor;
                        objDataParameterArr[16].Value = objVO.pat_doctor_code;
                        objDataParameterArr[17].Value = objVO.pat_diag;
                        objDataParameterArr[18].Value = objVO.pat_fc_flag;
                        objDataParameterArr[19].Value = objVO.pat_type;
                        objDataParameterArr[20].Value = Invoice_VOArr[0].m_strINVOICENO_VCHR;
                        lngRes = objHRPClsSvc.lngExecuteParameterSQL(strSql, ref lngRecCnt, objDataParameterArr);
                    }
                }

                // PacsInterfaceArr must be non-null even when empty. These study rows are inserted
                // after the per-recipe loop, so the charged updates made in that loop reach only
                // study rows that existed before this call.
                if (PacsInterfaceArr.Count > 0)
                {
                    for (int i = 0; i < PacsInterfaceArr.Count; i++)
                    {
                        // checkapply_vchr is a new seq_orderexecid value left-padded with zeros to
                        // 18 characters, so 1234 becomes "000000000000001234". applydate_dat is
                        // sysdate.
                        strSql = @"insert into t_patientandstudyinfo
                                            (patientid, patientnamechinese, patientsex, patientage, ageunit,
                                             appliephysician, appliedepartment, studybodypart,
                                             clinicdiagnose, clinicsymptom, studyrequesmemo, studypatientin,
                                             studypatientbed, payquantity, telephone, othercontact,
                                             studypatientout, idchina, charged, checkapply_vchr, applydate_dat
                                            )
                                     values (?, ?, ?, ?, ?,
                                             ?, ?, ?,
                                             ?, ?, ?, ?,
                                             ?, ?, ?, ?,
                                             ?, ?, ?, lpad(seq_orderexecid.nextval, 18, '0'), sysdate
                                            )";

                        // Nineteen parameters, because checkapply_vchr and applydate_dat are
                        // computed inside the statement.
                        objHRPClsSvc.CreateDatabaseParameter(19, ref objDataParameterArr);
                        clsPACSInterface_VO objVO = PacsInterfaceArr[i] as clsPACSInterface_VO;

                        objDataParameterArr[0].Value = objVO.patientid;
                        objDataParameterArr[1].Value = objVO.patientnamechinese;
                        objDataParameterArr[2].Value = objVO.patientsex;
                        objDataParameterArr[3].Value = objVO.patientage;
                        objDataParameterArr[4].Value = objVO.ageunit;
                        objDataParameterArr[5].Value = objVO.appliephysician;
                        objDataParameterArr[6].Value = objVO.appliedepartment;
                        objDataParameterArr[7].Value = objVO.studybodypart;
                        objDataParameterArr[8].Value = objVO.clinicdiagnose;
                        objDataParameterArr[9].Value = objVO.clinicsymptom;
                        objDataParameterArr[10].Value = objVO.studyrequesmemo;
                        // studypatientin receives the base recipe number, and charged is bound as
                        // "1".
                        objDataParameterArr[11].Value = recipebaseno;
                        objDataParameterArr[12].Value = objVO.studypatientbed;
                        objDataParameterArr[13].Value = objVO.payquantity;
                        objDataParameterArr[14].Value = objVO.telephone;
                        objDataParameterArr[15].Value = objVO.othercontact;
                        objDataParameterArr[16].Value = objVO.studypatientout;
                        objDataParameterArr[17].Value = objVO.idchina;
                        objDataParameterArr[18].Value = "1";
                        lngRes = objHRPClsSvc.lngExecuteParameterSQL(strSql, ref lngRecCnt, objDataParameterArr);
                    }
                }
                #endregion
                // The per-type lists stay null unless RecipeDetail_VOArr has elements, and they
                // are read only inside that branch.
                ArrayList RecipeDetailPWMArr = null;
                ArrayList RecipeDetailCMArr = null;
                ArrayList RecipeDetailChkArr = null;
                ArrayList RecipeDetailTestArr = null;
                ArrayList RecipeDetailOpsArr = null;
                ArrayList RecipeDetailOthArr = null;
                int intIndex = 0;

                #region 新增明细,判断是新增还是绿色处方
                #region 医嘱数据,判断是新增还是绿色处方

                // Orders are re-inserted only for non-green charges; a green charge keeps its
                // existing order rows, since their delete did not run either. RecipeOrderArr must
                // be non-null.
                if (RecipeOrderArr.Count > 0)
                {
                    //新增医嘱数据
                    if (!p_blnGreenRecipe)
                    {
                        strSql = @"insert into t_opr_outpatient_orderdic
                                        (orderid_int, outpatrecipeid_chr, tableindex_int, orderque_int,
                                         orderdicid_chr, orderdicname_vchr, spec_vchr, qty_dec,
                                         attachid_vchr, sampleid_vchr, checkpartid_vchr, pricemny_dec,
                                         totalmny_dec, attachorderid_vchr, attachorderbasenum_dec,
                                         sbbasemny_dec, execdeptid_chr, execdeptname_vchr, billrowno_int, quickflag_int,desc_vchr
                                        )
                                 values (seq_recipeorderid.nextval, ?, ?, ?,
                                         ?, ?, ?, ?,
                                         ?, ?, ?, ?,
                                         ?, ?, ?,
                                         ?, ?, ?, ?, ? ,?
                                        )";

                        // Twenty DbType entries, one per placeholder, because orderid_int comes
                        // from seq_recipeorderid.nextval. Their order must match both the column
                        // list and the value assignments below.
                        DbType[] paraType = {DbType.String, DbType.Int32, DbType.Int32, DbType.String, DbType.String,
                                    DbType.String, DbType.Decimal, DbType.String, DbType.String, DbType.String,
                                    DbType.Decimal, DbType.Decimal, DbType.String, DbType.Decimal, DbType.Decimal,
                                    DbType.String, DbType.String, DbType.Int32, DbType.Int32,DbType.String};

                        // Values are laid out column by column: objValueArrs[c][r] holds
                        // placeholder c for order row r, so each inner array has one slot per
                        // order.
                        object[][] objValueArrs = new object[paraType.Length][];

                        for (int i = 0; i < objValueArrs.Length; i++)
                        {
                            objValueArrs[i] = new object[RecipeOrderArr.Count];
                        }

                        for (int j = 0; j < RecipeOrderArr.Count; j++)
                        {
                            clsOutpatientOrderRecipeDe_VO objFelRecipeOrderData = 
                                RecipeOrderArr[j] as clsOutpatientOrderRecipeDe_VO;

                            // Resetting to -1 makes the first ++intIndex address column 0. Adding
                            // or moving a column means changing the SQL, the DbType list and this
                            // assignment sequence together.
                            intIndex = -1;

                            // A blank recipe ID on the order falls back to the base recipe number.
                            // m_strOutpatRecipeID must be non-null because it is trimmed.
                            objValueArrs[++intIndex][j] = objFelRecipeOrderData.m_strOutpatRecipeID.Trim() == "" ? recipebaseno : objFelRecipeOrderData.m_strOutpatRecipeID;
                            objValueArrs[++intIndex][j] = objFelRecipeOrderData.m_strTableIndex;
                            objValueArrs[++intIndex][j] = objFelRecipeOrderData.m_strRowNo;
                            objValueArrs[++intIndex][j] = objFelRecipeOrderData.m_strOrderID;
                            objValueArrs[++intIndex][j] = objFelRecipeOrderData.m_strOrderName;
                            objValueArrs[++intIndex][j] = objFelRecipeOrderData.m_strOrderSpec;
                            objValueArrs[++intIndex][j] = objFelRecipeOrderData.m_decQty;
                            // m_strAttachID may have been filled earlier in this call from the
                            // returned lab or imaging applications.
                            objValueArrs[++intIndex][j] = objFelRecipeOrderData.m_strAttachID;
                            objValueArrs[++intIndex][j] = objFelRecipeOrderData.m_strSampleID;
                            objValueArrs[++intIndex][j] = objFelRecipeOrderData.m_strCheckPartID;
                            objValueArrs[++intIndex][j] = objFelRecipeOrderData.m_decPriceMny;
                            objValueArrs[++intIndex][j] = objFelRecipeOrderData.m_decTotalMny;
                            objValueArrs[++intIndex][j] = objFelRecipeOrderData.m_strAttachOrderID;
                            objValueArrs[++intIndex][j] = objFelRecipeOrderData.m_decAttachOrderBaseNum;
                            objValueArrs[++intIndex][j] = objFelRecipeOrderData.m_decSbBaseMny;
                            //记帐医嘱增加科室！
                            objValueArrs[++intIndex][j] = objFelRecipeOrderData.m_strExecDeptID;
                            objValueArrs[++intIndex][j] = objFelRecipeOrderData.m_strExecDeptName;
                            objValueArrs[++intIndex][j] = objFelRecipeOrderData.m_strBillNo;
                            objValueArrs[++intIndex][j] = objFelRecipeOrderData.m_strQuickflag;//c.quickflag_int 
                            objValueArrs[++intIndex][j] = objFelRecipeOrderData.m_strDesc;
                        }

                        lngRes = objHRPClsSvc.m_lngSaveArrayWithParameters(strSql, objValueArrs, paraType);
                    }
                }

                #region 明细

                // Every detail row goes into the general item table t_opr_oprecipeitemde, for
                // green and non-green charges alike; the type-specific tables below are written
                // only for non-green ones. RecipeDetail_VOArr must be non-null.
                if (RecipeDetail_VOArr.Length > 0)
                {
                    RecipeDetailPWMArr = new ArrayList();
                    RecipeDetailCMArr = new ArrayList();
                    RecipeDetailChkArr = new ArrayList();
                    RecipeDetailTestArr = new ArrayList();
                    RecipeDetailOpsArr = new ArrayList();
                    RecipeDetailOthArr = new ArrayList();

                    // Thirteen columns, all bound, match the thirteen DbType entries. As in the
                    // other detail tables, a blank recipe ID falls back to the base number.
                    strSql = @"insert into t_opr_oprecipeitemde
                                            (outpatrecipeid_chr, itemid_chr, qty_dec, unitid_chr, price_mny,
                                             tolprice_mny, discount_dec, recipetype_int, execdeptid_chr, billrowno_int,
                                             unittype_int, unitscale_dec, ispatientmed_int   
                                            )
                                     values (?, ?, ?, ?, ?,
                                             ?, ?, ?, ?, ?,
                                             ?, ?, ?
                                            )";

                    DbType[] paraType = {DbType.String, DbType.String, DbType.Decimal, 
                                            DbType.String, DbType.Decimal, DbType.Decimal, 
                                            DbType.Decimal, DbType.String, DbType.String,
                                            DbType.Int32, DbType.String, DbType.String,
                                            DbType.Int32};

                    object[][] objValueArrs = new object[paraType.Length][];

                    for (int i = 0; i < objValueArrs.Length; i++)
                    {
                        objValueArrs[i] = new object[RecipeDetail_VOArr.Length];
                    }

                    for (int j = 0; j < RecipeDetail_VOArr.Length; j++)
                    {
                        // Sorts each detail into one of six lists by its strType code, "0001" to
                        // "0006". A detail with any other code joins no list and is written only
                        // to the general item table.
                        switch (RecipeDetail_VOArr[j].strType)
                        {
                            case "0001":
                                RecipeDetailPWMArr.Add(RecipeDetail_VOArr[j]);//西药
                                break;
                            case "0002":
                                RecipeDetailCMArr.Add(RecipeDetail_VOArr[j]);//中药
                                break;
                            case "0003":
                                RecipeDetailChkArr.Add(RecipeDetail_VOArr[j]);//检查 
                                break;
                            case "0004":
                                RecipeDetailTestArr.Add(RecipeDetail_VOArr[j]);//检验
                                break;
                            case "0005":
                                RecipeDetailOpsArr.Add(RecipeDetail_VOArr[j]);//手术  
                                break;
                            case "0006":
                                RecipeDetailOthArr.Add(RecipeDetail_VOArr[j]);
                                break;
                        }

                        intIndex = -1;
                        objValueArrs[++intIndex][j] = RecipeDetail_VOArr[j].m_strOutpatRecipeID.Trim() == string.Empty ? recipebaseno : RecipeDetail_VOArr[j].m_strOutpatRecipeID;
                        objValueArrs[++intIndex][j] = RecipeDetail_VOArr[j].strCharegeItemID;
                        objValueArrs[++intIndex][j] = RecipeDetail_VOArr[j].decQuantity;
                        objValueArrs[++intIndex][j] = RecipeDetail_VOArr[j].strUint;
                        objValueArrs[++intIndex][j] = RecipeDetail_VOArr[j].decPrice;
                        objValueArrs[++intIndex][j] = RecipeDetail_VOArr[j].decSumMoney;
                        // The discount is divided by 100 only for this table. A decDiscount of 90
                        // is stored here as 0.9, while the type-specific tables below receive 90
                        // unchanged.
                        objValueArrs[++intIndex][j] = RecipeDetail_VOArr[j].decDiscount / 100;
                        objValueArrs[++intIndex][j] = RecipeDetail_VOArr[j].strType;
                        objValueArrs[++intIndex][j] = RecipeDetail_VOArr[j].m_strExecDeptID;
                        objValueArrs[++intIndex][j] = RecipeDetail_VOArr[j].strBillNO;
                        objValueArrs[++intIndex][j] = RecipeDetail_VOArr[j].UnitType;

                        objValueArrs[++intIndex][j] = RecipeDetail_VOArr[j].UnitScale;


                        objValueArrs[++intIndex][j] = RecipeDetail_VOArr[j].m_intIsPatMed;
                    }

                    lngRes = objHRPClsSvc.m_lngSaveArrayWithParameters(strSql, objValueArrs, paraType);

                    if (!p_blnGreenRecipe)
                    {
                        clsRecipeDetail_VO objVO = null;

                        //西药
                        if (RecipeDetailPWMArr.Count > 0)
                        {
                            // outpatrecipedeid_chr comes from seq_recipeid.nextval, as in all six
                            // type-specific tables, so it has no DbType entry. The remaining 33
                            // placeholders map one to one onto DBPara.
                            strSql = @"insert into t_opr_outpatientpwmrecipede
                                                    (outpatrecipeid_chr, rowno_chr, itemid_chr, unitid_chr,
                                                     tolqty_dec, unitprice_mny, tolprice_mny, outpatrecipedeid_chr,
                                                     discount_dec, medstoreid_chr, windowid_chr, usageid_chr,
                                                     freqid_chr, qty_dec, days_int, hypetest_int, desc_vchr,
                                                     itemspec_vchr, dosage_dec, dosageunit_chr, attachparentid_vchr,
                                                     attachitembasenum_dec, usageparentid_vchr, usageitembasenum_dec,
                                                     itemname_vchr, deptmed_int, execdeptid_chr, execdeptname_vchr, rowno_vchr2, 
                                                     billrowno_int, unittype_int, unitscale_dec, inhjalririausetimes_dec, ispatientmed_int      
                                                    )
                                             values (?, ?, ?, ?,
                                                     ?, ?, ?, seq_recipeid.nextval,
                                                     ?, ?, ?, ?,
                                                     ?, ?, ?, ?, ?,
                                                     ?, ?, ?, ?,
                                                     ?, ?, ?,
                                                     ?, ?, ?, ?, ?, 
                                                     ?, ?, ?, ?, ?
                                                    )";

                            DbType[] DBPara = { DbType.String, DbType.String, DbType.String, DbType.String, 
                                                  DbType.Decimal, DbType.Decimal, DbType.Decimal, DbType.Decimal,
                                                  DbType.String, DbType.String, DbType.String, DbType.String, 
                                                  DbType.String, DbType.String, DbType.String, DbType.String, 
                                                  DbType.String,DbType.Decimal,DbType.String,DbType.String,
                                                  DbType.Decimal,DbType.String,DbType.Decimal,DbType.String,
                                                  DbType.Int32,DbType.String,DbType.String,DbType.String, 
                                                  DbType.Int32, DbType.String, DbType.String, DbType.Decimal, DbType.Int32};

                            object[][] objValueArr = new object[DBPara.Length][];

                            for (int i = 0; i < objValueArr.Length; i++)
                            {
                                objValueArr[i] = new object[RecipeDetailPWMArr.Count];
                            }

                            for (int i = 0; i < RecipeDetailPWMArr.Count; i++)
                            {
                                objVO = RecipeDetailPWMArr[i] as clsRecipeDetail_VO;

                                intIndex = -1;
                                objValueArr[++intIndex][i] = objVO.m_strOutpatRecipeID.Trim() == string.Empty ? recipebaseno : objVO.m_strOutpatRecipeID;
                                // This table takes rowno_chr from strRowNO and also stores
                                // strRowNO2 in rowno_vchr2. The chk, test, ops and oth tables take
                                // rowno_chr from strRowNO2 instead.
                                objValueArr[++intIndex][i] = objVO.strRowNO;
                                objValueArr[++intIndex][i] = objVO.strCharegeItemID;
                                objValueArr[++intIndex][i] = objVO.strUint;
                                objValueArr[++intIndex][i] = objVO.decQuantity;
                                objValueArr[++intIndex][i] = objVO.decPrice;
                                objValueArr[++intIndex][i] = objVO.decSumMoney;
                                objValueArr[++intIndex][i] = objVO.decDiscount;
                                objValueArr[++intIndex][i] = objVO.strMedstroeID;
                                objValueArr[++intIndex][i] = objVO.strWindowsID;
                                objValueArr[++intIndex][i] = objVO.strUsageID;
                                objValueArr[++intIndex][i] = objVO.strFrequencyID;
                                objValueArr[++intIndex][i] = objVO.strDosage;
                                objValueArr[++intIndex][i] = objVO.strDays;
                                objValueArr[++intIndex][i] = objVO.strHYPETEST_INT;
                                objValueArr[++intIndex][i] = objVO.strDESC_VCHR;
                                objValueArr[++intIndex][i] = objVO.m_strItemspec;
                                objValueArr[++intIndex][i] = objVO.m_decDosage;
                                objValueArr[++intIndex][i] = objVO.m_strDosageunit;
                                objValueArr[++intIndex][i] = objVO.m_strATTACHPARENTID_VCHR;
                                objValueArr[++intIndex][i] = objVO.m_decAttachitembasenum;
                                objValueArr[++intIndex][i] = objVO.m_strUSAGEPARENTID_VCHR;
                                objValueArr[++intIndex][i] = objVO.m_decUsageitembasenum;
                                objValueArr[++intIndex][i] = objVO.m_strItemname;
                                objValueArr[++intIndex][i] = objVO.m_intDeptmed;
                               //挪到记帐
                                objValueArr[++intIndex][i] = objVO.m_strExecDeptID;
                                objValueArr[++intIndex][i] = objVO.m_strExecDeptName;
                                objValueArr[++intIndex][i] = objVO.strRowNO2;
                                objValueArr[++intIndex][i] = objVO.strBillNO;
                                objValueArr[++intIndex][i] = objVO.UnitType;
                                objValueArr[++intIndex][i] = objVO.UnitScale;
                                objValueArr[++intIndex][i] = objVO.decInHjalririaUseTimes;

                                objValueArr[++intIndex][i] = objVO.m_intIsPatMed;
                            }

                            lngRes = objHRPClsSvc.m_lngSaveArrayWithParameters(strSql, objValueArr, DBPara);
                        }

                        //中药
                        if (RecipeDetailCMArr.Count > 0)
                        {
                            strSql = @"insert into t_opr_outpatientcmrecipede
                                                    (outpatrecipeid_chr, rowno_chr, itemid_chr, unitid_chr,
                                                     min_qty_dec, unitprice_mny, tolprice_mny, outpatrecipedeid_chr,
                                                     discount_dec, times_int, medstoreid_chr, windowid_chr,
                                                     usageid_chr, qty_dec, sumusage_vchr, itemname_vchr,
                                                     itemspec_vchr, deptmed_int, usagedetail_vchr, execdeptid_chr, 
                                                     execdeptname_vchr, rowno_vchr2, billrowno_int 
                                                    )
                                             values (?, ?, ?, ?,
                                                     ?, ?, ?, seq_recipeid.nextval,
                                                     ?, ?, ?, ?,
                                                     ?, ?, ?, ?,
                                                     ?, ?, ?, ?, 
                                                     ?, ?, ? 
                                                    )";

                            DbType[] DBPara = { DbType.String, DbType.String, DbType.String, DbType.String, 
                                                  DbType.Decimal, DbType.Decimal, DbType.Decimal, DbType.Decimal,
                                                  DbType.Int32, DbType.String, DbType.String, DbType.String, 
                                                  DbType.Decimal, DbType.String, DbType.String, DbType.String, 
                                                  DbType.Int32,DbType.String,DbType.String,DbType.String,
                                                  DbType.String, DbType.Int32};

                            object[][] objValueArr = new object[DBPara.Length][];

                            for (int i = 0; i < objValueArr.Length; i++)
                            {
                                objValueArr[i] = new object[RecipeDetailCMArr.Count];
                            }

                            for (int i = 0; i < RecipeDetailCMArr.Count; i++)
                            {
                                objVO = RecipeDetailCMArr[i] as clsRecipeDetail_VO;

                                intIndex = -1;
                                objValueArr[++intIndex][i] = objVO.m_strOutpatRecipeID.Trim() == string.Empty ? recipebaseno : objVO.m_strOutpatRecipeID;
                                objValueArr[++intIndex][i] = objVO.strRowNO;
                                objValueArr[++intIndex][i] = objVO.strCharegeItemID;
                                objValueArr[++intIndex][i] = objVO.strUint;
                                // Both min_qty_dec and qty_dec store decQuantity divided by CMFs,
                                // and times_int stores CMFs, so a quantity of 30 with CMFs 3 gives
                                // 10 and 3. A CMFs of zero throws DivideByZeroException into the
                                // outer catch, giving -2.
                                objValueArr[++intIndex][i] = objVO.decQuantity / CMFs;
                                objValueArr[++intIndex][i] = objVO.decPrice;
                                objValueArr[++intIndex][i] = objVO.decSumMoney;
                                objValueArr[++intIndex][i] = objVO.decDiscount;
                                objValueArr[++intIndex][i] = CMFs;
                                objValueArr[++intIndex][i] = objVO.strMedstroeID;
                                objValueArr[++intIndex][i] = objVO.strWindowsID;
                                objValueArr[++intIndex][i] = objVO.strUsageID;
                                objValueArr[++intIndex][i] = objVO.decQuantity / CMFs;
                                objValueArr[++intIndex][i] = objVO.strCMedicineUsage;
                                objValueArr[++intIndex][i] = objVO.m_strItemname;
                                objValueArr[++intIndex][i] = objVO.m_strItemspec;
                                objValueArr[++intIndex][i] = objVO.m_intDeptmed;
                                objValueArr[++intIndex][i] = objVO.strDESC_VCHR;
                                //挪到记帐
                                objValueArr[++intIndex][i] = objVO.m_strExecDeptID;
                                objValueArr[++intIndex][i] = objVO.m_strExecDeptName;
                                objValueArr[++intIndex][i] = objVO.strRowNO2;

                                objValueArr[++intIndex][i] = objVO.strBillNO;

                            }

                            lngRes = objHRPClsSvc.m_lngSaveArrayWithParameters(strSql, objValueArr, DBPara);
                        }

                        //检查
                        if (RecipeDetailChkArr.Count > 0)
                        {
                            strSql = @"insert into t_opr_outpatientchkrecipede
                                                    (outpatrecipeid_chr, rowno_chr, itemid_chr, qty_dec, price_mny,
                                                     tolprice_mny, outpatrecipedeid_chr, attachid_vchr, discount_dec,
                                                     medstoreid_chr, windowid_chr, attachparentid_vchr,
                                                     attachitembasenum_dec, usageparentid_vchr, usageitembasenum_dec,
                                                     itemname_vchr, itemspec_vchr, itemunit_vchr,
                                                     itemusagedetail_vchr, orderid_vchr, orderbasenum_dec, execdeptid_chr, execdeptname_vchr, billrowno_int
                                                    )
                                             values (?, ?, ?, ?, ?,
                                                     ?, seq_recipeid.nextval, ?, ?,
                                                     ?, ?, ?,
                                                     ?, ?, ?,
                                                     ?, ?, ?,
                                                     ?, ?, ?, ?, ?, ?
                                                    )";

                            DbType[] DBPara = {DbType.String, DbType.String, DbType.String, DbType.Decimal, DbType.Decimal, 
                                                  DbType.Decimal,  DbType.String, DbType.Decimal, DbType.String,
                                                  DbType.String, DbType.String, DbType.Decimal, DbType.String, DbType.Decimal,
                                                  DbType.String, DbType.String, DbType.String, DbType.String, DbType.String,
                                                DbType.Decimal,DbType.String,DbType.String,  DbType.Int32};

                            object[][] objValueArr = new object[DBPara.Length][];

                            for (int i = 0; i < objValueArr.Length; i++)
                            {
                                objValueArr[i] = new object[RecipeDetailChkArr.Count];
                            }

                            for (int i = 0; i < RecipeDetailChkArr.Count; i++)
                            {
                                objVO = RecipeDetailChkArr[i] as clsRecipeDetail_VO;

                                intIndex = -1;
                                objValueArr[++intIndex][i] = objVO.m_strOutpatRecipeID.Trim() == string.Empty ? recipebaseno : objVO.m_strOutpatRecipeID;
                                objValueArr[++intIndex][i] = objVO.strRowNO2;
                                objValueArr[++intIndex][i] = objVO.strCharegeItemID;
                                objValueArr[++intIndex][i] = objVO.decQuantity;
                                objValueArr[++intIndex][i] = objVO.decPrice;
                                objValueArr[++intIndex][i] = objVO.decSumMoney;
                                // attachid_vchr takes strApplyID in this table and in the test and
                                // ops tables.
                                objValueArr[++intIndex][i] = objVO.strApplyID;
                                objValueArr[++intIndex][i] = objVO.decDiscount;
                                objValueArr[++intIndex][i] = objVO.strMedstroeID;
                                objValueArr[++intIndex][i] = objVO.strWindowsID;
                                objValueArr[++intIndex][i] = objVO.m_strATTACHPARENTID_VCHR;
                                objValueArr[++intIndex][i] = objVO.m_decAttachitembasenum;
                                objValueArr[++intIndex][i] = objVO.m_strUSAGEPARENTID_VCHR;
                                objValueArr[++intIndex][i] = objVO.m_decUsageitembasenum;
                                objValueArr[++intIndex][i] = objVO.m_strItemname;
                                objValueArr[++intIndex][i] = objVO.m_strItemspec;
                                objValueArr[++intIndex][i] = objVO.strUint;
                                objValueArr[++intIndex][i] = objVO.strDESC_VCHR;
                                // The "[PK]" marker is stripped from the order ID before it is
                                // stored, so m_strOrderID must be non-null.
                                objValueArr[++intIndex][i] = objVO.m_strOrderID.Replace("[PK]", "");
                                objValueArr[++intIndex][i] = objVO.m_decOrderBaseNum;
                                //挪到记帐
                                objValueArr[++intIndex][i] = objVO.m_strExecDeptID;
                                objValueArr[++intIndex][i] = objVO.m_strExecDeptName;
                                objValueArr[++intIndex][i] = objVO.strBillNO;
                            }

                            lngRes = objHRPClsSvc.m_lngSaveArrayWithParameters(strSql, objValueArr, DBPara);
                        }

                        //检验
                        if (RecipeDetailTestArr.Count > 0)
                        {
                            // Same columns, DbType list and value order as the chk table; only the
                            // target table differs.
                            strSql = @"insert into t_opr_outpatienttestrecipede
                                                    (outpatrecipeid_chr, rowno_chr, itemid_chr, qty_dec, price_mny,
                                                     tolprice_mny, outpatrecipedeid_chr, attachid_vchr, discount_dec,
                                                     medstoreid_chr, windowid_chr, attachparentid_vchr,
                                                     attachitembasenum_dec, usageparentid_vchr, usageitembasenum_dec,
                                                     itemname_vchr, itemspec_vchr, itemunit_vchr,
                                                     itemusagedetail_vchr, orderid_vchr, orderbasenum_dec, execdeptid_chr, execdeptname_vchr, billrowno_int
                                                    )
                                             values (?, ?, ?, ?, ?,
                                                     ?, seq_recipeid.nextval, ?, ?,
                                                     ?, ?, ?,
                                                     ?, ?, ?,
                                                     ?, ?, ?,
                                                     ?, ?, ?, ?, ?, ?
                                                    )";

                            DbType[] DBPara = {DbType.String, DbType.String, DbType.String, DbType.Decimal, DbType.Decimal,
                                                  DbType.Decimal, DbType.String, DbType.Decimal, DbType.String, 
                                                  DbType.String, DbType.String, DbType.Decimal, DbType.String, DbType.Decimal,
                                                  DbType.String, DbType.String, DbType.String, DbType.String, DbType.String,
                                                  DbType.Decimal, DbType.String, DbType.String, DbType.Int32};

                            object[][] objValueArr = new object[DBPara.Length][];

                            for (int i = 0; i < objValueArr.Length; i++)
                            {
                                objValueArr[i] = new object[RecipeDetailTestArr.Count];
                            }

                            for (int i = 0; i < RecipeDetailTestArr.Count; i++)
                            {
                                objVO = RecipeDetailTestArr[i] as clsRecipeDetail_VO;

                                intIndex = -1;
                                objValueArr[++intIndex][i] = objVO.m_strOutpatRecipeID.Trim() == string.Empty ? recipebaseno : objVO.m_strOutpatRecipeID;
                                objValueArr[++intIndex][i] = objVO.strRowNO2;
                                objValueArr[++intIndex][i] = objVO.strCharegeItemID;
                                objValueArr[++intIndex][i] = objVO.decQuantity;
                                objValueArr[++intIndex][i] = objVO.decPrice;
                                objValueArr[++intIndex][i] = objVO.decSumMoney;
                                objValueArr[++intIndex][i] = objVO.strApplyID;
                                objValueArr[++intIndex][i] = objVO.decDiscount;
                                objValueArr[++intIndex][i] = objVO.strMedstroeID;
                                objValueArr[++intIndex][i] = objVO.strWindowsID;
                                objValueArr[++intIndex][i] = objVO.m_strATTACHPARENTID_VCHR;
                                objValueArr[++intIndex][i] = objVO.m_decAttachitembasenum;
                                objValueArr[++intIndex][i] = objVO.m_strUSAGEPARENTID_VCHR;
                                objValueArr[++intIndex][i] = objVO.m_decUsageitembasenum;
                                objValueArr[++intIndex][i] = objVO.m_strItemname;
                                objValueArr[++intIndex][i] = objVO.m_strItemspec;
                                objValueArr[++intIndex][i] = objVO.strUint;
                                objValueArr[++intIndex][i] = objVO.strDESC_VCHR;
                                objValueArr[++intIndex][i] = objVO.m_strOrderID.Replace("[PK]", "");
                                objValueArr[++intIndex][i] = objVO.m_decOrderBaseNum;
                                //挪到记帐
                                objValueArr[++intIndex][i] = objVO.m_strExecDeptID;
                                objValueArr[++intIndex][i] = objVO.m_strExecDeptName;
                                objValueArr[++intIndex][i] = objVO.strBillNO;
                            }

                            lngRes = objHRPClsSvc.m_lngSaveArrayWithParameters(strSql, objValueArr, DBPara);
                        }

                        //手术
                        if (RecipeDetailOpsArr.Count > 0)
                        {
                            // Adds deptmed_int to the chk layout, giving 24 bound values against
                            // 24 DbType entries.
                            strSql = @"insert into t_opr_outpatientopsrecipede
                                                    (outpatrecipeid_chr, rowno_chr, itemid_chr, qty_dec, price_mny,
                                                     tolprice_mny, outpatrecipedeid_chr, attachid_vchr, discount_dec,
                                                     medstoreid_chr, windowid_chr, attachparentid_vchr,
                                                     attachitembasenum_dec, usageparentid_vchr, usageitembasenum_dec,
                                                     itemname_vchr, itemspec_vchr, itemunit_vchr,
                                                     itemusagedetail_vchr, deptmed_int, orderid_vchr, orderbasenum_dec, execdeptid_chr, execdeptname_vchr, billrowno_int
                                                    )
                                             values (?, ?, ?, ?, ?,
                                                     ?, seq_recipeid.nextval, ?, ?,
                                                     ?, ?, ?,
                                                     ?, ?, ?,
                                                     ?, ?, ?,
                                                     ?, ?, ?, ?, ?, ?, ? 
                                                    )";

                            DbType[] DBPara = {DbType.String, DbType.String, DbType.String, DbType.Decimal, DbType.Decimal, 
                                                  DbType.Decimal,  DbType.String, DbType.Decimal, DbType.String,
                                                  DbType.String, DbType.String, DbType.Decimal, DbType.String, DbType.Decimal,
                                                  DbType.String, DbType.String, DbType.String, DbType.String, DbType.Int32,
                                                  DbType.String,DbType.Decimal,DbType.String,DbType.String,DbType.Int32};

                            object[][] objValueArr = new object[DBPara.Length][];

                            for (int i = 0; i < objValueArr.Length; i++)
                            {
                                objValueArr[i] = new object[RecipeDetailOpsArr.Count];
                            }

                            for (int i = 0; i < RecipeDetailOpsArr.Count; i++)
                            {
                                objVO = RecipeDetailOpsArr[i] as clsRecipeDetail_VO;

                                intIndex = -1;
                                objValueArr[++intIndex][i] = objVO.m_strOutpatRecipeID.Trim() == string.Empty ? recipebaseno : objVO.m_strOutpatRecipeID;
                                objValueArr[++intIndex][i] = objVO.strRowNO2;
                                objValueArr[++intIndex][i] = objVO.strCharegeItemID;
                                objValueArr[++intIndex][i] = objVO.decQuantity;
                                objValueArr[++intIndex][i] = objVO.decPrice;
                                objValueArr[++intIndex][i] = objVO.decSumMoney;
                                objValueArr[++intIndex][i] = objVO.strApplyID;
                                objValueArr[++intIndex][i] = objVO.decDiscount;
                                objValueArr[++intIndex][i] = objVO.strMedstroeID;
                                objValueArr[++intIndex][i] = objVO.strWindowsID;
                                objValueArr[++intIndex][i] = objVO.m_strATTACHPARENTID_VCHR;
                                objValueArr[++intIndex][i] = objVO.m_decAttachitembasenum;
                                objValueArr[++intIndex][i] = objVO.m_strUSAGEPARENTID_VCHR;
                                objValueArr[++intIndex][i] = objVO.m_decUsageitembasenum;
                                objValueArr[++intIndex][i] = objVO.m_strItemname;
                                objValueArr[++intIndex][i] = objVO.m_strItemspec;
                                objValueArr[++intIndex][i] = objVO.strUint;
                                objValueArr[++intIndex][i] = objVO.strDESC_VCHR;
                                objValueArr[++intIndex][i] = objVO.m_intDeptmed;
                                objValueArr[++intIndex][i] = objVO.m_strOrderID.Replace("[PK]", "");
                                objValueArr[++intIndex][i] = objVO.m_decOrderBaseNum;
                                //挪到记帐
                                objValueArr[++intIndex][i] = objVO.m_strExecDeptID;
                                objValueArr[++intIndex][i] = objVO.m_strExecDeptName;
                                objValueArr[++intIndex][i] = objVO.strBillNO;
                            }

                            lngRes = objHRPClsSvc.m_lngSaveArrayWithParameters(strSql, objValueArr, DBPara);
                        }

                        //其它医嘱
                        if (RecipeDetailOthArr.Count > 0)
                        {
                            // Takes unitid_chr and itemunit_vchr both from strUint and stores
                            // blDefaultChargeItem as 1 or 0, giving 24 bound values against 24
                            // DbType entries.
                            strSql = @"insert into t_opr_outpatientothrecipede
                                                    (outpatrecipeid_chr, rowno_chr, itemid_chr, unitid_chr, qty_dec,
                                                     unitprice_mny, tolprice_mny, outpatrecipedeid_chr,
                                                     attachid_vchr, discount_dec, medstoreid_chr, windowid_chr,
                                                     attachparentid_vchr, attachitembasenum_dec, usageparentid_vchr,
                                                     usageitembasenum_dec, itemname_vchr, itemspec_vchr,
                                                     itemunit_vchr, itemusagedetail_vchr, deptmed_int, execdeptid_chr, execdeptname_vchr, billrowno_int, defaultchargeitem_int
                                                    )
                                             values (?, ?, ?, ?, ?,
                                                     ?, ?, seq_recipeid.nextval,
                                                     ?, ?, ?, ?,
                                                     ?, ?, ?,
                                                     ?, ?, ?,
                                                     ?, ?, ?, ?, ?, ?, ?
                                                    )";

                            DbType[] DBPara = {DbType.String, DbType.String, DbType.String, DbType.String, DbType.Decimal, 
                                                  DbType.Decimal,  DbType.Decimal, DbType.String, DbType.Decimal, 
                                                  DbType.String,DbType.String, DbType.String, DbType.Decimal, 
                                                  DbType.String, DbType.Decimal,DbType.String, DbType.String, DbType.String, DbType.String,  
                                                  DbType.Int32, DbType.String, DbType.String, DbType.Int32, DbType.Int32};

                            object[][] objValueArr = new object[DBPara.Length][];

                            for (int i = 0; i < objValueArr.Length; i++)
                            {
                                objValueArr[i] = new object[RecipeDetailOthArr.Count];
                            }

                            for (int i = 0; i < RecipeDetailOthArr.Count; i++)
                            {
                                objVO = RecipeDetailOthArr[i] as clsRecipeDetail_VO;

                                intIndex = -1;
                                objValueArr[++intIndex][i] = objVO.m_strOutpatRecipeID.Trim() == string.Empty ? recipebaseno : objVO.m_strOutpatRecipeID;
                                objValueArr[++intIndex][i] = objVO.strRowNO2;
                                objValueArr[++intIndex][i] = objVO.strCharegeItemID;
                                objValueArr[++intIndex][i] = objVO.strUint;
                                objValueArr[++intIndex][i] = objVO.decQuantity;
                                objValueArr[++intIndex][i] = objVO.decPrice;
                                objValueArr[++intIndex][i] = objVO.decSumMoney;
                                objValueArr[++intIndex][i] = objVO.strApplyID;
                                objValueArr[++intIndex][i] = objVO.decDiscount;
                                objValueArr[++intIndex][i] = objVO.strMedstroeID;
                                objValueArr[++intIndex][i] = objVO.strWindowsID;
                                objValueArr[++intIndex][i] = objVO.m_strATTACHPARENTID_VCHR;
                                objValueArr[++intIndex][i] = objVO.m_decAttachitembasenum;
                                objValueArr[++intIndex][i] = objVO.m_strUSAGEPARENTID_VCHR;
                                objValueArr[++intIndex][i] = objVO.m_decUsageitembasenum;
                                objValueArr[++intIndex][i] = objVO.m_strItemname;
                                objValueArr[++intIndex][i] = objVO.m_strItemspec;
                                objValueArr[++intIndex][i] = objVO.strUint;
                                objValueArr[++intIndex][i] = objVO.strDESC_VCHR;
                                objValueArr[++intIndex][i] = objVO.m_intDeptmed;
                                //挪到记帐
                                objValueArr[++intIndex][i] = objVO.m_strExecDeptID;
                                objValueArr[++intIndex][i] = objVO.m_strExecDeptName;
                                objValueArr[++intIndex][i] = objVO.strBillNO;
                                objValueArr[++intIndex][i] = objVO.blDefaultChargeItem ? 1 : 0;
                            }

                            lngRes = objHRPClsSvc.m_lngSaveArrayWithParameters(strSql, objValueArr, DBPara);

                        }
                    }
                }
                #endregion
                #endregion
                #endregion
                #region 记帐处理

                #region 插入发票表
                // Writes one charge header per call. operdate_dat is sysdate, and recflag_int is 0
                // with no receiving employee or date. type_int, status_int and selfhelp_int are 1.
                // groupid_chr is the last recipe's doctor group.
                strSql = @"insert into t_opr_charge(chargeno_chr, patientid_chr, paytypeid_chr, totalsum_mny, sbsum_mny, acctsum_mny, operemp_chr, operdate_dat,  
                                                 recflag_int, recemp_chr, recdate_dat, type_int, status_int, doctorid_chr, deptid_chr, groupid_chr, ybtype_vchr, loveheartacctsum_mny, hjalririaid_chr,selfhelp_int) 
                                         values (?, ?, ?, ?, ?, ?, ?, sysdate, 0, null, null, 1, 1, ?, ?, ?, ?, ?, ?, 1)";

                objHRPClsSvc.CreateDatabaseParameter(13, ref objDataParameterArr);
                objDataParameterArr[0].Value = ChargeNo;
                objDataParameterArr[1].Value = OPCharge_VO.PatientID;
                objDataParameterArr[2].Value = OPCharge_VO.PayTypeID;
                objDataParameterArr[3].Value = OPCharge_VO.TotalSum;
                objDataParameterArr[4].Value = OPCharge_VO.SbSum;
                objDataParameterArr[5].Value = OPCharge_VO.AcctSum;
                objDataParameterArr[6].Value = OPCharge_VO.OperEmp;
                objDataParameterArr[7].Value = OPCharge_VO.DoctID;
                objDataParameterArr[8].Value = OPCharge_VO.DeptID;
                objDataParameterArr[9].Value = sRecipeGroupID;
                objDataParameterArr[10].Value = OPCharge_VO.YBType;
                objDataParameterArr[11].Value = OPCharge_VO.LoveHeartSum;
                objDataParameterArr[12].Value = p_strHjalririaId;

                lngRes = objHRPClsSvc.lngExecuteParameterSQL(strSql, ref lngRecCnt, objDataParameterArr);
                #endregion

                #region 插入发票明细表
                string strFirstInvoID = "";
                string strFirstInvoNo = "";
                // strHasBaseSeqID is both the flag tested in the invoice loop and the split_int
                // value written on each invoice row.
                string strHasBaseSeqID = "0";
                string strBaseSeqID = "";

                // A shared base sequence ID exists only when the charge spans more than one
                // invoice. It is the 18-digit database time yyyyMMddHHmmssffff, and split_int is
                // then "1" instead of "0".
                if (Invoice_VOArr.Length > 1)
                {
                    strHasBaseSeqID = "1";
                    strBaseSeqID = dtmCurrent.ToString("yyyyMMddHHmmssffff");
                }

                // Invoice_VOArr and InvoCatArr are walked in parallel, so InvoCatArr needs at
                // least as many entries as there are invoices.
                for (int i = 0; i < Invoice_VOArr.Length; i++)
                {
                    // Each invoice number is linked to the charge number in t_opr_chargedefinv.
                    strSql = @"insert into t_opr_chargedefinv(chargeno_chr, invoiceno_vchr) values(?, ?)";

                    objHRPClsSvc.CreateDatabaseParameter(2, ref objDataParameterArr);
                    objDataParameterArr[0].Value = ChargeNo;
                    objDataParameterArr[1].Value = Invoice_VOArr[i].m_strINVOICENO_VCHR;
                    lngRes = objHRPClsSvc.lngExecuteParameterSQL(strSql, ref lngRecCnt, objDataParameterArr);

                    if (strHasBaseSeqID == "1")
                    {
                        Invoice_VOArr[i].m_strBASESEQID_CHR = strBaseSeqID;
                    }

                    // The caller's recipe ID on the invoice is replaced by the base number before
                    // the insert, so every invoice row points at the first recipe.
                    Invoice_VOArr[i].m_strOUTPATRECIPEID_CHR = recipebaseno;

                    strSql = @"insert into t_opr_outpatientrecipeinv
                                            (invoiceno_vchr, outpatrecipeid_chr, invdate_dat, acctsum_mny,
                                             sbsum_mny, opremp_chr, recordemp_chr, recorddate_dat,
                                             status_int, seqid_chr, totalsum_mny, paytype_int, patientid_chr,
                                             patientname_chr, deptid_chr, deptname_chr, doctorid_chr,
                                             doctorname_chr, confirmemp_chr, paytypeid_chr, internalflag_int,
                                             baseseqid_chr, groupid_chr, confirmdeptid_chr, split_int, medsendwininfo_vchr,loveheartacctsum_mny, hjalririaid_chr,freemedicalno_vchr,selfhelp_int 
                                            )
                                     values (?, ?, to_date (?, 'yyyy-mm-dd hh24:mi:ss'), ?,
                                             ?, ?, ?, to_date (?, 'yyyy-mm-dd hh24:mi:ss'),
                                             ?, ?, ?, ?, ?,
                                             ?, ?, ?, ?,
                                             ?, ?, ?, ?,
                                             ?, ?, ?, ?, ?, ?, ?, ?, 1
                                            )";

                    // Twenty-nine parameters bind in column order, and selfhelp_int is the literal
                    // 1. Department and doctor names are trimmed and must be non-null.
                    objHRPClsSvc.CreateDatabaseParameter(29, ref objDataParameterArr);
                    objDataParameterArr[0].Value = Invoice_VOArr[i].m_strINVOICENO_VCHR;
                    objDataParameterArr[1].Value = Invoice_VOArr[i].m_strOUTPATRECIPEID_CHR;
                    objDataParameterArr[2].Value = Invoice_VOArr[i].m_strINVDATE_DAT;
                    objDataParameterArr[3].Value = Invoice_VOArr[i].m_decACCTSUM_MNY;
                    objDataParameterArr[4].Value = Invoice_VOArr[i].m_decSBSUM_MNY;
                    objDataParameterArr[5].Value = Invoice_VOArr[i].m_strOPREMP_CHR;
                    objDataParameterArr[6].Value = Invoice_VOArr[i].m_strRECORDEMP_CHR;
                    objDataParameterArr[7].Value = Invoice_VOArr[i].m_strRECORDDATE_DAT;
                    objDataParameterArr[8].Value = Invoice_VOArr[i].m_intSTATUS_INT;
                    objDataParameterArr[9].Value = Invoice_VOArr[i].m_strSEQID_CHR;
                    objDataParameterArr[10].Value = Invoice_VOArr[i].m_decTOTALSUM_MNY;
                    objDataParameterArr[11].Value = Invoice_VOArr[i].m_intPAYTYPE_INT;
                    objDataParameterArr[12].Value = Invoice_VOArr[i].m_strPATIENTID_CHR;
                    objDataParameterArr[13].Value = Invoice_VOArr[i].m_strPATIENTNAME_CHR;
                    objDataParameterArr[14].Value = Invoice_VOArr[i].m_strDEPTID_CHR;
                    objDataParameterArr[15].Value = Invoice_VOArr[i].m_strDEPTNAME_CHR.Trim();
                    objDataParameterArr[16].Value = Invoice_VOArr[i].m_strDOCTORID_CHR;
                    objDataParameterArr[17].Value = Invoice_VOArr[i].m_strDOCTORNAME_CHR.Trim();
                    objDataParameterArr[18].Value = Invoice_VOArr[i].m_strCONFIRMEMP_CHR;
                    objDataParameterArr[19].Value = Invoice_VOArr[i].m_strPAYTYPEID_CHR;
                    objDataParameterArr[20].Value = Invoice_VOArr[i].m_strHjalririaID_CHR;
                    objDataParameterArr[21].Value = Invoice_VOArr[i].m_strBASESEQID_CHR;
                    objDataParameterArr[22].Value = sRecipeGroupID;
                    objDataParameterArr[23].Value = Invoice_VOArr[i].m_strCONFIRMDEPT_CHR;
                    objDataParameterArr[24].Value = strHasBaseSeqID;
                    objDataParameterArr[25].Value = sendwininfo;
                    objDataParameterArr[26].Value = Invoice_VOArr[i].m_decLoveHeartSum;
                    objDataParameterArr[27].Value = p_strHjalririaId;
                    objDataParameterArr[28].Value = Invoice_VOArr[i].m_strFreeZalraNexNo;

                    lngRes = objHRPClsSvc.lngExecuteParameterSQL(strSql, ref lngRecCnt, objDataParameterArr);

                    // The first invoice's sequence ID and number are kept for the charge-category
                    // summary rows written after this loop.
                    if (i == 0)
                    {
                        strFirstInvoID = Invoice_VOArr[i].m_strSEQID_CHR;
                        strFirstInvoNo = Invoice_VOArr[i].m_strINVOICENO_VCHR;
                    }

                    /*将原clsOutpatientRecipeInvSum_VO替换成发票分类小计*/
                    for (int j = 0; j < InvoCatArr[i].Count; j++)
                    {
                        clsBihInvoiceCat_VO sum = InvoCatArr[i][j] as clsBihInvoiceCat_VO;

                        // Zero-total categories are skipped. sbsum_mny is the total less the
                        // account part, so a total of 100 with an account sum of 30 stores 70.
                        if (sum.TotalSum != 0)
                        {
                            strSql = @"insert into t_opr_outpatientrecipeinvde(itemcatid_chr, tolfee_mny, invoiceno_vchr, seqid_chr, sbsum_mny) values(?, ?, ?, ?, ?)";

                            objHRPClsSvc.CreateDatabaseParameter(5, ref objDataParameterArr);
                            objDataParameterArr[0].Value = sum.ItemCatID;
                            objDataParameterArr[1].Value = sum.TotalSum;
                            objDataParameterArr[2].Value = Invoice_VOArr[i].m_strINVOICENO_VCHR;
                            objDataParameterArr[3].Value = Invoice_VOArr[i].m_strSEQID_CHR;
                            objDataParameterArr[4].Value = sum.TotalSum - sum.AcctSum;

                            lngRes = objHRPClsSvc.lngExecuteParameterSQL(strSql, ref lngRecCnt, objDataParameterArr);
                        }
                    }
                }

                #endregion

                #region 插入发票分类小计

                // Charge-category summaries are all attached to the first invoice and the charge
                // number, and zero totals are skipped. sbsum_mny also subtracts the love-heart
                // part, so 100 total, 30 account and 10 love-heart store 60.
                for (int i = 0; i < CalcCatArr.Count; i++)
                {
                    clsBihChargeCat_VO sum = CalcCatArr[i] as clsBihChargeCat_VO;

                    if (sum.TotalSum != 0)
                    {
                        strSql = @"insert into t_opr_outpatientrecipesumde(itemcatid_chr, tolfee_mny, invoiceno_vchr, seqid_chr, sbsum_mny, chargeno_chr, deptid_chr, loveheartacctsum_mny) 
                                                             values(?, ?, ?, ?, ?, ?, ?, ?)";

                        objHRPClsSvc.CreateDatabaseParameter(8, ref objDataParameterArr);
                        objDataParameterArr[0].Value = sum.ItemCatID;
                        objDataParameterArr[1].Value = sum.TotalSum;
                        objDataParameterArr[2].Value = strFirstInvoNo;
                        objDataParameterArr[3].Value = strFirstInvoID;
                        objDataParameterArr[4].Value = (sum.TotalSum - sum.AcctSum - sum.LoveHeartAcctSum);
                        objDataParameterArr[5].Value = ChargeNo;
                        objDataParameterArr[6].Value = sum.DeptID;
                        objDataParameterArr[7].Value = sum.LoveHeartAcctSum;

                        lngRes = objHRPClsSvc.lngExecuteParameterSQL(strSql, ref lngRecCnt, objDataParameterArr);
                    }
                }

                #endregion

                #region 插入支付方式明细

                // Writes one payment row per PaymentArr entry, each tied to the charge number.
                // PaymentArr must be non-null.
                for (int i = 0; i < PaymentArr.Count; i++)
                {
                    clsBihPayment_VO sum = PaymentArr[i] as clsBihPayment_VO;

                    strSql = @"insert into t_opr_payment(chargeno_vchr, paytype_int, paycardtype_int, paycardno_vchr, paysum_mny, refusum_mny, hjalririaid_chr) 
                                               values(?, ?, ?, ?, ?, ?, ?)";

                    objHRPClsSvc.CreateDatabaseParameter(7, ref objDataParameterArr);
                    objDataParameterArr[0].Value = ChargeNo;
                    objDataParameterArr[1].Value = sum.PayType;
                    objDataParameterArr[2].Value = sum.PayCardType;
                    objDataParameterArr[3].Value = sum.PayCardNo;
                    objDataParameterArr[4].Value = sum.PaySum;
                    objDataParameterArr[5].Value = sum.RefuSum;
                    objDataParameterArr[6].Value = p_strHjalririaId;

                    lngRes = objHRPClsSvc.lngExecuteParameterSQL(strSql, ref lngRecCnt, objDataParameterArr);
                    // A payment of type 6 also writes a predeposit movement with the amount
                    // negated, so a payment of 50 is recorded as -50 with type_int 1. dealno_chr
                    // is a new seq_predepositdealno value padded to 14 characters.
                    if (sum.PayType == 6)
                    {
                        strSql = @"insert into t_opr_predeposit (patientid_chr, dealno_chr, cardno_vchr, regno_vchr, dealmoney_dec, dealdate_date,
                                                              chargeno_chr, type_int, operid_chr, operdate_date, comment_vchr) values (
                                                              ?, lpad(seq_predepositdealno.nextval, 14, '0'), null, null, ?, sysdate, 
                                                              ?, ?, ?, sysdate, '[消费]' )";

                        objHRPClsSvc.CreateDatabaseParameter(5, ref objDataParameterArr);
                        objDataParameterArr[0].Value = OPCharge_VO.PatientID;
                        objDataParameterArr[1].Value = sum.PaySum * -1;
                        objDataParameterArr[2].Value = ChargeNo;
                        objDataParameterArr[3].Value = 1;
                        objDataParameterArr[4].Value = OPCharge_VO.OperEmp;

                        lngRes = objHRPClsSvc.lngExecuteParameterSQL(strSql, ref lngRecCnt, objDataParameterArr);
                    }
                }

                #endregion

                #region 插入扣库表

                // Deduction rows and the stock service call happen only for non-green charges with
                // at least one deduction entry. MedDeductArr must be non-null.
                if (MedDeductArr.Count > 0 && !p_blnGreenRecipe)
                {
                    strSql = @"insert into t_opr_recipededuct
                                                (outpatrecipeid_chr, medseriesid_int, drugstoreid_chr,
                                                 medicineid_chr, lotno_vchr, chargetype_int, opamount_dec,
                                                 ipamount_dec, rowno_vchr, storagerackid_chr, midamount_dec  
                                                )
                                         values (?, ?, ?,
                                                 ?, ?, ?, ?,
                                                 ?, ?, ?, ?
                                                )";

                    DbType[] paraType = {DbType.String, DbType.Decimal, DbType.String, 
                                            DbType.String, DbType.String, DbType.Int32, DbType.Decimal,
                                            DbType.Decimal, DbType.String, DbType.String,DbType.Decimal};
                    // Uses the same column-major layout as the other bulk inserts: one inner array
                    // per column, with one slot per deduction.
                    object[][] objValueArr = new object[paraType.Length][];

                    for (int i = 0; i < objValueArr.Length; i++)
                    {
                        objValueArr[i] = new object[MedDeductArr.Count];
                    }

                    string strOutpatRecipeID = string.Empty;

                    // One storage update object is built per deduction row. It carries the same
                    // series, quantities and recipe ID for the storage service called after the
                    // bulk insert.
                    clsDS_UpdateStorageInf_VO[] objUpdateAvailableStorageInf = new clsDS_UpdateStorageInf_VO[MedDeductArr.Count];

                    for (int i = 0; i < MedDeductArr.Count; i++)
                    {


                        objUpdateAvailableStorageInf[i] = new clsDS_UpdateStorageInf_VO();

                        clsMedDeduct_VO objDeductData = MedDeductArr[i] as clsMedDeduct_VO;

                        intIndex = -1;

                        // A blank recipe ID falls back to the base recipe number, and the same
                        // value goes both to the row and to the storage update object.
                        strOutpatRecipeID = objDeductData.RecipeID.Trim() == "" ? recipebaseno : objDeductData.RecipeID;

                        objValueArr[++intIndex][i] = strOutpatRecipeID;

                        // DSSeriesID must be numeric. It is parsed as decimal for the row and as
                        // long for the storage object, and a non-numeric value throws into the
                        // outer catch.
                        objValueArr[++intIndex][i] = decimal.Parse(objDeductData.DSSeriesID);

                        objValueArr[++intIndex][i] = objDeductData.DrugStoreID;

                        objValueArr[++intIndex][i] = objDeductData.MedicineID;

                        objValueArr[++intIndex][i] = objDeductData.LotNo;

                        objValueArr[++intIndex][i] = objDeductData.ChargeType;


                       

                        decimal decTemp1 = 0;
                        decimal decTemp2 = 0;

                        // decTemp1 feeds opamount_dec and the OP gross, and decTemp2 feeds
                        // ipamount_dec and the IP gross. ChargeType 0 takes Amount and Amount ×
                        // PackQty, so Amount 10 with PackQty 20 gives 10 and 200. ChargeTypes 1
                        // and 2 take Amount ÷ PackQty and Amount, so the same input gives 0.5 and
                        // 10. Any other ChargeType leaves both at 0.
                        if (objDeductData.ChargeType == 0)
                        {
                            // Every quantity is rounded to two places by Round, which formats the
                            // value and parses it back.
                            decTemp1 = Round(objDeductData.Amount,2);
                            decTemp2 = Round(objDeductData.Amount * objDeductData.PackQty,2);
                        }
                        else if (objDeductData.ChargeType == 1)
                        {
                            // A PackQty of zero is treated as 1, so the division cannot fail and
                            // the first quantity then equals Amount.
                            decimal decPackQty = (objDeductData.PackQty == 0) ? 1 : objDeductData.PackQty;

                            decTemp1 = Round(objDeductData.Amount / decPackQty,2);
                            decTemp2 = Round(objDeductData.Amount,2);
                        }
                        else if (objDeductData.ChargeType == 2)
                        {
                            decimal decPackQty = (objDeductData.PackQty == 0) ? 1 : objDeductData.PackQty;

                            decTemp1 = Round(objDeductData.Amount / decPackQty,2);
                            decTemp2 = Round(objDeductData.Amount,2);
                        }

                        objValueArr[++intIndex][i] = decTemp1;

                        objValueArr[++intIndex][i] = decTemp2;

                        objValueArr[++intIndex][i] = objDeductData.strRowNO2;

                        objValueArr[++intIndex][i] = objDeductData.StorageRackID;

                        // midamount_dec is filled only for ChargeType 2, as Amount ÷ MidPackQty
                        // rounded to two places; a zero MidPackQty throws into the outer catch.
                        // Other types store 0.
                        objValueArr[++intIndex][i] = objDeductData.ChargeType == 2 ? Round(objDeductData.Amount / objDeductData.MidPackQty,2) : 0;
                        
                        objUpdateAvailableStorageInf[i].m_lngSERIESID_INT = long.Parse(objDeductData.DSSeriesID);

                        objUpdateAvailableStorageInf[i].m_dblIPREALGROSS_INT = Convert.ToDouble(decTemp2);

                        objUpdateAvailableStorageInf[i].m_dblOPREALGROSS_INT = Convert.ToDouble(decTemp1);

                        objUpdateAvailableStorageInf[i].m_strRelateRecipeId = strOutpatRecipeID;

                        // Operator and related department are passed as empty strings, and a fixed
                        // source text labels the deduction.
                        objUpdateAvailableStorageInf[i].m_strOperatorid = "";

                        objUpdateAvailableStorageInf[i].m_strRelatedeptid = "";

                        objUpdateAvailableStorageInf[i].m_strOPSOURCEFLAG_VCHR = "扣减理论库存-收费处提交手工处方";
                    }

                    // The deduction rows are inserted before the storage service is created, so
                    // the service runs after those rows are written.
                    lngRes = objHRPClsSvc.m_lngSaveArrayWithParameters(strSql, objValueArr, paraType);

                    clsSVC_UpdateStorage m_ObjUpdateAvailableStorageSvc;

                    try
                    {
                        m_ObjUpdateAvailableStorageSvc = new clsSVC_UpdateStorage();

                        string m_strOutStockList = "";

                        // m_strOutStockList receives the service's out-stock text but is not read
                        // afterwards. p_strHjalririaId is passed through to the service.
                        long lngResSvc = m_ObjUpdateAvailableStorageSvc.m_lngDeductAvailableStorageByMZ(objUpdateAvailableStorageInf, out m_strOutStockList, p_strHjalririaId);

                        if (lngResSvc < 0)
                        {
                            ContextUtil.SetAbort();
                            return -2;
                        }
                    }
                    catch
                    {
                        ContextUtil.SetAbort();
                        return -2;
                    }
                }

                #endregion

                #region 处方集处理
                // Writes a plus-category row for each GFChargeCatArr entry with a non-zero total,
                // storing total, account sum and MedOverstepFlag against the charge number.
                // GFChargeCatArr must be non-null.
                for (int i = 0; i < GFChargeCatArr.Count; i++)
                {
                    clsBihChargeCat_VO sum = GFChargeCatArr[i] as clsBihChargeCat_VO;

                    if (sum.TotalSum != 0)
                    {
                        strSql = @"insert into t_opr_chargecat_plus(chargeno_chr, itemcatid_chr, totalsum_mny, acctsum_mny, medoverstepflag_int) 
                                                             values(?, ?, ?, ?, ?)";

                        objHRPClsSvc.CreateDatabaseParameter(5, ref objDataParameterArr);
                        objDataParameterArr[0].Value = ChargeNo;
                        objDataParameterArr[1].Value = sum.ItemCatID;
                        objDataParameterArr[2].Value = sum.TotalSum;
                        objDataParameterArr[3].Value = sum.AcctSum;
                        objDataParameterArr[4].Value = sum.MedOverstepFlag;

                        lngRes = objHRPClsSvc.lngExecuteParameterSQL(strSql, ref lngRecCnt, objDataParameterArr);
                    }
                }
                #endregion

                #endregion

                objHRPClsSvc.Dispose();
                objHRPClsSvc = null;
            }
            catch (Exception objEx)
            {
                ContextUtil.SetAbort();

                clsLogText objLog = new clsLogText();

                objLog.LogError(objEx);

                lngRes = -2;
            }

            return lngRes;
        }

        /// <summary>
        /// 根据医嘱获取检查分类数据！
        /// </summary>
        /// <param name="p_strOrdericID"></param>
        /// <returns></returns>
        [AutoComplete()]
        public string m_strGetTypeID(string p_strOrdericID)
        {
            // Returns an empty string for null or empty input, when no active entry has an apply
            // type, or when the query throws.
            string strReturn = string.Empty;

            if (string.IsNullOrEmpty(p_strOrdericID))
            {
                return strReturn;
            }

            // Only entries with deleted_int 0 and a non-null applytypeid_chr qualify. If several
            // match, the first row returned is used.
            string sql = @"select a.applytypeid_chr
  from t_bse_bih_orderdic a
 where a.deleted_int=0 and  a.applytypeid_chr is not null
   and a.orderdicid_chr = ?
";
            DataTable dtResult = new DataTable();

            try
            {
                // The service is created for this call alone and is separate from any instance the
                // caller holds.
                clsHRPTableService objService = new clsHRPTableService();

                IDataParameter[] parameters = null;

                objService.CreateDatabaseParameter(1, ref parameters);

                parameters[0].Value = p_strOrdericID;

                objService.lngGetDataTableWithParameters(sql, ref dtResult, parameters);

                if (dtResult != null && dtResult.Rows.Count > 0)
                {
                    strReturn = dtResult.Rows[0][0].ToString();
                }
            }
            catch (Exception ex)
            {
                string str = ex.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }

            return strReturn;
        }

        /// <summary>
        /// 医生站发送处方功能用到的批量接口
        /// 创建发药记录，创建窗口队列
        /// </summary>
        /// <param name="p_strPID">病人ID</param>
        /// <param name="p_objWMedicineSend">西药窗口队列</param>
        /// <param name="p_objCMedicineSend">中药窗口队列</param>
        /// <returns>小于0表示执行失败，大于0表示执行成功！</returns>
        [AutoComplete()]
        public long m_lngSaveRecipeSend(string p_strPID, ArrayList p_objWMedicineSend, ArrayList p_objCMedicineSend)
        {
            // lngAffectRow only receives row counts. The method's result is lngRes, which holds
            // the result of the last call made, 0 when both lists are empty, or -2 on an
            // exception.
            long lngAffectRow = -1;

            long lngRes = 0;
            string SqlStrings = string.Empty;
            string recipebaseno = string.Empty;
            DataTable dt = new DataTable();

            try
            {
                // Uses its own table service, separate from the one held by m_lngReckoning_NEW.
                clsHRPTableService service = new clsHRPTableService();

                DateTime dtmCurrent = service.m_mthGetDateCurrentTimeByDataBase();

                // createdate_chr is stored as a yyyy-MM-dd string built from database time.
                string createdate = dtmCurrent.ToString("yyyy-MM-dd");

                IDataParameter[] parameters = null;

                // With two or more entries in p_objCMedicineSend, entries that repeat the same
                // recipe, medicine store and window are collapsed to the first. Entries A/S1/W1,
                // A/S1/W1 and A/S2/W1 become A/S1/W1 and A/S2/W1. A null list throws here and ends
                // the method with -2.
                if (p_objCMedicineSend.Count >= 2)
                {
                    ArrayList newList = new ArrayList();

                    bool exist = false;

                    //去除在一组处方中那些只是因为成药二次分发而变右变成两条的窗口队列
                    for (int i = 0; i < p_objCMedicineSend.Count; i++)
                    {
                        exist = false;

                        clsMedrecipesend_VO curInfo = p_objCMedicineSend[i] as clsMedrecipesend_VO;

                        // The first entry is always kept, and each later entry is compared against
                        // those already kept.
                        if (i == 0)
                        {
                            newList.Add(curInfo);
                        }
                        else
                        {
                            for (int j = 0; j < newList.Count; j++)
                            {
                                clsMedrecipesend_VO newInfo = newList[j] as clsMedrecipesend_VO;

                                // Duplicates are judged on these three fields only, so a dropped
                                // entry's other fields, such as Sortno or send window, are lost.
                                if (newInfo.m_strOUTPATRECIPEID_CHR == curInfo.m_strOUTPATRECIPEID_CHR
                                    && newInfo.m_strMedstroeID_CHR == curInfo.m_strMedstroeID_CHR
                                    && newInfo.m_strWINDOWID_CHR == curInfo.m_strWINDOWID_CHR)
                                {
                                    exist = true;

                                    break;
                                }
                            }

                            if (! exist)
                            {
                                newList.Add(curInfo);
                            }
                        }
                    }

                    // Reassigning the parameter affects only this method; the caller's list is
                    // left as it was.
                    p_objCMedicineSend = newList;
                }

                foreach (clsMedrecipesend_VO objVO in p_objCMedicineSend)
                {
                    // Each send entry takes a fresh seq_recipesendid value, fetched in a separate
                    // query so the same sid can key the three inserts that follow.
                    SqlStrings = "select seq_recipesendid.nextval from dual";

                    recipebaseno = objVO.m_strOUTPATRECIPEID_CHR;

                    lngRes = service.lngGetDataTableWithoutParameters(SqlStrings, ref dt);

                    // If the sequence query reports a non-positive result, the entry is skipped
                    // without error and the loop moves on.
                    if (lngRes > 0)
                    {
                        string sid = dt.Rows[0][0].ToString();

                        // serno_chr keeps the last four characters of the next seq_recipesendnum
                        // value, so 123456 gives "3456". pstatus_int is 1 and autoprint_int is 0.
                        SqlStrings = @"insert into t_opr_recipesend
                                                (sid_int, serno_chr, patientid_chr, createdate_chr,
                                                 medstoreid_chr, windowid_chr, pstatus_int, autoprint_int, sendwindowid_chr,recorddate_dat)
                                       select ?, substr (to_char(seq_recipesendnum.nextval), -4), ?, ?, ?, ?, 1, 0, ?,sysdate 
                                         from dual";

                        service.CreateDatabaseParameter(6, ref parameters);

                        // sid comes back as text from the sequence query and is converted to Int64
                        // for the send and entry rows.
                        parameters[0].Value = Convert.ToInt64(sid);
                        parameters[1].Value = p_strPID;
                        parameters[2].Value = createdate;
                        parameters[3].Value = objVO.m_strMedstroeID_CHR;
                        parameters[4].Value = objVO.m_strWINDOWID_CHR;
                        parameters[5].Value = objVO.m_strSendWINDOWID_CHR;
    
                        lngRes = service.lngExecuteParameterSQL(SqlStrings, ref lngAffectRow, parameters);

                        // The entry row ties the sid to the recipe ID held by this send object.
                        SqlStrings = @"insert into t_opr_recipesendentry (sid_int, outpatrecipeid_chr) values (?, ?)";

                        service.CreateDatabaseParameter(2, ref parameters);

                        parameters[0].Value = Convert.ToInt64(sid);
                        parameters[1].Value = recipebaseno;

                        lngRes = service.lngExecuteParameterSQL(SqlStrings, ref lngAffectRow, parameters);

                        // The window queue row uses windowtype_int 1, an order converted from
                        // Sortno to Int32, and the same sid, bound here as a string. A Sortno that
                        // Convert.ToInt32 cannot convert throws and ends the method with -2.
                        SqlStrings = @"insert into t_opr_medstorewinque (seq_int, windowid_chr, windowtype_int, medstoreid_chr, outpatrecipeid_chr, recipetype_chr, order_int, sid_int) 
                                                                 values (seq_medstore.nextval, ?, ?, ?, ?, ?, ?, ?)";

                        service.CreateDatabaseParameter(7, ref parameters);

                        parameters[0].Value = objVO.m_strWINDOWID_CHR;
                        parameters[1].Value = 1;
                        parameters[2].Value = objVO.m_strMedstroeID_CHR;
                        parameters[3].Value = recipebaseno;
                        parameters[4].Value = objVO.m_strRECIPETYPE_INT;
                        parameters[5].Value = Convert.ToInt32(objVO.Sortno);
                        parameters[6].Value = sid;

                        lngRes = service.lngExecuteParameterSQL(SqlStrings, ref lngAffectRow, parameters);
                    }
                }
             
                // Entries of p_objWMedicineSend go through the same three inserts with no
                // duplicate filtering.
                if (p_objWMedicineSend.Count > 0)
                {
                    foreach (clsMedrecipesend_VO objVO in p_objWMedicineSend)
                    {
                        SqlStrings = "select seq_recipesendid.nextval from dual";

                        recipebaseno = objVO.m_strOUTPATRECIPEID_CHR;

                        lngRes = service.lngGetDataTableWithoutParameters(SqlStrings, ref dt);

                        if (lngRes > 0)
                        {
                            string sid = dt.Rows[0][0].ToString();

                            SqlStrings = @"insert into t_opr_recipesend
                                                (sid_int, serno_chr, patientid_chr, createdate_chr,
                                                 medstoreid_chr, windowid_chr, pstatus_int, autoprint_int, sendwindowid_chr,recorddate_dat)
                                       select ?, substr (to_char(seq_recipesendnum.nextval), -4), ?, ?, ?, ?, 1, 0, ?,sysdate 
                                         from dual";

                            service.CreateDatabaseParameter(6, ref parameters);

                            parameters[0].Value = Convert.ToInt64(sid);
                            parameters[1].Value = p_strPID;
                            parameters[2].Value = createdate;
                            parameters[3].Value = objVO.m_strMedstroeID_CHR;
                            parameters[4].Value = objVO.m_strWINDOWID_CHR;
                            parameters[5].Value = objVO.m_strSendWINDOWID_CHR;

                            lngRes = service.lngExecuteParameterSQL(SqlStrings, ref lngAffectRow, parameters);

                            SqlStrings = @"insert into t_opr_recipesendentry (sid_int, outpatrecipeid_chr) values (?, ?)";

                            service.CreateDatabaseParameter(2, ref parameters);
                            parameters[0].Value = Convert.ToInt64(sid);
                            parameters[1].Value = recipebaseno;

                            lngRes = service.lngExecuteParameterSQL(SqlStrings, ref lngAffectRow, parameters);

                            SqlStrings = @"insert into t_opr_medstorewinque (seq_int, windowid_chr, windowtype_int, medstoreid_chr, outpatrecipeid_chr, recipetype_chr, order_int, sid_int) 
                                                                 values (seq_medstore.nextval, ?, ?, ?, ?, ?, ?, ?)";

                            service.CreateDatabaseParameter(7, ref parameters);

                            parameters[0].Value = objVO.m_strWINDOWID_CHR;
                            parameters[1].Value = 1;
                            parameters[2].Value = objVO.m_strMedstroeID_CHR;
                            parameters[3].Value = recipebaseno;
                            parameters[4].Value = objVO.m_strRECIPETYPE_INT;
                            parameters[5].Value = Convert.ToInt32(objVO.Sortno);
                            parameters[6].Value = sid;

                            lngRes = service.lngExecuteParameterSQL(SqlStrings, ref lngAffectRow, parameters);
                        }
                    }
                }

                service.Dispose();
                service = null;
            }
            catch (Exception Err)
            {
                clsLogText objLog = new clsLogText();

                objLog.LogError(Err);

                lngRes = -2;
            }

            return lngRes;
        }

        /// <summary>
        /// 根据处方ID删除处方明细
        /// </summary>
        /// <param name="ID"></param>
        /// <returns>非正为失败，正为成功</returns>
        [AutoComplete()]
        public long m_mthDeleteRecipeDetail(string ID)
        {
            // Holds the result of the most recent delete only. Earlier results are overwritten,
            // and -1 replaces the value on exception.
            long lngRes = 0;

            string SQL = string.Empty;

            clsHRPTableService objHRPClsSvc = null;

            IDataParameter[] objDataParameterArr = null;

            long lngAfctRow = -1;

            try
            {
                objHRPClsSvc = new clsHRPTableService();

                // The recipe header is deleted first, then the six detail tables. Each delete
                // stands alone and removes nothing for an ID with no rows.
                SQL = "delete from t_opr_outpatientrecipe where outpatrecipeid_chr = ?";

                objHRPClsSvc.CreateDatabaseParameter(1, ref objDataParameterArr);
                objDataParameterArr[0].Value = ID;
                lngRes = objHRPClsSvc.lngExecuteParameterSQL(SQL, ref lngAfctRow, objDataParameterArr);

                SQL = "delete from t_opr_outpatientpwmrecipede where outpatrecipeid_chr = ?";

                objHRPClsSvc.CreateDatabaseParameter(1, ref objDataParameterArr);
                objDataParameterArr[0].Value = ID;
                lngRes = objHRPClsSvc.lngExecuteParameterSQL(SQL, ref lngAfctRow, objDataParameterArr);

                SQL = "delete from t_opr_outpatientcmrecipede where outpatrecipeid_chr = ?";

                objHRPClsSvc.CreateDatabaseParameter(1, ref objDataParameterArr);
                objDataParameterArr[0].Value = ID;
                lngRes = objHRPClsSvc.lngExecuteParameterSQL(SQL, ref lngAfctRow, objDataParameterArr);

                SQL = "delete from t_opr_outpatientchkrecipede where outpatrecipeid_chr = ?";

                objHRPClsSvc.CreateDatabaseParameter(1, ref objDataParameterArr);
                objDataParameterArr[0].Value = ID;
                lngRes = objHRPClsSvc.lngExecuteParameterSQL(SQL, ref lngAfctRow, objDataParameterArr);

                SQL = "delete from t_opr_outpatienttestrecipede where outpatrecipeid_chr = ?";

                objHRPClsSvc.CreateDatabaseParameter(1, ref objDataParameterArr);
                objDataParameterArr[0].Value = ID;
                lngRes = objHRPClsSvc.lngExecuteParameterSQL(SQL, ref lngAfctRow, objDataParameterArr);

                SQL = "delete from t_opr_outpatientopsrecipede where outpatrecipeid_chr = ?";

                objHRPClsSvc.CreateDatabaseParameter(1, ref objDataParameterArr);
                objDataParameterArr[0].Value = ID;
                lngRes = objHRPClsSvc.lngExecuteParameterSQL(SQL, ref lngAfctRow, objDataParameterArr);

                SQL = "delete from t_opr_outpatientothrecipede where outpatrecipeid_chr = ?";

                objHRPClsSvc.CreateDatabaseParameter(1, ref objDataParameterArr);
                objDataParameterArr[0].Value = ID;
                lngRes = objHRPClsSvc.lngExecuteParameterSQL(SQL, ref lngAfctRow, objDataParameterArr);

                objHRPClsSvc.Dispose();
            }
            catch (Exception Err)
            {
                clsLogText objLog = new clsLogText();

                objLog.LogError(Err);

                lngRes = -1;
            }
            finally
            {
                objHRPClsSvc = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 得到医生的医疗组ID
        /// </summary>
        /// <param name="p_strGroupId">医生的医疗组ID</param>
        [AutoComplete()]
        public long m_lngGetDoctorGroupId(string p_strDocId, out string p_strGroupId)
        {
            // Cleared first so every exit leaves a defined value: empty when no active group is
            // found or the query fails.
            p_strGroupId = String.Empty;

            // Never changes, so the method always returns 0, and callers learn the result only
            // through p_strGroupId.
            long lngRes = 0;

            string strSQL = string.Empty;

            clsHRPTableService objHRPClsSvc = null;

            IDataParameter[] objDataParameterArr = null;

            try
            {
                objHRPClsSvc = new clsHRPTableService();

                // Only memberships whose end_dat is null count. If several match, the first
                // returned row's group is taken and trimmed.
                strSQL = @"select b.groupid_chr from t_bse_groupemp a, t_bse_groupdesc b where a.groupid_chr = b.groupid_chr and a.empid_chr =? and end_dat is null";

                objHRPClsSvc.CreateDatabaseParameter(1, ref objDataParameterArr);
                objDataParameterArr[0].Value = p_strDocId;

                DataTable objDT = null;

                objHRPClsSvc.lngGetDataTableWithParameters(strSQL, ref objDT, objDataParameterArr);

                objHRPClsSvc.Dispose();

                if (objDT != null && objDT.Rows.Count > 0)
                {
                    p_strGroupId = objDT.Rows[0]["groupid_chr"].ToString().Trim();
                }
            }
            catch (Exception Err)
            {
                clsLogText objLog = new clsLogText();

                objLog.LogError(Err);

                objLog = null;
            }
            finally
            {
                objHRPClsSvc = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 四舍五入
        /// </summary>
        /// <param name="d"></param>
        /// <param name="decimals"></param>
        /// <returns></returns>
        public decimal Round(decimal d, int decimals)
        {
            try
            {
                // For decimals below 1, Convert.ToInt32 rounds to the nearest integer with ties to
                // even, so 2.5 becomes 2 and 3.5 becomes 4. A value outside the Int32 range
                // throws, and the catch returns d unchanged.
                if (decimals < 1) 
                    return Convert.ToDecimal(Convert.ToInt32(d));
                // Builds a format of "0." followed by one zero per decimal place, so 2 gives
                // "0.00".
                string tmpdecimal = "0.";
                for (int i = 0; i < decimals; i++)
                {
                    tmpdecimal = tmpdecimal + "0";
                }
                // Formatting a decimal with this custom pattern rounds midpoints away from zero,
                // so 0.125 with two places gives "0.13". The text is parsed back under the same
                // current culture, so the decimal separator round-trips.
                return Convert.ToDecimal(d.ToString(tmpdecimal));
            }
            catch
            {
                return d;
            }
        }

        public decimal m_decConvertObjToDecimal(object p_objValue)
        {
            // Returns 0 for null and for any value Convert.ToDecimal rejects, such as DBNull or
            // non-numeric text. Under a culture that uses a point as the decimal separator, "12.5"
            // gives 12.5.
            decimal tmpDec = 0;

            if (p_objValue != null)
            {
                try
                { tmpDec = Convert.ToDecimal(p_objValue); }
                catch
                { tmpDec = 0; }
            }

            return tmpDec;
        }
    }
}
