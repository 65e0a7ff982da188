/*
 * Creates, updates and reads the Autotasking.xml file next to the executable, which stores the
 * auto-balance tasks, a list of staff IDs and the hjalriria ID under configuration/AutoBalance.
 * m_blnMarkConfigFile builds the file once, with one addTask element per name from
 * TaskList.GetNames whose attributes come from TaskNode.GetAllProperty. The save, add and remove
 * methods each load the whole document, change one subtree and save it back, and they return false
 * without touching anything when the file does not exist. m_objGetTaskList turns the file back
 * into a TaskList. Each method catches its own exceptions, shows the message in a box and reports
 * failure through its return value.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using jalmeDor.Pub.Utility;
using System.IO;

namespace jalmeDor.Base.Autotasking.Gui
{
    /// <summary>
    /// 该类负责读、写Autotasking配置文件
    /// </summary>
    internal class ConfigManager
    {
        /// <summary>
        /// Fixed when the type is initialized, from the startup folder; every method reads and
        /// writes this one path.
        /// </summary>
        static string m_strFilePath = Application.StartupPath + @"\Autotasking.xml";
        /// <summary>
        /// 配置文件的存放物理路径
        /// </summary>
        public static string FilePath
        {
            get { return ConfigManager.m_strFilePath; }
        }

        /// <summary>
        /// 根据任务列表，标记配置文件
        /// </summary>
        /// <returns></returns>
        public static bool m_blnMarkConfigFile()
        {
            // An existing file is kept as it is, even if it lacks some elements, and counts as
            // success.
            if (System.IO.File.Exists(m_strFilePath))
            {
                return true;
            }

            try
            {
                // The writer produces only the skeleton
                // <configuration><AutoBalance/></configuration>; the child elements are added
                // through XmlDocument below, which is why the file is written, closed and then
                // read back.
                XmlTextWriter write = new XmlTextWriter(m_strFilePath, System.Text.Encoding.UTF8);

                write.WriteStartDocument();
                write.WriteStartElement("configuration");
                write.WriteStartElement("AutoBalance");
                write.WriteEndElement();
                write.WriteEndElement();
                write.WriteEndDocument();

                // Closing flushes the skeleton to disk before doc.Load reads it.
                write.Close();


                XmlDocument doc = new XmlDocument();
                // With no resolver, loading does not fetch any external DTD or entity the file may
                // reference.
                doc.XmlResolver = null;
                doc.Load(m_strFilePath);

                XmlNode jobsNode = doc.DocumentElement.SelectSingleNode("AutoBalance");

                // 任务列表
                XmlElement item = null;
                item = doc.CreateElement("TaskList");
                item.SetAttribute("Text", "任务列表");
                jobsNode.AppendChild(item);
                XmlNode taskNodes = item;
                // One addTask per known name, each carrying the CreateTaskNode defaults, e.g.
                // Name="OpdCharge", IsAllow="False", DefaultBalanceTime="23:59" plus its Text.
                foreach (string strName in TaskList.GetNames())
                {                    
                    item = doc.CreateElement("addTask");
                    Dictionary<string, string> obj = TaskNode.GetAllProperty(TaskList.CreateTaskNode(strName));
                    foreach (string strProp in obj.Keys)
                    {
                        item.SetAttribute(strProp, obj[strProp]);
                    }

                    taskNodes.AppendChild(item);
                }

                // The staff list starts empty. HjalririaID records the logged-in hjalriria, which
                // m_objGetTaskList reads back from its Value attribute.
                item = doc.CreateElement("EmpList");
                item.SetAttribute("Text", "日结人ID列表");
                jobsNode.AppendChild(item);

                item = doc.CreateElement("HjalririaID");
                // Taken from the global login state at creation time; this file is not regenerated
                // while it exists, so later logins do not change the value here.
                item.SetAttribute("Value", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                jobsNode.AppendChild(item);

                doc.Save(m_strFilePath);
                doc = null;
            }
            catch (Exception e)
            {
                // Any exception from writing, loading or saving ends here with a message box and a
                // false result.
                clsMessageBox.Show("生成配置文件失败。\r\n\r\n" + e.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 保存任务节点到配置文件末尾
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public static bool m_blnSaveTaskNode(TaskNode node)
        {
            // Starts false, so the missing-file check returns failure without creating the file;
            // m_blnMarkConfigFile has to run first.
            bool blnSuccess = false;

            if (!System.IO.File.Exists(m_strFilePath))
            {
                return blnSuccess;
            }

            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(m_strFilePath);
                
                XmlNode iNode = doc.DocumentElement;

                // The path AutoBalance/TaskList is assumed; if AutoBalance is missing, the next
                // call throws and the catch reports failure.
                iNode = iNode.SelectSingleNode("AutoBalance");
                iNode = iNode.SelectSingleNode("TaskList");
                if (iNode != null)
                {
                    foreach (var x in iNode.ChildNodes)
                    {
                        var task = x as XmlElement;
                        // Elements are matched by their Name attribute and only the first match is
                        // updated; if no element has node.Name, nothing is added, yet the file is
                        // saved and true is returned.
                        if (task.GetAttribute("Name") == node.Name)
                        {
                            // All four public properties are rewritten, so Name and Text are
                            // refreshed together with IsAllow and DefaultBalanceTime.
                            Dictionary<string, string> obj = TaskNode.GetAllProperty(node);
                            foreach (string strProp in obj.Keys)
                            {
                                task.SetAttribute(strProp, obj[strProp]);
                            }

                            break;
                        }
                    }
                }


                doc.Save(m_strFilePath);
                doc = null;

                blnSuccess = true;
            }
            catch (Exception e)
            {
                clsMessageBox.Show("保存任务节点失败。\r\n\r\n" + e.Message);
                blnSuccess = false;
            }

            return blnSuccess;
        }

        /// <summary>
        /// 保存日结人到配置文件末尾
        /// </summary>
        /// <param name="p_lstEmpId"></param>
        /// <returns></returns>
        public static bool m_blnAddEmpList(List<string> p_lstEmpId)
        {
            bool blnSuccess = false;

            // Null or empty input counts as failure and leaves the file untouched.
            if (p_lstEmpId == null || p_lstEmpId.Count == 0)
            {
                return blnSuccess;
            }

            if (!System.IO.File.Exists(m_strFilePath))
            {
                return blnSuccess;
            }

            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(m_strFilePath);
                
                XmlNode iNode = doc.DocumentElement;

                iNode = iNode.SelectSingleNode("AutoBalance");
                iNode = iNode.SelectSingleNode("EmpList");
                // If EmpList is missing, no IDs are appended, but the file is still saved and true
                // returned.
                if (iNode != null)
                {
                    foreach (XmlNode x in iNode.ChildNodes)
                    {
                        XmlElement emp = x as XmlElement;
                        // Element children give their Id attribute and any other child node gives
                        // its trimmed text, so both forms count as an existing ID.
                        string strExistId = emp == null ? x.InnerText.Trim() : emp.GetAttribute("Id").Trim();
                        if (p_lstEmpId.Contains(strExistId))
                        {
                            // This removes the ID from the caller's own list, so afterwards
                            // p_lstEmpId holds only the IDs being appended. Example: file has A
                            // and B, input [B, C] becomes [C] and one addEmp is written. Remove
                            // drops one copy per matching child, so a repeated input ID is
                            // appended.
                            p_lstEmpId.Remove(strExistId);
                        }
                    }

                    XmlElement el_stc = null;
                    // Each remaining ID becomes <addEmp Id="..."/> at the end of EmpList.
                    foreach (string strId in p_lstEmpId)
                    {
                        el_stc = doc.CreateElement("addEmp");
                        el_stc.SetAttribute("Id", strId);

                        iNode.AppendChild(el_stc);
                    }
                }
                
                doc.Save(m_strFilePath);
                doc = null;

                blnSuccess = true;
            }
            catch (Exception e)
            {
                clsMessageBox.Show("保存日结人失败。\r\n\r\n" + e.Message);
                blnSuccess = false;
            }

            return blnSuccess;
        }
        /// <summary>
        /// Deletes from EmpList every addEmp whose Id attribute is in p_lstEmpId, returning false
        /// for null or empty input, a missing file or any exception; IDs not in the file are
        /// ignored.
        /// </summary>
        public static bool m_blnRemoveEmpList(List<string> p_lstEmpId)
        {
            bool blnSuccess = false;

            if (p_lstEmpId == null || p_lstEmpId.Count == 0)
            {
                return blnSuccess;
            }

            if (!System.IO.File.Exists(m_strFilePath))
            {
                return blnSuccess;
            }

            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(m_strFilePath);

                XmlNode iNode = doc.DocumentElement;

                iNode = iNode.SelectSingleNode("AutoBalance");
                iNode = iNode.SelectSingleNode("EmpList");
                if (iNode != null)
                {
                    // Matches are gathered first and removed in a second loop, because removing
                    // nodes from ChildNodes while enumerating it would disturb the enumeration.
                    List<XmlElement> lstTemp = new List<XmlElement>();
                    foreach (XmlElement x in iNode.ChildNodes)
                    {
                        // Unlike m_blnAddEmpList, the Id attribute is compared without trimming.
                        if (p_lstEmpId.Contains(x.GetAttribute("Id")))
                        {
                            lstTemp.Add(x);
                        }
                    }

                    foreach (XmlNode x in lstTemp)
                    {
                        iNode.RemoveChild(x);
                    }
                }

                doc.Save(m_strFilePath);
                doc = null;

                blnSuccess = true;
            }
            catch (Exception e)
            {
                clsMessageBox.Show("保存日结人失败。\r\n\r\n" + e.Message);
                blnSuccess = false;
            }

            return blnSuccess;
        }

        /// <summary>
        /// 获取所有任务节点
        /// </summary>
        /// <returns></returns>
        public static TaskList m_objGetTaskList()
        {
            // Stays null for a missing file, an absent or empty TaskList, or any exception, so
            // callers must check for null.
            TaskList objResult = null;

            if (!System.IO.File.Exists(m_strFilePath))
            {
                return objResult;
            }
            
            try
            {
                /// 定义XML文件节点
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(m_strFilePath);
                XmlNode iNode = doc.DocumentElement;
                // iJobNode is kept so EmpList and HjalririaID can be looked up from it after iNode
                // is reused.
                XmlNode iJobNode = iNode.SelectSingleNode("AutoBalance");

                iNode = iJobNode.SelectSingleNode("TaskList");
                if (iNode != null && iNode.ChildNodes.Count > 0)
                {
                    objResult = new TaskList();

                    foreach (var x in iNode.ChildNodes)
                    {
                        var task =  x as XmlElement;

                        // The node starts from CreateTaskNode defaults, so Text is recomputed from
                        // the name; only IsAllow and DefaultBalanceTime are read from the file.
                        var node = TaskList.CreateTaskNode(task.GetAttribute("Name"));

                        bool blnIsAllow = false;
                        // TryParse accepts the "True"/"False" written by GetAllProperty,
                        // case-insensitively; a missing or unreadable value leaves false, so the
                        // task stays disabled.
                        bool.TryParse(task.GetAttribute("IsAllow"), out blnIsAllow);
                        node.IsAllow = blnIsAllow;

                        string strDefaultBalanceTime = task.GetAttribute("DefaultBalanceTime");
                        // GetAttribute returns an empty string for a missing attribute, so missing
                        // and empty both fall back to 23:59.
                        if (strDefaultBalanceTime == "")
                        {
                            strDefaultBalanceTime = "23:59";
                        }
                        node.DefaultBalanceTime = strDefaultBalanceTime;

                        // Keyed by the node's name; a second addTask with the same Name replaces
                        // the first.
                        objResult.Set(node.Name, node);
                    }

                    // Staff IDs and the hjalriria id are read only when at least one task was
                    // found.
                    iNode = iJobNode.SelectSingleNode("EmpList");
                    if (iNode != null && iNode.ChildNodes.Count > 0)
                    {
                        foreach (var x in iNode.ChildNodes)
                        {
                            var emp = (XmlElement)x;

                            string strId = emp.GetAttribute("Id");

                            // AddEmpId drops repeated IDs, so a duplicate in the file appears once
                            // in the result.
                            objResult.AddEmpId(strId);
                        }
                    }

                    iNode = iJobNode.SelectSingleNode("HjalririaID");
                    if (iNode != null)
                    {
                        // An element without a Value attribute makes Attributes["Value"] null, and
                        // this line throws into the catch.
                        objResult.strHJALRIRIAID = iNode.Attributes["Value"].Value;
                    }
                }
            }
            catch(Exception exp)
            {
                clsMessageBox.Show("获取所有任务节点失败。\r\n\r\n" + exp.Message);
                objResult = null;
            }

            return objResult;
        }
    }
}
