/*
 * Event data carrying a comment string and an image UID string as public fields.
 */
using System;

namespace jalmeDor
{
    namespace Pacs.Control.Dicom.Gui
    {
        public class CommentEventArgs:EventArgs
        {
            public string m_strComment;
            public string m_strImageUID;

            public CommentEventArgs()
            { }
        }
    }
}
