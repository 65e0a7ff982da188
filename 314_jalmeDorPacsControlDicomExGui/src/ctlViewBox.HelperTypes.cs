/*
 * Holds the small types around the view box control: two delegates taking a file path, event
 * arguments carrying an image or a comment with an image UID, patient strings, and per-cell window
 * width, center, rotation and mirror state.
 */
using jalmeDor.Pacs.ValueObject;
using System;
using System.Drawing;
using System.Windows.Forms;
namespace jalmeDor.Pacs.Control.Dicom_Ex.Gui
{
    public partial class ctlViewBox : UserControl
    {
        public delegate void dlgClear(string strFilePath);
        public delegate void dlgGetFilePath(string strFilePath);   
    }
    //步骤报告event
   public class SendReportEventArgs : EventArgs 
   {
       private Image m_imgSend;
       public Image SendImage
       {
           get { return m_imgSend; }
           set { m_imgSend = value; }
       }
       public SendReportEventArgs()
       {
       }
       /// <summary>
       /// Stores the image reference as given; the parameterless constructor leaves it null.
       /// </summary>
       public SendReportEventArgs(Image image)
       {
           m_imgSend = image;
       }
   }
   public class CommentEventArgs:System.EventArgs
   {
       public string m_strComment;
       public string m_strImageUID;

       public CommentEventArgs() { }
       
   }
   /// <summary>
   /// 病人信息
   /// </summary>
   public class clsPatientInfo
   {
       private string m_strPatientName;
       private string m_strHjalririaName;
       private string m_strSex;
       private string m_strAge;

       public string PatientName
       {
           get { return m_strPatientName; }
           set { m_strPatientName = value; }
       }
       public string HjalririaName
       {
           get { return m_strHjalririaName; }
           set { m_strHjalririaName = value; }
       }
       public string Sex
       {
           get { return m_strSex; }
           set { m_strSex = value; }
       }
       public string Age
       {
           get { return m_strAge; }
           set { m_strAge = value; }
       }

       /// <summary>
       /// Age is not a parameter, so it stays null until the Age property is set.
       /// </summary>
       public clsPatientInfo(string patientName,string hjalririaName,string sex)
       {
           m_strPatientName = patientName;
           m_strHjalririaName = hjalririaName;
           m_strSex = sex;
       }
   }
   /// <summary>
   /// 影像格子窗宽窗位及旋转镜像状态
   /// </summary>
   public class CellWindow
   {
       private float  width=0f;
       private float center=0f;
       public int intRotate = 0;
       public bool blnMirrorV = false;
       public bool blnMirrorH = false;
       public bool blnBugnosOperator=false;

       public float fltWidth
       {
           // Only the first nonzero value is kept: setting 400 then 800 leaves 400, and setting 0
           // is ignored, so this property cannot change or reset the width once it is set.
           set { if (this.width == 0 && value != 0) {this.width= value; }}
           get { return this.width; }
       }
       public float fltCenter
       {
           // Same set-once rule as fltWidth: the center keeps its first nonzero value for the life
           // of the object.
           set { if (this.center == 0 && value !=0){this.center = value;}}
           get { return this.center; }
       }
   }
}
