/*
 * Event data wrapping a single System.Drawing Image, set either through the constructor or through
 * the SendImage property.
 */
using System;
using System.Drawing;

namespace jalmeDor
{
    namespace Pacs.Control.Dicom.Gui
    {
        public class SendReportEventArgs : EventArgs
        {
            private Image m_imgSend ;

            public Image SendImage
            {
                set
                {
                    m_imgSend = value;
                }
                get
                {
                    return m_imgSend;
                }
            }

            /// <summary>
            /// Leaves SendImage null until the property is assigned.
            /// </summary>
            public SendReportEventArgs()
            {
            }

            /// <summary>
            /// Stores the reference as given, so the caller and the handler share the same Image
            /// object.
            /// </summary>
            public SendReportEventArgs(Image image)
            {
                m_imgSend = image;
            }
        }
    }
}
