using System.Data;
using System.Windows.Forms;
using jalmeDor.Ins.MutualAndRecognition.Gui.Controller;
using jalmeDor.Ins.MutualAndRecognition.Gui.DomainController;
using jalmeDor.Ins.MutualAndRecognition.ValueObject;
using jalmeDor.Opd.Base.Gui;

namespace jalmeDor.Ins.MutualAndRecognition.Gui.Viewer
{
    /// <summary>
    /// 门诊重复检查检验记录(开单时查到的可互认记录): 查看详情后互认/不互认
    /// </summary>
    public class frmRepeatRecognitionRecord : frmRecognitionRecordBase
    {
        private RequestAPICFJCJY m_objRequest;
        private ResponseAPICFJCJY m_objData;
        private ctlPatientBasicInfo m_objPatient;
        private clsCtl_MulRecognitionRecord m_objCtl = new clsCtl_MulRecognitionRecord();

        public frmRepeatRecognitionRecord(RequestAPICFJCJY p_objRequest, ResponseAPICFJCJY p_objData, ctlPatientBasicInfo p_objPatient)
        {
            m_objRequest = p_objRequest;
            m_objData = p_objData;
            m_objPatient = p_objPatient;
            this.Text = "重复检查检验记录";
            this.dgvItems.DataSource = m_dtItems(p_objData == null ? null : p_objData.JCJYJL);
            DataTable dt;
            new clsDcl_Common().m_lngGetYBDictItems("No_Recognition", out dt);
            m_mthFillReason(dt);
        }

        protected override object m_objQueryDetail(int p_intRowIndex)
        {
            if (m_objData == null || m_objData.JCJYJL == null || p_intRowIndex >= m_objData.JCJYJL.Count)
                return null;
            return m_objCtl.m_mthMulQueryJyjcxq(m_objRequest, m_objData.JCJYJL[p_intRowIndex]);
        }

        protected override void m_mthUpload(int p_intRowIndex, string p_strFlag, string p_strViewedFlag, DataGridViewRow p_objReasonRow, object p_objDetail)
        {
            // 上传要用详情(报告日期、机构), 未查看时先取
            if (p_objDetail == null)
                p_objDetail = m_objQueryDetail(p_intRowIndex);
            if (p_objDetail == null)
                return;
            m_objCtl.m_mthMulRecognition(m_objPatient, m_objData, p_intRowIndex, p_strFlag, p_strViewedFlag, p_objReasonRow, p_objDetail);
        }
    }
}
