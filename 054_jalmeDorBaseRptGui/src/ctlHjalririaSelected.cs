/*
 * Loads a list of hjalririas from a query service proxy into this combo box and preselects the
 * current global hjalriria. Both init methods follow the same path: create the proxy, fill a
 * DataTable through an out parameter, bind the id and name columns, then select the global id.
 * They differ only in which query method fills the table.
 */
using System;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.ObjectGenerator;
using Base.Rpt.Svc;
using jalmeDor.Base.Global.Info;

//可以控制的项目内容：院区

namespace jalmeDor.Base.Rpt.Gui
{
    public partial class ctlHjalririaSelected : UCComboBoxEx
    {
        public ctlHjalririaSelected()
        {
            InitializeComponent();
        }

        private void ctlHjalririaSelected_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 院区PK
        /// </summary>
        public string SelectedHjalririaId
        {
            get
            {
                // A null SelectedValue yields an empty string; otherwise the value's text is
                // trimmed, so " 12 " gives "12".
                if (this.SelectedValue == null)
                {
                    return string.Empty;
                }
                else
                {
                    return this.SelectedValue.ToString().Trim();
                }
            }

            set
            {
                // The value is matched against the ValueMember column, which is only set once
                // m_mthInit or m_mthInitAll has bound a table.
                this.SelectedValue = value;
            }
        }
        /// <summary>
        /// 院区Name
        /// </summary>
        public string SelectedHjalririaName
        {
            // After binding, this is the DisplayMember column text of the selected row.
            get { return this.Text; }
            set { this.Text = value; }
        }
        

        /// <summary>
        /// 初始化（根据医院ID）
        /// </summary>
        public void m_mthInit()
        {
            //医院列表查询
            Inf_clsSvc_BaseRpt_Query query = null;
            System.Data.DataTable dt = null;
            try
            {
                // If the factory returns null, dt stays null and the control is left unbound.
                query = clsServiceProxyFactory.Create<Inf_clsSvc_BaseRpt_Query>();

                if (query != null)
                {
                    // The current global hjalriria id is passed as the filter, and the result
                    // comes back through dt.
                    query.m_dtbGetHjalririaList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,out dt);
                }

            }
            finally
            {
                // Only the local reference is cleared here; exceptions from Create or the query
                // still reach the caller.
                query = null;
            }

            // A null or empty table leaves any earlier data source and selection unchanged.
            if (dt != null && dt.Rows.Count > 0)
            {
                this.DataSource = dt;
                this.ValueMember = "hjalririaid_chr";
                this.DisplayMember = "hjalriria_name_chr";
                // Set after the data source and ValueMember so the signed-in hjalriria's id can be
                // matched against the hjalririaid_chr column.
                this.SelectedValue = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            }
        }
         
        /// <summary>
        /// 初始化所有
        /// </summary>
        public void m_mthInitAll()
        {
            //医院列表查询
            Inf_clsSvc_BaseRpt_Query query = null;
            System.Data.DataTable dt = null;
            try
            {
                query = clsServiceProxyFactory.Create<Inf_clsSvc_BaseRpt_Query>();

                if (query != null)
                {
                    // This follows the same flow as m_mthInit, but the table is filled by
                    // m_lngGetHjalririaInfo instead.
                    query.m_lngGetHjalririaInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,out dt);
                }

            }
            finally
            {
                query = null;
            }

            if (dt != null && dt.Rows.Count > 0)
            {
                this.DataSource = dt;
                this.ValueMember = "hjalririaid_chr";
                this.DisplayMember = "hjalriria_name_chr";
                this.SelectedValue = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            }
        }
    }
}
