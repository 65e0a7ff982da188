/*
 * Maintains registration discount time ranges that apply to a set of registration types, calling
 * Inf_clsRegisterDetailSvc through a proxy created for each operation. m_mthInitDateScope fills
 * m_lsvDateScope and also builds the registration type id list and the joined name label. m_mthAdd
 * sends that list and displays that label, so it depends on m_mthInitDateScope having run first.
 * Each row shows a running number, the range times and the shared label, with the range id in Tag
 * for m_mthDel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using System.ComponentModel.Design;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Opd.Register.Dict.Gui
{
    public class clsCtl_RegDiscountSetting_Obdatix : clsController_Base
    {
        private frmRegDiscountSetting_Obdatix m_objViewer;
        /// <summary>
        /// Distinct registration type ids, filled only by m_mthInitDateScope. m_mthAdd sends the
        /// whole list with every new range.
        /// </summary>
        private List<string> m_lstRegTypeId = new List<string>();
        private List<string> m_lstRegTypeName = new List<string>();
        /// <summary>
        /// The names are joined with a full-width comma, or set to 所有挂号类型 when none were collected.
        /// The same label appears on every range row.
        /// </summary>
        private string m_strRegTypeName = "";

        public clsCtl_RegDiscountSetting_Obdatix()
            : base()
        {

        }
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmRegDiscountSetting_Obdatix)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 获取时间段设置
        /// </summary>
        public void m_mthInitDateScope()
        {
            DataTable dtScope = null;
            DataTable dtRegType = null;

            // Every service call on this screen is scoped to the hjalriria id from the global
            // settings.
            Inf_clsRegisterDetailSvc objSvc = Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsRegisterDetailSvc>();
            // What gets shown depends only on whether each returned table is non-null and has
            // rows.
            long lngRes = objSvc.m_lngGetRegType_Obdatix(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtRegType);
            lngRes = objSvc.m_lngGetRegDateScope_Obdatix(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtScope);
            objSvc = null;
            if (dtRegType != null && dtRegType.Rows.Count > 0)
            {
                foreach (DataRow dr in dtRegType.Rows)
                {
                    // Rows with type_int 2 are left out of both the id list and the label.
                    if (dr["type_int"].ToString().Trim() == "2") continue;

                    // Ids and names are deduplicated separately. For example, rows (A1, X), (A2,
                    // X) and (B1, Y) give the ids A1, A2 and B1 and the label X，Y.
                    if (!m_lstRegTypeId.Contains(dr["registertypeid_chr"].ToString().Trim()))
                    {
                        m_lstRegTypeId.Add(dr["registertypeid_chr"].ToString().Trim());
                    }
                    if (!m_lstRegTypeName.Contains(dr["registertypename_vchr"].ToString().Trim()))
                    {
                        m_lstRegTypeName.Add(dr["registertypename_vchr"].ToString().Trim());
                        // The separator is added only before the second and later names.
                        if (m_strRegTypeName != "")
                        {
                            m_strRegTypeName += "，";
                        }
                        m_strRegTypeName += dr["registertypename_vchr"].ToString().Trim();
                    }
                }
            }
            if (m_strRegTypeName == "")
            {
                m_strRegTypeName = "所有挂号类型";
            }

            if (dtScope != null && dtScope.Rows.Count > 0)
            {
                List<string> lstId = new List<string>();
                DataView dtv = dtScope.DefaultView;
                dtv.Sort = "id";
                foreach (DataRowView r in dtv)
                {
                    if (!lstId.Contains(r["id"].ToString().Trim()))
                    {
                        lstId.Add(r["id"].ToString().Trim());
                    }
                }
                // Row numbers start at 1 and follow the distinct range ids in sort order, so three
                // ranges show 1, 2 and 3.
                int intCount = 0;
                foreach (string strId in lstId)
                {
                    dtv.RowFilter = "id = '" + strId + "'";
                    dtv.Sort = "id";
                    if (dtv.Count > 0)
                    {
                        // The assignment inside the call increments intCount before converting it,
                        // which is why the first row gets "1".
                        ListViewItem l = new ListViewItem(System.Convert.ToString(intCount = intCount + 1));
                        l.SubItems.Add(Convert.ToDateTime(dtv[0]["begindate_dat"].ToString().Trim()).ToString("yyyy-MM-dd HH:mm"));
                        l.SubItems.Add(Convert.ToDateTime(dtv[0]["enddate_dat"].ToString().Trim()).ToString("yyyy-MM-dd HH:mm"));
                        // Every row shows the same registration type label; nothing here is read
                        // per range.
                        l.SubItems.Add(m_strRegTypeName);
                        l.Tag = dtv[0]["id"].ToString().Trim();
                        this.m_objViewer.m_lsvDateScope.Items.Add(l);
                    }
                }
 
            }

        }
        /// <summary>
        /// 添加时间段
        /// </summary>
        public void m_mthAdd()
        {
            DateTime dtBegin = Convert.ToDateTime(m_objViewer.m_dtpStart.Text );
            DateTime dtEnd = Convert.ToDateTime(m_objViewer.m_dtpEnd.Text);
            string strResult = string.Empty;

            Inf_clsRegisterDetailSvc objSvc = Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsRegisterDetailSvc>();
            // The whole collected type id list goes with the new range. If m_mthInitDateScope has
            // not run, the list is empty and the new row's label is empty too.
            long lngRes = objSvc.m_lngAddRegDateScope_Obdatix(dtBegin, dtEnd, m_lstRegTypeId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out strResult);
            objSvc = null;
            //判断添加是否成功
            if (lngRes > 0)
            {
                // The new row's number is the current row count plus one, so four listed rows give
                // the new row 5.
                int intCount = this.m_objViewer.m_lsvDateScope.Items.Count;
                MessageBox.Show("保存成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                ListViewItem l = new ListViewItem(System.Convert.ToString(intCount = intCount + 1));
                l.SubItems.Add(dtBegin.ToString("yyyy-MM-dd HH:mm"));
                l.SubItems.Add(dtEnd.ToString("yyyy-MM-dd HH:mm"));
                l.SubItems.Add(m_strRegTypeName);
                // strResult is the new range id from the service, and it becomes the Tag that
                // m_mthDel sends back.
                l.Tag = strResult;
                this.m_objViewer.m_lsvDateScope.Items.Add(l);

                l.Selected = true;
                l.EnsureVisible();
            }
            else
            {
                MessageBox.Show("保存失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// 删除时间段
        /// </summary>
        public void m_mthDel()
        {
            if (this.m_objViewer.m_lsvDateScope.SelectedItems.Count <= 0)
            {
                return;
            }
            // An empty Tag is rejected with a prompt before the service is called. A failed delete
            // shows no message.
            string strRunId = this.m_objViewer.m_lsvDateScope.SelectedItems[0].Tag.ToString();
            //判断是否选中记录
            if (strRunId == string.Empty)
            {
                MessageBox.Show("请选择你要删除的时间段", "提示");
                return;
            }
            Inf_clsRegisterDetailSvc objSvc = Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsRegisterDetailSvc>();
            long lngRes = objSvc.m_lngDelRegDateScope_Obdatix(strRunId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            objSvc = null;
            //判断删除是否成功
            if (lngRes > 0)
            {
                // Only the range row is removed; the remaining rows keep the numbers they were
                // given.
                MessageBox.Show("删除成功！", "提示");
                //移除删除项
                m_objViewer.m_lsvDateScope.Items.Remove(m_objViewer.m_lsvDateScope.SelectedItems[0]);
            }
        }
    }
}
