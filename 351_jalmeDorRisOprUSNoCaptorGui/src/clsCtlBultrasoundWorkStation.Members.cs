using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using jalmeDor.Pub.Utility;
using jalmeDor.Ris.Base.Utility.Gui;
using jalmeDor.Ris.ValueObject;

namespace jalmeDor.Ris.Opr.US_NoCaptor.Gui
{
    /// <summary>返回值常量 (the print set-up's hospital check)</summary>
    internal static class Const
    {
        public const int RESULT_ERROR = -1;
        public const int RESULT_SUCCESS = 1;
        public const string STR_MESSAGE_WARING = "警告信息";
    }

    /// <summary>
    /// 超声工作站 (无采集卡) 控制器: the members its other parts call but no part holds (from those calls).
    /// </summary>
    public partial class clsCtlBultrasoundWorkStation
    {
        /// <summary>采集卡类型 (XMLFile BUltraSoundCaptureCardType/setting@type); the previous value stays when absent.</summary>
        private void m_mthGetCardType()
        {
            try
            {
                if (!File.Exists(XMLFile)) return;
                XmlDocument doc = new XmlDocument();
                doc.Load(XMLFile);
                XmlNode node = doc.DocumentElement.SelectSingleNode("BUltraSoundCaptureCardType/setting");
                if (node != null && node.Attributes["type"] != null)
                {
                    m_strCaptureCardType = node.Attributes["type"].Value.Trim();
                }
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx.ToString());
            }
        }

        /// <summary>记录号 of the saved ultrasound number (m_mthISTheSavePID), "" when none.</summary>
        private string m_strGetRecordID(string p_strPathologyID)
        {
            string strRecordID;
            m_mthISTheSavePID(p_strPathologyID ?? string.Empty, out strRecordID);
            return strRecordID;
        }

        /// <summary>保存图像文件: the slot images not saved yet (pic.Tag null) become the report's image records.</summary>
        private void m_mthFileImage()
        {
            try
            {
                if (PicBox == null) return;
                m_mthSaveImages();
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx.ToString());
            }
        }

        /// <summary>登记列表 (the registered reports of today) refreshed.</summary>
        internal void m_mthShowPatientList()
        {
            string strToday = DateTime.Now.ToString("yyyy-MM-dd");
            System.Collections.Generic.List<clsUltraSoundReport> lstReport;
            System.Collections.Generic.List<object> lstParam = new System.Collections.Generic.List<object>();
            lstParam.Add(DateTime.Parse(strToday + " 00:00:00"));
            lstParam.Add(DateTime.Parse(strToday + " 23:59:59"));
            m_lngGetReportTitleList("t.applydate_dat between ? and ?", lstParam, out lstReport);
            m_objViewer.lsvRegisterList.Items.Clear();
            if (lstReport == null) return;
            int intNo = 0;
            foreach (clsUltraSoundReport objReport in lstReport)
            {
                ListViewItem lvi = new ListViewItem((++intNo).ToString());
                lvi.SubItems.Add(objReport.m_strOtherID);
                lvi.SubItems.Add(objReport.m_strPatientName);
                lvi.SubItems.Add(objReport.m_strSourceType);
                lvi.SubItems.Add(objReport.m_strCheckPart);
                lvi.Tag = objReport;
                m_objViewer.lsvRegisterList.Items.Add(lvi);
            }
        }

        /// <summary>突出显示: selects the registered item of the ultrasound number.</summary>
        private void m_mthHighShowPatient(string p_strPathologyID)
        {
            if (string.IsNullOrEmpty(p_strPathologyID)) return;
            foreach (ListViewItem lvi in m_objViewer.lsvRegisterList.Items)
            {
                bool blnHit = false;
                foreach (ListViewItem.ListViewSubItem sub in lvi.SubItems)
                {
                    if (sub.Text == p_strPathologyID) { blnHit = true; break; }
                }
                lvi.Selected = blnHit;
                if (blnHit) lvi.EnsureVisible();
            }
        }
    }
}
