/*
 * Edits discount settings keyed by staff category, flag and unit for the viewer form.
 * Set_GUI_ApperanceEx must run first because it supplies the form every other method uses.
 * m_mthLoad fills dtPresent from the domain object, and m_mthChangeValue filters that cached table
 * in memory to show the matching ratio and limit. m_mthSave validates the inputs, writes them
 * through the domain object and then reloads dtPresent.
 */
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
namespace jalmeDor.Ins.SYNEVAN.Gui
{
    public class clsCtl_Favourable : clsController_Base
    {
        /// <summary>
        /// Null until Set_GUI_ApperanceEx assigns it.
        /// </summary>
        frmFavourable m_objViewer;
        clsDcl_GWJ objDomain = new clsDcl_GWJ();
        /// <summary>
        /// In-memory cache of settings rows, replaced on load and after each successful save.
        /// </summary>
        DataTable dtPresent = new DataTable();

        public override void Set_GUI_ApperanceEx(frmMDI_Ixdelio_lorbeTo frmMDI_Child_Base_in)
        {
            base.Set_GUI_ApperanceEx(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if the form passed in is not a frmFavourable.
            m_objViewer = (frmFavourable)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 加载信息
        /// </summary>
        public void m_mthLoad()
        {
            objDomain.m_lngGetPresent("", "", "", out dtPresent);
            //单位
            m_objViewer.cmdDW.Items.Clear();
            m_objViewer.cmdDW.Items.Add("港务局集团");
            m_objViewer.cmdDW.Items.Add("引航");
            m_objViewer.cmdDW.Items.Add("本院");
            // Setting SelectedIndex to 0 throws ArgumentOutOfRangeException on an empty combo, so
            // cmbZG and cmbBZ must already have items.
            m_objViewer.cmdDW.SelectedIndex = 0;
            m_objViewer.cmbZG.SelectedIndex = 0;
            m_objViewer.cmbBZ.SelectedIndex = 0;
            m_objViewer.label4.Visible = true;
               
            m_objViewer.txtXE.Visible = true;
        }

        /// <summary>
        /// 检索页面
        /// </summary>
        public void m_mthChangeValue()
        {
            m_objViewer.txtPre.Text = string.Empty;
            // A row matches when ZGLB equals the cmbZG index, BZ equals the cmbBZ index, and DWMC
            // equals the unit text. An empty or null DWMC counts as the first unit. For example,
            // indices 1 and 0 with the third unit selected match a row with ZGLB=1, BZ=0 and DWMC
            // set to that unit.
            var date = dtPresent.AsEnumerable().Where(d => d.Field<Int16>("ZGLB") == m_objViewer.cmbZG.SelectedIndex &&d.Field<Int16>("BZ") == m_objViewer.cmbBZ.SelectedIndex && (string.IsNullOrEmpty(d.Field<string>("DWMC")) ? "港务局集团" : d.Field<string>("DWMC"))==m_objViewer.cmdDW.Text);
            m_objViewer.txtXE.Text = "";
            // Only the first match is shown. If nothing matches, both boxes stay empty.
            foreach (DataRow dr in date)
            {
                m_objViewer.txtPre.Text = dr["scale"].ToString();

                m_objViewer.txtXE.Text = dr["xe"]== DBNull.Value ? string.Empty : dr["xe"].ToString();

                break;
            }
            // The limit field appears only for the first two units.
            if (m_objViewer.cmdDW.SelectedIndex == 1 || m_objViewer.cmdDW.SelectedIndex == 0)
            {
                m_objViewer.label4.Visible = true;

                m_objViewer.txtXE.Visible = true;
            }
            else
            {
                m_objViewer.label4.Visible = false;

                m_objViewer.txtXE.Visible = false;
            }
        }
        /// <summary>
        /// 保存
        /// </summary>
        public void m_mthSave()
        {
            // When the limit box is hidden, an integer ratio is required. When it is visible, the
            // ratio is unchecked and a decimal limit is required. Format errors are logged rather
            // than shown.
            if (m_objViewer.txtXE.Visible == false &&  string.IsNullOrEmpty(m_objViewer.txtPre.Text))
            {
                UtilTools.ShowWarn("请输入优惠比例");
                return;
            }
            int i;
            if (m_objViewer.txtXE.Visible == false &&  !int.TryParse(m_objViewer.txtPre.Text, out i))
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("输入数字的格式不正确！");
                return;
            }
            if (string.IsNullOrEmpty(m_objViewer.cmbZG.Text))
            {
                UtilTools.ShowWarn("请选择职工类别");
                return;
            }
            if (m_objViewer.txtXE.Visible == true && string.IsNullOrEmpty(m_objViewer.txtXE.Text))
            {
                UtilTools.ShowWarn("请输入限额金额");
                return;
            }
            decimal dTmyhje;
            if (m_objViewer.txtXE.Visible == true && !decimal.TryParse(m_objViewer.txtXE.Text, out dTmyhje))
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("输入数字的格式不正确！");
                m_objViewer.txtXE.Focus();

                return;
            }
            // Combo indices are sent as strings. A result above zero counts as success, and the
            // reload lets later lookups see the saved values.
            if (objDomain.m_lngSavePresent(m_objViewer.cmbZG.SelectedIndex.ToString(), m_objViewer.cmbBZ.SelectedIndex.ToString(), m_objViewer.txtPre.Text, m_objViewer.cmdDW.Text, m_objViewer.txtXE.Text) > 0)
            {
                UtilTools.ShowWarn("保存成功");
                objDomain.m_lngGetPresent("", "", "", out dtPresent);
            }
            else
                UtilTools.ShowWarn("保存失败");
        }
    }
}
