/*
 * Builds a launcher form of coloured buttons, each row headed by a large label and joined by thin
 * labels drawn as lines, and wires each button to a module record. On Load, m_mthInitMnu flattens
 * the module list into menu items and pairs each module whose class name is a key in
 * getMoudlesTwo's table with that key's buttons. m_mthInit then writes each module into its
 * buttons' Tag and disables untagged buttons, which greys them. A click runs the tagged module
 * through reflection, directly for the editor-settings class and through m_mthRunModoule for the
 * rest.
 */
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Base.MainForm.Properties;
using jalmeDor.Base.ValueObject;
using MagicLibrary;
using jalmeDor.Pub.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
namespace jalmeDor.Base.MainForm
{
	public class frmEditorNavegate : frmMDI_Child_Base
	{
		/// <summary>
		/// Module-to-buttons pairs found by m_mthInitMnu; m_mthInit copies each key into its
		/// buttons' Tag, so this must be filled first.
		/// </summary>
		private Dictionary<clsModule, List<MaterialFlatButton>> dicMoudlesTwo;

		/// <summary>
		/// Every item of the menu tree built in m_mthInitMnu, flattened; replaced on each call.
		/// </summary>
		public ToolStripItem[] arrInvokeAllMenuItem;

		/// <summary>
		/// Optional background picture; m_mthInit uses it only when the file exists.
		/// </summary>
		private string _strBgImagePath = Application.StartupPath + "\\3rd\\bgimage.jpg";
		private Panel panel1;
		private Label label24;
		private Label label23;
		private Label label22;
		private Label label21;
		private MaterialFlatButton btnSZBLWSYZGX;
		private MaterialFlatButton btnSZBLWSGX;
		private MaterialFlatButton btnPZBLWSSXGX;
		private MaterialFlatButton btnSHBLMB;
		private MaterialFlatButton btnSJBLMB;
		private Label label20;
		private Label label11;
		private Label label12;
		private Label label13;
		private Label label14;
		private MaterialFlatButton btnBLSJSH;
		private MaterialFlatButton btnBLSD;
		private MaterialFlatButton btnBLZKCX;
		private MaterialFlatButton btnDZBLPF;
		private MaterialFlatButton btnBQBLJC;
		private Label label15;
		private Label label6;
		private Label label7;
		private Label label8;
		private Label label9;
		private MaterialFlatButton btnBLJS;
		private MaterialFlatButton btnZYBASY;
		private MaterialFlatButton btnLRBL;
		private MaterialFlatButton btnBQCWLL;
		private MaterialFlatButton btnBRLCZL;
		private Label label10;
		private Label label5;
		private Label label4;
		private Label label3;
		private Label label2;
		private MaterialFlatButton btnSZDLMC;
		private MaterialFlatButton btnYJKYSGX;
		private MaterialFlatButton btnSJYJYS;
		private MaterialFlatButton btnSJYJK;
		private Label label1;
		private Label label25;
		private MaterialFlatButton btnHZGL;
		private MaterialFlatButton btnBLGD;
		private Label label19;
		private Label label16;
		private Label label17;
		private Label label18;
		private Label label35;
		private Label label36;
		private MaterialFlatButton btnSJSJSHLC;
		private MaterialFlatButton btnSJZDJYJCGX;
		private MaterialFlatButton btnSJSXTJ;
		private Label label31;
		private Label label32;
		private Label label33;
		private Label label34;
		private MaterialFlatButton btnSZYJKDLYS;
		private Button button1;
		private IContainer components = null;
		public Dictionary<clsModule, List<MaterialFlatButton>> ResultMoudlesTwo
		{
			get
			{
				return this.dicMoudlesTwo;
			}
			set
			{
				this.dicMoudlesTwo = value;
			}
		}
		/// <summary>
		/// Each read builds a new table through getMoudlesTwo, and the setter discards its value.
		/// </summary>
		public Dictionary<string, List<MaterialFlatButton>> DicMoudlesTwo
		{
			get
			{
				return this.getMoudlesTwo();
			}
			set
			{
			}
		}
		public frmEditorNavegate()
		{
			this.InitializeComponent();
			this.dicMoudlesTwo = new Dictionary<clsModule, List<MaterialFlatButton>>();
		}
		/// <summary>
		/// Shared by every navigation button; it only reacts to a change to disabled, and enabling
		/// a button again does not restore its original colours.
		/// </summary>
		private void materialFlatButton5_EnabledChanged(object sender, EventArgs e)
		{
			MaterialFlatButton materialFlatButton = sender as MaterialFlatButton;
			if (!materialFlatButton.Enabled)
			{
				this.changeEnable(materialFlatButton);
			}
		}
		/// <summary>
		/// Fore colour equals back colour (183,183,183), so the caption blends into the grey
		/// button.
		/// </summary>
		private void changeEnable(System.Windows.Forms.Control con)
		{
			con.BackgroundImage = Resources.首页流程图_08;
			con.BackColor = Color.FromArgb(183, 183, 183);
			con.ForeColor = Color.FromArgb(183, 183, 183);
		}
		private void frmEditorNavegate_Load(object sender, EventArgs e)
		{
			base.WindowState = FormWindowState.Maximized;
			this.m_mthInitMnu();
		}
		/// <summary>
		/// Call only after ResultMoudlesTwo is filled, since a button missing from it keeps a null
		/// Tag and is disabled below.
		/// </summary>
		public void m_mthInit()
		{
			foreach (clsModule current in this.dicMoudlesTwo.Keys)
			{
				for (int i = 0; i < this.dicMoudlesTwo[current].Count; i++)
				{
					this.dicMoudlesTwo[current][i].Tag = current;
				}
			}
			// Only direct children of panel1 are checked; button1 is a plain Button, so it is
			// never disabled here.
			foreach (System.Windows.Forms.Control control in this.panel1.Controls)
			{
				if (control is MaterialFlatButton && (control.Tag == null || string.IsNullOrEmpty(control.Tag.ToString())))
				{
					control.Enabled = false;
				}
			}
			if (File.Exists(this._strBgImagePath))
			{
				Image image = new Bitmap(this._strBgImagePath);
				// The picture is stretched to the primary screen's working area, not to the form
				// size.
				Bitmap bitmap = new Bitmap(image, Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
				this.BackgroundImage = bitmap;
			}
		}
		/// <summary>
		/// Keys are compared with clsModule.m_strClassName. The first key maps ten buttons to one
		/// module, so those buttons share a Tag and are told apart by their Text on click; each of
		/// the other fifteen keys has one button.
		/// </summary>
		private Dictionary<string, List<MaterialFlatButton>> getMoudlesTwo()
		{
			Dictionary<string, List<MaterialFlatButton>> dictionary = new Dictionary<string, List<MaterialFlatButton>>
			{

				{
					"Emr.EditorSet.Gui.EmrEditorSet",
					new List<MaterialFlatButton>
					{
						this.btnSJYJK

						,
						this.btnSJYJYS

						,
						this.btnYJKYSGX

						,
						this.btnSZDLMC

						,
						this.btnSZYJKDLYS

						,
						this.btnSJSXTJ

						,
						this.btnSJZDJYJCGX

						,
						this.btnPZBLWSSXGX

						,
						this.btnSZBLWSGX

						,
						this.btnSZBLWSYZGX
					}
				},

				{
					"Emr.CheckRoom.Gui.frmEmrReviewFlow",
					new List<MaterialFlatButton>
					{
						this.btnSJSJSHLC
					}
				},

				{
					"Emr.Editor.frmDesignModeEditor",
					new List<MaterialFlatButton>
					{
						this.btnSJBLMB
					}
				},

				{
					"Emr.Editor.frmCaseVerify",
					new List<MaterialFlatButton>
					{
						this.btnSHBLMB
					}
				},

				{
					"jalmeDor.Ipd.Nurse.Gui.frmOrderNurseConfirm",
					new List<MaterialFlatButton>
					{
						this.btnBRLCZL
					}
				},

				{
					"Emr.BedView.Gui.frmBedExplorer",
					new List<MaterialFlatButton>
					{
						this.btnBQCWLL
					}
				},

				{
					"Emr.Editor.frmClinicalCare",
					new List<MaterialFlatButton>
					{
						this.btnLRBL
					}
				},

				{
					"jalmeDor.Emr.Doctor.FirstPage.Gui.frmInHjalririaMainRecord_2012New",
					new List<MaterialFlatButton>
					{
						this.btnZYBASY
					}
				},

				{
					"Emr.Editor.frmCaseRetrieve",
					new List<MaterialFlatButton>
					{
						this.btnBLJS
					}
				},

				{
					"Emr.Editor.frmCaseArchiving",
					new List<MaterialFlatButton>
					{
						this.btnBLGD
					}
				},

				{
					"Emr.Editor.frmConsultationReply",
					new List<MaterialFlatButton>
					{
						this.btnHZGL
					}
				},

				{
					"Emr.Editor.frmTimeLine",
					new List<MaterialFlatButton>
					{
						this.btnBQBLJC
					}
				},

				{
					"Emr.Editor.frmCaseGrade",
					new List<MaterialFlatButton>
					{
						this.btnDZBLPF
					}
				},

				{
					"Emr.Editor.frmQualityControl",
					new List<MaterialFlatButton>
					{
						this.btnBLZKCX
					}
				},

				{
					"Emr.Editor.frmEmrLock",
					new List<MaterialFlatButton>
					{
						this.btnBLSD
					}
				},

				{
					"Emr.CheckRoom.Gui.frmReviewCaseList",
					new List<MaterialFlatButton>
					{
						this.btnBLSJSH
					}
				}
			};
			return dictionary;
		}
		/// <summary>
		/// A button whose Tag is not a clsModule does nothing when clicked.
		/// </summary>
		private void btnBRDJ_Click(object sender, EventArgs e)
		{
			try
			{
				clsModule clsModule = (sender as MaterialFlatButton).Tag as clsModule;
				if (clsModule != null)
				{
					// This class is loaded from Emr.EditorSet.Gui.dll in the startup folder.
					// InterfaceSelect is given the button's caption, then ShowDialog is called
					// with no arguments. Both return values are discarded.
					if (clsModule.m_strClassName == "Emr.EditorSet.Gui.EmrEditorSet")
					{
						Assembly assembly = Assembly.LoadFile(Application.StartupPath + "\\Emr.EditorSet.Gui.dll");
						Type type = assembly.GetType("Emr.EditorSet.Gui.EmrEditorSet");
						MethodInfo method = type.GetMethod("InterfaceSelect");
						object obj = assembly.CreateInstance("Emr.EditorSet.Gui.EmrEditorSet");
						// This writes into the module object that all ten buttons share, so it
						// holds the caption of the last button clicked.
						clsModule.m_strModuleName = (sender as MaterialFlatButton).Text;
						object selectResult = method.Invoke(obj, new string[]
						{
							clsModule.m_strModuleName
						});
						method = type.GetMethod("ShowDialog", Type.EmptyTypes);
						object dialogResult = method.Invoke(obj, null);
					}
					else
					{
						this.m_mthRunModoule(clsModule, base.MdiParent);
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Exception:" + ex.Message.ToString());
			}
		}
		/// <summary>
		/// Adds up Location for the control and each parent, but not for the topmost control.
		/// Example: a button at (10,20) in a panel at (5,5) on a form gives (15,25).
		/// </summary>
		private Point LocationOnClient(System.Windows.Forms.Control c)
		{
			Point result = new Point(0, 0);
			while (c.Parent != null)
			{
				result.Offset(c.Location);
				c = c.Parent;
			}
			return result;
		}
		/// <summary>
		/// Returns "" when the method was invoked, "Already Open" when a matching MDI child was
		/// brought forward instead, or a short error text; exceptions are caught and returned as
		/// text, not rethrown.
		/// </summary>
		public string m_mthRunModoule(clsModule objModule, Form frmMDIForm)
		{
			string result;
			try
			{
				if (objModule == null)
				{
					result = "Module Is Null";
				}
				else
				{
					// Operation type 4 means an external program, which is started by
					// User_InvokeAPP instead of being loaded by reflection.
					if (objModule.m_intOprType == 4)
					{
						frmEditorNavegate.User_InvokeAPP(objModule);
						result = "";
					}
					else
					{
						// The DLL name is resolved by m_strGetValidPath, which returns null when
						// none of its candidate paths exists.
						string strDllPath = this.m_strGetValidPath(objModule.m_strDllName);
						if ("" == strDllPath || strDllPath == null)
						{
							result = "Invalid Dll Name";
						}
						else
						{
							Assembly assembly = Assembly.LoadFrom(strDllPath);
							if (assembly == null)
							{
								result = "Load Assembly Error";
							}
							else
							{
								// The class name is looked up ignoring case.
								object obj = assembly.CreateInstance(objModule.m_strClassName, true);
								if (obj == null)
								{
									result = "Create Instance Error";
								}
								else
								{
									Type type = obj.GetType();
									MethodInfo methodInfo;
									string strOprName = objModule.m_strOprName;
									object[] parameters = null;
									int intBracketIndex;
									// The operation name is split as "Name(args)", and the ")"
									// must be the last character. Example: "Show(1,x)" has "(" at
									// 4 and length 9, so Substring(5, 3) gives "1,x", which
									// becomes the string arguments "1" and "x". "Show()" yields
									// one empty-string argument. The method is found by name only,
									// so overloads of that name make the lookup throw.
									if ((intBracketIndex = strOprName.IndexOf("(")) != -1)
									{
										string strArguments = strOprName.Substring(intBracketIndex + 1, strOprName.Length - intBracketIndex - 2);
										object[] arrArguments = strArguments.Split(new char[]
										{
											','
										});
										parameters = arrArguments;
										strOprName = strOprName.Substring(0, intBracketIndex);
										methodInfo = type.GetMethod(strOprName);
									}
									else
									{
										// Without brackets, only a parameterless overload matches
										// and parameters stays null.
										methodInfo = type.GetMethod(objModule.m_strOprName, new Type[0]);
									}
									if (methodInfo == null)
									{
										result = "Get Method Error";
									}
									else
									{
										if (frmMDIForm != null && objModule.IsForm && obj is Form)
										{
											Form form = obj as Form;
											// For frmMDI_Child_Base children, the trimmed
											// operation name is appended to both type names. The
											// same class opened with a different operation
											// therefore counts as a separate window.
											for (int i = 0; i < frmMDIForm.MdiChildren.Length; i++)
											{
												string strChildFullName = frmMDIForm.MdiChildren[i].GetType().FullName;
												string strFullName = type.FullName;
												string strChildName = frmMDIForm.MdiChildren[i].GetType().Name;
												string strName = type.Name;
												if (frmMDIForm.MdiChildren[i] is frmMDI_Child_Base)
												{
													strChildName = frmMDIForm.MdiChildren[i].GetType().Name + ((frmMDI_Child_Base)frmMDIForm.MdiChildren[i]).m_strOprName.Trim();
													strName = type.Name + objModule.m_strOprName.Trim();
													strChildFullName = frmMDIForm.MdiChildren[i].GetType().FullName + ((frmMDI_Child_Base)frmMDIForm.MdiChildren[i]).m_strOprName.Trim();
													strFullName = type.FullName + objModule.m_strOprName.Trim();
												}
												if (strChildFullName == strFullName)
												{
													frmMDIForm.MdiChildren[i].BringToFront();
													frmMDIForm.MdiChildren[i].WindowState = FormWindowState.Maximized;
													// The instance created above is abandoned without
													// its method being invoked.
													result = "Already Open";
													return result;
												}
											}
											// The operation name is stored so that later duplicate
											// checks can match this window.
											if (form is frmMDI_Child_Base)
											{
												((frmMDI_Child_Base)form).m_strOprName = objModule.m_strOprName.Trim();
											}
											// The MDI parent is set before the method runs, so a
											// Show call opens the form inside the parent.
											form.MdiParent = frmMDIForm;
											form.WindowState = FormWindowState.Maximized;
											form.FormClosed += new FormClosedEventHandler(this.MdiChildForm_FormClosed);
											form.Closing += new System.ComponentModel.CancelEventHandler(this.MdiChildForm_FormClosing);
										}
										if (obj != null)
										{
											methodInfo.Invoke(obj, parameters);
										}
										result = "";
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				string strMessage = "Exception:" + ex.Message.ToString();
				// Reflection wraps an exception thrown by the invoked method in an outer
				// exception, so the inner one's full text is added.
				if (ex.InnerException != null)
				{
					strMessage = strMessage + Environment.NewLine + ex.InnerException.ToString();
				}
				result = strMessage;
			}
			return result;
		}
		/// <summary>
		/// If m_strClassName has ":" after its first character, it is used as an absolute folder.
		/// Otherwise it is appended to the executing assembly's folder with no separator, so it
		/// must begin with one. The DLL field holds the executable's file name.
		/// </summary>
		public static void User_InvokeAPP(clsModule objModule)
		{
			try
			{
				string directoryName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
				string strExePath = "";
				if (objModule.m_strClassName.IndexOf(":") > 0)
				{
					strExePath = objModule.m_strClassName + "\\" + objModule.m_strDllName;
				}
				else
				{
					strExePath = directoryName + objModule.m_strClassName + "\\" + objModule.m_strDllName;
				}
				// The match may be anywhere in the string, but 14 is the length of
				// "ShowWithLogin(", and one more character is dropped for ")". Example:
				// "ShowWithLogin(abc)" (length 18) gives Substring(14, 3) = "abc". The employee
				// number and "*" are then put in front of it.
				if (objModule.m_strOprName.IndexOf("ShowWithLogin") > -1)
				{
					string arguments = objModule.m_strOprName.Substring(14, objModule.m_strOprName.Length - 14 - 1);
					arguments = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR + "*" + arguments;
					Process process = new Process();
					ProcessStartInfo startInfo = new ProcessStartInfo(strExePath, arguments);
					process.StartInfo = startInfo;
					process.StartInfo.UseShellExecute = false;
					process.Start();
				}
				else
				{
					// Here the prefix is taken to be five characters, such as "Show(". "Show(a b)"
					// gives "a b", and an empty result starts the program without arguments. A
					// name shorter than its prefix throws, and that exception is shown in the
					// message box.
					string arguments2 = objModule.m_strOprName.Substring(5, objModule.m_strOprName.Length - 5 - 1);
					if (arguments2.Trim().Length == 0)
					{
						Process process2 = new Process();
						ProcessStartInfo startInfo2 = new ProcessStartInfo(strExePath);
						process2.StartInfo = startInfo2;
						process2.StartInfo.UseShellExecute = false;
						process2.Start();
					}
					else
					{
						Process process3 = new Process();
						ProcessStartInfo startInfo3 = new ProcessStartInfo(strExePath, arguments2);
						process3.StartInfo = startInfo3;
						process3.StartInfo.UseShellExecute = false;
						process3.Start();
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("启动应用程序时出错！原因：" + ex.Message);
			}
		}
		/// <summary>
		/// Tries the path as given, then relative to the current directory, then under the startup
		/// folder, and returns the first that exists or null.
		/// </summary>
		private string m_strGetValidPath(string strPath)
		{
			string strCandidate = strPath;
			string result;
			if (File.Exists(strCandidate))
			{
				result = strCandidate;
			}
			else
			{
				strCandidate = ".\\" + strPath;
				if (File.Exists(strCandidate))
				{
					result = strCandidate;
				}
				else
				{
					strCandidate = Application.StartupPath + "\\" + strPath;
					if (File.Exists(strCandidate))
					{
						result = strCandidate;
					}
					else
					{
						result = null;
					}
				}
			}
			return result;
		}
		private void MdiChildForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			this.m_mthEmrFormClosed(base.MdiParent);
		}
		/// <summary>
		/// Called by the FormClosed handler with this form's MDI parent; the body is empty.
		/// </summary>
		public void m_mthEmrFormClosed(Form p_frmMDI_Parent)
		{
		}
		/// <summary>
		/// The close is not cancelled; the child is hidden and detached from its parent before it
		/// closes.
		/// </summary>
		private void MdiChildForm_FormClosing(object p_objForm, System.ComponentModel.CancelEventArgs p_objArg)
		{
			Form form = p_objForm as Form;
			form.Hide();
			form.Parent = null;
		}
		/// <summary>
		/// The MenuStrip is never added to the form; it only turns the module list into items whose
		/// Tags are clsModule objects, which are then flattened. Null items are skipped, and a
		/// module already present as a key is not added again.
		/// </summary>
		private void m_mthInitMnu()
		{
			MenuStrip menuStrip = new MenuStrip();
			clsModule[] arrModules;
			new clsGlobalValueTool().m_mthGetMainFormModule(out arrModules);
			ToolStripMenuItem[] dropDownItems;
			ToolStripItem[] arrAllItems;
			dropDownItems = new clsTreeStruct_ToolStripMenu(arrModules).m_mthGetMenuItem();
			ToolStripItemCollection items = menuStrip.Items;
			ToolStripItem[] toolStripItem = dropDownItems;
			items.AddRange(toolStripItem);
			arrAllItems = clsTreeTool_ToolStripMenu.s_arrGetAllMenuItems(menuStrip);
			this.arrInvokeAllMenuItem = null;
			this.arrInvokeAllMenuItem = arrAllItems;
			for (int i = 0; i < arrAllItems.Length; i++)
			{
				if (arrAllItems[i] != null)
				{
					clsModule clsModule = arrAllItems[i].Tag as clsModule;
					if (this.DicMoudlesTwo.ContainsKey(clsModule.m_strClassName) && !this.ResultMoudlesTwo.ContainsKey(clsModule))
					{
						this.ResultMoudlesTwo.Add(clsModule, this.DicMoudlesTwo[clsModule.m_strClassName]);
					}
				}
			}
			// Runs after the mapping is complete so that tagging and disabling see every matched
			// module.
			this.m_mthInit();
			base.WindowState = FormWindowState.Maximized;
		}

		private void button1_Click(object sender, EventArgs e)
		{
			// Closing this form also triggers its own FormClosed event.
			this.Close();
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// The thin labels sized 2 pixels wide or high are connector lines between the buttons.
		/// Every navigation button gets the same EnabledChanged and Click handlers.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmEditorNavegate));
			this.panel1 = new Panel();
			this.button1 = new Button();
			this.label25 = new Label();
			this.btnHZGL = new MaterialFlatButton();
			this.btnBLGD = new MaterialFlatButton();
			this.label19 = new Label();
			this.label16 = new Label();
			this.label17 = new Label();
			this.label18 = new Label();
			this.label35 = new Label();
			this.label36 = new Label();
			this.btnSJSJSHLC = new MaterialFlatButton();
			this.btnSJZDJYJCGX = new MaterialFlatButton();
			this.btnSJSXTJ = new MaterialFlatButton();
			this.label31 = new Label();
			this.label32 = new Label();
			this.label33 = new Label();
			this.label34 = new Label();
			this.btnSZYJKDLYS = new MaterialFlatButton();
			this.label24 = new Label();
			this.label23 = new Label();
			this.label22 = new Label();
			this.label21 = new Label();
			this.btnSZBLWSYZGX = new MaterialFlatButton();
			this.btnSZBLWSGX = new MaterialFlatButton();
			this.btnPZBLWSSXGX = new MaterialFlatButton();
			this.btnSHBLMB = new MaterialFlatButton();
			this.btnSJBLMB = new MaterialFlatButton();
			this.label20 = new Label();
			this.label11 = new Label();
			this.label12 = new Label();
			this.label13 = new Label();
			this.label14 = new Label();
			this.btnBLSJSH = new MaterialFlatButton();
			this.btnBLSD = new MaterialFlatButton();
			this.btnBLZKCX = new MaterialFlatButton();
			this.btnDZBLPF = new MaterialFlatButton();
			this.btnBQBLJC = new MaterialFlatButton();
			this.label15 = new Label();
			this.label6 = new Label();
			this.label7 = new Label();
			this.label8 = new Label();
			this.label9 = new Label();
			this.btnBLJS = new MaterialFlatButton();
			this.btnZYBASY = new MaterialFlatButton();
			this.btnLRBL = new MaterialFlatButton();
			this.btnBQCWLL = new MaterialFlatButton();
			this.btnBRLCZL = new MaterialFlatButton();
			this.label10 = new Label();
			this.label5 = new Label();
			this.label4 = new Label();
			this.label3 = new Label();
			this.label2 = new Label();
			this.btnSZDLMC = new MaterialFlatButton();
			this.btnYJKYSGX = new MaterialFlatButton();
			this.btnSJYJYS = new MaterialFlatButton();
			this.btnSJYJK = new MaterialFlatButton();
			this.label1 = new Label();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// panel1
			this.panel1.BackColor = Color.Transparent;
			this.panel1.Controls.Add(this.button1);
			this.panel1.Controls.Add(this.label25);
			this.panel1.Controls.Add(this.btnHZGL);
			this.panel1.Controls.Add(this.btnBLGD);
			this.panel1.Controls.Add(this.label19);
			this.panel1.Controls.Add(this.label16);
			this.panel1.Controls.Add(this.label17);
			this.panel1.Controls.Add(this.label18);
			this.panel1.Controls.Add(this.label35);
			this.panel1.Controls.Add(this.label36);
			this.panel1.Controls.Add(this.btnSJSJSHLC);
			this.panel1.Controls.Add(this.btnSJZDJYJCGX);
			this.panel1.Controls.Add(this.btnSJSXTJ);
			this.panel1.Controls.Add(this.label31);
			this.panel1.Controls.Add(this.label32);
			this.panel1.Controls.Add(this.label33);
			this.panel1.Controls.Add(this.label34);
			this.panel1.Controls.Add(this.btnSZYJKDLYS);
			this.panel1.Controls.Add(this.label24);
			this.panel1.Controls.Add(this.label23);
			this.panel1.Controls.Add(this.label22);
			this.panel1.Controls.Add(this.label21);
			this.panel1.Controls.Add(this.btnSZBLWSYZGX);
			this.panel1.Controls.Add(this.btnSZBLWSGX);
			this.panel1.Controls.Add(this.btnPZBLWSSXGX);
			this.panel1.Controls.Add(this.btnSHBLMB);
			this.panel1.Controls.Add(this.btnSJBLMB);
			this.panel1.Controls.Add(this.label20);
			this.panel1.Controls.Add(this.label11);
			this.panel1.Controls.Add(this.label12);
			this.panel1.Controls.Add(this.label13);
			this.panel1.Controls.Add(this.label14);
			this.panel1.Controls.Add(this.btnBLSJSH);
			this.panel1.Controls.Add(this.btnBLSD);
			this.panel1.Controls.Add(this.btnBLZKCX);
			this.panel1.Controls.Add(this.btnDZBLPF);
			this.panel1.Controls.Add(this.btnBQBLJC);
			this.panel1.Controls.Add(this.label15);
			this.panel1.Controls.Add(this.label6);
			this.panel1.Controls.Add(this.label7);
			this.panel1.Controls.Add(this.label8);
			this.panel1.Controls.Add(this.label9);
			this.panel1.Controls.Add(this.btnBLJS);
			this.panel1.Controls.Add(this.btnZYBASY);
			this.panel1.Controls.Add(this.btnLRBL);
			this.panel1.Controls.Add(this.btnBQCWLL);
			this.panel1.Controls.Add(this.btnBRLCZL);
			this.panel1.Controls.Add(this.label10);
			this.panel1.Controls.Add(this.label5);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.btnSZDLMC);
			this.panel1.Controls.Add(this.btnYJKYSGX);
			this.panel1.Controls.Add(this.btnSJYJYS);
			this.panel1.Controls.Add(this.btnSJYJK);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Dock = DockStyle.Fill;
			this.panel1.Location = new Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(1029, 583);
			this.panel1.TabIndex = 23;
			// button1
			this.button1.Location = new Point(954, 60);
			this.button1.Name = "button1";
			this.button1.Size = new Size(53, 23);
			this.button1.TabIndex = 72;
			this.button1.Text = "关闭";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new EventHandler(this.button1_Click);
			// label25
			this.label25.BackColor = Color.FromArgb(102, 174, 188);
			this.label25.Location = new Point(345, 411);
			this.label25.Name = "label25";
			this.label25.Size = new Size(50, 2);
			this.label25.TabIndex = 71;
			this.label25.Text = "label25";
			// btnHZGL
			this.btnHZGL.BackColor = Color.FromArgb(102, 174, 188);
			this.btnHZGL.BackgroundImage = (Image)resources.GetObject("btnHZGL.BackgroundImage");
			this.btnHZGL.Depth = 0;
			this.btnHZGL.FlatAppearance.BorderSize = 0;
			this.btnHZGL.FlatStyle = FlatStyle.Flat;
			this.btnHZGL.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.btnHZGL.ForeColor = Color.FromArgb(102, 174, 188);
			this.btnHZGL.Location = new Point(395, 390);
			this.btnHZGL.Margin = new Padding(4, 6, 4, 6);
			this.btnHZGL.MouseState = MouseState.HOVER;
			this.btnHZGL.Name = "btnHZGL";
			this.btnHZGL.Primary = false;
			this.btnHZGL.Size = new Size(90, 42);
			this.btnHZGL.TabIndex = 70;
			this.btnHZGL.Text = "会诊管理";
			this.btnHZGL.UseVisualStyleBackColor = false;
			this.btnHZGL.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
			this.btnHZGL.Click += new EventHandler(this.btnBRDJ_Click);
			// btnBLGD
			this.btnBLGD.BackColor = Color.FromArgb(102, 174, 188);
			this.btnBLGD.BackgroundImage = (Image)resources.GetObject("btnBLGD.BackgroundImage");
			this.btnBLGD.Depth = 0;
			this.btnBLGD.FlatAppearance.BorderSize = 0;
			this.btnBLGD.FlatStyle = FlatStyle.Flat;
			this.btnBLGD.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.btnBLGD.ForeColor = Color.FromArgb(102, 174, 188);
			this.btnBLGD.Location = new Point(256, 390);
			this.btnBLGD.Margin = new Padding(4, 6, 4, 6);
			this.btnBLGD.MouseState = MouseState.HOVER;
			this.btnBLGD.Name = "btnBLGD";
			this.btnBLGD.Primary = false;
			this.btnBLGD.Size = new Size(90, 42);
			this.btnBLGD.TabIndex = 69;
			this.btnBLGD.Text = "病历归档";
			this.btnBLGD.UseVisualStyleBackColor = false;
			this.btnBLGD.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
			this.btnBLGD.Click += new EventHandler(this.btnBRDJ_Click);
			// label19
			this.label19.BackColor = Color.FromArgb(102, 174, 188);
			this.label19.Location = new Point(305, 383);
			this.label19.Name = "label19";
			this.label19.Size = new Size(2, 14);
			this.label19.TabIndex = 68;
			this.label19.Text = "label19";
			// label16
			this.label16.BackColor = Color.FromArgb(102, 174, 188);
			this.label16.Location = new Point(954, 355);
			this.label16.Name = "label16";
			this.label16.Size = new Size(2, 27);
			this.label16.TabIndex = 67;
			this.label16.Text = "label16";
			// label17
			this.label17.BackColor = Color.FromArgb(102, 174, 188);
			this.label17.Location = new Point(305, 382);
			this.label17.Name = "label17";
			this.label17.Size = new Size(651, 2);
			this.label17.TabIndex = 66;
			this.label17.Text = "label17";
			// label18
			this.label18.BackColor = Color.FromArgb(102, 174, 188);
			this.label18.Location = new Point(915, 355);
			this.label18.Name = "label18";
			this.label18.Size = new Size(40, 2);
			this.label18.TabIndex = 65;
			this.label18.Text = "label18";
			// label35
			this.label35.BackColor = Color.FromArgb(106, 200, 69);
			this.label35.Location = new Point(504, 145);
			this.label35.Name = "label35";
			this.label35.Size = new Size(50, 2);
			this.label35.TabIndex = 64;
			this.label35.Text = "label35";
			// label36
			this.label36.BackColor = Color.FromArgb(106, 200, 69);
			this.label36.Location = new Point(345, 145);
			this.label36.Name = "label36";
			this.label36.Size = new Size(50, 2);
			this.label36.TabIndex = 63;
			this.label36.Text = "label36";
			// btnSJSJSHLC
			this.btnSJSJSHLC.BackColor = Color.FromArgb(106, 200, 69);
			this.btnSJSJSHLC.BackgroundImage = Resources.电子病历导航图6;
			this.btnSJSJSHLC.Depth = 0;
			this.btnSJSJSHLC.FlatAppearance.BorderSize = 0;
			this.btnSJSJSHLC.FlatStyle = FlatStyle.Flat;
			this.btnSJSJSHLC.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.btnSJSJSHLC.ForeColor = Color.FromArgb(106, 200, 69);
			this.btnSJSJSHLC.Location = new Point(554, 125);
			this.btnSJSJSHLC.Margin = new Padding(4, 6, 4, 6);
			this.btnSJSJSHLC.MouseState = MouseState.HOVER;
			this.btnSJSJSHLC.Name = "btnSJSJSHLC";
			this.btnSJSJSHLC.Primary = false;
			this.btnSJSJSHLC.Size = new Size(90, 42);
			this.btnSJSJSHLC.TabIndex = 62;
			this.btnSJSJSHLC.Text = "设计病历三级审核流程";
			this.btnSJSJSHLC.UseVisualStyleBackColor = false;
			this.btnSJSJSHLC.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
			this.btnSJSJSHLC.Click += new EventHandler(this.btnBRDJ_Click);
			// btnSJZDJYJCGX
			this.btnSJZDJYJCGX.BackColor = Color.FromArgb(106, 200, 69);
			this.btnSJZDJYJCGX.BackgroundImage = Resources.电子病历导航图6;
			this.btnSJZDJYJCGX.Depth = 0;
			this.btnSJZDJYJCGX.FlatAppearance.BorderSize = 0;
			this.btnSJZDJYJCGX.FlatStyle = FlatStyle.Flat;
			this.btnSJZDJYJCGX.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.btnSJZDJYJCGX.ForeColor = Color.FromArgb(106, 200, 69);
			this.btnSJZDJYJCGX.Location = new Point(395, 125);
			this.btnSJZDJYJCGX.Margin = new Padding(4, 6, 4, 6);
			this.btnSJZDJYJCGX.MouseState = MouseState.HOVER;
			this.btnSJZDJYJCGX.Name = "btnSJZDJYJCGX";
			this.btnSJZDJYJCGX.Primary = false;
			this.btnSJZDJYJCGX.Size = new Size(111, 42);
			this.btnSJZDJYJCGX.TabIndex = 61;
			this.btnSJZDJYJCGX.Text = "设计诊断和检验、检查的关系";
			this.btnSJZDJYJCGX.UseVisualStyleBackColor = false;
			this.btnSJZDJYJCGX.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
			this.btnSJZDJYJCGX.Click += new EventHandler(this.btnBRDJ_Click);
			// btnSJSXTJ
			this.btnSJSXTJ.BackColor = Color.FromArgb(106, 200, 69);
			this.btnSJSXTJ.BackgroundImage = (Image)resources.GetObject("btnSJSXTJ.BackgroundImage");
			this.btnSJSXTJ.Depth = 0;
			this.btnSJSXTJ.FlatAppearance.BorderSize = 0;
			this.btnSJSXTJ.FlatStyle = FlatStyle.Flat;
			this.btnSJSXTJ.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.btnSJSXTJ.ForeColor = Color.FromArgb(106, 200, 69);
			this.btnSJSXTJ.Location = new Point(256, 125);
			this.btnSJSXTJ.Margin = new Padding(4, 6, 4, 6);
			this.btnSJSXTJ.MouseState = MouseState.HOVER;
			this.btnSJSXTJ.Name = "btnSJSXTJ";
			this.btnSJSXTJ.Primary = false;
			this.btnSJSXTJ.Size = new Size(90, 42);
			this.btnSJSXTJ.TabIndex = 60;
			this.btnSJSXTJ.Text = "设计时限条件";
			this.btnSJSXTJ.UseVisualStyleBackColor = false;
			this.btnSJSXTJ.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
			this.btnSJSXTJ.Click += new EventHandler(this.btnBRDJ_Click);
			// label31
			this.label31.BackColor = Color.FromArgb(106, 200, 69);
			this.label31.Location = new Point(304, 117);
			this.label31.Name = "label31";
			this.label31.Size = new Size(2, 13);
			this.label31.TabIndex = 59;
			this.label31.Text = "label31";
			// label32
			this.label32.BackColor = Color.FromArgb(106, 200, 69);
			this.label32.Location = new Point(953, 89);
			this.label32.Name = "label32";
			this.label32.Size = new Size(2, 29);
			this.label32.TabIndex = 58;
			this.label32.Text = "label32";
			// label33
			this.label33.BackColor = Color.FromArgb(106, 200, 69);
			this.label33.Location = new Point(304, 117);
			this.label33.Name = "label33";
			this.label33.Size = new Size(651, 2);
			this.label33.TabIndex = 57;
			this.label33.Text = "label33";
			// label34
			this.label34.BackColor = Color.FromArgb(106, 200, 69);
			this.label34.Location = new Point(915, 89);
			this.label34.Name = "label34";
			this.label34.Size = new Size(40, 2);
			this.label34.TabIndex = 56;
			this.label34.Text = "label34";
			// btnSZYJKDLYS
			this.btnSZYJKDLYS.BackColor = Color.FromArgb(106, 200, 69);
			this.btnSZYJKDLYS.BackgroundImage = (Image)resources.GetObject("btnSZYJKDLYS.BackgroundImage");
			this.btnSZYJKDLYS.Depth = 0;
			this.btnSZYJKDLYS.FlatAppearance.BorderSize = 0;
			this.btnSZYJKDLYS.FlatStyle = FlatStyle.Flat;
			this.btnSZYJKDLYS.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.btnSZYJKDLYS.ForeColor = Color.FromArgb(106, 200, 69);
			this.btnSZYJKDLYS.Location = new Point(812, 68);
			this.btnSZYJKDLYS.Margin = new Padding(4, 6, 4, 6);
			this.btnSZYJKDLYS.MouseState = MouseState.HOVER;
			this.btnSZYJKDLYS.Name = "btnSZYJKDLYS";
			this.btnSZYJKDLYS.Primary = false;
			this.btnSZYJKDLYS.Size = new Size(103, 42);
			this.btnSZYJKDLYS.TabIndex = 55;
			this.btnSZYJKDLYS.Text = "设置语句块对段落的约束";
			this.btnSZYJKDLYS.UseVisualStyleBackColor = false;
			this.btnSZYJKDLYS.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
			this.btnSZYJKDLYS.Click += new EventHandler(this.btnBRDJ_Click);
			// label24
			this.label24.BackColor = Color.FromArgb(63, 184, 131);
			this.label24.Location = new Point(763, 255);
			this.label24.Name = "label24";
			this.label24.Size = new Size(50, 2);
			this.label24.TabIndex = 48;
			this.label24.Text = "label24";
			// label23
			this.label23.BackColor = Color.FromArgb(63, 184, 131);
			this.label23.Location = new Point(624, 255);
			this.label23.Name = "label23";
			this.label23.Size = new Size(50, 2);
			this.label23.TabIndex = 47;
			this.label23.Text = "label23";
			// label22
			this.label22.BackColor = Color.FromArgb(63, 184, 131);
			this.label22.Location = new Point(484, 255);
			this.label22.Name = "label22";
			this.label22.Size = new Size(50, 2);
			this.label22.TabIndex = 46;
			this.label22.Text = "label22";
			// label21
			this.label21.BackColor = Color.FromArgb(63, 184, 131);
			this.label21.Location = new Point(345, 255);
			this.label21.Name = "label21";
			this.label21.Size = new Size(50, 2);
			this.label21.TabIndex = 45;
			this.label21.Text = "label21";
			// btnSZBLWSYZGX
			this.btnSZBLWSYZGX.BackColor = Color.FromArgb(63, 184, 131);
			this.btnSZBLWSYZGX.BackgroundImage = Resources.电子病历导航图5;
			this.btnSZBLWSYZGX.Depth = 0;
			this.btnSZBLWSYZGX.FlatAppearance.BorderSize = 0;
			this.btnSZBLWSYZGX.FlatStyle = FlatStyle.Flat;
			this.btnSZBLWSYZGX.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.btnSZBLWSYZGX.ForeColor = Color.FromArgb(63, 184, 131);
			this.btnSZBLWSYZGX.Location = new Point(812, 233);
			this.btnSZBLWSYZGX.Margin = new Padding(4, 6, 4, 6);
			this.btnSZBLWSYZGX.MouseState = MouseState.HOVER;
			this.btnSZBLWSYZGX.Name = "btnSZBLWSYZGX";
			this.btnSZBLWSYZGX.Primary = false;
			this.btnSZBLWSYZGX.Size = new Size(103, 42);
			this.btnSZBLWSYZGX.TabIndex = 44;
			this.btnSZBLWSYZGX.Text = "设置病历文书和医嘱的关系";
			this.btnSZBLWSYZGX.UseVisualStyleBackColor = false;
			this.btnSZBLWSYZGX.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
			this.btnSZBLWSYZGX.Click += new EventHandler(this.btnBRDJ_Click);
			// btnSZBLWSGX
			this.btnSZBLWSGX.BackColor = Color.FromArgb(63, 184, 131);
			this.btnSZBLWSGX.BackgroundImage = Resources.电子病历导航图5;
			this.btnSZBLWSGX.Depth = 0;
			this.btnSZBLWSGX.FlatAppearance.BorderSize = 0;
			this.btnSZBLWSGX.FlatStyle = FlatStyle.Flat;
			this.btnSZBLWSGX.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.btnSZBLWSGX.ForeColor = Color.FromArgb(63, 184, 131);
			this.btnSZBLWSGX.Location = new Point(673, 233);
			this.btnSZBLWSGX.Margin = new Padding(4, 6, 4, 6);
			this.btnSZBLWSGX.MouseState = MouseState.HOVER;
			this.btnSZBLWSGX.Name = "btnSZBLWSGX";
			this.btnSZBLWSGX.Primary = false;
			this.btnSZBLWSGX.Size = new Size(90, 42);
			this.btnSZBLWSGX.TabIndex = 43;
			this.btnSZBLWSGX.Text = "设置病历文书之间的关系";
			this.btnSZBLWSGX.UseVisualStyleBackColor = false;
			this.btnSZBLWSGX.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
			this.btnSZBLWSGX.Click += new EventHandler(this.btnBRDJ_Click);
			// btnPZBLWSSXGX
			this.btnPZBLWSSXGX.BackColor = Color.FromArgb(63, 184, 131);
			this.btnPZBLWSSXGX.BackgroundImage = Resources.电子病历导航图5;
			this.btnPZBLWSSXGX.Depth = 0;
			this.btnPZBLWSSXGX.FlatAppearance.BorderSize = 0;
			this.btnPZBLWSSXGX.FlatStyle = FlatStyle.Flat;
			this.btnPZBLWSSXGX.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.btnPZBLWSSXGX.ForeColor = Color.FromArgb(63, 184, 131);
			this.btnPZBLWSSXGX.Location = new Point(534, 233);
			this.btnPZBLWSSXGX.Margin = new Padding(4, 6, 4, 6);
			this.btnPZBLWSSXGX.MouseState = MouseState.HOVER;
			this.btnPZBLWSSXGX.Name = "btnPZBLWSSXGX";
			this.btnPZBLWSSXGX.Primary = false;
			this.btnPZBLWSSXGX.Size = new Size(90, 42);
			this.btnPZBLWSSXGX.TabIndex = 42;
			this.btnPZBLWSSXGX.Text = "配置病历文书的时限关系";
			this.btnPZBLWSSXGX.UseVisualStyleBackColor = false;
			this.btnPZBLWSSXGX.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
			this.btnPZBLWSSXGX.Click += new EventHandler(this.btnBRDJ_Click);
			// btnSHBLMB
			this.btnSHBLMB.BackColor = Color.FromArgb(63, 184, 131);
			this.btnSHBLMB.BackgroundImage = Resources.电子病历导航图5;
			this.btnSHBLMB.Depth = 0;
			this.btnSHBLMB.FlatAppearance.BorderSize = 0;
			this.btnSHBLMB.FlatStyle = FlatStyle.Flat;
			this.btnSHBLMB.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.btnSHBLMB.ForeColor = Color.FromArgb(63, 184, 131);
			this.btnSHBLMB.Location = new Point(395, 233);
			this.btnSHBLMB.Margin = new Padding(4, 6, 4, 6);
			this.btnSHBLMB.MouseState = MouseState.HOVER;
			this.btnSHBLMB.Name = "btnSHBLMB";
			this.btnSHBLMB.Primary = false;
			this.btnSHBLMB.Size = new Size(90, 42);
			this.btnSHBLMB.TabIndex = 41;
			this.btnSHBLMB.Text = "审核病历模板";
			this.btnSHBLMB.UseVisualStyleBackColor = false;
			this.btnSHBLMB.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
			this.btnSHBLMB.Click += new EventHandler(this.btnBRDJ_Click);
			// btnSJBLMB
			this.btnSJBLMB.BackColor = Color.FromArgb(63, 184, 131);
			this.btnSJBLMB.BackgroundImage = Resources.电子病历导航图5;
			this.btnSJBLMB.Depth = 0;
			this.btnSJBLMB.FlatAppearance.BorderSize = 0;
			this.btnSJBLMB.FlatStyle = FlatStyle.Flat;
			this.btnSJBLMB.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.btnSJBLMB.ForeColor = Color.FromArgb(63, 184, 131);
			this.btnSJBLMB.Location = new Point(256, 233);
			this.btnSJBLMB.Margin = new Padding(4, 6, 4, 6);
			this.btnSJBLMB.MouseState = MouseState.HOVER;
			this.btnSJBLMB.Name = "btnSJBLMB";
			this.btnSJBLMB.Primary = false;
			this.btnSJBLMB.Size = new Size(90, 42);
			this.btnSJBLMB.TabIndex = 35;
			this.btnSJBLMB.Text = "设计病历模板";
			this.btnSJBLMB.UseVisualStyleBackColor = false;
			this.btnSJBLMB.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
			this.btnSJBLMB.Click += new EventHandler(this.btnBRDJ_Click);
			// label20
			this.label20.BackColor = Color.Transparent;
			this.label20.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.label20.ForeColor = SystemColors.Window;
			this.label20.Image = Resources.电子病历导航图2;
			this.label20.Location = new Point(83, 193);
			this.label20.Name = "label20";
			this.label20.Size = new Size(125, 121);
			this.label20.TabIndex = 30;
			this.label20.Text = "设计病历\r\n模板";
			this.label20.TextAlign = ContentAlignment.MiddleCenter;
			// label11
			this.label11.BackColor = Color.FromArgb(20, 190, 172);
			this.label11.Location = new Point(763, 525);
			this.label11.Name = "label11";
			this.label11.Size = new Size(50, 2);
			this.label11.TabIndex = 29;
			this.label11.Text = "label11";
			// label12
			this.label12.BackColor = Color.FromArgb(20, 190, 172);
			this.label12.Location = new Point(624, 525);
			this.label12.Name = "label12";
			this.label12.Size = new Size(50, 2);
			this.label12.TabIndex = 28;
			this.label12.Text = "label12";
			// label13
			this.label13.BackColor = Color.FromArgb(20, 190, 172);
			this.label13.Location = new Point(484, 525);
			this.label13.Name = "label13";
			this.label13.Size = new Size(50, 2);
			this.label13.TabIndex = 27;
			this.label13.Text = "label13";
			// label14
			this.label14.BackColor = Color.FromArgb(20, 190, 172);
			this.label14.Location = new Point(345, 525);
			this.label14.Name = "label14";
			this.label14.Size = new Size(50, 2);
			this.label14.TabIndex = 26;
			this.label14.Text = "label14";
			// btnBLSJSH
			this.btnBLSJSH.BackColor = Color.FromArgb(20, 190, 172);
			this.btnBLSJSH.BackgroundImage = Resources.电子病历导航图8;
			this.btnBLSJSH.Depth = 0;
			this.btnBLSJSH.FlatAppearance.BorderSize = 0;
			this.btnBLSJSH.FlatStyle = FlatStyle.Flat;
			this.btnBLSJSH.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.btnBLSJSH.ForeColor = Color.FromArgb(20, 190, 172);
			this.btnBLSJSH.Location = new Point(812, 504);
			this.btnBLSJSH.Margin = new Padding(4, 6, 4, 6);
			this.btnBLSJSH.MouseState = MouseState.HOVER;
			this.btnBLSJSH.Name = "btnBLSJSH";
			this.btnBLSJSH.Primary = false;
			this.btnBLSJSH.Size = new Size(103, 42);
			this.btnBLSJSH.TabIndex = 25;
			this.btnBLSJSH.Text = "病历三级审\r\n核操作";
			this.btnBLSJSH.UseVisualStyleBackColor = false;
			this.btnBLSJSH.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
			this.btnBLSJSH.Click += new EventHandler(this.btnBRDJ_Click);
			// btnBLSD
			this.btnBLSD.BackColor = Color.FromArgb(20, 190, 172);
			this.btnBLSD.BackgroundImage = Resources.电子病历导航图8;
			this.btnBLSD.Depth = 0;
			this.btnBLSD.FlatAppearance.BorderSize = 0;
			this.btnBLSD.FlatStyle = FlatStyle.Flat;
			this.btnBLSD.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.btnBLSD.ForeColor = Color.FromArgb(20, 190, 172);
			this.btnBLSD.Location = new Point(673, 504);
			this.btnBLSD.Margin = new Padding(4, 6, 4, 6);
			this.btnBLSD.MouseState = MouseState.HOVER;
			this.btnBLSD.Name = "btnBLSD";
			this.btnBLSD.Primary = false;
			this.btnBLSD.Size = new Size(90, 42);
			this.btnBLSD.TabIndex = 24;
			this.btnBLSD.Text = "病历锁定";
			this.btnBLSD.UseVisualStyleBackColor = false;
			this.btnBLSD.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
			this.btnBLSD.Click += new EventHandler(this.btnBRDJ_Click);
			// btnBLZKCX
			this.btnBLZKCX.BackColor = Color.FromArgb(20, 190, 172);
			this.btnBLZKCX.BackgroundImage = Resources.电子病历导航图8;
			this.btnBLZKCX.Depth = 0;
			this.btnBLZKCX.FlatAppearance.BorderSize = 0;
			this.btnBLZKCX.FlatStyle = FlatStyle.Flat;
			this.btnBLZKCX.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.btnBLZKCX.ForeColor = Color.FromArgb(20, 190, 172);
			this.btnBLZKCX.Location = new Point(534, 504);
			this.btnBLZKCX.Margin = new Padding(4, 6, 4, 6);
			this.btnBLZKCX.MouseState = MouseState.HOVER;
			this.btnBLZKCX.Name = "btnBLZKCX";
			this.btnBLZKCX.Primary = false;
			this.btnBLZKCX.Size = new Size(90, 42);
			this.btnBLZKCX.TabIndex = 23;
			this.btnBLZKCX.Text = "病历质控查询";
			this.btnBLZKCX.UseVisualStyleBackColor = false;
			this.btnBLZKCX.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
			this.btnBLZKCX.Click += new EventHandler(this.btnBRDJ_Click);
			// btnDZBLPF
			this.btnDZBLPF.BackColor = Color.FromArgb(20, 190, 172);
			this.btnDZBLPF.BackgroundImage = Resources.电子病历导航图8;
			this.btnDZBLPF.Depth = 0;
			this.btnDZBLPF.FlatAppearance.BorderSize = 0;
			this.btnDZBLPF.FlatStyle = FlatStyle.Flat;
			this.btnDZBLPF.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.btnDZBLPF.ForeColor = Color.FromArgb(20, 190, 172);
			this.btnDZBLPF.Location = new Point(395, 504);
			this.btnDZBLPF.Margin = new Padding(4, 6, 4, 6);
			this.btnDZBLPF.MouseState = MouseState.HOVER;
			this.btnDZBLPF.Name = "btnDZBLPF";
			this.btnDZBLPF.Primary = false;
			this.btnDZBLPF.Size = new Size(90, 42);
			this.btnDZBLPF.TabIndex = 22;
			this.btnDZBLPF.Text = "电子病历评分";
			this.btnDZBLPF.UseVisualStyleBackColor = false;
			this.btnDZBLPF.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
			this.btnDZBLPF.Click += new EventHandler(this.btnBRDJ_Click);
			// btnBQBLJC
			this.btnBQBLJC.BackColor = Color.FromArgb(20, 190, 172);
			this.btnBQBLJC.BackgroundImage = Resources.电子病历导航图8;
			this.btnBQBLJC.Depth = 0;
			this.btnBQBLJC.FlatAppearance.BorderSize = 0;
			this.btnBQBLJC.FlatStyle = FlatStyle.Flat;
			this.btnBQBLJC.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.btnBQBLJC.ForeColor = Color.FromArgb(20, 190, 172);
			this.btnBQBLJC.Location = new Point(256, 504);
			this.btnBQBLJC.Margin = new Padding(4, 6, 4, 6);
			this.btnBQBLJC.MouseState = MouseState.HOVER;
			this.btnBQBLJC.Name = "btnBQBLJC";
			this.btnBQBLJC.Primary = false;
			this.btnBQBLJC.Size = new Size(90, 42);
			this.btnBQBLJC.TabIndex = 21;
			this.btnBQBLJC.Text = "病区病历\r\n进程图";
			this.btnBQBLJC.UseVisualStyleBackColor = false;
			this.btnBQBLJC.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
			this.btnBQBLJC.Click += new EventHandler(this.btnBRDJ_Click);
			// label15
			this.label15.BackColor = Color.Transparent;
			this.label15.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.label15.ForeColor = SystemColors.Window;
			this.label15.Image = Resources.电子病历导航图4;
			this.label15.Location = new Point(83, 460);
			this.label15.Name = "label15";
			this.label15.Size = new Size(125, 121);
			this.label15.TabIndex = 20;
			this.label15.Text = "病历质控";
			this.label15.TextAlign = ContentAlignment.MiddleCenter;
			// label6
			this.label6.BackColor = Color.FromArgb(102, 174, 188);
			this.label6.Location = new Point(763, 355);
			this.label6.Name = "label6";
			this.label6.Size = new Size(50, 2);
			this.label6.TabIndex = 19;
			this.label6.Text = "label6";
			// label7
			this.label7.BackColor = Color.FromArgb(102, 174, 188);
			this.label7.Location = new Point(624, 355);
			this.label7.Name = "label7";
			this.label7.Size = new Size(50, 2);
			this.label7.TabIndex = 18;
			this.label7.Text = "label7";
			// label8
			this.label8.BackColor = Color.FromArgb(102, 174, 188);
			this.label8.Location = new Point(484, 355);
			this.label8.Name = "label8";
			this.label8.Size = new Size(50, 2);
			this.label8.TabIndex = 17;
			this.label8.Text = "label8";
			// label9
			this.label9.BackColor = Color.FromArgb(102, 174, 188);
			this.label9.Location = new Point(345, 355);
			this.label9.Name = "label9";
			this.label9.Size = new Size(50, 2);
			this.label9.TabIndex = 16;
			this.label9.Text = "label9";
			// btnBLJS
			this.btnBLJS.BackColor = Color.FromArgb(102, 174, 188);
			this.btnBLJS.BackgroundImage = Resources.电子病历导航图7;
			this.btnBLJS.Depth = 0;
			this.btnBLJS.FlatAppearance.BorderSize = 0;
			this.btnBLJS.FlatStyle = FlatStyle.Flat;
			this.btnBLJS.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.btnBLJS.ForeColor = Color.FromArgb(102, 174, 188);
			this.btnBLJS.Location = new Point(812, 334);
			this.btnBLJS.Margin = new Padding(4, 6, 4, 6);
			this.btnBLJS.MouseState = MouseState.HOVER;
			this.btnBLJS.Name = "btnBLJS";
			this.btnBLJS.Primary = false;
			this.btnBLJS.Size = new Size(103, 42);
			this.btnBLJS.TabIndex = 15;
			this.btnBLJS.Text = "病历检索";
			this.btnBLJS.UseVisualStyleBackColor = false;
			this.btnBLJS.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
			this.btnBLJS.Click += new EventHandler(this.btnBRDJ_Click);
			// btnZYBASY
			this.btnZYBASY.BackColor = Color.FromArgb(102, 174, 188);
			this.btnZYBASY.BackgroundImage = Resources.电子病历导航图7;
			this.btnZYBASY.Depth = 0;
			this.btnZYBASY.FlatAppearance.BorderSize = 0;
			this.btnZYBASY.FlatStyle = FlatStyle.Flat;
			this.btnZYBASY.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.btnZYBASY.ForeColor = Color.FromArgb(102, 174, 188);
			this.btnZYBASY.Location = new Point(673, 334);
			this.btnZYBASY.Margin = new Padding(4, 6, 4, 6);
			this.btnZYBASY.MouseState = MouseState.HOVER;
			this.btnZYBASY.Name = "btnZYBASY";
			this.btnZYBASY.Primary = false;
			this.btnZYBASY.Size = new Size(90, 42);
			this.btnZYBASY.TabIndex = 14;
			this.btnZYBASY.Text = "住院病案首页";
			this.btnZYBASY.UseVisualStyleBackColor = false;
			this.btnZYBASY.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
			this.btnZYBASY.Click += new EventHandler(this.btnBRDJ_Click);
			// btnLRBL
			this.btnLRBL.BackColor = Color.FromArgb(102, 174, 188);
			this.btnLRBL.BackgroundImage = (Image)resources.GetObject("btnLRBL.BackgroundImage");
			this.btnLRBL.Depth = 0;
			this.btnLRBL.FlatAppearance.BorderSize = 0;
			this.btnLRBL.FlatStyle = FlatStyle.Flat;
			this.btnLRBL.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.btnLRBL.ForeColor = Color.FromArgb(102, 174, 188);
			this.btnLRBL.Location = new Point(534, 334);
			this.btnLRBL.Margin = new Padding(4, 6, 4, 6);
			this.btnLRBL.MouseState = MouseState.HOVER;
			this.btnLRBL.Name = "btnLRBL";
			this.btnLRBL.Primary = false;
			this.btnLRBL.Size = new Size(90, 42);
			this.btnLRBL.TabIndex = 13;
			this.btnLRBL.Text = "录入病历";
			this.btnLRBL.UseVisualStyleBackColor = false;
			this.btnLRBL.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
			this.btnLRBL.Click += new EventHandler(this.btnBRDJ_Click);
			// btnBQCWLL
			this.btnBQCWLL.BackColor = Color.FromArgb(102, 174, 188);
			this.btnBQCWLL.BackgroundImage = (Image)resources.GetObject("btnBQCWLL.BackgroundImage");
			this.btnBQCWLL.Depth = 0;
			this.btnBQCWLL.FlatAppearance.BorderSize = 0;
			this.btnBQCWLL.FlatStyle = FlatStyle.Flat;
			this.btnBQCWLL.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.btnBQCWLL.ForeColor = Color.FromArgb(102, 174, 188);
			this.btnBQCWLL.Location = new Point(395, 334);
			this.btnBQCWLL.Margin = new Padding(4, 6, 4, 6);
			this.btnBQCWLL.MouseState = MouseState.HOVER;
			this.btnBQCWLL.Name = "btnBQCWLL";
			this.btnBQCWLL.Primary = false;
			this.btnBQCWLL.Size = new Size(90, 42);
			this.btnBQCWLL.TabIndex = 12;
			this.btnBQCWLL.Text = "病区床位浏览";
			this.btnBQCWLL.UseVisualStyleBackColor = false;
			this.btnBQCWLL.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
			this.btnBQCWLL.Click += new EventHandler(this.btnBRDJ_Click);
			// btnBRLCZL
			this.btnBRLCZL.BackColor = Color.FromArgb(102, 174, 188);
			this.btnBRLCZL.BackgroundImage = (Image)resources.GetObject("btnBRLCZL.BackgroundImage");
			this.btnBRLCZL.Depth = 0;
			this.btnBRLCZL.FlatAppearance.BorderSize = 0;
			this.btnBRLCZL.FlatStyle = FlatStyle.Flat;
			this.btnBRLCZL.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.btnBRLCZL.ForeColor = Color.FromArgb(102, 174, 188);
			this.btnBRLCZL.Location = new Point(256, 334);
			this.btnBRLCZL.Margin = new Padding(4, 6, 4, 6);
			this.btnBRLCZL.MouseState = MouseState.HOVER;
			this.btnBRLCZL.Name = "btnBRLCZL";
			this.btnBRLCZL.Primary = false;
			this.btnBRLCZL.Size = new Size(90, 42);
			this.btnBRLCZL.TabIndex = 11;
			this.btnBRLCZL.Text = "病人临床资\r\n料门户";
			this.btnBRLCZL.UseVisualStyleBackColor = false;
			this.btnBRLCZL.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
			this.btnBRLCZL.Click += new EventHandler(this.btnBRDJ_Click);
			// label10
			this.label10.BackColor = Color.Transparent;
			this.label10.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.label10.ForeColor = SystemColors.Window;
			this.label10.Image = Resources.电子病历导航图3;
			this.label10.Location = new Point(83, 325);
			this.label10.Name = "label10";
			this.label10.Size = new Size(125, 121);
			this.label10.TabIndex = 10;
			this.label10.Text = "业务操作";
			this.label10.TextAlign = ContentAlignment.MiddleCenter;
			// label5
			this.label5.BackColor = Color.FromArgb(106, 200, 69);
			this.label5.Location = new Point(763, 89);
			this.label5.Name = "label5";
			this.label5.Size = new Size(50, 2);
			this.label5.TabIndex = 9;
			this.label5.Text = "label5";
			// label4
			this.label4.BackColor = Color.FromArgb(106, 200, 69);
			this.label4.Location = new Point(624, 89);
			this.label4.Name = "label4";
			this.label4.Size = new Size(50, 2);
			this.label4.TabIndex = 8;
			this.label4.Text = "label4";
			// label3
			this.label3.BackColor = Color.FromArgb(106, 200, 69);
			this.label3.Location = new Point(484, 89);
			this.label3.Name = "label3";
			this.label3.Size = new Size(50, 2);
			this.label3.TabIndex = 7;
			this.label3.Text = "label3";
			// label2
			this.label2.BackColor = Color.FromArgb(106, 200, 69);
			this.label2.Location = new Point(345, 89);
			this.label2.Name = "label2";
			this.label2.Size = new Size(50, 2);
			this.label2.TabIndex = 6;
			this.label2.Text = "label2";
			// btnSZDLMC
			this.btnSZDLMC.BackColor = Color.FromArgb(106, 200, 69);
			this.btnSZDLMC.BackgroundImage = (Image)resources.GetObject("btnSZDLMC.BackgroundImage");
			this.btnSZDLMC.Depth = 0;
			this.btnSZDLMC.FlatAppearance.BorderSize = 0;
			this.btnSZDLMC.FlatStyle = FlatStyle.Flat;
			this.btnSZDLMC.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.btnSZDLMC.ForeColor = Color.FromArgb(106, 200, 69);
			this.btnSZDLMC.Location = new Point(673, 68);
			this.btnSZDLMC.Margin = new Padding(4, 6, 4, 6);
			this.btnSZDLMC.MouseState = MouseState.HOVER;
			this.btnSZDLMC.Name = "btnSZDLMC";
			this.btnSZDLMC.Primary = false;
			this.btnSZDLMC.Size = new Size(90, 42);
			this.btnSZDLMC.TabIndex = 4;
			this.btnSZDLMC.Text = "设置段落名称";
			this.btnSZDLMC.UseVisualStyleBackColor = false;
			this.btnSZDLMC.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
			this.btnSZDLMC.Click += new EventHandler(this.btnBRDJ_Click);
			// btnYJKYSGX
			this.btnYJKYSGX.BackColor = Color.FromArgb(106, 200, 69);
			this.btnYJKYSGX.BackgroundImage = (Image)resources.GetObject("btnYJKYSGX.BackgroundImage");
			this.btnYJKYSGX.Depth = 0;
			this.btnYJKYSGX.FlatAppearance.BorderSize = 0;
			this.btnYJKYSGX.FlatStyle = FlatStyle.Flat;
			this.btnYJKYSGX.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.btnYJKYSGX.ForeColor = Color.FromArgb(106, 200, 69);
			this.btnYJKYSGX.Location = new Point(534, 68);
			this.btnYJKYSGX.Margin = new Padding(4, 6, 4, 6);
			this.btnYJKYSGX.MouseState = MouseState.HOVER;
			this.btnYJKYSGX.Name = "btnYJKYSGX";
			this.btnYJKYSGX.Primary = false;
			this.btnYJKYSGX.Size = new Size(90, 42);
			this.btnYJKYSGX.TabIndex = 3;
			this.btnYJKYSGX.Text = "语句块约束关系设置";
			this.btnYJKYSGX.UseVisualStyleBackColor = false;
			this.btnYJKYSGX.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
			this.btnYJKYSGX.Click += new EventHandler(this.btnBRDJ_Click);
			// btnSJYJYS
			this.btnSJYJYS.BackColor = Color.FromArgb(106, 200, 69);
			this.btnSJYJYS.BackgroundImage = (Image)resources.GetObject("btnSJYJYS.BackgroundImage");
			this.btnSJYJYS.Depth = 0;
			this.btnSJYJYS.FlatAppearance.BorderSize = 0;
			this.btnSJYJYS.FlatStyle = FlatStyle.Flat;
			this.btnSJYJYS.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.btnSJYJYS.ForeColor = Color.FromArgb(106, 200, 69);
			this.btnSJYJYS.Location = new Point(395, 68);
			this.btnSJYJYS.Margin = new Padding(4, 6, 4, 6);
			this.btnSJYJYS.MouseState = MouseState.HOVER;
			this.btnSJYJYS.Name = "btnSJYJYS";
			this.btnSJYJYS.Primary = false;
			this.btnSJYJYS.Size = new Size(90, 42);
			this.btnSJYJYS.TabIndex = 2;
			this.btnSJYJYS.Text = "设计语句块约束条件";
			this.btnSJYJYS.UseVisualStyleBackColor = false;
			this.btnSJYJYS.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
			this.btnSJYJYS.Click += new EventHandler(this.btnBRDJ_Click);
			// btnSJYJK
			this.btnSJYJK.BackColor = Color.FromArgb(106, 200, 69);
			this.btnSJYJK.BackgroundImage = (Image)resources.GetObject("btnSJYJK.BackgroundImage");
			this.btnSJYJK.Depth = 0;
			this.btnSJYJK.FlatAppearance.BorderSize = 0;
			this.btnSJYJK.FlatStyle = FlatStyle.Flat;
			this.btnSJYJK.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.btnSJYJK.ForeColor = Color.FromArgb(106, 200, 69);
			this.btnSJYJK.Location = new Point(256, 68);
			this.btnSJYJK.Margin = new Padding(4, 6, 4, 6);
			this.btnSJYJK.MouseState = MouseState.HOVER;
			this.btnSJYJK.Name = "btnSJYJK";
			this.btnSJYJK.Primary = false;
			this.btnSJYJK.Size = new Size(90, 42);
			this.btnSJYJK.TabIndex = 1;
			this.btnSJYJK.Text = "设计语句块";
			this.btnSJYJK.UseVisualStyleBackColor = false;
			this.btnSJYJK.EnabledChanged += new EventHandler(this.materialFlatButton5_EnabledChanged);
			this.btnSJYJK.Click += new EventHandler(this.btnBRDJ_Click);
			// label1
			this.label1.BackColor = Color.Transparent;
			this.label1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.label1.ForeColor = SystemColors.Window;
			this.label1.Image = Resources.电子病历导航图1;
			this.label1.Location = new Point(83, 60);
			this.label1.Name = "label1";
			this.label1.Size = new Size(125, 121);
			this.label1.TabIndex = 0;
			this.label1.Text = "病历字\r\n典配置";
			this.label1.TextAlign = ContentAlignment.MiddleCenter;
			// frmEditorNavegate
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(1029, 583);
			this.ControlBox = false;
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "frmEditorNavegate";
			this.Opacity = 0D;
			this.Text = "导航图";
			this.Load += new EventHandler(this.frmEditorNavegate_Load);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
