/*
 * Saves, reads and moves files and directories for callers, and each method first checks that
 * every path it is given resolves inside the fixed root from GetRootDir. Failures mostly come back
 * as false or null rather than as exceptions, though ReadFile catches nothing and the move methods
 * catch only IOException, which they log to a text file.
 */
using System;
using System.IO;

namespace StoreLib
{
    // Marshaled by reference so it can be used across application domains
    public class FileReceiver : MarshalByRefObject
    {
        public bool SaveFile(String file_path, byte[] file_data)
        {
            bool res = false;
            try
            {
                // Paths outside the root are refused before anything touches the disk.
                if (!IsUnderRoot(file_path))
                {
                    return res;
                }
                String dir_path = Path.GetDirectoryName(file_path);
                // A bare file name such as "a.dcm" has an empty directory part, so it is rejected.
                if (dir_path.Length == 0)
                {
                    res = false;
                    return res;
                }
                String file_name = Path.GetFileName(file_path);
                if (!Directory.Exists(dir_path))
                {
                    DirectoryInfo dir_info = Directory.CreateDirectory(dir_path);
                }
                // FileMode.Create overwrites an existing file of the same name.
                FileStream fs = new FileStream(file_path, FileMode.Create);
                if (fs != null)
                {
                    fs.Write(file_data, 0, file_data.GetLength(0));
                    fs.Close();
                    res = true;
                }
            }
            catch
            {}
            return res;
        }

        public byte[] ReadFile(String file_path)
        {
            byte[] data = null;
            if (IsUnderRoot(file_path) && File.Exists(file_path))
            {
                FileStream fs = new FileStream(file_path, FileMode.Open, FileAccess.Read);
                // The long length becomes an int through its string form, so a file longer than
                // int.MaxValue bytes makes Parse throw.
                int file_size = int.Parse(fs.Length.ToString());
                data = new byte[file_size];
                int bytes_size = fs.Read(data, 0, file_size);
                fs.Close();
                fs.Dispose();
                fs = null;
            }
            return data;
        }
        public String GetRootDir()
        {
            return @"d:\DcmImageArchive";
        }
        private bool IsUnderRoot(String path)
        {
            if (String.IsNullOrEmpty(path))
            {
                return false;
            }
            String full;
            try
            {
                full = Path.GetFullPath(path);
            }
            catch
            {
                return false;
            }
            // Appending the separator makes "d:\DcmImageArchive" into "d:\DcmImageArchive\". A
            // sibling such as "d:\DcmImageArchive2\x" then fails the prefix test, and so does the
            // root itself. Because GetFullPath has already resolved "..",
            // "d:\DcmImageArchive\..\x" becomes "d:\x" and is refused too.
            String root = Path.GetFullPath(GetRootDir()).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
        public bool MoveFilePath(String strOldPath,String strNewPath)
        {
            bool res = false;
            // This moves a whole directory, so both the old and the new location must pass the
            // root check.
            if (IsUnderRoot(strOldPath) && IsUnderRoot(strNewPath) && Directory.Exists(strOldPath))
            {try
                {
                Directory.Move(strOldPath, strNewPath);
                res = true;
                }
             catch(System.IO.IOException error)
            {
                // Only IOException is caught here, for example when the destination already
                // exists. Its message is appended to the log file.
                FileStream file = File.Open(@"D:\ll.txt", FileMode.Append);
                System.IO.StreamWriter sw = new StreamWriter(file);
                sw.WriteLine(error.Message);
                sw.Close();
                res = false;
            }
                return res;
            }
            return res;
        }
        public bool MoveFile(String strOldPath,String strNewPath)
        { bool res = false;
            if (IsUnderRoot(strOldPath) && IsUnderRoot(strNewPath) && File.Exists(strOldPath))
            { try
            {   
                   FileInfo myinfo=new FileInfo(strOldPath);

                // The target directory is everything before the last backslash, so
                // "d:\DcmImageArchive\p1\img.dcm" gives "d:\DcmImageArchive\p1". That directory is
                // created first, because MoveTo does not create missing folders.
                string target_dir = strNewPath.Substring(0, strNewPath.LastIndexOf('\\'));
                if (!Directory.Exists(target_dir))
                {
                    Directory.CreateDirectory(target_dir);
                }
                   myinfo.MoveTo(strNewPath);
                   res = true;
                
            }
            catch (System.IO.IOException error){
                // The log records the old path, the new path and the error message.
                FileStream file = File.Open(@"D:\log3.txt", FileMode.OpenOrCreate);
                System.IO.StreamWriter sw = new StreamWriter(file);
                sw.WriteLine("旧:"+strOldPath);
                sw.WriteLine("新:"+strNewPath);
                sw.WriteLine(error.Message);
                sw.Close();
                res = false; 
            }
            return res;}
            return res;
        }
    }
}
