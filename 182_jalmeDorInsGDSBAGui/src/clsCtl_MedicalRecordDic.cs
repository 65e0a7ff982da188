/*
 * Drives a form that links entries of one list (lsvWHYB, loaded once from the domain's dictionary)
 * to elements of the document picked in cmbName (lsvCASE). m_objViewer is set by
 * Set_GUI_Apperance, and every other method reads the form through it, so that call must come
 * first. The chosen document id sits in the form's p_strCaseId; the correspondence, add, modify
 * and delete calls read it. lsvCASE.Tag keeps the full element table so m_mthSearchElement can
 * filter without asking the domain again. All data reads and writes go through objDomain, and a
 * result above zero counts as success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using Waitting = jalmeDor.Pub.Utility.WaitForm.WaittingUI;

namespace jalmeDor.Ins.GDSBA.Gui
{
    public class clsCtl_MedicalRecordDic : clsController_Base
    {
        #region Domain
        /// <summary>
        /// Null until Set_GUI_Apperance runs; every other method dereferences it without a check.
        /// </summary>
        private frmMedicalRecordDic m_objViewer;
        /// <summary>
        /// Created in the constructor and used for every data call in this controller.
        /// </summary>
        public clsDcl_Medical objDomain = null;
        public clsCtl_MedicalRecordDic()
        {
            objDomain = new clsDcl_Medical();
        }

        #endregion

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if the passed form is not a
            // frmMedicalRecordDic.
            m_objViewer = (frmMedicalRecordDic)frmMDI_Child_Base_in;
        }

        #region Init

        /// <summary>
        /// Fills cmbType with code/name pairs, then loads lsvWHYB. The lsvWHYB load sits inside the
        /// check on dtCaseName, so it is skipped when no rows come back.
        /// </summary>
        public void m_mthInit()
        {
            long m_lngRes;
            System.Data.DataTable dtCaseName = null;
            System.Data.DataTable dt = new System.Data.DataTable();
            m_lngRes = this.objDomain.m_lngGetCaseName(out dtCaseName);
            if (dtCaseName != null && dtCaseName.Rows.Count > 0)
            {
                dt.Columns.Add("code");
                dt.Columns.Add("name");

                for (int i = 0; i < dtCaseName.Rows.Count; i++)
                {
                    string name = dtCaseName.Rows[i]["parmdesc_vchr"].ToString();
                    string code = dtCaseName.Rows[i]["parmvalue_vchr"].ToString();
                    // Each row holds parallel semicolon lists paired by position j. For example,
                    // desc "A;B" with value "1;2" gives rows (1,A) and (2,B).
                    string[] split = name.Split(';');
                    string[] codeSplit = code.Split(';');
                    string nameValue = "";
                    string codeValue = "";
                    for (int j = 0; j < split.Length; j++)
                    {
                        System.Data.DataRow dr = dt.NewRow();
                        nameValue = split[j];
                        for (int k = 0; k < codeSplit.Length; k++)
                        {
                            codeValue = codeSplit[j];
                        }
                        dr["code"] = codeValue;
                        dr["name"] = nameValue;
                        dt.Rows.Add(dr);
                    }
                    // The combo is rebound after each source row to the same growing table, so it
                    // ends up with the pairs from all rows.
                    this.m_objViewer.cmbType.DisplayMember = "name";
                    this.m_objViewer.cmbType.ValueMember = "code";
                    this.m_objViewer.cmbType.DataSource = dt;
                    if (dt.Rows.Count > 0) this.m_objViewer.cmbType.SelectedIndex = 0;
                }
                System.Data.DataTable dtWHYBInfo = new System.Data.DataTable();
                this.objDomain.m_lngGetMedicalRecordAllBASYdic(out dtWHYBInfo);
                this.m_mthFillYBdic(dtWHYBInfo);
            }

        }

        /// <summary>
        /// Rebuilds lsvCASE from a freshly loaded element table. Tag is cleared first and set again
        /// only when rows exist, so an empty result leaves search with nothing to filter.
        /// </summary>
        private void m_mthFillElement(System.Data.DataTable dtDicElement)
        {

            this.m_objViewer.lsvCASE.Items.Clear();
            this.m_objViewer.lsvCASE.Tag = null;

            if (dtDicElement != null && dtDicElement.Rows.Count > 0)
            {
                System.Windows.Forms.ListViewItem item = null;
                foreach (System.Data.DataRow row in dtDicElement.Rows)
                {
                    item = new System.Windows.Forms.ListViewItem(row["blockid_vchr"].ToString());

                    item.SubItems.Add(row["blockname_vchr"].ToString());

                    this.m_objViewer.lsvCASE.Items.Add(item);

                    // Keeps the unfiltered table for m_mthSearchElement, which rebuilds the list
                    // from it.
                    this.m_objViewer.lsvCASE.Tag = dtDicElement;

                }
            }
        }

        /// <summary>
        /// Appends rows without clearing the list. The third column (detail) is the one the
        /// correspondence methods later rewrite.
        /// </summary>
        private void m_mthFillYBdic(System.Data.DataTable dtBasy)
        {
            if (dtBasy != null && dtBasy.Rows.Count > 0)
            {
                System.Windows.Forms.ListViewItem item = null;
                foreach (System.Data.DataRow row in dtBasy.Rows)
                {
                    item = new System.Windows.Forms.ListViewItem(row["code_vchr"].ToString());

                    item.SubItems.Add(row["name_vchr"].ToString());
                    item.SubItems.Add(row["detail"].ToString());

                    this.m_objViewer.lsvWHYB.Items.Add(item);
                }
            }
        }

        #endregion

        /// <summary>
        /// Links the selected lsvWHYB entry to the selected lsvCASE element. Both lists need a
        /// selection, or a prompt is shown and nothing is saved.
        /// </summary>
        public void m_mthCorrespondingItem()
        {
            if (this.m_objViewer.lsvWHYB.SelectedItems.Count == 0)
            {
                MessageBoxEx.Show("请选择医保病案信息。     ", "系统提示");
                return;
            }
            if (this.m_objViewer.lsvCASE.SelectedItems.Count == 0)
            {
                MessageBoxEx.Show("请选择病案首页相关元素。     ", "系统提示");
                return;
            }
            string code = this.m_objViewer.lsvWHYB.SelectedItems[0].SubItems[0].Text.Trim();
            string eleName = this.m_objViewer.lsvCASE.SelectedItems[0].SubItems[1].Text.Trim();
            string eleCode = this.m_objViewer.lsvCASE.SelectedItems[0].SubItems[0].Text.Trim();
            long res = 0;
            // With a document chosen, the save is scoped to it and carries a type. An element name
            // containing the marker "*段落*" gives type 2, otherwise type 1. With no document, the
            // plain save stores only the two codes.
            if (!string.IsNullOrEmpty(this.m_objViewer.p_strCaseId))
            {
                int type = 1;
                if (eleName.Contains("*段落*")) type = 2;
                res = objDomain.m_lngSaveCorrespondingItemPub(this.m_objViewer.p_strCaseId, code, eleCode, type);

            }
            else
            {
                 res = objDomain.m_lngSaveCorrespondingItem(code, eleCode);
            }
           
            if (res > 0)
            {
                // On success the detail column shows the element name and the document name. For
                // example, element "X" and document "Y" give "X  [Y]".
                this.m_objViewer.lsvWHYB.SelectedItems[0].SubItems[2].Text = eleName + "  [" + this.m_objViewer.cmbName.Text + "]";
                MessageTip.ShowOk(this.m_objViewer.btnOk, "保存成功");
                
            }

        }

        /// <summary>
        /// Removes the link of the selected lsvWHYB entry, scoped to the document when one is
        /// chosen. On success it blanks the detail column and disables btnCancel.
        /// </summary>
        public void m_mthCancelCorrespondingItem()
        {
            if (this.m_objViewer.lsvWHYB.SelectedItems.Count == 0)
            {
                MessageBoxEx.Show("请选择医保病案信息。     ", "系统提示");
                return;
            }
            string code = this.m_objViewer.lsvWHYB.SelectedItems[0].SubItems[0].Text.Trim();
            long res = 0;
            if (!string.IsNullOrEmpty(this.m_objViewer.p_strCaseId))
            {
                res = objDomain.m_lngCancelCorrespondingItemPub(this.m_objViewer.p_strCaseId, code);

            }
            else
            {
                 res = objDomain.m_lngCancelCorrespondingItem(code);
            }
            if (res > 0)
            {
                this.m_objViewer.lsvWHYB.SelectedItems[0].SubItems[2].Text = "";
                MessageTip.ShowOk(this.m_objViewer.btnCancel, "关系取消对应");
                this.m_objViewer.btnCancel.Enabled = false;
            }


        }

        /// <summary>
        /// Does nothing until m_mthFillElement has stored a table in Tag. Empty search text
        /// restores every row, and other text keeps rows whose id or name contains it.
        /// </summary>
        public void m_mthSearchElement()
        {
            if (this.m_objViewer.lsvCASE.Tag != null)
            {
                this.m_objViewer.lsvCASE.Items.Clear();
                System.Data.DataTable dtElement = this.m_objViewer.lsvCASE.Tag as System.Data.DataTable;
                System.Data.DataRow[] rDT = null;
                if (!string.IsNullOrEmpty(this.m_objViewer.txtSearch.Text.Trim()))
                {
                    // DataTable.Select parses this as a filter expression, so the search text is
                    // escaped before it is put into the quoted LIKE pattern.
                    rDT = dtElement.Select("blockid_vchr like '%" + EscapeLikeValue(this.m_objViewer.txtSearch.Text.Trim()) + "%' or blockname_vchr like '%" + EscapeLikeValue(this.m_objViewer.txtSearch.Text.Trim()) + "%'");
                }
                else
                {
                    rDT = new System.Data.DataRow[dtElement.Rows.Count];
                    dtElement.Rows.CopyTo(rDT, 0);
                }
                this.LoadCase(rDT);
            }
        }

        /// <summary>
        /// Wraps *, %, [ and ] in brackets so Select matches them literally, and doubles single
        /// quotes so the literal is not closed early. For example, "a%b'" becomes "a[%]b''".
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']')
                {
                    sb.Append('[').Append(c).Append(']');
                }
                else if (c == '\'')
                {
                    sb.Append("''");
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Adds the rows without clearing, since the caller clears lsvCASE first, and then selects
        /// the first item if any was added.
        /// </summary>
        private void LoadCase(System.Data.DataRow[] drArr)
        {
            if (drArr != null)
            {
                System.Windows.Forms.ListViewItem item = null;
                foreach (System.Data.DataRow row in drArr)
                {
                    item = new System.Windows.Forms.ListViewItem(row["blockid_vchr"].ToString());

                    item.SubItems.Add(row["blockname_vchr"].ToString());

                    this.m_objViewer.lsvCASE.Items.Add(item);
                }
                if (this.m_objViewer.lsvCASE.Items.Count > 0)
                {
                    this.m_objViewer.lsvCASE.Items[0].Selected = true;
                }
            }

        }


        /// <summary>
        /// Reloads cmbName for the value chosen in cmbType. The DataSource is reset to null first,
        /// so when no rows return the combo stays empty instead of showing the previous list.
        /// </summary>
        public void m_mthChangeShow()
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            this.m_objViewer.cmbName.DataSource = null;
            objDomain.m_lngGetEmrName(m_objViewer.cmbType.SelectedItemValue.ToString(), out dt);
            if (dt.Rows.Count > 0)
            {
                this.m_objViewer.cmbName.DisplayMember = "text";
                this.m_objViewer.cmbName.ValueMember = "id";
                this.m_objViewer.cmbName.DataSource = dt;
                if (dt.Rows.Count > 0) this.m_objViewer.cmbName.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Records the chosen document in p_strCaseId before loading, so later saves use it even
        /// while the load is running. It also clears the code and name inputs.
        /// </summary>
        public void m_mthGetElm()
        {
            this.m_objViewer.txtCode.Text = string.Empty;
            this.m_objViewer.txtName.Text = string.Empty;
            this.m_objViewer.p_strCaseId = this.m_objViewer.cmbName.SelectedItemValue.ToString();

            Waitting.WaittingForWork(delegate(Waitting.WaittingForWorkObject o)
            {
                System.Data.DataTable dtDicElement = new System.Data.DataTable();
                this.objDomain.m_lngMedicalRecordInfo(this.m_objViewer.p_strCaseId, out dtDicElement);
                // The fill runs through o.Context.Send, which applies the ListView updates on the
                // wait object's captured synchronization context rather than in the work delegate.
                o.Context.Send(delegate(object a)
                {
                    this.m_mthFillElement(dtDicElement);
                }, null);
            }, null, "正在加载数据，请稍等片刻...");

        }

        /// <summary>
        /// Saves a new entry under the current document. On success it appends it to lsvWHYB with
        /// an empty detail column and clears the inputs.
        /// </summary>
        public void m_mthAddElm()
        {
            if (!this.m_thCheck()) return;
            long res = this.objDomain.m_lngSaveElement(this.m_objViewer.p_strCaseId, this.m_objViewer.txtCode.Text.Trim(), this.m_objViewer.txtName.Text.Trim());
            if (res > 0)
            {
                MessageBoxEx.Show("新增成功");
                System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(this.m_objViewer.txtCode.Text.Trim());
                item.SubItems.Add(this.m_objViewer.txtName.Text.Trim());
                item.SubItems.Add("");
                this.m_objViewer.lsvWHYB.Items.Add(item);
                this.m_objViewer.txtCode.Text = string.Empty;
                this.m_objViewer.txtName.Text = string.Empty;
            }
           
        }

        /// <summary>
        /// Checks the document, then the code, then the name, and stops at the first empty one with
        /// a prompt. The check uses the untrimmed text, while callers save the trimmed text.
        /// </summary>
        private bool m_thCheck(int type=0)
        { 
            bool result = true;
            if (string.IsNullOrEmpty(this.m_objViewer.p_strCaseId))
            { 
                MessageBoxEx.Show("文书为空，请先选择。", "系统提示");
                result = false;
                return result;
            }
            if (string.IsNullOrEmpty(this.m_objViewer.txtCode.Text))
            { 
                MessageBoxEx.Show("请先输入元素代码。", "系统提示");
                result = false;
                return result;
            }
            if (string.IsNullOrEmpty(this.m_objViewer.txtName.Text))
            {
                MessageBoxEx.Show("请先输入元素名称。", "系统提示");
                result = false;
                return result;
            }
            return result;
        }

        /// <summary>
        /// Needs a row selected in lsvWHYB, since SelectedItems[0] is read without a check. That
        /// row's current code is passed as the key of the entry to change, and the row is updated
        /// in place after a successful save.
        /// </summary>
        public void m_mthChangeElm()
        {
            if (!this.m_thCheck(1)) return;
            long res = this.objDomain.m_lngModifyElement(this.m_objViewer.p_strCaseId, this.m_objViewer.txtCode.Text.Trim(), this.m_objViewer.txtName.Text.Trim(),this.m_objViewer.lsvWHYB.SelectedItems[0].SubItems[0].Text);
            if (res > 0)
            {
                MessageBoxEx.Show("修改成功");
                this.m_objViewer.lsvWHYB.SelectedItems[0].SubItems[0].Text = this.m_objViewer.txtCode.Text.Trim();
                this.m_objViewer.lsvWHYB.SelectedItems[0].SubItems[1].Text = this.m_objViewer.txtName.Text.Trim();
                this.m_objViewer.txtCode.Text = string.Empty;
                this.m_objViewer.txtName.Text = string.Empty;
            }
            
        }

        /// <summary>
        /// Deletes the selected lsvWHYB entry under the current document and removes the row on
        /// success. No validation runs first, so a selection is required, as SelectedItems[0] is
        /// read directly.
        /// </summary>
        public void m_mthDelElm()
        {
            long res = this.objDomain.m_lngDeleteElement(m_objViewer.p_strCaseId, this.m_objViewer.lsvWHYB.SelectedItems[0].SubItems[0].Text);
            if (res > 0)
            {
                MessageBoxEx.Show("删除成功");
                this.m_objViewer.lsvWHYB.Items.Remove(this.m_objViewer.lsvWHYB.SelectedItems[0]);
                this.m_objViewer.txtCode.Text = string.Empty;
                this.m_objViewer.txtName.Text = string.Empty;
            }
            
        }

    }

}
