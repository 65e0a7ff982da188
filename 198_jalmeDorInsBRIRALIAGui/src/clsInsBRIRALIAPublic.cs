using System;
using System.Collections;
using System.Windows.Forms;
using jalmeDor.Ins.ValueObject;
using Newtonsoft.Json.Linq;

namespace jalmeDor.Ins.BRIRALIA.Gui
{
    /// <summary>
    /// 医保公共程序(地区 "024"): Ins.Interface 按名称加载, 门诊结算与门诊结算撤销.
    /// 交易经 clsBRIRALIAYBClient 发往医保前置机; 交易失败即不结算(返回-1).
    /// </summary>
    public class clsInsBRIRALIAPublic
    {
        private clsBRIRALIAYBClient m_objClient = new clsBRIRALIAYBClient();

        /// <summary>
        /// 门诊医保结算
        /// </summary>
        public long m_lngInsCharge_MZ(string p_strPayType, clsInsPatient_VO p_objInsPatientVO, clsInsOutCharge_VO p_objInsOutChargeVO, ArrayList p_arrChargeFee, out clsInsChargeReturn_VO p_objInsChargeRetrunVO)
        {
            p_objInsChargeRetrunVO = null;
            JObject objInput = new JObject();
            objInput["paytype"] = p_strPayType;
            objInput["psn_no"] = p_objInsPatientVO == null ? "" : p_objInsPatientVO.m_strYBNO;
            objInput["certno"] = p_objInsPatientVO == null ? "" : p_objInsPatientVO.m_strIDCardNO;
            objInput["psn_name"] = p_objInsPatientVO == null ? "" : p_objInsPatientVO.m_strName;
            objInput["mdtrt_id"] = p_objInsOutChargeVO.m_strRegisterID;
            objInput["invoice_no"] = p_objInsOutChargeVO.m_strInvoiceNO;
            objInput["recipe_no"] = p_objInsOutChargeVO.m_strRecipeID;
            objInput["medfee_sumamt"] = p_objInsOutChargeVO.m_decTotalMny;
            JArray arrFee = new JArray();
            if (p_arrChargeFee != null)
            {
                foreach (object objFee in p_arrChargeFee)
                {
                    arrFee.Add(JObject.FromObject(objFee));
                }
            }
            objInput["feedetail"] = arrFee;

            JToken objOut;
            string strErr;
            if (m_objClient.m_lngCall("2207", objInput, out objOut, out strErr) < 0 || objOut == null)
            {
                MessageBox.Show(strErr, "医保结算", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return -1;
            }
            p_objInsChargeRetrunVO = new clsInsChargeReturn_VO();
            p_objInsChargeRetrunVO.m_blnFlag = true;
            p_objInsChargeRetrunVO.m_decTotalMny = objOut.Value<decimal?>("medfee_sumamt") ?? p_objInsOutChargeVO.m_decTotalMny;
            p_objInsChargeRetrunVO.m_decAcctMny = objOut.Value<decimal?>("acct_pay") ?? 0;
            p_objInsChargeRetrunVO.m_fund_pay_sumamt = objOut.Value<decimal?>("fund_pay_sumamt") ?? 0;
            p_objInsChargeRetrunVO.m_decSubMny = p_objInsChargeRetrunVO.m_fund_pay_sumamt;
            p_objInsChargeRetrunVO.m_inscp_scp_amt = objOut.Value<decimal?>("inscp_scp_amt") ?? 0;
            p_objInsChargeRetrunVO.m_strTransNO = objOut.Value<string>("setl_id") ?? "";
            p_objInsChargeRetrunVO.m_strYBBillNO = objOut.Value<string>("setl_id") ?? "";
            p_objInsChargeRetrunVO.m_strZFJE = Convert.ToString(objOut.Value<decimal?>("psn_cash_pay") ?? 0);
            return 1;
        }

        /// <summary>
        /// 门诊医保结算撤销
        /// </summary>
        public long m_lngInsChargeBack_MZ(clsInsChargeCancel_VO p_objCancelVO)
        {
            JObject objInput = new JObject();
            objInput["mdtrt_id"] = p_objCancelVO.m_strRegisterID;
            objInput["invoice_no"] = p_objCancelVO.m_strInvoiceNO;
            objInput["setl_id"] = p_objCancelVO.m_strChargeNO;
            JToken objOut;
            string strErr;
            if (m_objClient.m_lngCall("2208", objInput, out objOut, out strErr) < 0)
            {
                MessageBox.Show(strErr, "医保结算撤销", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return -1;
            }
            return 1;
        }

        /// <summary>
        /// 通用交易(控制参数 control 与业务参数 input 均为 XML 串): 本机药品上传(U0019)等按名称调用.
        /// 成功返回1, 输出串/包数/标志由医保前置机返回; 失败返回-1, 输出串为错误信息.
        /// </summary>
        public long m_lngCallYBInfterfaceExt_d(string p_strInfNo, string p_strControl, string p_strInput, ref string p_strOutput,
            ref int p_intPackageCount, ref string p_strInflag, string p_strHjalririaID)
        {
            JObject objInput = new JObject();
            objInput["control"] = p_strControl;
            objInput["input"] = p_strInput;
            objInput["hjalririaid"] = p_strHjalririaID;
            JToken objOut;
            string strErr;
            if (m_objClient.m_lngCall(p_strInfNo, objInput, out objOut, out strErr) < 0)
            {
                p_strOutput = strErr;
                return -1;
            }
            JObject objOutObj = objOut as JObject;
            p_strOutput = objOutObj == null ? (objOut == null ? string.Empty : objOut.ToString()) : (objOutObj.Value<string>("output") ?? objOutObj.ToString());
            p_intPackageCount = objOutObj == null ? 0 : (objOutObj.Value<int?>("packagecount") ?? 0);
            p_strInflag = objOutObj == null ? string.Empty : (objOutObj.Value<string>("inflag") ?? string.Empty);
            return 1;
        }

        /// <summary>
        /// 通用交易, 本院: 科室信息上传(U0005)/作废(U0023)、医师信息上传(U0006)等 (部门维护、员工管理按此形式调用).
        /// </summary>
        public long m_lngCallYBInfterfaceExt(string p_strInfNo, string p_strControl, string p_strInput, ref string p_strOutput,
            ref int p_intPackageCount, ref string p_strInflag)
        {
            return m_lngCallYBInfterfaceExt_d(p_strInfNo, p_strControl, p_strInput, ref p_strOutput, ref p_intPackageCount, ref p_strInflag,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
    }
}
