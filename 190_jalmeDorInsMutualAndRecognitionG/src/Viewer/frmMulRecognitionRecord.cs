using System.Collections;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Ins.MutualAndRecognition.Gui.Controller;
using jalmeDor.Ins.MutualAndRecognition.ValueObject;

namespace jalmeDor.Ins.MutualAndRecognition.Gui.Viewer
{
    /// <summary>
    /// 医保检验检查互认记录(门诊/住院医生工作站查询患者检验检查项目后弹出)
    /// </summary>
    public class frmMulRecognitionRecord : frmRecognitionRecordBase
    {
        private object m_objPatient;
        private ArrayList m_lstDetailRequest;
        private ResponseAPIJCJYXMCX m_objData;
        private int m_intDepartNum;

        /// <param name="p_objPatient">ctlPatientBasicInfo: 门诊 clsBIHPatientInfo: 住院</param>
        /// <param name="p_dtItems">检验检查项目(Xh Jgmc Xmsj Xmlx Xmmc XmID)</param>
        /// <param name="p_lstDetailRequest">检查/检验详情入参(RequestApiJCDetails_vo / RequestApiJYDetails_vo)</param>
        /// <param name="p_dtNoRecognition">不互认原因字典</param>
        /// <param name="p_objData">接口返回的检验检查项目</param>
        /// <param name="p_intDepartNum">1 门诊医生工作站 2 住院医生工作站</param>
        public frmMulRecognitionRecord(object p_objPatient, DataTable p_dtItems, ArrayList p_lstDetailRequest, DataTable p_dtNoRecognition, ResponseAPIJCJYXMCX p_objData, int p_intDepartNum)
        {
            m_objPatient = p_objPatient;
            m_lstDetailRequest = p_lstDetailRequest ?? new ArrayList();
            m_objData = p_objData;
            m_intDepartNum = p_intDepartNum;
            this.dgvItems.DataSource = p_dtItems;
            m_mthFillReason(p_dtNoRecognition);
        }

        /// <summary>
        /// 创建控制器
        /// </summary>
        public override void CreateController()
        {
            objController = new clsCtl_MulRecognitionRecord();
            objController.Set_GUI_Apperance(this);
        }

        private clsCtl_MulRecognitionRecord m_objCtl
        {
            get { return (clsCtl_MulRecognitionRecord)this.objController; }
        }

        /// <summary>
        /// 找到该记录的详情入参(按记录ID)
        /// </summary>
        protected override object m_objQueryDetail(int p_intRowIndex)
        {
            if (m_objData == null || m_objData.JCJYJL == null || p_intRowIndex >= m_objData.JCJYJL.Count)
                return null;
            string strID = m_objData.JCJYJL[p_intRowIndex].JCJYJLID;
            foreach (object objReq in m_lstDetailRequest)
            {
                RequestApiJCDetails_vo objJc = objReq as RequestApiJCDetails_vo;
                RequestApiJYDetails_vo objJy = objReq as RequestApiJYDetails_vo;
                if ((objJc != null && objJc.JCJLID == strID) || (objJy != null && objJy.JYJLID == strID))
                    return m_objCtl.m_mthQueryJyjcxq(objReq);
            }
            return null;
        }

        protected override void m_mthUpload(int p_intRowIndex, string p_strFlag, string p_strViewedFlag, DataGridViewRow p_objReasonRow, object p_objDetail)
        {
            m_objCtl.m_mthRecognition(m_objPatient, m_objData, p_intRowIndex, p_strFlag, p_strViewedFlag, p_objReasonRow);
        }
    }
}
