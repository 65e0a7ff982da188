/*
 * Loads a case record into a hidden editor and later renders its print preview into a WinForms
 * ElementHost supplied by the caller. The first m_mthPrintPreview call builds one frmEditCase
 * inside a small form that holds a label, and stores that form in Edit.Tag. Later calls reuse the
 * same editor. A successful load stores the host and the record IDs, which m_mthPrintPageReport
 * needs, so a preview load must come before rendering. m_mthPrintPageReport briefly shows the
 * form, prepares the print control and places it in the stored host.
 */
using System.Windows.Forms.Integration;
using jalmeDor;
using System.Windows.Forms;
using System.Windows;

namespace Emr.Editor
{
    public class clsPrintCaseReport
    {
        /// <summary>
        /// Created once and reused by every later preview; its Tag holds the form that contains it.
        /// </summary>
        private frmEditCase Edit;
        /// <summary>
        /// Set only after a successful load, so a failed load clears the child of the previously
        /// stored host, not the host just passed in.
        /// </summary>
        private ElementHost Host;
        private string CaseSeqId;
        private string RegisterId;
        /// <summary>
        /// 根据参数在后台加载病历对象
        /// </summary>
        /// <param name="host">Winfrom窗体内置的WPF控件</param>
        /// <param name="str_RegisterId">病历ID</param>
        /// <param name="str_CaseId">病历模版ID</param>
        /// <param name="str_CaseSeqId">病历序号ID</param>
        /// <param name="str_CaseType">病历类型ID</param>
        public void m_mthPrintPreview(ElementHost host, string str_RegisterId, string str_CaseId, string str_CaseSeqId, string str_CaseType)
        {
            // The editor and its form are built only on the first call; later calls skip straight
            // to loading.
            if (Edit == null)
            {
                Edit = new frmEditCase();
                ElementHost tempHost = new ElementHost();
                tempHost.Child = Edit;
                tempHost.Invalidate();
                jalmeDor.Base.Gui.frmMDI_Child_Base mdiBase = new jalmeDor.Base.Gui.frmMDI_Child_Base();
                mdiBase.Controls.Add(tempHost);
                mdiBase.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                System.Windows.Forms.Label lb = new System.Windows.Forms.Label();
                lb.Text = "准备数据中";
                mdiBase.Controls.Add(lb);
                // The form is 250 by 30, just enough to show the label docked over it.
                mdiBase.Size = new System.Drawing.Size(250, 30);
                lb.Dock = DockStyle.Fill;
                lb.BackColor = System.Drawing.Color.White;
                // The form is reached later only through Edit.Tag, which m_mthPrintPageReport
                // casts to Form.
                Edit.Tag = mdiBase;
                mdiBase.Text = "准备数据中";
            }
            // The editor mode is set again before every load, including when the editor is reused.
            Edit.m_strEditorMode = "1";
            Edit.m_mthLoadCaseForSilent(str_CaseSeqId, str_RegisterId, str_CaseType);

            // A null m_objCaseInfo means no case was loaded. Any earlier preview host is emptied,
            // and the stored IDs and host keep their old values.
            if (Edit.m_objCaseInfo == null)
            {
                if (Host == null)
                    return;
                Host.Child = null;
                return;
            }
            Edit.InvalidateRichtextBox();
            // These fields are written only on success; m_mthPrintPageReport reads them to prepare
            // the print control.
            RegisterId = str_RegisterId;
            CaseSeqId = str_CaseSeqId;
            Host = host;
        }
        /// <summary>
        /// Same steps as the overload above, but the record is loaded through
        /// m_mthLoadCaseForSilentByCDR with a hjalriria ID.
        /// </summary>
        public void m_mthPrintPreview(ElementHost host, string str_RegisterId, string str_CaseId, string str_CaseSeqId, string str_CaseType, string str_HjalririaId)
        {
            if (Edit == null)
            {
                Edit = new frmEditCase();
                ElementHost tempHost = new ElementHost();
                tempHost.Child = Edit;
                tempHost.Invalidate();
                jalmeDor.Base.Gui.frmMDI_Child_Base mdiBase = new jalmeDor.Base.Gui.frmMDI_Child_Base();
                mdiBase.Controls.Add(tempHost);
                mdiBase.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                System.Windows.Forms.Label lb = new System.Windows.Forms.Label();
                lb.Text = "准备数据中";
                mdiBase.Controls.Add(lb);
                mdiBase.Size = new System.Drawing.Size(250, 30);
                lb.Dock = DockStyle.Fill;
                lb.BackColor = System.Drawing.Color.White;
                Edit.Tag = mdiBase;
                mdiBase.Text = "准备数据中";
            }
            Edit.m_strEditorMode = "1";
            // Loads through the CDR path with an explicit hjalriria ID; the rest of the flow
            // matches the first overload.
            Edit.m_mthLoadCaseForSilentByCDR(str_CaseSeqId, str_RegisterId, str_CaseType, str_HjalririaId);
            if (Edit.m_objCaseInfo == null)
            {
                // With no earlier successful preview there is no host to clear, so the method just
                // returns.
                if (Host == null)
                    return;
                Host.Child = null;
                return;
            }
            Edit.InvalidateRichtextBox();
            RegisterId = str_RegisterId;
            CaseSeqId = str_CaseSeqId;
            Host = host;
        }
        /// <summary>
        /// 渲染并预览病历报表
        /// </summary>
        public void m_mthPrintPageReport()
        {
           
            // Returns with no effect until a preview has loaded a case into the editor.
            if (Edit == null || Edit.m_objCaseInfo == null)
                return;
            if (Edit != null && Edit.editor != null)
            {
                (Edit.Tag as Form).Show();
                // PrepairPrintCTLWithCase is tried first; PrepairPrintCTL with the same IDs is
                // used only when it returns false.
                if (!Edit.PrepairPrintCTLWithCase(CaseSeqId, RegisterId))
                {
                    Edit.PrepairPrintCTL(CaseSeqId, RegisterId);
                }
                // The prepared preview control replaces whatever the stored host was showing; the
                // form is then hidden again.
                Host.Child = Edit.preControl;
                (Edit.Tag as Form).Hide();
            }
        }
    }
}
