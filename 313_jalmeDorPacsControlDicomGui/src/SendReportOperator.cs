/*
 * Operator runs only when SendReportEvent has handlers. It exports the active cell as BMP bytes,
 * decodes them into an Image and invokes the event with that image.
 */
using System.Drawing;
using System.IO;
//发送报告操作
namespace jalmeDor.Pacs.Control.Dicom.Gui
{
   public class SendReportOperator:clsVbOperator
    {
       public SendReportOperator(ctlViewBox viewBox)
            : base(viewBox)
        { 
            
        }

        public override void Operator()
        {
            if (m_viewBox.SendReportEvent != null)
            {

                SendReportEventArgs args = new SendReportEventArgs();

                byte[] datain = (byte[])(m_viewBox.ViewBox.ExportBmp(
                    m_viewBox.Current.m_activeCellIndex));
                //转换成图像
                MemoryStream msIn = new MemoryStream(datain);
                // Image.FromStream needs its stream to stay open for the image's lifetime, so msIn
                // stays undisposed here.
                Image itp = Image.FromStream(msIn);
                args.SendImage = itp;
                m_viewBox.SendReportEvent.Invoke(this, args);
            }
        }
    }
}
