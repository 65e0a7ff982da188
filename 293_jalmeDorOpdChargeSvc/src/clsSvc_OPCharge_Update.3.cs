/*
 * Records a fast-track outpatient charge, running every statement through one clsHRPTableService
 * that is created first and disposed in finally. m_lngGreenAcct first checks the prescriptions
 * with the query service and saves the window send records. It then loops over the prescriptions:
 * for each one it links the prescription to a newly built charge number, inserts its header, flags
 * its attachments, updates the lab interface, refreshes the insurance id and clears its order
 * rows. After the loop it batch-inserts order rows, charge item entries and per-type detail rows,
 * and writes one green charge row. When deductions are given, it also writes deduction rows and
 * deducts pharmacy stock. The per-recipe loop must run before the batch inserts, because the order
 * rows are deleted inside it and written again after it.
 */
using System;
using System.Collections;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Ris.ValueObject;
using jalmeDor.Mt.Interface.Server;
using Mkt.Tool.ValueObject;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Med.Pharmacy.Extra.SvcProvider;
using jalmeDor.Base.HRPService;

using jalmeDor.Base.Global.Data;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Opd.Charge.Svc
{
	//
	// 过程操作服务
	//
	public partial class clsSvc_OPCharge_Update : clsMiddleTierBase
	{


		/// <summary>
		/// Charges a set of fast-track prescriptions in one COM+ transaction. It checks the
		/// prescriptions are not already charged, links each one to a new charge number, rewrites
		/// the prescription header and detail rows, and writes the fast-track charge row. It then
		/// tells the lab service the items are paid and deducts pharmacy stock. Returns -1 when the
		/// status check fails, -100 when the lab update fails, and -2 when stock deduction fails or
		/// any exception is caught. Otherwise it returns the result of the last statement run. The
		/// -100 path, the stock-failure paths and the exception path call SetAbort, so every write
		/// made earlier in the call is rolled back with them.
		/// </summary>
		[AutoComplete( true )]
        public long m_lngGreenAcct(string p_strHjalririaId, clsOutPatientRecipe_VO[] OutPatientRecipe_VOArr, ArrayList RecipeOrderArr, clsRecipeDetail_VO[] RecipeDetail_VOArr, ArrayList MedicineSendArr, clsOPCharge_VO OPCharge_VO,string p_strHjalririaID, out string ChargeNo, ArrayList p_objWMSendArr, ArrayList p_objCMSendArr,decimal CMFs,ArrayList MedDeductArr, jalmeDor.Base.Global.Data.enmHjalriria p_enmHjalriria)
        {
            // lngRes holds the result of the most recent statement, and its final value is what
            // the method returns.
            long lngRes= 0;
            long lngRet = 0;
            string strSQL = "";
            ChargeNo = string.Empty;
            // The table service is created before the try block so that finally can dispose it. An
            // exception thrown by its constructor is not caught by this method.
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try
            {
                // The timestamp is read from the database, not from the local clock. Charge
                // numbers and the header record date therefore follow server time, while the green
                // charge row later takes SQL sysdate.
                DateTime dtCurrTime = objHRPServ.m_mthGetDateCurrentTimeByDataBase();
                string strChargePlaceType = "11"; //--门诊收费处
                // The charge number is the 14 time digits from "yyMMddHHmmssff", then four
                // characters of OperEmp starting at index 3, then "11". With OperEmp "0001234" the
                // middle part is "1234", giving 20 characters in all. An OperEmp shorter than 7
                // characters throws in Substring; the outer catch then returns -2 and ChargeNo
                // stays empty.
                ChargeNo = dtCurrTime.ToString("yyMMddHHmmssff") + OPCharge_VO.OperEmp.Substring(3, 4) + strChargePlaceType;
                IDataParameter[] Parms = null;
                // MedsHs maps each charge item id to its itemopcalctype_chr. It is filled from the
                // calc-type lookup and read when the charge item entry rows are built.
                Hashtable MedsHs = new Hashtable();
               
                // iParaIndex is the shared cursor for the "++iParaIndex" binding pattern. It must
                // be reset to -1 before each row so that the first pre-increment writes slot 0 and
                // the last one lands on the final placeholder.
                int iParaIndex = -1;
                string strjcType = "";
                // dtChargeType is reused. It first holds the relation lookup inside the loop and
                // is then replaced by the item calc-type query result.
                DataTable dtChargeType = null;
                // The first prescription's id is the group key for the call. It is the seqid of
                // every relation row, and it is the fallback recipe id wherever an order, detail
                // or deduction has a blank recipe id. An empty OutPatientRecipe_VOArr throws here,
                // and the outer catch returns -2.
                string strOutPatRecipeID = OutPatientRecipe_VOArr[0].m_strOutpatRecipeID;
                clsSvc_OPCharge_Query myQuerySvc=new clsSvc_OPCharge_Query();

                //---------------------------校验处方是否已经收费----------------------------------
                bool blnIsOk = myQuerySvc.m_blnVerifyRecipeStatus(OutPatientRecipe_VOArr, p_strHjalririaID);
                // The status check runs before any write, so returning -1 leaves nothing in the
                // database to undo. That is why this branch only releases the query service.
                if (!blnIsOk)
                {
                    myQuerySvc.Dispose();
                    myQuerySvc = null;
                    return -1;
                }


                //----------------------------保存药品发送信息的给各个窗口的信息----------------------------------
                lngRes = m_lngSaveRecipeSend(OPCharge_VO.PatientID,p_objWMSendArr, p_objCMSendArr, p_strHjalririaID);
                // The send records are saved before the per-recipe loop. A negative result aborts
                // and returns -2 before any prescription row is written.
                if (lngRes < 0)
                {
                    ContextUtil.SetAbort();
                    return -2;
                }

                clsLisInterface MyLisSvc = null;
                // A constructor failure is swallowed and leaves MyLisSvc null. The lab step for
                // the first prescription then fails and the call returns -100, so if the lab
                // interface cannot be created, no charge of this kind goes through.
                try
                {
                    MyLisSvc = new clsLisInterface();
                }
                catch { }
                // Every prescription runs the same sequence: doctor group lookup (its out value
                // goes to groupid_chr), m_mthDeleteRecipeDetail for its id, relation row, header
                // insert, attachment flag, lab update, insurance refresh and order row delete. A
                // lab failure on any one prescription returns -100, and the rest of the
                // prescriptions are not processed.
                foreach (clsOutPatientRecipe_VO itmOut in OutPatientRecipe_VOArr)
                {
                    //----------------获得开方医生的所属科室-------------------
                    myQuerySvc.m_lngGetDoctorGroupId(itmOut.m_strDoctorID, p_strHjalririaID, out strjcType);
                    //----------------保存发送药品的处方编号-----------------------              
                    m_mthDeleteRecipeDetail(itmOut.m_strOutpatRecipeID, p_strHjalririaID);
                    //-----------------------增加关系表纪录------------------------
                    strSQL = @"select a.seqid, a.outpatrecipeid_chr
                              from t_opr_reciperelation a, t_opr_outpatientrecipe b
                             where a.outpatrecipeid_chr = b.outpatrecipeid_chr
                               and b.greenflag_int = 1
                               and a.seqid = ?
                               and a.outpatrecipeid_chr = ?
                               and b.hjalririaid_chr = ?
                               and a.hjalririaid_chr = ?";
                    // The lookup finds a relation row only when a header for the same recipe
                    // already carries greenflag_int = 1. The seqid is always the first
                    // prescription's id, so recipes R1 and R2 give relation keys (R1, R1) and (R1,
                    // R2).
                    objHRPServ.CreateDatabaseParameter(4, out Parms);
                    Parms[0].Value = strOutPatRecipeID;
                    Parms[1].Value = itmOut.m_strOutpatRecipeID;
                    // The outpatient recipe table (b) is filtered by p_strHjalririaId and the
                    // relation table (a) by p_strHjalririaID. The two arguments are separate
                    // parameters.
                    Parms[2].Value = p_strHjalririaId;
                    Parms[3].Value = p_strHjalririaID;
                    // Whether the lookup returns rows decides between updating the existing
                    // relation and inserting a new one.
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, out dtChargeType, Parms);
                    // When a row is found, it is updated in place: mcflag_int becomes 1 and
                    // gchargeno_chr takes this charge number. In both branches the relation for
                    // this pair ends up carrying the new number in gchargeno_chr.
                    if (dtChargeType.Rows.Count > 0)
                    {
                        strSQL = "update t_opr_reciperelation set mcflag_int = 1, gchargeno_chr = ? where seqid = ? and outpatrecipeid_chr = ? and hjalririaid_chr = ?";
                        objHRPServ.CreateDatabaseParameter(4, out Parms);
                        Parms[0].Value = ChargeNo;
                        Parms[1].Value = strOutPatRecipeID;
                        Parms[2].Value = itmOut.m_strOutpatRecipeID;
                        Parms[3].Value = p_strHjalririaID;
                        lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out lngRet, Parms);
                    }
                    else
                    {
                        // A new relation row gets the literal '*' in chargeno_chr and the
                        // fast-track number in gchargeno_chr.
                        strSQL = @"insert into t_opr_reciperelation (seqid, outpatrecipeid_chr, chargeno_chr, gchargeno_chr,hjalririaid_chr)                                                              
                                                              values (?, ?, '*', ?,?)";
                        objHRPServ.CreateDatabaseParameter(4, out Parms);
                        Parms[0].Value = strOutPatRecipeID;
                        Parms[1].Value = itmOut.m_strOutpatRecipeID;
                        Parms[2].Value = ChargeNo;
                        Parms[3].Value = p_strHjalririaID;
                        lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out lngRet, Parms);
                    }
                    //-------------------------------更新处方主表-------------------
                    strSQL = @"insert into t_opr_outpatientrecipe
  (outpatrecipeid_chr,patientid_chr,createdate_dat,registerid_chr,diagdr_chr,
   diagdept_chr,recordemp_chr,recorddate_dat,pstauts_int,paytypeid_chr,
   recipeflag_int,groupid_chr,casehisid_chr,type_int,createtype_int,
   deptmed_int,archtakeflag_int,opfurtherdiag_int,confirmdesc_vchr,recipeorgdate_dat,
   greenflag_int,wmisused_int,hjalririaid_chr,barcode_chr,ishjalririarecipe)
values
  (?,?,to_date(?, 'yyyy-mm-dd hh24:mi:ss'),?,?,
   ?,?,to_date(?, 'yyyy-mm-dd hh24:mi:ss'),?,?,
   ?,?,?,?,?,
   ?,?,?,?,?,
   ?,?,?,seq_barcode.nextval,?)
";
                    // The header has 25 columns, but barcode_chr comes from seq_barcode.nextval,
                    // so only 24 placeholders are bound. The two to_date columns expect strings in
                    // the 'yyyy-mm-dd hh24:mi:ss' form.
                    iParaIndex = -1;
                    // The count 24 must equal the number of placeholders. Parameters bind by
                    // position, so adding a column means changing this count, the SQL and the
                    // order of the assignments below together.
                    objHRPServ.CreateDatabaseParameter(24, out Parms);
                    Parms[++iParaIndex].Value = itmOut.m_strOutpatRecipeID;
                    Parms[++iParaIndex].Value = itmOut.m_strPatientID;
                    // createdate_dat receives the caller's string unchanged. m_strCreateDate must
                    // therefore already match the to_date mask, or the insert fails at the
                    // database.
                    Parms[++iParaIndex].Value = itmOut.m_strCreateDate;
                    Parms[++iParaIndex].Value = itmOut.m_strRegisterID;
                    Parms[++iParaIndex].Value = itmOut.m_strDoctorID;
                    Parms[++iParaIndex].Value = itmOut.m_strDepID;
                    Parms[++iParaIndex].Value = itmOut.m_strOperatorID;
                    // recorddate_dat is the database time fetched at the start, formatted to the
                    // same mask that to_date expects.
                    Parms[++iParaIndex].Value = dtCurrTime.ToString("yyyy-MM-dd HH:mm:ss");
                    Parms[++iParaIndex].Value = itmOut.m_intPStatus;
                    Parms[++iParaIndex].Value = itmOut.m_strPatientType;
                    Parms[++iParaIndex].Value = itmOut.m_intType;
                    // groupid_chr takes the doctor group returned by the lookup at the top of this
                    // iteration.
                    Parms[++iParaIndex].Value = strjcType;
                    Parms[++iParaIndex].Value = itmOut.m_strCaseHistoryID;
                    Parms[++iParaIndex].Value = itmOut.m_strRecipeType;
                    Parms[++iParaIndex].Value = itmOut.intCreatetype;
                    Parms[++iParaIndex].Value = itmOut.intDeptmed;
                    //修改处方打印问题
                    if (itmOut.intCreatetype == 1 && itmOut.m_strRegisterID.Trim() != string.Empty)
                    {
                        // archtakeflag_int is forced to 1 when createtype is 1 and the
                        // registration id is not blank. Otherwise the caller's flag is stored. If
                        // createtype is 1 and m_strRegisterID is null, Trim throws and the call
                        // ends with -2.
                        Parms[++iParaIndex].Value = 1;
                    }
                    else
                    {
                        Parms[++iParaIndex].Value = itmOut.intArchtakeflag;
                    }

                    Parms[++iParaIndex].Value = itmOut.opfurtherdiagflag;
                    Parms[++iParaIndex].Value = itmOut.m_strConfirmDesc;
                    // Only an exact empty string selects the database time. Any other value goes
                    // through Convert.ToDateTime, and text that cannot be parsed throws
                    // FormatException, which the outer catch turns into -2.
                    if (itmOut.m_strRecipeOrgDate == string.Empty)
                    {
                        // Unlike createdate and recorddate, this column is bound with a DateTime
                        // value, not with a string passed through to_date.
                        Parms[++iParaIndex].Value = dtCurrTime;
                    }
                    else
                    {
                        Parms[++iParaIndex].Value = Convert.ToDateTime(itmOut.m_strRecipeOrgDate);
                    }
                    // greenflag_int is fixed at 1, which is the flag the relation lookup above
                    // filters on.
                    Parms[++iParaIndex].Value = 1;
                    // The boolean is stored as the integer 1 or 0, the same form the next
                    // parameter uses for blHjalriria.
                    Parms[++iParaIndex].Value = itmOut.m_blnWmIsUse == true ? 1 : 0;
                    // This insert takes the hjalriria id from p_strHjalririaId, while most other
                    // statements use p_strHjalririaID.
                    Parms[++iParaIndex].Value = p_strHjalririaId;
                    Parms[++iParaIndex].Value = itmOut.blHjalriria ? 1 : 0;

                    lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out lngRet, Parms);
                    //-------------------------更新处方附件关系表-------------------
                    strSQL = "update t_opr_attachrelation set status_int = 1 where sourceitemid_vchr = ? and hjalririaid_chr = ?";
                    // Attachment relation rows whose source item is this recipe are set to status
                    // 1. When no row matches, the statement simply changes nothing.
                    objHRPServ.CreateDatabaseParameter(2, out Parms);
                    Parms[0].Value = itmOut.m_strOutpatRecipeID;
                    Parms[1].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out lngRet, Parms);
                    //-------------------------更新处方检验关系-------------------
                    string str =string.Empty ;
                    // The lab status object carries only the recipe id. Any message the lab
                    // service returns comes back in str through the ref parameter.
                    clsInfChargeStatus_VO objInfo = new clsInfChargeStatus_VO();
                    objInfo.m_strOutPatrecipeID = itmOut.m_strOutpatRecipeID;
                    bool isLis = false;
                    if (MyLisSvc != null)
                    {
                        // The lab update runs only when the interface was created. A false result
                        // and a missing interface both reach the abort below.
                        isLis = MyLisSvc.m_blnUpdateChargeStatus(objInfo, LisPatientType.Outpatient, p_enmHjalriria, p_strHjalririaId, ref str);
                    }
                    // Returning -100 here skips the remaining prescriptions, all the batch
                    // inserts, the green charge row and any stock deduction.
                    if (!isLis)
                    {
                        ContextUtil.SetAbort();
                        return -100;
                    }
                    //-------------------更新患者医疗保险卡及统筹账户号-------------
                    if (itmOut.m_strPatientID != null && itmOut.m_strPatientType.Trim() != "")
                    {
                        // The refresh runs when the patient id is not null and the pay type is not
                        // blank. A blank insurance id, such as "" or "   ", becomes a single
                        // space, so idno_vchr is never stored as an empty string. A null
                        // strInsuranceID throws on Trim.
                        if (itmOut.strInsuranceID.Trim() == "")
                        {
                            itmOut.strInsuranceID = " ";
                        }
                        // The delete and insert together replace the identity row for this patient
                        // and pay type. When several prescriptions share one patient, the step
                        // repeats for each, and the last prescription's insurance id is the one
                        // that remains.
                        strSQL = "delete from t_bse_patientidentityno where patientid_chr = ? and paytypeid_chr = ? and hjalririaid_chr = ?";
                        objHRPServ.CreateDatabaseParameter(3, out Parms);
                        Parms[0].Value = itmOut.m_strPatientID;
                        Parms[1].Value = itmOut.m_strPatientType;
                        Parms[2].Value = p_strHjalririaID;
                        lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out lngRet, Parms);
                        strSQL = "insert into t_bse_patientidentityno(patientid_chr, paytypeid_chr, idno_vchr,hjalririaid_chr) values (?, ?, ?,?)";
                        objHRPServ.CreateDatabaseParameter(4, out Parms);
                        Parms[0].Value = itmOut.m_strPatientID;
                        Parms[1].Value = itmOut.m_strPatientType;
                        Parms[2].Value = itmOut.strInsuranceID;
                        Parms[3].Value = p_strHjalririaID;
                        lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out lngRet, Parms);
                    }
                    //----------------------更新服务类别主表------------------
                    if (RecipeOrderArr.Count > 0)
                    {
                        // Existing order rows are deleted only for recipes in this batch, and only
                        // when there are order rows to write. All the deletes finish before the
                        // batch insert after the loop, so the new rows replace the old ones
                        // instead of adding to them.
                        strSQL = "delete from t_opr_outpatient_orderdic a where a.outpatrecipeid_chr = ? and hjalririaid_chr = ?";
                        objHRPServ.CreateDatabaseParameter(2, out Parms);
                        Parms[0].Value = itmOut.m_strOutpatRecipeID;
                        Parms[1].Value = p_strHjalririaID;
                        lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out lngRet, Parms);
                    }
                }
                // The query service is released once the loop is done. MyLisSvc is only dropped as
                // a reference.
                myQuerySvc.Dispose();
                myQuerySvc = null;
                MyLisSvc = null;
                //-----------------------更新服务类别表---------------------
                if (RecipeOrderArr.Count > 0)
                {
                    // orderid_int comes from seq_recipeorderid.nextval, which leaves 20 values
                    // bound per order row.
                    strSQL = @"insert into t_opr_outpatient_orderdic
                                        (orderid_int, outpatrecipeid_chr, tableindex_int, orderque_int,
                                         orderdicid_chr, orderdicname_vchr, spec_vchr, qty_dec,
                                         attachid_vchr, sampleid_vchr, checkpartid_vchr, pricemny_dec,
                                         totalmny_dec, attachorderid_vchr, attachorderbasenum_dec,
                                         sbbasemny_dec, execdeptid_chr, execdeptname_vchr, billrowno_int, quickflag_int,hjalririaid_chr
                                        )
                                 values (seq_recipeorderid.nextval, ?, ?, ?,
                                         ?, ?, ?, ?,
                                         ?, ?, ?, ?,
                                         ?, ?, ?,
                                         ?, ?, ?, ?, ? ,?
                                        )";

                    

                    // The type array is positional: entry k gives the type of the k-th placeholder
                    // and must line up with arrParamsValues[k]. Here 20 types match the 20
                    // placeholders.
                    DbType[] enmParasTypes = new DbType[]{DbType.String, DbType.Int32, DbType.Int32, DbType.String,DbType.String,
														 DbType.String, DbType.Decimal, DbType.String, DbType.String , DbType.String,
														 DbType.Decimal,DbType.Decimal,  DbType.String, 
														 DbType.Decimal, DbType.Decimal, DbType.String, DbType.String,
														 DbType.Int32, DbType.Int32, DbType.String
                                                        };
                    // Values are laid out by column, as arrParamsValues[parameter][row]. Three
                    // order rows, for example, give 20 arrays of length 3.
                    object[][] arrParamsValues = new object[20][];
                    for (int i = 0; i < arrParamsValues.Length; i++)
                    {
                        arrParamsValues[i] = new object[RecipeOrderArr.Count];
                    }

                    for (int i = 0; i < RecipeOrderArr.Count; i++)
                    {
                        // The 'as' cast yields null for any element that is not a
                        // clsOutpatientOrderRecipeDe_VO. The next line then throws, and the call
                        // ends with -2.
                        clsOutpatientOrderRecipeDe_VO objRecipeOrder = RecipeOrderArr[i] as clsOutpatientOrderRecipeDe_VO;
                        iParaIndex = -1;
                        // A blank recipe id falls back to the first prescription's id. A null
                        // m_strOutpatRecipeID throws on Trim.
                        arrParamsValues[++iParaIndex][i] = objRecipeOrder.m_strOutpatRecipeID.Trim() == string.Empty ? strOutPatRecipeID : objRecipeOrder.m_strOutpatRecipeID;
                        arrParamsValues[++iParaIndex][i] = objRecipeOrder.m_strTableIndex;
                        arrParamsValues[++iParaIndex][i] = objRecipeOrder.m_strRowNo;
                        arrParamsValues[++iParaIndex][i] = objRecipeOrder.m_strOrderID;
                        arrParamsValues[++iParaIndex][i] = objRecipeOrder.m_strOrderName;
                        arrParamsValues[++iParaIndex][i] = objRecipeOrder.m_strOrderSpec;
                        arrParamsValues[++iParaIndex][i] = objRecipeOrder.m_decQty;
                        arrParamsValues[++iParaIndex][i] = objRecipeOrder.m_strAttachID;
                        arrParamsValues[++iParaIndex][i] = objRecipeOrder.m_strSampleID;
                        arrParamsValues[++iParaIndex][i] = objRecipeOrder.m_strCheckPartID;
                        arrParamsValues[++iParaIndex][i] = objRecipeOrder.m_decPriceMny;
                        arrParamsValues[++iParaIndex][i] = objRecipeOrder.m_decTotalMny;
                        arrParamsValues[++iParaIndex][i] = objRecipeOrder.m_strAttachOrderID;
                        arrParamsValues[++iParaIndex][i] = objRecipeOrder.m_decAttachOrderBaseNum;
                        arrParamsValues[++iParaIndex][i] = objRecipeOrder.m_decSbBaseMny;
                        arrParamsValues[++iParaIndex][i] = objRecipeOrder.m_strExecDeptID;
                        arrParamsValues[++iParaIndex][i] = objRecipeOrder.m_strExecDeptName;
                        arrParamsValues[++iParaIndex][i] = objRecipeOrder.m_strBillNo;
                        arrParamsValues[++iParaIndex][i] = objRecipeOrder.m_strQuickflag;
                        arrParamsValues[++iParaIndex][i] = p_strHjalririaID;
                    }
                    // All order rows are sent to m_lngSaveArrayWithParameters as one batch,
                    // together with the column arrays and their types.
                    lngRes = objHRPServ.m_lngSaveArrayWithParameters(strSQL, arrParamsValues, enmParasTypes);//使用新的批处理方式
                }

                //--------------------------获取收费子项对应的计量函数---------------------------------
                if (RecipeDetail_VOArr.Length > 0)
                {
                    // Six lists split the details by their type code so that each group can go to
                    // its own detail table. When there are no details this block is skipped, which
                    // also keeps the IN list below from being built empty.
                    ArrayList YPList = new ArrayList();           //西药
                    ArrayList ZCYList = new ArrayList();          //中成药
                    ArrayList JCList = new ArrayList();           //检查
                    ArrayList JYList = new ArrayList();           //检验
                    ArrayList SSList = new ArrayList();           //手术
                    ArrayList otherList = new ArrayList();        //其他

                    //-----------------------按类型处理处方明细-------------------
                    for (int i = 0; i < RecipeDetail_VOArr.Length; i++)
                    {
                        // Routing compares the raw strType. A code outside "0001" to "0006" puts
                        // the detail in no list, so it still gets a charge item entry row but no
                        // per-type detail row.
                        switch (RecipeDetail_VOArr[i].strType)
                        {
                            case "0001":
                                YPList.Add(RecipeDetail_VOArr[i]);
                                break;
                            case "0002":
                                ZCYList.Add(RecipeDetail_VOArr[i]);
                                break;
                            case "0003":
                                JCList.Add(RecipeDetail_VOArr[i]);
                                break;
                            case "0004":
                                JYList.Add(RecipeDetail_VOArr[i]);
                                break;
                            case "0005":
                                SSList.Add(RecipeDetail_VOArr[i]);
                                break;
                            case "0006":
                                otherList.Add(RecipeDetail_VOArr[i]);
                                break;
                        }
                    }

                    // One placeholder is added per detail, and the trailing comma is removed when
                    // the SQL is built. Three details, for example, give "?,?,?".
                    string strRowInfos = string.Empty;
                    foreach (clsRecipeDetail_VO temp in RecipeDetail_VOArr)
                    {
                        strRowInfos = strRowInfos + "?,";
                    }
                    // The (+) is an Oracle outer join, so a charge item with no matching medicine
                    // row is still returned with its calc type.
                    strSQL = @"  select a.itemid_chr, a.itemopcalctype_chr 
                                    from  (select * from t_bse_chargeitem where hjalririaid_chr = ?) a,
                                          (select * from t_bse_medicine where hjalririaid_chr = ?) b
                                   where a.itemsrcid_vchr = b.medicineid_chr(+)
                                     and a.itemid_chr in (" + strRowInfos.Substring(0, strRowInfos.Length - 1) + ")";
                    // There are two hjalriria-id parameters followed by one per detail, in the same
                    // order as the placeholders. For example, 3 details give 5 parameters.
                    objHRPServ.CreateDatabaseParameter(RecipeDetail_VOArr.Length + 2, out Parms);
                    Parms[0].Value = p_strHjalririaID;
                    Parms[1].Value = p_strHjalririaID;
                    for (int i = 0; i < RecipeDetail_VOArr.Length; i++)
                    {
                        Parms[i + 2].Value = RecipeDetail_VOArr[i].strCharegeItemID;
                    }
                    dtChargeType = new DataTable();
                    // Only a null result table skips filling the map. An empty table simply adds
                    // nothing, and the entry rows below then throw on the lookup.
                    objHRPServ.lngGetDataTableWithParameters(strSQL, out dtChargeType, Parms);
                    if (dtChargeType != null)
                    {
                        string strItemID = string.Empty;
                        for (int i = 0; i < dtChargeType.Rows.Count; i++)
                        {
                            strItemID = dtChargeType.Rows[i]["itemid_chr"].ToString();
                            // When the same item appears on several details, it is added only
                            // once, with the first row's calc type.
                            if (!MedsHs.ContainsKey(strItemID))
                            {
                                MedsHs.Add(strItemID, dtChargeType.Rows[i]["itemopcalctype_chr"].ToString());
                            }

                        }


                    }




                    // --------------------------保存处方详细--------------------
                    strSQL = @"insert into t_opr_chargeitementry
                                  (chargeno_chr,
                                   recipeid_chr, 
                                   billrowno_int,
                                   orderdicid_chr,
                                   orderdicname_vchr,
                                   orderdicprice_dec,
                                   orderdicamount_dec,
                                   orderdicsum_dec, 
                                   itemid_chr,
                                   itemname_vchr,
                                   itemunit_vchr,
                                   itemdiscount_dec,
                                   itemprice_dec,
                                   itemamount_dec,
                                   itemsum_dec,
                                   execdeptid_chr,
                                   recipetype_chr,
                                   itemcalctypeid_chr,hjalririaid_chr)
                                values
                                  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,?)";

                    // Each detail gets one entry row under this ChargeNo. The 19 types match the
                    // 19 columns and the 19 placeholders in order.
                    DbType[] enmParasTypes = new DbType[]{DbType.String, DbType.String, DbType.String, DbType.String,DbType.String,
														 DbType.Decimal, DbType.Decimal, DbType.Decimal, DbType.String, 
                                                         DbType.String, DbType.String, DbType.Decimal, DbType.Decimal, 
														 DbType.Decimal, DbType.Decimal, DbType.String, DbType.String, 
                                                         DbType.String,DbType.String
                                                        };


                    // There are 19 column arrays, each sized to the number of details.
                    object[][] arrParamsValues = new object[19][];
                    for (int i = 0; i < arrParamsValues.Length; i++)
                    {
                        arrParamsValues[i] = new object[RecipeDetail_VOArr.Length];
                    }

                    for (int i = 0; i < RecipeDetail_VOArr.Length; i++)
                    {
                        iParaIndex = -1;
                        arrParamsValues[++iParaIndex][i] = ChargeNo;
                        // Unlike the per-type tables, this column uses m_strOutpatRecipeID as
                        // given, with no fallback to the first prescription's id.
                        arrParamsValues[++iParaIndex][i] = RecipeDetail_VOArr[i].m_strOutpatRecipeID;
                        arrParamsValues[++iParaIndex][i] = RecipeDetail_VOArr[i].strBillNO;
                        arrParamsValues[++iParaIndex][i] = RecipeDetail_VOArr[i].OrderID;
                        arrParamsValues[++iParaIndex][i] = RecipeDetail_VOArr[i].OrderName;
                        arrParamsValues[++iParaIndex][i] = RecipeDetail_VOArr[i].OrderPrice;
                        arrParamsValues[++iParaIndex][i] = RecipeDetail_VOArr[i].OrderAmount;
                        arrParamsValues[++iParaIndex][i] = RecipeDetail_VOArr[i].OrderSum;
                        arrParamsValues[++iParaIndex][i] = RecipeDetail_VOArr[i].strCharegeItemID;
                        arrParamsValues[++iParaIndex][i] = RecipeDetail_VOArr[i].m_strItemname;
                        arrParamsValues[++iParaIndex][i] = RecipeDetail_VOArr[i].strUint;
                        arrParamsValues[++iParaIndex][i] = RecipeDetail_VOArr[i].decDiscount;
                        arrParamsValues[++iParaIndex][i] = RecipeDetail_VOArr[i].decPrice;
                        arrParamsValues[++iParaIndex][i] = RecipeDetail_VOArr[i].decQuantity;
                        arrParamsValues[++iParaIndex][i] = RecipeDetail_VOArr[i].decSumMoney;
                        arrParamsValues[++iParaIndex][i] = RecipeDetail_VOArr[i].m_strExecDeptID;
                        // PadLeft stores a short type as four digits, so "3" becomes "0003". The
                        // routing switch above compares the unpadded value.
                        arrParamsValues[++iParaIndex][i] = RecipeDetail_VOArr[i].strType.PadLeft(4,'0');
                        // Every charge item id must exist in t_bse_chargeitem for this hjalriria. A
                        // missing id gives a null lookup, ToString throws, and the outer catch
                        // returns -2.
                        arrParamsValues[++iParaIndex][i] = MedsHs[RecipeDetail_VOArr[i].strCharegeItemID].ToString();
                        arrParamsValues[++iParaIndex][i] = p_strHjalririaID;
                    }

                    // The charge item entries are written as a batch before any of the per-type
                    // detail tables.
                    lngRes = objHRPServ.m_lngSaveArrayWithParameters(strSQL, arrParamsValues, enmParasTypes);// 使用批处理方式

                    //--------------------------------保存西药处方--------------------

                    clsRecipeDetail_VO objRecipeDetail = null;

                    // objRecipeDetail is shared by the five per-type loops below. Each loop
                    // reassigns it from its own list before use.
                    if (YPList.Count > 0)
                    {
                        #region"name"
                        // outpatrecipedeid_chr comes from seq_recipeid.nextval, the sequence that
                        // every per-type table here uses, so the remaining 34 columns are bound.
                        strSQL = @"insert into t_opr_outpatientpwmrecipede
                                                    (outpatrecipeid_chr, rowno_chr, itemid_chr, unitid_chr,
                                                     tolqty_dec, unitprice_mny, tolprice_mny, outpatrecipedeid_chr,
                                                     discount_dec, medstoreid_chr, windowid_chr, usageid_chr,
                                                     freqid_chr, qty_dec, days_int, hypetest_int, desc_vchr,
                                                     itemspec_vchr, dosage_dec, dosageunit_chr, attachparentid_vchr,
                                                     attachitembasenum_dec, usageparentid_vchr, usageitembasenum_dec,
                                                     itemname_vchr, deptmed_int, execdeptid_chr, execdeptname_vchr, rowno_vchr2, 
                                                     billrowno_int, unittype_int, unitscale_dec, inhjalririausetimes_dec, ispatientmed_int ,hjalririaid_chr
                                                    )
                                             values (?, ?, ?, ?,
                                                     ?, ?, ?, seq_recipeid.nextval,
                                                     ?, ?, ?, ?,
                                                     ?, ?, ?, ?, ?,
                                                     ?, ?, ?, ?,
                                                     ?, ?, ?,
                                                     ?, ?, ?, ?, ?, 
                                                     ?, ?, ?, ?, ? ,?
                                                    )";
                        #endregion
                        // The 34 types follow the same order as the assignments in the loop below.
                        // A decimal property bound where a String type is listed depends on the
                        // batch helper's conversion.
                        enmParasTypes = new DbType[] {DbType.String,DbType.String,DbType.String,DbType.String,DbType.Decimal,
                                                         DbType.Decimal,DbType.Decimal,DbType.Decimal,DbType.String, 
														 DbType.String,DbType.String,DbType.String,DbType.String, 
														 DbType.String,DbType.String,DbType.String,DbType.String,
														 DbType.Decimal,DbType.String,DbType.String,DbType.Decimal,
                                                         DbType.String,DbType.Decimal,DbType.String,DbType.Int32, 
														 DbType.String,DbType.String,DbType.String,DbType.Int32, 
														 DbType.String,DbType.String,DbType.Decimal,DbType.Int32,DbType.String
                                                        };

                        // The layout is by column again: 34 arrays, each holding YPList.Count
                        // rows.
                        arrParamsValues = new object[34][];
                        for (int i = 0; i < arrParamsValues.Length; i++)
                        {
                            arrParamsValues[i] = new object[YPList.Count];
                        }

                        for (int i = 0; i < YPList.Count; i++)
                        {
                            objRecipeDetail = YPList[i] as clsRecipeDetail_VO;
                            iParaIndex = -1;
                            // A blank recipe id falls back to the first prescription's id, as it
                            // does in every per-type list.
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_strOutpatRecipeID.Trim() == string.Empty ? strOutPatRecipeID : objRecipeDetail.m_strOutpatRecipeID;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strRowNO;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strCharegeItemID;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strUint;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.decQuantity;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.decPrice;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.decSumMoney;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.decDiscount;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strMedstroeID;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strWindowsID;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strUsageID;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strFrequencyID;
                            // qty_dec takes strDosage, while dosage_dec later takes m_decDosage.
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strDosage;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strDays;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strHYPETEST_INT;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strDESC_VCHR;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_strItemspec;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_decDosage;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_strDosageunit;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_strATTACHPARENTID_VCHR;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_decAttachitembasenum;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_strUSAGEPARENTID_VCHR;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_decUsageitembasenum;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_strItemname;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_intDeptmed;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_strExecDeptID;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_strExecDeptName;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strRowNO2;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strBillNO;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.UnitType;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.UnitScale;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.decInHjalririaUseTimes;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_intIsPatMed;
                            arrParamsValues[++iParaIndex][i] = p_strHjalririaID;
                        }

                        lngRes = objHRPServ.m_lngSaveArrayWithParameters(strSQL, arrParamsValues, enmParasTypes);// 使用批处理方式
                    }
                    if (ZCYList.Count > 0)
                    {
                        #region"name"
                        // The Chinese medicine table binds 23 values besides the
                        // sequence-generated detail id.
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
                        #endregion
                        // The Int32 in ninth position is the type for times_int, which receives
                        // CMFs.
                        enmParasTypes = new DbType[] {DbType.String,DbType.String,DbType.String,DbType.String,DbType.Decimal,
                                                         DbType.Decimal,DbType.Decimal,DbType.Decimal,DbType.Int32, 
														 DbType.String,DbType.String,DbType.String,DbType.Decimal, 
                                                         DbType.String,DbType.String,DbType.String,DbType.Int32,
														 DbType.String,DbType.String,DbType.String,DbType.String,
                                                         DbType.Int32,DbType.String
                                                        };

                        arrParamsValues = new object[23][];
                        for (int i = 0; i < arrParamsValues.Length; i++)
                        {
                            arrParamsValues[i] = new object[ZCYList.Count];
                        }

                        for (int i = 0; i < ZCYList.Count; i++)
                        {
                            objRecipeDetail = ZCYList[i] as clsRecipeDetail_VO;
                            iParaIndex = -1;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_strOutpatRecipeID.Trim() == string.Empty ? strOutPatRecipeID : objRecipeDetail.m_strOutpatRecipeID;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strRowNO;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strCharegeItemID;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strUint;
                            // Quantities are divided by CMFs, and CMFs itself is stored in
                            // times_int. min_qty_dec and qty_dec both get the quotient, so
                            // decQuantity 30 with CMFs 3 stores 10, 10 and 3. A CMFs of 0 throws
                            // DivideByZeroException, and the outer catch returns -2.
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.decQuantity / CMFs;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.decPrice;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.decSumMoney;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.decDiscount;
                            arrParamsValues[++iParaIndex][i] = CMFs;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strMedstroeID;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strWindowsID;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strUsageID;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.decQuantity / CMFs;
                            // sumusage_vchr takes strCMedicineUsage, while usagedetail_vchr
                            // further down takes strDESC_VCHR.
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strCMedicineUsage;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_strItemname;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_strItemspec;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_intDeptmed;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strDESC_VCHR;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_strExecDeptID;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_strExecDeptName;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strRowNO2;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strBillNO;
                            arrParamsValues[++iParaIndex][i] = p_strHjalririaID;
                        }

                        lngRes = objHRPServ.m_lngSaveArrayWithParameters(strSQL, arrParamsValues, enmParasTypes);// 使用批处理方式
                    }
                    //-------------------------保存检查处方--------------------
                    if (JCList.Count > 0)
                    {
                        #region"name"
                        // Check rows bind 24 values. Unlike the surgery table, this column list
                        // has no deptmed_int.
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
                        #endregion
                        enmParasTypes = new DbType[] {DbType.String,DbType.String,DbType.String,DbType.Decimal,DbType.Decimal,
                                                         DbType.Decimal,DbType.String,DbType.Decimal,DbType.String, 
														 DbType.String,DbType.String,DbType.Decimal,DbType.String, 
                                                         DbType.Decimal,DbType.String,DbType.String,DbType.String,
														 DbType.String,DbType.String,DbType.Decimal,
                                                         DbType.String,DbType.String,DbType.Int32,DbType.String
                                                        };

                        arrParamsValues = new object[24][];
                        for (int i = 0; i < arrParamsValues.Length; i++)
                        {
                            arrParamsValues[i] = new object[JCList.Count];
                        }

                        for (int i = 0; i < JCList.Count; i++)
                        {
                            objRecipeDetail = JCList[i] as clsRecipeDetail_VO;
                            iParaIndex = -1;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_strOutpatRecipeID.Trim() == string.Empty ? strOutPatRecipeID : objRecipeDetail.m_strOutpatRecipeID;
                            // Check, test, surgery and other rows take their row number from
                            // strRowNO2, while the two medicine tables use strRowNO.
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strRowNO2;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strCharegeItemID;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.decQuantity;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.decPrice;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.decSumMoney;
                            // attachid_vchr is filled from strApplyID.
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strApplyID;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.decDiscount;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strMedstroeID;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strWindowsID;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_strATTACHPARENTID_VCHR;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_decAttachitembasenum;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_strUSAGEPARENTID_VCHR;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_decUsageitembasenum;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_strItemname;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_strItemspec;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strUint;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strDESC_VCHR;
                            // The "[PK]" marker is removed from the order id, so "ABC[PK]" becomes
                            // "ABC". A null m_strOrderID throws on Replace.
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_strOrderID.Replace("[PK]", "");
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_decOrderBaseNum;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_strExecDeptID;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_strExecDeptName;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strBillNO;
                            arrParamsValues[++iParaIndex][i] = p_strHjalririaID;
                        }

                        lngRes = objHRPServ.m_lngSaveArrayWithParameters(strSQL, arrParamsValues, enmParasTypes);// 使用批处理方式
                    }
                    //--------------------------保存检验处方---------------------------
                    if (JYList.Count > 0)
                    {
                        #region"name"
                        // Test rows use the same 24-column shape and binding order as check rows,
                        // but go to t_opr_outpatienttestrecipede.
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
                        #endregion
                        enmParasTypes = new DbType[] {DbType.String,DbType.String,DbType.String,DbType.Decimal,DbType.Decimal,
                                                         DbType.Decimal,DbType.String,DbType.Decimal,DbType.String, 
														 DbType.String,DbType.String,DbType.Decimal,DbType.String, 
                                                         DbType.Decimal,DbType.String,DbType.String,DbType.String,
														 DbType.String,DbType.String,DbType.Decimal,
                                                         DbType.String,DbType.String,DbType.Int32 ,DbType.String
                                                        };

                        arrParamsValues = new object[24][];
                        for (int i = 0; i < arrParamsValues.Length; i++)
                        {
                            arrParamsValues[i] = new object[JYList.Count];
                        }

                        for (int i = 0; i < JYList.Count; i++)
                        {
                            objRecipeDetail = JYList[i] as clsRecipeDetail_VO;
                            iParaIndex = -1;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_strOutpatRecipeID.Trim() == string.Empty ? strOutPatRecipeID : objRecipeDetail.m_strOutpatRecipeID;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strRowNO2;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strCharegeItemID;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.decQuantity;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.decPrice;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.decSumMoney;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strApplyID;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.decDiscount;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strMedstroeID;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strWindowsID;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_strATTACHPARENTID_VCHR;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_decAttachitembasenum;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_strUSAGEPARENTID_VCHR;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_decUsageitembasenum;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_strItemname;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_strItemspec;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strUint;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strDESC_VCHR;
                            // The order id gets the same "[PK]" removal as in the check rows.
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_strOrderID.Replace("[PK]", "");
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_decOrderBaseNum;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_strExecDeptID;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_strExecDeptName;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strBillNO;
                            arrParamsValues[++iParaIndex][i] = p_strHjalririaID;
                        }

                        lngRes = objHRPServ.m_lngSaveArrayWithParameters(strSQL, arrParamsValues, enmParasTypes);// 使用批处理方式
                    }
                    //-------------------------保存手术处方---------------------
                    if (SSList.Count > 0)
                    {
                        #region"name"
                        // Surgery rows add deptmed_int after itemusagedetail_vchr, which gives 25
                        // bound values.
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
                                                     ?, ?, ?, ?, ?, ?, ? ,?
                                                    )";
                        #endregion
                        // The Int32 after the usage-detail String is the type for deptmed_int, for
                        // 25 types in all.
                        enmParasTypes = new DbType[] {DbType.String,DbType.String,DbType.String,DbType.Decimal,DbType.Decimal,
                                                         DbType.Decimal,DbType.String,DbType.Decimal,DbType.String, 
														 DbType.String,DbType.String,DbType.Decimal,DbType.String, 
                                                         DbType.Decimal,DbType.String,DbType.String,DbType.String,
														 DbType.String, DbType.Int32, DbType.String,
                                                         DbType.Decimal,DbType.String,DbType.String,DbType.Int32,DbType.String
                                                        };

                        arrParamsValues = new object[25][];
                        for (int i = 0; i < arrParamsValues.Length; i++)
                        {
                            arrParamsValues[i] = new object[SSList.Count];
                        }

                        for (int i = 0; i < SSList.Count; i++)
                        {
                            objRecipeDetail = SSList[i] as clsRecipeDetail_VO;
                            iParaIndex = -1;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_strOutpatRecipeID.Trim() == string.Empty ? strOutPatRecipeID : objRecipeDetail.m_strOutpatRecipeID;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strRowNO2;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strCharegeItemID;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.decQuantity;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.decPrice;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.decSumMoney;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strApplyID;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.decDiscount;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strMedstroeID;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strWindowsID;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_strATTACHPARENTID_VCHR;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_decAttachitembasenum;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_strUSAGEPARENTID_VCHR;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_decUsageitembasenum;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_strItemname;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_strItemspec;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strUint;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strDESC_VCHR;
                            // deptmed is bound between the usage detail and the order id, matching
                            // the column list.
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_intDeptmed;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_strOrderID.Replace("[PK]", "");
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_decOrderBaseNum;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_strExecDeptID;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_strExecDeptName;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strBillNO;
                            arrParamsValues[++iParaIndex][i] = p_strHjalririaID;
                        }

                        lngRes = objHRPServ.m_lngSaveArrayWithParameters(strSQL, arrParamsValues, enmParasTypes);// 使用批处理方式
                    }
                    //--------------------------保存其他处方---------------------------
                    if (otherList.Count > 0)
                    {
                        #region"name"
                        // Other rows bind 24 values, and the unit appears twice, as unitid_chr and
                        // as itemunit_vchr.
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
                        #endregion
                        enmParasTypes = new DbType[] {DbType.String,DbType.String,DbType.String,DbType.String,DbType.Decimal,
                                                         DbType.Decimal,DbType.Decimal,DbType.String,DbType.Decimal, 
														 DbType.String,DbType.String,DbType.String,DbType.Decimal, 
														 DbType.String,DbType.Decimal,DbType.String,
                                                         DbType.String,DbType.String,DbType.String,DbType.Int32,
														 DbType.String,DbType.String,DbType.Int32 ,DbType.String
                                                        };

                        arrParamsValues = new object[24][];
                        for (int i = 0; i < arrParamsValues.Length; i++)
                        {
                            arrParamsValues[i] = new object[otherList.Count];
                        }

                        for (int i = 0; i < otherList.Count; i++)
                        {
                            objRecipeDetail = otherList[i] as clsRecipeDetail_VO;
                            iParaIndex = -1;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_strOutpatRecipeID.Trim() == string.Empty ? strOutPatRecipeID : objRecipeDetail.m_strOutpatRecipeID;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strRowNO2;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strCharegeItemID;
                            // strUint goes to unitid_chr here and again to itemunit_vchr further
                            // down.
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strUint;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.decQuantity;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.decPrice;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.decSumMoney;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strApplyID;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.decDiscount;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strMedstroeID;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strWindowsID;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_strATTACHPARENTID_VCHR;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_decAttachitembasenum;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_strUSAGEPARENTID_VCHR;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_decUsageitembasenum;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_strItemname;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_strItemspec;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strUint;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strDESC_VCHR;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_intDeptmed;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_strExecDeptID;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.m_strExecDeptName;
                            arrParamsValues[++iParaIndex][i] = objRecipeDetail.strBillNO;
                            arrParamsValues[++iParaIndex][i] = p_strHjalririaID;
                        }

                        lngRes = objHRPServ.m_lngSaveArrayWithParameters(strSQL, arrParamsValues, enmParasTypes);// 使用批处理方式
                    }
                }
                //------------------------保存绿通收费记录------------------
                strSQL = @"insert into t_opr_charge_green(chargeno_chr, patientid_chr, paytypeid_chr, totalsum_mny, sbsum_mny, acctsum_mny, operemp_chr, operdate_dat,  
                                                 recflag_int, recemp_chr, recdate_dat, type_int, status_int, hjalririaid_chr) 
                                         values (?, ?, ?, ?, ?, ?, ?, sysdate, 0, null, null, 1, 1, ?)";
                // Each call writes one green charge row. operdate_dat is the database sysdate,
                // recflag_int is 0 with recemp and recdate null, and type_int and status_int are
                // both 1. Only the eight ? values are bound.
                objHRPServ.CreateDatabaseParameter(8, out Parms);
                Parms[0].Value = ChargeNo;
                Parms[1].Value = OPCharge_VO.PatientID;
                Parms[2].Value = OPCharge_VO.PayTypeID;
                Parms[3].Value = OPCharge_VO.TotalSum;
                Parms[4].Value = OPCharge_VO.SbSum;
                Parms[5].Value = OPCharge_VO.AcctSum;
                Parms[6].Value = OPCharge_VO.OperEmp;
                // The hjalriria id for this row comes from p_strHjalririaId.
                Parms[7].Value = p_strHjalririaId;
                // This row is written whether or not any details were given. When there are no
                // deductions, its result is the value the method returns.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out lngRet, Parms);

                // Deduction rows and stock changes happen only when MedDeductArr has entries. An
                // empty list skips both.
                if (MedDeductArr.Count > 0)
                {
                    #region"name"
                    // The deduction table has 12 columns and 12 placeholders, with no sequence
                    // value.
                    strSQL = @"insert into t_opr_recipededuct
                                                (outpatrecipeid_chr, medseriesid_int, drugstoreid_chr,
                                                 medicineid_chr, lotno_vchr, chargetype_int, opamount_dec,
                                                 ipamount_dec, rowno_vchr, storagerackid_chr, midamount_dec  ,hjalririaid_chr
                                                )
                                         values (?, ?, ?,
                                                 ?, ?, ?, ?,
                                                 ?, ?, ?, ?,?
                                                )";
                    #endregion
                    DbType[] enmParasTypes = new DbType[] {DbType.String,DbType.Decimal,DbType.String,DbType.String,DbType.String,DbType.Int32,
                                                     DbType.Decimal,DbType.Decimal,DbType.String,DbType.String,
													 DbType.Decimal,DbType.String
                                                    };

                    // There are 12 column arrays, each sized to the number of deductions. The
                    // values come from each clsMedDeduct_VO cast from MedDeductArr.
                    object[][] arrParamsValues = new object[12][];
                    for (int i = 0; i < arrParamsValues.Length; i++)
                    {
                        arrParamsValues[i] = new object[MedDeductArr.Count];
                    }

                    string strIn = string.Empty;
                    // objDSList runs parallel to the deduction rows: element i describes the stock
                    // change for the deduction in row i.
                    jalmeDor.Med.ValueObject.clsDS_UpdateStorageInf_VO[] objDSList = new jalmeDor.Med.ValueObject.clsDS_UpdateStorageInf_VO[MedDeductArr.Count];
                    for (int i = 0; i < MedDeductArr.Count; i++)
                    {
                        objDSList[i] = new jalmeDor.Med.ValueObject.clsDS_UpdateStorageInf_VO();
                        clsMedDeduct_VO objMedDeduct = MedDeductArr[i] as clsMedDeduct_VO;
                        iParaIndex = -1;
                        // strIn is the deduction's recipe id, or the first prescription's id when
                        // that is blank. It goes both into the row and into m_strRelateRecipeId.
                        strIn = objMedDeduct.RecipeID.Trim() == string.Empty ? strOutPatRecipeID : objMedDeduct.RecipeID;
                        arrParamsValues[++iParaIndex][i] = strIn;
                        // DSSeriesID is parsed as a decimal here and as a long below. Non-numeric
                        // text fails both, and text with a fraction passes decimal.Parse but fails
                        // long.Parse. Either failure ends in the outer catch with -2.
                        arrParamsValues[++iParaIndex][i] = decimal.Parse(objMedDeduct.DSSeriesID);
                        arrParamsValues[++iParaIndex][i] = objMedDeduct.DrugStoreID;
                        arrParamsValues[++iParaIndex][i] = objMedDeduct.MedicineID;
                        arrParamsValues[++iParaIndex][i] = objMedDeduct.LotNo;
                        arrParamsValues[++iParaIndex][i] = objMedDeduct.ChargeType;
                        decimal decOPGross = new decimal(0);
                        decimal decIPGross = new decimal(0);
                        if (objMedDeduct.ChargeType == 0)
                        {
                            // For ChargeType 0, Amount is the outpatient quantity, and multiplying
                            // by PackQty gives the inpatient quantity. Amount 2 with PackQty 10
                            // gives 2 and 20. Both values are rounded to two places through Round.
                            decOPGross = Round(objMedDeduct.Amount, 2);
                            decIPGross = Round(objMedDeduct.Amount * objMedDeduct.PackQty, 2);
                        }
                        else if (objMedDeduct.ChargeType == 1)
                        {
                            // For ChargeType 1, Amount is the inpatient quantity, and dividing by
                            // PackQty gives the outpatient quantity, with a PackQty of 0 treated
                            // as 1. Amount 20 with PackQty 10 gives 2 and 20; with PackQty 0 both
                            // values are 20.
                            decimal decPackQty = objMedDeduct.PackQty == new decimal(0) ? 1 : objMedDeduct.PackQty;
                            decOPGross = Round(objMedDeduct.Amount / decPackQty, 2);
                            decIPGross = Round(objMedDeduct.Amount, 2);
                        }
                        else if (objMedDeduct.ChargeType == 2)
                        {
                            // ChargeType 2 computes the two quantities the same way as type 1. Any
                            // other ChargeType leaves both at 0.
                            decimal decPackQty = objMedDeduct.PackQty == new decimal(0) ? 1 : objMedDeduct.PackQty;
                            decOPGross = Round(objMedDeduct.Amount / decPackQty, 2);
                            decIPGross = Round(objMedDeduct.Amount, 2);
                        }
                        arrParamsValues[++iParaIndex][i] = decOPGross;
                        arrParamsValues[++iParaIndex][i] = decIPGross;
                        arrParamsValues[++iParaIndex][i] = objMedDeduct.strRowNO2;
                        arrParamsValues[++iParaIndex][i] = objMedDeduct.StorageRackID;
                        if (objMedDeduct.ChargeType == 2)
                        {
                            // midamount_dec is set only for type 2, as Amount divided by
                            // MidPackQty and rounded to two places, so 20 / 5 gives 4. Other types
                            // store 0. A MidPackQty of 0 throws before the stock step, and the
                            // outer catch returns -2.
                            arrParamsValues[++iParaIndex][i] = Round(objMedDeduct.Amount / objMedDeduct.MidPackQty, 2);
                        }
                        else
                        {
                            arrParamsValues[++iParaIndex][i] = 0;
                        }
                        arrParamsValues[++iParaIndex][i] = p_strHjalririaID;
                        // The stock record carries the series id and the same rounded quantities
                        // converted to double, with empty operator and department ids.
                        objDSList[i].m_lngSERIESID_INT = long.Parse(objMedDeduct.DSSeriesID);
                        objDSList[i].m_dblIPREALGROSS_INT = Convert.ToDouble(decIPGross);
                        objDSList[i].m_dblOPREALGROSS_INT = Convert.ToDouble(decOPGross);
                        objDSList[i].m_strRelateRecipeId = strIn;
                        objDSList[i].m_strOperatorid = "";
                        objDSList[i].m_strRelatedeptid = "";
                        // Every stock record gets the same fixed source label.
                        objDSList[i].m_strOPSOURCEFLAG_VCHR = "扣减理论库存-收费处提交绿通处方";
                    }

                    // The deduction rows are written before stock is changed, so a stock failure
                    // below aborts them in the same transaction.
                    lngRes = objHRPServ.m_lngSaveArrayWithParameters(strSQL, arrParamsValues, enmParasTypes);// 使用批处理方式
                    try
                    {
                        //--------------------------扣减药品库存----------------------------
                        if (objHRPServ==null)
                        {
                            objHRPServ = new clsHRPTableService();
                        }

                        bool isByRecipDetail = true;

                        // A value of "2" for setting "0401" selects the all-storage deduction. Any
                        // other value, including an empty one, keeps the available-storage
                        // deduction.
                        string strKczxsf = objHRPServ.m_strGetSysSettingValue("0401",p_strHjalririaID);
                        if (strKczxsf == "2")
                        {
                            isByRecipDetail = false;
                        }


                        clsSVC_UpdateStorage objSvc = new clsSVC_UpdateStorage();

                        string strE = "";

                        long lngReslt = -1;

                        // Both deduction calls receive the same objDSList and the same hjalriria
                        // id. A negative result from either one aborts and returns -2.
                        if (isByRecipDetail)
                        {
                            lngReslt = objSvc.m_lngDeductAvailableStorageByMZ(objDSList, out strE, p_strHjalririaID);
                            if (lngReslt < 0)
                            {
                                ContextUtil.SetAbort();
                                return -2;
                            }
                        }
                        else
                        {
                            lngReslt = objSvc.m_lngDeductAllStorageByMZ(objDSList, out strE,p_strHjalririaID);
                            if (lngReslt < 0)
                            {
                                ContextUtil.SetAbort();
                                return -2;
                            }
                        }
                    }
                    catch
                    {
                        // This catch covers only the stock step. It aborts and returns -2 without
                        // logging, unlike the outer catch.
                        ContextUtil.SetAbort();
                        return -2;
                    }
                }
            }
            catch (Exception ex)           
            {
                // The exception is logged, the transaction is set to abort and -2 is returned.
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
                ContextUtil.SetAbort();
                lngRes = -2;
            }
            finally
            {
                // The finally block runs on every exit, including the early returns of -1, -100
                // and -2, so the table service is disposed on all of them.
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            // Each write replaces lngRes. On success the returned value is the result of the last
            // statement: the deduction batch when there are deductions, otherwise the green charge
            // insert.
            return lngRes;
        }
	}
}
