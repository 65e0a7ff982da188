/*
 * Builds the outpatient fee detail XML for the insurance web service, applies the pre-settlement
 * reply to the charge grid, and records or cancels the insurance settlement number. getMX
 * serialises the viewer's current patient and charge items. getRes parses a reply, stores the
 * settlement number through saveJZDH and spreads the reimbursement ratio across the grid rows that
 * LoadMX fills from the same charge items. saveJZDH sends the recipe IDs and settlement number to
 * the middleware and falls back to cancelCostPay when that returns 0 or throws. A successful
 * cancelCostPay calls saveJZDH with an empty number and resets the insurance totals. Every method
 * reads patient, items or recipes from m_objViewer, so the viewer must be populated first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Web.Services.Protocols;

using jalmeDor;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Opd.ValueObject;
using System.Xml;
using jalmeDor.Opd.Control;
using jalmeDor.Opd.Charge.Led;
using jalmeDor.Pub.Utility;


using jalmeDor.Base.Gui;

namespace jalmeDor.Opd.Charge.Gui
{
    /// <summary>
    /// clsCtl_OPReckoning 的摘要说明。
    /// </summary>
    public partial class clsCtl_OPReckoning : clsController_Base
    {
        /// <summary>
        /// Returns one ele element built by string concatenation. Values go into the markup as
        /// plain text, so characters such as &amp; or &lt; in item names or units reach the service
        /// unchanged.
        /// </summary>
        public string getMX(UserLogin_VO user, string mzsfh, bool fg)
        {
            string ghsj = "";
            string bdbz = "";
            string ybxrq = "";

            // When fg is true, today's date is used with change flag 0. When it is false, a fixed
            // date string is used with change flag 1.
            if (fg)
            {
                ghsj = clsOpdPublic.m_dtGetCurrentTime().ToString("yyyy-MM-dd");
                ybxrq = clsOpdPublic.m_dtGetCurrentTime().ToString("yyyy-MM-dd");
                bdbz = "0";

            }
            else
            {
                ghsj = "2016-11-09";
                ybxrq = "2016-11-09";
                bdbz = "1";

            }
            // If no charge number is given, the registration number is used, so mzsfh and mzh then
            // carry the same value.
            if (string.IsNullOrEmpty(mzsfh))
            {
                mzsfh = m_objViewer.m_PatientBasicInfo.RegisterNo;
            }
            System.Text.StringBuilder buf = new System.Text.StringBuilder(256);
            //参数开始   
            buf.Append("<ele name=\"com.mzjs.model.yymzfyzt\" type=\"com.mzjs.model.Yymzfyzt\">");
            buf.Append("<att name=\"jsdh\"></att>");
            buf.Append("<att name=\"yljgbh\">" +YBConnParm_VO.HospCode + "</att>");
            buf.Append("<att name=\"mzsfh\">" + mzsfh + "</att>");
            buf.Append("<att name=\"mzh\">" + m_objViewer.m_PatientBasicInfo.RegisterNo + "</att>");
            buf.Append("<att name=\"ghsj\">" + ghsj + "</att>");
            buf.Append("<att name=\"bdbz\">" + bdbz + "</att>");//变动标志
            buf.Append("<att name=\"ybxrq\">" + ybxrq + "</att>");
            buf.Append("<att name=\"tjjssj\">" + jalmeDor.Opd.Base.Gui.clsOpdPublic.m_dtGetCurrentTime().ToString("yyyy-MM-dd HH:mm:ss") + "</att>");
            buf.Append("<att name=\"cbrzjlx\">" + int.Parse("1") + "</att>");
            buf.Append("<att name=\"cbrzjhm\">" + m_objViewer.InsuranceID + "</att>");
            buf.Append("<att name=\"ysgh\">" + m_objViewer.m_PatientBasicInfo.DoctorNo + "</att>");
            buf.Append("<att name=\"sfyid\">" + user.userid_chr + "</att>");
            buf.Append("<att name=\"cfchxx\">" + user.empname_chr + "</att>");
            buf.Append("<att name=\"yymzcfzd\" type=\"java.util.List\"></att>");
            // The detail list stays open until after the loop. Each charge item adds one nested
            // ele, and an empty ChargeItemArr yields an empty list.
            buf.Append("<att name=\"yymzfyztmx\" type=\"java.util.List\">");

            jalmeDor.Opd.ValueObject.clsOutPatientChargeItem_VO voOutpatMedicate = null;
            for (int i = 0; i < m_objViewer.ChargeItemArr.Count; i++)
            {
                voOutpatMedicate = (jalmeDor.Opd.ValueObject.clsOutPatientChargeItem_VO)m_objViewer.ChargeItemArr[i];

                // The rounding adjustment item is left out of the detail sent to the insurer.
                if (voOutpatMedicate.ItemID == m_objViewer.RoundingCode)
                {
                    continue;
                }



                string yljgxmdm = voOutpatMedicate.ItemID;
                string xmmc = voOutpatMedicate.ItemName;
                string dw = voOutpatMedicate.Unit;
                decimal sl = m_mthConvertObjToDecimal(voOutpatMedicate.Qty);
                decimal dj = m_mthConvertObjToDecimal(voOutpatMedicate.Price);
                decimal je = m_mthConvertObjToDecimal(voOutpatMedicate.Total);
                string yyts = voOutpatMedicate.PreDays;//用药天数 1

                buf.Append("<ele name=\"com.mzjs.model.yymzfyztmx\" type=\"com.mzjs.model.Yymzfyztmx\">");
                buf.Append("<att name=\"lsh\"></att>");
                buf.Append("<att name=\"jsdh\"></att>");
                buf.Append("<att name=\"yljgxmdm\">" + voOutpatMedicate.ItemCode + "</att>");
                buf.Append("<att name=\"yyfzbzh\"></att>");
                buf.Append("<att name=\"xmmc\">" + xmmc + "</att>");
                buf.Append("<att name=\"dw\">" + dw + "</att>");
                // Quantity, price and amount are written with decimal.ToString, so the decimal
                // separator follows the current culture.
                buf.Append("<att name=\"sl\">" + sl + "</att>");
                buf.Append("<att name=\"dj\">" + dj + "</att>");
                buf.Append("<att name=\"je\">" + je + "</att>");
                buf.Append("<att name=\"yyts\">" + yyts + "</att>");
                buf.Append("<att name=\"yyl\">" + voOutpatMedicate.strDosage + "</att>");
                buf.Append("<att name=\"fypl\">" + voOutpatMedicate.m_strFreqName + "</att>");
                buf.Append("</ele>");

            }
            buf.Append("</att>");
            buf.Append("</ele>");
            return buf.ToString();
        }

        /// <summary>
        /// 处理预结算的返回结果
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="dg"></param>
        /// <param name="BillNO"></param>
        public void getRes(Object obj, jalmeDor.Base.Control.ctlDataGrid dg, ref string BillNO)
        {
            long ret = 0;
            string msg = "";
            // BillNO is cleared first, so a null or failed reply leaves the caller with an empty
            // settlement number.
            BillNO = "";
            Decimal jzzfje = new Decimal();
            Decimal ylfyze = new Decimal();
            if (obj != null)
            {
                string strRes = obj.ToString().Trim();
                try
                {
                    // A missing or non-numeric result makes the exception propagate to the caller
                    // unchanged.
                    ret = Convert.ToInt64(clsF2.ReadXml2("ele", "result", strRes).ToString().Trim());
                    msg = clsF2.ReadXml2("ele", "result", strRes).ToString().Trim();
                }
                catch (Exception)
                {
                    throw;
                }
                // Any result other than 1 shows the message and leaves both totals at zero, and
                // the grid recalculation below is then skipped.
                if (ret != 1)
                {
                    MessageBox.Show(msg);
                }
                if (ret == 1)
                {
                    BillNO = clsF2.ReadXml2("ele", "mzsfh", strRes).ToString().Trim();
                    jzzfje = Convert.ToDecimal(clsF2.ReadXml2("ele", "jzzfje", strRes).ToString().Trim());//（本次交易账户需支付的金额）
                    ylfyze = Convert.ToDecimal(clsF2.ReadXml2("ele", "ylfyze", strRes).ToString().Trim());//统筹金额（医保支付总金额）
                    // The settlement number is submitted before the grid is recalculated, and the
                    // return value of saveJZDH is not checked here.
                    saveJZDH(BillNO);
                }
            }

            if (ret != 1)
            {
                return;
            }
            //重算结算表
            
            /****************Begin 根据医保统筹比例 计算个人自费费用********************/
            decimal decTolZy = jzzfje;                                          //个人自费金额总和 
            decimal decTolYB = ylfyze;                                           //医保结算总金额
            decimal decTgBl = new decimal(100);                                 //统筹比例
            // With a zero insurer total, the ratio stays 100 and every
            // row is marked fully insured.
            if (decTolYB != 0)
            {                
                // The self-paid share is floored to a whole percent and subtracted from 100.
                // Example: jzzfje 30 and ylfyze 200 give 30/200*100 = 15, so the ratio is 85.
                decTgBl = 100 - System.Math.Floor(((decTolZy / decTolYB) * 100));
            }

            // YBTolVal accumulates across calls, while YBVal is overwritten each time.
            YBTolVal += decTolYB;                                              //医保支付总金额（统筹金额）

            this.YBVal = decTolYB - decTolZy;                            //费用（自费）

            // Column 7 holds the row total. Columns 13 and 14 get the ratio as text and as a
            // number, column 23 the insured part and column 32 the self-paid part. Example at
            // ratio 85: a total of 12.34 gives 10.489, which rounds to 10.49 insured
            // (decimal.Round uses banker's rounding at midpoints), leaving 1.85 self-paid.
            for (int r = 0; r < dg.RowCount; r++)
            {
                decimal decTotal =clsOpdPublic.m_decConvertObjToDecimal(dg[r, 7]);
                decimal decSBTol = System.Math.Round((decTotal * decTgBl / 100), 2);
                decimal decZYTol = decTotal - decSBTol;
                dg[r, 13] = decTgBl.ToString() + "%";        //比例值
                dg[r, 14] = decTgBl;                        //比例
                dg[r, 23] = decSBTol.ToString("0.00");
                dg[r, 32] = decZYTol.ToString("0.00");
            }

            // The flag is reached only after a result of 1.
            this.YBFlag = true;
            /**************End 根据统筹比例 计算个人自费费用**************/

        }

        /// <summary>
        /// Appends one row per charge item without clearing existing rows, so a second call
        /// duplicates them. Unlike getMX, it includes the rounding item. An element that is not a
        /// clsOutPatientChargeItem_VO becomes null and fails on the first field access.
        /// </summary>
        public void LoadMX(jalmeDor.Base.Control.ctlDataGrid dg)
        {
            for (int i = 0; i < m_objViewer.ChargeItemArr.Count; i++)
            {
                clsOutPatientChargeItem_VO objVo = m_objViewer.ChargeItemArr[i] as clsOutPatientChargeItem_VO;
                int intRow = dg.RowCount;
                dg.m_mthAppendRow();

                dg[intRow, 0] = objVo.YBItemCode;
                dg[intRow, 1] = objVo.Qty;
                dg[intRow, 2] = objVo.ItemName; 
                dg[intRow, 3] = objVo.InvTypeName;
                dg[intRow, 4] = objVo.Standard; 
                dg[intRow, 5] = objVo.Unit;
                dg[intRow, 6] = objVo.Price;
                dg[intRow, 7] = objVo.Total;
                dg[intRow, 13] = objVo.ScaleVal;
                dg[intRow, 14] = objVo.Scale;
                dg[intRow, 23] = objVo.SBTotal;
            }

        }

        //保存医保单据号
        public long saveJZDH(string BillNO)
        {

            /*************提交医保数据（只处理药品是否允许分解划分）*********************/            

            ArrayList alRecipeIDs = new ArrayList();//处方ID            
            // Recipe IDs are sent in MainRecipeArr order.
            for (int i = 0; i < m_objViewer.MainRecipeArr.Count; i++)
            {
                clsOutPatientRecipe_VO objItem = (clsOutPatientRecipe_VO)m_objViewer.MainRecipeArr[i];
                alRecipeIDs.Add(objItem.m_strOutpatRecipeID);
            }

            long lngRes = 0;
            Inf_clsSvc_OPCharge_Update client1 = null;
            try
            {
                //*******连接中间件********//               
                client1 = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_OPCharge_Update>();
                lngRes = client1.m_lngSendybdata(alRecipeIDs, BillNO, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                // A middleware result of 0 triggers cancellation, and the cancellation's result
                // becomes this method's return value.
                if (lngRes == (long)0)
                {
                    //预结算失败，点取消收费，将已收取的医保金额【返还】
                    lngRes = cancelCostPay(BillNO);
                }
            }
            catch (Exception e)
            {
                // Failures are logged rather than thrown, and the pre-settlement is cancelled as
                // for a result of 0.
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsSvc_OPCharge_Update)操作异常，" + e.Message);
                if (!string.IsNullOrEmpty(BillNO))
                {
                    lngRes = cancelCostPay(BillNO);
                }
            }
            finally
            {
                // Setting the local to null only drops the reference.
                if (client1 != null) { client1 = null; };
            }
            /************************************************/
            return lngRes;
        }

        /// <summary>
        /// 撤销预结算
        /// </summary>
        /// <param name="BillNO"></param>
        /// <returns></returns>
        public long cancelCostPay(string BillNO)
        {
            //医保登录
            jalmeDor.Opd.ValueObject.UserLogin_VO userLogin = clsDcl_OPCharge.m_objGetLoginAffirm(this.m_objViewer.LoginInfo.m_strEmpNo);
            // Cancellation proceeds only after an insurance login that returns 1. Any other login
            // result returns 2 without contacting the cancel service.
            long ret = loginAffirm(userLogin);           
            if (ret != (long)1)
            {
                return (long)2;
            }

            string strAPI = "http://203.0.113.10/outpatient/service?wsdl";    //正式接口
            // The first endpoint is probed with a timeout argument of 10000. Any status other than
            // "200" switches to the second address.
            if (clsF2.GetWebStatusCode(strAPI, 10000) != "200")
            {
                strAPI = "http://192.168.200.53/outpatient/service?wsdl"; //接口地址
            }

            string Type = "YB";
            string Method = "cancelCostPay";

            long userLoginRst = 0;

            // The argument order must match the remote cancelCostPay parameters: hjalriria code,
            // registration number, settlement number, user ID, password.
            Object[] Args = { this.YBConnParm_VO.HospCode, this.m_objViewer.m_PatientBasicInfo.RegisterNo, BillNO, userLogin.userid_chr, userLogin.password_chr };
            // Args is passed by ref to the invoker.
            object NExc = clsF2.InvokeWebService(strAPI, Type, Method, ref Args);

            string strRst = NExc.ToString().Trim();
            try
            {
                // The first ele value is the result code. If it cannot be parsed, the code becomes
                // -1, so the message below is shown.
                userLoginRst = Convert.ToInt64(clsF2.s_strReadXML(strRst, "ele", 0).ToString().Trim());
            }
            catch
            {
                userLoginRst = -1;
            }
            string msg = clsF2.s_strReadXML(strRst, "ele", 1).ToString().Trim();

            // Only negative codes are shown to the user. A result of 0 or another positive code is
            // returned silently.
            if (userLoginRst < 0)
            {
                MessageBox.Show(msg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // On success, the settlement number is cleared through saveJZDH(""). The insurance
            // charge flag and account sum are reset before the totals are recomputed without
            // insurance.
            if (userLoginRst == 1)
            {
                saveJZDH("");
                //更新费用标志及金额
                m_objViewer.objCalCharge.YBChargeFlag = false;
                m_objViewer.objCalCharge.YBAcctSum = 0;
                m_mthComputeSum(false);
            }
            return userLoginRst;
        }

        /// <summary>
        /// 测试代码
        /// </summary>
        /// <param name="dg"></param>
        public void test(jalmeDor.Base.Control.ctlDataGrid dg)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Application.StartupPath + @"\register.xml");
            string xmlStr = clsF2.ConvertXmlToString(doc);
        }

        }

}
