/*
 * Describes one picture of an image report: its ID, owning report ID, index, flag, the Image and
 * its raw bytes. Assigning m_objImage also copies the image's pixel width and height into
 * m_fltWidth and m_fltHeight. The static m_szGetLargestSize scans an array of these pictures and
 * returns the largest width and the largest height found.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace com.obsania.jalmeDor.ValueObject
{
    [Serializable]
    public class clsImageReportPicture : com.obsania.jalmeDor.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 图片ID
        /// </summary>
        public string m_strPictureID = "";
        /// <summary>
        /// 报告ID
        /// </summary>
        public string m_strReportID = "";
        /// <summary>
        /// 图片序号
        /// </summary>
        public int m_intIndexNO = 0;
        /// <summary>
        /// 图片标志
        /// </summary>
        public int m_intPictureFlag = 0;
        /// <summary>
        /// 图片
        /// </summary>
        private Image m_objImageValue = null;
        /// <summary>
        /// m_fltWidth and m_fltHeight are public and can also be written directly, so they match
        /// the image only if it was last set through this property.
        /// </summary>
        public Image m_objImage
        {
            get
            {
                return m_objImageValue;
            }
            set
            {
                m_objImageValue = value;
                // Assigning null keeps the previous width and height rather than resetting them to
                // zero.
                if (m_objImageValue != null)
                {
                    m_fltWidth = m_objImageValue.Width ;
                    m_fltHeight = m_objImageValue.Height ;
                }
            }
        }
        /// <summary>
        /// 图片宽度
        /// </summary>
        public float m_fltWidth = 0;
        /// <summary>
        /// 图片高度
        /// </summary>
        public float m_fltHeight = 0;
        /// <summary>
        /// 图片数据
        /// </summary>
        public Byte[] m_objByteArr = null;

        /// <summary>
        /// 从图片集合中获取图片尺寸
        /// </summary>
        /// <param name="objPicArr">图片集合</param>
        /// <returns>图片尺寸</returns>
        public static SizeF m_szGetLargestSize(clsImageReportPicture[] objPicArr)
        {

            // The two maxima are found independently: pictures of 100x300 and 200x150 give
            // 200x300, a size that neither picture has.
            float fltWidth = 0;
            float fltHeight = 0;
            // A null array gives 0x0; null entries are skipped in the loop below.
            if (objPicArr == null) return new SizeF(fltWidth, fltHeight);

            for (int i = 0; i < objPicArr.Length; i++)
            {
                if (objPicArr[i] == null) continue;
                if (objPicArr[i].m_fltWidth > fltWidth)
                    fltWidth = objPicArr[i].m_fltWidth;
                if (objPicArr[i].m_fltHeight > fltHeight)
                    fltHeight = objPicArr[i].m_fltHeight;

            }

            return new SizeF(fltWidth, fltHeight);
        }
    }
}
