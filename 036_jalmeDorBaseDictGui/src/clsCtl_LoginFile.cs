/*
 * Flattens the single-root tree in the login-file view into a list of records and passes that list
 * to the print-setting object for import. A message is shown only when the import returns a
 * positive count. Each node gets a module id from a counter on the controller, plus its parent's
 * id, a name and value split from its text, and its parent's full path. The import method handles
 * the root and its direct children, and a recursive helper handles deeper levels.
 * Set_GUI_Apperance must bind the viewer before importing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using jalmeDor;

using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.ObjectGenerator;




namespace jalmeDor.Base.Dict.Gui
{
    /// <summary>
    /// Controller class for view LoginFile
    /// </summary>
    public class clsCtl_LoginFile : clsController_Base
    {

        /// <summary>
        /// Assigned only in Set_GUI_Apperance; m_mthImportLoginFile reads its tree, so importing
        /// before that call throws a NullReferenceException.
        /// </summary>
        private frmLoginFile m_objViewer;
        private clsDcl_PrintSetting m_objPrintSetting;
        /// <summary>
        /// Shared by the import method and the recursive helper, which both append to it; it is
        /// cleared at the start of each import.
        /// </summary>
        List<clsLoginFile> objLstLoginFile;
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            m_objViewer = (frmLoginFile)frmMDI_Child_Base_in;
        }


        /// <summary>
        /// Id counter that is never reset, so a second import on the same controller keeps counting
        /// from where the first stopped. On the first import the root gets 1000001 and its first
        /// child 1000002.
        /// </summary>
        private int patient=1000000;
        // constructor
        public clsCtl_LoginFile()
        {
            objLstLoginFile = new List<clsLoginFile>();

            m_objPrintSetting = new clsDcl_PrintSetting();
        }

        public void m_mthImportLoginFile()
        {
            // Without this, records from an earlier import would be sent again.
            objLstLoginFile.Clear();
            if (m_objViewer.treeView1.Nodes.Count > 0)
            {
                // Only a tree with exactly one root is imported; zero or several roots do nothing
                // and show no message.
                if (m_objViewer.treeView1.Nodes.Count == 1)
                {
                    clsLoginFile newclsloginfile = new clsLoginFile();
                    // The root's parent id is left empty to mark it as top level, and its parent
                    // path is never set.
                    patient = patient + 1;
                    string strpatientid = patient.ToString();
                    newclsloginfile.strModuleid = patient.ToString();
                    newclsloginfile.strName = m_objViewer.treeView1.Nodes[0].Text;
                    newclsloginfile.strValue = "";
                    newclsloginfile.strPatientID = "";
                    objLstLoginFile.Add(newclsloginfile);
                    try
                    {
                        if (m_objViewer.treeView1.Nodes[0].Nodes.Count > 0)
                        {
                            foreach (TreeNode treeNode in m_objViewer.treeView1.Nodes[0].Nodes)
                            {

                                patient = patient + 1;
                                string strpatientids = patient.ToString();
                                clsLoginFile newclsloginfiles = new clsLoginFile();
                                newclsloginfiles.strModuleid = patient.ToString();
                                // The limit of 2 splits at the first '=' only. "a=b=c" gives name
                                // "a" and value "b=c", while text without '=' becomes the whole
                                // name with an empty value.
                                string[] strTreeView = treeNode.Text.Split(new char[] { '=' }, 2);
                                if (strTreeView.Length > 1)
                                {
                                    newclsloginfiles.strName = strTreeView[0].ToString();
                                    newclsloginfiles.strValue = strTreeView[1].ToString();
                                }
                                else
                                {
                                    newclsloginfiles.strName = strTreeView[0].ToString();
                                    newclsloginfiles.strValue = "";
                                }
                                // These nodes are children of the root, so the parent is always
                                // present here and the path is the root's text.
                                if (treeNode.Parent != null)
                                {
                                    newclsloginfiles.strPraentPath = treeNode.Parent.FullPath.ToString();
                                }
                                else
                                {
                                    newclsloginfiles.strPraentPath = "";
                                }
                                newclsloginfiles.strPatientID = strpatientid;
                                objLstLoginFile.Add(newclsloginfiles);
                                // Recursing before the next sibling numbers ids depth-first: root
                                // 1000001, child A 1000002, A's descendants next, then sibling B.
                                m_mthTreeToList(treeNode, strpatientids);
                            }
                        }

                        if (objLstLoginFile.Count > 0)
                        {

                            clsLogText objLogText = new clsLogText();
                            for (int i = 0; i < objLstLoginFile.Count; i++)
                            {
                                // LogError is used here as a trace, writing one line per record
                                // before the import.
                                objLogText.LogError("Moduleid: " + objLstLoginFile[i].strModuleid + " Name: " + objLstLoginFile[i].strName + " ParentID: " + objLstLoginFile[i].strPatientID.ToString() + "\n");
                            }
                        }
                        // A zero or negative result gives no feedback, and an exception from any
                        // step in this block is only logged.
                        if (m_objPrintSetting.m_lngImportToOracle(objLstLoginFile) > 0)
                        {
                            MessageBox.Show("导入成功", "提示");

                        }

                    }
                    catch (Exception ex)
                    {
                        clsLogText ObjLogText = new clsLogText();
                        ObjLogText.LogError(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Adds every descendant of treeNode depth-first, giving each direct child strPatientID
        /// (treeNode's own id) as its parent id and passing the child's new id down to its
        /// children.
        /// </summary>
        private void m_mthTreeToList(TreeNode treeNode, string strPatientID)
        {
            if (treeNode.Nodes.Count > 0)
            {
                foreach (TreeNode node in treeNode.Nodes)
                {
                    patient = patient + 1;
                    string strpatientids = patient.ToString();
                    clsLoginFile newclsloginfile = new clsLoginFile();
                    newclsloginfile.strModuleid = strpatientids;
                    string[] strTreeView = node.Text.Split(new char[] { '=' }, 2);
                    if (strTreeView.Length > 1)
                    {
                        newclsloginfile.strName = strTreeView[0].ToString();
                        newclsloginfile.strValue = strTreeView[1].ToString();
                    }
                    else
                    {
                        newclsloginfile.strName = strTreeView[0].ToString();
                        newclsloginfile.strValue = "";
                    }
                    if (node.Parent != null)
                    {
                        newclsloginfile.strPraentPath = node.Parent.FullPath.ToString();
                    }
                    else
                    {
                        newclsloginfile.strPraentPath = "";
                    }
                    newclsloginfile.strPatientID = strPatientID;
                    objLstLoginFile.Add(newclsloginfile);
                    m_mthTreeToList(node, strpatientids);
                }
            }
        }
    } // end class clsCtl_LoginFile

} // end namespace 
