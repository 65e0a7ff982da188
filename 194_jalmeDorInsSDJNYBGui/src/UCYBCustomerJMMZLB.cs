/*
 * Queries records by the personal number typed in the text box and shows the returned rows in the
 * grid. The provider is built on Load from ybEnum, and the button's click handler uses it from
 * inside the waiting helper.
 */
using System;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Ins.SDJNYB.ValueObject;

namespace jalmeDor.Ins.SDJNYB.Gui
{
    public partial class UCYBCustomerJMMZLB : UserControlBase
    {
        private YBProvider provider;

        public UCYBCustomerJMMZLB()
        {
            this.InitializeComponent();
            // The provider is created on Load rather than in the constructor, so btnDownload_Click
            // relies on Load having run first.
            this.Load += (s, e) =>
            {
                provider = YBProvider.Build(ybEnum);
            };
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            // Clearing the grid first keeps rows from the previous query from showing during the
            // wait or after a failure.
            this.dgvReturnData.DataSource = null;
            query_jmlbqy_vo req = new query_jmlbqy_vo();
            req.p_grbh = this.ucTextBoxEx3.Text.Trim();
            WaittingUI.WaittingForWork(o =>
            {
                var res = provider.Excute<query_jmlbqy_vo, query_jmlbqy_res>(req);
                o.Context.SendSync(t =>
                {
                    // Any non-zero resultcode is a failure, so the grid stays empty and only the
                    // warning is shown.
                    if (res.resultcode != 0)
                    {
                        UtilHelper.ShowWarn(req.infno + "接口失败：" + res.resulttext);
                    }
                    else
                    {
                        this.dgvReturnData.DataSource = res.jbds.ToDataTable();
                    }
                });
            }, null);

        }
    }
}
