using System.Drawing;
using System.Drawing.Printing;

namespace jalmeDor.Ana.Print.Tool
{
    public partial class clsAneRecordPrintToolBase
    {
        /// <summary>
        /// 每页表格之上的题头: 医院名称、"麻醉记录单"及病人一行、诊断手术一行.
        /// The page-form layout that filled m_objPrintTool for this header is in no file of the tree, so the
        /// chart printed under an empty band; this draws the title (m_mthPrintTitleInfo) and the patient
        /// lines from the record itself, above m_intGridYPosition.
        /// </summary>
        private void m_mthPrintPageHeader(PrintPageEventArgs e)
        {
            if (m_fotTitleFont == null || m_fotHeaderFont == null || m_slbBrush == null)
            {
                return;
            }
            m_mthPrintTitleInfo(e);
            if (m_objPrintInfo == null)
            {
                return;
            }
            using (Font fnt = new Font("SimSun", 10.5f))
            {
                string strName = "", strSex = "", strAge = "", strDept = "", strBed = "", strInPatientID = m_objPrintInfo.m_strInPatientID;
                if (m_objPrintInfo.m_objPatient != null)
                {
                    strName = m_objPrintInfo.m_objPatient.m_strName;
                    strSex = m_objPrintInfo.m_objPatient.m_strSex;
                    strAge = m_objPrintInfo.m_objPatient.m_strAge;
                    strDept = m_objPrintInfo.m_objPatient.m_strDaptName;
                    strBed = m_objPrintInfo.m_objPatient.m_strBedName;
                    if (!string.IsNullOrEmpty(m_objPrintInfo.m_objPatient.m_strInPatientID))
                    {
                        strInPatientID = m_objPrintInfo.m_objPatient.m_strInPatientID;
                    }
                }
                float fltY = m_intGridYPosition - 60;
                e.Graphics.DrawString("姓名：" + strName + "    性别：" + strSex + "    年龄：" + strAge + "    科室：" + strDept + "    床号：" + strBed
                    + "    住院号：" + strInPatientID, fnt, m_slbBrush, 40, fltY);
                e.Graphics.DrawString("术前诊断：" + m_objPrintInfo.m_strPre_Diagnose_All + "    拟施手术：" + m_objPrintInfo.m_strPre_OperationName_All
                    + "    麻醉方法：" + m_objPrintInfo.m_strAnaMode_All, fnt, m_slbBrush, 40, fltY + 22);
            }
        }
    }
}
