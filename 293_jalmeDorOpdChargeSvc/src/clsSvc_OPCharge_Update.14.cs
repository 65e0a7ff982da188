/*
 * Settles a partial refund over several outpatient recipes inside one COM+ transaction. The
 * original invoice is reversed, and the lines the patient keeps are billed again under new recipe
 * IDs and a new charge number. p_hasOrgRecipeID maps each original recipe ID (key) to its new
 * recipe ID (value), and the copy steps read it to choose source and target rows. Lab and imaging
 * applications are cancelled or re-sent first, so their new apply IDs reach the kept orders before
 * those orders are copied. Recipe, order, dispensing and drug deduction rows are then rebuilt,
 * followed by charge, invoice, payment, storage and nurse execution rows.
 */
using System;
using System.EnterpriseServices;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.Global.Data;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Med.ValueObject;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Med.Pharmacy.Extra.SvcProvider;
using jalmeDor.Mt.Interface.Server;
using jalmeDor.Ris.ValueObject;
using jalmeDor.Opd.Pharmacy.Utility;//冲正

namespace jalmeDor.Opd.Charge.Svc
{
    //门诊消费定价组件
    public partial class clsSvc_OPCharge_Update : clsMiddleTierBase
    {


        /// <summary>
        /// 用于多个处方的部分退费结算，收费号码由ChargeNo返回
        /// </summary>
        [AutoComplete]
        public long m_lngReckoning_PartNew(string p_strHjalririaId, clsOutPatientRecipe_VO[] OutPatientRecipe_VOArr, Hashtable p_hasOrgRecipeID, ArrayList RecipeItemArr, ArrayList ChargeItemArr, string OrgInvoNo, clsOPCharge_VO OPCharge_VO, ArrayList CalcCatArr, clsInvoice_VO[] Invoice_VOArr, ArrayList[] InvoCatArr, ArrayList PaymentArr, ArrayList LisInterfaceArr, ArrayList PacsInterfaceArr, out string ChargeNo, string ReturnType,
            ArrayList GFChargeCatArr,
             //部分退费（冲正）
            ArrayList PartReturnRecipeItemArr2, ArrayList PartReturnOrderItemArr, clsRecipeDetail_VO PartReturnRoundRecipeVO, bool p_blnReturnMedFlag,
            Hashtable p_hasOldContainDrugRec, bool p_blnGreenRecipe, enmHjalriria p_enmHjalriria, int IntSendTestApply, clsLisInfAppInfo_VO m_objLisPatVO,
            string p_strHjalririaID, ref clsLIsInfApplyItem_VO[] m_objLisItemArr, Boolean m_blnUseCheckInterface, clsApplyRecord[] m_objTestItemArr, bool bolIsInterHadDate, string CurrRecipeNo, Boolean m_blnUseLisInterface,
            Hashtable m_hasLisApp, string m_strEmpID
            )
        {
            // Receives the error text from the lab bounce call further down. It is written to the
            // log only when that call fails.
            string orgErrorMsg = null;
            // Affected-row count filled by each execute call. Only the two deduction inserts in
            // the batch walk further down test it; everywhere else it is overwritten without being
            // read.
            long lngRes = 0;
            // Status of the latest service call, and on success the value the method returns. It
            // is also reused as a column cursor in the two batch parameter loops: there it is set
            // to -1 and pre-incremented, so its value is not a status.
            long n = 0;
            // Two hjalriria parameters, p_strHjalririaId and p_strHjalririaID, are used side by side.
            // Rows written with one are later matched with the other: relation rows, queue entries
            // and imaging rows are examples. Both must carry the same value for those matches to
            // find anything.
            string strSQL = "";
            // Set before any early exit, so the out parameter holds an empty string on the -98
            // returns, which all happen before the real number is built from the database time.
            ChargeNo = string.Empty;

            // Every exception thrown below ends in the catch block, which logs it, votes to abort
            // and returns -2. This includes failed casts, failed parses and keys missing from
            // p_hasOrgRecipeID.
            try
            {
                // A green recipe skips the LIS application create, the TypeID lookup and the RIS
                // cancel steps in this block. The LIS bounce block after it depends only on
                // IntSendTestApply and m_blnUseLisInterface, so it can still run.
                if (!p_blnGreenRecipe)
                {
                    //发送检验申请单部分
                    if (m_objLisPatVO != null && m_objLisItemArr != null) //开检验申请单
                    {
                        // Both the patient VO and the item array must be non-null for an
                        // application to be created. With either one null, this step is skipped
                        // without any log entry, and the RIS part below still runs.
                        clsLIsInfApplyItem_VO[] itemArr = m_objLisItemArr;
                        string strErrMsg = string.Empty;

                        clsLisInterface objInterface = new clsLisInterface();
                        // The application is created for p_strHjalririaId. On failure the call
                        // returns false and fills strErrMsg, which is the only detail that reaches
                        // the log.
                        bool blnFlag = objInterface.m_blnCreateApplication(m_objLisPatVO, ref itemArr, p_enmHjalriria, p_strHjalririaId,
                            ref strErrMsg);
                        objInterface = null;
                        // A failed create stops the whole call before any table is written by this
                        // method and before the original invoice is reversed. The caller then sees
                        // -98 with ChargeNo still empty.
                        if (blnFlag == false)
                        {
                            clsLogText objLog = new clsLogText();
                            objLog.LogError("检验申请单发送失败！" + strErrMsg);

                            // SetAbort votes to roll back the surrounding COM+ transaction. Under
                            // [AutoComplete], a normal return would otherwise vote to commit it.
                            ContextUtil.SetAbort();
                            return -98;
                        }
                    }

                    //检查申请单发送部分
                    if (m_objTestItemArr != null && m_objTestItemArr.Length > 0)
                    {
                        int apllyitemcount = m_objTestItemArr.Length;

                        //如果不使用检查接口系统，就使用这种方式获得TYPEID，否则直接在前台传入TYPEID
                        if (!m_blnUseCheckInterface)
                        {
                            // When the check interface is not in use, empty TypeIDs are looked up
                            // from the charge item ID and hjalriria. Items that already carry a
                            // TypeID, or that have no charge item ID, are left as they are. With
                            // the interface in use, the caller must supply TypeID.
                            for (int j = 0; j < apllyitemcount; j++)
                            {
                                clsApplyRecord tReportItemVO = (clsApplyRecord)m_objTestItemArr[j];
                                if (tReportItemVO != null && string.IsNullOrEmpty(tReportItemVO.m_strTypeID) && !string.IsNullOrEmpty(tReportItemVO.m_objAttachRelation.m_strChargeItemID))
                                {
                                    tReportItemVO.m_strTypeID = m_strGetTypeID(tReportItemVO.m_objAttachRelation.m_strChargeItemID, p_strHjalririaID);
                                }
                            }
                        }

                        // Reused for each mapping entry in the cancel loop. strRowno receives the
                        // original recipe ID (the key) and strFeesNo the new recipe ID (its
                        // value).
                        string strRowno = String.Empty;
                        string strFeesNo = String.Empty;
                        //2011-9-1 因为要最到根据项目的单号去执行单表里找到对应的记录 0 唯一处理 
                        ICollection<jalmeDor.Ris.ValueObject.clsAppUnitOrderdicID_VO> object_IAppUnit = new List<jalmeDor.Ris.ValueObject.clsAppUnitOrderdicID_VO>(m_objTestItemArr.Length);
                        jalmeDor.Ris.ValueObject.clsAppUnitOrderdicID_VO objTemp = null;

                        foreach (clsApplyRecord tReportItemVO in m_objTestItemArr)
                        {
                            // m_strAppUnitID takes the TypeID, so an item that still has none
                            // after the lookup above goes through with an empty or null unit. The
                            // charge item ID and item ID copied here are the keys later used to
                            // match entries back to kept orders.
                            objTemp = new jalmeDor.Ris.ValueObject.clsAppUnitOrderdicID_VO();
                            objTemp.m_strApplID = tReportItemVO.m_strApplyID;
                            objTemp.m_strAppUnitID = tReportItemVO.m_strTypeID;
                            objTemp.m_strOrderdicID = tReportItemVO.m_objAttachRelation.m_strChargeItemID;
                            objTemp.m_strItemID = tReportItemVO.m_objAttachRelation.m_strItemID;
                            object_IAppUnit.Add(objTemp);
                        }

                        //2008-6-11 先调用收费冲正方法，再处理新的申请单（因为在同一张申请单中，有的完全退掉但有的只退一部分了，先退再发送申请没完成的将取消执行）
                        clsRisInterface util = new clsRisInterface();
                        // Hashtable keys come out in no defined order, so the cancels run in an
                        // unspecified sequence. Each call handles one original recipe against its
                        // new one, with 1 as the third argument, and all calls share the one list.
                        foreach (object strKey in p_hasOrgRecipeID.Keys)//部分处理因为一次只能逐一张申请单进行冲正
                        {
                            strRowno = strKey.ToString();
                            strFeesNo = p_hasOrgRecipeID[strRowno].ToString();
                            util.m_lngCancel(strRowno, strFeesNo, 1, ref object_IAppUnit);
                        }
                        util = null;

                        //冲正后将新生成的申请单号重新更细到医嘱字典表中
                        foreach (jalmeDor.Ris.ValueObject.clsAppUnitOrderdicID_VO objApplyRecord in object_IAppUnit)
                        {
                            // A null PartReturnOrderItemArr makes this step do nothing. The order
                            // loop further down still reads PartReturnOrderItemArr.Count, so the
                            // call as a whole needs it non-null.
                            if (PartReturnOrderItemArr != null)
                            {
                                foreach (clsOutpatientOrderRecipeDe_VO orderRecordvo in PartReturnOrderItemArr)
                                {
                                    // A kept order takes the new apply ID when its trimmed row
                                    // number equals the entry's charge item ID and its bill number
                                    // equals the entry's item ID. For example, an order with row
                                    // "A12 " and bill "3" matches an entry with charge item "A12"
                                    // and item "3". Only the row number is trimmed.
                                    if (orderRecordvo.m_strRowNo.Trim() == objApplyRecord.m_strOrderdicID && orderRecordvo.m_strBillNo == objApplyRecord.m_strItemID)
                                    {
                                        // The m_strAttachID set here is what the order dictionary
                                        // copy further down writes as attachid_vchr. The new order
                                        // rows therefore point at the re-issued applications and
                                        // not at the cancelled ones.
                                        orderRecordvo.m_strAttachID = objApplyRecord.m_strNewApplID;
                                    }
                                }
                            }
                        }

                    }
                    else
                    {
                        // Only for the daltaza hjalriria, and only when no imaging rows and no
                        // test items were passed and bolIsInterHadDate is set, is the current
                        // recipe number cancelled. It is cancelled with no fee number and a null
                        // list.
                        if (p_enmHjalriria == enmHjalriria.daltaza)
                        {
                            // PacsInterfaceArr must be non-null here. An empty test item array
                            // reaches this else branch but fails the null check, so only a null
                            // m_objTestItemArr lets the cancel happen.
                            if (PacsInterfaceArr.Count == 0 && m_objTestItemArr == null)
                            {
                                if (bolIsInterHadDate)
                                {
                                    //2011-9-1 因为要最到根据项目的单号去执行单表里找到对应的记录 0 唯一处理 
                                    ICollection<jalmeDor.Ris.ValueObject.clsAppUnitOrderdicID_VO> object_IAppUnit = null;
                                    clsRisInterface util = new clsRisInterface();
                                    // The list passed by reference is null, so no new apply IDs
                                    // come back and no kept order is updated from this call.
                                    util.m_lngCancel(CurrRecipeNo, null, 1, ref object_IAppUnit);
                                    util = null;
                                }
                            }
                        }
                    }
                }

                //发送申请单
                if (IntSendTestApply != 0)
                {
                    // The bounce below runs only when IntSendTestApply is nonzero and
                    // m_blnUseLisInterface is false. With the interface flag set, nothing in this
                    // block happens.
                    if (!m_blnUseLisInterface)
                    {
                        string strOldOutpatRecipeID = string.Empty;
                        // One interface object serves every bounce in the loop and is released
                        // after it.
                        clsLisInterface oLIS = new clsLisInterface();
                        jalmeDor.Lis.ValueObject.clsAppUnitOrderdicID_VO[] objLisAppUnit_VOArr = null;

                        ArrayList arrLisRecipeIds = new ArrayList();
                        // The keys are copied to a list first, so the loop indexes a fixed
                        // snapshot while it also reads values from the same Hashtable.
                        arrLisRecipeIds.AddRange(p_hasOrgRecipeID.Keys);

                        for (int idx = 0; idx < arrLisRecipeIds.Count; idx++)
                        {
                            strOldOutpatRecipeID = arrLisRecipeIds[idx].ToString();
                            // m_hasLisApp must be non-null whenever this block runs. Original
                            // recipes without an entry in it are passed over without a bounce.
                            if (m_hasLisApp.ContainsKey(strOldOutpatRecipeID))
                            {
                                objLisAppUnit_VOArr = null;
                                // A null entry sends a null array into the bounce call. A non-null
                                // entry must be a List of the Lis clsAppUnitOrderdicID_VO type, or
                                // the cast throws and the call ends with -2.
                                if (m_hasLisApp[strOldOutpatRecipeID] != null)
                                {
                                    objLisAppUnit_VOArr = ((List<jalmeDor.Lis.ValueObject.clsAppUnitOrderdicID_VO>)m_hasLisApp[strOldOutpatRecipeID]).ToArray();
                                }

                                // The bounce receives the employee, the original recipe ID, its
                                // new recipe ID from p_hasOrgRecipeID and p_strHjalririaId. The
                                // unit array comes back by reference and may carry new apply IDs.
                                if (oLIS.m_blnBounceOrder(m_strEmpID, strOldOutpatRecipeID, p_hasOrgRecipeID[strOldOutpatRecipeID].ToString(), p_enmHjalriria, p_strHjalririaId, ref objLisAppUnit_VOArr, out orgErrorMsg))
                                {
                                    //申请号、项目号
                                    if (objLisAppUnit_VOArr != null && objLisAppUnit_VOArr.Length > 0)
                                    {
                                        // Each returned unit is compared against every kept order,
                                        // so the work grows with units times orders.
                                        foreach (jalmeDor.Lis.ValueObject.clsAppUnitOrderdicID_VO vo in objLisAppUnit_VOArr)
                                        {
                                            if (PartReturnOrderItemArr != null)
                                            {
                                                foreach (clsOutpatientOrderRecipeDe_VO orderRecordvo in PartReturnOrderItemArr)
                                                {
                                                    // Here the match is on bill number against the
                                                    // source extension ID alone, unlike the RIS path, so
                                                    // every kept order with that bill number takes the
                                                    // new apply ID. When two units share an ID, the
                                                    // later one overwrites the earlier.
                                                    if (orderRecordvo.m_strBillNo == vo.m_strSOURCEEXTENSIONID_VCHR)
                                                    {
                                                        orderRecordvo.m_strAttachID = vo.m_strNewApplID;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // A failed bounce for any one recipe logs orgErrorMsg and
                                    // aborts with -98. This still happens before the original
                                    // invoice is reversed.
                                    clsLogText log = new clsLogText();
                                    log.LogError("检验申请单发送失败！" + orgErrorMsg);

                                    ContextUtil.SetAbort();
                                    return -98;
                                }
                            }
                        }
                        oLIS = null;
                    }
                }
                // A single table service instance serves every statement from here to the end of
                // the try block.
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                // The database clock is read once. It stamps the charge number, the record date of
                // the copied main rows, the LIS execution time, the invoice dates and the shared
                // base sequence ID, so all of them carry the same instant.
                DateTime datCurrent = objHRPSvc.m_mthGetDateCurrentTimeByDataBase();
                string strRecType = "11";//门诊收费		
                // The charge number is 14 digits of that time (two-digit year down to hundredths
                // of a second), then four characters of OperEmp starting at index 3, then the
                // record type. OperEmp "0001234" gives "1234", so the number has 20 characters. An
                // OperEmp shorter than 7 characters throws, and the call returns -2.
                ChargeNo = datCurrent.ToString("yyMMddHHmmssff") + OPCharge_VO.OperEmp.Substring(3, 4) + strRecType;//收费号码

                string strOutPatRecipeId = "";
                string strDoctorGroup = "";
                // The pause comes after datCurrent and ChargeNo are fixed, so it changes neither
                // of them.
                System.Threading.Thread.Sleep(100);

                // Each statement gets a fresh array from CreateDatabaseParameter, sized to its
                // placeholder count and filled by position. The count must equal the number of
                // question marks in that SQL text.
                IDataParameter[] objIpara = null;

                //冲正
                n = m_lngAllReturnInvoice(OrgInvoNo, OutPatientRecipe_VOArr[0].m_strOperatorID, ReturnType, p_hasOldContainDrugRec, true, null,
                    p_blnReturnMedFlag, p_enmHjalriria, p_strHjalririaID);
                // The original invoice OrgInvoNo is reversed, using the first recipe's operator,
                // before anything is written for the new recipes. Any result of zero or below is
                // returned unchanged, so a caller can get 0 as well as negative codes.
                if (n <= 0)
                {
                    ContextUtil.SetAbort();
                    return n;
                }

                // OutPatientRecipe_VOArr carries the new recipes, whose IDs are the values of
                // p_hasOrgRecipeID. It must hold at least one entry, since index 0 is read below.
                ICollection<clsOutPatientRecipe_VO> RecipeArray = OutPatientRecipe_VOArr;
                string strNewOutpatRecipeID = "";
                DataTable dataTable_1 = null;

                // arrOldRecipeIds lists the original recipe IDs. Its first element is whichever
                // key the Hashtable enumerates first, and it is the fallback source for copies
                // whose new ID matches none of the values.
                ArrayList arrOldRecipeIds = new ArrayList();
                arrOldRecipeIds.AddRange(p_hasOrgRecipeID.Keys);

                // The first new recipe ID serves as the relation seqid, the LIS pat_zyh, the
                // rounding line's recipe and the recipe of every invoice.
                strNewOutpatRecipeID = OutPatientRecipe_VOArr[0].m_strOutpatRecipeID;
                // Despite the variable name, this holds strMedsendwininfo of the first recipe. The
                // invoices receive it only when a pwm or cm line is kept.
                strOutPatRecipeId = OutPatientRecipe_VOArr[0].strMedsendwininfo;
                // objQry is used only for the doctor group lookups in the loop and is disposed
                // right after the loop.
                clsSvc_OPCharge_Query objQry = new clsSvc_OPCharge_Query();

                foreach (clsOutPatientRecipe_VO item in RecipeArray)
                {

                    // strDoctorGroup is overwritten on each pass, so the group of the last recipe
                    // in the array is the one written into the charge row and the invoice rows.
                    n = objQry.m_lngGetDoctorGroupId(item.m_strDoctorID, p_strHjalririaId, out strDoctorGroup);

                    //删掉红冲处方主表、看是否存储冲正的处方主表数据
                    m_mthDeleteRecipeDetail(item.m_strOutpatRecipeID, p_strHjalririaID);

                    // Relation rows are keyed by the first new recipe ID plus each new recipe ID.
                    // An existing row is flagged mcflag_int = 1 and given this ChargeNo; otherwise
                    // a new row is inserted. The update matches on p_strHjalririaID while the
                    // insert writes p_strHjalririaId.
                    strSQL = @"select seqid, outpatrecipeid_chr from t_opr_reciperelation where seqid = ? and outpatrecipeid_chr = ? and hjalririaid_chr = ?";
                    // The lookup uses the first new recipe as seqid, the new recipe of this pass
                    // and p_strHjalririaID.
                    objHRPSvc.CreateDatabaseParameter(3, out objIpara);
                    objIpara[0].Value = strNewOutpatRecipeID;
                    objIpara[1].Value = item.m_strOutpatRecipeID;
                    objIpara[2].Value = p_strHjalririaID;
                    n = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dataTable_1, objIpara);
                    // An existing relation row for this pair is updated in place instead of
                    // duplicated. A repeated settlement of the same pair therefore leaves one row,
                    // carrying the latest ChargeNo.
                    if (dataTable_1.Rows.Count > 0)
                    {
                        strSQL = @"update t_opr_reciperelation set mcflag_int = 1, chargeno_chr = ? where seqid = ? and outpatrecipeid_chr = ? and hjalririaid_chr = ?";
                        objHRPSvc.CreateDatabaseParameter(4, out objIpara);
                        objIpara[0].Value = ChargeNo;
                        objIpara[1].Value = strNewOutpatRecipeID;
                        objIpara[2].Value = item.m_strOutpatRecipeID;
                        objIpara[3].Value = p_strHjalririaID;
                        n = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRes, objIpara);
                    }
                    else
                    {
                        // The insert supplies no mcflag_int value, unlike the update branch, which
                        // sets it to 1.
                        strSQL = @"insert into t_opr_reciperelation (seqid, outpatrecipeid_chr, chargeno_chr,hjalririaid_chr)                                                              
                                                              values (?, ?, ?,?)";
                        objHRPSvc.CreateDatabaseParameter(4, out objIpara);
                        objIpara[0].Value = strNewOutpatRecipeID;
                        objIpara[1].Value = item.m_strOutpatRecipeID;
                        objIpara[2].Value = ChargeNo;
                        objIpara[3].Value = p_strHjalririaId;

                        n = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRes, objIpara);
                    }
                    //保存主表部分
                    strSQL = @"insert into t_opr_outpatientrecipe
  (outpatrecipeid_chr,
   patientid_chr,
   createdate_dat,
   registerid_chr,
   diagdr_chr,
   diagdept_chr,
   recordemp_chr,
   recorddate_dat,
   pstauts_int,
   paytypeid_chr,
   recipeflag_int,
   groupid_chr,
   casehisid_chr,
   type_int,
   createtype_int,
   deptmed_int,
   archtakeflag_int,
   opfurtherdiag_int,
   confirmdesc_vchr,
   recipeorgdate_dat,
   reprintflag,
   wmisused_int,
   hjalririaid_chr,
   barcode_chr,ishjalririarecipe)
  select ?,
         a.patientid_chr,
         sysdate,
         a.registerid_chr,
         a.diagdr_chr,
         a.diagdept_chr,
         ?,
         to_date(?, 'yyyy-mm-dd hh24:mi:ss'),
         ?,
         a.paytypeid_chr,
         a.recipeflag_int,
         a.groupid_chr,
         a.casehisid_chr,
         a.type_int,
         a.createtype_int,
         a.deptmed_int,
         a.archtakeflag_int,
         a.opfurtherdiag_int,
         a.confirmdesc_vchr,
         a.recipeorgdate_dat,
         a.reprintflag,
         a.wmisused_int,
         a.hjalririaid_chr,
         seq_barcode.nextval,ishjalririarecipe
    from t_opr_outpatientrecipe a
   where a.outpatrecipeid_chr = ?
";
                    // The new main row copies most columns from the original recipe and replaces
                    // the ID, record employee, record date and status. createdate comes from the
                    // database sysdate, and barcode from a fresh seq_barcode value.
                    objHRPSvc.CreateDatabaseParameter(5, out objIpara);
                    objIpara[0].Value = item.m_strOutpatRecipeID;
                    objIpara[1].Value = item.m_strOperatorID;
                    objIpara[2].Value = datCurrent.ToString("yyyy-MM-dd HH:mm:ss");
                    objIpara[3].Value = item.m_intPStatus;
                    // The source is the original whose mapped value equals this new ID, found by a
                    // linear scan over the keys; the first key is kept when none matches. With
                    // {R1→N1, R2→N2}, new recipe N2 copies from R2.
                    objIpara[4].Value = arrOldRecipeIds[0].ToString();
                    for (int i = 0; i < arrOldRecipeIds.Count; i++)
                    {
                        if (p_hasOrgRecipeID[arrOldRecipeIds[i].ToString()].ToString() == item.m_strOutpatRecipeID)
                        {
                            objIpara[4].Value = arrOldRecipeIds[i].ToString();
                            break;
                        }
                    }

                    // The source row is chosen by recipe ID alone. Its hjalriria column is copied
                    // from the row rather than taken from a parameter.
                    n = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRes, objIpara);

                    //2011-01-11，添加药剂医嘱办结
                    if (p_enmHjalriria == enmHjalriria.daltaza)
                    {
                        // This block runs only for daltaza, and only when setting 6020 has status
                        // 1. It moves the imaging apply row of the first original recipe over to
                        // this pass's new recipe.
                        strSQL = "select a.setstatus_int from t_sys_setting a where a.setid_chr = '6020' and hjalririaid_chr = ?";
                        // For a daltaza call the setting lookup repeats on every pass of the
                        // recipe loop, with the same query each time.
                        DataTable dataVerifyMedOrderHandle = null;
                        objHRPSvc.CreateDatabaseParameter(1, out objIpara);
                        objIpara[0].Value = p_strHjalririaID;
                        n = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dataVerifyMedOrderHandle, objIpara);
                        // The block runs only when a setting row exists and its first column reads
                        // exactly "1". A missing row or any other value skips it.
                        if (dataVerifyMedOrderHandle != null && dataVerifyMedOrderHandle.Rows.Count > 0 && dataVerifyMedOrderHandle.Rows[0][0].ToString().Equals("1"))
                        {
                            // Despite its name, strWhereOutpatRecipeIDNew holds the first original
                            // recipe ID, while strWhereOutpatRecipeID holds the new recipe of this
                            // pass. Once the apply row has been moved, it no longer matches the
                            // original ID. Later passes therefore find nothing, and the row stays
                            // with the first new recipe processed.
                            string strWhereOutpatRecipeIDNew = arrOldRecipeIds[0].ToString(), strWhereOutpatRecipeID = item.m_strOutpatRecipeID;
                            List<string> arrWhereRowNo = new List<string>();
                            // PartReturnOrderItemArr must be non-null here. Only kept orders whose
                            // recipe is that first original contribute their row numbers.
                            for (int wheereArrays = 0; wheereArrays < PartReturnOrderItemArr.Count; wheereArrays++)
                            {
                                clsOutpatientOrderRecipeDe_VO m_objOutpatientOrderRecipeDe_VO = PartReturnOrderItemArr[wheereArrays] as clsOutpatientOrderRecipeDe_VO;
                                if (m_objOutpatientOrderRecipeDe_VO.m_strOutpatRecipeID.Equals(strWhereOutpatRecipeIDNew))
                                {
                                    arrWhereRowNo.Add(m_objOutpatientOrderRecipeDe_VO.m_strRowNo);
                                }
                            }
                            // Only undeleted rows with sysfrom_int 1 are considered, and of those
                            // only the first returned row is moved.
                            strSQL = "select applyid_int,itemid_vchr from t_gtpacs_apply t\r\n                                    where t.deleted_int=0 and sysfrom_int = 1\r\n                                    and t.sourceitemid_vchr = ? and t.hjalririaid_chr = ?";

                            objHRPSvc.CreateDatabaseParameter(2, out objIpara);
                            objIpara[0].Value = strWhereOutpatRecipeIDNew;
                            objIpara[1].Value = p_strHjalririaID;
                            dataVerifyMedOrderHandle = null;
                            n = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dataVerifyMedOrderHandle, objIpara);
                            // When no apply row matches, nothing changes for this pass.
                            if (dataVerifyMedOrderHandle != null && dataVerifyMedOrderHandle.Rows.Count > 0)
                            {
                                // The column is read as ITEMID_VCHR while the SQL names it in
                                // lower case. DataTable column lookup by name ignores case when no
                                // exact match exists.
                                string strItemIdVchr = dataVerifyMedOrderHandle.Rows[0]["ITEMID_VCHR"].ToString();
                                // itemid_vchr is a semicolon list of row numbers, and empty parts
                                // are dropped. With "12;15" and kept rows {12, 15, 20} every part
                                // is kept; with kept rows {12} one part is missing. An empty list
                                // counts as fully kept.
                                string[] strArry = strItemIdVchr.Split(new char[1] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                                bool strFlag = true;
                                foreach (string t in strArry)
                                {
                                    if (!arrWhereRowNo.Contains(t))
                                    {
                                        strFlag = false;
                                        break;
                                    }
                                }
                                // When every listed row is kept, the apply row is also flagged
                                // coststatus_int 1. Otherwise it is only re-pointed to the new
                                // recipe.
                                if (strFlag)
                                {
                                    strSQL = @"update t_gtpacs_apply t 
                                                    set t.coststatus_int = 1 ,sourceitemid_vchr=?
                                                    where t.applyid_int = ? and t.hjalririaid_chr = ?";
                                    objHRPSvc.CreateDatabaseParameter(3, out objIpara);
                                    objIpara[0].Value = strWhereOutpatRecipeID;
                                    objIpara[1].Value = dataVerifyMedOrderHandle.Rows[0]["applyid_int"].ToString();
                                    objIpara[2].Value = p_strHjalririaID;
                                    n = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRes, objIpara);
                                }
                                else
                                {
                                    strSQL = @"update t_gtpacs_apply t set sourceitemid_vchr=?
                                                    where t.applyid_int = ? and t.hjalririaid_chr = ?";
                                    objHRPSvc.CreateDatabaseParameter(3, out objIpara);
                                    objIpara[0].Value = strWhereOutpatRecipeID;
                                    objIpara[1].Value = dataVerifyMedOrderHandle.Rows[0]["applyid_int"].ToString();
                                    objIpara[2].Value = p_strHjalririaID;
                                    n = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRes, objIpara);
                                }
                            }
                        }
                    }
                }

                objQry.Dispose();
                objQry = null;

                //更新检验表（收费状态）
                strSQL = @"update lis_getyz
                           set pat_sf_flag = 1,
                               pat_exec_datetime = ?,
                               pat_zyh = ?,
                               pat_rcpt_no = ?
                         where pat_itemcode = ? and pat_rcpt_no = ? and hjalririaid_chr = ?";

                // Lab rows for each item in LisInterfaceArr are matched by item code, the original
                // invoice number and hjalriria. They are moved to the first new invoice and the
                // first new recipe and flagged pat_sf_flag = 1. Invoice_VOArr must hold at least
                // one invoice whenever LisInterfaceArr has items.
                DbType[] dbTypes = new DbType[6]
                { DbType.DateTime, DbType.String, DbType.String, DbType.String, DbType.String, DbType.String};

                // Batch parameters are laid out column-first. parms[c] holds the values for the
                // c-th placeholder and parms[c][r] the value for row r, with dbTypes giving one
                // type per column.
                object[][] parms;

                // With no LIS items the update is skipped entirely, and Invoice_VOArr[0] is not
                // read here.
                if (LisInterfaceArr.Count > 0)
                {
                    // Six columns, one per placeholder, each sized to the LIS item count.
                    parms = new object[6][];

                    for (int i = 0; i < parms.Length; i++)
                    {
                        parms[i] = new object[LisInterfaceArr.Count];
                    }

                    for (int i = 0; i < LisInterfaceArr.Count; i++)
                    {
                        int intCol = 0;
                        // Column order follows the placeholders: execution time, new recipe as
                        // pat_zyh and new invoice number as pat_rcpt_no. These are followed by the
                        // where values: item code, original invoice number and hjalriria.
                        parms[intCol++][i] = datCurrent;
                        parms[intCol++][i] = strNewOutpatRecipeID;
                        parms[intCol++][i] = Invoice_VOArr[0].m_strINVOICENO_VCHR;
                        parms[intCol++][i] = ((clsLISInterface1_VO)LisInterfaceArr[i]).pat_itemcode;
                        // Only lab rows that still carry the original invoice number are moved.
                        // Rows already moved by an earlier settlement no longer match.
                        parms[intCol++][i] = OrgInvoNo;
                        parms[intCol++][i] = p_strHjalririaID;
                    }
                    // All LIS rows go in one batched call, and its status only lands in n.
                    n = objHRPSvc.m_lngSaveArrayWithParameters(strSQL, parms, dbTypes);
                }

                //发送检查申请单	
                if (PacsInterfaceArr.Count > 0)
                {
                    // Each VO adds one study row. The apply number comes from seq_orderexecid
                    // padded to 18 characters with leading zeros, so 42 becomes sixteen zeros
                    // followed by 42, and applydate is sysdate.
                    for (int q = 0; q < PacsInterfaceArr.Count; q++)
                    {
                        strSQL = @"insert into t_patientandstudyinfo
                                            (patientid, patientnamechinese, patientsex, patientage, ageunit,
                                             appliephysician, appliedepartment, studybodypart,
                                             clinicdiagnose, clinicsymptom, studyrequesmemo, studypatientin,
                                             studypatientbed, payquantity, telephone, othercontact,
                                             studypatientout, idchina, charged, checkapply_vchr, applydate_dat,hjalririaid_chr
                                            )
                                     values (?, ?, ?, ?, ?,
                                             ?, ?, ?,
                                             ?, ?, ?, ?,
                                             ?, ?, ?, ?,
                                             ?, ?, ?, lpad(seq_orderexecid.nextval, 18, '0'), sysdate, ?
                                            )";

                        // Twenty parameters for twenty question marks. The sequence and sysdate
                        // values are written into the SQL text and take no parameter.
                        objHRPSvc.CreateDatabaseParameter(20, out objIpara);

                        // Each element must be a clsPACSInterface_VO; anything else makes the
                        // as-cast yield null and the property reads throw.
                        clsPACSInterface_VO obj_PACSInterface = PacsInterfaceArr[q] as clsPACSInterface_VO;
                        objIpara[0].Value = obj_PACSInterface.patientid;
                        objIpara[1].Value = obj_PACSInterface.patientnamechinese;
                        objIpara[2].Value = obj_PACSInterface.patientsex;
                        objIpara[3].Value = obj_PACSInterface.patientage;
                        objIpara[4].Value = obj_PACSInterface.ageunit;
                        objIpara[5].Value = obj_PACSInterface.appliephysician;
                        objIpara[6].Value = obj_PACSInterface.appliedepartment;
                        objIpara[7].Value = obj_PACSInterface.studybodypart;
                        objIpara[8].Value = obj_PACSInterface.clinicdiagnose;
                        objIpara[9].Value = obj_PACSInterface.clinicsymptom;
                        objIpara[10].Value = obj_PACSInterface.studyrequesmemo;
                        // studypatientin must carry an original recipe ID present as a key, and it
                        // is replaced by the new recipe ID. A missing key yields null from the
                        // Hashtable, the ToString call throws, and the call ends with -2.
                        objIpara[11].Value = p_hasOrgRecipeID[obj_PACSInterface.studypatientin].ToString();
                        objIpara[12].Value = obj_PACSInterface.studypatientbed;
                        objIpara[13].Value = obj_PACSInterface.payquantity;
                        objIpara[14].Value = obj_PACSInterface.telephone;
                        objIpara[15].Value = obj_PACSInterface.othercontact;
                        objIpara[16].Value = obj_PACSInterface.studypatientout;
                        objIpara[17].Value = obj_PACSInterface.idchina;
                        // Rows are written with charged set to "1" and with the p_strHjalririaId
                        // value.
                        objIpara[18].Value = "1";
                        objIpara[19].Value = p_strHjalririaId;
                        n = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRes, objIpara);
                    }
                }

                //开始保存明细部分
                ArrayList CarryOnHjalririaArray = new ArrayList();

                // blnBackOrder turns true once any pwm or cm line is copied. It gates the
                // dispensing rebuild below and decides whether the invoices receive the
                // strMedsendwininfo value.
                bool blnBackOrder = false;

                // Each kept line copies the original detail row with the same recipe, item, bill
                // row number and hjalriria into the new recipe, with a new quantity and total. A
                // type outside 0001, 0007, 0008, 0002 and 0006 copies nothing.
                for (int i = 0; i < PartReturnRecipeItemArr2.Count; i++)
                {
                    clsRecipeDetail_VO RecipeVo2 = PartReturnRecipeItemArr2[i] as clsRecipeDetail_VO;
                    // Types 0001, 0007 and 0008 all land in the pwm detail table and are treated
                    // alike from here on, except in the row key lookup of the batch walk.
                    if (RecipeVo2.strType == "0001" || RecipeVo2.strType == "0007" || RecipeVo2.strType == "0008")
                    {
                        strSQL = @"insert into t_opr_outpatientpwmrecipede
                                                    (outpatrecipeid_chr, rowno_chr, itemid_chr, unitid_chr,
                                                     tolqty_dec, unitprice_mny, tolprice_mny, outpatrecipedeid_chr,
                                                     discount_dec, medstoreid_chr, windowid_chr, usageid_chr,
                                                     freqid_chr, qty_dec, days_int, hypetest_int, desc_vchr,
                                                     itemspec_vchr, dosage_dec, dosageunit_chr, attachparentid_vchr,
                                                     attachitembasenum_dec, usageparentid_vchr, usageitembasenum_dec,
                                                     itemname_vchr, deptmed_int, execdeptid_chr, execdeptname_vchr, rowno_vchr2, 
                                                     billrowno_int, unittype_int, unitscale_dec, inhjalririausetimes_dec, ispatientmed_int,hjalririaid_chr,SHOWTYPE_CHR   
                                                    )
                                             select ?, rowno_chr, itemid_chr, unitid_chr,
                                                    ?, unitprice_mny, round(? * unitprice_mny, 2) as tolprice_mny, seq_recipeid.nextval,
                                                    discount_dec, medstoreid_chr, windowid_chr, usageid_chr,     
                                                    freqid_chr, qty_dec, days_int, hypetest_int, desc_vchr,
                                                    itemspec_vchr, dosage_dec, dosageunit_chr, attachparentid_vchr,
                                                    attachitembasenum_dec, usageparentid_vchr, usageitembasenum_dec,
                                                    itemname_vchr, deptmed_int, execdeptid_chr, execdeptname_vchr, rowno_vchr2, 
                                                    billrowno_int, unittype_int, unitscale_dec, inhjalririausetimes_dec, ispatientmed_int,hjalririaid_chr,SHOWTYPE_CHR
                                               from t_opr_outpatientpwmrecipede
                                              where outpatrecipeid_chr = ?
                                                and itemid_chr = ?
                                                and billrowno_int = ? and hjalririaid_chr = ?";

                        objHRPSvc.CreateDatabaseParameter(7, out objIpara);

                        // The target is the new recipe mapped from the line's original recipe. The
                        // line's own recipe, item and bill number pick the source row.
                        objIpara[0].Value = p_hasOrgRecipeID[RecipeVo2.m_strOutpatRecipeID].ToString();
                        // The kept quantity fills both tolqty_dec and the total, which is rounded
                        // to 2 places: 3 at 1.255 gives 3.765, stored as 3.77. The row gets a new
                        // ID from seq_recipeid.
                        objIpara[1].Value = RecipeVo2.decQuantity;
                        objIpara[2].Value = RecipeVo2.decQuantity;
                        objIpara[3].Value = RecipeVo2.m_strOutpatRecipeID;
                        objIpara[4].Value = RecipeVo2.strCharegeItemID;
                        // Matching strBillNO against billrowno_int keeps two lines of the same
                        // item on one recipe apart.
                        objIpara[5].Value = RecipeVo2.strBillNO;
                        objIpara[6].Value = p_strHjalririaID;

                        n = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRes, objIpara);


                        // CarryOnHjalririaArray collects each original recipe with kept pwm or cm
                        // lines once. Only those recipes get their dispensing queue and deductions
                        // rebuilt below. Lines of type 0006 neither add a recipe nor set
                        // blnBackOrder.
                        if (CarryOnHjalririaArray.IndexOf(RecipeVo2.m_strOutpatRecipeID) < 0)
                            CarryOnHjalririaArray.Add(RecipeVo2.m_strOutpatRecipeID);

                        blnBackOrder = true;
                    }
                    else if (RecipeVo2.strType == "0002")
                    {
                        strSQL = @"insert into t_opr_outpatientcmrecipede
                                                    (outpatrecipeid_chr, rowno_chr, itemid_chr, unitid_chr,
                                                     min_qty_dec, unitprice_mny, tolprice_mny, outpatrecipedeid_chr,
                                                     discount_dec, times_int, medstoreid_chr, windowid_chr,
                                                     usageid_chr, qty_dec, sumusage_vchr, itemname_vchr,
                                                     itemspec_vchr, deptmed_int, usagedetail_vchr, execdeptid_chr, 
                                                     execdeptname_vchr, rowno_vchr2, billrowno_int ,hjalririaid_chr
                                                     )
                                              select ?, rowno_chr, itemid_chr, unitid_chr,
                                                     min_qty_dec, unitprice_mny, round((?/times_int)*unitprice_mny,2) as tolprice_mny, seq_recipeid.nextval,                                            
                                                     discount_dec, times_int, medstoreid_chr, windowid_chr,
                                                     usageid_chr, ?/times_int, sumusage_vchr, itemname_vchr,
                                                     itemspec_vchr, deptmed_int, usagedetail_vchr, execdeptid_chr, 
                                                     execdeptname_vchr, rowno_vchr2, billrowno_int ,hjalririaid_chr
                                                from t_opr_outpatientcmrecipede
                                               where outpatrecipeid_chr = ?
                                                 and itemid_chr = ?
                                                 and billrowno_int = ? and hjalririaid_chr = ?";

                        objHRPSvc.CreateDatabaseParameter(7, out objIpara);

                        objIpara[0].Value = p_hasOrgRecipeID[RecipeVo2.m_strOutpatRecipeID].ToString();
                        // For cm lines the kept quantity is spread over times_int. Keeping 14 over
                        // 7 times gives qty_dec 2 and a total of round(2 × price, 2), so a price
                        // of 3.50 gives 7.00.
                        objIpara[1].Value = RecipeVo2.decQuantity;
                        objIpara[2].Value = RecipeVo2.decQuantity;
                        objIpara[3].Value = RecipeVo2.m_strOutpatRecipeID;
                        objIpara[4].Value = RecipeVo2.strCharegeItemID;
                        objIpara[5].Value = RecipeVo2.strBillNO;
                        objIpara[6].Value = p_strHjalririaID;

                        n = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRes, objIpara);

                        if (CarryOnHjalririaArray.IndexOf(RecipeVo2.m_strOutpatRecipeID) < 0)
                            CarryOnHjalririaArray.Add(RecipeVo2.m_strOutpatRecipeID);

                        blnBackOrder = true;
                    }
                    else if (RecipeVo2.strType == "0006")
                    {
                        strSQL = @"insert into t_opr_outpatientothrecipede
                                                    (outpatrecipeid_chr, rowno_chr, itemid_chr, unitid_chr, qty_dec,
                                                     unitprice_mny, tolprice_mny, outpatrecipedeid_chr,
                                                     attachid_vchr, discount_dec, medstoreid_chr, windowid_chr,
                                                     attachparentid_vchr, attachitembasenum_dec, usageparentid_vchr,
                                                     usageitembasenum_dec, itemname_vchr, itemspec_vchr,
                                                     itemunit_vchr, itemusagedetail_vchr, deptmed_int, execdeptid_chr, execdeptname_vchr, billrowno_int,hjalririaid_chr
                                                    )
                                             select ?, rowno_chr, itemid_chr, unitid_chr, ?,
                                                    unitprice_mny, round(?*unitprice_mny,2) as tolprice_mny, seq_recipeid.nextval,
                                                    attachid_vchr, discount_dec, medstoreid_chr, windowid_chr,
                                                    attachparentid_vchr, attachitembasenum_dec, usageparentid_vchr,
                                                    usageitembasenum_dec, itemname_vchr, itemspec_vchr,
                                                    itemunit_vchr, itemusagedetail_vchr, deptmed_int, execdeptid_chr, execdeptname_vchr, billrowno_int,hjalririaid_chr
                                               from t_opr_outpatientothrecipede
                                              where outpatrecipeid_chr = ?
                                                and itemid_chr = ?
                                                and billrowno_int = ? and hjalririaid_chr = ?";
                        // Type 0006 lines go to the other-items table with total round(quantity ×
                        // price, 2), copied the same way as the drug lines.
                        objHRPSvc.CreateDatabaseParameter(7, out objIpara);

                        objIpara[0].Value = p_hasOrgRecipeID[RecipeVo2.m_strOutpatRecipeID].ToString();
                        objIpara[1].Value = RecipeVo2.decQuantity;
                        objIpara[2].Value = RecipeVo2.decQuantity;
                        objIpara[3].Value = RecipeVo2.m_strOutpatRecipeID;
                        objIpara[4].Value = RecipeVo2.strCharegeItemID;
                        objIpara[5].Value = RecipeVo2.strBillNO;
                        objIpara[6].Value = p_strHjalririaID;

                        n = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRes, objIpara);
                    }

                }

                //舍尾处理
                if (PartReturnRoundRecipeVO != null)
                {
                    // A non-null PartReturnRoundRecipeVO adds one extra other-items line to the
                    // first new recipe. The line is built from the VO's own values rather than
                    // copied from an original row.
                    strSQL = @"insert into t_opr_outpatientothrecipede
                                                    (outpatrecipeid_chr, rowno_chr, itemid_chr, unitid_chr, qty_dec,
                                                     unitprice_mny, tolprice_mny, outpatrecipedeid_chr,
                                                     attachid_vchr, discount_dec, medstoreid_chr, windowid_chr,
                                                     attachparentid_vchr, attachitembasenum_dec, usageparentid_vchr,
                                                     usageitembasenum_dec, itemname_vchr, itemspec_vchr,
                                                     itemunit_vchr, itemusagedetail_vchr, deptmed_int, execdeptid_chr, execdeptname_vchr, billrowno_int,hjalririaid_chr
                                                    )
                                             values (?, ?, ?, ?, ?,
                                                     ?, ?, seq_recipeid.nextval,
                                                     ?, ?, ?, ?,
                                                     ?, ?, ?,
                                                     ?, ?, ?,
                                                     ?, ?, ?, ?, ?, ?,?
                                                    )";
                    objHRPSvc.CreateDatabaseParameter(24, out objIpara);

                    objIpara[0].Value = strNewOutpatRecipeID;
                    // The rounding line carries 999 both as rowno_chr here and as billrowno_int
                    // further down.
                    objIpara[1].Value = 999;
                    objIpara[2].Value = PartReturnRoundRecipeVO.strCharegeItemID;
                    objIpara[3].Value = PartReturnRoundRecipeVO.strUint;
                    objIpara[4].Value = PartReturnRoundRecipeVO.decQuantity;
                    objIpara[5].Value = PartReturnRoundRecipeVO.decPrice;
                    objIpara[6].Value = PartReturnRoundRecipeVO.decSumMoney;
                    // strApplyID becomes attachid_vchr, and strUint fills both unitid_chr and
                    // itemunit_vchr.
                    objIpara[7].Value = PartReturnRoundRecipeVO.strApplyID;
                    objIpara[8].Value = PartReturnRoundRecipeVO.decDiscount;
                    objIpara[9].Value = PartReturnRoundRecipeVO.strMedstroeID;
                    objIpara[10].Value = PartReturnRoundRecipeVO.strWindowsID;
                    objIpara[11].Value = PartReturnRoundRecipeVO.m_strATTACHPARENTID_VCHR;
                    objIpara[12].Value = PartReturnRoundRecipeVO.m_decAttachitembasenum;
                    objIpara[13].Value = PartReturnRoundRecipeVO.m_strUSAGEPARENTID_VCHR;
                    objIpara[14].Value = PartReturnRoundRecipeVO.m_decUsageitembasenum;
                    objIpara[15].Value = PartReturnRoundRecipeVO.m_strItemname;
                    objIpara[16].Value = PartReturnRoundRecipeVO.m_strItemspec;
                    objIpara[17].Value = PartReturnRoundRecipeVO.strUint;
                    objIpara[18].Value = PartReturnRoundRecipeVO.strDESC_VCHR;
                    objIpara[19].Value = PartReturnRoundRecipeVO.m_intDeptmed;
                    objIpara[20].Value = PartReturnRoundRecipeVO.m_strExecDeptID;
                    objIpara[21].Value = PartReturnRoundRecipeVO.m_strExecDeptName;
                    objIpara[22].Value = 999;
                    // Twenty-four parameters match the placeholders. Only the row ID comes from
                    // seq_recipeid.
                    objIpara[23].Value = p_strHjalririaId;
                    n = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRes, objIpara);
                }

                //医嘱记账
                for (int i = 0; i < PartReturnOrderItemArr.Count; i++)
                {
                    // Each kept order marks the original's attached items as charged, then copies
                    // the order and its detail rows into the new recipe at the kept quantity.
                    clsOutpatientOrderRecipeDe_VO OrderVo = PartReturnOrderItemArr[i] as clsOutpatientOrderRecipeDe_VO;

                    //将此医嘱打上记账标志
                    strSQL = @"update t_opr_attachrelation t
                               set t.status_int = 1
                             where t.attachid_vchr in
                                   (select a.attachid_vchr
                                      from t_opr_outpatient_orderdic a
                                     where a.orderid_int = ? and a.hjalririaid_chr = ?)
                                   and t.hjalririaid_chr = ?";
                    // Attach relation rows whose attach ID belongs to the original order get
                    // status_int 1. The next statement does the same for rows whose source item is
                    // that order's recipe.
                    objHRPSvc.CreateDatabaseParameter(3, out objIpara);
                    objIpara[0].Value = OrderVo.m_strOrderID;
                    objIpara[1].Value = p_strHjalririaID;
                    objIpara[2].Value = p_strHjalririaID;
                    n = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRes, objIpara);

                    strSQL = @"update t_opr_attachrelation t
                               set t.status_int = 1
                             where t.sourceitemid_vchr in
                                   (select a.outpatrecipeid_chr
                                      from t_opr_outpatient_orderdic a
                                     where a.orderid_int = ? and hjalririaid_chr = ?) 
                                   and t.hjalririaid_chr = ?";
                    objHRPSvc.CreateDatabaseParameter(3, out objIpara);
                    objIpara[0].Value = OrderVo.m_strOrderID;
                    objIpara[1].Value = p_strHjalririaID;
                    objIpara[2].Value = p_strHjalririaID;
                    n = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRes, objIpara);

                    //将检查单打上记账标志
                    //2013-04-22 增加对非医院维护的自定义医嘱的处理
                    strSQL = @" update ar_common_apply t
                                 set t.chargestatus_int = 2
                               where t.applyid in (select a.attachid_vchr
                                                     from t_opr_outpatient_orderdic a
                                                    where a.orderid_int = ? and a.hjalririaid_chr = ?)
                                     and t.hjalririaid_chr = ?";
                    // Applications in ar_common_apply that the original order points to get
                    // chargestatus_int 2.
                    objHRPSvc.CreateDatabaseParameter(3, out objIpara);
                    objIpara[0].Value = OrderVo.m_strOrderID;
                    objIpara[1].Value = p_strHjalririaID;
                    objIpara[2].Value = p_strHjalririaID;
                    n = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRes, objIpara);

                    //插入医嘱字典表
                    strSQL = @"insert into t_opr_outpatient_orderdic
                                        (orderid_int, outpatrecipeid_chr, tableindex_int, orderque_int,
                                         orderdicid_chr, orderdicname_vchr, spec_vchr, qty_dec,
                                         attachid_vchr, sampleid_vchr, checkpartid_vchr, pricemny_dec,
                                         totalmny_dec, attachorderid_vchr, attachorderbasenum_dec,
                                         sbbasemny_dec, execdeptid_chr, execdeptname_vchr, billrowno_int, quickflag_int ,hjalririaid_chr
                                        )
                                 select seq_recipeorderid.nextval, ?, tableindex_int, orderque_int, 
                                        orderdicid_chr, orderdicname_vchr, spec_vchr, ?,
                                        ?, sampleid_vchr, checkpartid_vchr, pricemny_dec,
                                        round(?*pricemny_dec,2) as totalmny_dec, attachorderid_vchr, attachorderbasenum_dec,
                                        sbbasemny_dec, execdeptid_chr, execdeptname_vchr, billrowno_int, quickflag_int ,hjalririaid_chr
                                   from t_opr_outpatient_orderdic 
                                  where orderid_int = ? and hjalririaid_chr = ?";

                    // The order dictionary copy takes a new seq_recipeorderid ID, the new recipe,
                    // the kept quantity and the attach ID held on the VO, which may have been
                    // replaced by a re-issued apply ID above. totalmny_dec is round(quantity ×
                    // pricemny_dec, 2).
                    objHRPSvc.CreateDatabaseParameter(6, out objIpara);
                    objIpara[0].Value = p_hasOrgRecipeID[OrderVo.m_strOutpatRecipeID].ToString();
                    objIpara[1].Value = OrderVo.m_decQty;
                    objIpara[2].Value = OrderVo.m_strAttachID;
                    objIpara[3].Value = OrderVo.m_decQty;
                    objIpara[4].Value = OrderVo.m_strOrderID;
                    objIpara[5].Value = p_strHjalririaID;
                    n = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRes, objIpara);

                    //插入医嘱明细表
                    if (OrderVo.m_strTableIndex == "3")//检查
                    {
                        // Check, test and operation orders (tableindex 3, 4 and 5) also copy their
                        // detail rows, joined to the order by '[PK]' prefixed to orderid_vchr.
                        // Each detail quantity scales by kept over original order quantity: an
                        // order of 2 with a detail row of 4, kept at 1, gives 1 × 4 / 2 = 2. Other
                        // tableindex values copy no detail.
                        strSQL = @"insert into t_opr_outpatientchkrecipede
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
                                                    a.itemusagedetail_vchr, a.orderid_vchr, a.orderbasenum_dec, a.execdeptid_chr, a.execdeptname_vchr, a.billrowno_int   ,a.hjalririaid_chr
                                               from t_opr_outpatientchkrecipede a,
                                                    t_opr_outpatient_orderdic ord
                                              where ('[PK]' || a.orderid_vchr) = ord.attachorderid_vchr 
                                                and a.outpatrecipeid_chr = ord.outpatrecipeid_chr
                                                and ord.tableindex_int = 3 
                                                and ord.orderid_int = ? and a.hjalririaid_chr = ? and ord.hjalririaid_chr = ?";

                        objHRPSvc.CreateDatabaseParameter(6, out objIpara);

                        objIpara[0].Value = p_hasOrgRecipeID[OrderVo.m_strOutpatRecipeID].ToString();
                        // The kept quantity fills both scaling placeholders, and the order ID and
                        // the hjalriria (given twice) pick the source rows.
                        objIpara[1].Value = OrderVo.m_decQty;
                        objIpara[2].Value = OrderVo.m_decQty;
                        objIpara[3].Value = OrderVo.m_strOrderID;
                        objIpara[4].Value = p_strHjalririaID;
                        objIpara[5].Value = p_strHjalririaID;
                        n = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRes, objIpara);
                    }
                    else if (OrderVo.m_strTableIndex == "4")//检验
                    {
                        // The same scaled copy for test detail rows, tableindex 4.
                        strSQL = @"insert into t_opr_outpatienttestrecipede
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
                                                     a.itemusagedetail_vchr, a.orderid_vchr, a.orderbasenum_dec, a.execdeptid_chr, a.execdeptname_vchr, a.billrowno_int   ,a.hjalririaid_chr                                             
                                               from t_opr_outpatienttestrecipede a,
                                                    t_opr_outpatient_orderdic ord
                                              where ('[PK]' || a.orderid_vchr) = ord.attachorderid_vchr 
                                                and a.outpatrecipeid_chr = ord.outpatrecipeid_chr
                                                and ord.tableindex_int = 4 
                                                and ord.orderid_int = ? and a.hjalririaid_chr = ? and ord.hjalririaid_chr = ?";

                        objHRPSvc.CreateDatabaseParameter(6, out objIpara);

                        objIpara[0].Value = p_hasOrgRecipeID[OrderVo.m_strOutpatRecipeID].ToString();
                        objIpara[1].Value = OrderVo.m_decQty;
                        objIpara[2].Value = OrderVo.m_decQty;
                        objIpara[3].Value = OrderVo.m_strOrderID;
                        objIpara[4].Value = p_strHjalririaID;
                        objIpara[5].Value = p_strHjalririaID;
                        n = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRes, objIpara);
                    }
                    else if (OrderVo.m_strTableIndex == "5")//手术
                    {
                        // The same scaled copy for operation detail rows, tableindex 5, which also
                        // carries deptmed_int.
                        strSQL = @"insert into t_opr_outpatientopsrecipede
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

                        objHRPSvc.CreateDatabaseParameter(6, out objIpara);

                        objIpara[0].Value = p_hasOrgRecipeID[OrderVo.m_strOutpatRecipeID].ToString();
                        objIpara[1].Value = OrderVo.m_decQty;
                        objIpara[2].Value = OrderVo.m_decQty;
                        objIpara[3].Value = OrderVo.m_strOrderID;
                        objIpara[4].Value = p_strHjalririaID;
                        objIpara[5].Value = p_strHjalririaID;
                        n = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRes, objIpara);
                    }

                }


                //先删除库存量部分  
                System.Collections.Hashtable bkOrderExists = new System.Collections.Hashtable();
                //冲负药剂医师工作站表的作废处方量
                List<clsPartReturnDeDuct_VO> PartReturnDeDuctArr = new List<clsPartReturnDeDuct_VO>();
                // Holds the latest deduction record built in the batch walk below. A fresh
                // instance is created for each write.
                clsPartReturnDeDuct_VO PartReturnDeDutVo = null;

                // Only recipes that kept a pwm or cm line reach this block. A recipe is rebuilt
                // only when the original has send entry rows. With none, after the createtype
                // check, it gets no queue row, no deduction row and no bkOrderExists mark.
                if (blnBackOrder && CarryOnHjalririaArray.Count != 0)
                {

                    // bkOrderExists records, per original recipe, which deduction path ran. "1"
                    // means return entries existed and net rows were copied; "2" means the
                    // deduction was rebuilt batch by batch. The storage restore further down skips
                    // recipes marked "1".
                    for (int i = 0; i < CarryOnHjalririaArray.Count; i++)
                    {
                        // Send entries of the original recipe, joined to their send rows, give one
                        // row per entry together with its store.
                        strSQL = @"select t.sid_int, a.medstoreid_chr
                                      from t_opr_recipesendentry t, t_opr_recipesend a
                                     where t.sid_int = a.sid_int
                                       and t.outpatrecipeid_chr = ? and t.hjalririaid_chr = ? and a.hjalririaid_chr = ?";

                        objHRPSvc.CreateDatabaseParameter(3, out objIpara);
                        objIpara[0].Value = CarryOnHjalririaArray[i].ToString();
                        objIpara[1].Value = p_strHjalririaID;
                        objIpara[2].Value = p_strHjalririaID;
                        DataTable Table1 = new DataTable();
                        n = objHRPSvc.lngGetDataTableWithParameters(strSQL, out Table1, objIpara);
                        string strDocDepar = string.Empty;
                        strSQL = "select a.createtype_int from t_opr_outpatientrecipe a where a.outpatrecipeid_chr = ? and a.hjalririaid_chr = ?";
                        objHRPSvc.CreateDatabaseParameter(2, out objIpara);
                        objIpara[0].Value = CarryOnHjalririaArray[i].ToString();
                        objIpara[1].Value = p_strHjalririaID;
                        DataTable dataTableCreateType = null;
                        n = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dataTableCreateType, objIpara);
                        // The original recipe must have a t_opr_outpatientrecipe row for this
                        // hjalriria, otherwise the call aborts with -100 before any queue or
                        // deduction work for it.
                        if (n > 0 && dataTableCreateType != null && dataTableCreateType.Rows.Count > 0)
                        {
                            strDocDepar = dataTableCreateType.Rows[0][0].ToString();
                        }
                        else
                        {
                            ContextUtil.SetAbort();
                            return -100;
                        }


                        // Queue work and deduction work for this recipe both sit under this check.
                        if (Table1.Rows.Count > 0)
                        {
                            // For norlarex, a new queue entry is made for each store row of the
                            // original recipe whose store still has kept pwm or cm lines under the
                            // new recipe. Other hjalririas copy only the first queue row returned.
                            if (p_enmHjalriria == enmHjalriria.norlarex)
                            {
                                // Each row of Table1 is one send entry of the original with its
                                // store. Two entries in the same store are each checked and each
                                // copied.
                                foreach (DataRow medstoreowink in Table1.Rows)
                                {
                                    // The new recipe's pwm and cm rows were copied earlier in this
                                    // call, so this check sees only lines kept under the new
                                    // recipe. A store with none of them gets no new queue entry.
                                    strSQL = @"select 1
                                                  from t_opr_outpatientpwmrecipede t
                                                 where t.medstoreid_chr = ?
                                                   and t.outpatrecipeid_chr = ? and t.hjalririaid_chr = ?
                                                union
                                                select 1
                                                  from t_opr_outpatientcmrecipede t
                                                 where t.medstoreid_chr = ?
                                                   and t.outpatrecipeid_chr = ? and t.hjalririaid_chr = ?";
                                    objHRPSvc.CreateDatabaseParameter(6, out objIpara);
                                    objIpara[0].Value = medstoreowink["medstoreid_chr"].ToString();
                                    objIpara[1].Value = p_hasOrgRecipeID[CarryOnHjalririaArray[i].ToString()].ToString();
                                    objIpara[2].Value = p_strHjalririaID;
                                    objIpara[3].Value = medstoreowink["medstoreid_chr"].ToString();
                                    objIpara[4].Value = p_hasOrgRecipeID[CarryOnHjalririaArray[i].ToString()].ToString();
                                    objIpara[5].Value = p_strHjalririaID;
                                    DataTable tble2 = null;
                                    n = objHRPSvc.lngGetDataTableWithParameters(strSQL, out tble2, objIpara);
                                    // A check query result below zero aborts with -999.
                                    if (n < 0)
                                    {
                                        ContextUtil.SetAbort();
                                        return -999;
                                    }
                                    if (tble2 != null && tble2.Rows.Count != 0)
                                    {
                                        //开放out_sid_int
                                        strSQL = "select seq_recipesendid.nextval from dual";
                                        // A new send ID is drawn from seq_recipesendid for each
                                        // store that passes the check.
                                        DataTable tble3 = new DataTable();
                                        n = objHRPSvc.lngGetDataTableWithoutParameters(strSQL, out tble3);
                                        string out_sid_int = tble3.Rows[0][0].ToString();
                                        string in_sid_int = medstoreowink["sid_int"].ToString();
                                        // The new send row copies the original's row, taking
                                        // pstatus_int from orgpstatus_int, recorddate from sysdate
                                        // and partreturnflag_int set to 1.
                                        strSQL = @"insert into t_opr_recipesend
                                              (sid_int,
                                               serno_chr,
                                               patientid_chr,
                                               createdate_chr,
                                               medstoreid_chr,
                                               windowid_chr,
                                               pstatus_int,
                                               autoprint_int,
                                               sendwindowid_chr,
                                               treatemp_chr,
                                               treatdate_dat,
                                               sendemp_chr,
                                               senddate_dat,
                                               returnemp_chr,
                                               returndate_dat,
                                               remark_vchr,
                                               injectprint_int,
                                               finaltreateemp_chr,
                                               orderno_int,
                                               called_int,
                                               currentcall_int,
                                               recorddate_dat,
                                               partreturnflag_int, hjalririaid_chr)
                                              select ?,
                                                     t.serno_chr,
                                                     t.patientid_chr,
                                                     t.createdate_chr,
                                                     t.medstoreid_chr,
                                                     t.windowid_chr,
                                                     t.orgpstatus_int,
                                                     t.autoprint_int,
                                                     t.sendwindowid_chr,
                                                     t.treatemp_chr,
                                                     t.treatdate_dat,
                                                     t.sendemp_chr,
                                                     t.senddate_dat,
                                                     t.returnemp_chr,
                                                     t.returndate_dat,
                                                     t.remark_vchr,
                                                     t.injectprint_int,
                                                     t.finaltreateemp_chr,
                                                     t.orderno_int,
                                                     t.called_int,
                                                     t.currentcall_int,
                                                     sysdate, 1 ,hjalririaid_chr
                                                from t_opr_recipesend t
                                               where t.sid_int = ? and t.hjalririaid_chr = ?";
                                        // Parameters: the new send ID, the original send ID and
                                        // the hjalriria.
                                        objHRPSvc.CreateDatabaseParameter(3, out objIpara);
                                        objIpara[0].Value = out_sid_int;
                                        objIpara[1].Value = in_sid_int;
                                        objIpara[2].Value = p_strHjalririaID;
                                        n = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRes, objIpara);

                                        //将冲负的数据sid置为检索出的sid
                                        strSQL = @"select t.pstatus_int from t_opr_recipesend t where t.sid_int=? and t.hjalririaid_chr = ?";
                                        objHRPSvc.CreateDatabaseParameter(2, out objIpara);
                                        objIpara[0].Value = out_sid_int;
                                        objIpara[1].Value = p_strHjalririaID;
                                        DataTable objDataTableReturnRecipeSend = null;
                                        n = objHRPSvc.lngGetDataTableWithParameters(strSQL, out objDataTableReturnRecipeSend, objIpara);
                                        // The new row's pstatus_int, copied from the original's
                                        // orgpstatus_int, must not be empty. When the original had
                                        // none, the call aborts with -5.
                                        if (n > 0 && objDataTableReturnRecipeSend != null && objDataTableReturnRecipeSend.Rows.Count > 0 && string.IsNullOrEmpty(objDataTableReturnRecipeSend.Rows[0][0].ToString()))//如果为处方已经交费则不进行处理
                                        {
                                            ContextUtil.SetAbort();
                                            return -5;
                                        }
                                        objDataTableReturnRecipeSend.Dispose();
                                        objDataTableReturnRecipeSend = null;

                                        //将冲正处方跟药房窗口序列相关联
                                        strSQL = @"insert into t_opr_recipesendentry (sid_int, outpatrecipeid_chr, hjalririaid_chr) values (?, ?, ?)";
                                        // The entry links the new send ID to the new recipe.
                                        objHRPSvc.CreateDatabaseParameter(3, out objIpara);

                                        objIpara[0].Value = out_sid_int;
                                        objIpara[1].Value = p_hasOrgRecipeID[CarryOnHjalririaArray[i].ToString()].ToString();
                                        objIpara[2].Value = p_strHjalririaId;
                                        n = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRes, objIpara);


                                        //t_opr_medstorewinque需要增加数据
                                        strSQL = @"insert into t_opr_medstorewinque
                                                  (seq_int,
                                                   windowid_chr,
                                                   windowtype_int,
                                                   medstoreid_chr,
                                                   outpatrecipeid_chr,
                                                   recipetype_chr,
                                                   order_int,
                                                   sid_int, hjalririaid_chr)
                                                  select seq_medstore.nextval,
                                                         t.windowid_chr,
                                                         t.windowtype_int,
                                                         t.medstoreid_chr,
                                                         ?,
                                                         t.recipetype_chr,
                                                         t.order_int,
                                                         t.sid_int, hjalririaid_chr
                                                    from t_opr_medstorewinque t
                                                   where t.outpatrecipeid_chr = ? and hjalririaid_chr = ?";
                                        // Window queue rows of the original recipe are copied
                                        // under the new recipe, and they keep the original sid_int
                                        // rather than out_sid_int. In the norlarex branch this runs
                                        // once for each matching store, and each run copies all of
                                        // the original's queue rows.
                                        objHRPSvc.CreateDatabaseParameter(3, out objIpara);
                                        // The first placeholder is the new recipe; the second is
                                        // the original whose queue rows are copied.
                                        objIpara[0].Value = p_hasOrgRecipeID[CarryOnHjalririaArray[i].ToString()].ToString();
                                        objIpara[1].Value = CarryOnHjalririaArray[i].ToString();
                                        objIpara[2].Value = p_strHjalririaID;
                                        n = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRes, objIpara);
                                    }

                                }
                            }
                            else
                            {
                                // Outside norlarex, only the first queue row's sid is copied,
                                // whatever store it belongs to.
                                strSQL = "select seq_recipesendid.nextval from dual";
                                // The steps match the norlarex branch but have no per-store check,
                                // so a new send row is made even when that store holds no kept
                                // drug line.
                                DataTable tble3 = new DataTable();
                                n = objHRPSvc.lngGetDataTableWithoutParameters(strSQL, out tble3);
                                string out_sid_int = tble3.Rows[0][0].ToString();
                                string in_sid_int = Table1.Rows[0][0].ToString();
                                strSQL = @"insert into t_opr_recipesend
                                              (sid_int,
                                               serno_chr,
                                               patientid_chr,
                                               createdate_chr,
                                               medstoreid_chr,
                                               windowid_chr,
                                               pstatus_int,
                                               autoprint_int,
                                               sendwindowid_chr,
                                               treatemp_chr,
                                               treatdate_dat,
                                               sendemp_chr,
                                               senddate_dat,
                                               returnemp_chr,
                                               returndate_dat,
                                               remark_vchr,
                                               injectprint_int,
                                               finaltreateemp_chr,
                                               orderno_int,
                                               called_int,
                                               currentcall_int,
                                               recorddate_dat,
                                               partreturnflag_int, hjalririaid_chr)
                                              select ?,
                                                     t.serno_chr,
                                                     t.patientid_chr,
                                                     t.createdate_chr,
                                                     t.medstoreid_chr,
                                                     t.windowid_chr,
                                                     t.orgpstatus_int,
                                                     t.autoprint_int,
                                                     t.sendwindowid_chr,
                                                     t.treatemp_chr,
                                                     t.treatdate_dat,
                                                     t.sendemp_chr,
                                                     t.senddate_dat,
                                                     t.returnemp_chr,
                                                     t.returndate_dat,
                                                     t.remark_vchr,
                                                     t.injectprint_int,
                                                     t.finaltreateemp_chr,
                                                     t.orderno_int,
                                                     t.called_int,
                                                     t.currentcall_int,
                                                     sysdate, 1 , hjalririaid_chr
                                                from t_opr_recipesend t
                                               where t.sid_int = ? and t.hjalririaid_chr = ?";
                                // Parameters: the new send ID, the first original send ID and the
                                // hjalriria.
                                objHRPSvc.CreateDatabaseParameter(3, out objIpara);
                                objIpara[0].Value = out_sid_int;
                                objIpara[1].Value = in_sid_int;
                                objIpara[2].Value = p_strHjalririaID;
                                n = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRes, objIpara);

                                //将冲负的数据sid置为检索出的sid
                                strSQL = @"select t.pstatus_int from t_opr_recipesend t where t.sid_int=? and t.hjalririaid_chr = ?";
                                objHRPSvc.CreateDatabaseParameter(2, out objIpara);
                                objIpara[0].Value = out_sid_int;
                                objIpara[1].Value = p_strHjalririaID;
                                DataTable objDataTableReturnRecipeSend = null;
                                n = objHRPSvc.lngGetDataTableWithParameters(strSQL, out objDataTableReturnRecipeSend, objIpara);
                                // The same empty-status guard as in the norlarex branch, returning
                                // -5.
                                if (n > 0 && objDataTableReturnRecipeSend != null && objDataTableReturnRecipeSend.Rows.Count > 0 && string.IsNullOrEmpty(objDataTableReturnRecipeSend.Rows[0][0].ToString()))//如果为处方已经交费则不进行处理
                                {
                                    ContextUtil.SetAbort();
                                    return -5;
                                }
                                objDataTableReturnRecipeSend.Dispose();
                                objDataTableReturnRecipeSend = null;

                                //将冲正处方跟药房窗口序列相关联
                                strSQL = @"insert into t_opr_recipesendentry (sid_int, outpatrecipeid_chr, hjalririaid_chr) values (?, ?, ?)";
                                objHRPSvc.CreateDatabaseParameter(3, out objIpara);

                                objIpara[0].Value = out_sid_int;
                                objIpara[1].Value = p_hasOrgRecipeID[CarryOnHjalririaArray[i].ToString()].ToString();
                                objIpara[2].Value = p_strHjalririaID;
                                n = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRes, objIpara);


                                //t_opr_medstorewinque需要增加数据
                                strSQL = @"insert into t_opr_medstorewinque
                                                  (seq_int,
                                                   windowid_chr,
                                                   windowtype_int,
                                                   medstoreid_chr,
                                                   outpatrecipeid_chr,
                                                   recipetype_chr,
                                                   order_int,
                                                   sid_int, hjalririaid_chr)
                                                  select seq_medstore.nextval,
                                                         t.windowid_chr,
                                                         t.windowtype_int,
                                                         t.medstoreid_chr,
                                                         ?,
                                                         t.recipetype_chr,
                                                         t.order_int,
                                                         t.sid_int, hjalririaid_chr
                                                    from t_opr_medstorewinque t
                                                   where t.outpatrecipeid_chr = ? and hjalririaid_chr = ?";
                                objHRPSvc.CreateDatabaseParameter(3, out objIpara);
                                objIpara[0].Value = p_hasOrgRecipeID[CarryOnHjalririaArray[i].ToString()].ToString();
                                objIpara[1].Value = CarryOnHjalririaArray[i].ToString();
                                objIpara[2].Value = p_strHjalririaID;
                                n = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRes, objIpara);
                            }
                            //2013-06-03,原方案加：处方退药的情况查询，根据实际退药情况扣减
                            strSQL = @" select count(*) from t_opr_returnmed_entry m where m.outpatrecipeid_chr=? and m.hjalririaid_chr = ?";
                            // Return entries already recorded for the original recipe decide the
                            // deduction path. Table1 is reused for this count.
                            objIpara = null;
                            objHRPSvc.CreateDatabaseParameter(2, out objIpara);
                            objIpara[0].Value = CarryOnHjalririaArray[i].ToString();
                            objIpara[1].Value = p_strHjalririaID;
                            Table1 = null;
                            n = objHRPSvc.lngGetDataTableWithParameters(strSQL, out Table1, objIpara);
                            // A count result n of zero or below skips both paths, so the recipe
                            // gets no new deduction rows and no bkOrderExists mark.
                            if (n > 0)
                            {
                                // A count above zero takes the net copy path; zero takes the batch
                                // walk.
                                if (int.Parse(Table1.Rows[0][0].ToString()) > 0)//这里处理第二次退药的情况
                                {
                                    //2013-07-08,同上方法修改
                                    strSQL = @"insert into t_opr_recipededuct
                                                  (outpatrecipeid_chr,
                                                   medseriesid_int,
                                                   drugstoreid_chr,
                                                   medicineid_chr,
                                                   lotno_vchr,
                                                   chargetype_int,
                                                   opamount_dec,
                                                   ipamount_dec,
                                                   rowno_vchr,
                                                   storagerackid_chr,
                                                   midamount_dec,hjalririaid_chr)
                                                  select ?,
                                                         a.medseriesid_int,
                                                         a.drugstoreid_chr,
                                                         a.medicineid_chr,
                                                         a.lotno_vchr,
                                                         a.chargetype_int,
                                                         (a.opamount_dec - nvl(b.opamount_dec,0)) as opamount,
                                                         (a.ipamount_dec - nvl(b.ipamount_dec,0)) as ipamount,
                                                         a.rowno_vchr,
                                                         a.storagerackid_chr,
                                                         a.midamount_dec,a.hjalririaid_chr
                                                    from  t_opr_recipededuct  a,
                                                          t_opr_returnmed_entry  b
                                                   where a.outpatrecipeid_chr = b.outpatrecipeid_chr(+)
                                                     and a.medseriesid_int = b.medseriesid_int(+)
                                                     and a.rowno_vchr = b.billrowno_int(+)
and a.hjalririaid_chr=b.hjalririaid_chr(+) and a.hjalririaid_chr = ? 
                                                     and a.outpatrecipeid_chr = ?
                                                     and (a.ipamount_dec - nvl(b.ipamount_dec,0)) <> 0";
                                    // New deduction rows are the original ones minus what the
                                    // return entries record. The tables are joined on recipe,
                                    // series, row number and hjalriria with outer joins, so rows
                                    // that were never returned subtract 0. Rows whose remaining
                                    // ipamount_dec is 0 are not written: 10 deducted with 4
                                    // returned gives 6, and 10 returned gives no row. The
                                    // parameters follow the placeholders in order: new ID, then
                                    // hjalriria, then original ID.
                                    objHRPSvc.CreateDatabaseParameter(3, out objIpara);
                                    objIpara[0].Value = p_hasOrgRecipeID[CarryOnHjalririaArray[i].ToString()].ToString();
                                    objIpara[1].Value = p_strHjalririaID;
                                    objIpara[2].Value = CarryOnHjalririaArray[i].ToString();

                                    // Marking "1" makes the storage restore loop further down skip
                                    // every returned item of this recipe.
                                    if (!bkOrderExists.ContainsKey(CarryOnHjalririaArray[i].ToString()))
                                        bkOrderExists.Add(CarryOnHjalririaArray[i].ToString(), "1");

                                    n = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRes, objIpara);
                                }
                                else//第一次退药，需要重新扣除药房药库量
                                {
                                    // Marking "2" leaves the recipe in the storage restore loop,
                                    // which adds back the original deductions. The batch walk here
                                    // records the new ones for deduction afterwards.
                                    if (!bkOrderExists.ContainsKey(CarryOnHjalririaArray[i].ToString()))
                                        bkOrderExists.Add(CarryOnHjalririaArray[i].ToString(), "2");

                                    // Table2 lists each original deduction row with its batch
                                    // series, the charge item it maps to through itemsrcid_vchr,
                                    // and that charge item's packqty_dec.
                                    strSQL = @" select a.seriesid_int,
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
                                    // Batches come from t_ds_storage_detail matched on seriesid,
                                    // and all three tables are limited to p_strHjalririaID.
                                    objIpara = null;
                                    objHRPSvc.CreateDatabaseParameter(4, out objIpara);
                                    objIpara[0].Value = CarryOnHjalririaArray[i].ToString();
                                    objIpara[1].Value = p_strHjalririaID;
                                    objIpara[2].Value = p_strHjalririaID;
                                    objIpara[3].Value = p_strHjalririaID;
                                    DataTable Table2 = null;
                                    n = objHRPSvc.lngGetDataTableWithParameters(strSQL, out Table2, objIpara);
                                    // A result n of zero or below aborts with -100. A successful
                                    // query that returns no rows writes nothing for this recipe.
                                    if (n > 0)
                                    {
                                        //冲负并且扣库(门诊管理现状，因为门诊销售给药房药品并没是用科室药房药库量，所以这里的冲负不用冲回药房药库量)
                                        strSQL = "insert into t_opr_recipededuct\r\n                                                  (outpatrecipeid_chr,\r\n                                                   medseriesid_int,\r\n                                                   drugstoreid_chr,\r\n                                                   medicineid_chr,\r\n                                                   lotno_vchr,\r\n                                                   chargetype_int,\r\n                                                   opamount_dec,\r\n                                                   ipamount_dec,\r\n                                                   rowno_vchr,\r\n                                                   storagerackid_chr,\r\n                                                   midamount_dec,hjalririaid_chr)\r\n                                                  select ?,\r\n                                                         a.medseriesid_int,\r\n                                                         a.drugstoreid_chr,\r\n                                                         a.medicineid_chr,\r\n                                                         a.lotno_vchr,\r\n                                                         a.chargetype_int,\r\n                                                         ?,\r\n                                                         ?,\r\n                                                         a.rowno_vchr,\r\n                                                         a.storagerackid_chr,\r\n                                                         ?,hjalririaid_chr\r\n                                                    from t_opr_recipededuct a\r\n                                                    where a.medseriesid_int=?    \r\n                                                    and a.outpatrecipeid_chr = ?\r\n                                                     and a.rowno_vchr=? and a.hjalririaid_chr = ?";

                                        DataRow[] dataCwar = null;
                                        if (Table2 != null && Table2.Rows.Count > 0)
                                        {
                                            // Only kept lines of this original recipe are walked,
                                            // in their array order.
                                            for (int j = 0; j < PartReturnRecipeItemArr2.Count; j++)
                                            {
                                                clsRecipeDetail_VO objRecipeDetail = PartReturnRecipeItemArr2[j] as clsRecipeDetail_VO;
                                                if (objRecipeDetail.m_strOutpatRecipeID != CarryOnHjalririaArray[i].ToString())
                                                {
                                                    continue;
                                                }
                                                // objDeCw starts as the kept quantity in the line's
                                                // own unit and becomes the amount still to be
                                                // assigned to batches.
                                                decimal objDeCw = objRecipeDetail.decQuantity;

                                                string strCwBillNo = objRecipeDetail.strBillNO;
                                                // For 0001 and 0002 the deduction rows are keyed by
                                                // rowno_vchr2 of the original detail row, found by
                                                // item and bill number. Other types keep strBillNO
                                                // as the key. When the lookup returns nothing,
                                                // strBillNO is used.
                                                if (objRecipeDetail.strType == "0001" || objRecipeDetail.strType == "0002")
                                                {
                                                    string ssstrSQl = string.Empty;
                                                    if (objRecipeDetail.strType == "0001")
                                                    {
                                                        ssstrSQl = @"select t.rowno_vchr2
                                                              from t_opr_outpatientpwmrecipede t
                                                             where t.outpatrecipeid_chr = ?
                                                               and t.itemid_chr = ?
                                                               and t.billrowno_int= ? and t.hjalririaid_chr = ?";
                                                    }
                                                    else
                                                    {
                                                        ssstrSQl = @"select t.rowno_vchr2
                                                          from t_opr_outpatientcmrecipede t
                                                         where t.outpatrecipeid_chr = ?
                                                           and t.itemid_chr = ?
                                                           and t.billrowno_int= ? and t.hjalririaid_chr = ?";
                                                    }

                                                    objIpara = null;
                                                    objHRPSvc.CreateDatabaseParameter(4, out objIpara);
                                                    objIpara[0].Value = CarryOnHjalririaArray[i].ToString();
                                                    objIpara[1].Value = objRecipeDetail.strCharegeItemID;
                                                    objIpara[2].Value = objRecipeDetail.strBillNO;
                                                    objIpara[3].Value = p_strHjalririaID;
                                                    DataTable odataTable = null;
                                                    n = objHRPSvc.lngGetDataTableWithParameters(ssstrSQl, out odataTable, objIpara);
                                                    if (n > 0 && odataTable != null && odataTable.Rows.Count > 0)
                                                    {
                                                        strCwBillNo = odataTable.Rows[0][0].ToString();
                                                    }
                                                }
                                                // Single quotes are doubled so each value stays one
                                                // literal inside the DataTable.Select filter. The
                                                // filter picks this item's deduction rows for the
                                                // row key and the original recipe.
                                                dataCwar = Table2.Select("itemid_chr='" + (objRecipeDetail.strCharegeItemID ?? "").Replace("'", "''") + "' and rowno_vchr='" + (strCwBillNo ?? "").Replace("'", "''") + "' and outpatrecipeid_chr='" + CarryOnHjalririaArray[i].ToString().Replace("'", "''") + "'");
                                                if (dataCwar != null && dataCwar.Length > 0)
                                                {
                                                    // packageQty converts the kept quantity into the
                                                    // unit the deduction rows count in.
                                                    decimal packageQty = new decimal(1);
                                                    //取得最小计价单位
                                                    string packageType = string.Empty;
                                                    // unittype_int of the original charge line chooses
                                                    // the factor: "1" takes unitscale_dec, "2" the
                                                    // packqty_dec of the first matching deduction row,
                                                    // anything else 1. A missing charge line also gives
                                                    // 1.
                                                    string ssstrSQl = @"select t.unittype_int,t.unitscale_dec
from t_opr_oprecipeitemde t
where t.outpatrecipeid_chr = ?
and t.itemid_chr = ?
and t.billrowno_int=? and t.hjalririaid_chr = ?";
                                                    objIpara = null;
                                                    objHRPSvc.CreateDatabaseParameter(4, out objIpara);
                                                    objIpara[0].Value = CarryOnHjalririaArray[i].ToString();
                                                    objIpara[1].Value = objRecipeDetail.strCharegeItemID;
                                                    objIpara[2].Value = objRecipeDetail.strBillNO;
                                                    objIpara[3].Value = p_strHjalririaID;
                                                    DataTable tbntable = null;
                                                    n = objHRPSvc.lngGetDataTableWithParameters(ssstrSQl, out tbntable, objIpara);
                                                    if (n > 0 && tbntable != null && tbntable.Rows.Count > 0)
                                                    {
                                                        packageType = tbntable.Rows[0][0].ToString();
                                                        if (packageType == "1")//以大单位计价
                                                        {
                                                            // unitscale_dec must parse as a decimal; an empty
                                                            // value throws and the call ends with -2.
                                                            packageQty = decimal.Parse(tbntable.Rows[0][1].ToString());
                                                        }
                                                        else if (packageType == "2")//以药品包装计价
                                                        {
                                                            packageQty = decimal.Parse(dataCwar[0]["packqty_dec"].ToString());
                                                        }
                                                        else//以最小单位计价
                                                        {
                                                            packageQty = new decimal(1);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        packageQty = new decimal(1);
                                                    }
                                                    // For example, 2 kept with unittype 1 and unitscale
                                                    // 10 gives 20 to assign.
                                                    objDeCw = objDeCw * packageQty;

                                                    // Batches are taken in the order Select returns
                                                    // them. A batch smaller than the remainder is
                                                    // written in full and subtracted, and the first
                                                    // batch that covers the remainder gets exactly that
                                                    // amount and ends the walk. With 20 to assign and
                                                    // batches of 15 and 30, the first is written as 15
                                                    // and the second as 5. If every batch is smaller,
                                                    // each is written in full.
                                                    for (int m = 0; m < dataCwar.Length; m++)
                                                    {
                                                        // The comparison uses ipamount_dec, so both the
                                                        // remainder and the batch sizes are measured in that
                                                        // column.
                                                        if (decimal.Parse(dataCwar[m]["ipamount_dec"].ToString()) < objDeCw)
                                                        {
                                                            objIpara = null;
                                                            objHRPSvc.CreateDatabaseParameter(8, out objIpara);
                                                            objIpara[0].Value = p_hasOrgRecipeID[CarryOnHjalririaArray[i].ToString()].ToString();
                                                            objIpara[1].Value = dataCwar[m]["opamount_dec"].ToString();//冲正前的门诊量
                                                            objIpara[2].Value = dataCwar[m]["ipamount_dec"].ToString();//冲正前的住院量
                                                            objIpara[3].Value = dataCwar[m]["midamount_dec"].ToString();//中心药库量始终不变
                                                            objIpara[4].Value = dataCwar[m]["seriesid_int"].ToString();
                                                            objIpara[5].Value = CarryOnHjalririaArray[i].ToString();
                                                            objIpara[6].Value = dataCwar[m]["rowno_vchr"].ToString();
                                                            objIpara[7].Value = p_strHjalririaID;
                                                            // The remainder shrinks by the batch's full
                                                            // ipamount_dec before the insert runs.
                                                            objDeCw = objDeCw - decimal.Parse(dataCwar[m]["ipamount_dec"].ToString());
                                                            n = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRes, objIpara);
                                                            // A failed insert, or one that wrote no row, aborts
                                                            // and returns n.
                                                            if (n < 0 || lngRes < 1)
                                                            {
                                                                ContextUtil.SetAbort();
                                                                return n;
                                                            }

                                                            //同时记录下操作的细节 用以操作库存量 0 冲负的时候需要注意
                                                            PartReturnDeDutVo = new clsPartReturnDeDuct_VO();
                                                            // Each written batch is also recorded with its ip
                                                            // and op amounts, for the storage deduction that
                                                            // follows the charge rows.
                                                            PartReturnDeDutVo.decIPAMOUNT_DEC = decimal.Parse(dataCwar[m]["ipamount_dec"].ToString());
                                                            PartReturnDeDutVo.decOPAMOUNT_DEC = decimal.Parse(dataCwar[m]["opamount_dec"].ToString());
                                                            PartReturnDeDutVo.m_strOutpatientID = p_hasOrgRecipeID[CarryOnHjalririaArray[i].ToString()].ToString();
                                                            PartReturnDeDutVo.m_strRowNo = dataCwar[m]["rowno_vchr"].ToString();
                                                            PartReturnDeDutVo.m_strSERIESID_INT = dataCwar[m]["seriesid_int"].ToString();
                                                            PartReturnDeDuctArr.Add(PartReturnDeDutVo);
                                                        }
                                                        else//直接进行精细扣减，不让最后一个为0
                                                        {
                                                            objIpara = null;
                                                            objHRPSvc.CreateDatabaseParameter(8, out objIpara);
                                                            objIpara[0].Value = p_hasOrgRecipeID[CarryOnHjalririaArray[i].ToString()].ToString();
                                                            // opamount_dec is the remainder divided by the
                                                            // batch's packqty_dec: 5 over 10 gives 0.5. A
                                                            // packqty_dec of 0 throws, and the call ends with
                                                            // -2.
                                                            objIpara[1].Value = objDeCw / decimal.Parse(dataCwar[m]["packqty_dec"].ToString());
                                                            // ipamount_dec takes the remainder itself, so the
                                                            // last batch never receives more than what is left.
                                                            objIpara[2].Value = objDeCw;
                                                            if (packageType == "1")
                                                            {
                                                                // midamount_dec is the remainder over packageQty
                                                                // only for unittype 1: 20 over 10 gives 2. For any
                                                                // other unit type it is 0.
                                                                objIpara[3].Value = objDeCw / packageQty;
                                                            }
                                                            else
                                                            {
                                                                objIpara[3].Value = new decimal(0);
                                                            }
                                                            objIpara[4].Value = dataCwar[m]["seriesid_int"].ToString();
                                                            objIpara[5].Value = CarryOnHjalririaArray[i].ToString();
                                                            objIpara[6].Value = dataCwar[m]["rowno_vchr"].ToString();
                                                            objIpara[7].Value = p_strHjalririaID;
                                                            n = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRes, objIpara);
                                                            if (n < 0 || lngRes < 1)
                                                            {
                                                                ContextUtil.SetAbort();
                                                                return n;
                                                            }
                                                            //同时记录下操作的细节 用以操作库存量 0 冲负的时候需要注意
                                                            PartReturnDeDutVo = new clsPartReturnDeDuct_VO();
                                                            PartReturnDeDutVo.decIPAMOUNT_DEC = objDeCw;
                                                            PartReturnDeDutVo.decOPAMOUNT_DEC = objDeCw / decimal.Parse(dataCwar[m]["packqty_dec"].ToString());
                                                            PartReturnDeDutVo.m_strOutpatientID = p_hasOrgRecipeID[CarryOnHjalririaArray[i].ToString()].ToString();
                                                            PartReturnDeDutVo.m_strRowNo = dataCwar[m]["rowno_vchr"].ToString();
                                                            PartReturnDeDutVo.m_strSERIESID_INT = dataCwar[m]["seriesid_int"].ToString();
                                                            PartReturnDeDuctArr.Add(PartReturnDeDutVo);
                                                            // The break ends the walk for this line once the
                                                            // remainder is placed.
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        ContextUtil.SetAbort();
                                        return -100;
                                    }
                                }
                            }
                        }
                    }
                }
                //处理冲正完毕

                //处理费用保存
                //保存费用明细
                int k;

                //以下需要生成退药记录 暂时采取拆分 0
                //合并退药记录-> Invoice_VOArr
                strSQL = @"insert into t_opr_returnitem
                                      (outpatrecipeid_chr,
                                       orgoutpatrecipeid_chr,
                                       itemid_chr,
                                       itemname_vchr,
                                       orgamout_dec,
                                       retamout_dec,
                                       unitid_chr,
                                       price_dec,
                                       rowno_int,
                                       dealstockflag_int,hjalririaid_chr)
                                    values
                                      (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                // Eleven types, one per placeholder of the return item insert.
                dbTypes = new DbType[11]{ DbType.String,DbType.String,DbType.String,DbType.String,
                                        DbType.Decimal,DbType.Decimal,DbType.String,DbType.Decimal,
                                        DbType.Int32,DbType.Int32,DbType.String};
                // Eleven columns, each sized to the RecipeItemArr count.
                parms = new object[11][];
                for (int i = 0; i < parms.Length; i++)
                {
                    parms[i] = new object[RecipeItemArr.Count];
                }
                clsOutPatientChargeItem_VO objChargeItemTemp = null;
                // One return item row per entry of RecipeItemArr. Each entry's RecipeID must be an
                // original recipe key of p_hasOrgRecipeID.
                for (k = 0; k < RecipeItemArr.Count; k++)
                {
                    objChargeItemTemp = RecipeItemArr[k] as clsOutPatientChargeItem_VO;
                    n = -1;
                    // outpatrecipeid_chr takes the new recipe ID and orgoutpatrecipeid_chr the
                    // original one.
                    parms[++n][k] = p_hasOrgRecipeID[objChargeItemTemp.RecipeID].ToString();
                    parms[++n][k] = objChargeItemTemp.RecipeID;
                    parms[++n][k] = objChargeItemTemp.ItemID;
                    parms[++n][k] = objChargeItemTemp.ItemName;
                    parms[++n][k] = objChargeItemTemp.OrgAmount;
                    // retamout_dec is OrgAmount minus Qty: an original amount of 10 with Qty 4
                    // stores 6.
                    parms[++n][k] = objChargeItemTemp.OrgAmount - objChargeItemTemp.Qty;//剩余量
                    parms[++n][k] = objChargeItemTemp.Unit;
                    parms[++n][k] = objChargeItemTemp.Price;
                    // rowno_int is RowNO plus 40 per position in the array, so RowNO 3 at index 2
                    // is stored as 83. Entries keep distinct numbers while RowNO stays between 0
                    // and 39.
                    parms[++n][k] = objChargeItemTemp.RowNO + 40 * k;
                    // DealStockFlag must parse as an integer; otherwise the parse throws and the
                    // call ends with -2.
                    parms[++n][k] = int.Parse(objChargeItemTemp.DealStockFlag);
                    parms[++n][k] = p_strHjalririaId;
                }

                // The whole return item set goes in one batched call.
                n = objHRPSvc.m_lngSaveArrayWithParameters(strSQL, parms, dbTypes);

                //以下保存
                n = 0;
                // Charge item detail rows, one per ChargeItemArr entry, go to the new recipe
                // mapped from each entry's RecipeID. The nurse execution copy at the end filters
                // on these rows.
                strSQL = @"insert into t_opr_oprecipeitemde
                                        (outpatrecipeid_chr, itemid_chr, qty_dec, unitid_chr, price_mny,
                                         tolprice_mny, discount_dec, recipetype_int, execdeptid_chr, billrowno_int,
                                         unittype_int, unitscale_dec, ispatientmed_int ,hjalririaid_chr 
                                        )
                                 values (?, ?, ?, ?, ?,
                                         ?, ?, ?, ?, ?, 
                                         ?, ?, ?,?
                                        )";
                // Fourteen types for fourteen placeholders; recipetype_int is passed with a string
                // type.
                dbTypes = new DbType[14]{DbType.String,DbType.String,DbType.Decimal,DbType.String,
                                        DbType.Decimal,DbType.Decimal,DbType.Decimal,DbType.String,
                                        DbType.String,DbType.Int32,DbType.String,DbType.String
                                        ,DbType.Int32,DbType.String};
                parms = new object[14][];
                for (int i = 0; i < parms.Length; i++)
                {
                    parms[i] = new object[ChargeItemArr.Count];
                }

                for (k = 0; k < ChargeItemArr.Count; k++)
                {
                    objChargeItemTemp = ChargeItemArr[k] as clsOutPatientChargeItem_VO;
                    n = -1;
                    parms[++n][k] = p_hasOrgRecipeID[objChargeItemTemp.RecipeID].ToString();
                    parms[++n][k] = objChargeItemTemp.ItemID;
                    parms[++n][k] = objChargeItemTemp.Qty;
                    parms[++n][k] = objChargeItemTemp.Unit;
                    parms[++n][k] = objChargeItemTemp.Price;
                    parms[++n][k] = objChargeItemTemp.Total;
                    // Scale is stored divided by 100 as the discount.
                    parms[++n][k] = objChargeItemTemp.Scale / 100;
                    parms[++n][k] = objChargeItemTemp.RecipeType;
                    parms[++n][k] = objChargeItemTemp.ExecDeptID;
                    // billrowno_int here is RowNO unchanged, unlike the return item rows above.
                    parms[++n][k] = objChargeItemTemp.RowNO;
                    parms[++n][k] = objChargeItemTemp.m_strunittype;
                    parms[++n][k] = objChargeItemTemp.m_strunitscale;
                    parms[++n][k] = objChargeItemTemp.m_intIsPatMed;
                    parms[++n][k] = p_strHjalririaId;
                }

                n = objHRPSvc.m_lngSaveArrayWithParameters(strSQL, parms, dbTypes);
                //保存收费主表
                //保存发票主表 门诊病人一个JZLSH对应一个发票号
                strSQL = @"insert into t_opr_charge(chargeno_chr, patientid_chr, paytypeid_chr, totalsum_mny, sbsum_mny, acctsum_mny, operemp_chr, operdate_dat,  
                                                 recflag_int, recemp_chr, recdate_dat, type_int, status_int, doctorid_chr, deptid_chr, groupid_chr, ybtype_vchr, loveheartacctsum_mny, hjalririaid_chr) 
                                         values (?, ?, ?, ?, ?, ?, ?, sysdate, 0, null, null, 1, 1, ?, ?, ?, ?, ?, ?)";

                // The charge row is written with recflag_int 0, type_int 1, status_int 1 and
                // operdate from sysdate; the receiving employee and date stay null.
                objHRPSvc.CreateDatabaseParameter(13, out objIpara);
                objIpara[0].Value = ChargeNo;
                objIpara[1].Value = OPCharge_VO.PatientID;
                objIpara[2].Value = OPCharge_VO.PayTypeID;
                objIpara[3].Value = OPCharge_VO.TotalSum;
                objIpara[4].Value = OPCharge_VO.SbSum;
                objIpara[5].Value = OPCharge_VO.AcctSum;
                objIpara[6].Value = OPCharge_VO.OperEmp;
                objIpara[7].Value = OPCharge_VO.DoctID;
                objIpara[8].Value = OPCharge_VO.DeptID;
                // The doctor group of the last recipe in the loop above goes into groupid_chr.
                objIpara[9].Value = strDoctorGroup;
                objIpara[10].Value = OPCharge_VO.YBType;
                objIpara[11].Value = OPCharge_VO.LoveHeartSum;
                objIpara[12].Value = p_strHjalririaId;

                n = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRes, objIpara);
                // strSeqID0 keeps the first invoice's seqid.
                string strSeqID0 = "";
                // Despite its name, this keeps the first invoice's number, which keys the summary
                // category rows below.
                string OutpatientRecipeID = "";
                string split_int = "0";
                string baseSeqID_chr = "";
                // With more than one invoice, all of them are flagged split_int 1 and share one
                // base sequence ID made from datCurrent down to ten-thousandths of a second, 18
                // digits. A single invoice keeps split 0 and the base ID already on its VO.
                if (Invoice_VOArr.Length > 1)
                {
                    split_int = "1";
                    baseSeqID_chr = datCurrent.ToString("yyyyMMddHHmmssffff");
                }
                // Invoices are handled in array order, and index 0 supplies the seqid and number
                // for the summary rows.
                for (k = 0; k < Invoice_VOArr.Length; k++)
                {
                    // Each invoice is linked to ChargeNo in t_opr_chargedefinv.
                    strSQL = "insert into t_opr_chargedefinv(chargeno_chr, invoiceno_vchr,hjalririaid_chr) values(?, ?,?)";
                    objHRPSvc.CreateDatabaseParameter(3, out objIpara);
                    objIpara[0].Value = ChargeNo;
                    objIpara[1].Value = Invoice_VOArr[k].m_strINVOICENO_VCHR;
                    objIpara[2].Value = p_strHjalririaId;
                    n = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRes, objIpara);
                    if (split_int == "1")
                    {
                        Invoice_VOArr[k].m_strBASESEQID_CHR = baseSeqID_chr;
                    }

                    // The caller's invoice VOs are changed in place: the recipe ID and, when
                    // split, the base sequence ID are written back to them.
                    Invoice_VOArr[k].m_strOUTPATRECIPEID_CHR = strNewOutpatRecipeID;
                    strSQL = @"insert into t_opr_outpatientrecipeinv
                                            (invoiceno_vchr, outpatrecipeid_chr, invdate_dat, acctsum_mny,
                                             sbsum_mny, opremp_chr, recordemp_chr, recorddate_dat,
                                             status_int, seqid_chr, totalsum_mny, paytype_int, patientid_chr,
                                             patientname_chr, deptid_chr, deptname_chr, doctorid_chr,
                                             doctorname_chr, confirmemp_chr, paytypeid_chr, internalflag_int,
                                             baseseqid_chr, groupid_chr, confirmdeptid_chr, split_int, medsendwininfo_vchr, loveheartacctsum_mny,hjalririaid_chr,freemedicalno_vchr 
                                            )
                                     values (?, ?, to_date (?, 'yyyy-mm-dd hh24:mi:ss'), ?,
                                             ?, ?, ?, to_date (?, 'yyyy-mm-dd hh24:mi:ss'),
                                             ?, ?, ?, ?, ?,
                                             ?, ?, ?, ?,
                                             ?, ?, ?, ?,
                                             ?, ?, ?, ?, ?, ? ,?,?
                                            )";

                    objHRPSvc.CreateDatabaseParameter(29, out objIpara);
                    objIpara[0].Value = Invoice_VOArr[k].m_strINVOICENO_VCHR;
                    objIpara[1].Value = Invoice_VOArr[k].m_strOUTPATRECIPEID_CHR;
                    // invdate_dat and recorddate_dat both take datCurrent, formatted for to_date.
                    objIpara[2].Value = datCurrent.ToString("yyyy-MM-dd HH:mm:ss");
                    objIpara[3].Value = Invoice_VOArr[k].m_decACCTSUM_MNY;
                    objIpara[4].Value = Invoice_VOArr[k].m_decSBSUM_MNY;
                    objIpara[5].Value = Invoice_VOArr[k].m_strOPREMP_CHR;
                    objIpara[6].Value = Invoice_VOArr[k].m_strRECORDEMP_CHR;
                    objIpara[7].Value = datCurrent.ToString("yyyy-MM-dd HH:mm:ss");
                    objIpara[8].Value = Invoice_VOArr[k].m_intSTATUS_INT;
                    objIpara[9].Value = Invoice_VOArr[k].m_strSEQID_CHR;
                    objIpara[10].Value = Invoice_VOArr[k].m_decTOTALSUM_MNY;
                    objIpara[11].Value = Invoice_VOArr[k].m_intPAYTYPE_INT;
                    objIpara[12].Value = Invoice_VOArr[k].m_strPATIENTID_CHR;
                    objIpara[13].Value = Invoice_VOArr[k].m_strPATIENTNAME_CHR;
                    objIpara[14].Value = Invoice_VOArr[k].m_strDEPTID_CHR;
                    // Department and doctor names are trimmed before storing.
                    objIpara[15].Value = Invoice_VOArr[k].m_strDEPTNAME_CHR.Trim();
                    objIpara[16].Value = Invoice_VOArr[k].m_strDOCTORID_CHR;
                    objIpara[17].Value = Invoice_VOArr[k].m_strDOCTORNAME_CHR.Trim();
                    objIpara[18].Value = Invoice_VOArr[k].m_strCONFIRMEMP_CHR;
                    objIpara[19].Value = Invoice_VOArr[k].m_strPAYTYPEID_CHR;
                    objIpara[20].Value = Invoice_VOArr[k].m_strHjalririaID_CHR;
                    objIpara[21].Value = Invoice_VOArr[k].m_strBASESEQID_CHR;
                    objIpara[22].Value = strDoctorGroup;
                    objIpara[23].Value = Invoice_VOArr[k].m_strCONFIRMDEPT_CHR;
                    objIpara[24].Value = split_int;
                    if (blnBackOrder)
                    {
                        objIpara[25].Value = strOutPatRecipeId;
                    }
                    else
                    {
                        objIpara[25].Value = "";
                    }
                    objIpara[26].Value = Invoice_VOArr[k].m_decLoveHeartSum;
                    objIpara[27].Value = p_strHjalririaId;

                    objIpara[28].Value = Invoice_VOArr[k].m_strFreeZalraNexNo;
                    n = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRes, objIpara);//保存主发票

                    if (k == 0)
                    {
                        strSeqID0 = Invoice_VOArr[k].m_strSEQID_CHR;
                        OutpatientRecipeID = Invoice_VOArr[k].m_strINVOICENO_VCHR;
                    }

                    // InvoCatArr runs parallel to Invoice_VOArr and needs one list per invoice.
                    // Categories with a zero total are skipped.
                    for (int j = 0; j < InvoCatArr[k].Count; j++)
                    {
                        clsBihInvoiceCat_VO objTempInvoCat = InvoCatArr[k][j] as clsBihInvoiceCat_VO;
                        if (objTempInvoCat.TotalSum == 0)
                        {
                            continue;
                        }
                        strSQL = "insert into t_opr_outpatientrecipeinvde(itemcatid_chr, tolfee_mny, invoiceno_vchr, seqid_chr, sbsum_mny,hjalririaid_chr) values(?, ?, ?, ?, ?,?)";
                        objHRPSvc.CreateDatabaseParameter(6, out objIpara);
                        objIpara[0].Value = objTempInvoCat.ItemCatID;
                        objIpara[1].Value = objTempInvoCat.TotalSum;
                        objIpara[2].Value = Invoice_VOArr[k].m_strINVOICENO_VCHR;
                        objIpara[3].Value = Invoice_VOArr[k].m_strSEQID_CHR;
                        // The insured part is the total minus the account part: 100 with 30 from
                        // the account stores 70.
                        objIpara[4].Value = objTempInvoCat.TotalSum - objTempInvoCat.AcctSum;
                        objIpara[5].Value = p_strHjalririaId;
                        n = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRes, objIpara);//保存主发票诊查费
                    }
                }
                // Calculation categories are written once for the charge, all under the first
                // invoice's number and seqid. Zero totals are skipped.
                for (int i = 0; i < CalcCatArr.Count; i++)
                {
                    clsBihChargeCat_VO objTempChargeCat = CalcCatArr[i] as clsBihChargeCat_VO;
                    if (objTempChargeCat.TotalSum == 0)
                    {
                        continue;
                    }

                    strSQL = @"insert into t_opr_outpatientrecipesumde(itemcatid_chr, tolfee_mny, invoiceno_vchr, seqid_chr, sbsum_mny, chargeno_chr, deptid_chr, loveheartacctsum_mny,hjalririaid_chr) 
                                                             values(?, ?, ?, ?, ?, ?, ?, ?,?)";
                    objHRPSvc.CreateDatabaseParameter(9, out objIpara);
                    objIpara[0].Value = objTempChargeCat.ItemCatID;
                    objIpara[1].Value = objTempChargeCat.TotalSum;
                    objIpara[2].Value = OutpatientRecipeID;
                    objIpara[3].Value = strSeqID0;
                    // Here LoveHeartAcctSum is also taken off: 100 with 30 from the account and 10
                    // LoveHeartAcctSum stores 60.
                    objIpara[4].Value = objTempChargeCat.TotalSum - objTempChargeCat.AcctSum - objTempChargeCat.LoveHeartAcctSum;
                    objIpara[5].Value = ChargeNo;
                    objIpara[6].Value = objTempChargeCat.DeptID;
                    objIpara[7].Value = objTempChargeCat.LoveHeartAcctSum;
                    objIpara[8].Value = p_strHjalririaId;
                    n = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRes, objIpara);//保存发票明细
                }

                // One payment row per PaymentArr entry under ChargeNo, with no skip for zero sums.
                for (int i = 0; i < PaymentArr.Count; i++)
                {
                    clsBihPayment_VO objTemp = PaymentArr[i] as clsBihPayment_VO;
                    strSQL = @"insert into t_opr_payment(chargeno_vchr, paytype_int, paycardtype_int, paycardno_vchr, paysum_mny, refusum_mny,hjalririaid_chr) 
                                               values(?, ?, ?, ?, ?, ?,?)";
                    objHRPSvc.CreateDatabaseParameter(7, out objIpara);
                    objIpara[0].Value = ChargeNo;
                    objIpara[1].Value = objTemp.PayType;
                    objIpara[2].Value = objTemp.PayCardType;
                    objIpara[3].Value = objTemp.PayCardNo;
                    objIpara[4].Value = objTemp.PaySum;
                    objIpara[5].Value = objTemp.RefuSum;
                    objIpara[6].Value = p_strHjalririaId;
                    n = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRes, objIpara);//保存付款方式

                }
                //处理中心库存和医院库存量

                Hashtable objItemhashTable = new Hashtable();
                // Adds back to storage what the original recipes deducted for the returned drug
                // items, before the new deductions below are applied.
                for (int k1 = 0; k1 < RecipeItemArr.Count; k1++)
                {
                    // Items of recipes marked "1" in bkOrderExists are skipped. Recipes marked
                    // "2", or not marked at all, go on.
                    objChargeItemTemp = RecipeItemArr[k1] as clsOutPatientChargeItem_VO;
                    //打开锁的项目 需要
                    if (bkOrderExists.ContainsKey(objChargeItemTemp.RecipeID) && bkOrderExists[objChargeItemTemp.RecipeID].ToString() == "1")
                    {
                        continue;
                    }
                    //此药品为药品(判断药品的依据为是否扣库)
                    if (objChargeItemTemp.MedFlag == 1 && objChargeItemTemp.DealStockFlag == "0")
                    {
                        // Only items with MedFlag 1 and DealStockFlag "0" count as drugs here. The
                        // first occurrence of an ItemID always goes on. A repeat goes on unless
                        // its deductions on that recipe sit in exactly one series with more than
                        // one row.
                        if (objItemhashTable.ContainsKey(objChargeItemTemp.ItemID))
                        {

                            strSQL = @"select count(a.medseriesid_int) as nums
                                      from t_opr_recipededuct a, t_bse_chargeitem b
                                     where a.medicineid_chr = b.itemsrcid_vchr
                                       and a.outpatrecipeid_chr = ?
                                       and b.itemid_chr = ?
                                       and a.hjalririaid_chr = ?
                                       and b.hjalririaid_chr = ?
                                     group by a.medseriesid_int, a.medseriesid_int";

                            objHRPSvc.CreateDatabaseParameter(4, out objIpara);
                            objIpara[0].Value = objChargeItemTemp.RecipeID;
                            objIpara[1].Value = objChargeItemTemp.ItemID;
                            objIpara[2].Value = p_strHjalririaID;
                            objIpara[3].Value = p_strHjalririaID;
                            DataTable DataNums = new DataTable();
                            n = objHRPSvc.lngGetDataTableWithParameters(strSQL, out DataNums, objIpara);
                            // For example, a repeat whose deductions form one series with 2 rows
                            // is skipped, while one spread over two series is restored again.
                            if (n > 0 && DataNums.Rows.Count == 1 && DataNums.Rows[0][0].ToString().Trim() != string.Empty && int.Parse(DataNums.Rows[0][0].ToString()) > 1)
                            {
                                continue;
                            }
                        }
                        else
                        {
                            objItemhashTable.Add(objChargeItemTemp.ItemID, objChargeItemTemp.ItemID);
                        }

                        // Deductions for the item on the original recipe are summed per batch
                        // series.
                        strSQL = @" select t.medseriesid_int,
                                       sum(t.opamount_dec) as opamount_dec,
                                       sum(t.ipamount_dec) as ipamount_dec
                                  from t_opr_recipededuct t, t_bse_chargeitem c
                                 where t.medicineid_chr = c.itemsrcid_vchr
                                   and t.outpatrecipeid_chr = ?
                                   and c.itemid_chr = ?
                                   and c.hjalririaid_chr = ?
                                   and t.hjalririaid_chr = ?
                                 group by t.medseriesid_int ";

                        objHRPSvc.CreateDatabaseParameter(4, out objIpara);
                        objIpara[0].Value = objChargeItemTemp.RecipeID;
                        objIpara[1].Value = objChargeItemTemp.ItemID;
                        objIpara[2].Value = p_strHjalririaID;
                        objIpara[3].Value = p_strHjalririaID;

                        DataTable table = null;
                        n = objHRPSvc.lngGetDataTableWithParameters(strSQL, out table, objIpara);

                        if (table != null && table.Rows.Count > 0)
                        {
                            int count = table.Rows.Count;
                            // One storage update per series, carrying the summed ip and op amounts
                            // and the original recipe ID.
                            clsDS_UpdateStorageInf_VO[] inParams = new clsDS_UpdateStorageInf_VO[count];
                            for (int j = 0; j < count; j++)
                            {
                                DataRow row = table.Rows[j];
                                inParams[j] = new clsDS_UpdateStorageInf_VO();
                                inParams[j].m_lngSERIESID_INT = long.Parse(row["medseriesid_int"].ToString().Trim());
                                inParams[j].m_dblIPREALGROSS_INT = Convert.ToDouble(row["ipamount_dec"].ToString().Trim());
                                inParams[j].m_dblOPREALGROSS_INT = Convert.ToDouble(row["opamount_dec"].ToString().Trim());
                                inParams[j].m_strRelateRecipeId = objChargeItemTemp.RecipeID;
                                inParams[j].m_strOperatorid = "";
                                inParams[j].m_strRelatedeptid = "";
                                inParams[j].m_strOPSOURCEFLAG_VCHR = "恢复理论库存-收费处部分退费";
                            }
                            try
                            {
                                #region 门诊扣理论销售量(差价部分)  2013-08-23
                                if (objHRPSvc == null)
                                {
                                    objHRPSvc = new clsHRPTableService();
                                }
                                bool IsAddAvailableStorageByMZ = true;
                                // Setting 0401 equal to "2" switches to the all-storage variant;
                                // any other value uses the available-storage one.
                                string Is500Warehouse = objHRPSvc.m_strGetSysSettingValue("0401", p_strHjalririaId);
                                if (Is500Warehouse == "2")
                                {
                                    IsAddAvailableStorageByMZ = false;
                                }
                                clsSVC_UpdateStorage service = new clsSVC_UpdateStorage();
                                string strErrMsgStorage = "";
                                long llgRes = -1;
                                if (IsAddAvailableStorageByMZ)
                                {
                                    llgRes = service.m_lngAddAvailableStorageByMZ(inParams, out strErrMsgStorage, p_strHjalririaID);
                                }
                                else
                                {
                                    llgRes = service.m_lngAddAllStorageByMZ(inParams, out strErrMsgStorage, p_strHjalririaID);
                                }
                                // A negative result, or any exception from the storage service,
                                // aborts with -2.
                                if (llgRes < 0)
                                {
                                    ContextUtil.SetAbort();
                                    return -2;
                                }
                                #endregion
                            }
                            catch
                            {
                                ContextUtil.SetAbort();
                                return -2;
                            }

                        }
                    }
                }


                // Only batch-walk recipes fill PartReturnDeDuctArr, so this step deducts storage
                // just for the amounts rebuilt there.
                if (PartReturnDeDuctArr != null && PartReturnDeDuctArr.Count > 0)
                {
                    int tPartReturnDeDuctCount = PartReturnDeDuctArr.Count;
                    // One storage entry per recorded batch write, in recording order.
                    clsDS_UpdateStorageInf_VO[] inParams = new clsDS_UpdateStorageInf_VO[tPartReturnDeDuctCount];
                    for (int j = 0; j < tPartReturnDeDuctCount; j++)
                    {
                        clsPartReturnDeDuct_VO tPartReturnDeDutVO = PartReturnDeDuctArr[j];
                        inParams[j] = new clsDS_UpdateStorageInf_VO();
                        inParams[j].m_lngSERIESID_INT = long.Parse(tPartReturnDeDutVO.m_strSERIESID_INT);
                        inParams[j].m_dblIPREALGROSS_INT = Convert.ToDouble(tPartReturnDeDutVO.decIPAMOUNT_DEC);
                        inParams[j].m_dblOPREALGROSS_INT = Convert.ToDouble(tPartReturnDeDutVO.decOPAMOUNT_DEC);
                        inParams[j].m_strRelateRecipeId = PartReturnDeDutVo.m_strOutpatientID;
                        inParams[j].m_strOperatorid = "";
                        inParams[j].m_strRelatedeptid = "";
                        inParams[j].m_strOPSOURCEFLAG_VCHR = "扣减理论库存-收费处部分退费";
                    }
                    try
                    {
                        clsSVC_UpdateStorage service = new clsSVC_UpdateStorage();
                        //避免对同一SERIESID_INT的扣减
                        string strErrMsgStorage = "";
                        long llgRes = 0;
                        #region 门诊扣理论销售量  2013-08-23
                        // Distinct series IDs are counted first. With no duplicates, the array
                        // built above goes to the service as it is.
                        Hashtable tSERIESID_INTHashtable = new Hashtable();
                        foreach (clsDS_UpdateStorageInf_VO tDS_UpdateStorageInf_VO in inParams)
                        {
                            if (!tSERIESID_INTHashtable.ContainsKey(tDS_UpdateStorageInf_VO.m_lngSERIESID_INT))
                                tSERIESID_INTHashtable.Add(tDS_UpdateStorageInf_VO.m_lngSERIESID_INT, null);
                        }

                        if (objHRPSvc == null)
                        {
                            objHRPSvc = new clsHRPTableService();
                        }
                        bool IsDeductAvailableStorageByMZ = true;
                        // The same 0401 switch as the restore step, read with p_strHjalririaID.
                        string Is500Warehouse = objHRPSvc.m_strGetSysSettingValue("0401", p_strHjalririaID);
                        if (Is500Warehouse == "2")
                        {
                            IsDeductAvailableStorageByMZ = false;
                        }
                        // With duplicates, amounts of the same series are summed into one entry.
                        // Records for series 7, 7 and 9 give two entries, with 7 holding both the
                        // ip and the op sums.
                        if (tSERIESID_INTHashtable.Count != tPartReturnDeDuctCount)
                        {
                            int tParamsLength = tSERIESID_INTHashtable.Count;
                            int tParamsLengCount = 0;
                            clsDS_UpdateStorageInf_VO[] tParams = new clsDS_UpdateStorageInf_VO[tParamsLength];
                            bool isAdd = false;
                            // tParams fills from the front, so the scan stops at the first empty
                            // slot.
                            for (int j = 0; j < tPartReturnDeDuctCount; j++)
                            {
                                clsPartReturnDeDuct_VO tPartReturnDeDut = PartReturnDeDuctArr[j];
                                isAdd = false;
                                foreach (clsDS_UpdateStorageInf_VO item in tParams)
                                {
                                    //有重复的SERIESID_INT
                                    if (item == null)
                                        break;
                                    // A matching entry takes both amounts added to the earlier
                                    // ones for that series.
                                    if (item.m_lngSERIESID_INT == long.Parse(tPartReturnDeDut.m_strSERIESID_INT))
                                    {
                                        item.m_dblIPREALGROSS_INT += Convert.ToDouble(tPartReturnDeDut.decIPAMOUNT_DEC);
                                        item.m_dblOPREALGROSS_INT += Convert.ToDouble(tPartReturnDeDut.decOPAMOUNT_DEC);
                                        isAdd = true;
                                        break;
                                    }
                                }
                                //没有重复的SERIESID_INT
                                if (!isAdd)
                                {
                                    // A series seen for the first time takes the next free slot.
                                    tParams[tParamsLengCount] = new clsDS_UpdateStorageInf_VO();
                                    tParams[tParamsLengCount].m_lngSERIESID_INT = long.Parse(tPartReturnDeDut.m_strSERIESID_INT);
                                    tParams[tParamsLengCount].m_dblIPREALGROSS_INT = Convert.ToDouble(tPartReturnDeDut.decIPAMOUNT_DEC);
                                    tParams[tParamsLengCount].m_dblOPREALGROSS_INT = Convert.ToDouble(tPartReturnDeDut.decOPAMOUNT_DEC);
                                    tParams[tParamsLengCount].m_strRelateRecipeId = PartReturnDeDutVo.m_strOutpatientID;
                                    tParams[tParamsLengCount].m_strOperatorid = "";
                                    tParams[tParamsLengCount].m_strRelatedeptid = "";
                                    tParams[tParamsLengCount].m_strOPSOURCEFLAG_VCHR = "扣减理论库存-收费处部分退费";
                                    tParamsLengCount++;
                                }
                            }
                            if (IsDeductAvailableStorageByMZ)
                            {
                                llgRes = service.m_lngDeductAvailableStorageByMZ(tParams, out strErrMsgStorage, p_strHjalririaID);
                            }
                            else
                            {
                                llgRes = service.m_lngDeductAllStorageByMZ(tParams, out strErrMsgStorage, p_strHjalririaID);
                            }

                        }
                        else if (IsDeductAvailableStorageByMZ)
                        {
                            llgRes = service.m_lngDeductAvailableStorageByMZ(inParams, out strErrMsgStorage, p_strHjalririaID);
                        }
                        else
                        {
                            llgRes = service.m_lngDeductAllStorageByMZ(inParams, out strErrMsgStorage, p_strHjalririaID);
                        }
                        #endregion
                        // A negative result from either service variant aborts with -2.
                        if (llgRes < 0)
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
                // GF categories with a nonzero total each add one t_opr_chargecat_plus row under
                // ChargeNo.
                for (int i = 0; i < GFChargeCatArr.Count; i++)
                {
                    clsBihChargeCat_VO objTempChargeCat = GFChargeCatArr[i] as clsBihChargeCat_VO;
                    if (objTempChargeCat.TotalSum == 0)
                    {
                        continue;
                    }

                    strSQL = @"insert into t_opr_chargecat_plus(chargeno_chr, itemcatid_chr, totalsum_mny, acctsum_mny, medoverstepflag_int,hjalririaid_chr) 
                                                             values(?, ?, ?, ?, ?,?)";
                    objHRPSvc.CreateDatabaseParameter(6, out objIpara);
                    objIpara[0].Value = ChargeNo;
                    objIpara[1].Value = objTempChargeCat.ItemCatID;
                    objIpara[2].Value = objTempChargeCat.TotalSum;
                    objIpara[3].Value = objTempChargeCat.AcctSum;
                    objIpara[4].Value = objTempChargeCat.MedOverstepFlag;
                    objIpara[5].Value = p_strHjalririaId;
                    n = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRes, objIpara);//保存发票明细
                }



                // For each new recipe, nurse execution rows of its original are copied, limited to
                // items present in the new recipe's charge item detail rows written earlier in
                // this call.
                for (int i = 0; i < OutPatientRecipe_VOArr.Length; i++)
                {
                    strSQL = @"insert into t_opr_nurseexecute
                              (seq_int,
                               business_int,
                               tablename_vchr,
                               outpatrecipeid_chr,
                               rowno_chr,
                               itemid_chr,
                               exectimes_int,
                               operatortype_int,
                               operatorid_chr,
                               exectime_dat,
                               systime_dat,
                               remark1_vchr,
                               remark2_vchr,
                               status_int,
                               execempid_chr,hjalririaid_chr)
                              select seq_nurseexecuteid.nextval,
                                     a.business_int,
                                     a.tablename_vchr,
                                     ?,
                                     a.rowno_chr,
                                     a.itemid_chr,
                                     a.exectimes_int,
                                     a.operatortype_int,
                                     a.operatorid_chr,
                                     a.exectime_dat,
                                     a.systime_dat,
                                     a.remark1_vchr,
                                     a.remark2_vchr,
                                     a.status_int,
                                     a.execempid_chr,hjalririaid_chr
                                from t_opr_nurseexecute a
                               where a.outpatrecipeid_chr = ?
                                 and a.itemid_chr in
                                     (select b.itemid_chr
                                        from t_opr_oprecipeitemde b
                                       where b.outpatrecipeid_chr = ? and b.hjalririaid_chr = ?)
                                 and a.hjalririaid_chr = ?";

                    clsOutPatientRecipe_VO strRecipeIdVO = OutPatientRecipe_VOArr[i];
                    objHRPSvc.CreateDatabaseParameter(5, out objIpara);
                    objIpara[0].Value = strRecipeIdVO.m_strOutpatRecipeID;
                    // The same source choice as the main row copy: the original mapped to this new
                    // ID, otherwise the first key.
                    objIpara[1].Value = arrOldRecipeIds[0].ToString();

                    for (int j = 0; j < arrOldRecipeIds.Count; j++)
                    {
                        if (p_hasOrgRecipeID[arrOldRecipeIds[j].ToString()].ToString() == strRecipeIdVO.m_strOutpatRecipeID)
                        {
                            objIpara[1].Value = arrOldRecipeIds[j].ToString();
                            break;
                        }
                    }
                    // The item subquery uses the new recipe ID; the outer filter uses the original
                    // one.
                    objIpara[2].Value = strRecipeIdVO.m_strOutpatRecipeID;
                    objIpara[3].Value = p_strHjalririaID;
                    objIpara[4].Value = p_strHjalririaID;
                    n = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRes, objIpara);
                }
                // The service is disposed only on this path. n from the last nurse execution copy
                // is what the method returns.
                objHRPSvc.Dispose();
                objHRPSvc = null;

            }
            catch (Exception objEx)
            {
                // Any exception is logged, votes to abort and becomes -2.
                clsLogText logTemp = new clsLogText();
                logTemp.LogError(objEx);
                ContextUtil.SetAbort();
                n = -2;
            }
            // Early returns skip this line. Here n is either the last status from the try block or
            // -2 from the catch.
            return n;
        }

            
    }
}
