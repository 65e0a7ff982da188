/*
 * Runs an invoice query screen whose work is done by a clsCtl_InvoiceDetailCount controller.
 * CreateController builds the controller and hands it this form, and every handler casts
 * objController back to that type to call it. On load, and on the query button after the date
 * checks, the form calls m_frmLoad. Typing a search term installs a row predicate in the
 * controller's filter, chosen by the field picked in m_cboFindName. The grid's sorting is replaced
 * by a comparer that keeps rows named 已结发票 together and compares the two amount columns as
 * decimals.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Base.Wts;


namespace jalmeDor.Opd.Charge.Gui
{
    public partial class frmInvoiceDetailCount : frmMDI_Child_Base
    {
        public frmInvoiceDetailCount()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Every handler below casts objController to clsCtl_InvoiceDetailCount, so the object
        /// created here must stay of that type or those casts throw.
        /// </summary>
        public override void CreateController()
        {
            objController = new clsCtl_InvoiceDetailCount();
            this.objController.Set_GUI_Apperance(this);
        }

        #region 事件

        private void m_btnExport_Click(object sender, EventArgs e)
        {
            ((clsCtl_InvoiceDetailCount)this.objController).m_mthExportToExecl();
        }

        private void m_btnQueryReg_Click(object sender, EventArgs e)
        {
            try
            {
              // When searching by 病人身份 with nothing typed in textBoxPayType, its selected text is
              // copied into m_txtContrl; if that text is non-empty, the 92-day check below no
              // longer applies.
              if (this.m_cboFindName.Text.Trim() == "病人身份" && this.textBoxPayType.Text == "")
              {
                  this.m_txtContrl.Text = this.textBoxPayType.SelectedText.Trim();
              }

                // Converting through ToShortDateString drops the time of day, so both bounds fall
                // at midnight and the checks go by calendar day; a range from 00:00 to 23:59 on
                // one day spans 0 days.
                var beginTime = Convert.ToDateTime(m_dptStardate.Value.ToShortDateString());
                var endTime = Convert.ToDateTime(m_dptEnddate.Value.ToShortDateString());

                if (System.DateTime.Compare(beginTime, endTime) > 0)
                {
                    MessageBox.Show("开始时间不能大于结束时间，请重新选择。", "ICare温馨提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

              if (this.m_txtContrl.Text == "" && this.textBoxPayType.Text == "")
              {
                  // The limit applies only when both search boxes are empty: a span of 92 days
                  // passes, 93 is refused.
                  if (((endTime - beginTime).Days > 92))
                  {
                      MessageBox.Show("起止日期的最大跨度不能超过3个月，请重新选择。", "ICare温馨提示",
                          MessageBoxButtons.OK, MessageBoxIcon.Information);
                      return;
                  }
              }
                ((clsCtl_InvoiceDetailCount)this.objController).m_frmLoad();
                
            }
            catch (System.Exception) { }
        }

        private void m_txtContrl_TextChanged(object sender, EventArgs e)
        {
            // The lambdas capture the controls, not their text, so a filter reads the box's
            // current text whenever it runs; 病人身份 matches against textBoxPayType.Text instead of
            // m_txtContrl. 全部 and any other choice leave the switch and get a predicate that keeps
            // every row.
            switch (m_cboFindName.SelectedItem.ToString())
            {
                case "诊疗卡号":
                    ((clsCtl_InvoiceDetailCount)this.objController).filter = (r =>
                   
                       r.Field<string>("诊疗卡号").Contains(m_txtContrl.Text)

                        );
                    return;
                case "发票编号":
                    ((clsCtl_InvoiceDetailCount)this.objController).filter = (r =>
                   
                       r.Field<string>("发票编号").Contains(m_txtContrl.Text)

                        );
                    return;
                case "病人身份":
                    ((clsCtl_InvoiceDetailCount)this.objController).filter = (r =>
                        r.Field<string>("病人身份").Contains(this.textBoxPayType.Text)
                        );
                    return;
                case "病人名称":
                    ((clsCtl_InvoiceDetailCount)this.objController).filter = (r =>
                   
                       r.Field<string>("病人名称").Contains(m_txtContrl.Text)

                        );
                    return;
            }
            ((clsCtl_InvoiceDetailCount)this.objController).filter = (r =>

               true

                );
        }

        private void frmInvoiceDetailCount_Load(object sender, EventArgs e)
        {
            try
            {
                // Index 0 is 全部, and setting it runs m_cboFindName_SelectedIndexChanged, which
                // brings m_txtContrl to the front and empties it.
                this.m_cboFindName.SelectedIndex = 0;

                this.m_cboFind.SelectedIndex = 0;
                // The text follows the pickers' CustomFormat, so the range runs from 00:00:00 to
                // 23:59:59 today; the query button still cuts both values to the date.
                this.m_dptStardate.Text = DateTime.Now.ToString("yyyy年MM月dd日") + "00时00分00秒";
                this.m_dptEnddate.Text = DateTime.Now.ToString("yyyy年MM月dd日") + "23时59分59秒";
                ((clsCtl_InvoiceDetailCount)this.objController).m_frmLoad();
                // textBoxPayType and m_txtContrl occupy the same spot;
                // m_cboFindName_SelectedIndexChanged decides which one is seen by bringing it to
                // the front.
                this.textBoxPayType.Location = this.m_txtContrl.Location;
                ((clsCtl_InvoiceDetailCount)this.objController).m_lngFillData();

            }
            catch (System.Exception) { }
        }

        /// <summary>
        /// e.RowIndex is -1 when a header cell is double-clicked, and it is passed on unchanged.
        /// </summary>
        private void m_dgvInvoiceList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            ((clsCtl_InvoiceDetailCount)this.objController).m_mthInvoicePayTypeView(e.RowIndex);
        }

        /// <summary>
        /// SortCompare clears the controller's m_payTypeIndex on each comparison, and this call
        /// follows once the new order is in place.
        /// </summary>
        private void m_dgvInvoiceList_Sorted(object sender, EventArgs e)
        {
            ((clsCtl_InvoiceDetailCount)this.objController).m_mthLoadPayTypeView();
        }

        private void m_dgvInvoiceList_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {

            try
            {

                ((clsCtl_InvoiceDetailCount)this.objController).m_payTypeIndex.Clear();
                // Rows whose 病人名称 reads "已结发票" compare equal to each other and after all other
                // rows, so such rows are never ranked against others by value.
                var isRedActiveRow1 = m_dgvInvoiceList.Rows[e.RowIndex1].Cells["病人名称"].EditedFormattedValue.ToString().Trim() == "已结发票";

                var isRedActiveRow2 = m_dgvInvoiceList.Rows[e.RowIndex2].Cells["病人名称"].EditedFormattedValue.ToString().Trim() == "已结发票";

                if (isRedActiveRow1 | isRedActiveRow2)
                {
                    // If only one of the two rows is 已结发票, that row ranks after the other. For a
                    // descending sort the grid inverts this result, so such rows then come first.
                    e.SortResult = isRedActiveRow1 == isRedActiveRow2 ? 0 : (isRedActiveRow1 ? 1 : -1);
                }
                else if (e.Column.Name == "记账金额" || e.Column.Name == "合计金额")
                {
                    // DBNull or text that does not parse becomes 9999999, so it ranks with or
                    // after the largest amounts; comparing 12.5 with "abc" gives -1. A null cell
                    // converts to 0 instead.
                    var err = 9999999M;
                    var dInt1 = 0.0M;
                    var dInt2 = 0.0M;
                    try
                    {
                        dInt1 = System.Convert.ToDecimal(e.CellValue1);
                    }
                    catch
                    {
                        dInt1 = err;
                    }

                    try
                    {
                        dInt2 = System.Convert.ToDecimal(e.CellValue2);
                    }
                    catch
                    {
                        dInt2 = err;
                    }


                    e.SortResult = dInt1 > dInt2 ? 1 : (dInt1 < dInt2 ? -1 : 0);
                }
                else
                {
                    // All other columns compare as strings, so the fee columns order by text, and
                    // "10" comes before "9".
                    e.SortResult = System.String.Compare(
                        System.Convert.ToString(e.CellValue1), System.Convert.ToString(e.CellValue2));
                }
            }

            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            // Without Handled the grid ignores SortResult and uses its default comparison. It is
            // set even after an exception, and SortResult then keeps whatever it held.
            e.Handled = true;
        }
       #endregion

        /// <summary>
        /// Only 诊疗卡号 shows m_cboFind. 病人身份 keeps m_txtContrl's text and leaves m_cboFind as it was.
        /// </summary>
        private void m_cboFindName_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (m_cboFindName.Text.Trim())
            {
                case "全部":
                    m_cboFind.Visible = false;
                    m_txtContrl.BringToFront();
                    m_txtContrl.Text = "";
                    m_txtContrl.Focus();
                    break;
                case "病人身份":
                    textBoxPayType.BringToFront();
                   
                    textBoxPayType.Focus();
                    break;
                case "诊疗卡号":
                    m_cboFind.Visible = true;
                    m_txtContrl.BringToFront();
                    m_txtContrl.Text = "";
                    m_txtContrl.Focus();
                    break;
                case "病人名称":
                    m_cboFind.Visible = false;
                    m_txtContrl.BringToFront();
                    m_txtContrl.Text = "";
                    m_txtContrl.Focus();
                    break;
                case "发票编号":
                    m_cboFind.Visible = false;
                    m_txtContrl.BringToFront();
                    m_txtContrl.Text = "";
                    m_txtContrl.Focus();
                    break;
                default:
                    m_txtContrl.BringToFront();
                    m_txtContrl.Text = "";
                    m_txtContrl.Focus();
                    break;
            }
        }

        private void textBoxPayType_ItemSelectedChanged(object sender, clsItemDataEventArg e)
        {
            // When this changes m_txtContrl's text, its TextChanged handler rebuilds the filter
            // for the field currently chosen.
            this.m_txtContrl.Text = this.textBoxPayType.SelectedText.Trim();
            this.m_txtContrl.Focus();
        }

    }
}
