using System;
using System.Data;
using System.Windows.Forms;

namespace jalmeDor.Med.Store.Rpt.Pharmacy.Gui
{
    /// <summary>
    /// 药房药品进销存报表的控制层: 载入药房与药品分类, 按药房、分类与统计日期查询, 结果交给报表控件
    /// </summary>
    public class clsCtl_MedPurchaseSellStock : jalmeDor.Base.Gui.clsController_Base
    {
        private frmMedPurchaseSellStock m_objViewer;
        private clsDcl_MedPurchaseSellStock m_objDomain = new clsDcl_MedPurchaseSellStock();
        /// <summary>
        /// 药房列表(medstoreid_chr, deptid_chr, medstoretype_int)
        /// </summary>
        private DataTable m_dtbMedstore = new DataTable();

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objViewer = (frmMedPurchaseSellStock)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 取药房与药品分类, 分类填入药物分类的选择表; 统计时间缺省为今天
        /// </summary>
        public void m_mthInit()
        {
            DataTable dtbMedType;
            m_objDomain.m_lngGetBasicInfo(out m_dtbMedstore, out dtbMedType);
            m_objViewer.dicMedType.Clear();
            foreach (DataRow dr in dtbMedType.Rows)
            {
                m_objViewer.dicMedType[dr["medicinetypename_vchr"].ToString()] = dr["medicinetypeid_chr"].ToString();
            }
            m_objViewer.Begin.Value = DateTime.Today;
            m_objViewer.End.Value = DateTime.Today;
        }

        /// <summary>
        /// 按本界面的药房(所属科室与门诊/住院类型)、所选分类与统计时间查询并显示
        /// </summary>
        public void m_mthQuery()
        {
            if (m_objViewer.Begin.Value.Date > m_objViewer.End.Value.Date)
            {
                MessageBox.Show("开始日期不能大于结束日期！", "药房药品进销存报表", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DataRow[] drStore = m_dtbMedstore.Select("medstoreid_chr = '" + m_objViewer.m_strDrugStoreid.Replace("'", "''") + "'");
            string strDeptID = drStore.Length > 0 ? drStore[0]["deptid_chr"].ToString() : m_objViewer.m_strDrugStoreid;
            int intDrugType = drStore.Length > 0 ? Convert.ToInt32(drStore[0]["medstoretype_int"]) : 1;
            DataTable dtbResult;
            long lngRes = m_objDomain.m_lngGetMedPurchaseSellStock(strDeptID, intDrugType, Convert.ToString(m_objViewer.txtMedType.Tag),
                m_objViewer.Begin.Value, m_objViewer.End.Value, out dtbResult);
            if (lngRes < 1)
            {
                MessageBox.Show("查询进销存数据失败！", "药房药品进销存报表", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            m_objViewer.DataWindowControl.Reset();
            m_objViewer.DataWindowControl.Retrieve(dtbResult);
        }
    }
}
