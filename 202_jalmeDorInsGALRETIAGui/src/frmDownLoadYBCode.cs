/*
 * A child form that starts a query through its controller and exports the grid's rows to an xlsx
 * file. The download button forwards to the controller built in CreateController, export reads the
 * grid's bound DataTable, and load and closing pair clsYBPublic.m_lngInitialize with
 * clsYBPublic.Release.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;

namespace jalmeDor.Ins.GALRETIA.Gui
{
    public partial class frmDownLoadYBCode : frmMDI_Child_Base
    {
        public frmDownLoadYBCode()
        {
            InitializeComponent();
        }

        //创建Controller
        public override void CreateController()
        {
            objController = new clsCtl_DownLoadYBCode();
            //设置新窗体的MDI子窗体属性和父窗体
            objController.Set_GUI_Apperance(this);

        }

        /// <summary>
        /// The cast assumes CreateController has already stored a clsCtl_DownLoadYBCode in
        /// objController.
        /// </summary>
        private void btn_Query_Click(object sender, EventArgs e)
        {
            ((clsCtl_DownLoadYBCode)objController).m_mthQueryInfo();
        }

        private void btn_Export_Click(object sender, EventArgs e)
        {
            if(m_gridChargeInfo.Rows.Count>0)
            {
                DataTable dt = m_gridChargeInfo.DataSource as DataTable;
                // If the grid is bound to something other than a DataTable, export does nothing.
                if (dt == null)
                {
                    return;
                }
                clsExcelExporterNPOI pub = new clsExcelExporterNPOI();

                DataSet ds = new DataSet();
                // A copy is added because a DataTable that already belongs to another DataSet
                // cannot join a second one.
                ds.Tables.Add(dt.Copy());

                pub.DataSource = ds;

                SaveFileDialog fileDialog = new SaveFileDialog();
                fileDialog.Filter = "Excel文件|*.xlsx";
                fileDialog.FileName = "三大目录";
                if(fileDialog.ShowDialog()==DialogResult.OK)
                {
                    if (pub.m_mthExport(fileDialog.FileName))
                    {
                        // Nothing is shown when the dialog is cancelled or m_mthExport returns
                        // false.
                        MessageBoxEx.Show("导出完成");
                    }
                }
                
            }
        }
        #region "系统函数"
        private void frmDownLoadYBCode_Load(object sender, EventArgs e)
        {
            m_gridChargeInfo.AutoGenerateColumns = true;
            clsYBPublic.m_lngInitialize();
        }

        private void frmDownLoadYBCode_FormClosing(object sender, FormClosingEventArgs e)
        {
            clsYBPublic.Release();
        }
        #endregion
    }
}
