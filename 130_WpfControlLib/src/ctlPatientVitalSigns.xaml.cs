/*
 * Shows a patient's latest vital signs on one line in txtBlockDetail and lets the user open the
 * full charts. m_mthShowData clears the block and stores the register id in Image1.Tag. It then
 * loads the default temperature-chart data for that id and writes the latest value of each type-1
 * item, prefixed with a date. Clicking Image1 raises ClickDetail with the stored id. The two
 * buttons instead open chart forms for the id in clsGlobalValueTool.s_objGlobalPatient, not the id
 * passed to m_mthShowData.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using jalmeDor;
using System.Windows.Markup;
using System.Windows.Input;
using System.Windows.Documents;
using System.Xml;

namespace WpfControlLib
{
    /// <summary>
    /// Interaction logic for ctlPatientVitalSigns.xaml
    /// </summary>
    public partial class ctlPatientVitalSigns : UserControl
    {
        #region "CLASSES"

        /// <summary>
        /// A plain holder for an item name, value and time, all kept as strings.
        /// </summary>
        public class PatientVitalSign
        {
            private string _strItemName;
           
            private string _strValue;
            
            private string _strDateTime;
            
            public string ItemName
            {
                get { return _strItemName; }
                set { _strItemName = value; }
            }
            public string m_Value
            {
                get { return _strValue; }
                set { _strValue = value; }
            }
            public string m_DateTime
            {
                get { return _strDateTime; }
                set { _strDateTime = value; }
            }
        }
        #endregion "CLASSES"

        #region "Events"

        /// <summary>
        /// Raised by Image_MouseLeftButtonDown with the register id held in Image1.Tag.
        /// </summary>
        public event ClickDetailHandle ClickDetail;
        public delegate void ClickDetailHandle(object sender, string strRegisterID);

        #endregion "Events"

        private jalmeDor.Base.Global.Data.clsGlobalPatientBaseInfo_VO m_objFirstInfo;

        public ctlPatientVitalSigns()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 获取生命体征
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <returns></returns>
        private string m_strPatientVitalSigns(string p_strRegisterID)
        {
            string strResultInfo = string.Empty;
            clsGetEMRShareDataDomain clsGetEmedDomain = new clsGetEMRShareDataDomain();
            // The result string comes back through the out parameter; lngRes is not read.
            long lngRes = clsGetEmedDomain.m_lngGetPatientVitalSigns(p_strRegisterID,out strResultInfo);
            clsGetEmedDomain = null;
            return strResultInfo;
        }

        public void m_mthShowData(string p_strRegisterID)
        {
            m_mthClearData();
            // The click handler reads the id from Tag. It is stored before loading, so a click
            // still raises ClickDetail when no values are shown.
            Image1.Tag = p_strRegisterID;
            m_mthSetDataToGuiNew(p_strRegisterID);
        }

        private void m_mthSetDataToGuiNew(string p_strRegisterID)
        {
            jalmeDor.Pub.TempCharTool.ValueObject.TempChatDaysInfoVO objInfo = jalmeDor.Pub.TempCharTool.Gui.TempChatPublicMethod.GetPatientDefaultTempChatInfoByRegesterID(p_strRegisterID);
            setInfo(objInfo);
        }

        private void setInfo(jalmeDor.Pub.TempCharTool.ValueObject.TempChatDaysInfoVO vo)
        {
            string strDefineData = "";
            bool flag = false;
            // Year 1000 serves as the lowest start value. After the loops it holds the latest
            // record time of the last type-1 item that has records, not the latest time across all
            // items. For example, if the first item's latest record is day 5 and the second's is
            // day 3, day 3 is shown.
            DateTime LastDateTime = new DateTime(1000, 1, 1);

            // A null result leaves the block as cleared by m_mthShowData.
            if (vo == null) return;

            foreach (jalmeDor.Pub.TempCharTool.ValueObject.Item item in vo.Items)
            {
                if (item.ItemType == 1)
                {
                    //有数据指标
                    flag = true;

                    //取最后记录
                    DateTime cit = new DateTime(1000, 1, 1);
                    // An item with no records still appears, as "Name:" with no value.
                    string lastvalue = "";
                    foreach (jalmeDor.Pub.TempCharTool.ValueObject.RecordItem recorditem in item.ItemRecord)
                    {
                        // Using >= means that among records with equal times, the later one in the
                        // list wins.
                        if (recorditem.RecordTime >= cit)
                        {
                            cit = recorditem.RecordTime;
                            LastDateTime = recorditem.RecordTime;
                            lastvalue = recorditem.Value;
                        }
                    }

                    // For example, items T and P with latest values 36.5 and 80 build "T:36.5
                    // P:80   ".
                    strDefineData += item.ItemName + ":" +lastvalue + "   ";
                 }
            }

            // Only when at least one type-1 item exists is the date prefixed with two spaces and
            // the text shown; otherwise the block stays empty.
            if (flag)
            {
                strDefineData =strDefineData.Insert(0,LastDateTime.ToShortDateString() + "  ");
                txtBlockDetail.Text = strDefineData;
            }
        }

        /// <summary>
        /// Reads the first TEMP, PULSE, RESP and BP nodes under PATIENT. For each one it takes its
        /// first child's text as the value and its second child's text as the time, adds a run with
        /// the unit, and builds the same text into the tooltip.
        /// </summary>
        private void m_mthSetDataToGUI(string p_strDataXML)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, LoadXml does not fetch external DTDs or entities that the XML
                // refers to.
                doc.XmlResolver = null;
                doc.LoadXml(p_strDataXML);
                if (doc != null)
                {

                    XmlNodeList xmlnodelist = doc.SelectNodes("//PATIENT/TEMP");
                    string strdetail1 = "";
                    if (xmlnodelist != null && xmlnodelist.Count > 0)
                    {                       
                        // This throws if the node has fewer than two children or a child has no
                        // text. The catch then keeps the runs already added but skips setting the
                        // tooltip.
                        string strTemp = string.Format("    体温:{0}(℃)  {1}  ，    ", xmlnodelist[0].ChildNodes[0].FirstChild.Value, xmlnodelist[0].ChildNodes[1].FirstChild.Value);
                        txtBlockDetail.Inlines.Add(new Run(strTemp));
                        strdetail1 += strTemp;
                    }
                    xmlnodelist = null;
                    xmlnodelist = doc.SelectNodes("//PATIENT/PULSE");
                    if (xmlnodelist != null && xmlnodelist.Count > 0)
                    {
                        string strPulse = string.Format("脉搏:{0}(次/分)  {1}  ，    ", xmlnodelist[0].ChildNodes[0].FirstChild.Value, xmlnodelist[0].ChildNodes[1].FirstChild.Value);
                        txtBlockDetail.Inlines.Add(new Run(strPulse));
                        strdetail1 += strPulse;
                    }
                    xmlnodelist = null;
                    xmlnodelist = doc.SelectNodes("//PATIENT/RESP");
                    if (xmlnodelist != null && xmlnodelist.Count > 0)
                    {
                        string strResp = string.Format("呼吸:{0}(次/分)  {1}  ，    ", xmlnodelist[0].ChildNodes[0].FirstChild.Value, xmlnodelist[0].ChildNodes[1].FirstChild.Value);
                        txtBlockDetail.Inlines.Add(new Run(strResp));
                        strdetail1 += strResp;
                    }
                    xmlnodelist = null;
                    xmlnodelist = doc.SelectNodes("//PATIENT/BP");
                    if (xmlnodelist != null && xmlnodelist.Count > 0)
                    {
                        string strBp = string.Format("血压:{0}(mmHg)  {1}    ", xmlnodelist[0].ChildNodes[0].FirstChild.Value, xmlnodelist[0].ChildNodes[1].FirstChild.Value);
                        txtBlockDetail.Inlines.Add(new Run(strBp));
                        strdetail1 += strBp;
                    }
                    xmlnodelist = null;

                    // The tooltip repeats the whole line, so text that is cut off in the block can
                    // still be read.
                    txtBlockDetail.ToolTip = strdetail1;
                }


            }
            catch (Exception ex)
            {
                string strError = ex.Message;
            }
        }

        public void m_mthClearData()
        {
            // Setting Text removes runs added by either display method.
            txtBlockDetail.Text = "";
        }


    
        private void Image_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // An empty or missing id raises no event.
            if (Image1.Tag == null || Image1.Tag.ToString()=="") return;
            if (ClickDetail != null) ClickDetail(sender, Image1.Tag.ToString());
        }

        private void Image_MouseEnter(object sender, MouseEventArgs e)
        {
            // The cursor is set on the whole control, and the leave handler sets it back to the
            // arrow.
            this.Cursor = Cursors.Hand;            
        }

        private void Image_MouseLeave(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.Arrow;            
        }

        private void Image1_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {

        }


        private void btnThreeMeasure_Click(object sender, RoutedEventArgs e)
        {
            // Uses the global current patient's register id, not the one stored in Image1.Tag.
            jalmeDor.Pub.TempCharTool.Gui.TempChatPublicMethod.OpenTempChatDefaultFormByRegisterID(jalmeDor.Base.Global.Info.clsGlobalValueTool.s_objGlobalPatient.m_strRegisterID);
        }

        private void btnThreeMeasureMore_Click(object sender, RoutedEventArgs e)
        {
            jalmeDor.Pub.TempCharTool.Gui.DataMethod dm = new jalmeDor.Pub.TempCharTool.Gui.DataMethod();
            dm.OpenGrid(jalmeDor.Base.Global.Info.clsGlobalValueTool.s_objGlobalPatient.m_strRegisterID);

            // A chart is opened only when OpenGrid leaves a non-empty OpenFormId.
            if (!string.IsNullOrEmpty(dm.OpenFormId))
                jalmeDor.Pub.TempCharTool.Gui.TempChatPublicMethod.OpenTempChatByID(dm.OpenFormId, jalmeDor.Base.Global.Info.clsGlobalValueTool.s_objGlobalPatient.m_strRegisterID);
        }

       
    }
}
