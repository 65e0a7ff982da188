/*
 * Shows a borderless pop-up in the bottom-right corner of the first screen that slides up into
 * view, reports how many unsigned consultation notices fall within a configured hour window for
 * the employee's departments, and flashes a tray icon while there are notices.
 * m_blnCheckConsultation loads the settings and departments, queries the consultation service and
 * updates the label and the flashing state. It also stores the employee ID, so it must run before
 * the tray actions, which call it again with that stored ID. Closing or showing notices only hides
 * the form; the tray menu's exit item is what closes it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Emr.IWcf;
using jalmeDor.Emr.ValueObject;
using System.Reflection;

namespace jalmeDor.Emr.Doctor.Intohjalriria.Gui.Consult
{
    public partial class frmEMR_RemindConsultation : Form
    {
        /// <summary>
        /// Tracks which icon the tray shows (1 = icon1, 2 = icon2), so timIcon_Tick knows which one
        /// to switch to.
        /// </summary>
        private int m_intShowIcon = 1;

        /// <summary>
        /// Full pop-up size, the same as the designer's client size of 329 by 145; ScrollUp grows
        /// the form toward heightMax.
        /// </summary>
        private int heightMax = 145;
        private int widthMax = 329;
        /// <summary>
        /// The {0} placeholder receives the notice count followed by its unit, so 3 notices fill it
        /// with "3条".
        /// </summary>
        private string m_strHintInfo = "接收到{0}会诊通知，请及时查收并回复。";
        private string m_strEmpID = string.Empty;
        /// <summary>
        /// Set once a check finds no current notices and flashing has stopped; a later check that
        /// finds notices restarts flashing only when this is set.
        /// </summary>
        private bool m_blnHasStop;

        Icon icon1;
        Icon icon2;

        public frmEMR_RemindConsultation()
        {
            InitializeComponent();

            // Each ImageList image is written to memory as a GIF and turned into an Icon through a
            // bitmap handle, because NotifyIcon.Icon takes an Icon, not an Image.
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            ilIcon.Images[0].Save(ms, System.Drawing.Imaging.ImageFormat.Gif);
            icon1 = System.Drawing.Icon.FromHandle(new System.Drawing.Bitmap(ms).GetHicon());
            ms.Dispose();

            ms = new System.IO.MemoryStream();
            ilIcon.Images[1].Save(ms, System.Drawing.Imaging.ImageFormat.Gif);
            icon2 = System.Drawing.Icon.FromHandle(new System.Drawing.Bitmap(ms).GetHicon());
            ms.Dispose();
        }

        /// <summary>
        /// 向上滚动
        /// </summary>
        private void timUp_Tick(object sender, EventArgs e)
        {
            ScrollUp();
        }

        /// <summary>
        /// 滚动
        /// </summary>
        private void ScrollUp()
        {
            // Each 10 ms tick adds 3 pixels of height and moves the top up 3 pixels, so the bottom
            // edge stays fixed. From a height of 0, the 49th tick takes it from 144 to 147, and
            // the next tick stops the timer.
            if (this.Height < heightMax)
            {
                this.Height = this.Height + 3;
                this.Location = new Point(Location.X, Location.Y - 3);
            }
            else
            {
                timUp.Enabled = false;
            }
        }

        /// <summary>
        /// 检查是否有会诊
        /// </summary>
        public bool m_blnCheckConsultation(string p_strEmpID)
        {
            m_strEmpID = p_strEmpID;
            string strConsultationAlert = string.Empty;
            int intRetardHour = 0;
            try
            {
                // If reading either setting throws, the alert mode stays empty and the method
                // returns false. An unparsable hour window stays 0.
                strConsultationAlert = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3009", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                string strRetardHour = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3008", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                int.TryParse(strRetardHour, out intRetardHour);
            }
            catch (Exception ex)
            {
            }
            if (string.IsNullOrEmpty(strConsultationAlert))
            {
                return false;
            }
            clsEmrDept_VO[] oblnEmrDept_VO_BLLS = null;
            // The department domain object is loaded from a DLL in the start-up folder by
            // reflection and called late-bound through dynamic.
            object dynDomain = Assembly.LoadFrom(Application.StartupPath + "\\Emr.PatientManage.Gui.dll")
                .CreateInstance("jalmeDor.Emr.PatientManage.Gui.clsHjalririaManagerDomain");
            long lngRes = ((dynamic)dynDomain).m_lngGetDeptInfoByEmp_All(p_strEmpID, out oblnEmrDept_VO_BLLS);

            if (oblnEmrDept_VO_BLLS == null || oblnEmrDept_VO_BLLS.Length == 0)
            {
                return false;
            }

            string[] strDeptIds = null;

            // Alert mode "0" watches every department of the employee. Any other value watches
            // only the first department flagged as the default inpatient department, and the check
            // fails if there is none.
            if (strConsultationAlert == "0")
            {
                strDeptIds = new string[oblnEmrDept_VO_BLLS.Length];
                for (int i = 0; i < oblnEmrDept_VO_BLLS.Length; i++)
                {
                    strDeptIds[i] = oblnEmrDept_VO_BLLS[i].m_strDEPTID_CHR;
                }
            }
            else
            {
                strDeptIds = new string[1];
                for (int i = 0; i < oblnEmrDept_VO_BLLS.Length; i++)
                {
                    if (oblnEmrDept_VO_BLLS[i].m_intDEFAULT_INPATIENT_DEPT_INT == 1)
                    {
                        strDeptIds[0] = oblnEmrDept_VO_BLLS[i].m_strDEPTID_CHR;
                        break;
                    }
                }

                if (string.IsNullOrEmpty(strDeptIds[0]))
                {
                    return false;
                }
            }

            oblnEmrDept_VO_BLLS = null;

            clsConsultationRecordContent[] oblnConsultationRecordContentS = null;

            Inf_clsConsultationService loinf_Service = clsServiceProxyFactory.Create<Inf_clsConsultationService>();
            loinf_Service.m_lngGetUnSignContent(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, strDeptIds, ref oblnConsultationRecordContentS);
            loinf_Service = null;
            if (oblnConsultationRecordContentS == null || oblnConsultationRecordContentS.Length == 0)
            {
                // No unsigned notices: the tray shows icon2 steadily, and m_blnHasStop records
                // that flashing must be restarted when notices appear again.
                m_lblInfo.Text = "当前没有需要处理的会诊通知";
                timIcon.Enabled = false;
                HintIcon.Icon = icon2;
                m_intShowIcon = 2;
                m_blnHasStop = true;
                return false;
            }

            DateTime dtmNow= (new clsGetCurrentTime()).m_dtmDateTimeNow();
            int intCount = 0;
            for (int i = 0; i < oblnConsultationRecordContentS.Length; i++)
            {
                // Only notices no older than the hour window are counted. With a window of 24, a
                // 30-hour-old notice is skipped and a 5-hour-old one counts; with 0, only notices
                // dated at or after the current time count.
                if ((dtmNow - oblnConsultationRecordContentS[i].m_dtmConsultationDate).TotalHours > intRetardHour)
                {
                    continue;
                }
                intCount++;
            }
            if (intCount == 0)
            {
                m_lblInfo.Text = "当前没有需要处理的会诊通知";
                timIcon.Enabled = false;
                HintIcon.Icon = icon2;
                m_intShowIcon = 2;
                m_blnHasStop = true;
                return false;
            }

            m_lblInfo.Text = string.Format(m_strHintInfo, intCount + "条");

            if (m_blnHasStop)
            {
                timIcon.Enabled = true;
            }

            oblnConsultationRecordContentS = null;

            return true;
        }

        private void m_cmdClose_Click(object sender, EventArgs e)
        {
            // Hides the pop-up rather than closing it, so the tray icon can bring it back.
            this.Hide();
            HintIcon.Visible = true;
        }

        private void m_cmdShowRemind_Click(object sender, EventArgs e)
        {
            frmConsultationSearch frmSearch = new frmConsultationSearch();

            // Opens the consultation search form with the argument "0", then hides the pop-up like
            // the close button does.
            frmSearch.m_mthOpenThis("0");

            this.Hide();
            HintIcon.Visible = true;
        }

        /// <summary>
        /// 加载窗体
        /// </summary>
        private void frmEMR_RemindConsultation_Load(object sender, EventArgs e)
        {
            Screen[] screen = Screen.AllScreens;
            Screen screenFirst = screen[0];
            // Starts just below the bottom of the working area at height 0, so the timUp slide
            // reveals the form from the screen edge.
            this.Location = new Point(screenFirst.WorkingArea.Width - widthMax, screenFirst.WorkingArea.Height);
            this.Width = widthMax;
            this.Height = 0;
            this.Show();
            timUp.Enabled = true;
            timIcon.Enabled = true;
        }

        /// <summary>
        /// 托盘图标 显示
        /// </summary>
        public void ShowConsultationForm(Object sender, EventArgs e)
        {
            // Reached by double-clicking the tray icon or through the "查看" menu item. It refreshes
            // the count and the flashing state with the stored employee ID before showing the
            // form.
            m_blnCheckConsultation(m_strEmpID);
            this.Height = 182;
            Screen[] screen = Screen.AllScreens;
            Screen screenFirst = screen[0];
            this.Location = new Point(screenFirst.WorkingArea.Width - widthMax, screenFirst.WorkingArea.Height - heightMax);
            this.Show();
        }

        /// <summary>
        /// 托盘图标 退出
        /// </summary>
        public void ExitSelect(Object sender, EventArgs e)
        {
            // Reached through the tray menu's "退出" item. Stopping the timer keeps it from setting
            // the icon again after the icon is hidden.
            HintIcon.Visible = false;
            timIcon.Enabled = false;
            this.Close();
        }

        /// <summary>
        /// 图标闪烁
        /// </summary>
        private void timIcon_Tick(object sender, EventArgs e)
        {
            // Every 600 ms the tray icon switches between icon1 and icon2, which makes it flash.
            if (m_intShowIcon == 1)
            {
                HintIcon.Icon = icon2;
                m_intShowIcon = 2;
            }
            else
            {
                HintIcon.Icon = icon1;
                m_intShowIcon = 1;
            }
        }

        private void frmEMR_RemindConsultation_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Removes the tray icon whenever the form closes, whatever the reason for closing.
            HintIcon.Visible = false;
        }
    }
}
