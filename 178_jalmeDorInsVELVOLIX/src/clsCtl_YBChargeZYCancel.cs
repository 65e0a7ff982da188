/*
 * Cancels or amends an inpatient medical-insurance settlement found by receipt number. Each method
 * first loads the settlement through clsDcl_YB with type "2". It continues only if a record came
 * back and blnYB is set. It then fills in the operator and the hospital code from config, logs in
 * to the insurance service, calls one remote function and writes the outcome back through
 * clsDcl_YB. Each step runs only if the one before returned a positive value, and the method
 * returns the value of the last step it reached.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using jalmeDor.Ins.ValueObject;

namespace jalmeDor.Ins.VELVOLIX
{
    /// <summary>
    /// Holds no fields; each call creates its own clsDcl_YB, so calls share no state.
    /// </summary>
    public class clsCtl_YBChargeZYCancel
    {
        /// <summary>
        /// 医保结算(按病人输入充值退费取消)
        /// </summary>
        /// <param name="p_strInvoice">收据号</param>
        /// <param name="p_strEmpNo">操作员</param>
        /// <returns></returns>
        public long m_lngCSYBChargeCancel(string p_strInvoice, string p_strEmpNo)
        {
            //医保结算返回情况变量，1为成功，0无医保结算返回（有可能医保退款没有成功，要进一步判定是否有医保相关数据）
            long lngRes = 0;
            clsDGExtra_VO objExtra = null;
            bool blnYB = false;

            clsDcl_YB dclYB = new clsDcl_YB();
            // Fills objExtra with the stored settlement and sets blnYB; both are read only when
            // the result is positive.
            lngRes = dclYB.m_lngCSYBChargeCancel (p_strInvoice, out objExtra, "2",out blnYB);
            if (lngRes > 0 && objExtra != null)
            {
                // When blnYB is false, the positive lookup result is returned as is, without any
                // insurance call or message.
                if (blnYB == true)
                {
                    //客户端存放医院编号
                    objExtra.JBR = p_strEmpNo;
                    // The hospital code comes from local config, not from the stored record, and
                    // overwrites whatever the lookup set.
                    objExtra.YYBH = clsYBPublic_cs.toGetYbConfig("DGCSZYYB-YYBHZY");
                    string strPassw = null;
                    strPassw = clsYBPublic_cs.toGetYbConfig("DGCSZYYB-PASSWORDZY");
                    lngRes = clsYBPublic_cs.m_lngUserLoin(objExtra.YYBH, strPassw, true);
                    if (lngRes > 0)
                    {
                        // The database is updated only after this remote refund call returns a
                        // positive value.
                        lngRes = clsYBPublic_cs.m_lngFun185001(objExtra);
                        if (lngRes > 0)
                        {
                            lngRes = dclYB.m_lngUpdateCSYBChargeCancel(objExtra,"2");
                            // Both messages appear only once the remote refund has succeeded; a
                            // failed update still returns its non-positive result to the caller.
                            if (lngRes > 0)
                            {
                                MessageBox.Show("医保退费成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                            }
                            else
                            {
                                MessageBox.Show("医保退费失败，请重新操作！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                            }
                            p_strInvoice = null;
                            objExtra = null;
                        } 
                    }
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 修改收费员、收费时间、发票号  
        /// </summary>
        /// <param name="p_strInvoice">发票号</param>
        /// <param name="p_strEmpNo">员号</param>
        /// <returns></returns>
        public long m_lngCSYBChargeInfoModify(string p_strInvoice,string p_strNewInvoice, string p_strEmpNo)
        {
            long lngRes = 0;
            clsDGExtra_VO objExtra = null;
            bool blnYB = false;

            clsDcl_YB dclYB = new clsDcl_YB();
            lngRes = dclYB.m_lngCSYBChargeCancel(p_strInvoice, out objExtra, "2",out blnYB);
            if (lngRes > 0 && objExtra != null)
            {
                if (blnYB == true)
                {
                    objExtra.JBR = p_strEmpNo;
                    objExtra.YYBH = clsYBPublic_cs.toGetYbConfig("DGCSZYYB-YYBHZY");
                    // A null new receipt number throws here, before any login or remote call.
                    objExtra.FPHM = p_strNewInvoice.ToString().Trim();
                    string strPassw = null;
                    strPassw = clsYBPublic_cs.toGetYbConfig("DGCSZYYB-PASSWORDZY");
                    lngRes = clsYBPublic_cs.m_lngUserLoin(objExtra.YYBH, strPassw, false);
                    if (lngRes > 0)
                    {
                        lngRes = clsYBPublic_cs.m_lngFunSP3010(objExtra);
                        if (lngRes > 0)
                        {
                            // Unlike the cancel path, no message is shown, so the caller must
                            // check the returned value.
                            lngRes = dclYB.m_lngUpdateCSYBChargeInfo(objExtra,"2");
                            p_strInvoice = null;
                            objExtra = null;
                        }
                    }
                }
            }
            return lngRes;
        }
    }
}
