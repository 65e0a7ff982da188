/*
 * Fetches named entries from the project's resource manager as images, and makes icons from them
 * through a bitmap handle.
 */
using System.Drawing;

using jalmeDor.Base.Control.Resources.Properties;

namespace jalmeDor.Base.Control.Resources
{
    public class ResourceExtensions
    {
        /// <summary>
        /// Returns null when no entry has that name or the entry is not an Image.
        /// </summary>
        public static Image getImage(string name) { return Properties.Resources.ResourceManager.GetObject(name) as Image; }

        /// <summary>
        /// The image is copied into a Bitmap because GetHicon is a Bitmap method; a null image
        /// makes the Bitmap constructor throw.
        /// </summary>
        public static Icon getIcon(string name) { return Icon.FromHandle(new Bitmap(ResourceExtensions.getImage(name)).GetHicon()); }
    }
}
