/*
 * Writes text to a file in the system default encoding, asking the user before it replaces a file
 * that already exists.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace Base.Nurse.Report.Designer.Source.UI
{
    class SaveSQL
    {

        //保存文件函数
        public void SaveFile(string filePath, string content)
        {
            try
            {
                if (System.IO.File.Exists(filePath))
                {
                    DialogResult rr = MessageBox.Show("是否确认覆盖原有文件?", "信息提示", MessageBoxButtons.YesNo);
                    // Only a Yes answer replaces the file; deleting it first makes AppendAllText
                    // write fresh content instead of adding to the old text.
                    if (rr.ToString().Equals("Yes"))
                    {
                        File.Delete(filePath);
                        System.IO.File.AppendAllText(filePath, content, System.Text.Encoding.Default);
                    }
                    else
                    {
                        return;
                    }
                    
                }
                else
                {
                    System.IO.File.AppendAllText(filePath, content, System.Text.Encoding.Default);
                }
                
            }
            catch (Exception err)
            {
                // Any failure is shown in a message box instead of being thrown, so the caller
                // cannot tell whether the write happened.
                MessageBox.Show(err.Message);
            }
        }


    }
}
