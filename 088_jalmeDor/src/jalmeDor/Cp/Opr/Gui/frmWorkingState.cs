/*
 * Lists work items with filters for node, work class and result. The constructor presets the class
 * and result combos to their first entry, then fills the node combo from the path's node table,
 * fetched through a service proxy. The controller fills the list on Load and re-queries it when
 * the search button is clicked. Clicking a column header sorts the list.
 */
using System;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Cp.Opr.Gui
{
    public partial class frmWorkingState : jalmeDor.Base.Gui.frmMDI_Child_Base
    {

        #region 成员变量
        public string m_strRegisterId = string.Empty;

        public string m_strCpId = string.Empty;

        public int m_intNowNode;


        public int m_intNowNodeCusor;

        private clsCtl_WorkingState m_objController;
		#endregion
		/// <summary>
		/// One direction flag for the whole list, flipped on every header click, whichever column
		/// it is.
		/// </summary>
		private bool IsAsc = true;
        #region 构造函数
        public frmWorkingState(string p_strRegisterId, string p_strCpId, int p_intNowNode, int p_intNowNodeCusor)
        {
            InitializeComponent();
            this.m_strRegisterId = p_strRegisterId;
            this.m_strCpId = p_strCpId;
            this.m_intNowNode = p_intNowNode;
            this.m_intNowNodeCusor = p_intNowNodeCusor;
            // Index 0 is the first designer item in each combo, the all-entries choice.
            cobResult.SelectedIndex = 0;
            cobWorkClass.SelectedIndex = 0;
            // With an empty path or registration id, the method returns before cobNode gets any
            // item, not even the all-entries one.
            if (m_strCpId == "" || m_strRegisterId == "")
            {
                return;
            }
            //先通过该方法得到所有的路径信息，然后显示出来
            System.Data.DataTable dtbResult = null;
            global::Cp.Opr.Svc.Inf_clsCpSupported_Svc p_objSvc = null;
            // Any service failure is swallowed, leaving dtbResult null, so the node combo then
            // holds only the all-entries item.
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpSupported_Svc>();
                p_objSvc.m_lngGetCpNodeInfo(m_strCpId, out dtbResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception) { }
            finally
            {
                p_objSvc = null;
            }
            cobNode.Items.Add("全部");
            if (dtbResult != null && dtbResult.Rows.Count > 0)
            {
                
                System.Data.DataRow dr = null;
                // Adds only the first m_intNowNode rows. For example, m_intNowNode = 3 gives the
                // items [all, row0, row1, row2].
                for (int k = 0; k < m_intNowNode; k++)
                {
                    dr = dtbResult.Rows[k];
                    cobNode.Items.Add(dr["nodedec_vchr"].ToString());
                }
                // The cursor counts the all-entries item at index 0, so a cursor of 2 selects
                // row1. A cursor of 0 sets no selection.
                if (m_intNowNodeCusor != 0)
                {
                    cobNode.SelectedIndex = m_intNowNodeCusor;
                }
            }
            
        }
        #endregion

        public override void CreateController()
        {
            this.m_objController = new clsCtl_WorkingState();
            this.objController = this.m_objController;
            this.objController.Set_GUI_Apperance(this);
        }
        #region 控制区

        private void frmCpNurseMark_Load(object sender, EventArgs e)
        {
            this.m_objController.m_FillListView();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            this.m_objController.m_SearchResult();
        }

        #endregion

        private void lsvWorkState_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
        {
            // The comparer gets the current direction, and the flag is flipped afterward. So the
            // first click sorts ascending and the next click sorts descending, even on a different
            // column.
            this.lsvWorkState.ListViewItemSorter = new jalmeDor.Pub.Utility.ListViewItemComparer(e.Column, IsAsc, this.lsvWorkState);
            this.IsAsc = !this.IsAsc;
            this.lsvWorkState.Sort();  //进行排序
        }
    }
}
