/*
 * Holds only the reporting doctor of a pathology biopsy report as a string that starts empty, and
 * ToString returns a fixed label.
 */
using System;using System.Collections.Generic;using System.Text;
namespace jalmeDor.Ris.ValueObject
{
    /// <summary>
    ///病理活体组织检验报告单值对象
    /// </summary>
    [Serializable]
    public class clsReport_PhlyActive_T_VO
    {
        private string m_strReportDoctor = "";
        public string m_StrReportDoctor 
        {
            get { return m_strReportDoctor; }
            set { m_strReportDoctor = value; }
        }//报告医生

        public override string ToString()
        {
            return "病理活体组织检验报告书";
        }
    }
}
