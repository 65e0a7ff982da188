/*
 * Drives the ICD10 dictionary form. It loads the whole dictionary from the ICD10 service into a
 * DataView, fills the form's list with at most 200 rows for the current search text, and copies
 * the selected row into the form's edit fields. Set_GUI_Apperance must run first to bind the form.
 * Then either m_mthSetDv, or the background pair m_dtGetICDDicByBackworker and
 * m_mthGetICDDicByBackworkerCompelete, loads the views, after which searches can run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using System.Windows.Forms;

using System.ComponentModel;
using jalmeDor.Base.Global.Info;
using System.Data;
namespace jalmeDor.Pub.DictionaryTool.Gui
{
    class clsCtl_ICD10Dic:clsController_Base
    {
        private frmICD10Dic m_objViewer;
        /// <summary>
        /// dv holds the rows currently listed, either the full dictionary or the last search
        /// result. dvAll keeps the full dictionary so an empty search text can restore it.
        /// </summary>
        DataView dv = null;
        DataView dvAll = null;
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            // The cast throws InvalidCastException if the form passed in is not a frmICD10Dic.
            m_objViewer = ((frmICD10Dic)(frmMDI_Child_Base_in));
        }
        /// <summary>
        /// 获取ICD数据
        /// </summary>
        /// <param name="worker"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public DataTable m_dtGetICDDicByBackworker(BackgroundWorker worker, DoWorkEventArgs e)
        {
            DataTable dt;
            // Runs inside the background worker and returns the table for the completion handler.
            // The service's result code is not checked, and the worker and e arguments are not
            // used.
            Inf_clsICD10InfServ objOptDrugDictServ = clsServiceProxyFactory.Create<Inf_clsICD10InfServ>();
            long lngRes = objOptDrugDictServ.m_lngGetICDDic(out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return dt;
        }
        /// <summary>
        /// 填充右侧的编辑框
        /// </summary>
        public void m_mthToValue()
        {
            // With no selection the edit fields keep their current values.
            if (m_objViewer.lsvICD10Dic.SelectedItems.Count <= 0)
            {
                return;
            }
            // Subitem positions 0 to 3 match the order written in m_mthGetICD10ByEnterText:
            // icdcode_chr, pycode_chr, wbcode_chr and then icdname_vchr.
            m_objViewer.strICD10Code = m_objViewer.lsvICD10Dic.SelectedItems[0].SubItems[0].Text.ToString();
            m_objViewer.strPYCode = m_objViewer.lsvICD10Dic.SelectedItems[0].SubItems[1].Text.ToString();
            m_objViewer.strWBCode = m_objViewer.lsvICD10Dic.SelectedItems[0].SubItems[2].Text.ToString();
            m_objViewer.strICDName = m_objViewer.lsvICD10Dic.SelectedItems[0].SubItems[3].Text.ToString();
        }
        /// <summary>
        /// Backworker的后续操作
        /// </summary>
        public void m_mthGetICDDicByBackworkerCompelete(DataTable p_dtResult)
        {
            // dv and dvAll start as the same view object, so the full dictionary is what an empty
            // search restores.
            dv = new DataView(p_dtResult);
            dvAll = dv;
        }
        /// <summary>
        /// 根据输入条件查询ICD数据
        /// </summary>
        /// <param name="p_strEnterText"></param>
        public void m_mthGetICD10ByEnterText(string p_strEnterText)
        {
            // Before any load both views are null, so typing does nothing.
            if (dv == null)
            {
                return;
            }
            // Non-empty text replaces dv with the service's filtered result. Empty text restores
            // dv to the full dictionary view.
            if (!string.IsNullOrEmpty(p_strEnterText))//如果输入框不为空
            {
                Inf_clsICD10InfServ objICD10InfServ = clsServiceProxyFactory.Create<Inf_clsICD10InfServ>();
                DataTable dt = new DataTable();
                long lngRes = objICD10InfServ.m_lngGetICD10Dic(p_strEnterText, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                dv = dt.DefaultView;
            }
            else
            {
                dv = dvAll;
            }
            m_objViewer.lsvICD10Dic.Items.Clear();
            int intMCount = 0;
            ListViewItem[] arrLst = null;
            // The list is capped at 200 rows: a view of 350 rows shows rows 0 to 199, while a view
            // of 37 shows all 37.
            if (dv.Count > 200)
            {
                arrLst = new ListViewItem[200];//当取出的数据大于200条时只显示前200条
                //写入数据到listview中
                for (int i = 0; i < 200; i++)
                {
                    ListViewItem item1 = new ListViewItem(dv[i].Row["icdcode_chr"].ToString());
                    item1.SubItems.Add(dv[i].Row["pycode_chr"].ToString());
                    item1.SubItems.Add(dv[i].Row["wbcode_chr"].ToString());
                    item1.SubItems.Add(dv[i].Row["icdname_vchr"].ToString());
                    // Tag keeps the ICD code so the row can be identified without reading the
                    // subitems.
                    item1.Tag = dv[i].Row["icdcode_chr"].ToString();
                    arrLst[intMCount] = item1;
                    intMCount++;
                }
            }
            else
            {
                arrLst = new ListViewItem[dv.Count];//当取出的数据小于200条时只显示取出的条数
                //写入数据到listview中
                for (int i = 0; i < dv.Count; i++)
                {
                    ListViewItem item1 = new ListViewItem(dv[i].Row["icdcode_chr"].ToString());
                    item1.SubItems.Add(dv[i].Row["pycode_chr"].ToString());
                    item1.SubItems.Add(dv[i].Row["wbcode_chr"].ToString());
                    item1.SubItems.Add(dv[i].Row["icdname_vchr"].ToString());
                    item1.Tag = dv[i].Row["icdcode_chr"].ToString();
                    arrLst[intMCount] = item1;
                    intMCount++;
                }
            }
            // Items are added in one batch after the list was cleared above.
            m_objViewer.lsvICD10Dic.Items.AddRange(arrLst);
            m_objViewer.lsvICD10Dic.Refresh();
        }
        /// <summary>
        /// 在第一次加载时查找出ICD数据库中的相关数据给dv赋值
        /// </summary>
        public void m_mthSetDv()
        {
            // A synchronous load: it fills dv and dvAll on the calling thread without the
            // background worker.
            DataTable dt;
            Inf_clsICD10InfServ objICD10InfServ = clsServiceProxyFactory.Create<Inf_clsICD10InfServ>();
            objICD10InfServ.m_lngGetICDDic(out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            dv = dt.DefaultView;
            dvAll = dv;
        }
    }
}
