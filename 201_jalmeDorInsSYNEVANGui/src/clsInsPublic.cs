// 公务员/优惠结算登记的对外入口: 289 门诊收费按名载入(Ins.SYNEVAN.Gui.dll, jalmeDor.Ins.SYNEVAN.Gui.clsInsPublic),
// 收费时登记优惠结算(m_mthGWJSaveCharge), 退费时撤销(m_mthGWJCharge_Turn); 经 clsDcl_GWJ 写入.
using System;

namespace jalmeDor.Ins.SYNEVAN.Gui
{
    public class clsInsPublic
    {
        private clsDcl_GWJ objDomain = new clsDcl_GWJ();

        /// <summary>
        /// 收费后登记优惠结算: 发票号, 身份证号, 医保号, 公务员标志, 优惠金额
        /// </summary>
        public long m_mthGWJSaveCharge(string p_strInvoiceNO, string p_strIDCard, string p_strInsuranceID, int p_intGWJFlag, decimal p_decYH)
        {
            return objDomain.m_lngSaveCharge(p_strInvoiceNO, p_strIDCard, p_strInsuranceID, p_intGWJFlag, p_decYH);
        }

        /// <summary>
        /// 退费时撤销该发票的优惠结算登记
        /// </summary>
        public long m_mthGWJCharge_Turn(string p_strInvoiceNO)
        {
            return objDomain.m_lngUndoCharge(p_strInvoiceNO);
        }
    }
}
