/*
 * Controller for a patient-information form: it runs a lookup through the domain object, lists the
 * returned rows in the form's list view, and copies the selected row into the form's labels.
 * Set_GUI_Apperance must run first, because it stores the form that every other method reads
 * through m_objViewer. The query stores each DataRow in its list item's Tag, which
 * m_mthFillPatientInfo later reads back. m_mthClear blanks the labels before each refill so no
 * values from an earlier record remain.
 */
namespace jalmeDor
{
 	namespace Ipd
 	{
 		namespace Patient
 		{
 			namespace Gui
 			{
    				using System;
    				using System.Data;
    				using System.Windows.Forms;

    				using jalmeDor;
    				using jalmeDor.Base.Gui;
    				using jalmeDor.Base.ValueObject;
    				using jalmeDor.Pub.Utility;
    				using jalmeDor.Base.Global.Info;
 				using jalmeDor.Ipd.Base.Gui;

 	public class clsCtl_ProPatInfo : clsController_Base
 	{
     		#region 返回指定类型的 Domain Object
     		/// <summary>
     		/// Created in the constructor and kept for the controller's lifetime; it performs the
     		/// patient lookup.
     		/// </summary>
     		private clsDcl_ProPatInfo objDomain;
     		#endregion

             private frmProchargesquotaPatInfo m_objViewer;
             public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
             {
                 base.Set_GUI_Apperance(frmMDI_Child_Base_in);
                 // The cast throws InvalidCastException if the form passed in is not a
                 // frmProchargesquotaPatInfo.
                 this.m_objViewer = (frmProchargesquotaPatInfo)frmMDI_Child_Base_in;
             }
     		public clsCtl_ProPatInfo()
     		{
         		objDomain = new clsDcl_ProPatInfo();
     		}

             /// <summary>
             /// 查询指定的病人信息
             /// </summary>
             public void m_mthQueryProChargeInfo(int intFlag)
             {
                 // The list is emptied before the lookup, so it stays empty when the lookup fails
                 // or returns nothing, while the labels keep their old values.
                 m_objViewer.lsvPatientInfo.Items.Clear();
                 DataTable dtblPatientInfo = new DataTable();
                 string strPersonID = "";
                 // A flag of 1 searches by the form's p_PatientName; any other value searches by
                 // the trimmed txtYlzh text. The flag is also passed on to the domain call.
                 if (intFlag == 1)
                     strPersonID = m_objViewer.p_PatientName;
                 else
                     strPersonID = m_objViewer.txtYlzh.Text.Trim();
                 // Rows are shown only when the call returns a positive value and the table is not
                 // null.
                 if (objDomain.m_lngFindPatientInfoByPatientYLZH(strPersonID,intFlag, out dtblPatientInfo) > 0 && dtblPatientInfo!=null)
                 {
                     m_mthClear();
                     foreach (DataRow dr in dtblPatientInfo.Rows)
                     {
                         ListViewItem lsvItem = new ListViewItem(dr["ylzh_chr"].ToString());
                         lsvItem.SubItems.Add(dr["xm_chr"].ToString());
                         lsvItem.SubItems.Add(dr["xsdw_chr"].ToString());
                         lsvItem.SubItems.Add(dr["xb_chr"].ToString());
                         lsvItem.SubItems.Add(m_mthConvertObject(dr["csny_dat"].ToString()));
                         lsvItem.SubItems.Add(dr["ddyy1_chr"].ToString());
                         lsvItem.SubItems.Add(dr["ddyy2_chr"].ToString());
                         lsvItem.SubItems.Add(dr["ddyy3_chr"].ToString());
                         lsvItem.SubItems.Add(dr["mzzfbl_chr"].ToString());
                         lsvItem.SubItems.Add(dr["zyzfbl_chr"].ToString());
                         lsvItem.SubItems.Add(m_mthConvertObject(dr["lzrq_dat"].ToString()));
                         lsvItem.SubItems.Add(m_mthConvertObject(dr["xzrq_dat"].ToString()));
                         // The whole row is kept in Tag so m_mthFillPatientInfo can read fields
                         // without another query.
                         lsvItem.Tag = dr;
                         m_objViewer.lsvPatientInfo.Items.Add(lsvItem);
                     }
                     if (m_objViewer.lsvPatientInfo.Items.Count > 0)
                     {
                         // Selects the first result so there is a current item straight after a
                         // successful search.
                         m_objViewer.lsvPatientInfo.Items[0].Selected = true;
                     }
                 }
             }
             /// <summary>
             /// Reformats a date string as yyyy-MM-dd, e.g. "2001-3-5 0:00:00" becomes
             /// "2001-03-05". An empty or unparsable string, such as a null database value, gives
             /// "" instead of an exception. Parsing uses the current culture.
             /// </summary>
             private string m_mthConvertObject(string p_strOri)
             {
                 string resStr = "";
                 try
                 {
                     resStr = DateTime.Parse(p_strOri).ToString("yyyy-MM-dd");
                 }
                 catch
                 {
                     resStr = "";
                 }
                 return resStr;
             }
             /// <summary>
             /// 填充病人信息值控件
             /// </summary>
             public void m_mthFillPatientInfo()
             {
                 // Does nothing when no item is selected, so the labels keep what they show.
                 if (m_objViewer.lsvPatientInfo.SelectedItems.Count > 0)
                 {
                     m_mthClear();
                     DataRow row = ((DataRow)m_objViewer.lsvPatientInfo.SelectedItems[0].Tag);
                     m_objViewer.lblName.Text = row["xm_chr"].ToString();
                     m_objViewer.lblSex.Text = row["XB_CHR"].ToString();
                     // The age is worked out from the stored birth date and the current time given
                     // by clsBIHPublic.
                     m_objViewer.lblAge.Text = clsCalculateAge.m_strCalAge(row["CSNY_DAT"].ToString(), clsBIHPublic.m_dtGetCurrentTime(), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                     m_objViewer.lblBirthDay.Text = m_mthConvertObject(row["CSNY_DAT"].ToString());
                     m_objViewer.lblMzzfbl.Text = row["MZZFBL_CHR"].ToString();
                     m_objViewer.lblZyzfbl.Text = row["ZYZFBL_CHR"].ToString();
                     m_objViewer.lblLzrq.Text = m_mthConvertObject(row["LZRQ_DAT"].ToString());
                     m_objViewer.lblXxdw.Text = m_mthConvertObject(row["XZRQ_DAT"].ToString());
                     // Writing the value back into txtYlzh means a later search with a flag other
                     // than 1 uses this record's value.
                     m_objViewer.txtYlzh.Text = row["YLZH_CHR"].ToString();
                 }
             }
             /// <summary>
             /// 清空默认值
             /// </summary>
             private void m_mthClear()
             {
                 m_objViewer.lblName.Text = "";
                 m_objViewer.lblSex.Text = "";
                 m_objViewer.lblAge.Text = "";
                 m_objViewer.lblBirthDay.Text = "";
                 m_objViewer.lblMzzfbl.Text = "";
                 m_objViewer.lblZyzfbl.Text = "";
                 m_objViewer.lblLzrq.Text = "";
                 m_objViewer.lblXxdw.Text = "";
             }
 	}
 		}
 	}
 }
}
