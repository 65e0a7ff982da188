using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Base.AutoUpdate.Gui
{
    /// <summary>
    /// 自动更新窗口
    /// Shown by clsUpdateSystem_Client once the update service reports a version other than the
    /// local one. It lists the update server's files (DataManager.Channel, at
    /// DataManager.BaseAddress), downloads each file whose hash differs from the local copy into the
    /// client's folder (sub folders as the server gives them), then writes the new version
    /// (visionNum) into UpdateFiles.xml and closes with DialogResult.OK.
    /// </summary>
    public class frmAutoUpdate : Form
    {
        /// <summary>
        /// 更新状态提示
        /// </summary>
        public Label lblUpdateFiles;
        /// <summary>
        /// 服务端版本号, 更新完成后写入 UpdateFiles.xml
        /// </summary>
        public string visionNum;
        private ProgressBar m_pgbUpdate;
        private string m_strClientDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

        public frmAutoUpdate()
        {
            this.lblUpdateFiles = new Label();
            this.m_pgbUpdate = new ProgressBar();
            this.SuspendLayout();
            this.lblUpdateFiles.Dock = DockStyle.Top;
            this.lblUpdateFiles.Height = 48;
            this.lblUpdateFiles.Name = "lblUpdateFiles";
            this.lblUpdateFiles.TextAlign = ContentAlignment.MiddleLeft;
            this.m_pgbUpdate.Dock = DockStyle.Top;
            this.m_pgbUpdate.Height = 22;
            this.m_pgbUpdate.Name = "m_pgbUpdate";
            this.ClientSize = new Size(460, 90);
            this.Controls.Add(this.m_pgbUpdate);
            this.Controls.Add(this.lblUpdateFiles);
            this.ControlBox = false;
            this.Font = new Font("宋体", 10.5F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frmAutoUpdate";
            this.Padding = new Padding(10);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "系统自动更新";
            this.Shown += new EventHandler(this.frmAutoUpdate_Shown);
            this.ResumeLayout(false);
        }

        private void frmAutoUpdate_Shown(object sender, EventArgs e)
        {
            Thread thUpdate = new Thread(m_mthUpdateFiles);
            thUpdate.IsBackground = true;
            thUpdate.Start();
        }

        /// <summary>
        /// 下载有变化的文件
        /// </summary>
        private void m_mthUpdateFiles()
        {
            string strError = null;
            try
            {
                List<CusFileInfo> lstServerFile = DataManager.Channel.GetFiles();
                List<clsUpdateFileInfo> lstUpdate = new List<clsUpdateFileInfo>();
                foreach (CusFileInfo objFile in lstServerFile)
                {
                    clsUpdateFileInfo objInfo = new clsUpdateFileInfo();
                    objInfo.m_strFileName = objFile.FileName;
                    objInfo.m_strHashValue = objFile.HashValue;
                    objInfo.m_strFilePath_On_Server = objFile.FileDir;
                    objInfo.m_blnIsSubDir = !string.IsNullOrEmpty(objFile.FileDir);
                    objInfo.m_strSubDir = objFile.FileDir;
                    if (HashHelper.strGetHashValue(m_strLocalPath(objInfo)) != objInfo.m_strHashValue)
                    {
                        lstUpdate.Add(objInfo);
                    }
                }
                m_mthSetProgress(0, lstUpdate.Count);
                for (int i = 0; i < lstUpdate.Count; i++)
                {
                    DataManager.SetControlText(this.lblUpdateFiles, "正在更新: " + lstUpdate[i].m_strFileName);
                    m_mthDownload(lstUpdate[i]);
                    m_mthSetProgress(i + 1, lstUpdate.Count);
                }
                m_mthWriteVersion();
                DataManager.SetControlText(this.lblUpdateFiles, "更新完成！");
            }
            catch (Exception ex)
            {
                strError = ex.Message;
            }
            m_mthFinish(strError);
        }

        private string m_strLocalPath(clsUpdateFileInfo p_objInfo)
        {
            string strDirectory = m_strClientDirectory;
            if (p_objInfo.m_blnIsSubDir)
            {
                strDirectory = Path.Combine(strDirectory, p_objInfo.m_strSubDir.Trim('\\', '/'));
            }
            return Path.Combine(strDirectory, p_objInfo.m_strFileName);
        }

        private void m_mthDownload(clsUpdateFileInfo p_objInfo)
        {
            string strLocalPath = m_strLocalPath(p_objInfo);
            string strDirectory = Path.GetDirectoryName(strLocalPath);
            if (!Directory.Exists(strDirectory))
            {
                Directory.CreateDirectory(strDirectory);
            }
            // Written to a temporary file first, so a broken download leaves the old file as it was.
            string strTempPath = strLocalPath + ".download";
            using (Stream objSource = DataManager.Channel.DownloadFileStream(p_objInfo.m_strFileName, p_objInfo.m_strFilePath_On_Server))
            using (FileStream objTarget = new FileStream(strTempPath, FileMode.Create, FileAccess.Write))
            {
                objSource.CopyTo(objTarget);
            }
            File.Copy(strTempPath, strLocalPath, true);
            File.Delete(strTempPath);
        }

        /// <summary>
        /// 记录本地版本号
        /// </summary>
        private void m_mthWriteVersion()
        {
            string strUpdateFilesPath = Path.Combine(m_strClientDirectory, "UpdateFiles.xml");
            XmlDocument objDoc = new XmlDocument();
            objDoc.XmlResolver = null;
            if (File.Exists(strUpdateFilesPath))
            {
                objDoc.Load(strUpdateFilesPath);
            }
            XmlElement objMain = objDoc["Main"];
            if (objMain == null)
            {
                objMain = objDoc.CreateElement("Main");
                objDoc.AppendChild(objMain);
            }
            XmlElement objFiles = objMain["Update_Files"];
            if (objFiles == null)
            {
                objFiles = objDoc.CreateElement("Update_Files");
                objMain.AppendChild(objFiles);
            }
            objFiles.SetAttribute("Version", visionNum);
            objDoc.Save(strUpdateFilesPath);
        }

        private void m_mthSetProgress(int p_intValue, int p_intMax)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<int, int>(m_mthSetProgress), p_intValue, p_intMax);
                return;
            }
            this.m_pgbUpdate.Maximum = Math.Max(p_intMax, 1);
            this.m_pgbUpdate.Value = Math.Min(p_intValue, this.m_pgbUpdate.Maximum);
        }

        private void m_mthFinish(string p_strError)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<string>(m_mthFinish), p_strError);
                return;
            }
            if (p_strError != null)
            {
                MessageBox.Show(this, "自动更新失败：" + p_strError, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.DialogResult = DialogResult.Cancel;
            }
            else
            {
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
