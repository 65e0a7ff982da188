using System;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Ins.SDJNYB.ValueObject;
// using jalmeDor.Ins.SDJNYB.Bll; (no part of the tree holds this namespace)
// using Business.Ins.SDJNYBLib; (no part of the tree holds this namespace)
// using Business.CALRARIA.SDJNYBLib.LiaoCheng.ValueObject; (no part of the tree holds this namespace)

namespace jalmeDor.Ins.SDJNYB.Gui
{
    public partial class UCYBCustomerGSRD : UserControlBase
    {
        YBProvider provider;
        public UCYBCustomerGSRD()
        {
            InitializeComponent();
            Load += (s, e) =>
                {
                    // provider is built only on Load, so a query needs the control to have loaded
                    // first.
                    provider = YBProvider.Build(ybEnum);
                };
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            // Cleared first so that a failed query leaves no rows from the previous person.
            dgvReutrnData.DataSource = null;
            // The text box is read here, before the work is handed off to WaittingUI.
            var req = new query_gsrdjl_vo()
            {
                p_grbh = ucTextBoxEx3.Text.Trim()
            };
            WaittingUI.WaittingForWork((o) =>
            {
                var res = provider.Excute<query_gsrdjl_vo, query_gsrdjl_res>(req);
                o.Context.SendSync((t) =>
                {
                    if (res.resultcode != 0)
                    {
                        UtilHelper.ShowWarn(req.infno + "接口失败：" + res.resulttext);
                    }
                    else
                        dgvReutrnData.DataSource = res.gsrdjl_ds.ToDataTable();
                });
            }, null);



        }


    }
}
