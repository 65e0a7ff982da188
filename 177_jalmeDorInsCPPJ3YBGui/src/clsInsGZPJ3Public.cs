using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ins.CPPJ3YB.Gui
{
    /// <summary>
    /// 东莞PJ3医保结算入口，由 Ins.Interface（clsInsInterface.m_lngCPPJ3InsCharge）按名载入：
    /// 门诊先在 frmYB_GZCity_PJ3 中读取登记信息、挂号、上传费用，再经前置机结算；住院直接经前置机结算。
    /// 结算经中间层 Inf_clsInsGZPJ3Query（Ins.CPPJ3YB.Svc.dll）进行，失败时返回 -1。
    /// </summary>
    public class clsInsGZPJ3Public
    {
        /// <summary>
        /// 门诊医保结算
        /// </summary>
        public long m_lngInsGZPJ3Charge_MZ(string p_strPayType, clsInsPatient_VO p_objInsPatientVO, clsInsOutCharge_VO p_objInsOutChargeVO,
            ArrayList p_arrChargeItem, out clsInsChargeReturn_VO p_objInsChargeReturnVO)
        {
            p_objInsChargeReturnVO = new clsInsChargeReturn_VO();
            frmYB_GZCity_PJ3 frmPJ3 = new frmYB_GZCity_PJ3();
            frmPJ3.strRegisterID = p_objInsOutChargeVO.m_strRegisterID;
            frmPJ3.m_objChargeItemArr = p_arrChargeItem ?? new ArrayList();
            frmPJ3.objBihPatient = (p_objInsPatientVO != null && p_objInsPatientVO.m_objBihPatient != null) ? p_objInsPatientVO.m_objBihPatient : new clsBihPatient_VO();
            if (string.IsNullOrEmpty(frmPJ3.objBihPatient.m_strMedicCode))
            {
                frmPJ3.objBihPatient.m_strMedicCode = p_objInsOutChargeVO.m_strMedicCode;
            }
            if (p_objInsPatientVO != null)
            {
                frmPJ3.txtIDCardNo.Text = p_objInsPatientVO.m_strIDCardNO;
            }
            if (frmPJ3.ShowDialog() != DialogResult.OK)
            {
                return -1;
            }
            long lngRes = m_lngCharge(1, frmPJ3.txtIDCardNo.Text.Trim());
            p_objInsChargeReturnVO.m_blnFlag = lngRes > 0;
            p_objInsChargeReturnVO.m_decTotalMny = p_objInsOutChargeVO.m_decTotalMny;
            p_objInsChargeReturnVO.m_strMessage = frmPJ3.strPaytypeName;
            return lngRes > 0 ? lngRes : -1;
        }

        /// <summary>
        /// 住院医保结算
        /// </summary>
        public long m_lngInsGZPJ3Charge_ZY(string p_strPayType, clsInsPatient_VO p_objInsPatientVO, clsInsOutCharge_VO p_objInsOutChargeVO,
            DataTable p_dtbChargeFee, out clsInsChargeReturn_VO p_objInsChargeReturnVO)
        {
            p_objInsChargeReturnVO = new clsInsChargeReturn_VO();
            string strIDCardNo = p_objInsPatientVO == null ? string.Empty : p_objInsPatientVO.m_strIDCardNO;
            long lngRes = m_lngCharge(2, strIDCardNo);
            p_objInsChargeReturnVO.m_blnFlag = lngRes > 0;
            p_objInsChargeReturnVO.m_decTotalMny = p_objInsOutChargeVO.m_decTotalMny;
            return lngRes > 0 ? lngRes : -1;
        }

        /// <summary>
        /// 经前置机结算：1 门诊，2 住院
        /// </summary>
        private long m_lngCharge(int p_intMZZY, string p_strIDCardNo)
        {
            long lngRes = -1;
            SettlementVo objSettlement = new SettlementVo();
            try
            {
                Inf_clsInsGZPJ3Query objSvc = clsServiceProxyFactory.Create<Inf_clsInsGZPJ3Query>();
                if (p_intMZZY == 1)
                {
                    lngRes = objSvc.m_lngCharge_MZ(InsuranceDomain.m_strConnection, p_strIDCardNo, ref objSettlement);
                }
                else
                {
                    lngRes = objSvc.m_lngCharge_ZY(InsuranceDomain.m_strConnection, p_strIDCardNo, ref objSettlement);
                }
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("连接中间件(Inf_clsInsGZPJ3Query.m_lngCharge)操作异常，" + ex.Message);
            }
            if (lngRes <= 0)
            {
                MessageBox.Show("医保结算失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return lngRes;
        }
    }
}
