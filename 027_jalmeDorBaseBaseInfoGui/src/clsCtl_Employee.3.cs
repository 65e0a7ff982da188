/*
 * Backs the employee maintenance screen by moving values between the controls on m_objViewer and
 * the employee service proxies. Each proxy comes from ObjectGenerator.clsServiceProxyFactory per
 * call and is dropped right after. Saving, logical deletion, department mapping and role mapping
 * all work on the employee whose ID is in lbl_Id. The batch adds run inside
 * WaitForm.WaittingUI.WaittingForWork, collect per-item success and failure text, then report and
 * rebind the list. Role choice data is cached per hjalriria in m_dicDtHspRole, so m_mthInitRoles
 * must fill it before m_mthRolesFilter can narrow it. fillrolelistview stores map objects in
 * m_lsvRole tags, and addnewroletoemap and setvaluetoVO check those tags for duplicates.
 */
using System;
using System.Diagnostics;
using System.Security.Principal;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.Text;
using WaitForm = jalmeDor.Pub.Utility.WaitForm;

namespace jalmeDor.Base.BaseInfo.Gui
{
	public partial class clsCtl_Employee : clsController_Base
	{
        /// <summary>
        /// Saves edits by reloading the stored employee VO for lbl_Id and overwriting it field by
        /// field from the form. Fields not set here keep the values the service returned. The
        /// result goes to m_lngModifyEmp. Success or failure is reported in a message box.
        /// </summary>
        public void updItem()
		{
			clsEmployee_VO employee;
			string id = m_objViewer.lbl_Id.Text;

			// The fetch result is not checked; the code goes on as if employee was filled.
			long result = (long)0;
			Inf_clsEmployeeManageSvc cEmpManage = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc>();
			result = cEmpManage.m_lngGetEmpByID(null, id, m_objViewer.m_strCurrentHjalririaID, out employee);
			cEmpManage = null;

			// A checked identity box stores 2 and an unchecked one stores 1.
			employee.m_intEMPLOYEEIDENTITY_INT = m_objViewer.chkEMPLOYEEIDENTITY.Checked ? 2 : 1;
			employee.m_strEMPNO_CHR = m_objViewer.txt_empno.Text;
			employee.m_strLASTNAME_VCHR = m_objViewer.txt_lastname.Text;
			employee.m_strReserveNo = m_objViewer.m_txtReserveNo.Text.Trim();
			employee.m_strSEX_CHR = m_objViewer.cbo_sex.Text;
			employee.m_strPYCODE_CHR = m_objViewer.txt_pycode.Text;
			clsCreateChinaCode code = new clsCreateChinaCode();
			// The five-stroke code is built from the trimmed name, while the name itself is stored
			// untrimmed.
			employee.m_strWBCODE_VCHR = code.m_strCreateChinaWubiCode(m_objViewer.txt_lastname.Text.Trim());
			code = null;
			employee.m_strEMPIDCARD_CHR = m_objViewer.txt_empidcard.Text;
			employee.m_strTECHNICALRANK_CHR = m_objViewer.cbo_technicalrank.Text;

			//选择管理角色，则直接把该职称的技术级别赋值为管理，否则从配置表中获取该职称对应的技术级别

			if (m_objViewer.chk_manageRight.Checked)
				employee.m_strTECHNICALLEVEL_CHR = "56";
			else
			{
				// The first TechItemArr entry whose trimmed Name equals the trimmed rank combo
				// text gives the level Id. If no entry matches, the level keeps the value loaded
				// from the service.
				for (int i = 0; i < this.TechItemArr.Length; i++)
				{
					if (this.TechItemArr[i].Name.Trim().Equals(employee.m_strTECHNICALRANK_CHR.Trim()))
					{
						employee.m_strTECHNICALLEVEL_CHR = this.TechItemArr[i].Id;
						break;
					}
				}
			}

			employee.m_strEDUCATIONALLEVEL_CHR = m_objViewer.cbo_educationallevel.Text.Trim();
			employee.m_strLANGUAGEABILITY_VCHR = m_objViewer.txt_languageability.Text;
			employee.m_strMARITALSTATUS_CHR = m_objViewer.cbo_maritalstatus.Text;
			// The status value is inverted from the checkbox: checked stores 0, unchecked stores
			// 1.
			employee.m_intSTATUS_INT = m_objViewer.chk_status.Checked ? 0 : 1;
			employee.m_strOFFICEPHONE_VCHR = m_objViewer.txt_officephone.Text;
			employee.m_strHOMEPHONE_VCHR = m_objViewer.txt_homephone.Text;
			employee.m_strMOBILE_VCHR = m_objViewer.txt_mobile.Text;
			employee.m_strOFFICEADDRESS_VCHR = m_objViewer.txt_officeaddress.Text;
			employee.m_strOFFICEZIP_CHR = m_objViewer.txt_officezip.Text;
			employee.m_strHOMEADDRESS_VCHR = m_objViewer.txt_homeaddress.Text;
			employee.m_strHOMEZIP_CHR = m_objViewer.txt_homezip.Text;
			employee.m_strEMAIL_VCHR = m_objViewer.txt_email.Text;
			employee.m_strSHORTNAME_CHR = m_objViewer.txt_shortname.Text;
			employee.m_strCONTACTNAME_VCHR = m_objViewer.txt_contactName.Text;
			employee.m_strCONTACTPHONE_VCHR = m_objViewer.txt_contactPhone.Text;
			// The four checkbox flags below are stored as the strings "1" or "0", not as numbers.
			employee.m_strHASPRESCRIPTIONRIGHT_CHR = m_objViewer.chk_hasprescriptionright.Checked ? "1" : "0";
			employee.m_strHASPSYCHOSISPRESCRIPTIONRIGHT_ = m_objViewer.chk_haspsychosisprescriptionright.Checked ? "1" : "0";
			employee.m_strHASOPIATEPRESCRIPTIONRIGHT_CHR = m_objViewer.chk_hasopiateprescriptionright.Checked ? "1" : "0";
			employee.m_strISEXTERNALEXPERT_CHR = m_objViewer.chk_isexternalexpert.Checked ? "1" : "0";
			employee.m_strISEXPERT_CHR = m_objViewer.chk_isexpert.Checked ? "1" : "0";
			employee.m_strEXPERIENCE_VCHR = m_objViewer.txt_experience.Text;
			employee.m_strREMARK_VCHR = m_objViewer.txt_remark.Text;
			// Both dates are stored with DateTime.ToString(), so their text follows the current
			// culture's format.
			employee.m_strBIRTHDATE_DAT = m_objViewer.dtp_birthDate.Value.ToString();
			employee.m_strBEGINDATE_DAT = m_objViewer.dtp_beginDate.Value.ToString();
			// The ancestor address, deactivate date and first name are blanked on every save,
			// whatever the service returned.
			employee.m_strANCESTORADDR_VCHAR = "";
			employee.m_strDEACTIVATE_DAT = "";
			employee.m_strFIRSTNAME_VCHR = "";
			employee.m_strOPERATORID_CHR = this.operatorID;
			employee.m_strHjalririaId_CHR = m_objViewer.m_strCurrentHjalririaID;

			//读取该机构的"登录界面签名密码处理方式"（9111）系统设置
			string s = clsGlobalParameterSettingTool.s_strGetSysSettingValue("9111", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			// Either result of setting 9111 stores the same trimmed PasswordValue in the VO.
			if (s == "0")
			{
				employee.m_strPSW_CHR = m_objViewer.txt_emplyeePaspasswordword.PasswordValue.Trim();
			}
			else
			{
				string p_strPwd = m_objViewer.txt_emplyeePaspasswordword.PasswordValue.Trim();
				employee.m_strPSW_CHR = p_strPwd;
			}

			#region 电子照片
			if (m_objViewer.m_picture.Image != null)
			{
				using (System.IO.MemoryStream fs = new System.IO.MemoryStream())
				{
					// This loop only writes the MIME type of the encoder that matches the image's
					// raw format to debug output. It does not change the bytes that are saved.
					var res = ImageCodecInfo.GetImageEncoders();
					foreach (var t in res)
					{
						if (t.FormatID.Equals(m_objViewer.m_picture.Image.RawFormat.Guid))
						{
							Debug.WriteLine(t.MimeType);
						}
					}

					//保存为BMP，是为了解决导入照片问题，RawFormat跟具体数据库有关系，比如Oracle的Jpeg格式，导入时会失败，GDI+不支持。
					m_objViewer.m_picture.Image.Save(fs, System.Drawing.Imaging.ImageFormat.Bmp);
					// An empty picture box stores null, and the service receives no photo bytes.
					employee.m_bytSign = fs.ToArray();
				}
			}
			else
			{
				employee.m_bytSign = null;
			}
			#endregion

			#region 指纹
			if (m_objViewer.m_ImgEmpFingerprint.Image != null)
			{
				using (System.IO.MemoryStream fs = new System.IO.MemoryStream())
				{
					// Unlike the photo, the fingerprint keeps its own RawFormat when it is turned
					// into bytes.
					m_objViewer.m_ImgEmpFingerprint.Image.Save(fs, m_objViewer.m_ImgEmpFingerprint.Image.RawFormat);
					employee.m_bytFingerprint = fs.ToArray();
				}
			}
			else
			{
				employee.m_bytFingerprint = null;
			}
			// m_byteFinger is replaced only when the control's Tag holds data. Otherwise the value
			// from the loaded VO stays.
			if (m_objViewer.m_ImgEmpFingerprint.Tag != null)
			{
				employee.m_byteFinger = (byte[])m_objViewer.m_ImgEmpFingerprint.Tag;
			}
			#endregion
			employee.m_strNationalCode = m_objViewer.txtNationalCode.Text.Trim();
			employee.m_strNationalName = m_objViewer.txtNationalName.Text.Trim();

			#region 保存人脸识别信息
			if (m_objViewer.m_imgFace.Image != null)
			{
				using (MemoryStream fs = new MemoryStream())
				{
					// The face image is also saved in its own RawFormat. A null image stores null.
					m_objViewer.m_imgFace.Image.Save(fs, m_objViewer.m_imgFace.Image.RawFormat);
					employee.m_bytFace = fs.ToArray();
				}
			}
			else
			{
				employee.m_bytFace = null;
			}
			#endregion

            employee.m_strDEPTCODE_CHR = m_objViewer.m_txtDeptSelCode.Text.Trim();

			long l_lngRes = 0;
			Inf_clsEmployeeManageSvc_Modify objSvcModify = null;
			// A service exception is only logged. l_lngRes then stays 0, and the failure message
			// below is shown.
			try
			{
				objSvcModify = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc_Modify>();
				// This overload also passes the login employee ID and the txt_GhRule text along
				// with the VO.
				l_lngRes = objSvcModify.m_lngModifyEmp(null, employee, m_objViewer.LoginInfo.m_strEmpID, m_objViewer.txt_GhRule.Text);
			}
			catch (Exception ex)
			{
				clsLogText objLogText = new clsLogText();
				objLogText.LogError("连接中间件clsEmployeeManageSvc_Modify)操作异常，" + ex.Message);
			}
			finally
			{
				if (objSvcModify != null)
				{
					objSvcModify = null;
				}
			}

			if (l_lngRes > 0)
			{
				MessageBox.Show("保存成功!", "ixlavex",
					MessageBoxButtons.OK,
					MessageBoxIcon.Asterisk);

                // On success, the trimmed employee number is recorded in the text box Tag.
                // checkStatus then refreshes the add/edit controls.
                m_objViewer.txt_empno.Tag = m_objViewer.txt_empno.Text.Trim();
				checkStatus();
			}
			else
			{
				MessageBox.Show("保存失败!", "ixlavex",
					MessageBoxButtons.OK,
					MessageBoxIcon.Hand);
			}

			// The highlight gets the employee number only when the saved status is 0. Otherwise it
			// gets an empty string.
			m_objViewer.m_mthSetDepartEmpStatusColor(employee.m_intSTATUS_INT == 0 ? employee.m_strEMPNO_CHR : "");
		}

		/// <summary>
		/// Deletes logically: the stored VO is fetched again, marked with status -1, a deactivate
		/// time and the operator, and then sent back through m_lngModifyEmp.
		/// </summary>
		public void delItem()
		{
			clsEmployee_VO employee;
			string id = m_objViewer.lbl_Id.Text;

			//获取员工的VO
			Inf_clsEmployeeManageSvc EmpManageSvcObj = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc>();
			// This lookup uses the global hjalriria ID, while updItem uses m_strCurrentHjalririaID.
			long l_lngRes = EmpManageSvcObj.m_lngGetEmpByID(null, id, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out employee);
			EmpManageSvcObj = null;

			//逻辑删除需要的更新数据
			employee.m_intSTATUS_INT = -1;
			// The deactivate time is the ToString() of m_GetServTime(), not of the local clock.
			employee.m_strDEACTIVATE_DAT = m_GetServTime().ToString();
			employee.m_strOPERATORID_CHR = this.operatorID;

			//执行删除操作

			Inf_clsEmployeeManageSvc_Modify objSvcModify = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc_Modify>();
			// This call uses the overload without the txt_GhRule argument that updItem passes.
			l_lngRes = objSvcModify.m_lngModifyEmp(null, employee, m_objViewer.LoginInfo.m_strEmpID);

			// The row is removed and the form reset only when the service returns a positive value
			// and an employee row is selected. Every other case shows the failure box.
			if (l_lngRes > 0 && m_objViewer.m_lsvEmployee.SelectedItems.Count > 0)
			{
				m_objViewer.m_lsvEmployee.SelectedItems[0].Remove();
				m_objViewer.tabControl1.SelectedIndex = 0;
				// The order matters here: m_Clear runs before checkStatus, so checkStatus sees the
				// state left after clearing.
				m_Clear();
				checkStatus();
			}
			else
			{
				MessageBox.Show("删除失败!");
			}
			objSvcModify = null;
		}

		// 科室选择框的显示
		public void txt_selDept_Enter()
		{
			// Shows the department chooser as a 220 by 300 panel that starts 25 pixels below the
			// department text box, and puts focus on its tree.
			m_objViewer.panelChooseDept.Visible = true;

			m_objViewer.tvDept.Focus();
			m_objViewer.panelChooseDept.SetBounds(m_objViewer.txt_SelDept.Location.X,
				m_objViewer.txt_SelDept.Location.Y + 25, 220, 300);

			// 展开树
			if (m_objViewer.tvDept.Nodes != null && m_objViewer.tvDept.Nodes.Count > 0)
			{
				// Only the first root node is expanded. Deeper levels keep their current state.
				m_objViewer.tvDept.Nodes[0].Expand();
			}

			// 取消所有选择的部门
			m_mthUncheckAllNodes(m_objViewer.tvDept.Nodes, false);
		}

		// 设置选择科室树状态
		private void m_mthUncheckAllNodes(TreeNodeCollection nodes, bool p_blnCheckState)
		{
			// Sets every node at every depth to the given check state, recursing into each node's
			// children. Passing false clears all ticks before a new selection.
			foreach (TreeNode node in nodes) { 
				node.Checked = p_blnCheckState;
				m_mthUncheckAllNodes(node.Nodes, p_blnCheckState);
			}
		}

		public void treeView1_AfterSelect(TreeNode tn)
		{
			// The node's Tag must hold the department ID, because ToString() is called on it
			// directly. The ID goes into the text box Tag and the name into its Text.
			string id = tn.Tag.ToString();
			string name = tn.Text;
			m_objViewer.txt_SelDept.Text = name;
			m_objViewer.txt_SelDept.Tag = id;
		}

		// 设置本人编辑与增加人员状态
		public void checkStatus()
		{
			// 员工ID为空,为新增员工状态,否则为员工编辑状态
			if (m_objViewer.lbl_Id.Text == "")
			{
				// An empty lbl_Id means a new employee with no saved ID. Department editing and
				// deletion stay off until a save fills the ID.
				m_objViewer.txt_SelDept.Enabled = false;
				m_objViewer.btn_AddDept.Enabled = false;
				m_objViewer.btn_delItem.Enabled = false;
				m_objViewer.panelChooseDept.Enabled = false;

				m_objViewer.rdo_addStatus.Checked = true;
			}
			else
			{
				m_objViewer.txt_SelDept.Enabled = true;
				m_objViewer.btn_AddDept.Enabled = true;
				m_objViewer.btn_delItem.Enabled = true;
				m_objViewer.panelChooseDept.Enabled = true;

				m_objViewer.rdo_editStatus.Checked = true;
			}
		}

		// 获取选定的节点
		private List<TreeNode> GetCheckedNodes(TreeNodeCollection nodes)
		{
			// Collects checked nodes depth first in tree order. A checked parent and its checked
			// children are each added, so both appear in the result.
			List<TreeNode> resultNodes = new List<TreeNode>();

			foreach (TreeNode node in nodes)
			{
				if (node.Checked)
				{
					resultNodes.Add(node);
				}

				resultNodes.AddRange(GetCheckedNodes(node.Nodes));
			}

			return resultNodes;
		}

		// 添加所属
		public void addMap()
		{
			// Maps the current employee to every ticked department. A department that lngHasMap
			// reports as already mapped is skipped and listed as a duplicate.
			string employeeId = m_objViewer.lbl_Id.Text;
			//多选
			List<TreeNode> checkedNodes = GetCheckedNodes(m_objViewer.tvDept.Nodes);

			if (checkedNodes.Count == 0) { 
				clsMessageBox.Show("请先勾选要添加的部门。");
				return;
			}

			List<string> lstSelDeptIDName = new List<string>();
			foreach(TreeNode node in checkedNodes){
				// Each department is packed as "id|name" and split again inside the worker. Only
				// the text between the first and second '|' is used as the name.
				lstSelDeptIDName.Add(node.Tag.ToString() + "|" + node.Text);
			}

            List<string> lstErrorMsg = new List<string>();
            List<string> lstSucDept = new List<string>();
            WaitForm.WaittingUI.WaittingForWork((o) =>
            {
                foreach (string deptIDName in lstSelDeptIDName)
                {
                    string[] arryDeptIDName = deptIDName.Split('|');
                    string deptId = arryDeptIDName[0];
                    string deptName = arryDeptIDName[1].Trim();
                    //检验是否已存在
                    long res = 0;
                    Inf_clsEmployeeManageSvc objSvc = null;
                    // If lngHasMap throws, the error is logged and res stays 0. The insert below
                    // is then still tried.
                    try
                    {
                        objSvc = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc>();
                        res = objSvc.lngHasMap(employeeId, deptId, m_objViewer.m_strCurrentHjalririaID);
                    }
                    catch (Exception ex)
                    {
                        clsLogText objLogText = new clsLogText();
                        objLogText.LogError("连接中间件clsEmployeeManageSvc)操作异常，" + ex.Message);
                    }
                    finally
                    {
                        if (objSvc != null)
                        {
                            objSvc = null;
                        }
                    }

                    if (res > 0)
                    {
                        lstErrorMsg.Add(deptName + "：重复添加");
                        continue;
                    }
                    //执行插入
                    var objDeptEmpMap_new_res = new jalmeDor.Base.ValueObject.clsEmployeeDeptMap_VO();
                    objDeptEmpMap_new_res.empid_chr = employeeId;
                    objDeptEmpMap_new_res.deptid_chr = deptId;
                    objDeptEmpMap_new_res.operatorid_chr = operatorID;
                    objDeptEmpMap_new_res.m_strHjalririaId_CHR = m_objViewer.m_strCurrentHjalririaID;

                    Inf_clsEmployeeManageSvc_Modify objDeptEmpModifier = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc_Modify>();
                    // A positive return counts as success. Any other value adds a retry message
                    // for that department.
                    long res1 = objDeptEmpModifier.m_lngAddNewDeptEmp(null, objDeptEmpMap_new_res);
                    objDeptEmpModifier = null;

                    if (res1 > 0)
                    {
                        lstSucDept.Add(deptName);
                    }
                    else
                    {
                        lstErrorMsg.Add(deptName + " 添加失败：请稍候再试。");
                    }
                }
            }, null, "","正在添加部门，请稍候...");

            // Failures are shown in a blocking message box and successes in a tip that closes
            // after 3000 ms. The mapping list is rebound in every case.
            if (lstErrorMsg.Count > 0) {
                clsMessageBox.Show(string.Format( "以下{0}个部门添加失败：{1} {2}{3}", lstErrorMsg.Count, Environment.NewLine, Environment.NewLine, string.Join(Environment.NewLine, lstErrorMsg)));
            }
            if (lstSucDept.Count > 0)
            {
                MessageTip.ShowOk(m_objViewer, string.Format("成功添加以下{0}个部门：{1} {2}{3}", lstSucDept.Count, Environment.NewLine, Environment.NewLine, string.Join(Environment.NewLine, lstSucDept)), 3000);
            }
			bindMapToListView();
		}

		// 删除所属
		public void delMap()
		{
			// With no selected mapping row, the call only hides the department chooser if it is
			// open.
			if (m_objViewer.listView2.SelectedItems.Count >= 1)
			{
				DialogResult result = clsMessageBox.Show("否定删除选定的部门关联？", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (result == DialogResult.No)
				{
					return;
				}

				//多选，执行标记删除操作
                WaitForm.WaittingUI.WaittingForWork((o) =>
                {
                    // The department ID is read from each selected row's Text. The current map VO
                    // is fetched so m_lngDeleteDeptEmp gets the full record.
                    foreach (ListViewItem n in m_objViewer.listView2.SelectedItems)
                    {
                        string empid = m_objViewer.lbl_Id.Text;
                        string deptId = n.Text.Trim();
                        //获取VO
                        clsEmployeeDeptMap_VO objDeptEmpMap;

                        Inf_clsEmployeeManageSvc objDeptEmpQuery = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc>();
                        long res = objDeptEmpQuery.m_lngGetDeptEmpItem(null, empid, deptId, m_objViewer.m_strCurrentHjalririaID, out objDeptEmpMap);
                        // The hjalriria ID is set on the returned object before res is checked.
                        objDeptEmpMap.m_strHjalririaId_CHR = m_objViewer.m_strCurrentHjalririaID;
                        objDeptEmpQuery = null;

                        //修改状态为删除
                        if (res > 0)
                        {
                            Inf_clsEmployeeManageSvc_Modify objDeptEmpModifier = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc_Modify>();
                            res = objDeptEmpModifier.m_lngDeleteDeptEmp(null, objDeptEmpMap);
                            objDeptEmpModifier = null;
                        }
                    }
                }, null, "","正在删除部门，请稍候...");

				bindMapToListView();
			}
			else
			{
				if (m_objViewer.panelChooseDept.Visible)
				{
					m_objViewer.panelChooseDept.Visible = false;
				}
			}
		}

		// 员工隶属角色列表的创建
		private void fillrolelistview(string id)
		{
			// Rebuilds the employee's role list. Each row shows the role name and description, and
			// its Tag holds the map entry at the same array index, so the two returned arrays are
			// read as parallel.
			m_objViewer.panelChooseRole.Visible = false;

			clsT_SYS_ROLE[] objarrrole = null;
			clsT_SYS_EMPROLEMAP[] objarrmap = null;

			m_objViewer.m_lsvRole.Items.Clear();

			long res = (long)0;
			Inf_clsEmployeeManageSvc objDeptEmpQuery = null;
			try
			{
				objDeptEmpQuery = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc>();
				res = objDeptEmpQuery.m_lngGetEmpRole(null,	id,m_objViewer.m_strCurrentHjalririaID,
					out objarrrole, out objarrmap);

				// Zero or negative results, or an empty role array, leave the list empty after the
				// Clear above.
				if (res > 0 && objarrrole.Length != 0)
				{
					for (int i = 0; i < objarrrole.Length; i++)
					{
						ListViewItem item = new ListViewItem(objarrrole[i].m_strNAME_VCHR);
                        item.SubItems.Add(objarrrole[i].m_strDESC_VCHR);
						item.Tag = objarrmap[i];
						m_objViewer.m_lsvRole.Items.Add(item);
					}
				}
			}
			catch (Exception ex)
			{
				clsLogText objLogText = new clsLogText();
				objLogText.LogError("连接中间件clsEmployeeManageSvc)操作异常，" + ex.Message);
			}
			finally
			{
				if (objDeptEmpQuery != null)
				{
					objDeptEmpQuery = null;
				}
			}

		}

        /// <summary>
        /// 按机构缓存角色数据并绑定到角色选择列表
        /// </summary>
        public void m_mthInitRoles() {
            string hospID = m_objViewer.m_strCurrentHjalririaID;
            //根据机构ID来进行缓存数据
            m_objViewer.dgvRoleChoose.DataSource = null;
            // Roles are fetched only when this hjalriria has no cached table. Later calls bind the
            // cached DataTable without going to the service again.
            if (!m_dicDtHspRole.ContainsKey(hospID))
            {
                WaitForm.WaittingUI.WaittingForWork((o) =>
                {

                    System.Data.DataTable roleTable = new System.Data.DataTable();
                    roleTable.Columns.Add("roleid");
                    roleTable.Columns.Add("rolename");
                    roleTable.Columns.Add("roledesc");
                    roleTable.Columns.Add("deptid");
                    //从中间件获取的临时变量
                    clsT_SYS_ROLE[] arrRoleVO_temp = null;
                    long res = (long)0;
                    Inf_clsEmployeeManageSvc objDeptEmpQuery = null;
                    try
                    {
                        objDeptEmpQuery = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc>();
                        // An empty string is passed as the second argument to m_lngGetRole.
                        res = objDeptEmpQuery.m_lngGetRole(null, string.Empty, m_objViewer.m_strCurrentHjalririaID, out arrRoleVO_temp);
                    }
                    catch (Exception ex)
                    {
                        clsLogText objLogText = new clsLogText();
                        objLogText.LogError("连接中间件clsEmployeeManageSvc)操作异常，" + ex.Message);
                    }
                    finally
                    {
                        if (objDeptEmpQuery != null)
                        {
                            objDeptEmpQuery = null;
                        }
                    }
                    objDeptEmpQuery = null;

                    // A table is cached only when the fetch succeeded and returned at least one
                    // role. A failed or empty fetch adds no entry, so the next call fetches again.
                    if (res > 0 && arrRoleVO_temp != null && arrRoleVO_temp.Length != 0)
                    {
                        for (int i = 0; i < arrRoleVO_temp.Length; i++)
                        {
                            //动态创建 DataTable
                            var row = roleTable.NewRow();
                            row["roleid"] = arrRoleVO_temp[i].m_strROLEID_CHR;
                            row["rolename"] = arrRoleVO_temp[i].m_strNAME_VCHR;
                            row["roledesc"] = arrRoleVO_temp[i].m_strDESC_VCHR;
                            row["deptid"] = arrRoleVO_temp[i].m_strDEPTID_CHR;
                            roleTable.Rows.Add(row);
                        }
                        m_dicDtHspRole.Add(hospID, roleTable);
                    }
                }, null, "","正在初始化角色数据，请稍候...");
            }

            // With nothing cached, the grid stays unbound because DataSource was set to null
            // above.
            if (!m_dicDtHspRole.ContainsKey(hospID))
            {
                return;
            }

            //绑定数据
            m_dicDtHspRole[hospID].DefaultView.RowFilter = string.Empty;
            // The RowFilter is cleared before binding, so a keyword left by m_mthRolesFilter on
            // the shared DefaultView does not carry over.
            m_objViewer.dgvRoleChoose.DataSource = m_dicDtHspRole[hospID];
        }

        /// <summary>
        /// Narrows the cached role table through its DefaultView. Binding the table itself then
        /// shows only the rows that pass the filter.
        /// </summary>
        public void m_mthRolesFilter(string p_strKeyword) {
            string hospID = m_objViewer.m_strCurrentHjalririaID;
            // With no cached table for the hjalriria, filtering does nothing; m_mthInitRoles must
            // run first.
            if (m_dicDtHspRole.ContainsKey(hospID))
            {
                //将该机构的角色表进行过滤
                var dtTable = m_dicDtHspRole[hospID];

                //设置滤镜
                var dv = m_dicDtHspRole[hospID].DefaultView;
                // An empty or null keyword clears the filter and shows every cached role.
                if (string.IsNullOrEmpty(p_strKeyword))
                {
                    dv.RowFilter = "";
                }
                else
                {
                    string strKeyword = EscapeLikeValue(p_strKeyword);
                    // Only the rolename column is tested, with a contains match. For example, the
                    // keyword a%b gives rolename like '%a[%]b%'.
                    dv.RowFilter = "(rolename like '%" + strKeyword + "%' or rolename like '%" + strKeyword + "%' or rolename like '%" + strKeyword + "%')";
                }
                //绑定数据
                m_objViewer.dgvRoleChoose.DataSource = dtTable;
            }

        }

        // 转义过滤表达式中 like 的特殊字符
        private static string EscapeLikeValue(string value)
        {
            // Escapes a value for a DataView LIKE pattern. [, ], % and * are wrapped in brackets
            // so they match literally, and a single quote is doubled to stay inside the quoted
            // string. For example, x'y* becomes x''y[*].
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                switch (c)
                {
                    case '[':
                    case ']':
                    case '%':
                    case '*':
                        sb.Append('[').Append(c).Append(']');
                        break;
                    case '\'':
                        sb.Append("''");
                        break;
                    default:
                        sb.Append(c);
                        break;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// 添加角色
        /// </summary>
        /// 列表框勾选的方式批量添加
        public void addnewroletoemap()
		{
            // 是否有权限添加、删除修改隶属角色
            if (!m_objViewer.m_blnCanAccess)
            {
                // Without the m_blnCanAccess flag, nothing is read from the grid and no role is
                // added.
                System.Windows.Forms.MessageBox.Show("当前用户没有\"维护员工隶属角色\"权限！",
                                                     "员工信息维护",
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Asterisk);
                return;
            }

            //@avoid:未选择待处理员工
            if (m_objViewer.m_lsvEmployee.SelectedItems.Count < 1)
            {
                MessageBox.Show(m_objViewer, "必须选中一个员工");
                return;
            }

            List<string> lstRoleIDName = new List<string>();
            // The grid rows are read through the column names colCheck, colRoleID and colName. A
            // row counts only when its check value is non-null and converts to true.
            for (int i = 0; i < m_objViewer.dgvRoleChoose.Rows.Count; i++) { 
                object value = m_objViewer.dgvRoleChoose.Rows[i].Cells["colCheck"].Value;
                if (value != null && Convert.ToBoolean(value)) {
                    lstRoleIDName.Add(m_objViewer.dgvRoleChoose.Rows[i].Cells["colRoleID"].Value.ToString() + "|" + m_objViewer.dgvRoleChoose.Rows[i].Cells["colName"].Value.ToString());
                }
            }
            if (lstRoleIDName.Count == 0)
            {
                clsMessageBox.Show("请先勾选要添加的角色。");
                return;
            }
            List<string> lstErrorMsg = new List<string>();
            List<string> lstSucRole = new List<string>();
            WaitForm.WaittingUI.WaittingForWork((o) =>
            {
                foreach(string roleIDName in lstRoleIDName){
                    string[] arryRoleIDName = roleIDName.Split('|');
                    string id = arryRoleIDName[0];
                    string name = arryRoleIDName[1].Trim();

                    jalmeDor.Base.ValueObject.clsT_SYS_EMPROLEMAP objmap = new jalmeDor.Base.ValueObject.clsT_SYS_EMPROLEMAP();
                    objmap.m_strROLEID_CHR = id;
                    // The employee ID is taken from the Text of the first selected employee row,
                    // which is checked above to exist.
                    objmap.m_strEMPID_CHR = m_objViewer.m_lsvEmployee.SelectedItems[0].Text;

                    //@复合主键合法性检查
                    //@avoid:重复添加
                    bool checkExist = false;
                    // Duplicates are found by comparing the role ID with the map objects stored in
                    // m_lsvRole tags by fillrolelistview. The list is not updated during this
                    // batch.
                    for (int d = 0; d < m_objViewer.m_lsvRole.Items.Count; d++)
                    {
                        jalmeDor.Base.ValueObject.clsT_SYS_EMPROLEMAP removeitemvo = (jalmeDor.Base.ValueObject.clsT_SYS_EMPROLEMAP)(m_objViewer.m_lsvRole.Items[d].Tag);
                        if (objmap.m_strROLEID_CHR == removeitemvo.m_strROLEID_CHR)
                        {
                            lstErrorMsg.Add(name + "：重复添加");
                            checkExist = true;
                            break;
                        }
                    }
                    if (checkExist)
                        continue;

                    // Every map added here gets type "1" and the current hjalriria ID.
                    objmap.m_strTYPEID_CHR = "1";
                    objmap.m_strHjalririaId_CHR = m_objViewer.m_strCurrentHjalririaID;

                    long res = 0;
                    Inf_clsEmployeeManageSvc_Modify objSvc = null;
                    try
                    {
                        objSvc = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc_Modify>();
                        String messageout;
                        // The out message from the service is not used. Only the sign of res
                        // decides success.
                        res = objSvc.m_lngAddnewRolemap(null, objmap, out messageout,
                            m_objViewer.LoginInfo.m_strEmpID);
                    }
                    catch (Exception ex)
                    {
                        clsLogText objLogText = new clsLogText();
                        objLogText.LogError("连接中间件clsEmployeeManageSvc_Modify)操作异常，" + ex.Message);
                    }
                    finally
                    {
                        if (objSvc != null)
                        {
                            objSvc = null;
                        }
                    }

                    if (res > 0)
                    {
                        lstSucRole.Add(name);
                    }
                    else
                    {
                        lstErrorMsg.Add(name + " 添加失败：请稍候再试。");
                        continue;
                    }
                }
            }, null, "","正在添加角色，请稍候...");
            if (lstErrorMsg.Count > 0)
                clsMessageBox.Show(string.Format("以下{0}个角色添加失败：{1} {2}{3}", lstErrorMsg.Count, Environment.NewLine, Environment.NewLine, string.Join(Environment.NewLine, lstErrorMsg)));
            if (lstSucRole.Count > 0)
            {
                MessageTip.ShowOk(m_objViewer, string.Format("成功添加以下{0}个角色：{1} {2}{3}", lstSucRole.Count, Environment.NewLine, Environment.NewLine, string.Join(Environment.NewLine, lstSucRole)), 3000);
            }

            // The role list is reloaded from the service, so newly added roles appear and count
            // for the next duplicate check.
            fillrolelistview(m_objViewer.m_lsvEmployee.SelectedItems[0].Text);
        }

        // 将页面的值转成值对象
		private long setvaluetoVO(out jalmeDor.Base.ValueObject.clsT_SYS_EMPROLEMAP objmap)
		{
            // Builds a role map from m_txtRoleChoose. It returns -1 after showing a message when
            // no role Tag is set or the role is already in m_lsvRole, and returns 1 once the map
            // is filled.
            objmap = new jalmeDor.Base.ValueObject.clsT_SYS_EMPROLEMAP();
            if (m_objViewer.m_txtRoleChoose.Tag != null)
            {
                objmap.m_strROLEID_CHR = (string)(m_objViewer.m_txtRoleChoose.Tag);
			}
			else
			{
				MessageBox.Show(m_objViewer, "必须选择角色");
                return (long)-1;
			}
			// A selected employee row is needed here; SelectedItems[0] is read without a count
			// check.
			objmap.m_strEMPID_CHR = m_objViewer.m_lsvEmployee.SelectedItems[0].Text;
			for (int i = 0; i < m_objViewer.m_lsvRole.Items.Count; i++)
			{
				// Each Tag in m_lsvRole is cast to clsT_SYS_EMPROLEMAP, as fillrolelistview stores
				// them.
				if (objmap.m_strROLEID_CHR == ((clsT_SYS_EMPROLEMAP)m_objViewer.m_lsvRole.Items[i].Tag).m_strROLEID_CHR)
				{
                    MessageBox.Show(m_objViewer, "已存在角色");
					return (long)-1;
				}
			}
			objmap.m_strTYPEID_CHR = "1";
			objmap.m_strHjalririaId_CHR = m_objViewer.m_strCurrentHjalririaID;

			return (long)1;
		}
	}
}
