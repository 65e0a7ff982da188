/*
 * Carries a captured image to event handlers, either passed to the constructor or assigned later
 * through CapturedImage.
 */
using System;
using System.Drawing;
namespace jalmeDor.Ris.Control
{
    /// <summary>
    /// CapturedEventArgs
    /// </summary>
    public class CapturedEventArgs : EventArgs
    {
        public CapturedEventArgs()
        {
        }
         /// <summary>
        /// image
        /// </summary>
        private Image m_img;
        /// <summary>
        /// Backs onto the same field as the image constructor; the parameterless constructor leaves
        /// it null.
        /// </summary>
        public Image CapturedImage
        {
            get { return m_img; }
            set { m_img = value; }
        }
        /// <summary>
        /// CapturedEventArgs
        /// </summary>
        /// <param name="image"></param>
        public CapturedEventArgs(Image image)
        {
            m_img = image;
        }
    }
}
