/*
 * Fills the grid with one row per record of a treatment-detail DataTable, turning two coded
 * columns into display labels. The constructor that takes a table builds the controls and then
 * fills the grid. The parameterless one leaves the grid empty until m_mthInitDetailView is called.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;

namespace Valrilor.PhysioTech.Gui
{
    public partial class frmPhysioRecordDetail : frmMDI_Ixdelio_lorbeTo
    {
        ///
        /// 构造函数
        /// 
        public frmPhysioRecordDetail()
        {
            InitializeComponent();
        }

        public frmPhysioRecordDetail(DataTable dtdetail)
        {
            InitializeComponent();
            // This call must come after InitializeComponent, because dgvData does not exist before
            // it.
            this.m_mthInitDetailView(dtdetail);
        }

        public void m_mthInitDetailView(DataTable dtDetail)
        {
            // Clearing first lets the method be called again without duplicating rows.
            this.dgvData.Rows.Clear();
            for (int i = 0; i < dtDetail.Rows.Count; i++)
            {
                string treatType = "";
                // "1" and "2" map to named types; any other value, including an empty one, falls
                // through to the third label.
                if (dtDetail.Rows[i]["therapyrecordid_chr"].ToString().Equals("1"))
                {
                    treatType = "超电联合";
                }
                else if (dtDetail.Rows[i]["therapyrecordid_chr"].ToString().Equals("2"))
                {
                    treatType = "独立电刺激";
                }
                else
                {
                    treatType = "独立超声";
                }

                string ulType = "";
                // The ultrasound type is read from RESTTIME_CHR, the same column shown unchanged
                // in the rest-time cell.
                if (dtDetail.Rows[i]["RESTTIME_CHR"].ToString().Equals("0"))
                {
                    ulType = "移动";
                }
                else if (dtDetail.Rows[i]["RESTTIME_CHR"].ToString().Equals("1"))
                {
                    ulType = "固定";
                }
                else
                {
                    ulType = "阴道超声";
                }

                // Values must follow the grid's column order. The row number is 1-based, so i=2
                // shows "3".
                this.dgvData.Rows.Add(new string[]{               
                (i+1).ToString(), 
                dtDetail.Rows[i]["TREATID_CHR"].ToString(),
                dtDetail.Rows[i]["TREATNAME_VCHR"].ToString(),
                treatType,
                dtDetail.Rows[i]["TREATTIME_CHR"].ToString(),
                dtDetail.Rows[i]["PULSEMODE_CHR"].ToString(),
                dtDetail.Rows[i]["PULSEFREQ_CHR"].ToString(),
                dtDetail.Rows[i]["WORKTIME_CHR"].ToString(),
                dtDetail.Rows[i]["RESTTIME_CHR"].ToString(),
                ulType,
                dtDetail.Rows[i]["DUTYCYCLE_CHR"].ToString(),
                dtDetail.Rows[i]["TEMPERATURE_CHR"].ToString(),
                dtDetail.Rows[i]["TREATSTIMSTRENGTH_CHR"].ToString(),
                dtDetail.Rows[i]["ULSTRENGTH_CHR"].ToString(),
                });
            }
        }
    }
}
