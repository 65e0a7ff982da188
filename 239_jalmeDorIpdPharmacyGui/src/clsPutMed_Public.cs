/*
 * Shared helpers for the pharmacy screens. One reads a text setting from
 * XmlConfig\MedStoreSetting.xml under the application folder; the m_mthShowWarning overloads pop
 * up a frmWarning next to a given control. Each overload turns the control's Location, which is in
 * the parent's coordinates, into screen coordinates through the parent, then shifts it by a rule
 * set per control type. The warning form is shown modeless, so the call returns at once.
 */
using System.Xml;
using System.Windows.Forms;
using System.Drawing;
using jalmeDor;
using jalmeDor.Base.Control;

namespace jalmeDor.Ipd.Pharmacy.Gui
{
    public class clsPutMed_Public
    {
        /// <summary>
        /// The file is read again on each call. The parent is the first node matching
        /// p_strParentName as an XPath under the document element, and the child is the first match
        /// of p_strNodeName under that parent. A missing child leaves p_strValue empty.
        /// </summary>
        public static void m_mthGetValueFromLoginFile(string p_strParentName, string p_strNodeName, out string p_strValue)
        {
            p_strValue = string.Empty;
            XmlDocument xmldocument = new XmlDocument();
            xmldocument.Load(Application.StartupPath + "\\XmlConfig\\MedStoreSetting.xml");

            XmlNode node = xmldocument.DocumentElement.SelectNodes(p_strParentName)[0];
            XmlNode childNode = node.SelectSingleNode(p_strNodeName);
            if (childNode != null)
                p_strValue = childNode.InnerText;
        }
        /// <summary>
        /// Places the warning 50 pixels left of the control and raises it so its bottom edge sits
        /// at the control's vertical middle. Example: a 100-high warning over a 30-high panel gives
        /// a Y offset of -(100 - 15) = -85.
        /// </summary>
        public static void m_mthShowWarning(TableLayoutPanel pnl, string strWaring)
        {
            frmWarning frm = new frmWarning();
            frm.m_GetWaring = strWaring;
            Point p = pnl.Parent.PointToScreen(pnl.Location);
            p.Offset(-50, -(frm.Height - pnl.Height / 2));
            frm.Location = p;
            frm.Show();
        }
        /// <summary>
        /// Puts the warning's top-left corner at the grid's centre; the width and height are halved
        /// with integer division.
        /// </summary>
        public static void m_mthShowWarning(DataGridView dgv, string strWaring)
        {
            frmWarning frm = new frmWarning();
            frm.m_GetWaring = strWaring;
            Point p = dgv.Parent.PointToScreen(dgv.Location);
            p.X += dgv.Width / 2;
            p.Y += dgv.Height / 2;
            frm.Location = p;
            frm.Show();
        }
        public static void m_mthShowWarning(TabControl tab, string strWaring)
        {
            frmWarning frm = new frmWarning();
            frm.m_GetWaring = strWaring;
            Point p = tab.Parent.PointToScreen(tab.Location);
            p.Offset(-50, -(frm.Height - tab.Height / 2));
            frm.Location = p;
            frm.Show();
        }
        /// <summary>
        /// Uses the same vertical rule as the panel overload but no horizontal shift, so the
        /// warning lines up with the tree's left edge.
        /// </summary>
        public static void m_mthShowWarning(TreeView tv, string strWaring)
        {
            frmWarning frm = new frmWarning();
            frm.m_GetWaring = strWaring;
            Point p = tv.Parent.PointToScreen(tv.Location);
            p.Offset(0, -(frm.Height - tv.Height / 2));
            frm.Location = p;
            frm.Show();
        }
        /// <summary>
        /// Uses the same rule as the panel overload: 50 pixels left, with the bottom edge at the
        /// box's vertical middle.
        /// </summary>
        public static void m_mthShowWarning(TextBox txtBox, string strWaring)
        {
            frmWarning frm = new frmWarning();
            frm.m_GetWaring = strWaring;
            Point p = txtBox.Parent.PointToScreen(txtBox.Location);
            p.Offset(-50, -(frm.Height - txtBox.Height / 2));
            frm.Location = p;
            frm.Show();
        }
        public static void m_mthShowWarning(jalmeDor.Opd.Control.exComboBox txtBox, string strWaring)
        {
            frmWarning frm = new frmWarning();
            frm.m_GetWaring = strWaring;
            Point p = txtBox.Parent.PointToScreen(txtBox.Location);
            p.Offset(-50, -(frm.Height - txtBox.Height / 2));
            frm.Location = p;
            frm.Show();
        }
        public static void m_mthShowWarning(ctlTextBoxItemSelected txtBox, string strWaring)
        {
            frmWarning frm = new frmWarning();
            frm.m_GetWaring = strWaring;
            Point p = txtBox.Parent.PointToScreen(txtBox.Location);
            p.Offset(-50, -(frm.Height - txtBox.Height / 2));
            frm.Location = p;
            frm.Show();
        }
        /// <summary>
        /// Panel and GroupBox line the warning up with the control's left edge instead of shifting
        /// it 50 pixels left.
        /// </summary>
        public static void m_mthShowWarning(Panel txtBox, string strWaring)
        {
            frmWarning frm = new frmWarning();
            frm.m_GetWaring = strWaring;
            Point p = txtBox.Parent.PointToScreen(txtBox.Location);
            p.Offset(0, -(frm.Height - txtBox.Height / 2));
            frm.Location = p;
            frm.Show();
        }
        public static void m_mthShowWarning(GroupBox txtBox, string strWaring)
        {
            frmWarning frm = new frmWarning();
            frm.m_GetWaring = strWaring;
            Point p = txtBox.Parent.PointToScreen(txtBox.Location);
            p.Offset(0, -(frm.Height - txtBox.Height / 2));
            frm.Location = p;
            frm.Show();
        }
        public static void m_mthShowWarning(ComboBox txtBox, string strWaring)
        {
            frmWarning frm = new frmWarning();
            frm.m_GetWaring = strWaring;
            Point p = txtBox.Parent.PointToScreen(txtBox.Location);
            p.Offset(-50, -(frm.Height - txtBox.Height / 2));
            frm.Location = p;
            frm.Show();
        }
        /// <summary>
        /// Uses the grid rule: the warning's top-left corner goes to the list's centre.
        /// </summary>
        public static void m_mthShowWarning(ListView txtBox, string strWaring)
        {
            frmWarning frm = new frmWarning();
            frm.m_GetWaring = strWaring;
            Point p = txtBox.Parent.PointToScreen(txtBox.Location);
            p.X += txtBox.Width / 2;
            p.Y += txtBox.Height / 2;
            frm.Location = p;
            frm.Show();
        }
        #region 设置是否播音
        /// <summary>
        /// Centres the warning on the list in the same way as the two-argument overload and also
        /// sets m_isplay on the form.
        /// </summary>
        public static void m_mthShowWarning(ListView txtBox, string strWaring, bool isPlay)
        {
            frmWarning frm = new frmWarning();
            frm.m_isplay = true;
            frm.m_GetWaring = strWaring;
            Point p = txtBox.Parent.PointToScreen(txtBox.Location);
            p.X += txtBox.Width / 2;
            p.Y += txtBox.Height / 2;
            frm.Location = p;
            frm.Show();
        }
        /// <summary>
        /// Uses the control-centre rule shared by the grid overloads.
        /// </summary>
        public static void m_mthShowWarning(ctlDataGrid txtBox, string strWaring)
        {
            frmWarning frm = new frmWarning();
            frm.m_GetWaring = strWaring;
            Point p = txtBox.Parent.PointToScreen(txtBox.Location);
            p.X += txtBox.Width / 2;
            p.Y += txtBox.Height / 2;
            frm.Location = p;
            frm.Show();
        }
        /// <summary>
        /// m_isplay takes the caller's isPlay, and the warning's corner goes to the grid's centre.
        /// </summary>
        public static void m_mthShowWarning(ctlDataGridView_EnterAsTab gridView, string strWaring, bool isPlay)
        {
            frmWarning frm = new frmWarning();
            frm.m_isplay = isPlay;
            frm.m_GetWaring = strWaring;
            Point p = gridView.Parent.PointToScreen(gridView.Location);
            p.X += gridView.Width / 2;
            p.Y += gridView.Height / 2;
            frm.Location = p;
            frm.Show();
        }
        public static void m_mthShowWarning(UCDataGridViewEx gridView, string strWaring, bool isPlay)
        {
            frmWarning frm = new frmWarning();
            frm.m_isplay = isPlay;
            frm.m_GetWaring = strWaring;
            Point p = gridView.Parent.PointToScreen(gridView.Location);
            p.X += gridView.Width / 2;
            p.Y += gridView.Height / 2;
            frm.Location = p;
            frm.Show();
        }
        #endregion
    }
}
