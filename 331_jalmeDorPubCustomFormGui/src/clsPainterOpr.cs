using System;
using System.Windows.Forms;
using System.Drawing;

using jalmeDor;

namespace jalmeDor.Pub.CustomForm.Gui
{
    public class clsPainterOpr : IControlOpr
    {
        #region IControlOpr 成员

        /// <summary>
        /// Encodes the image as JPEG, then Base64. This string is the stored value of the control,
        /// so Write must be given the same format.
        /// </summary>
        private String ImgToBase64String(Image objDestImage)
        {
            string returnImage = "转换错误";
            try
            {
                Bitmap objBitmapImage = new Bitmap(objDestImage);
                System.IO.MemoryStream objMemoryStream = new System.IO.MemoryStream();
                objBitmapImage.Save(objMemoryStream, System.Drawing.Imaging.ImageFormat.Jpeg);
                byte[] objBuffer = new byte[objMemoryStream.Length];
                objMemoryStream.Position = 0;
                objMemoryStream.Read(objBuffer, 0, (int)objMemoryStream.Length);
                objMemoryStream.Close();
                returnImage = Convert.ToBase64String(objBuffer);
            }
            catch(Exception ex)        
            {                
                throw new Exception("ImgToBase64String 转换失败\nException:" + ex.Message);
            }    
            return returnImage;
        }

        /// <summary>
        /// Reverses ImgToBase64String. Invalid Base64 or undecodable image data is rethrown as an
        /// Exception with the original message appended.
        /// </summary>
        private Image Base64StringToImage(string strBase64Image)
        {
            Image returnImage = null;
            try
            {
                byte[] objBuffer = Convert.FromBase64String(strBase64Image);
                System.IO.MemoryStream objMemoryStream = new System.IO.MemoryStream(objBuffer);
                Bitmap objBitmapImage = new Bitmap(objMemoryStream);
                returnImage = (Image)objBitmapImage;
                objMemoryStream.Close();
            }
            catch(Exception ex)
            {               
                throw new Exception("Base64StringToImage 转换失败\nException：" + ex.Message);
            }            
            return returnImage;
        }


        /// <summary>
        /// Only the background image is stored. ReadXML returns an empty string, so no XML value is
        /// kept for this control.
        /// </summary>
        public string Read(Control p_ctl)
        {
            jalmeDor.Base.ValueObject.clsPictureBoxValue picBoxValue = new jalmeDor.Base.ValueObject.clsPictureBoxValue();
            picBoxValue = ((ctlPainter)p_ctl).m_objGetOnePicValue();
            return ImgToBase64String(picBoxValue.m_imgBack);
        }

        public void Clear(Control p_ctl)
        {
            ((ctlPainter)p_ctl).m_mthClear();
        }

        /// <summary>
        /// p_strXMLValue is ignored, and p_strValue must be the Base64 text produced by Read.
        /// </summary>
        public void Write(Control p_ctl, string p_strValue, string p_strXMLValue)
        {
            ((ctlPainter)p_ctl).m_BmpCurImage = Base64StringToImage(p_strValue);
        }
        #endregion

        #region IControlOpr 成员


        public string ReadXML(Control p_ctl)
        {
            return string.Empty;
        }

        #endregion
    }
}
