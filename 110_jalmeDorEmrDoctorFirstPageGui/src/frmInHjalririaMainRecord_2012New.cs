using System;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Emr.Control;
using jalmeDor.Emr.IWcf;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// 住院病案首页: the form the program opens by this name (044 住院病案首页 button / module row, 116 FrmClinicalCareWpf, 104, 116 病历检索)
    /// is in no file; it is the _sz version's first page (same page, domain and middle tier, its configured print tool), with the
    /// constructors its callers use. The patient is chosen in the area/bed/inpatient-number strip (107), as the callers' (area, inpatient
    /// number, register id) arguments name it.
    /// </summary>
    public class frmInHjalririaMainRecord_2012New : frmInHjalririaMainRecord_sz
    {
        private ctlAreaPatientSelected m_ctlAreaPatientSelected;

        public frmInHjalririaMainRecord_2012New()
        {
            this.m_ctlAreaPatientSelected = new ctlAreaPatientSelected();
            this.m_ctlAreaPatientSelected.Dock = System.Windows.Forms.DockStyle.None;
            this.m_ctlAreaPatientSelected.Location = new System.Drawing.Point(8, 34);
            this.m_ctlAreaPatientSelected.Size = new System.Drawing.Size(800, 37);
            this.m_ctlAreaPatientSelected.m_BlnIsShowDefaultArea = true;
            this.m_ctlAreaPatientSelected.evtSelectedSessionChanged += new SelectedSessionChangeEventHandler(m_ctlAreaPatientSelected_evtSelectedSessionChanged);
            this.m_ctlAreaPatientSelected.AutoSize = false;
            // Mono lays the strip's text boxes out at their text's width (none while empty): each is kept at least 100 wide
            foreach (System.Windows.Forms.ToolStripItem objItem in this.m_ctlAreaPatientSelected.Items)
                if (objItem is System.Windows.Forms.ToolStripControlHost) ((System.Windows.Forms.ToolStripControlHost)objItem).Control.MinimumSize = new System.Drawing.Size(Math.Max(objItem.Width, 100), 0);
            this.Controls.Add(this.m_ctlAreaPatientSelected);
            this.m_ctlAreaPatientSelected.BringToFront();
            if (!this.DesignMode && this.Site == null)
            {
                this.m_ctlAreaPatientSelected.m_mthInit();
            }
        }

        public frmInHjalririaMainRecord_2012New(string p_strAreaID, string p_strInPatientID, string p_strRegisterID)
            : this()
        {
            this.m_ctlAreaPatientSelected.m_mthSetPatient(p_strAreaID, p_strInPatientID, p_strRegisterID);
        }

        private void m_ctlAreaPatientSelected_evtSelectedSessionChanged(object sender, clsSelectedSessionChangeEventArg e)
        {
            clsEmrPatient_VO objPatient = null;
            if (e.NewSession != null)
            {
                clsServiceProxyFactory.Create<Inf_clsHjalririaManagerSvc>().m_lngGetPatientInfoDetail(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, e.NewSession.m_strRegisterId, out objPatient);
            }
            this.m_mthSetPatient(objPatient, objPatient == null ? null : e.NewSession);
            this.m_ctlEmrPatientInfo.m_mthSetPatientBaseInfo(objPatient == null ? null : this.m_ctlAreaPatientSelected.CurrentBed);
            s_mthCreateGridWindows(this);
            this.m_mthPerformSessionChanged(this.m_ObjCurrentEmrPatientSession, 0);
        }

        /// <summary>
        /// Mono sets a DataGrid's current row only once the grid has its window, which a grid on a page not yet shown lacks:
        /// the page's grids get theirs before a patient's page is loaded into them
        /// </summary>
        private static void s_mthCreateGridWindows(System.Windows.Forms.Control p_ctlParent)
        {
            foreach (System.Windows.Forms.Control objControl in p_ctlParent.Controls)
            {
                if (objControl is System.Windows.Forms.DataGrid && !objControl.IsHandleCreated)
                {
                    IntPtr hWnd = objControl.Handle;
                }
                s_mthCreateGridWindows(objControl);
            }
        }
    }
}
