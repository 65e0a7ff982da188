/*
 * Fills a per-doctor report of western, Chinese-patent and antibiotic prescription counts over
 * whole days of the chosen range. The header text is written and the DataWindow is reset. The
 * service rows are then grouped by employee id, department and doctor name, with the three counts
 * summed per group. Each group becomes one appended DataWindow row. Any failure is logged, and
 * redraw is always switched back on at the end.
 */
using System;
using System.Linq;
using jalmeDor.Base.Gui;
using System.Data;
using jalmeDor.Base.Global.Info;
using System.Security.Principal;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    /// <summary>
    /// Controller for the doctor prescription drug proportion report. It needs Set_GUI_Apperance
    /// before m_mthGetQueryData.
    /// </summary>
    public class clsCtl_DoctorRecipeUseDrugScale_ZALROZO : clsController_Base
    {
        private frmDoctorRecipeUseDrugScale_ZALROZO m_objViewer;

        /// <summary>
        /// 设置窗体控件权限
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmDoctorRecipeUseDrugScale_ZALROZO)frmMDI_Child_Base_in;
        }
        /// <summary>
        /// 查询统计时间段内医生开处方中中成药比例、西药比例以及抗生素比例,
        /// 显示到报表中。
        /// </summary>
        public void m_mthGetQueryData()
        {

            int intIndexRows = 0;
            // Every cell is written through this alias for the form's DataWindow.
            Sybase.DataWindow.DataWindowControl dwcView = m_objViewer.DataWindowControl;

            //开始时间
            String strBeginTime = m_objViewer.m_datBegin.Value.ToString("yyyy-MM-dd 00:00:00");
            //结束时间
            String strEndTime = m_objViewer.m_datEndTime.Value.ToString("yyyy-MM-dd 23:59:59");

            /*----------------------------------------------------------------------
            后台业务层工具类定义及后台查询的dt资源定义
            strBeginTime：字符串，统计开始时间
            strEndTime：字符串，统计结束时间
            ----------------------------------------------------------------------*/
            Inf_clsSvc_DrugForSollavio objDrugDept = null;
            DataTable dt = null;

            //时间、登陆人、标题赋值
            String strTmpData = String.Format("{0}至{1}", m_objViewer.m_datBegin.Value.ToString("yyyy-MM-dd HH:mm:ss"), m_objViewer.m_datEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss"));
            // The header shows the picked times. The query itself is widened to whole days, so a
            // begin time of 14:30 is queried from 00:00:00 of that day.
            dwcView.Modify("t_date.text ='" + strTmpData + "'");
            dwcView.Modify("t_name.text ='" + m_objViewer.LoginInfo.m_strEmpName + "'");
            dwcView.Modify("t_title.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "门诊医生处方用药比例'");

            dwcView.SetRedrawOff();
            dwcView.Reset();
            try
            {
                // The service is passed a null principal.
                IPrincipal objiploginSelf = null;
                objDrugDept = clsServiceProxyFactory.Create<Inf_clsSvc_DrugForSollavio>();
                objDrugDept.m_lngDoctorUseDrugScale_YQ(objiploginSelf, strBeginTime, strEndTime, out dt);

                if (dt != null && dt.Rows.Count > 0)
                {
                    // The grouping is deferred and only runs at ToList, inside the try.
                    // Field<decimal> throws InvalidCastException on DBNull or on a non-decimal
                    // column, and that error is logged.
                    var selector = from d in dt.AsEnumerable()
                                   group d by new
                                   {
                                       strEmpId = d.Field<string>("empid_chr"),
                                       strDeptName = d.Field<string>("deptname_vchr"),
                                       strDoctorName = d.Field<string>("lastname_vchr")
                                   }
                                       into m
                                       select new
                                       {
                                           strEmpId = m.Key.strEmpId,
                                           strDeptName = m.Key.strDeptName,
                                           strDoctorName = m.Key.strDoctorName,
                                           douSumWMRecipe = m.Sum(n => n.Field<decimal>("sumwmrecipe")),
                                           douSumCMRecipe = m.Sum(n => n.Field<decimal>("sumcmrecipe")),
                                           douSunAnitRecipe = m.Sum(n => n.Field<decimal>("sumanitrecipe"))
                                       };

                    if (selector.ToList().Count > 0)
                    {
                        intIndexRows = 0;
                        selector.ToList().ForEach(q =>
                        {
                            //增加一行
                            intIndexRows = dwcView.InsertRow();
                            //科室名称
                            dwcView.SetItemString(intIndexRows, "detpname", q.strDeptName.ToString());
                            //医生姓名
                            dwcView.SetItemString(intIndexRows, "doctor", q.strDoctorName.ToString());
                            //西药处方
                            dwcView.SetItemDouble(intIndexRows, "sumwmrecipe", ConvertObjToDouble(q.douSumWMRecipe));
                            //中药处方
                            dwcView.SetItemDouble(intIndexRows, "sumcmrecipe", ConvertObjToDouble(q.douSumCMRecipe));
                            //抗生素处方
                            dwcView.SetItemDouble(intIndexRows, "sumantibioticsrecipe", ConvertObjToDouble(q.douSunAnitRecipe));
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure is logged. Any rows already inserted remain, and the code goes on to
                // turn redraw back on.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsReport_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objDrugDept != null)
                {
                    objDrugDept = null;
                }
            }
            dwcView.SetRedrawOn();
            dwcView.Refresh();
        }

        /// <summary>
        /// 转换为double
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private double ConvertObjToDouble(Object obj)
        {
            // The value goes through its string form, so 12.5m becomes 12.5. Text that can't be
            // parsed gives 0, while a null object throws.
            double dblRes = 0.00;
            double.TryParse(obj.ToString(), out dblRes);
            return dblRes;
        }     
    }
}
