/*
 * Operator edits the comment on the image in the active cell through a modal dialog. The image is
 * looked up by the cell's image index, and the dialog shows its thumbnail and current comment. On
 * OK with a change, the text is stored on the image and CommentEvent is raised with the comment
 * and the image UID.
 */
namespace jalmeDor.Pacs.Control.Dicom.Gui
{
    //添加注释
    public class CommentOperator : clsVbOperator
    {
       
        public CommentOperator(ctlViewBox viewBox)
            : base(viewBox)
        { 
        }

        public override void Operator()
        {
            frmImageComment fic = new frmImageComment();
            int imgIndex=m_viewBox.axViewBox.GetImageIndexOfCell(
                m_viewBox.Current.m_activeCellIndex);
            // If the cell has no loaded image, the operation ends before the dialog is shown.
            if(!m_viewBox.m_lstImage.ContainsKey(imgIndex))
                return ; 
            clsDicomImage dicomImage=m_viewBox.m_lstImage[imgIndex];
            fic.m_picDicom.Image = dicomImage.m_objSmallImage;
            fic.m_txtComment.Text = dicomImage.m_strComment;
            if (fic.ShowDialog() == System.Windows.Forms.DialogResult.OK && fic.m_blnIsChange)
            {
                dicomImage.m_strComment = fic.m_txtComment.Text;
            
                CommentEventArgs args = new CommentEventArgs();
                args.m_strComment = fic.m_txtComment.Text;
                args.m_strImageUID = dicomImage.m_strUID;
                if (m_viewBox.CommentEvent != null)
                    m_viewBox.CommentEvent.Invoke(this, args);

            }
            
        }
    }
}
