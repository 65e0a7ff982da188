using System.Collections.Generic;
using jalmeDor.Pacs.Control.Dicom_Ex.Gui;
using jalmeDor.Base.Gui;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Pacs.Opr.Doctor.Gui
{
	public partial class frmPacsWSLeftNew : jalmeDor.Base.Gui.frmMDI_Child_Base
	{
		#region 方法区
		private void m_cmdImageComment_Click(object sender, System.EventArgs e)
		{
			if (m_lsvImages.SelectedItems.Count == 0)
			{
				MessageBox.Show("请选中图像之后再点击评片按钮");
				return;
			}
			frmImageComment objReport = new frmImageComment();
		}
		/// <summary>
		/// 修改技师姓名。
		/// </summary>
		private void m_cmdTechnicianName_Click(object sender, System.EventArgs e)
		{
			if (((clsCtl_Pacs)objController).IRInfo_VO == null) return;

            string strDLLFile = System.Windows.Forms.Application.StartupPath + @"\Pacs.Opr.Register.Gui.dll";

            if (! System.IO.File.Exists(strDLLFile))
            {
                return;
            }
            System.Reflection.Assembly objAS = null;
            objAS = System.Reflection.Assembly.LoadFile(strDLLFile);

            try
            {
                object objFrmView = objAS.CreateInstance("jalmeDor.Pacs.Opr.Register.Gui.frmTechnicianSign", true,
                    System.Reflection.BindingFlags.CreateInstance, null,
                    new object[] { ((clsCtl_Pacs)objController).IRInfo_VO.m_strOrderID }, null, null);
                dynamic dObj = objFrmView;
                dObj.m_strLoginEmployeeID = base.LoginInfo.m_strEmpID;
                dObj.m_lblName.Text = "病人姓名：" + m_strPatient_name;
                if (dObj.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    m_txtTechnicianName.Text = dObj.m_strTechnicianName;
                }
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText log = new jalmeDor.Pub.Utility.clsLogText();
                log.LogDetailError(ex, true);
            }
		}

		/// <summary>
		/// 扩大检查所见
		/// </summary>
		private void m_txtExamineDesc_DoubleClick(object sender, System.EventArgs e)
		{
			if (m_blnIsExamineDescMax)
			{
				m_plnFindings.Dock = System.Windows.Forms.DockStyle.None;

				m_blnIsExamineDescMax = false;
			}
			else
			{
            m_plnFindings.Dock = System.Windows.Forms.DockStyle.Fill;
				m_plnFindings.BringToFront();
				m_blnIsExamineDescMax = true;
			}

		}
		/// <summary>
		/// 扩大原因
		/// </summary>
		private void m_txtExaminePrompt_DoubleClick(object sender, System.EventArgs e)
		{
			if (m_blnIsExamineDescMax)
			{
				m_pnlView.Dock = System.Windows.Forms.DockStyle.None;
				m_pnlView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;

				m_blnIsExamineDescMax = false;
				m_pnlView.Height = m_intPromptHeight;
			}
			else
			{
				m_intPromptHeight = m_pnlView.Height;

                m_pnlView.Dock = System.Windows.Forms.DockStyle.Fill;
				m_pnlView.BringToFront();
				m_blnIsExamineDescMax = true;
			}
		}

		/// <summary>
		/// 插入特殊符号
		/// </summary>
		private void m_mniSpecialSymbol_Click(object sender, System.EventArgs e)
		{
			//获取焦点控件的位置
			System.Windows.Forms.TextBoxBase objBoxBase = this.ActiveControl as System.Windows.Forms.TextBoxBase;
			int intBoxPostion = 0;
			if (objBoxBase != null)
			{
				intBoxPostion = objBoxBase.SelectionStart;
			}
			else
			{
				return;
			}

			//获取组件的位置
			string strDLLFile = System.Windows.Forms.Application.StartupPath + @"\Emr.AssistantTool.Gui.dll";
			if (!System.IO.File.Exists(strDLLFile))
			{
				return;
			}
			System.Reflection.Assembly objAS = null;
			objAS = System.Reflection.Assembly.LoadFile(strDLLFile);

			try
			{
				//创建对话框
				Object objForm = objAS.CreateInstance("jalmeDor.Emr.AssistantTool.Gui.frmSpecialSymbolList");
				dynamic dForm = objForm;
				dForm.ShowDialog();

				//插入到控件中
				if (!string.IsNullOrEmpty(dForm.m_StrOutputSpectialSymbol))
				{
					objBoxBase.Select(intBoxPostion, 0);
					objBoxBase.SelectedText = dForm.m_StrOutputSpectialSymbol;
					objBoxBase.SelectionStart = intBoxPostion + 1;
				}
			}
			catch (Exception ex)
			{
				jalmeDor.Pub.Utility.clsLogText log = new jalmeDor.Pub.Utility.clsLogText();
				log.LogDetailError(ex, true);
			}
		}

		/// <summary>
		/// 特殊符号管理
		/// </summary>
		private void m_mniSpecalSymbolManage_Click(object sender, System.EventArgs e)
		{
			//获取组件的位置
			string strDLLFile = System.Windows.Forms.Application.StartupPath + @"\Emr.AssistantTool.Gui.dll";
			if (!System.IO.File.Exists(strDLLFile))
			{
				return;
			}
			System.Reflection.Assembly objAS = null;
			objAS = System.Reflection.Assembly.LoadFile(strDLLFile);

			try
			{

				//创建对话框
				Object objForm = objAS.CreateInstance("jalmeDor.Emr.AssistantTool.Gui.frmSpecialSymbolManage");
				dynamic dForm = objForm;
				dForm.ShowDialog();
			}
			catch (Exception ex)
			{
				jalmeDor.Pub.Utility.clsLogText log = new jalmeDor.Pub.Utility.clsLogText();
				log.LogDetailError(ex, true);
			}
		}

		private void m_mniShowLISReport_Click(object sender, System.EventArgs e)
		{
		}

		#endregion

		private void m_txtExamineDesc_Leave(object sender, System.EventArgs e)
		{
			ctlRichTextBox3.Visible = true;
			m_txtExamineDesc.Visible = false;
		}

		private void m_txtExaminePrompt_Leave(object sender, System.EventArgs e)
		{
			ctlRichTextBox4.Visible = true;
			m_txtExaminePrompt.Visible = false;
		}

		private void ctlRichTextBox3_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ctlRichTextBox3.Visible = false;
			m_txtExamineDesc.Visible = true;
			ctlRichTextBox4.Visible = false;
			m_txtExaminePrompt.Visible = true;
			m_txtExamineDesc.Focus();
		}

		private void ctlRichTextBox4_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ctlRichTextBox3.Visible = false;
			this.m_txtExamineDesc.Visible = true;
			ctlRichTextBox4.Visible = false;
			m_txtExaminePrompt.Visible = true;
			m_txtExaminePrompt.Focus();
		}

		private void mnuMiniTemplate_Click(object sender, System.EventArgs e)
		{
			try
			{
				using (jalmeDor.Pub.CustomForm.Gui.frmTextTemplate wfrmTextTemplate = new jalmeDor.Pub.CustomForm.Gui.frmTextTemplate(this.ActiveControl, this.Name, this.ActiveControl.Name, 0, System.DateTime.Now))
				{
					wfrmTextTemplate.ShowDialog();
				}
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message);
			}

		}

		private void m_mniUsedTemp_Click(object sender, System.EventArgs e)
		{
			m_objTemplate.m_mthUseTemplate(true);
		}

		private void m_mniCreatedTemp_Click(object sender, System.EventArgs e)
		{
			m_objTemplate.m_mthCreateTemplate();
		}

		private void m_mniMaintentemp_Click(object sender, System.EventArgs e)
		{
			m_objTemplate.m_mthManageTemplate();
		}

        private void buttonXP1_Click(object sender, EventArgs e)
        {
            ((clsCtl_Pacs)objController).SubmitLogin();
        }

        private void buttonXP3_Click(object sender, EventArgs e)
        {
            ((clsCtl_Pacs)objController).m_mthQuitLogin();
        }

        public void m_lsvSerial_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (m_bolIsCompare == false)
            {
                List<Image> lstImage = new List<Image>();
                foreach (System.Windows.Forms.ListViewItem objItem in m_lsvImages.SelectedItems)
                {
                    System.Data.DataRow drImage = objItem.Tag as System.Data.DataRow;
                    Image objImage = this.imageLst.Images[objItem.ImageIndex];
                    objImage.Tag = drImage;
                    lstImage.Add(objImage);
                }

                if (m_objWSRight != null && lstImage.Count > 0)
                    m_objWSRight.m_imgPreviewImage.DoDragDrop(lstImage, DragDropEffects.Copy);

            }
            else
            {
                System.Data.DataRow drGetValue = null;

                //返回序列图像文件路径
                string strResult = "";
                //序列组装
                foreach (System.Windows.Forms.ListViewItem objItem in m_lsvImages.SelectedItems)
                {
                    //获取数据行
                    drGetValue = (System.Data.DataRow)objItem.Tag;
                    m_objWSRight.m_ctlViewBoxCompare.PatientInfo = drGetValue["PatientInfo"] as clsPatientInfo;

                    //组装图像文件路径：imagedisk/DcmImageArchive/studydate(年月)/studytime(日期)/patientid/studyuid/modality/seriesuid/instanceuid.dcm
                    System.Text.StringBuilder stbResult = new System.Text.StringBuilder();
                    stbResult.Append(drGetValue["imagedisk"]).Append(m_strFilePath).Append(Convert.ToDateTime((drGetValue["studydate"])).ToString("yyyyMM")).Append(@"\");
                    stbResult.Append(Convert.ToDateTime((drGetValue["studytime"])).ToString("yyyyMMdd")).Append(@"\");
                    stbResult.Append(drGetValue["patientid"]).Append(@"\");
                    stbResult.Append(drGetValue["studyuid"]).Append(@"\").Append(drGetValue["modality"]).Append(@"\").Append(drGetValue["seriesuid"]).Append(@"\");
                    stbResult.Append(drGetValue["instanceuid"]).Append(".dcm");

                    strResult += stbResult.ToString() + '#';
                }
                if (strResult.Length == 0)
                    return;
                strResult = strResult.Substring(0, strResult.Length - 1);

                if (!m_objWSRight.m_ctlViewBoxCompare.axViewBox.RegisterDragDropEvent())
                    MessageBox.Show("failed to register drop target");
                m_objWSRight.m_ctlViewBoxCompare.axViewBox.FireDropEvent(strResult);
                m_objWSRight.m_ctlViewBoxCompare.axViewBox.CellsAutoFit();

                if (!m_objWSRight.m_ctlViewBoxCompare.axViewBoxCompare.RegisterDragDropEvent())
                    MessageBox.Show("failed to register drop target");
                m_objWSRight.m_ctlViewBoxCompare.axViewBoxCompare.FireDropEvent(strResult);
                m_objWSRight.m_ctlViewBoxCompare.axViewBoxCompare.CellsAutoFit();
            }
        }

        private void m_lsvImages_ItemDrag(object sender, ItemDragEventArgs e)
        {

            System.Collections.Generic.List<System.Drawing.Image> lstImage = new System.Collections.Generic.List<System.Drawing.Image>();
            foreach (System.Windows.Forms.ListViewItem objItem in m_lsvImages.SelectedItems)
            {
                System.Data.DataRow drImage = objItem.Tag as System.Data.DataRow;
                Image objImage = this.imageLst.Images[objItem.ImageIndex];
                objImage.Tag = drImage;
                lstImage.Add(objImage);
            }

            if (m_objWSRight != null && lstImage.Count > 0)
                m_objWSRight.m_imgPreviewImage.DoDragDrop(lstImage, DragDropEffects.Copy);
        }

    }
}
