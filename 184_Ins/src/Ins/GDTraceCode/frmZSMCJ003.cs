using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Ins.GDTraceCode.ValueObject;
using jalmeDor.Pub.Utility.WaitForm;

namespace Ins.GDTraceCode
{
    /// <summary>
    /// 追溯码数据浏览：按日期/上传状态浏览本院采集的追溯码，发药(3505 数据)或出入库(3501+3502 数据)，只读。
    /// </summary>
    public class frmZSMCJ003 : frmZSMQueryBase
    {
        private ComboBox cboKind;

        public frmZSMCJ003(string YBType)
            : base(YBType)
        {
            this.Text = "追溯码数据浏览" + (m_enmYBType == enumYBType.GDS ? " - 省平台" : " - 市平台");
            btnUpload.Visible = false;
            cboState.SelectedIndex = 2;
            cboKind = new ComboBox();
            cboKind.DropDownStyle = ComboBoxStyle.DropDownList;
            cboKind.Items.AddRange(new object[] { "发药追溯码", "出入库追溯码" });
            cboKind.SelectedIndex = 0;
            cboKind.Width = 110;
            pnlTool.Controls.Add(m_labCaption("类别："));
            pnlTool.Controls.Add(cboKind);
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        protected override void m_mthQuery()
        {
            DataTable dt = null;
            bool blnSale = cboKind.SelectedIndex == 0;
            WaittingUI.WaittingForWork("正在查询，请稍侯...", (o) =>
            {
                if (blnSale)
                {
                    m_objSvc.m_lngGet3505Data_ForZSM(m_strBegin, m_strEnd, m_intUploadState, out dt);
                }
                else
                {
                    DataTable dt3502;
                    m_objSvc.m_lngGet3501Data_ForZSM(m_strBegin, m_strEnd, m_intUploadState, out dt);
                    m_objSvc.m_lngGet3502Data_ForZSM(m_strBegin, m_strEnd, m_intUploadState, out dt3502);
                    if (dt == null)
                        dt = dt3502;
                    else if (dt3502 != null)
                        dt.Merge(dt3502);
                }
            });
            m_mthBind(dt);
        }
    }
}
