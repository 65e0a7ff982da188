/*
 * Runs a dialog where the user searches allergen medicines, moves chosen ones from a result list
 * into a selection list, and returns the selection through objMedArr. The constructor seeds
 * objMedArr with the caller's list, and Load copies it into lvTarget. Find fills lvSource from the
 * DoctorAssist query service, and add or double-click copies rows across, skipping codes already
 * chosen. On closing, unless buttonXP1 or btnNo ended the dialog, lvTarget is rebuilt into a new
 * objMedArr. btnNo instead returns a single entry with code "&", and adding any medicine later
 * removes an "&" row from lvTarget.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Opd.Doctor.Gui;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Control;

namespace jalmeDor.Opd.Doctor.Assist
{
    /// <summary>
    /// 查找过敏原
    /// </summary>
    public class frmAidFindDTMed : jalmeDor.Base.Gui.frmMDI_Ixdelio_lorbeTo
    {
        #region 过敏源


        /// <summary>
        /// When true, btnNo asks for confirmation first, because the caller reports that the
        /// patient already has allergy medicines.
        /// </summary>
        bool _blnIsHaveAnphylaxisMed = false;

        /// <summary>
        /// Drives both btnNo's visibility on Load and whether an empty selection blocks closing.
        /// </summary>
        private bool _blnShowNotAnphylaxisMedButton = true;
        public bool ShowNotAnphylaxisMedButton
        {
            set { _blnShowNotAnphylaxisMedButton = value; }
        }

        /// <summary>
        /// Holds the caller's list until close, then the result. m_mthGetResult and btnNo_Click
        /// replace it with a new list, so callers must read objMedArr after closing rather than
        /// keep the list they passed in.
        /// </summary>
        ArrayList _objMedArr = new ArrayList();

        #endregion

        /// <summary>
        /// Set only by buttonXP1, which the designer hides; when true, closing collects no result.
        /// </summary>
        private bool m_blnIsBackWait = false;

        public bool m_BlnIsBackWait
        {
            get { return m_blnIsBackWait; }
        }

        /// <summary>
        /// Set by btnNo_Click so FormClosing keeps the single "&amp;" entry instead of rebuilding
        /// from lvTarget.
        /// </summary>
        bool blnNo = false;

        #region 控件声明

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private jalmeDor.Base.Control.UCTextBoxEx txtFindVal;
        internal jalmeDor.Base.Control.UCButtonEx btnFind;
        internal jalmeDor.Base.Control.UCButtonEx btnAdd;
        internal jalmeDor.Base.Control.UCButtonEx btnDel;
        private jalmeDor.Base.Control.UCListViewEx lvSource;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private jalmeDor.Base.Control.UCListViewEx lvTarget;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        internal jalmeDor.Base.Control.UCButtonEx btnNo;
        internal jalmeDor.Base.Control.UCButtonEx btnClose;
        internal jalmeDor.Base.Control.UCButtonEx buttonXP1;
        private System.Windows.Forms.Panel panel1;

        #endregion


        /// <summary>
        /// 构造函数
        /// </summary>
        public frmAidFindDTMed(ArrayList p_objMedArr,bool p_blnIsHaveAnphylaxisMed)
        {
            InitializeComponent();
            // A null list becomes an empty one, so Load and FormClosing can read Count without a
            // null check.
            if (p_objMedArr != null)
            {
                objMedArr = p_objMedArr;
            }
            else
            {
                objMedArr = new ArrayList();
            }
            _blnIsHaveAnphylaxisMed = p_blnIsHaveAnphylaxisMed;
        }
        /// <summary>
        /// Leaves objMedArr as the field's empty list and _blnIsHaveAnphylaxisMed false, so btnNo
        /// never asks for confirmation.
        /// </summary>
        public frmAidFindDTMed()
        {
            InitializeComponent();
        }
        #region 窗体函数

        public ArrayList objMedArr
        {
            get { return _objMedArr; }
            set { _objMedArr = value; }
        }



        /// <summary>
        /// 窗体加载
        /// </summary>
        private void frmAidFindDTMed_Load(object sender, EventArgs e)
        {
            lvTarget.Items.Clear();
            if (objMedArr != null && objMedArr.Count > 0)
            {
                for (int i = 0; i < objMedArr.Count; i++)
                {
                    // Each element is expected to be a clsAnaphylaxisMed_VO. Its code fills column
                    // 0 and its name column 1, the layout m_blnCheckDuplicate and m_mthGetResult
                    // read back.
                    clsAnaphylaxisMed_VO objTmpVo = objMedArr[i] as clsAnaphylaxisMed_VO;
                    ListViewItem objTmpItem = new ListViewItem(objTmpVo.MedCode);
                    objTmpItem.SubItems.Add(objTmpVo.MedName);
                    lvTarget.Items.Add(objTmpItem);
                }
            }

            btnNo.Visible = _blnShowNotAnphylaxisMedButton;
        }

        private void frmAidFindDTMed_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes through FormClosing, so the empty-selection check still applies.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
                return;
            }
            // F3 works from any control because KeyPreview is true.
            if (e.KeyCode == Keys.F3)
            {
                this.btnFind_Click(null, null);
            }
        }

        #endregion

        #region 过敏源

        //过敏源查询
        private void btnFind_Click(object sender, EventArgs e)
        {
            string strFindVal = txtFindVal.Text.Trim();
            // Whitespace-only input counts as empty, so no query is sent.
            if (strFindVal == string.Empty)
            {
                MessageBox.Show("请输入查找内容。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }


            this.Cursor = Cursors.WaitCursor;
            Inf_clsSvc_DoctorAssist_Query objDoctorAssist_Query_Client = null;
            try
            {
                objDoctorAssist_Query_Client = clsServiceProxyFactory.Create<Inf_clsSvc_DoctorAssist_Query>();
                lvSource.Items.Clear();

                DataTable dtbAnphylaxisMed;

                // A return above zero means success. The search text and the global
                // m_strHJALRIRIAID_CHR value are passed. Otherwise lvSource stays empty, having
                // been cleared above.
                if (objDoctorAssist_Query_Client.m_lngGetAnaphylaxisMed(strFindVal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbAnphylaxisMed) > 0)
                {
                    if (dtbAnphylaxisMed.Rows.Count > 0)
                    {
                        DataRow dtrMed = null;
                        for (int i = 0; i < dtbAnphylaxisMed.Rows.Count; i++)
                        {
                            dtrMed = dtbAnphylaxisMed.Rows[i];
                            // Codes and names are trimmed before display, so duplicate checks
                            // compare trimmed text.
                            ListViewItem objItem = new ListViewItem(dtrMed["medcode_vchr"].ToString().Trim());
                            objItem.SubItems.Add(dtrMed["medname_vchr"].ToString().Trim());
                            lvSource.Items.Add(objItem);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                (new clsLogText()).LogError("连接中间件Inf_clsSvc_DoctorAssist_Query)操作异常，" + exc.Message);
            }
            finally
            {
                // Runs even when the query throws. The exception is only logged, and the cursor is
                // always restored.
                if (objDoctorAssist_Query_Client != null)
                    objDoctorAssist_Query_Client = null;

                this.Cursor = Cursors.Default;
            }
        }

        //过敏源查询
        private void txtFindVal_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.btnFind_Click(null, null);
            }
            // Down moves focus to the first result, so the user can press Enter there
            // (lvSource_KeyDown) without using the mouse.
            if (e.KeyCode == Keys.Down)
            {
                if (lvSource.Items.Count > 0)
                {
                    lvSource.Items[0].Selected = true;
                    lvSource.Focus();
                }
            }
        }

        private void lvSource_DoubleClick(object sender, EventArgs e)
        {
            // Only the first selected row is taken, unlike btnAdd_Click, which takes all of them.
            if (lvSource.SelectedItems.Count > 0)
            {
                //删除 &
                for (int i = 0; i < lvTarget.Items.Count; i++)
                {
                    // Removes only the first "&" placeholder, since a real allergen replaces "no
                    // allergen".
                    if (lvTarget.Items[i].SubItems[0].Text.Trim() == "&")
                    {
                        lvTarget.Items.RemoveAt(i);
                        break;
                    }
                }
                // Example: selecting code "A01" while lvTarget holds "A01 " adds nothing, because
                // both sides are trimmed before comparing.
                if (!m_blnCheckDuplicate(lvSource.SelectedItems[0].SubItems[0].Text))
                {
                    ListViewItem objItn = new ListViewItem(lvSource.SelectedItems[0].SubItems[0].Text);
                    objItn.SubItems.Add(lvSource.SelectedItems[0].SubItems[1]);
                    lvTarget.Items.Add(objItn);
                }

                // Focus moves to btnClose, so a following Enter closes the dialog.
                this.btnClose.Focus();
            }
        }

        private void lvTarget_DoubleClick(object sender, EventArgs e)
        {
            if (lvTarget.SelectedItems.Count > 0)
            {
                lvTarget.Items.Remove(lvTarget.SelectedItems[0]);
            }
        }

        /// <summary>
        /// Returns true at the first row whose trimmed column-0 code equals the trimmed argument;
        /// an empty lvTarget gives false.
        /// </summary>
        private bool m_blnCheckDuplicate(string p_strMedCode)
        {
            bool blnRe = false;
            for (int i = 0; i < lvTarget.Items.Count; i++)
            {
                if (lvTarget.Items[i].SubItems[0].Text.Trim() == p_strMedCode.Trim())
                {
                    blnRe = true;
                    break;
                }
            }
            return blnRe;
        }

        //获取过敏源
        private void m_mthGetResult()
        {
            clsAnaphylaxisMed_VO objMed = null;
            // Builds a new list from lvTarget, so the list the caller passed in is left unchanged;
            // the "&" row is included if still present.
            this._objMedArr = new ArrayList();
            for (int i = 0; i < lvTarget.Items.Count; i++)
            {
                objMed = new clsAnaphylaxisMed_VO();
                objMed.MedCode = lvTarget.Items[i].SubItems[0].Text;
                objMed.MedName = lvTarget.Items[i].SubItems[1].Text;
                this._objMedArr.Add(objMed);
            }
        }
        #endregion

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Every selected source row is copied, skipping codes already in lvTarget.
            for (int i = 0; i < lvSource.SelectedItems.Count; i++)
            {
                if (!m_blnCheckDuplicate(lvSource.SelectedItems[i].SubItems[0].Text))
                {
                    ListViewItem objItn = new ListViewItem(lvSource.SelectedItems[i].SubItems[0].Text);
                    objItn.SubItems.Add(lvSource.SelectedItems[i].SubItems[1]);
                    lvTarget.Items.Add(objItn);
                }
            }
            // The placeholder is removed whenever something was selected, even if every selected
            // code was a duplicate and nothing was added.
            if (lvSource.SelectedItems.Count > 0)
            {
                //删除 &
                for (int i = 0; i < lvTarget.Items.Count; i++)
                {
                    if (lvTarget.Items[i].SubItems[0].Text.Trim() == "&")
                    {
                        lvTarget.Items.RemoveAt(i);
                        break;
                    }
                }
                this.btnClose.Focus();
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            // Walks backwards because each removal shrinks SelectedItems and shifts later indexes.
            for (int i = lvTarget.SelectedItems.Count - 1; i >= 0; i--)
            {
                lvTarget.Items.Remove(lvTarget.SelectedItems[i]);
            }
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            if (_blnIsHaveAnphylaxisMed)
            {
                // Button2 makes "No" the default, so pressing Enter keeps the recorded allergies.
                if (MessageBox.Show("该病人具有过敏药物，是否真的无过敏源？", "操作询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
            }

            // Discards any selection in lvTarget and returns exactly one entry, code "&", name
            // "[无]".
            this._objMedArr = new ArrayList();
            clsAnaphylaxisMed_VO objMed = new clsAnaphylaxisMed_VO();
            objMed.MedCode = "&";
            objMed.MedName = "[无]";
            this._objMedArr.Add(objMed);
            blnNo = true;
            this.Close();
        }

        private void lvSource_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.lvSource_DoubleClick(null, null);
            }
        }

        private void lvTarget_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.lvTarget_DoubleClick(null, null);
            }
        }

        private void frmAidFindDTMed_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Example: a user picks two medicines and presses Escape; objMedArr becomes those two.
            // If none are picked and btnNo is visible, the close is cancelled with a prompt. If
            // btnNo is hidden, an empty list is returned.
            if (!m_blnIsBackWait && !blnNo)
            {
                m_mthGetResult();
                if (_objMedArr.Count == 0 && _blnShowNotAnphylaxisMedButton)
                {
                    MessageBox.Show("请指定过敏源， 若无过敏信息请点击<无过敏源>按钮。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    e.Cancel = true;
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonXP1_Click(object sender, EventArgs e)
        {
            // Sets the flag before Close so FormClosing skips result collection and validation.
            m_blnIsBackWait = true;
            this.Close();
        }

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components, then lets the base form dispose itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// Builds the layout and wires every event handler. Both lists use code then name columns,
        /// buttonXP1 starts hidden, and KeyPreview is on so the form-level F3 and Escape handling
        /// works.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAidFindDTMed));
            this.label1 = new System.Windows.Forms.Label();
            this.txtFindVal = new jalmeDor.Base.Control.UCTextBoxEx();
            this.btnFind = new jalmeDor.Base.Control.UCButtonEx();
            this.btnAdd = new jalmeDor.Base.Control.UCButtonEx();
            this.btnDel = new jalmeDor.Base.Control.UCButtonEx();
            this.lvSource = new jalmeDor.Base.Control.UCListViewEx();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.lvTarget = new jalmeDor.Base.Control.UCListViewEx();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.btnNo = new jalmeDor.Base.Control.UCButtonEx();
            this.btnClose = new jalmeDor.Base.Control.UCButtonEx();
            this.buttonXP1 = new jalmeDor.Base.Control.UCButtonEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label1.Location = new System.Drawing.Point(3, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "查找内容:";
            // 
            // txtFindVal
            // 
            this.txtFindVal.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtFindVal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFindVal.BorderWidth = 1;
            this.txtFindVal.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFindVal.EmptyTextTip = null;
            this.txtFindVal.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtFindVal.Location = new System.Drawing.Point(76, 9);
            this.txtFindVal.Name = "txtFindVal";
            this.txtFindVal.Size = new System.Drawing.Size(171, 29);
            this.txtFindVal.TabIndex = 1;
            this.txtFindVal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFindVal_KeyDown);
            // 
            // btnFind
            // 
            this.btnFind.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnFind.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.White;
            this.btnFind.ConerRadius = 5;
            this.btnFind.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.btnFind.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFind.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnFind.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnFind.Image = ((System.Drawing.Image)(resources.GetObject("btnFind.Image")));
            this.btnFind.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFind.ImageNameDefalut = "查询_蓝色";
            this.btnFind.ImageNameMouseMove = "查询_蓝色";
            this.btnFind.IsRadius = true;
            this.btnFind.IsShowRect = true;
            this.btnFind.Location = new System.Drawing.Point(252, 5);
            this.btnFind.MouthMoveColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnFind.Name = "btnFind";
            this.btnFind.RectColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnFind.RectWidth = 1;
            this.btnFind.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnFind.Size = new System.Drawing.Size(84, 32);
            this.btnFind.TabIndex = 2;
            this.btnFind.Text = "查找F3";
            this.btnFind.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnFind.UseVisualStyleBackColor = false;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.btnAdd.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Default;
            this.btnAdd.ConerRadius = 5;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnAdd.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnAdd.ImageNameDefalut = "";
            this.btnAdd.ImageNameMouseMove = "";
            this.btnAdd.IsRadius = true;
            this.btnAdd.IsShowRect = true;
            this.btnAdd.Location = new System.Drawing.Point(5, 251);
            this.btnAdd.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnAdd.RectWidth = 1;
            this.btnAdd.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnAdd.Size = new System.Drawing.Size(50, 32);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Text = "添加↓";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDel
            // 
            this.btnDel.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.btnDel.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Default;
            this.btnDel.ConerRadius = 5;
            this.btnDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDel.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnDel.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnDel.ImageNameDefalut = "";
            this.btnDel.ImageNameMouseMove = "";
            this.btnDel.IsRadius = true;
            this.btnDel.IsShowRect = true;
            this.btnDel.Location = new System.Drawing.Point(60, 251);
            this.btnDel.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnDel.Name = "btnDel";
            this.btnDel.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnDel.RectWidth = 1;
            this.btnDel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnDel.Size = new System.Drawing.Size(50, 32);
            this.btnDel.TabIndex = 4;
            this.btnDel.Text = "删除↑";
            this.btnDel.UseVisualStyleBackColor = false;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // lvSource
            // 
            this.lvSource.BackColor = System.Drawing.Color.White;
            this.lvSource.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvSource.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lvSource.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lvSource.FullRowSelect = true;
            this.lvSource.GridLineColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.lvSource.GridLines = true;
            this.lvSource.HeaderBackColor = System.Drawing.Color.White;
            this.lvSource.ItemSelectedBackColor = System.Drawing.Color.FromArgb(185, 213, 241);
            this.lvSource.Location = new System.Drawing.Point(6, 45);
            this.lvSource.Name = "lvSource";
            this.lvSource.OutSideBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.lvSource.OwnerDraw = true;
            this.lvSource.Size = new System.Drawing.Size(330, 198);
            this.lvSource.TabIndex = 5;
            this.lvSource.UseCompatibleStateImageBehavior = false;
            this.lvSource.View = System.Windows.Forms.View.Details;
            this.lvSource.DoubleClick += new System.EventHandler(this.lvSource_DoubleClick);
            this.lvSource.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvSource_KeyDown);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "编码";
            this.columnHeader1.Width = 74;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "名称";
            this.columnHeader2.Width = 205;
            // 
            // lvTarget
            // 
            this.lvTarget.BackColor = System.Drawing.Color.White;
            this.lvTarget.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvTarget.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4});
            this.lvTarget.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lvTarget.FullRowSelect = true;
            this.lvTarget.GridLineColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.lvTarget.GridLines = true;
            this.lvTarget.HeaderBackColor = System.Drawing.Color.White;
            this.lvTarget.ItemSelectedBackColor = System.Drawing.Color.FromArgb(185, 213, 241);
            this.lvTarget.Location = new System.Drawing.Point(6, 291);
            this.lvTarget.Name = "lvTarget";
            this.lvTarget.OutSideBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.lvTarget.OwnerDraw = true;
            this.lvTarget.Size = new System.Drawing.Size(330, 151);
            this.lvTarget.TabIndex = 6;
            this.lvTarget.UseCompatibleStateImageBehavior = false;
            this.lvTarget.View = System.Windows.Forms.View.Details;
            this.lvTarget.DoubleClick += new System.EventHandler(this.lvTarget_DoubleClick);
            this.lvTarget.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvTarget_KeyDown);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "编码";
            this.columnHeader3.Width = 74;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "名称";
            this.columnHeader4.Width = 205;
            // 
            // btnNo
            // 
            this.btnNo.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.btnNo.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Default;
            this.btnNo.ConerRadius = 5;
            this.btnNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNo.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnNo.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnNo.ImageNameDefalut = "";
            this.btnNo.ImageNameMouseMove = "";
            this.btnNo.IsRadius = true;
            this.btnNo.IsShowRect = true;
            this.btnNo.Location = new System.Drawing.Point(178, 251);
            this.btnNo.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnNo.Name = "btnNo";
            this.btnNo.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnNo.RectWidth = 1;
            this.btnNo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnNo.Size = new System.Drawing.Size(80, 32);
            this.btnNo.TabIndex = 7;
            this.btnNo.Text = "无过敏源&N";
            this.btnNo.UseVisualStyleBackColor = false;
            this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.btnClose.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Default;
            this.btnClose.ConerRadius = 5;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnClose.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnClose.ImageNameDefalut = "";
            this.btnClose.ImageNameMouseMove = "";
            this.btnClose.IsRadius = true;
            this.btnClose.IsShowRect = true;
            this.btnClose.Location = new System.Drawing.Point(114, 251);
            this.btnClose.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnClose.Name = "btnClose";
            this.btnClose.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnClose.RectWidth = 1;
            this.btnClose.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnClose.Size = new System.Drawing.Size(62, 32);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "关闭&C";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // buttonXP1
            // 
            this.buttonXP1.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.buttonXP1.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Default;
            this.buttonXP1.ConerRadius = 5;
            this.buttonXP1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonXP1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.buttonXP1.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.buttonXP1.ImageNameDefalut = "";
            this.buttonXP1.ImageNameMouseMove = "";
            this.buttonXP1.IsRadius = true;
            this.buttonXP1.IsShowRect = true;
            this.buttonXP1.Location = new System.Drawing.Point(259, 251);
            this.buttonXP1.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.buttonXP1.Name = "buttonXP1";
            this.buttonXP1.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.buttonXP1.RectWidth = 1;
            this.buttonXP1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.buttonXP1.Size = new System.Drawing.Size(80, 32);
            this.buttonXP1.TabIndex = 9;
            this.buttonXP1.Text = "退回候诊&B";
            this.buttonXP1.UseVisualStyleBackColor = false;
            this.buttonXP1.Visible = false;
            this.buttonXP1.Click += new System.EventHandler(this.buttonXP1_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.buttonXP1);
            this.panel1.Controls.Add(this.btnFind);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.btnAdd);
            this.panel1.Controls.Add(this.btnNo);
            this.panel1.Controls.Add(this.btnDel);
            this.panel1.Controls.Add(this.lvTarget);
            this.panel1.Controls.Add(this.lvSource);
            this.panel1.Controls.Add(this.txtFindVal);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(1, 33);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(348, 462);
            this.panel1.TabIndex = 10;
            // 
            // frmAidFindDTMed
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(350, 496);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1920, 1030);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(32, 50);
            this.Name = "frmAidFindDTMed";
            this.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.ShowInTaskbar = false;
            this.Text = " 查找过敏源";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAidFindDTMed_FormClosing);
            this.Load += new System.EventHandler(this.frmAidFindDTMed_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAidFindDTMed_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
