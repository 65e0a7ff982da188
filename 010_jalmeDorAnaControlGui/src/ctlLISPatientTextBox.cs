/*
 * A text box that looks up patients by inpatient number through clsCtl_AnaControl and lists the
 * matches in a ListView placed on the host form just below the box. Double-clicking a row, or
 * pressing Enter in the list, stores that row's patient object, raises EventSelect and hides the
 * list. A single match is confirmed automatically. m_dtrPatient exposes the stored object, and
 * m_mthQueryInfo is the entry point that clears the previous result and starts a new lookup.
 */
using System;
using System.Drawing;

using System.Windows.Forms;
using System.ComponentModel;

using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;


namespace jalmeDor.Ana.Control.Gui
{
    public class ctlLISPatientTextBox : TextBox
    {
        private IContainer components;

        public ctlLISPatientTextBox()
        {
            InitializeComponent();
        }

        //事件
        public event ItemSelectHandler EventSelect;
        clsCtl_AnaControl m_objDomain = new clsCtl_AnaControl();
        ListView m_lsvList = new ListView();

        /// <summary>
        /// Stores the Tag of the first selected row, if any. The list is cleared and hidden only
        /// when EventSelect has a subscriber; with none, it stays open and populated. This handler
        /// is also called directly, with null arguments, from the key handler and the single-match
        /// path.
        /// </summary>
        private void m_lsvList_DoubleClick(object sender, EventArgs e)
        {
            if (m_lsvList.SelectedItems.Count > 0)
            {
                m_ObjValueObject = m_lsvList.SelectedItems[0].Tag;
            }
            if (EventSelect != null)
            {
                this.EventSelect();
                this.m_lsvList.Items.Clear();
                m_lsvList.Visible = false;
            }
        }

        /// <summary>
        /// 选中的PatientVO
        /// </summary>
        private object m_ObjValueObject { get; set; }

        /// <summary>
        /// Only this constructor sets up the list's columns and hooks its DoubleClick and KeyDown
        /// handlers. An instance made with the parameterless constructor gets neither.
        /// </summary>
        public ctlLISPatientTextBox(IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            InitializeComponent();
            this.m_mthSetListAppearance();
            this.m_lsvList.DoubleClick += new EventHandler(this.m_lsvList_DoubleClick);
            this.m_lsvList.KeyDown += new KeyEventHandler(this.m_lsvList_KeyDown);
        }

        private void m_lsvList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.m_lsvList_DoubleClick(null, null);
            }
        }

        public void m_mthClear()
        {
            this.Clear();
            this.Tag = null;
            m_ObjValueObject = null;
        }

        protected void m_mthLoadListData(string p_strInput)
        {
            clsPatient_VO[] p_objCurrentPatientNodeSelect;
            // The matches come back through the out array. The second argument comes from the
            // global clsGlobalValueTool state.
            this.m_objDomain.m_lngFindPatientInfoByInpatientID(p_strInput, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, out p_objCurrentPatientNodeSelect);
            ListViewItem lvt = null;
            if (p_objCurrentPatientNodeSelect != null && p_objCurrentPatientNodeSelect.Length > 0)
            {
                for (int i = 0; i < p_objCurrentPatientNodeSelect.Length; i++)
                {
                    // The first column shows the text the user typed, not the patient object's own
                    // inpatient id.
                    lvt = new ListViewItem(p_strInput);
                    lvt.SubItems.Add(p_objCurrentPatientNodeSelect[i].m_strLASTNAME_VCHR);//NAME_VCHR
                    lvt.SubItems.Add(p_objCurrentPatientNodeSelect[i].m_strSEX_CHR);//SEX_CHR
                    lvt.SubItems.Add(p_objCurrentPatientNodeSelect[i].m_strAge);
                    lvt.SubItems.Add(p_objCurrentPatientNodeSelect[i].m_strHOMEPHONE_VCHR);//HOMEPHONE_VCHR
                    lvt.SubItems.Add(p_objCurrentPatientNodeSelect[i].m_strHOMEPC_CHR);
                    // The id card number is read through a cast to clsPatientVO, which throws
                    // InvalidCastException if an element is not that subtype.
                    lvt.SubItems.Add(((clsPatientVO)p_objCurrentPatientNodeSelect[i]).strID_Card);
                    lvt.Tag = p_objCurrentPatientNodeSelect[i];
                    this.m_lsvList.Items.Add(lvt);

                }
            }

            if (m_lsvList.Items.Count > 0)
            {
                // The list is hosted on the form rather than the box's parent, and brought to the
                // front so other controls do not cover it.
                this.FindForm().Controls.Add(this.m_lsvList);
                this.m_lsvList.BringToFront();
                Point p = Parent.PointToScreen(Location);
                // Converts the box's top-left corner to screen coordinates and moves it down by
                // the box height, then back into form coordinates. For example, a box at (10,20)
                // in a parent whose client origin is at screen (100,200), with height 21, places
                // the list at screen (110,241).
                p.Y += Height;
                this.m_lsvList.Location = this.FindForm().PointToClient(p);
                Point tt = this.FindForm().PointToScreen(this.m_lsvList.Location);
                this.m_lsvList.Visible = true;
                this.m_lsvList.Show();
                this.m_lsvList.Focus();
                this.m_lsvList.Items[0].Selected = true;
                this.m_lsvList.Items[0].Focused = true;
                // The first row is preselected and stored, so m_dtrPatient returns it even before
                // the user confirms. When there is exactly one row, it is confirmed at once.
                this.m_ObjValueObject = m_lsvList.Items[0].Tag;
                if (this.m_lsvList.Items.Count == 1)
                {
                    this.m_lsvList_DoubleClick(null, null);
                }
            }
        }

        protected override void OnLostFocus(EventArgs e)
        {
            // The list is cleared and hidden only when neither the box nor the list has focus, so
            // moving focus into the list keeps it open.
            if (!this.Focused && !m_lsvList.Focused)
            {
                this.m_lsvList.Items.Clear();
                this.m_lsvList.Hide();
            }
            base.OnLostFocus(e);
        }

        protected void m_mthSetListAppearance()
        {
            this.m_lsvList.Clear();
            m_lsvList.Width = 520;
            m_lsvList.Columns.Add("住院号", 80, HorizontalAlignment.Left);
            m_lsvList.Columns.Add("姓名", 80, HorizontalAlignment.Left);
            m_lsvList.Columns.Add("性别", 80, HorizontalAlignment.Left);
            m_lsvList.Columns.Add("年龄", 80, HorizontalAlignment.Left);
            m_lsvList.Columns.Add("家庭电话", 80, HorizontalAlignment.Left);
            m_lsvList.Columns.Add("邮编", 80, HorizontalAlignment.Left);
            m_lsvList.Columns.Add("身份证号", 80, HorizontalAlignment.Left);
            m_lsvList.View = View.Details;
            m_lsvList.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            // The chained assignment sets both GridLines and FullRowSelect to true.
            m_lsvList.GridLines = m_lsvList.FullRowSelect = true;
            m_lsvList.MultiSelect = false;
            m_lsvList.Hide();
        }

        protected object m_strGetValueObject()
        {
            // Reads the list's current selection directly, independent of the stored
            // m_ObjValueObject. It returns null when nothing is selected or the selected row has
            // no Tag.
            if (this.m_lsvList.SelectedItems.Count != 0 && m_lsvList.SelectedItems[0].Tag != null)
            {
                return m_lsvList.SelectedItems[0].Tag;
            }
            else
            {
                return null;
            }
        }

        protected string m_strGetItemName()
        {
            if (this.m_ObjValueObject == null)
            {
                return null;
            }
            // Returns the stored patient's inpatient id, or null while nothing is selected.
            return ((clsPatient_VO)this.m_ObjValueObject).m_strINPATIENTID_CHR;
        }

        protected bool m_blnCheckTextBoxStringIfEffect()
        {
            return true;
        }

        /// <summary>
        /// Null until a patient has been chosen, or after m_mthQueryInfo or m_mthClear resets the
        /// selection.
        /// </summary>
        public clsPatient_VO m_dtrPatient
        {
            get
            {
                if (this.m_ObjValueObject != null)
                {
                    return (clsPatient_VO)(this.m_ObjValueObject);
                }
                return null;
            }
        }

        public void m_mthQueryInfo(string p_strInHjalririaNO)
        {
            // The old rows, the visible list and the stored selection are all reset before the
            // lookup. A null or empty number therefore just leaves the control empty.
            this.m_lsvList.Items.Clear();
            this.m_lsvList.Hide();
            m_ObjValueObject = null;
            if (!string.IsNullOrEmpty(p_strInHjalririaNO))
            {
                this.m_mthLoadListData(p_strInHjalririaNO);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
