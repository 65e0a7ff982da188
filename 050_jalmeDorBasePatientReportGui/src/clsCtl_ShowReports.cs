/*
 * Drives a patient report browser form. m_mthFindPatientInfo and m_mthFillData fill the form's
 * patient fields. m_mthLoadNodes then builds one tree root per hjalriria, filling it from report
 * data objects and from EMR modules loaded by reflection, and tags each root with a Root holding
 * its ids. m_mthDoubleClick reads that tag to restore the current patient and hjalriria, sets
 * objMain and objMD, and routes the record to a viewer; the print methods then work from that
 * pair. Ultrasound images are fetched on a pool thread by downloadPic, guarded by
 * m_intOpenImageFlag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility.WaitForm;

using jalmeDor.Base.ValueObject;

using jalmeDor.Pub.Utility;

using System.Reflection;

using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using System.Data;
using System.Windows.Forms.Integration;

using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using jalmeDor.Pub.FileProcessingLib;

using jalmeDor.Ris.Base.Utility.Gui;
using jalmeDor.Ris.ValueObject;
using System.Drawing.Printing;
using jalmeDor.Pacs.ValueObject;
using System.Diagnostics;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Linq;
using clsRISImageInfo = jalmeDor.Ris.ValueObject.clsRISImageInfo;
namespace jalmeDor.Base.PatientReport.Gui
{
    /// <summary>
    /// Holds the current patient, hjalriria and selected record in fields, so that tree loading,
    /// double-click routing, printing and image download can pass work to each other across
    /// separate UI events.
    /// </summary>
    public class clsCtl_ShowReports : clsController_Base
    {
        /// <summary>
        /// Patient id of the hjalriria being loaded or last double-clicked. LIS, RIS report and
        /// m_mthAfterExpand queries read it.
        /// </summary>
        private string m_strCurrentPatientId;
        private frmShowReports m_objViewer;
        /// <summary>
        /// Set to true only by m_mthGetSettings when setting 0202 parses to 1. When true,
        /// m_mthDoubleClick opens LIS records in an external program instead of the print preview.
        /// </summary>
        bool UseLisInterfaceFlag = false;
        /// <summary>
        /// Set to true only by m_mthGetSettings when setting 0203 parses to 1. When true,
        /// m_mthDoubleClick shows PACS records in a reflected result form instead of the print
        /// preview.
        /// </summary>
        bool UsePacsInterfaceFlag = false;

        /// <summary>
        /// Both service objects are created in the constructor. objSvc serves the hjalriria and
        /// patient lookups, and objOtherSvc serves the outside-hjalriria rows and images.
        /// </summary>
        clsDcl_ShowReports objSvc = null;
        cls_OtherHjalriria objOtherSvc = null;
        /// <summary>
        /// When true, m_mthLoadNodes selects and opens the first record node once loading ends.
        /// m_mthAfterExpand also adds no fallback node for a section that has no data.
        /// </summary>
        public bool m_strShowAllReports = false;
        /// <summary>
        /// Settings 9011 and 7009 are read only here, so a later change to either one takes effect
        /// only in a new controller.
        /// </summary>
        public clsCtl_ShowReports()
        {
            objSvc = new clsDcl_ShowReports();
            objOtherSvc = new cls_OtherHjalriria();
            int intReportFlag = 0;
            // m_strShowAllReports turns on only when setting 9011 parses to exactly 1. An empty or
            // non-numeric value leaves TryParse at 0, so the flag stays false.
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("9011", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out intReportFlag);
            if (intReportFlag == 1)
            {
                m_strShowAllReports = true;
            }

            // Decides where downloadPic fetches images from. A blank value or "0" means the file
            // service over HTTP. Any other value is parsed as a number that picks an object
            // storage.
            m_strImageFormOSS = clsGlobalParameterSettingTool.s_strGetSysSettingValue("7009", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // All form access in this controller goes through m_objViewer, so this must run before
            // the methods that touch the form. A form that is not a frmShowReports throws
            // InvalidCastException here.
            m_objViewer = (frmShowReports)frmMDI_Child_Base_in;
        }
        /// <summary>
        /// Starts at 1. m_mthLoadNodes overwrites it with setting 9012 for each hjalriria, so after
        /// a load it holds the value read for the last one. m_mthBeginPrint prints LIS only when it
        /// is 0.
        /// </summary>
        private int m_intStatus = 1;
        private long m_lngRes = 0;
        /// <summary>
        /// Guard against overlapping image fetches. It is 1 while a download started by
        /// m_mthOpenImage or m_mthDownImage runs. It goes back to 0 when downloadPic ends or when
        /// no download is started.
        /// </summary>
        private int m_intOpenImageFlag = 0;
        public string m_strCurrentHopsitalId = string.Empty;
        public string m_strCurrentHjalririaName = string.Empty;
        /// <summary>
        /// m_blnInitial and FirstSelectedNode together record the first record node built.
        /// m_mthLoadNodes resets both for each hjalriria, and m_mthAfterExpand sets them only while
        /// m_blnInitial is false.
        /// </summary>
        public bool m_blnInitial = false;
        public TreeNode FirstSelectedNode = null;
        /// <summary>
        /// objMain and objMD are the section object and record chosen by the last m_mthDoubleClick.
        /// m_mthBeginPrint, m_mthPrintPreView and m_mthAfterExpand all work from this pair, so
        /// nothing prints before a double-click.
        /// </summary>
        public clsDataBase objMain = null;
        private clsMainData_VO objMD = null;
        /// <summary>
        /// File paths of outside-hjalriria images, without duplicates, for the image node last
        /// double-clicked. Opening a record through the generic preview path replaces it with an
        /// empty list.
        /// </summary>
        public List<string> listImg = new List<string>();
        public void m_mthFormLoad()
        {
        }
        /// <summary>
        /// Hjalririas are found by the card number text. ID is only passed to the outside-hjalriria
        /// query. The tree is cleared first, so an empty result leaves it empty.
        /// </summary>
        public void m_mthLoadNodes(string ID)
        {
            // Clearing first means a failed or empty search leaves no nodes from the previous
            // patient behind.
            m_objViewer.treeView1.Nodes.Clear();
            DataTable m_dtResult = new DataTable();
            long m_lngRes = -1;
            // The lambda assigns m_dtResult, and the check below reads it straight after. This
            // call is therefore relied on to finish the query before it returns.
            WaittingUI.WaittingForWork(o =>
            {
                m_lngRes = objSvc.m_lngGetAllHjalriria(m_objViewer.m_txtCardNo.Text.Trim(), out m_dtResult);
            }, null, "", "正在查询医院信息，请稍候...");
            if (m_dtResult == null || m_dtResult.Rows.Count == 0)
            {
                MessageBox.Show("未查找到任何该患者信息。", "提示", MessageBoxButtons.OK);
                return;
            }
            // Set to true here and never changed, so the apply-form step below runs for every
            // hjalriria.
            bool isLoadARApply = true;

            // Loaded once per search and reused for every hjalriria; HjalririaID and ObjParam are
            // reset before each invoke. A missing DLL or type throws out of this method before any
            // node is built.
            Assembly asem = Assembly.LoadFrom(Application.StartupPath + "\\Emr.Allcase.Print.dll");
            object objEmrModule = asem.CreateInstance("jalmeDor.Emr.Allcase.Print.clsInitEMRModule");

            // A missing property or method is tolerated, because GetProperty and GetMethod return
            // null and each result is null-checked before use below.
            Type emrModuleType = objEmrModule.GetType();
            PropertyInfo hjalririaIdProp = emrModuleType.GetProperty("HjalririaID");
            PropertyInfo objParamProp = emrModuleType.GetProperty("ObjParam");

            // Root nodes are collected inside the worker lambda and are added to treeView1 only
            // after it returns.
            List<TreeNode> lstTreeNode = new List<TreeNode>();
            WaittingUI.WaittingForWork(o =>
            {
                o.UpdateMessage("正在查询，请稍候...");
                DataTable dt = new DataTable();
                string strHjalririaIds = GetHjalririaIDS(m_dtResult);
                // "H1,H2" becomes "'H1','H2'", a quoted list for the outside-hjalriria query.
                strHjalririaIds = strHjalririaIds.Replace(",", "','");
                strHjalririaIds = string.Format("'{0}'", strHjalririaIds);
                // Fetched once for all hjalririas and split per hjalriria below. The return code is
                // not checked; only dt is used.
                long result = objOtherSvc.m_lngGetOtherHjalriria(strHjalririaIds, ID, m_objViewer.PatientCardID, out dt);
                // One-based counter shown in the progress text. For example, it reads 2/3 while
                // the second of three hjalririas loads.
                int index = 1;

                foreach (DataRow item in m_dtResult.Rows)
                {
                    // These fields hold the last hjalriria's ids once the loop ends.
                    // m_mthDoubleClick restores the right ones from the Root tag of the clicked
                    // tree.
                    m_strCurrentPatientId = item["patientid_chr"].ToString();
                    m_strCurrentHopsitalId = item["hjalririaid_chr"].ToString();
                    // Reset for every hjalriria, so after the loop FirstSelectedNode is the first
                    // record node of the last hjalriria in m_dtResult. It is null when that
                    // hjalriria has no records.
                    FirstSelectedNode = null;
                    m_blnInitial = false;
                    // arList fixes the order of the sections under this hjalriria's root. It is
                    // also the list that the reflected EMR modules append to. The SubClassOBJ
                    // links set next are set on these same objects.
                    ArrayList arList = new ArrayList();

                    o.UpdateMessage(string.Format("{0}/{1}正在查询[{2}]Pacs记录...", index, m_dtResult.Rows.Count, m_strCurrentHopsitalId));
                    //加载电子病历
                    clsParameter_VO parm = new clsParameter_VO();
                    parm.strPatientID = item["patientid_chr"].ToString();
                    parm.strCardID = m_objViewer.m_txtCardNo.Text;
                    // Each object's SubClassOBJ points to the next, giving the chain clsLIS,
                    // clsPacssReport, clsSeeDoctor, clsCaseHistory. The branch below may extend
                    // the chain further.
                    clsLIS objLIS = new clsLIS();
                    clsPacssReport objPACS = new clsPacssReport();
                    objLIS.SubClassOBJ = objPACS;
                    clsSeeDoctor objSeeDoctor = new clsSeeDoctor();
                    objPACS.SubClassOBJ = objSeeDoctor;
                    clsCaseHistory objCaseHistory = new clsCaseHistory();
                    objSeeDoctor.SubClassOBJ = objCaseHistory;
                    arList.Add(objLIS);
                    arList.Add(objPACS);
                    arList.Add(objSeeDoctor);
                    arList.Add(objCaseHistory);
                    //电子病历
                    o.UpdateMessage(string.Format("{0}/{1}正在查询[{2}]电子病历记录...", index, m_dtResult.Rows.Count, m_strCurrentHopsitalId));
                    CaseReportDataBase objEMR = new CaseReportDataBase();
                    // CaseReportDataBase, TempChatReportDataBase and CustomFormReportDataBase
                    // fetch their records here. Of the chained objects above, only objLIS is
                    // loaded in this method, further down.
                    objEMR.m_mthGetMainData(parm, m_strCurrentHopsitalId);
                    arList.Add(objEMR);
                    //三测表
                    o.UpdateMessage(string.Format("{0}/{1}正在查询[{2}]三测表记录...", index, m_dtResult.Rows.Count, m_strCurrentHopsitalId));
                    TempChatReportDataBase objChat = new TempChatReportDataBase();
                    objChat.m_mthGetMainData(parm, m_strCurrentHopsitalId);
                    arList.Add(objChat);
                    //护理表单
                    o.UpdateMessage(string.Format("{0}/{1}正在查询[{2}]护理表单记录...", index, m_dtResult.Rows.Count, m_strCurrentHopsitalId));
                    CustomFormReportDataBase objCustomForm = new CustomFormReportDataBase();
                    objCustomForm.m_mthGetMainData(parm, m_strCurrentHopsitalId);
                    arList.Add(objCustomForm);

                    // The cardiogram group is built only when the hjalriria grade is not 三级丙等.
                    // Otherwise the chain ends at objCaseHistory.
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != jalmeDor.Base.Global.Data.enmHjalriria.三级丙等)
                    {
                        //心电图
                        o.UpdateMessage(string.Format("{0}/{1}正在查询[{2}]心电图记录...", index, m_dtResult.Rows.Count, m_strCurrentHopsitalId));
                        // When this branch runs, four more objects extend the chain from
                        // objCaseHistory. They appear in the tree after CustomFormReportDataBase
                        // and before objULTRASOUND.
                        clsCARDIOGRAM objCARDIOGRAM = new clsCARDIOGRAM();
                        objCaseHistory.SubClassOBJ = objCARDIOGRAM;
                        clsDCARDIOGRAM objDCARDIOGRAM = new clsDCARDIOGRAM();
                        objCARDIOGRAM.SubClassOBJ = objDCARDIOGRAM;
                        clsTCD objTCD = new clsTCD();
                        objDCARDIOGRAM.SubClassOBJ = objTCD;
                        clsEEG objEEG = new clsEEG();
                        objTCD.SubClassOBJ = objEEG;
                        arList.Add(objCARDIOGRAM);
                        arList.Add(objDCARDIOGRAM);
                        arList.Add(objTCD);
                        arList.Add(objEEG);
                    }

                    // objULTRASOUND is appended last, so on the first reflected call it is the
                    // arList tail that becomes objBase.
                    clsEMR_BUltraSoundReport objULTRASOUND = new clsEMR_BUltraSoundReport();
                    arList.Add(objULTRASOUND);

                    try
                    {
                        if (hjalririaIdProp != null)
                        {
                            hjalririaIdProp.SetValue(objEmrModule, m_strCurrentHopsitalId, null);
                        }

                        if (objParamProp != null)
                        {
                            objParamProp.SetValue(objEmrModule, parm, null);
                        }

                        clsDataBase objBase = (clsDataBase)arList[arList.Count - 1];
                        MethodInfo mthd = emrModuleType.GetMethod("m_mthAddToNodes");
                        if (mthd != null)
                        {
                            o.UpdateMessage(string.Format("{0}/{1}正在查询[{2}]医嘱记录...", index, m_dtResult.Rows.Count, m_strCurrentHopsitalId));
                            // Arguments are matched to m_mthAddToNodes by position. A signature
                            // mismatch throws inside this try, gets logged, and the hjalriria's
                            // other sections still load.
                            object[] objArr = new object[] { arList, objBase, objBase.UseFlag };
                            mthd.Invoke(objEmrModule, objArr);
                        }

                        if (isLoadARApply)
                        {
                            o.UpdateMessage(string.Format("{0}/{1}正在查询[{2}]检查申请单记录...", index, m_dtResult.Rows.Count, m_strCurrentHopsitalId));
                            // Read again after the first invoke. If m_mthAddToNodes appended to
                            // arList, the apply-form step gets the new tail and its UseFlag.
                            objBase = (clsDataBase)arList[arList.Count - 1];
                            MethodInfo mthd1 = emrModuleType.GetMethod("m_mthAddARApplyToNodes");
                            if (mthd1 != null)
                            {
                                object[] objArr1 = new object[] { arList, objBase, objBase.UseFlag };
                                mthd1.Invoke(objEmrModule, objArr1);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Logged and swallowed, so a module failure for one hjalriria still lets
                        // its outside-hjalriria data, LIS load and root node be built.
                        clsLogText objLogTxt = new clsLogText();
                        objLogTxt.LogError(ex);
                    }

                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.qualaria
                        || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.quavafen)
                    {
                        // Runs only for qualaria and quavafen. A second module is loaded for each
                        // hjalriria through dynamic and given the same parm and the current arList
                        // tail. arList is passed by ref, so the module can change or replace the
                        // list before the tree loop reads it. This call sits outside the try
                        // above.
                        dynamic objInitEHRModule = Assembly.LoadFrom(Application.StartupPath + "\\Ehr.Allcase.Print.dll").CreateInstance("jalmeDor.Ehr.Allcase.Print.clsInitEHRModule");
                        objInitEHRModule.ObjParam = parm;
                        clsDataBase objBase = (clsDataBase)arList[arList.Count - 1];
                        objInitEHRModule.m_mthAddToNodes(ref arList, objBase);
                    }

                    o.UpdateMessage(string.Format("{0}/{1}正在加载[{2}]院外资料...", index, m_dtResult.Rows.Count, m_strCurrentHopsitalId));
                    DataTable dtData = new DataTable();
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        var view = dt.DefaultView;
                        // Single quotes are doubled as DataView RowFilter syntax requires, so O'X
                        // filters as 'O''X'. When dt is empty, dtData stays an empty table, and
                        // the outside-hjalriria section is still added.
                        view.RowFilter = string.Format("hjalririaid_chr='{0}'", m_strCurrentHopsitalId.Replace("'", "''"));
                        dtData = view.ToTable();
                    }
                    clsOtherHjalririaImage objOther = new clsOtherHjalririaImage(dtData);
                    arList.Add(objOther);

                    // Setting "9012" is read per hjalriria. An empty or non-numeric value counts as
                    // 0. With 0, LIS records are fetched here; otherwise the LIS section has no
                    // records and shows its fallback node.
                    string strTDZYConnStatus = clsGlobalParameterSettingTool.s_strGetSysSettingValue("9012", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    try
                    {
                        m_intStatus = Convert.ToInt32(strTDZYConnStatus);
                    }
                    catch
                    {
                        m_intStatus = 0;
                    }
                    if (m_intStatus == 0)
                    {
                        objLIS.m_mthGetMainData(parm, m_strCurrentHopsitalId);
                    }

                    // The Root tag is how a later double-click finds which hjalriria and patient a
                    // node belongs to.
                    TreeNode HjalririaRoot = new TreeNode(item["hjalriria_name_chr"].ToString().Trim());
                    Root root = new Root();
                    root.HjalririaId = item["hjalririaid_chr"].ToString();
                    root.HjalririaName = item["hjalriria_name_chr"].ToString().Trim();
                    root.PatientId = item["patientid_chr"].ToString();
                    HjalririaRoot.Tag = root;
                    // Progress is iCount/totalCount shown as a percentage. iCount is a double, so
                    // the division is not integer. With 12 sections the third shows 3/12 = 0.25,
                    // which format P0 prints as 25%.
                    int totalCount = arList.Count;
                    double iCount = 1;
                    foreach (clsDataBase objData in arList)
                    {
                        o.UpdateMessage(string.Format("{0}/{1}正在加载[{2}]{3}-“{4}”...", index, m_dtResult.Rows.Count, m_strCurrentHopsitalId, (iCount / totalCount).ToString("P0"), objData.strClassName));
                        //非LIS的根节点（也是一个TreeNode）
                        TreeNode tnChild1 = new TreeNode(objData.ToString());
                        // ImageIndex 0 marks section nodes and 2 marks record nodes;
                        // m_mthAfterExpand uses 2 for the record nodes it adds.
                        tnChild1.ImageIndex = 0;
                        // 院外资料 nodes carry no clsDataBase tag. m_mthGetParentNode then adds them
                        // straight under the hjalriria, and the double-click routing only acts on
                        // their Data-tagged children.
                        tnChild1.Tag = objData.BillName == "院外资料" ? null : objData;

                        // A non-null MainData builds only record nodes, even when it is an empty
                        // array, which leaves the section with no children. The fixed fallback
                        // node below is used only when MainData is null.
                        clsMainData_VO[] md = objData.MainData;
                        if (md != null)
                        {
                            for (int j = 0; j < md.Length; j++)
                            {
                                clsMainData_VO mdvo = md[j];
                                //否则出现了相同的血肌酐的项目由于显示的是时间.导致相同名称的显示不全
                                string strName = mdvo.strCreatDate;
                                if (mdvo.strName.Contains("FDA"))//这是一个特例.不合理的设计 
                                    strName = mdvo.strName + mdvo.strCreatDate;
                                TreeNode tnChild2 = new TreeNode(strName);
                                // Record text is strCreatDate, with strName put in front only for
                                // FDA items, so records of one section are told apart by date.
                                tnChild2.ImageIndex = 2;
                                // Marks the first record node built for this hjalriria, across all
                                // its sections.
                                if (!m_blnInitial)
                                {
                                    FirstSelectedNode = tnChild2;
                                    m_blnInitial = true;
                                }
                                // Outside-hjalriria record nodes get no tag either. Their
                                // clickable children come from AddChild, which tags them with
                                // Data.
                                tnChild2.Tag = objData.BillName == "院外资料" ? null : mdvo;
                                // Remark values "2" and "3" colour the record red;
                                // m_mthAfterExpand applies the same rule.
                                if (mdvo.strRemark == "2" || mdvo.strRemark == "3")
                                {
                                    tnChild2.ForeColor = Color.Red;
                                }
                                // AddChild runs before the node is attached. It expands a strName
                                // that holds JSON into child nodes, and adds nothing for other
                                // names.
                                AddChild(tnChild2, mdvo);

                                tnChild1.Nodes.Add(tnChild2);//添加
                            }
                        }
                        else
                        {
                            //如果没记录节点，就是一些固定内容不动态生成，如心电、图像、超声
                            TreeNode tnMDItem = null;
                            // The fallback is chosen by runtime class name. clsLIS and
                            // clsPacssReport get a fresh, unloaded object as tag rather than
                            // objData. Unlisted classes get a grey 无记录 node with no tag, which
                            // m_mthDoubleClick ignores.
                            switch (objData.GetType().Name)
                            {
                                case "clsLIS":
                                    clsLIS objLIS1 = new clsLIS();
                                    tnMDItem = new TreeNode("查看检验报告");
                                    tnMDItem.Tag = objLIS1;
                                    break;
                                case "clsPacssReport":
                                    clsPacssReport objPacss1 = new clsPacssReport();
                                    tnMDItem = new TreeNode("查看检查报告");
                                    tnMDItem.Tag = objPacss1;
                                    break;

                                case "TempChatReportDataBase":
                                    tnMDItem = new TreeNode("查看三测表");
                                    tnMDItem.Tag = objData;
                                    break;
                                case "CustomFormReportDataBase":
                                    tnMDItem = new TreeNode("查看护理表单");
                                    tnMDItem.Tag = objData;
                                    break;
                                case "CaseReportDataBase":
                                    tnMDItem = new TreeNode("查看电子病历");
                                    tnMDItem.Tag = objData;
                                    break;

                                case "clsOtherHjalririaImage":
                                    tnMDItem = new TreeNode("查看院外资料");
                                    tnMDItem.Tag = objData;
                                    break;

                                default:
                                    tnMDItem = new TreeNode("无记录");
                                    tnMDItem.ForeColor = Color.Gray;
                                    break;

                            }

                            tnChild1.Nodes.Add(tnMDItem);
                        }
                        //以特定患者信息筛选
                        if (!m_strShowAllReports)
                        {
                            // true means the caller adds the section under the hjalriria; false
                            // means it was already placed under a group node.
                            if (m_mthGetParentNode(HjalririaRoot, tnChild1))
                            {
                                HjalririaRoot.Nodes.Add(tnChild1);
                            }
                        }
                        else
                        {
                            if (m_mthGetParentNode(HjalririaRoot, tnChild1))
                            {
                                HjalririaRoot.Nodes.Add(tnChild1);
                            }
                        }
                        iCount = iCount + 1;
                    }
                    lstTreeNode.Add(HjalririaRoot);
                    index++;
                }
            }, null, "", "正在查询，请稍候...");
            //先刷新节点
            m_objViewer.treeView1.Nodes.AddRange(lstTreeNode.ToArray());
            // FirstSelectedNode is the first record of the last hjalriria loaded. When it is null,
            // the double-click returns at its first check.
            if (m_strShowAllReports)
            {
                m_objViewer.treeView1.SelectedNode = FirstSelectedNode;
                m_mthDoubleClick();
            }

        }
        /// <summary>
        /// Treats any strName containing '{' as ClassName JSON. Each child node shows the child's
        /// strCreatDate. The method recurses, so a child whose own strName holds JSON gets children
        /// of its own.
        /// </summary>
        private void AddChild(TreeNode subTN, clsMainData_VO clsMainData)
        {
            if (clsMainData.strName.Contains("{"))
            {
                clsOtherHjalririaImage.ClassName result = JsonConvert.DeserializeObject<clsOtherHjalririaImage.ClassName>(clsMainData.strName);
                clsMainData_VO[] arrSubData = result.childclsMainData_VO;
                foreach (var item in arrSubData)
                {
                    TreeNode subtNode = new TreeNode(item.strCreatDate);
                    clsOtherHjalririaImage.Data data = null;
                    // Only children with a non-blank strID get a Data tag. Those are the nodes
                    // m_mthDoubleClick turns into an outside-hjalriria image preview.
                    if (!string.IsNullOrWhiteSpace(item.strID))
                    {
                        data = JsonConvert.DeserializeObject<clsOtherHjalririaImage.Data>(item.strID);
                        subtNode.Tag = data;
                    }
                    AddChild(subtNode, item);
                    subTN.Nodes.Add(subtNode); //添加
                }
            }
        }

        /// <summary>
        /// Places a section node under the group named by its ParentNodeName, creating the group on
        /// first use. Returns true only when the caller should add the node under the hjalriria
        /// itself.
        /// </summary>
        private bool m_mthGetParentNode(TreeNode root, TreeNode tn)
        {
            // Outside-hjalriria sections have a null tag, so they always go straight under the
            // hjalriria.
            if (tn.Tag == null)
            {
                return true;
            }
            clsDataBase obj = tn.Tag as clsDataBase;
            if (obj.ParentNodeName.Trim() == "")
            {
                return true;
            }
            else
            {
                // Groups are matched by trimmed text against the root's direct children only.
                // Example: two sections with ParentNodeName "PACS". The first finds no match and
                // creates a "PACS" group at the end of the root; the second finds that group and
                // joins it. Group nodes carry no tag.
                for (int i = 0; i < root.Nodes.Count; i++)
                {
                    if (root.Nodes[i].Text.Trim() == obj.ParentNodeName.Trim())
                    {
                        root.Nodes[i].Nodes.Add(tn);
                        return false;
                    }
                }
                TreeNode parentNode = new TreeNode(obj.ParentNodeName.Trim());
                parentNode.Nodes.Add(tn);
                root.Nodes.Add(parentNode);
                return false;
            }
        }

        /// <summary>
        /// Joins the hjalririaid_chr column in row order with commas, so rows H1 and H2 give
        /// "H1,H2". A DBNull id reads as null and joins as an empty entry, so H1, null, H3 gives
        /// "H1,,H3".
        /// </summary>
        private string GetHjalririaIDS(DataTable dtHjalriria)
        {
            string[] hjalririaIds = dtHjalriria.AsEnumerable().Select(field => field.Field<string>("hjalririaid_chr")).ToArray();
            return string.Join(",", hjalririaIds);
        }

        /// <summary>
        /// Routes the selected node to a viewer in a fixed order. First the image button is set,
        /// then the Root tag restores the current ids, then outside-hjalriria Data nodes are
        /// handled. Last come section and record tags, with hjalriria-specific external forms tried
        /// before the generic objMain/objMD handling.
        /// </summary>
        public void m_mthDoubleClick()
        {
            //是否显示打印影像

            if (m_objViewer.treeView1.SelectedNode == null) return;
            // A top-level hjalriria node ends here, so the root lookup below starts from a child
            // node.
            if (m_objViewer.treeView1.SelectedNode.Parent == null) return;
            // The image button shows only for nodes directly under a node titled 超声检查报告书 or PACS;
            // m_mthOpenImage branches on the same two parent texts.
            if (m_objViewer.treeView1.SelectedNode.Parent?.Text == "超声检查报告书" || m_objViewer.treeView1.SelectedNode.Parent?.Text == "PACS")
            {
                m_objViewer.m_btnOpenImage.Visible = true;
            }
            else
                m_objViewer.m_btnOpenImage.Visible = false;

            m_objViewer.pnlImageList.Visible = false;
            // Cleared on each call that passes the checks above, which drops the previous PACS
            // item. Only the non-interface PACS path below sets it again.
            m_objViewer.m_btnOpenImage.Tag = null;

            // Restores patient and hjalriria from the clicked tree's root. A root without a Root
            // tag leaves the previous values in place.
            Root root = findroot(m_objViewer.treeView1.SelectedNode).Tag as Root;
            if (root != null)
            {
                m_strCurrentPatientId = root.PatientId;
                m_strCurrentHjalririaName = root.HjalririaName;
                m_strCurrentHopsitalId = root.HjalririaId;
            }



            // Data tags exist only on AddChild children that have a strID, so this branch serves
            // outside-hjalriria image nodes.
            if (m_objViewer.treeView1.SelectedNode.Tag is clsOtherHjalririaImage.Data)
            {
                clsOtherHjalririaImage.Data data = (clsOtherHjalririaImage.Data)(m_objViewer.treeView1.SelectedNode.Tag);
                DataTable dtResult = new DataTable();
                // Image rows are fetched on each click. The query uses the Data ids, the date cut
                // to yyyy-MM-dd, and the card and patient ids held by the form.
                long res = objOtherSvc.m_lngGetOtherHjalririaImg(data.hjalririaid, data.otherHjalririaid, data.typeid, DateTime.Parse(data.dateid).ToString("yyyy-MM-dd"), m_objViewer.PatientCardID, m_objViewer.PatientID, out dtResult);

                listImg = new List<string>();
                if (dtResult != null && dtResult.Rows.Count > 0)
                {
                    foreach (DataRow item in dtResult.Rows)
                    {
                        string filenames = item["fileserverrelativepath_vchr"].ToString();
                        // Each row holds comma-separated paths, and paths are deduplicated across
                        // rows in first-seen order. Rows "a.jpg,b.jpg" and "b.jpg" give [a.jpg,
                        // b.jpg].
                        string[] strfile = filenames.Split(new char[] { ',' });
                        if (strfile.Length > 0)
                        {
                            foreach (var str in strfile)
                            {
                                if (!listImg.Contains(str))
                                {
                                    listImg.Add(str);
                                }
                            }
                        }
                        else
                        {
                            if (!listImg.Contains(filenames))
                            {
                                listImg.Add(filenames);
                            }
                        }
                    }
                }
                // Reassigning Document makes the preview control generate its pages again, now
                // from printDocument1 after listImg has been refilled.
                m_objViewer.printPreviewControl1.Document = m_objViewer.printDocument1;
            }
            else
            {
                // Any other node ends up here. Nodes whose parent has no tag stop at this check,
                // such as sections under a group node or records under an untagged
                // outside-hjalriria section.
                if (!(m_objViewer.treeView1.SelectedNode != null && m_objViewer.treeView1.SelectedNode.Parent != null && m_objViewer.treeView1.SelectedNode.Parent.Tag != null))
                {
                    return;
                }
                // A double-click on a section node, whose parent is the hjalriria root, does
                // nothing.
                if (m_objViewer.treeView1.SelectedNode.Parent.Tag is Root)
                {
                    return;
                }
                // Untagged nodes, such as the grey 无记录 fallback, stop here.
                if (m_objViewer.treeView1.SelectedNode.Tag == null)
                {
                    return;
                }


                // For welvora, a node whose tag prints as PACS and whose text is 查看检查报告 opens the
                // RIS report through an external client, and the method returns.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.welvora)
                {
                    if (m_objViewer.treeView1.SelectedNode.Tag.ToString() == "PACS" && m_objViewer.treeView1.SelectedNode.Text == "查看检查报告")
                    {
                        Assembly objAssm = Assembly.LoadFrom(Application.StartupPath + "\\Mt.Interface.Client.dll");
                        dynamic objGetForm = objAssm.CreateInstance("jalmeDor.Mt.Interface.Client.clsRisInterface");
                        string reSult = objGetForm.m_strShowRisReport(m_strCurrentPatientId);
                        return;
                    }                    
                }

                // For garnotia, the string tags set by m_mthAfterExpand open modal forms built by
                // reflection, each given the trimmed card number as its constructor argument.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.garnotia)
                {
                    if (m_objViewer.treeView1.SelectedNode.Tag.ToString() == "clsGTPacs_Apply")
                    {
                        Assembly objAssm = Assembly.LoadFrom(Application.StartupPath + "\\Mt.Ris.Gui.dll");
                        dynamic objGetForm = objAssm.CreateInstance("jalmeDor.Mt.Ris.Gui.frmGTPACSApply", true, BindingFlags.CreateInstance, null, new object[] { m_objViewer.m_txtCardNo.Text.Trim() }, null, null);
                        objGetForm.ShowDialog(m_objViewer);
                        return;
                    }

                    if (m_objViewer.treeView1.SelectedNode.Tag.ToString() == "clsGTPacs_Report")
                    {
                        Assembly objAssm = Assembly.LoadFrom(Application.StartupPath + "\\Mt.Ris.Gui.dll");
                        dynamic objGetForm = objAssm.CreateInstance("jalmeDor.Mt.Ris.Gui.frmGTPACSReport", true, BindingFlags.CreateInstance, null, new object[] { m_objViewer.m_txtCardNo.Text.Trim() }, null, null);
                        objGetForm.ShowDialog(m_objViewer);
                        return;
                    }
                }


                // Either cast yields null when the tag is of another type, and the type checks
                // below then skip that part. These fields are what later printing reads.
                objMain = m_objViewer.treeView1.SelectedNode.Parent.Tag as clsDataBase;
                objMD = m_objViewer.treeView1.SelectedNode.Tag as clsMainData_VO;
                //电子病历 打印设置
                if (objMain is CaseReportDataBase)
                {
                    if (objMD != null)
                    {
                        // Case records render into elementHost1 instead of the print preview.
                        // panel7 is visible only while m_mthBeginPrint and m_mthPrintPage(null)
                        // run. Any other section switches back to the print preview.
                        m_objViewer.elementHost1.Visible = true;
                        m_objViewer.panel7.Visible = true;
                        m_objViewer.printPreviewControl1.Visible = false;
                        (objMain as CaseReportDataBase).m_mthBeginPrint(m_objViewer.elementHost1, objMD, m_strCurrentHopsitalId);
                        objMain.m_mthPrintPage(null);
                        m_objViewer.panel7.Visible = false;
                    }
                }
                else
                {
                    m_objViewer.printPreviewControl1.Visible = true;
                    m_objViewer.elementHost1.Visible = false;
                }
                //自定义表单 横向打印设置
                if (objMain is CustomFormReportDataBase)
                {
                    if (objMD != null)
                    {
                        objMain.m_mthBeginPrint(objMD, m_strCurrentHopsitalId, m_strCurrentHjalririaName, m_objViewer.printDocument1);
                    }
                }
                else
                {
                    // Sections other than custom forms reset Landscape to false, so a custom
                    // form's landscape page setup does not carry over to the next record.
                    m_objViewer.printDocument1.DefaultPageSettings.Landscape = false;
                }

                if (objMain is clsPacssReport)
                {
                    // With the PACS interface on, the external result form gets card number,
                    // inpatient number and name. blnST stays true only when the inpatient number
                    // text is empty. Errors show a message instead of propagating.
                    if (UsePacsInterfaceFlag)
                    {
                        try
                        {
                            string strINPatientID = m_objViewer.m_txtINPatientID.Text;
                            bool blnST = true;
                            if (!string.IsNullOrEmpty(strINPatientID))
                            {
                                blnST = false;
                            }

                            Assembly objAssm = Assembly.LoadFrom(Application.StartupPath + "\\Mt.Ris.Gui.dll");
                            dynamic objGetForm = objAssm.CreateInstance("jalmeDor.Mt.Ris.Gui.frmCheckResult", true, BindingFlags.CreateInstance, null, new object[] { m_objViewer.m_txtCardNo.Text, m_objViewer.m_txtINPatientID.Text, m_objViewer.m_txtPatientName.Text, blnST, m_objViewer.m_txtCardNo.Text }, null, null);
                            objGetForm.ShowDialog(m_objViewer);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("获取检查报告失败，请与系统管理员联系，错误如下：" + Environment.NewLine + ex.Message,
                                "病人报告查询", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        if (objMD == null)
                        {
                            return;
                        }
                        // objPacss keeps this report for m_mthPrintPreView and m_mthBeginPrint.
                        // Its strHosID comes from the login info, while the report query uses the
                        // hjalriria restored from the Root tag.
                        objPacss = (clsPacssReport)objMain;
                        objPacss.strHosID = m_objViewer.LoginInfo.m_strHjalririaId;
                        m_objViewer.m_btnOpenImage.Tag = objPacss.objItem;
                        m_objViewer.printPreviewControl1.Document = objPacss.m_mthGetPacsReport(objMD, m_strCurrentHopsitalId);
                    }
                }
                else
                {
                    if (objMain is TempChatReportDataBase)
                    {
                        if (objMD != null)
                        {
                            objMain.m_mthBeginPrint(objMD, m_strCurrentHopsitalId, m_strCurrentHjalririaName, m_objViewer.printDocument1);
                        }
                    }
                    else if (objMain is clsLIS)
                    {
                        // With the LIS interface on, an external program runs, and WaitForExit
                        // blocks the UI thread until it closes. The method then returns without
                        // touching the preview. For welvora the argument is the patient id;
                        // otherwise it is card|inpatient, so card 123 with no inpatient id gives
                        // "123|InpatientID".
                        if (UseLisInterfaceFlag)
                        {
                            try
                            {
                                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.welvora)
                                {
                                    using (Process proc = new Process())
                                    {
                                        proc.StartInfo.FileName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\lis_rm\LisResult.exe";
                                        proc.StartInfo.Arguments = m_strCurrentPatientId;
                                        proc.Start();
                                        proc.WaitForExit();
                                    }

                                }
                                else
                                {
                                    using (Process proc = new Process())
                                    {
                                        proc.StartInfo.FileName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\lis_hq\clab.exe";
                                        string inpatientid = "";
                                        if (string.IsNullOrEmpty(m_objViewer.InPatientID))
                                        {
                                            inpatientid = "InpatientID";
                                        }
                                        else
                                        {
                                            inpatientid = m_objViewer.InPatientID;
                                        }
                                        proc.StartInfo.Arguments = m_objViewer.m_txtCardNo.Text.Trim() + "|" + inpatientid;
                                        proc.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                                        proc.Start();
                                        proc.WaitForExit();
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("调用检验报告接口失败，请与系统管理员联系，错误如下：" + Environment.NewLine + ex.Message,
                                    "病人报告查询", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            return;
                        }
                        else
                        {
                            // printDocument1 is handed to clsLIS before the objMD check, so the
                            // LIS object holds the document even when no record is selected.
                            clsLIS obj = (clsLIS)objMain;
                            obj.Document = m_objViewer.printDocument1;
                            if (objMD == null)
                            {
                                return;
                            }
                            // For 三级丙等 the record is prepared every time; for other grades it
                            // depends on m_lngRes and m_intStatus.
                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.三级丙等)
                            {
                                obj.m_mthBeginPrint(objMD, m_strCurrentHopsitalId, m_strCurrentHjalririaName, null);
                            }
                            else
                            {
                                if (m_lngRes > 0 && m_intStatus != 0)
                                {
                                    obj.m_mthBeginPrint(objMD, m_strCurrentHopsitalId, m_strCurrentHjalririaName, null);
                                }
                            }
                        }
                    }
                    // Reset so listImg only ever holds the images of the last outside-hjalriria
                    // node opened.
                    m_objViewer.printPreviewControl1.Document = m_objViewer.printDocument1;
                    listImg = new List<string>();
                }
            }
        }


        //找到树的根节点
        TreeNode findroot(TreeNode node)
        {
            // Follows Parent links up to the top-level node. A node already at the top returns
            // itself.
            if (node.Parent == null)
                return node;
            else
            {
                return findroot(node.Parent);
            }

        }
        /// <summary>
        /// Fills the currently selected node from objMain using the patient and hjalriria last set
        /// by a double-click. objMain is null until a section has been double-clicked.
        /// </summary>
        public void m_mthAfterExpand()
        {

            // Unlike the tree load, this parm also carries the inpatient number from the form.
            clsParameter_VO parm = new clsParameter_VO();
            parm.strPatientID = m_strCurrentPatientId;
            parm.strCardID = m_objViewer.m_txtCardNo.Text;
            parm.strInHjalririaNO = m_objViewer.m_txtINPatientID.Text.ToString();

            // New record nodes are appended to the selected node without clearing its existing
            // children.
            objMain.m_mthGetMainData(parm, m_strCurrentHopsitalId);
            TreeNode tvSelect = m_objViewer.treeView1.SelectedNode;
            clsMainData_VO[] md = objMain.MainData;
            if (md != null)
            {
                for (int i = 0; i < md.Length; i++)
                {
                    //否则出现了相同的血肌酐的项目由于显示的是时间.导致相同名称的显示不全
                    string strName = md[i].strCreatDate;
                    if (md[i].strName.Contains("FDA"))//这是一个特例.不合理的设计 
                        strName = md[i].strName + md[i].strCreatDate;
                    TreeNode tnChild = new TreeNode(strName);
                    tnChild.ImageIndex = 2;
                    if (!m_blnInitial)
                    {
                        FirstSelectedNode = tnChild;
                        m_blnInitial = true;
                    }
                    tnChild.Tag = md[i];
                    if (md[i].strRemark == "2" || md[i].strRemark == "3")
                    {
                        tnChild.ForeColor = Color.Red;
                    }
                    tvSelect.Nodes.Add(tnChild);
                }
            }
            else
            {
                //以特定患者信息筛选
                if (m_strShowAllReports)
                {
                    return;
                }
                TreeNode tn = null;
                if (objMain is clsLIS)
                {
                    // As in the tree load, clsLIS and clsPacssReport fallbacks get fresh objects
                    // as tags. Other types get a grey untagged 无记录 node, which m_mthDoubleClick
                    // ignores.
                    clsLIS mm = new clsLIS();
                    tn = new TreeNode("查看检验报告");
                    tn.Tag = mm;
                }
                else if (objMain is clsPacssReport)
                {
                    clsPacssReport pr = new clsPacssReport();
                    tn = new TreeNode("查看检查报告");
                    tn.Tag = pr;
                }
                else if (objMain is clsGTPacs)
                {
                    // clsGTPacs gets two nodes with string tags that m_mthDoubleClick matches for
                    // garnotia.
                    TreeNode tnApply = new TreeNode("病理检查申请单");
                    tnApply.Tag = "clsGTPacs_Apply";
                    tvSelect.Nodes.Add(tnApply);
                    tn = new TreeNode("病理检查报告单");
                    tn.Tag = "clsGTPacs_Report";
                }
                else
                {
                    tn = new TreeNode("无记录");
                    tn.ForeColor = Color.Gray;
                }

                tvSelect.Nodes.Add(tn);
            }
        }
        /// <summary>
        /// Draws one page. objMain draws first, and a PACS report then draws its own content
        /// through objPacss on the same PrintPageEventArgs. Nothing is drawn until a double-click
        /// has set objMain.
        /// </summary>
        public void m_mthPrintPreView(PrintPageEventArgs e)
        {
            if (objMain != null)
            {
                objMain.m_mthPrintPage(e);
                if (objMain is clsPacssReport)
                {
                    if (objPacss != null)
                    {
                        objPacss.m_mthPacsReport_PrintPage(e);
                    }
                }
            }
        }
        /// <summary>
        /// Prepares printing for the record last double-clicked, and returns with no effect while
        /// objMain or objMD is unset.
        /// </summary>
        public void m_mthBeginPrint(PrintEventArgs e)
        {
            if (objMain != null)
            {
                if (objMD == null)
                {
                    return;
                }
                // The paper size is reset to the default printer's default paper on every print
                // start, before the section's own preparation runs.
                PrinterSettings ps = new PrinterSettings();
                PaperSize ps2 = ps.DefaultPageSettings.PaperSize;
                m_objViewer.printDocument1.DefaultPageSettings.PaperSize = ps2;

                if (objMain is clsLIS)
                {
                    // m_intStatus holds the "9012" value read for the last hjalriria loaded.
                    if (m_intStatus == 0)
                    {
                        objMain.m_mthBeginPrint(objMD, m_strCurrentHopsitalId, m_strCurrentHjalririaName, m_objViewer.printDocument1);
                    }
                }
                else if (objMain is clsPacssReport && objPacss != null)
                {
                    objMain.m_mthBeginPrint(objMD, m_strCurrentHopsitalId, m_strCurrentHjalririaName, m_objViewer.printDocument1);
                    if (objPacss != null)
                    {
                        objPacss.m_mthPacsReport_BeginPrint();
                    }
                }
                else
                {
                    // Records whose objMD.strName is 超声检查报告书 also receive m_lstPrintImageID. It
                    // holds the image UIDs ticked when m_mthRefreshPrintView last ran.
                    if (objMD.strName == "超声检查报告书")
                    {
                        objMain.m_mthBeginPrint(objMD, m_strCurrentHopsitalId, m_strCurrentHjalririaName, m_objViewer.printDocument1, m_lstPrintImageID);
                    }
                    else
                    {
                        objMain.m_mthBeginPrint(objMD, m_strCurrentHopsitalId, m_strCurrentHjalririaName, m_objViewer.printDocument1);
                    }
                }
            }
        }
        /// <summary>
        /// Looks up a patient by intflag and strValue. One match fills the form at once. Several
        /// matches are listed in listView1 with the first selected, each item tagged with its
        /// DataRow. No rows, or a return value of zero or less, changes nothing.
        /// </summary>
        public void m_mthFindPatientInfo(int intflag, string strValue)
        {
            DataTable dt = null;
            long lngRes = objSvc.m_mthFindPatientInfo(intflag, strValue, out dt);
            if (lngRes > 0)
            {
                if (dt.Rows.Count > 0)
                {
                    m_objViewer.listView1.Items.Clear();
                    if (dt.Rows.Count == 1)
                    {
                        m_mthFillData(dt.Rows[0]);
                    }
                    else
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            ListViewItem lv = new ListViewItem(dt.Rows[i]["PATIENTCARDID_CHR"].ToString().Trim());
                            lv.SubItems.Add(dt.Rows[i]["FIRSTNAME_VCHR"].ToString().Trim());
                            lv.SubItems.Add(dt.Rows[i]["SEX_CHR"].ToString().Trim());
                            int intAge;
                            // Age is worked out against the current time for the hjalriria grade;
                            // only the text result is shown.
                            lv.SubItems.Add(clsCalculateAge.s_strCalAge(dt.Rows[i]["BIRTH_DAT"].ToString(), DateTime.Now, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, out intAge));
                            lv.SubItems.Add(dt.Rows[i]["PATIENTID_CHR"].ToString().Trim());
                            lv.Tag = dt.Rows[i];
                            m_objViewer.listView1.Items.Add(lv);
                        }
                        m_objViewer.listView1.Visible = true;
                        m_objViewer.listView1.BringToFront();
                        m_objViewer.listView1.Items[0].Selected = true;
                        m_objViewer.listView1.Select();
                    }
                }
            }
        }
        public void m_mthListViewDoubleClick()
        {
            // Only the first selected item is used, and the list is hidden once the patient fields
            // are filled.
            if (m_objViewer.listView1.SelectedItems.Count > 0)
            {
                m_mthFillData(m_objViewer.listView1.SelectedItems[0].Tag as DataRow);
                m_objViewer.listView1.Hide();
            }
        }
        private string strPatientTelNo = "";
        private string strPatientAddress = "";
        private string strPatientGovNo = "";
        private string strPatientBXNo = "";
        /// <summary>
        /// Copies one patient row into the form's properties and this controller's contact fields.
        /// Every listed column must exist, because the DataRow indexer throws on a missing name.
        /// cmdIDCard is refilled with this patient's id card as its only item, which is then
        /// selected.
        /// </summary>
        private void m_mthFillData(DataRow dr)
        {
            m_objViewer.PatientCardID = dr["PATIENTCARDID_CHR"].ToString().Trim();
            m_objViewer.PatientID = dr["PATIENTID_CHR"].ToString().Trim();
            m_objViewer.PatientName = dr["FIRSTNAME_VCHR"].ToString().Trim();
            m_objViewer.PatientSex = dr["SEX_CHR"].ToString().Trim();
            int intAge;
            m_objViewer.PatientAge = clsCalculateAge.s_strCalAge(dr["BIRTH_DAT"].ToString(), DateTime.Now, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, out intAge);
            strPatientTelNo = dr["HOMEPHONE_VCHR"].ToString().Trim();
            strPatientAddress = dr["HOMEADDRESS_VCHR"].ToString().Trim();
            strPatientGovNo = dr["GOVCARD_CHR"].ToString().Trim();
            strPatientBXNo = dr["DIFFICULTY_VCHR"].ToString().Trim();
            // INPatientID and InPatientID receive the same value; the LIS interface path reads
            // InPatientID.
            m_objViewer.INPatientID = dr["inpatientid_chr"].ToString().Trim();
            m_objViewer.InPatientID = dr["inpatientid_chr"].ToString().Trim();

            m_objViewer.cmdIDCard.Items.Clear();
            m_objViewer.cmdIDCard.Items.Add(dr["idcard_chr"].ToString().Trim());
            m_objViewer.cmdIDCard.SelectedIndex = 0;
        }
        public void m_mthFindPatientIDByInHjalririaNo(string strInHjalririaNo)
        {
            // The found patient id goes to m_mthLoadNodes as its ID. The hjalriria lookup there
            // still uses the card text on the form.
            string PatientID = objSvc.m_mthFindPatientIDByInHjalririaNo(strInHjalririaNo);
            if (PatientID.Trim() != "")
            {
                m_mthLoadNodes(PatientID.Trim());
            }
        }
        public void m_mthOpenImage()
        {
            // The selected node is expected under 超声检查报告书 or PACS, the parents for which
            // m_mthDoubleClick shows the image button.
            if (m_objViewer.treeView1.SelectedNode.Parent.Text == "超声检查报告书")
            {
                // Returns while a download is running. The flag set next is cleared by downloadPic
                // or by the branch that finds no images.
                if (m_intOpenImageFlag == 1)
                {
                    return;
                }
                m_intOpenImageFlag = 1;
                clsImageFileManager objImageFileManager = new clsImageFileManager();
                List<Image> lstImage = null;
                List<clsRISImageInfo> lstImageInfo = null;
                clsMainData_VO mvo = m_objViewer.treeView1.SelectedNode.Tag as clsMainData_VO;
                // Ultrasound images are looked up by the record's strInHjalririaDate with modality
                // "US".
                long res = objImageFileManager.m_lngRecordImage(mvo.strInHjalririaDate, "US", ref lstImageInfo);

                // The panel is rebuilt from scratch. Three buttons wired to form handlers sit at
                // its bottom before any image arrives.
                m_objViewer.pnlImageList.Visible = true;
                m_objViewer.pnlImageList.Controls.Clear();

                Button btnCheckPrintImage = new Button();
                btnCheckPrintImage.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                btnCheckPrintImage.Location = new System.Drawing.Point(15, 150);
                btnCheckPrintImage.Name = "btnCheckPrintImage";
                btnCheckPrintImage.Size = new System.Drawing.Size(75, 23);
                btnCheckPrintImage.TabIndex = 0;
                btnCheckPrintImage.Text = "确定";
                btnCheckPrintImage.UseVisualStyleBackColor = true;
                btnCheckPrintImage.Click += new System.EventHandler(m_objViewer.btnCheckPrintImage_Click);
                m_objViewer.pnlImageList.Controls.Add(btnCheckPrintImage);

                Button btnCancelPrintImage = new Button();
                btnCancelPrintImage.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                btnCancelPrintImage.Location = new System.Drawing.Point(115, 150);
                btnCancelPrintImage.Name = "btnCancelPrintImage";
                btnCancelPrintImage.Size = new System.Drawing.Size(75, 23);
                btnCancelPrintImage.TabIndex = 1;
                btnCancelPrintImage.Text = "取消";
                btnCancelPrintImage.UseVisualStyleBackColor = true;
                btnCancelPrintImage.Click += new System.EventHandler(m_objViewer.btnCancelPrintImage_Click);
                m_objViewer.pnlImageList.Controls.Add(btnCancelPrintImage);


                Button btnDownImage = new Button();
                btnDownImage.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                btnDownImage.Location = new System.Drawing.Point(215, 150);
                btnDownImage.Name = "btnDownImage";
                btnDownImage.Size = new System.Drawing.Size(120, 23);
                btnDownImage.TabIndex = 1;
                btnDownImage.Text = "重新下载图片";
                btnDownImage.UseVisualStyleBackColor = true;
                btnDownImage.Click += new System.EventHandler(m_objViewer.btnDownImage_Click);
                m_objViewer.pnlImageList.Controls.Add(btnDownImage);



                // When image records exist, an opaque layer over the panel shows the count, and
                // downloadPic fills in the thumbnails and clears the flag.
                if (lstImageInfo != null && lstImageInfo.Count > 0 && (lstImage == null || lstImage.Count < 1))
                {
                    OpaqueCommand.DisposeOpaqueLayer();
                    OpaqueCommand.ShowOpaqueLayer(m_objViewer.pnlImageList, "准备下载图片,共" + lstImageInfo.Count.ToString() + "张");
                    Action actDLIamge = () =>
                    {
                        downloadPic(lstImageInfo);
                    };
                    // BeginInvoke on the delegate returns at once and runs downloadPic on a pool
                    // thread; downloadPic passes its UI work back through m_objViewer.Invoke.
                    actDLIamge.BeginInvoke(null, null);



                }
                else if (lstImageInfo != null && lstImageInfo.Count > 0 && lstImage != null && lstImage.Count > 0 && lstImageInfo.Count != lstImage.Count)
                {
                    Label lb = new Label();
                    lb.AccessibleDescription = "lblmsg";
                    lb.AccessibleName = "0";
                    lb.Font = new System.Drawing.Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));

                    lb.Location = new System.Drawing.Point(20, 50);
                    lb.Name = "lblmsg";
                    lb.Size = new System.Drawing.Size(60, 20);
                    lb.Text = "请重新下载图片";
                    m_objViewer.pnlImageList.Controls.Add(lb);
                    m_intOpenImageFlag = 0;
                }
                else if (lstImageInfo != null && lstImageInfo.Count > 0 && lstImage != null && lstImage.Count > 0 && lstImageInfo.Count == lstImage.Count)
                {

                    for (int i = 0; i < lstImageInfo.Count; i++)
                    {
                        if (lstImage[i] != null)
                        {


                            PictureBox pb = new PictureBox();
                            pb.Image = lstImage[i];
                            pb.Tag = lstImageInfo[i].m_strFileName;
                            pb.AccessibleDescription = "pic" + i.ToString();
                            pb.AccessibleName = "0";

                            pb.BorderStyle = BorderStyle.Fixed3D;
                            pb.Location = new System.Drawing.Point(126 * i + 6, 3);
                            pb.Name = "pic" + i.ToString();
                            pb.Size = new System.Drawing.Size(120, 90);
                            pb.SizeMode = PictureBoxSizeMode.StretchImage;
                            pb.TabStop = false;
                            m_objViewer.pnlImageList.Controls.Add(pb);

                            CheckBox chk = new CheckBox();
                            chk.AccessibleDescription = "chk" + i.ToString();
                            chk.AccessibleName = "0";
                            chk.Font = new System.Drawing.Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));

                            chk.Location = new System.Drawing.Point(126 * i + 10, 100);
                            chk.Name = "chk" + i.ToString();
                            chk.Size = new System.Drawing.Size(48, 20);
                            chk.Text = "打印";
                            chk.Tag = lstImageInfo[i].m_strImageUID;
                            chk.Checked = true;
                            m_objViewer.pnlImageList.Controls.Add(chk);

                            LinkLabel llbl = new LinkLabel();
                            llbl.AccessibleDescription = "llbl" + i.ToString();
                            llbl.AccessibleName = "0";
                            llbl.Font = new System.Drawing.Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));

                            llbl.Location = new System.Drawing.Point(126 * i + 65, 104);
                            llbl.Name = "llbl" + i.ToString();
                            llbl.Size = new System.Drawing.Size(60, 20);
                            llbl.Text = "查看原图";
                            llbl.Tag = "pic" + i.ToString();
                            llbl.Click += new System.EventHandler(m_objViewer.llblShowBigImage_Click);
                            m_objViewer.pnlImageList.Controls.Add(llbl);
                        }
                    }
                    m_intOpenImageFlag = 0;

                }
                else
                {
                    // No image records: a message label is shown, and the guard is cleared at once
                    // because no download starts.
                    Label lb = new Label();
                    lb.AccessibleDescription = "lblmsg";
                    lb.AccessibleName = "0";
                    lb.Font = new System.Drawing.Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                    lb.Location = new System.Drawing.Point(20, 50);
                    lb.Name = "lblmsg";
                    lb.Size = new System.Drawing.Size(60, 20);
                    lb.Text = "没有图片";
                    m_objViewer.pnlImageList.Controls.Add(lb);
                    m_intOpenImageFlag = 0;
                }
            }
            else if (m_objViewer.treeView1.SelectedNode.Parent.Text == "PACS")
            {
                // The PACS screen opens only when a patient name is entered. The window is
                // maximised and given the trimmed card number.
                if (m_objViewer.m_txtPatientName.Text.Trim() == string.Empty)
                {
                    return;
                }
                clsPatientInfoQuery clsParam = new clsPatientInfoQuery();
                clsParam.m_strPatientName = m_objViewer.m_txtPatientName.Text.Trim();

                Assembly objAssm = Assembly.LoadFrom(Application.StartupPath + "\\Pacs.Opr.Doctor.Gui.dll");
                dynamic objGetForm = objAssm.CreateInstance("jalmeDor.Pacs.Opr.Doctor.Gui.frmPacsWSLeftScreen");
                ((Form)objGetForm).WindowState = FormWindowState.Maximized;
                objGetForm.m_mthSetPatientInfo(m_objViewer.m_txtCardNo.Text.Trim());



            }
            // This part runs after either branch above, whatever the parent text. Other hjalririas
            // get a second PACS form, again only when a name is entered, with the name as query,
            // screen "0" and the untrimmed card text.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.garnotia)
            {
                // For garnotia the card text is normalised before the PACS report address is set.
                m_objViewer.m_txtCardNo.Text = clsPatientCardTool.m_strGetPatientCard(m_objViewer.m_txtCardNo.Text.Trim());
                Mt.Interface.Client.clsPacsReportTransfer.m_mthSetUrlByPatientCard(m_objViewer.m_txtCardNo.Text.Trim(), clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            else
            {
                if (m_objViewer.m_txtPatientName.Text.Trim() == string.Empty)
                {
                    return;
                }
                clsPatientInfoQuery clsParam = new clsPatientInfoQuery();
                clsParam.m_strPatientName = m_objViewer.m_txtPatientName.Text.Trim();
                Assembly objAssm = Assembly.LoadFrom(Application.StartupPath + "\\Pacs.Opr.Doctor.Gui.dll");
                dynamic objGetForm = objAssm.CreateInstance("jalmeDor.Pacs.Opr.Doctor.Gui.frmPacsWSLeftNew");
                objGetForm.PatientInfoQuery = clsParam;
                objGetForm.StratupClassByScreenControl("0");
                objGetForm.m_mthSetPatientInfo(m_objViewer.m_txtCardNo.Text);
            }
        }

        public void m_mthRefreshPrintView()
        {
            // Rebuilds m_lstPrintImageID from the ticked check boxes, whose tags hold image UIDs;
            // the list is replaced before the count check. With five ticked, a message shows and
            // the panel stays open. With four or fewer, the panel closes and empties and the
            // preview is generated again.
            m_lstPrintImageID = new List<string>();
            foreach (System.Windows.Forms.Control item in m_objViewer.pnlImageList.Controls)
            {

                if (item is CheckBox)
                {
                    CheckBox chk = item as CheckBox;
                    if (chk.Checked)
                    {

                        m_lstPrintImageID.Add(chk.Tag.ToString());
                    }
                }
            }

            if (m_lstPrintImageID.Count > 4)
            {
                MessageBox.Show("打印图片超过了4张，请重新选择需要打印的图片");
            }
            else
            {
                m_objViewer.pnlImageList.Visible = false;
                m_objViewer.pnlImageList.Controls.Clear();
                m_objViewer.printPreviewControl1.Document = m_objViewer.printDocument1;
            }
        }

        /// <summary>
        /// Null until m_mthRefreshPrintView first runs.
        /// </summary>
        List<string> m_lstPrintImageID;
        public void m_mthGetSettings()
        {
            // Both flags are set only here and never cleared, so a later call cannot turn them
            // off. It must run before a double-click for the external LIS or PACS paths to be
            // taken.
            int ReSult_LisClent_Status = 0;
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("0202", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out ReSult_LisClent_Status);
            if (ReSult_LisClent_Status == 1)
            {

                UseLisInterfaceFlag = true;
            }

            int ReSult_PacsClent_Status = 0;
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("0203", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out ReSult_PacsClent_Status);
            if (ReSult_PacsClent_Status == 1)
            {
                UsePacsInterfaceFlag = true;
            }
            // The card box length comes from the card tool, which caps typed card numbers before
            // lookup.
            m_objViewer.m_txtCardNo.MaxLength = clsPatientCardTool.m_intGetMaxLength();
        }
        /// <summary>
        /// PACS report last opened without the interface, kept for printing. It is not cleared when
        /// another section is opened.
        /// </summary>
        clsPacssReport objPacss = null;
        string m_strImageFormOSS = "0";
        /// <summary>
        /// Created again for each image in downloadPic when m_strImageFormOSS selects object
        /// storage.
        /// </summary>
        private IObjectStorage ObjectStorage = null;
        /// <summary>
        /// Runs on a pool thread. For each image it checks the file service, reuses or downloads
        /// the zip by hash, and unpacks it. It then posts a thumbnail, print check box and link to
        /// the panel through Invoke, which waits for the UI thread.
        /// </summary>
        public void downloadPic(List<clsRISImageInfo> lstImageInfo)
        {
            try
            {
                updownSvc.FileServiceClient fileService = new updownSvc.FileServiceClient();
                string serviceUrl = "http://" + fileService.Endpoint.Address.Uri.Authority + @"/";

                // index counts every image info, skipped ones included, and names the controls.
                // reallyindex counts the thumbnails actually shown and sets x positions. With
                // three infos where the second has no path, the controls are pic0 at x 6 and pic2
                // at x 132.
                int index = 0;
                int imageCount = 0;
                int reallyindex = 0;
                // If the first check fails, the error label is shown and the guard cleared on the
                // UI thread, and the method ends without touching any file.
                if (!DownFileHelper.CheckWebStatus(serviceUrl + @"FileService.svc"))
                {
                    m_objViewer.Invoke((Action)(() =>
                    {
                        OpaqueCommand.HideOpaqueLayer();
                        Label lb = new Label();
                        lb.AccessibleDescription = "lblmsg";
                        lb.AccessibleName = "0";
                        lb.Font = new System.Drawing.Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));

                        lb.Location = new System.Drawing.Point(20, 50);
                        lb.Name = "lblmsg";
                        lb.Size = new System.Drawing.Size(200, 20);
                        lb.Text = "图像服务异常，请稍后再试。";
                        m_objViewer.pnlImageList.Controls.Add(lb);
                        m_intOpenImageFlag = 0;
                    }));
                    return;
                }

                List<Image> lstimg = new List<Image>();
                foreach (var item in lstImageInfo)
                {
                    // Checked again before every image. If it fails the loop stops, and the
                    // summary below still runs.
                    if (!DownFileHelper.CheckWebStatus(serviceUrl + @"FileService.svc"))
                    {
                        m_objViewer.Invoke(new Action(() =>
                        {
                            MessageBox.Show("图像服务异常，请稍后再试");
                        }));
                        break;
                    }


                    if (!string.IsNullOrWhiteSpace(m_strImageFormOSS) && m_strImageFormOSS != "0")
                    {
                        // m_strImageFormOSS must be numeric here, because int.Parse throws
                        // otherwise and the outer catch then shows the message.
                        ObjectStorage = GARROTRAObjectStorageTool.Create(int.Parse(m_strImageFormOSS));
                    }

                    index = imageCount;
                    imageCount++;
                    if (string.IsNullOrEmpty(item.m_strFileServerRelativePath))
                    {
                        continue;
                    }
                    // An image whose hash comes back empty is skipped without a thumbnail.
                    string hash = fileService.CompareFileHashValue(item.m_strFileServerRelativePath, "");
                    if (string.IsNullOrEmpty(hash))
                    {
                        continue;
                    }
                    string filepath = "";
                    string zippath = "";
                    string unzippath = "";
                    m_mthRebuildPath(item.m_strFileName, out filepath, out zippath, out unzippath);

                    bool isDownLoad = false;
                    // A cached zip is kept only when m_strGetHashValue's string equals the service
                    // hash. A mismatch deletes and downloads it again, and a missing zip is
                    // downloaded.
                    if (File.Exists(zippath) && !hash.Equals(m_strGetHashValue(zippath)))
                    {
                        File.Delete(zippath);
                        isDownLoad = true;
                    }
                    else if (!File.Exists(zippath))
                    {
                        isDownLoad = true;
                    }

                    if (isDownLoad)
                    {
                        if (!string.IsNullOrWhiteSpace(m_strImageFormOSS) && m_strImageFormOSS != "0")
                        {
                            string reError = string.Empty;
                            // The directory part of zippath, up to and including its last
                            // backslash, is created first so the storage download has a folder to
                            // write into.
                            string localSavePath = zippath.Substring(0, zippath.LastIndexOf("\\") + 1);
                            if (!Directory.Exists(localSavePath))
                            {
                                Directory.CreateDirectory(localSavePath);
                            }
                            bool success = ObjectStorage.DownLoadObject(item.m_strFileServerRelativePath, zippath,
                                 ref reError);
                        }
                        else
                        {
                            string filePath = serviceUrl + item.m_strFileServerRelativePath;
                            string oppositePath = zippath;
                            DownFileHelper.DownloadFile(filePath, oppositePath, "正在下载第" + imageCount + "张图片,共" + lstImageInfo.Count + "张。当前", m_objViewer);
                        }
                    }

                    // Unpacking happens only when the zip exists and the unpacked file does not,
                    // so a file left from an earlier run is used as is. A broken zip is deleted
                    // with its unpacked file, so the next attempt downloads again.
                    if (File.Exists(zippath) && !File.Exists(filepath))
                    {

                        try
                        {
                            ZipHelper.UnZip(zippath, unzippath, "", true);
                        }
                        catch (Exception)
                        {
                            File.Delete(zippath);
                            File.Delete(filepath);
                            m_objViewer.Invoke((Action)(() =>
                            {
                                MessageBox.Show("第" + imageCount + "张图片压缩包损坏，请重新下载或上传该图片。");
                            }));
                            continue;
                        }
                    }
                    if (!string.IsNullOrEmpty(filepath) && File.Exists(filepath))
                    {
                        // Invoke runs synchronously, so the lambda sees this iteration's index and
                        // reallyindex. Check boxes here start unticked, unlike those built in
                        // m_mthOpenImage.
                        m_objViewer.Invoke((Action)(() =>
                        {
                            clsThumbnailImage obj = new clsThumbnailImage();
                            Image srcImg = obj.MakeThumbnail(filepath, 100, 100, "Cut");
                            if (srcImg != null)
                            {
                                // Only non-null thumbnails count toward lstimg, which decides the
                                // failure message at the end. A null thumbnail still gets a
                                // picture box.
                                lstimg.Add(srcImg);
                            }
                            PictureBox pb = new PictureBox();
                            pb.Image = srcImg;
                            pb.Tag = filepath;
                            pb.AccessibleDescription = "pic" + index.ToString();
                            pb.AccessibleName = "0";

                            pb.BorderStyle = BorderStyle.Fixed3D;
                            pb.Location = new System.Drawing.Point((126 * reallyindex) + 6, 3);
                            pb.Name = "pic" + index.ToString();
                            pb.Size = new System.Drawing.Size(120, 90);
                            pb.SizeMode = PictureBoxSizeMode.StretchImage;
                            pb.TabStop = false;
                            m_objViewer.pnlImageList.Controls.Add(pb);

                            CheckBox chk = new CheckBox();
                            chk.AccessibleDescription = "chk" + index.ToString();
                            chk.AccessibleName = "0";
                            chk.Font = new System.Drawing.Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));

                            chk.Location = new System.Drawing.Point(126 * reallyindex + 10, 100);
                            chk.Name = "chk" + index.ToString();
                            chk.Size = new System.Drawing.Size(48, 20);
                            chk.Text = "打印";
                            chk.Tag = item.m_strImageUID;
                            m_objViewer.pnlImageList.Controls.Add(chk);

                            LinkLabel llbl = new LinkLabel();
                            llbl.AccessibleDescription = "llbl" + index.ToString();
                            llbl.AccessibleName = "0";
                            llbl.Font = new System.Drawing.Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));

                            llbl.Location = new System.Drawing.Point(126 * reallyindex + 65, 104);
                            llbl.Name = "llbl" + index.ToString();
                            llbl.Size = new System.Drawing.Size(60, 20);
                            llbl.Text = "查看原图";
                            llbl.Tag = "pic" + index.ToString();
                            llbl.Click += new System.EventHandler(m_objViewer.llblShowBigImage_Click);
                            m_objViewer.pnlImageList.Controls.Add(llbl);

                            reallyindex++;
                        }));
                    }
                }
                // Cleared on the worker thread before the final UI update.
                m_intOpenImageFlag = 0;
                m_objViewer.Invoke((Action)(() =>
                {
                    if (lstimg.Count < 1)
                    {
                        MessageBox.Show("图像下载失败，可能是图像尚未上传。");
                    }
                    OpaqueCommand.HideOpaqueLayer();
                }));

            }
            catch (Exception ex)
            {
                // Any exception clears the guard and hides the layer, so another download can be
                // started.
                m_intOpenImageFlag = 0;
                m_objViewer.Invoke(new Action(() =>
                {
                    OpaqueCommand.HideOpaqueLayer();
                    MessageBox.Show(ex.Message);
                }));
            }

        }

        string m_strDefaultArchiveFolder = "DcmImageArchive\\";
        /// <summary>
        /// Maps a stored file name to local paths. A name containing DcmImageArchive\ is rebased
        /// under the start-up folder: D:\x\DcmImageArchive\a\b.dcm gives
        /// StartupPath\DcmImageArchive\a\b.dcm, that path plus .zip, and the folder
        /// StartupPath\DcmImageArchive\a\. Other names use themselves with the same .zip and folder
        /// rules.
        /// </summary>
        private void m_mthRebuildPath(string p_strFileName, out string p_strRebuildFileName, out string p_strZipPath, out string p_strUnZipPath)
        {
            p_strRebuildFileName = "";
            p_strZipPath = "";
            p_strUnZipPath = "";
            bool isRebuildFile = false;
            if (!string.IsNullOrEmpty(p_strFileName) && p_strFileName.Contains(m_strDefaultArchiveFolder))
            {
                string[] arr = p_strFileName.Split(new string[] { m_strDefaultArchiveFolder }, StringSplitOptions.RemoveEmptyEntries);
                // A name that starts with the folder leaves one piece after RemoveEmptyEntries, so
                // it falls through to the unchanged path below.
                if (arr != null && arr.Length > 1)
                {
                    isRebuildFile = true;
                    p_strRebuildFileName = string.Format(@"{0}\{1}{2}", Application.StartupPath, m_strDefaultArchiveFolder, arr[1].ToString().Trim());
                    p_strZipPath = string.Format(@"{0}.zip", p_strRebuildFileName, arr[1].ToString().Trim());
                    p_strUnZipPath = p_strRebuildFileName.Substring(0, p_strRebuildFileName.LastIndexOf("\\") + 1);
                }
            }
            if (!isRebuildFile)
            {
                p_strRebuildFileName = p_strFileName;
                p_strZipPath = string.Format(@"{0}.zip", p_strFileName);
                p_strUnZipPath = p_strFileName.Substring(0, p_strFileName.LastIndexOf("\\") + 1);
            }
        }

        /// <summary>
        /// Returns null for a missing file. Otherwise the whole file is read into one buffer and
        /// hashed with MD5. Each byte is appended in plain decimal with no padding or separator, so
        /// bytes 5, 200, 17 give "520017". downloadPic compares this string with the service hash.
        /// </summary>
        private string m_strGetHashValue(string p_strSource_File_Path)
        {
            string strResult = null;
            if (File.Exists(p_strSource_File_Path))
            {
                byte[] buffer = null;
                byte[] hash = null;
                FileStream fileStream = null;
                StringBuilder sb = null;
                try
                {
                    fileStream = new FileStream(p_strSource_File_Path, FileMode.Open, FileAccess.Read);
                    int tmpLen = int.Parse(fileStream.Length.ToString());
                    buffer = new byte[tmpLen];
                    int len = fileStream.Read(buffer, 0, tmpLen);
                    fileStream.Close();
                    fileStream.Dispose();
                    fileStream = null;

                    MD5CryptoServiceProvider sha1 = new MD5CryptoServiceProvider();
                    hash = sha1.ComputeHash(buffer);

                    sb = new StringBuilder((hash.Length * 3));
                    for (int i = 0; i < hash.Length; i++)
                    {
                        sb.Append(hash[i]);
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    if (fileStream != null)
                    {
                        fileStream.Close();
                        fileStream.Dispose();
                        fileStream = null;
                    }
                    hash = null;
                    if (sb != null)
                    {
                        strResult = sb.ToString().Trim();
                        sb = null;
                    }
                    buffer = null;
                }
            }
            return strResult;
        }

        /// <summary>
        /// Starts a fresh download for the selected ultrasound record, using the same guard as
        /// m_mthOpenImage. A null image list clears the guard and returns. Otherwise old message
        /// labels are removed and downloadPic runs on a pool thread.
        /// </summary>
        public void m_mthDownImage()
        {
            if (m_intOpenImageFlag == 1)
            {
                return;
            }
            m_intOpenImageFlag = 1;
            clsImageFileManager objImageFileManager = new clsImageFileManager();
            List<Image> lstImage = null;
            List<clsRISImageInfo> lstImageInfo = null;
            clsMainData_VO mvo = m_objViewer.treeView1.SelectedNode.Tag as clsMainData_VO;
            long res = objImageFileManager.m_lngRecordImage(mvo.strInHjalririaDate, "US", ref lstImageInfo);
            if (lstImageInfo == null)
            {
                m_intOpenImageFlag = 0;
                return;
            }

            OpaqueCommand.DisposeOpaqueLayer();
            OpaqueCommand.ShowOpaqueLayer(m_objViewer.pnlImageList, "准备下载图片,共" + lstImageInfo.Count.ToString() + "张");
            // Walks backwards so that removing a control does not shift the indexes still to
            // visit.
            for (int i = m_objViewer.pnlImageList.Controls.Count - 1; i >= 0; i--)
            {
                if (m_objViewer.pnlImageList.Controls[i].Name == "lblmsg")
                {
                    m_objViewer.pnlImageList.Controls.Remove(m_objViewer.pnlImageList.Controls[i]);
                }
            }

            Action actDLIamge = () =>
                   {
                       downloadPic(lstImageInfo);
                   };

            actDLIamge.BeginInvoke(null, null);

        }
        /// <summary>
        /// Copies the image into a new Bitmap so the file stream can be closed, since
        /// Image.FromStream needs its stream for the image's lifetime. Any failure, a missing file
        /// included, returns null, and the stream is closed in finally.
        /// </summary>
        public Image m_mthGetImageObj(string path)
        {

            FileStream fs = null;
            try
            {
                fs = new FileStream(path, FileMode.Open);
                Image imageReturn = null;
                if (fs != null)
                {
                    using (Image imgTemp = Image.FromStream(fs))
                    {
                        imageReturn = new Bitmap(imgTemp);
                    }
                }
                return imageReturn;
            }
            catch (Exception)
            {

            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
            return null;
        }


        /// <summary>
        /// Shows the image-service error label and clears the download guard. It touches panel
        /// controls, so it must run on the UI thread.
        /// </summary>
        void m_mthShowImageServiceError()
        {
            OpaqueCommand.HideOpaqueLayer();
            Label lb = new Label();
            lb.AccessibleDescription = "lblmsg";
            lb.AccessibleName = "0";
            lb.Font = new System.Drawing.Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));

            lb.Location = new System.Drawing.Point(20, 50);
            lb.Name = "lblmsg";
            lb.Size = new System.Drawing.Size(200, 20);
            lb.Text = "图像服务异常，请稍后再试。";
            m_objViewer.pnlImageList.Controls.Add(lb);
            m_intOpenImageFlag = 0;

        }
    }


}
