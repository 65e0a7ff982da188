/*
 * Shows the record borrow applications whose applying department matches the global employee's
 * m_strDefaultIPDID, and lets the user approve or reject the ticked ones. SelectByArossDept loads
 * rows through domian, drops rows from other departments, and fills lstBorrowList, which the list
 * view binds to. The checkbox handlers keep lstCrdList, the keys of the ticked applications, in
 * step with the view. Both buttons send each key in lstCrdList to domian with a status code and
 * then reload. Every reload clears lstCrdList, so ticks must be made again after each action, and
 * the window closes once no applications remain.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using EmrControl;
using LoginInfo = jalmeDor.Base.Global.Info.clsGlobalValueTool;

namespace jalmeDor.Emr.EditorTool.PatientDetailView
{
    public partial class frmBorrowList : EmrControl.WpfWinBase
   {
       /// <summary>
       /// Domain object used both to load applications and to write approve or reject results.
       /// </summary>
       cls_MainDomain domian = new cls_MainDomain();
       /// <summary>
       /// Bound to lsvBorrowApply; cleared and refilled in place on each reload.
       /// </summary>
       ObservableCollection<BorrowApply> lstBorrowList = new ObservableCollection<BorrowApply>();
       /// <summary>
       /// Keys of the ticked applications, the only input the approve and reject buttons act on.
       /// </summary>
       List<string> lstCrdList = new List<string>();
      public frmBorrowList()
      {
         
          // Must run before the loader, because the loader assigns lsvBorrowApply.ItemsSource.
          InitializeComponent();
          SelectByArossDept();
      }
      /// <summary>
      /// 查询所有申请病历的医生
      /// </summary>
      private void SelectByArossDept()
      {  
          DataTable dt=null;
          domian.m_lngGetBorrowtLst(LoginInfo.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
          lstBorrowList.Clear();
          lstCrdList.Clear();
          if (dt != null && dt.Rows.Count > 0)
          {
              string aa = LoginInfo.m_ObjGlobalEmployee.m_strDefaultIPDID;
               // Walks backwards so that removing a row does not shift rows not yet checked. For
               // example, with rows 0 to 2, removing row 2 leaves rows 0 and 1 at their indexes.
               for (int i = dt.Rows.Count - 1; i >= 0; i--)
               {  //移除不为本科室的申请单
                   if (dt.Rows[i]["申请科室ID"].ToString().Trim() != aa)
                   {
                       dt.Rows.RemoveAt(i);
                   }
               }
               for (int i = 0; i < dt.Rows.Count; i++)
              {
                  BorrowApply pp = new BorrowApply();
                  pp.m_strRID = dt.Rows[i]["主键"].ToString();
                  pp.m_strDeptID = dt.Rows[i]["申请科室id"].ToString();
                  pp.m_strLastName = dt.Rows[i]["申请人"].ToString();
                  pp.m_DatApplyTime = dt.Rows[i]["申请时间"].ToString();
                  pp.m_strPatientLastName = dt.Rows[i]["审阅病人"].ToString();
                  pp.m_strApplyReasons = dt.Rows[i]["申请原因"].ToString();
                  lstBorrowList.Add(pp);
                  
              }
              // When no rows come back, this is skipped; because lstBorrowList is the same
              // instance and was already cleared, a list that was bound earlier then shows empty.
              lsvBorrowApply.ItemsSource = lstBorrowList; 
          }
     } 
      /// <summary>
      /// 同意申请
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void btn_Apply_Click(object sender, RoutedEventArgs e)
      {
          List<long> lstResult = new List<long>();
          foreach (string oo in lstCrdList)
          {
              string st = "";
              // Status 1 marks approval; the returned long is kept so all results can be judged
              // after the loop.
              lstResult.Add(domian.m_lngUpdateBorrow(oo, LoginInfo.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, 1, out st));
              // An out status of "0" shows the already-handled message, reloads and stops, so
              // later keys are not sent and earlier results are not reported.
              if (st == "0")
              {
                  MessageBox.Show("该申请已被处理");
                  SelectByArossDept();
                  return;
                  
              }
          }
          bool blnNL = true;
          // A single negative result makes the whole batch a failure; for example, results {1, -1}
          // show the failure message.
          foreach(long t in lstResult)
              if(t<0)
              {
                  blnNL=false;
                  break;
              }
          if (blnNL)
          {
              // With nothing ticked, the handler returns without a message or a reload.
              if(lstResult.Count==0){ return;}
          MessageBox.Show("操作成功！");

          SelectByArossDept();
          }
          else
          {
              MessageBox.Show("操作失败！");
              SelectByArossDept();
          }
          // Checked after the reload, so it closes the window once no applications remain for this
          // department.
          if (lstBorrowList.Count == 0) this.Close();
      }
      /// <summary>
      /// 拒绝申请
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void btn_NotApply_Click(object sender, RoutedEventArgs e)
      {
          string Reason = txt_NotApplyReason.Text.Trim();
          // Rejection needs a non-blank reason; with none, nothing is sent to domian.
          if (Reason == "")
          {
              MessageBox.Show("请填写拒绝理由");
          }
          else
          {
              List<long> lstResult = new List<long>();
              foreach (string oo in lstCrdList)
              {
                  string st = "";
                  // Status 2 marks rejection, and the trimmed reason is sent with each key.
                  lstResult.Add(domian.m_lngUpdateBorrowAndReason(oo, LoginInfo.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, 2, Reason, out st));
                  if (st == "0")
                  {
                      MessageBox.Show("该申请已被处理");
                      SelectByArossDept();
                      return;
                  }
              }

              bool blnNL = true;
              foreach (long t in lstResult)
                  if (t < 0)
                  {
                      blnNL = false;
                      break;
                  }
              if (blnNL)
              {
                  // With nothing ticked, the handler returns without a message or a reload.
                  if(lstResult.Count==0){ return;}
                  MessageBox.Show("操作成功！");
                  SelectByArossDept();
              }
              else
              {
                  MessageBox.Show("操作失败！");
                  SelectByArossDept();
              }
              if (lstBorrowList.Count == 0) this.Close();
          }
      }
      private void ckbSelectedAll_Checked(object sender, RoutedEventArgs e)
      {
          try
          {
               ObservableCollection<BorrowApply> ItemsSource=  this.lsvBorrowApply.ItemsSource as ObservableCollection<BorrowApply>;
               if (ItemsSource != null)
               {
                   foreach (BorrowApply D in ItemsSource)
                   {
                       D.m_blnIsSelect = true;
                   }
               }
          }
          catch
          { }
          // Rebuilds the key list from lstBorrowList, so it ends up holding every loaded
          // application's key even if the view update above threw.
          lstCrdList.Clear();
          foreach (BorrowApply pp in lstBorrowList)
          {
              lstCrdList.Add(pp.m_strRID);
          }
      }
      private void ckbSelectedAll_Unchecked(object sender, RoutedEventArgs e)
      {
          try
          {
              ObservableCollection<BorrowApply> ItemsSource = this.lsvBorrowApply.ItemsSource as ObservableCollection<BorrowApply>;
              if (ItemsSource != null)
              {
                  foreach (BorrowApply D in ItemsSource)
                  {
                      D.m_blnIsSelect = false;
                  }
              }
          }
          catch
          { }
          // Unticking all empties the key list, so the buttons then do nothing.
          lstCrdList.Clear();
      }
      /// <summary>
      /// 选择多个CheckBox
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void CheckBox_Checked(object sender, RoutedEventArgs e)
      {
          try
          {
              CheckBox cb = sender as CheckBox;
              // The key in Tag goes into the same list that select-all fills with m_strRID values.
              string strKey = cb.Tag.ToString();
              // Branches on IsChecked, so the same handler can serve both ticking and unticking.
              if (cb.IsChecked == true)
              {

                  lstCrdList.Add(strKey);
              }
              else
              {
                  lstCrdList.Remove(strKey);
              }
          }
          catch
          { }
      }

       /// <summary>
       /// 病历borrow集合
       /// </summary>
       public class BorrowApply : INotifyPropertyChanged
       {
           /// <summary>
           /// Row model for the list view; each property setter raises PropertyChanged with its own
           /// name so that bound cells refresh.
           /// </summary>
           private bool blnIsSelect;
           private string strRID;
           private string DeptID;
           private string ApplIcantID;
           private string LastName;
           private string ApplyTime;
           private string PatientLastName;
           private string ApplyReasons;
           public event PropertyChangedEventHandler PropertyChanged;

           protected void OnPropertyChanged(string propertyName)
           {
               PropertyChangedEventHandler handler = this.PropertyChanged;
               if (null != handler)
               {
                   handler(this, new PropertyChangedEventArgs(propertyName));
               }
           }
           /// <summary>
           /// Raises PropertyChanged on every set, even when the value is unchanged; select-all
           /// relies on it to tick the row checkboxes.
           /// </summary>
           public bool m_blnIsSelect { get { return blnIsSelect; } set { blnIsSelect = value; OnPropertyChanged("m_blnIsSelect"); } }
           public string m_strRID { get { return strRID; } set { strRID = value; OnPropertyChanged("m_strRID"); } }
           public string m_strDeptID { get { return DeptID; } set { DeptID = value; OnPropertyChanged("m_strDeptID"); } }
           public string m_strApplIcantID { get { return ApplIcantID; } set { ApplIcantID = value; OnPropertyChanged("m_strApplIcantID"); } }
           public string m_strLastName { get { return LastName; } set { LastName = value; OnPropertyChanged("m_strLastName"); } }
           public string m_DatApplyTime { get { return ApplyTime; } set { ApplyTime = value; OnPropertyChanged("m_DatApplyTime"); } }
           public string m_strPatientLastName { get { return PatientLastName; } set { PatientLastName = value; OnPropertyChanged("m_strPatientLastName"); } }
           public string m_strApplyReasons { get { return ApplyReasons; } set { ApplyReasons = value; OnPropertyChanged("m_strApplyReasons"); } }

       }
   }
}
