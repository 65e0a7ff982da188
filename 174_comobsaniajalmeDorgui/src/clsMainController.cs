/*
 * Builds the main MDI window's menus and toolbar and routes their clicks to actions reached by
 * reflection. Build_Menu turns a tree of clsMenu_VO objects from clsGUIAssembler into MenuItems,
 * and p_mthMenu_Click maps a click back to its VO by the item's text path. m_mthInit takes another
 * route: it builds menus from the modules the logged-in employee may use and runs them through
 * clsSystemInfo. Menu and toolbar clicks both dispatch on an operation type: 0 opens an MDI child
 * from an assembly, 1 calls a named method on the active child's controller, 2 calls a method on a
 * new object from an assembly, and 3 (toolbar only) opens a patient form. LoginFile.xml decides
 * which workstation menu stays visible and which PACS form class opens. Calls share the parent
 * form, the VO list kept by Build_Menu and the flattened item array kept by m_mthInit.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Security.Principal;
using com.obsania.jalmeDor.ValueObject;
using System.Reflection;
using com.obsania.jalmeDor.middletier.GUIAssembler;
using com.obsania.jalmeDor.common;
using System.IO;
using System.Xml;
using com.obsania.jalmeDor.middletier.SysPower;
using com.obsania.GUI_Base;
namespace com.obsania.jalmeDor.gui
{
	/// <summary>
	/// Summary description for clsMainController.
	/// 主窗体控制器。
	/// </summary>
	public class clsMainController
	{
		/// <summary>
		/// Set by the constructor. The menus, toolbar, status bar and child windows are all reached
		/// through this form.
		/// </summary>
		private frmMain frmMDI_Parent=null;
        /// <summary>
        /// Top-level clsMenu_VO list filled by Build_Menu. p_mthMenu_Click walks it to find the VO
        /// for a clicked item, so it must be filled before any menu click.
        /// </summary>
        private ArrayList arlMenu_Items=null;
        /// <summary>
        /// Every MenuItem under the main menu, captured by m_mthInit. Navigator_Click searches it
        /// by text.
        /// </summary>
        public MenuItem[] arrInvokeAllMenuItem;

        /// <summary>
        /// Passed to the assembler when asking for menu items and toolbar buttons. No code in this
        /// class assigns it.
        /// </summary>
        private IPrincipal  p_objUser_Principal=null;
        /// <summary>
        /// 初始化。
        /// </summary>
        /// <param name="p_frmMDI_Parent">主窗体对象。</param>
        public clsMainController(frmMain p_frmMDI_Parent)
        {
            frmMDI_Parent=p_frmMDI_Parent;
        }

        /// <summary>
        /// 组装、显示菜单到主窗体上。
        /// </summary>
        public void Build_Menu()
        {
            clsGUIAssembler objGUI_Assembler=null;
            objGUI_Assembler=(clsGUIAssembler)clsObjectGenerator.objCreatorObjectByType(typeof(clsGUIAssembler));
            
            // The assembler fills arlMenu_Items through ref. The return code is not checked; only
            // a null list skips building.
            long lgnRes=objGUI_Assembler.lngGetMenuItems(ref arlMenu_Items,this.p_objUser_Principal);
            if(arlMenu_Items!=null)
            {
                //开始构造菜单显示
                int i,j;
                i=arlMenu_Items.Count;      //当前菜单级数的菜单项个数
                if(i>0)
                {
                    for(j=0;j<i;j++)
                    {
                        clsMenu_VO p_objMenuItem=(clsMenu_VO)arlMenu_Items[j];
                        // Each top-level VO goes under mnuMain. Create_Menu_Item recurses for the
                        // deeper levels.
                        Create_Menu_Item(frmMDI_Parent.mnuMain,p_objMenuItem);
                    }
                }
            }
            //为主菜单生成 MDIList 为 true 的子菜单
            this.m_mthCreateMDIListItem();
        }

        /// <summary>
        /// objMenu must be the MainMenu when the VO's intMenu_Level is 1 and a MenuItem otherwise,
        /// because the cast at the end depends on it; a mismatch throws InvalidCastException.
        /// Children are attached to menuItem before menuItem is attached to its own parent.
        /// </summary>
        private void Create_Menu_Item(object objMenu, clsMenu_VO p_objMenu_ItemVO)
        {
            MenuItem menuItem=new MenuItem();
            menuItem.Text=p_objMenu_ItemVO.strMenu_Text;
            // -1 means no shortcut. Any other value is cast straight to the Shortcut enum.
            if(p_objMenu_ItemVO.intShortcut!=-1 && p_objMenu_ItemVO.blnShow_Shortcut==true)
            {
                menuItem.Shortcut=(Shortcut)p_objMenu_ItemVO.intShortcut;
                menuItem.ShowShortcut=true;
            }
            // A VO flagged with sub-menus but holding a null list goes to the else branch and gets
            // a click handler like a leaf.
            if(p_objMenu_ItemVO.blnHas_Sub_Menu==true && p_objMenu_ItemVO.arlSub_Menu_Items!=null)
            {
                ArrayList arlSub_Menu_Items=p_objMenu_ItemVO.arlSub_Menu_Items;
                int intSubMenuCount=arlSub_Menu_Items.Count;
                if(intSubMenuCount>0)
                {
                    for(int i=0;i<intSubMenuCount;i++)
                    {
                        clsMenu_VO p_objMenuItem=(clsMenu_VO)arlSub_Menu_Items[i];
                        Create_Menu_Item(menuItem, p_objMenuItem);
                    }
                }
            }
            else
            {
                // Only leaves get the handler; parent items just open their sub-menu.
                menuItem.Click+=new EventHandler(this.p_mthMenu_Click);			
            }
 

            if(p_objMenu_ItemVO.intMenu_Level==1)
            {
                MainMenu objMenu_Curr=(MainMenu)objMenu;
                objMenu_Curr.MenuItems.Add(menuItem);
            }
            else
            {
                MenuItem objMenu_Curr=(MenuItem)objMenu;
                objMenu_Curr.MenuItems.Add(menuItem);
            }
        }

        /// <summary>
        /// Rebuilds the clicked item's text path from the top and matches it segment by segment
        /// against arlMenu_Items. Example: item "B" under "A" under the main menu gives "A|B",
        /// split into ["A","B"]; "A" is found among top-level VOs and "B" among A's sub-items.
        /// Duplicate texts at one level resolve to the first match.
        /// </summary>
        private void p_mthMenu_Click(object objSender,EventArgs objEventArg)
        {  
            MenuItem objMenu=(MenuItem)objSender;
            if(objMenu.IsParent!=true )
            {             
               MenuItem objParent=objMenu.Parent as MenuItem;
               string strName=objMenu.Text;
               while(objParent!=null)
               {
               	strName=objParent.Text +"|"+ strName;
               	// The parent of a top-level item is the MainMenu, so the climb stops there.
               	if(objParent.Parent.GetType()!=typeof(MainMenu))
               	    objParent=(MenuItem)objParent.Parent;
               	else
               	    objParent=null;
               }
               char[] cs=new char[1];
               cs[0]='|';
               string[] name=strName.Split(cs);
               // Also reached from m_mthSetWorkStationVisibility with null EventArgs, so it relies
               // only on the sender.
               int length=arlMenu_Items.Count;
               clsMenu_VO menu=null;
               for(int i=0;i<length;i++)
               {
          	    menu=(clsMenu_VO)this.arlMenu_Items[i];
               	if(menu.strMenu_Text ==name[0] )
               	    break;
               }
               
               int m=name.Length;
               for(int j=1;j<m;j++)
               {
               	string strName2=name[j];
               	if(menu!=null)
               	{
               	    ArrayList list=null;
               	    list=menu.arlSub_Menu_Items;
               	    for(int k=0;k<list.Count;k++)
               	    {
               	        menu=(clsMenu_VO)list[k];
               	        if(strName2==menu.strMenu_Text)
               	            break;
               	    }
               	                  	                 
               	}
               }		 
               // Operation types other than 0, 1 or 2 do nothing.
               switch(menu.intOperation_Type) 
               {
                   case 0:
               	        Show_MDI_Child(menu.strDLL_Full_Path,menu.strClass_Namespace);
               	        break;
                   case 1:               	         	        
               	        Build_In_Operation(menu.strOperation_Name);
               	        break;
                   case 2:
               	        User_Defined_Operation(menu.strDLL_Full_Path,menu.strClass_Namespace,menu.strOperation_Name);
               	        break;
               }
            }			

        }

        /// <summary>
        /// Loads the assembly from the path and creates the type with its parameterless
        /// constructor. It then reads the public field blnIsSingleWindow, which the type must
        /// declare. The instance is created before the single-window check and is dropped if an
        /// existing window is brought forward instead.
        /// </summary>
        private void Show_MDI_Child(string strMDI_Child_Dll_Path,string strMDI_Child_Full_Namespace)
        {
            Assembly asm=Assembly.LoadFrom(strMDI_Child_Dll_Path);
            Type tp=asm.GetType(strMDI_Child_Full_Namespace);

            bool b = true;
			object objInstance = Activator.CreateInstance(tp);
            FieldInfo fi = tp.GetField("blnIsSingleWindow");
            object obj = fi.GetValue(objInstance);
            if (bool.Parse(obj.ToString()))
            {
                Form[] forms = frmMDI_Parent.MdiChildren;
                for (int i = 0; i < forms.Length; i++)
                {
                    // Exact type match, so an open window of a derived or base type does not count
                    // as the same window.
                    if (tp == forms[i].GetType())
                    {
                        b = false;
                        forms[i].BringToFront();
                        break;
                    }
                }
            }
            if (b)
            {
                // The loaded type's own Show_MDI_Child method receives the parent form and is
                // expected to show itself as a child.
                MethodInfo mi = tp.GetMethod("Show_MDI_Child");
                object[] o_arr = new object[1];
                o_arr[0] = frmMDI_Parent;
                object objReturn = mi.Invoke(objInstance, o_arr);
            }
        }
       

        /// <summary>
        /// Calls the named public method on the active child's controller, passing the child form
        /// as its single argument. If there is no controller or no such method, it returns
        /// silently.
        /// </summary>
        private void Build_In_Operation(string strBuild_In_Operation)    //InvokeBuild_In_Operation
        {
			
			// The as-cast yields null both when no child is active and when the active child is of
			// another form type.
			frmMDI_Child_Base frm = frmMDI_Parent.ActiveMdiChild as frmMDI_Child_Base;
			if (frm != null)
			{
				com.obsania.GUI_Base.clsController_Base con = frm.objController as com.obsania.GUI_Base.clsController_Base;
				if (con==null)
					return;
				Type tp = ((object)con).GetType();
				//InvokeMember
				MethodInfo mi = tp.GetMethod(strBuild_In_Operation);
				if (mi == null)
					return;
				object[] o_arr = new object[1];
				o_arr[0] = frm;
				object objReturn = mi.Invoke(con, o_arr);
			}
			else
			{
				// This branch runs only when the active child is not a frmMDI_Child_Base. The
				// named method on jalmeDor.clsEdit, loaded from the startup folder, is called with no
				// arguments.
				if(frmMDI_Parent.ActiveMdiChild is global::jalmeDor.PublicFunction)
				{
                    Assembly asm = Assembly.LoadFrom(Application.StartupPath + "\\EMR_jalmeDorComponent.dll");
                    object c = asm.CreateInstance("jalmeDor.clsEdit");                    
                    Type tp = c.GetType();
                    MethodInfo mi = tp.GetMethod(strBuild_In_Operation);
                    mi.Invoke(c, null);
                    

				}
			}
			
			
       }

        /// <summary>
        /// Creates a new object with the parameterless constructor on every call. The method gets
        /// an empty argument array, so it must take no parameters, and its return value is ignored.
        /// </summary>
        private void User_Defined_Operation(string strBusiness_Dll_Path,string strBusiness_Object_Full_Namespace,string strMethod_Name)
        {
            //动态引入该Assembly
            Assembly asm=Assembly.LoadFrom(strBusiness_Dll_Path);

            //获取对象的Type类
            Type tp=asm.GetType(strBusiness_Object_Full_Namespace);

            object objInstance=Activator.CreateInstance(tp);
            
            //获取要调用的对象的方法GetMethod
            MethodInfo mi=tp.GetMethod(strMethod_Name); 
            //调用对象方法InvokeMember
            object[] o_arr=new object[0];
            object objReturn=mi.Invoke(objInstance,o_arr);
        }


        /// <summary>
        /// 构造显示ToolBar。
        /// </summary>
        public void Build_Toolbar()
        {
            // Clearing first lets Build_Toolbar run again without duplicating buttons.
            frmMDI_Parent.tlbMain.Buttons.Clear();
            clsGUIAssembler objGUI_Assembler=null;
            objGUI_Assembler=(clsGUIAssembler)clsObjectGenerator.objCreatorObjectByType(typeof(clsGUIAssembler));

            clsToolbar_Button_VO[] p_objToolBarButtons=null;
            long lngRes=objGUI_Assembler.lngGetToolBarButtons(ref p_objToolBarButtons,this.p_objUser_Principal);
            if(p_objToolBarButtons==null)
            {
                return;
            }

            int	intR=p_objToolBarButtons.Length;
            for(int i=0; i<intR; i++)
            {		
                ToolBarButton toolButtonMenu=new ToolBarButton();
                toolButtonMenu.ImageIndex=p_objToolBarButtons[i].intToolbar_Button_ImmageIdx;
                // The VO kept in Tag is what p_mthToolbar_Click reads back to choose the
                // operation.
                toolButtonMenu.Tag=p_objToolBarButtons[i];
                toolButtonMenu.ToolTipText=p_objToolBarButtons[i].strToolbar_Button_Text;
                frmMDI_Parent.tlbMain.Buttons.Add(toolButtonMenu);
            }
        }

        /// <summary>
        /// Expects a button created by Build_Toolbar, whose Tag holds a clsToolbar_Button_VO. Type
        /// 3 exists only on this path.
        /// </summary>
        public void p_mthToolbar_Click(ToolBarButton objToolbar_Button)
        {
            clsToolbar_Button_VO objToolbar_Button_VO=(clsToolbar_Button_VO)objToolbar_Button.Tag;

            switch(objToolbar_Button_VO.intOperation_Type) 
            {
                case 0:
                    Show_MDI_Child(objToolbar_Button_VO.strDLL_Full_Path,objToolbar_Button_VO.strClass_Namespace);
                    break;
                case 1:                                  
                    Build_In_Operation(objToolbar_Button_VO.strOperation_Name);
                    break;
                case 2:
                    User_Defined_Operation(objToolbar_Button_VO.strDLL_Full_Path,objToolbar_Button_VO.strClass_Namespace,objToolbar_Button_VO.strOperation_Name); 
                    break;
                case 3:
                    m_mthOpenPatientProperty(objToolbar_Button_VO.strDLL_Full_Path,objToolbar_Button_VO.strClass_Namespace,objToolbar_Button_VO.strOperation_Name); 
                    break;
            }
        }
        /// <summary>
        /// 设置显示工作站。
        /// </summary>
        public void m_mthCreateMDIListItem()
        {
            // With MdiList set to true, WinForms appends the list of open MDI child windows under
            // this item.
            MenuItem itmMDIList=new MenuItem();
            itmMDIList.MdiList=true;
            // This text and the one below are matched literally in m_mthSetWorkStationVisibility;
            // changing one means changing both.
            itmMDIList.Text="窗  口(&W)";
            frmMDI_Parent.mnuMain.MenuItems.Add(itmMDIList);

            MenuItem itmClose=new MenuItem();   
            itmClose.Text="退  出(&X)";

            MenuItem itmChangeUser=new MenuItem("更改密码...");    
            itmChangeUser.Click+=new EventHandler(objMenu_ChangePwd_Click);

            MenuItem itmRelogin=new MenuItem("重新登录...");
            itmRelogin.Click+=new EventHandler(objMenu_ReLogin_Click);

            MenuItem itmQuit=new MenuItem("关闭系统...");	
            itmQuit.Click+=new EventHandler(objMenu_ItemExit_Click);

            itmClose.MenuItems.AddRange(new MenuItem[]{itmChangeUser,itmRelogin,itmQuit});
            frmMDI_Parent.mnuMain.MenuItems.Add(itmClose);
            
            // The handler has an empty body, so this call has no effect.
            this.objMenu_ItemNavigate_Click(null,null);
        }

        private void objMenu_ItemNavigate_Click(object sender,EventArgs e)
        {
        }
		public void m_mthSetDateTime()
		{
			// Uses local time with a 24-hour clock.
			frmMDI_Parent.m_sbpTime.Text = DateTime.Now.ToString("yyyy年MM月dd日 HH:mm:ss");
		}
        private void objMenu_ItemExit_Click(object sender,EventArgs e)
        {
            frmMDI_Parent.Close();
        }
        /// <summary>
        /// 更新程序启动时默认启动的模块。
        /// </summary>
        public void m_mthSetWorkStationVisibility()
        {
            // Only the two department names below prune the menu; an empty or unknown name leaves
            // it as built.
            string strWsName = this.m_strGetVisibileDeptName();
            switch(strWsName)
            {
                case "影像科预约登记":
                    // Every top-level item except the window and exit items is removed unless its
                    // text is "数字化医学影像系统". Under that item, each child whose text differs from
                    // "影像科预约登记" is removed.
                    for(int i = 0; i < frmMDI_Parent.mnuMain.MenuItems.Count; i++)
                    {
                        if(frmMDI_Parent.mnuMain.MenuItems[i].Text != "窗  口(&W)" 
                            && frmMDI_Parent.mnuMain.MenuItems[i].Text != "退  出(&X)")
                        {
                            if(frmMDI_Parent.mnuMain.MenuItems[i].Text == "数字化医学影像系统")
                            {
                                for(int j = 0; j < frmMDI_Parent.mnuMain.MenuItems[i].MenuItems.Count; j++)
                                {
                                    if(frmMDI_Parent.mnuMain.MenuItems[i].MenuItems[j].Text != "影像科预约登记")
                                    {
                                        // Decrementing after Remove matters because the following
                                        // items shift down by one; without it the next item would
                                        // be skipped. Example: children [X, 影像科预约登记, Y]: j=0
                                        // removes X, and j returns to 0, which keeps 影像科预约登记; then
                                        // j=1 removes Y.
                                        frmMDI_Parent.mnuMain.MenuItems[i].MenuItems.Remove(frmMDI_Parent.mnuMain.MenuItems[i].MenuItems[j]);
                                        j = j - 1;
                                    }
                                }
                            }
                            else
                            {
                                frmMDI_Parent.mnuMain.MenuItems.Remove(frmMDI_Parent.mnuMain.MenuItems[i]);
                                i = i - 1;
                            }
                        }
                    }
                    // Opens the one remaining child through p_mthMenu_Click, which needs
                    // arlMenu_Items filled by Build_Menu.
                    if(frmMDI_Parent.mnuMain.MenuItems.Count > 0
                        && frmMDI_Parent.mnuMain.MenuItems[0].Text == "数字化医学影像系统"
                        && frmMDI_Parent.mnuMain.MenuItems[0].MenuItems.Count > 0)
                        p_mthMenu_Click(frmMDI_Parent.mnuMain.MenuItems[0].MenuItems[0],null);
                    break;
				// Same pruning as above, keeping only the "数字化医学影像工作站" child.
				case "数字化医学影像工作站":
                    for(int i = 0; i < frmMDI_Parent.mnuMain.MenuItems.Count; i++)
                    {
                        if(frmMDI_Parent.mnuMain.MenuItems[i].Text != "窗  口(&W)" 
                            && frmMDI_Parent.mnuMain.MenuItems[i].Text != "退  出(&X)")
                        {
                            if(frmMDI_Parent.mnuMain.MenuItems[i].Text == "数字化医学影像系统")
                            {
                                for(int j = 0; j < frmMDI_Parent.mnuMain.MenuItems[i].MenuItems.Count; j++)
                                {
                                    if(frmMDI_Parent.mnuMain.MenuItems[i].MenuItems[j].Text != "数字化医学影像工作站")
                                    {
                                        frmMDI_Parent.mnuMain.MenuItems[i].MenuItems.Remove(frmMDI_Parent.mnuMain.MenuItems[i].MenuItems[j]);
                                        j = j - 1;
                                    }
                                }
                            }
                            else
                            {
                                frmMDI_Parent.mnuMain.MenuItems.Remove(frmMDI_Parent.mnuMain.MenuItems[i]);
                                i = i - 1;
                            }
                        }
                    }
                    if(frmMDI_Parent.mnuMain.MenuItems.Count > 0
                        && frmMDI_Parent.mnuMain.MenuItems[0].Text == "数字化医学影像系统"
                        && frmMDI_Parent.mnuMain.MenuItems[0].MenuItems.Count > 0)
                        p_mthMenu_Click(frmMDI_Parent.mnuMain.MenuItems[0].MenuItems[0],null);
                    break;
                default:                //没有选择工作站
                    break;
            }
        }
        /// <summary>
        /// Reads "LoginFile.xml" relative to the current working directory, unlike
        /// m_mthMenuItem_Click, which builds the path from StartupPath. Returns the text of the
        /// first Department element. A missing file or any read error yields "".
        /// </summary>
        private string m_strGetVisibileDeptName()
        {
            string strVisible = "";
            try
            {
                XmlTextReader xmlReader = new XmlTextReader("LoginFile.xml");
                // A null XmlResolver stops the reader from fetching external resources named in
                // the file.
                xmlReader.XmlResolver = null;
                xmlReader.WhitespaceHandling = WhitespaceHandling.None;
                xmlReader.MoveToAttribute("Main");
                while(xmlReader.Read())
                {
                    if(xmlReader.Name.Equals("Department"))
                    {
                        strVisible = xmlReader.ReadElementString();
                        break;
                    }
                }
                xmlReader.Close();
            }
            catch
            {
                strVisible = "";
            }
            return strVisible;
        }

		/// <summary>
		/// Administrators get all system modules and others only the modules allowed for their
		/// employee ID. The modules are cast to iTreeStruct[] to build the menu tree, which is then
		/// flattened. Dynamic modules are loaded through clsSystemInfo before handlers are
		/// attached. The method ends by opening the "导航图" item, and Navigator_Click shows the
		/// unauthorised message if that item is missing.
		/// </summary>
		public void m_mthInit(MainMenu mnuMain,ToolBar tbMain,clsLoginInfo objLoginInfo)
		{
            clsSystemPowerService service = (clsSystemPowerService)clsObjectGenerator.objCreatorObjectByType(typeof(clsSystemPowerService));
            clsEmployee vo = new clsEmployee(objLoginInfo.m_strEmpID,objLoginInfo.m_strEmpName, objLoginInfo.m_strEmpNo,objLoginInfo.m_strGroupID,objLoginInfo.m_strTechnicalRank);
            clsModule[] mos;
            long lngret = 0;
            if (vo.IsAdministrator) lngret = service.m_lngGetAllSysModule(out mos);
 			else lngret = service.m_lngGetCanUseModule(vo.m_strEmpID,out mos);
			clsTreeStruct tree=new clsTreeStruct((iTreeStruct[])mos);

		    clsTreeStruct.clsMenuItem[] menus =tree.m_mthGetMenuItem();
			mnuMain.MenuItems.AddRange(menus);
			MenuItem[] items = clsTreeTool.s_arrGetAllMenuItems(mnuMain);
			this.arrInvokeAllMenuItem = null;
			this.arrInvokeAllMenuItem = items;
			for(int i=0;i<items.Length;i++)
			{
				if(items[i] is clsTreeStruct.clsMenuItem)
				{
					clsModule module = (items[i] as clsTreeStruct.clsMenuItem).Tag as clsModule;
					if(module.IsDynamic)
						clsSystemInfo.s_strLoadDynamicItem(module,items[i],objLoginInfo);
				}
				// Every item gets the handler, parents included. m_mthMenuItem_Click ignores
				// senders that are not clsTreeStruct.clsMenuItem.
				items[i].Click+=new EventHandler(m_mthMenuItem_Click);
			}
			this.Navigator_Click("导航图");		
		}
		private void m_mthMenuItem_Click(object sender,EventArgs e)
		{
			if(sender==null)
				return;
			if(sender is clsTreeStruct.clsMenuItem)
			{
				clsModule module = (sender as clsTreeStruct.clsMenuItem).Tag as clsModule;
				// The swap below overwrites the class name on the module object held in the item's
				// Tag. Later clicks therefore no longer match this name and do not read the file
				// again.
				if (module.m_strClassName.Trim() == "com.obsania.jalmeDor.gui.PACS.frmPacsWSLeft")
				{
					//根据PACS工作站配置信息，显示新旧PACS工作站
					string strPath=Application.StartupPath + "\\LoginFile.xml";
					// Looks for the "value" attribute of the UseSimpleForm element whose key is
					// "AnyOne"; see m_strReadXML for the lookup.
					string strUseFlag=this.m_strReadXML("PACS","UseSimpleForm","AnyOne",strPath);
					if(strUseFlag!=""&& strUseFlag=="1")
					{
						module.m_strClassName = "com.obsania.jalmeDor.gui.PACS.frmPacsWSLeftNew";
					}				
				}
				clsSystemInfo.m_mthRunModoule(module,this.frmMDI_Parent,frmMDI_Parent.LoginInfo);
			}
		}
		/// <summary>
		/// Linear search by exact text that stops at the first match. arrInvokeAllMenuItem must
		/// already be set by m_mthInit.
		/// </summary>
		public void Navigator_Click(string strItemText)
		{					
			bool result=false;
			for(int i=0;i<arrInvokeAllMenuItem.Length;i++)
			{
				if (arrInvokeAllMenuItem[i].Text  ==  strItemText)
				{
					m_mthMenuItem_Click(arrInvokeAllMenuItem[i],null);
					result = true;
					break;
				}
			}
			if(!result)
			{
				MessageBox.Show("您尚未授权使用该功能。","jalmeDor",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
			}
		}
        /// <summary>
        /// Changepassword
        /// </summary>
        private void objMenu_ChangePwd_Click(object sender,EventArgs e)
        {
			frmChangePassWord objChangePassWord=new frmChangePassWord();
            objChangePassWord.LoginInfo = frmMDI_Parent.LoginInfo;
            // Shown modally, owned by the main window.
            objChangePassWord.ShowDialog(frmMDI_Parent);

        }	

		private void objMenu_ReLogin_Click(object sender,EventArgs e)
		{
			// The main window closes when relogin returns false.
			if(frmMDI_Parent.m_mthRelogin())
			{
			}
			else
			{
				frmMDI_Parent.Close();
			}
		}

        /// <summary>
        /// 打开病人属性窗体。
        /// </summary>
        private void m_mthOpenPatientProperty(string strBusiness_Dll_Path,string strBusiness_Object_Full_Namespace,string strMethod_Name)
        {

            // Nothing opens without a current extended patient ID.
            if(frmMDI_Parent == null)
                return;
            if(frmMDI_Parent.m_StrExtendPatientID == null || frmMDI_Parent.m_StrExtendPatientID == "")
                return ;
            
            //动态引入该Assembly
            Assembly asm=Assembly.LoadFrom(strBusiness_Dll_Path);

            //获取对象的Type类
            Type tp=asm.GetType(strBusiness_Object_Full_Namespace);
            if(tp==null)
                return;

            // The loaded type must derive from Form. The named method receives the patient ID as
            // its single argument before the form is shown modelessly.
            Form frm=(Form)Activator.CreateInstance(tp);
            if(frm!=null)
            {
                //获取要调用的对象的方法GetMethod
                MethodInfo mi=tp.GetMethod(strMethod_Name);
                if(mi==null)
                return;
                
                //调用对象方法InvokeMember
                object[] o_arr=new object[1];
                o_arr[0]=frmMDI_Parent.m_StrExtendPatientID;
                object objReturn=mi.Invoke(frm,o_arr);
                frm.Show();
            }
        }
		public string m_strReadXML(string parentnode, string childnode,string key,string XMLFile)
		{		
			string result="";
			try
			{
				if (File.Exists(XMLFile))
				{
					//Read File
					XmlDocument doc = new XmlDocument();
					doc.XmlResolver = null;
					doc.Load(XMLFile);
					XmlNode rootNode = doc.DocumentElement.SelectNodes("//"+parentnode)[0];

					XmlNode xmlNode=rootNode.SelectSingleNode("//"+childnode+"[@key='"+key+"']");
					
					if (rootNode != null)
					{
						result = xmlNode.Attributes["value"].Value.ToString().Trim();
					}
				}					
			}
			catch
			{
				result="";
			}
			return result;			
		}
	}
}
