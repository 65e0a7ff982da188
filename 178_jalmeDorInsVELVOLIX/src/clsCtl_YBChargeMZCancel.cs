using System;
using System.Windows.Forms;
using jalmeDor.Ins.ValueObject;

namespace jalmeDor.Ins.VELVOLIX
{
    /// <summary>
    /// 门诊医保退费/修改结算信息（门诊版的 clsCtl_YBChargeZYCancel：门诊标志 "1"，门诊医院编号 DGCSMZYB-YYBHMZ）
    /// </summary>
    public class clsCtl_YBChargeMZCancel
    {
        /// <summary>
        /// 医保结算取消（按发票号）
        /// </summary>
        /// <param name="p_strInvoice">发票号</param>
        /// <param name="p_strEmpNo">操作员</param>
        /// <returns>0 无医保结算 -1 失败 &gt;0 成功</returns>
        public long m_lngCSYBChargeCancel(string p_strInvoice, string p_strEmpNo)
        {
            long lngRes = 0;
            clsDGExtra_VO objExtra = null;
            bool blnYB = false;

            clsDcl_YB dclYB = new clsDcl_YB();
            lngRes = dclYB.m_lngCSYBChargeCancel(p_strInvoice, out objExtra, "1", out blnYB);
            if (lngRes > 0 && objExtra != null && blnYB)
            {
                objExtra.JBR = p_strEmpNo;
                objExtra.YYBH = clsYBPublic_cs.toGetYbConfig("DGCSMZYB-YYBHMZ");
                lngRes = clsYBPublic_cs.m_lngUserLoin(null, null, true);
                if (lngRes > 0)
                {
                    lngRes = clsYBPublic_cs.m_lngFun185001(objExtra);
                    if (lngRes > 0)
                    {
                        lngRes = dclYB.m_lngUpdateCSYBChargeCancel(objExtra, "1");
                        if (lngRes > 0)
                        {
                            MessageBox.Show("医保退费成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                        }
                        else
                        {
                            MessageBox.Show("医保退费失败，请重新操作！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                        }
                    }
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 修改收费员、发票号
        /// </summary>
        /// <param name="p_strInvoice">原发票号</param>
        /// <param name="p_strNewInvoice">新发票号</param>
        /// <param name="p_strEmpNo">员号</param>
        public long m_lngCSYBChargeInfoModify(string p_strInvoice, string p_strNewInvoice, string p_strEmpNo)
        {
            long lngRes = 0;
            clsDGExtra_VO objExtra = null;
            bool blnYB = false;

            clsDcl_YB dclYB = new clsDcl_YB();
            lngRes = dclYB.m_lngCSYBChargeCancel(p_strInvoice, out objExtra, "1", out blnYB);
            if (lngRes > 0 && objExtra != null && blnYB)
            {
                objExtra.JBR = p_strEmpNo;
                objExtra.YYBH = clsYBPublic_cs.toGetYbConfig("DGCSMZYB-YYBHMZ");
                objExtra.FPHM = p_strNewInvoice.Trim();
                lngRes = clsYBPublic_cs.m_lngUserLoin(null, null, false);
                if (lngRes > 0)
                {
                    lngRes = clsYBPublic_cs.m_lngFunSP3010(objExtra);
                    if (lngRes > 0)
                    {
                        lngRes = dclYB.m_lngUpdateCSYBChargeInfo(objExtra, "1");
                    }
                }
            }
            return lngRes;
        }
    }
}
