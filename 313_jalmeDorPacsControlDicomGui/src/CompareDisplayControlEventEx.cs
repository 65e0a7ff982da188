/*
 * Plain data carriers with no logic beyond storing values. There are two EventArgs subclasses: one
 * carries an image and the other a comment with its image UID. There is also a patient record, a
 * set of per-cell window and orientation settings, and a DICOM image record holding a UID, a
 * comment, a small image and two window integers. None of these types calls another.
 */
using System;
using System.Drawing;
using AxVBoxLib;
namespace jalmeDor.Pacs.Control.Dicom.Gui
{
    public class SendReportEventArgsCompare : EventArgs
    {
        private Image m_imgSend = null;
        public System.Drawing.Image SendImage
        {
            get { return m_imgSend; }
            set { m_imgSend = value; }
        }
        public SendReportEventArgsCompare()
            : base()
        {
        }

        /// <summary>
        /// The constructor stores the caller's Image reference, so handlers receive that same
        /// object.
        /// </summary>
        public SendReportEventArgsCompare(Image image)
        {
            m_imgSend = image;
        }

        
    }
    public class CommentEventArgsCompare : EventArgs
    {
        /// <summary>
        /// Both fields are public and stay null until the code raising the event assigns them.
        /// </summary>
        public System.String m_strComment = null;

        public System.String m_strImageUID = null;
        public CommentEventArgsCompare()
            : base()
        {
        }
    }
    public class clsPatientInfoCompare
    {
        private System.String m_strPatientName = null;
        private System.String m_strHjalririaName = null;
        private System.String m_strSex = null;
        private System.String m_strAge = null;
        /// <summary>
        /// Age is not part of the constructor, so it stays null until set through its property.
        /// </summary>
        public clsPatientInfoCompare(System.String patientName, System.String hjalririaName, System.String sex)
        {
            m_strPatientName = patientName;
            m_strHjalririaName = hjalririaName;
            m_strSex = sex;
        }

        public System.String PatientName
        {
            get { return m_strPatientName; }
            set { m_strPatientName = value; }
        }
        public System.String HjalririaName
        {
            get { return m_strHjalririaName; }
            set { m_strHjalririaName = value; }
        }
        public System.String Sex
        {
            get { return m_strSex; }
            set { m_strSex = value; }
        }
        public System.String Age
        {
            get { return m_strAge; }
            set { m_strAge = value; }
        }
    }
    public class CellWindowCompare 
    {
        private float width;
        public float fltWidth
        {
            get
            {
                return width;
            }
            set 
            {
                // Width can be written once. A nonzero value is accepted only while the stored
                // width is still 0. For example, setting 400 and then 200 leaves 400. Setting 0 is
                // ignored, so this property cannot reset the width.
                if (width == 0 && value != 0)
                {
                    width = value;                	
                }
            }
        }
        private float center;
        public float fltCenter
        {
            get
            {
                return center;
            }
            set
            {
                // Center follows the same rule as width: the first nonzero value sticks, and later
                // values are ignored.
                if (center == 0 && value != 0)
                {
                    center = value;
                }
            }
        }
        /// <summary>
        /// Unlike width and center, these fields have no guard and can be overwritten freely.
        /// </summary>
        public int intRotate = 0;
        public bool blnMirrorV = false;
        public bool blnMirrorH = false;
        public bool blnBugnosOperator = false;
    }
    public class clsDicomImage
    {
        public System.String m_strUID = null;
        public System.String m_strComment = null;
        public Image m_objSmallImage=null;
        /// <summary>
        /// Without initializers, both integers start at 0.
        /// </summary>
        public System.Int32 m_intWin;
        public System.Int32 m_intLevel;
    }

}
