/*
 * Shows a patient case summary in a text block. Given a register ID, it fetches a table of
 * paragraph rows through clsGetEMRShareDataDomain and parses each row's XAML into a ParagraphExt.
 * It keeps the text of three paragraph IDs and appends them to txtBlockDetail as two runs.
 * m_mthShowData clears the block before adding the new runs.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Data;
using System.Xml;
using jalmeDor;
using System.Data.SqlClient;
using System.Windows.Markup;
using System.IO;
using System.Windows.Documents;
using jalmeDor.EmrEditor.Elements;


namespace WpfControlLib
{
    /// <summary>
    /// Interaction logic for ctlPatientCaseSummary.xaml
    /// </summary>
    public partial class ctlPatientCaseSummary : UserControl
    {
        public ctlPatientCaseSummary()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 获取病历摘要
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <returns></returns>
        private DataTable m_strPatientCaseSummary(string p_strRegisterID)
        {
            string prompt = string.Empty;
            clsGetEMRShareDataDomain clsGetEmedDomain = new clsGetEMRShareDataDomain();
            DataTable TableReturn = new DataTable();
            // The table is passed by ref and returned as this call leaves it, so a caller may get
            // an empty table.
            long lngRes = clsGetEmedDomain.m_lngPatientInfo(p_strRegisterID, ref TableReturn);
            clsGetEmedDomain = null;
            return TableReturn;
        }

        private void m_mthSetDataToGUI(string p_strDataXML )
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, DTDs or external entities named in the input are not fetched
                // while loading.
                doc.XmlResolver = null;
                doc.LoadXml(p_strDataXML);
                if (doc != null)
                {

                    XmlNodeList xmlnodelist = doc.SelectNodes("//PATIENT/MAINDESC");
                    if (xmlnodelist != null && xmlnodelist.Count > 0)
                    {
                    }
                    xmlnodelist = null;
                    xmlnodelist = doc.SelectNodes("//PATIENT/CURRENT");
                    if (xmlnodelist != null && xmlnodelist.Count > 0)
                    {
                    }
                    xmlnodelist = null;
                    xmlnodelist = doc.SelectNodes("//PATIENT/DIAGNOSIS");
                    if (xmlnodelist != null && xmlnodelist.Count > 0)
                    {
                    }
                    xmlnodelist = null;
                }
            }
            catch (Exception ex)
            {
                string strError = ex.Message;
            }

        }

        /// <summary>
        /// Clearing first matters because later steps only append inlines, so a second call would
        /// otherwise stack new text after the old summary.
        /// </summary>
        public void m_mthShowData(string p_strRegisterID)
        {
            m_mthClearData();            
            m_mthSetDataToGUI2(m_strPatientCaseSummary(p_strRegisterID), txtBlockDetail);
        }
        
        private void m_mthSetDataToGUI2(DataTable dtReturn, TextBlock tbk)
        {
            try
            {
                string strMainDesc = string.Empty;
                string strCurrent = string.Empty;
                string strDiagnosis = string.Empty;
                foreach (DataRow dr in dtReturn.Rows)
                {
                   
                    StringReader sr = new StringReader(dr["paragraphvaluexml_vchr"].ToString());
                    XmlReader xmlReader = XmlReader.Create(sr);
                    // If the root element is not a ParagraphExt, the cast throws. The catch then
                    // shows the message, the loop stops and no runs are added.
                    ParagraphExt para = (ParagraphExt)XamlReader.Load(xmlReader);
                    if (para == null)
                    {
                        continue;
                    }
                    else if (dr["paragraphid_vchr"].ToString() == "000000000001")
                    {
                        // Line breaks are stripped so each paragraph stays on one line. The only
                        // break in the output is the one the format below adds.
                        strMainDesc = para.m_strGetParaContent().Replace("\n", "");
                    }
                    else if (dr["paragraphid_vchr"].ToString() == "000000000009")
                    {
                        strDiagnosis = para.m_strGetParaContent().Replace("\n", "");
                    }
                    else if (dr["paragraphid_vchr"].ToString() == "000000000002")
                    {
                        strCurrent = para.m_strGetParaContent().Replace("\n", "");
                    }

                }
                // For example, main text "A" and diagnosis "B" give "A  B" plus a newline, and the
                // current text then follows on the next line.
                string strdiagnosis = string.Format("{0}  {1}\n", strMainDesc, strDiagnosis);
                tbk.Inlines.Add(new Run(strdiagnosis));
                string strCurrentDesc = string.Format("{0}", strCurrent);
                tbk.Inlines.Add(new Run(strCurrentDesc));
            }
            catch (Exception ex)
            {
                string strError = ex.Message;
                MessageBox.Show(strError);
            }
        }

        


        public void m_mthClearData()
        {
            // Setting Text replaces all existing inlines, which leaves the block empty for the
            // runs added next.
            txtBlockDetail.Text = "";
        }
    }
}
