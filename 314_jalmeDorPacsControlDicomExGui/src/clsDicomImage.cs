using System;
using System.Drawing;

namespace jalmeDor.Pacs.Control.Dicom_Ex.Gui
{
    /// <summary>
    /// dicom图像类
    /// </summary>
    public class clsDicomImage
    {
        /// <summary>
        /// sop uid
        /// </summary>
        public string m_strUID;

        /// <summary>
        /// 评论
        /// </summary>
        public string m_strComment;

        /// <summary>
        /// 小图
        /// </summary>
        public Image m_objSmallImage;

        /// <summary>
        /// 窗宽
        /// </summary>
        public Int32 m_intWin;

        /// <summary>
        /// 窗位
        /// </summary>
        public Int32 m_intLevel;
    }
}
