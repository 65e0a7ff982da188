/*
 * Controller for a form that sets display colours for orders, keyed by an order type and a status.
 * m_mthGetColor loads stored RGB records into m_dtnColorConfig, and m_mthSetView paints six colour
 * boxes from it. m_mthSetColor lets the user pick a new colour for one box and saves it as a
 * type/status/RGB record. Box 1 follows the type and status combos, while boxes 2 to 6 use type -1
 * with statuses 0 to 4. m_mthSetView does nothing until m_mthGetColor has built the dictionary.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using jalmeDor;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Nurse.Dict.Gui
{
    /// <summary>
    /// 医嘱类型颜色配置(增加标色功能)
    /// </summary>
    public class clsCtl_OrderColorConfig : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// 颜色配置的类
        /// </summary>
        private clsDcl_OrderColorConfig m_objDomain;
        /// <summary>
        /// 颜色配置的界面
        /// </summary>
        private frmOrderColorConfig m_objViewer;
        /// <summary>
        /// 医嘱类别及标识对应的颜色
        /// </summary>
        internal Dictionary<int, Dictionary<int, Color>> m_dtnColorConfig;

        /// <summary>
        /// 为控制层对象指定表示层对象
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">前端MDI子窗体对象</param>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The viewer must be a frmOrderColorConfig, otherwise the cast throws
            // InvalidCastException.
            this.m_objViewer = (jalmeDor.Ipd.Nurse.Dict.Gui.frmOrderColorConfig)(frmMDI_Child_Base_in);
        }

        /// <summary>
        /// 构造函数，完成数据层对象实例化
        /// </summary>
        public clsCtl_OrderColorConfig()
        {
            this.m_objDomain = new clsDcl_OrderColorConfig();
        }

        /// <summary>
        /// 设置影响因素的颜色
        /// </summary>
        /// <param name="p_intFlags"></param>
        internal void m_mthSetColor(int p_intFlags)
        {
            // The dialog is preset to the box's current colour. For a flag outside 1 to 6 it keeps
            // whatever colour it held before.
            if (p_intFlags == 1)
            {
                this.m_objViewer.m_cdgColorReult.Color = this.m_objViewer.m_txt1.BackColor;
            }
            else if (p_intFlags == 2)
            {
                this.m_objViewer.m_cdgColorReult.Color = this.m_objViewer.m_txt2.BackColor;
            }
            else if (p_intFlags == 3)
            {
                this.m_objViewer.m_cdgColorReult.Color = this.m_objViewer.m_txt3.BackColor;
            }
            else if (p_intFlags == 4)
            {
                this.m_objViewer.m_cdgColorReult.Color = this.m_objViewer.m_txt4.BackColor;
            }
            else if (p_intFlags == 5)
            {
                this.m_objViewer.m_cdgColorReult.Color = this.m_objViewer.m_txt5.BackColor;
            }
            else if (p_intFlags == 6)
            {
                this.m_objViewer.m_cdgColorReult.Color = this.m_objViewer.m_txt6.BackColor;
            }

            DialogResult dlg = this.m_objViewer.m_cdgColorReult.ShowDialog(this.m_objViewer);
            // Nothing changes or is saved unless the user confirms with OK.
            if (dlg == DialogResult.OK)
            {
                int l_int_Type = 0;
                int l_intStatus = 0;
                if (p_intFlags == 1)
                {
                    this.m_objViewer.m_txt1.BackColor = this.m_objViewer.m_cdgColorReult.Color;
                    // Box 1's key comes from the combos: type is index + 1 and status is index -
                    // 2. Example: type index 0 and status index 3 give type 1, status 1.
                    l_int_Type = this.m_objViewer.m_cbbType.SelectedIndex + 1;
                    l_intStatus = this.m_objViewer.m_cbbStatus.SelectedIndex - 2;
                }
                else if (p_intFlags == 2)
                {
                    this.m_objViewer.m_txt2.BackColor = this.m_objViewer.m_cdgColorReult.Color;
                    // Boxes 2 to 6 map to type -1 with statuses 0 to 4, the same keys m_mthSetView
                    // reads back.
                    l_int_Type = -1;
                    l_intStatus = 0;
                }
                else if (p_intFlags == 3)
                {
                    this.m_objViewer.m_txt3.BackColor = this.m_objViewer.m_cdgColorReult.Color;
                    l_int_Type = -1;
                    l_intStatus = 1;
                }
                else if (p_intFlags == 4)
                {
                    this.m_objViewer.m_txt4.BackColor = this.m_objViewer.m_cdgColorReult.Color;
                    l_int_Type = -1;
                    l_intStatus = 2;
                }
                else if (p_intFlags == 5)
                {
                    this.m_objViewer.m_txt5.BackColor = this.m_objViewer.m_cdgColorReult.Color;
                    l_int_Type = -1;
                    l_intStatus = 3;
                }
                else if (p_intFlags == 6)
                {
                    this.m_objViewer.m_txt6.BackColor = this.m_objViewer.m_cdgColorReult.Color;
                    l_int_Type = -1;
                    l_intStatus = 4;
                }
                // For a flag outside 1 to 6, no box changes, but a record with type 0 and status 0
                // is still saved.
                clsOrderColorSetVO l_objOrderColor = new clsOrderColorSetVO();
                l_objOrderColor.m_intType = l_int_Type;
                l_objOrderColor.m_intStatus = l_intStatus;
                // Each RGB component is a byte from 0 to 255, so it fits in Int16.
                l_objOrderColor.m_intR = Convert.ToInt16(this.m_objViewer.m_cdgColorReult.Color.R);
                l_objOrderColor.m_intG = Convert.ToInt16(this.m_objViewer.m_cdgColorReult.Color.G);
                l_objOrderColor.m_intB = Convert.ToInt16(this.m_objViewer.m_cdgColorReult.Color.B);
                // m_dtnColorConfig is not updated here. Box 1 shows the new colour for other combo
                // choices only after m_mthGetColor reloads.
                this.m_objDomain.m_lngConfigOrderColor(l_objOrderColor);
            }
        }

        /// <summary>
        /// 得到影响因素和医嘱类别对应的颜色
        /// </summary>
        internal void m_mthGetColor()
        {
            clsOrderColorSetVO[] l_lngOrderColor;
            long l_lngRes = this.m_objDomain.m_lngGetOrderColorConfig(out l_lngOrderColor);
            // The dictionary is rebuilt only on a successful, non-empty load; otherwise the
            // previous one, or null, is kept.
            if (l_lngRes > 0 && l_lngOrderColor != null && l_lngOrderColor.Length > 0)
            {
                this.m_dtnColorConfig = new Dictionary<int, Dictionary<int, Color>>();
                foreach (clsOrderColorSetVO l_objValue in l_lngOrderColor)
                {
                    // FromArgb with three values gives an opaque colour. Components outside 0 to
                    // 255 throw ArgumentException.
                    Color l_objColor = Color.FromArgb(l_objValue.m_intR, l_objValue.m_intG, l_objValue.m_intB);
                    if (this.m_dtnColorConfig.ContainsKey(l_objValue.m_intType))
                    {
                        if (this.m_dtnColorConfig[l_objValue.m_intType].ContainsKey(l_objValue.m_intStatus))
                        {
                            // If the same type and status appear twice, the later record wins.
                            this.m_dtnColorConfig[l_objValue.m_intType][l_objValue.m_intStatus] = l_objColor;
                        }
                        else
                        {
                            this.m_dtnColorConfig[l_objValue.m_intType].Add(l_objValue.m_intStatus, l_objColor);
                        } 
                    }
                    else
                    {
                        Dictionary<int, Color> l_dtnTempValue = new Dictionary<int, Color>();
                        l_dtnTempValue.Add(l_objValue.m_intStatus, l_objColor);
                        this.m_dtnColorConfig.Add(l_objValue.m_intType, l_dtnTempValue);
                    }
                }
            }
        }

        /// <summary>
        /// 显示颜色配置
        /// </summary>
        internal void m_mthSetView()
        {
            if (this.m_dtnColorConfig == null)
            {
                return;
            }

            // Each of boxes 2 to 6 is painted only when its key exists; otherwise it keeps its
            // current colour.
            if (this.m_dtnColorConfig.ContainsKey(-1)
                && this.m_dtnColorConfig[-1].ContainsKey(0))
            {
                this.m_objViewer.m_txt2.BackColor = this.m_dtnColorConfig[-1][0];
            }
            if (this.m_dtnColorConfig.ContainsKey(-1)
                && this.m_dtnColorConfig[-1].ContainsKey(1))
            {
                this.m_objViewer.m_txt3.BackColor = this.m_dtnColorConfig[-1][1];
            }
            if (this.m_dtnColorConfig.ContainsKey(-1)
                && this.m_dtnColorConfig[-1].ContainsKey(2))
            {
                this.m_objViewer.m_txt4.BackColor = this.m_dtnColorConfig[-1][2];
            }
            if (this.m_dtnColorConfig.ContainsKey(-1)
                && this.m_dtnColorConfig[-1].ContainsKey(3))
            {
                this.m_objViewer.m_txt5.BackColor = this.m_dtnColorConfig[-1][3];
            }
            if (this.m_dtnColorConfig.ContainsKey(-1)
                && this.m_dtnColorConfig[-1].ContainsKey(4))
            {
                this.m_objViewer.m_txt6.BackColor = this.m_dtnColorConfig[-1][4];
            }

            // Uses the same combo-to-key mapping as m_mthSetColor, so box 1 shows the record for
            // the current selection.
            int l_intType = this.m_objViewer.m_cbbType.SelectedIndex + 1;
            int l_intStatus = this.m_objViewer.m_cbbStatus.SelectedIndex - 2;
            if (this.m_dtnColorConfig.ContainsKey(l_intType)
                 && this.m_dtnColorConfig[l_intType].ContainsKey(l_intStatus))
            {
                this.m_objViewer.m_txt1.BackColor = this.m_dtnColorConfig[l_intType][l_intStatus];
            }
            else
            {
                // With no record, box 1 is reset to the window colour, unlike boxes 2 to 6, which
                // keep their old colour.
                this.m_objViewer.m_txt1.BackColor = SystemColors.Window;
            }
        }
    }
}
