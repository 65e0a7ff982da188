/*
 * Controller for a report form that checks a date range, queries the domain object for
 * new-medicine notice rows and a storeroom name for a given set id, then fills the form's data
 * window. Set_GUI_Apperance must run before m_mthAddNewMedicinesDate, because it is the only place
 * m_objViewer is assigned.
 */
using System;
using System.Data;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Base.Enum;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Med.Store.Rpt.Custom.Gui
{
    public class clsCtl_AddNewMedicinesNotice : clsController_Base
    {
        /// <summary>
        /// Query object, created once in the constructor and reused for every search.
        /// </summary>
        private clsDcl_AddNewMedicinesNotice m_objDomain;
        private frmAddNewMedicinesNotice m_objViewer;

        public clsCtl_AddNewMedicinesNotice()
        {
            this.m_objDomain = new clsDcl_AddNewMedicinesNotice();
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws if the form passed in is not a frmAddNewMedicinesNotice.
            this.m_objViewer = (frmAddNewMedicinesNotice)frmMDI_Child_Base_in;
        }

        internal void m_mthAddNewMedicinesDate(string p_intSetID)
        {
            DateTime dtmFromDate;
            // If the picker text does not parse, the user is told, the picker gets focus and no
            // query runs.
            if (!DateTime.TryParse(this.m_objViewer.m_dtpSearchBeginDate.Text, out dtmFromDate))
            {
                MessageBox.Show("请输入开始时间。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.m_objViewer.m_dtpSearchBeginDate.Focus();
                return;
            }

            DateTime dtmFinishDate;
            if (!DateTime.TryParse(this.m_objViewer.m_dtpSearchEndDate.Text, out dtmFinishDate))
            {
                MessageBox.Show("请输入结束时间。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.m_objViewer.m_dtpSearchEndDate.Focus();
                return;
            }

            // Only the date parts are compared, so a start of 10:00 and an end of 09:00 on the
            // same day passes.
            if (dtmFromDate.Date > dtmFinishDate.Date)
            {
                MessageBox.Show("起始时间不能超过结束时间", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            DataTable dtQ = null;
            string strMedicineRoomName = string.Empty;

            //查询库房名称 按药剂类型取库房
            m_objDomain.m_lngGetMedicineroomnamebyMedicinetypeid(p_intSetID, out strMedicineRoomName);

            // Return codes from both domain calls are ignored, so strMedicineRoomName stays empty
            // if the first call does not set it.
            m_objDomain.m_lngGetAddNewMedicineNotice(p_intSetID, dtmFromDate, dtmFinishDate, out dtQ);

            if (dtQ == null || dtQ.DefaultView.Count == 0)
            {
                MessageBox.Show("没有查找到相应数据", "提示", MessageBoxButtons.OK);
            }
            // An empty but non-null table goes on to be loaded after the message, so the grid is
            // cleared and the headers are rewritten.
            if (dtQ == null)
            {
                return;
            }
            m_objViewer.m_dwcData.SetRedrawOff();
            // ToTable copies only the rows that pass the view's current filter, in its sort order.
            dtQ = dtQ.DefaultView.ToTable();
            this.m_objViewer.m_dwcData.Modify("t_tile.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
            this.m_objViewer.m_dwcData.Modify("t_6.text='库房：" + strMedicineRoomName + "'");
            this.m_objViewer.m_dwcData.Modify("t_4.text='制单人：" + m_objViewer.LoginInfo.m_strEmpName.ToString() + "'");
            this.m_objViewer.m_dwcData.Modify("t_8.text='打印日期：" + clsPublic.CurrentDateTimeNow.ToString("yyyy-MM-dd") + "'");
            this.m_objViewer.m_dwcData.Modify("t_9.text='打印时间：" + clsPublic.CurrentDateTimeNow.ToString("HH:mm:ss") + "'");
            m_objViewer.m_dwcData.Retrieve(dtQ);
            m_objViewer.m_dwcData.SetRedrawOn();
            m_objViewer.m_dwcData.Refresh();
        }
    }
}
