/*
 * Runs the form that edits a doctor's specialty, work time and note, using clsDcl_DoctorAdvantage
 * for all data. fillDepartTree builds trvDoctor with one root and a child for each distinct
 * department. ShowDoctorquery later fills one department node with its doctors. Picking a doctor
 * or searching by number or name fills the text boxes, and m_mthSaveDoctoradvantage writes three
 * of them back, keyed by the employee number in txtDId.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Base.Gui;
using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using System.Windows.Forms;
using jalmeDor.DoctorWorkLoad.Dict;
using jalmeDor.Base.Gui.Common;
using jalmeDor.Opd.ValueObject;
namespace jalmeDor.Opd.Register.Dict.Gui
{
  public  class clsctlDoctorAdvantage:clsController_Base
    {
      clsDcl_DoctorAdvantage m_objDoMain = new clsDcl_DoctorAdvantage();
      public frmOpDoctorAdvantange m_objViewer;

      public clsctlDoctorAdvantage()
      { 
      }
      public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
      {
          // Only stores the form; the base implementation is not called here.
          m_objViewer = (frmOpDoctorAdvantange)frmMDI_Child_Base_in;
      }


      /// <summary>
      /// 根据职工ID得到科室树形结构开始
      /// </summary>
      /// <param name="strEmpID"></param>
      public void fillDepartTree( string strEmpID)
      {
          //得到科室树
          DataTable dtbDepartInfor = null;
          // The result code is not checked; the method goes straight to reading the returned
          // table.
          m_objDoMain.m_lngGetDepidByEmpid(strEmpID, out dtbDepartInfor);
          //科室树头结点
          TreeNode treeNoded = new TreeNode("选择医生");
          treeNoded.Tag = "0000001";
          // The root is added to the tree's own nodes, and later code reaches it as Nodes[0], so
          // it depends on this being the first top-level node.
          m_objViewer.trvDoctor.Nodes.Add(treeNoded);
          //科室树Key部分
          List<string> strName = new List<string>();
          //科室树Value部分
          Dictionary<string, string> ListTree = new Dictionary<string, string>();
          DataTable dtbde = new DataTable();
          //遍历树形数获得key和Value值
          DataRow[] arrydt = new DataRow[dtbDepartInfor.Rows.Count];
          dtbDepartInfor.Rows.CopyTo(arrydt, 0);
          string strKey = string.Empty;
          foreach (DataRow dr in arrydt)
          {
              strKey = dr["deptid_chr"].ToString().Trim();
              // Departments are de-duplicated by trimmed id, and the first name seen wins. For
              // example, rows with ids "0101 " and "0101" give a single entry.
              if (!ListTree.ContainsKey(strKey))
              {
                  ListTree.Add(strKey, dr["deptname_vchr"].ToString());
              }
          }
          //将获得key和Value赋值在树上
          foreach (KeyValuePair<string, string> obj in ListTree)
          {   //控制树形中不能重复的key存在
              if (!m_objViewer.trvDoctor.Nodes[0].Nodes.ContainsKey(obj.Key))
              {
                  TreeNode treeNode = new TreeNode();
                  treeNode.Text = obj.Value;
                  // The department id goes in Tag so it can be passed back as nodetag to
                  // ShowDoctorquery.
                  treeNode.Tag = obj.Key.ToString();
                  m_objViewer.trvDoctor.Nodes[0].Nodes.Add(treeNode);
              }
          }
          m_objViewer.trvDoctor.Nodes[0].Expand();
          //科室树形结束
      }
      /// <summary>
      /// 通过科室ID得到医生信息并加载在树中
      /// </summary>
      /// <param name="intIndex"></param>
      /// <param name="nodetag"></param>
      public void ShowDoctorquery(int intIndex, string nodetag)
      {
          DataTable m_tbldoctors = null;
          string Depid = nodetag;
          m_objDoMain.m_lngGetDoctorInformByDepid(Depid, out m_tbldoctors);
          DataRow[] arry = new DataRow[m_tbldoctors.Rows.Count];
          m_tbldoctors.Rows.CopyTo(arry, 0);
          // intIndex is the department's position among the root's children. Clearing first means
          // reloading a department replaces its doctors instead of adding them twice.
          m_objViewer.trvDoctor.Nodes[0].Nodes[intIndex].Nodes.Clear();
          foreach (DataRow dr in arry)
          {
              TreeNode objTree = new TreeNode();
              objTree.Text = dr["lastname_vchr"].ToString().Trim();
              // The doctor's employee number goes in Tag, and the name is shown as the node text.
              objTree.Tag = dr["empno_chr"].ToString().Trim();
              m_objViewer.trvDoctor.Nodes[0].Nodes[intIndex].Nodes.Add(objTree);
          }
      }
      /// <summary>
      /// 根据EmID得到医生信息
      /// </summary>
      /// <param name="strEmid"></param>
      public void m_mthShowDoctorInfor(string strEmid) {
          DataTable dtbResult = null;
          m_objDoMain.m_GetDoctorInforByEmpid(strEmid, out dtbResult);
          // Only the first returned row is shown.
          DataRow dr = dtbResult.Rows[0];
          m_objViewer.txtDId.Text = dr["empno_chr"].ToString().Trim();
          m_objViewer.txtDName.Text = dr["lastname_vchr"].ToString().Trim();
          m_objViewer.txtSex.Text = dr["sex_chr"].ToString().Trim();
          m_objViewer.txtzhicheng.Text = dr["technicalrank_chr"].ToString().Trim();
          m_objViewer.txtadvantage.Text = dr["doctoradvantage"].ToString().Trim();
          m_objViewer.txtWorkTime.Text = dr["worktime_vchr"].ToString().Trim();
          m_objViewer.txtBackMsg.Text = dr["backmsg_vchr"].ToString().Trim();
      }
      /// <summary>
      /// //通过工号或姓名查询
      /// </summary>
      public void m_mthShowDoctorInfor2(string strSearchKey, string lonEmid, int intType)
      {
          DataTable dtbDoctorInfor = null;
          // intType is passed through unchanged to the query. An empty result shows "没有查到" and
          // clears the search box.
          m_objDoMain.m_lngGetDoctorinforBydoubleId(strSearchKey, lonEmid, out dtbDoctorInfor, intType);
          if (dtbDoctorInfor.Rows.Count == 0)
          {
              MessageBox.Show("没有查到", "提示");
              m_objViewer.txtSearchKey.Text = "";
          }
          else
          {
              DataRow dr = dtbDoctorInfor.Rows[0];
              m_objViewer.txtDId.Text = dr["empno_chr"].ToString().Trim();
              m_objViewer.txtDName.Text = dr["lastname_vchr"].ToString().Trim();
              m_objViewer.txtSex.Text = dr["sex_chr"].ToString().Trim();
              m_objViewer.txtzhicheng.Text = dr["technicalrank_chr"].ToString().Trim();
              m_objViewer.txtadvantage.Text = dr["doctoradvantage"].ToString().Trim();
              m_objViewer.txtWorkTime.Text = dr["worktime_vchr"].ToString().Trim();
              m_objViewer.txtBackMsg.Text = dr["backmsg_vchr"].ToString().Trim();
              m_objViewer.txtSearchKey.Text = "";
          }
      }

      /// <summary>
      /// //保存医生特长
      /// </summary>
      public void m_mthSaveDoctoradvantage() {
          long lngRes = -1;
          // Saves specialty, work time and note, keyed by the trimmed employee number in txtDId.
          lngRes =m_objDoMain.m_lngupdateDoctoradvantage(m_objViewer.txtadvantage.Text.ToString().Trim(), m_objViewer.txtDId.Text.ToString().Trim(), m_objViewer.txtWorkTime.Text.Trim().ToString(), m_objViewer.txtBackMsg.Text.Trim().ToString());
          // Only a negative result counts as failure here, and it returns without a message. A
          // result of 0 still shows "保存成功".
          if (lngRes < 0)
          {
              return;
          }
          MessageBox.Show("保存成功", "提示");
      }
    }
}
