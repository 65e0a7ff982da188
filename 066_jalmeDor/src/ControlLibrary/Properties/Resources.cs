// Properties.Resources of the ControlLibrary assembly (the designer's Resources.resx is not in the tree):
// the ResourceManager reads Properties/Resources.resx, which holds no images, so GetObject(name) returns null.
namespace ControlLibrary.Properties
{
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("ControlLibrary.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
