/*
 * Settles an inpatient's medical-insurance bill from the settlement form and can reverse that
 * settlement. m_mthYbCharge reads the card through clsYBPublic.GetPosInfo_3 and calls m_lngFun2044
 * with JSBZ "2" to get amounts, which are checked against the HIS total. When an insurance amount
 * is due it takes a card payment, then repeats m_lngFun2044 with JSBZ "1", saves the result
 * through clsDcl_YB and fills the form. m_mthUndoInpPay cancels through clsYBPublic and updates
 * the local record. Both methods read and write the form held in m_objViewer, so
 * Set_GUI_ApperanceEx must have run before either is called.
 */
using jalmeDor.Base.Gui;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using System;
using System.Windows.Forms;

namespace jalmeDor.Ins.GALRETIA.Gui
{
    public class clsCtl_ChargeDetail : clsController_Base
    {
        #region IniController
        private clsDcl_YB m_objDomain;
        private frmYB_ChargeDetail m_objViewer;

        /// <summary>
        /// 界面设置开始
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_ApperanceEx(frmMDI_Ixdelio_lorbeTo frmMDI_Child_Base_in)
        {

            base.Set_GUI_ApperanceEx(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if the form is not a frmYB_ChargeDetail; every
            // method below reads the form through this field.
            this.m_objViewer = (frmYB_ChargeDetail)frmMDI_Child_Base_in;

        }
        #endregion
        public clsCtl_ChargeDetail()
        {
            this.m_objDomain = new clsDcl_YB();
        }
        public System.Data.DataTable dtCharg = new System.Data.DataTable();       
        public string strIC_pay_permit = string.Empty;
        /// <summary>
        /// 住院医保结算
        /// </summary>
        internal void m_mthYbCharge()
        {
            long m_lngRes = -1;
            clsGALRIRAZyjs_VO m_objPostVo = new clsGALRIRAZyjs_VO();
            // JZJLH takes the form's m_strJYDJH and the card fields come from the form; JSBZ
            // starts at "2" and is changed to "1" only before a repeated settlement call.
            m_objPostVo.JZJLH = m_objViewer.m_strJYDJH;
            m_objPostVo.JSBZ = "2";
            m_objPostVo.GRZFLJ = "0";
            m_objPostVo.GRZFLJ = "0";
             m_objPostVo.GWYTCXE = "0";
             m_objPostVo.YBZHYE =m_objViewer.YBZHYE;
             m_objPostVo.ND = "";
             m_objPostVo.RYLB = "0";
             m_objPostVo.GRSXH = m_objViewer.GRSXH;
             m_objPostVo.KH = m_objViewer.KH;
             m_objPostVo.JYM = m_objViewer.JYM;
             m_objPostVo.PSAM = m_objViewer.PSAM;
             m_objPostVo.ZLFF = "";
             Waitting.WaittingForWork((o) =>             
             {
                 // The card is read with command "01"; the reply is a '|'-separated string whose
                 // first field is "00" on success, and any other code ends the method without a
                 // message.
                 string retStr = clsYBPublic.GetPosInfo_3("01", "", "", "", "", "", "", "", "", "Y");//调医保
                 if (retStr.Split('|')[0] == "00")//成功
                 {
                     clsGALRIRAZyjsfh_VO m_objChargeVo = new clsGALRIRAZyjsfh_VO();
                     // JYM is replaced by the whole card reply, overwriting the form value set
                     // above; field 5 of the reply must match the patient's name, otherwise the
                     // method stops before any settlement call.
                     m_objPostVo.JYM = retStr;                     
                     if (retStr.Split('|')[5].Trim() != m_objViewer.strName)
                     {
                         UtilTools.ShowWarn("读卡人姓名与当前病人姓名不一致，请确认");
                         return;
                     }
                     // First settlement call, with JSBZ "2": its amounts drive the checks and the
                     // payment below, and a result of 0 or less ends the method without a message.
                     long lngPocessRes = clsYBPublic.m_lngFun2044(m_objPostVo, out m_objChargeVo);                   
                     int type = -1;
                     if (lngPocessRes >0)//处理成功
                     {                        
                         // The HIS total M_decZFY must equal YLFYZE exactly; for example 1200.00
                         // against 1199.50 stops here.
                         if (m_objViewer.M_decZFY != clsCommon.ConvertObjToDecimal(m_objChargeVo.YLFYZE))
                         {
                             MessageBox.Show("HIS结算费用与医保上传的费用总额不一致，请先确认");
                             return;
                         }
                         // With GZZFUJE 30 and GZZFEJE 20, m_strPayMoney is "50.00"; with TCZFJE
                         // 100, m_strGRZF is "150.00". Both are passed as text with two decimals
                         // to the card payment call.
                         string m_strPayMoney = (clsCommon.ConvertObjToDecimal(m_objChargeVo.GZZFUJE) + clsCommon.ConvertObjToDecimal(m_objChargeVo.GZZFEJE)).ToString("#0.00");//医保支付总金额
                         string m_strGRZF = (clsCommon.ConvertObjToDecimal(m_strPayMoney) + clsCommon.ConvertObjToDecimal(m_objChargeVo.TCZFJE)).ToString("#0.00");
                         string m_strInvoiceNO = string.Empty;
                         bool isCashPay = false;
                         // A card payment (command "11") is made only when that sum is above zero,
                         // with the time stamp, card fields 2 and 4, patient name, HIS total and
                         // both sums. On a "00" reply the settlement call is repeated with JSBZ
                         // "1" and type becomes 1, which is saved with the record; on every other
                         // path type stays -1.
                         if (clsCommon.ConvertObjToDecimal(m_strPayMoney) > 0)
                         {
                             m_strInvoiceNO = clsYBPublic.GetPosInfo_3("11", DateTime.Now.ToString("yyyyMMddHHmmss"),
                                            retStr.Split('|')[2], retStr.Split('|')[4], m_objViewer.strName,"0.00",m_objViewer.M_decZFY.ToString("#0.00"),
                                           m_strGRZF, m_strPayMoney, "");//调医保 
                             // An empty reply is handled like a failed reply, so the operator
                             // is asked before the settlement call is repeated.
                             isCashPay = string.IsNullOrEmpty(m_strInvoiceNO);
                             if (!string.IsNullOrEmpty(m_strInvoiceNO))
                             {
                                 // The raw reply is shown to the operator whether or not it
                                 // reports success.
                                 UtilTools.ShowWarn(m_strInvoiceNO);
                                 if (m_strInvoiceNO.Split('|')[0] == "00")
                                 {
                                     m_objPostVo.JSBZ = "1";
                                     lngPocessRes = clsYBPublic.m_lngFun2044(m_objPostVo, out m_objChargeVo);
                                     type = 1;
                                 }
                                 else
                                 {
                                     isCashPay = true;
                                 }
                             }
                         }
                         else
                         {
                             // A zero or negative insurance sum skips the card payment and goes
                             // straight to the question below.
                             isCashPay = true;
                         }
                         if (isCashPay)
                         {
                             // No ends the method without saving anything; Yes repeats the
                             // settlement call with JSBZ "1" while type stays -1.
                             if (MessageBox.Show("当前病人是否进行医保结算？", "jalmeDor", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                             {
                                 m_objPostVo.JSBZ = "1";
                                 lngPocessRes = clsYBPublic.m_lngFun2044(m_objPostVo, out m_objChargeVo);
                             }
                             else
                             {
                                 return;
                             }
                         }
                         // Checks whichever settlement call ran last, and m_objChargeVo holds that
                         // call's amounts; if a repeated call fails, nothing is saved and no
                         // message is shown.
                         if (lngPocessRes > 0)
                         {
                             // The card reply m_strInvoiceNO is saved next to the form's invoice
                             // number; it stays empty when no card payment was attempted.
                             m_lngRes = m_objDomain.m_lngInsertInpPay(m_objViewer.m_strRegisteid, m_objViewer.m_strJYDJH,
                                 m_objViewer.strInvoiceNO, m_strInvoiceNO, m_objChargeVo,type);
                                m_objViewer.RequireUIThread(() =>
                             {
                                 if (m_lngRes > 0)
                                 {
                                     m_objViewer.txt_akc264.Text = m_objChargeVo.YLFYZE;
                                     m_objViewer.txt_bka825.Text = m_objChargeVo.XJZFEJE;
                                     m_objViewer.txt_aka151.Text = m_objChargeVo.XJZFUJE;
                                     m_objViewer.txt_akb067.Text = m_objChargeVo.GZZFEJE;
                                     m_objViewer.txt_akb066.Text = m_objChargeVo.GZZFEJE;
                                     m_objViewer.txt_bka821.Text = m_objChargeVo.DBTCZF;
                                     m_objViewer.txt_bka826.Text = m_objChargeVo.BCYLTCZF;
                                     m_objViewer.txt_ake039.Text = m_objChargeVo.TCZFJE;
                                     m_objViewer.txt_ake035.Text = m_objChargeVo.GWYTCZF;
                                     m_objViewer.txt_bka838.Text = m_objChargeVo.MZDBTCZF;
                                     m_objViewer.txt_ake029.Text = m_objChargeVo.MZYFTCZF;
                                     m_objViewer.txt_bka841.Text = m_objChargeVo.MZYFLJJE;
                                     m_objViewer.txt_bka839.Text = m_objChargeVo.MZDBTCZF;
                                     m_objViewer.txtJSH.Text = m_objChargeVo.JSYWH;
                                     if (m_objChargeVo.DEJSBZ == "1")
                                     {
                                         m_objViewer.txtDE.Text = "计定额";
                                     }
                                     else
                                     {
                                         m_objViewer.txtDE.Text = "不计定额";
                                     }
                                     if (m_objChargeVo.JBYLBZ == "1")
                                     {
                                         m_objViewer.txtJBYL.Text = "可享受";
                                     }
                                     else
                                     {
                                         m_objViewer.txtJBYL.Text = "不可享受";
                                     }
                                     if (m_objChargeVo.BCXSBZ == "1")
                                     {
                                         m_objViewer.txtBCYL.Text = "可享受";
                                     }
                                     else
                                     {
                                         m_objViewer.txtBCYL.Text = "不可享受";
                                     }
                                     if (m_objChargeVo.GWYXSBZ == "1")
                                     {
                                         m_objViewer.txtGWY.Text = "可享受";
                                     }
                                     else
                                     {
                                         m_objViewer.txtGWY.Text = "不可享受";
                                     }
                                     // The settlement number goes into the button tag and into
                                     // m_strJSYWH, which m_mthUndoInpPay later passes to
                                     // m_lngUpdateInpPay; the button caption switches to the
                                     // cancel action.
                                     m_objViewer.btnOK.Tag = m_objChargeVo.JSYWH;
                                     m_objViewer.m_strJSYWH = m_objChargeVo.JSYWH;
                                     m_objViewer.btnOK.Text = "取消结算";
                                     // Patient share is XJZFEJE + XJZFUJE minus MZDBTCZF and
                                     // MZYFTCZF: 200 + 50 - 30 - 20 gives 200, which is shown in
                                     // txt_cash_pay.
                                     m_objViewer.m_decGRZZF = clsCommon.ConvertObjToDecimal(m_objChargeVo.XJZFEJE) + clsCommon.ConvertObjToDecimal(m_objChargeVo.XJZFUJE)
                                         - clsCommon.ConvertObjToDecimal(m_objChargeVo.MZDBTCZF) - clsCommon.ConvertObjToDecimal(m_objChargeVo.MZYFTCZF);//病人支付总金额
                                     m_objViewer.m_decZFY = Convert.ToDecimal(m_objChargeVo.YLFYZE);
                                     m_objViewer.txt_cash_pay.Text = m_objViewer.m_decGRZZF.ToString();
                                     // The result of this update is not checked; the success
                                     // message follows either way.
                                     m_objDomain.m_lngUpdateYBZYRegPH(m_objViewer.m_strRegisteid, m_objViewer.m_strJYDJH, "", m_objChargeVo.JSYWH);
                                     UtilTools.ShowOk("医保结算成功");
                                 }
                                 else
                                 {
                                     UtilTools.ShowWarn("医保结算成功，HIS保存失败");
                                 }
                             });
                             // DialogResult becomes OK whenever the settlement call succeeded,
                             // including when the HIS save failed.
                             m_objViewer.DialogResult = DialogResult.OK;
                         }
                     }
                 }
             }, null, "正在调用接口做医保结算，请稍后...",m_objViewer); 
        }
        /// <summary>
        /// Cancels through m_lngCancelCharge_ZY with the form's strInvoiceNO and the logged-in
        /// employee ID. Only a positive result updates the local record with m_strJYDJH and
        /// m_strJSYWH and returns the form to the settle action, with both amounts reset to zero. A
        /// failed cancel shows no message, and the local update result is not checked.
        /// </summary>
        internal void m_mthUndoInpPay()
        {
            Waitting.WaittingForWork((o) =>
            {
                clsYBPublic ybpublic = new clsYBPublic();
                if (ybpublic.m_lngCancelCharge_ZY(m_objViewer.strInvoiceNO, clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID) > 0)
                {
                    m_objDomain.m_lngUpdateInpPay(m_objViewer.m_strJYDJH, m_objViewer.m_strJSYWH);
                    m_objViewer.RequireUIThread(() =>
                    {
                        UtilTools.ShowOk("取消医保结算成功");
                        m_objViewer.btnOK.Text = "结算";
                        m_objViewer.m_decGRZZF = 0;//病人支付为零
                        m_objViewer.m_decZFY = 0;
                    }); 
                }
            }, null, "正在调用接口取消医保结算，请稍后", null);   
        }
        internal long m_mthUndoInpPayPublic(string strJYDJH)
        {
            return -1;
        }

        public void m_mthCardConsume(string strPayInfo)
        {

        }
    }
}
