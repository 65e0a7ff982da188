/*
 * Backs a non-real-time statistics query form. It binds lookup tables from the domain object to
 * combo boxes and keeps a list view of per-item result conditions, with each row's Tag holding a
 * clsLisScienceStatItemQueryCondition. To query, it checks the age inputs and gathers the sample
 * type, whole-day date range, sex, age strings and conditions. It then passes them to the domain
 * object and loads the returned table into the m_dw report control. Set_GUI_Apperance must run
 * before the other methods, because each of them dereferences the viewer it assigns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Lis.Rpt.Gui
{
   /// <summary>
   /// 学术统计界面控制层
   /// </summary>
   public class clsCtl_ScienceStat_NotRealTime : jalmeDor.Base.Gui.clsController_Base
   {
       /// <summary>
       /// Assigned only in Set_GUI_Apperance; every other method dereferences it without a null
       /// check.
       /// </summary>
       frmScienceStat_NotRealTime m_objViewer;

       /// <summary>
       /// These three tables are filled by m_mthInitalViewer and become the DataSource of the
       /// matching combo boxes, so the combos show their rows directly.
       /// </summary>
       internal DataTable m_dtSampleType;
       internal DataTable m_dtCheckCategory;
       internal DataTable m_dtCheckItem;


       clDcl_ScienceStat_NotRealTime m_objDomain;
       public clsCtl_ScienceStat_NotRealTime()
       {
           // Each controller creates its own domain object, which performs all data access for the
           // query and the lookup lists.
           m_objDomain = new clDcl_ScienceStat_NotRealTime();
       }

       //设置GUI 的 Apperance
       public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
       {
           // The cast throws InvalidCastException if the child form passed in is not a
           // frmScienceStat_NotRealTime.
           this.m_objViewer = (frmScienceStat_NotRealTime)frmMDI_Child_Base_in;
       }

       #region 学术统计

       //初始化界面；
       public void m_mthInitalViewer()
       {
           // The combos are bound only when the domain call returns a positive value; otherwise
           // they stay unbound, but the default selections below are still applied.
           if (this.m_objDomain.m_lngGetLISCataraySampleItem(out m_dtCheckCategory, out m_dtSampleType, out m_dtCheckItem) > 0)
           {
               //绑定结果类别
               this.m_objViewer.m_cboCheckCategory.DisplayMember = "CHECK_CATEGORY_DESC_VCHR";
               this.m_objViewer.m_cboCheckCategory.ValueMember = "CHECK_CATEGORY_ID_CHR";
               // The member names are set before DataSource, so the binding uses these columns for
               // display text and SelectedValue from the start.
               this.m_objViewer.m_cboCheckCategory.DataSource = m_dtCheckCategory;

               //绑定标本类型
               this.m_objViewer.m_cboSampleType.DisplayMember = "sample_type_desc_vchr";
               this.m_objViewer.m_cboSampleType.ValueMember = "sample_type_id_chr";
               this.m_objViewer.m_cboSampleType.DataSource = m_dtSampleType;

               //绑定检验项目
               this.m_objViewer.m_cboCheckItem.DisplayMember = "CHECK_ITEM_NAME_VCHR";
               this.m_objViewer.m_cboCheckItem.ValueMember = "CHECK_ITEM_ID_CHR";
               this.m_objViewer.m_cboCheckItem.DataSource = m_dtCheckItem;
           }
           
           // Index 0 selects the first predefined entry of each list; setting it throws
           // ArgumentOutOfRangeException if a list has no items.
           this.m_objViewer.m_cboLowCompare.SelectedIndex = 0;
           this.m_objViewer.m_cboCondition.SelectedIndex = 0;
           this.m_objViewer.m_cboUpCompare.SelectedIndex = 0;

           this.m_objViewer.m_cboFromAgeUnit.SelectedIndex = 0;
           this.m_objViewer.m_cboToAgeUnit.SelectedIndex = 0;
       }

       //查询学术统计结果
       public void m_mthQueryScienceStatInfo()
       {
           
           // The outer try/finally turns redraw back on even when a validation check below returns
           // early.
           m_objViewer.m_dw.SetRedrawOff();
           m_objViewer.m_dw.Refresh();
           try
           {
           //年龄查询
           if (m_objViewer.m_txtAgeFrom.Text.ToString().Trim() != "" && !Microsoft.VisualBasic.Information.IsNumeric(m_objViewer.m_txtAgeFrom.Text.ToString().Trim()))
           {
               // An empty age is allowed; otherwise the trimmed text must pass IsNumeric, so "30"
               // is accepted and "abc" is rejected here.
               MessageBox.Show("请输入正确年龄格式！", "学术统计");
               this.m_objViewer.m_txtAgeFrom.Focus();
               return;
           }
           if (m_objViewer.m_txtAgeTo.Text.ToString().Trim() != "" && !Microsoft.VisualBasic.Information.IsNumeric(m_objViewer.m_txtAgeTo.Text.ToString().Trim()))
           {
               MessageBox.Show("请输入正确年龄格式！", "学术统计");
               this.m_objViewer.m_txtAgeTo.Focus();
               return;
           }
           ////判断是否添加条件
           if (this.m_objViewer.m_lsvItemList.Items.Count <= 0)
           {
               // At least one item condition must have been added through
               // m_mthAddCheckItemCondition before querying.
               MessageBox.Show("请输入查询条件", "学术统计");
               return;
           }
           ////获得样本类型
           string strSampleType = this.m_objViewer.m_cboSampleType.SelectedValue.ToString().Trim();
           ////获得检验项目
           string strCheckItem = this.m_objViewer.m_cboCheckItem.SelectedValue.ToString().Trim();
           
           ////开始时间
           string strDateFrom = this.m_objViewer.m_dtpDatFrom.Value.ToShortDateString() + " " + "00:00:00";
           ////终止时间
           string strDateTo = this.m_objViewer.m_dtpDatTo.Value.ToShortDateString() + " " + "23:59:59";
           ////第一个结果比较条件
           string strFirstResultCompare = this.m_objViewer.m_cboLowCompare.Text.ToString().Trim();
           // Maps the two worded comparators to SQL-style keywords; any other comparator text,
           // such as ">", is kept as typed.
           if (strFirstResultCompare == "在")
           {
               strFirstResultCompare = "IN";
           }
           else if (strFirstResultCompare == "不在")
           {
               strFirstResultCompare = "NOT IN";
           }


           ////性别
           string strSex = this.m_objViewer.m_cboSex.Text.ToString().Trim();
           //年龄范围
           string strFromAge = ""; string strToAge = "";
           // The age is sent as the number, a space and the unit combo's text, so "30" with unit
           // text U becomes "30 U"; an empty box leaves the string empty.
           if (m_objViewer.m_txtAgeFrom.Text.ToString().Trim() != null && m_objViewer.m_txtAgeFrom.Text.ToString().Trim() != "")
           {
               strFromAge = this.m_objViewer.m_txtAgeFrom.Text.ToString().Trim() + " " + m_objViewer.m_cboFromAgeUnit.Text.ToString().Trim();
           }
           if (m_objViewer.m_txtAgeTo.Text.ToString().Trim() != null && m_objViewer.m_txtAgeTo.Text.ToString().Trim() != "")
           {
               strToAge = this.m_objViewer.m_txtAgeTo.Text.ToString().Trim() + " " + m_objViewer.m_cboToAgeUnit.Text.ToString().Trim();
           }

            ////增加检验项目查询条件
           clsLisScienceStatItemQueryCondition[] objCheckItemConditionArray = new clsLisScienceStatItemQueryCondition[this.m_objViewer.m_lsvItemList.Items.Count];
           // Conditions are read back from each row's Tag in list order; the Tag objects are set
           // in m_mthAddCheckItemCondition.
           for (int i = 0; i < this.m_objViewer.m_lsvItemList.Items.Count; i++)
           {
               objCheckItemConditionArray[i] = (clsLisScienceStatItemQueryCondition)this.m_objViewer.m_lsvItemList.Items[i].Tag;
           }

           DataTable dtQueryResult = null;
           DataSet dstPar = new DataSet();
           // The dates are the pickers' days in the current culture's short date format, with
           // 00:00:00 and 23:59:59 appended so both end days are covered in full.
           if (this.m_objDomain.m_lngGetScienceStatByCondition(strSampleType, strDateFrom, strDateTo, strFromAge,
                strToAge,strSex,objCheckItemConditionArray, out dtQueryResult) > 0)
           {
               // If the call fails or returns no rows, the report is left as it was and no message
               // is shown.
               if (dtQueryResult != null && dtQueryResult.Rows.Count > 0)
               {
                   try
                   {
                       m_objViewer.m_dw.SetRedrawOff();
                       m_objViewer.m_dw.Refresh();
                       int intRecordCount = dtQueryResult.Rows.Count;
                       // Sets the report's header texts through Modify expressions; for example,
                       // 12 returned rows makes t_count show "12".
                       m_objViewer.m_dw.Modify("t_form_date.text='" + strDateFrom + "'");
                       m_objViewer.m_dw.Modify("t_to_date.text='" + strDateTo + "'");
                       m_objViewer.m_dw.Modify("t_count.text='" + intRecordCount.ToString() + "'");
                       m_objViewer.m_dw.Retrieve(dtQueryResult);

                   }
                   catch (Exception objEx)
                   {
                       // Errors while filling the report are shown in a message box and not
                       // rethrown, so the outer finally still runs.
                       MessageBox.Show(objEx.Message, "学术统计提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                   }
                   finally
                   {
                       // Redraw is restored here and again in the outer finally.
                       m_objViewer.m_dw.SetRedrawOn();
                       m_objViewer.m_dw.Refresh();
                   }
               }
           }
           }
           finally
           {
               m_objViewer.m_dw.SetRedrawOn();
               m_objViewer.m_dw.Refresh();
           }
       }

       //添加检验项目查询条件
       public void m_mthAddCheckItemCondition()
       {
           //必须选择检验项目
           if (this.m_objViewer.m_cboCheckItem.SelectedValue == null)
           {
               // Without a selected item there is no ID to store, and the duplicate check below
               // would fail on a null SelectedValue.
               MessageBox.Show("请选择检验项目!");
               return;
           }
           //必须输入检验结果条件
           if (this.m_objViewer.m_txtResultFrom.Text.ToString().Trim() == "" && this.m_objViewer.m_txtResultTo.Text.ToString().Trim() == "")
           {
               // At least one of the two result bounds must be filled in.
               MessageBox.Show("请输入需要统计的检验结果条件!");
               this.m_objViewer.m_txtResultFrom.Focus();
               return;
           }
           //数值结果校验
           if (m_objViewer.m_cboLowCompare.Text == ">" || m_objViewer.m_cboLowCompare.Text == ">=")
           {
               // The numeric check applies only when the lower comparator is ">" or ">="; with any
               // other comparator, non-numeric text passes.
               if (this.m_objViewer.m_txtResultFrom.Text.ToString().Trim() != "" && !Microsoft.VisualBasic.Information.IsNumeric(this.m_objViewer.m_txtResultFrom.Text.ToString().Trim()))
               {
                   MessageBox.Show("请输入数字型的检验结果范围！");
                   this.m_objViewer.m_txtResultFrom.Focus();
                   return;
               }

               // This checks the upper box under the same lower-comparator rule, so a non-numeric
               // upper value passes when the lower comparator is not ">" or ">=".
               if (this.m_objViewer.m_txtResultTo.Text.ToString().Trim() != "" && !Microsoft.VisualBasic.Information.IsNumeric(this.m_objViewer.m_txtResultTo.Text.ToString().Trim()))
               {
                   MessageBox.Show("请输入数值型的检验结果范围！");
                   this.m_objViewer.m_txtResultTo.Focus();
                   return;
               }
           }
           //输入了上限结果时必须选择比较符
           if (!(string.IsNullOrEmpty(this.m_objViewer.m_txtResultTo.Text.ToString().Trim())) )
           {
               // An upper bound without an upper comparator is rejected.
               if ((string.IsNullOrEmpty(this.m_objViewer.m_cboUpCompare.Text.ToString().Trim())) )
                 {
                     MessageBox.Show("请选择查询条件", "学术统计提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                     return;
                 }
                
             
             
           }
          
           
           // The ID is used for the duplicate check below.
           string strCheckItem = this.m_objViewer.m_cboCheckItem.SelectedValue.ToString().Trim();
           //检验项目不能重复
           for (int i = 0; i < this.m_objViewer.m_lsvItemList.Items.Count; i++)
           {
               // Duplicates are detected by check item ID, so each item can appear only once in
               // the list.
               if (strCheckItem == ((clsLisScienceStatItemQueryCondition)this.m_objViewer.m_lsvItemList.Items[i].Tag).m_strCheckItemID)
               {
                   MessageBox.Show("该检验项目已经存在！", "学术统计");
                   return;
               }
           }
           //增加新的查询条件
           clsLisScienceStatItemQueryCondition objCheckItemCondition = new clsLisScienceStatItemQueryCondition();
           // Every field is stored as trimmed text; empty bounds stay as empty strings.
           objCheckItemCondition.m_strCheckItemID = this.m_objViewer.m_cboCheckItem.SelectedValue.ToString().Trim();
           objCheckItemCondition.m_strLowCondition = this.m_objViewer.m_cboLowCompare.Text.ToString().Trim();
           objCheckItemCondition.m_strLowResult = this.m_objViewer.m_txtResultFrom.Text.ToString().Trim();
           objCheckItemCondition.m_strResultRelation = this.m_objViewer.m_cboCondition.Text.ToString().Trim();
           objCheckItemCondition.m_strUpCondition = this.m_objViewer.m_cboUpCompare.Text.ToString().Trim();
           objCheckItemCondition.m_strUpResult = this.m_objViewer.m_txtResultTo.Text.ToString().Trim();
           //添加信息到listview
           ListViewItem item = new ListViewItem();
           item.Text = this.m_objViewer.m_cboCheckItem.Text.ToString().Trim();
           // For lower ">=" with "5" and upper "<" with "10", the description is ">=5", then the
           // relation text, then "<10"; without an upper value it is just ">=5".
           string strCondtionDesc = objCheckItemCondition.m_strLowCondition + objCheckItemCondition.m_strLowResult;
           if (objCheckItemCondition.m_strUpResult!=null && objCheckItemCondition.m_strUpResult!="")
           {
               strCondtionDesc = strCondtionDesc + objCheckItemCondition.m_strResultRelation 
                   + objCheckItemCondition.m_strUpCondition + objCheckItemCondition.m_strUpResult;
           }
           item.SubItems.Add(strCondtionDesc);
           // The Tag carries the condition object that the query and the duplicate check read
           // back.
           item.Tag = objCheckItemCondition;
           this.m_objViewer.m_lsvItemList.Items.Add(item);

       }
       //移除勾选的查询条件
       public void m_mthRemoveCheckItemCondition()
       {
           // Checked rows are removed in place while iterating forward.
           for (int i = 0; i < this.m_objViewer.m_lsvItemList.Items.Count; i++)
           {
               if (this.m_objViewer.m_lsvItemList.Items[i].Checked)
               {
                   this.m_objViewer.m_lsvItemList.Items[i].Remove();
                   // Stepping back re-examines index i, which now holds the next row; for example,
                   // with rows 0 and 1 both checked, removing row 0 moves row 1 into slot 0, and
                   // it is removed on the next pass.
                   i--;
               }
           }
       }
       #endregion
   }
}
