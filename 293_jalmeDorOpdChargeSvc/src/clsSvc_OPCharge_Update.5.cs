/*
 * Records one outpatient charge inside a COM+ transaction and returns a status code along with the
 * generated charge number. m_lngReckoning checks the recipe batch and re-checks the green-channel
 * flag against the database. It then walks every recipe to link it to the charge, save or refresh
 * its master row, and mark attached, lab and imaging rows as charged. After the loop it
 * bulk-inserts order and detail rows, writes the charge header, invoices, category sums, payments
 * and bank records, and deducts drug stock. The -2 and -100 exits call ContextUtil.SetAbort so
 * earlier writes roll back, while -1 is returned before any write.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.EnterpriseServices;

using jalmeDor;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Med.ValueObject;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Mt.Interface.Server;
using jalmeDor.Med.Pharmacy.Extra.SvcProvider;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.Global.Data;

using jalmeDor.Opd.ValueObject;
using jalmeDor.Opd.Charge.Svc;
using jalmeDor.Opd.Pharmacy.Utility;

using jalmeDor.Pub.Utility;


namespace jalmeDor.Opd.Charge.Svc
{
    public partial class clsSvc_OPCharge_Update : clsMiddleTierBase
    {

        #region 收费
        /// <summary>
        /// With AutoComplete, COM+ votes to commit when the method returns normally and to abort
        /// when an exception escapes it. Every exception is caught inside the method, so rollback
        /// here depends on the explicit ContextUtil.SetAbort calls that go with the -2 and -100
        /// returns.
        /// </summary>
        [AutoComplete]
        public long m_lngReckoning(string p_strHjalririaId, clsOutPatientRecipe_VO[] OutPatientRecipe_VOArr, ArrayList RecipeOrderArr, clsRecipeDetail_VO[] RecipeDetail_VOArr, ArrayList MedicineSendArr, decimal CMFs, clsOPCharge_VO OPCharge_VO, ArrayList CalcCatArr, clsInvoice_VO[] Invoice_VOArr, ArrayList[] InvoCatArr, ArrayList PaymentArr, ArrayList MedDeductArr, ArrayList LisInterfaceArr, ArrayList PacsInterfaceArr, out string ChargeNo, ArrayList GFChargeCatArr, ArrayList p_objWMSendArr, ArrayList p_objCMSendArr,bool p_blnGreenRecipe,string m_strHjalririaCode, enmHjalriria p_enmHjalriria)
        {
            // lngRes is both the scratch result of each database call and the return value. On the
            // normal path the method returns whatever the last executed call left here, while the
            // error paths overwrite it with -2 or return a literal code instead.
            long lngRes = 0;
            long lngRes1 = 0;
            string strSql = "";
            // ChargeNo is cleared first, so the out parameter holds an empty string if an
            // exception is thrown before the number is built, for example when the database time
            // lookup fails.
            ChargeNo = string.Empty;

            // This one service instance runs every query and statement in the method. It is
            // disposed only in the finally block, which also covers the early -1, -2 and -100
            // returns inside the try block.
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                // The database clock, not the application server clock, stamps the charge number,
                // the recipe record date, the default original recipe date and the split-invoice
                // base sequence. The charge number built from it has 20 characters: 14 digits from
                // yyMMddHHmmssff, then four characters of OperEmp starting at index 3, then
                // strElePoint. An OperEmp of "0001234" contributes "1234". An OperEmp shorter than
                // seven characters makes Substring throw, and the outer handler turns that into
                // -2.
                DateTime dtmNow = objHRPSvc.m_mthGetDateCurrentTimeByDataBase();

                //电子处方收取费用标志
                string strElePoint = "11";

                //停诊流水号//保证都是唯一的
                ChargeNo = dtmNow.ToString("yyMMddHHmmssff") + OPCharge_VO.OperEmp.Substring(3, 4) + strElePoint;
                // parm is rebuilt by CreateDatabaseParameter before every statement, with exactly
                // as many slots as that statement has ? placeholders. Adding a placeholder to any
                // SQL text here means changing the count and the index assignments together.
                IDataParameter[] parm = null;

                //得到诊断医生的医疗组代码
                string strMedGroupId = "";
                //操作医生的处方流水号
                string strOutPatRecipeId = OutPatientRecipe_VOArr[0].m_strOutpatRecipeID;

                // strOutPatRecipeId above and strMedSendWinInfo here both come from the first
                // recipe only. That first id is the shared seqid of the relation rows and the
                // fallback recipe id for order, detail and deduction rows with a blank id. It is
                // also the key of the lab and imaging interface rows and the recipe id stamped on
                // every invoice. An empty recipe array throws on the first of these reads and ends
                // in -2.
                string strMedSendWinInfo = OutPatientRecipe_VOArr[0].strMedsendwininfo;

                clsSvc_OPCharge_Query objSvc = new clsSvc_OPCharge_Query();
                // The batch is checked by m_blnVerifyRecipeStatus before anything is written, and
                // a false result ends the call.
                bool blnVerify = objSvc.m_blnVerifyRecipeStatus(OutPatientRecipe_VOArr, p_strHjalririaId);
                if (!blnVerify)
                {
                    // Returning -1 here needs no SetAbort because nothing has been written yet.
                    // objSvc is released by hand because the finally block disposes only
                    // objHRPSvc.
                    objSvc.Dispose();
                    objSvc = null;
                    return -1;
                }

                #region 判断绿色通道处方是否存在
                // The caller's green-channel flag is checked again here. It stays true only if
                // every passed recipe id already has a row in t_opr_outpatientrecipe for this
                // hjalriria. If the query itself does not return a positive result, the caller's
                // flag is kept unchanged. Passing the same id twice yields fewer rows than array
                // entries, which turns the flag off.
                if (p_blnGreenRecipe)
                {
                    // intRecipeCnt sets both the number of IN-list placeholders and the row count
                    // that must come back for the green flag to stay on.
                    int intRecipeCnt = OutPatientRecipe_VOArr.Length;
                    string strRecipeIDIn = string.Empty;

                    // Builds one placeholder per recipe; three recipes give "?,?,?". The hjalriria
                    // id is bound after them at index intRecipeCnt, so the parameter count is the
                    // recipe count + 1.
                    for (int i = 0; i < intRecipeCnt; i++)
                    {
                        if (i == 0)
                        {
                            strRecipeIDIn = "?";
                        }
                        else
                        {
                            strRecipeIDIn = strRecipeIDIn + ",?";
                        }
                    }

                    strSql = "select a.outpatrecipeid_chr from t_opr_outpatientrecipe a where a.outpatrecipeid_chr in ("
                           + strRecipeIDIn + ") and a.hjalririaid_chr = ?";

                    objHRPSvc.CreateDatabaseParameter(intRecipeCnt + 1, out parm);
                    for (int i = 0; i < intRecipeCnt; i++)
                    {
                        // Parameters bind by position, so parm[i] lines up with the i-th ? of the
                        // IN list, in the order the recipes arrive.
                        parm[i].Value = OutPatientRecipe_VOArr[i].m_strOutpatRecipeID;
                    }
                    // The hjalriria id goes in the last slot, matching the ? that follows the IN
                    // list in the SQL.
                    parm[intRecipeCnt].Value = p_strHjalririaId;

                    DataTable dt = null;

                    // The returned ids themselves are never read; only the number of rows is
                    // compared below.
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dt, parm);

                    if (lngRes > 0)
                    {
                        if (dt!=null && dt.Rows.Count == intRecipeCnt)
                        {
                            p_blnGreenRecipe = true;
                        }
                        else
                        {
                            p_blnGreenRecipe = false;
                        }
                    }
                }
                #endregion

                #region (不为绿色通道)
                //保存药房配药信息
                if (!p_blnGreenRecipe)//不为绿色通道
                {
                    // Dispensing data is saved only when the charge is not green-channel. A
                    // failure aborts the charge with -2.
                    lngRes = m_lngSaveRecipeSend(OPCharge_VO.PatientID, p_objWMSendArr, p_objCMSendArr, p_strHjalririaId);
                    // m_lngSaveRecipeSend receives the patient id and both send lists before any
                    // recipe, relation or charge row is written, so a failure here rolls back only
                    // what that call itself did.
                    if (lngRes < 0)
                    {
                        ContextUtil.SetAbort();
                        return -2;
                    }
                }
                #endregion

                // Everything in this loop runs once per recipe and uses the green flag as verified
                // above. strMedGroupId is reassigned on each pass, so after the loop it holds the
                // group of the last recipe's doctor. That last value is what the charge header and
                // every invoice row store.
                foreach (clsOutPatientRecipe_VO objRecipeVO in OutPatientRecipe_VOArr)
                {
                    //得到诊断医生的医疗组代码
                    lngRes = objSvc.m_lngGetDoctorGroupId(objRecipeVO.m_strDoctorID, p_strHjalririaId, out strMedGroupId);
                    //关联处方信息表
                    strSql = "select a.seqid, a.outpatrecipeid_chr, b.greenflag_int\r\n" +
                             "                              from t_opr_reciperelation a, t_opr_outpatientrecipe b\r\n" +
                             "                             where a.outpatrecipeid_chr = b.outpatrecipeid_chr\r\n" +
                             "                               and a.seqid = ?\r\n" +
                             "                               and a.outpatrecipeid_chr = ?\r\n" +
                             "                               and a.hjalririaid_chr = ? and b.hjalririaid_chr = ?";

                    // The relation query matches on the first recipe's id as seqid plus this
                    // recipe's own id. It joins the recipe table to read greenflag_int, and binds
                    // the hjalriria id twice, once for each table.
                    objHRPSvc.CreateDatabaseParameter(4, out parm);
                    parm[0].Value = strOutPatRecipeId;
                    parm[1].Value = objRecipeVO.m_strOutpatRecipeID;
                    parm[2].Value = p_strHjalririaId;
                    parm[3].Value = p_strHjalririaId;
                    DataTable objDataSet = null;

                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out objDataSet, parm);
                    // A matching relation row means this recipe was linked before, so that row is
                    // updated. No row means a new link is inserted.
                    if (objDataSet.Rows.Count > 0)
                    {
                        // greenflag_int is compared as text, so only a value whose string form is
                        // exactly "1" takes the green-channel update.
                        if (objDataSet.Rows[0]["greenflag_int"].ToString() == "1")
                        {
                            // For a green recipe the charge number is written only while
                            // chargeno_chr still holds '*'. A relation row that already carries a
                            // charge number keeps it, and the statement then changes no rows.
                            strSql = "update t_opr_reciperelation set chargeno_chr = ? where chargeno_chr = '*' and seqid = ? and outpatrecipeid_chr = ? and hjalririaid_chr = ?";
                            objHRPSvc.CreateDatabaseParameter(4, out parm);
                            parm[0].Value = ChargeNo;
                            parm[1].Value = strOutPatRecipeId;
                            parm[2].Value = objRecipeVO.m_strOutpatRecipeID;
                            parm[3].Value = p_strHjalririaId;
                            lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRes1, parm);
                        }
                        else
                        {
                            // For any other recipe the row is relinked unconditionally. mcflag_int
                            // is set to 1 and chargeno_chr is replaced with the new charge number
                            // even if it already held one.
                            strSql = "update t_opr_reciperelation set mcflag_int = 1, chargeno_chr = ? where seqid = ? and outpatrecipeid_chr = ? and hjalririaid_chr = ?";
                            objHRPSvc.CreateDatabaseParameter(4, out parm);
                            parm[0].Value = ChargeNo;
                            parm[1].Value = strOutPatRecipeId;
                            parm[2].Value = objRecipeVO.m_strOutpatRecipeID;
                            parm[3].Value = p_strHjalririaId;
                            lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRes1, parm);
                        }
                    }
                    else
                    {
                        // A new relation row stores the first recipe id as seqid, this recipe's id
                        // and the charge number, so every recipe in one charge shares one seqid.
                        // No other columns are set here.
                        strSql = "insert into t_opr_reciperelation (seqid, outpatrecipeid_chr, chargeno_chr,hjalririaid_chr)                                                              \r\n" +
                                 "                                                              values (?, ?, ?, ?)";
                        objHRPSvc.CreateDatabaseParameter(4, out parm);
                        parm[0].Value = strOutPatRecipeId;
                        parm[1].Value = objRecipeVO.m_strOutpatRecipeID;
                        parm[2].Value = ChargeNo;
                        parm[3].Value = p_strHjalririaId;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRes1, parm);
                    }

                    //由于检验医嘱的添加, 界面增加自动化的功能, 处方收费时不要先删除以前的处方医嘱表/处方明细表,以防止数据丢失
                    if (!p_blnGreenRecipe)
                    {
                        // m_mthDeleteRecipeDetail is called only outside the green channel. It
                        // runs before the master row for the same recipe is inserted further down
                        // in this pass.
                        m_mthDeleteRecipeDetail(objRecipeVO.m_strOutpatRecipeID, p_strHjalririaId);
                    }
                    #region 决定类型
                    if (!p_blnGreenRecipe)
                    {
                        // The type check looks for a recipe of the same patient and doctor
                        // recorded today with pstauts_int 2 and recipeflag_int 1. Finding none
                        // sets m_intType to 1. Finding any leaves the value the caller sent, and
                        // that value then goes into type_int of the master row.
                        strSql = @"select t.pstauts_int,t.recipeflag_int,t.*,t.rowid
                                from t_opr_outpatientrecipe t
                                where t.patientid_chr = ?
                                and t.diagdr_chr = ?
                                and t.recorddate_dat between to_date (?, 'yyyy-mm-dd hh24:mi:ss') and to_date (?, 'yyyy-mm-dd hh24:mi:ss') 
                                and t.pstauts_int = 2
                                and t.recipeflag_int = 1
                                and t.hjalririaid_chr = ? and t.hjalririaid_chr = ?";

                        // Six parameters because the statement binds the hjalriria id in two
                        // places.
                        objHRPSvc.CreateDatabaseParameter(6, out parm);
                        parm[0].Value = objRecipeVO.m_strPatientID;
                        parm[1].Value = objRecipeVO.m_strDoctorID;
                        // The day bounds come from the application server clock, not dtmNow. They
                        // are formatted with the current culture's short date pattern, and that
                        // text has to parse under the 'yyyy-mm-dd hh24:mi:ss' mask in the SQL. A
                        // partial day is never used: one bound is 00:00:00 and the other is
                        // 23:59:59.
                        parm[2].Value = DateTime.Now.ToShortDateString() + " 00:00:00";
                        parm[3].Value = DateTime.Now.ToShortDateString() + " 23:59:59";
                        parm[4].Value = p_strHjalririaId;
                        parm[5].Value = p_strHjalririaId;
                        objHRPSvc.lngGetDataTableWithParameters(strSql, out objDataSet, parm);
                        if (objDataSet.Rows.Count == 0)
                        {
                            // objRecipeVO is an element of the caller's array, so the changed type
                            // stays on the caller's object after the call returns.
                            objRecipeVO.m_intType = 1;
                        }
                    }
                    #endregion

                    #region 保存处方主信息
                    if (!p_blnGreenRecipe)
                    {
                        // Outside the green channel a full master row is inserted, with 24 columns
                        // but 23 parameters because barcode_chr takes seq_barcode.nextval.
                        // createdate_dat and recorddate_dat go through to_date, so m_strCreateDate
                        // must already be text in 'yyyy-mm-dd hh24:mi:ss' form. recorddate_dat
                        // gets dtmNow formatted to match.
                        strSql = "insert into t_opr_outpatientrecipe\r\n" +
                                 "  (outpatrecipeid_chr,patientid_chr,createdate_dat,registerid_chr,diagdr_chr,\r\n" +
                                 "   diagdept_chr,recordemp_chr,recorddate_dat,pstauts_int,paytypeid_chr,\r\n" +
                                 "   recipeflag_int,groupid_chr,casehisid_chr,type_int,createtype_int,\r\n" +
                                 "   deptmed_int,archtakeflag_int,opfurtherdiag_int,confirmdesc_vchr,recipeorgdate_dat,\r\n" +
                                 "   wmisused_int,hjalririaid_chr,barcode_chr,ishjalririarecipe)\r\n" +
                                 "values\r\n" +
                                 "  (?,?,to_date(?, 'yyyy-mm-dd hh24:mi:ss'),?,?,\r\n" +
                                 "   ?,?,to_date(?, 'yyyy-mm-dd hh24:mi:ss'),?,?,\r\n" +
                                 "   ?,?,?,?,?,\r\n" +
                                 "   ?,?,?,?,?,\r\n" +
                                 "   ?,?,seq_barcode.nextval,?)";
                        objHRPSvc.CreateDatabaseParameter(23, out parm);
                        parm[0].Value = objRecipeVO.m_strOutpatRecipeID;
                        parm[1].Value = objRecipeVO.m_strPatientID;
                        parm[2].Value = objRecipeVO.m_strCreateDate;
                        parm[3].Value = objRecipeVO.m_strRegisterID;
                        parm[4].Value = objRecipeVO.m_strDoctorID;
                        parm[5].Value = objRecipeVO.m_strDepID;
                        parm[6].Value = objRecipeVO.m_strOperatorID;
                        parm[7].Value = dtmNow.ToString("yyyy-MM-dd HH:mm:ss");
                        parm[8].Value = objRecipeVO.m_intPStatus;
                        parm[9].Value = objRecipeVO.m_strPatientType;
                        parm[10].Value = (int)objRecipeVO.m_intType;
                        //医生职称组
                        parm[11].Value = strMedGroupId;
                        parm[12].Value = objRecipeVO.m_strCaseHistoryID;
                        parm[13].Value = objRecipeVO.m_strRecipeType;//处方类型（0-》西药处方，1-》中药，2-》化验，3-》检查，4-》手术，5-》理疗）
                        parm[14].Value = objRecipeVO.intCreatetype;
                        parm[15].Value = objRecipeVO.intDeptmed;
                        // archtakeflag_int is forced to 1 when intCreatetype is 1 and the register
                        // id is not blank after trimming. intCreatetype 1 with a blank register id
                        // stores intArchtakeflag, as does any other intCreatetype. The register id
                        // is only trimmed when intCreatetype is 1, because && stops at the first
                        // false test.
                        if (objRecipeVO.intCreatetype == 1 && objRecipeVO.m_strRegisterID.Trim() != string.Empty)//急诊保险
                        {
                            parm[16].Value = 1;
                        }
                        else
                        {
                            parm[16].Value = objRecipeVO.intArchtakeflag;
                        }
                        parm[17].Value = objRecipeVO.opfurtherdiagflag;
                        parm[18].Value = objRecipeVO.m_strConfirmDesc;
                        // Only an exactly empty original date falls back to the database time. Any
                        // other text, including spaces, goes through Convert.ToDateTime under the
                        // server culture, and text it cannot parse throws and ends the charge with
                        // -2.
                        if (objRecipeVO.m_strRecipeOrgDate == string.Empty)
                        {
                            parm[19].Value = dtmNow;
                        }
                        else
                        {
                            parm[19].Value = Convert.ToDateTime(objRecipeVO.m_strRecipeOrgDate);
                        }
                        // The two booleans are stored as 1 or 0 in wmisused_int and
                        // ishjalririarecipe.
                        parm[20].Value = objRecipeVO.m_blnWmIsUse ? 1:0;
                        parm[21].Value = p_strHjalririaId;
                        parm[22].Value = objRecipeVO.blHjalriria ? 1:0;
                        //决定是否为急诊保险处方。如果是急诊保险，intCreatetype=1，且为急诊挂号
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRes1, parm);
                    }
                    else
                    {
                        // A green recipe is not reinserted. Its existing row gets the database
                        // time as record date and pstauts_int 2, but only if greenflag_int is 1; a
                        // row without that flag is left unchanged.
                        strSql = "update t_opr_outpatientrecipe b set b.recorddate_dat = sysdate, b.pstauts_int = 2 where b.greenflag_int = 1 and b.outpatrecipeid_chr = ? and b.hjalririaid_chr = ?";
                        objHRPSvc.CreateDatabaseParameter(2, out parm);
                        parm[0].Value = objRecipeVO.m_strOutpatRecipeID;
                        parm[1].Value = p_strHjalririaId;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRes1, parm);
                    }
                    #endregion

                    //更新附加项目的处方是否已收费
                    strSql = "update t_opr_attachrelation set status_int = 1 where sourceitemid_vchr = ? and hjalririaid_chr = ?";
                    // Attached-item rows whose source item is this recipe are marked status 1 on
                    // every pass, for green and non-green charges alike.
                    objHRPSvc.CreateDatabaseParameter(2, out parm);
                    parm[0].Value = objRecipeVO.m_strOutpatRecipeID;
                    parm[1].Value = p_strHjalririaId;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRes1, parm);

                    // Only for this one hjalriria id, and only when setting '6020' for it reads
                    // "1", are the imaging apply rows of this recipe marked paid.
                    if (p_strHjalririaId.Equals("0000506"))
                    {
                        // Only the first column of the first returned row is read. A missing
                        // setting, a null or empty table, or any value other than the text "1"
                        // skips the imaging update.
                        strSql = "select a.setstatus_int from t_sys_setting a where a.setid_chr = '6020' and a.hjalririaid_chr = ?";
                        DataTable dtStatus = null;
                        objHRPSvc.CreateDatabaseParameter(1, out parm);
                        parm[0].Value = p_strHjalririaId;
                        lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtStatus, parm);
                        if (dtStatus != null && dtStatus.Rows.Count > 0 && dtStatus.Rows[0][0].ToString().Equals("1"))
                        {
                            strSql = "update t_gtpacs_apply t set t.coststatus_int = 1 where sourceitemid_vchr = ? and hjalririaid_chr = ?";
                            objHRPSvc.CreateDatabaseParameter(2, out parm);
                            parm[0].Value = objRecipeVO.m_strOutpatRecipeID;
                            parm[1].Value = p_strHjalririaId;
                            lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRes1, parm);
                        }
                    }

                    #region 向检验接口发送信息
                    // The LIS interface object is optional. If its constructor throws, the error
                    // is swallowed and the whole LIS block is skipped for this recipe.
                    jalmeDor.Mt.Interface.Server.clsLisInterface objLisIface = null;
                    try
                    {
                        objLisIface = new clsLisInterface();
                    }
                    catch { }
                    if (objLisIface != null)
                    {
                        string strResult = string.Empty;
                        clsInfChargeStatus_VO objInfChargeStatusVo = new clsInfChargeStatus_VO();
                        objInfChargeStatusVo.m_strOutPatrecipeID = objRecipeVO.m_strOutpatRecipeID;
                        // The LIS notice carries this recipe's id together with the first invoice
                        // number, whichever invoice the recipe belongs to. An empty invoice array
                        // throws here and ends the charge with -2.
                        objInfChargeStatusVo.m_strINVOICENO = Invoice_VOArr[0].m_strINVOICENO_VCHR;
                        try
                        {
                            // Only an explicit false from m_blnUpdateChargeStatus aborts the
                            // charge, with -100. An exception from the call is swallowed by the
                            // empty catch, and the loop carries on to the next step.
                            bool blnTag = objLisIface.m_blnUpdateChargeStatus(objInfChargeStatusVo, LisPatientType.Outpatient, p_enmHjalriria, p_strHjalririaId, ref strResult);
                            objLisIface = null;
                            if (!blnTag)
                            {
                                ContextUtil.SetAbort();
                                return -100;
                            }
                        }
                        catch
                        {
                        }

                    }
                    objLisIface = null;
                    #endregion

                    #region 向RIS接口发送信息
                    // Branches on m_strHjalririaCode, a separate argument from p_strHjalririaId. For
                    // this code the study rows are matched by recipe id; for all others they are
                    // matched by checkapply_vchr, once per invoice.
                    if (m_strHjalririaCode == "0000572")
                    {
                        // For this hjalriria code the study rows are only flagged charged;
                        // studystate, chargedatetime and status_int are not touched.
                        strSql = "update t_patientandstudyinfo a set a.charged = 1 where a.studypatientin = ? and a.hjalririaid_chr = ?";
                        objHRPSvc.CreateDatabaseParameter(2, out parm);
                        parm[0].Value = objRecipeVO.m_strOutpatRecipeID;
                        parm[1].Value = p_strHjalririaId;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRes1, parm);
                    }
                    else
                    {
                        // The statement binds only the charge time, an invoice field and the
                        // hjalriria id, and none of them comes from objRecipeVO. With three
                        // recipes and two invoices, the same two updates therefore run three times
                        // each. The charge time is DateTime.Now.ToString() under the server
                        // culture, which has to match the to_date mask.
                        strSql = "update t_patientandstudyinfo set studystate = 0, chargedatetime = to_date (?,'yyyy-mm-dd hh24:mi:ss'),status_int = 1 where checkapply_vchr = ? and hjalririaid_chr = ?";
                        for (int i = 0; i < Invoice_VOArr.Length; i++)
                        {
                            objHRPSvc.CreateDatabaseParameter(3, out parm);
                            //更新收费时间
                            parm[0].Value = DateTime.Now.ToString();
                            // At this point m_strOUTPATRECIPEID_CHR still holds what the caller
                            // put on the invoice. It is replaced by the first recipe id only
                            // later, when the invoices are saved.
                            parm[1].Value = Invoice_VOArr[i].m_strOUTPATRECIPEID_CHR;
                            parm[2].Value = p_strHjalririaId;
                            lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRes1, parm);
                        }
                    }
                    #endregion

                    //向PACS传输医嘱收费信息
                    if (m_strHjalririaCode == "0000506")
                    {
                        // Second imaging table, for one hjalriria code only. Rows are marked
                        // charged and unread ('0'), with the database time.
                        strSql = "update t_patientandstudyinfo_b a set a.charged = 1 , a.readed = '0',\r\n" +
                                    "                                    a.CHARGEDATETIME=sysdate where a.studypatientin = ? and a.hjalririaid_chr = ?";
                        objHRPSvc.CreateDatabaseParameter(2, out parm);
                        parm[0].Value = objRecipeVO.m_strOutpatRecipeID;
                        parm[1].Value = p_strHjalririaId;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRes1, parm);
                    }

                    #region 保存处方医嘱
                    if (!p_blnGreenRecipe)
                    {
                        //由于检验医嘱的添加, 界面增加自动化的功能, 处方收费时不要先删除以前的处方医嘱表,以防止数据丢失
                        if (RecipeOrderArr.Count > 0)
                        {
                            // Old order rows for this recipe are deleted here, inside the loop,
                            // while the new ones are bulk-inserted after the loop. The delete has
                            // to stay first, or it would remove rows just written. When no order
                            // rows were sent, the delete is skipped and existing orders stay.
                            strSql = "delete from t_opr_outpatient_orderdic a where a.outpatrecipeid_chr = ? and a.hjalririaid_chr = ?";
                            objHRPSvc.CreateDatabaseParameter(2, out parm);
                            parm[0].Value = objRecipeVO.m_strOutpatRecipeID;
                            parm[1].Value = p_strHjalririaId;
                            lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRes1, parm);
                        }

                        // Every entry of MedicineSendArr is written once per recipe. Each pass
                        // rewrites the entry's recipe id to the current recipe and inserts it, so
                        // two recipes and three entries give six rows. Afterwards every entry
                        // holds the last recipe's id.
                        foreach (clsMedrecipesend_VO objMedRecipeVO in MedicineSendArr)
                        {
                            objMedRecipeVO.m_strOUTPATRECIPEID_CHR = objRecipeVO.m_strOutpatRecipeID;//关联处方号
                            strSql = "insert into t_opr_medrecipesend\r\n" +
                                     "                                                (outpatrecipeid_chr, recipetype_int, medstoreid_chr,\r\n" +
                                     "                                                 windowid_chr, pstatus_int, senddate_dat, sendemp_chr, sendwindowid,hjalririaid_chr\r\n" +
                                     "                                                )\r\n" +
                                     "                                         values (?, ?, ?,\r\n" +
                                     "                                                 ?, ?, to_date (?, 'yyyy-mm-dd hh24:mi:ss'), ?, ? ,?\r\n" +
                                     "                                                )";
                            // Nine parameters fill nine columns. The send date is passed as text
                            // through to_date, so m_strSENDDATE_DAT must be in 'yyyy-mm-dd
                            // hh24:mi:ss' form.
                            objHRPSvc.CreateDatabaseParameter(9, out parm);
                            parm[0].Value = objMedRecipeVO.m_strOUTPATRECIPEID_CHR;//处方号
                            parm[1].Value = objMedRecipeVO.m_strRECIPETYPE_INT;//处方类型
                            parm[2].Value = objMedRecipeVO.m_strMedstroeID_CHR;//药房ID
                            parm[3].Value = objMedRecipeVO.m_strWINDOWID_CHR;//药窗口ID
                            parm[4].Value = objMedRecipeVO.m_intPSTATUS_INT;//配药状态
                            parm[5].Value = objMedRecipeVO.m_strSENDDATE_DAT;//配药日期
                            parm[6].Value = objMedRecipeVO.m_strSENDEMP_CHR;//配药人
                            parm[7].Value = objMedRecipeVO.m_strSendWINDOWID_CHR;//发药窗口
                            parm[8].Value = p_strHjalririaId;
                            lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRes1, parm);
                        }
                    }
                    #endregion
                }

                #region 保存检验接口数据
                // Lab interface rows are written once per charge, after the loop, for green and
                // non-green charges alike. Each row uses the first recipe id as pat_zyh and the
                // first invoice number as pat_rcpt_no. pat_exec_datetime gets the database time
                // and pat_print_flag gets 0. Those two literals are why 22 parameters cover 24
                // columns.
                if (LisInterfaceArr.Count > 0)
                {
                    for (int i = 0; i < LisInterfaceArr.Count; i++)
                    {
                        strSql = "insert into lis_getyz\r\n" +
                                       "                                            (pat_name, pat_sex, pat_age, pat_dept_name, pat_dept_code,\r\n" +
                                       "                                             pat_bed_no, pat_zyh, pat_cardno, pat_times, pat_itemcode,\r\n" +
                                       "                                             pat_itemprice, pat_itemname, pat_itemnum, pat_yzh, pat_sf_flag,\r\n" +
                                       "                                             pat_exec_datetime, pat_doctor, pat_doctor_code,\r\n" +
                                       "                                             pat_diag, pat_fc_flag, pat_type, pat_print_flag, pat_rcpt_no  ,hjalririaid_chr\r\n" +
                                       "                                            )\r\n" +
                                       "                                     values (?, ?, ?, ?, ?,\r\n" +
                                       "                                             ?, ?, ?, ?, ?,\r\n" +
                                       "                                             ?, ?, ?, ?, ?,\r\n" +
                                       "                                             sysdate, ?, ?,\r\n" +
                                       "                                             ?, ?, ?, 0, ?  ,?\r\n" +
                                       "                                            )";
                        objHRPSvc.CreateDatabaseParameter(22, out parm);
                        // The as cast yields null for an entry of any other type. The first
                        // property read then throws, and the whole charge ends with -2.
                        clsLISInterface1_VO objLisIfaceVo = LisInterfaceArr[i] as clsLISInterface1_VO;
                        parm[0].Value = objLisIfaceVo.pat_name;
                        parm[1].Value = objLisIfaceVo.pat_sex;
                        parm[2].Value = objLisIfaceVo.pat_age;
                        parm[3].Value = objLisIfaceVo.pat_dept_name;
                        parm[4].Value = objLisIfaceVo.pat_dept_code;
                        parm[5].Value = objLisIfaceVo.pat_bed_no;
                        parm[6].Value = strOutPatRecipeId;
                        parm[7].Value = objLisIfaceVo.pat_cardno;
                        parm[8].Value = objLisIfaceVo.pat_times;
                        parm[9].Value = objLisIfaceVo.pat_itemcode;
                        parm[10].Value = objLisIfaceVo.pat_itemprice;
                        parm[11].Value = objLisIfaceVo.pat_itemname;
                        parm[12].Value = objLisIfaceVo.pat_itemnum;
                        parm[13].Value = objLisIfaceVo.pat_yzh;
                        parm[14].Value = "1";//是否已收费, 0为未收费, 1为已收费, 检验已收费
                        parm[15].Value = objLisIfaceVo.pat_doctor;
                        parm[16].Value = objLisIfaceVo.pat_doctor_code;
                        parm[17].Value = objLisIfaceVo.pat_diag;
                        parm[18].Value = objLisIfaceVo.pat_fc_flag;
                        parm[19].Value = objLisIfaceVo.pat_type;
                        parm[20].Value = Invoice_VOArr[0].m_strINVOICENO_VCHR;
                        parm[21].Value = p_strHjalririaId;

                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRes1, parm);
                    }
                }
                #endregion

                #region 保存ris接口数据
                if (PacsInterfaceArr.Count > 0)
                {
                    for (int i = 0; i < PacsInterfaceArr.Count; i++)
                    {
                        // Imaging study rows. checkapply_vchr is seq_orderexecid left-padded with
                        // zeros to 18 digits, so 12345 becomes "000000000000012345", and applydate
                        // is sysdate. That leaves 20 parameters for 22 columns. studypatientin is
                        // the first recipe id, which is what the per-recipe update above matches
                        // on for one hjalriria code.
                        strSql = "insert into t_patientandstudyinfo\r\n" +
                                       "                                            (patientid, patientnamechinese, patientsex, patientage, ageunit,\r\n" +
                                       "                                             appliephysician, appliedepartment, studybodypart,\r\n" +
                                       "                                             clinicdiagnose, clinicsymptom, studyrequesmemo, studypatientin,\r\n" +
                                       "                                             studypatientbed, payquantity, telephone, othercontact,\r\n" +
                                       "                                             studypatientout, idchina, charged, checkapply_vchr, applydate_dat,hjalririaid_chr\r\n" +
                                       "                                            )\r\n" +
                                       "                                     values (?, ?, ?, ?, ?,\r\n" +
                                       "                                             ?, ?, ?,\r\n" +
                                       "                                             ?, ?, ?, ?,\r\n" +
                                       "                                             ?, ?, ?, ?,\r\n" +
                                       "                                             ?, ?, ?, lpad(seq_orderexecid.nextval, 18, '0'), sysdate,?\r\n" +
                                       "                                            )";
                        objHRPSvc.CreateDatabaseParameter(20, out parm);
                        // As with the lab rows, an entry that is not a clsPACSInterface_VO becomes
                        // null and ends the charge with -2 when its first property is read.
                        clsPACSInterface_VO objPacsIfaceVo = PacsInterfaceArr[i] as clsPACSInterface_VO;
                        parm[0].Value = objPacsIfaceVo.patientid;
                        parm[1].Value = objPacsIfaceVo.patientnamechinese;
                        parm[2].Value = objPacsIfaceVo.patientsex;
                        parm[3].Value = objPacsIfaceVo.patientage;
                        parm[4].Value = objPacsIfaceVo.ageunit;
                        parm[5].Value = objPacsIfaceVo.appliephysician;
                        parm[6].Value = objPacsIfaceVo.appliedepartment;
                        parm[7].Value = objPacsIfaceVo.studybodypart;
                        parm[8].Value = objPacsIfaceVo.clinicdiagnose;
                        parm[9].Value = objPacsIfaceVo.clinicsymptom;
                        parm[10].Value = objPacsIfaceVo.studyrequesmemo;
                        parm[11].Value = strOutPatRecipeId;
                        parm[12].Value = objPacsIfaceVo.studypatientbed;
                        parm[13].Value = objPacsIfaceVo.payquantity;
                        parm[14].Value = objPacsIfaceVo.telephone;
                        parm[15].Value = objPacsIfaceVo.othercontact;
                        parm[16].Value = objPacsIfaceVo.studypatientout;
                        parm[17].Value = objPacsIfaceVo.idchina;
                        //发送到PACS系统
                        parm[18].Value = "1";
                        parm[19].Value = p_strHjalririaId;

                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRes1, parm);
                    }
                }
                #endregion

                #region 保存收费项目
                // The six ArrayLists collect detail rows by strType for the per-category tables,
                // and the two typed lists collect types 0007 and 0008. All of them stay null when
                // no detail rows were sent, which is why they are only read inside the detail
                // block.
                ArrayList alFee = null;
                ArrayList alTest = null;
                ArrayList alCheck = null;
                ArrayList alOps = null;
                ArrayList alOth = null;
                ArrayList alDrug = null;
                List<clsRecipeDetail_VO> VoList1 = null;
                List<clsRecipeDetail_VO> VoList2 = null;
                // i1 is a column cursor shared by every bulk insert below. It first counts columns
                // to allocate them, then is reset to -1 for each row and pre-incremented for each
                // value, so the n-th SetValue call of a row fills column n.
                int i1 = 0;
                //收费项目医嘱表
                if (RecipeOrderArr.Count > 0 && !p_blnGreenRecipe)
                {
                    // Orders are saved only outside the green channel and only when any were sent.
                    // orderid_int comes from seq_recipeorderid, which leaves 21 parameters for 22
                    // columns.
                    strSql = @"insert into t_opr_outpatient_orderdic
                                        (orderid_int, outpatrecipeid_chr, tableindex_int, orderque_int,
                                         orderdicid_chr, orderdicname_vchr, spec_vchr, qty_dec,
                                         attachid_vchr, sampleid_vchr, checkpartid_vchr, pricemny_dec,
                                         totalmny_dec, attachorderid_vchr, attachorderbasenum_dec,
                                         sbbasemny_dec, execdeptid_chr, execdeptname_vchr, billrowno_int, quickflag_int,desc_vchr,hjalririaid_chr
                                        )
                                 values (seq_recipeorderid.nextval, ?, ?, ?,
                                         ?, ?, ?, ?,
                                         ?, ?, ?, ?,
                                         ?, ?, ?,
                                         ?, ?, ?, ?, ? ,?,?
                                        )";


                    //批量插入处方医嘱表
                    DbType[] Arr1 = new DbType[21] { DbType.String, DbType.Int32, DbType.Int32, DbType.String, DbType.String, 
                         DbType.String,DbType.Decimal,DbType.String,DbType.String,DbType.String,
                        DbType.Decimal,DbType.Decimal,DbType.String,DbType.Decimal,DbType.Decimal,
                        DbType.String,DbType.String,DbType.Int32,DbType.Int32,DbType.String,DbType.String};

                    // Arr2 is column-major: Arr2[k] holds column k for every order row, and
                    // Arr1[k] gives that column's DbType. Both arrays must keep the same 21-entry
                    // order as the placeholders. For three orders, Arr2 is 21 arrays of three
                    // values each.
                    object[][] Arr2 = new object[21][];

                    for (i1 = 0; i1 < Arr2.Length; i1++)
                    {
                        Arr2.SetValue(new object[RecipeOrderArr.Count], i1);
                    }

                    // Rows are written by index i into each column array. An order whose recipe id
                    // is blank after trimming falls back to the first recipe id.
                    for (int i = 0; i < RecipeOrderArr.Count; i++)
                    {
                        clsOutpatientOrderRecipeDe_VO objRecipeOrderVo = RecipeOrderArr[i] as clsOutpatientOrderRecipeDe_VO;

                        //赋值
                        i1 = -1;
                        ((Array)Arr2.GetValue(++i1)).SetValue(objRecipeOrderVo.m_strOutpatRecipeID.Trim() == string.Empty ? strOutPatRecipeId : objRecipeOrderVo.m_strOutpatRecipeID, i);//关联处方号
                        ((Array)Arr2.GetValue(++i1)).SetValue(objRecipeOrderVo.m_strTableIndex, i);//医嘱表类型
                        ((Array)Arr2.GetValue(++i1)).SetValue(objRecipeOrderVo.m_strRowNo, i);//行号
                        ((Array)Arr2.GetValue(++i1)).SetValue(objRecipeOrderVo.m_strOrderID, i);//医嘱标准库ID
                        ((Array)Arr2.GetValue(++i1)).SetValue(objRecipeOrderVo.m_strOrderName, i);//医嘱标准库名称
                        ((Array)Arr2.GetValue(++i1)).SetValue(objRecipeOrderVo.m_strOrderSpec, i);//医嘱标准库规格
                        ((Array)Arr2.GetValue(++i1)).SetValue(objRecipeOrderVo.m_decQty, i);//医嘱标准库数量
                        ((Array)Arr2.GetValue(++i1)).SetValue(objRecipeOrderVo.m_strAttachID, i);//附加项目ID
                        ((Array)Arr2.GetValue(++i1)).SetValue(objRecipeOrderVo.m_strSampleID, i);//标本ID
                        ((Array)Arr2.GetValue(++i1)).SetValue(objRecipeOrderVo.m_strCheckPartID, i);//检查部位ID
                        ((Array)Arr2.GetValue(++i1)).SetValue(objRecipeOrderVo.m_decPriceMny, i);//收费标准医嘱单价
                        ((Array)Arr2.GetValue(++i1)).SetValue(objRecipeOrderVo.m_decTotalMny, i);//收费标准医嘱总价
                        ((Array)Arr2.GetValue(++i1)).SetValue(objRecipeOrderVo.m_strAttachOrderID, i);//附加项目所对应的医嘱ID
                        ((Array)Arr2.GetValue(++i1)).SetValue(objRecipeOrderVo.m_decAttachOrderBaseNum, i);//附加项目所对应的医嘱明细的基本本数
                        ((Array)Arr2.GetValue(++i1)).SetValue(objRecipeOrderVo.m_decSbBaseMny, i);//收费标准医嘱总价的社保部分
                        ((Array)Arr2.GetValue(++i1)).SetValue(objRecipeOrderVo.m_strExecDeptID, i);//执行科室
                        ((Array)Arr2.GetValue(++i1)).SetValue(objRecipeOrderVo.m_strExecDeptName, i);//执行科室名称
                        ((Array)Arr2.GetValue(++i1)).SetValue(objRecipeOrderVo.m_strBillNo, i);//单据号
                        ((Array)Arr2.GetValue(++i1)).SetValue(objRecipeOrderVo.m_strQuickflag, i);//以下为发送需要的项目
                        ((Array)Arr2.GetValue(++i1)).SetValue(objRecipeOrderVo.m_strDesc, i);
                        ((Array)Arr2.GetValue(++i1)).SetValue(p_strHjalririaId, i);
                   }

                    // The SQL, the column arrays and their types go to
                    // m_lngSaveArrayWithParameters in a single call rather than one statement per
                    // row.
                    lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSql, Arr2, Arr1);
                }

                #region 收费项目明细表
                // Detail rows are handled whenever any exist, green or not. All of them go to
                // t_opr_oprecipeitemde, and outside the green channel each one is also routed by
                // strType to one per-category table.
                if (RecipeDetail_VOArr.Length > 0)
                {
                    alFee = new ArrayList();
                    alTest = new ArrayList();
                    alCheck = new ArrayList();
                    alDrug = new ArrayList();
                    alOps = new ArrayList();
                    alOth = new ArrayList();
                    VoList2 = new List<clsRecipeDetail_VO>();
                    VoList1 = new List<clsRecipeDetail_VO>();
                    //处方明细表
                    strSql = "insert into t_opr_oprecipeitemde\r\n" +
                                   "                                            (outpatrecipeid_chr, itemid_chr, qty_dec, unitid_chr, price_mny,\r\n" +
                                   "                                             tolprice_mny, discount_dec, recipetype_int, execdeptid_chr, billrowno_int,\r\n" +
                                   "                                             unittype_int, unitscale_dec, ispatientmed_int   ,hjalririaid_chr\r\n" +
                                   "                                            )\r\n" +
                                   "                                     values (?, ?, ?, ?, ?,\r\n" +
                                   "                                             ?, ?, ?, ?, ?,\r\n" +
                                   "                                             ?, ?, ?,?\r\n" +
                                   "                                            )";

                    //批量插入处方明细表
                    DbType[] Arr11 = new DbType[14] { DbType.String, DbType.String, DbType.Decimal, DbType.String, DbType.Decimal, 
                         DbType.Decimal,DbType.Decimal,DbType.String,DbType.String,DbType.Int32,
                        DbType.String,DbType.String,DbType.Int32,DbType.String};

                    // Same column-major layout as the order insert, with 14 columns matching the
                    // 14 entries of Arr11 and the 14 placeholders.
                    object[][] Arr22 = new object[14][];

                    for (i1 = 0; i1 < Arr22.Length; i1++)
                    {
                        Arr22.SetValue(new object[RecipeDetail_VOArr.Length], i1);
                    }

                    //初始化处方费用
                    for (int i = 0; i < RecipeDetail_VOArr.Length; i++)
                    {
                        //归类操作
                        switch (RecipeDetail_VOArr[i].strType)
                        {
                            // strType picks the category list. A code outside 0001 to 0008 matches
                            // no case, so that row reaches only the item detail table. Codes 0001,
                            // 0007 and 0008 also set m_strShowType on the caller's object before
                            // it is listed.
                            case "0001":
                                RecipeDetail_VOArr[i].m_strShowType = "1";//收费流任务
                                alFee.Add(RecipeDetail_VOArr[i]);
                                break;
                            case "0002":
                                alTest.Add(RecipeDetail_VOArr[i]);
                                break;
                            case "0003":
                                alCheck.Add(RecipeDetail_VOArr[i]);
                                break;
                            // Code 0004 rows collect in alDrug, which feeds
                            // t_opr_outpatienttestrecipede. Code 0002 rows collect in alTest,
                            // which feeds t_opr_outpatientcmrecipede. Follow each list to its
                            // insert to see where a type ends up.
                            case "0004":
                                alDrug.Add(RecipeDetail_VOArr[i]);
                                break;
                            case "0005":
                                alOps.Add(RecipeDetail_VOArr[i]);
                                break;
                            case "0006":
                                alOth.Add(RecipeDetail_VOArr[i]);
                                break;
                            case "0007":
                                RecipeDetail_VOArr[i].m_strShowType = "7";//理疗
                                VoList2.Add(RecipeDetail_VOArr[i]);//理疗项目
                                break;
                            case "0008":
                                RecipeDetail_VOArr[i].m_strShowType = "8";//护理
                                VoList1.Add(RecipeDetail_VOArr[i]);//护理项目
                                break;
                        }

                        //赋值
                        i1 = -1;
                        ((Array)Arr22.GetValue(++i1)).SetValue(RecipeDetail_VOArr[i].m_strOutpatRecipeID.Trim() == string.Empty ? strOutPatRecipeId : RecipeDetail_VOArr[i].m_strOutpatRecipeID, i); //处方ID
                        ((Array)Arr22.GetValue(++i1)).SetValue(RecipeDetail_VOArr[i].strCharegeItemID, i); //项目ID
                        ((Array)Arr22.GetValue(++i1)).SetValue(RecipeDetail_VOArr[i].decQuantity, i); //数量
                        ((Array)Arr22.GetValue(++i1)).SetValue(RecipeDetail_VOArr[i].strUint, i);//单位
                        ((Array)Arr22.GetValue(++i1)).SetValue(RecipeDetail_VOArr[i].decPrice, i);//单价
                        ((Array)Arr22.GetValue(++i1)).SetValue(RecipeDetail_VOArr[i].decSumMoney, i);//金额
                        ((Array)Arr22.GetValue(++i1)).SetValue(RecipeDetail_VOArr[i].decDiscount / 100, i);//折扣
                        ((Array)Arr22.GetValue(++i1)).SetValue(RecipeDetail_VOArr[i].strType, i);//处方类型
                        ((Array)Arr22.GetValue(++i1)).SetValue(RecipeDetail_VOArr[i].m_strExecDeptID, i);//执行科室
                        ((Array)Arr22.GetValue(++i1)).SetValue(RecipeDetail_VOArr[i].strBillNO, i);//单据号
                        ((Array)Arr22.GetValue(++i1)).SetValue(RecipeDetail_VOArr[i].UnitType, i);//单位类型
                        ((Array)Arr22.GetValue(++i1)).SetValue(RecipeDetail_VOArr[i].UnitScale, i);//换算系数
                        ((Array)Arr22.GetValue(++i1)).SetValue(RecipeDetail_VOArr[i].m_intIsPatMed, i);//是否患者自带药
                        ((Array)Arr22.GetValue(++i1)).SetValue(p_strHjalririaId, i);
                    }

                    // In this table discount_dec gets decDiscount / 100, so a discount of 90 is
                    // stored as 0.9. The per-category tables below store decDiscount unchanged,
                    // which is 90 in the same case.
                    lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSql, Arr22, Arr11);

                    // The per-category tables are written only outside the green channel.
                    // objRecipeVO here is a detail row, not the recipe object of the loop above.
                    if (!p_blnGreenRecipe)
                    {
                        //如果处方为西药处方.则保存处方费用(西药处方)
                        clsRecipeDetail_VO objRecipeVO;
                        #region 西药处方
                        // Type 0001 rows go into 36 columns with outpatrecipedeid_chr from
                        // seq_recipeid, so 35 parameters are bound. This table and
                        // t_opr_outpatientcmrecipede put strRowNO in rowno_chr and strRowNO2 in
                        // rowno_vchr2. The check, test, ops and other tables put strRowNO2 in
                        // rowno_chr.
                        if (alFee.Count > 0)
                        {
                            strSql = @"insert into t_opr_outpatientpwmrecipede
                                                    (outpatrecipeid_chr, rowno_chr, itemid_chr, unitid_chr,
                                                     tolqty_dec, unitprice_mny, tolprice_mny, outpatrecipedeid_chr,
                                                     discount_dec, medstoreid_chr, windowid_chr, usageid_chr,
                                                     freqid_chr, qty_dec, days_int, hypetest_int, desc_vchr,
                                                     itemspec_vchr, dosage_dec, dosageunit_chr, attachparentid_vchr,
                                                     attachitembasenum_dec, usageparentid_vchr, usageitembasenum_dec,
                                                     itemname_vchr, deptmed_int, execdeptid_chr, execdeptname_vchr, rowno_vchr2, 
                                                     billrowno_int, unittype_int, unitscale_dec, inhjalririausetimes_dec, ispatientmed_int ,hjalririaid_chr,SHOWTYPE_CHR     
                                                    )
                                             values (?, ?, ?, ?,
                                                     ?, ?, ?, seq_recipeid.nextval,
                                                     ?, ?, ?, ?,
                                                     ?, ?, ?, ?, ?,
                                                     ?, ?, ?, ?,
                                                     ?, ?, ?,
                                                     ?, ?, ?, ?, ?, 
                                                     ?, ?, ?, ?, ?,?,?
                                                    )";

                            // WMSendArr1 follows the placeholder order, not the column list. The
                            // sequence-filled eighth column has no placeholder, so from there on
                            // the type index is one behind the column position.
                            DbType[] WMSendArr1 = new DbType[35] { DbType.String, DbType.String, DbType.String, DbType.String, DbType.Decimal, 
                         DbType.Decimal,DbType.Decimal,DbType.Decimal,DbType.String,DbType.String,DbType.String,
                        DbType.String,DbType.String,DbType.String,DbType.String,DbType.String,
                        DbType.String,DbType.Decimal,DbType.String,DbType.String,DbType.Decimal,
                        DbType.String,DbType.Decimal,DbType.String,
                        DbType.Int32, DbType.String, DbType.String, DbType.String, DbType.Int32, 
                        DbType.String, DbType.String, DbType.Decimal, DbType.Int32, DbType.String, DbType.String};

                            object[][] WMSendArr2 = new object[35][];

                            for (i1 = 0; i1 < WMSendArr2.Length; i1++)
                            {
                                WMSendArr2.SetValue(new object[alFee.Count], i1);
                            }
                            // Each row ends with m_strShowType, which the switch above set to "1"
                            // for every row in this list.
                            for (int i = 0; i < alFee.Count; i++)
                            {
                                objRecipeVO = alFee[i] as clsRecipeDetail_VO;
                                i1 = -1;
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_strOutpatRecipeID.Trim() == string.Empty ? strOutPatRecipeId : objRecipeVO.m_strOutpatRecipeID, i); //处方ID
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strRowNO, i); //药品行号
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strCharegeItemID, i); //项目ID
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strUint, i); //单位
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.decQuantity, i);//数量
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.decPrice, i);//单价
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.decSumMoney, i);//金额
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.decDiscount, i); //折扣
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strMedstroeID, i); //药房
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strWindowsID, i); //窗口
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strUsageID, i); //用法
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strFrequencyID, i); //频次
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strDosage, i); //用量
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strDays, i); //天数
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strHYPETEST_INT, i ); //是否皮试
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strDESC_VCHR, i); //备注
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_strItemspec, i); //药品规格
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_decDosage, i); //基本剂量
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_strDosageunit, i); //单次剂量单位
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_strATTACHPARENTID_VCHR, i); //收费项目对应医嘱ID
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_decAttachitembasenum, i); //对应的医嘱明细以基本单位取整的本数
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_strUSAGEPARENTID_VCHR, i); //药品对应医嘱ID
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_decUsageitembasenum, i); //药品对应的医嘱明细以基本单位取整的本数
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_strItemname, i); //项目名称
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_intDeptmed, i); //科室自备药
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_strExecDeptID, i); //执行科室
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_strExecDeptName, i); //执行科室名称
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strRowNO2, i); //行号
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strBillNO, i); //单据号
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.UnitType, i); //单位类型
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.UnitScale, i); //换算系数
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.decInHjalririaUseTimes, i);
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_intIsPatMed, i); //是否患者自带药
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(p_strHjalririaId, i);
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_strShowType, i);
                            }
                            lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSql, WMSendArr2, WMSendArr1);
                        }
                        #endregion
                        #region  中药处方
                        //如果处方为中药处方.则保存处方费用(中药处方)
                        if (alTest.Count > 0)
                        {
                            // Type 0002 rows go into 24 columns with 23 parameters. Quantity is
                            // split by CMFs: min_qty_dec and qty_dec both get decQuantity / CMFs
                            // and times_int gets CMFs, so 30 with CMFs 3 stores 10 and 3. A CMFs
                            // of 0 throws DivideByZeroException and ends the charge with -2.
                            strSql = @"insert into t_opr_outpatientcmrecipede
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

                            // 23 types for 23 placeholders. times_int is typed Int32 while CMFs is
                            // a decimal, so a fractional CMFs is handed to the parameter as it
                            // stands.
                            DbType[] WMSendArr1 = new DbType[23] { DbType.String, DbType.String, DbType.String, DbType.String, DbType.Decimal, 
                         DbType.Decimal,DbType.Decimal,DbType.Decimal,DbType.Int32,DbType.String,DbType.String,
                        DbType.String,DbType.Decimal,DbType.String, DbType.String, DbType.String, 
                        DbType.Int32, DbType.String, DbType.String, DbType.String, DbType.String, DbType.Int32, DbType.String };

                            object[][] WMSendArr2 = new object[23][];

                            for (i1 = 0; i1 < WMSendArr2.Length; i1++)
                            {
                                WMSendArr2.SetValue(new object[alTest.Count], i1);
                            }
                            for (int i = 0; i < alTest.Count; i++)
                            {
                                objRecipeVO = alTest[i] as clsRecipeDetail_VO;
                                i1 = -1;
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_strOutpatRecipeID.Trim() == string.Empty ? strOutPatRecipeId : objRecipeVO.m_strOutpatRecipeID, i); //处方ID
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strRowNO, i); //药品行号
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strCharegeItemID, i); //项目ID
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strUint, i); //单位
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.decQuantity / CMFs, i);//数量
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.decPrice, i);//单价
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.decSumMoney, i);//金额
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.decDiscount, i); //折扣
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(CMFs, i);//次数
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strMedstroeID, i); //药房
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strWindowsID, i); //窗口
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strUsageID, i); //用法
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.decQuantity / CMFs, i); // 用量
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strCMedicineUsage, i); //中药处方使用方法
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_strItemname, i); //项目名称
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_strItemspec, i); //项目规格
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_intDeptmed, i); //科室自备药
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strDESC_VCHR, i); //备注
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_strExecDeptID, i); //执行科室
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_strExecDeptName, i); //执行科室名称
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strRowNO2, i); //行号
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strBillNO, i); //单据号
                                ((Array)WMSendArr2.GetValue(++i1)).SetValue(p_strHjalririaId, i);
                            }
                            lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSql, WMSendArr2, WMSendArr1);
                        }
                        #endregion
                        #region  其它发送项目
                        //如果处方为其它处方(检验,检查,其它处方),则保存处方费用(其它处方)
                        if (alCheck.Count > 0)
                        {
                            // Type 0003 rows go into 25 columns with 24 parameters. attachid_vchr
                            // takes strApplyID and itemusagedetail_vchr takes strDESC_VCHR.
                            // m_strOrderID has every "[PK]" removed before it is stored, so
                            // "[PK]123" becomes "123".
                            strSql = @"insert into t_opr_outpatientchkrecipede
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
                                                     ?, ?, ?, ?, ?, ?, ?
                                                    )";

                            DbType[] TEstSEndArr1 = new DbType[24] { DbType.String, DbType.String, DbType.String, DbType.Decimal, 
                         DbType.Decimal,DbType.Decimal,DbType.String,DbType.Decimal,DbType.String, DbType.String, DbType.String,
                        DbType.Decimal, DbType.String, DbType.Decimal, DbType.String, DbType.String,
                        DbType.String, DbType.String, DbType.String, DbType.Decimal,DbType.String,DbType.String,DbType.Int32,DbType.String };

                            object[][] TestSendArr2 = new object[24][];

                            for (i1 = 0; i1 < TestSendArr2.Length; i1++)
                            {
                                TestSendArr2.SetValue(new object[alCheck.Count], i1);
                            }
                            for (int i = 0; i < alCheck.Count; i++)
                            {
                                objRecipeVO = alCheck[i] as clsRecipeDetail_VO;
                                i1 = -1;
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_strOutpatRecipeID.Trim() == string.Empty ? strOutPatRecipeId : objRecipeVO.m_strOutpatRecipeID, i); //处方ID
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strRowNO2, i); //药品行号
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strCharegeItemID, i); //项目ID
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.decQuantity, i);//数量
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.decPrice, i);//单价
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.decSumMoney, i);//金额
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strApplyID, i);//附加ID
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.decDiscount, i); //折扣
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strMedstroeID, i); //药房
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strWindowsID, i); //窗口
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_strATTACHPARENTID_VCHR, i); //收费项目对应医嘱ID
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_decAttachitembasenum, i); //对应的医嘱明细以基本单位取整的本数
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_strUSAGEPARENTID_VCHR, i); //药品对应医嘱ID
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_decUsageitembasenum, i); //药品对应的医嘱明细以基本单位取整的本数
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_strItemname, i); //项目名称
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_strItemspec, i); //项目规格
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strUint, i); //项目单位
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strDESC_VCHR, i); //备注
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_strOrderID.Replace("[PK]", ""), i); //医嘱标准库ID
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_decOrderBaseNum, i); //医嘱标准库的数量（包含项目数量）
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_strExecDeptID, i); //执行科室
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_strExecDeptName, i); //执行科室名称
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strBillNO, i); //单据号
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(p_strHjalririaId, i);
                            }
                            lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSql, TestSendArr2, TEstSEndArr1);
                        }
                        // Type 0004 rows use the same column list, parameter count and value order
                        // as the type 0003 insert above. Only the target table and the source list
                        // differ.
                        if (alDrug.Count > 0)
                        {
                            strSql = @"insert into t_opr_outpatienttestrecipede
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
                                                     ?, ?, ?, ?, ?, ?, ?
                                                    )";

                            DbType[] TEstSEndArr1 = new DbType[24] { DbType.String, DbType.String, DbType.String, DbType.Decimal, 
                         DbType.Decimal,DbType.Decimal,DbType.String,DbType.Decimal,DbType.String, DbType.String, DbType.String,
                        DbType.Decimal, DbType.String, DbType.Decimal, DbType.String, DbType.String,
                        DbType.String, DbType.String, DbType.String, DbType.Decimal,DbType.String,DbType.String,DbType.Int32,DbType.String };

                            object[][] TestSendArr2 = new object[24][];

                            for (i1 = 0; i1 < TestSendArr2.Length; i1++)
                            {
                                TestSendArr2.SetValue(new object[alDrug.Count], i1);
                            }
                            for (int i = 0; i < alDrug.Count; i++)
                            {
                                objRecipeVO = alDrug[i] as clsRecipeDetail_VO;
                                i1 = -1;
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_strOutpatRecipeID.Trim() == string.Empty ? strOutPatRecipeId : objRecipeVO.m_strOutpatRecipeID, i); //处方ID
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strRowNO2, i); //药品行号
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strCharegeItemID, i); //项目ID
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.decQuantity, i);//数量
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.decPrice, i);//单价
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.decSumMoney, i);//金额
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strApplyID, i);//附加ID
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.decDiscount, i); //折扣
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strMedstroeID, i); //药房
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strWindowsID, i); //窗口
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_strATTACHPARENTID_VCHR, i); //收费项目对应医嘱ID
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_decAttachitembasenum, i); //对应的医嘱明细以基本单位取整的本数
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_strUSAGEPARENTID_VCHR, i); //药品对应医嘱ID
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_decUsageitembasenum, i); //药品对应的医嘱明细以基本单位取整的本数
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_strItemname, i); //项目名称
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_strItemspec, i); //项目规格
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strUint, i); //项目单位
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strDESC_VCHR, i); //备注
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_strOrderID.Replace("[PK]", ""), i); //医嘱标准库ID
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_decOrderBaseNum, i); //医嘱标准库的数量（包含项目数量）
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_strExecDeptID, i); //执行科室
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_strExecDeptName, i); //执行科室名称
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strBillNO, i); //单据号
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(p_strHjalririaId, i);
                            }
                            lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSql, TestSendArr2, TEstSEndArr1);
                        }
                        // Type 0005 rows add deptmed_int after itemusagedetail_vchr, which gives
                        // 26 columns and 25 parameters. The SQL, the DbType array and the value
                        // order all carry the extra Int32 in that position, so all three must move
                        // together.
                        if (alOps.Count > 0)
                        {
                            strSql = @"insert into t_opr_outpatientopsrecipede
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
                                                     ?, ?, ?, ?, ?, ?, ? , ?
                                                    )";

                            DbType[] TEstSEndArr1 = new DbType[25] { DbType.String, DbType.String, DbType.String, DbType.Decimal, 
                         DbType.Decimal,DbType.Decimal,DbType.String,DbType.Decimal,DbType.String, DbType.String, DbType.String,
                        DbType.Decimal, DbType.String, DbType.Decimal, DbType.String, DbType.String,
                        DbType.String, DbType.String,  DbType.Int32, DbType.String, DbType.Decimal, DbType.String,DbType.String,DbType.Int32,DbType.String };

                            object[][] TestSendArr2 = new object[25][];

                            for (i1 = 0; i1 < TestSendArr2.Length; i1++)
                            {
                                TestSendArr2.SetValue(new object[alOps.Count], i1);
                            }
                            for (int i = 0; i < alOps.Count; i++)
                            {
                                objRecipeVO = alOps[i] as clsRecipeDetail_VO;
                                i1 = -1;
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_strOutpatRecipeID.Trim() == string.Empty ? strOutPatRecipeId : objRecipeVO.m_strOutpatRecipeID, i); //处方ID
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strRowNO2, i); //药品行号
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strCharegeItemID, i); //项目ID
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.decQuantity, i);//数量
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.decPrice, i);//单价
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.decSumMoney, i);//金额
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strApplyID, i);//附加ID
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.decDiscount, i); //折扣
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strMedstroeID, i); //药房
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strWindowsID, i); //窗口
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_strATTACHPARENTID_VCHR, i); //收费项目对应医嘱ID
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_decAttachitembasenum, i); //对应的医嘱明细以基本单位取整的本数
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_strUSAGEPARENTID_VCHR, i); //药品对应医嘱ID
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_decUsageitembasenum, i); //药品对应的医嘱明细以基本单位取整的本数
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_strItemname, i); //项目名称
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_strItemspec, i); //项目规格
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strUint, i); //项目单位
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strDESC_VCHR, i); //备注
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_intDeptmed, i); //是否科室自备药(目前只有西药才有此属性)
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_strOrderID.Replace("[PK]", ""), i); //医嘱标准库ID
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_decOrderBaseNum, i); //医嘱标准库的数量（包含项目数量）
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_strExecDeptID, i); //执行科室
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_strExecDeptName, i); //执行科室名称
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strBillNO, i); //单据号
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(p_strHjalririaId, i);

                            }
                            lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSql, TestSendArr2, TEstSEndArr1);
                        }
                        // Type 0006 rows go into 26 columns with 25 parameters. unitid_chr is the
                        // fourth column and defaultchargeitem_int is stored as 1 or 0 from
                        // blDefaultChargeItem. Unlike the check, test and ops tables, the price
                        // column here is unitprice_mny and there is no orderid_vchr.
                        if (alOth.Count > 0)
                        {
                            strSql = @"insert into t_opr_outpatientothrecipede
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

                            DbType[] TEstSEndArr1 = new DbType[25] { DbType.String, DbType.String, DbType.String, DbType.String, DbType.Decimal, 
                         DbType.Decimal,DbType.Decimal,DbType.String,DbType.Decimal,DbType.String, DbType.String, DbType.String,
                        DbType.Decimal, DbType.String, DbType.Decimal, DbType.String, DbType.String,
                        DbType.String, DbType.String, DbType.Int32, DbType.String, DbType.String, DbType.Int32,DbType.Int32,DbType.String};

                            object[][] TestSendArr2 = new object[25][];

                            for (i1 = 0; i1 < TestSendArr2.Length; i1++)
                            {
                                TestSendArr2.SetValue(new object[alOth.Count], i1);
                            }
                            for (int i = 0; i < alOth.Count; i++)
                            {
                                objRecipeVO = alOth[i] as clsRecipeDetail_VO;
                                i1 = -1;
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_strOutpatRecipeID.Trim() == string.Empty ? strOutPatRecipeId : objRecipeVO.m_strOutpatRecipeID, i); //处方ID
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strRowNO2, i); //药品行号
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strCharegeItemID, i); //项目ID
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strUint, i); //单位
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.decQuantity, i);//数量
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.decPrice, i);//单价
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.decSumMoney, i);//金额
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strApplyID, i);//附加ID
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.decDiscount, i); //折扣
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strMedstroeID, i); //药房
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strWindowsID, i); //窗口
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_strATTACHPARENTID_VCHR, i); //收费项目对应医嘱ID
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_decAttachitembasenum, i); //对应的医嘱明细以基本单位取整的本数
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_strUSAGEPARENTID_VCHR, i); //药品对应医嘱ID
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_decUsageitembasenum, i); //药品对应的医嘱明细以基本单位取整的本数
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_strItemname, i); //项目名称
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_strItemspec, i); //项目规格
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strUint, i); //项目单位
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strDESC_VCHR, i); //备注
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_intDeptmed, i); //科室自备药
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_strExecDeptID, i); //执行科室
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.m_strExecDeptName, i); //执行科室名称
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.strBillNO, i); //单据号
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(objRecipeVO.blDefaultChargeItem ? 1 : 0, i); //默认收费项目
                                ((Array)TestSendArr2.GetValue(++i1)).SetValue(p_strHjalririaId, i);
                            }
                            lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSql, TestSendArr2, TEstSEndArr1);
                        }
                        #endregion
                    }
                }
                #endregion
                #endregion

                #region 保存费用信息
                //保存费用表
                strSql = @"insert into t_opr_charge(chargeno_chr, patientid_chr, paytypeid_chr, totalsum_mny, sbsum_mny, acctsum_mny, operemp_chr, operdate_dat,  
                                                 recflag_int, recemp_chr, recdate_dat, type_int, status_int, doctorid_chr, deptid_chr, groupid_chr, ybtype_vchr, loveheartacctsum_mny, hjalririaid_chr) 
                                         values (?, ?, ?, ?, ?, ?, ?, sysdate, 0, null, null, 1, 1, ?, ?, ?, ?, ?, ?)";
                // The charge header binds 13 parameters for 19 columns. operdate_dat is the
                // database time, recemp_chr and recdate_dat are null, and recflag_int 0, type_int
                // 1 and status_int 1 are literals. groupid_chr takes strMedGroupId as the last
                // pass of the recipe loop left it.
                objHRPSvc.CreateDatabaseParameter(13, out parm);
                parm[0].Value = ChargeNo;
                parm[1].Value = OPCharge_VO.PatientID;
                parm[2].Value = OPCharge_VO.PayTypeID;
                parm[3].Value = OPCharge_VO.TotalSum;
                parm[4].Value = OPCharge_VO.SbSum;
                parm[5].Value = OPCharge_VO.AcctSum;
                parm[6].Value = OPCharge_VO.OperEmp;
                parm[7].Value = OPCharge_VO.DoctID;
                parm[8].Value = OPCharge_VO.DeptID;
                parm[9].Value = strMedGroupId;//医疗组ID
                parm[10].Value = OPCharge_VO.YBType;
                parm[11].Value = OPCharge_VO.LoveHeartSum;
                parm[12].Value = p_strHjalririaId;

                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRes1, parm);

                //用于保存基数Seq,用于合并发票时使用
                string strBaseSeqId = "";
                // strBaseSeqId and strInvNO keep the first invoice's sequence id and number for
                // the category sum rows. With no invoices, both stay empty strings.
                string strInvNO = "";
                string strIsSplit = "0";
                string strBaseSeqId_Split = "";
                // More than one invoice marks the charge as split: split_int becomes "1" and every
                // invoice gets the same base sequence id, 18 digits from dtmNow as
                // yyyyMMddHHmmssffff. A single invoice keeps split_int "0" and the
                // m_strBASESEQID_CHR the caller set on it.
                if (Invoice_VOArr.Length > 1)
                {
                    strIsSplit = "1";
                    strBaseSeqId_Split = dtmNow.ToString("yyyyMMddHHmmssffff");
                }

                //保存费用发票关联表
                for (int i = 0; i < Invoice_VOArr.Length; i++)
                {
                    // Each invoice is first linked to the charge number, then its own row is
                    // written, then its category rows.
                    strSql = "insert into t_opr_chargedefinv(chargeno_chr, invoiceno_vchr, hjalririaid_chr) values(?, ?, ?)";
                    objHRPSvc.CreateDatabaseParameter(3, out parm);
                    parm[0].Value = ChargeNo;
                    parm[1].Value = Invoice_VOArr[i].m_strINVOICENO_VCHR;
                    parm[2].Value = p_strHjalririaId;

                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRes1, parm);

                    if (strIsSplit == "1")
                    {
                        // This and the next assignment change the caller's invoice objects before
                        // they are inserted. After the call, every invoice carries the first
                        // recipe id, and split invoices also carry the shared base sequence.
                        Invoice_VOArr[i].m_strBASESEQID_CHR = strBaseSeqId_Split;
                    }
                    Invoice_VOArr[i].m_strOUTPATRECIPEID_CHR = strOutPatRecipeId;

                    //保存发票表
                    strSql = "insert into t_opr_outpatientrecipeinv\r\n" +
                             "                                            (invoiceno_vchr, outpatrecipeid_chr, invdate_dat, acctsum_mny,\r\n" +
                             "                                             sbsum_mny, opremp_chr, recordemp_chr, recorddate_dat,\r\n" +
                             "                                             status_int, seqid_chr, totalsum_mny, paytype_int, patientid_chr,\r\n" +
                             "                                             patientname_chr, deptid_chr, deptname_chr, doctorid_chr,\r\n" +
                             "                                             doctorname_chr, confirmemp_chr, paytypeid_chr, internalflag_int,\r\n" +
                             "                                             baseseqid_chr, groupid_chr, confirmdeptid_chr, split_int, medsendwininfo_vchr,loveheartacctsum_mny, hjalririaid_chr,freemedicalno_vchr \r\n" +
                             "                                            )\r\n" +
                             "                                     values (?, ?, to_date (?, 'yyyy-mm-dd hh24:mi:ss'), ?,\r\n" +
                             "                                             ?, ?, ?, to_date (?, 'yyyy-mm-dd hh24:mi:ss'),\r\n" +
                             "                                             ?, ?, ?, ?, ?,\r\n" +
                             "                                             ?, ?, ?, ?,\r\n" +
                             "                                             ?, ?, ?, ?,\r\n" +
                             "                                             ?, ?, ?, ?, ?, ?, ?, ?\r\n" +
                             "                                            )";
                    // 29 parameters fill 29 columns. invdate_dat and recorddate_dat go through
                    // to_date, so both invoice strings must be in 'yyyy-mm-dd hh24:mi:ss' form.
                    // internalflag_int takes m_strHjalririaID_CHR from the invoice, while
                    // hjalririaid_chr takes p_strHjalririaId.
                    objHRPSvc.CreateDatabaseParameter(29, out parm);
                    parm[0].Value = Invoice_VOArr[i].m_strINVOICENO_VCHR;
                    parm[1].Value = Invoice_VOArr[i].m_strOUTPATRECIPEID_CHR;
                    parm[2].Value = Invoice_VOArr[i].m_strINVDATE_DAT;
                    parm[3].Value = Invoice_VOArr[i].m_decACCTSUM_MNY;
                    parm[4].Value = Invoice_VOArr[i].m_decSBSUM_MNY;
                    parm[5].Value = Invoice_VOArr[i].m_strOPREMP_CHR;
                    parm[6].Value = Invoice_VOArr[i].m_strRECORDEMP_CHR;
                    parm[7].Value = Invoice_VOArr[i].m_strRECORDDATE_DAT;
                    parm[8].Value = Invoice_VOArr[i].m_intSTATUS_INT;
                    parm[9].Value = Invoice_VOArr[i].m_strSEQID_CHR;
                    parm[10].Value = Invoice_VOArr[i].m_decTOTALSUM_MNY;
                    parm[11].Value = Invoice_VOArr[i].m_intPAYTYPE_INT;
                    parm[12].Value = Invoice_VOArr[i].m_strPATIENTID_CHR;
                    parm[13].Value = Invoice_VOArr[i].m_strPATIENTNAME_CHR;
                    parm[14].Value = Invoice_VOArr[i].m_strDEPTID_CHR;
                    // Trim is applied only to the department and doctor names. A null name throws
                    // here and ends the charge with -2.
                    parm[15].Value = Invoice_VOArr[i].m_strDEPTNAME_CHR.Trim();
                    parm[16].Value = Invoice_VOArr[i].m_strDOCTORID_CHR;
                    parm[17].Value = Invoice_VOArr[i].m_strDOCTORNAME_CHR.Trim();
                    parm[18].Value = Invoice_VOArr[i].m_strCONFIRMEMP_CHR;
                    parm[19].Value = Invoice_VOArr[i].m_strPAYTYPEID_CHR;
                    parm[20].Value = Invoice_VOArr[i].m_strHjalririaID_CHR;
                    parm[21].Value = Invoice_VOArr[i].m_strBASESEQID_CHR;
                    parm[22].Value = strMedGroupId;
                    parm[23].Value = Invoice_VOArr[i].m_strCONFIRMDEPT_CHR;
                    parm[24].Value = strIsSplit;
                    parm[25].Value = strMedSendWinInfo;
                    parm[26].Value = Invoice_VOArr[i].m_decLoveHeartSum;
                    parm[27].Value = p_strHjalririaId;
                    parm[28].Value = Invoice_VOArr[i].m_strFreeZalraNexNo;

                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRes1, parm);
                    if (i == 0)
                    {
                        strBaseSeqId = Invoice_VOArr[i].m_strSEQID_CHR;
                        strInvNO = Invoice_VOArr[i].m_strINVOICENO_VCHR;
                    }

                    //保存子费用发票表
                    for (int j = 0; j < InvoCatArr[i].Count; j++)
                    {
                        // InvoCatArr is indexed in step with Invoice_VOArr, so it needs at least
                        // one list per invoice. Category rows with a zero total are skipped. The
                        // rest get sbsum_mny = TotalSum - AcctSum, so a total of 100 with 30 from
                        // the account stores 70.
                        clsBihInvoiceCat_VO objInvoCatVO = InvoCatArr[i][j] as clsBihInvoiceCat_VO;

                        if (objInvoCatVO.TotalSum == 0)
                        {
                            continue;
                        }
                        strSql = "insert into t_opr_outpatientrecipeinvde(itemcatid_chr, tolfee_mny, invoiceno_vchr, seqid_chr, sbsum_mny,hjalririaid_chr) values(?, ?, ?, ?, ?, ?)";
                        objHRPSvc.CreateDatabaseParameter(6, out parm);
                        parm[0].Value = objInvoCatVO.ItemCatID;
                        parm[1].Value = objInvoCatVO.TotalSum;
                        parm[2].Value = Invoice_VOArr[i].m_strINVOICENO_VCHR;
                        parm[3].Value = Invoice_VOArr[i].m_strSEQID_CHR;
                        parm[4].Value = objInvoCatVO.TotalSum - objInvoCatVO.AcctSum;
                        parm[5].Value = p_strHjalririaId;

                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRes1, parm);
                    }
                }

                //保存费用合计表
                for (int i = 0; i < CalcCatArr.Count; i++)
                {
                    // Charge category sums are stored once per charge against the first invoice's
                    // number and sequence id. Zero totals are skipped. Here sbsum_mny also
                    // subtracts LoveHeartAcctSum: TotalSum 100, AcctSum 30 and LoveHeartAcctSum 10
                    // store 60.
                    clsBihChargeCat_VO objCalcCatVO = CalcCatArr[i] as clsBihChargeCat_VO;
                    if (objCalcCatVO.TotalSum == 0)
                    {
                        continue;
                    }
                    strSql = "insert into t_opr_outpatientrecipesumde(itemcatid_chr, tolfee_mny, invoiceno_vchr, seqid_chr, sbsum_mny, chargeno_chr, deptid_chr, loveheartacctsum_mny, hjalririaid_chr) \r\n" +
                             "                                                             values(?, ?, ?, ?, ?, ?, ?, ?, ?)";
                    objHRPSvc.CreateDatabaseParameter(9, out parm);
                    parm[0].Value = objCalcCatVO.ItemCatID;
                    parm[1].Value = objCalcCatVO.TotalSum;
                    parm[2].Value = strInvNO;
                    parm[3].Value = strBaseSeqId;
                    parm[4].Value = objCalcCatVO.TotalSum - objCalcCatVO.AcctSum - objCalcCatVO.LoveHeartAcctSum;
                    parm[5].Value = ChargeNo;
                    parm[6].Value = objCalcCatVO.DeptID;
                    parm[7].Value = objCalcCatVO.LoveHeartAcctSum;
                    parm[8].Value = p_strHjalririaId;

                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRes1, parm);
                }

                // One payment row is written per entry of PaymentArr, each under this charge
                // number. An entry of another type becomes null through the as cast and ends the
                // charge with -2.
                for (int i = 0; i < PaymentArr.Count; i++)
                {
                    //保存支付表
                    clsBihPayment_VO objPaymentVO = PaymentArr[i] as clsBihPayment_VO;
                    #region 保存支付表

                    strSql = "insert into t_opr_payment(chargeno_vchr, paytype_int, paycardtype_int, paycardno_vchr, paysum_mny, refusum_mny,hjalririaid_chr) \r\n" +
                             "                                               values(?, ?, ?, ?, ?, ?, ?)";
                    objHRPSvc.CreateDatabaseParameter(7, out parm);
                    parm[0].Value = ChargeNo;
                    parm[1].Value = objPaymentVO.PayType;
                    parm[2].Value = objPaymentVO.PayCardType;
                    parm[3].Value = objPaymentVO.PayCardNo;
                    parm[4].Value = objPaymentVO.PaySum;
                    parm[5].Value = objPaymentVO.RefuSum;
                    parm[6].Value = p_strHjalririaId;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRes1, parm);
                    #endregion
                }
                #endregion

                #region 保存库存扣减数据
                // Stock deduction runs only outside the green channel and only when deduction
                // entries were sent. One pass builds two things: the column arrays for
                // t_opr_recipededuct and one clsDS_UpdateStorageInf_VO per entry for the storage
                // service.
                if (MedDeductArr.Count > 0 && !p_blnGreenRecipe)
                {
                    strSql = @"insert into t_opr_recipededuct
                                                (outpatrecipeid_chr, medseriesid_int, drugstoreid_chr,
                                                 medicineid_chr, lotno_vchr, chargetype_int, opamount_dec,
                                                 ipamount_dec, rowno_vchr, storagerackid_chr, midamount_dec  ,hjalririaid_chr
                                                )
                                         values (?, ?, ?,
                                                 ?, ?, ?, ?,
                                                 ?, ?, ?, ?,?
                                                )";

                    // 12 columns and 12 parameters. medseriesid_int is parsed from the DSSeriesID
                    // string, so a non-numeric id throws and ends the charge with -2.
                    DbType[] DeductArr1 = new DbType[12] { DbType.String, DbType.Decimal, DbType.String, DbType.String, 
                             DbType.String, DbType.Int32, DbType.Decimal,DbType.Decimal, DbType.String, 
                            DbType.String,DbType.Decimal,DbType.String };

                    object[][] DeductArr2 = new object[12][];

                    for (i1 = 0; i1 < DeductArr2.Length; i1++)
                    {
                        DeductArr2.SetValue(new object[MedDeductArr.Count], i1);
                    }

                    #region 更新药库存条码信息
                    string strRecipeId = string.Empty;
                    string itemString = string.Empty;
                    clsDS_UpdateStorageInf_VO[] objUpdateStorageInfArr = new clsDS_UpdateStorageInf_VO[MedDeductArr.Count];
                    #endregion 更新药库存条码信息

                    for (int i = 0; i < MedDeductArr.Count; i++)
                    {
                        #region 更新药库存条码信息
                        objUpdateStorageInfArr[i] = new clsDS_UpdateStorageInf_VO();
                        #endregion 更新药库存条码信息  
                        clsMedDeduct_VO objMedDeductVO = MedDeductArr[i] as clsMedDeduct_VO;

                        // A RecipeID that is blank after trimming falls back to the first recipe
                        // id. The resolved id is used both in the deduction row and in the storage
                        // entry.
                        i1 = -1;
                        //赋值
                        strRecipeId = objMedDeductVO.RecipeID.Trim()==string.Empty?strOutPatRecipeId:objMedDeductVO.RecipeID;
                        itemString += "'" + strRecipeId + "',";
                        ((Array)DeductArr2.GetValue(++i1)).SetValue(strRecipeId, i);//处方ID
                        ((Array)DeductArr2.GetValue(++i1)).SetValue(decimal.Parse(objMedDeductVO.DSSeriesID), i);//药库存ID
                        ((Array)DeductArr2.GetValue(++i1)).SetValue(objMedDeductVO.DrugStoreID, i);//药房ID
                        ((Array)DeductArr2.GetValue(++i1)).SetValue(objMedDeductVO.MedicineID, i);//药品ID
                        ((Array)DeductArr2.GetValue(++i1)).SetValue(objMedDeductVO.LotNo, i);//批号ID
                        ((Array)DeductArr2.GetValue(++i1)).SetValue(objMedDeductVO.ChargeType, i);//药房运算类型(0)最小单位运算 

                        // Outpatient and inpatient amounts are derived from Amount by ChargeType,
                        // each passed to Round with 2. Type 0 gives op = Amount and ip = Amount ×
                        // PackQty, so 2 with PackQty 10 gives 2 and 20. Types 1 and 2 give ip =
                        // Amount and op = Amount / PackQty, with a PackQty of 0 treated as 1, so
                        // 25 with PackQty 10 gives 2.5 and 25. Any other ChargeType leaves both at
                        // 0.
                        decimal decOpAmount = 0;
                        decimal decIpAmount = 0;
                        if (objMedDeductVO.ChargeType == 0)//扣减数量
                        {
                            decOpAmount = Round(objMedDeductVO.Amount, 2);
                            decIpAmount = Round(objMedDeductVO.Amount * objMedDeductVO.PackQty, 2);
                        }
                        else if (objMedDeductVO.ChargeType == 1)//扣减金额
                        {
                            decimal decTemp = objMedDeductVO.PackQty == 0 ? 1 : objMedDeductVO.PackQty;
                            decOpAmount = Round(objMedDeductVO.Amount / decTemp, 2);
                            decIpAmount = Round(objMedDeductVO.Amount, 2);
                        }
                        else if (objMedDeductVO.ChargeType == 2)
                        {
                            decimal decPack = objMedDeductVO.PackQty == 0 ? 1 : objMedDeductVO.PackQty;
                            decOpAmount = Round(objMedDeductVO.Amount / decPack, 2);
                            decIpAmount = Round(objMedDeductVO.Amount, 2);
                        }
                        ((Array)DeductArr2.GetValue(++i1)).SetValue(decOpAmount, i);//门诊数量
                        ((Array)DeductArr2.GetValue(++i1)).SetValue(decIpAmount, i);//住院数量
                        ((Array)DeductArr2.GetValue(++i1)).SetValue(objMedDeductVO.strRowNO2, i); //行号
                        ((Array)DeductArr2.GetValue(++i1)).SetValue(objMedDeductVO.StorageRackID, i); //显示架位码
                        // midamount_dec is filled only for ChargeType 2, as Amount / MidPackQty.
                        // Unlike PackQty above, a MidPackQty of 0 is not replaced, so it throws
                        // and the charge ends with -2. All other types store 0.
                        if (objMedDeductVO.ChargeType == 2)
                        {
                            //中药材按整支 中药品按付数 ，两种方式也使用下面偏高需要的一整支剂量字段
                            ((Array)DeductArr2.GetValue(++i1)).SetValue(Round(objMedDeductVO.Amount / objMedDeductVO.MidPackQty, 2), i);
                        }
                        else
                        {
                            ((Array)DeductArr2.GetValue(++i1)).SetValue(0, i);
                        }
                        ((Array)DeductArr2.GetValue(++i1)).SetValue(p_strHjalririaId, i);

                        #region 更新药库存条码信息
                        // The storage entry carries the series id parsed again as a long, the same
                        // rounded amounts converted to double, the resolved recipe id, empty
                        // operator and department ids, and a fixed source text.
                        objUpdateStorageInfArr[i].m_lngSERIESID_INT = long.Parse(objMedDeductVO.DSSeriesID);
                        objUpdateStorageInfArr[i].m_dblIPREALGROSS_INT = Convert.ToDouble(decIpAmount);
                        objUpdateStorageInfArr[i].m_dblOPREALGROSS_INT = Convert.ToDouble(decOpAmount);
                        objUpdateStorageInfArr[i].m_strRelateRecipeId = strRecipeId;
                        objUpdateStorageInfArr[i].m_strOperatorid = "";
                        objUpdateStorageInfArr[i].m_strRelatedeptid = "";
                        objUpdateStorageInfArr[i].m_strOPSOURCEFLAG_VCHR = "扣减理论库存-收费处提交手工处方";
                        #endregion 更新药库存条码信息

                    }
                    //插入数据不提交
                    if (objHRPSvc == null)
                        objHRPSvc = new clsHRPTableService();

                    bool blnChkMedSendWindow = true;
                    // Setting "0401" for this hjalriria decides the deduction mode. "2" means no
                    // t_opr_recipededuct rows are written and m_lngDeductAllStorageByMZ is used.
                    // Any other value writes the rows and uses m_lngDeductAvailableStorageByMZ.
                    string strCheckMedSendWindow = objHRPSvc.m_strGetSysSettingValue("0401", p_strHjalririaId);
                    if (strCheckMedSendWindow == "2")
                    {
                        blnChkMedSendWindow = false;
                    }

                    if (blnChkMedSendWindow)
                    {
                        // When the setting is not "2", the deduction rows are saved before the
                        // storage service is called, so a storage failure aborts a transaction
                        // that already holds those rows.
                        lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSql, DeductArr2, DeductArr1);
                    }
                    try
                    {
                        // Both storage calls follow one rule: a negative result or any exception
                        // sets abort and returns -2. The text returned in error02 is not passed on
                        // to the caller.
                        jalmeDor.Med.Pharmacy.Extra.SvcProvider.clsSVC_UpdateStorage objUpdateStorage = new jalmeDor.Med.Pharmacy.Extra.SvcProvider.clsSVC_UpdateStorage();
                        string error02 = "";
                        long result02 = -1;
                        if (blnChkMedSendWindow)
                        {
                            result02 = objUpdateStorage.m_lngDeductAvailableStorageByMZ(objUpdateStorageInfArr, out error02, p_strHjalririaId);
                            if (result02 < 0)
                            {
                                ContextUtil.SetAbort();
                                return -2;
                            }
                        }
                        else
                        {
                            // m_lngDeductAllStorageByMZ gets the same entries as the other path;
                            // only the service method differs.
                            result02 = objUpdateStorage.m_lngDeductAllStorageByMZ(objUpdateStorageInfArr, out error02, p_strHjalririaId);
                            if (result02 < 0)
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
                #endregion

                #region 保存合并费用大类
                //保存费用表
                for (int i = 0; i < GFChargeCatArr.Count; i++)
                {
                    // Merged charge categories go to t_opr_chargecat_plus, one row per non-zero
                    // total, with TotalSum, AcctSum and MedOverstepFlag stored as given.
                    clsBihChargeCat_VO objCalcCatVO = GFChargeCatArr[i] as clsBihChargeCat_VO;
                    if (objCalcCatVO.TotalSum == 0)
                    {
                        continue;
                    }
                    strSql = "insert into t_opr_chargecat_plus(chargeno_chr, itemcatid_chr, totalsum_mny, acctsum_mny, medoverstepflag_int,hjalririaid_chr) \r\n" +
                             "                                                             values(?, ?, ?, ?, ?,?)";
                    objHRPSvc.CreateDatabaseParameter(6, out parm);
                    parm[0].Value = ChargeNo;
                    parm[1].Value = objCalcCatVO.ItemCatID;
                    parm[2].Value = objCalcCatVO.TotalSum;
                    parm[3].Value = objCalcCatVO.AcctSum;
                    parm[4].Value = objCalcCatVO.MedOverstepFlag;
                    parm[5].Value = p_strHjalririaId;

                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRes1, parm);
                }
                #endregion

                #region 银行医保支付记录
                // Three optional bank records follow. Each is written only when its object on
                // OPCharge_VO is set, so any combination of them can be saved for one charge.
                if (OPCharge_VO.m_objYYTVO_ICBC != null)
                {
                    // 19 parameters bind 21 columns, because payflag_dec 1 and status_int 0 are
                    // literals in the SQL.
                    strSql = @"insert into t_opr_charge_icbc (chargeno_chr, cardno_vchr, dealmoney_dec, jsh_vchr, cardflag_chr,
                                                           cert_vchr, patname_vchr, sex_chr, ybno_vchr, patno_vchr, 
                                                           dealdate_vchr, balance_dec, counterno_vchr, ip_vchr, empid_chr,bankregid_vchr,bankname_vchr,infaceBank,payflag_dec, status_int,hjalririaid_chr)
                                                   values (?, ?, ?, ?, ?,
                                                           ?, ?, ?, ?, ?,
                                                           ?, ?, ?, ?, ?,?,?,?,1, 0,?) ";
                    objHRPSvc.CreateDatabaseParameter(19, out parm);
                    parm[0].Value = ChargeNo;
                    parm[1].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strCardNO;
                    parm[2].Value = OPCharge_VO.m_objYYTVO_ICBC.m_decMoney;
                    parm[3].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strJsh;
                    parm[4].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strCardFlag;
                    parm[5].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strCert;
                    parm[6].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strName;
                    parm[7].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strSex;
                    parm[8].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strYBNO;
                    parm[9].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strPatNO;
                    // m_strDate is stored as text in dealdate_vchr and is not converted to a date.
                    parm[10].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strDate;
                    parm[11].Value = OPCharge_VO.m_objYYTVO_ICBC.m_decBalance;
                    parm[12].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strCounterNO;
                    parm[13].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strIP;
                    parm[14].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strEmpID;
                    parm[15].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strBankRegID;
                    parm[16].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strBankName;
                    parm[17].Value = OPCharge_VO.m_objYYTVO_ICBC.m_strInfaceBankName;
                    parm[18].Value = p_strHjalririaId;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRes1, parm);
                }
                #endregion

                #region 银行医保支付记录
                if (OPCharge_VO.m_objYYTVO != null)
                {
                    // 26 parameters bind 27 columns, because chargetime_date is the database time.
                    strSql = @"insert into t_opr_charge_teltevan (chargeno_chr, patno_vchr, ybno_vchr, idcardno_vchr, sex_chr,
                                                          patname_vchr, cardno_vchr, availabledate_chr, banktype_chr,
                                                          balance_dec, tac_vchr, ctc_vchr, tid_vchr, ttc_vchr, keyver_vchr,
                                                          keyindex_vchr, shh_vchr, zdh_vchr, jylsh_vchr, jypch_vchr, jypjh_vchr,
                                                          chargemoney_dec, counterno_vchr, empno_vchr, empid_vchr, chargetime_date,hjalririaid_chr)
                                                  values (?, ?, ?, ?, ?,
                                                          ?, ?, ?, ?,
                                                          ?, ?, ?, ?, ?, ?,
                                                          ?, ?, ?, ?, ?, ?,
                                                          ?, ?, ?, ?, sysdate,?)";
                    objHRPSvc.CreateDatabaseParameter(26, out parm);
                    parm[0].Value = ChargeNo;
                    parm[1].Value = OPCharge_VO.m_objYYTVO.m_strRybh;
                    parm[2].Value = OPCharge_VO.m_objYYTVO.m_strYBNO;
                    parm[3].Value = OPCharge_VO.m_objYYTVO.m_strIDCard;
                    parm[4].Value = OPCharge_VO.m_objYYTVO.m_strSex;
                    parm[5].Value = OPCharge_VO.m_objYYTVO.m_strName;
                    parm[6].Value = OPCharge_VO.m_objYYTVO.m_strCardNO;
                    parm[7].Value = OPCharge_VO.m_objYYTVO.m_strAvailableDate;
                    parm[8].Value = OPCharge_VO.m_objYYTVO.m_strBanker;
                    parm[9].Value = OPCharge_VO.m_objYYTVO.m_decBalance;
                    parm[10].Value = OPCharge_VO.m_objYYTVO.m_strTAC;
                    parm[11].Value = OPCharge_VO.m_objYYTVO.m_strCTC;
                    parm[12].Value = OPCharge_VO.m_objYYTVO.m_strTID;
                    parm[13].Value = OPCharge_VO.m_objYYTVO.m_strTTC;
                    parm[14].Value = OPCharge_VO.m_objYYTVO.m_strKEYVER;
                    parm[15].Value = OPCharge_VO.m_objYYTVO.m_strKEYINDEX;
                    parm[16].Value = OPCharge_VO.m_objYYTVO.m_strShh;
                    parm[17].Value = OPCharge_VO.m_objYYTVO.m_strZdh;
                    parm[18].Value = OPCharge_VO.m_objYYTVO.m_strJylsh;
                    parm[19].Value = OPCharge_VO.m_objYYTVO.m_strJypch;
                    parm[20].Value = OPCharge_VO.m_objYYTVO.m_strJypjh;
                    parm[21].Value = OPCharge_VO.m_objYYTVO.m_decMoney;
                    parm[22].Value = OPCharge_VO.m_objYYTVO.m_strCounterNO;
                    parm[23].Value = OPCharge_VO.m_objYYTVO.m_strEmpNO;
                    // empid_vchr takes OperEmp from the charge, not an id from the bank object;
                    // empno_vchr above comes from the bank object.
                    parm[24].Value = OPCharge_VO.OperEmp;
                    parm[25].Value = p_strHjalririaId;

                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRes1, parm);
                }
                #endregion

                #region 银行医保支付记录
                if (OPCharge_VO.m_objYYTVO_CCBUNIONPAY != null)
                {
                    // 15 parameters fill 15 columns, and every value comes from the bank object
                    // except the charge number and the hjalriria id.
                    strSql = @"insert into t_opr_charge_ccbunionpay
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
                    objHRPSvc.CreateDatabaseParameter(15, out parm);
                    parm[0].Value = ChargeNo;
                    parm[1].Value = OPCharge_VO.m_objYYTVO_CCBUNIONPAY.m_strCardNO;
                    parm[2].Value = OPCharge_VO.m_objYYTVO_CCBUNIONPAY.m_strBankNO;
                    parm[3].Value = OPCharge_VO.m_objYYTVO_CCBUNIONPAY.m_strBankName;
                    parm[4].Value = OPCharge_VO.m_objYYTVO_CCBUNIONPAY.m_strShh;
                    parm[5].Value = OPCharge_VO.m_objYYTVO_CCBUNIONPAY.m_strZdh;
                    parm[6].Value = OPCharge_VO.m_objYYTVO_CCBUNIONPAY.m_strLsh;
                    parm[7].Value = OPCharge_VO.m_objYYTVO_CCBUNIONPAY.m_strPch;
                    parm[8].Value = OPCharge_VO.m_objYYTVO_CCBUNIONPAY.m_strSqh;
                    parm[9].Value = OPCharge_VO.m_objYYTVO_CCBUNIONPAY.m_strCkh;
                    parm[10].Value = OPCharge_VO.m_objYYTVO_CCBUNIONPAY.m_decChargeSum;
                    parm[11].Value = OPCharge_VO.m_objYYTVO_CCBUNIONPAY.m_strEmpNO;
                    parm[12].Value = OPCharge_VO.m_objYYTVO_CCBUNIONPAY.m_strEmpID;
                    // m_strChargeTime is parsed with Convert.ToDateTime under the server culture.
                    // Text it cannot parse throws at this last step, and the outer handler aborts
                    // every record written before it.
                    parm[13].Value = Convert.ToDateTime(OPCharge_VO.m_objYYTVO_CCBUNIONPAY.m_strChargeTime);
                    parm[14].Value = p_strHjalririaId;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRes1, parm);
                }
                #endregion

                objSvc.Dispose();
                objSvc = null;
            }
            catch (Exception ex)
            {
                // Any exception in the try block is logged through clsLogText, the transaction is
                // marked to abort and -2 is returned. ChargeNo may already hold the generated
                // number even though none of the rows it was written to are kept.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
                ContextUtil.SetAbort();
                lngRes = -2;
            }
            finally
            {
                // finally runs on every exit, including the early -1, -2 and -100 returns and the
                // catch path, and disposes the shared service object.
                objHRPSvc.Dispose();
                objHRPSvc = null;
            } return lngRes;
        }
        #endregion
    }
}
