/*
 * Shows a grid of pay-type-to-YB-type percentages, with one row per pay type and one decimal
 * column per YB type, and writes edited cells back through the relation update service.
 * m_lngGetYBTypeInfo must run first. It builds the columns of the shared dtPayTypeYBType and the
 * parallel key list objArry, and binds the grid. m_mthFillGridView then fills the rows from the
 * relation query and accepts them, so m_mthSave sees only the user's later edits as Modified rows.
 * m_mthShowPayFlag rebinds the grid to a filtered view of the same table.
 */
using System;
using System.Data;
using System.Collections;
using jalmeDor;
using System.Windows.Forms;
using jalmeDor.Base.Gui;

namespace jalmeDor.Base.Dict.Gui
{
    public class clsCtl_PayTypeYbType : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// Set by Set_GUI_Apperance, which must run before any other method because they all reach
        /// the grid through it.
        /// </summary>
        private frmPayTypeYbTypeRelation m_objViewer;
        /// <summary>
        /// Shared by every method: m_mthCreatTableFrame gives it its columns, m_mthFillGridView
        /// gives it its rows, and the grid shows this table or a view over it.
        /// </summary>
        public DataTable dtPayTypeYBType = new DataTable();
        /// <summary>
        /// Keys that run parallel to the table's columns. Indexes 0 to 2 hold the fixed column
        /// names and index 3 onward holds each YB type's typeid_chr, so objArry[j] is the key for
        /// column j when saving.
        /// </summary>
        private ArrayList objArry;

        public clsCtl_PayTypeYbType()
        {
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            //refer to the viewer
            this.m_objViewer = (frmPayTypeYbTypeRelation)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// Fetches the YB types for the global hjalriria and builds the grid columns from them. A
        /// service exception is logged and turned into -1, and any negative result returns before
        /// m_mthCreatTableFrame, leaving the table with no columns.
        /// </summary>
        public void m_lngGetYBTypeInfo()
        {
            DataTable dtResult = null;
            Inf_clsSvc_PayTpeYbTypeRelation_Query objService = null;
            long lngRes = 0;
            
            try
            {
                objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_PayTpeYbTypeRelation_Query>();
                lngRes = objService.m_lngGetYBTypeInfo(this.objPrincipal, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,out dtResult);
            }
            catch (Exception objEx)
            {
                var objLogText = new jalmeDor.Pub.Utility.clsLogText();

                objLogText.LogError("连接中间件Inf_clsSvc_ChargeItem_Update)操作异常，" + objEx.Message);
                lngRes = -1;
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }
            if(lngRes < 0)
            {
                return ;
            }
            this.m_mthCreatTableFrame(dtResult);
        }

        /// <summary>
        /// Adds the three fixed columns, then one Decimal column per YB type row, named by
        /// typename_vchr and defaulting to 100, so a new row starts at 100 in every type column.
        /// Columns are appended to the existing table, so this expects an empty table and a single
        /// call.
        /// </summary>
        private void m_mthCreatTableFrame(DataTable p_dt)
        {
            objArry = new ArrayList();
            DataColumn columnTemp = null;
            columnTemp = new DataColumn();
            columnTemp.ColumnName = "身份ID";
            this.dtPayTypeYBType.Columns.Add(columnTemp);
            objArry.Add("身份ID");
            columnTemp = new DataColumn();
            columnTemp.ColumnName = "身份名称";
            this.dtPayTypeYBType.Columns.Add(columnTemp);
            objArry.Add("身份名称");
            columnTemp = new DataColumn();
            columnTemp.ColumnName = "payflag_dec";
            this.dtPayTypeYBType.Columns.Add(columnTemp);
            objArry.Add("payflag_dec");
            for (int i = 0; i < p_dt.Rows.Count; i++)//add the new column  
            {
                columnTemp = new DataColumn();
                columnTemp.DataType = typeof(System.Decimal);
                columnTemp.DefaultValue = 100;
                columnTemp.ColumnName = p_dt.Rows[i]["typename_vchr"].ToString().Trim();
                this.dtPayTypeYBType.Columns.Add(columnTemp);

                // The key stored is the type ID, not the display name, so the header shows the
                // name while m_mthSave sends the ID.
                objArry.Add(p_dt.Rows[i]["typeid_chr"].ToString().Trim());//item id
               
            }
            // payflag_dec stays in the table for m_mthShowPayFlag's filter but is hidden and
            // read-only, and the ID and name columns are read-only, so only the percentages can be
            // edited.
            m_objViewer.dataGridView1.DataSource = dtPayTypeYBType;
            this.m_objViewer.dataGridView1.Columns["身份ID"].ReadOnly = true;
            this.m_objViewer.dataGridView1.Columns["身份名称"].ReadOnly = true;
            this.m_objViewer.dataGridView1.Columns["payflag_dec"].ReadOnly = true;
            this.m_objViewer.dataGridView1.Columns["payflag_dec"].Frozen = true;
            this.m_objViewer.dataGridView1.Columns["payflag_dec"].Width = 0;
            this.m_objViewer.dataGridView1.Columns["payflag_dec"].Visible = false;
        }

        /// <summary>
        /// Rebuilds the rows from the relation query, where each source row holds one pay type and
        /// YB type percentage. Consecutive source rows with the same paytypeid_chr fill one grid
        /// row. The table is cleared first, so a service exception, which is only logged, leaves it
        /// empty.
        /// </summary>
        public void m_mthFillGridView()
        {
            int intColumn = 0;
            DataTable dtItemPayRle = null;
            string strPayTypeID = "";

            dtPayTypeYBType.Rows.Clear();
            Inf_clsSvc_PayTpeYbTypeRelation_Query objService = null;
            try
            {
                objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_PayTpeYbTypeRelation_Query>();
                objService.m_lngGetPayTypeYbTypeRle(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtItemPayRle);
            }
            catch (Exception objEx)
            {
                var objLogText = new jalmeDor.Pub.Utility.clsLogText();

                objLogText.LogError("连接中间件Inf_clsSvc_ChargeItem_Update)操作异常，" + objEx.Message);

            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }
            if (dtItemPayRle != null && dtItemPayRle.Rows.Count > 0)
            {
                System.Data.DataRow dataRowTemp = dtPayTypeYBType.NewRow();
                foreach (DataRow dr in dtItemPayRle.Rows)
                {
                    // A new paytypeid_chr restarts the column index and writes the ID, name and
                    // payflag_dec into indexes 0 to 2 of the pending row.
                    if (strPayTypeID != dr["paytypeid_chr"].ToString())
                    {
                        intColumn = 0;
                        dataRowTemp[intColumn] = dr["paytypeid_chr"].ToString();
                        dataRowTemp[++intColumn] = dr["paytypename_vchr"].ToString();
                        dataRowTemp[++intColumn] = dr["payflag_dec"].ToString();
                         strPayTypeID = dr["paytypeid_chr"].ToString();
                    }
                    dataRowTemp[++intColumn] = dr["percent_dec"].ToString();
                    // Example with two YB types: the grid has 5 columns, counting the hidden
                    // payflag_dec, so the last index is 4. A pay type's first source row fills 0
                    // to 2 and puts its percent in 3, and its second row puts its percent in 4,
                    // which adds the row and starts a new one. Source rows must therefore be
                    // grouped by pay type and ordered like the type columns, with one row per
                    // type.
                    if (intColumn >= this.m_objViewer.dataGridView1.ColumnCount - 1)
                    {
                        dtPayTypeYBType.Rows.Add(dataRowTemp);
                        dataRowTemp = dtPayTypeYBType.NewRow();
                    }
                }
            }

            // Marks the loaded rows Unchanged, so m_mthSave sends only rows the user edits
            // afterwards.
            dtPayTypeYBType.AcceptChanges();
        }

        /// <summary>
        /// For every edited row, sends each cell from column 3 on with the key objArry[j], one
        /// service call per cell, unchanged cells included.
        /// </summary>
        public void m_mthSave()
        {
            m_objViewer.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            for (int i = 0; i < dtPayTypeYBType.Rows.Count; i++)
            {
                if (dtPayTypeYBType.Rows[i].RowState == System.Data.DataRowState.Modified)
                {
                    // Column j and objArry[j] line up because m_mthCreatTableFrame added the
                    // column and the key in the same order.
                    for (int j = 3; j < objArry.Count; j++)
                    {
                        this.m_mthUpdateData(dtPayTypeYBType.Rows[i]["身份ID"].ToString().Trim(), objArry[j].ToString().Trim(),
                            dtPayTypeYBType.Rows[i][j].ToString().Trim());
                    }
                }
            }

            m_objViewer.Cursor = System.Windows.Forms.Cursors.Default;

            // Rows go back to Unchanged even when an update failed, because m_mthUpdateData only
            // logs errors.
            dtPayTypeYBType.AcceptChanges();
        }

        /// <summary>
        /// Sends one percentage for one pay type (strItemID) and YB type (strCopayID) under the
        /// global hjalriria, through a new proxy. The result code is ignored and exceptions are
        /// only logged, so the caller cannot tell that a cell failed.
        /// </summary>
        private void m_mthUpdateData(string strItemID,string strCopayID,string strValue)
        {
           Inf_clsSvc_PayTpeYbTypeRelation_Update objService = null;

           try
           {
               objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_PayTpeYbTypeRelation_Update>();
               objService.m_lngUpdateHDiscount(strItemID, strCopayID, strValue, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

           }
           catch (Exception objEx)
           {
               var objLogText = new jalmeDor.Pub.Utility.clsLogText();

               objLogText.LogError("连接中间件Inf_clsSvc_ChargeItem_Update)操作异常，" + objEx.Message);

           }
           finally
           {
               if (objService != null)
               {
                   objService = null;
               }
           }
        }

        /// <summary>
        /// Rebinds the grid to a view filtered on payflag_dec: 0, 1 and 2 select that flag and 4
        /// clears the filter. Any other value also leaves the view unfiltered, because no RowFilter
        /// is set. The view wraps dtPayTypeYBType, so edits made through it still reach the table
        /// that m_mthSave reads.
        /// </summary>
        public void m_mthShowPayFlag(int intFlag)
        {
            DataView v1 = new DataView(this.dtPayTypeYBType);
            if (intFlag == 0)
            {
                v1.RowFilter = "payflag_dec = 0";//自负
            }
            else if (intFlag == 1)
            {
                v1.RowFilter = "payflag_dec = 1";//第三方
            }
            else if (intFlag == 2)
            {
                v1.RowFilter = "payflag_dec = 2";//农合
            }
            else if (intFlag == 4)
            {
                v1.RowFilter = "";
            }

            this.m_objViewer.dataGridView1.DataSource = v1;
        }
    }//end of [jalmeDor.Base.Dict.Gui.clsCtl_PayTypeYbType]
}//end of namespace
