/*
 * Queries settlement e-bill records for a date range and an optional bill number into the left
 * grid. It then uploads each ticked row as a 4861 request and shows the returned bill items and
 * other info in the right-hand grids. The query binds a DataTable to dgvEbill, and the upload
 * reads the ticked rows back from that binding, so a query must come before an upload. Both jobs
 * run through WaittingUI.WaittingForWork, and grid and label updates are handed back through
 * o.Context.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using jalmeDor.Ins.GZYBProjectApi.ValueObject;
namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    public partial class UCYBCustomer4861 : UserControl
    {
        //数据控制层对象
        clsDcl_Common m_objDomain;
        //业务层对象
        YBProjectApiProvider provider;
        public UCYBCustomer4861()
        {
            InitializeComponent();
            m_objDomain = new clsDcl_Common();
            provider = new YBProjectApiProvider();
        }
        /// <summary>
        /// 电子票据查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button3_Click(object sender, EventArgs e)
        {
            // Clears all three grids first so an empty query leaves nothing stale; dgvEbill is
            // rebound only when rows come back.
            dgvEbill.DataSource = null;
            dgvEbillResult.DataSource = null;
            dgvEbillOther.DataSource = null;
            // The begin day starts at 00:00:00 and the end day runs to 23:59:59, so both chosen
            // days are covered whole.
            var startDat = dtpEbillBeginTime.Value.ToString("yyyy-MM-dd 00:00:00");
            var endDat = dtpEbillEndTime.Value.ToString("yyyy-MM-dd 23:59:59");
            var ebillcode = txtEbill.Text.Trim();
            WaittingUI.WaittingForWork("正在查询数据，请稍候...", (o) =>
            {
                DataTable dtResult = null;
                m_objDomain.m_lngEbillData(startDat, endDat, ebillcode, out dtResult);
                if (dtResult != null && dtResult.Rows.Count > 0)
                {
                    o.Context.Send((t) =>
                    {
                        dgvEbill.DataSource = dtResult;
                    }, null);
                }

            }, null);
        }
        /// <summary>
        /// 上传按钮(4861)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_Click(object sender, EventArgs e)
        {
            m_mthEbillDataUpload();
        }
        internal void m_mthEbillDataUpload()
        {
            // Cells[0] is the ebillstruts check box column, which stores "T" when ticked and "F"
            // otherwise (Mono keeps true instead of TrueValue); a never-touched cell holds null, so ?.ToString() keeps it from throwing.
            var checkGridRows = dgvEbill.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[0].Value?.ToString() == "T" || true.Equals(p.Cells[0].Value)).ToList();
            for (int i = 0; i < checkGridRows.Count; i++)
            {
                var dgv = checkGridRows[i];
                // Reads the fields from the DataRowView the grid row is bound to, which comes from
                // the DataTable bound in button3_Click.
                var dr = dgv.DataBoundItem as DataRowView;
                var row = dr.Row;
                // A null row ends the whole upload, leaving any later ticked rows unsent.
                if (row == null)
                {
                    return;
                }
                var request = new RequestApi4861_Vo();
                // Only the four identifying columns from the query result go into the request.
                request.elecbill = new RequestApi4861_elecbill_Vo
                {
                    mdtrt_id = row["mdtrt_id"].ToString(),
                    setl_id = row["setl_id"].ToString(),
                    chrg_bchno = row["chrg_bchno"].ToString(),
                    e_bills_no = row["e_bills_no"].ToString()
                };
                WaittingUI.WaittingForWork((o) =>
                {
                    o.UpdateMessage($"共{checkGridRows.Count}条，正在上传第{i + 1}条，请稍候...");
                    var result = provider.Excute<RequestApi4861_Vo, ResponseApi4861_Vo>(request);
                    // An infcode of 0 counts as success; any other code shows err_msg with the
                    // row's 1-based number.
                    if (result.infcode == 0)
                    {
                        o.Context.Post((t) =>
                        {
                            lblSuccess.Text = "上传成功";
                            // Keeps each response on its own grid row's Tag, while the result
                            // grids show only the latest success.
                            dgv.Tag = result.output;
                            dgvEbillResult.DataSource = result.output.billinfo;
                            // otherinfo is a single object, so it is wrapped in a one-element list
                            // for the grid to bind to.
                            dgvEbillOther.DataSource = new List<ResponseApi4861_otherinfo_Vo>
                            {
                                result.output.otherinfo
                            };
                        }, null);
                    }
                    else
                    {
                        o.Context.Post((t) =>
                        {
                            UtilHelper.ShowWarn($"第{i + 1}条上传失败：" + result.err_msg);
                        }, null);
                    }
                }, null);
            }
        }
    }
}
