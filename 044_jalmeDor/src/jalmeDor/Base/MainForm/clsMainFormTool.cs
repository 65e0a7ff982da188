/*
 * Builds the main MDI window's menus, toolbar and navigation form, and launches modules described
 * by clsModule records, either by loading their assemblies through reflection or by starting
 * external programs. m_mthInit turns the current role's module tree into menu items, gives them
 * icons and one shared click handler, maps modules to navigation buttons, shows the navigation
 * form and opens a start page. Menu clicks and Navigator_Click both end in m_mthRunModoule, which
 * finds the DLL, creates the class, reuses an already open MDI child where one matches, and
 * invokes the named method. Toolbar buttons are built from clsToolbar_Button_VO records, and their
 * clicks are dispatched by operation type. Menu and navigation state live in instance fields, so
 * m_mthInit must run before Navigator_Click.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Security.Policy;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pub.Utility;
namespace jalmeDor.Base.MainForm
{
    /// <summary>
    /// Nearly all instance work reads frmMDI_Parent, which only the one-argument constructor sets;
    /// after the parameterless constructor, only m_mthEmrFormClosed fills it in.
    /// </summary>
    public class clsMainFormTool
    {

        /// <summary>
        /// 存放主窗口菜单子项
        /// </summary>
        public ToolStripItem[] arrInvokeAllMenuItem;
        /// <summary>
        /// MDI parent whose image list, menu strip, toolbar, status label and child list this class
        /// reads and changes.
        /// </summary>
        private frmMainForm frmMDI_Parent = null;

        private ArrayList arlMenu_Items = null;

        private System.Security.Principal.IPrincipal p_objUser_Principal = null;

        /// <summary>
        /// 导航图窗口
        /// </summary>
        private frmNavegate frmNav = new frmNavegate();

        /// <summary>
        /// Timestamp text of the bundled control DLL, set by GetFileVersion and written by Write.
        /// </summary>
        private string strtemp;
        /// <summary>
        /// Text last stored in the version file, set by Read; m_mthCreateMDIListItem compares it
        /// with strtemp.
        /// </summary>
        private string strtemp1;
        /// <summary>
        /// Replaced by Write with the encoded timestamp, so the initial 100-byte size has no effect
        /// on what gets written.
        /// </summary>
        private byte[] byData = new byte[100];
        private char[] charData = new char[1000];
        public clsMainFormTool()
        { 
        }

        public clsMainFormTool(frmMainForm p_frmMDI_Parent)
        {
            frmMDI_Parent = p_frmMDI_Parent;
        }

        public void m_mthInit(MenuStrip mnuMain)
        {
            // A disposed form cannot be shown again, so a fresh navigation form is made before it
            // is filled.
            if (frmNav == null || frmNav.IsDisposed)
            {
                frmNav = new frmNavegate();
            }
            #region 产生菜单

            #region 添加主窗口布局
            // The loop body does not depend on i, so in effect the menu gets flow layout when the
            // employee has at least one role and either the hospital setting is
            // enmHjalriria.welnemex or the employee is an administrator; with no roles the default
            // layout is kept.
            if ((null != clsGlobalValueTool.m_ObjGlobalEmployee.m_objRole)
                && (0 < clsGlobalValueTool.m_ObjGlobalEmployee.m_objRole.Length))
            {
                for (int i = 0; i < clsGlobalValueTool.m_ObjGlobalEmployee.m_objRole.Length; i++)
                {
                    //指定医院使用流式布局
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.welnemex)
                    {
                        //主窗口流式布局
                        mnuMain.LayoutStyle = ToolStripLayoutStyle.Flow;
                        break;
                    }
                    else if ((clsGlobalValueTool.m_ObjGlobalEmployee.blAdministrator))
                    {
                        //最后的保险, 如果是超级用户一律流式布局
                        mnuMain.LayoutStyle = ToolStripLayoutStyle.Flow;
                        break;
                    }
                }
            }
            #endregion

            clsModule[] arrRoleModle;
            clsGlobalValueTool objGlobalValueTool = new clsGlobalValueTool();
            // Fetches the modules the current employee may use; clsModule is used as an
            // iTreeStruct node so the menu builder can nest items by their tree relations.
            objGlobalValueTool.m_mthGetMainFormModule(out arrRoleModle);

            iTreeStruct[] arrTree = arrRoleModle;

            // Each built menu item keeps its clsModule in Tag, which the icon setup, the
            // navigation mapping and m_mthMenuItem_Click all read back.
            ToolStripMenuItem[] arrMenu = new clsTreeStruct_ToolStripMenu(arrTree).m_mthGetMenuItem();
            mnuMain.Items.AddRange(arrMenu);

            #region 菜单项功能设定，区分模块，类，方法
            // Flattens every item of the built menu into one array, which later lookups by text
            // search; entries can be null, so each loop below skips nulls.
            arrInvokeAllMenuItem = clsTreeTool_ToolStripMenu.s_arrGetAllMenuItems(mnuMain);
           
            #endregion
            int intImgIndex = 0;
            #endregion
            // The outpatient pharmacy button starts disabled and is turned on, and recoloured,
            // only if some menu item's text contains "门诊药房" (outpatient pharmacy).
            frmNav.btnMZYF.Enabled = false;
            for (int i = 0; i < arrInvokeAllMenuItem.Length; i++)
            {
                if (arrInvokeAllMenuItem[i] == null)
                    continue;

                clsModule objModule = arrInvokeAllMenuItem[i].Tag as clsModule;

                if (arrInvokeAllMenuItem[i].Text.Contains("门诊药房"))
                {
                    frmNav.btnMZYF.Enabled = true;
                    frmNav.btnMZYF.metaBtnMzyf.BackColor = frmNav.btnMZYF.metaBtnMzyf.ForeColor = Color.FromArgb(83, 166, 236);
                }
                // 检查工具条项是否是菜单项,标签是否是模块类型
                if ((arrInvokeAllMenuItem[i] is ToolStripMenuItem) && (null != objModule))
                {
                    // m_strImgIndex is text; a non-number or a negative value leaves the item
                    // without an icon, while "3" picks image 3 of the parent's small image list.
                    if (int.TryParse(objModule.m_strImgIndex, out intImgIndex))
                    {
                        if (0 <= intImgIndex)
                        {
                            // 根据图标索引设置图标
                            (arrInvokeAllMenuItem[i] as ToolStripMenuItem).Image = frmMDI_Parent.m_imgSmallImages.Images[intImgIndex];
                        }
                    }
                }
                // Dynamic modules run their own method on the menu item to adjust it; the returned
                // error text is discarded here, and failures end up only in the log.
                if (objModule != null && objModule.IsDynamic) 
                    s_strLoadDynamicItem(objModule, arrInvokeAllMenuItem[i]);
                // Every non-null item gets the handler, including those with no module in Tag; for
                // those, m_mthRunModoule gets null and just returns "Module Is Null".
                arrInvokeAllMenuItem[i].Click += new System.EventHandler(m_mthMenuItem_Click);
                if (objModule == null)
                    continue;

                // DicMoudles maps a class name to its navigation buttons. When one class has
                // several buttons, the module name picks one: a name containing 西药 (Western
                // medicine) plus 配 and 药 takes button 0, one with 中药 (Chinese medicine) plus 配 and
                // 药 takes button 1, and the 发药 (dispensing) variants get no button.
                if (frmNav.DicMoudles.ContainsKey(objModule.m_strClassName))
                {
                    if (frmNav.DicMoudles[objModule.m_strClassName].Count > 1)
                    {
                        // Each character is tested on its own, so "配" and "药" may appear anywhere
                        // in the name, not only as the word 配药.
                        if (objModule.m_strModuleName.Contains("西药") && objModule.m_strModuleName.Contains("配") && objModule.m_strModuleName.Contains("药"))
                        {
                            frmNav.ResultMoudles.Add(objModule, new List<MaterialFlatButton>() { frmNav.DicMoudles[objModule.m_strClassName][0] });
                        }
                        else if (objModule.m_strModuleName.Contains("中药") && objModule.m_strModuleName.Contains("配") && objModule.m_strModuleName.Contains("药"))
                        {
                            frmNav.ResultMoudles.Add(objModule, new List<MaterialFlatButton>() { frmNav.DicMoudles[objModule.m_strClassName][1] });
                        }
                        else if ((objModule.m_strModuleName.Contains("西药") && objModule.m_strModuleName.Contains("发") && objModule.m_strModuleName.Contains("药")) || (objModule.m_strModuleName.Contains("中药") && objModule.m_strModuleName.Contains("发") && objModule.m_strModuleName.Contains("药")))
                        {
                            continue;
                        }
                    }
                    // Prevents adding the same module a second time, for example one that was
                    // already given a single button above.
                    if (!frmNav.ResultMoudles.ContainsKey(objModule))
                    {
                        // A pharmacy window class with two or more buttons whose name matched none
                        // of the cases above is left out, rather than being linked to every button
                        // of its class.
                        if (objModule.m_strClassName.Contains("frmOPMedStoreWin") && frmNav.DicMoudles[objModule.m_strClassName].Count >= 2)
                        {
                            continue;
                        }
                        // Any other module is linked to all buttons registered for its class.
                        frmNav.ResultMoudles.Add(objModule, frmNav.DicMoudles[objModule.m_strClassName]);
                    }
                }

            }
            // Takes the doctor workstation opened through m_mthShow off the navigation page; the
            // break right after Remove stops enumerating the keys of a collection that has just
            // changed.
            foreach (var item in frmNav.ResultMoudles.Keys)
            {
                if (item.m_strClassName == "jalmeDor.Opd.Doctor.Gui.frmdoctorworkstation" && item.m_strOprName == "m_mthShow")
                {
                    frmNav.ResultMoudles.Remove(item);
                    break;
                }
            }
            // The navigation form becomes a maximized MDI child; its m_mthInit runs only after
            // ResultMoudles is complete, so it can build from the final mapping.
            frmNav.MdiParent = frmMDI_Parent;
            frmNav.m_mthInit();
            frmNav.WindowState = FormWindowState.Maximized;
            frmNav.Show();
            // Opens the first item, in flattened menu order, whose text is "导航图" (navigation map)
            // or "系统公告栏" (system bulletin board), then stops; other items are passed by.
            for (int i = 0; i < arrInvokeAllMenuItem.Length; i++)
            {
                if (arrInvokeAllMenuItem[i] == null)
                    continue;

                if (arrInvokeAllMenuItem[i] != null && arrInvokeAllMenuItem[i].Text == "导航图")
                    m_mthMenuItem_Click(arrInvokeAllMenuItem[i], null);
                else if (arrInvokeAllMenuItem[i] != null && arrInvokeAllMenuItem[i].Text == "系统公告栏")
                    m_mthMenuItem_Click(arrInvokeAllMenuItem[i], null);
                else continue;

                break;
            }
        }

        /// <summary>
        /// 营运图调用主菜单中子窗口
        /// </summary>
        /// <param name="strItemText"></param>
        public void Navigator_Click(String strItemText)
        {
            // Matches an item by its exact text and runs the first match. The menu holds only
            // modules the role may use, so a miss shows "not yet authorized to use this function".
            // arrInvokeAllMenuItem must already be filled by m_mthInit.
            bool blnFlag = false;
            for (int i = 0; i < arrInvokeAllMenuItem.Length; i++)
            {
                if (arrInvokeAllMenuItem[i] == null)
                    continue;

                if (arrInvokeAllMenuItem[i].Text == strItemText)
                {
                    m_mthMenuItem_Click(arrInvokeAllMenuItem[i], null);
                    blnFlag = true;
                    break;
                }
            }
            if (blnFlag == false)
            {
                MessageBox.Show("您尚未授权使用该功能。", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
        }

        /// <summary>
        /// Shared click handler for every menu item; it also serves Navigator_Click and the
        /// start-page call, which pass null EventArgs.
        /// </summary>
        private void m_mthMenuItem_Click(object sender, EventArgs e)
        {
            if (sender == null) return;

            if (sender is ToolStripItem)
            {
                // The error text returned by m_mthRunModoule is not shown; the pharmacy slide-out
                // is closed after every run.
                clsModule objModule = (sender as ToolStripItem).Tag as clsModule;
                m_mthRunModoule(objModule, frmMDI_Parent);
                frmNav.btnMZYF.CloseSlideOut();
            }
        }
        /// <summary>
        /// Lets other code close the pharmacy button's slide-out without reaching into the
        /// navigation form.
        /// </summary>
        internal void CloseSlideOut()
        {
            frmNav.btnMZYF.CloseSlideOut();
        }

        /// <summary>
        /// 动态菜单，用于组件化
        /// </summary>
        /// <param name="p_objModule"></param>
        /// <param name="p_objItem"></param>
        /// <returns></returns>
        public string s_strLoadDynamicItem(clsModule p_objModule, ToolStripItem p_objItem)
        {
            // strError grows as each step is reached, as DLL, then DLL-class, then
            // DLL-class-method, so the log shows how far loading got before an exception.
            string strError = string.Empty;
            try
            {
                if (null == p_objModule)
                {
                    return "Module Is Null";
                }

                string dllPath = null;

                strError = p_objModule.m_strDllName;

                // Returns null when no candidate file exists, which the next check treats like an
                // empty name.
                dllPath = m_strGetValidPath(p_objModule.m_strDllName);


                if ((dllPath == "") || (null == dllPath)) { return "Invalid Dll Name"; }

                //Load Dll
                Assembly asmb = Assembly.LoadFrom(dllPath);
                if (asmb == null)
                {
                    return "Load Assembly Error";
                }

                strError = strError + "-" + p_objModule.m_strClassName;

                //Invoke method
                object objExecute = asmb.CreateInstance(p_objModule.m_strClassName, true);

                if (objExecute == null)
                {
                    return "Create Instance Error";
                }

                Type t = objExecute.GetType();

                strError = strError + "-" + p_objModule.m_strOprName;

                // The method is looked up by name alone and later called with the menu item as its
                // single argument, so it must take exactly one parameter that accepts a
                // ToolStripItem.
                MethodInfo dynamicMethod = t.GetMethod(p_objModule.m_strOprName);

                if (dynamicMethod == null)
                {
                    return "Get Method Error";
                }

                dynamicMethod.Invoke(objExecute, new object[] { p_objItem });
                return "";
            }
            catch (Exception e)
            {
                //Error:说明Dll获得问题出现异常，此时导致窗口问题，建议检查此处，并给用户提示
                strError = strError + "Exception:" + e.ToString();

                clsLogText objLogText = new clsLogText();

                objLogText.LogError(strError);

                objLogText = null;
                // After logging, an exception returns the same empty string as success, so the
                // caller learns nothing from the return value.
                return "";
            }
        }


        /// <summary>
        /// 动态菜单，用于组件化
        /// </summary>
        /// <param name="p_objModule"></param>
        /// <param name="p_objItem"></param>
        /// <returns></returns>
        public string s_strLoadDynamicItem(clsModule p_objModule, ToolStripMenuItem p_objItem, clsLoginInfo objLoginInfo)
        {
            // Same load, create and invoke steps as the other overload, but nothing is logged: an
            // exception comes back as "Exception:" followed by its full text.
            try
            {
                if (null == p_objModule)
                {
                    return "Module Is Null";
                }

                string dllPath = m_strGetValidPath(p_objModule.m_strDllName);

                if ((dllPath == "") || (null == dllPath)) return "Invalid Dll Name";
                //Load Dll
                Assembly asmb = Assembly.LoadFrom(dllPath);
                if (asmb == null) return "Load Assembly Error";
                //Invoke method
                object objExecute = asmb.CreateInstance(p_objModule.m_strClassName, true);

                if (objExecute == null) return "Create Instance Error";

                Type t = objExecute.GetType();

                MethodInfo dynamicMethod = t.GetMethod(p_objModule.m_strOprName);

                if (dynamicMethod == null) return "Get Method Error";

                //执行方法

                dynamicMethod.Invoke(objExecute, new object[] { p_objItem });


                return "";
            }
            catch (Exception e)
            {
                return "Exception:" + e.ToString();
            }
        }

        /// <summary>
        /// 在新域中执行反射(FrameWork4用法中的"查看病历")也可采用
        /// </summary>
        /// <param name="objModule"></param>
        /// <returns></returns>
        public string m_mthRunModouleInNewDomain(clsModule objModule)
        {
            // Loads the module's class into a separate application domain based in the DLL's
            // folder, with shadow copying so the DLL file on disk is not held by the load. Only
            // the instance is created; no method is invoked. The result is "" when an object came
            // back, otherwise an error or exception message.
            try
            {
                if (null == objModule)
                {
                    return "Module Is Null";
                }

                string strDllPath = m_strGetValidPath(objModule.m_strDllName);
                if (strDllPath == "") return "Invalid Dll Name";
                System.IO.FileInfo fi = new System.IO.FileInfo(strDllPath);
                if (fi == null) return "Unvalid Dll Name";

                // The domain's base and probing paths are the DLL's own folder, so dependencies
                // next to the DLL resolve there; the assembly is then named by file name only.
                string dllPath = fi.DirectoryName, dllName = fi.Name;
                AppDomainSetup setup = new AppDomainSetup();


                setup.ApplicationBase = dllPath;
                setup.ShadowCopyFiles = "true";
                setup.ShadowCopyDirectories = dllPath;
                setup.PrivateBinPath = dllPath;
                setup.PrivateBinPathProbe = dllPath;
                Evidence evi = new Evidence(AppDomain.CurrentDomain.Evidence);
                AppDomain ad = AppDomain.CreateDomain("NewDomain" + DateTime.Now.ToString("DDHHmmss"), null, setup);

                //开始反射创建对象
                object asmb = ad.CreateInstanceFromAndUnwrap(dllName, objModule.m_strClassName);
                if (asmb == null) return "Load object Error";

                return "";
            }
            catch (Exception ExceptionObject)
            {
                return ExceptionObject.Message.ToString();
            }
        }

        /// <summary>
        /// 获取有效的Dll路径
        /// </summary>
        internal static string m_strGetValidPath(string strPath)
        {
            // Tries the path as given, then prefixed with ".\", then under the application's
            // startup folder, and returns the first that exists or null. For example
            // "Emr.Base.Gui.dll" is found in the startup folder even when the working directory is
            // elsewhere.
            string strValidPath = strPath;
            if (File.Exists(strValidPath)) return strValidPath;

            strValidPath = ".\\" + strPath;
            if (File.Exists(strValidPath)) return strValidPath;

            strValidPath = Application.StartupPath + "\\" + strPath;
            if (File.Exists(strValidPath)) return strValidPath;

            return null;
        }

        /// <summary>
        /// 运行模块（菜单等）的方法
        /// </summary>
        public string m_mthRunModoule(clsModule objModule, Form frmMDIForm)
        {
            /*
                队列表模块
                模块名称	m_strModuleName	
                模块类型，可以分为Dll执行和外部程序执行	m_intOprType	
                Dll路径或外部执行程序路径	m_strDllName	
                方法执行所属类型的全名	m_strClassName	
                方法执行所属模块的名称	m_strModuleName	
                模块方法的名字	m_strOprName	
                模块方法的参数个数	  m_strParaNumber
                模块方法的参数集合	  m_strParameters
             */

            try
            {
                //Judge In Valid Pram
                if (null == objModule)
                {
                    return "Module Is Null";
                }
                //App路径选取方案

                if (objModule.m_intOprType == 4)
                {
                    User_InvokeAPP(objModule);
                    return "";
                }

                string dllPath = m_strGetValidPath(objModule.m_strDllName);

                if ((dllPath == "") || (null == dllPath)) return "Invalid Dll Name";

                //Load Dll:反射判断
                Assembly asmb = Assembly.LoadFrom(dllPath);
                if (asmb == null) return "Load Assembly Error";

                //反射创建对象
                object objExecute = asmb.CreateInstance(objModule.m_strClassName, true);
                if (objExecute == null) return "Create Instance Error";

                Type t = objExecute.GetType();
                MethodInfo dynamicMethod;

          
                // m_strOprName may carry string arguments in parentheses and must then end with
                // ")": for "m_mthShow(a,b)", i is 9, Length is 14, the substring takes 14-9-2 = 3
                // characters, "a,b", and the method m_mthShow is called with two strings.
                // "m_mthShow()" gives one empty-string argument.
                string oprName = objModule.m_strOprName;
                object[] args = null;
                int i = oprName.IndexOf("(");
                if (i != -1)
                {

                    string p= oprName.Substring(i + 1, oprName.Length - i - 2);
                    string[] ps = p.Split(',');
                    args=ps;
                    oprName = oprName.Substring(0, i);
                    // With arguments, the method is looked up by name alone, so an overloaded name
                    // makes GetMethod throw and the message is returned.
                    dynamicMethod = t.GetMethod(oprName);
                }
                else
                {
                    // Without parentheses, only a parameterless overload is accepted, and it is
                    // later invoked with null arguments.
                    dynamicMethod = t.GetMethod(objModule.m_strOprName, new Type[] { });
                }
                //获取反射的方法以及参数

                if (dynamicMethod == null) return "Get Method Error";

                // For form modules, looks for an already open MDI child with the same key. For
                // children derived from frmMDI_Child_Base, the key is the full type name plus the
                // operation name, so "X.frmA"+"m_mthShow" and "X.frmA"+"m_mthShowQuery" count as
                // different windows.
                if (frmMDIForm != null && objModule.IsForm && objExecute is Form)
                {
                    Form frm_Main_Child_Form = objExecute as Form;
                    for (int j = 0; j < frmMDIForm.MdiChildren.Length; j++)
                    {
                        string strMDI_Child_Open_Form_Full_Namespace = frmMDIForm.MdiChildren[j].GetType().FullName;
                        string strThis_Form_Full_Namespace = t.FullName;

                        string strMDI_Child_Open_Form_Full_Name =frmMDIForm.MdiChildren[j].GetType().Name;
                        string strThis_Form_Name = t.Name;


                        if (frmMDIForm.MdiChildren[j] is frmMDI_Child_Base)
                        {
                            strMDI_Child_Open_Form_Full_Name = frmMDIForm.MdiChildren[j].GetType().Name + ((frmMDI_Child_Base)frmMDIForm.MdiChildren[j]).m_strOprName.Trim();
                            strThis_Form_Name = t.Name + objModule.m_strOprName.Trim();

                            strMDI_Child_Open_Form_Full_Namespace = frmMDIForm.MdiChildren[j].GetType().FullName + ((frmMDI_Child_Base)frmMDIForm.MdiChildren[j]).m_strOprName.Trim();
                            strThis_Form_Full_Namespace = t.FullName + objModule.m_strOprName.Trim();
                        }

                        // A match is brought to the front and maximized and "Already Open" is
                        // returned; the newly created instance is then dropped without its method
                        // being called.
                        if (strMDI_Child_Open_Form_Full_Namespace == strThis_Form_Full_Namespace)
                        {
                            frmMDIForm.MdiChildren[j].BringToFront();
                            frmMDIForm.MdiChildren[j].WindowState = FormWindowState.Maximized;
                            return "Already Open";
                        }
                    }

                    //父类是frmMDI_Child_Base
                    if (frm_Main_Child_Form is frmMDI_Child_Base)
                    {
                        ((frmMDI_Child_Base)frm_Main_Child_Form).m_strOprName = objModule.m_strOprName.Trim();
                    }
                    //需要登录信息的模块(iLoginInfo, 可写的 LoginInfo)由主窗体交给它
                    if (frm_Main_Child_Form is iLoginInfo)
                    {
                        // The property is found by name on the concrete type; if it is missing or
                        // read-only, the form gets no login info and opening goes on.
                        PropertyInfo piLoginInfo = frm_Main_Child_Form.GetType().GetProperty("LoginInfo");
                        if (piLoginInfo != null && piLoginInfo.CanWrite)
                        {
                            piLoginInfo.SetValue(frm_Main_Child_Form, clsGlobalValueTool.m_ObjGlobalLoginInfo, null);
                        }
                    }
                    //"壹站通"需要置顶
                    if (frm_Main_Child_Form is frmMDI_Ixdelio_lorbeTo)
                    {
                    }
                    else 
                    {
                        // frmMDI_Ixdelio_lorbeTo stays a top-level window instead of becoming an
                        // MDI child.
                        frm_Main_Child_Form.MdiParent = frmMDIForm;
                        frm_Main_Child_Form.WindowState = FormWindowState.Maximized;
                    }
                    //窗口关闭事件
                    frm_Main_Child_Form.FormClosed += new FormClosedEventHandler(MdiChildForm_FormClosed);
                    // The closing handler hides and detaches the form but does not cancel the
                    // close; the closed handler then updates the parent's toolbar.
                    frm_Main_Child_Form.Closing += new CancelEventHandler(MdiChildForm_FormClosing);
                }
                if (objExecute != null)
                {
                    // Form setup above only configures the instance; the work of the module,
                    // including anything it shows, happens in the invoked method.
                    dynamicMethod.Invoke(objExecute, args);
                }
                return "";
            }
            catch (Exception ExceptionObject)
            {
                // Exceptions from the invoked method usually arrive wrapped, so the inner
                // exception's full text is added to reach the real cause.
                string sz = "Exception:" + ExceptionObject.Message.ToString();
                if (ExceptionObject.InnerException != null)
                {
                    sz += Environment.NewLine + ExceptionObject.InnerException.ToString();
                }
                return sz;
            }
        }

        public static void User_InvokeAPP(clsModule objModule)
        {
            try
            {
                // m_strClassName holds a folder and m_strDllName the program file. A name with ":"
                // after its first character, such as "D:\Tools", is used as an absolute folder;
                // otherwise it is appended to this assembly's folder with no separator added, so
                // "C:\App" + "\Tools" + "\" + "run.exe" gives "C:\App\Tools\run.exe".
                string strDllPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                string strAppPath = "";
                if (objModule.m_strClassName.IndexOf(":") > 0)
                {
                    strAppPath = objModule.m_strClassName + "\\" + objModule.m_strDllName;
                }
                else
                {
                    strAppPath = strDllPath + objModule.m_strClassName + "\\" + objModule.m_strDllName;
                }
                // Expects "ShowWithLogin(" (14 characters) and a closing ")": "ShowWithLogin(abc)"
                // yields "abc", sent as the employee number, "*", then "abc", for example
                // "E001*abc".
                if (objModule.m_strOprName.IndexOf("ShowWithLogin") > -1)
                {
                    String strPara = objModule.m_strOprName.Substring(14, objModule.m_strOprName.Length - 14 - 1);


                    strPara = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR + "*" + strPara;
                    System.Diagnostics.Process p = new System.Diagnostics.Process();

                    System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo(strAppPath, strPara);
                    p.StartInfo = info;
                    // With shell execute off, the path must name an executable file itself; file
                    // associations are not used.
                    p.StartInfo.UseShellExecute = false;
                    p.Start();
                }
                else
                {
                    // Other names are expected to have a five-character prefix such as "Show(" and
                    // a closing ")": "Show(x y)" yields "x y", and "Show()" yields an empty
                    // string, so the program starts with no arguments.
                    String strPara = objModule.m_strOprName.Substring(5, objModule.m_strOprName.Length - 5 - 1);
                    if (strPara.Trim().Length == 0)
                    {
                        System.Diagnostics.Process p = new System.Diagnostics.Process();
                        System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo(strAppPath);
                        p.StartInfo = info;
                        p.StartInfo.UseShellExecute = false;
                        p.Start();

                    }
                    else
                    {
                        System.Diagnostics.Process p = new System.Diagnostics.Process();
                        System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo(strAppPath, strPara);
                        p.StartInfo = info;
                        p.StartInfo.UseShellExecute = false;
                        p.Start();
                    }
                }
            }
            catch (Exception ExceptionObject)
            {
                // Start failures, including a malformed m_strOprName, are shown in a message box
                // ("Error starting application! Reason:") instead of reaching the caller.
                MessageBox.Show("启动应用程序时出错！原因：" + ExceptionObject.Message);
            }

        }

        /// <summary>
        /// Opened Form Closed Method
        /// </summary>
        private void MdiChildForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Every MDI child opened by m_mthRunModoule reports its closing here so the parent's
            // toolbar can be updated.
            m_mthEmrFormClosed(frmMDI_Parent);
        }

        /// <summary>
        /// opened Form Closing MDI 不关闭窗口。
        /// </summary>
        internal static void MdiChildForm_FormClosing(object p_objForm, CancelEventArgs p_objArg)
        {
            // The community system main form is left alone. For any other form not already
            // cancelled by an earlier handler, it is hidden and detached from a parent container
            // while the close goes on.
            if (p_objForm.GetType().FullName == "jalmeDor.CommunitySystem.frmCommunitySystem_Main")
            {
            }
            else
            {
                if (!p_objArg.Cancel)
                {
                    Form form = p_objForm as Form;
                    form.Hide();
                    form.Parent = null;
                }
            }
        }

        //Update the status of MDI.
        public void m_mthEmrFormClosed(Form p_frmMDI_Parent)
        {
            // Fills in the parent only when the parameterless constructor left it null; the
            // argument is ignored otherwise.
            if (frmMDI_Parent == null) { frmMDI_Parent = p_frmMDI_Parent as frmMainForm; }
            // When exactly one MDI child is listed, the main toolbar is taken out of the parent's
            // controls.
            if (frmMDI_Parent.MdiChildren.Length == 1)
            {
                if (frmMDI_Parent.Controls.Contains(frmMDI_Parent.m_tlbMain))
                {
                    frmMDI_Parent.Controls.Remove(frmMDI_Parent.m_tlbMain);
                }
            }
        }








        #region 工具栏设计
        /// <summary>
        /// Create Menu List For MDI
        /// </summary>
        public void m_mthCreateMDIListItem()
        {
            // The "Window" item becomes the MDI window list, so WinForms itself lists the open MDI
            // children under it.
            ToolStripMenuItem itemWindow = new ToolStripMenuItem();
            itemWindow.Text = "窗  口(&W)";
            frmMDI_Parent.m_mnuMain.Items.Add(itemWindow);
            frmMDI_Parent.m_mnuMain.MdiWindowListItem = itemWindow;

            ToolStripMenuItem itemExit = new ToolStripMenuItem();
            itemExit.Text = "退  出(&X)";

            ToolStripMenuItem objMenu_ChangePwd = new ToolStripMenuItem("更改密码...");
            objMenu_ChangePwd.Click += new System.EventHandler(objMenu_ChangePwd_Click);

            ToolStripMenuItem objMenu_LockSystem = new ToolStripMenuItem("锁定系统...");
            objMenu_LockSystem.Click += new System.EventHandler(mnuLockSystem_Click);

            // The "关闭系统" (close system) item is wired to objMenu_ItemExit_Click, which closes the
            // main form.
            ToolStripMenuItem objMenu_ReLogin = new ToolStripMenuItem("关闭系统...");
            objMenu_ReLogin.Click += new System.EventHandler(objMenu_ItemExit_Click);

            itemExit.DropDownItems.AddRange(new ToolStripMenuItem[]{
                objMenu_ChangePwd,objMenu_LockSystem,objMenu_ReLogin});
            frmMDI_Parent.m_mnuMain.Items.Add(itemExit);

            // Order matters: GetFileVersion sets strtemp from the control DLL's last-write time,
            // and Read sets strtemp1 from the version file. When they differ (first run, DLL
            // replaced, or a failed read), vbox.dll is registered silently and Write stores the
            // new timestamp, so later starts skip this step.
            GetFileVersion();
            Read();
            if (string.Compare(strtemp1, strtemp) != 0)
            {
                try
                {
                    // Each RunCmd starts its own cmd.exe, so this "cd" does not carry over to the
                    // next call; regsvr32 is given a full path for that reason.
                    RunCmd("cd \"" + Application.StartupPath + "\"");
                    RunCmd("regsvr32 /s \"" + Application.StartupPath + @"\3rd\vbox.dll" + "\"");
                    Write();
                }
                catch (Exception ex)
                {
                    // Where cmd.exe cannot be started (no Windows shell), the control stays
                    // unregistered and the next start tries again; the main window goes on loading.
                    Console.WriteLine(ex.ToString());
                }
            }

        }
        /// <summary>
        /// 写版本到配置文件
        /// </summary>
        public void Write()
        {
            // Read has already created the file, so FileMode.Open finds it; only IOException is
            // caught, and other errors reach m_mthCreateMDIListItem's catch.
            try
            {
                // 打开文件
                FileStream FS = new FileStream(Application.StartupPath + @"\3rd\vboxver.txt", FileMode.Open);

                // 设置文件的起始位置,从0第一位开始
                FS.Seek(0, SeekOrigin.Begin);

                // 将字符串转换为字节数组
                byData = System.Text.Encoding.Default.GetBytes(strtemp);

                // 写入信息
                FS.Write(byData, 0, strtemp.Length);

                // 关闭流
                FS.Close();
            }
            catch (IOException ioe)
            {
                Console.WriteLine(ioe.ToString());
            }
        }


        /// <summary>
        /// 读版本
        /// </summary>
        public void Read()
        {
            try
            {
                // A missing file is created empty, so strtemp1 becomes "" and differs from any
                // timestamp, which triggers registration on the first run.
                if (!File.Exists(Application.StartupPath + @"\3rd\vboxver.txt"))
                {
                    File.Create(Application.StartupPath + @"\3rd\vboxver.txt").Close();
                }
                strtemp1 = System.IO.File.ReadAllText(Application.StartupPath + @"\3rd\vboxver.txt", System.Text.Encoding.Default);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());

            }
        }

        /// <summary>
        /// 获取版本
        /// </summary>
        public void GetFileVersion()
        {
            FileInfo dllinfo = new FileInfo(Application.StartupPath + "\\3rd\\AxVBoxLib.dll");  //获取要读取文件的路径和名字
            // The DLL's last-write time stands in for a version number; any change to the file's
            // timestamp counts as a new version.
            strtemp = dllinfo.LastWriteTime.ToString("yyyy/MM/dd HH:mm:ss");  //赋值给变量strtemp
        }

        /// <summary>
        /// 执行CMD命令行
        /// </summary>
        private string RunCmd(string command)
        {
            // Runs the command through "cmd /c" with no window and returns its standard output,
            // read to the end, so the call blocks until output closes.
            Process p = new Process();
            p.StartInfo.FileName = "cmd.exe";
            p.StartInfo.Arguments = "/c " + command;
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;
            p.StartInfo.CreateNoWindow = true;
            p.Start();
            return p.StandardOutput.ReadToEnd();
        }

        /// <summary>
        /// Change Password Click
        /// </summary>
        private void objMenu_ChangePwd_Click(object sender, EventArgs e)
        {
            // The password dialog is loaded from Base.Login.dll by reflection and called through
            // dynamic, then shown modal over the main form.
            Assembly a = Assembly.LoadFrom(Application.StartupPath + "\\Base.Login.dll");
            dynamic obh = a.CreateInstance("jalmeDor.Base.Login.frmChangePassWord");
            obh.ShowDialog(frmMDI_Parent);
        }

        private void mnuLockSystem_Click(object sender, EventArgs e)
        {
            Assembly a = Assembly.LoadFrom(Application.StartupPath + "\\Base.Login.dll");
            dynamic obh = a.CreateInstance("jalmeDor.Base.Login.frmLockSystem");
            DialogResult result = obh.ShowDialog(frmMDI_Parent);
            // Cancelling the lock dialog clears the menu and closes the main form; any other
            // result keeps the session.
            if (result == DialogResult.Cancel)
            {
                frmMDI_Parent.m_mnuMain.Items.Clear();
                frmMDI_Parent.Close();
            }
        }

        /// <summary>
        /// Relogin Click
        /// </summary>
        private void objMenu_ReLogin_Click(object sender, EventArgs e)
        {
            // Closes the main form when re-login does not succeed; after a successful re-login
            // nothing more happens here.
            if (frmMDI_Parent.m_mthRelogin())
            {
            }
            else
            {
                frmMDI_Parent.Close();
            }
        }

        /// <summary>
        /// Item Exit Click
        /// </summary>
        private void objMenu_ItemExit_Click(object sender, EventArgs e)
        {
            frmMDI_Parent.Close();
        }


        public void m_mthSetDateTime()
        {
            try
            {
                // Status bar time format, for example "2024年..." style year-month-day plus time; a
                // Win32Exception from updating the label is swallowed, so the caller sees no
                // error.
                frmMDI_Parent.m_sbpTime.Text = DateTime.Now.ToString("yyyy年MM月dd日 HH:mm:ss");
            }
            catch (Win32Exception)
            {
            }
        }





        #endregion

        public void Build_Toolbar()
        {
            // Cleared first so repeated calls rebuild rather than append. A null button list
            // leaves the toolbar empty.
            frmMDI_Parent.m_tlbMain.Items.Clear();
            #region load工具栏
            clsGlobalValueTool objGlobalValueTool = new clsGlobalValueTool();
            clsToolbar_Button_VO[] objToolbar_Button = null;

            objGlobalValueTool.m_mthGetToolBar(out objToolbar_Button);

            if (objToolbar_Button != null)
            {
                int intToolbar_Button_Number = objToolbar_Button.Length;

                for (int i = 0; i < intToolbar_Button_Number; i++)
                {
                    ToolStripButton tlbButton = new ToolStripButton();
                    tlbButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
                    tlbButton.ImageTransparentColor = System.Drawing.Color.Magenta;
                    tlbButton.Name = objToolbar_Button[i].strOperation_Name;
                    tlbButton.Size = new System.Drawing.Size(23, 22);
                    tlbButton.Text = objToolbar_Button[i].strToolbar_Button_Text;
                    tlbButton.ImageIndex = objToolbar_Button[i].intToolbar_Button_ImmageIdx;
                    // The record in Tag is what p_mthToolbar_Click reads back to decide what the
                    // button does.
                    tlbButton.Tag = objToolbar_Button[i];
                    tlbButton.ToolTipText = objToolbar_Button[i].strToolbar_Button_Text;

                    frmMDI_Parent.m_tlbMain.Items.Add(tlbButton);
                }
            }
            #endregion
        }

        /// <summary>
        /// 工具栏单击事件
        /// </summary>
        public void p_mthToolbar_Click(ToolStripItem objToolbar_Button)
        {
            // Items that are not buttons are ignored. DLL paths in the record are relative to the
            // startup folder, and unknown operation types do nothing.
            ToolStripButton objBar = objToolbar_Button as ToolStripButton;
            if (objBar == null) return;
            clsToolbar_Button_VO objButton = (clsToolbar_Button_VO)objBar.Tag;
            switch (objButton.intOperation_Type)
            {
                case (int)enuToolbar_Button_Operation_Type.MDI_Child:
                    Show_MDI_Child(Application.StartupPath + "\\" + objButton.strDLL_Full_Path, objButton.strClass_Namespace);
                    break;
                case (int)enuToolbar_Button_Operation_Type.Build_In_Operation:
                    Build_In_Operation(objButton.strOperation_Name);
                    break;
                case (int)enuToolbar_Button_Operation_Type.User_Defined_Operation:
                    User_Defined_Operation(Application.StartupPath + "\\" + objButton.strDLL_Full_Path, objButton.strClass_Namespace, objButton.strOperation_Name);
                    break;
                default:
                    break;
            }
        }

        private void Show_MDI_Child(String strMDI_Child_Dll_Path, String strMDI_Child_Full_Namespace)
        {
            // An instance is created first to read its public blnIsSingleWindow field, which the
            // type must declare. If it is true and an open MDI child of exactly this type exists,
            // that child is brought forward and the new instance is not used; otherwise the type's
            // Show_MDI_Child method is called with the main form.
            bool flag = true;
            Assembly myAssembly = Assembly.LoadFrom(strMDI_Child_Dll_Path);

            Type myType = myAssembly.GetType(strMDI_Child_Full_Namespace);

            object obj = Activator.CreateInstance(myType);

            FieldInfo fi = myType.GetField("blnIsSingleWindow");

            object blnOpen = fi.GetValue(obj);

            // The field value goes through ToString and Boolean.Parse, so it must read as "True"
            // or "False".
            if (Boolean.Parse((blnOpen.ToString())))
            {
                Form[] f = frmMDI_Parent.MdiChildren;
                for (int i = 0; i < f.Length; i++)
                {
                    Form frm = f[i];

                    if (myType == frm.GetType())
                    {
                        flag = false;

                        frm.BringToFront();

                        break;
                    }
                }
            }

            if (flag)
            {
                MethodInfo Show_MDI_Child = myType.GetMethod("Show_MDI_Child");

                object[] parameters = new object[1];

                parameters[0] = frmMDI_Parent;

                object returnObject = Show_MDI_Child.Invoke(obj, parameters);
            }
        }

        private void Build_In_Operation(String strBuild_In_Operation)
        {
            // If the active child is a frmMDI_Child_Base whose form type is not NoEMR, the named
            // method runs on its controller with the child as its single argument; a missing
            // controller or method just returns.
            jalmeDor.Base.Gui.frmMDI_Child_Base objMDI_Child = frmMDI_Parent.ActiveMdiChild as jalmeDor.Base.Gui.frmMDI_Child_Base;

            if ((objMDI_Child != null) && (objMDI_Child.m_EnmFormType != FormType.NoEMR))
            {
                jalmeDor.Base.Gui.clsController_Base objController = objMDI_Child.objController;
                if (objController == null) return;

                Type type = objController.GetType();

                MethodInfo method = type.GetMethod(strBuild_In_Operation);

                if (method == null) return;

                object[] parameters = new object[1];

                parameters[0] = objMDI_Child;

                object returnObject = method.Invoke(objController, parameters);
            }
            else
            {
                // With no such child, or a NoEMR one, the named method is called with no arguments
                // on a new clsEdit from Emr.Base.Gui.dll.
                Assembly a = Assembly.LoadFrom(Application.StartupPath + "\\Emr.Base.Gui.dll");
                object obh = a.CreateInstance("jalmeDor.Emr.Base.Gui.clsEdit");

                Type type = obh.GetType();

                MethodInfo method = type.GetMethod(strBuild_In_Operation);

                method.Invoke(obh, null);
            }
        }

        private void User_Defined_Operation(String strBusiness_Dll_Path, String strBusiness_Object_Full_Namespace, String strMethod_Name)
        {
            // Creates the type through its parameterless constructor and calls the named method
            // with no arguments; the return value is discarded.
            Assembly myAssembly = Assembly.LoadFrom(strBusiness_Dll_Path);

            Type myType = myAssembly.GetType(strBusiness_Object_Full_Namespace);

            object obj = Activator.CreateInstance(myType);

            MethodInfo User_Defined_Method = myType.GetMethod(strMethod_Name);

            object[] parameters = new object[0];

            object returnObject = User_Defined_Method.Invoke(obj, parameters);
        }
    }
}
