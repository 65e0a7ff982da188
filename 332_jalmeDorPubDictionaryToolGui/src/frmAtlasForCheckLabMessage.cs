/*
 * A dialog that adds or renames a picture type, or adds or edits a picture item, in a tree owned
 * by a parent form. The operation code and the tree node passed to the constructor decide what it
 * does. On load, the code sets the name label and whether the remark fields show, and in modify
 * modes it fills the boxes from the node's Tag. Save sends the work to one of five methods. Each
 * builds a value object from the text boxes, checks the name is not blank, and calls the domain
 * object. When the call returns 1, the method asks the parent form to update its tree and closes
 * the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

using jalmeDor;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base;
using jalmeDor.Base.Global;
using jalmeDor.Pub.Utility;
namespace jalmeDor.Pub.DictionaryTool.Gui
{
    public class frmAtlasForCheckLabMessage : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblRemark;
		private System.Windows.Forms.TextBox txtRemark;
		private System.Windows.Forms.TextBox txtAtlasName;
		private System.Windows.Forms.Label lblAtlasName;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Button cmdSave1;
		private System.Windows.Forms.Button cmdCancel1;
		/// <summary>
		/// The node being acted on. Its Tag holds the type or item object that the modify and
		/// add-child paths read, and it is passed back to the parent form as the place to change
		/// the tree.
		/// </summary>
		private System.Windows.Forms.TreeNode trnSelected = null;

		/// <summary>
		/// Recognised codes are "ta" (add type), "tm" (modify type), "ia" (add item) and "im"
		/// (modify item). Any other value falls to the default branch in both Load and Save, so
		/// nothing happens.
		/// </summary>
		private string strOperation;//从树节点右键菜单中传递过来的操作模式
		private clsAtlasForCheckLabDomain objDomain;
		private System.Windows.Forms.Button cmdSave;
		private System.Windows.Forms.Button cmdCancel;
		/// <summary>
		/// Owns the tree. It is only called after the domain call succeeds, so the tree never shows
		/// a change that was not saved.
		/// </summary>
		private frmAtlasForCheckLab objParent=null;

		public frmAtlasForCheckLabMessage()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// Only this constructor sets the domain object, operation code, node and parent form that
		/// Load and Save rely on.
		/// </summary>
		public frmAtlasForCheckLabMessage(frmAtlasForCheckLab p_objParent,System.Windows.Forms.TreeNode trnTemp,string strTemp)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			objDomain = new clsAtlasForCheckLabDomain();
			strOperation = strTemp;
			trnSelected = trnTemp;
			objParent = p_objParent;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAtlasForCheckLabMessage));
            this.cmdSave1 = new System.Windows.Forms.Button();
            this.lblAtlasName = new System.Windows.Forms.Label();
            this.txtAtlasName = new System.Windows.Forms.TextBox();
            this.lblRemark = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.cmdCancel1 = new System.Windows.Forms.Button();
            this.cmdSave = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cmdSave1
            // 
            this.cmdSave1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdSave1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.cmdSave1.Image = ((System.Drawing.Image)(resources.GetObject("cmdSave1.Image")));
            this.cmdSave1.Location = new System.Drawing.Point(4, 4);
            this.cmdSave1.Name = "cmdSave1";
            this.cmdSave1.Size = new System.Drawing.Size(48, 48);
            this.cmdSave1.TabIndex = 365;
            this.cmdSave1.Visible = false;
            this.cmdSave1.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // lblAtlasName
            // 
            this.lblAtlasName.AutoSize = true;
            this.lblAtlasName.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.lblAtlasName.ForeColor = System.Drawing.Color.Black;
            this.lblAtlasName.Location = new System.Drawing.Point(12, 36);
            this.lblAtlasName.Name = "lblAtlasName";
            this.lblAtlasName.Size = new System.Drawing.Size(106, 19);
            this.lblAtlasName.TabIndex = 363;
            this.lblAtlasName.Text = "图谱类别名称：";
            this.lblAtlasName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtAtlasName
            // 
            this.txtAtlasName.BackColor = System.Drawing.Color.White;
            this.txtAtlasName.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.txtAtlasName.ForeColor = System.Drawing.Color.Black;
            this.txtAtlasName.Location = new System.Drawing.Point(124, 28);
            this.txtAtlasName.Multiline = true;
            this.txtAtlasName.Name = "txtAtlasName";
            this.txtAtlasName.Size = new System.Drawing.Size(276, 32);
            this.txtAtlasName.TabIndex = 366;
            this.txtAtlasName.Text = "";
            // 
            // lblRemark
            // 
            this.lblRemark.AutoSize = true;
            this.lblRemark.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.lblRemark.ForeColor = System.Drawing.Color.Black;
            this.lblRemark.Location = new System.Drawing.Point(32, 96);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(77, 19);
            this.lblRemark.TabIndex = 367;
            this.lblRemark.Text = "类目注释：";
            this.lblRemark.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtRemark
            // 
            this.txtRemark.BackColor = System.Drawing.Color.White;
            this.txtRemark.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.txtRemark.ForeColor = System.Drawing.Color.Black;
            this.txtRemark.Location = new System.Drawing.Point(124, 80);
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRemark.Size = new System.Drawing.Size(280, 52);
            this.txtRemark.TabIndex = 368;
            this.txtRemark.Text = "";
            // 
            // cmdCancel1
            // 
            this.cmdCancel1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdCancel1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.cmdCancel1.Image = ((System.Drawing.Image)(resources.GetObject("cmdCancel1.Image")));
            this.cmdCancel1.Location = new System.Drawing.Point(8, 124);
            this.cmdCancel1.Name = "cmdCancel1";
            this.cmdCancel1.Size = new System.Drawing.Size(48, 48);
            this.cmdCancel1.TabIndex = 369;
            this.cmdCancel1.Visible = false;
            this.cmdCancel1.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdSave
            // 
            this.cmdSave.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
            this.cmdSave.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmdSave.Location = new System.Drawing.Point(102, 164);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(76, 32);
            this.cmdSave.TabIndex = 370;
            this.cmdSave.Text = "保 存(&S)";
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmdCancel.Location = new System.Drawing.Point(254, 164);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(76, 32);
            this.cmdCancel.TabIndex = 370;
            this.cmdCancel.Text = "退 出(&X)";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // frmAtlasForCheckLabMessage
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 16);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(432, 213);
            this.Controls.Add(this.cmdSave);
            this.Controls.Add(this.txtAtlasName);
            this.Controls.Add(this.cmdCancel1);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.lblRemark);
            this.Controls.Add(this.lblAtlasName);
            this.Controls.Add(this.cmdSave1);
            this.Controls.Add(this.cmdCancel);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmAtlasForCheckLabMessage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmAtlasForCheckLabMessage_Load);
            this.ResumeLayout(false);
        }
		#endregion

		private void frmAtlasForCheckLabMessage_Load(object sender,EventArgs e)
		{
			if(trnSelected == null) return;
            // The root node's text forces "ta" whatever code was passed in, so only adding a type
            // is offered on the root.
            if (trnSelected.Text == "检验图谱")
            {
                strOperation = "ta";
            }
			switch (strOperation)
			{
				case "ta":
                    lblAtlasName.Text = "图片类名";            
					lblRemark.Visible = false;
					txtRemark.Visible = false;
					break;
				case "tm":
                    lblAtlasName.Text = "图片类名";			
					lblRemark.Visible = false;
					txtRemark.Visible = false;
					// In "tm" mode the Tag must be a type object, or this cast throws. The add
					// modes leave the boxes empty.
					txtAtlasName.Text = ((clsKnowledgeAtlasTypeForCheckLab)trnSelected.Tag).strAtlasTypeName;	
					break;		
				case "ia":
                    lblAtlasName.Text = "图片条目名";
					lblRemark.Visible = true;
					txtRemark.Visible = true;
					break;
				case "im":
                    lblAtlasName.Text = "图片条目名";				
					lblRemark.Visible = true;
					txtRemark.Visible = true;
					// In "im" mode the Tag must be an item object, and both its remark and its
					// name are prefilled.
					txtRemark.Text = ((clsKnowledgeAtlasItemForCheckLab)trnSelected.Tag).strRemark;
					txtAtlasName.Text = ((clsKnowledgeAtlasItemForCheckLab)trnSelected.Tag).strAtlasItemName;
					break;
				default:
					break;
			}
		}

        /// <summary>
        /// The hidden icon button and the visible text button are both wired to this handler.
        /// </summary>
        private void cmdSave_Click(object sender, System.EventArgs e)
        {
            Save();
        }

		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		#region 用户方法实现
		/// <summary>
		/// Adds a top-level type. Its parent id is the fixed value "00000" instead of an id taken
		/// from the node's Tag.
		/// </summary>
		private void m_mthAddAtlasTypeOnRoot()
		{
			try
			{
                clsKnowledgeAtlasTypeForCheckLab knowledgeAtlasType = new clsKnowledgeAtlasTypeForCheckLab();
				knowledgeAtlasType.strAtlasTypeName   = txtAtlasName.Text.ToString().Trim();
				knowledgeAtlasType.strBeginDate       = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
				knowledgeAtlasType.strOperatorID      = "";
                knowledgeAtlasType.strParentDeptID = "00000";
				knowledgeAtlasType.strNodeFlag        = "1";

				// The value object is built before this check, but a blank or whitespace-only name
				// returns early, so the domain is never called.
				if( txtAtlasName.Text == null || txtAtlasName.Text.Trim().Length == 0)
				{
					MessageBox.Show("对不起，请输入图片类名称！");
					return;
				}

				string strTemp = "";
				
				// The domain reports success as 1 and passes the new id back through strTemp. Any
				// other result keeps the dialog open with a message.
				long lngRes = objDomain.m_lngAddNewAtliasType(knowledgeAtlasType,ref strTemp);

				if( lngRes != 1)
				{
					MessageBox.Show("保存图片类名称失败！");
					return;
				}

				// The new id is copied into the object so the parent can attach it to the tree
				// node it creates.
				knowledgeAtlasType.strAtlasTypeID = strTemp;
                objParent.m_mthAppendNewTypeToAtlasTypeTree(knowledgeAtlasType, trnSelected);
				this.Close();
			}
			catch(Exception ex){ MessageBox.Show(ex.Message); }
		}

		/// <summary>
		/// Adds a child type. Its parent id is the selected node's type id, so the Tag must be a
		/// type object.
		/// </summary>
		private void m_mthAddAtlasType()
		{
			try
			{
                clsKnowledgeAtlasTypeForCheckLab knowledgeAtlasType = new clsKnowledgeAtlasTypeForCheckLab();
				knowledgeAtlasType.strAtlasTypeName		= txtAtlasName.Text.ToString().Trim();
				knowledgeAtlasType.strBeginDate			= DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
				knowledgeAtlasType.strOperatorID		= "";
				knowledgeAtlasType.strParentDeptID		= ((clsKnowledgeAtlasTypeForCheckLab)trnSelected.Tag).strAtlasTypeID;
				knowledgeAtlasType.strNodeFlag			= "1";
		
				if( txtAtlasName.Text == null || txtAtlasName.Text.Trim().Length == 0)
				{
					MessageBox.Show("对不起，请输入图片类名称！");
					return;
				}
				string strTemp = "";
				
				long lngRes = objDomain.m_lngAddNewAtliasType(knowledgeAtlasType,ref strTemp);

				if( lngRes != 1)
				{
					MessageBox.Show("保存图片类名称失败！");
					return;
				}

				knowledgeAtlasType.strAtlasTypeID = strTemp;
				
                objParent.m_mthAppendNewTypeToAtlasTypeTree(knowledgeAtlasType, trnSelected);
                this.Close();
			}
			catch(Exception ex){ MessageBox.Show(ex.Message); }
		}

		/// <summary>
		/// Keeps the id and parent id from the selected type and replaces only the name. The begin
		/// date is reset to the current time.
		/// </summary>
		private void m_mthModifyAtlasType()
		{
            try
            {
                clsKnowledgeAtlasTypeForCheckLab knowledgeAtlasType = new clsKnowledgeAtlasTypeForCheckLab();
                knowledgeAtlasType.strAtlasTypeID = ((clsKnowledgeAtlasTypeForCheckLab)trnSelected.Tag).strAtlasTypeID;
                knowledgeAtlasType.strAtlasTypeName = txtAtlasName.Text.ToString().Trim();
                knowledgeAtlasType.strBeginDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                knowledgeAtlasType.strOperatorID = "";
                knowledgeAtlasType.strParentDeptID = ((clsKnowledgeAtlasTypeForCheckLab)trnSelected.Tag).strParentDeptID;
                knowledgeAtlasType.strNodeFlag = "1";

                if (txtAtlasName.Text == null || txtAtlasName.Text.Trim().Length == 0)
                {
                    MessageBox.Show("对不起，请输入图片类名称！");
                    return;
                }

                // The modify calls return no id, so only the result code is checked.
                long lngRes = objDomain.m_lngModifyAtlastype(knowledgeAtlasType);

                if (lngRes != 1)
                {
                    MessageBox.Show("修改种类名称失败！");
                    return;
                }
                objParent.m_mthModifyAtlasTypeTree(knowledgeAtlasType, trnSelected);
                this.Close();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
		}

		/// <summary>
		/// Adds an item under the selected type node. The item's type id comes from that node's
		/// Tag, and the trimmed remark is saved with it.
		/// </summary>
		private void m_mthAddAtlasItem()
		{
			try
			{
                clsKnowledgeAtlasItemForCheckLab knowledgeAtlasItem = new clsKnowledgeAtlasItemForCheckLab();
                knowledgeAtlasItem.strAtlasItemName = txtAtlasName.Text.ToString().Trim();
				knowledgeAtlasItem.strBeginDate		= DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
				knowledgeAtlasItem.strOperatorID	= "";
				knowledgeAtlasItem.strRemark		= txtRemark.Text.ToString().Trim();
				knowledgeAtlasItem.strAtlasTypeID	= ((clsKnowledgeAtlasTypeForCheckLab)trnSelected.Tag).strAtlasTypeID;

				if( txtAtlasName.Text == null || txtAtlasName.Text.Trim().Length == 0)
				{
					MessageBox.Show("对不起，请输入图片类名称！");
					return;
				}

				string strTemp = "";
				long lngRes = objDomain.m_lngAddNewAtliasItem(knowledgeAtlasItem,ref strTemp);

				if( lngRes != 1)
				{
					MessageBox.Show("保存种类名称失败！");
					return;
				}

				knowledgeAtlasItem.strAtlasItemID = strTemp;
                objParent.m_mthAppendNewItemToAtlasItemTree(knowledgeAtlasItem, trnSelected);
				this.Close();
			}
			catch(Exception ex){ MessageBox.Show(ex.Message); }
		}

		/// <summary>
		/// The item id and type id are copied from the selected item, so the update targets the
		/// same record and leaves it under the same type.
		/// </summary>
		private void m_mthModifyAtlasItem()
		{
		
            clsKnowledgeAtlasItemForCheckLab knowledgeAtlasItem = new clsKnowledgeAtlasItemForCheckLab();
			knowledgeAtlasItem.strAtlasItemName		= txtAtlasName.Text.ToString().Trim();
			knowledgeAtlasItem.strBeginDate		    = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
			knowledgeAtlasItem.strOperatorID	    = "";
			knowledgeAtlasItem.strRemark		    = txtRemark.Text.ToString().Trim();
			knowledgeAtlasItem.strAtlasItemID		= ((clsKnowledgeAtlasItemForCheckLab)trnSelected.Tag).strAtlasItemID;
			knowledgeAtlasItem.strAtlasTypeID		= ((clsKnowledgeAtlasItemForCheckLab)trnSelected.Tag).strAtlasTypeID;


			try
			{
				if(txtAtlasName.Text == null || txtAtlasName.Text.Trim().Length == 0)
				{
					MessageBox.Show("对不起，请输入图片条目名称！");
					return;
				}

				long lngRes = objDomain.m_lngModifyAtlasItem(knowledgeAtlasItem);

				if( lngRes != 1)
				{
					MessageBox.Show("保存条目失败！");
					return;
				}
                objParent.m_mthModifyItemToAtlasItemTree(knowledgeAtlasItem, trnSelected);
                this.Close();
			}
			catch(Exception ex){ MessageBox.Show(ex.Message); }
		
		}
		#endregion
		#region 公共方法实现
		/// <summary>
		/// Hides the remark controls first, whatever the mode, and then dispatches on strOperation.
		/// </summary>
		public void Save()
		{
			lblRemark.Visible = false;
			txtRemark.Visible = false;

			switch (strOperation)
			{
				case "ta":
					// For example, with the root node selected, Load has already set "ta", so this
					// branch adds a top-level type. With "ta" on any other type node, the
					// child-type path runs.
					if(trnSelected.Text=="检验图谱")
					{
						m_mthAddAtlasTypeOnRoot();
					}
					else
					{
						m_mthAddAtlasType();
					}
					break;
				case "tm":
					m_mthModifyAtlasType();
					break;		
				case "ia":
					m_mthAddAtlasItem();
					break;
				case "im":
					m_mthModifyAtlasItem();
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Delete, both Display overloads and Print have empty bodies, so calling them has no
		/// effect.
		/// </summary>
		public void Delete()
		{
		}

		public void Display()
		{
		}	

		public void Display(string str1,string str2)
		{
		}

		public void Print()
		{

		}		
		#endregion     

	}
}
