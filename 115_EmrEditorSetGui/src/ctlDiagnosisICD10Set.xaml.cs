/*
 * Edits diagnosis groups keyed by ICD-10 code and the rule items attached to each group, with all
 * reads and writes going through the clsDiagnosisICD10Domain instance created in the constructor.
 * On load, initDiaDiagnosisList reads the group table into a collection of clsDiagnosisNameModuel
 * bound to dgDiagnosis and puts a keyword filter on its default view. Selecting a group calls
 * m_mthLoadDetil, which rebuilds dgDiagnosisDetail from that group's items as
 * clsDiagnosisICD10SetModuel rows. The add, edit, update and delete handlers turn rows back into
 * clsclsDiagnosisItemVO or clsDiagnosisICD10VO objects for the domain, then reload or patch the
 * bound collections. Row editing uses each DataGridRow's details area, which handlers show or
 * collapse by looking up the row from the item held in a button's Tag.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using jalmeDor;
using Emr.EditorValueObject;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using jalmeDor.Pub.DictionaryTool.Gui;
namespace Emr.EditorSet.Gui
{
    /// <summary>
    /// Bindable view of one rule item in a diagnosis group; most setters raise OnPropertyChanged
    /// with their own property name, so bound grid cells and the row's details editor stay in step.
    /// </summary>
    public class clsDiagnosisICD10SetModuel:clsModuelBase
    {

        /// <summary>
        /// m_strGroupID and m_strItemDetailID are plain auto-properties that raise no change
        /// notice, so later changes to them do not reach bound controls.
        /// </summary>
        public string m_strGroupID
        {
            get;
            set;
        }
        public string m_strItemDetailID
        {
            get;
            set;
        }
        private string strTableName = "";
        public string m_strTableName
        {
            get
            {
                return strTableName;
            }
            set
            {
                strTableName = value;
                this.OnPropertyChanged("m_strTableName");
            }
        }
        private string strItemFieldName = "";
        public string m_strItemFieldName
        {
            get
            {
                return strItemFieldName;
            }
            set
            {
                strItemFieldName = value;
                this.OnPropertyChanged("m_strItemFieldName");
            }
        }
        private string strItemFieldID = "";
        public string m_strItemFieldID
        {
            get
            {
                return strItemFieldID;
            }
            set
            {
                strItemFieldID = value;
                this.OnPropertyChanged("m_strItemFieldID");
            }
        }
        private string strItemValueField = "";
        public string m_strItemValueField
        {
            get
            {
                return strItemValueField;
            }
            set
            {
                strItemValueField = value;
                this.OnPropertyChanged("m_strItemValueField");
            }
        }
        /// <summary>
        /// Comparison code, starting at 0; the setter also raises a change for
        /// m_strComparativemethod because that text is derived from this value.
        /// </summary>
        private int intComparativemethod=0;
        public int m_intComparativemethod 
        {
            get 
            {
                return intComparativemethod;
            }
            set 
            {
                intComparativemethod = value;
                this.OnPropertyChanged("m_intComparativemethod");
                this.OnPropertyChanged("m_strComparativemethod");
            }
        }
        /// <summary>
        /// Turns the comparison code into a display pattern written with a, b and x. For example, 2
        /// gives "a&lt;=x&lt;=b" and 7 gives "x=a". The code -1, and any code outside 0..7, fall
        /// through to an empty string.
        /// </summary>
        public string m_strComparativemethod 
        {
            get
            {
                string strComparativemethod=string.Empty;
                switch(intComparativemethod)
                {
                    case -1:
                        strComparativemethod=string.Empty;
                        break;
                    case 0:
                        strComparativemethod="a<x<b";
                        break;
                    case 1:
                        strComparativemethod="a<=x<b";
                        break;
                    case 2:
                        strComparativemethod="a<=x<=b";
                        break;
                    case 3:
                        strComparativemethod="a<x<=b";
                        break;
                    case 4:
                        strComparativemethod="x<=a或者x>=b";
                        break;
                    case 5:
                        strComparativemethod="x=<a或者x>b";
                        break;
                    case 6:
                        strComparativemethod="x<a或者x>=b";
                        break;
                    case 7:
                        strComparativemethod="x=a";
                        break;
                }
                return strComparativemethod;
            }
        }
        /// <summary>
        /// Numeric operands of the item; both start at 0 and are copied to and from
        /// clsclsDiagnosisItemVO unchanged.
        /// </summary>
        private double dblItemValueA=0;
        public double m_dblItemValueA 
        {
            get 
            {
                return dblItemValueA;
            }
            set 
            {
                dblItemValueA = value;
                this.OnPropertyChanged("m_dblItemValueA");
            }
        }

        private double dblItemValueB=0;
        public double m_dblItemValueB 
        {
            get 
            {
                return dblItemValueB;
            }
            set 
            {
                dblItemValueB = value;
                this.OnPropertyChanged("m_dblItemValueB");
            }
        }
        
    }

 /// <summary>
 /// Bindable row of the diagnosis list. The keyword filter searches only m_strDiagnosisName, while
 /// the duplicate check in btnDiagnosisAdd_Click compares both m_strDiagnoseID and the name.
 /// </summary>
 public class clsDiagnosisNameModuel : clsModuelBase
    {

        private string  strDiagnosisName ;
         public string m_strDiagnosisName
          {
              get { return strDiagnosisName; }
              set 
              {
                  strDiagnosisName = value;
                  this.OnPropertyChanged("m_strDiagnosisName");
              }
          }

        private string strGroupId ;
         public string m_strGroupId
         {
             get { return strGroupId; }
             set 
             {
                 strGroupId = value;
                 this.OnPropertyChanged("m_strGroupId");
             }
         }

         private string strDiagnoseID;
         public string m_strDiagnoseID
         {
             get { return strDiagnoseID; }
             set 
             {
                 strDiagnoseID = value;
                 this.OnPropertyChanged("m_strDiagnoseID");
             }
         }
    }
    public partial class ctlDiagnosisICD10Set : UserControl
    {
        /// <summary>
        /// The one domain object used for every read and write in the control; it is created in the
        /// constructor, so it exists before the Loaded handler calls into it.
        /// </summary>
        clsDiagnosisICD10Domain m_objDomain = null;
        public ctlDiagnosisICD10Set()
        {
            InitializeComponent();
            m_objDomain = new clsDiagnosisICD10Domain();
        }

        /// <summary>
        /// Loaded can fire again when the control is removed from the tree and added back, and each
        /// time it reloads the list from the domain.
        /// </summary>
        private void ctlDiagnosisICD10Set_Loaded(object sender, RoutedEventArgs e)
        {
            initDiaDiagnosisList();
        }

       /// <summary>
       /// Binds a new collection instead of editing the old one, so the previous selection is
       /// dropped; callers run this after an add or a group delete to show the stored state.
       /// </summary>
       public  void initDiaDiagnosisList() 
       {
           DataTable dtDiagnosis = null;
           m_objDomain.m_lngGetDiagnosisICD10(out dtDiagnosis);
           ObservableCollection<clsDiagnosisNameModuel> con = new ObservableCollection<clsDiagnosisNameModuel>();
           // A null table or zero rows leaves the collection empty, so the grid is bound to an
           // empty list rather than keeping the old rows.
           if (dtDiagnosis != null&&dtDiagnosis.Rows.Count>0) 
           {
               for (int i = 0; i < dtDiagnosis.Rows.Count; i++) 
               {
                   clsDiagnosisNameModuel m = new clsDiagnosisNameModuel();
                   // Cells are read with ToString, so a DBNull cell becomes an empty string rather
                   // than null.
                   m.m_strDiagnosisName = dtDiagnosis.Rows[i]["DIAGNOSENAME_VCHR"].ToString();
                   m.m_strGroupId = dtDiagnosis.Rows[i]["GroupID"].ToString();
                   m.m_strDiagnoseID = dtDiagnosis.Rows[i]["diagnoseID_vchr"].ToString();
                   con.Add(m);
               }
           }
           this.dgDiagnosis.ItemsSource = con;
           // The filter belongs to the view of the collection just assigned; because every call
           // binds a new collection, the predicate must be attached again each time or keyword
           // filtering would stop.
           CollectionView dataBook = CollectionViewSource.GetDefaultView(this.dgDiagnosis.ItemsSource) as CollectionView;
           dataBook.Filter = new Predicate<object>(this.m_blnDiagnosisICD10Filter);
       }

       /// <summary>
       /// Loads one group's rule items from the domain and binds them to the detail grid as a new
       /// collection, dropping the rows and any open details panel of the group shown before.
       /// </summary>
       private void m_mthLoadDetil(string p_strGroupID)
       {
           clsclsDiagnosisItemVO[] arrItem = null;
           m_objDomain.m_lngGetDiagnosisSetDetail(p_strGroupID, out arrItem);
           ObservableCollection<clsDiagnosisICD10SetModuel> con = new ObservableCollection<clsDiagnosisICD10SetModuel>();
           // When the domain returns null or an empty array, the detail grid is cleared by binding
           // an empty collection.
           if (arrItem != null && arrItem.Length > 0)
           {
               foreach (clsclsDiagnosisItemVO item in arrItem)
               {
                   // Fields are copied one to one; setting the comparison code also refreshes its
                   // derived display text.
                   con.Add(new clsDiagnosisICD10SetModuel()
                   {
                       m_strGroupID = item.m_strGroupID,
                       m_strItemDetailID=item.m_strItemDetailID,
                       m_strItemFieldID=item.m_strItemFieldID,
                       m_strItemFieldName=item.m_strItemFieldName,
                       m_strTableName=item.m_strTableName,
                       m_strItemValueField=item.m_strItemValueField,
                       m_intComparativemethod=item.m_intComparativemethod,
                       m_dblItemValueA=item.m_dblItemValueA,
                       m_dblItemValueB=item.m_dblItemValueB
                   });
               }
           }
           this.dgDiagnosisDetail.ItemsSource = con;
       }

       /// <summary>
       /// A null selection, such as while the list is being rebound, returns early and leaves the
       /// detail grid as it was.
       /// </summary>
       private void dgDiagnosis_SelectionChanged(object sender, SelectionChangedEventArgs e)
       {
           if (dgDiagnosis.SelectedItem == null) return;
           clsDiagnosisNameModuel m = dgDiagnosis.SelectedItem as clsDiagnosisNameModuel;
           string strGroupID = m.m_strGroupId;
           m_mthLoadDetil(strGroupID);
       }

       /// <summary>
       /// Opens the ICD-10 picker and, when a code and name come back, creates a new group for them
       /// unless a group with the same code and name is already listed.
       /// </summary>
       private void btnDiagnosisAdd_Click(object sender, RoutedEventArgs e)
       {
           //诊断选用按诊断名称ICD10编码进行选取
           clsShowICD10QueryForm ICD = new clsShowICD10QueryForm();
           string strName = string.Empty;
           string pstrCode = string.Empty;
           // A cancelled pick returns false and nothing is created.
           if (!ICD.ShowAndReturnCodeAndName(out strName, out pstrCode))
           {
               return;
           }
           clsDiagnosisICD10VO vo = new clsDiagnosisICD10VO();
           // Every group created here gets m_intCheckType 0.
           vo.m_intCheckType = 0;
           vo.m_strICD10Code = pstrCode;
           vo.m_strICD10Name = strName;

           ObservableCollection<clsDiagnosisNameModuel> con = this.dgDiagnosis.ItemsSource as
               ObservableCollection<clsDiagnosisNameModuel>;
           //判断是否存在此诊断设置
           if (con != null && con.Count > 0)
           {
               // Scans the bound collection, not the filtered view, so rows hidden by the keyword
               // are still checked. A match on both code and name selects that row, which loads
               // its details, and stops.
               foreach (clsDiagnosisNameModuel m in con)
               {
                   if (m.m_strDiagnoseID == pstrCode && m.m_strDiagnosisName == strName)
                   {
                       MessageBox.Show("已存在此诊断设置。");
                       this.dgDiagnosis.SelectedItem = m;
                       return;
                   }
               }

           }
           // After the domain add, the whole list is reloaded so the new group appears from stored
           // data.
           m_objDomain.m_lngAddDiagnosisICD10Group(vo);
           this.initDiaDiagnosisList();
       }

       /// <summary>
       /// Collapses the details of every generated row and then shows the details of the row whose
       /// item is in the button's Tag, so at most one editor is open at a time.
       /// </summary>
       private void btnEdit_Click(object sender, RoutedEventArgs e)
       {
           Button btn = sender as Button;
           clsDiagnosisICD10SetModuel m = btn.Tag as clsDiagnosisICD10SetModuel;
           foreach (object item in this.dgDiagnosisDetail.Items)
           {
               // ContainerFromItem returns null for rows that have not been generated, such as
               // rows scrolled out of view under virtualization; those rows are skipped.
               DataGridRow row1 = this.dgDiagnosisDetail.ItemContainerGenerator.ContainerFromItem(item) as DataGridRow;
               if (row1 != null)
               {
                   row1.DetailsVisibility = Visibility.Collapsed;
               }
           }
           DataGridRow row = this.dgDiagnosisDetail.ItemContainerGenerator.ContainerFromItem(m) as DataGridRow;
           row.DetailsVisibility = Visibility.Visible;
       }

       /// <summary>
       /// Deletes one rule item by m_strItemDetailID once the confirmation dialog returns true,
       /// then removes the item from the bound collection instead of reloading the group.
       /// </summary>
       private void btnDel_Click(object sender, RoutedEventArgs e)
       {
           CommonControl.dlgDelete dlg = new CommonControl.dlgDelete();
           if(dlg.ShowDialog().Value)
           {
                Button btn = sender as Button;
                clsDiagnosisICD10SetModuel m = btn.Tag as clsDiagnosisICD10SetModuel;
                m_objDomain.m_lngDeleteDiagnosisICD10Set(m.m_strItemDetailID);
                ObservableCollection<clsDiagnosisICD10SetModuel> con = this.dgDiagnosisDetail.ItemsSource as ObservableCollection<clsDiagnosisICD10SetModuel>;
                con.Remove(m);
           }
          
       }

       /// <summary>
       /// Resets the add form each time the toggle is checked: each TextBox directly inside gridAdd
       /// is emptied and each ComboBox is set to SelectedIndex -1. Only direct children are
       /// visited, so controls nested in panels inside gridAdd keep their content.
       /// </summary>
       private void PopUpAddButton_Checked(object sender, RoutedEventArgs e)
       {
           for (int i = 0,listCount=this.gridAdd.Children.Count; i < listCount;i++ )
           {
               if (this.gridAdd.Children[i] is TextBox)
               {
                   TextBox _objLblName = this.gridAdd.Children[i] as TextBox;
                   if (_objLblName!= null)
                   {
                       if (_objLblName.Text != null)
                       {
                           _objLblName.Text = "";
                       }
                   }
               }
               else if (this.gridAdd.Children[i] is ComboBox)
               {
                   ComboBox cboType = this.gridAdd.Children[i] as ComboBox;
                   if (cboType != null)
                   {
                       cboType.SelectedIndex = -1;
                   }
               }
           }
           gridAdd.Visibility = Visibility.Visible;
       }

       /// <summary>
       /// Hides the form only; typed values remain until the next check clears them.
       /// </summary>
       private void PopUpAddButton_Unchecked(object sender, RoutedEventArgs e)
       {
           gridAdd.Visibility = Visibility.Collapsed;
       }

       private void btnUpdateCanel_Click(object sender, RoutedEventArgs e)
       {
         
       }

       /// <summary>
       /// Hides the add form and, when the button's Tag holds a detail item, also collapses that
       /// row's details, so one handler serves both the add form and a row editor.
       /// </summary>
       private void btnCanelAdd_Click(object sender, RoutedEventArgs e)
       {
           gridAdd.Visibility = Visibility.Collapsed;
           Button btn = sender as Button;
           clsDiagnosisICD10SetModuel m = btn.Tag as clsDiagnosisICD10SetModuel;
           if (m != null)
           {
               DataGridRow row = this.dgDiagnosisDetail.ItemContainerGenerator.ContainerFromItem(m) as DataGridRow;
               row.DetailsVisibility = Visibility.Collapsed;
           }
       }

       /// <summary>
       /// Toggle-button cancel that only collapses the tagged row's details; nothing is reloaded,
       /// so the item keeps whatever values it holds.
       /// </summary>
       private void btnCancel_Click1(object sender, RoutedEventArgs e)
       {
           ToggleButton btn = sender as ToggleButton;
           clsDiagnosisICD10SetModuel m = btn.Tag as clsDiagnosisICD10SetModuel;
           if (m != null)
           {
               DataGridRow row = this.dgDiagnosisDetail.ItemContainerGenerator.ContainerFromItem(m) as DataGridRow;
               row.DetailsVisibility = Visibility.Collapsed;
           }
       }

       /// <summary>
       /// Copies the tagged item into a clsclsDiagnosisItemVO and sends it to the domain update,
       /// leaving the row's details open and the grid unchanged.
       /// </summary>
       private void btnUpdate_Click(object sender, RoutedEventArgs e)
       {
          Button btn = sender as Button;
          clsDiagnosisICD10SetModuel m = btn.Tag as clsDiagnosisICD10SetModuel;
          clsclsDiagnosisItemVO dVo = new clsclsDiagnosisItemVO();
          dVo.m_strGroupID = m.m_strGroupID;
          dVo.m_strItemDetailID = m.m_strItemDetailID;
          dVo.m_strItemFieldID = m.m_strItemFieldID;
          dVo.m_strItemFieldName = m.m_strItemFieldName;
          dVo.m_strItemValueField = m.m_strItemValueField;
          dVo.m_strTableName = m.m_strTableName;
          dVo.m_dblItemValueA=m.m_dblItemValueA;
          dVo.m_dblItemValueB=m.m_dblItemValueB;
          dVo.m_intComparativemethod=m.m_intComparativemethod;
          m_objDomain.m_lngUpdateDiagnosisICD10Set(dVo);
       }

       /// <summary>
       /// Checks the form fields in order and stops at the first empty one with a message, so each
       /// click reports only one missing field.
       /// </summary>
       private void btnAddOk_Click(object sender, RoutedEventArgs e)
       {
           if (this.txtTableName.Text == "")
           {
               MessageBox.Show("请输入关联表名！");
               return;
           }
           else if (this.txttemFieldName.Text == "")
           {
               MessageBox.Show("请输入项目字段！");
               return;
           }
           else if (this.txtItemFieldID.Text == "")
           {
               MessageBox.Show("请输入项目值ID！");
               return;
           }
           else if (this.txtItemValueField.Text == "")
           {
               MessageBox.Show("请输入项目值字段！");
               return;
           }
           else if (this.cboComparativemethod.Text == "")
           {
               MessageBox.Show("请选择比较方式！");
               return;
           }
           // The group check runs after the field checks, so empty fields are reported before a
           // missing diagnosis selection.
           clsclsDiagnosisItemVO vo = new clsclsDiagnosisItemVO();
           if (this.dgDiagnosis.SelectedItem == null)
           {
               MessageBox.Show("请选择诊断项目！");
               return;
           }
           clsDiagnosisNameModuel m = (this.dgDiagnosis.SelectedItem as clsDiagnosisNameModuel);
           string strGroupID = m.m_strGroupId;
           vo.m_strGroupID = strGroupID;
           vo.m_strTableName=this.txtTableName.Text;
           vo.m_strItemFieldName=this.txttemFieldName.Text;
           vo.m_strItemFieldID=this.txtItemFieldID.Text;
           vo.m_strItemValueField=this.txtItemValueField.Text;
           // The code comes from SelectedValue, not from the shown text; a null SelectedValue
           // converts to 0.
           vo.m_intComparativemethod=Convert.ToInt32(this.cboComparativemethod.SelectedValue);
           // TryParse writes 0 when the text is not a number, so "1.5" is stored as 1.5 but an
           // empty or invalid entry is stored as 0 without any message.
           double.TryParse(txtItemValueA.Text,out  vo.m_dblItemValueA);
           double.TryParse(txtItemValueB.Text, out vo.m_dblItemValueB);
           m_objDomain.m_lngAddDiagnosisICD10Set(vo);
           this.gridAdd.Visibility = Visibility.Collapsed;
           // After saving, the form is hidden and the group's details are reloaded so the new item
           // shows.
           m_mthLoadDetil(strGroupID);
       }

       /// <summary>
       /// Deletes the selected group after a Yes/No prompt, sending its group id along with its
       /// diagnosis id in m_strICD10Code.
       /// </summary>
       private void btnDiagnosisdel_Click(object sender, RoutedEventArgs e)
       {
           if (dgDiagnosis.SelectedItem == null) return;
           if (MessageBox.Show("是否删除选中诊断?", "提示", MessageBoxButton.YesNo) == MessageBoxResult.No) return;
           clsDiagnosisNameModuel m = dgDiagnosis.SelectedItem as clsDiagnosisNameModuel;
           string strGroup = m.m_strGroupId;
           string strDiagID = m.m_strDiagnoseID;
           clsDiagnosisICD10VO[] vos = { new clsDiagnosisICD10VO() { m_strGroupID = strGroup, m_strICD10Code =strDiagID }   };
           // Afterwards both lists are reloaded, and the detail grid shows whatever the domain
           // still returns for the deleted group id.
           long res=m_objDomain.m_lngDeleteDiagnosisICD10Group(vos[0]);
           initDiaDiagnosisList();
           this.m_mthLoadDetil(strGroup);
       }

       /// <summary>
       /// A Tag that is not a detail item does nothing; otherwise the saved values are read back
       /// into a fresh detail collection.
       /// </summary>
       private void btnUpdateOk_Click(object sender, RoutedEventArgs e)
       {
           Button btn = sender as Button;
           clsDiagnosisICD10SetModuel m = btn.Tag as clsDiagnosisICD10SetModuel;
           if (m != null)
           {
               clsclsDiagnosisItemVO vo = new clsclsDiagnosisItemVO();
               vo.m_dblItemValueA = m.m_dblItemValueA;
               vo.m_dblItemValueB = m.m_dblItemValueB;
               vo.m_intComparativemethod = m.m_intComparativemethod;
               vo.m_strGroupID = m.m_strGroupID;
               vo.m_strItemDetailID = m.m_strItemDetailID;
               vo.m_strItemFieldID = m.m_strItemFieldID;
               vo.m_strItemFieldName = m.m_strItemFieldName;
               vo.m_strItemValueField = m.m_strItemValueField;
               vo.m_strTableName = m.m_strTableName;
               m_objDomain.m_lngUpdateDiagnosisICD10Set(vo);
               //节点详细显示部分设置为隐藏
               DataGridRow row = this.dgDiagnosisDetail.ItemContainerGenerator.ContainerFromItem(m) as DataGridRow;
               row.DetailsVisibility = Visibility.Collapsed;
               //更新结束后，重新在详细列表显示出来
               m_mthLoadDetil(m.m_strGroupID);
           }
       }

       /// <summary>
       /// Unchecking PopUpAddButton raises its Unchecked handler, which hides the add form.
       /// </summary>
       private void image1_MouseDown(object sender, MouseButtonEventArgs e)
       {
           this.PopUpAddButton.IsChecked =false;
       }

       #region 诊断过滤
       /// <summary>
       /// An empty or whitespace-only keyword shows every row; otherwise a row stays only if its
       /// name contains the trimmed keyword, ignoring case under the current culture, so " abc "
       /// matches "xABCy". The keyword is read when the filter runs, so typing takes effect only
       /// after a refresh.
       /// </summary>
       private Boolean m_blnDiagnosisICD10Filter(object p_objData)
       {
           string strKeyWord = this.txtKeyWord.Text.Trim();

           if (string.IsNullOrEmpty(strKeyWord))
               return true;

           // While a keyword is set, any item that is not a clsDiagnosisNameModuel is hidden.
           if (p_objData != null && p_objData is clsDiagnosisNameModuel)
           {
               clsDiagnosisNameModuel objDiagnosis = (clsDiagnosisNameModuel)p_objData;

               if (objDiagnosis == null)
               {
                   return false;
               }
               if (objDiagnosis.m_strDiagnosisName.IndexOf(strKeyWord, StringComparison.CurrentCultureIgnoreCase) >= 0)
               {
                   return true;
               }
           }
           return false;
       }

       /// <summary>
       /// Refresh runs the filter again over every item with the current keyword; pressing Enter in
       /// txtKeyWord does the same.
       /// </summary>
       private void btnSearch_Click(object sender, RoutedEventArgs e)
       {
           
           CollectionViewSource.GetDefaultView(this.dgDiagnosis.ItemsSource).Refresh();
          
       }

       private void txtKeyWord_KeyUp(object sender, KeyEventArgs e)
       {
           if (e.Key == Key.Enter)
           {
               CollectionViewSource.GetDefaultView(this.dgDiagnosis.ItemsSource).Refresh();
           }
       }
       #endregion

    }
}
