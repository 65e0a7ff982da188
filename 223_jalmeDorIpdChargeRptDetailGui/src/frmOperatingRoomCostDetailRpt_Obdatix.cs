/*
 * Shows an operating-room cost detail report form. It keeps the department ids passed to
 * m_mthShow, collects a start and end date, and hands initialization and querying to a controller
 * of type clsCtl_OperatingRoomCostDetail_Obdatix that CreateController assigns to objController.
 * The Load and query handlers cast objController to that type, so they depend on CreateController
 * having set it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Base.Rpt;
using jalmeDor.Base.Rpt.Gui;

namespace jalmeDor.Ipd.Charge.Rpt.Detail.Gui
{
    public partial class frmOperatingRoomCostDetailRpt_Obdatix : jalmeDor.Base.Rpt.Gui.frmDataWindowReportBase
    {
        #region 变量
        /// <summary>
        /// 手术科室
        /// </summary>
        public List<string> m_lstOprDeptId;
        #endregion

        #region 事件

        public frmOperatingRoomCostDetailRpt_Obdatix()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示（菜单）
        /// </summary>
        /// <param name="strOprDeptID"></param>
        public void m_mthShow(string strOprDeptID)
        {
            if (string.IsNullOrWhiteSpace(strOprDeptID))
            {
                System.Windows.Forms.MessageBox.Show("请设置参数。", "iCare提示");
                return;
            }

            // Splits on '*', so "0101*0102" gives two ids; empty segments, as in "0101**0102", are
            // kept as empty strings.
            string[] s = strOprDeptID.Split('*');
            m_lstOprDeptId = new List<string>();
            foreach (var str in s)
            {
                m_lstOprDeptId.Add(str);
            }

            // The list is filled before Show, so it is already set when the Load handler runs on
            // first display.
            this.Show();
        }

        public override void CreateController()
        {
            // 创建控制器对象
            this.objController = new clsCtl_OperatingRoomCostDetail_Obdatix();
            // 控制器可以使用GUI的所有控件，用于输出GUI的处理结果
            objController.Set_GUI_Apperance(this);
        }


        //查询
        private void btnQuery_Click(object sender, EventArgs e)
        {
           
                // Both values are formatted to whole seconds and parsed back before comparing,
                // which drops fractional seconds; equal times pass the check.
                if (Convert.ToDateTime(this.dtmBegin.Value.ToString("yyyy-MM-dd HH:mm:ss")) > Convert.ToDateTime(this.dtmEnd.Value.ToString("yyyy-MM-dd HH:mm:ss")))
                {
                    MessageBox.Show("开始统计时间不能大于统计结束时间!", "iCare系统温馨提示:", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return;
                }
            try
            {
                clsBIHPublic.PlayAvi("手术室手术费用明细查询中，请稍候...");
                ((clsCtl_OperatingRoomCostDetail_Obdatix)this.objController).m_mthQuery();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(this, ex.Message, "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            finally
            {
                // In finally so the busy animation closes even when the query throws.
                clsBIHPublic.CloseAvi();
            }

        }

        private void frmOperatingRoomCostDetailRpt_Obdatix_Load(object sender, EventArgs e)
        {
                ((clsCtl_OperatingRoomCostDetail_Obdatix)this.objController).m_mthInitForm();
        }

        #endregion
    }
}
