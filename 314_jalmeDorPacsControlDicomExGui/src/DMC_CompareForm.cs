/*
 * Data types that only store values: an EventArgs carrying an image, an EventArgs carrying a
 * comment with an image UID, a patient record of string fields, and per-window settings. Only
 * CellWindowCompare has logic: width and center each keep their first nonzero value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Pacs.Control.Dicom_Ex.Gui
{
    public class SendReportEventArgsCompare : EventArgs
    {
        private Image m_imgSend;
        public Image SendImage
        {
            get { return m_imgSend; }
            set { m_imgSend = value; }
        }
        public SendReportEventArgsCompare()
        {
        }

        /// <summary>
        /// The image reference is stored as given, even null; the parameterless constructor leaves
        /// SendImage null until it is set.
        /// </summary>
        public SendReportEventArgsCompare(Image image)
        {
            this.m_imgSend = image;
        }
    }

    public class CommentEventArgsCompare : EventArgs
    {
        public string m_strComment;
        public string m_strImageUID;

        public CommentEventArgsCompare()
        {
        }

    }

    public class clsPatientInfoCompare
    {
        /// <summary>
        /// 病人姓名
        /// </summary>
        private string m_strPatientName;
        public string PatientName
        {
            get { return m_strPatientName; }
            set { m_strPatientName = value; }
        }

        /// <summary>
        /// 医院名称
        /// </summary>
        private string m_strHjalririaName;
        public string HjalririaName
        {
            get { return m_strHjalririaName; }
            set { m_strHjalririaName = value; }
        }

        /// <summary>
        /// 病人性别
        /// </summary>
        private string m_strSex;
        public string Sex
        {
            get { return m_strSex; }
            set { m_strSex = value; }
        }

        /// <summary>
        /// 病人年龄
        /// </summary>
        private string m_strAge;
        public string Age
        {
            get { return m_strAge; }
            set { m_strAge = value; }
        }

        /// <summary>
        /// 增加病人信息构造函数
        /// </summary>
        public clsPatientInfoCompare(string patientName, string hjalririaName, string sex)
        {
            // Age is not a constructor argument, so it stays null until the Age property is
            // assigned.
            this.m_strPatientName = patientName;
            this.m_strHjalririaName = hjalririaName;
            this.m_strSex = sex;
        }

    }

    //一个图像窗口数据
    public class CellWindowCompare
    {
        /// <summary>
        /// Set-once rule: a value is stored only while width is still 0 and the new value is
        /// nonzero. For example, setting 400 and then 80 leaves 400, while setting 0 first changes
        /// nothing.
        /// </summary>
        public float fltWidth
        {
            get { return width; }
            set
            {
                if (this.width == 0 && value != 0)
                {
                    width = value;
                }
            }
        }
        /// <summary>
        /// Same first-nonzero rule as fltWidth, so center can never be set back to 0 through this
        /// property.
        /// </summary>
        public float fltCenter
        {
            get { return center; }
            set
            {
                if (this.center == 0 && value != 0)
                {
                    center = value;
                }
            }
        }
        private float width = 0f;
        private float center = 0f;
        /// <summary>
        /// These fields have no guard, so every assignment overwrites them.
        /// </summary>
        public int intRotate = 0;
        public bool blnMirrorV = false;
        public bool blnMirrorH = false;
        public bool blnBugnosOperator = false;
    }    
}
