/*
 * Opens an outpatient nurse workload report whose work is done by its controller. Three entry
 * methods set a controller field from a caller's string and then show the form, so the controller
 * must already exist when they run. Load picks the report layout and asks the controller to
 * initialise, and the query button only calls the controller's m_mthSelet.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Rpt.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.Base.Gui;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    public partial class frmMZNurseWorkload : frmDataWindowReportBase
    {
        public frmMZNurseWorkload()
        {
            InitializeComponent();
        }
        public override void CreateController()
        {
            objController = new clsCtl_MZNurseWorkload();
            objController.Set_GUI_Apperance(this);
        }

        private void frmMZNurseWorkload_Load(object sender, EventArgs e)
        {
            this.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
            this.DataWindowObject = "d_op_nurseworkload_child";

            (objController as clsCtl_MZNurseWorkload).m_mthIntData();
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            (objController as clsCtl_MZNurseWorkload).m_mthSelet();
        }

        /// <summary>
        /// 传入参数显示报表
        /// </summary>
        /// <param name="p_strPersonDept">1 执行科室，其他 开单科室</param>
        public void m_mthShow(string p_strPersonDept)
        {
            (objController as clsCtl_MZNurseWorkload).m_blnPersonDept = p_strPersonDept.Trim() == "1";
            this.Show();
        }

        /// <summary>
        /// 显示护理人员工作量扣款统计表
        /// </summary>
        /// <param name="p_strAidFlag"></param>
        public void m_mthShowAidNurseWork(string p_strAidFlag)
        {
            // Convert.ToInt32 returns 0 for a null string and throws on text such as "x" or on
            // values beyond the int range; any such failure sets the flag to -1.
            try
            {
                (objController as clsCtl_MZNurseWorkload).m_intAidFlag = Convert.ToInt32(p_strAidFlag);
            }
            catch
            {
                (objController as clsCtl_MZNurseWorkload).m_intAidFlag = -1;
            }

            this.Show();
        }
        /// <summary>
        /// 显示护理人员工作量扣款统计表
        /// </summary>
        /// <param name="p_strDept"></param>
        public void m_mthShowAidNurseWorkByDept(string p_strDept)
        {
            // The list is created on first use only, so each later call appends to it and
            // departments add up across calls, duplicates included.
            if ((objController as clsCtl_MZNurseWorkload).m_lstAidDept == null)
            {
                (objController as clsCtl_MZNurseWorkload).m_lstAidDept = new List<string>();
            }

            // "A**B" yields "A" and "B" because RemoveEmptyEntries drops the empty piece between
            // the two separators.
            foreach (string s in p_strDept.Trim().Split(new char[] {'*'}, StringSplitOptions.RemoveEmptyEntries))
            {
                // A whitespace-only piece such as " " passes this check and is added as an empty
                // string after Trim.
                if (!string.IsNullOrEmpty(s))
                {
                    (objController as clsCtl_MZNurseWorkload).m_lstAidDept.Add(s.Trim());
                }
            }
            
            this.Show();
        }
     
    }
}
