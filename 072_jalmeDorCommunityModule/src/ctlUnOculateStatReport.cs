using System;
using System.Drawing;
using System.Windows.Forms;
using Sybase.DataWindow;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 未接种统计(接种通知单): 统计日期、预约接种日期、咨询电话和通知单报表。
    /// 只含控制类 clsCtl_UnOculateStatReport 所读的成员(原界面文件不在源码中, 也没有代码打开它)。
    /// </summary>
    public class ctlUnOculateStatReport : UserControl
    {
        internal DateTimePicker m_dtpStatDat;
        internal DateTimePicker m_dtpArrangeDat;
        internal jalmeDor.Ehr.Control.txtListView m_txtOculateAddress;
        internal DataWindowControl m_dwView;
        private clsCtl_UnOculateStatReport m_objController;

        public ctlUnOculateStatReport()
        {
            this.m_dtpStatDat = new DateTimePicker();
            this.m_dtpArrangeDat = new DateTimePicker();
            this.m_txtOculateAddress = new jalmeDor.Ehr.Control.txtListView();
            this.m_dwView = new DataWindowControl();
            this.SuspendLayout();
            this.m_dtpStatDat.Format = DateTimePickerFormat.Short;
            this.m_dtpStatDat.Location = new Point(8, 8);
            this.m_dtpArrangeDat.Format = DateTimePickerFormat.Short;
            this.m_dtpArrangeDat.Location = new Point(220, 8);
            this.m_txtOculateAddress.Location = new Point(430, 8);
            this.m_txtOculateAddress.Size = new Size(160, 21);
            this.m_dwView.Location = new Point(8, 40);
            this.m_dwView.Size = new Size(780, 450);
            this.m_dwView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Controls.Add(this.m_dtpStatDat);
            this.Controls.Add(this.m_dtpArrangeDat);
            this.Controls.Add(this.m_txtOculateAddress);
            this.Controls.Add(this.m_dwView);
            this.Name = "ctlUnOculateStatReport";
            this.Size = new Size(800, 500);
            this.ResumeLayout(false);
            m_objController = new clsCtl_UnOculateStatReport(this);
        }
    }
}
