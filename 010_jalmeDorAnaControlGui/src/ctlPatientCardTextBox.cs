/*
 * A text box that looks up patients by card number and lets the user pick one from a drop-down
 * ListView placed on the parent form under the box. m_mthQueryInfo resets the list and the stored
 * value, then m_mthLoadListData asks clsCtl_AnaControl for matching patients, adds one row per
 * result and shows the list with the first row chosen. A double-click or Enter on a row stores
 * that row's Tag in m_ObjValueObject and raises EventCardSelect; subscribers read the chosen
 * patient from m_dtrPatient. A single match is confirmed at once, with no user action.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ana.Control.Gui
{
    public class ctlPatientCardTextBox : System.Windows.Forms.TextBox
    {
        /// <summary>
        /// Holds the patient object of the chosen row; m_dtrPatient and m_strGetItemName read it,
        /// and m_mthQueryInfo resets it to null.
        /// </summary>
        private object m_ObjValueObject { get; set; }

        /// <summary>
        /// The drop-down list is added to the form's control collection when results arrive.
        /// </summary>
        ListView m_lsvList = new ListView();
        clsCtl_AnaControl m_objDomain = new clsCtl_AnaControl();
        private System.ComponentModel.IContainer components;
        public ctlPatientCardTextBox()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Unlike the parameterless constructor, this one also builds the list columns and hooks
        /// the list's DoubleClick and KeyDown handlers.
        /// </summary>
        public ctlPatientCardTextBox(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            m_mthSetListAppearance();
            m_lsvList.DoubleClick += new EventHandler(m_lsvList_DoubleClick);
            m_lsvList.KeyDown += new KeyEventHandler(m_lsvList_KeyDown);
        }

        void m_lsvList_KeyDown(object sender, KeyEventArgs e)
        {

            // Enter on the list confirms the selection the same way a double-click does.
            if (e.KeyCode == Keys.Return)
                m_lsvList_DoubleClick(null, null);

        }

        void m_lsvList_DoubleClick(object sender, EventArgs e)
        {
            if (m_lsvList.SelectedItems.Count > 0)
            {
                m_ObjValueObject = m_lsvList.SelectedItems[0].Tag;
               
            }
            // The event fires even when no row is selected, in which case m_ObjValueObject keeps
            // its previous value; the list is cleared and hidden only when a handler is attached.
            if (EventCardSelect != null)
            {
                EventCardSelect();
                m_lsvList.Items.Clear();
                m_lsvList.Visible = false;
            }
        }

        public void m_mthClear()
        {
            this.Clear();
            this.Tag = null;
        }

        protected void m_mthLoadListData(string p_strInput)
        {
            clsPatient_VO[] m_objPatientVo=null;
            // The look-up passes the card number plus a global value from clsGlobalValueTool; a
            // null or empty result array adds no rows.
            m_objDomain.m_lngGetPatientInfoByCardNO(p_strInput, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, out m_objPatientVo);
            ListViewItem lvi = null;
            if (m_objPatientVo != null && m_objPatientVo.Length > 0)
            {
                for (int i = 0; i < m_objPatientVo.Length; i++)
                {
                    // The first cell repeats the typed card number, the fifth comes from casting
                    // the result to clsPatientVO, and the row's Tag keeps the patient object for
                    // later selection.
                    lvi = new ListViewItem(p_strInput);
                    lvi.SubItems.Add(m_objPatientVo[i].m_strLASTNAME_VCHR);
                    lvi.SubItems.Add(m_objPatientVo[i].m_strSEX_CHR);
                    lvi.SubItems.Add(m_objPatientVo[i].m_strAge);
                    lvi.SubItems.Add(((clsPatientVO)m_objPatientVo[i]).strID_Card);
                    lvi.Tag = m_objPatientVo[i];
                    m_lsvList.Items.Add(lvi);
                }
            }

            if (m_lsvList.Items.Count > 0)
            {
                this.FindForm().Controls.Add(m_lsvList);
                m_lsvList.BringToFront();

                // The box's location is taken to screen coordinates through its parent, moved down
                // by the box height, then converted back to form coordinates, so the list sits
                // just below the text box.
                Point l_listLocation = this.Parent.PointToScreen(this.Location);
                l_listLocation.Y += this.Height;
                //拥有ownerdrew = true的lew通过PointToScreen函数得到的location是相对窗体的，所以再次调用PointToClient
                m_lsvList.Location = this.FindForm().PointToClient(l_listLocation);
                Point l_p = this.FindForm().PointToScreen(m_lsvList.Location);

                m_lsvList.Visible = true;
                m_lsvList.Show();
                m_lsvList.Focus();
                // The first row is selected and stored so that Enter on the list picks it; with
                // exactly one row the double-click handler runs at once and confirms it.
                m_lsvList.Items[0].Selected = true;
                m_lsvList.Items[0].Focused = true;
                m_ObjValueObject = m_lsvList.Items[0].Tag;
                if (m_lsvList.Items.Count == 1)
                {
                    m_lsvList_DoubleClick(null, null);
                }
            }
        }

        protected override void OnLostFocus(EventArgs e)
        {
            // The list is cleared and hidden only when focus is on neither the text box nor the
            // list, so moving focus into the list keeps it open.
            if (!this.Focused && !m_lsvList.Focused)
            {
                m_lsvList.Items.Clear();
                m_lsvList.Hide();
            }
            base.OnLostFocus(e);
        }

        protected void m_mthSetListAppearance()
        {
            // Initialize the ListView Setting
            m_lsvList.Clear();
            // Five columns of 80 px fill 400 of the 520 px width; the list starts hidden until
            // results are loaded.
            m_lsvList.Width = 520;
            m_lsvList.Columns.Add("诊疗卡号", 80, HorizontalAlignment.Left);
            m_lsvList.Columns.Add("姓名", 80, HorizontalAlignment.Left);
            m_lsvList.Columns.Add("性别", 80, HorizontalAlignment.Left);
            m_lsvList.Columns.Add("年龄", 80, HorizontalAlignment.Left);
            m_lsvList.Columns.Add("床号", 80, HorizontalAlignment.Left);
            m_lsvList.View = View.Details;
            m_lsvList.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            m_lsvList.GridLines = true;
            m_lsvList.FullRowSelect = true;
            m_lsvList.MultiSelect = false;
            m_lsvList.Hide();
        }

        protected object m_strGetValueObject()
        {
            // Returns the selected row's patient object, or null when no row is selected or its
            // Tag is null.
            if (m_lsvList.SelectedItems.Count == 0 || m_lsvList.SelectedItems[0].Tag == null)
                return null;
            else
                return m_lsvList.SelectedItems[0].Tag;
        }

        protected string m_strGetItemName()
        {
            // Returns the inpatient id of the stored patient, or null when none is stored.
            if (m_ObjValueObject == null)
                return null;
            else
                return (m_ObjValueObject as clsPatient_VO).m_strINPATIENTID_CHR;
        }

        protected bool m_blnCheckTextBoxStringIfEffect()
        {
            return true ;
        }
        public clsPatient_VO m_dtrPatient
        {
            get
            {
                // The as cast yields null when the stored object is not a clsPatient_VO.
                if (m_ObjValueObject != null)
                    return m_ObjValueObject as clsPatient_VO;
                return null ;
            }
        }
        public void m_mthQueryInfo(string p_strPatientCard)
        {
            // Previous rows and the stored value are dropped before any look-up, so a null or
            // empty card number leaves the list hidden and m_dtrPatient null.
            m_lsvList.Hide();
            m_lsvList.Items.Clear();
            m_ObjValueObject = null;
            if (!string.IsNullOrEmpty(p_strPatientCard))
            {
                m_mthLoadListData(p_strPatientCard);

            }
        }

        /// <summary>
        /// Raised with no arguments; handlers get the chosen patient from m_dtrPatient.
        /// </summary>
        public event ItemCardSelectHandler EventCardSelect;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

        }
    }
}
