/*
 * Settles outpatient and inpatient charges against city and railway medical insurance. The route
 * is chosen by checking the charge type against id lists held in system parameters, and each route
 * drives its own chain of dialogs. Settlement entry points first call m_mthGetYBConnectPara, which
 * fills the static htYBConfig table and rebuilds YBConnParm_VO; the forms receive that object, and
 * some branches switch its server fields to another config group. The other methods work directly
 * on the insurance SQL Server tables: they look up today's registrations, replace unflagged item
 * rows, read unflagged settlement rows, and set drbz to 1 on a settlement row once it is recorded.
 * Every database method opens its own connection, logs its SQL text, and catches exceptions,
 * reporting the outcome as a long code.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;

using jalmeDor.Ins.ValueObject;
using jalmeDor.Ins.Base;
using jalmeDor.Ins.GZYB;

using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;

using jalmeDor.Pub.Utility;

using System.Data.SqlClient;
using System.Linq;
using System.Data.Common;
namespace jalmeDor.Ins.GZYB
{
    public class clsInsGZYBPublic
    {

        /// <summary>
        /// Static, so every instance of the class reads the same table. m_mthGetYBConnectPara
        /// replaces it through its out argument on each call. m_mthInsChargeCancel reads it without
        /// loading it, so it depends on an earlier load in the same process; otherwise the indexer
        /// yields null and ToString throws.
        /// </summary>
        public static Hashtable htYBConfig = new Hashtable();
        /// <summary>
        /// Data-access object for recipe totals and stored railway charges. m_lngInsGZYBCharge_MZ
        /// and m_mthInsChargeCancel create a new instance at the start of each call.
        /// </summary>
        private clsDcl_InsGZYB objDomain = new clsDcl_InsGZYB();
        /// <summary>
        /// Charge type id lists, split on ';' from system parameters 0036 (railway) and 0038/0039
        /// (city). Both settlement methods refill them before testing, so a list left over from an
        /// earlier call never decides the route.
        /// </summary>
        List<string> arrPaytypeRailway;
        List<string> GZYBPayIDArr1;
        List<string> GZYBPayIDArr2;
        /// <summary>
        /// Set from setting 0308 in m_lngInsGZYBCharge_MZ; it is true only when that setting is
        /// exactly "1". It is passed to the city choose-type dialog and is not read anywhere else
        /// in this class.
        /// </summary>
        private bool m_blnGZCityYBInputMoney = false; //是否输入金额
       
        /// <summary>
        /// Shared by reference with the settlement forms. m_mthGetYBConnectPara builds a new object
        /// on every call, so a HospCode or SQLParm switch made in one settlement lasts only until
        /// the next reload.
        /// </summary>
        public clsYBConnectParm_VO YBConnParm_VO = null;
        /// <summary>
        /// Log target for every database method. Each one writes its SQL text with the LogNortitle
        /// prefix before running it, and the exception message with the LogExctitle prefix when it
        /// fails.
        /// </summary>
        private String LogFilepath = @"d:\code\log.txt";
        private string LogNortitle = "Function Called in lngExecuteSQL \r\n";
        private string LogExctitle = "Exception Detail  \r\n";
        public string RoundingCode = "";

        /// <summary>
        /// 添加SQL参数
        /// </summary>
        private static void m_mthAddParameter(SqlCommand p_objCommand, string p_strName, object p_objValue)
        {
            // A null value is sent as an empty string rather than DBNull, so null VO fields reach
            // the insurance tables as ''. AddWithValue infers the SQL type from the runtime value,
            // so xmxhTmp goes out as an int and string VO fields go out as text.
            p_objCommand.Parameters.AddWithValue(p_strName, p_objValue ?? string.Empty);
        }

        /// <summary>
        /// 医保读取配置文件
        /// </summary>
        public void m_mthGetYBConnectPara()
        {
            // Loads every listed config group for the current hjalriria into htYBConfig, read back
            // below under keys of the form group-field. It then copies the GUANGZHOU.GY3 and
            // GUANGZHOURAILWAY.GY3 fields into a new YBConnParm_VO. If a key is missing, its
            // ToString throws, so a settlement fails before any dialog opens.
            objDomain.m_lngGetSystemConfigForHashTable("GUANGZHOU.PJ3.MZ,GUANGZHOUYDYB.ZQ,GUANGZHOUYDYB.JM,ZGGUANGZHOUPYYB,GUANGZHOURAILWAY.GY3,GUANGZHOUYDYB.FS,GUANGZHOU.GY3,GUANGZHOUYDYB.SGY,DONGGUAN.CHANGPING,GUANGZHOUYDYB.ST,GUANGZHOUYDYB.CZ,GUANGZHOUYDYB.HZ,GUANGZHOUYDYB.QY,GUANGZHOUYDYB.ZH,XXGGUANGZHOU.GY3,ZGGUANGZHOU.GY3,ZLGUANGZHOU.GY3,GUANGZHOUYDYB.ZJ,GUANGZHOUPYYB", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out htYBConfig);
            YBConnParm_VO = new clsYBConnectParm_VO();
            YBConnParm_VO.HospCode = htYBConfig["GUANGZHOU.GY3-HjalririaNO"].ToString();
            // The SQL Server connection string is built from four separate config fields. The same
            // server, database, uid and pwd pattern is repeated later for the ZG, XXG and ZL
            // groups, each with its own key suffix.
            YBConnParm_VO.SQLParm = @"server=" + htYBConfig["GUANGZHOU.GY3-ServerName"].ToString() + @";database=" + htYBConfig["GUANGZHOU.GY3-DataBase"].ToString() + @";" + "uid=" + htYBConfig["GUANGZHOU.GY3-LogID"].ToString() + ";pwd=" + htYBConfig["GUANGZHOU.GY3-LogPassWord"].ToString();
            YBConnParm_VO.GZRail_Center_ID = htYBConfig["GUANGZHOURAILWAY.GY3-Center_ID"].ToString();
            YBConnParm_VO.GZRail_Center_Name = htYBConfig["GUANGZHOURAILWAY.GY3-Center_Name"].ToString();
            YBConnParm_VO.GZRail_Hosp_ID = htYBConfig["GUANGZHOURAILWAY.GY3-Hosp_ID"].ToString();
            YBConnParm_VO.GZRail_Hosp_Name = htYBConfig["GUANGZHOURAILWAY.GY3-Hosp_Name"].ToString();
            YBConnParm_VO.GZRail_Server = htYBConfig["GUANGZHOURAILWAY.GY3-Server"].ToString();
            YBConnParm_VO.GZRail_Port = htYBConfig["GUANGZHOURAILWAY.GY3-Port"].ToString();
            YBConnParm_VO.GZRail_Servlet = htYBConfig["GUANGZHOURAILWAY.GY3-Servlet"].ToString();
            YBConnParm_VO.GZRail_Staff_ID = htYBConfig["GUANGZHOURAILWAY.GY3-Staff_ID"].ToString();
            YBConnParm_VO.GZRail_Staff_PWD = htYBConfig["GUANGZHOURAILWAY.GY3-Staff_PWD"].ToString();
            YBConnParm_VO.GZRail_Icd_Flag = htYBConfig["GUANGZHOURAILWAY.GY3-Icd_Flag"].ToString();
            YBConnParm_VO.GZRail_Com1 = htYBConfig["GUANGZHOURAILWAY.GY3-Com1"].ToString();
        }
      
  
     
        /// <summary>
        ///  保险门诊结算
        /// </summary>
        /// <param name="p_strPaytype">费别</param>
        /// <param name="p_strRecipeId">处方号</param>
        /// <param name="p_objChargeItemArr">费用明细</param>
        /// <returns>结算信息</returns>
        public long m_lngInsGZYBCharge_MZ(string p_strPaytype, clsInsPatient_VO p_objInsPatientVO, clsInsOutCharge_VO p_objInsOutChargeVO, ArrayList p_ChargeItemArr, out clsInsChargeReturn_VO p_objInsReturnVO)
        {
            // Return codes: 1 when a settlement path finishes, though not always with amounts
            // filled in. Otherwise -1: on a cancel, when the final settlement dialog is not
            // confirmed, or when p_strPaytype is in none of the lists, because lngRes then keeps
            // this initial value.
            long lngRes = -1;
            // A new domain object and a fresh config load on each call mean that a type 5
            // connection switch from an earlier call does not carry over.
            objDomain = new clsDcl_InsGZYB();
            //读取连接医保参数
            m_mthGetYBConnectPara();
            p_objInsReturnVO = new clsInsChargeReturn_VO();
            // The total is copied first because both railway branches later derive m_decSubMny
            // from this field on the return object.
            p_objInsReturnVO.m_decTotalMny = p_objInsOutChargeVO.m_decTotalMny;
            m_blnGZCityYBInputMoney = clsGlobalParameterSettingTool.s_strGetSysSettingValue("0308", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1" ? true : false;
            arrPaytypeRailway = clsInsPublic.s_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0036", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');
            GZYBPayIDArr1 = clsInsPublic.s_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0038", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');
            GZYBPayIDArr2 = clsInsPublic.s_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0039", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');
        

            //市医保结算
            if (GZYBPayIDArr1.Contains(p_strPaytype) || GZYBPayIDArr2.Contains(p_strPaytype))
            {
                // Setting 0333 equal to "1" sends city settlement through the PJ3 choose dialog
                // before the ordinary city flow.
                bool isUsePJ = clsGlobalParameterSettingTool.s_strGetSysSettingValue("0333", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";
                // blnZZGZP is true on every path that reaches the ordinary-flow test below, so
                // that flow runs whenever the PJ branch has not already returned.
                bool blnZZGZP = true;
                //如果市医保走PJ接口，正转市医保走另外一个方法
                if (isUsePJ)
                {
                    clsCtl_InsGZPJ3 obj = new clsCtl_InsGZPJ3();
                    //检查是否存在超量申请
                    if (obj.m_intCheckRecipeCharge(p_objInsOutChargeVO.m_strRecipeID) < 0)
                    {
                        // A negative result from the recipe check ends the call with 1 before any
                        // dialog opens. The return object then holds only the total, and m_blnFlag
                        // is unset.
                        return 1;
                    }
                    // The dialog's result decides the route. Cancel returns -1. PJ falls through
                    // to the ordinary city flow. OK settles through the PJ3 form and returns 1.
                    // Any other result also falls through.
                    frmYB_GZCity_PJ3API_ChooseType frmYB = new frmYB_GZCity_PJ3API_ChooseType();
                    frmYB.ShowDialog();
                    if (frmYB.m_eumResultType == frmYB_GZCity_PJ3API_ChooseType.eumFormResultType.Cancel)
                    {
                        //取消操作
                        return -1;
                    }
                    else if (frmYB.m_eumResultType == frmYB_GZCity_PJ3API_ChooseType.eumFormResultType.PJ)
                    {
                        //切换普通医保的方式
                        blnZZGZP = true;
                    }
                    else if (frmYB.m_eumResultType == frmYB_GZCity_PJ3API_ChooseType.eumFormResultType.OK)
                    {
                        frmYB_GZCity_PJ3API pj3Frm = new frmYB_GZCity_PJ3API();
                        pj3Frm.m_objChargeItemArr = p_ChargeItemArr;
                        pj3Frm.m_strIDCardNo = p_objInsPatientVO.m_strIDCardNO;
                        pj3Frm.m_strCardNO = p_objInsPatientVO.m_strPatientCardNO;
                        pj3Frm.m_strBizTypeCode = frmYB.m_strBizTypeCode;
                        pj3Frm.m_strBizTypeName = frmYB.m_strBizTypeName;
                        pj3Frm.m_strTreatmentTypeCode = frmYB.m_strTreatmentTypeCode;
                        pj3Frm.m_strTreatmentTypeName = frmYB.m_strTreatmentTypeName;
                        pj3Frm.m_strRecipeID = p_objInsOutChargeVO.m_strRecipeID;
                        pj3Frm.ShowDialog();
                        // Only a successful PJ3 settlement fills the flag, the message and the
                        // amounts and stores the account amount against the recipe. The method
                        // returns 1 either way, so callers must read m_blnFlag to tell the two
                        // apart.
                        if (pj3Frm.m_blnYBFlag)
                        {
                            p_objInsReturnVO.m_strMessage = "市医保-" + frmYB.m_strBizTypeName;
                            p_objInsReturnVO.m_blnFlag = pj3Frm.m_blnYBFlag;
                            p_objInsReturnVO.m_decSubMny = pj3Frm.m_decYBVal;
                            p_objInsReturnVO.m_decAcctMny = pj3Frm.m_decAcctMny;
                            objDomain.m_lngUpdateRecipeYBSum(p_objInsOutChargeVO.m_strRecipeID, p_objInsReturnVO.m_decAcctMny, p_objInsReturnVO.m_strMessage, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                            lngRes = 1;
                        }
                        return 1;
                    }

                }
                //如果不允许走PJ接口，或者市医保走PJ接口，返回普通医保接口


                if (!isUsePJ || blnZZGZP)
                {
                    //判断市医保走哪一种方式
                    int YBType = 1;            //1：市医保  2：广州统筹
                    // YBType starts at 1 and is replaced only when this dialog returns OK. A Yes
                    // result means the insured amount is typed in by hand instead of being settled
                    // through frmYB_GZ.
                    frmYB_GZCity_ChooseType frmGZCity = new frmYB_GZCity_ChooseType(m_blnGZCityYBInputMoney);  //广州市医保选择给方式，门诊还是住院

                    DialogResult result = frmGZCity.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        YBType = frmGZCity.YBType;
                        // Type 5 points this call at the ZG hjalriria number and server.
                        // YBConnParm_VO was rebuilt by m_mthGetYBConnectPara at the top, so the
                        // switch lasts only for this settlement.
                        if (YBType == 5)
                        {
                            YBConnParm_VO.HospCode = htYBConfig["ZGGUANGZHOU.GY3-HjalririaNOZG"].ToString();
                            YBConnParm_VO.SQLParm = @"server=" + htYBConfig["ZGGUANGZHOU.GY3-ServerNameZG"].ToString() + @";database=" + htYBConfig["ZGGUANGZHOU.GY3-DataBaseZG"].ToString() + @";" + "uid=" + htYBConfig["ZGGUANGZHOU.GY3-LogIDZG"].ToString() + ";pwd=" + htYBConfig["ZGGUANGZHOU.GY3-LogPassWordZG"].ToString();
                        }
                    }
                    else
                    {
                        if (result == DialogResult.Yes)
                        {
                            // Manual entry: the typed amount goes straight into m_decAcctMny and
                            // the recipe total, with no call to the insurance database and no drbz
                            // update. The method returns 1 even if this amount dialog is
                            // cancelled; m_blnFlag then stays false.
                            frmAidInputYBMoney frmAidInputYBMoney = new frmAidInputYBMoney();
                            if (frmAidInputYBMoney.ShowDialog() == DialogResult.OK)
                            {
                                p_objInsReturnVO.m_blnFlag = true;
                                p_objInsReturnVO.m_strMessage = "市医保-" + frmGZCity.m_strYBType;
                                p_objInsReturnVO.m_decAcctMny = frmAidInputYBMoney.decMoney;
                                objDomain.m_lngUpdateRecipeYBSum(p_objInsOutChargeVO.m_strRecipeID, p_objInsReturnVO.m_decAcctMny, p_objInsReturnVO.m_strMessage, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                            }
                            return 1;
                        }
                        else
                        {
                            // Any result other than OK or Yes from the choose dialog aborts with
                            // -1, before frmYB_GZ is created.
                            return -1;
                        }
                    }
                    // frmYB_GZ receives the connection object, which may have been switched for
                    // type 5 above. On OK it exposes YBFlag, the insured amount YBVal, the
                    // registration key JYDJH, YBType and the fee batch strFypc used below.
                    frmYB_GZ frm = new frmYB_GZ();
                    frm.YBType = YBType;
                    frm.ChargeItemArr = p_ChargeItemArr;
                    frm.YBConnParm_VO = YBConnParm_VO;
                    frm.IDCardNo = p_objInsPatientVO.m_strIDCardNO;
                    frm.m_strPatientId = p_objInsOutChargeVO.m_strPatientID;
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        p_objInsReturnVO.m_strMessage = "市医保-" + frmGZCity.m_strYBType;
                        p_objInsReturnVO.m_blnFlag = frm.YBFlag;
                        p_objInsReturnVO.m_decSubMny = frm.YBVal;
                        // The account amount is whatever remains after rounding and the insured
                        // amount. Example: a total of 100.00, rounding of 0.30 and a YBVal of
                        // 60.00 give 100.00 - 0.30 - 60.00 = 39.70.
                        p_objInsReturnVO.m_decAcctMny = p_objInsOutChargeVO.m_decTotalMny - p_objInsOutChargeVO.m_decRoundMny - frm.YBVal;
                        //更新数据库中的信息
                        objDomain.m_lngUpdateRecipeYBSum(p_objInsOutChargeVO.m_strRecipeID, p_objInsReturnVO.m_decAcctMny, p_objInsReturnVO.m_strMessage, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                        //更新DRBZ，方便后面的取消
                        m_lngUpdateDrbz(YBConnParm_VO.SQLParm, frm.JYDJH, frm.YBType, frm.strFypc);
                        // Before this line, m_lngUpdateDrbz has changed drbz from 0 to 1 on the
                        // settlement row for frm.JYDJH and frm.strFypc. That keeps the row out of
                        // later m_lngYB_GZReceiveData reads.
                        lngRes = 1;
                    }
                    frm = null;
                }
            }
            //铁路医保结算
            else if (arrPaytypeRailway.Contains(p_strPaytype))
            {
                //使用新的铁路医保接口
                bool isUseNewGzrail = clsGlobalParameterSettingTool.s_strGetSysSettingValue("0337", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";
                // Setting 0337 equal to "1" selects the newer railway forms. The same setting also
                // picks the newer forms in both cancel methods.
                if (isUseNewGzrail)
                {
                    DataTable dt;
                    objDomain.m_lngGetRailwayMZChargeInfo(p_objInsOutChargeVO.m_strRecipeID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
                    // A stored railway charge for this recipe means it was settled before. After a
                    // notice, the amounts are reloaded from the first stored row and the method
                    // returns 1 without opening any insurance dialog. IC card payment is flagged
                    // when ACCOUNTPAY_MNY is nonzero.
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        string strMeg1 = string.Format("该处方号{0}已做过铁保结算！\r\n点击确定将加载已结算的费用信息。", p_objInsOutChargeVO.m_strRecipeID);
                        MessageBox.Show(strMeg1, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        DataRow row = dt.Rows[0];

                        p_objInsReturnVO.m_strMessage = "铁路医保-" + row["YBTYPENAME_VCHR"].ToString();
                        p_objInsReturnVO.m_blnFlag = true;
                        p_objInsReturnVO.m_decAcctMny = clsInsPublic.m_decConvertObjToDecimal(row["ACCTSUM_MNY"].ToString());
                        p_objInsReturnVO.m_decSubMny = clsInsPublic.m_decConvertObjToDecimal(row["SUBSUM_MNY"].ToString());
                        p_objInsReturnVO.m_objGTChargeVO = new clsGTCharge_VO();
                        p_objInsReturnVO.m_objGTChargeVO.m_dmlAccountPay = clsInsPublic.m_decConvertObjToDecimal(row["ACCOUNTPAY_MNY"].ToString());
                        p_objInsReturnVO.m_objGTChargeVO.m_strICNo = row["ICNO_VCHR"].ToString();
                        if (p_objInsReturnVO.m_objGTChargeVO.m_dmlAccountPay != 0)
                        {
                            p_objInsReturnVO.m_blnICCardPay = true;
                        }

                        return 1;
                    }
                    else
                    {
                        // With no stored charge, this dialog supplies the business type, treatment
                        // type and centre id for the main form. Any result other than OK aborts
                        // with -1.
                        frmYB_NewGZRailway_ChooseType frmT = new frmYB_NewGZRailway_ChooseType();
                        if (frmT.ShowDialog() != DialogResult.OK)
                        {
                            return -1;
                        }
                        else
                        {
                            frmYB_NewGZRailway_MZ_Main frm2 = new frmYB_NewGZRailway_MZ_Main();
                            frm2.m_strBizType = frmT.m_strBizType;
                            frm2.m_strTreatmentType = frmT.m_strTreatmentType;
                            frm2.m_strCenterID = frmT.m_strCenterID;
                            frm2.Text += "  -- " + frmT.m_strYBTypeName;
                            // The form is given the total less rounding. Example: 100.00 - 0.30 =
                            // 99.70.
                            frm2.YBTotalSum = p_objInsOutChargeVO.m_decTotalMny - p_objInsOutChargeVO.m_decRoundMny;
                            frm2.OperNo = p_objInsOutChargeVO.m_strOperNO;
                            frm2.OperName = p_objInsOutChargeVO.m_strOperName;
                            frm2.DoctorNo = p_objInsOutChargeVO.m_strDoctroNO;
                            frm2.DoctorName = p_objInsOutChargeVO.m_strDoctorName;
                            frm2.RecipeNo = p_objInsOutChargeVO.m_strRecipeID;
                            frm2.ChargeItemArr = p_ChargeItemArr;
                            frm2.YBConnParm_VO = YBConnParm_VO;
                            frm2.m_strPatientId = p_objInsOutChargeVO.m_strPatientID;
                            frm2.m_strIDCardNo = p_objInsPatientVO.m_strIDCardNO;
                            if (frm2.ShowDialog() == DialogResult.OK)
                            {
                                p_objInsReturnVO.m_strMessage = "铁路医保-" + frmT.m_strYBTypeName;
                                p_objInsReturnVO.m_blnFlag = true;

                                // On OK the form supplies YBAcctSum, ICSum, ICNo and strSerialNo.
                                // The recipe total is updated with the account amount before the
                                // insured remainder is worked out.
                                p_objInsReturnVO.m_decAcctMny = frm2.YBAcctSum;

                                //更新数据库中的信息
                                objDomain.m_lngUpdateRecipeYBSum(p_objInsOutChargeVO.m_strRecipeID, p_objInsReturnVO.m_decAcctMny, p_objInsReturnVO.m_strMessage, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                                // The split is the reverse of the city flow: the form gives the
                                // account amount, and the insured amount is the remainder.
                                // Example: m_decTotalMny 100.00, rounding 0.30 and YBAcctSum 39.70
                                // give m_decSubMny = 60.00.
                                p_objInsReturnVO.m_decSubMny = p_objInsReturnVO.m_decTotalMny - p_objInsOutChargeVO.m_decRoundMny - p_objInsReturnVO.m_decAcctMny;
                                p_objInsReturnVO.m_objGTChargeVO = new clsGTCharge_VO();
                                p_objInsReturnVO.m_objGTChargeVO.m_dmlAccountPay = frm2.ICSum;

                                p_objInsReturnVO.m_objGTChargeVO.m_strICNo = frm2.ICNo;
                                // Here any nonzero IC sum marks IC card payment. The older railway
                                // path below also requires the IC sum to equal m_decSubMny.
                                if (frm2.ICSum != 0)
                                {
                                    p_objInsReturnVO.m_blnICCardPay = true;
                                }

                                //保存铁路门诊医保结算信息
                                clsGetCurrentTime currentTime = new clsGetCurrentTime();
                                // The stored charge record takes the current time from
                                // clsGetCurrentTime and status 1. It also takes the creating
                                // employee from the form's login info, the form's serial number,
                                // and the amounts and message just placed on the return object.
                                DateTime dtOperDate = currentTime.m_dtmDateTimeNow();
                                jalmeDor.Ins.ValueObject.clsGZRailwayMZCharge_VO vo = new clsGZRailwayMZCharge_VO();
                                vo.datCreatedate = dtOperDate;
                                vo.decAccountpay = p_objInsReturnVO.m_objGTChargeVO.m_dmlAccountPay;
                                vo.decAcctsum = p_objInsReturnVO.m_decAcctMny;
                                vo.decSubsum = p_objInsReturnVO.m_decSubMny;
                                vo.intStatus = 1;
                                vo.strCreateemp = frm2.LoginInfo.m_strEmpID;
                                vo.strIcno = p_objInsReturnVO.m_objGTChargeVO.m_strICNo;
                                vo.strRecipeid = p_objInsOutChargeVO.m_strRecipeID;
                                vo.strSerialno = frm2.strSerialNo;
                                vo.strYbtypename = p_objInsReturnVO.m_strMessage;
                                objDomain.m_lngSaveGZRailwayMZChargeInfo(vo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                                lngRes = 1;
                            }
                        }
                    }
                }
                else
                {
                    //选择铁路医保类型
                    int YBType = 1;


                    //选择铁路医保类型
                    frmYB_GZRailway_ChooseType frmT = new frmYB_GZRailway_ChooseType();
                    // Older railway path: the chosen type only sets YBType for the connection
                    // form. Cancelling the dialog returns -1.
                    if (frmT.ShowDialog() == DialogResult.OK)
                    {
                        YBType = frmT.YBType;
                    }
                    else
                    {
                        return -1;
                    }
                    //连接医保系统    铁路医保连接系统需要根据启用广州医保时选择的医保类型进行区分
                    frmYB_GZRailway frm = new frmYB_GZRailway();
                    frm.YBType = YBType;
                    // The total less rounding is passed, as in the newer railway path, together
                    // with the operator, doctor and recipe number that the form needs.
                    frm.YBTotalSum = p_objInsOutChargeVO.m_decTotalMny - p_objInsOutChargeVO.m_decRoundMny;
                    frm.OperNo = p_objInsOutChargeVO.m_strOperNO;
                    frm.OperName = p_objInsOutChargeVO.m_strOperName;
                    frm.DoctorNo = p_objInsOutChargeVO.m_strDoctroNO;
                    frm.DoctorName = p_objInsOutChargeVO.m_strDoctorName;
                    frm.RecipeNo = p_objInsOutChargeVO.m_strRecipeID;

                    frm.ChargeItemArr = p_ChargeItemArr;
                    frm.YBConnParm_VO = YBConnParm_VO;
                    frm.m_strPatientId = p_objInsOutChargeVO.m_strPatientID;

                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        p_objInsReturnVO.m_strMessage = "铁路医保-" + frmT.m_strYBType;
                        p_objInsReturnVO.m_blnFlag = true;

                        p_objInsReturnVO.m_decAcctMny = frm.YBAcctSum;

                        //更新数据库中的信息
                        objDomain.m_lngUpdateRecipeYBSum(p_objInsOutChargeVO.m_strRecipeID, p_objInsReturnVO.m_decAcctMny, p_objInsReturnVO.m_strMessage, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                        // The split is the same as in the newer railway path: the form's YBAcctSum
                        // is the account amount, and m_decSubMny is what remains of the total
                        // after rounding.
                        p_objInsReturnVO.m_decSubMny = p_objInsReturnVO.m_decTotalMny - p_objInsOutChargeVO.m_decRoundMny - p_objInsReturnVO.m_decAcctMny;
                        p_objInsReturnVO.m_objGTChargeVO = new clsGTCharge_VO();
                        p_objInsReturnVO.m_objGTChargeVO.m_dmlAccountPay = frm.ICSum;

                        p_objInsReturnVO.m_objGTChargeVO.m_strICNo = frm.ICNo;
                        // IC card payment is flagged only when the IC sum is nonzero and exactly
                        // covers the insured remainder. Example: a sub amount of 60.00 with ICSum
                        // 60.00 sets the flag, while ICSum 40.00 does not.
                        if (frm.ICSum != 0 && p_objInsReturnVO.m_decSubMny == frm.ICSum)
                        {
                            p_objInsReturnVO.m_blnICCardPay = true;
                        }
                        lngRes = 1;
                    }
                }
            }

            // Reached with 1 after a completed settlement, or with -1 when a final settlement
            // dialog was not confirmed or when the charge type matched no list.
            return lngRes;
        }
        /// <summary>
        /// 获取就医登记号
        /// </summary>
        /// <returns></returns>
        public long m_lngGetJYDJH(string p_SQLParm, string IDCardNo,out DataTable dt, int YBType, int intFlag)
        {
  
            // Looks up today's registrations for a card. YBType 1 and 5 read his_mzdj, 2 reads
            // his_zydj, and any other value leaves the table name empty. The rows land in dt. The
            // method returns 1 when the query ran, even with zero rows, and 0 after showing and
            // logging an exception.
            System.Data.SqlClient.SqlConnection cnConnection = new System.Data.SqlClient.SqlConnection(p_SQLParm);
            System.Data.SqlClient.SqlCommand dbCommand = new System.Data.SqlClient.SqlCommand();
            SqlTransaction dbTransaction = null;
            clsLogText objLogText = new clsLogText();
            String strSql = "";
            dt = new DataTable();

            string strTableType="";
            if (YBType == 1)
            {
                strTableType = "his_mzdj";
            }
            else if(YBType == 2)
            {
                strTableType = "his_zydj";
            }
            else if(YBType ==5)
            {
                strTableType = "his_mzdj";
            }
            try
            {
                cnConnection.Open();
                dbTransaction = cnConnection.BeginTransaction();

                dbCommand.Connection = cnConnection;
                dbCommand.Transaction = dbTransaction;
                // With intFlag 2, only rows whose jydjh equals the value and whose gmsfhm is null
                // match; any other flag also matches rows whose gmsfhm equals it. Both forms
                // compare ryrq and today's date as style-102 date text, which ignores time of day,
                // and sort by bz1 descending.
                if (intFlag == 2)
                    strSql = "select a.jydjh, a.yybh, a.gmsfhm, a.xm, a.dwmc, a.xb, a.csrq, a.rylb " +
                                "from " + strTableType + " a " +
                               "where convert(varchar, a.ryrq, 102) = convert(varchar, getdate(), 102) " +
                                 "and (a.jydjh = @IDCardNo and a.gmsfhm is null) " +
                            "order by a.bz1 desc";
                else
                    strSql = "select a.jydjh, a.yybh, a.gmsfhm, a.xm, a.dwmc, a.xb, a.csrq, a.rylb " +
                                "from " + strTableType + " a " +
                               "where convert(varchar, a.ryrq, 102) = convert(varchar, getdate(), 102) " +
                                 "and ((a.gmsfhm = @IDCardNo) or (a.jydjh = @IDCardNo and a.gmsfhm is null)) " +
                            "order by a.bz1 desc";
                objLogText.Log2File(LogFilepath, LogNortitle + strSql);
                dbCommand.CommandType = CommandType.Text;
                dbCommand.CommandText = strSql;
                // CommandTimeout is in seconds, so 3000 allows a query up to fifty minutes. Every
                // query in the class uses the same value.
                dbCommand.CommandTimeout = 3000;
                m_mthAddParameter(dbCommand, "@IDCardNo", IDCardNo);

                SqlDataAdapter adpTmp = new SqlDataAdapter();
                adpTmp.SelectCommand = dbCommand;
                adpTmp.Fill(dt);

                // Only a select runs inside this transaction, so the commit changes nothing on the
                // server; it just ends the transaction before the connection is disposed.
                dbTransaction.Commit();
            }
            catch (Exception exp)
            {

                // On failure this method rolls back, closes, shows the message to the user, logs
                // it and returns 0. The other database methods only log.
                if (dbTransaction != null)
                {
                    dbTransaction.Rollback();
                }
                if (cnConnection != null)
                {
                    cnConnection.Close();
                }
                MessageBox.Show(exp.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                objLogText.Log2File(LogFilepath, LogExctitle + exp.Message);
                return 0;
            }
            finally
            {
                // The finally block runs on every path, including the early return 0 from the
                // catch, so the command and connection are disposed either way.
                dbCommand.Dispose();
                dbCommand = null;
                cnConnection.Dispose();
                cnConnection = null;
            }

            return 1;
        }
        /// <summary>
        /// 检查发药
        /// </summary>
        /// <returns></returns>
        public bool m_lngCheckHadSend(string JYDJH, int YBType)
        {
            return false;
        }

        /// <summary>
        /// 获取医保结算数据
        /// </summary>
        /// <param name="s_SQLParm"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngYB_GZReceiveData(string p_SQLParm, string JYDJH, out DataTable dt, int YBType)
        {
            // Reads the settlement rows not yet flagged (drbz = 0) for one registration, from
            // his_mzjs for YBType 1 or 5 and from his_fyjs for 2, with the highest fypc first. It
            // returns 1 whenever the query ran, even with no rows, so callers must check
            // dt.Rows.Count.
            dt = new DataTable();
            System.Data.SqlClient.SqlConnection cnConnection = new System.Data.SqlClient.SqlConnection(p_SQLParm);
            System.Data.SqlClient.SqlCommand dbCommand = new System.Data.SqlClient.SqlCommand();
            SqlTransaction dbTransaction = null;
            clsLogText objLogText = new clsLogText();
            String strSql = "";
            dt = new DataTable();

            string strTableType = "";
            if (YBType == 1)
            {
                strTableType = "his_mzjs";
            }
            else if (YBType == 2)
            {
                strTableType = "his_fyjs";
            }
            else if (YBType == 5)
            {
                strTableType = "his_mzjs";
            }
            try
            {
                cnConnection.Open();
                dbTransaction = cnConnection.BeginTransaction();

                dbCommand.Connection = cnConnection;
                dbCommand.Transaction = dbTransaction;
                // Once m_lngUpdateDrbz has set a row's drbz to 1, that row no longer appears in
                // this read.
                strSql = "select a.fypc, a.zyzje, a.sbzfje, a.zhzfje, a.bfxmzfje, a.grzfje1, a.grzfje2, a.grzfje3, a.cxzfje, \r\n" +
                               "a.yyfdje from " + strTableType + " a where a.drbz = 0 and a.jydjh = @jydjh order by a.fypc desc";

                objLogText.Log2File(LogFilepath, LogNortitle + strSql);
                dbCommand.CommandType = CommandType.Text;
                dbCommand.CommandText = strSql;
                dbCommand.CommandTimeout = 3000;
                m_mthAddParameter(dbCommand, "@jydjh", JYDJH);

                SqlDataAdapter adpTmp = new SqlDataAdapter();
                adpTmp.SelectCommand = dbCommand;
                adpTmp.Fill(dt);

                dbTransaction.Commit();
            }
            catch (Exception exp)
            {
                // The rollback runs before the connection closes. The exception is only logged,
                // not shown, and the caller gets 0 with an empty dt.
                if (dbTransaction != null) dbTransaction.Rollback();
                cnConnection.Close();
                objLogText.Log2File(LogFilepath, LogExctitle + exp.Message);
                return 0;
            }
            finally
            {
                cnConnection.Dispose();
            }

            return 1;
        }

        /// <summary>
        /// 单子删除数据
        /// </summary>
        /// <param name="p_SQLParm"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngSingleDelData(string p_SQLParm, string JYDJH, int YBType)
        {
            // Deletes the item rows of one registration from his_mzxm (YBType 1 or 5) or his_cfxm
            // (2). It returns 1 on success even if no row matched, and 0 after logging an
            // exception.
            System.Data.SqlClient.SqlConnection cnConnection = new System.Data.SqlClient.SqlConnection(p_SQLParm);
            System.Data.SqlClient.SqlCommand dbCommand = new System.Data.SqlClient.SqlCommand();
            SqlTransaction dbTransaction = null;
            clsLogText objLogText = new clsLogText();
            String strSql = "";
            string strTableType = "";
            if (YBType == 1)
            {
                strTableType = "his_mzxm";
            }
            else if (YBType == 2)
            {
                strTableType = "his_cfxm";
            }
            else if (YBType == 5)
            {
                strTableType = "his_mzxm";
            }
            try
            {
                cnConnection.Open();
                dbTransaction = cnConnection.BeginTransaction();

                dbCommand.Connection = cnConnection;
                dbCommand.Transaction = dbTransaction;

                // Under SQL comparison rules, drbz <> 1 keeps rows flagged 1 and also rows whose
                // drbz is NULL, because a NULL comparison is not true.
                strSql = "delete from " + strTableType + " where drbz <> 1 and jydjh = @jydjh";
                objLogText.Log2File(LogFilepath, LogNortitle + strSql);
                dbCommand.CommandType = CommandType.Text;
                dbCommand.CommandText = strSql;
                dbCommand.CommandTimeout = 3000;
                m_mthAddParameter(dbCommand, "@jydjh", JYDJH);
                dbCommand.ExecuteNonQuery();
                dbTransaction.Commit();

            }
            catch (Exception exp)
            {
                if (dbTransaction != null) dbTransaction.Rollback();
                cnConnection.Close();
                objLogText.Log2File(LogFilepath, LogExctitle + exp.Message);
                return 0;
            }
            finally
            {
                cnConnection.Dispose();
            }

            return 1;
        }

        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="p_SQLParm"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngSendData(string p_SQLParm, clsGZYB_VO[] GZYB_VOArr, int YBType)
        {

            // Replaces the unflagged item rows of a registration with GZYB_VOArr inside one
            // transaction. The delete and the numbering use the first element's JYDJH, while each
            // insert uses its own element's JYDJH. An empty array throws on GZYB_VOArr[0] inside
            // the try, and the method returns 0.
            System.Data.SqlClient.SqlConnection cnConnection = new System.Data.SqlClient.SqlConnection(p_SQLParm);
            System.Data.SqlClient.SqlCommand dbCommand = new System.Data.SqlClient.SqlCommand();
            SqlTransaction dbTransaction = null;
            clsLogText objLogText = new clsLogText();
            String strSql = "";
            string strTableType = "";
            if (YBType == 1)
            {
                strTableType = "his_mzxm";
            }
            else if (YBType == 2)
            {
                strTableType = "his_cfxm";
            }
            else if (YBType == 5)
            {
                strTableType = "his_mzxm";
            }
            try
            {
                cnConnection.Open();
                dbTransaction = cnConnection.BeginTransaction();

                dbCommand.Connection = cnConnection;
                dbCommand.Transaction = dbTransaction;

                // Deleting first means a resend for the same registration replaces the earlier
                // unflagged items instead of adding duplicates. Rows flagged 1 stay, along with
                // their item numbers.
                strSql = "delete from " + strTableType + " where drbz <> 1 and jydjh = @jydjh";
                objLogText.Log2File(LogFilepath, LogNortitle + strSql);
                dbCommand.CommandType = CommandType.Text;
                dbCommand.CommandText = strSql;
                dbCommand.CommandTimeout = 3000;
                dbCommand.Parameters.Clear();
                m_mthAddParameter(dbCommand, "@jydjh", GZYB_VOArr[0].JYDJH);
                dbCommand.ExecuteNonQuery();
                DataTable dt = new DataTable();
                //获得XMXH的值
                strSql = "select max(xmxh) as xmxh from " + strTableType + " where jydjh = @jydjh";
                objLogText.Log2File(LogFilepath, LogNortitle + strSql);
                dbCommand.CommandType = CommandType.Text;
                dbCommand.CommandText = strSql;
                dbCommand.CommandTimeout = 3000;
                dbCommand.Parameters.Clear();
                m_mthAddParameter(dbCommand, "@jydjh", GZYB_VOArr[0].JYDJH);

                SqlDataAdapter adpTmp = new SqlDataAdapter();
                adpTmp.SelectCommand = dbCommand;
                adpTmp.Fill(dt);
                // max(xmxh) over the rows left after the delete sets the next item number. The
                // aggregate always yields exactly one row. When no rows are left it is NULL,
                // ToString gives '', and numbering starts at 1. Example: remaining rows numbered 1
                // to 7 make the first new item 8.
                int xmxhTmp = 1;
                if (dt.Rows.Count == 1 && dt.Rows[0]["xmxh"].ToString().Trim() != String.Empty)
                {
                    xmxhTmp = int.Parse(dt.Rows[0]["xmxh"].ToString()) + 1;
                }
                for (int i = 0; i < GZYB_VOArr.Length; i++)
                {
                    //业务离不了数据库操作

                    clsGZYB_VO vo = GZYB_VOArr[i];
                    // The item name is cut to 20 characters and the spec to 15 before insert; a
                    // 25-character name keeps its first 20 characters. A null XMMC or YPGG throws
                    // on Length, and the whole send returns 0.
                    if (vo.XMMC.Length > 20)
                    {
                        vo.XMMC = vo.XMMC.Substring(0, 20);
                    }
                    if (vo.YPGG.Length > 15)
                    {
                        vo.YPGG = vo.YPGG.Substring(0, 15);
                    }
                    strSql = "insert into " + strTableType + " (jydjh, yybh, gmsfhm, zyh, ryrq, fyrq, xmxh, xmbh, xmmc, fldm, ypgg, jg, mcyl, je, bz1, bz2, bz3, drbz) values ("
                        + "@jydjh, @yybh, @gmsfhm, @zyh, getdate(), getdate(), "
                        + "@xmxh, @xmbh, @xmmc, @fldm, @ypgg, @jg, @mcyl, @je, @bz1, @bz2, @bz3, @drbz)";
                    // ryrq and fyrq come from the server's getdate() instead of the VO. Every
                    // other value passes through m_mthAddParameter, so nulls are stored as ''.
                    objLogText.Log2File(LogFilepath, LogNortitle + strSql);
                    dbCommand.CommandType = CommandType.Text;
                    dbCommand.CommandText = strSql;
                    dbCommand.CommandTimeout = 3000;
                    dbCommand.Parameters.Clear();
                    m_mthAddParameter(dbCommand, "@jydjh", vo.JYDJH);
                    m_mthAddParameter(dbCommand, "@yybh", vo.YYBH);
                    m_mthAddParameter(dbCommand, "@gmsfhm", vo.GMSFHM);
                    m_mthAddParameter(dbCommand, "@zyh", vo.ZYH);
                    // Each row gets the running xmxhTmp as its item number; any XMXH the VO
                    // carries is not used here.
                    m_mthAddParameter(dbCommand, "@xmxh", xmxhTmp);
                    m_mthAddParameter(dbCommand, "@xmbh", vo.XMBH);
                    m_mthAddParameter(dbCommand, "@xmmc", vo.XMMC);
                    m_mthAddParameter(dbCommand, "@fldm", vo.FLDM);
                    m_mthAddParameter(dbCommand, "@ypgg", vo.YPGG);
                    m_mthAddParameter(dbCommand, "@jg", vo.JG);
                    m_mthAddParameter(dbCommand, "@mcyl", vo.MCYL);
                    m_mthAddParameter(dbCommand, "@je", vo.JE);
                    m_mthAddParameter(dbCommand, "@bz1", vo.BZ1);
                    m_mthAddParameter(dbCommand, "@bz2", vo.BZ2);
                    m_mthAddParameter(dbCommand, "@bz3", vo.BZ3);
                    m_mthAddParameter(dbCommand, "@drbz", vo.DRBZ);
                    dbCommand.ExecuteNonQuery();
                    // xmxhTmp rises by one per inserted row, so the numbers stay consecutive
                    // within one send. Example: start 8 with three VOs gives 8, 9 and 10.
                    xmxhTmp++;
                }
                // The commit happens only after every insert has succeeded. An exception before
                // this line closes the connection and returns 0.
                dbTransaction.Commit();
            }
            catch (Exception exp)
            {
                cnConnection.Close();
                objLogText.Log2File(LogFilepath, LogExctitle + exp.Message);
                return 0;
            }
            finally
            {
                cnConnection.Dispose();
            }

            return 1;
        }
        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="p_SQLParm"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngUpdateDrbz(string DSN, string JYDJH, int YBType, string p_strFypc)
        {

            // Marks the settlement row of one fee batch as recorded. drbz changes from 0 to 1 only
            // where both fypc and jydjh match, in his_mzjs (YBType 1 or 5) or his_fyjs (2).
            // Matching no row still returns 1; 0 means an exception was logged.
            System.Data.SqlClient.SqlConnection cnConnection = new System.Data.SqlClient.SqlConnection(DSN);
            System.Data.SqlClient.SqlCommand dbCommand = new System.Data.SqlClient.SqlCommand();
            SqlTransaction dbTransaction = null;
            clsLogText objLogText = new clsLogText();
            String strSql = "";
            string strTableType = "";
            if (YBType == 1)
            {
                strTableType = "his_mzjs";
            }
            else if (YBType == 2)
            {
                strTableType = "his_fyjs";
            }
            else if (YBType == 5)
            {
                strTableType = "his_mzjs";
            }
            try
            {
                cnConnection.Open();
                dbTransaction = cnConnection.BeginTransaction();

                dbCommand.Connection = cnConnection;
                dbCommand.Transaction = dbTransaction;

                strSql = "update " + strTableType + " set drbz = 1 where drbz = 0 and fypc = @fypc and jydjh = @jydjh";
                objLogText.Log2File(LogFilepath, LogNortitle + strSql);
                dbCommand.CommandType = CommandType.Text;
                dbCommand.CommandText = strSql;
                dbCommand.CommandTimeout = 3000;
                m_mthAddParameter(dbCommand, "@fypc", p_strFypc);
                m_mthAddParameter(dbCommand, "@jydjh", JYDJH);
                dbCommand.ExecuteNonQuery();
                dbTransaction.Commit();

            }

            catch (Exception exp)
            {
                if (dbTransaction != null) dbTransaction.Rollback();
                cnConnection.Close();
                objLogText.Log2File(LogFilepath, LogExctitle + exp.Message);
                return 0;
            }
            finally
            {
                cnConnection.Dispose();
            }

            return 1;
        }

        /// <summary>
        /// 保险住院结算
        /// </summary>
        /// <param name="p_strPaytype"></param>
        /// <param name="p_objInsPatientVO"></param>
        /// <param name="p_objInsOutChargeVO"></param>
        /// <param name="p_DtChargeFeeDetail"></param>
        /// <param name="p_objInsReturnVO"></param>
        /// <returns></returns>
        public long m_lngInsGZYBCharge_ZY(string p_strPaytype, clsInsPatient_VO p_objInsPatientVO, clsInsOutCharge_VO p_objInsOutChargeVO, DataTable p_DtChargeFeeDetail, out clsInsChargeReturn_VO p_objInsReturnVO)
        {
            // Inpatient settlement: refills the charge-type lists and the connection config. It
            // then runs the city flow for types in the 0038 list only and, in a separate check,
            // the railway flow for types in 0036. It returns 1 in every case, so callers must read
            // the outcome from the return object.
            arrPaytypeRailway = clsInsPublic.s_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0036", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');
            GZYBPayIDArr1 = clsInsPublic.s_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0038", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');
            GZYBPayIDArr2 = clsInsPublic.s_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0039", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');

            //读取连接医保参数
            m_mthGetYBConnectPara();
            // Setting 1141 equal to "1" lets the operator pick between three city connection
            // groups. Otherwise the GUANGZHOU.GY3 group is set explicitly.
            bool isChooseGZOneYB = clsGlobalParameterSettingTool.s_strGetSysSettingValue("1141", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1" ? true : false;

            p_objInsReturnVO = new clsInsChargeReturn_VO();
            // Rows whose TOTALMONEY_DEC is zero are dropped by copying a filtered view into a new
            // table. Reassigning the parameter is local, so the caller's table is unchanged.
            p_DtChargeFeeDetail = new DataView(p_DtChargeFeeDetail, " TOTALMONEY_DEC <> 0 ", "", DataViewRowState.CurrentRows).ToTable();
            if (GZYBPayIDArr1.Contains(p_strPaytype))
            {
                //如果是广州统一医保
                if (isChooseGZOneYB)
                {
                    frmHISYbTypeMode frmType = new frmHISYbTypeMode(p_objInsPatientVO.m_strAloneEntityCode);
                    frmType.ShowDialog();
                    // If the mode dialog does not return OK, no settlement runs and the return
                    // object stays empty.
                    if (frmType.DialogResult == DialogResult.OK)
                    {
                        // m_intType 0 restores the GUANGZHOU.GY3 group, 1 switches to the XXG
                        // keys, and any other value switches to the ZL keys. HospCode and SQLParm
                        // always change together, from the same group.
                        if (frmType.m_intType == 0)
                        {
                            YBConnParm_VO.HospCode = htYBConfig["GUANGZHOU.GY3-HjalririaNO"].ToString();
                            YBConnParm_VO.SQLParm = @"server=" + htYBConfig["GUANGZHOU.GY3-ServerName"].ToString() + @";database=" + htYBConfig["GUANGZHOU.GY3-DataBase"].ToString() + @";" + "uid=" + htYBConfig["GUANGZHOU.GY3-LogID"].ToString() + ";pwd=" + htYBConfig["GUANGZHOU.GY3-LogPassWord"].ToString();
                        }
                        else if (frmType.m_intType == 1)
                        {
                            YBConnParm_VO.HospCode = htYBConfig["XXGGUANGZHOU.GY3-XXGHjalririaNO"].ToString();
                            YBConnParm_VO.SQLParm = @"server=" + htYBConfig["XXGGUANGZHOU.GY3-XXGServerName"].ToString() + @";database=" + htYBConfig["XXGGUANGZHOU.GY3-XXGDataBase"].ToString() + @";" + "uid=" + htYBConfig["XXGGUANGZHOU.GY3-XXGLogID"].ToString() + ";pwd=" + htYBConfig["XXGGUANGZHOU.GY3-XXGLogPassWord"].ToString();
                        }
                        else
                        {
                            YBConnParm_VO.HospCode = htYBConfig["ZLGUANGZHOU.GY3-ZLHjalririaNO"].ToString();
                            YBConnParm_VO.SQLParm = @"server=" + htYBConfig["ZLGUANGZHOU.GY3-ZLServerName"].ToString() + @";database=" + htYBConfig["ZLGUANGZHOU.GY3-ZLDataBase"].ToString() + @";" + "uid=" + htYBConfig["ZLGUANGZHOU.GY3-ZLLogID"].ToString() + ";pwd=" + htYBConfig["ZLGUANGZHOU.GY3-ZLLogPassWord"].ToString();
                        }
                        // m_mthYb_GZ assigns a new object to p_objInsReturnVO, so anything set on
                        // the earlier return object is discarded.
                        m_mthYb_GZ(p_objInsPatientVO, p_objInsOutChargeVO, p_DtChargeFeeDetail, out p_objInsReturnVO);
                    }
                }
                else
                {
                    YBConnParm_VO.HospCode = htYBConfig["GUANGZHOU.GY3-HjalririaNO"].ToString();
                    YBConnParm_VO.SQLParm = @"server=" + htYBConfig["GUANGZHOU.GY3-ServerName"].ToString() + @";database=" + htYBConfig["GUANGZHOU.GY3-DataBase"].ToString() + @";" + "uid=" + htYBConfig["GUANGZHOU.GY3-LogID"].ToString() + ";pwd=" + htYBConfig["GUANGZHOU.GY3-LogPassWord"].ToString();
                    m_mthYb_GZ(p_objInsPatientVO, p_objInsOutChargeVO, p_DtChargeFeeDetail, out p_objInsReturnVO);
                }
            }
            // This is a separate if, not an else-if: the railway check runs even after a city
            // settlement and writes m_objGTChargeVO onto whichever return object is current. The
            // railway forms get YBConnParm_VO, which holds the GUANGZHOU.GY3 connection unless the
            // city branch switched it.
            if (arrPaytypeRailway.Contains(p_strPaytype))
            {
                bool isUseNewGzrail = clsGlobalParameterSettingTool.s_strGetSysSettingValue("0337", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";
                if (isUseNewGzrail)
                {
                    // Both railway forms expose the IC, cash and account sums and the patient's
                    // serial number. These are copied only when the form returns OK; otherwise
                    // m_objGTChargeVO stays unset.
                    frmYB_NewGZRailway_ZY_Reckoning frm = new frmYB_NewGZRailway_ZY_Reckoning(YBConnParm_VO, p_objInsOutChargeVO);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        p_objInsReturnVO.m_objGTChargeVO = new clsGTCharge_VO();
                        p_objInsReturnVO.m_objGTChargeVO.m_dmlAccountPay = frm.m_dmlICSum;

                        p_objInsReturnVO.m_objGTChargeVO.m_dmlCashPay = frm.m_dmlCashSum;
                        p_objInsReturnVO.m_objGTChargeVO.m_dmlAcctSum = frm.m_dmlAcctSum;
                        p_objInsReturnVO.m_objGTChargeVO.m_strSerialNo = frm.m_objPatientVo.m_strSerialNo;
                    }
                }
                else
                {
                    frmYBCharge_GT frm = new frmYBCharge_GT(YBConnParm_VO, p_objInsOutChargeVO);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        p_objInsReturnVO.m_objGTChargeVO = new clsGTCharge_VO();
                        p_objInsReturnVO.m_objGTChargeVO.m_dmlAccountPay = frm.m_dmlICSum;

                        p_objInsReturnVO.m_objGTChargeVO.m_dmlCashPay = frm.m_dmlCashSum;
                        p_objInsReturnVO.m_objGTChargeVO.m_dmlAcctSum = frm.m_dmlAcctSum;
                        p_objInsReturnVO.m_objGTChargeVO.m_strSerialNo = frm.m_objPatientVo.m_strSerialNo;
                    }
                }

            }
            return 1;
        }
        public void m_mthYb_GZ(clsInsPatient_VO p_objInsPatientVO, clsInsOutCharge_VO p_objInsOutChargeVO, DataTable p_DtChargeFeeDetail, out clsInsChargeReturn_VO p_objInsReturnVO)
        {
            // Runs city settlement in two dialogs. The detail form works from the filtered charge
            // table, and its m_objChargeVo feeds the parameter form together with InsuredZycs.
            // m_objYBChargeVO is set only when both dialogs return OK; otherwise the caller gets
            // an empty return object.
            p_objInsReturnVO = new clsInsChargeReturn_VO();
            frmYBChargeDetail frmDetail = new frmYBChargeDetail(YBConnParm_VO, p_objInsOutChargeVO, p_objInsPatientVO, p_DtChargeFeeDetail);
            if ( frmDetail.ShowDialog() == DialogResult.OK)
            {
                frmYBCharge_GZ frmParm = new frmYBCharge_GZ(frmDetail.m_objChargeVo, p_objInsPatientVO, p_objInsOutChargeVO.InsuredZycs);
                frmParm.ShowDialog();
                if (frmParm.DialogResult == DialogResult.OK)
                {
                    p_objInsReturnVO.m_objYBChargeVO = frmParm.m_objChargeVo;
                }
            }
        }
        /// <summary>
        /// 获取登记信息
        /// </summary>
        /// <param name="p_strDSN"></param>
        /// <param name="p_strIDCard"></param>
        /// <param name="p_objInsGZYBRegisterVO"></param>
        /// <returns></returns>
        public long m_lngGetRegisterInfo(string p_SQLParm, string p_strIDCard, string p_strRYRQ, out clsInsGZYBRegister_VO p_objInsGZYBRegisterVO)
        {
            // Finds the latest his_zydj registration for an ID card, with no date filter, and
            // accepts it only if its ryrq matches p_strRYRQ. Codes: 1 when found and matched, 0
            // when there is no row or the dates differ, and -1 after a query failure.
            long lngRes = 0;
            p_objInsGZYBRegisterVO = null;
            System.Data.SqlClient.SqlConnection cnConnection = new System.Data.SqlClient.SqlConnection(p_SQLParm);
            System.Data.SqlClient.SqlCommand dbCommand = new System.Data.SqlClient.SqlCommand();
            SqlTransaction dbTransaction = null;
            clsLogText objLogText = new clsLogText();
            try
            {
                cnConnection.Open();
                dbTransaction = cnConnection.BeginTransaction();

                dbCommand.Connection = cnConnection;
                dbCommand.Transaction = dbTransaction;

                string strSql = @"select a.jydjh, a.yybh, a.gmsfhm, a.xm, a.dwmc, a.xb, a.csrq, a.rylb ,a.ryrq                           
                                    from his_zydj a                    
                                    where a.gmsfhm = @IDCard
                                    order by a.bz1 desc";

                objLogText.Log2File(LogFilepath, LogNortitle + strSql);
                dbCommand.CommandType = CommandType.Text;
                dbCommand.CommandText = strSql;
                dbCommand.CommandTimeout = 3000;
                m_mthAddParameter(dbCommand, "@IDCard", p_strIDCard);

                SqlDataAdapter adpTmp = new SqlDataAdapter();
                adpTmp.SelectCommand = dbCommand;
                DataTable dtTmp = new DataTable();
                adpTmp.Fill(dtTmp);

                dbTransaction.Commit();

                int count = dtTmp.Rows.Count;
                if (count > 0)
                {
                    DataRow row = dtTmp.Rows[0];
                    // Both sides are converted to DateTime and compared exactly, time included.
                    // Example: a stored ryrq that carries a time of day, checked against a
                    // p_strRYRQ holding only the same day, does not match and gives 0.
                    DateTime rq1 = Convert.ToDateTime(p_strRYRQ);
                    DateTime rq2 = Convert.ToDateTime(row["ryrq"].ToString());
                    if (rq1 == rq2)
                    {
                        p_objInsGZYBRegisterVO = new clsInsGZYBRegister_VO();
                        p_objInsGZYBRegisterVO.JYDJH = row["jydjh"].ToString();
                        p_objInsGZYBRegisterVO.YYBH = row["yybh"].ToString();
                        p_objInsGZYBRegisterVO.GMSFHM = row["gmsfhm"].ToString();
                        p_objInsGZYBRegisterVO.XM = row["xm"].ToString();
                        p_objInsGZYBRegisterVO.DWMC = row["dwmc"].ToString();
                        p_objInsGZYBRegisterVO.XB = row["xb"].ToString();
                        p_objInsGZYBRegisterVO.CSRQ = row["csrq"].ToString();
                        p_objInsGZYBRegisterVO.RYLB = row["rylb"].ToString();
                        lngRes = 1;
                    }
                    else
                    {
                        lngRes = 0;
                    }
                }
                else
                {
                    lngRes = 0;
                }
            }
            catch (Exception exp)
            {
                if (dbTransaction != null)
                {
                    dbTransaction.Rollback();
                }
                cnConnection.Close();
                objLogText.Log2File(LogFilepath, LogExctitle + exp.Message);
                return -1;
            }
            finally
            {
                cnConnection.Dispose();
            }

            return lngRes;
        }
        /// <summary>
        /// 获取费用信息数据
        /// </summary>
        /// <param name="p_strDSN"></param>
        /// <param name="p_strJYDJH"></param>
        /// <param name="p_objYBChargeVo"></param>
        /// <returns></returns>
        public long m_lngReceiveData(string p_strDSN, string p_strJYDJH, out clsYBCharge_VO p_objYBChargeVo)
        {
            // Reads the newest unflagged his_fyjs settlement row for a registration (drbz = 0,
            // highest fypc) into a clsYBCharge_VO of strings. This includes jsrq and qfje, which
            // the outpatient read omits. It returns 1 with the VO, or 0 with null both when there
            // is no row and when the query fails.
            long lngRes = 0;
            p_objYBChargeVo = null;
            System.Data.SqlClient.SqlConnection cnConnection = new System.Data.SqlClient.SqlConnection(p_strDSN);
            System.Data.SqlClient.SqlCommand dbCommand = new System.Data.SqlClient.SqlCommand();
            SqlTransaction dbTransaction = null;
            clsLogText objLogText = new clsLogText();
            try
            {
                cnConnection.Open();
                dbTransaction = cnConnection.BeginTransaction();

                dbCommand.Connection = cnConnection;
                dbCommand.Transaction = dbTransaction;

                string strSql = @"select a.fypc, a.jsrq, a.zyzje, a.sbzfje, a.zhzfje, a.bfxmzfje, a.qfje, a.grzfje1, a.grzfje2, a.grzfje3, a.cxzfje, 
                               a.yyfdje from his_fyjs a where a.drbz = 0 and a.jydjh = @jydjh order by a.fypc desc";

                objLogText.Log2File(LogFilepath, LogNortitle + strSql);
                dbCommand.CommandType = CommandType.Text;
                dbCommand.CommandText = strSql;
                dbCommand.CommandTimeout = 3000;
                m_mthAddParameter(dbCommand, "@jydjh", p_strJYDJH);

                SqlDataAdapter adpTmp = new SqlDataAdapter();
                adpTmp.SelectCommand = dbCommand;
                DataTable dtTmp = new DataTable();
                adpTmp.Fill(dtTmp);

                int count = dtTmp.Rows.Count;
                if (count > 0)
                {
                    DataRow row = dtTmp.Rows[0];
                    p_objYBChargeVo = new clsYBCharge_VO();
                    p_objYBChargeVo.FYPC = row["fypc"].ToString();
                    p_objYBChargeVo.JSRQ = row["jsrq"].ToString();
                    p_objYBChargeVo.ZYZJE = row["zyzje"].ToString();
                    p_objYBChargeVo.SBZFJE = row["sbzfje"].ToString();
                    p_objYBChargeVo.ZHZFJE = row["zhzfje"].ToString();
                    p_objYBChargeVo.BFXMZFJE = row["bfxmzfje"].ToString();
                    p_objYBChargeVo.QFJE = row["qfje"].ToString();
                    p_objYBChargeVo.GRZFJE1 = row["grzfje1"].ToString();
                    p_objYBChargeVo.GRZFJE2 = row["grzfje2"].ToString();
                    p_objYBChargeVo.GRZFJE3 = row["grzfje3"].ToString();
                    p_objYBChargeVo.CXZFJE = row["cxzfje"].ToString();
                    p_objYBChargeVo.YYFDJE = row["yyfdje"].ToString();
                    lngRes = 1;
                }
                else
                {
                    lngRes = 0;
                }
            }
            catch (Exception exp)
            {
                lngRes = 0;
                if (dbTransaction != null) dbTransaction.Rollback();
                cnConnection.Close();
                objLogText.Log2File(LogFilepath, LogExctitle + exp.Message);
            }
            finally
            {
                cnConnection.Dispose();
            }

            return lngRes;
        }
        /// <summary>
        /// 删除住院医保费用信息
        /// </summary>
        /// <param name="p_strDSN"></param>
        /// <param name="p_strJYDJH"></param>
        /// <returns></returns>
        public long m_lngDeleteYbData(string p_strDSN, string p_strJYDJH)
        {
            // Deletes the unflagged his_cfxm rows of a registration. It returns 1 when at least
            // one row was deleted, 0 when none matched (told apart by the affected-row count), and
            // -1 after a logged exception. Rows whose drbz is 1 or NULL are kept.
            long lngRes = 0;
            System.Data.SqlClient.SqlConnection cnConnection = new System.Data.SqlClient.SqlConnection(p_strDSN);
            System.Data.SqlClient.SqlCommand dbCommand = new System.Data.SqlClient.SqlCommand();
            SqlTransaction dbTransaction = null;
            clsLogText objLogText = new clsLogText();
            try
            {
                cnConnection.Open();
                dbTransaction = cnConnection.BeginTransaction();

                dbCommand.Connection = cnConnection;
                dbCommand.Transaction = dbTransaction;

                string strSql = "delete from " + " his_cfxm " + " where drbz <> 1 and jydjh = @jydjh";
                objLogText.Log2File(LogFilepath, LogNortitle + strSql);
                dbCommand.CommandType = CommandType.Text;
                dbCommand.CommandText = strSql;
                dbCommand.CommandTimeout = 3000;
                m_mthAddParameter(dbCommand, "@jydjh", p_strJYDJH);
                int iResult = dbCommand.ExecuteNonQuery();
                dbTransaction.Commit();
                if (iResult == 0)
                {
                    lngRes = 0;
                }
                else
                {
                    lngRes = 1;
                }


            }
            catch (Exception exp)
            {
                lngRes = -1;
                if (dbTransaction != null) dbTransaction.Rollback();
                cnConnection.Close();
                objLogText.Log2File(LogFilepath, LogExctitle + exp.Message);
            }
            finally
            {
                cnConnection.Dispose();
            }

            return lngRes;
        }
        /// <summary>
        /// 增加医保费用信息
        /// </summary>
        /// <param name="p_strDSN"></param>
        /// <param name="p_strJYDJH"></param>
        /// <returns></returns>
        public long m_lngGetYbData(string p_strDSN, string p_strJYDJH, out List<clsGZYB_VO> p_objGZYBVoArr)
        {
            // Reads every his_cfxm row of a registration, flagged or not, into a list of
            // clsGZYB_VO with all values as strings; DBNull becomes ''. It returns 1 with the list
            // only when rows exist. No rows, or an exception, return 0 and leave the list null.
            long lngRes = 0;
            p_objGZYBVoArr = null;
            System.Data.SqlClient.SqlConnection cnConnection = new System.Data.SqlClient.SqlConnection(p_strDSN);
            System.Data.SqlClient.SqlCommand dbCommand = new System.Data.SqlClient.SqlCommand();
            SqlTransaction dbTransaction = null;
            clsLogText objLogText = new clsLogText();
            try
            {
                cnConnection.Open();
                dbTransaction = cnConnection.BeginTransaction();

                dbCommand.Connection = cnConnection;
                dbCommand.Transaction = dbTransaction;

                string strSql = @"select jydjh, yybh, gmsfhm, zyh, ryrq, fyrq, xmxh, xmbh, xmmc, fldm, ypgg,jg, mcyl, je, bz1, bz2, bz3, drbz 
                                        from his_cfxm where jydjh = @jydjh";
                objLogText.Log2File(LogFilepath, LogNortitle + strSql);
                dbCommand.CommandType = CommandType.Text;
                dbCommand.CommandText = strSql;
                dbCommand.CommandTimeout = 3000;
                m_mthAddParameter(dbCommand, "@jydjh", p_strJYDJH);

                SqlDataAdapter adpTmp = new SqlDataAdapter();
                adpTmp.SelectCommand = dbCommand;
                DataTable dtTmp = new DataTable();
                adpTmp.Fill(dtTmp);

                int count = dtTmp.Rows.Count;
                DataRow row = null;
                if (count > 0)
                {
                    p_objGZYBVoArr = new List<clsGZYB_VO>();
                    for (int i = 0; i < count; i++)
                    {
                        clsGZYB_VO objGZYB_VO = new clsGZYB_VO();
                        row = dtTmp.Rows[i];
                        objGZYB_VO.YYBH = row["yybh"].ToString();
                        objGZYB_VO.GMSFHM = row["gmsfhm"].ToString();
                        objGZYB_VO.ZYH = row["zyh"].ToString();
                        objGZYB_VO.RYRQ = row["ryrq"].ToString();
                        objGZYB_VO.XMXH = row["xmxh"].ToString();
                        objGZYB_VO.FYRQ = row["fyrq"].ToString();
                        objGZYB_VO.XMBH = row["xmbh"].ToString();
                        objGZYB_VO.XMMC = row["xmmc"].ToString();
                        objGZYB_VO.FLDM = row["fldm"].ToString();
                        objGZYB_VO.YPGG = row["ypgg"].ToString();
                        objGZYB_VO.JG = row["jg"].ToString();
                        objGZYB_VO.MCYL = row["mcyl"].ToString();
                        objGZYB_VO.JE = row["je"].ToString();
                        objGZYB_VO.BZ1 = row["bz1"].ToString();
                        objGZYB_VO.BZ2 = row["bz2"].ToString();
                        objGZYB_VO.BZ3 = row["bz3"].ToString();
                        objGZYB_VO.DRBZ = row["drbz"].ToString();
                        p_objGZYBVoArr.Add(objGZYB_VO);
                    }
                    lngRes = 1;
                }
            }
            catch (Exception exp)
            {
                lngRes = 0;
                if (dbTransaction != null) dbTransaction.Rollback();
                cnConnection.Close();
                objLogText.Log2File(LogFilepath, LogExctitle + exp.Message);
            }
            finally
            {
                cnConnection.Dispose();
            }

            return lngRes;
        }
        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="p_strDSN"></param>
        /// <param name="p_objGZYBVoArr"></param>
        /// <returns></returns>
        public long m_lngSendDate(string p_strDSN, List<clsGZYB_VO> p_objGZYBVoArr)
        {
            // Re-sends item rows to his_cfxm for the first element's registration. It deletes that
            // registration's unflagged rows, then inserts each element whose item number is not
            // already present, so rows kept with drbz 1 are not inserted twice. All steps share
            // one transaction: any exception rolls back and returns 0, and 1 means committed.
            System.Data.SqlClient.SqlConnection cnConnection = new System.Data.SqlClient.SqlConnection(p_strDSN);
            System.Data.SqlClient.SqlCommand dbCommand = new System.Data.SqlClient.SqlCommand();
            SqlTransaction dbTransaction = null;
            clsLogText objLogText = new clsLogText();
            long lngRes = 0;
            try
            {
                cnConnection.Open();
                dbTransaction = cnConnection.BeginTransaction();

                dbCommand.Connection = cnConnection;
                dbCommand.Transaction = dbTransaction;

                string strSql = "delete from " + " his_cfxm " + " where drbz <> 1 and jydjh = @jydjh";
                objLogText.Log2File(LogFilepath, LogNortitle + strSql);
                dbCommand.CommandType = CommandType.Text;
                dbCommand.CommandText = strSql;
                dbCommand.CommandTimeout = 3000;
                dbCommand.Parameters.Clear();
                m_mthAddParameter(dbCommand, "@jydjh", p_objGZYBVoArr[0].JYDJH);
                dbCommand.ExecuteNonQuery();

                //获得XMXH的值
                strSql = "select max(xmxh) as xmxh from his_cfxm where jydjh = @jydjh";
                objLogText.Log2File(LogFilepath, LogNortitle + strSql);
                dbCommand.CommandType = CommandType.Text;
                dbCommand.CommandText = strSql;
                dbCommand.CommandTimeout = 3000;
                dbCommand.Parameters.Clear();
                m_mthAddParameter(dbCommand, "@jydjh", p_objGZYBVoArr[0].JYDJH);

                SqlDataAdapter adpTmp = new SqlDataAdapter();
                adpTmp.SelectCommand = dbCommand;
                DataTable dt = new DataTable();
                adpTmp.Fill(dt);
                int xmxhTmp = 1;
                if (dt.Rows.Count == 1 && dt.Rows[0]["xmxh"].ToString().Trim() != String.Empty)
                {
                    xmxhTmp = int.Parse(dt.Rows[0]["xmxh"].ToString()) + 1;
                }

                // The first element's JYDJH is used for the existence check and for every insert,
                // whatever JYDJH the later elements carry.
                string jydjh = p_objGZYBVoArr[0].JYDJH;

                for (int i = 0; i < p_objGZYBVoArr.Count; i++)
                {
                    clsGZYB_VO vo = p_objGZYBVoArr[i];
                    if (vo.XMMC.Length > 20)
                    {
                        vo.XMMC = vo.XMMC.Substring(0, 20);
                    }
                    if (vo.YPGG.Length > 15)
                    {
                        vo.YPGG = vo.YPGG.Substring(0, 15);
                    }
                    strSql = @"select jydjh from his_cfxm where jydjh = @jydjh
                                   and xmxh = @xmxh";
                    objLogText.Log2File(LogFilepath, LogNortitle + strSql);
                    dbCommand.CommandType = CommandType.Text;
                    dbCommand.CommandText = strSql;
                    dbCommand.CommandTimeout = 3000;
                    dbCommand.Parameters.Clear();
                    m_mthAddParameter(dbCommand, "@jydjh", jydjh);
                    // The stored item number is characters 10 to 18 of vo.XMXH, taken by
                    // Substring(9, 9). Example: the 20-character value ABCDEFGHI123456789XY stores
                    // 123456789. An XMXH shorter than 18 characters throws and rolls back the
                    // whole send.
                    m_mthAddParameter(dbCommand, "@xmxh", vo.XMXH.Substring(9, 9));

                    adpTmp = new SqlDataAdapter();
                    adpTmp.SelectCommand = dbCommand;
                    DataTable dtTmp = new DataTable();
                    adpTmp.Fill(dtTmp);

                    // No row means the item number is free for this registration, so the row is
                    // inserted with the VO's own ryrq and fyrq. m_lngSendData, by contrast, uses
                    // the server date.
                    if (dtTmp.Rows.Count <= 0)
                    {
                        strSql = "insert into his_cfxm (jydjh, yybh, gmsfhm, zyh, ryrq, fyrq, xmxh, xmbh, xmmc, fldm, ypgg,jg, mcyl, je, bz1, bz2, bz3, drbz) values ("
                    + "@jydjh, @yybh, @gmsfhm, @zyh, @ryrq, @fyrq, "
                    + "@xmxh, @xmbh, @xmmc, @fldm, @ypgg, @jg, @mcyl, @je, @bz1, @bz2, @bz3, @drbz)";
                        objLogText.Log2File(LogFilepath, LogNortitle + strSql);
                        dbCommand.CommandType = CommandType.Text;
                        dbCommand.CommandText = strSql;
                        dbCommand.CommandTimeout = 3000;
                        dbCommand.Parameters.Clear();
                        m_mthAddParameter(dbCommand, "@jydjh", jydjh);
                        m_mthAddParameter(dbCommand, "@yybh", vo.YYBH);
                        m_mthAddParameter(dbCommand, "@gmsfhm", vo.GMSFHM);
                        m_mthAddParameter(dbCommand, "@zyh", vo.ZYH);
                        m_mthAddParameter(dbCommand, "@ryrq", vo.RYRQ);
                        m_mthAddParameter(dbCommand, "@fyrq", vo.FYRQ);
                        m_mthAddParameter(dbCommand, "@xmxh", vo.XMXH.Substring(9, 9));
                        m_mthAddParameter(dbCommand, "@xmbh", vo.XMBH);
                        m_mthAddParameter(dbCommand, "@xmmc", vo.XMMC);
                        m_mthAddParameter(dbCommand, "@fldm", vo.FLDM);
                        m_mthAddParameter(dbCommand, "@ypgg", vo.YPGG);
                        m_mthAddParameter(dbCommand, "@jg", vo.JG);
                        m_mthAddParameter(dbCommand, "@mcyl", vo.MCYL);
                        m_mthAddParameter(dbCommand, "@je", vo.JE);
                        m_mthAddParameter(dbCommand, "@bz1", vo.BZ1);
                        m_mthAddParameter(dbCommand, "@bz2", vo.BZ2);
                        m_mthAddParameter(dbCommand, "@bz3", vo.BZ3);
                        m_mthAddParameter(dbCommand, "@drbz", vo.DRBZ);
                        dbCommand.ExecuteNonQuery();
                        xmxhTmp++;
                    }

                }
                dbTransaction.Commit();
                lngRes = 1;
            }
            catch (Exception exp)
            {
                lngRes = 0;
                if (dbTransaction != null) dbTransaction.Rollback();
                cnConnection.Close();
                objLogText.Log2File(LogFilepath, LogExctitle + exp.Message);
            }
            finally
            {
                cnConnection.Dispose();
            }

            return lngRes;
        }
        /// <summary>
        /// 住院病人退费
        /// </summary>
        /// <param name="p_strZyh">住院号</param>
        public void m_mthInsChargeCancel_ZY(string p_strZyh)
        {
            // Setting 0337 equal to "1" opens the newer railway cancel form with p_strZyh.
            // Otherwise the older refund form opens, with its number box prefilled from p_strZyh.
            bool isChooseGZOneYB = clsGlobalParameterSettingTool.s_strGetSysSettingValue("0337", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";
            if (isChooseGZOneYB)
            {
                frmYB_NewGZRailway_ZY_Cancel frmCancle = new frmYB_NewGZRailway_ZY_Cancel();
                frmCancle.m_strZYH = p_strZyh;
                frmCancle.ShowDialog();
            }
            else
            {
                frmRefundment_GT frm = new frmRefundment_GT(p_strZyh);
                frm.txtInPatientNo.Text = p_strZyh;
                frm.ShowDialog();
            }
        }
        /// <summary>
        /// 保险医保退费
        /// </summary>
        /// <param name="p_strPaytypeID">费别</param>
        /// <param name="p_objCancelVO">退费信息</param>
        public void m_mthInsChargeCancel(string p_strPaytypeID, clsInsChargeCancel_VO p_objCancelVO)
        {
            // Routes a refund. Charge types in the 0036 list go to a railway cancel form, the
            // newer or older one according to setting 0337. City types go to the PJ3 cancel form
            // only when setting 0333 is on. Anything else gets a notice and no action.
            List<string> arrPaytypeMZGZ = clsInsPublic.s_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0036", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');
            bool isUsePJ = clsGlobalParameterSettingTool.s_strGetSysSettingValue("0333", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1" ? true : false;
            List<string> GZYBPayIDArr1 = clsInsPublic.s_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0038", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');
            List<string> GZYBPayIDArr2 = clsInsPublic.s_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0039", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');
            objDomain = new clsDcl_InsGZYB();
            if (arrPaytypeMZGZ.Contains(p_strPaytypeID))
            {
                bool isChooseGZOneYB = clsGlobalParameterSettingTool.s_strGetSysSettingValue("0337", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";
                if (isChooseGZOneYB)
                {
                    //选择铁路医保类型
                    frmYB_NewGZRailway_ChooseType frmT = new frmYB_NewGZRailway_ChooseType();
                    // Cancelling the type dialog ends the refund with no message, in both railway
                    // paths.
                    if (frmT.ShowDialog() == DialogResult.OK)
                    {
                        frmYB_NewGZRailway_MZ_Cancel frm = new frmYB_NewGZRailway_MZ_Cancel();
                        frm.m_strBizType = frmT.m_strBizType;
                        frm.m_strTreatmentType = frmT.m_strTreatmentType;
                        frm.m_strCenterID = frmT.m_strCenterID;
                        frm.Text += "  --" + frmT.m_strYBTypeName;
                        // A new connection object is built straight from htYBConfig, which this
                        // method never loads, so an earlier settlement call must have filled the
                        // static table. The shared YBConnParm_VO is not touched.
                        clsYBConnectParm_VO cpvo = new clsYBConnectParm_VO();
                        cpvo.HospCode = htYBConfig["GUANGZHOU.GY3-HjalririaNO"].ToString();
                        cpvo.SQLParm = @"server=" + htYBConfig["GUANGZHOU.GY3-ServerName"].ToString() + @";database=" + htYBConfig["GUANGZHOU.GY3-DataBase"].ToString() + @";" + "uid=" + htYBConfig["GUANGZHOU.GY3-LogID"].ToString() + ";pwd=" + htYBConfig["GUANGZHOU.GY3-LogPassWord"].ToString();
                        cpvo.GZRail_Center_ID = htYBConfig["GUANGZHOURAILWAY.GY3-Center_ID"].ToString();
                        cpvo.GZRail_Center_Name = htYBConfig["GUANGZHOURAILWAY.GY3-Center_Name"].ToString();
                        cpvo.GZRail_Hosp_ID = htYBConfig["GUANGZHOURAILWAY.GY3-Hosp_ID"].ToString();
                        cpvo.GZRail_Hosp_Name = htYBConfig["GUANGZHOURAILWAY.GY3-Hosp_Name"].ToString();
                        cpvo.GZRail_Server = htYBConfig["GUANGZHOURAILWAY.GY3-Server"].ToString();
                        cpvo.GZRail_Port = htYBConfig["GUANGZHOURAILWAY.GY3-Port"].ToString();
                        cpvo.GZRail_Servlet = htYBConfig["GUANGZHOURAILWAY.GY3-Servlet"].ToString();
                        cpvo.GZRail_Staff_ID = htYBConfig["GUANGZHOURAILWAY.GY3-Staff_ID"].ToString();
                        cpvo.GZRail_Staff_PWD = htYBConfig["GUANGZHOURAILWAY.GY3-Staff_PWD"].ToString();
                        cpvo.GZRail_Icd_Flag = htYBConfig["GUANGZHOURAILWAY.GY3-Icd_Flag"].ToString();
                        cpvo.GZRail_Com1 = htYBConfig["GUANGZHOURAILWAY.GY3-Com1"].ToString();
                        frm.YBConnParm_VO = cpvo;
                        frm.ShowDialog();
                        frm = null;
                    }
                }
                else
                {
                    //选择铁路医保类型
                    frmYB_GZRailway_ChooseType frmT = new frmYB_GZRailway_ChooseType();
                    if (frmT.ShowDialog() == DialogResult.OK)
                    {
                        frmYB_GZRailway_Cancel frm = new frmYB_GZRailway_Cancel();
                        frm.YBType = frmT.YBType;

                        clsYBConnectParm_VO cpvo = new clsYBConnectParm_VO();
                        cpvo.HospCode = htYBConfig["GUANGZHOU.GY3-HjalririaNO"].ToString();
                        cpvo.SQLParm = @"server=" + htYBConfig["GUANGZHOU.GY3-ServerName"].ToString() + @";database=" + htYBConfig["GUANGZHOU.GY3-DataBase"].ToString() + @";" + "uid=" + htYBConfig["GUANGZHOU.GY3-LogID"].ToString() + ";pwd=" + htYBConfig["GUANGZHOU.GY3-LogPassWord"].ToString();
                        cpvo.GZRail_Center_ID = htYBConfig["GUANGZHOURAILWAY.GY3-Center_ID"].ToString();
                        cpvo.GZRail_Center_Name = htYBConfig["GUANGZHOURAILWAY.GY3-Center_Name"].ToString();
                        cpvo.GZRail_Hosp_ID = htYBConfig["GUANGZHOURAILWAY.GY3-Hosp_ID"].ToString();
                        cpvo.GZRail_Hosp_Name = htYBConfig["GUANGZHOURAILWAY.GY3-Hosp_Name"].ToString();
                        cpvo.GZRail_Server = htYBConfig["GUANGZHOURAILWAY.GY3-Server"].ToString();
                        cpvo.GZRail_Port = htYBConfig["GUANGZHOURAILWAY.GY3-Port"].ToString();
                        cpvo.GZRail_Servlet = htYBConfig["GUANGZHOURAILWAY.GY3-Servlet"].ToString();
                        cpvo.GZRail_Staff_ID = htYBConfig["GUANGZHOURAILWAY.GY3-Staff_ID"].ToString();
                        cpvo.GZRail_Staff_PWD = htYBConfig["GUANGZHOURAILWAY.GY3-Staff_PWD"].ToString();
                        cpvo.GZRail_Icd_Flag = htYBConfig["GUANGZHOURAILWAY.GY3-Icd_Flag"].ToString();
                        cpvo.GZRail_Com1 = htYBConfig["GUANGZHOURAILWAY.GY3-Com1"].ToString();
                        frm.YBConnParm_VO = cpvo;
                        frm.ShowDialog();
                        frm = null;
                    }
                }
            }
            else
            {
                if (isUsePJ && (GZYBPayIDArr1.Contains(p_strPaytypeID) || GZYBPayIDArr2.Contains(p_strPaytypeID)))
                {
                    frmYB_GZCity_PJ3API_Cancel pj3Frm = new frmYB_GZCity_PJ3API_Cancel();
                    pj3Frm.m_strIDCardNo = p_objCancelVO.m_strEmpNo;
                    pj3Frm.m_strRecipeID = p_objCancelVO.m_strChargeNO;
                    pj3Frm.ShowDialog();
                    bool blnRes = pj3Frm.m_blnYBFlag;
                    pj3Frm = null;
                }
                else
                {
                    // The notice names only the schemes this method can refund: railway alone, or
                    // railway and city when setting 0333 is on.
                    String strMsg = String.Format("当前病人费别不是{0}医保，操作终止。", isUsePJ ? "铁路/市" : "铁路");
                    MessageBox.Show(strMsg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
        /// <summary>
        /// 预估算处方接口
        /// </summary>
        /// <param name="p_strRegesterID">处方ID</param>
        /// <param name="p_objYBChargeInfo">结算费用信息</param>
        /// <returns></returns>
        public long m_lngTrialBalanceByPatientRegID(string p_strRegesterID, out clsYBPatientChargeInfo_VO p_objYBChargeInfo)
        {
            p_objYBChargeInfo = null;
            clsDcl_InsGZYBTrial obj = new clsDcl_InsGZYBTrial();
            // Delegates to the trial-balance object and adds the current hjalriria id.
            return obj.m_lngTrialBalanceByPatientRegID(p_strRegesterID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objYBChargeInfo);
        }
        /// <summary>
        /// 获取登记信息
        /// </summary>
        /// <param name="p_strDSN"></param>
        /// <param name="p_strIDCard"></param>
        /// <param name="p_objInsGZYBRegisterVO"></param>
        /// <returns></returns>
        public long m_lngGetRegisterInfo(string p_SQLParm, string IDCardNo, int YBType, out clsInsGZYBRegister_VO p_objInsGZYBRegisterVO)
        {
            // Finds today's registration for a card or registration key. YBType 1 ignores
            // p_SQLParm, connects with the ZG group keys and reads his_mzdj; any other value uses
            // p_SQLParm and his_zydj. It runs without a transaction. It returns 1 with the
            // highest-bz1 row, including ryrq and zyh, 0 with null when nothing matches, and -1
            // after a logged exception.
            long lngRes = 0;
            string strTableType = "";
            if (YBType == 1)
            {
                p_SQLParm = @"server=" + htYBConfig["ZGGUANGZHOU.GY3-ServerNameZG"].ToString() + @";database=" + htYBConfig["ZGGUANGZHOU.GY3-DataBaseZG"].ToString() + @";" + "uid=" + htYBConfig["ZGGUANGZHOU.GY3-LogIDZG"].ToString() + ";pwd=" + htYBConfig["ZGGUANGZHOU.GY3-LogPassWordZG"].ToString();
                strTableType= "his_mzdj";
            }
            else
            {
                
                strTableType = "his_zydj";
            }
            p_objInsGZYBRegisterVO = null;
            System.Data.SqlClient.SqlConnection cnConnection = new System.Data.SqlClient.SqlConnection(p_SQLParm);
            System.Data.SqlClient.SqlCommand dbCommand = new System.Data.SqlClient.SqlCommand();
            clsLogText objLogText = new clsLogText();
            try
            {
                cnConnection.Open();
                dbCommand.Connection = cnConnection;
               
                string strSql = @"select a.jydjh, a.yybh, a.gmsfhm, a.xm, a.dwmc, a.xb, a.csrq, a.rylb ,a.ryrq, a.zyh                           
                                    from " + strTableType + @" a                    
                                 where convert(varchar, a.ryrq, 102) = convert(varchar, getdate(), 102)
                                 and ((a.gmsfhm = @IDCardNo) or (a.jydjh = @IDCardNo and a.gmsfhm is null)) " + 
                            "order by a.bz1 desc";

                objLogText.Log2File(LogFilepath, LogNortitle + strSql);
                dbCommand.CommandType = CommandType.Text;
                dbCommand.CommandText = strSql;
                dbCommand.CommandTimeout = 3000;
                m_mthAddParameter(dbCommand, "@IDCardNo", IDCardNo);

                SqlDataAdapter adpTmp = new SqlDataAdapter();
                adpTmp.SelectCommand = dbCommand;
                DataTable dtTmp = new DataTable();
                adpTmp.Fill(dtTmp);

                if (dtTmp.Rows.Count > 0)
                {
                    DataRow row = dtTmp.Rows[0];
                    p_objInsGZYBRegisterVO = new clsInsGZYBRegister_VO();
                    p_objInsGZYBRegisterVO.JYDJH = row["jydjh"].ToString();
                    p_objInsGZYBRegisterVO.YYBH = row["yybh"].ToString();
                    p_objInsGZYBRegisterVO.GMSFHM = row["gmsfhm"].ToString();
                    p_objInsGZYBRegisterVO.XM = row["xm"].ToString();
                    p_objInsGZYBRegisterVO.DWMC = row["dwmc"].ToString();
                    p_objInsGZYBRegisterVO.XB = row["xb"].ToString();
                    p_objInsGZYBRegisterVO.CSRQ = row["csrq"].ToString();
                    p_objInsGZYBRegisterVO.RYLB = row["rylb"].ToString();
                    p_objInsGZYBRegisterVO.RYRQ = row["ryrq"].ToString();
                    p_objInsGZYBRegisterVO.ZYH = row["zyh"].ToString();

                    lngRes = 1;
                }
                else
                {
                    lngRes = 0;
                }
             }
            catch (Exception exp)
            {
                lngRes = -1;
               cnConnection.Close();
                objLogText.Log2File(LogFilepath, LogExctitle + exp.Message);
            }
            finally
            {
                cnConnection.Dispose();
            }

            return lngRes;
        }
        /// <summary>
        /// 验证门诊住院患者信息是否与建卡IC信息一致
        /// </summary>
        /// <param name="p_blnIsZy">是否住院</param>
        /// <param name="p_strId">门诊号或住院号</param>
        /// <param name="p_strYbIdCardNo">医保中的身份证号</param>
        /// <param name="p_strYbName">医保中的患者姓名</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        ///<returns>是否通过验证</returns>
        public static bool m_blnValidatePatientInfo(bool p_blnIsZy, string p_strId, string p_strYbIdCardNo, string p_strYbName, string p_strHjalririaID)
        {
            //两个字符串的比较统一成大写比较，即判断它们的内容是否一样

            string strIdCardNo = "";
            string strName = "";
            long lngRes = -1;
            // Asks the middleware service for the ID card number and name recorded under p_strId,
            // where p_blnIsZy says which kind of number that is. A service exception is logged and
            // leaves lngRes at -1, which fails validation in the same way as a negative result.
            Inf_clsInsGZYBQuery ServiceObj = null;
            try
            {//ServiceObj调用中间件API
                ServiceObj = clsServiceProxyFactory.Create<Inf_clsInsGZYBQuery>();
                lngRes = ServiceObj.m_lngGetJalmeDorPatientInfo(p_blnIsZy, p_strId, p_strHjalririaID, out strIdCardNo, out strName);
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件（Inf_clsInsGZYBQuery.m_lngGetJalmeDorPatientInfo）操作异常，" + exp.Message);
            }
            finally
            {
                if (ServiceObj != null) ServiceObj = null;
            }
            //如果不存在，肯定验证不通过
            if (lngRes < 0)
            {
                clsMessageBox.Show("医保登记信息与iCare登记信息验证失败，请重试。\r\n\r\n原因：获取iCare系统中的病人身份证与姓名失败。");
                return false;
            }
            //身份证号不一样
            if (p_strYbIdCardNo.Trim().ToUpper() != strIdCardNo.Trim().ToUpper())
            {
                // Both values are trimmed and upper-cased before comparing, so "abc " equals
                // "ABC". A mismatch only warns: Yes goes on to the name check, and No fails
                // validation.
                if (clsMessageBox.Show("医保登记的身份证号与iCare系统登记的身份证号不一致，是否继续？\r\n\r\n"
                    + "医保登记的身份证号：" + p_strYbIdCardNo + "\r\n" + "iCare系统登记的身份证号：" + strIdCardNo, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return false;
                }
            }//病人姓名不一样
            // Names are compared the same way, independently of the ID check. The method returns
            // true only when each check either matches or is accepted with Yes.
            if (p_strYbName.Trim().ToUpper() != strName.Trim().ToUpper())
            {
                if (clsMessageBox.Show("医保登记的病人姓名与iCare系统登记的病人姓名不一致，是否继续？\r\n\r\n"
                    + "医保登记的病人姓名：" + p_strYbName + "\r\n" + "iCare系统登记的病人姓名：" + strName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
