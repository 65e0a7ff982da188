/*
 * Backs an ICD-10 dictionary lookup form. It loads the dictionary table through clsDcl_ICD10Dic
 * and holds it in one shared DataView. It filters that view by the text the user types, fills the
 * form's list view with the matches, and copies the chosen row back into fields on the form.
 * Set_GUI_Apperance must run before the list-view methods, because they use the viewer reference
 * it stores.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using jalmeDor;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using DataWindow;
using Ins.Interface;
using Ins.ValueObject;
using Valrilor.ElecHealthCode.Gui;

//ICD10字典控制层
namespace jalmeDor.Ipd.Patient.Gui
{
    class clsCtl_ICD10Dic : Base.Gui.clsController_Base
    {
        clsDcl_ICD10Dic m_objRegister;
        public clsCtl_ICD10Dic()
        {
            this.m_objRegister = new clsDcl_ICD10Dic();
        }
        private frmICD10Dic m_objViewer;

        //设置viwer
        public override void Set_GUI_Apperance(Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if the child form passed in is not a
            // frmICD10Dic.
            this.m_objViewer = (frmICD10Dic)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// Fetches the table through the register with argument 0 and returns it. The
        /// BackgroundWorker arguments are not read here.
        /// </summary>
        public DataTable m_dtGetICDDicByBackworker(BackgroundWorker worker, DoWorkEventArgs e)
        {
            DataTable p_dtResult;
            //异步获取第一批
            this.m_objRegister.m_lngGetICDDic(0, out p_dtResult);
            return p_dtResult;
        }
        public void m_mthToValue()
        {
            // With no selection, the form's fields are left unchanged.
            if(this.m_objViewer.lsvICD10Dic.SelectedItems.Count<=0)
                return;
            // Sub-item indexes 0 to 3 follow the column order in which m_mthGetICD10ByEnterText
            // builds each item: code, pycode, wbcode, name.
            this.m_objViewer.strICD10Code = this.m_objViewer.lsvICD10Dic.SelectedItems[0].SubItems[0].Text.ToString();
            this.m_objViewer.strPYCode = this.m_objViewer.lsvICD10Dic.SelectedItems[0].SubItems[1].Text.ToString();
            this.m_objViewer.strWBCode = this.m_objViewer.lsvICD10Dic.SelectedItems[0].SubItems[2].Text.ToString();
            this.m_objViewer.strICDName = this.m_objViewer.lsvICD10Dic.SelectedItems[0].SubItems[3].Text.ToString();
        }
        public void m_mthGetICDDicByBackworkerCompelete(DataTable p_dtResult)
        {
            // Replaces any existing view, so later searches filter this table.
            this.dv = new DataView(p_dtResult);
        }
        DataView dv;
        /// <summary>
        /// 通过输入文本查找符合条件的ICD列表
        /// </summary>
        /// <param name="p_strEnterText">输入文本</param>
        public void m_mthGetICD10ByEnterText(string p_strEnterText)
        {
            // Searching does nothing until a view has been set here or by m_mthSetDv.
            if(this.dv == null)
                return;
            StringBuilder sbText = new StringBuilder();
            foreach (char ch in p_strEnterText ?? "")
            {
                // The LIKE wildcards and brackets are wrapped in brackets so they match literally,
                // and a quote is doubled so it stays inside the string literal. For example, input
                // a%b'c becomes a[%]b''c.
                if (ch == '[' || ch == ']' || ch == '*' || ch == '%')
                    sbText.Append('[').Append(ch).Append(']');
                else if (ch == '\'')
                    sbText.Append("''");
                else
                    sbText.Append(ch);
            }
            string strText = sbText.ToString();
            this.dv.RowFilter = "pycode_chr like '%" + strText + "%'" +
                                "or icdname_vchr like '%" + strText + "%'"+
                                "or icdcode_chr like '%" + strText + "%'";
          
            this.m_objViewer.lsvICD10Dic.Items.Clear();
            int i = 0;
            ListViewItem[] objTempItem=new ListViewItem[0];
            // At most 200 matches are shown. With 350 matches the list gets the first 200, and
            // with 30 matches it gets all 30.
            if(this.dv.Count > 200)
            {
                objTempItem=new ListViewItem[200];
                for (int j = 0; j < 200; j++)
                {
                    ListViewItem objLViewItem = new ListViewItem(this.dv[j].Row["icdcode_chr"].ToString());
                    objLViewItem.SubItems.Add(this.dv[j].Row["pycode_chr"].ToString());
                    objLViewItem.SubItems.Add(this.dv[j].Row["wbcode_chr"].ToString());
                    objLViewItem.SubItems.Add(this.dv[j].Row["icdname_vchr"].ToString());
                    objLViewItem.Tag = this.dv[j].Row["icdcode_chr"].ToString();
                    objTempItem[i] = objLViewItem;
                    i++;
                }
            }
            else
            {
                objTempItem = new ListViewItem[this.dv.Count];
                for (int j = 0; j < this.dv.Count; j++)
                {
                    ListViewItem objLViewItem = new ListViewItem(this.dv[j].Row["icdcode_chr"].ToString());
                    objLViewItem.SubItems.Add(this.dv[j].Row["pycode_chr"].ToString());
                    objLViewItem.SubItems.Add(this.dv[j].Row["wbcode_chr"].ToString());
                    objLViewItem.SubItems.Add(this.dv[j].Row["icdname_vchr"].ToString());
                    objLViewItem.Tag = this.dv[j].Row["icdcode_chr"].ToString();
                    objTempItem[i] = objLViewItem;
                    i++;
                }
            }
            // Adding the whole array with AddRange puts every item into the list in one call.
            this.m_objViewer.lsvICD10Dic.Items.AddRange(objTempItem);
            this.m_objViewer.lsvICD10Dic.Refresh();
           
        }
        public void m_mthSetDv()
        {
            DataTable dtDic;
            // The dictionary is fetched with argument 50 even when the current view is then kept.
            this.m_objRegister.m_lngGetICDDic(50, out dtDic);
            // A view that already has rows is kept. The fetched table's default view is used only
            // when there is no view or it is empty.
            if(this.dv!=null&&this.dv.Count>0)
                return;
            this.dv = dtDic.DefaultView;
        }
    }
}
