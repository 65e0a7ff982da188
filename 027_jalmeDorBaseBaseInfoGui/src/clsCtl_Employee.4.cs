/*
 * Drives part of the employee maintenance form through the shared m_objViewer, cast to
 * frmEmployeeManage. Each action creates a proxy from clsServiceProxyFactory, reads its inputs
 * from form controls and the current hjalriria ID, and writes results back into list views or
 * message boxes. Group handling runs as a cycle: fillGroup lists candidate groups, the chosen
 * group's ID sits in m_txtFindGroup.Tag, AddNewGroupEmp saves it, and AddListGroupEmp reloads the
 * list whose row Tags DelGroupEmp reads. m_dtEmployee registers a physician or pharmacist through
 * a controller loaded by reflection and stores the code it returns.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using jalmeDor;

using System.Linq;

using jalmeDor.Base.Gui;

using jalmeDor.Base.ValueObject;

using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pub.Utility;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using jalmeDor.Base.ObjectGenerator;
using System.Reflection;
using Microsoft.CSharp;

namespace jalmeDor.Base.BaseInfo.Gui
{
	public partial class clsCtl_Employee : clsController_Base
	{
		//删除角色用户关系对应信息
		public void deleterole()
		{
			// Deletes the links between the selected role items and the employee. Confirmation is
			// asked first and the viewer's m_blnCanAccess flag is checked afterwards, so a user
			// without rights sees the question before being refused.
			long lngRes;
			DialogResult dlgResult = clsMessageBox.Show("确定删除选定角色关联？", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (dlgResult == DialogResult.No)
			{
			    return;
			}
            if (m_objViewer.m_blnCanAccess == false)
			{
				MessageBox.Show("当前用户没有\"维护员工隶属角色\"权限！", "员工信息维护", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
		    lngRes = 0;
		    // Nothing happens when no role item is selected. Each selected item's Tag must hold a
		    // clsT_SYS_EMPROLEMAP.
		    if (((frmEmployeeManage)m_objViewer).m_lsvRole.SelectedItems.Count > 0)
		    {
		        // The deletions run inside the wait form so the progress message stays up. Each
		        // item gets its own proxy and call; an exception on one item is logged and the
		        // loop moves on to the next.
		        jalmeDor.Pub.Utility.WaitForm.WaittingUI.WaittingForWork((o) =>
		        {
		            foreach (ListViewItem item in ((frmEmployeeManage)m_objViewer).m_lsvRole.SelectedItems)
		            {
		                Inf_clsEmployeeManageSvc_Modify objEmployeeManageSvc_Modify = null;
		                try
		                {
		                    objEmployeeManageSvc_Modify = clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc_Modify>();

		                    lngRes = objEmployeeManageSvc_Modify.m_lngDeleterolemap(null,
		                        (jalmeDor.Base.ValueObject.clsT_SYS_EMPROLEMAP)item.Tag, m_objViewer.LoginInfo.m_strEmpID,
		                        m_objViewer.m_strCurrentHjalririaID);
		                }
		                catch (Exception objEx)
		                {
		                    clsLogText objLog = new clsLogText();
		                    objLog.LogError("连接中间件clsEmployeeManageSvc_Modify)操作异常，" + objEx.Message);
		                }
		                finally
		                {
		                    if (objEmployeeManageSvc_Modify != null)
		                    {
		                        objEmployeeManageSvc_Modify = null;
		                    }
		                }
		            }
		        }, null, "", "正在删除角色，请稍候...");

		        // Reloads the role list for the first selected employee, so a row must be selected
		        // in m_lsvEmployee or this indexing throws.
		        fillrolelistview(((frmEmployeeManage) m_objViewer).m_lsvEmployee.SelectedItems[0].Text);
		    }
		}





		//******检验此员工编号存在否！******//
		public bool isExistEmpNo()
		{
			// Returns true only when the trimmed number in txt_empno is already used in the
			// current hjalriria. If the call throws, the error is logged and intNum stays 0, so
			// the number counts as free.
			bool blnResult = false;
			int intNum = 0;
			Inf_clsEmployeeManageSvc objEmployeeManageSvc = null;
			try
			{
				objEmployeeManageSvc = clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc>();
				objEmployeeManageSvc.m_lngGetCountByEmpNo(((frmEmployeeManage)m_objViewer).txt_empno.Text.Trim(), ((frmEmployeeManage)m_objViewer).m_strCurrentHjalririaID, ref intNum);
			}
			catch (Exception objEx)
			{
				clsLogText objLog = new clsLogText();
				objLog.LogError("连接中间件clsEmployeeManageSvc)操作异常，" + objEx.Message);
			}
			finally
			{
				if (objEmployeeManageSvc != null)
				{
					objEmployeeManageSvc = null;
				}
			}
			if (intNum > 0)
			{
				// The typed text is compared with txt_empno.Tag. When they are equal the match is
				// not reported. For example, Tag "1001" and text "1001" give false even though the
				// count is 1, while text "1002" with a count of 1 gives true.
				if (((frmEmployeeManage)m_objViewer).txt_empno.Tag != null)
				{
					if (((frmEmployeeManage)m_objViewer).txt_empno.Text.Trim() != ((frmEmployeeManage)m_objViewer).txt_empno.Tag.ToString().Trim())
					{
						blnResult = true;
					}
					else
					{
						blnResult = false;
					}
				}
				else
				{
					// With no Tag, any match counts as a duplicate.
					blnResult = true;
				}
			}
			return blnResult;
		}


		//******检验此员工姓名存在否！******//
		public bool isExistEmpName()
		{
			// Same lookup, but by the trimmed txt_lastname text and without the Tag comparison.
			// Any existing employee with that name, including the one on screen, makes it return
			// true.
			int intNum = 0;
			Inf_clsEmployeeManageSvc objEmployeeManageSvc = null;
			try
			{
				objEmployeeManageSvc = clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc>();
				objEmployeeManageSvc.m_lngGetCountByEmpName(((frmEmployeeManage)m_objViewer).txt_lastname.Text.Trim(), ((frmEmployeeManage) m_objViewer).m_strCurrentHjalririaID, ref intNum);
			}
			catch (Exception objEx)
			{
				clsLogText objLog = new clsLogText();
				objLog.LogError("连接中间件clsEmployeeManageSvc)操作异常，" + objEx.Message);
			}
			finally
			{
				if (objEmployeeManageSvc != null)
				{
					objEmployeeManageSvc = null;
				}
			}
			// intNum stays 0 when the call throws, so a failed lookup reports the name as unused.
			if (intNum > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
	    }


		//添加员工组成员
		public void AddListGroupEmp()
		{
			((frmEmployeeManage)m_objViewer).m_lsvGroupEmp.Items.Clear();
			// Rebuilds m_lsvGroupEmp from the employee ID shown in lbl_Id. The list is cleared
			// first, so it stays empty when the lookup returns nothing.
			System.Data.DataTable dtbGroupEmp = null;

		    long lngRes = 0;
		    string strEmpID = ((frmEmployeeManage) m_objViewer).lbl_Id.Text.Trim();
		    Inf_clsEmployeeManageSvc objEmployeeManageSvc = null;
			try
			{
				objEmployeeManageSvc = clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc>();
				lngRes = objEmployeeManageSvc.m_lngGetGroupEmp(strEmpID,((frmEmployeeManage)m_objViewer).m_strCurrentHjalririaID , out dtbGroupEmp);

			}
			catch (Exception objEx)
			{
				clsLogText objLog = new clsLogText();
				objLog.LogError("连接中间件clsEmployeeManageSvc)操作异常，" + objEx.Message);
			}
			finally
			{
				if (objEmployeeManageSvc != null)
				{
					objEmployeeManageSvc = null;
				}
			}
			if (lngRes > 0 && dtbGroupEmp.Rows.Count > 0)
			{
				for (int i = 0; i < dtbGroupEmp.Rows.Count; i++)
				{
					// The first column shows groupname_vchr and the second memo_vchr. The whole
					// DataRow goes into Tag because DelGroupEmp reads empid_chr and groupid_chr
					// from it.
					ListViewItem lvwItem = new ListViewItem(dtbGroupEmp.Rows[i]["groupname_vchr"].ToString().Trim());
					lvwItem.SubItems.Add(dtbGroupEmp.Rows[i]["memo_vchr"].ToString().Trim());
					lvwItem.Tag = dtbGroupEmp.Rows[i];
					((frmEmployeeManage) m_objViewer).m_lsvGroupEmp.Items.Add(lvwItem);
				}
			}
		}


		//描述：设置人员组调配明细表的值
		//返回值：成功返回true,失败返回false
        private bool SetValuesGroupEmp(out clsT_BSE_GROUPEMP objResult)
		{
			// objResult is assigned even on the false paths, as the out parameter requires.
			// Callers use it only after a true return.
			objResult = new clsT_BSE_GROUPEMP();
			// Refuses when no employee is shown in lbl_Id or no group has been picked, meaning
			// m_txtFindGroup.Tag is null or empty.
			if (((frmEmployeeManage)m_objViewer).lbl_Id.Text.Trim() == "")
			{
				return false;
			}
			if (((frmEmployeeManage)m_objViewer).m_txtFindGroup.Tag == null || ((frmEmployeeManage)m_objViewer).m_txtFindGroup.Tag.ToString() == string.Empty)
			{
				return false;
			}

		    int intNum = -1;
		    String strEmpID = ((frmEmployeeManage) m_objViewer).lbl_Id.Text.Trim();
		    long lngRes = 0;
		    Inf_clsEmployeeManageSvc objEmployeeManageSvc = null;
			try
			{
				objEmployeeManageSvc = clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc>();
				lngRes = objEmployeeManageSvc.m_lngGetCountInGroupEmpByEmpID(strEmpID, ((frmEmployeeManage)m_objViewer).m_strCurrentHjalririaID, out intNum);

			}
			catch (Exception objEx)
			{
				clsLogText objLog = new clsLogText();
				objLog.LogError("连接中间件clsEmployeeManageSvc)操作异常，" + objEx.Message);
			}
			finally
			{
				if (objEmployeeManageSvc != null)
				{
					objEmployeeManageSvc = null;
				}
			}
			// An employee may belong to one group only. A successful lookup that finds any
			// existing membership shows an error and stops.
			if (lngRes > 0 && intNum > 0)
			{
				MessageBox.Show("一个员工只能属于一个组", "错误", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return false;
			}
			// The start time is the local clock formatted as text. The group ID comes from the
			// picker's Tag, not from its display text.
			objResult.m_strBEGIN_DAT = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
			objResult.m_strEMPID_CHR = ((frmEmployeeManage)m_objViewer).lbl_Id.Text.Trim();
			objResult.m_strGROUPID_CHR = ((frmEmployeeManage)m_objViewer).m_txtFindGroup.Tag.ToString();
			objResult.m_strOPERATORID_CHR = ((frmEmployeeManage) m_objViewer).LoginInfo.m_strEmpID;
		    objResult.m_strHjalririaId_CHR = ((frmEmployeeManage) m_objViewer).m_strCurrentHjalririaID;
			return true;
		}


		///*****以下为关于人员调配管理的方法*****///

		//描述：添加新人员组调配明细记录
		public void AddNewGroupEmp()
		{
            // Builds the record with SetValuesGroupEmp, which shows its own message for the
            // one-group rule and returns quietly on the other refusals.
            clsT_BSE_GROUPEMP objGroupEmp = null;
            if (!SetValuesGroupEmp(out objGroupEmp))
            {
                return;
            }
            long lngRes = 0;
		    string strServerNote = "";
            Inf_clsEmployeeManageSvc_Modify objEmployeeManageSvcModify = null;
			try
            {
                objEmployeeManageSvcModify = clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc_Modify>();
                lngRes = objEmployeeManageSvcModify.m_lngAddNewGroupEmp(null, out strServerNote, objGroupEmp,((frmEmployeeManage)m_objViewer).LoginInfo.m_strEmpID);



			}
			catch (Exception objEx)
			{
				clsLogText objLog = new clsLogText();
				objLog.LogError("连接中间件clsEmployeeManageSvc_Modify)操作异常，" + objEx.Message);
			}
			finally
			{
				if (objEmployeeManageSvcModify != null)
				{
                    objEmployeeManageSvcModify = null;
				}
			}
			// On success the group list is reloaded and the picker's Text and Tag are reset to
			// empty strings, so SetValuesGroupEmp rejects the next add until another group is
			// chosen. A failed or throwing call shows the failure message.
			if (lngRes > 0)
			{
				MessageBox.Show("成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				AddListGroupEmp();
				((frmEmployeeManage)m_objViewer).m_txtFindGroup.Text = "";
				((frmEmployeeManage)m_objViewer).m_txtFindGroup.Tag = "";
			}
			else
			{
				MessageBox.Show("失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
        }


		//描述：删除人员组调配明细记录
		public void DelGroupEmp()
		{
			// Acts only on the first selected group row; with nothing selected it does nothing.
			if (((frmEmployeeManage)m_objViewer).m_lsvGroupEmp.SelectedItems.Count > 0)
			{
				long lngRes = 0;
				// Both IDs come from the DataRow that AddListGroupEmp stored in the item's Tag.
				string iEmpID = ((DataRow) ((frmEmployeeManage) m_objViewer).m_lsvGroupEmp.SelectedItems[0].Tag)["empid_chr"].ToString().Trim();
				string iGroupID = ((DataRow) ((frmEmployeeManage) m_objViewer).m_lsvGroupEmp.SelectedItems[0].Tag)["groupid_chr"].ToString().Trim();
                Inf_clsEmployeeManageSvc_Modify objEmployeeManageSvcModify = null;
				try
				{
                    objEmployeeManageSvcModify = clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc_Modify>();
                    lngRes = objEmployeeManageSvcModify.m_lngResDelGroupEmp(iEmpID, iGroupID, ((frmEmployeeManage) m_objViewer).LoginInfo.m_strEmpID, ((frmEmployeeManage) m_objViewer).m_strCurrentHjalririaID);






				}
				catch (Exception objEx)
				{
					clsLogText objLog = new clsLogText();
					objLog.LogError("连接中间件clsEmployeeManageSvc_Modify)操作异常，" + objEx.Message);
				}
				finally
				{
					if (objEmployeeManageSvcModify != null)
					{
                        objEmployeeManageSvcModify = null;
					}
				}
				// On success the list is reloaded. A thrown exception leaves lngRes at 0 and shows
				// the failure message.
				if (lngRes > 0)
				{
					MessageBox.Show("成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
					AddListGroupEmp();
				}
				else
				{
					MessageBox.Show("失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
		}

		//描述：填充组列表窗口
		public void fillGroup()
		{
			((frmEmployeeManage) m_objViewer).m_lsvGroup.Items.Clear();
			// Looks up groups matching the trimmed text in m_txtFindGroup and keeps the result in
			// the shared m_dtbGroup field, which is the out target of the call.
			long lngRes = 0;
			Inf_clsEmployeeManageSvc objEmployeeManageSvc = null;
			try
			{
				objEmployeeManageSvc = clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc>();
				lngRes = objEmployeeManageSvc.m_lngGetGroup(null, ((frmEmployeeManage)m_objViewer).m_txtFindGroup.Text.Trim(), ((frmEmployeeManage)m_objViewer).m_strCurrentHjalririaID, out m_dtbGroup);
			}
			catch (Exception objEx)
			{
				clsLogText objLog = new clsLogText();
				objLog.LogError("连接中间件clsEmployeeManageSvc)操作异常，" + objEx.Message);
			}
			finally
			{
				if (objEmployeeManageSvc != null)
				{
					objEmployeeManageSvc = null;
				}
			}
			// The list is shown and focused afterwards even when no group matched or the call
			// failed.
			if (lngRes > 0 && m_dtbGroup != null && m_dtbGroup.Rows.Count > 0)
			{
				foreach (DataRow dr in m_dtbGroup.Rows)
				{
					// Both columns show groupname_vchr. The DataRow goes into Tag for whichever
					// handler takes the chosen group.
					ListViewItem lvwItem = new ListViewItem(dr["groupname_vchr"].ToString());
					lvwItem.SubItems.Add(dr["groupname_vchr"].ToString());
					lvwItem.Tag = dr;
					((frmEmployeeManage) m_objViewer).m_lsvGroup.Items.Add(lvwItem);
				}
		    }
		    ((frmEmployeeManage) m_objViewer).m_lsvGroup.Visible = true;
		    ((frmEmployeeManage) m_objViewer).m_lsvGroup.Focus();
		}

		/// <summary>
		/// 检查能否使用权限(已经转移到m_mthCheckEmpHasRole)
		/// </summary>
		/// <param name="p_blnCanAccess"></param>
		internal void m_mthCheckCanAccess(string strEmpID, out bool p_blnCanAccess)
		{
			// Checks the employee against the fixed role 维护员工隶属角色, the same text named in
			// deleterole's refusal message.
			m_mthCheckEmpHasRole(strEmpID, "维护员工隶属角色", out p_blnCanAccess);
		}

		public void m_mthCheckEmpHasRole(string strEmpID, string strRoleName, out bool p_blnCanAccess)
		{
			// Unlike the other methods, these use the global hjalriria ID and catch no exceptions,
			// so a service error reaches the caller.
			Inf_clsEmployeeManageSvc objEmployeeManageSvc = clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc>();
			objEmployeeManageSvc.m_lngCheckEmpHasRole(null, strEmpID, strRoleName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_blnCanAccess);
			objEmployeeManageSvc = null;
		}

		public void m_lngGetEmpSign(string p_strEmpID, out Image p_outImage)
		{
			Inf_clsEmployeeManageSvc objEmployeeManageSvc = clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc>();
			// Fetches the employee's signature image for the global hjalriria; the out image is
			// whatever the service returns.
			objEmployeeManageSvc.m_lngGetEmpSign(null, p_strEmpID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_outImage);
			objEmployeeManageSvc = null;
		}

		public void m_dtEmployee()
		{
		    // Fetches the employee's supplementary rows for lbl_Id and the current hjalriria
		    // before any precondition is checked.
		    DataTable dt = new DataTable();
		    long intRes = 0;
		    Inf_clsEmployeeManageSvc objEmployeeManageSvc = clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc>();
            intRes = objEmployeeManageSvc.m_dtEmployee(null,((frmEmployeeManage)m_objViewer).lbl_Id.Text,((frmEmployeeManage)m_objViewer).m_strCurrentHjalririaID, out dt, "1");//1表示查询出来的不是空值

            // Only technical ranks containing 医师 or 药师 may register. With such a rank but no rows
            // returned, the user is asked to enter the required information first.
            if (!(((frmEmployeeManage)m_objViewer).cbo_technicalrank.Text.Trim().Contains("医师") || ((frmEmployeeManage)m_objViewer).cbo_technicalrank.Text.Trim().Contains("药师")))
            {
                MessageBox.Show("医师或药师职称的才可以选择上传");
                return;
            }
            else if (dt.Rows.Count == 0)
            {
                MessageBox.Show("请先在信息补充界面输入必填信息");
                return;
            }
            objEmployeeManageSvc = null;


             DataSet bobydadta= new DataSet();
            dt.Columns["AAC006"].DataType = System.Type.GetType("System.String");
            // Each row gets BKA633 set to 1 for 医师 and 2 for 药师; a rank containing both ends with
            // 2 because that check runs last. The value -1 in any of the seven listed columns is
            // replaced by an empty string.
            for (int i = 0; i < dt.Rows.Count; i++)
           {
               if (((frmEmployeeManage)m_objViewer).cbo_technicalrank.Text.Trim().Contains("医师"))
                   dt.Rows[i]["BKA633"] = "1";
               if (((frmEmployeeManage)m_objViewer).cbo_technicalrank.Text.Trim().Contains("药师"))
                   dt.Rows[i]["BKA633"] = "2";
                if (dt.Rows[i]["akc055"].ToString() == "-1"){ dt.Rows[i]["akc055"] = "";};
               if (dt.Rows[i]["bcc950"].ToString() == "-1") {dt.Rows[i]["bcc950"] = ""; };
               if (dt.Rows[i]["bcc955"].ToString() == "-1") {dt.Rows[i]["bcc955"] = ""; };
               if (dt.Rows[i]["bkc332"].ToString() == "-1") {dt.Rows[i]["bkc332"] = ""; };
               if (dt.Rows[i]["bkc333"].ToString() == "-1"){dt.Rows[i]["bkc333"] = "";};
               if (dt.Rows[i]["bkc334"].ToString() == "-1") { dt.Rows[i]["bkc334"] = ""; };
               if (dt.Rows[i]["ckc304"].ToString() == "-1") { dt.Rows[i]["ckc304"] = ""; };
           }
            // The rows are added to a DataSet and renamed inputlist, the name the table carries
            // when it is passed to the request below.
            bobydadta.Tables.Add(dt);
            bobydadta.Tables[0].TableName = "inputlist";
            // The controller is created by reflection from the assembly file in the application's
            // startup folder. m_dsConstruct is called with YS001 and a fresh transBody table, and
            // returns an array whose first two tables are passed on.
            Assembly asmb = System.Reflection.Assembly.LoadFrom(System.Windows.Forms.Application.StartupPath + "\\Ins.RENLERA.Gui.dll");
            object objOutpatRegist = asmb.CreateInstance("jalmeDor.Ins.RENLERA.Gui.Controller.clsCtl_SZYBController");
            DataTable[] objDataOutpatInit = (DataTable[])objOutpatRegist.GetType().InvokeMember("m_dsConstruct", BindingFlags.InvokeMethod, null, objOutpatRegist, new object[] { "YS001", m_getBoby() });

            string yybm ="011";//医院编码

            // The hjalriria code defaults to "011". It becomes "SZBH" only when system parameter
            // "1000" equals "SZBH".
            if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("1000",clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "SZBH")
            {
                yybm ="SZBH";//医院编码
               
            }
          // The request passes the service name, the code chosen above, the two constructed
          // tables, another fresh transBody table and the employee rows. The reply is a JSON
          // string and is written to the error log whatever its outcome.
          string messageinfo = (string)objOutpatRegist.GetType().InvokeMember("m_PublicRequestAutoMatch", BindingFlags.InvokeMethod, null, objOutpatRegist, new object[] { "SZYB_doctorInfoRegister", yybm, objDataOutpatInit[0], objDataOutpatInit[1],m_getBoby(), dt });
            jalmeDor.Pub.Utility.clsLogText log = new jalmeDor.Pub.Utility.clsLogText();
            bool b = log.LogError("返回json: " + messageinfo);           
           

          
           JObject jhjojo = JObject.Parse(messageinfo);

           // Success needs both transReturnCode 00000000 and baz700 equal to 1 in the first
           // outputlist entry. The returned bkc320 is then saved against the employee ID in
           // lbl_Id, and the message shows whether that save worked.
           if (jhjojo["transReturnCode"].ToString() == "00000000" && jhjojo["transBody"]["outputlist"][0]["baz700"].ToString()=="1")
           {
               //医生登记成功
               //医生登记返回的结果“医师电子档案编码”
               string bkc320 = jhjojo["transBody"]["outputlist"][0]["bkc320"].ToString();

               //iCare员工编码
               string iempno = ((frmEmployeeManage)m_objViewer).lbl_Id.Text.ToString().Trim();
               long lngRes = -1;
               Inf_clsEmployeeManageSvc objEmployeeManageSvcc = clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc>();
               //医生主键
               lngRes = objEmployeeManageSvcc.m_lngSaveInsDoctorRegister(iempno, bkc320);
               if (lngRes > 0)
               {
                   MessageBox.Show("登记成功，登记编码为：" + jhjojo["transBody"]["outputlist"][0]["bkc320"].ToString() + "，系统保存成功");
               }
               else
               {
                   MessageBox.Show("登记成功，登记编码为：" + jhjojo["transBody"]["outputlist"][0]["bkc320"].ToString() + "系统保存失败！");
               }

           }
            else if(jhjojo["transBody"] != null && jhjojo["transBody"]["outputlist"] != null )//错误信息返回判断
            {
                 // Otherwise, when the body has an outputlist, only baz700 equal to 2 shows the
                 // bce574 text; any other value shows nothing.
                 if (jhjojo["transBody"]["outputlist"][0]["baz700"].ToString() == "2")
                 MessageBox.Show(jhjojo["transBody"]["outputlist"][0]["bce574"].ToString());
            }
            else
            {
                // Without a body or outputlist, the return code and return message are shown as
                // code:message.
                MessageBox.Show( jhjojo["transReturnCode"].ToString() + ":" + jhjojo["transReturnMessage"].ToString());
            }

        }

        public DataTable m_getBoby()
        {
            // Builds a one-row table with listsize set to 1 and an empty inputlist column.
            DataSet ds = new DataSet();
            DataTable datas = new DataTable();
            DataColumn dc1 = new DataColumn("listsize", typeof(System.Int32));
            DataColumn dc2 = new DataColumn("inputlist");

            datas.Columns.Add(dc1);
            datas.Columns.Add(dc2);
            DataRow dr = datas.NewRow();
            dr["listsize"] = 1;
            datas.Rows.Add(dr);

            // Adding the table to a DataSet is what lets it be renamed transBody through
            // ds.Tables[0]. The table stays owned by that DataSet, and each call returns a new
            // one.
            ds.Tables.Add(datas);
            ds.Tables[0].TableName = "transBody";
            return datas;
        }
    }
}
