/*
 * Keeps the medicine alias maintenance screen in step with the alias store. The medicine list is
 * loaded once into dtMedicineList, and picking a medicine loads its aliases into dtAliasList. Both
 * tables are copied into the view's grids, and the current alias row is mirrored into the edit
 * fields by m_mthGetAlias. m_strSelectMId holds the selected medicine id and is shared by every
 * path: it keys alias lookups and is copied into the value object for add, update and delete.
 * Saving is split by form mode: with cmdCancel enabled a new alias is added, otherwise the current
 * row is updated.
 */
using System;
using System.Data;
using System.Windows.Forms;

using jalmeDor.Base.Gui;

using jalmeDor.Pub.Utility;

using jalmeDor.Med.ValueObject;

namespace jalmeDor.Med.Base.Gui
{
	/// <summary>
	/// 药品别名维护控制
	/// </summary>
	internal class clsCtl_Alias : clsController_Base
	{
		/// <summary>
		/// Data-access object used for every alias query and write.
		/// </summary>
		private clsDcl_Alias m_objDomain;
		/// <summary>
		/// View form, set by Set_GUI_Apperance; all grid and field access goes through it, so that
		/// call must come before any other method.
		/// </summary>
		private frmAlias m_objViewer;

		/// <summary>
		/// Id of the medicine whose aliases are shown, read by m_objGetVOFromText as the owner of
		/// any alias that is saved or deleted.
		/// </summary>
		private string m_strSelectMId;

		/// <summary>
		/// Full medicine list, loaded once in m_mthInit; m_mthQueryMedicine filters this copy
		/// rather than querying again.
		/// </summary>
		private DataTable dtMedicineList=new DataTable();
		/// <summary>
		/// Aliases of the most recently loaded medicine; m_mthQueryAlias filters only these rows.
		/// </summary>
		private DataTable dtAliasList=new DataTable();

		/// <summary>
		/// Medicine columns in medicine grid column order; index 0 is the id, and the search
		/// combo's items line up with indices 1 and up.
		/// </summary>
		private string[] strMColArr=new string[]{"itemid_chr","itemcode_vchr","itemname_vchr","itempycode_chr","itemwbcode_chr","itemcommname_vchr","itemengname_vchr"};

		/// <summary>
		/// Alias columns in alias grid column order, 15 in all; cells are read back by index, so 7
		/// is flag, 8 status, 9 alias kind, 12 the stop flag and 14 the print flag.
		/// </summary>
		private string[] strAColArr=new string[]{"itemid_chr"  ,
													"itemcode_vchr",
													"itemname_vchr",
													"pycode_vchr",
													"wbcode_vchr",
													"usercode_vchr",
													"opcode_vchr",
													"flag_int",
													"status_int",
													"aliasflag_int",
													"productorid_chr",
													"medspec_vchr",
													"ifstop_int",
                                                    "printname_vchr",
                                                    "printflag_int"};


		public clsCtl_Alias()
		{
			m_objDomain = new clsDcl_Alias();
		}

		#region 重载函数

		/// <summary>
		/// 由视图层调用，将视图层对象传入
		/// </summary>
		/// <param name="frmMDI_Child_Base_in"></param>
		public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
		{
			base.Set_GUI_Apperance (frmMDI_Child_Base_in);

			this.m_objViewer = (frmAlias)frmMDI_Child_Base_in;
		}

		/// <summary>
		/// Only fills dtMedicineList; the medicine grid is filled later by m_mthGetMedicineList.
		/// m_mthGetAlias then sets the edit area from the alias grid's current row, clearing it
		/// when there is none.
		/// </summary>
		public void m_mthInit()
		{
			///查询药品列表
			
			m_objDomain.m_lngGetTableMedicineListForAlias(ref dtMedicineList);
			
			m_mthGetAlias();
		}

		#endregion

		#region m_StrSelectMId 

		public string m_StrSelectMId
		{
			get
			{
				return this.m_strSelectMId;
			}
			set
			{
				this.m_strSelectMId = value;
			}
		}
		#endregion

		#region 药品列表相关方法集
		
		/// <summary>
		/// Copies every cached medicine row into the grid, then selects the first one and loads its
		/// aliases and caption. With no rows, the alias grid and caption are left unchanged.
		/// </summary>
		public void m_mthGetMedicineList()
		{
			this.m_objViewer.dtgMedicineList.Rows.Clear();
			
			DataRow dr=null;
			// One buffer is reused for every row, which works because Rows.Add copies the values
			// into cells.
			string[] strTemp=new string[7];

			////以DataTable中获取药品列表
			
			for(int i=0;dtMedicineList!=null && i<dtMedicineList.Rows.Count;i++)
			{
				dr=dtMedicineList.Rows[i];

				for(int j=0;j<strTemp.Length;j++)
				{
					strTemp[j]=dr[strMColArr[j]].ToString().Trim();
				}

				this.m_objViewer.dtgMedicineList.Rows.Add(strTemp);
			}

			// CurrentCell must be set before CurrentRow is read, or there would be no current row.
			if(this.m_objViewer.dtgMedicineList.Rows.Count>0)
			{
				this.m_objViewer.dtgMedicineList.CurrentCell = this.m_objViewer.dtgMedicineList["ColumnMedicineCode",0];
				
				this.m_StrSelectMId = this.m_objViewer.dtgMedicineList.CurrentRow.Cells[0].Value.ToString();
				
				this.m_mthGetAliasList(this.m_StrSelectMId,0);

				this.m_mthShowCurrentMName();
			}
		}
		
		/// <summary>
		/// 根据输入的条件查询出药品列表
		/// </summary>
		public void m_mthQueryMedicine()
		{
			string strKey = this.m_objViewer.txtMKey.Text.Trim();
			// The +1 skips the id column, so combo item 0 searches itemcode_vchr and item 1
			// searches itemname_vchr.
			string strBy  = strMColArr[this.m_objViewer.cmbMKey.SelectedIndex+1];

			this.m_objViewer.dtgMedicineList.Rows.Clear();

			DataRow dr=null;
			string[] strTemp=new string[7];

			for(int i=0;i<dtMedicineList.Rows.Count;i++)
			{
				dr=dtMedicineList.Rows[i];

				// Case-insensitive substring match; an empty key matches every row.
				if(dr[strBy].ToString().ToLower().Contains(strKey.ToLower()))
				{
					for(int j=0;j<strTemp.Length;j++)
					{
						strTemp[j]=dr[strMColArr[j]].ToString().Trim();
					}

					this.m_objViewer.dtgMedicineList.Rows.Add(strTemp);
				}
			}
			if(this.m_objViewer.dtgMedicineList.Rows.Count>0)
			{
				this.m_objViewer.dtgMedicineList.CurrentCell = this.m_objViewer.dtgMedicineList["ColumnMedicineCode",0];
				
				this.m_StrSelectMId = this.m_objViewer.dtgMedicineList.CurrentRow.Cells["ColumnMedicineId"].Value.ToString();

				this.m_mthGetAliasList(this.m_StrSelectMId,0);

				this.m_mthShowCurrentMName();
			}
			else
			{
				// With no match the id is cleared, so the alias grid is reloaded for the empty key
				// and the caption shows no medicine.
				this.m_StrSelectMId="";

				this.m_mthGetAliasList(this.m_StrSelectMId,0);

				this.m_mthShowCurrentMName();

				MessageBox.Show("找不到此药品！","信息提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
		}		
		#endregion

		#region 药品别名列表相关方法集

		/// <summary>
		/// 获取药品别名列表
		/// </summary>
		/// <param name="p_strKey"></param>
		/// <param name="p_intBy"></param>
		public void m_mthGetAliasList(string p_strKey,int p_intBy)
		{
			// Loads the aliases of one medicine into dtAliasList and the alias grid, selects the
			// first row and refreshes the edit fields. If the lookup returns 0 or less, the grid
			// is left empty and the edit fields are not refreshed.
			this.m_objViewer.dtgAliasList.Rows.Clear();

			this.m_objViewer.dtgAliasList.CurrentCell =null;

			long lngRes = m_objDomain.m_lngGetTableAliasList(p_strKey,p_intBy,ref  dtAliasList);
			
			if(lngRes > 0)
            {
                string[] strTemp = new string[15];
				
                for (int j = 0; dtAliasList != null && j < dtAliasList.Rows.Count; j++)
				{
                    DataRow oCurRow= dtAliasList.Rows[j];
					// 15-8 = 7, so columns 0–6 are copied as text, and columns 7–9 are turned into
					// labels below.
					for(int m=0;m<strTemp.Length-8;m++)
					{
						strTemp[m] = oCurRow[strAColArr[m]].ToString().Trim();
					}
					// flag_int 2 shows as a diagnosis item; any other value shows as a charge
					// item. m_objGetVOFromText maps these labels back to 2 and 1.
					if(Convert.ToInt16(oCurRow[strAColArr[15-8]])==2)
					{
						strTemp[15-8]="诊疗项目";
					}
					else
					{
						strTemp[15-8]="收费项目";
					}
					// status_int 0 shows as disabled; any nonzero value shows as enabled.
					if(Convert.ToInt16(oCurRow[strAColArr[15-7]])==0)
					{
						strTemp[15-7]="停用";
					}
					else
					{
						strTemp[15-7]="启用";
					}
					// aliasflag_int 0–3 map to ordinary alias, drug name, generic name and English
					// name, the same texts m_objGetVOFromText parses back.
					if(Convert.ToInt16(oCurRow[strAColArr[15-6]])==0)
					{
						strTemp[15-6]="普通别名";
					}
					else if(Convert.ToInt16(oCurRow[strAColArr[15-6]])==1)
					{
						strTemp[15-6]="药品名";
					}
					else if(Convert.ToInt16(oCurRow[strAColArr[15-6]])==2)
					{
						strTemp[15-6]="通用名";
					}
					else if(Convert.ToInt16(oCurRow[strAColArr[15-6]])==3)
					{
						strTemp[15-6]="英文名";
					}

					// Columns 10–14 (producer, spec, stop flag, print name, print flag) are copied
					// unchanged.
					strTemp[15-5] = oCurRow[strAColArr[15-5]].ToString().Trim();
					strTemp[15-4] = oCurRow[strAColArr[15-4]].ToString().Trim();
					strTemp[15-3] = oCurRow[strAColArr[15-3]].ToString().Trim();
                    strTemp[15 - 2] = oCurRow[strAColArr[15 - 2]].ToString().Trim();
                    strTemp[15 - 1] = oCurRow[strAColArr[15 - 1]].ToString().Trim();

                    this.m_objViewer.dtgAliasList.Rows.Add(strTemp);
                }

				if(this.m_objViewer.dtgAliasList.Rows.Count>0)
				{
					DataGridViewRow dvRow  = this.m_objViewer.dtgAliasList.Rows[0];

					// Cell 0 holds itemid_chr of the alias row, and it is stored back as the
					// selected medicine id.
					this.m_StrSelectMId = dvRow.Cells[0].Value.ToString();
 
					this.m_objViewer.dtgAliasList.CurrentCell = this.m_objViewer.dtgAliasList["ColumnAliasCode",0];

					this.m_mthShowCurrentMName();
				}
				else
				{
					this.m_objViewer.dtgAliasList.CurrentCell = null;
				}
				this.m_mthGetAlias();
			}
		}

		#endregion

		#region 别名属性相关方法集

		/// <summary>
		/// /获得该药品的别名
		/// </summary>
		public void m_mthGetAlias()
		{
            // Copies the current alias row into the edit fields by cell index in strAColArr order.
            // With no current row, the fields are reset and both Save and Delete are disabled.
            if (this.m_objViewer.dtgAliasList.CurrentRow != null)
            {
                if (!this.m_objViewer.cmdSave.Enabled)
                {
                    this.m_objViewer.cmdSave.Enabled = true;
                }

                DataGridViewRow dvRow = this.m_objViewer.dtgAliasList.CurrentRow;

                this.m_objViewer.txtAliasCode.Text = dvRow.Cells[1].Value.ToString();
                this.m_objViewer.txtAliasName.Text = dvRow.Cells[2].Value.ToString();
                this.m_objViewer.txtPyCode.Text = dvRow.Cells[3].Value.ToString();
                this.m_objViewer.txtWbCode.Text = dvRow.Cells[4].Value.ToString();
                this.m_objViewer.txtUserCode.Text = dvRow.Cells[5].Value.ToString();
                this.m_objViewer.txtOpCode.Text = dvRow.Cells[6].Value.ToString();
                this.m_objViewer.cmbFlag.Text = dvRow.Cells[7].Value.ToString();
                this.m_objViewer.cmbStatus.Text = dvRow.Cells[8].Value.ToString();
                this.m_objViewer.m_txtFlagName.Text = dvRow.Cells[9].Value.ToString();
                this.m_objViewer.m_txtProductor.Text = dvRow.Cells[10].Value.ToString();
                this.m_objViewer.m_txtSpec.Text = dvRow.Cells[11].Value.ToString();
                // ifstop_int 1 shows the notice label; add and update later read that label's
                // visibility back as the stored stop flag.
                if (Convert.ToInt16(dvRow.Cells[12].Value) == 1)
                {
                    this.m_objViewer.m_lblNotice.Visible = true;
                }
                else
                {
                    this.m_objViewer.m_lblNotice.Visible = false;
                }

                this.m_objViewer.m_txtPrintName.Text = dvRow.Cells[13].Value.ToString();
                this.m_objViewer.m_cbkPrintFlag.Checked = (Convert.ToInt16(dvRow.Cells[14].Value) == 1);
            }
            else
            {
                m_mthClearTXT();
                this.m_objViewer.m_txtProductor.Clear();
                this.m_objViewer.m_txtSpec.Clear();

                this.m_objViewer.cmdSave.Enabled = false;
                this.m_objViewer.cmdDelete.Enabled = false;
            }
		}

		/// <summary>
		/// Filters the cached aliases of the current medicine by prefix, case-insensitively. The
		/// column is chosen like m_mthQueryMedicine does, with the combo index +1.
		/// </summary>
		public void m_mthQueryAlias()
		{

			///验证输入值是否为有效
			
			if(this.m_objViewer.txtAKey.Text.Trim().Equals(""))
			{
				MessageBox.Show("请输入别名查询条件！","信息提示",MessageBoxButtons.OK,MessageBoxIcon.Information);;
				return;
			}

			///装入新的查询值

			bool bl = false;

			DataRow dr = null;

			string[] strTemp= new string[15];

			for(int i=0;i<dtAliasList.Rows.Count;i++)
			{
				dr=dtAliasList.Rows[i];
				
				if(dr[strAColArr[this.m_objViewer.cmbAKey.SelectedIndex+1]].ToString().ToLower().StartsWith(this.m_objViewer.txtAKey.Text.Trim().ToLower()))
				{
					// The grid is cleared only at the first match, so a search with no match keeps
					// the rows already shown.
					if(!bl)
					{
						this.m_objViewer.dtgAliasList.Rows.Clear();
						bl = true;
					}
					for(int j=0;j<strTemp.Length-8;j++)
					{
						strTemp[j] = dr[strAColArr[j]].ToString().Trim();
					}
					if(Convert.ToInt16(dr[strAColArr[15-8]])==2)
					{
						strTemp[15-8]="诊疗项目";
					}
					else
					{
						strTemp[15-8]="收费项目";
					}
					if(Convert.ToInt16(dr[strAColArr[15-7]])==0)
					{
						strTemp[15-7]="停用";
					}
					else
					{
						strTemp[15-7]="启用";
					}
					if(Convert.ToInt16(dr[strAColArr[15-6]])==0)
					{
						strTemp[15-6]="普通别名";
					}
					else if(Convert.ToInt16(dr[strAColArr[15-6]])==1)
					{
						strTemp[15-6]="药品名";
					}
					else if(Convert.ToInt16(dr[strAColArr[15-6]])==2)
					{
						strTemp[15-6]="通用名";
					}
					else if(Convert.ToInt16(dr[strAColArr[15-6]])==3)
					{
						strTemp[15-6]="英文名";
					}

					strTemp[15-5] = dr[strAColArr[15-5]].ToString().Trim();
					strTemp[15-4] = dr[strAColArr[15-4]].ToString().Trim();
					strTemp[15-3] = dr[strAColArr[15-3]].ToString().Trim();
					strTemp[15-2] = dr[strAColArr[15-2]].ToString().Trim();
					strTemp[15-1] = dr[strAColArr[15-1]].ToString().Trim();

					this.m_objViewer.dtgAliasList.Rows.Add(strTemp);
				}
			}

			if(!bl)
			{
				MessageBox.Show("当前药品中不存在\""+this.m_objViewer.cmbAKey.SelectedItem.ToString()
					+"为"+this.m_objViewer.txtAKey.Text+"\"的药品别名！","信息提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			else
			{
				// Runs only when at least one row was added, so row 0 exists.
				this.m_objViewer.dtgAliasList.CurrentCell = this.m_objViewer.dtgAliasList["ColumnAliasCode",0];

				this.m_mthGetAlias();
			}
		}	
		#endregion

		#region 别名数据库相关方法
		/// <summary>
		/// Puts the name of the selected medicine row into the alias group box caption, or an empty
		/// name when no medicine row is current.
		/// </summary>
		public void m_mthShowCurrentMName()
		{
			if(this.m_objViewer.dtgMedicineList.CurrentRow!=null)
			{
				this.m_objViewer.grbAlias.Text = "药品别名信息（当前药品："+this.m_objViewer.dtgMedicineList.CurrentRow.Cells["ColumnMedicineName"].Value.ToString()+"）";
			}
			else
			{
				this.m_objViewer.grbAlias.Text = "药品别名信息（当前药品：）";
			}
		}

		#region 相关方法集

		/// <summary>
		/// 增加新的药品别名
		/// </summary>
		/// <returns></returns>
		public bool m_blnAddAlias()
		{
			// Validates, stores and then appends a grid row built from the edit fields, without
			// reloading from the store. The duplicate key is medicine id, alias name and flag.
			clsAlias_VO objVO = this.m_objGetVOFromText();

			///先验证数据是否已存在
			
			if(m_objDomain.m_blnQueryByIndex(this.m_StrSelectMId,objVO.m_strAliasName,objVO.m_intFlag))
			{
				MessageBox.Show("当前药品中已存在此别名！","信息提示",MessageBoxButtons.OK,MessageBoxIcon.Information);

				return false;
			}

			///增加药品别名操作
			
			long lngRes = m_objDomain.m_lngAddAlias(objVO);

			if(lngRes>0)
			{
				string strFlag="收费项目";
				string strStatus="启用";
				string strAliasFlag = "";
				int intIfget = 0;

				if(objVO.m_intFlag==2)strFlag="诊疗项目";

				if(objVO.m_intStatus==0)strStatus="停用";

				// The stop flag shown on the new row comes from the notice label of the row that
				// was on screen before.
				if(this.m_objViewer.m_lblNotice.Visible)
				{
					intIfget = 1;
				}
				else
				{
					intIfget = 0;
				}

				switch(objVO.m_intAliasFlag)
				{
					case 0:
						strAliasFlag = "普通别名";break;
					case 1:
						strAliasFlag = "药品名";break;
					case 2:
						strAliasFlag = "通用名";break;
					case 3:
						strAliasFlag = "英文名";break;
				}

				// Values are in strAColArr order, with labels instead of codes in cells 7–9, so
				// the new row reads like a loaded one.
				this.m_objViewer.dtgAliasList.Rows.Add(new object[]{ objVO.m_strMedicineId,
					objVO.m_strAliasCode,
					objVO.m_strAliasName,
					objVO.m_strPyCode,
					objVO.m_strWbCode,
					objVO.m_strUserCode,
					objVO.m_strOpCode,
					strFlag,
					strStatus,
					strAliasFlag,
					objVO.m_strProductor,
					this.m_objViewer.m_txtSpec.Text,
					intIfget,
                    objVO.m_strPrintName,
                    objVO.m_intPrintFlag});

				MessageBox.Show("别名保存成功!","信息提示",MessageBoxButtons.OK,MessageBoxIcon.Information);

				// The new row is last, so selecting Rows.Count-1 and refreshing shows what was
				// just saved.
				this.m_objViewer.dtgAliasList.CurrentCell = 
					this.m_objViewer.dtgAliasList["ColumnAliasCode",this.m_objViewer.dtgAliasList.Rows.Count-1];

				this.m_mthGetAlias();

				return true;
			}
			else
			{
				MessageBox.Show("别名保存失败!","信息提示",MessageBoxButtons.OK,MessageBoxIcon.Information);

				return false;
			}

		}

		/// <summary>
		/// 更改药品别名
		/// </summary>
		/// <returns></returns>
		public bool m_blnUpdateAlias()
		{
			
			// The old key (medicine id, name, flag) is captured from the current row before the
			// fields are read, because the update locates the stored row by it.
			string strMedicineIDOld = this.m_StrSelectMId;

			DataGridViewRow dvRowOld = this.m_objViewer.dtgAliasList.CurrentRow;
			
			string strAliasNameOld = dvRowOld.Cells["ColumnAliasName"].Value.ToString().Trim();
			 
			int intFlagOld=1;

			// Reverses the flag label: the diagnosis label gives 2, any other label gives 1.
			if(dvRowOld.Cells["ColumnFlag"].Value.ToString().Trim().Equals("诊疗项目"))
			{
				intFlagOld = 2;
			}

			clsAlias_VO objVO = this.m_objGetVOFromText();

			// The duplicate check runs only when the name or flag changed; otherwise the row would
			// match itself. A duplicate returns false with no message, so the caller's message is
			// the one shown.
			if(!objVO.m_strAliasName.Equals(strAliasNameOld) || objVO.m_intFlag != intFlagOld)
			{
				///先验证数据是否已存在
			
				if(m_objDomain.m_blnQueryByIndex(objVO.m_strMedicineId,objVO.m_strAliasName,objVO.m_intFlag))
				{
					return false;
				}
			}
			
			///更新药品别名
			
			long lngRes = m_objDomain.m_lngUpdateAlias(objVO,strMedicineIDOld,strAliasNameOld,intFlagOld);

			if(lngRes>0)
			{
				string strFlag="收费项目";
				string strStatus="启用";
				string strAliasFlag = "";
				int intIfget = 0;

				if(objVO.m_intFlag==2)strFlag="诊疗项目";

				if(objVO.m_intStatus==0)strStatus="停用";

                if (this.m_objViewer.m_lblNotice.Visible)
                {
                    intIfget = 1;
                }
                else
                {
                    intIfget = 0;
                }



				switch(objVO.m_intAliasFlag)
				{
					case 0:
						strAliasFlag = "普通别名";break;
					case 1:
						strAliasFlag = "药品名";break;
					case 2:
						strAliasFlag = "通用名";break;
					case 3:
						strAliasFlag = "英文名";break;
				}

				this.m_objViewer.dtgAliasList.CurrentRow.SetValues(new object[]{ objVO.m_strMedicineId,
																					 objVO.m_strAliasCode,
																					 objVO.m_strAliasName,
																					 objVO.m_strPyCode,
																					 objVO.m_strWbCode,
																					 objVO.m_strUserCode,
																					 objVO.m_strOpCode,
																					 strFlag,
																					 strStatus,
																					 strAliasFlag,
																					 objVO.m_strProductor,
																					 this.m_objViewer.m_txtSpec.Text,
                                                                                    intIfget,
                                                                                    objVO.m_strPrintName,
                                                                                    objVO.m_intPrintFlag});

                // Once this alias holds the print flag, the grid clears it on every other row, so
                // at most one row in view shows it.
                if (objVO.m_intPrintFlag == 1)
                {
                    foreach (DataGridViewRow iRow in this.m_objViewer.dtgAliasList.Rows)
                    {
                        if (iRow.Index != this.m_objViewer.dtgAliasList.CurrentRow.Index)
                            iRow.Cells["PRINTFLAG_INT"].Value = 0;
                    }
                }
				return true;
			}
			else
			{
				return false;
			}
		}


		/// <summary>
		/// 删除药品别名
		/// </summary>
		/// <returns></returns>
		public bool m_blnDeleteAlias()
		{
			// Checks that the alias described by the edit fields still exists, deletes it and
			// removes the current grid row. Then it selects the previous row: deleting index 3
			// selects 2, and deleting index 0 selects the new row 0.
			if(this.m_objViewer.dtgAliasList.Rows.Count<=0)
			{
				return false;
			}

			clsAlias_VO objVO = m_objGetVOFromText();

			if(!m_objDomain.m_blnQueryByIndex(objVO.m_strMedicineId,objVO.m_strAliasName,objVO.m_intFlag))
			{
				MessageBox.Show("删除别名失败：不已存在此别名！","信息提示",MessageBoxButtons.OK,MessageBoxIcon.Information);

				return false;
			}

			///删除药品别名

			long lngRes = m_objDomain.m_lngDeleteAlias(objVO);

			if(lngRes>0)
			{
				DataGridViewRow dvRow  = this.m_objViewer.dtgAliasList.CurrentRow;
				
				int nIndex= dvRow.Index;
			
				this.m_objViewer.dtgAliasList.Rows.Remove(dvRow);

				if(this.m_objViewer.dtgAliasList.Rows.Count>0)
				{
					nIndex--;

					if(nIndex<0)nIndex=0;

					if(nIndex>-1)
					{
						this.m_objViewer.dtgAliasList.CurrentCell = this.m_objViewer.dtgAliasList["ColumnAliasCode",nIndex];
					}
				}

				this.m_mthGetAlias();
				
				return true;
			}
			else
			{
				MessageBox.Show("数据删除失败!","信息提示",MessageBoxButtons.OK,MessageBoxIcon.Information);

				return false;
			}
		}
		#endregion

		/// <summary>
		/// 保存操作
		/// </summary>
		public void m_mthSaveAlias()
		{
			// An enabled Cancel button means the fields hold a new alias; disabled means they edit
			// the current row.
			if(!this.m_objViewer.cmdCancel.Enabled)
			{
                // In edit mode the print flag may be set only when no other row has cell 14 equal
                // to "1". The current row is skipped so that re-saving the holder passes.
                if (m_objViewer.m_cbkPrintFlag.Checked)
                {
                    DataGridViewRow dgvr = m_objViewer.dtgAliasList.CurrentRow;
                    foreach (DataGridViewRow row in m_objViewer.dtgAliasList.Rows)
                    {
                        if (row.Cells[14].EditedFormattedValue.ToString().Trim() == ("1"))
                        {
                            if (row != dgvr)
                            {
                                clsMessageBox.Show( "该项目已指定其他别名作为[特定表单默认打印标识],不能再指定该别名作为[特定表单默认打印标识]。");
                                return;
                            }
                        }
                    }
                }
				if(this.m_blnUpdateAlias())
				{
					MessageBox.Show("别名保存成功!","信息提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
				}
				else
				{
					MessageBox.Show("别名保存失败！\r\n原因：已经存在此别名!","信息提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
					this.m_mthGetAlias();
				}
			}
			else
			{   
                // In add mode the new row is not in the grid yet, so any row holding the print
                // flag blocks the save.
                if (m_objViewer.m_cbkPrintFlag.Checked)
                {
                    foreach (DataGridViewRow row in m_objViewer.dtgAliasList.Rows)
                    {
                        if (row.Cells[14].EditedFormattedValue.ToString().Trim() == ("1"))
                        {
                            jalmeDor.Pub.Utility.clsMessageBox.Show( "该项目已指定其他别名作为[特定表单默认打印标识],不能再指定该别名作为[特定表单默认打印标识]。");

                            return;
                        }
                    }
                }
				if(this.m_blnAddAlias())
				{
					// After a successful add the form leaves add mode, which routes the next save
					// to update.
					this.m_objViewer.cmdCancel.Enabled = false;
					this.m_objViewer.cmdDelete.Enabled = true;
				}
			}
		}
		#endregion

		#region 视图层操作方法集
		/// <summary>
		/// Builds a value object from the edit fields and the selected medicine id, turning the
		/// combo and text labels back into the codes used by the grid loaders.
		/// </summary>
		private clsAlias_VO m_objGetVOFromText()
		{
			///获取文本中的别名信息

			clsAlias_VO objVO = new clsAlias_VO();

			objVO.m_strMedicineId	= this.m_StrSelectMId;

			objVO.m_strAliasCode	= this.m_objViewer.txtAliasCode.Text.Trim();

			objVO.m_strAliasName	= this.m_objViewer.txtAliasName.Text.Trim();

			objVO.m_strPyCode		= this.m_objViewer.txtPyCode.Text.Trim();

			objVO.m_strWbCode		= this.m_objViewer.txtWbCode.Text.Trim();

			objVO.m_strUserCode		= this.m_objViewer.txtUserCode.Text.Trim();

			objVO.m_strOpCode		= this.m_objViewer.txtOpCode.Text.Trim();

			if(this.m_objViewer.cmbFlag.Text.Trim().Equals("诊疗项目"))
			{
				objVO.m_intFlag = 2;
			}
			else
			{  
                objVO.m_intFlag = 1;
			}

			if(this.m_objViewer.cmbStatus.Text.Trim().Equals("停用"))
			{
				objVO.m_intStatus = 0;
			}
			else
			{  
                objVO.m_intStatus  = 1;
			}
            //生产企业
			objVO.m_strProductor=this.m_objViewer.m_txtProductor.Text;

			//别名区分

			if(this.m_objViewer.m_txtFlagName.Text.Trim().Equals("普通别名")
				|| this.m_objViewer.m_txtFlagName.Text.Trim().Equals(""))
			{
				objVO.m_intAliasFlag = 0;
			}
			else if(this.m_objViewer.m_txtFlagName.Text.Trim().Equals("药品名"))
			{
				objVO.m_intAliasFlag = 1;
			}
			else if(this.m_objViewer.m_txtFlagName.Text.Trim().Equals("通用名"))
			{
				objVO.m_intAliasFlag = 2;
			}
			else if(this.m_objViewer.m_txtFlagName.Text.Trim().Equals("英文名"))
			{
				objVO.m_intAliasFlag = 3;
			}

            if (this.m_objViewer.m_cbkPrintFlag.Checked)
            {
                objVO.m_intPrintFlag = 1;
            }
            else
            {
                objVO.m_intPrintFlag = 0;
            }

            objVO.m_strPrintName = this.m_objViewer.m_txtPrintName.Text.Trim();
			return objVO;
		}

		/// <summary>
		/// 检测没有任何东西就保存
		/// </summary>
		/// <returns></returns>
		public bool m_blnTxtIsNull()
		{
			///判断文本框中是否有空值，如有则给出提示

            if (this.m_objViewer.txtAliasName.Text.Trim().Equals(""))
            {
                MessageBox.Show(this.m_objViewer, "请输入别名", "信息提示", MessageBoxButtons.OK,
                    MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return true;
            }
            else if (this.m_objViewer.cmbFlag.Text.Trim().Equals(""))
            {
                MessageBox.Show("请选择项目类型", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            else if (this.m_objViewer.m_cbkPrintFlag.Checked && this.m_objViewer.m_txtPrintName.Text.Trim().Length == 0)
            {
                MessageBox.Show("请录入打印名称", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;

            }
            else
                return false;
		}
		
		
		/// <summary>
		/// 清空左侧信息区域
		/// </summary>
		public  void m_mthClearTXT()
		{
			this.m_objViewer.txtAliasCode.Text = "";

			this.m_objViewer.txtAliasName.Text = "";

			this.m_objViewer.txtPyCode.Text	= "";

			this.m_objViewer.txtWbCode.Text = "";

			this.m_objViewer.txtUserCode.Text = "";

			this.m_objViewer.txtOpCode.Text = "";

			this.m_objViewer.cmbFlag.Text = "收费项目";

			this.m_objViewer.cmbStatus.Text = "启用";

			this.m_objViewer.m_txtFlagName.Text = "普通别名";

            this.m_objViewer.m_cbkPrintFlag.Checked = false;

            this.m_objViewer.m_txtPrintName.Clear();
		}
		#endregion
	}
}
