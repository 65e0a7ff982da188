/*
 * Shows the custom forms the current employee may see and opens the chosen one. The Load handler
 * fills the list view from clsCFPublicMethod and keeps the returned clsCustom_SubmitValue array.
 * Double-click and the OK button share one handler. That handler refuses a form whose name matches
 * an open MDI child's title, finds the value again by name, and passes it to
 * clsDataMethod.OpenGridCustom together with the admin flag. Show1 sets that flag before showing
 * the form, so admin mode depends on calling Show1 rather than Show.
 */
using System;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Pub.CustomForm.Gui
{
    public class OpenForm : frmMDI_Child_Base
    {
        private System.Windows.Forms.ListView lsbFormList;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Set once by the out parameter in Load; the name lookup searches only this array, so
        /// while it is null or empty every lookup returns null.
        /// </summary>
        private clsCustom_SubmitValue[] m_objCustomForms = null;
        /// <summary>
        /// Passed unchanged to OpenGridCustom; it stays 0 unless Show1 sets it to 1.
        /// </summary>
        int IsAdmin = 0; //是否管理员模式
        public OpenForm()
        {
            InitializeComponent();
        }

        private void OpenForm_Load(object sender, EventArgs e)
        {
            clsCFPublicMethod objCFPublicMethod = new clsCFPublicMethod();
            long lngRes = objCFPublicMethod.m_lngGetSubmitFormsEmpCanSee(clsGlobalValueTool
                .m_ObjGlobalEmployee.m_strEMPNO_CHR, out this.m_objCustomForms);
            // Rows are added only for a positive result with a non-empty array; otherwise the list
            // stays empty and there is nothing to select.
            if (lngRes > 0 && this.m_objCustomForms != null
                && this.m_objCustomForms.Length > 0)
            {
                for (int i = 0; i < this.m_objCustomForms.Length; i++)
                {
                    ListViewItem Item = lsbFormList.Items.Add(
                        this.m_objCustomForms[i].m_strFormName);
                    // Tag keeps the value object next to its display name.
                    Item.Tag = m_objCustomForms[i];
                }
            }
        }

        //打开一个自定义单据
        private void m_mthShowCustomForm(object sender, System.EventArgs e)
        {
            try
            {
                // A form counts as already open when an MDI child's trimmed Text equals the
                // trimmed item text; the first match shows the notice and returns before anything
                // is disabled.
                foreach (Form frm in clsGlobalValueTool.s_frmMDIParent.MdiChildren)
                {
                    if (frm.Text.Trim() == lsbFormList.SelectedItems[0].Text.ToString().Trim())
                    {
                        MessageBox.Show("该" + frm.Text.Trim() + "表单已经打开，不能重复被打开！", "提示");
                        return;
                    }
                }
                // Both buttons are disabled while OpenGridCustom runs, so a second click can't
                // start another open of the same selection.
                this.btnOK.Enabled = false;
                this.btnCancel.Enabled = false;
                this.Cursor = Cursors.WaitCursor;

                // Finds the value by name; with duplicate names the first match in the array is
                // used.
                clsCustom_SubmitValue p_objCustomValue = this.m_objGetCustomSubmitValueByName(lsbFormList.SelectedItems[0].Text.ToString().Trim());
                bool blHaveOpened = clsDataMethod.OpenGridCustom(p_objCustomValue, this.IsAdmin);     //打开一个自定义表单
                // On success the picker closes; on failure the buttons and cursor are restored so
                // another form can be chosen.
                if (blHaveOpened)
                {
                    this.Cursor = Cursors.Arrow;
                    this.Close();
                }
                else
                {
                    this.btnOK.Enabled = true;
                    this.btnCancel.Enabled = true;
                    this.Cursor = Cursors.Arrow;

                }

            } catch (Exception ex)
            {
                // Any exception, including the one raised by SelectedItems[0] when no row is
                // selected, is written to the log and not shown to the user.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
            }




        }


        /// <summary>
        /// Linear search for the first element whose m_strFormName equals p_strName exactly;
        /// returns null for an empty name, a missing array or no match.
        /// </summary>
        private clsCustom_SubmitValue m_objGetCustomSubmitValueByName(string p_strName)
        {
            if (!string.IsNullOrEmpty(p_strName) && this.m_objCustomForms != null
                && this.m_objCustomForms.Length > 0)
            {
                clsCustom_SubmitValue objCustom = null;
                for (int i = 0; i < this.m_objCustomForms.Length; i++)
                {
                    if (this.m_objCustomForms[i].m_strFormName == p_strName)
                    {
                        objCustom = this.m_objCustomForms[i];
                        break;
                    }
                }
                return objCustom;
            }
            else
            {
                return null;
            }

        }

        #region 管理员权限下打开
        public void Show1()
        {
            // Must be set before Show so that the open handler passes 1 to OpenGridCustom.
            this.IsAdmin = 1;
            base.Show();
        }
        #endregion

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components holds the image list, so disposing it releases imageList1 as well.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lsbFormList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lsbFormList
            // 
            this.lsbFormList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lsbFormList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lsbFormList.FullRowSelect = true;
            this.lsbFormList.Location = new System.Drawing.Point(12, 12);
            this.lsbFormList.Name = "lsbFormList";
            this.lsbFormList.Size = new System.Drawing.Size(577, 340);
            this.lsbFormList.SmallImageList = this.imageList1;
            this.lsbFormList.TabIndex = 0;
            this.lsbFormList.UseCompatibleStateImageBehavior = false;
            this.lsbFormList.View = System.Windows.Forms.View.Details;
            this.lsbFormList.DoubleClick += new System.EventHandler(this.m_mthShowCustomForm);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "表单名称";
            this.columnHeader1.Width = 431;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 23);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOK.Location = new System.Drawing.Point(30, 358);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.m_mthShowCustomForm);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(476, 358);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // OpenForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(602, 390);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lsbFormList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.Name = "OpenForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "打开护理表单";
            this.Load += new System.EventHandler(this.OpenForm_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
