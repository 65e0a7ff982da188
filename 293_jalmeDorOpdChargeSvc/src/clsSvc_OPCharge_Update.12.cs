/*
 * Records one outpatient prescription charge inside a COM+ transaction. Each early exit calls
 * ContextUtil.SetAbort before returning a negative code, and AutoComplete lets a normal return
 * commit. Lab and check applications are sent first, so their application IDs can be stamped onto
 * the order rows saved later. A charge number is then built from database time, the prescriptions
 * are verified, and each prescription gets its relation, header, attachment and imaging updates.
 * Order, detail, charge, invoice, category, payment, drug-deduction, public-fee and bank rows
 * follow, each keyed by p_strHjalririaId, and several caller objects are changed in place.
 */
using System;
using System.Collections;
using jalmeDor;
using System.EnterpriseServices;
using System.Data;
using System.Data.SqlClient;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.HRPService;  //引用基础服务Service的命名空间
using jalmeDor.Mt.Interface.Server;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Base.Global.Data;

using jalmeDor.Med.Pharmacy.Extra.SvcProvider;
using jalmeDor.Med.ValueObject;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Ris.ValueObject;
using System.Collections.Generic;

namespace jalmeDor.Opd.Charge.Svc
{
    public partial class clsSvc_OPCharge_Update : clsMiddleTierBase
    {
        /// <summary>
        /// Return codes: -98 when the LIS application or the RIS send fails, and -1 when
        /// m_blnVerifyRecipeStatus rejects the prescriptions. -100 comes back when the LIS
        /// charge-status update returns false. -2 comes back when saving the send lists or
        /// deducting storage fails, or when an exception reaches the outer catch. Otherwise the
        /// value is what the last executed SQL call returned, not a total of the steps. ChargeNo is
        /// still empty on the -98 exits and is filled from the -1 exit onward. Caller objects gain
        /// attach IDs on order rows, m_intType on headers, and recipe and base sequence IDs on
        /// invoices.
        /// </summary>
        [AutoComplete]
        /// <summary>
        /// 保存门诊处方预算收费信息
        /// </summary>
        public long m_lngReckoning_NEW_GY(string p_strHjalririaId,
                                    clsOutPatientRecipe_VO[]      OutPatientRecipe_VOArr, 
                                    ArrayList                     RecipeOrderArr,
                                    clsRecipeDetail_VO[]          RecipeDetail_VOArr,
                                    ArrayList                     MedicineSendArr,
                                    decimal                       CMFs,
                                    clsOPCharge_VO                OPCharge_VO,
                                    ArrayList                     CalcCatArr,
                                    clsInvoice_VO[]               Invoice_VOArr,
                                    ArrayList                     []InvoCatArr,
                                    ArrayList                      PaymentArr,
                                    ArrayList                      MedDeductArr,
                                    ArrayList                      LisInterfaceArr,
                                    ArrayList                      PacsInterfaceArr,
                                    out string                    ChargeNo,
                                    ArrayList                      GFChargeCatArr,
                                    ArrayList                      p_objWMSendArr,
                                    ArrayList                      p_objCMSendArr,
                                    bool                           p_blnGreenRecipe,
                                    string                          m_strHjalririaCode,
                                    enmHjalriria                     p_enmHjalriria,
                                    clsLisInfAppInfo_VO            m_objLisPatVO,
                                    ref  clsLIsInfApplyItem_VO[]  m_objLisItemArr,
                                    bool                          m_blnUseCheckInterface,
                                    clsApplyRecord[]              m_objTestItemArr)
        {
            // Most database calls overwrite this, and it is returned as it stands at the end. Only
            // steps followed by an explicit check can stop the charge; the others pass on whatever
            // they returned.
            long lngRes = 0;
            long lngAffectedRowCount = 0;
            string strSQL = "";

            ChargeNo = string.Empty;            //为外挂系统返回流水号

            // One service object carries every query, statement, bulk save and the setting lookup
            // below. It is disposed only at the end of the success path; the finally block just
            // clears the reference.
            clsHRPTableService objHRPServ = new clsHRPTableService();

            try
            {
                // Green recipes skip both interface sends. For other calls the LIS and RIS sends
                // run before this method writes any row itself, because the IDs they return must
                // be on the order rows before the order insert further down.
                if (p_blnGreenRecipe == false)
                {
                    // The LIS application is made only when both the patient VO and the item array
                    // are non-null. If either is null this step is skipped without error, and the
                    // check records below are still handled.
                    if (m_objLisPatVO != null && m_objLisItemArr != null)
                    {
                        clsLisInterface objLisInt = new clsLisInterface();
                        // This working copy is passed by ref to m_blnCreateApplication. The
                        // caller's ref array is replaced with it only after a successful call, so
                        // after a -98 exit the caller still holds the array it sent.
                        clsLIsInfApplyItem_VO[] objLisItemArrTemp = m_objLisItemArr;

                        string strApplyId = string.Empty;
                        // The interface fills strApplyId, and it is used only in the failure log.
                        // On success the per-item application IDs are read from the returned items
                        // instead.
                        bool blnRes = objLisInt.m_blnCreateApplication(m_objLisPatVO, ref objLisItemArrTemp, p_enmHjalriria, p_strHjalririaId, ref strApplyId);
                        objLisInt = null;

                        if (blnRes)
                        {
                            m_objLisItemArr = objLisItemArrTemp;
                            // Each returned item is matched to the first order row whose
                            // m_strRowNo equals its m_strSOURCEEXTENSIONID_VCHR, compared without
                            // trimming. The break stops there, so with two rows numbered "3" only
                            // the first gets the application ID. RecipeOrderArr is iterated
                            // without a null test, so a null list throws and the outer catch
                            // returns -2.
                            foreach (clsLIsInfApplyItem_VO objLisItem in objLisItemArrTemp)
                            {
                                foreach (clsOutpatientOrderRecipeDe_VO objItem in RecipeOrderArr)
                                {
                                    if (objLisItem.m_strSOURCEEXTENSIONID_VCHR == objItem.m_strRowNo)
                                    {
                                        objItem.m_strAttachID = objLisItem.m_strAPPLICATION_ID_CHR;
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The interface's strApplyId, empty if it set none, is appended to the
                            // log text before the charge is aborted with -98.
                            clsLogText objLogErr = new clsLogText();
                            objLogErr.LogError("检验申请单发送失败！" + strApplyId);

                            ContextUtil.SetAbort();
                            return -98;
                        }
                    }

                    // The array is viewed as an ICollection so m_lngSend can take it by ref. The
                    // loop after the send reads this variable, so it walks whatever collection the
                    // send leaves in it, which need not be the original array.
                    ICollection<clsApplyRecord> m_objTestItemArrTemp = m_objTestItemArr;
                    // Check records are sent only when the array is non-null and has at least one
                    // element. A null or empty array skips RIS entirely and the charge goes on.
                    if (m_objTestItemArr != null && m_objTestItemArr.Length > 0)
                    {
                        int intCount = m_objTestItemArr.Length;
                        // With the check interface off, records with no TypeID but with a charge
                        // item ID get one looked up per hjalriria before sending.
                        // m_objAttachRelation must be non-null for every non-null record here.
                        if (m_blnUseCheckInterface == false)
                        {
                            for (int intIndex = 0; intIndex < intCount; intIndex++)
                            {
                                clsApplyRecord objApplyRecord = m_objTestItemArr[intIndex];
                                if (objApplyRecord != null &&
                                    string.IsNullOrEmpty(objApplyRecord.m_strTypeID) &&
                                    string.IsNullOrEmpty(objApplyRecord.m_objAttachRelation.m_strChargeItemID) == false
                                )
                                {
                                    // m_strGetTypeID runs once for each qualifying record. Ten
                                    // records with blank TypeIDs mean ten lookups, even when they
                                    // share one charge item ID.
                                    objApplyRecord.m_strTypeID = m_strGetTypeID(objApplyRecord.m_objAttachRelation.m_strChargeItemID, p_strHjalririaId);
                                }
                            }
                        }
                        // Any result of zero or below counts as failure and aborts with -98. Only
                        // a positive result lets the returned records stamp their attach IDs onto
                        // the order rows.
                        clsRisInterface objRisInt = new clsRisInterface();
                        long lngRetValue = objRisInt.m_lngSend(ref m_objTestItemArrTemp);
                        objRisInt = null;

                        if (lngRetValue > 0)
                        {
                            // Unlike the LIS loop, there is no break here, so every order row
                            // whose trimmed m_strRowNo equals the record's m_strItemID is stamped.
                            // A null RecipeOrderArr is simply skipped. Only the row side is
                            // trimmed: a row numbered "5 " matches item ID "5", but item ID "5 "
                            // matches nothing.
                            foreach (clsApplyRecord objApplyRecord in m_objTestItemArrTemp)
                            {
                                if (RecipeOrderArr != null)
                                {
                                    foreach (clsOutpatientOrderRecipeDe_VO objItem in RecipeOrderArr)
                                    {
                                        if (objItem.m_strRowNo.Trim() == objApplyRecord.m_objAttachRelation.m_strItemID)
                                        {
                                            //从处方中回填接口的ApplyID
                                            objItem.m_strAttachID = objApplyRecord.m_objAttachRelation.strATTACHID_VCHR;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Unlike the LIS failure above, this log line carries no identifier of
                            // the failed records before the abort with -98.
                            clsLogText objLogErr = new clsLogText();
                            objLogErr.LogError("检查申请单发送失败！");

                            ContextUtil.SetAbort();
                            return -98;
                        }
                    }
                }
        
                                               
                //取机器日期时间
                DateTime dtmNow = objHRPServ.m_mthGetDateCurrentTimeByDataBase();

                //生成处方流水号
                //10 14 0 0 11
                //年 秒 职员 N 流水类型
                //1、正常处方 00
                //2、诊间处方 10
                //3、药房发药流水 21
                //4、退药单流水号 21
                //5、预算给药单 20
                //6、住院收费单流水 03
                //7、门诊收费单据 11
                //8、预缴金单据 22
                //9、公费单据流水    01
                string strChargeType = "11";
                // Built from database time, not the app server clock. It has 14 digits from
                // two-digit year to hundredths of a second, four characters of OperEmp from index
                // 3, then the type "11": 20 characters in all. For OperEmp "0001234" the middle
                // part is "1234". An OperEmp shorter than 7 characters makes Substring throw,
                // ending in the catch with -2. The same dtmNow also supplies the header record
                // date, the fallback original date and the split group sequence.
                ChargeNo = dtmNow.ToString("yyMMddHHmmssff") + OPCharge_VO.OperEmp.Substring(3, 4) + strChargeType;

                // Every statement below shares parameters. Each statement first calls
                // CreateDatabaseParameter with its placeholder count, and the indexes filled after
                // that must follow the order of the ? marks exactly.
                IDataParameter[] parameters = null;
                // Overwritten for each prescription in the loop, so the charge header and every
                // invoice row get the group of the last prescription's doctor.
                string strDocGrpId = "";
                // Shared by the relation lookup and the first-visit query inside the loop. Each
                // query refills it before it is read.
                DataTable tabTemp = null;


                //更改处方预算状态
                string recid = OutPatientRecipe_VOArr[0].m_strOutpatRecipeID;
                // recid, taken from the first prescription, becomes the seqid of every relation
                // row and the fallback recipe ID for order, detail and deduction rows with a blank
                // ID. It also fills pat_zyh in LIS rows, studypatientin in PACS rows, and the
                // recipe ID on every invoice. An empty OutPatientRecipe_VOArr throws there and
                // ends with -2. Likewise, the first prescription's send-window text below is
                // written to every invoice row.
                string strMedsendwininfo = OutPatientRecipe_VOArr[0].strMedsendwininfo;

                clsSvc_OPCharge_Query m_objQuery = new clsSvc_OPCharge_Query();
                // All prescriptions are checked before any row is written, and a false result
                // disposes the query object and aborts with -1. The same object serves the
                // doctor-group lookups in the loop. Otherwise it is disposed only at the end of
                // the success path.
                bool blnVerifyRecipeStatus = m_objQuery.m_blnVerifyRecipeStatus(OutPatientRecipe_VOArr, p_strHjalririaId);
                if (!blnVerifyRecipeStatus)
                {
                    m_objQuery.Dispose();
                    m_objQuery = null;
                    ContextUtil.SetAbort();
                    return -1;
                }

                // This count sizes the IN list of the green check below and is compared with the
                // number of rows that query returns.
                int m_intRecipeNum = OutPatientRecipe_VOArr.Length;   //保存预算处方单的个数
                // A green-recipe call is confirmed against the database. It stays green only if
                // every prescription ID already exists for this hjalriria. If any ID is absent, the
                // rest of the method treats the call as a normal prescription. If the query itself
                // returns lngRes <= 0, the flag keeps the caller's value.
                if (p_blnGreenRecipe == true)
                {
                    string patlist = string.Empty;
                    // The parameter list is one per prescription plus the hjalriria ID last. With
                    // three prescriptions the IN list is "?,?,?" and parameters[3] holds the
                    // hjalriria ID.
                    objHRPServ.CreateDatabaseParameter(m_intRecipeNum + 1, ref parameters);
                    for (int i = 0; i < m_intRecipeNum; i++)
                    {
                        if (i == 0)
                        {
                            patlist = "?";
                        }
                        else
                        {
                            patlist = patlist + ",?";
                        }
                        parameters[i].Value = OutPatientRecipe_VOArr[i].m_strOutpatRecipeID;
                    }
                    parameters[m_intRecipeNum].Value = p_strHjalririaId;
                    string strSQLPat = "select a.outpatrecipeid_chr from t_opr_outpatientrecipe a where a.outpatrecipeid_chr in (" + patlist + ") and a.hjalririaid_chr = ?";

                    DataTable objChargeInfo = null;
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSQLPat, ref objChargeInfo, parameters);

                    if (lngRes > 0)
                    {
                        // The match is by row count. If the array names the same ID twice, the IN
                        // list returns one row for it, the count falls short, and the call is
                        // handled as a normal prescription. Three distinct IDs that each have one
                        // row give 3 rows, and the call stays green.
                        if (objChargeInfo != null && objChargeInfo.Rows.Count == m_intRecipeNum)
                        {
                            p_blnGreenRecipe = true;
                        }
                        else
                        {
                            p_blnGreenRecipe = false;
                        }
                    }
                }
                if (p_blnGreenRecipe == false)
                {
                    // Only non-green charges save the drug send lists. A failure aborts the charge
                    // with -2.
                    lngRes = m_lngSaveRecipeSend(OPCharge_VO.PatientID, p_objWMSendArr, p_objCMSendArr, p_strHjalririaId);
                    if (lngRes < 0)
                    {
                        ContextUtil.SetAbort();
                        return -2;
                    }
                }
                // Per-prescription pass, in this order: relation row, header insert or green
                // update, attachment status, LIS charge status and imaging status. For non-green
                // calls it then deletes the order rows and inserts the send records. Details, the
                // charge header and invoices are written once, after the loop.
                foreach (clsOutPatientRecipe_VO OutPatientRecipe_VO in OutPatientRecipe_VOArr)
                {
                    // The status from this lookup is overwritten by the relation query before
                    // anything reads it. strDocGrpId keeps whatever the call puts in it.
                    lngRes = m_objQuery.m_lngGetDoctorGroupId(OutPatientRecipe_VO.m_strDoctorID, p_strHjalririaId, out strDocGrpId);

                    //判断门诊处方是正常处方还是关联项目
                    //正常处方是在Ｔ＿ＯＰＲ＿ｒｅｃｉｐｅｒｅｌａｔｉｏｎ作更新
                    //关联项目是在ｃａｌｃｕｌａｔｅ_ｆａｃｅｆｒｏｍ＿ｘｍｌ存储过程中作插入
                    strSQL = "select a.seqid, a.outpatrecipeid_chr, b.greenflag_int " +
                             "  from t_opr_reciperelation a, t_opr_outpatientrecipe b " +
                             " where a.outpatrecipeid_chr = b.outpatrecipeid_chr " +
                             "   and a.seqid = ? " +
                             "   and a.outpatrecipeid_chr = ?";		

                    // The lookup pairs recid with this prescription's ID. For the first
                    // prescription both keys are the same ID; later prescriptions are tied to the
                    // first one's sequence key.
                    objHRPServ.CreateDatabaseParameter(2, ref parameters);
                    parameters[0].Value = recid;
                    parameters[1].Value = OutPatientRecipe_VO.m_strOutpatRecipeID;
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref tabTemp, parameters);
                    //更新处方关系表
                    if (tabTemp.Rows.Count > 0)
                    {
                        // An existing relation row is updated and a missing one is inserted.
                        // greenflag_int is compared as text, so a null flag reads as an empty
                        // string and takes the non-green branch. Green rows take the charge number
                        // only while chargeno_chr still holds '*', so a relation already stamped
                        // keeps its number. Other rows are always restamped and get mcflag_int set
                        // to 1.
                        if (tabTemp.Rows[0]["greenflag_int"].ToString() == "1")
                        {	
                            strSQL = "update t_opr_reciperelation " +
                                     "   set chargeno_chr = ? " +
                                     " where chargeno_chr = '*' " +
                                     "   and seqid = ? " +
                                     "   and outpatrecipeid_chr = ? " +
                                     "   and hjalririaid_chr = ?";
                            objHRPServ.CreateDatabaseParameter(4, ref parameters);
                            parameters[0].Value = ChargeNo;
                            parameters[1].Value = recid;
                            parameters[2].Value = OutPatientRecipe_VO.m_strOutpatRecipeID;
                            parameters[3].Value = p_strHjalririaId;
                            lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngAffectedRowCount, parameters);
                        }
                        else
                        {
                            strSQL = "update t_opr_reciperelation " +
                                     "   set mcflag_int = 1, " +
                                     "   chargeno_chr = ? " +
                                     " where seqid = ? " +
                                     "   and outpatrecipeid_chr = ? " +
                                     "   and hjalririaid_chr = ?";
							objHRPServ.CreateDatabaseParameter(4, ref parameters);
                            parameters[0].Value = ChargeNo;
                            parameters[1].Value = recid;
                            parameters[2].Value = OutPatientRecipe_VO.m_strOutpatRecipeID;
                            parameters[3].Value = p_strHjalririaId;
                            lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngAffectedRowCount, parameters);
                        }
                    }
                    else
                    {
                        // New relation rows carry the same four keys that the updates filter on.
                        // This insert doesn't set mcflag_int.
                        strSQL = "insert into t_opr_reciperelation (seqid, outpatrecipeid_chr, chargeno_chr, hjalririaid_chr)    " +
                                 "                          values (?, ?, ?, ?)";
                        objHRPServ.CreateDatabaseParameter(4, ref parameters);
                        parameters[0].Value = recid;
                        parameters[1].Value = OutPatientRecipe_VO.m_strOutpatRecipeID;
                        parameters[2].Value = ChargeNo;
                        parameters[3].Value = p_strHjalririaId;
                        lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngAffectedRowCount, parameters);
                    }
                    if (p_blnGreenRecipe == false)
                    {
                        // For each non-green prescription, m_mthDeleteRecipeDetail runs before the
                        // header insert and before the detail inserts that follow the loop. Its
                        // result is not read.
                        m_mthDeleteRecipeDetail(OutPatientRecipe_VO.m_strOutpatRecipeID, p_strHjalririaId);
                    }
                    //判断是否为初诊
                    //如果该病人在当天，并且该医师对当前处方又开过处方（退费产生的处方除外），那么就认为不是初诊。
                    if (p_blnGreenRecipe == false)
                    {
                        // A prescription counts as a repeat visit when the same patient already
                        // has one from the same doctor, recorded today, with pstauts_int 2 and
                        // recipeflag_int 1. The day window comes from
                        // DateTime.Now.ToShortDateString plus fixed times. So the server's
                        // short-date pattern must be accepted by to_date's 'yyyy-mm-dd' format for
                        // the query to run.
                        strSQL = "select t.pstauts_int,t.recipeflag_int,t.*,t.rowid " +
                                 "  from t_opr_outpatientrecipe t " +
                                 "  where t.patientid_chr = ? " +
                                 "  and t.diagdr_chr = ? " +
                                 "  and t.recorddate_dat between to_date (?, 'yyyy-mm-dd hh24:mi:ss') and to_date (?, 'yyyy-mm-dd hh24:mi:ss') " +
                                 "  and t.pstauts_int = 2 " +
                                 "  and t.recipeflag_int = 1 " +
                                 "  and t.hjalririaid_chr = ?";

                        objHRPServ.CreateDatabaseParameter(5, ref parameters);
                        parameters[0].Value = OutPatientRecipe_VO.m_strPatientID;
                        parameters[1].Value = OutPatientRecipe_VO.m_strDoctorID;
                        parameters[2].Value = DateTime.Now.ToShortDateString() + " 00:00:00";
                        parameters[3].Value = DateTime.Now.ToShortDateString() + " 23:59:59";
                        parameters[4].Value = p_strHjalririaId;
                        objHRPServ.lngGetDataTableWithParameters(strSQL, ref tabTemp, parameters);

                        //初诊处理
                        if (tabTemp.Rows.Count == 0)
                        {
                            // Zero matches set m_intType to 1 on the caller's VO; with matches,
                            // the VO keeps the value it came with. Either way it is bound to
                            // recipeflag_int in the insert below, while m_strRecipeType goes to
                            // type_int.
                            OutPatientRecipe_VO.m_intType = 1;
                        }

                        //向处方主表插入记录
                        strSQL = @"insert into t_opr_outpatientrecipe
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

                        // There are 23 bound values. barcode_chr takes seq_barcode.nextval inside
                        // the statement, so the last placeholder, index 22, is ishjalririarecipe.
                        // Indexes 2 and 7 are strings that to_date parses as 'yyyy-mm-dd
                        // hh24:mi:ss'. The record date is database time, and the group ID is this
                        // doctor's.
                        objHRPServ.CreateDatabaseParameter(23, ref parameters);
                        parameters[0].Value = OutPatientRecipe_VO.m_strOutpatRecipeID;
                        parameters[1].Value = OutPatientRecipe_VO.m_strPatientID;
                        parameters[2].Value = OutPatientRecipe_VO.m_strCreateDate;
                        parameters[3].Value = OutPatientRecipe_VO.m_strRegisterID;
                        parameters[4].Value = OutPatientRecipe_VO.m_strDoctorID;
                        parameters[5].Value = OutPatientRecipe_VO.m_strDepID;
                        parameters[6].Value = OutPatientRecipe_VO.m_strOperatorID;
                        parameters[7].Value = dtmNow.ToString("yyyy-MM-dd HH:mm:ss");
                        parameters[8].Value = OutPatientRecipe_VO.m_intPStatus;
                        parameters[9].Value = OutPatientRecipe_VO.m_strPatientType;
                        parameters[10].Value = OutPatientRecipe_VO.m_intType;
                        parameters[11].Value = strDocGrpId;
                        parameters[12].Value = OutPatientRecipe_VO.m_strCaseHistoryID;
                        parameters[13].Value = OutPatientRecipe_VO.m_strRecipeType;    //单方 MF 组方 EF（急诊：EC）
                        parameters[14].Value = OutPatientRecipe_VO.intCreatetype;      //区分正常处方与诊间处方信息的标志
                        parameters[15].Value = OutPatientRecipe_VO.intDeptmed;

                        // Workstation prescriptions with a non-blank register ID are forced to the
                        // OPBXH take flag; all others keep intArchtakeflag. Because of the &&,
                        // m_strRegisterID is trimmed only for workstation prescriptions, so a null
                        // register ID throws only there.
                        if (OutPatientRecipe_VO.intCreatetype == (int)MedCreatetype.WorkStation && OutPatientRecipe_VO.m_strRegisterID.Trim() != String.Empty)
                        {
                            //这里的处理，为了减少一次查询（是否直接病房发的药）－－》病房发药存储过程那里
                            //直接将这里的取药方式，设置为病房取药
                            //--是否病区病人，病区病人，直接打印病人标签和腕带、、、
                            parameters[16].Value = (int)EnmArchretakeflag.OPBXH;
                        }
                        else
                        {
                            parameters[16].Value = OutPatientRecipe_VO.intArchtakeflag;
                        }

                        parameters[17].Value = OutPatientRecipe_VO.opfurtherdiagflag;
                        parameters[18].Value = OutPatientRecipe_VO.m_strConfirmDesc;
                        // An empty original date falls back to database time. Any other value is
                        // parsed by Convert.ToDateTime under the server culture, and an unparsable
                        // string throws into the catch with -2.
                        if (OutPatientRecipe_VO.m_strRecipeOrgDate == string.Empty)
                        {
                            parameters[19].Value = dtmNow;
                        }
                        else
                        {
                            parameters[19].Value = Convert.ToDateTime(OutPatientRecipe_VO.m_strRecipeOrgDate);
                        }

                        // Booleans are stored as 1 or 0, both here and for ishjalririarecipe at
                        // index 22.
                        parameters[20].Value = OutPatientRecipe_VO.m_blnWmIsUse == true ? 1 : 0;

                        parameters[21].Value = p_strHjalririaId;
                        parameters[22].Value = OutPatientRecipe_VO.blHjalriria ? 1 : 0;

                        lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngAffectedRowCount, parameters);

                    }
                    else
                    {
                        //更新绿卡处方

                        strSQL = "update t_opr_outpatientrecipe b " +
                                 "   set b.recorddate_dat = sysdate, " +
                                 "       b.pstauts_int = 2 " +
                                 " where b.greenflag_int = 1 " +
                                 "   and b.outpatrecipeid_chr = ? " +
                                 "   and hjalririaid_chr = ?";
                        // Green prescriptions are not reinserted. The existing row gets sysdate as
                        // its record date and pstauts_int 2, but only if its greenflag_int is 1.
                        // If the row has any other flag, this branch updates nothing.
                        objHRPServ.CreateDatabaseParameter(2, ref parameters);
                        parameters[0].Value = OutPatientRecipe_VO.m_strOutpatRecipeID;
                        parameters[1].Value = p_strHjalririaId;
                        lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngAffectedRowCount, parameters);
                    }


                    // Runs for green and non-green calls alike. Every attachment relation whose
                    // source item is this prescription is set to status 1.
                    strSQL = "update t_opr_attachrelation set status_int = 1 where sourceitemid_vchr = ? " + "and hjalririaid_chr = ?";
                    objHRPServ.CreateDatabaseParameter(2, ref parameters);
                    parameters[0].Value = OutPatientRecipe_VO.m_strOutpatRecipeID;
                    parameters[1].Value = p_strHjalririaId;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngAffectedRowCount, parameters);

                    //针对LIS系统的更新接口（检验项目已收费的情况）
                    //更新接口
                    clsLisInterface objLisInt = null;
                    // An exception from the constructor is swallowed and leaves objLisInt null.
                    // The update below is then skipped and the charge goes on.
                    try
                    {
                        objLisInt = new clsLisInterface();
                    }
                    catch
                    {
                        //如果LIS接口部正确，不作提示
                    }


                    // The update reads Invoice_VOArr[0] outside the inner try, so at least one
                    // invoice is needed even for this step. An empty invoice array throws into the
                    // outer catch with -2.
                    if (objLisInt != null)
                    {
                        string strApplyId = string.Empty;
                        clsInfChargeStatus_VO objLisChargeVO = new clsInfChargeStatus_VO();
                        objLisChargeVO.m_strOutPatrecipeID = OutPatientRecipe_VO.m_strOutpatRecipeID;
                        objLisChargeVO.m_strINVOICENO = Invoice_VOArr[0].m_strINVOICENO_VCHR;

                        bool blnRes = false;
                        try
                        {
                            // A false result aborts with -100. An exception from the call is
                            // swallowed, and the charge continues as if the update had succeeded.
                            // The return inside the try still leaves the method.
                            blnRes = objLisInt.m_blnUpdateChargeStatus(objLisChargeVO, LisPatientType.Outpatient, p_enmHjalriria, p_strHjalririaId, ref strApplyId);
                            objLisInt = null;
                            if (blnRes == false)
                            {
                                ContextUtil.SetAbort();
                                return -100;
                            }
                        }
                        catch
                        {
                        }
                    }
                    objLisInt = null;
                    //针对影象系统的更新接口
                    strSQL = "update t_patientandstudyinfo set studystate = 0, " +
                             "       chargedatetime = to_date (?,'yyyy-mm-dd hh24:mi:ss'), " +
                             "       status_int = 1 " +
                             " where checkapply_vchr = ? " + "and hjalririaid_chr = ?";

                    // Imaging rows whose checkapply_vchr equals an invoice's recipe ID are marked
                    // charged. At this point the invoices still hold the recipe IDs the caller
                    // sent, because they are set to recid only after the loop; the update repeats
                    // for every prescription. The charge time is DateTime.Now.ToString, which
                    // to_date must parse as 'yyyy-mm-dd hh24:mi:ss', so it depends on the server
                    // culture.
                    for (int i = 0; i < Invoice_VOArr.Length; i++)
                    {
                        objHRPServ.CreateDatabaseParameter(3, ref parameters);
                        parameters[0].Value = System.DateTime.Now.ToString();
                        parameters[1].Value = Invoice_VOArr[i].m_strOUTPATRECIPEID_CHR;
                        parameters[2].Value = p_strHjalririaId;

                        lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngAffectedRowCount, parameters);
                    }
                    //2006-06-29因为添加pacs的新接口配置，UPDATE原来5上的
                    if (m_strHjalririaCode == "0000506")
                    {
                        // Runs only when m_strHjalririaCode equals the literal in the condition.
                        // It sets the row for this prescription in the second imaging table to
                        // charged 1 and readed '0', with sysdate as the charge time.
                        strSQL = "update t_patientandstudyinfo_b a " + "set a.charged = 1 , " +
                                 "a.readed = '0'," + "a.CHARGEDATETIME=sysdate " +
                                 "where a.studypatientin = ? " + "and a.hjalririaid_chr = ?";
                        objHRPServ.CreateDatabaseParameter(2, ref parameters);
                        parameters[0].Value = OutPatientRecipe_VO.m_strOutpatRecipeID;
                        parameters[1].Value = p_strHjalririaId;
                        lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngAffectedRowCount, parameters);
                    }

                    // For non-green calls, the old order rows of this prescription are deleted
                    // when any order rows were supplied. The fresh ones are inserted in bulk after
                    // the loop. RecipeOrderArr must be non-null here.
                    if (p_blnGreenRecipe == false)
                    {
                        //向处方项目明细表插入记录
                        if (RecipeOrderArr.Count > 0)
                        {
                            //删除历史记录
                            strSQL = "delete from t_opr_outpatient_orderdic a " + "where a.outpatrecipeid_chr = ? " + "and a.hjalririaid_chr = ?";
                            objHRPServ.CreateDatabaseParameter(2, ref parameters);
                            parameters[0].Value = OutPatientRecipe_VO.m_strOutpatRecipeID;
                            parameters[1].Value = p_strHjalririaId;
                            lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngAffectedRowCount, parameters);
                        }
                        // Every send VO is stamped with the current prescription's ID and
                        // inserted, so the whole list is written once per prescription. Two
                        // prescriptions and three send VOs give six rows, and the VOs end up
                        // holding the last prescription's ID. MedicineSendArr must be non-null for
                        // non-green calls.
                        foreach (clsMedrecipesend_VO MedicineSend_VO in MedicineSendArr)
                        {
                            MedicineSend_VO.m_strOUTPATRECIPEID_CHR = OutPatientRecipe_VO.m_strOutpatRecipeID;
                            strSQL = @"insert into t_opr_medrecipesend
                                                (outpatrecipeid_chr, recipetype_int, medstoreid_chr,
                                                 windowid_chr, pstatus_int, senddate_dat, sendemp_chr, sendwindowid,hjalririaid_chr
                                                )
                                         values (?, ?, ?,
                                                 ?, ?, to_date (?, 'yyyy-mm-dd hh24:mi:ss'), ?, ? ,?
                                                )";
                            objHRPServ.CreateDatabaseParameter(9, ref parameters);
                            parameters[0].Value = MedicineSend_VO.m_strOUTPATRECIPEID_CHR;
                            parameters[1].Value = MedicineSend_VO.m_strRECIPETYPE_INT;
                            parameters[2].Value = MedicineSend_VO.m_strMedstroeID_CHR;
                            parameters[3].Value = MedicineSend_VO.m_strWINDOWID_CHR;
                            parameters[4].Value = MedicineSend_VO.m_intPSTATUS_INT;
                            parameters[5].Value = MedicineSend_VO.m_strSENDDATE_DAT;
                            parameters[6].Value = MedicineSend_VO.m_strSENDEMP_CHR;
                            parameters[7].Value = MedicineSend_VO.m_strSendWINDOWID_CHR;
                            parameters[8].Value = p_strHjalririaId;
                            lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngAffectedRowCount, parameters);
                        }
                    }
                }
                // Writes one lis_getyz row per entry, after the loop. pat_zyh gets recid,
                // pat_sf_flag "1", pat_print_flag 0, pat_exec_datetime sysdate, and pat_rcpt_no
                // the first invoice's number. LisInterfaceArr must be non-null even when it is
                // empty.
                if (LisInterfaceArr.Count > 0)
                {
                    for (int i = 0; i < LisInterfaceArr.Count; i++)
                    {
                        strSQL = @"insert into lis_getyz
                                            (pat_name, pat_sex, pat_age, pat_dept_name, pat_dept_code,
                                             pat_bed_no, pat_zyh, pat_cardno, pat_times, pat_itemcode,
                                             pat_itemprice, pat_itemname, pat_itemnum, pat_yzh, pat_sf_flag,
                                             pat_exec_datetime, pat_doctor, pat_doctor_code,
                                             pat_diag, pat_fc_flag, pat_type, pat_print_flag, pat_rcpt_no,hjalririaid_chr  
                                            )
                                     values (?, ?, ?, ?, ?,
                                             ?, ?, ?, ?, ?,
                                             ?, ?, ?, ?, ?,
                                             sysdate, ?, ?,
                                             ?, ?, ?, 0, ?, ?  
                                            )";
                        objHRPServ.CreateDatabaseParameter(22, ref parameters);
                        // Entries are cast with as, so an entry of another type becomes null, and
                        // the next line throws into the catch with -2. The same holds for the
                        // PACS, category, payment and deduction lists below.
                        clsLISInterface1_VO objLIS = LisInterfaceArr[i] as clsLISInterface1_VO;
                        parameters[0].Value = objLIS.pat_name;
                        parameters[1].Value = objLIS.pat_sex;
                        parameters[2].Value = objLIS.pat_age;
                        parameters[3].Value = objLIS.pat_dept_name;
                        parameters[4].Value = objLIS.pat_dept_code;
                        parameters[5].Value = objLIS.pat_bed_no;
                        parameters[6].Value = recid;
                        parameters[7].Value = objLIS.pat_cardno;
                        parameters[8].Value = objLIS.pat_times;
                        parameters[9].Value = objLIS.pat_itemcode;
                        parameters[10].Value = objLIS.pat_itemprice;
                        parameters[11].Value = objLIS.pat_itemname;
                        parameters[12].Value = objLIS.pat_itemnum;
                        parameters[13].Value = objLIS.pat_yzh;
                        parameters[14].Value = "1";
                        parameters[15].Value = objLIS.pat_doctor;
                        parameters[16].Value = objLIS.pat_doctor_code;
                        parameters[17].Value = objLIS.pat_diag;
                        parameters[18].Value = objLIS.pat_fc_flag;
                        parameters[19].Value = objLIS.pat_type;
                        parameters[20].Value = Invoice_VOArr[0].m_strINVOICENO_VCHR;
                        parameters[21].Value = p_strHjalririaId;
                        lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngAffectedRowCount, parameters);
                    }
                }
                // Writes one imaging row per entry, with studypatientin set to recid and charged
                // set to "1". PacsInterfaceArr must be non-null even when it is empty.
                if (PacsInterfaceArr.Count > 0)
                {
                    for (int i = 0; i < PacsInterfaceArr.Count; i++)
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
                                             ?, ?, ?, lpad(seq_orderexecid.nextval, 18, '0'), sysdate,?
                                            )";
                        // There are 20 bound values. checkapply_vchr comes from seq_orderexecid
                        // left-padded with zeros to 18 characters, and applydate_dat is sysdate;
                        // neither takes a placeholder.
                        objHRPServ.CreateDatabaseParameter(20, ref parameters);
                        clsPACSInterface_VO objPACS = PacsInterfaceArr[i] as clsPACSInterface_VO;
                        parameters[0].Value = objPACS.patientid;
                        parameters[1].Value = objPACS.patientnamechinese;
                        parameters[2].Value = objPACS.patientsex;
                        parameters[3].Value = objPACS.patientage;
                        parameters[4].Value = objPACS.ageunit;
                        parameters[5].Value = objPACS.appliephysician;
                        parameters[6].Value = objPACS.appliedepartment;
                        parameters[7].Value = objPACS.studybodypart;
                        parameters[8].Value = objPACS.clinicdiagnose;
                        parameters[9].Value = objPACS.clinicsymptom;
                        parameters[10].Value = objPACS.studyrequesmemo;
                        parameters[11].Value = recid;
                        parameters[12].Value = objPACS.studypatientbed;
                        parameters[13].Value = objPACS.payquantity;
                        parameters[14].Value = objPACS.telephone;
                        parameters[15].Value = objPACS.othercontact;
                        parameters[16].Value = objPACS.studypatientout;
                        parameters[17].Value = objPACS.idchina;
                        parameters[18].Value = "1";
                        parameters[19].Value = p_strHjalririaId;
                        lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngAffectedRowCount, parameters);
                    }
                }

                //门诊项目、门诊材料、门诊检查化验信息
                ArrayList aryItem = null;                //项目
                // These lists are created only when detail rows exist and are filled by strType
                // code. Each list then feeds its own type-specific table.
                ArrayList aryMat = null;                 //材料
                ArrayList aryCheckLab = null;            //检查化验
                ArrayList aryTest = null;                //检查化验
                ArrayList aryOps = null;                 //手术
                ArrayList aryOth = null;                 //其他
                // intLoop is the column cursor for every columnar array below. Each row resets it
                // to -1, and each `intLoop += 1` moves it on before use, so the first value lands
                // in column 0.
                int intLoop = 0;

                clsOutpatientOrderRecipeDe_VO objRecipeOrder_VO;

                // Order rows are saved in one bulk call, only for non-green calls with at least
                // one row. Green calls skip both the deletion above and this insert, so their
                // existing order rows stay.
                if (RecipeOrderArr.Count > 0
                    && ! p_blnGreenRecipe
                )
                {
                    strSQL = "insert into t_opr_outpatient_orderdic" +
                             "        (orderid_int, outpatrecipeid_chr, tableindex_int, orderque_int," +
                             "         orderdicid_chr, orderdicname_vchr, spec_vchr, qty_dec," +
                             "         attachid_vchr, sampleid_vchr, checkpartid_vchr, pricemny_dec," +
                             "         totalmny_dec, attachorderid_vchr, attachorderbasenum_dec," +
                             "         sbbasemny_dec, execdeptid_chr, execdeptname_vchr, billrowno_int, quickflag_int,desc_vchr,hjalririaid_chr" +
                             "        )" +
                             " values (seq_recipeorderid.nextval, ?, ?, ?," +
                             "         ?, ?, ?, ?," +
                             "         ?, ?, ?, ?," +
                             "         ?, ?, ?," +
                             "         ?, ?, ?, ?, ?, ? ,?" +
                             "        )";

                    // 21 types for the 21 bound columns, in placeholder order. orderid_int takes
                    // seq_recipeorderid.nextval inside the statement and has no entry here.
                    DbType[] pt_pType = { DbType.String, DbType.Int32, DbType.Int32, DbType.String, DbType.String, DbType.String, DbType.Decimal, 
										DbType.String, DbType.String, DbType.String, DbType.Decimal, DbType.Decimal, DbType.String, DbType.Decimal,
                                        DbType.Decimal, DbType.String, DbType.String, DbType.Int32, DbType.Int32, DbType.String,DbType.String
										};
                    // Columnar layout: pt_pValue[column][row], with one inner array per
                    // placeholder, each as long as the number of order rows. Adding a column means
                    // adding a type, an inner array and an assignment, all at the same position.
                    object[][] pt_pValue = new object[21][];
                    for (int intArrCnt = 0; intArrCnt < pt_pValue.Length; intArrCnt++)
                    {
                        pt_pValue[intArrCnt] = new object[RecipeOrderArr.Count];
                    }
                    for (int intArrCnt = 0; intArrCnt < RecipeOrderArr.Count; intArrCnt++)
                    {
                        objRecipeOrder_VO = RecipeOrderArr[intArrCnt] as clsOutpatientOrderRecipeDe_VO;
                        intLoop = -1;
                        // A blank recipe ID falls back to recid, and Trim requires the ID to be
                        // non-null. The m_strAttachID written a few columns later is the
                        // application ID stamped by the LIS or RIS step.
                        pt_pValue[intLoop += 1][intArrCnt] = (objRecipeOrder_VO.m_strOutpatRecipeID.Trim() == string.Empty) ? recid : objRecipeOrder_VO.m_strOutpatRecipeID;
                        pt_pValue[intLoop += 1][intArrCnt] = objRecipeOrder_VO.m_strTableIndex;
                        pt_pValue[intLoop += 1][intArrCnt] = objRecipeOrder_VO.m_strRowNo;
                        pt_pValue[intLoop += 1][intArrCnt] = objRecipeOrder_VO.m_strOrderID;
                        pt_pValue[intLoop += 1][intArrCnt] = objRecipeOrder_VO.m_strOrderName;
                        pt_pValue[intLoop += 1][intArrCnt] = objRecipeOrder_VO.m_strOrderSpec;
                        pt_pValue[intLoop += 1][intArrCnt] = objRecipeOrder_VO.m_decQty;
                        pt_pValue[intLoop += 1][intArrCnt] = objRecipeOrder_VO.m_strAttachID;
                        pt_pValue[intLoop += 1][intArrCnt] = objRecipeOrder_VO.m_strSampleID;
                        pt_pValue[intLoop += 1][intArrCnt] = objRecipeOrder_VO.m_strCheckPartID;
                        pt_pValue[intLoop += 1][intArrCnt] = objRecipeOrder_VO.m_decPriceMny;
                        pt_pValue[intLoop += 1][intArrCnt] = objRecipeOrder_VO.m_decTotalMny;
                        pt_pValue[intLoop += 1][intArrCnt] = objRecipeOrder_VO.m_strAttachOrderID;
                        pt_pValue[intLoop += 1][intArrCnt] = objRecipeOrder_VO.m_decAttachOrderBaseNum;
                        pt_pValue[intLoop += 1][intArrCnt] = objRecipeOrder_VO.m_decSbBaseMny;
                        pt_pValue[intLoop += 1][intArrCnt] = objRecipeOrder_VO.m_strExecDeptID;
                        pt_pValue[intLoop += 1][intArrCnt] = objRecipeOrder_VO.m_strExecDeptName;
                        pt_pValue[intLoop += 1][intArrCnt] = objRecipeOrder_VO.m_strBillNo;
                        pt_pValue[intLoop += 1][intArrCnt] = objRecipeOrder_VO.m_strQuickflag;
                        pt_pValue[intLoop += 1][intArrCnt] = objRecipeOrder_VO.m_strDesc;
                        pt_pValue[intLoop += 1][intArrCnt] = p_strHjalririaId;
                    }
                    lngRes = objHRPServ.m_lngSaveArrayWithParameters(strSQL, pt_pValue, pt_pType);
                }

                // Every detail row goes into t_opr_oprecipeitemde, green or not; the type-specific
                // tables below are written only for non-green calls. RecipeDetail_VOArr must be
                // non-null, and an empty array skips the whole block.
                if (RecipeDetail_VOArr.Length > 0)
                {
                    aryItem = new ArrayList();   //门诊项目信息
                    aryMat = new ArrayList();   //门诊材料信息
                    aryCheckLab = new ArrayList();   //门诊检查化验信息
                    aryTest = new ArrayList();   //门诊检查化验信息
                    aryOps = new ArrayList();   //手术信息
                    aryOth = new ArrayList();   //其他材料信息

                    //向处方项目明细表插入记录
                    strSQL = @"insert into t_opr_oprecipeitemde
                                            (outpatrecipeid_chr, itemid_chr, qty_dec, unitid_chr, price_mny,
                                             tolprice_mny, discount_dec, recipetype_int, execdeptid_chr, billrowno_int,
                                             unittype_int, unitscale_dec, ispatientmed_int ,hjalririaid_chr  
                                            )
                                     values (?, ?, ?, ?, ?,
                                             ?, ?, ?, ?, ?,
                                             ?, ?, ?, ?
                                            )";

                    // 14 types for 14 columns. This table has no sequence column, so every value,
                    // including hjalririaid_chr, is bound.
                    DbType[] pt_pType = { DbType.String,DbType.String,DbType.Decimal, DbType.String, DbType.Decimal,  
										DbType.Decimal, DbType.Decimal,DbType.String, DbType.String, DbType.Int32, 
                                        DbType.String,DbType.String,DbType.Int32,DbType.String    
										};
                    object[][] pt_pValue = new object[14][];
                    for (int intArrCnt = 0; intArrCnt < pt_pValue.Length; intArrCnt++)
                    {
                        pt_pValue[intArrCnt] = new object[RecipeDetail_VOArr.Length];
                    }
                    for (int intArrCnt = 0; intArrCnt < RecipeDetail_VOArr.Length; intArrCnt++)
                    {
                        // strType routes each detail into one of six lists. A code outside "0001"
                        // to "0006" is still written to the generic table, but to no type-specific
                        // one.
                        switch (RecipeDetail_VOArr[intArrCnt].strType)
                        {
                            case "0001":       //项目
                                aryItem.Add(RecipeDetail_VOArr[intArrCnt]);
                                break;
                            case "0002":        //材料
                                aryMat.Add(RecipeDetail_VOArr[intArrCnt]);
                                break;
                            case "0003":
                                aryCheckLab.Add(RecipeDetail_VOArr[intArrCnt]);
                                break;
                            case "0004":
                                aryTest.Add(RecipeDetail_VOArr[intArrCnt]);
                                break;
                            case "0005":
                                aryOps.Add(RecipeDetail_VOArr[intArrCnt]);
                                break;
                            case "0006":
                                aryOth.Add(RecipeDetail_VOArr[intArrCnt]);
                                break;
                        }

                        intLoop = -1;
                        pt_pValue[intLoop += 1][intArrCnt] = (RecipeDetail_VOArr[intArrCnt].m_strOutpatRecipeID.Trim() == string.Empty) ? recid : RecipeDetail_VOArr[intArrCnt].m_strOutpatRecipeID;
                        pt_pValue[intLoop += 1][intArrCnt] = RecipeDetail_VOArr[intArrCnt].strCharegeItemID;
                        pt_pValue[intLoop += 1][intArrCnt] = RecipeDetail_VOArr[intArrCnt].decQuantity;
                        pt_pValue[intLoop += 1][intArrCnt] = RecipeDetail_VOArr[intArrCnt].strUint;
                        pt_pValue[intLoop += 1][intArrCnt] = RecipeDetail_VOArr[intArrCnt].decPrice;
                        pt_pValue[intLoop += 1][intArrCnt] = RecipeDetail_VOArr[intArrCnt].decSumMoney;
                        // The generic table stores the discount divided by 100, so a decDiscount
                        // of 80 is stored as 0.8. The type-specific tables below receive
                        // decDiscount unchanged.
                        pt_pValue[intLoop += 1][intArrCnt] = RecipeDetail_VOArr[intArrCnt].decDiscount / 100;
                        pt_pValue[intLoop += 1][intArrCnt] = RecipeDetail_VOArr[intArrCnt].strType;
                        pt_pValue[intLoop += 1][intArrCnt] = RecipeDetail_VOArr[intArrCnt].m_strExecDeptID;
                        pt_pValue[intLoop += 1][intArrCnt] = RecipeDetail_VOArr[intArrCnt].strBillNO;
                        pt_pValue[intLoop += 1][intArrCnt] = RecipeDetail_VOArr[intArrCnt].UnitType;
                        pt_pValue[intLoop += 1][intArrCnt] = RecipeDetail_VOArr[intArrCnt].UnitScale;
                        pt_pValue[intLoop += 1][intArrCnt] = RecipeDetail_VOArr[intArrCnt].m_intIsPatMed;
                        pt_pValue[intLoop += 1][intArrCnt] = p_strHjalririaId;
                    }

                    lngRes = objHRPServ.m_lngSaveArrayWithParameters(strSQL, pt_pValue, pt_pType);
                    int intItemCount = aryItem.Count;
                    int intMatCount = aryMat.Count;
                    // The type-specific inserts run only for non-green calls. Each list gets its
                    // own statement, type array and columnar value array, built the same way as
                    // the generic insert.
                    if (p_blnGreenRecipe == false)
                    {
                        if (aryItem.Count > 0)
                        {
                            clsRecipeDetail_VO newVO;
                            ///保存药品信息到itemnote
                            strSQL = @"insert into t_opr_outpatientpwmrecipede
                                                    (outpatrecipeid_chr, rowno_chr, itemid_chr, unitid_chr,
                                                     tolqty_dec, unitprice_mny, tolprice_mny, outpatrecipedeid_chr,
                                                     discount_dec, medstoreid_chr, windowid_chr, usageid_chr,
                                                     freqid_chr, qty_dec, days_int, hypetest_int, desc_vchr,
                                                     itemspec_vchr, dosage_dec, dosageunit_chr, attachparentid_vchr,
                                                     attachitembasenum_dec, usageparentid_vchr, usageitembasenum_dec,
                                                     itemname_vchr, deptmed_int, execdeptid_chr, execdeptname_vchr, rowno_vchr2, 
                                                     billrowno_int, unittype_int, unitscale_dec, inhjalririausetimes_dec, ispatientmed_int   ,hjalririaid_chr   
                                                    )
                                             values (?, ?, ?, ?,
                                                     ?, ?, ?, seq_recipeid.nextval,
                                                     ?, ?, ?, ?,
                                                     ?, ?, ?, ?, ?,
                                                     ?, ?, ?, ?,
                                                     ?, ?, ?,
                                                     ?, ?, ?, ?, ?, 
                                                     ?, ?, ?, ?, ?,?
                                                    )";
                            // 34 types for the 34 bound columns. outpatrecipedeid_chr takes
                            // seq_recipeid.nextval inside the statement.
                            DbType[] Dele_pType = { DbType.String,DbType.String,DbType.String, DbType.String, DbType.Decimal,  
										                    DbType.Decimal,DbType.Decimal,DbType.Decimal, DbType.String, DbType.String, 
                                        DbType.String, DbType.String, DbType.String, DbType.String, DbType.String,
                                        DbType.String, DbType.String, DbType.Decimal, DbType.String, DbType.String,
                                        DbType.Decimal, DbType.String, DbType.Decimal, DbType.String, DbType.Int32,
                                        DbType.String, DbType.String, DbType.String, DbType.Int32, DbType.String,
                                        DbType.String, DbType.Decimal, DbType.Int32, DbType.String
                                     };

                            object[][] Dele_Value = new object[34][];
                            for (int intArrCnt = 0; intArrCnt < Dele_Value.Length; intArrCnt++)
                            {
                                Dele_Value[intArrCnt] = new object[aryItem.Count];
                            }


                            for (int intArrCnt = 0; intArrCnt < intItemCount; intArrCnt++)
                            {
                                //遍历aryItem,更新VO
                                newVO = aryItem[intArrCnt] as clsRecipeDetail_VO;

                                intLoop = -1;

                                // rowno_chr takes strRowNO here and in the "0002" table. The
                                // check, test, operation and other tables put strRowNO2 into
                                // rowno_chr.
                                Dele_Value[intLoop += 1][intArrCnt] = (newVO.m_strOutpatRecipeID.Trim() == string.Empty) ? recid : newVO.m_strOutpatRecipeID;
                                Dele_Value[intLoop += 1][intArrCnt] = newVO.strRowNO;
                                Dele_Value[intLoop += 1][intArrCnt] = newVO.strCharegeItemID;
                                Dele_Value[intLoop += 1][intArrCnt] = newVO.strUint;
                                Dele_Value[intLoop += 1][intArrCnt] = newVO.decQuantity;
                                Dele_Value[intLoop += 1][intArrCnt] = newVO.decPrice;
                                Dele_Value[intLoop += 1][intArrCnt] = newVO.decSumMoney;
                                Dele_Value[intLoop += 1][intArrCnt] = newVO.decDiscount;
                                Dele_Value[intLoop += 1][intArrCnt] = newVO.strMedstroeID;
                                Dele_Value[intLoop += 1][intArrCnt] = newVO.strWindowsID;
                                Dele_Value[intLoop += 1][intArrCnt] = newVO.strUsageID;
                                Dele_Value[intLoop += 1][intArrCnt] = newVO.strFrequencyID;
                                // qty_dec takes strDosage and days_int takes strDays. Both are
                                // bound as strings, and the database converts them.
                                Dele_Value[intLoop += 1][intArrCnt] = newVO.strDosage;
                                Dele_Value[intLoop += 1][intArrCnt] = newVO.strDays;
                                Dele_Value[intLoop += 1][intArrCnt] = newVO.strHYPETEST_INT;
                                Dele_Value[intLoop += 1][intArrCnt] = newVO.strDESC_VCHR;

                                Dele_Value[intLoop += 1][intArrCnt] = newVO.m_strItemspec;
                                Dele_Value[intLoop += 1][intArrCnt] = newVO.m_decDosage;
                                Dele_Value[intLoop += 1][intArrCnt] = newVO.m_strDosageunit;
                                Dele_Value[intLoop += 1][intArrCnt] = newVO.m_strATTACHPARENTID_VCHR;
                                Dele_Value[intLoop += 1][intArrCnt] = newVO.m_decAttachitembasenum;
                                Dele_Value[intLoop += 1][intArrCnt] = newVO.m_strUSAGEPARENTID_VCHR;
                                Dele_Value[intLoop += 1][intArrCnt] = newVO.m_decUsageitembasenum;
                                Dele_Value[intLoop += 1][intArrCnt] = newVO.m_strItemname;
                                Dele_Value[intLoop += 1][intArrCnt] = newVO.m_intDeptmed;
                                Dele_Value[intLoop += 1][intArrCnt] = newVO.m_strExecDeptID;
                                Dele_Value[intLoop += 1][intArrCnt] = newVO.m_strExecDeptName;
                                Dele_Value[intLoop += 1][intArrCnt] = newVO.strRowNO2;

                                Dele_Value[intLoop += 1][intArrCnt] = newVO.strBillNO;

                                Dele_Value[intLoop += 1][intArrCnt] = newVO.UnitType;
                                Dele_Value[intLoop += 1][intArrCnt] = newVO.UnitScale;
                                Dele_Value[intLoop += 1][intArrCnt] = newVO.decInHjalririaUseTimes;
                                Dele_Value[intLoop += 1][intArrCnt] = newVO.m_intIsPatMed;
                                Dele_Value[intLoop += 1][intArrCnt] = p_strHjalririaId;
                            }

                            lngRes = objHRPServ.m_lngSaveArrayWithParameters(strSQL, Dele_Value, Dele_pType);
                        }


                        // "0002" rows go to t_opr_outpatientcmrecipede, with quantities scaled by
                        // CMFs.
                        if (aryMat.Count > 0)
                        {
                            clsRecipeDetail_VO newVO;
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
                                                 ?, ?, ?, ? 
                                                )";

                            // 23 types for the 23 bound columns. times_int is bound as Int32
                            // although CMFs is a decimal.
                            DbType[] Herb_pType = { DbType.String,DbType.String,DbType.String, DbType.String, DbType.Decimal,  
										DbType.Decimal,DbType.Decimal,DbType.Decimal, DbType.Int32, DbType.String, 
                                        DbType.String,DbType.String, DbType.Decimal, DbType.String,DbType.String, 
                                        DbType.String, DbType.Int32, DbType.String,DbType.String, DbType.String,
                                        DbType.String, DbType.Int32,DbType.String    
										};
                            object[][] Herb_Value = new object[23][];
                            for (int intArrCnt = 0; intArrCnt < Herb_Value.Length; intArrCnt++)
                            {
                                Herb_Value[intArrCnt] = new object[aryMat.Count];
                            }

                            for (int intArrCnt = 0; intArrCnt < intMatCount; intArrCnt++)
                            {
                                //遍历aryItem,更新VO
                                newVO = aryMat[intArrCnt] as clsRecipeDetail_VO;
                                intLoop = -1;
                                Herb_Value[intLoop += 1][intArrCnt] = (newVO.m_strOutpatRecipeID.Trim() == string.Empty) ? recid : newVO.m_strOutpatRecipeID;
                                Herb_Value[intLoop += 1][intArrCnt] = newVO.strRowNO;
                                Herb_Value[intLoop += 1][intArrCnt] = newVO.strCharegeItemID;
                                Herb_Value[intLoop += 1][intArrCnt] = newVO.strUint;
                                // min_qty_dec and qty_dec both get decQuantity divided by CMFs,
                                // and times_int gets CMFs itself, so 30 units with CMFs 3 store
                                // 10, 10 and 3. A CMFs of zero throws DivideByZeroException into
                                // the catch with -2, but only when "0002" rows exist.
                                Herb_Value[intLoop += 1][intArrCnt] = newVO.decQuantity / CMFs;
                                Herb_Value[intLoop += 1][intArrCnt] = newVO.decPrice;
                                Herb_Value[intLoop += 1][intArrCnt] = newVO.decSumMoney;
                                Herb_Value[intLoop += 1][intArrCnt] = newVO.decDiscount;
                                Herb_Value[intLoop += 1][intArrCnt] = CMFs;
                                Herb_Value[intLoop += 1][intArrCnt] = newVO.strMedstroeID;
                                Herb_Value[intLoop += 1][intArrCnt] = newVO.strWindowsID;
                                Herb_Value[intLoop += 1][intArrCnt] = newVO.strUsageID;
                                Herb_Value[intLoop += 1][intArrCnt] = newVO.decQuantity / CMFs;
                                Herb_Value[intLoop += 1][intArrCnt] = newVO.strCMedicineUsage;
                                Herb_Value[intLoop += 1][intArrCnt] = newVO.m_strItemname;
                                Herb_Value[intLoop += 1][intArrCnt] = newVO.m_strItemspec;
                                Herb_Value[intLoop += 1][intArrCnt] = newVO.m_intDeptmed;
                                Herb_Value[intLoop += 1][intArrCnt] = newVO.strDESC_VCHR;
                                Herb_Value[intLoop += 1][intArrCnt] = newVO.m_strExecDeptID;
                                Herb_Value[intLoop += 1][intArrCnt] = newVO.m_strExecDeptName;
                                Herb_Value[intLoop += 1][intArrCnt] = newVO.strRowNO2;
                                Herb_Value[intLoop += 1][intArrCnt] = newVO.strBillNO;
                                Herb_Value[intLoop += 1][intArrCnt] = p_strHjalririaId;
                            }
                            lngRes = objHRPServ.m_lngSaveArrayWithParameters(strSQL, Herb_Value, Herb_pType);

                        }
                        // "0003" rows. The "0004" block that follows writes the same 24 columns
                        // into the test table, and both store strApplyID as attachid_vchr.
                        if (aryCheckLab.Count > 0)
                        {
                            clsRecipeDetail_VO newVO;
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

                            DbType[] general_pType = { DbType.String,DbType.String,DbType.String, DbType.Decimal, DbType.Decimal,  
										DbType.Decimal,DbType.String,DbType.Decimal, DbType.String, DbType.String,
                                        DbType.String,DbType.Decimal, DbType.String, DbType.Decimal, DbType.String,
                                        DbType.String, DbType.String,DbType.String, DbType.String, DbType.Decimal,
                                        DbType.String, DbType.String,DbType.Int32,DbType.String
										};
                            object[][] general_Value = new object[24][];
                            for (int intArrCnt = 0; intArrCnt < general_Value.Length; intArrCnt++)
                            {
                                general_Value[intArrCnt] = new object[aryCheckLab.Count];
                            }
                            for (int intArrCnt = 0; intArrCnt < aryCheckLab.Count; intArrCnt++)
                            {
                                //遍历aryItem,更新VO
                                newVO = aryCheckLab[intArrCnt] as clsRecipeDetail_VO;

                                intLoop = -1;
                                general_Value[intLoop += 1][intArrCnt] = (newVO.m_strOutpatRecipeID.Trim() == string.Empty) ? recid : newVO.m_strOutpatRecipeID;
                                general_Value[intLoop += 1][intArrCnt] = newVO.strRowNO2;
                                general_Value[intLoop += 1][intArrCnt] = newVO.strCharegeItemID;
                                general_Value[intLoop += 1][intArrCnt] = newVO.decQuantity;
                                general_Value[intLoop += 1][intArrCnt] = newVO.decPrice;
                                general_Value[intLoop += 1][intArrCnt] = newVO.decSumMoney;
                                general_Value[intLoop += 1][intArrCnt] = newVO.strApplyID;
                                general_Value[intLoop += 1][intArrCnt] = newVO.decDiscount;
                                general_Value[intLoop += 1][intArrCnt] = newVO.strMedstroeID;
                                general_Value[intLoop += 1][intArrCnt] = newVO.strWindowsID;
                                general_Value[intLoop += 1][intArrCnt] = newVO.m_strATTACHPARENTID_VCHR;
                                general_Value[intLoop += 1][intArrCnt] = newVO.m_decAttachitembasenum;
                                general_Value[intLoop += 1][intArrCnt] = newVO.m_strUSAGEPARENTID_VCHR;
                                general_Value[intLoop += 1][intArrCnt] = newVO.m_decUsageitembasenum;
                                general_Value[intLoop += 1][intArrCnt] = newVO.m_strItemname;
                                general_Value[intLoop += 1][intArrCnt] = newVO.m_strItemspec;
                                general_Value[intLoop += 1][intArrCnt] = newVO.strUint;
                                general_Value[intLoop += 1][intArrCnt] = newVO.strDESC_VCHR;
                                // The "[PK]" marker is removed from the order ID before storing,
                                // so "[PK]A1" becomes "A1". A null m_strOrderID throws.
                                general_Value[intLoop += 1][intArrCnt] = newVO.m_strOrderID.Replace("[PK]", "");
                                general_Value[intLoop += 1][intArrCnt] = newVO.m_decOrderBaseNum;
                                general_Value[intLoop += 1][intArrCnt] = newVO.m_strExecDeptID;
                                general_Value[intLoop += 1][intArrCnt] = newVO.m_strExecDeptName;
                                general_Value[intLoop += 1][intArrCnt] = newVO.strBillNO;
                                general_Value[intLoop += 1][intArrCnt] = p_strHjalririaId;
                            }
                            lngRes = objHRPServ.m_lngSaveArrayWithParameters(strSQL, general_Value, general_pType);

                        }
                        if (aryTest.Count > 0)
                        {
                            clsRecipeDetail_VO newVO;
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

                            DbType[] test_pType = { DbType.String,DbType.String,DbType.String, DbType.Decimal, DbType.Decimal,  
										DbType.Decimal,DbType.String,DbType.Decimal, DbType.String, DbType.String,
                                        DbType.String,DbType.Decimal, DbType.String, DbType.Decimal, DbType.String,
                                        DbType.String, DbType.String,DbType.String,  DbType.String, DbType.Decimal,
                                        DbType.String, DbType.String,DbType.Int32,DbType.String   
										};
                            object[][] test_Value = new object[24][];
                            for (int intArrCnt = 0; intArrCnt < test_Value.Length; intArrCnt++)
                            {
                                test_Value[intArrCnt] = new object[aryTest.Count];
                            }
                            for (int intArrCnt = 0; intArrCnt < aryTest.Count; intArrCnt++)
                            {
                                //遍历aryItem,更新VO
                                newVO = aryTest[intArrCnt] as clsRecipeDetail_VO;

                                intLoop = -1;
                                test_Value[intLoop += 1][intArrCnt] = (newVO.m_strOutpatRecipeID.Trim() == string.Empty) ? recid : newVO.m_strOutpatRecipeID;
                                test_Value[intLoop += 1][intArrCnt] = newVO.strRowNO2;
                                test_Value[intLoop += 1][intArrCnt] = newVO.strCharegeItemID;
                                test_Value[intLoop += 1][intArrCnt] = newVO.decQuantity;
                                test_Value[intLoop += 1][intArrCnt] = newVO.decPrice;
                                test_Value[intLoop += 1][intArrCnt] = newVO.decSumMoney;
                                test_Value[intLoop += 1][intArrCnt] = newVO.strApplyID;
                                test_Value[intLoop += 1][intArrCnt] = newVO.decDiscount;
                                test_Value[intLoop += 1][intArrCnt] = newVO.strMedstroeID;
                                test_Value[intLoop += 1][intArrCnt] = newVO.strWindowsID;
                                test_Value[intLoop += 1][intArrCnt] = newVO.m_strATTACHPARENTID_VCHR;
                                test_Value[intLoop += 1][intArrCnt] = newVO.m_decAttachitembasenum;
                                test_Value[intLoop += 1][intArrCnt] = newVO.m_strUSAGEPARENTID_VCHR;
                                test_Value[intLoop += 1][intArrCnt] = newVO.m_decUsageitembasenum;
                                test_Value[intLoop += 1][intArrCnt] = newVO.m_strItemname;
                                test_Value[intLoop += 1][intArrCnt] = newVO.m_strItemspec;
                                test_Value[intLoop += 1][intArrCnt] = newVO.strUint;
                                test_Value[intLoop += 1][intArrCnt] = newVO.strDESC_VCHR;
                                test_Value[intLoop += 1][intArrCnt] = newVO.m_strOrderID.Replace("[PK]", "");
                                test_Value[intLoop += 1][intArrCnt] = newVO.m_decOrderBaseNum;
                                test_Value[intLoop += 1][intArrCnt] = newVO.m_strExecDeptID;
                                test_Value[intLoop += 1][intArrCnt] = newVO.m_strExecDeptName;
                                test_Value[intLoop += 1][intArrCnt] = newVO.strBillNO;
                                test_Value[intLoop += 1][intArrCnt] = p_strHjalririaId;
                            }
                            lngRes = objHRPServ.m_lngSaveArrayWithParameters(strSQL, test_Value, test_pType);

                        }
                        // "0005" rows use the same layout as the check table plus deptmed_int,
                        // making 25 columns.
                        if (aryOps.Count > 0)
                        {
                            clsRecipeDetail_VO newVO;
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

                            DbType[] ops_pType = { DbType.String,DbType.String,DbType.String, DbType.Decimal, DbType.Decimal,  
										DbType.Decimal,DbType.String,DbType.Decimal, DbType.String, DbType.String,
                                        DbType.String,DbType.Decimal, DbType.String, DbType.Decimal, DbType.String,
                                        DbType.String, DbType.String,DbType.String, DbType.Int32, DbType.String,
                                        DbType.Decimal, DbType.String, DbType.String,DbType.Int32,
                                        DbType.String     
										};
                            object[][] ops_Value = new object[25][];
                            for (int intArrCnt = 0; intArrCnt < ops_Value.Length; intArrCnt++)
                            {
                                ops_Value[intArrCnt] = new object[aryOps.Count];
                            }
                            for (int intArrCnt = 0; intArrCnt < aryOps.Count; intArrCnt++)
                            {
                                //遍历aryItem,更新VO
                                newVO = aryOps[intArrCnt] as clsRecipeDetail_VO;

                                intLoop = -1;
                                ops_Value[intLoop += 1][intArrCnt] = (newVO.m_strOutpatRecipeID.Trim() == string.Empty) ? recid : newVO.m_strOutpatRecipeID;
                                ops_Value[intLoop += 1][intArrCnt] = newVO.strRowNO2;
                                ops_Value[intLoop += 1][intArrCnt] = newVO.strCharegeItemID;
                                ops_Value[intLoop += 1][intArrCnt] = newVO.decQuantity;
                                ops_Value[intLoop += 1][intArrCnt] = newVO.decPrice;
                                ops_Value[intLoop += 1][intArrCnt] = newVO.decSumMoney;
                                ops_Value[intLoop += 1][intArrCnt] = newVO.strApplyID;
                                ops_Value[intLoop += 1][intArrCnt] = newVO.decDiscount;
                                ops_Value[intLoop += 1][intArrCnt] = newVO.strMedstroeID;
                                ops_Value[intLoop += 1][intArrCnt] = newVO.strWindowsID;
                                ops_Value[intLoop += 1][intArrCnt] = newVO.m_strATTACHPARENTID_VCHR;
                                ops_Value[intLoop += 1][intArrCnt] = newVO.m_decAttachitembasenum;
                                ops_Value[intLoop += 1][intArrCnt] = newVO.m_strUSAGEPARENTID_VCHR;
                                ops_Value[intLoop += 1][intArrCnt] = newVO.m_decUsageitembasenum;
                                ops_Value[intLoop += 1][intArrCnt] = newVO.m_strItemname;
                                ops_Value[intLoop += 1][intArrCnt] = newVO.m_strItemspec;
                                ops_Value[intLoop += 1][intArrCnt] = newVO.strUint;
                                ops_Value[intLoop += 1][intArrCnt] = newVO.strDESC_VCHR;
                                ops_Value[intLoop += 1][intArrCnt] = newVO.m_intDeptmed;
                                ops_Value[intLoop += 1][intArrCnt] = newVO.m_strOrderID.Replace("[PK]", "");
                                ops_Value[intLoop += 1][intArrCnt] = newVO.m_decOrderBaseNum;
                                ops_Value[intLoop += 1][intArrCnt] = newVO.m_strExecDeptID;
                                ops_Value[intLoop += 1][intArrCnt] = newVO.m_strExecDeptName;
                                ops_Value[intLoop += 1][intArrCnt] = newVO.strBillNO;
                                ops_Value[intLoop += 1][intArrCnt] = p_strHjalririaId;
                            }
                            lngRes = objHRPServ.m_lngSaveArrayWithParameters(strSQL, ops_Value, ops_pType);

                        }
                        // "0006" rows use 25 columns, adding unitid_chr and defaultchargeitem_int.
                        if (aryOth.Count > 0)
                        {
                            clsRecipeDetail_VO newVO;
                            strSQL = @"insert into t_opr_outpatientothrecipede
                                                (outpatrecipeid_chr, rowno_chr, itemid_chr, unitid_chr, qty_dec,
                                                 unitprice_mny, tolprice_mny, outpatrecipedeid_chr,
                                                 attachid_vchr, discount_dec, medstoreid_chr, windowid_chr,
                                                 attachparentid_vchr, attachitembasenum_dec, usageparentid_vchr,
                                                 usageitembasenum_dec, itemname_vchr, itemspec_vchr,
                                                 itemunit_vchr, itemusagedetail_vchr, deptmed_int, execdeptid_chr, execdeptname_vchr, billrowno_int, defaultchargeitem_int,hjalririaid_chr
                                                )
                                         values (?, ?, ?, ?, ?,
                                                 ?, ?, seq_recipeid.nextval,
                                                 ?, ?, ?, ?,
                                                 ?, ?, ?,
                                                 ?, ?, ?,
                                                 ?, ?, ?, ?, ?, ?, ?,?
                                                )";

                            DbType[] Oth_pType = { DbType.String,DbType.String,DbType.String, DbType.String, DbType.Decimal,  
										DbType.Decimal,DbType.Decimal,DbType.String, DbType.Decimal, DbType.String,
                                        DbType.String,DbType.String, DbType.Decimal, DbType.String, DbType.Decimal, 
                                        DbType.String, DbType.String,DbType.String, DbType.String, DbType.Int32,
                                        DbType.String,  DbType.String,DbType.Int32, DbType.Int32,DbType.String
										};
                            object[][] Oth_Value = new object[25][];
                            for (int intArrCnt = 0; intArrCnt < Oth_Value.Length; intArrCnt++)
                            {
                                Oth_Value[intArrCnt] = new object[aryOth.Count];
                            }
                            for (int intArrCnt = 0; intArrCnt < aryOth.Count; intArrCnt++)
                            {
                                //遍历aryItem,更新VO
                                newVO = aryOth[intArrCnt] as clsRecipeDetail_VO;

                                intLoop = -1;
                                Oth_Value[intLoop += 1][intArrCnt] = (newVO.m_strOutpatRecipeID.Trim() == string.Empty) ? recid : newVO.m_strOutpatRecipeID;
                                Oth_Value[intLoop += 1][intArrCnt] = newVO.strRowNO2;
                                Oth_Value[intLoop += 1][intArrCnt] = newVO.strCharegeItemID;
                                Oth_Value[intLoop += 1][intArrCnt] = newVO.strUint;
                                Oth_Value[intLoop += 1][intArrCnt] = newVO.decQuantity;
                                Oth_Value[intLoop += 1][intArrCnt] = newVO.decPrice;
                                Oth_Value[intLoop += 1][intArrCnt] = newVO.decSumMoney;
                                Oth_Value[intLoop += 1][intArrCnt] = newVO.strApplyID;
                                Oth_Value[intLoop += 1][intArrCnt] = newVO.decDiscount;
                                Oth_Value[intLoop += 1][intArrCnt] = newVO.strMedstroeID;
                                Oth_Value[intLoop += 1][intArrCnt] = newVO.strWindowsID;
                                Oth_Value[intLoop += 1][intArrCnt] = newVO.m_strATTACHPARENTID_VCHR;
                                Oth_Value[intLoop += 1][intArrCnt] = newVO.m_decAttachitembasenum;
                                Oth_Value[intLoop += 1][intArrCnt] = newVO.m_strUSAGEPARENTID_VCHR;
                                Oth_Value[intLoop += 1][intArrCnt] = newVO.m_decUsageitembasenum;
                                Oth_Value[intLoop += 1][intArrCnt] = newVO.m_strItemname;
                                Oth_Value[intLoop += 1][intArrCnt] = newVO.m_strItemspec;
                                Oth_Value[intLoop += 1][intArrCnt] = newVO.strUint;
                                Oth_Value[intLoop += 1][intArrCnt] = newVO.strDESC_VCHR;
                                Oth_Value[intLoop += 1][intArrCnt] = newVO.m_intDeptmed;
                                Oth_Value[intLoop += 1][intArrCnt] = newVO.m_strExecDeptID;
                                Oth_Value[intLoop += 1][intArrCnt] = newVO.m_strExecDeptName;
                                Oth_Value[intLoop += 1][intArrCnt] = newVO.strBillNO;
                                // blDefaultChargeItem is stored as 1 or 0.
                                Oth_Value[intLoop += 1][intArrCnt] = newVO.blDefaultChargeItem ? 1 : 0;
                                Oth_Value[intLoop += 1][intArrCnt] = p_strHjalririaId;
                            }
                            lngRes = objHRPServ.m_lngSaveArrayWithParameters(strSQL, Oth_Value, Oth_pType);

                        }
                    }
                }


                //更新门诊费用总表	
                strSQL = "insert into t_opr_charge" +
                         "(chargeno_chr, patientid_chr, paytypeid_chr, totalsum_mny, sbsum_mny, acctsum_mny, operemp_chr, operdate_dat, " +
                         " recflag_int, recemp_chr, recdate_dat, type_int, status_int, doctorid_chr, deptid_chr, groupid_chr, ybtype_vchr, loveheartacctsum_mny, hjalririaid_chr) " +
                         " values (?, ?, ?, ?, ?, ?, ?, sysdate, 0, null, null, 1, 1, ?, ?, ?, ?, ?, ?)";

                // Writes one charge header per call, keyed by ChargeNo. The statement fixes
                // operdate to sysdate, recflag_int to 0, type_int to 1 and status_int to 1, and
                // leaves recemp and recdate null. groupid is the last prescription's doctor group.
                objHRPServ.CreateDatabaseParameter(13, ref parameters);
                parameters[0].Value = ChargeNo;
                parameters[1].Value = OPCharge_VO.PatientID;
                parameters[2].Value = OPCharge_VO.PayTypeID;
                parameters[3].Value = OPCharge_VO.TotalSum;
                parameters[4].Value = OPCharge_VO.SbSum;
                parameters[5].Value = OPCharge_VO.AcctSum;
                parameters[6].Value = OPCharge_VO.OperEmp;
                parameters[7].Value = OPCharge_VO.DoctID;
                parameters[8].Value = OPCharge_VO.DeptID;
                parameters[9].Value = strDocGrpId;
                parameters[10].Value = OPCharge_VO.YBType;
                parameters[11].Value = OPCharge_VO.LoveHeartSum;
                parameters[12].Value = p_strHjalririaId;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngAffectedRowCount, parameters);

                // ObInvoiceno and ObSeqid keep the first invoice's number and sequence ID. Every
                // category summary row below is tagged with them, whatever invoice its items were
                // on.
                string ObInvoiceno = "";
                string ObSeqid = "";
                string blsplit = "0";
                //增加处理：按天预算，一次预算多单时，对于费别为免费人员特殊处理 
                string groupseq = "";
                // With more than one invoice, the rows are flagged as split and share a group
                // sequence. It is built from database time to ten-thousandths of a second (18
                // digits) and written as each invoice's base sequence ID. A single invoice keeps
                // the base sequence it came with and split "0".
                if (Invoice_VOArr.Length > 1)
                {
                    blsplit = "1";
                    groupseq = dtmNow.ToString("yyyyMMddHHmmssffff");
                }
                // For each invoice, in order: link row to ChargeNo, base sequence and recipe ID
                // stamped on the VO, invoice record, then its non-zero categories.
                for (int i = 0; i < Invoice_VOArr.Length; i++)
                {
                    //更新门诊费用发票明细
                    strSQL = @"insert into t_opr_chargedefinv(chargeno_chr, invoiceno_vchr,hjalririaid_chr) values(?, ?, ?)";
                    // Each invoice number is linked to the charge. A charge with three invoices
                    // gets three link rows under the same ChargeNo.
                    objHRPServ.CreateDatabaseParameter(3, ref parameters);
                    parameters[0].Value = ChargeNo;
                    parameters[1].Value = Invoice_VOArr[i].m_strINVOICENO_VCHR;
                    parameters[2].Value = p_strHjalririaId;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngAffectedRowCount, parameters);
                    //增加处理：按天预算，一次预算多单时，对于费别为免费人员特殊处理 
                    if (blsplit == "1")
                    {
                        // Next, the invoice's recipe ID is replaced by recid. Every invoice row
                        // and the later imaging update then point at the first prescription.
                        Invoice_VOArr[i].m_strBASESEQID_CHR = groupseq;
                    }
                    //传入处方号
                    Invoice_VOArr[i].m_strOUTPATRECIPEID_CHR = recid;
                    //加入填充“内诊发票”字段
                    //更新门诊费用发票记录总表
                    strSQL = @"insert into t_opr_outpatientrecipeinv
                                            (invoiceno_vchr, outpatrecipeid_chr, invdate_dat, acctsum_mny,
                                             sbsum_mny, opremp_chr, recordemp_chr, recorddate_dat,
                                             status_int, seqid_chr, totalsum_mny, paytype_int, patientid_chr,
                                             patientname_chr, deptid_chr, deptname_chr, doctorid_chr,
                                             doctorname_chr, confirmemp_chr, paytypeid_chr, internalflag_int,
                                             baseseqid_chr, groupid_chr, confirmdeptid_chr, split_int, medsendwininfo_vchr,loveheartacctsum_mny, hjalririaid_chr,freemedicalno_vchr 
                                            )
                                     values (?, ?, to_date (?, 'yyyy-mm-dd hh24:mi:ss'), ?,
                                             ?, ?, ?, to_date (?, 'yyyy-mm-dd hh24:mi:ss'),
                                             ?, ?, ?, ?, ?,
                                             ?, ?, ?, ?,
                                             ?, ?, ?, ?,
                                             ?, ?, ?, ?, ?, ?, ?, ?
                                            )";

                    // There are 29 bound values. The department and doctor names are trimmed, so
                    // they must be non-null. internalflag_int receives the invoice's
                    // m_strHjalririaID_CHR, hjalririaid_chr receives p_strHjalririaId, and
                    // freemedicalno_vchr takes m_strFreeZalraNexNo.
                    objHRPServ.CreateDatabaseParameter(29, ref parameters);
                    parameters[0].Value = Invoice_VOArr[i].m_strINVOICENO_VCHR;
                    parameters[1].Value = Invoice_VOArr[i].m_strOUTPATRECIPEID_CHR;
                    parameters[2].Value = Invoice_VOArr[i].m_strINVDATE_DAT;
                    parameters[3].Value = Invoice_VOArr[i].m_decACCTSUM_MNY;
                    parameters[4].Value = Invoice_VOArr[i].m_decSBSUM_MNY;
                    parameters[5].Value = Invoice_VOArr[i].m_strOPREMP_CHR;
                    parameters[6].Value = Invoice_VOArr[i].m_strRECORDEMP_CHR;
                    parameters[7].Value = Invoice_VOArr[i].m_strRECORDDATE_DAT;
                    parameters[8].Value = Invoice_VOArr[i].m_intSTATUS_INT;
                    parameters[9].Value = Invoice_VOArr[i].m_strSEQID_CHR;
                    parameters[10].Value = Invoice_VOArr[i].m_decTOTALSUM_MNY;
                    parameters[11].Value = Invoice_VOArr[i].m_intPAYTYPE_INT;
                    parameters[12].Value = Invoice_VOArr[i].m_strPATIENTID_CHR;
                    parameters[13].Value = Invoice_VOArr[i].m_strPATIENTNAME_CHR;
                    parameters[14].Value = Invoice_VOArr[i].m_strDEPTID_CHR;
                    parameters[15].Value = Invoice_VOArr[i].m_strDEPTNAME_CHR.Trim();
                    parameters[16].Value = Invoice_VOArr[i].m_strDOCTORID_CHR;
                    parameters[17].Value = Invoice_VOArr[i].m_strDOCTORNAME_CHR.Trim();
                    parameters[18].Value = Invoice_VOArr[i].m_strCONFIRMEMP_CHR;
                    parameters[19].Value = Invoice_VOArr[i].m_strPAYTYPEID_CHR;
                    parameters[20].Value = Invoice_VOArr[i].m_strHjalririaID_CHR;
                    parameters[21].Value = Invoice_VOArr[i].m_strBASESEQID_CHR;
                    parameters[22].Value = strDocGrpId;
                    parameters[23].Value = Invoice_VOArr[i].m_strCONFIRMDEPT_CHR;
                    //记录处方单上的各个发票段信息
                    parameters[24].Value = blsplit;
                    parameters[25].Value = strMedsendwininfo;
                    parameters[26].Value = Invoice_VOArr[i].m_decLoveHeartSum;
                    parameters[27].Value = p_strHjalririaId;
                    parameters[28].Value = Invoice_VOArr[i].m_strFreeZalraNexNo;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngAffectedRowCount, parameters);

                    if (i == 0)
                    {
                        ObSeqid = Invoice_VOArr[i].m_strSEQID_CHR;
                        ObInvoiceno = Invoice_VOArr[i].m_strINVOICENO_VCHR;
                    }

                    //发票项目分类
                    clsBihInvoiceCat_VO Invoicecat_vo;
                    // InvoCatArr must have an entry for every invoice index. Zero-total categories
                    // are skipped, and sbsum_mny is the total minus the account sum, so 100 with
                    // 30 on account stores 70.
                    for (int j = 0; j < InvoCatArr[i].Count; j++)
                    {
                        Invoicecat_vo = InvoCatArr[i][j] as clsBihInvoiceCat_VO;
                        if (Invoicecat_vo.TotalSum == 0) continue;
                        strSQL = @"insert into t_opr_outpatientrecipeinvde(itemcatid_chr, tolfee_mny, invoiceno_vchr, seqid_chr, sbsum_mny,hjalririaid_chr) values(?, ?, ?, ?, ?, ?)";

                        objHRPServ.CreateDatabaseParameter(6, ref parameters);
                        parameters[0].Value = Invoicecat_vo.ItemCatID;
                        parameters[1].Value = Invoicecat_vo.TotalSum;
                        parameters[2].Value = Invoice_VOArr[i].m_strINVOICENO_VCHR;
                        parameters[3].Value = Invoice_VOArr[i].m_strSEQID_CHR;
                        parameters[4].Value = Invoicecat_vo.TotalSum - Invoicecat_vo.AcctSum;
                        parameters[5].Value = p_strHjalririaId;
                        lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngAffectedRowCount, parameters);
                    }
                }
                //针对影象系统的更新接口
                strSQL = "update t_patientandstudyinfo set studystate = 0, " +
                         "       chargedatetime = to_date (?,'yyyy-mm-dd hh24:mi:ss'), " +
                         "       status_int = 1 " +
                         " where checkapply_vchr = ? " + "and hjalririaid_chr = ?";

                // The imaging update from the loop runs again now that every invoice holds recid.
                // Each iteration targets the rows whose checkapply_vchr equals the first
                // prescription's ID.
                for (int i = 0; i < Invoice_VOArr.Length; i++)
                {
                    objHRPServ.CreateDatabaseParameter(3, ref parameters);
                    parameters[0].Value = System.DateTime.Now.ToString();
                    parameters[1].Value = Invoice_VOArr[i].m_strOUTPATRECIPEID_CHR;
                    parameters[2].Value = p_strHjalririaId;

                    lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngAffectedRowCount, parameters);
                }

                clsBihChargeCat_VO objCalCat;
                // Category totals for the whole charge. Zero totals are skipped, and sbsum_mny is
                // TotalSum minus AcctSum minus LoveHeartAcctSum, so 100, 30 and 10 store 60. Each
                // row carries ChargeNo, its DeptID, and the first invoice's number and sequence.
                for (int i = 0; i < CalcCatArr.Count; i++)
                {
                    //项目分类统计
                    objCalCat = CalcCatArr[i] as clsBihChargeCat_VO;
                    if (objCalCat.TotalSum == 0) continue;
                    strSQL = "insert into t_opr_outpatientrecipesumde(itemcatid_chr, tolfee_mny, invoiceno_vchr, seqid_chr, sbsum_mny, chargeno_chr, deptid_chr, loveheartacctsum_mny,hjalririaid_chr) " +
                             "                         values(?, ?, ?, ?, ?, ?, ?, ?, ?)";

                    objHRPServ.CreateDatabaseParameter(9, ref parameters);
                    parameters[0].Value = objCalCat.ItemCatID;
                    parameters[1].Value = objCalCat.TotalSum;
                    parameters[2].Value = ObInvoiceno;
                    parameters[3].Value = ObSeqid;
                    parameters[4].Value = objCalCat.TotalSum - objCalCat.AcctSum - objCalCat.LoveHeartAcctSum;
                    parameters[5].Value = ChargeNo;
                    parameters[6].Value = objCalCat.DeptID;
                    parameters[7].Value = objCalCat.LoveHeartAcctSum;
                    parameters[8].Value = p_strHjalririaId;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngAffectedRowCount, parameters);

                }

                //支付信息
                clsBihPayment_VO objBihPayment;
                // Writes one payment row per entry with no filtering, so zero-amount entries are
                // stored too. PaymentArr must be non-null.
                for (int i = 0; i < PaymentArr.Count; i++)
                {
                    //支付信息
                    objBihPayment = PaymentArr[i] as clsBihPayment_VO;
                    strSQL = "insert into t_opr_payment(chargeno_vchr, paytype_int, paycardtype_int, paycardno_vchr, paysum_mny, refusum_mny,hjalririaid_chr) " +
                             "               values(?, ?, ?, ?, ?, ?, ?)";

                    objHRPServ.CreateDatabaseParameter(7, ref parameters);
                    parameters[0].Value = ChargeNo;
                    parameters[1].Value = objBihPayment.PayType;
                    parameters[2].Value = objBihPayment.PayCardType;
                    parameters[3].Value = objBihPayment.PayCardNo;
                    parameters[4].Value = objBihPayment.PaySum;
                    parameters[5].Value = objBihPayment.RefuSum;
                    parameters[6].Value = p_strHjalririaId;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngAffectedRowCount, parameters);
                }
                //药品扣库明细
                if (MedDeductArr.Count > 0 && !p_blnGreenRecipe)
                {
                    // Deduction rows are built for non-green calls that have entries, but they are
                    // inserted only when setting 0401 allows, further down. The storage VOs are
                    // built in the same loop either way.
                    strSQL = @"insert into t_opr_recipededuct
                                                (outpatrecipeid_chr, medseriesid_int, drugstoreid_chr,
                                                 medicineid_chr, lotno_vchr, chargetype_int, opamount_dec,
                                                 ipamount_dec, rowno_vchr, storagerackid_chr, midamount_dec,hjalririaid_chr  
                                                )
                                         values (?, ?, ?,
                                                 ?, ?, ?, ?,
                                                 ?, ?, ?, ?, ?
                                                )";

                    // 12 types for the 12 columns. Each deduction VO fills one position in every
                    // column array and one storage VO at the same index.
                    DbType[] medded_pType = {DbType.String,DbType.Decimal,DbType.String, 
                                               DbType.String,DbType.String, DbType.Int32,DbType.Decimal, 
                                               DbType.Decimal,DbType.String, DbType.String, DbType.Decimal,DbType.String
                                           };

                    object[][] medded_Value = new object[12][];
                    for (int intArrCnt = 0; intArrCnt < medded_Value.Length; intArrCnt++)
                    {
                        medded_Value[intArrCnt] = new object[MedDeductArr.Count];
                    }

                    string prscid = string.Empty;
                    string retail = string.Empty;

                    clsMedDeduct_VO newDeductVO;
                    decimal opqty = 0;
                    decimal mdpacknum = 0;
                    //begin 标准化单方
                    jalmeDor.Med.ValueObject.clsDS_UpdateStorageInf_VO[] Str_UPSTOInf_BasicDED = new jalmeDor.Med.ValueObject.clsDS_UpdateStorageInf_VO[MedDeductArr.Count];
                    // end 标准化单方

                    for (int i = 0; i < MedDeductArr.Count; i++)
                    {
                        Str_UPSTOInf_BasicDED[i] = new jalmeDor.Med.ValueObject.clsDS_UpdateStorageInf_VO();
                        newDeductVO = MedDeductArr[i] as clsMedDeduct_VO;

                        intLoop = -1;

                        // A blank recipe ID falls back to recid. The same value goes into the
                        // deduction row and the storage VO.
                        prscid = (newDeductVO.RecipeID.Trim() == string.Empty) ? recid : newDeductVO.RecipeID;
                        retail = retail + "'" + prscid + "',";
                        medded_Value[intLoop += 1][i] = prscid;
                        // DSSeriesID is parsed as a decimal here and as a long for the storage VO.
                        // A non-numeric value throws into the catch with -2, and a fractional one
                        // passes decimal.Parse but fails long.Parse.
                        medded_Value[intLoop += 1][i] = decimal.Parse(newDeductVO.DSSeriesID);
                        medded_Value[intLoop += 1][i] = newDeductVO.DrugStoreID;
                        medded_Value[intLoop += 1][i] = newDeductVO.MedicineID;
                        medded_Value[intLoop += 1][i] = newDeductVO.LotNo;
                        medded_Value[intLoop += 1][i] = newDeductVO.ChargeType;
                        opqty = 0;
                        mdpacknum = 0;
                        // ChargeType 0 stores Amount as opamount_dec and Amount times PackQty as
                        // ipamount_dec, so Amount 2 with PackQty 10 gives 2 and 20 before Round.
                        // Types 1 and 2 store Amount divided by PackQty and Amount itself, so
                        // Amount 20 with PackQty 10 also gives 2 and 20; there a PackQty of 0
                        // counts as 1. Any other ChargeType leaves both at 0.
                        if (newDeductVO.ChargeType == 0)
                        {
                            opqty = Round(newDeductVO.Amount, 2);
                            mdpacknum = Round(newDeductVO.Amount * newDeductVO.PackQty, 2);
                        }
                        else if (newDeductVO.ChargeType == 1)
                        {

                            decimal decPackQty = (newDeductVO.PackQty == 0) ? 1 : newDeductVO.PackQty;

                            opqty = Round(newDeductVO.Amount / decPackQty, 2);
                            mdpacknum = Round(newDeductVO.Amount, 2);
                        }
                        else if (newDeductVO.ChargeType == 2)
                        {
                            decimal decPackQty = (newDeductVO.PackQty == 0) ? 1 : newDeductVO.PackQty;

                            opqty = Round(newDeductVO.Amount / decPackQty, 2);
                            mdpacknum = Round(newDeductVO.Amount, 2);
                        }

                        medded_Value[intLoop += 1][i] = opqty;
                        medded_Value[intLoop += 1][i] = mdpacknum;
                        medded_Value[intLoop += 1][i] = ((clsMedDeduct_VO)(MedDeductArr[i])).strRowNO2;
                        medded_Value[intLoop += 1][i] = newDeductVO.StorageRackID;
                        // midamount_dec is Amount divided by MidPackQty for ChargeType 2, and 0
                        // for other types. Unlike PackQty, a MidPackQty of 0 gets no substitute,
                        // so it throws outside the inner try and ends with -2.
                        if (newDeductVO.ChargeType == 2)
                        {
                            medded_Value[intLoop += 1][i] = Round(newDeductVO.Amount / newDeductVO.MidPackQty, 2);
                        }
                        else
                        {
                            medded_Value[intLoop += 1][i] = 0;
                        }
                        medded_Value[intLoop += 1][i] = p_strHjalririaId;

                        // The storage VO receives the ipamount value as IP gross and the opamount
                        // value as OP gross, plus the recipe ID, a blank operator and department,
                        // and a fixed source text.
                        Str_UPSTOInf_BasicDED[i].m_lngSERIESID_INT = long.Parse(newDeductVO.DSSeriesID);
                        Str_UPSTOInf_BasicDED[i].m_dblIPREALGROSS_INT = Convert.ToDouble(mdpacknum);
                        Str_UPSTOInf_BasicDED[i].m_dblOPREALGROSS_INT = Convert.ToDouble(opqty);
                        Str_UPSTOInf_BasicDED[i].m_strRelateRecipeId = prscid;
                        Str_UPSTOInf_BasicDED[i].m_strOperatorid = "";
                        Str_UPSTOInf_BasicDED[i].m_strRelatedeptid = "";
                        Str_UPSTOInf_BasicDED[i].m_strOPSOURCEFLAG_VCHR = "扣减理论库存-收费处提交手工处方";
                    }

                    if (objHRPServ == null)
                    {
                        objHRPServ = new clsHRPTableService();
                    }

                    //调用基础服务的参数服务，从数据库中获取“门诊处方是否先扣原料药库存”这个参数
                    bool blnDeductTheoryStore = true;
                    // Setting 0401 decides the path. Only the value "2" turns blnDeductTheoryStore
                    // off; any other value, empty included, leaves it on.
                    string strMZCFSFYXKrylk = objHRPServ.m_strGetSysSettingValue("0401", p_strHjalririaId);
                    if (strMZCFSFYXKrylk == "2")
                    {
                        blnDeductTheoryStore = false;
                    }
                    // With the flag on, the deduction rows are inserted and available storage is
                    // deducted. With it off, no t_opr_recipededuct rows are written and
                    // m_lngDeductAllStorageByMZ is called instead.
                    if (blnDeductTheoryStore)
                    {
                        lngRes = objHRPServ.m_lngSaveArrayWithParameters(strSQL, medded_Value, medded_pType);
                    }

                    //调用公共库存服务

                    try
                    {
                        // Any negative result or exception from the storage service aborts the
                        // charge with -2, even though the deduction rows were already inserted.
                        clsSVC_UpdateStorage m_objService = new clsSVC_UpdateStorage();
                        string strRetVal = "";
                        long lngUpdateStore = -1;
                        if (blnDeductTheoryStore)
                        {
                            lngUpdateStore = m_objService.m_lngDeductAvailableStorageByMZ(Str_UPSTOInf_BasicDED,
                         out strRetVal, p_strHjalririaId);
                            if (lngUpdateStore < 0)
                            {
                                ContextUtil.SetAbort();
                                return -2;
                            }
                        }
                        else
                        {
                            lngUpdateStore = m_objService.m_lngDeductAllStorageByMZ(Str_UPSTOInf_BasicDED,
                                                     out strRetVal, p_strHjalririaId);
                            if (lngUpdateStore < 0)
                            {
                                ContextUtil.SetAbort();
                                return -2;
                            }
                        }
                    }
                    catch
                    {
                        ContextUtil.SetAbort();
                        return -2;
                    }

                }
                //公费病人统计项目分类
                for (int i = 0; i < GFChargeCatArr.Count; i++)
                {
                    // Public-fee category rows. Zero totals are skipped, and TotalSum, AcctSum and
                    // MedOverstepFlag are stored as given under ChargeNo.
                    clsBihChargeCat_VO objChargeCat = GFChargeCatArr[i] as clsBihChargeCat_VO;
                    if (objChargeCat.TotalSum == 0) continue;

                    strSQL = @"insert into t_opr_chargecat_plus(chargeno_chr, itemcatid_chr, totalsum_mny, acctsum_mny, medoverstepflag_int,hjalririaid_chr) 
                                                             values(?, ?, ?, ?, ?, ?)";

                    objHRPServ.CreateDatabaseParameter(6, ref parameters);
                    parameters[0].Value = ChargeNo;
                    parameters[1].Value = objChargeCat.ItemCatID;
                    parameters[2].Value = objChargeCat.TotalSum;
                    parameters[3].Value = objChargeCat.AcctSum;
                    parameters[4].Value = objChargeCat.MedOverstepFlag;
                    parameters[5].Value = p_strHjalririaId;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngAffectedRowCount, parameters);
                }

                //工行记帐
                if (OPCharge_VO.m_objYYTVO_ICBC != null)
                {
                    // Written only when m_objYYTVO_ICBC is set. There are 19 bound values, and the
                    // statement fixes payflag_dec at 1 and status_int at 0.
                    strSQL = @"insert into t_opr_charge_icbc (chargeno_chr, cardno_vchr, dealmoney_dec, jsh_vchr, cardflag_chr,
                                                           cert_vchr, patname_vchr, sex_chr, ybno_vchr, patno_vchr, 
                                                           dealdate_vchr, balance_dec, counterno_vchr, ip_vchr, empid_chr,bankregid_vchr,bankname_vchr,infaceBank,payflag_dec, status_int,hjalririaid_chr)
                                                   values (?, ?, ?, ?, ?,
                                                           ?, ?, ?, ?, ?,
                                                           ?, ?, ?, ?, ?,?,?,?,1, 0, ?) ";

                    objHRPServ.CreateDatabaseParameter(19, ref parameters);
                    parameters[0].Value = ChargeNo;
                    parameters[1].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strCardNO;
                    parameters[2].Value = OPCharge_VO.m_objYYTVO_ICBC.m_decMoney;
                    parameters[3].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strJsh;
                    parameters[4].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strCardFlag;
                    parameters[5].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strCert;
                    parameters[6].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strName;
                    parameters[7].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strSex;
                    parameters[8].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strYBNO;
                    parameters[9].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strPatNO;
                    parameters[10].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strDate;
                    parameters[11].Value = OPCharge_VO.m_objYYTVO_ICBC.m_decBalance;
                    parameters[12].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strCounterNO;
                    parameters[13].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strIP;
                    parameters[14].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strEmpID;
                    parameters[15].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strBankRegID;
                    parameters[16].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strBankName;
                    parameters[17].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strInfaceBankName;
                    parameters[18].Value = p_strHjalririaId;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngAffectedRowCount, parameters);
                }

                // 建行记帐
                if (OPCharge_VO.m_objYYTVO != null)
                {
                    // Written only when m_objYYTVO is set. empid_vchr takes OperEmp from the
                    // charge VO, not from this VO, and chargetime_date is sysdate.
                    strSQL = @"insert into t_opr_charge_teltevan (chargeno_chr, patno_vchr, ybno_vchr, idcardno_vchr, sex_chr,
                                                          patname_vchr, cardno_vchr, availabledate_chr, banktype_chr,
                                                          balance_dec, tac_vchr, ctc_vchr, tid_vchr, ttc_vchr, keyver_vchr,
                                                          keyindex_vchr, shh_vchr, zdh_vchr, jylsh_vchr, jypch_vchr, jypjh_vchr,
                                                          chargemoney_dec, counterno_vchr, empno_vchr, empid_vchr, chargetime_date,hjalririaid_chr)
                                                  values (?, ?, ?, ?, ?,
                                                          ?, ?, ?, ?,
                                                          ?, ?, ?, ?, ?, ?,
                                                          ?, ?, ?, ?, ?, ?,
                                                          ?, ?, ?, ?, sysdate,?)";

                    objHRPServ.CreateDatabaseParameter(26, ref parameters);
                    parameters[0].Value = ChargeNo;
                    parameters[1].Value = OPCharge_VO.m_objYYTVO.m_strRybh;
                    parameters[2].Value = OPCharge_VO.m_objYYTVO.m_strYBNO;
                    parameters[3].Value = OPCharge_VO.m_objYYTVO.m_strIDCard;
                    parameters[4].Value = OPCharge_VO.m_objYYTVO.m_strSex;
                    parameters[5].Value = OPCharge_VO.m_objYYTVO.m_strName;
                    parameters[6].Value = OPCharge_VO.m_objYYTVO.m_strCardNO;
                    parameters[7].Value = OPCharge_VO.m_objYYTVO.m_strAvailableDate;
                    parameters[8].Value = OPCharge_VO.m_objYYTVO.m_strBanker;
                    parameters[9].Value = OPCharge_VO.m_objYYTVO.m_decBalance;
                    parameters[10].Value = OPCharge_VO.m_objYYTVO.m_strTAC;
                    parameters[11].Value = OPCharge_VO.m_objYYTVO.m_strCTC;
                    parameters[12].Value = OPCharge_VO.m_objYYTVO.m_strTID;
                    parameters[13].Value = OPCharge_VO.m_objYYTVO.m_strTTC;
                    parameters[14].Value = OPCharge_VO.m_objYYTVO.m_strKEYVER;
                    parameters[15].Value = OPCharge_VO.m_objYYTVO.m_strKEYINDEX;
                    parameters[16].Value = OPCharge_VO.m_objYYTVO.m_strShh;
                    parameters[17].Value = OPCharge_VO.m_objYYTVO.m_strZdh;
                    parameters[18].Value = OPCharge_VO.m_objYYTVO.m_strJylsh;
                    parameters[19].Value = OPCharge_VO.m_objYYTVO.m_strJypch;
                    parameters[20].Value = OPCharge_VO.m_objYYTVO.m_strJypjh;
                    parameters[21].Value = OPCharge_VO.m_objYYTVO.m_decMoney;
                    parameters[22].Value = OPCharge_VO.m_objYYTVO.m_strCounterNO;
                    parameters[23].Value = OPCharge_VO.m_objYYTVO.m_strEmpNO;
                    parameters[24].Value = OPCharge_VO.OperEmp;
                    parameters[25].Value = p_strHjalririaId;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngAffectedRowCount, parameters);
                }

                //--银联记帐
                if (OPCharge_VO.m_objYYTVO_CCBUNIONPAY != null)
                {
                    // Written only when m_objYYTVO_CCBUNIONPAY is set. Unlike the two bank inserts
                    // above, the charge time comes from the VO's string.
                    strSQL = @"insert into t_opr_charge_ccbunionpay
                              (chargeno_chr,
                               cardno_vchr,
                               bankcode_vchr,
                               bankname_vchr,
                               shh_vchr,
                               zdh_vchr,
                               jylsh_vchr,
                               jypch_vchr,
                               jysqh_vchr,
                               jyckh_vchr,
                               chargemoney_dec,
                               empno_vchr,
                               empid_vchr,
                               chargetime_date,hjalririaid_chr)
                            values
                              (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";

                    objHRPServ.CreateDatabaseParameter(15, ref parameters);
                    parameters[0].Value = ChargeNo;
                    parameters[1].Value = OPCharge_VO.m_objYYTVO_CCBUNIONPAY.m_strCardNO;
                    parameters[2].Value = OPCharge_VO.m_objYYTVO_CCBUNIONPAY.m_strBankNO;
                    parameters[3].Value = OPCharge_VO.m_objYYTVO_CCBUNIONPAY.m_strBankName;
                    parameters[4].Value = OPCharge_VO.m_objYYTVO_CCBUNIONPAY.m_strShh;
                    parameters[5].Value = OPCharge_VO.m_objYYTVO_CCBUNIONPAY.m_strZdh;
                    parameters[6].Value = OPCharge_VO.m_objYYTVO_CCBUNIONPAY.m_strLsh;
                    parameters[7].Value = OPCharge_VO.m_objYYTVO_CCBUNIONPAY.m_strPch;
                    parameters[8].Value = OPCharge_VO.m_objYYTVO_CCBUNIONPAY.m_strSqh;
                    parameters[9].Value = OPCharge_VO.m_objYYTVO_CCBUNIONPAY.m_strCkh;
                    parameters[10].Value = OPCharge_VO.m_objYYTVO_CCBUNIONPAY.m_decChargeSum;
                    parameters[11].Value = OPCharge_VO.m_objYYTVO_CCBUNIONPAY.m_strEmpNO;
                    parameters[12].Value = OPCharge_VO.m_objYYTVO_CCBUNIONPAY.m_strEmpID;
                    // Convert.ToDateTime parses this string under the server culture, so an
                    // unparsable value throws into the catch with -2.
                    parameters[13].Value = Convert.ToDateTime(OPCharge_VO.m_objYYTVO_CCBUNIONPAY.m_strChargeTime);
                    parameters[14].Value = p_strHjalririaId;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngAffectedRowCount, parameters);
                }

                //释放对象
                m_objQuery.Dispose();
                // Both objects are disposed only on this path; the query object is also disposed
                // on the -1 exit. The finally block only clears the service reference.
                m_objQuery = null;
                objHRPServ.Dispose();
            }
            catch (Exception ex)
            {
                // Any exception from the steps above is logged, the transaction is aborted, and -2
                // is returned. ChargeNo keeps whatever value it had reached, so it can be filled
                // even though the charge was aborted.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);

                ContextUtil.SetAbort();
                lngRes = -2;
            }
            finally
            {
            //关闭数据库连接
            objHRPServ = null;
            }

            // On the success path this is the status of the last call that assigned lngRes, which
            // depends on which optional sections ran.
            return lngRes;
        }
    }
}
