namespace jalmeDor.Pacs.Control.Dicom_Ex.Gui
{
    /// <summary>
    /// 合并图像: opens the merge dialog on the viewer ("MA"); OK reapplies high quality.
    /// </summary>
    public class SetMegreOperator : clsVbOperator
    {
        public SetMegreOperator(ctlViewBox viewBox)
            : base(viewBox)
        {
        }

        public override void Operator()
        {
            frmMegre megre = new frmMegre(m_viewBox.axViewBox, "MA");
            if (megre.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                //重新贴图
                this.ApplyHighQuality();
            }
        }
    }

    /// <summary>
    /// 删除合并: undoes the merge of the viewer's active cell.
    /// </summary>
    public class RemoveMerge : clsVbOperator
    {
        public RemoveMerge(ctlViewBox viewBox)
            : base(viewBox)
        {
        }

        public override void Operator()
        {
            int index = m_viewBox.ViewBox.GetActiveCellIndex();
            m_viewBox.ViewBox.RemoveMerge(index);
        }
    }
}
