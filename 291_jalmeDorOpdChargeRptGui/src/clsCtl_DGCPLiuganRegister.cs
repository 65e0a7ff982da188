/*
 * Drives the flu registration report. m_lngGetDeptList wraps a department lookup for one
 * hjalriria. m_mthQuery first checks that a temperature range was entered. It then builds a quoted
 * department id list from the form's m_lstDeptID and queries recipes by hjalriria, departments,
 * time range and temperature bounds. It inserts one DataWindow row per result row. Redraw is
 * switched off during the fill and switched back on at the end, and also before a service error is
 * rethrown.
 */
using System;
using jalmeDor.Base.Gui;
using System.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using System.Windows.Forms;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    /// <summary>
    /// 流感登记表控制
    /// </summary>
    public class clsCtl_DGCPLiuganRegister: clsController_Base
    {
        /// <summary>
        /// The form supplying the inputs and the DataWindow. It is set by Set_GUI_Apperance.
        /// </summary>
        private frmDGCPLiuganRegister m_objViewer = null;

        public clsCtl_DGCPLiuganRegister()
        {
        }
        /// <summary>
        /// 设置窗体控件权限
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objViewer = (frmDGCPLiuganRegister)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 查询科室信息
        /// </summary>
        /// <param name="p_strHjalririaId">医院标识</param>
        /// <param name="p_dtbResult">科室信息结果集</param>
        /// <returns>操作结果</returns>
        public long m_lngGetDeptList(string p_strHjalririaId, ref DataTable p_dtbResult)
        {
            long lngRes = 0;
            Inf_clsDeptOrderdicSvc objOP_PAY_RECIPE = null;
            try
            {
                objOP_PAY_RECIPE = clsServiceProxyFactory.Create<Inf_clsDeptOrderdicSvc>();
                lngRes = objOP_PAY_RECIPE.m_lngGetDeptList(p_strHjalririaId, out p_dtbResult);
            }
            catch (Exception ex)
            {
                // Errors are only logged, and the method then returns 0.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsDeptOrderdicSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objOP_PAY_RECIPE != null)
                {
                    objOP_PAY_RECIPE = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 查询报表
        /// </summary>
        public void m_mthQuery()
        {
            //输入验证

            if (this.m_objViewer.txtMin.Text.Trim() == "" || this.m_objViewer.txtMax.Text.Trim() == "")
            {
                // Only empty boxes are rejected. Non-numeric text passes this check and becomes 0
                // when parsed below.
                MessageBox.Show("请输入体温范围!");
                return;
            }

            this.m_objViewer.DataWindowControl.Reset();
            this.m_objViewer.DataWindowControl.SetRedrawOff();

            //医院
            string strHjalririaId = string.Empty;
            // With nothing selected, the hjalriria id is sent as an empty string.
            if (this.m_objViewer.ctlHospSelected.SelectedValue != null)
            {
                strHjalririaId = this.m_objViewer.ctlHospSelected.SelectedValue.ToString().Trim();
            }
            string strDeptIDStr = string.Empty;
            if (this.m_objViewer.m_lstDeptID != null && this.m_objViewer.m_lstDeptID.Count > 0)
            {
                // Builds a quoted, comma-separated id list. Every id except the last gets "','"
                // appended; then a leading quote is added, followed by the last id and a closing
                // quote. Ids 10, 20, 30 give "'10','20','30'", and a single id 10 gives "'10'". An
                // empty list sends an empty string.
                for (int i = 0; i < this.m_objViewer.m_lstDeptID.Count-1; i++)
                {
                    strDeptIDStr = strDeptIDStr + this.m_objViewer.m_lstDeptID[i].ToString() + "','";
                }
                strDeptIDStr = "'" + strDeptIDStr;
                strDeptIDStr = strDeptIDStr + this.m_objViewer.m_lstDeptID[this.m_objViewer.m_lstDeptID.Count - 1].ToString() + "'";
            }

            //开始时间
            string strBeginTime = this.m_objViewer.m_datBegin.Value.ToString("yyyy-MM-dd HH:mm:ss");
            //结束时间
            string strEndTime = this.m_objViewer.m_datEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");

            decimal decMin = 0;
            // If parsing fails, decMin stays 0, so text such as "abc" sends 0 as the lower bound.
            decimal.TryParse(this.m_objViewer.txtMin.Text.Trim(), out decMin);

            decimal decMax = 0;
            decimal.TryParse(this.m_objViewer.txtMax.Text.Trim(), out decMax);

            DataTable dtRes = null;
            try
            {
                Inf_clsRecipeQuerySVC objRecipeQuerySVC = clsServiceProxyFactory.Create<Inf_clsRecipeQuerySVC>();
                objRecipeQuerySVC.m_lngGetDGCPLiugan(strHjalririaId, strDeptIDStr, strBeginTime, strEndTime, decMin, decMax, out dtRes);
            }
            catch(Exception)
            {
                // Redraw is turned back on before rethrowing, so the control does not stay frozen.
                // The exception then reaches the caller.
                this.m_objViewer.DataWindowControl.SetRedrawOn();
                throw;
            }

            if (dtRes != null && dtRes.Rows.Count > 0)
            {
                int iCount = dtRes.Rows.Count;
                // The date header is written only when there are rows to show.
                this.m_objViewer.DataWindowControl.Modify("t_date.text = '" + this.m_objViewer.m_datBegin.Value.ToString("yyyy-MM-dd HH:mm:ss") + " ~~ " + this.m_objViewer.m_datEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss") + "'");
                DataRow drItem = null;
                for (int i = 0; i < iCount; i++)
                {
                    drItem = dtRes.Rows[i];
                    // In the DataWindow API, InsertRow(0) appends after the last row. Rows
                    // therefore keep the result's order, and xh numbers them 1 to n.
                    int iRowIndex = this.m_objViewer.DataWindowControl.InsertRow(0);//插入一行数据

                    this.m_objViewer.DataWindowControl.SetItemSqlString(iRowIndex, "xh", (i + 1).ToString());                //序号
                    this.m_objViewer.DataWindowControl.SetItemSqlString(iRowIndex, "ks", drItem["deptname_vchr"].ToString());                                    //科室
                    this.m_objViewer.DataWindowControl.SetItemSqlString(iRowIndex, "jzsj", drItem["recorddate_dat"].ToString());                                 //就诊时间
                    this.m_objViewer.DataWindowControl.SetItemSqlString(iRowIndex, "xm", drItem["lastname_vchr"].ToString());                                    //姓名
                    this.m_objViewer.DataWindowControl.SetItemSqlString(iRowIndex, "xb", drItem["sex_chr"].ToString());                                          //性别
                    // The age is worked out from the birth date as of the visit date, using the
                    // hjalriria setting. If recorddate_dat can't be parsed as a date,
                    // Convert.ToDateTime throws out of this method.
                    this.m_objViewer.DataWindowControl.SetItemSqlString(iRowIndex, "nl", clsCalculateAge.m_strCalAge(drItem["birth_dat"].ToString(), Convert.ToDateTime(drItem["recorddate_dat"].ToString()), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria));//年龄
                    this.m_objViewer.DataWindowControl.SetItemSqlString(iRowIndex, "dz", drItem["homeaddress_vchr"].ToString());                                  //地址
                    this.m_objViewer.DataWindowControl.SetItemSqlString(iRowIndex, "lxdh", drItem["homephone_vchr"].ToString());                                   //联系电话
                    this.m_objViewer.DataWindowControl.SetItemSqlString(iRowIndex, "tw", drItem["temperature_chr"].ToString());                                 //体温
                    this.m_objViewer.DataWindowControl.SetItemSqlString(iRowIndex, "yt", drItem["sorethroat_vchr"].ToString());                                 //咽痛
                    this.m_objViewer.DataWindowControl.SetItemSqlString(iRowIndex, "zzks", drItem["cough_vchr"].ToString());                                      //咳嗽
                }
            }
            this.m_objViewer.DataWindowControl.SetRedrawOn();
            this.m_objViewer.Refresh();
        }
    }
}
