/*
 * Shows a query window for returned medicines. m_mthShow stores the pharmacy id, has the
 * controller fill the drug store list, optionally adds a third query type, then shows the form. On
 * load the query type defaults to its first entry and the date range covers the whole current day.
 * The query button hands the work to the controller, which receives this form through
 * Set_GUI_Apperance; changing the query type clears the entered value.
 */
using System;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;
using System.Data;
using jalmeDor.Base.ObjectGenerator.BindData.PlugIn;
using jalmeDor.Base.Control.BindData.Common;
using jalmeDor.Base.Control.BindData.MultiValuesColumn;
using jalmeDor.Base.Control.BindMenuControl;
using jalmeDor.Base.Control.GenericScrollList;
using System.Timers;

namespace jalmeDor
{
    namespace Ipd.Pharmacy.Rpt.Gui
    {
        public partial class frmQueryMedicineReturn : jalmeDor.Base.Gui.frmMDI_Child_Base
        {
            #region 窗体变量定义
            /// <summary>
            /// 药剂科室标识
            /// </summary>
            internal string m_strPharmacyId = ""; 
    
            internal System.Data.DataTable m_dtMedStore = new System.Data.DataTable();
            #endregion

            #region 构造函数
            public frmQueryMedicineReturn()
            {
                InitializeComponent();
            }
            #endregion

            #region 实现接口类中的方法

            /// <summary>
            /// m_mthShow and the query button both cast objController to
            /// clsCtl_QueryMedicineReturn, so the controller created here must be of that type.
            /// </summary>
            public override void CreateController()
            {
                this.objController = new clsCtl_QueryMedicineReturn();
                this.objController.Set_GUI_Apperance(this);
            }

            #endregion

            #region 方法

            public void m_mthShow(string p_strPharmacyId, string p_strQueryStyle)
            {
                // Set before m_mthQueryDrugStore runs, so the field already holds the new id
                // during that call.
                m_strPharmacyId = p_strPharmacyId;
                ((clsCtl_QueryMedicineReturn)objController).m_mthQueryDrugStore();//根据药剂科id查询药库
                // Only the value "1" appends a third item, at index 2 after the two designer
                // items; any other value leaves two choices.
                if (p_strQueryStyle == "1")//按瓶签号码查询，输入框，增加查询条件选择项目
                {
                    this.m_cboReturnQuerytype.Items.Add("瓶签流水号");
                }
                this.Show();
            }
            #endregion

            #region 事件处理
            /// <summary>
            /// 退药查询按钮单击事件（中心供药）
            /// </summary>
            private void m_btnReturnMedQuery_Click(object sender, EventArgs e)
            {
                ((clsCtl_QueryMedicineReturn)this.objController).m_mthCenterReturnMedicine();
            }
            /// <summary>
            /// 退药监查按钮单击事件(中心供药)
            /// </summary>
            private void m_btnReturnMedExam_Click(object sender, EventArgs e)
            {
            }

            /// <summary>
            /// 关闭按钮单击事件
            /// </summary>
            private void m_btnExit_Click(object sender, EventArgs e)
            {
                this.Close();
            }

            /// <summary>
            /// 窗体的 Load;
            /// </summary>
            private void frmQueryMedicineReturn_Load(object sender, EventArgs e)
            {
                //查询方式默认住院号
                if (m_cboReturnQuerytype.Items.Count > 0)
                {
                    this.m_cboReturnQuerytype.SelectedIndex = 0;
                }
                // Strings match the pickers' CustomFormat; at 14:30 on a given day the range
                // becomes that day's 00:00:00 to 23:59:59.
                this.m_datBeginTime.Text = DateTime.Now.ToString("yyyy-MM-dd 00:00:00");
                this.m_datEndTime.Text = DateTime.Now.ToString("yyyy-MM-dd 23:59:59");
                // With this off, the grid keeps only its twelve designer columns, bound by
                // DataPropertyName, instead of adding a column for every field of the data source.
                this.m_dgvReturnMedDetail.AutoGenerateColumns = false;
                this.m_ctlRetMedUnitContent.Focus();
            }
            #endregion

            /// <summary>
            /// Also fires when load sets SelectedIndex to 0, so the box starts empty.
            /// </summary>
            private void m_cboReturnQuerytype_SelectedIndexChanged(object sender, EventArgs e)
            {
                this.m_ctlRetMedUnitContent.Clear();
            }
        }
    }
}
