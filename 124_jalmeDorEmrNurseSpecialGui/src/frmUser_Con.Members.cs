using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Pub.Template.Gui;

namespace jalmeDor.Emr.Nurse.Special.Gui
{
    /// <summary>
    /// 自定义护理记录单录入: 提示、当前记录、签名列表与新建模板
    /// </summary>
    public partial class frmUser_Con
    {
        /// <summary>
        /// 按钮提示
        /// </summary>
        private ToolTip m_tipMain = new ToolTip();

        /// <summary>
        /// 当前打开的记录(即基类的 m_objCurrentContent)
        /// </summary>
        private clsTrackRecordContent m_objCurrentRecordContent
        {
            get { return m_objCurrentContent; }
        }

        /// <summary>
        /// 把记录的签名人填进签名列表(项的文本为职称+姓名, Tag 为员工)
        /// </summary>
        private void m_mthAddSignToListView(ListView p_lsvSign, clsEmrSigns_VO[] p_objSignerArr)
        {
            if (p_lsvSign == null)
            {
                return;
            }
            p_lsvSign.Items.Clear();
            if (p_objSignerArr == null)
            {
                return;
            }
            foreach (clsEmrSigns_VO objSign in p_objSignerArr)
            {
                if (objSign == null || objSign.objEmployee == null)
                {
                    continue;
                }
                ListViewItem lviSign = new ListViewItem(objSign.objEmployee.m_strGetTechnicalRankAndName.Trim());
                lviSign.Tag = objSign.objEmployee;
                p_lsvSign.Items.Add(lviSign);
            }
        }

        /// <summary>
        /// 以本窗体当前的内容新建模板(模板客户端)
        /// </summary>
        private void m_mthNewTemplate()
        {
            string strEmpID = clsGlobalValueTool.m_ObjGlobalEmployee == null ? string.Empty : clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            string strDeptID = m_ObjCurrentEmrPatient == null ? string.Empty : m_ObjCurrentEmrPatient.m_strDEPTID_CHR;
            new clsTemplateClient(this, strEmpID, strDeptID).m_mthCreateTemplate();
        }
    }
}
