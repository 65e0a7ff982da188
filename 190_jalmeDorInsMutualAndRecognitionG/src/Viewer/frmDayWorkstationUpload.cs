using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace jalmeDor.Ins.MutualAndRecognition.Gui
{
    /// <summary>
    /// 每日活跃工作站上传(互认平台): 按日上传, 选中行取其日期(HYRQ), 未选行时取查询日期范围内的每一天
    /// </summary>
    public class frmDayWorkstationUpload : frmRecordUploadBase
    {
        public frmDayWorkstationUpload()
        {
            this.Text = "每日活跃工作站上传(互认平台)";
        }

        /// <summary>
        /// 创建控制器
        /// </summary>
        public override void CreateController()
        {
            objController = new clsCtl_DayWorkstationUpload();
            objController.Set_GUI_Apperance(this);
        }

        private clsCtl_DayWorkstationUpload m_objCtl
        {
            get { return (clsCtl_DayWorkstationUpload)this.objController; }
        }

        protected override void m_mthQuery()
        {
            m_objCtl.m_mthQuery();
        }

        /// <summary>
        /// 要处理的日期(yyyy-MM-dd)
        /// </summary>
        private List<string> m_lstDays()
        {
            List<string> lstDays = new List<string>();
            foreach (DataGridViewRow row in this.dgvData.SelectedRows)
            {
                string strDay = m_strCell(row, "HYRQ");
                if (!string.IsNullOrEmpty(strDay) && !lstDays.Contains(strDay))
                    lstDays.Add(strDay);
            }
            if (lstDays.Count == 0)
            {
                for (DateTime dtm = this.dtpReportDate1.Value.Date; dtm <= this.dtpReportDate2.Value.Date; dtm = dtm.AddDays(1))
                    lstDays.Add(dtm.ToString("yyyy-MM-dd"));
            }
            return lstDays;
        }

        protected override void m_mthUpload()
        {
            StringBuilder sbMsg = new StringBuilder();
            foreach (string strDay in m_lstDays())
            {
                string strMsg = m_objCtl.m_strUpload(strDay);
                if (!string.IsNullOrEmpty(strMsg))
                    sbMsg.AppendLine(strMsg);
            }
            m_mthShowResult(sbMsg.ToString().Trim(), "上传");
        }

        protected override void m_mthUnUpload()
        {
            StringBuilder sbMsg = new StringBuilder();
            foreach (string strDay in m_lstDays())
            {
                string strMsg = m_objCtl.m_strUnUpload(strDay);
                if (!string.IsNullOrEmpty(strMsg))
                    sbMsg.AppendLine(strDay + ":" + strMsg);
            }
            m_mthShowResult(sbMsg.ToString().Trim(), "取消上传");
        }
    }
}
