/*
 * A text box that looks up patients by the text passed to m_mthQueryInfo and offers the matches in
 * a drop-down ListView that it places on the owning form, just under itself. m_mthLoadListData
 * fills the list from one of two domain searches, tags each row with its clsPatient_VO, and
 * preselects the first row as the current value. That value lives in m_ObjValueObject, which
 * m_dtrPatient casts back. A double-click replaces it with the chosen row and raises EventSelect,
 * and losing focus to anything other than the list empties and hides the list.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using jalmeDor.Lis.Control.Domain;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Base.Gui;

namespace jalmeDor.Lis.Control.Gui
{
    public partial class ctlLISPatientTextBox : TextBox
    {
        /// <summary>
        /// Domain object that runs both patient searches; one instance serves every query from this
        /// box.
        /// </summary>
        private clsDcl_LisControl m_objDomain = new clsDcl_LisControl();
        /// <summary>
        /// 用于选择输入结果
        /// </summary>
        private ListView m_lsvList = new ListView();

        /// <summary>
        /// Raised from the list's double-click after the current value has been updated, so
        /// handlers can read m_dtrPatient; the list is cleared and hidden afterwards only when a
        /// handler is attached.
        /// </summary>
        public event ItemSelectHandler EventSelect;


        /// <summary>
        /// 获取当先选择值对象
        /// </summary>
        private object m_ObjValueObject
        {
            // Holds the Tag of a list row, a clsPatient_VO: it is set to the first row on each
            // load and to the double-clicked row, and reset to null by m_mthClear and
            // m_mthQueryInfo.
            get;
            set;
        }

        /// <summary>
        /// Both constructors set the list's columns and hook its double-click.
        /// </summary>
        public ctlLISPatientTextBox()
        {
            InitializeComponent();

            m_mthSetListAppearance();

            m_lsvList.DoubleClick += new EventHandler(m_lsvList_DoubleClick);
        }

        public ctlLISPatientTextBox(IContainer container)
        {
            // The container takes this control so that it is disposed with it; a null container
            // throws here before anything else is set up.
            container.Add(this);

            InitializeComponent();

            m_mthSetListAppearance();

            m_lsvList.DoubleClick += new EventHandler(m_lsvList_DoubleClick);
        }

        /// <summary>
        /// 清空数据
        /// </summary>
        public void m_mthClear()
        {
            // Resets the text, Tag and current value together, so m_dtrPatient returns null
            // afterwards; the drop-down list itself is left as it is.
            this.Clear();
            this.Tag = null;
            m_ObjValueObject = null;
        }

        /// <summary>
        /// 显示已保存的内容（住院号、床号），不查询病人
        /// </summary>
        public void m_mthSetContent(string p_strContent)
        {
            // Only the text changes: Tag and the current value stay, so m_dtrPatient still returns
            // whatever patient was chosen before.
            this.Text = p_strContent;
        }

        #region 方法
        /// <summary>
        /// 加载列表数据
        /// </summary>
        protected void m_mthLoadListData(string p_strInput)
        {

            clsPatient_VO[] poPatients=null;
            m_lsvList.Items.Clear();
            // Searches by inpatient number for the global hjalriria first; the condition search
            // below runs only when that finds nothing.
            m_objDomain.m_lngFindPatientInfoByInpatientID(p_strInput,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria,out poPatients);
            ListViewItem item = null;
            if (poPatients != null && poPatients.Length > 0)
            {
                for (int i = 0; i < poPatients.Length; i++)
                {
                    // Every row's first cell, under the 住院号 header, shows the text passed in, not
                    // a field read from the patient.
                    item = new ListViewItem(p_strInput);
                    item.SubItems.Add(poPatients[i].m_strLASTNAME_VCHR);
                    item.SubItems.Add(poPatients[i].m_strSEX_CHR);
                    item.SubItems.Add(poPatients[i].m_strAge);
                    item.SubItems.Add(poPatients[i].m_strHOMEPHONE_VCHR);
                    item.SubItems.Add(poPatients[i].m_strHOMEPC_CHR);
                    // The cast to clsPatientVO requires each returned patient to be that subtype;
                    // any other clsPatient_VO throws InvalidCastException here.
                    item.SubItems.Add(((clsPatientVO)poPatients[i]).strID_Card);
                    item.Tag = poPatients[i];
                    // Rows from an earlier query are cleared before this load begins.
                    m_lsvList.Items.Add(item);
                    // Shows the list once a third row (i = 2) has been added; the block after the
                    // loops makes the list visible for any non-empty result.
                    if (i > 1)
                    {
                        m_lsvList.Show();

                    }

                }
            }
            else
            {
                m_objDomain.m_lngGetPatientInfoByCondition(p_strInput, out poPatients);
                if (poPatients != null && poPatients.Length > 0)
                {
                    for (int i = 0; i < poPatients.Length; i++)
                    {
                        item = new ListViewItem(p_strInput);
                        item.SubItems.Add(poPatients[i].m_strLASTNAME_VCHR);
                        item.SubItems.Add(poPatients[i].m_strSEX_CHR);
                        item.SubItems.Add(poPatients[i].m_strAge);
                        item.SubItems.Add(poPatients[i].m_strHOMEPHONE_VCHR);
                        item.SubItems.Add(poPatients[i].m_strHOMEPC_CHR);
                        item.SubItems.Add(((clsPatientVO)poPatients[i]).strID_Card);
                        item.Tag = poPatients[i];
                        m_lsvList.Items.Add(item);

                    }

                }

            }

            // Only a non-empty result attaches the list to the form; with no matches the list
            // stays empty and its visibility is left untouched.
            if (m_lsvList.Items.Count > 0)
            {
                // The list is hosted by the form rather than by this box's parent, so its position
                // is computed in form client coordinates; FindForm returns null when the box is
                // not on a form, and this line then throws.
                this.FindForm().Controls.Add(m_lsvList);
                m_lsvList.BringToFront();

                // Takes the screen point of this box's top-left corner, moves it down by the box
                // height, then converts it to form client space: a box at (10, 20) inside a parent
                // whose client origin is at screen (100, 200), and 21 high, gives screen (110,
                // 241).
                Point p = this.Parent.PointToScreen(this.Location);
                p.Y = p.Y + this.Height;
                m_lsvList.Location = this.FindForm().PointToClient(p);

                Point t = this.FindForm().PointToScreen(m_lsvList.Location);
                // Focus moves to the list with its first row selected and focused, so the arrow
                // keys work within the list straight away.
                m_lsvList.Focus();
                m_lsvList.Items[0].Selected = true;
                m_lsvList.Items[0].Focused = true;
                m_lsvList.Visible = true;

                // The first match becomes the current value at once, so m_dtrPatient returns a
                // patient even if the user never double-clicks.
                m_ObjValueObject = m_lsvList.Items[0].Tag;


            }


        }



        protected override void OnLostFocus(EventArgs e)
        {
            // The list is emptied and hidden only when neither this box nor the list has focus.
            if (!this.Focused && !m_lsvList.Focused)
            {
                m_lsvList.Items.Clear();
                m_lsvList.Hide();
            }
            base.OnLostFocus(e);
        }

        /// <summary>
        /// 设置listView外观样式
        /// </summary>
        protected void m_mthSetListAppearance()
        {
            // Clear removes both rows and column headers, so calling this again rebuilds the seven
            // columns instead of adding more; seven columns of 80 total 560, wider than the list's
            // width of 520.
            m_lsvList.Clear();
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

            m_lsvList.GridLines = true;
            m_lsvList.FullRowSelect = true;
            m_lsvList.MultiSelect = false;
            m_lsvList.Hide();
        }

        /// <summary>
        /// 获取当前选中项的值对象
        /// </summary>
        /// <returns>选中项的值对象，如果没有则返回null</returns>
        protected object m_strGetValueObject()
        {

            // Reads the list's own selection, which can differ from m_ObjValueObject; for example,
            // once the list has been cleared this returns null while the stored value remains.
            if (m_lsvList.SelectedItems.Count == 0 || m_lsvList.SelectedItems[0].Tag == null)
            {
                return null;
            }
            else
            {
                return m_lsvList.SelectedItems[0].Tag ;

            }
        }



        /// <summary>
        /// 获取当前选择患者的住院号，如果没有选择则返回null
        /// </summary>
        /// <returns>住院号</returns>
        protected string m_strGetItemName()
        {

            if (m_ObjValueObject  == null)
            {
                return null;
            }
            else
            {
                // The cast relies on the stored value coming from a list row Tag, and the loads
                // always set each Tag to a clsPatient_VO.
                return ((clsPatient_VO)m_ObjValueObject).m_strINPATIENTID_CHR  ;
            }
        }



        /// <summary>
        /// 检查输入信息
        /// </summary>
        /// <returns>始终返回true</returns>
        protected bool m_blnCheckTextBoxStringIfEffect()
        {

            return true;
        }

        #endregion
        #region 事件方法
        /// <summary>
        /// 双击选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_lsvList_DoubleClick(object sender, EventArgs e)
        {
            if (m_lsvList.SelectedItems.Count > 0)
            {
                // With nothing selected, the previous current value is kept and EventSelect still
                // fires.
                m_ObjValueObject = m_lsvList.SelectedItems[0].Tag;
            }
            if (EventSelect != null)
            {
                EventSelect.Invoke();
                m_lsvList.Items.Clear();
                m_lsvList.Visible = false;
            }
        }
        #endregion


        #region Gui-Domain交互方法according 


        /// <summary>
        /// 提供申请DOMAIN进行数据处理及初始化
        /// </summary>
        /// <param name="p_strInHjalririaNO">门诊住院病历号</param>
        public void m_mthQueryInfo(string p_strInHjalririaNO)
        {
            // The old value is dropped before searching, so an empty input or a search with no
            // match leaves m_dtrPatient returning null.
            m_ObjValueObject = null;
            if (!string.IsNullOrEmpty(p_strInHjalririaNO))
            {
                m_mthLoadListData(p_strInHjalririaNO);
            }
        }

        /// <summary>
        /// 获取患者信息
        /// </summary>
        public clsPatient_VO m_dtrPatient
        {
            get
            {
                if (m_ObjValueObject != null)
                {
                    return (clsPatient_VO)m_ObjValueObject; 
                }
                else
                {
                    return null;
                }

            }
           
        }
        #endregion  
    }
}
