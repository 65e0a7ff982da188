/*
 * Edits the start and end times of four daily sessions, chosen by an index: 0 morning, 1 noon, 2
 * afternoon, 3 evening. m_thLoadTime reads the stored times into dtTime through
 * clsDomainConrol_Plan and shows session 0. m_thChangeTime copies one session from the first row
 * of dtTime, or from fixed defaults, into the two time pickers. m_thUpdateTime sends the pickers'
 * text for one session and, on success, reloads dtTime so that switching sessions shows the saved
 * values. Set_GUI_ApperanceEx must run first because every method writes to m_objViewer.
 */
using System;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Opd.ValueObject;
using System.Windows.Forms;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;

namespace  jalmeDor.Opd.Register.Dict.Gui
{
    class clsCtl_PlanTimeSetting : clsController_Base
    {
        /// <summary>
        /// Created in the constructor and used both to read and to write the session times.
        /// </summary>
        private clsDomainConrol_Plan m_objDoMain = null;
        private frmPlanTimeSetting m_objViewer = null;

        /// <summary>
        /// Cache of the stored times, of which only the first row is read. It is replaced on load
        /// and again after each successful save.
        /// </summary>
        public DataTable dtTime = new DataTable();

        public clsCtl_PlanTimeSetting()
        {
            m_objDoMain = new clsDomainConrol_Plan();
        }

        public override void Set_GUI_ApperanceEx(frmMDI_Ixdelio_lorbeTo frmMDI_Child_Base_in)
        {
            base.Set_GUI_ApperanceEx(frmMDI_Child_Base_in);
            m_objViewer = (frmPlanTimeSetting)frmMDI_Child_Base_in;
        }

        public void m_thLoadTime()
        {
            // The result code is not checked; dtTime becomes whatever table the call returns.
            long lngRes = m_objDoMain.m_lngGetPlanTime(out dtTime);
            
            // After loading, the morning session is shown by default.
            m_thChangeTime(0);
        }

        /// <summary>
        /// Flag values outside 0 to 3 leave the pickers unchanged. For each session, a non-empty
        /// stored value is parsed by Convert.ToDateTime and shown as HH:mm. An empty value, or a
        /// table with no rows, falls back to that session's default.
        /// </summary>
        public void m_thChangeTime(int flag)
        {
            switch (flag)
            {
                case 0:
                    if (dtTime.Rows.Count > 0)
                    {
                        // For example, a stored "08:30:00" becomes "08:30", while an empty
                        // morningstart_chr shows "08:00".
                        if(!string.IsNullOrEmpty(dtTime.Rows[0]["morningstart_chr"].ToString()))
                        m_objViewer.m_DtpStart.Text = Convert.ToDateTime(dtTime.Rows[0]["morningstart_chr"].ToString()).ToString("HH:mm");
                        else
                        m_objViewer.m_DtpStart.Text = "08:00";
                        if (!string.IsNullOrEmpty(dtTime.Rows[0]["morningend_chr"].ToString()))
                        m_objViewer.m_DtpEnd.Text = Convert.ToDateTime(dtTime.Rows[0]["morningend_chr"].ToString()).ToString("HH:mm");
                        else
                        m_objViewer.m_DtpEnd.Text = "11:59";
                    }
                    else
                    {
                        m_objViewer.m_DtpStart.Text = "08:00";
                        m_objViewer.m_DtpEnd.Text = "11:59";
                    }
                    break;
                case 1:
                    if (dtTime.Rows.Count > 0)
                    {
                        if (!string.IsNullOrEmpty(dtTime.Rows[0]["noonstart_chr"].ToString()))
                        m_objViewer.m_DtpStart.Text = Convert.ToDateTime(dtTime.Rows[0]["noonstart_chr"].ToString()).ToString("HH:mm");
                        else
                        m_objViewer.m_DtpStart.Text = "12:00";
                        if (!string.IsNullOrEmpty(dtTime.Rows[0]["noonend_chr"].ToString()))
                        m_objViewer.m_DtpEnd.Text = Convert.ToDateTime(dtTime.Rows[0]["noonend_chr"].ToString()).ToString("HH:mm");
                        else
                        m_objViewer.m_DtpEnd.Text = "14:29";
                    }
                    else
                    {
                        m_objViewer.m_DtpStart.Text = "12:00";
                        m_objViewer.m_DtpEnd.Text = "14:29";
                    }
                    break;
                case 2:
                    if (dtTime.Rows.Count > 0)
                    {
                        // The afternoon default start is "12:00", the same as the noon default
                        // start.
                        if (!string.IsNullOrEmpty(dtTime.Rows[0]["afterstart_chr"].ToString()))
                        m_objViewer.m_DtpStart.Text = Convert.ToDateTime(dtTime.Rows[0]["afterstart_chr"].ToString()).ToString("HH:mm");
                        else
                        m_objViewer.m_DtpStart.Text = "12:00";
                        if (!string.IsNullOrEmpty(dtTime.Rows[0]["afterend_chr"].ToString()))
                        m_objViewer.m_DtpEnd.Text = Convert.ToDateTime(dtTime.Rows[0]["afterend_chr"].ToString()).ToString("HH:mm");
                        else
                        m_objViewer.m_DtpEnd.Text = "17:59";
                    }
                    else
                    {
                        m_objViewer.m_DtpStart.Text = "12:00";
                        m_objViewer.m_DtpEnd.Text = "17:59";
                    }
                    break;
                case 3:
                    if (dtTime.Rows.Count > 0)
                    {
                        if (!string.IsNullOrEmpty(dtTime.Rows[0]["eveningstart_chr"].ToString()))
                        m_objViewer.m_DtpStart.Text = Convert.ToDateTime(dtTime.Rows[0]["eveningstart_chr"].ToString()).ToString("HH:mm");
                        else
                        m_objViewer.m_DtpStart.Text = "18:00";
                        if (!string.IsNullOrEmpty(dtTime.Rows[0]["eveningend_chr"].ToString()))
                        m_objViewer.m_DtpEnd.Text = Convert.ToDateTime(dtTime.Rows[0]["eveningend_chr"].ToString()).ToString("HH:mm");
                        else
                        m_objViewer.m_DtpEnd.Text = "23:59";
                    }
                    else
                    {
                        m_objViewer.m_DtpStart.Text = "18:00";
                        m_objViewer.m_DtpEnd.Text = "23:59";
                    }
                    break;
            }
        }

        public void m_thUpdateTime(int flag)
        {
            // Only the two fields of the chosen session are filled; the others keep the value
            // object's defaults. The flag is passed along as well, so the update call knows which
            // pair to apply.
            clsOPDoctorPlanTime_VO objValue = new clsOPDoctorPlanTime_VO();
            switch (flag)
            {
                case 0:
                    objValue.m_strMorningStartTime = m_objViewer.m_DtpStart.Text.ToString();
                    objValue.m_strMorningEndTime = m_objViewer.m_DtpEnd.Text.ToString();
                    break;
                case 1:
                    objValue.m_strNoonStartTime = m_objViewer.m_DtpStart.Text.ToString();
                    objValue.m_strNoonEndTime = m_objViewer.m_DtpEnd.Text.ToString();
                    break;
                case 2:
                    objValue.m_strAfternoonStartTime = m_objViewer.m_DtpStart.Text.ToString();
                    objValue.m_strAfternoonEndTime = m_objViewer.m_DtpEnd.Text.ToString();
                    break;
                case 3:
                    objValue.m_strEveningStartTime = m_objViewer.m_DtpStart.Text.ToString();
                    objValue.m_strEveningEndTime = m_objViewer.m_DtpEnd.Text.ToString();
                    break;
            }

            // A result above 0 is success; anything else shows "保存失败" and keeps the old dtTime.
            long lngRes = m_objDoMain.m_lngUpdatePlanTime(flag,objValue);
            if (lngRes > 0)
            {
                MessageTip.Show(m_objViewer.m_btnSave, "保存成功", global::jalmeDor.Opd.Register.Dict.Gui.Properties.Resources.正常, 2000);
                // Reloading after the save keeps dtTime in step with the stored data for later
                // m_thChangeTime calls.
                dtTime = null;
                lngRes = m_objDoMain.m_lngGetPlanTime(out dtTime);
            }
            else
                MessageTip.Show(m_objViewer.m_btnSave, "保存失败", global::jalmeDor.Opd.Register.Dict.Gui.Properties.Resources.已停用, 2000);
        }
    }
}
