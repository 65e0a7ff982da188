/*
 * Stores a form's position and size in the current user's registry under RegPath plus the form's
 * Name and restores them later, so forms with the same Name share one entry.
 */
using System;


namespace jalmeDor.Ana.Base.Utility
{
    public class clsWindowPositionHelper
    {
        public static string RegPath = @"Software\jalmeDor\WindowBounds\";
        public static void SaveSize(System.Windows.Forms.Form p_frm)
        {
            try
            {
                // CreateSubKey opens the key or creates it; each value is written as a string, and
                // any failure is ignored.
                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(RegPath + p_frm.Name);
                key.SetValue("Top", p_frm.Location.Y.ToString());
                key.SetValue("Left", p_frm.Location.X.ToString());
                key.SetValue("Width", p_frm.Size.Width.ToString());
                key.SetValue("Height", p_frm.Size.Height.ToString());
            }
            catch
            {
            }
        }
        public static void SetSize(System.Windows.Forms.Form win)
        {
            try
            {
                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RegPath + win.Name);
                // With no saved entry the form keeps its current bounds; a read or conversion
                // failure is swallowed the same way.
                if (key != null)
                {
                    win.Location = new System.Drawing.Point(Convert.ToInt32(key.GetValue("Left").ToString()), Convert.ToInt32(key.GetValue("Top").ToString()));
                    win.Size = new System.Drawing.Size(Convert.ToInt32(key.GetValue("Width").ToString()), Convert.ToInt32(key.GetValue("Height").ToString()));
                }
            }
            catch
            {
            }
        }
    }
}
