using System.Drawing;
using System.Drawing.Imaging;

using System.IO;
using jalmeDor.Ana.ValueObject;



namespace jalmeDor.Ana.Dict.Gui
{
    /// <summary>
    /// 记事字典--内容建模，记事分类字典， (点击次数状态字典--在记事对像里)
    /// </summary>
    public class clsCtl_AnaEvent
    {
        private clsDcl_AnaEvent m_objDomain;

        /// <summary>
        /// 字典构造函数
        /// </summary>
        public clsCtl_AnaEvent()
        {
            m_objDomain = new clsDcl_AnaEvent();
        }

        /// <summary>
        /// Both images are converted to bytes before storing. Neither may be null, since conversion
        /// calls Save on it.
        /// </summary>
        public long m_lngAddNewEvent(
            string strDesc,
            Image imgBig,
            Image imgSmall,
            string p_strEventTypeID,
            string p_strCustomEventID,
            int p_intIsMust)
        {
            return m_objDomain.m_lngSetEventImage(
                strDesc,
                m_mthConvertImage2Byte(imgBig),
                m_mthConvertImage2Byte(imgSmall),
                p_strEventTypeID,
                p_strCustomEventID,
                p_intIsMust);
        }

        /// <summary>
        /// 转换数据为指定格式
        /// </summary>
        /// <param name="p_bytImage"></param>
        /// <returns></returns>
        public Image m_mthConvertByte2Image(byte[] p_bytImage)
        {
            Image m_ObjImage = null;
            if (p_bytImage != null)
            {
                MemoryStream m_ObjStream = new MemoryStream(p_bytImage);
                // The stream is not disposed, because a GDI+ bitmap built from a stream needs that
                // stream for its whole lifetime. A null array returns null.
                m_ObjImage = new Bitmap(m_ObjStream);
            }
            return m_ObjImage;
        }

        /// <summary>
        /// 转换数据为byte[]
        /// </summary>
        /// <param name="imgData"></param>
        /// <returns></returns>
        public byte[] m_mthConvertImage2Byte(Image imgData)
        {
            var memoryStream = new MemoryStream();
            // The image's own RawFormat is kept when an encoder exists for it, else PNG is used,
            // so the stored bytes load back with m_mthConvertByte2Image.
            ImageFormat fmt = System.Array.Exists(ImageCodecInfo.GetImageEncoders(), c => c.FormatID == imgData.RawFormat.Guid)
                ? imgData.RawFormat
                : ImageFormat.Png;
            imgData.Save(memoryStream, fmt);
            return memoryStream.ToArray();
            
        }
    }
}
