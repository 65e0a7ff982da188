/*
 * Loads a saved report layout from the CustomReport folder beside the assembly, fills it with data
 * from the custom report service, and prints or previews it. DoPrint and DoPreview follow the same
 * order. They read setting "3012" to set the report's print mark flag, load the .irpt XML and read
 * each SqlScript child into one DataTable. That table goes to the service together with
 * DicParameter, and the returned DataSet is added to the report. They then load the layout, apply
 * saved page settings when those fit, print or preview, and dispose. ReportName and DicParameter
 * are read at that point, so set them before calling.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Collections.Generic;

using System.Drawing.Design;

using System.Windows.Forms;
using System.Data;

using System.Xml.Serialization;
using System.Drawing.Printing;

namespace talvaNex
{
    public class PubReport 
    {
        private string reportName = "";
        /// <summary>
        /// Attached to each Report that DoPrint and DoPreview create, so handlers attached here
        /// before the call receive that report's parse errors.
        /// </summary>
        public ParseErrorEventHandler ParseError;
        public int intFormType=1;//纸张类型 1：a4-纵向

        public string ReportName
        {
            get { return reportName; }
            set { reportName = value; }
        }

        /// <summary>
        /// Handed unchanged to the service as the query parameters.
        /// </summary>
        private Dictionary<string, Dictionary<string, object>[]> m_dicParameter =null;//参入模板的参数<参数名，【参数名：值】列表>

        public Dictionary<string, Dictionary<string, object>[]> DicParameter
        {
            get { return m_dicParameter; }
            set { m_dicParameter = value; }
        }

        public void DoPrint()
        {
            Assembly asm = Assembly.GetAssembly(typeof(PubReport));
            FileInfo asmFi = new FileInfo(asm.Location);

            talvaNex.Report curReport = new Report();
            curReport.ParseError += this.ParseError;
            string m_strIsPrintIncMark = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("3012", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // Only the exact value "0" turns the mark off; any other value, null included, turns
            // it on.
            if (m_strIsPrintIncMark == "0")
            {
                curReport.m_blnIsPrintMark = false;
            }
            else
            {
                curReport.m_blnIsPrintMark = true;
            }            

            // For a ReportName of "Daily", the file read is <assembly
            // folder>\CustomReport\Daily.irpt.
            string path = asmFi.DirectoryName + "\\CustomReport\\" + reportName;


            XmlDocument xDoc = new XmlDocument();
            // With no resolver, loading does not fetch external resources such as DTDs or entities
            // that the file references.
            xDoc.XmlResolver = null;
            xDoc.Load(path + ".irpt");

            DataTable dt = new DataTable();
            foreach (XmlNode chNode in xDoc.DocumentElement.ChildNodes)
            {
                switch (chNode.Name)
                {
                    case "SqlScript":
                        // The node text is parsed as DataTable XML. Other child nodes are skipped
                        // here; the whole document still goes to curReport.Load.
                        dt.ReadXml(new StringReader(chNode.InnerText));
                        break;
                    default:
                        continue;
                }
            }

            DataSet ds = new DataSet();
            // Here the service is called only when the scripts produced rows. With no rows, an
            // empty DataSet is added.
            if (dt.Rows.Count != 0)
            {
                CustomReport.svc.clsCustomReportSvc objSvc = (CustomReport.svc.clsCustomReportSvc)jalmeDor.Base.ObjectGenerator.clsObjectGenerator.objCreatorObjectByType(typeof(CustomReport.svc.clsCustomReportSvc));
                ds = objSvc.m_GetCustomReportData(dt, m_dicParameter);
            }

            // The service may return null, in which case no data set is added.
            if (ds != null)
            {
                curReport.AddDataSet(ds);
            }

            curReport.Load(xDoc);

            // The saved printer setup applies only to form type 2 at the one hjalriria checked.
            // Otherwise the document keeps its own settings.
            if (this.intFormType == 2 && 
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.YAN_ATTACHED_HJALRIRIA)
            {
                PageSettings objPageSetting = m_strGetNursePageSetting();
                if (objPageSetting != null)
                {
                    curReport.doc.DefaultPageSettings = objPageSetting;
                    curReport.doc.PrinterSettings =objPageSetting.PrinterSettings;
                }
            }
           

            curReport.Print(false);

			curReport.Dispose();
        }

        /// <summary>
        /// Returns page settings saved in NursePrinterConfig.xml under the startup folder. It
        /// returns null when that file cannot be opened or deserialized, or when its printer name
        /// matches no installed printer. Callers then keep the report document's own settings.
        /// </summary>
        protected  PageSettings  m_strGetNursePageSetting()
        {
            Type treeType = typeof(PageSettings);
            XmlSerializer serializer = new XmlSerializer(treeType);
            PageSettings objPageSetting=null;
            try
            {
                // 读取用户的选择
                using (FileStream stream = new FileStream(System.Windows.Forms.Application.StartupPath + "//NursePrinterConfig.xml", FileMode.Open, FileAccess.Read))
                {
                    objPageSetting = (PageSettings)serializer.Deserialize(stream);
                }

                bool blncheck = false;

                for (int i = 0; i < PrinterSettings.InstalledPrinters.Count; i++)
                {
                    if (objPageSetting.PrinterSettings.PrinterName == PrinterSettings.InstalledPrinters[i])
                    {
                        blncheck = true;
                        break;
                    }
                }

                if (!blncheck)
                {
                    objPageSetting = null;
                }
            }
            catch
            {
            }

            return objPageSetting;
        }

        /// <summary>
        /// 预览
        /// </summary>
        public void DoPreview()
        {
            //获取报表规则
            Assembly asm = Assembly.GetAssembly(typeof(PubReport));
            FileInfo asmFi = new FileInfo(asm.Location);

            talvaNex.Report curReport = new Report();
            curReport.ParseError += this.ParseError;
            string m_strIsPrintIncMark = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("3012", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (m_strIsPrintIncMark == "0")
            {
                curReport.m_blnIsPrintMark = false;
            }
            else
            {
                curReport.m_blnIsPrintMark = true;
            }

            //获取自己定制报表
            string path = asmFi.DirectoryName + "\\CustomReport\\" + reportName;
            XmlDocument xDoc = new XmlDocument();
            xDoc.XmlResolver = null;

            xDoc.Load(path + ".irpt");


            DataTable dt = new DataTable();
            foreach (XmlNode chNode in xDoc.DocumentElement.ChildNodes)
            {
                switch (chNode.Name)
                {
                    case "SqlScript":
                        // Unlike DoPrint, blank script text is skipped, so a layout without a
                        // query can still preview.
                        if (chNode.InnerText.Trim() != "")
                        {
                            dt.ReadXml(new StringReader(chNode.InnerText));
                        }
                        break;
                    default:
                        continue;
                }
            }

            DataSet ds = new DataSet();
            
            // Unlike DoPrint, the service is always called, even with an empty table. Any
            // exception leaves ds as the empty DataSet, so the preview still opens.
            try
            {

                CustomReport.svc.clsCustomReportSvc objSvc = (CustomReport.svc.clsCustomReportSvc)jalmeDor.Base.ObjectGenerator.clsObjectGenerator.objCreatorObjectByType(typeof(CustomReport.svc.clsCustomReportSvc));
                ds = objSvc.m_GetCustomReportData(dt, m_dicParameter);
            }
            catch (Exception)
            {
                
            }
            
           

            if (ds != null)
            {
                curReport.AddDataSet(ds);
            }


            curReport.Load(xDoc);

            // Same rule as in DoPrint for applying the saved printer setup.
            if (this.intFormType == 2 &&
                        jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.YAN_ATTACHED_HJALRIRIA)
            {
                PageSettings objPageSetting = m_strGetNursePageSetting();
                if (objPageSetting != null)
                {
                    curReport.doc.DefaultPageSettings = objPageSetting;
                    curReport.doc.PrinterSettings = objPageSetting.PrinterSettings;
                }
            }

            curReport.Preview();

            curReport.Dispose();
        }
    }
}
