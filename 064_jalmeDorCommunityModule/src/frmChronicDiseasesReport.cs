/*
 * Fills a report form's lookup fields from a dictionary table held by the controller. The
 * constructor builds the controls, has the controller load that table, then sets the columns of
 * the m_txtCulture list. When that list asks for data, it gets the rows filtered out of the
 * controller's table.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor;


namespace jalmeDor.CommunityModule
{
	public partial class frmChronicDiseasesReport : Base.Gui.frmMDI_Child_Base
	{
		private clsCtl_ChronicDieasesRrport m_objController;
		/// <summary>
		/// 构造函数
		/// </summary>
		public frmChronicDiseasesReport()
		{
			InitializeComponent();
			// m_objController must already be set by CreateController here, or this call throws a
			// NullReferenceException.
			this.m_objController.m_mthGetDictSet();
			this.m_mthInitOtherTxtListView();
		}
		/// <summary>
		/// 控制器对象实例化
		/// </summary>
		public override void CreateController()
		{
			this.m_objController = new clsCtl_ChronicDieasesRrport();
			this.m_objController.Set_GUI_Apperance(this);
		}

		#region 初始化ListView
		/// <summary>
		/// 初始化TxtListView
		/// </summary>
		private void m_mthInitOtherTxtListView()
		{
			jalmeDor.Ehr.Control.clsColumns_VO[] _objColumns = new jalmeDor.Ehr.Control.clsColumns_VO[] { new jalmeDor.Ehr.Control.clsColumns_VO("编码","dictdefinecode_vchr", HorizontalAlignment.Left, 60),
			        new jalmeDor.Ehr.Control.clsColumns_VO("学历","dictname_vchr" ,HorizontalAlignment.Left, 120)};
			// Sets two columns, a 60-pixel code and a 120-pixel name, matching the fields the data
			// source returns.
			this.m_txtCulture.m_mthInitListView(_objColumns);
		}
		#endregion

		#region 构造数据源

		private System.Data.DataTable m_txtCulture_GetListDataSource()
		{
			// Returns null until the dictionary table has been loaded.
			if (m_objController.m_dtDictSet == null) return null;
			// The filter stays on the shared DefaultView after this returns. ToTable copies only
			// the filtered rows into a new table.
			this.m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr=16";
			return m_objController.m_dtDictSet.DefaultView.ToTable();

		}
		#endregion

		#region 验证
		private void m_dtpCheckedDat_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
		{

		}


		#endregion

		private void groupBox2_Enter(object sender, EventArgs e)
		{

		}

		private void txtListView4_TextChanged(object sender, EventArgs e)
		{

		}

		private void frmChronicDiseasesReport_Load(object sender, EventArgs e)
		{

		}
	}
}
