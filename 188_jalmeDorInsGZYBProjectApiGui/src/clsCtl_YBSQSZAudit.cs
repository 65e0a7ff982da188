// 医保事前事中审核(3101 事前 / 3102 事中): 按 clsCtl_OpdYBCharge 与 clsCtl_IpdManage 的调用写出(原文件缺失).
// 以就诊信息调用审核交易; 审核不通过时提示违规信息, 由操作员决定是否继续.
using System;
using System.Windows.Forms;
using jalmeDor.Ins.GZYBProjectApi.ValueObject;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    public class clsCtl_YBSQSZAudit
    {
        private YBProjectApiProvider m_objProvider = null;

        private YBProjectApiProvider Provider
        {
            get
            {
                if (m_objProvider == null)
                    m_objProvider = new YBProjectApiProvider();
                return m_objProvider;
            }
        }

        /// <summary>
        /// 门诊结算前事中审核
        /// </summary>
        public bool m_mthYBOpdSZAudit(frmYBOpdCharge p_frmViewer, ResponseApi2206_Vo p_objPreSettle)
        {
            RequestApi3102_Vo request = new RequestApi3102_Vo();
            request.data = m_objBuildData(p_frmViewer.UserData);
            if (p_objPreSettle != null && p_objPreSettle.setlinfo != null)
                request.data.medfee_sumamt = p_objPreSettle.setlinfo.medfee_sumamt;
            return m_blnAudit(request.infno, Provider.ExcuteString<RequestApi3102_Vo, string>(request));
        }

        /// <summary>
        /// 住院出院登记前事中审核
        /// </summary>
        public bool m_mthYBIpdSZAudit(UserSettlementData p_objUserData, frmYBIpdOutHjalriria p_frmOut)
        {
            RequestApi3102_Vo request = new RequestApi3102_Vo();
            request.data = m_objBuildData(p_objUserData);
            if (p_frmOut != null && p_frmOut.mdtrtinfo != null)
                request.data.endtime = p_frmOut.mdtrtinfo.endtime;
            return m_blnAudit(request.infno, Provider.ExcuteString<RequestApi3102_Vo, string>(request));
        }

        private RequestApi3102_data_Vo m_objBuildData(UserSettlementData p_objUserData)
        {
            RequestApi3102_data_Vo data = new RequestApi3102_data_Vo();
            if (p_objUserData != null)
            {
                data.psn_no = p_objUserData.psn_no;
                data.mdtrt_id = p_objUserData.mdtrt_id;
                data.insutype = p_objUserData.insutype;
                data.med_type = p_objUserData.med_type;
            }
            return data;
        }

        private bool m_blnAudit(string p_strInfno, ResponseYBApiData<string> p_objResponse)
        {
            if (p_objResponse != null && p_objResponse.infcode == 0)
                return true;
            string strMsg = p_objResponse == null ? string.Empty : p_objResponse.err_msg;
            return MessageBox.Show("[" + p_strInfno + "]医保事中审核未通过：" + strMsg + "\r\n是否继续？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes;
        }
    }
}
