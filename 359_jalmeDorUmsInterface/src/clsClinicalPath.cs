/*
 * Connects the workstation to an external clinical-pathway form library, loaded at run time from
 * the interface folder under the application's start-up directory. Each bridging method loads the
 * library, creates a new loader object and passes its arguments to a method with the same purpose,
 * bound late through dynamic. It returns that method's string result unchanged. No loader object
 * or other state is kept between calls, so this class imposes no order of calls on callers. The
 * remaining methods build XML strings of ORDERS and ORDER elements that describe orders to add or
 * delete.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Info;
using System.IO;

namespace jalmeDor.Ums.Interface
{
    /// <summary>
    /// Holds no fields; every method works only from its arguments and the library files it loads.
    /// </summary>
    public class clsClinicalPath
    {
        /// <summary>
        /// 检查是否需要升级dll
        /// 重要
        /// </summary>
        public void m_CheckSystemUpdate()
        {
            // The update check uses its own library file, separate from the form loader used by
            // the other methods; if the file is missing, LoadFrom throws, and nothing here catches
            // it.
            Assembly Section = Assembly.LoadFrom(System.Windows.Forms.Application.StartupPath + "\\interface\\MCP.FormLoader.Update.dll");
            // CreateInstance returns null when the type name is not found in the library, and the
            // dynamic call on the next line then fails at run time rather than at compile time.
            dynamic MyMCP = Section.CreateInstance("MCP.FormLoader.FormLoaderUpdate");
            // Because the call is bound at run time, a renamed or changed method in the library
            // only shows up as a runtime binder exception when this line runs.
            MyMCP.CheckSystemUpdate();
        }

        /// <summary>
        /// 初始化工作站（M<==>S），必须先保证工作站连接成功，防止错误。
        /// </summary>
        public void m_InitializeMCP()
        {
            // Later calls that load the same path get back the assembly already loaded, but each
            // call still creates a new loader object.
            Assembly Section = Assembly.LoadFrom(System.Windows.Forms.Application.StartupPath + "\\interface\\MCP.FormLoader.dll");
            dynamic MyMCP = Section.CreateInstance("MCP.FormLoader.FormLoader");
            MyMCP.InitializeMCP();
        }

        /// <summary>
        /// 医生站判断报医嘱时联动路径
        /// </summary>
        /// <param name="p_strDoctorID"></param>
        /// <param name="p_strDepartmentID"></param>
        /// <param name="p_strPatientID"></param>
        /// <param name="p_intVisitID"></param>
        /// <param name="p_strICD"></param>
        /// <returns></returns>
        public string m_IsLoaderPathWayImportFrm(string p_strDoctorID,
            string p_strDepartmentID, string p_strPatientID, string p_intVisitID, string p_strICD)
        {
            Assembly Section = Assembly.LoadFrom(System.Windows.Forms.Application.StartupPath + "\\interface\\MCP.FormLoader.dll");
            dynamic MyMCP = Section.CreateInstance("MCP.FormLoader.FormLoader");
            // The five strings, including the ICD code, are passed through untouched and in the
            // same order; the result is whatever the library method returns.
            return MyMCP.IsLoaderPathWayImportFrm(p_strDoctorID, p_strDepartmentID, p_strPatientID, p_intVisitID, p_strICD);
        }

        /// <summary>
        /// 医生站报医嘱时联动路径
        /// </summary>
        /// <param name="p_strDoctorID"></param>
        /// <param name="p_strDepartmentID"></param>
        /// <param name="p_strPatientID"></param>
        /// <param name="p_intVisitID"></param>
        /// <returns></returns>
        public string m_LoaderPathWayImportFrm(string p_strDoctorID,
            string p_strDepartmentID, string p_strPatientID, string p_intVisitID)
        {
            Assembly Section = Assembly.LoadFrom(System.Windows.Forms.Application.StartupPath + "\\interface\\MCP.FormLoader.dll");
            dynamic MyMCP = Section.CreateInstance("MCP.FormLoader.FormLoader");
            // Same forwarding as the previous method, without the ICD code.
            return MyMCP.LoaderPathWayImportFrm(p_strDoctorID, p_strDepartmentID, p_strPatientID, p_intVisitID);
        }

        /// <summary>
        /// 医生站执行医嘱界面
        /// </summary>
        /// <param name="p_strDoctorID"></param>
        /// <param name="p_strPatientID"></param>
        /// <param name="p_intVisitID"></param>
        public string m_LoaderDoctorExcuteFrm(string p_strDoctorID, string p_strDoctorName, string p_strDepartmentID, string p_strPatientID, string p_intVisitID)
        {

            #region 记录调用方法
            // The block up to the region end appends one line per call to a text log before the
            // form opens; p_strDoctorName is used only here and is not passed on to the library.
            clsGetCurrentTime objCurrentTime = new clsGetCurrentTime();
            // Only IOException and UnauthorizedAccessException are swallowed, so a missing folder
            // (DirectoryNotFoundException is an IOException) or a locked file does not stop the
            // form from opening; any other exception, such as one from the database time lookup,
            // propagates and skips the form call.
            try
            {
            // Both branches write the same line; the first creates the file when it is absent, the
            // second appends to an existing one.
            if (!File.Exists("D:\\code\\ClinicalPathway.txt"))
            {
                FileStream fileStream1 = new FileStream("d:\\code\\ClinicalPathway.txt", FileMode.Create, FileAccess.Write);
                StreamWriter writer = new StreamWriter(fileStream1);
                // The time comes from the database rather than the local clock and is formatted
                // with the current culture, so a line reads like "<time>:     <name>(<id>)"
                // followed by CRLF.
                writer.Write(objCurrentTime.m_dtmDateTimeNowFromDB().ToString() + ":     " + p_strDoctorName + "(" + p_strDoctorID + ")" + "\r\n");
                writer.Close();
                // Closing the writer already flushes and closes the underlying stream, so closing
                // the stream here has no further effect.
                fileStream1.Close();
            }
            else
            {
                FileStream fileStream1 = new FileStream("d:\\code\\ClinicalPathway.txt", FileMode.Append, FileAccess.Write);
                StreamWriter writer = new StreamWriter(fileStream1);
                writer.Write(objCurrentTime.m_dtmDateTimeNowFromDB().ToString() + ":     " + p_strDoctorName + "(" + p_strDoctorID + ")" + "\r\n");
                writer.Close();
                fileStream1.Close();
            }
            }
            catch (IOException)
            {
            }
            catch (System.UnauthorizedAccessException)
            {
            }
            #endregion

            // The form call runs after the logging block whether or not the log write succeeded.
            Assembly Section = Assembly.LoadFrom(System.Windows.Forms.Application.StartupPath + "\\interface\\MCP.FormLoader.dll");
            dynamic MyMCP = Section.CreateInstance("MCP.FormLoader.FormLoader");
            // The library method receives four values: doctor, department, patient and visit, in
            // the order of this method's own parameters with the name left out.
            return MyMCP.LoaderDoctorExcuteFrm(p_strDoctorID, p_strDepartmentID, p_strPatientID, p_intVisitID);
        }

        /// <summary>
        /// 医生站报临床路径外指示
        /// </summary>
        /// <param name="p_strPatientID">门诊号(必要项)</param>
        /// <param name="p_intVisitID">门诊流水号(必要项)</param>
        /// <returns></returns>
        public string m_LoaderExtraOrderFrm(string p_strDoctorID, string p_strPatientID, string p_intVisitID, string p_stRorderXMLString, string p_strExtraOrderId = "")
        {
            Assembly Section = Assembly.LoadFrom(System.Windows.Forms.Application.StartupPath + "\\interface\\MCP.FormLoader.dll");
            dynamic MyMCP = Section.CreateInstance("MCP.FormLoader.FormLoader");
            // The optional extra order ID defaults to an empty string and is always passed on, so
            // the library method is always called with five arguments.
            return MyMCP.LoaderExtraOrderFrm(p_strDoctorID, p_strPatientID, p_intVisitID, p_stRorderXMLString, p_strExtraOrderId);
        }

        /// <summary>
        /// 医生站删除路径医嘱
        /// </summary>
        /// <param name="p_strPatientID">门诊号</param>
        /// <param name="p_intVisitID">门诊流水号</param>
        /// <param name="p_stRorderXMLString">XML结构的医嘱ID</param>
        /// <returns></returns>
        public string m_LoaderDelOrderFrm(string p_strDoctorID, string p_strPatientID, string p_intVisitID, string p_stRorderXMLString, string isNeedReason)
        {
            Assembly Section = Assembly.LoadFrom(System.Windows.Forms.Application.StartupPath + "\\interface\\MCP.FormLoader.dll");
            dynamic MyMCP = Section.CreateInstance("MCP.FormLoader.FormLoader");
            // isNeedReason is a string, not a boolean, and is passed on untouched, as in the
            // disable and stop methods below.
            return MyMCP.LoaderDelOrderFrm(p_strDoctorID, p_strPatientID, p_intVisitID, p_stRorderXMLString, isNeedReason);
        }

        /// <summary>
        /// 医生站临时更改路径医嘱
        /// </summary>
        /// <param name="p_strDoctorID"></param>
        /// <param name="p_strPatientID"></param>
        /// <param name="p_intVisitID"></param>
        /// <param name="p_stRorderXMLString"></param>
        /// <returns></returns>
        public string m_LoaderDisableOrderFrm(string p_strDoctorID, string p_strPatientID, string p_intVisitID, string p_stRorderXMLString, string isNeedReason)
        {
            Assembly Section = Assembly.LoadFrom(System.Windows.Forms.Application.StartupPath + "\\interface\\MCP.FormLoader.dll");
            dynamic MyMCP = Section.CreateInstance("MCP.FormLoader.FormLoader");
            return MyMCP.LoaderDisableOrderFrm(p_strDoctorID, p_strPatientID, p_intVisitID, p_stRorderXMLString, isNeedReason);
        }

        /// <summary>
        /// Follows the same pattern as the delete and disable methods, calling the library's
        /// stop-order method with the same five arguments.
        /// </summary>
        public string m_LoaderStopOrderFrm(string p_strDoctorID, string p_strPatientID, string p_intVisitID, string p_stRorderXMLString, string isNeedReason)
        {
            Assembly Section = Assembly.LoadFrom(System.Windows.Forms.Application.StartupPath + "\\interface\\MCP.FormLoader.dll");
            dynamic MyMCP = Section.CreateInstance("MCP.FormLoader.FormLoader");
            return MyMCP.LoaderStopOrderFrm(p_strDoctorID, p_strPatientID, p_intVisitID, p_stRorderXMLString, isNeedReason);
        }

        /// <summary>
        /// Takes only the patient and visit values; no doctor is passed to the library for a
        /// department change.
        /// </summary>
        public string m_LoaderChangeDeptPatient(string p_strPatientID, string p_intVisitID)
        {
            Assembly Section = Assembly.LoadFrom(System.Windows.Forms.Application.StartupPath + "\\interface\\MCP.FormLoader.dll");
            dynamic MyMCP = Section.CreateInstance("MCP.FormLoader.FormLoader");
            return MyMCP.LoaderChangeDeptPatient(p_strPatientID, p_intVisitID);
        }

        /// <summary>
        /// 医生站外指示时用于医嘱的生成
        /// </summary>
        /// <param name="clsCP"></param>
        /// <returns></returns>
        public string GetAddOrderInfo(clsClinicalPath_VO clsCP)
        {
            // Field values are appended as they are, so a null field gives an empty element such
            // as <DOSAGE></DOSAGE>.
            StringBuilder builder = new StringBuilder();
            // The single order is still wrapped in ORDERS, so the output has the same shape as the
            // array overload called with one element.
            builder.Append("<ORDERS><ORDER>");
            builder.Append("<ORDERID>" + clsCP.m_strOrderid + "</ORDERID>");
            builder.Append("<GROUPID>" + clsCP.m_strGroupid + "</GROUPID>");
            builder.Append("<ISMAINORDER>" + clsCP.m_strIsmainorder + "</ISMAINORDER>");
            builder.Append("<ORDERCODE>" + clsCP.m_strOrdercode + "</ORDERCODE>");
            builder.Append("<ORDERTYPE>" + clsCP.m_strOrdertype + "</ORDERTYPE>");
            builder.Append("<VALIDDAY>" + clsCP.m_strValidday + "</VALIDDAY>");
            builder.Append("<ORDERNAME>" + clsCP.m_strOrdername + "</ORDERNAME>");
            builder.Append("<DRUGSPEC>" + clsCP.m_strDrugspec + "</DRUGSPEC>");
            builder.Append("<DOSAGE>" + clsCP.m_strDosage + "</DOSAGE>");
            builder.Append("<DOSAGEUNIT>" + clsCP.m_strDosageunit + "</DOSAGEUNIT>");
            builder.Append("<AMOUNT>" + clsCP.m_strAmount + "</AMOUNT>");
            builder.Append("<AMOUNTUNIT>" + clsCP.m_strAmountunit + "</AMOUNTUNIT>");
            builder.Append("<DRUGUSAGE>" + clsCP.m_strDrugusage + "</DRUGUSAGE>");
            builder.Append("<USAGEFREQUENCY>" + clsCP.m_strUsagefrequency + "</USAGEFREQUENCY>");
            builder.Append("</ORDER></ORDERS>");
            return builder.ToString();
        }

        /// <summary>
        /// 医生站外指示时批量用于医嘱的生成
        /// </summary>
        /// <param name="clsCP"></param>
        /// <returns></returns>
        public string GetAddOrderInfo(clsClinicalPath_VO[] clsCP)
        {
            // An empty array yields just "<ORDERS></ORDERS>"; a null array throws when Length is
            // read.
            StringBuilder builder = new StringBuilder();
            builder.Append("<ORDERS>");
            // Orders appear in array order, each with its fourteen fields in the same order as the
            // single-order overload.
            for (int i = 0; i < clsCP.Length; i++)
            {
                builder.Append("<ORDER>");
                builder.Append("<ORDERID>" + clsCP[i].m_strOrderid + "</ORDERID>");
                builder.Append("<GROUPID>" + clsCP[i].m_strGroupid + "</GROUPID>");
                builder.Append("<ISMAINORDER>" + clsCP[i].m_strIsmainorder + "</ISMAINORDER>");
                builder.Append("<ORDERCODE>" + clsCP[i].m_strOrdercode + "</ORDERCODE>");
                builder.Append("<ORDERTYPE>" + clsCP[i].m_strOrdertype + "</ORDERTYPE>");
                builder.Append("<VALIDDAY>" + clsCP[i].m_strValidday + "</VALIDDAY>");
                builder.Append("<ORDERNAME>" + clsCP[i].m_strOrdername + "</ORDERNAME>");
                builder.Append("<DRUGSPEC>" + clsCP[i].m_strDrugspec + "</DRUGSPEC>");
                builder.Append("<DOSAGE>" + clsCP[i].m_strDosage + "</DOSAGE>");
                builder.Append("<DOSAGEUNIT>" + clsCP[i].m_strDosageunit + "</DOSAGEUNIT>");
                builder.Append("<AMOUNT>" + clsCP[i].m_strAmount + "</AMOUNT>");
                builder.Append("<AMOUNTUNIT>" + clsCP[i].m_strAmountunit + "</AMOUNTUNIT>");
                builder.Append("<DRUGUSAGE>" + clsCP[i].m_strDrugusage + "</DRUGUSAGE>");
                builder.Append("<USAGEFREQUENCY>" + clsCP[i].m_strUsagefrequency + "</USAGEFREQUENCY>");
                builder.Append("</ORDER>");
            }
            builder.Append("</ORDERS>");
            return builder.ToString();
        }

        /// <summary>
        /// 在医嘱界面删除医嘱情况下使用
        /// </summary>
        /// <param name="objOrderLst"></param>
        /// <returns></returns>
        public List<string> GetDelOrderInfo(List<clsClinicalPath_VO> objOrderLst)
        {
            // Unlike the array overloads, each order here becomes its own complete ORDERS
            // document, so three orders give a list of three strings in list order; an empty list
            // gives an empty list.
            List<string> retList = new List<string>();
            foreach (clsClinicalPath_VO objOrder in objOrderLst)
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("<ORDERS><ORDER>");
                builder.Append("<ORDERID>" + objOrder.m_strOrderid + "</ORDERID>");
                // Delete strings carry only the order ID and m_strMcpID, not the full order
                // details used when adding.
                builder.Append("<MCPID>" + objOrder.m_strMcpID + "</MCPID>");
                builder.Append("</ORDER></ORDERS>");
                retList.Add(builder.ToString());
            }
            return retList;
        }

        /// <summary>
        /// Produces the same string as a single element of the list overload above.
        /// </summary>
        public string GetDelOrderInfo(string p_strOrderid, string p_strMcpID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("<ORDERS><ORDER>");
            builder.Append("<ORDERID>" + p_strOrderid + "</ORDERID>");
            builder.Append("<MCPID>" + p_strMcpID + "</MCPID>");
            builder.Append("</ORDER></ORDERS>");
            return builder.ToString();
        }

        /// <summary>
        /// The two arrays are paired by index: p_strMcpID needs at least as many elements as
        /// p_strOrderid, or an IndexOutOfRangeException is thrown, and any extra entries in
        /// p_strMcpID are ignored.
        /// </summary>
        public string GetDelOrderInfo(string[] p_strOrderid, string[] p_strMcpID)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("<ORDERS>");
            // The loop length comes from the order ID array only; with order IDs {"1","2"} and MCP
            // IDs {"a","b"} the result is
            // <ORDERS><ORDER><ORDERID>1</ORDERID><MCPID>a</MCPID></ORDER><ORDER><ORDERID>2</ORDERID><MCPID>b</MCPID></ORDER></ORDERS>.
            for (int i = 0; i < p_strOrderid.Length; i++)
            {
                builder.Append("<ORDER>");
                builder.Append("<ORDERID>" + p_strOrderid[i] + "</ORDERID>");
                builder.Append("<MCPID>" + p_strMcpID[i] + "</MCPID>");
                builder.Append("</ORDER>");
            }
            builder.Append("</ORDERS>");
            return builder.ToString();
        }
    }
}
