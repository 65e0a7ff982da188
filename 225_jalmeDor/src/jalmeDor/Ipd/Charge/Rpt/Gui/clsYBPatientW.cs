/*
 * Builds the insured-patient report row by row into a DataWindow from one domain query, and
 * provides helpers for pay-type lookup and age calculation. m_mthShow reads the date range, pay
 * type, department, category and amount filters from the form. It sorts the returned rows by
 * department, then pay type, and writes each row's fields, computed age and stay length into the
 * DataWindow. Set_GUI_Apperance must run before m_mthShow, because m_mthShow reads m_objViewer.
 */
using System;
using System.Windows.Forms;
using System.Data;
using jalmeDor;

using jalmeDor.Pub.Utility;
using jalmeDor.Pub.Utility.WaitForm;

using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;


namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    public class clsYBPatientW : clsController_Base
    {
        clsDcl_DeptTransfer objReport;
        frmYBPatientW m_objViewer;
        public clsYBPatientW()
        {
            objReport = new clsDcl_DeptTransfer();
        }
        #region "父类方法重写区域"
        /// <summary>
        /// 为Viewer对象赋值
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">Viewer窗体</param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            this.m_objViewer = (frmYBPatientW)frmMDI_Child_Base_in;
        }
        #endregion
        #region "方法区域"
        /// <summary>
        /// 显示报表
        /// </summary>
        public void m_mthShow()
        {
            // The DataWindow is emptied first, so a query with no rows leaves it blank.
            this.m_objViewer.dw.Reset();

            DataTable dtShow = null;
            long lngRes = 0;
            DateTime datStart = System.Convert.ToDateTime(m_objViewer.dtmStart.Value.ToString("yyyy-MM-dd") + " 00:00:00");
            DateTime datEnd = System.Convert.ToDateTime(m_objViewer.dtmEnd.Value.ToString("yyyy-MM-dd") + " 23:59:59");
            // Reads the current title text and writes the same value back.
            string rpName = m_objViewer.dw.Describe("t_title.text");
            m_objViewer.dw.Modify("t_title.text = '"+rpName+"'");
            m_objViewer.dw.Modify("t_date.text = '" + datStart.ToString("yyyy-MM-dd") + "至" + datEnd.ToString("yyyy-MM-dd") + "'");
            string PayType =  m_objViewer.cboPayTypeID.Text.Trim();
            // The pay-type text from the combo box is the key into the form's HasPay lookup, and
            // the value found is passed to the query as strTherein.
            string strTherein = m_objViewer.HasPay[PayType].ToString();
            lngRes = objReport.m_lngGetYBPatient1W(m_objViewer.decMoney, datStart, datEnd, m_objViewer.DeptIDArr,m_objViewer.strCatID,m_objViewer.strClfID,strTherein,out dtShow);
            if (lngRes > 0 && dtShow != null && dtShow.Rows.Count > 0)
            {
                //WebBrowser加载完成之后要刷新DataWindow不然会丢掉格式所以暂不使用排序，需要排序的修改DataTable规则，
                //后效果和dw排序相同，排序时DataTable.DefaultView.Sort = "Name asc,Age asc"; Name:第一个排序字段，Age第二个排序字段，asc升序desc降序，配合表头组合排序更佳。
                this.m_objViewer.dw.SetRedrawOff();
                // Sorting the DefaultView and calling ToTable gives a new table in
                // department-then-pay-type order, and the loop below copies it in that sequence.
                dtShow.DefaultView.Sort = "deptname_vchr,paytypename_vchr";
                dtShow = dtShow.DefaultView.ToTable();
                int count = dtShow.Rows.Count;
                DataRow dr = null;
                for (int i = 0; i < count; i++)
                {
                    dr = dtShow.Rows[i];
                    // In a DataWindow, InsertRow(0) appends after the last row, so rows keep the
                    // sorted order and xuhao numbers them from 1.
                    int iRow = this.m_objViewer.dw.InsertRow(0);
                    this.m_objViewer.dw.SetItemString(iRow, "xuhao", (i + 1).ToString());
                    this.m_objViewer.dw.SetItemString(iRow, "zyh", dr["inpatientid_chr"].ToString());
                    string age=string.Empty;
                    // A birth date that cannot be parsed gives an empty age string.
                    m_blnIDCardToAge(dr["birth_dat"].ToString(), out age);
                    this.m_objViewer.dw.SetItemString(iRow, "age", age);
                    
                    this.m_objViewer.dw.SetItemString(iRow, "sex", dr["sex_chr"].ToString());
                    this.m_objViewer.dw.SetItemString(iRow, "paytype", dr["paytypename_vchr"].ToString());
                    this.m_objViewer.dw.SetItemString(iRow, "patientname", dr["lastname_vchr"].ToString());
                    this.m_objViewer.dw.SetItemString(iRow, "dept", dr["deptname_vchr"].ToString());
                    int day = 0;
                    int hour = 0;
                    int minute = 0;
                    DateTime temdate=System.DateTime.Now;
                    // The stay length ends at the discharge date, or at the row's sysdate value
                    // when there is no discharge date.
                    if (dr["outhjalriria_dat"]!=DBNull.Value)
                    {
                       temdate = System.Convert.ToDateTime(dr["outhjalriria_dat"]);
                    }
                    else
                    {
                        temdate =System.Convert.ToDateTime(dr["sysdate"]);
                    }
                    // The day count is measured from inareadate_dat.
                    clsGlobalValueTool.m_mthGetInHjalririaDays(System.Convert.ToDateTime(dr["inareadate_dat"]), temdate, ref  day, ref hour, ref minute);
                    this.m_objViewer.dw.SetItemSqlDecimal(iRow, "tianshu", day);
                    // Amounts go through clsPublic.ConvertObjToDecimal before the SqlDecimal cast.
                    this.m_objViewer.dw.SetItemSqlDecimal(iRow, "zongfeiyong", (System.Data.SqlTypes.SqlDecimal)(clsPublic.ConvertObjToDecimal(dr["totalsum_mny"]) ));
                    this.m_objViewer.dw.SetItemSqlDecimal(iRow, "yaofei", (System.Data.SqlTypes.SqlDecimal)clsPublic.ConvertObjToDecimal(dr["yaofei"]));
                    this.m_objViewer.dw.SetItemSqlDecimal(iRow, "cailiaofei", (System.Data.SqlTypes.SqlDecimal)clsPublic.ConvertObjToDecimal(dr["cailiaofei"]));
                    this.m_objViewer.dw.SetItemString(iRow, "zhenduan", dr["diagnose_vchr"].ToString());
                }
            }
            // These lines run whether or not rows were found. Redraw is turned off only inside the
            // branch above, and the report is always left read-only.
            this.m_objViewer.dw.SetRedrawOn();
            this.m_objViewer.dw.Refresh();             
            this.m_objViewer.dw.Modify("DataWindow.ReadOnly='yes'");
        }



        /// <summary>
        /// 获取费别信息
        /// </summary>
        /// <param name="dt">费别信息</param>
        /// <returns>0成功，-1失败</returns>
        public long m_lngGetPayTypeInfo(out DataTable dt)
        {
            // A new pay-type domain object is created on each call, and its result code and table
            // are passed straight through.
            clsDcl_AidChoosePayType dclAidChooseCatagory = new clsDcl_AidChoosePayType();
            return dclAidChooseCatagory.m_lngGetPayTypeInfo(out dt);

        }

        /// <summary>
        /// 根据出生日期计算年龄
        /// </summary>
        /// <param name="p_strIdentify">出生日期yyyy-mm-dd hh:mm:ss</param>
        /// <returns>返回年龄</returns>
        public string m_blnIDCardToAge(string p_strIdentify,out string p_strAge)
        {
            // The age is both the out value and the return value, and it stays empty if any step
            // throws.
            p_strAge = "";
            try
            {
                DateTime p_datBirthday = System.Convert.ToDateTime(p_strIdentify);

                DateTime p_datCurrDate = System.DateTime.Now;//现在时间

                // The age is worked out against the current time, using the hjalriria-wide setting
                // from clsGlobalValueTool.
                p_strAge = jalmeDor.Pub.Utility.clsCalculateAge.m_strCalAge(p_datBirthday.ToString(), p_datCurrDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
            }
            catch (Exception)
            {

            }

            return p_strAge;
        }
        #endregion    
    }
}
