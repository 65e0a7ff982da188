/*
 * Looks up localized text by tag in an embedded resource table of this assembly, through one
 * shared static ResourceManager.
 */
using System.Resources;
using System.Reflection;

namespace Base.Nurse.Report.Designer
{
    public class Language
    {
        static ResourceManager rm = new ResourceManager("Base.Nurse.Report.Designer.Language.Language", typeof(Language).Assembly);

        public Language()
        {

        }

        public static string GetString(string tag)
        {
            return rm.GetString(tag);
        }
    }
}
