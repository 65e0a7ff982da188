/*
 * Builds an ExtendCardSupporter control for a given text box and returns it, or null when it is
 * not wanted or cannot be attached. It first requires system setting 9302 for the current global
 * ID to equal "1", then checks that the parent is a Form or Control and the text box is a Control
 * or ToolStripItem. It then clears the optional description control, finds the owning form, and
 * creates the supporter with that form. Finally it adds the supporter to the parent, wires the
 * text box, key handler and font, and places it beside the text box.
 */
using System.Windows.Forms;
using jalmeDor;

namespace jalmeDor.Base.Global.Info
{
    /// <summary>
    /// 基本診療資料串接外部名牌模組 (自負盈虧有限公司延伸模組) 
    /// </summary>
    public class clsPatientExtendCard
    {
        /// <summary>
        /// 初始化繫結外部名牌模組
        /// </summary>
        /// <param name="p_dynPatientCard_TextBox_ParentControl">院友名牌TextBox的父類控件</param>
        /// <param name="p_dynPatientCard_TextBox">院友名牌TextBox控件</param>
        /// <param name="p_entPatientCard_TextBox_KeyDown">在院友名牌TextBox裏面鍵盤按下，要執行的事件方法</param>
        /// <param name="p_ctlPatientCardDesc_Control">院友名牌説明控件，可以是Control或ToolStripItem，如輸入為null則什麽説明都不顯示</param>
        /// <param name="p_enmExtendCardDefaultLocation">院友名牌控件的顯示位置</param>
        /// <returns>外部名牌控件</returns>
        public static ExtendCardSupporter SetupExtendCardSupporter(dynamic p_dynPatientCard_TextBox_ParentControl, dynamic p_dynPatientCard_TextBox, KeyEventHandler p_entPatientCard_TextBox_KeyDown, dynamic p_ctlPatientCardDesc_Control, EnmExtendCardDefaultLocation p_enmExtendCardDefaultLocation)
        {
            //[1]檢查有沒有使用自負盈虧有限公司客制模組編號為9302 ,[客戶編號碼認別方式為院友證]
            if(clsGlobalParameterSettingTool.s_strGetSysSettingValue(@"9302", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) != "1") {
                // Any value other than "1" turns the feature off, so every caller must handle a
                // null return.
                return null;
            }
            //[2]檢查院友名牌TextBox控件和父類控件有沒有輸入
            if(p_dynPatientCard_TextBox == null || p_dynPatientCard_TextBox_ParentControl == null) {
                return null;
            }
            //[3]初始化
            bool l_blnCondition = false;
            Form l_frmParentFormTemp = null;
            //[3.1]檢查控件的型態是否有本模組需要的屬性
            l_blnCondition = !((p_dynPatientCard_TextBox_ParentControl is System.Windows.Forms.Form || p_dynPatientCard_TextBox_ParentControl is System.Windows.Forms.Control)
                && (p_dynPatientCard_TextBox is System.Windows.Forms.Control || p_dynPatientCard_TextBox is System.Windows.Forms.ToolStripItem));
            // True means a type check failed; the dynamic member calls below (Controls, Font,
            // Left, Height) depend on these types.
            if (l_blnCondition) {
                return null;
            }
            //[4]檢查院友名牌説明輸入的型態
            if (p_ctlPatientCardDesc_Control != null && (p_ctlPatientCardDesc_Control is System.Windows.Forms.Control || p_ctlPatientCardDesc_Control is System.Windows.Forms.ToolStripItem)) {
                p_ctlPatientCardDesc_Control.Text = ""; //如有輸入院友名牌控件説明控件，就把他設為空字串
            }
            //[5]取得父類控件的父表身
            if (p_dynPatientCard_TextBox_ParentControl is Form) {
                // Form derives from Control, so this check must come first to take the Form itself
                // rather than searching upward from it.
                l_frmParentFormTemp = (Form)p_dynPatientCard_TextBox_ParentControl;
            } else if (p_dynPatientCard_TextBox_ParentControl is Control) {
                // FindForm can return null when the parent is not yet on a form; step 6 accepts a
                // null form.
                l_frmParentFormTemp = p_dynPatientCard_TextBox_ParentControl.FindForm();
            }
            //[6]初始化一個院友名牌控件，輸入form(可以為null)
            ExtendCardSupporter clsExtendCardSupporterTemp = new ExtendCardSupporter(l_frmParentFormTemp);
            // The bounds set below come from the text box, so they line up only when the text box
            // has this same parent.
            p_dynPatientCard_TextBox_ParentControl.Controls.Add(clsExtendCardSupporterTemp);
            //[7]繼續初始化
            clsExtendCardSupporterTemp.TextBox = p_dynPatientCard_TextBox;
            clsExtendCardSupporterTemp.TextBox_KeyDown = p_entPatientCard_TextBox_KeyDown;
            // The font is taken from the parent, not from the text box.
            clsExtendCardSupporterTemp.Font = p_dynPatientCard_TextBox_ParentControl.Font;
            //[8]設置院友名牌控件的顯示位置
            try {
                // Any value not listed falls to the Left layout through the default label.
                switch (p_enmExtendCardDefaultLocation) {
                    case EnmExtendCardDefaultLocation.Left:
                    default:
                        {
                            // Example: a text box at Left 100, Top 20, Height 24 gives a 65-wide
                            // card at Left 100-65-2 = 33, Top 20, with a 2-pixel gap.
                            clsExtendCardSupporterTemp.Width = 65;
                            clsExtendCardSupporterTemp.Height = p_dynPatientCard_TextBox.Height;
                            clsExtendCardSupporterTemp.Left = (p_dynPatientCard_TextBox.Left - clsExtendCardSupporterTemp.Width - 2);
                            clsExtendCardSupporterTemp.Top = (p_dynPatientCard_TextBox.Top);
                            break;
                        }
                    case EnmExtendCardDefaultLocation.Top:
                        {
                            // The card matches the text box width and sits its own height plus 2
                            // pixels above it.
                            clsExtendCardSupporterTemp.Width = p_dynPatientCard_TextBox.Width;
                            clsExtendCardSupporterTemp.Height = p_dynPatientCard_TextBox.Height;
                            clsExtendCardSupporterTemp.Left = (p_dynPatientCard_TextBox.Left);
                            clsExtendCardSupporterTemp.Top = (p_dynPatientCard_TextBox.Top - clsExtendCardSupporterTemp.Height - 2);
                            break;
                        }
                    case EnmExtendCardDefaultLocation.Right:
                        {
                            clsExtendCardSupporterTemp.Width = 65;
                            clsExtendCardSupporterTemp.Height = p_dynPatientCard_TextBox.Height;
                            // Example: a text box at Left 100, Width 120 puts the card at Left
                            // 100+120+2 = 222.
                            clsExtendCardSupporterTemp.Left = (p_dynPatientCard_TextBox.Left + p_dynPatientCard_TextBox.Width + 2);
                            clsExtendCardSupporterTemp.Top = (p_dynPatientCard_TextBox.Top);
                            break;
                        }
                    case EnmExtendCardDefaultLocation.Buttom:
                        {
                            clsExtendCardSupporterTemp.Width = p_dynPatientCard_TextBox.Width;
                            clsExtendCardSupporterTemp.Height = p_dynPatientCard_TextBox.Height;
                            clsExtendCardSupporterTemp.Left = (p_dynPatientCard_TextBox.Left);
                            // The card sits 2 pixels below the text box's bottom edge.
                            clsExtendCardSupporterTemp.Top = (p_dynPatientCard_TextBox.Top + p_dynPatientCard_TextBox.Height + 2);
                            break;
                        }
                }
            } catch {

            }
            // The card is added last and may overlap sibling controls, so it is raised to stay
            // visible.
            clsExtendCardSupporterTemp.BringToFront();
            // Any error during placement is swallowed by the catch above, so the card is still
            // returned, keeping whatever size and position it had.
            return clsExtendCardSupporterTemp;
        }
    }
}
