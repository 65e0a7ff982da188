/*
 * Polls an FTP folder for ECG XML files on a timer, matches each one to a patient visit, and shows
 * the outcome in two lists. Loading fills the device combo with FTP settings filtered to this
 * computer, and the listen button copies the chosen row into a fresh FTPHelper and starts the
 * timer. Each tick downloads every listed .xml into a local temp folder. Files with an
 * AnnotatedECG node are saved through the domain controller and removed from the server, or moved
 * to the ECGCannotBinding server folder when no visit is found. The listening flag gates every
 * tick, and a device change clears it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Gui;

namespace jalmeDor.Ris.Opr.ECG.Gui
{
    /// <summary>
    /// ECG监听
    /// </summary>
    public partial class frmECGMonitor : frmMDI_Child_Base
    {
        /// <summary>
        /// Replaced with a new instance each time listening starts, so settings from an earlier
        /// device do not carry over.
        /// </summary>
        private FTPHelper ftp = new FTPHelper();
        private clsDomainController_RISDeviceInfoManage domain = new clsDomainController_RISDeviceInfoManage();

        public frmECGMonitor()
        {
            InitializeComponent();
            UISync.Init(this);
            boxSuccess = new lstBoxFuction(lstboxSuccess);
            boxUnSuccess = new lstBoxFuction(lstboxUnSuccess);
        }

        private void frmECGMonitor_Load(object sender, EventArgs e)
        {
            // 登录的时候获取设备的FTPInfo,并且将信息绑定到下拉菜单中
            DataTable erro;
            // Returns every device's FTP settings; when the table is null the combo stays empty
            // and listening cannot start.
            domain.m_lngGetDeviceFtpInfos(out erro);
            string computername = System.Environment.GetEnvironmentVariable("ComputerName");
            if (erro != null)//根据com过滤
            {
                DataView view = erro.DefaultView;
                // The filter keeps only devices whose collection computer matches this machine's
                // ComputerName, and ToTable binds a copy of those rows.
                view.RowFilter = "COLLECTIONCOMPUTERNAME_VCHR='" + computername + "'";
                cboDevice.DataSource = view.ToTable();
                cboDevice.DisplayMember = "DEVICENAME_VCHAR";

            }
        }

        private void btnListen_Click(object sender, EventArgs e)
        {
            if (!IsListening)
            {
                if (cboDevice.SelectedItem != null)
                {
                    DataRow row = (cboDevice.SelectedItem as DataRowView).Row;
                    ftp = new FTPHelper();
                    ftp.FtpServerIP = row["ftpip_vchr"].ToString().Trim() + ":" + row["ftpport_int"].ToString().Trim();
                    ftp.FtpUserID = row["ftploginname_vchr"].ToString().Trim();
                    ftp.FtpPassword = row["ftppassword_vchr"].ToString().Trim();
                    ftp.ftpURI = "ftp://" + ftp.FtpServerIP + "/";
                    // The interval column is in seconds, so a value of 30 gives a 30000 ms tick; a
                    // non-numeric value makes Convert.ToInt32 throw before the timer starts.
                    timer1.Interval = Convert.ToInt32(row["ftpinterval_int"].ToString().Trim()) * 1000;
                    timer1.Start();
                    IsListening = true;
                }
            }
            else
                IsListening = false;
        }

        /// <summary>
        /// 是否开启监听状态
        /// </summary>
        public bool IsListening
        {
            get { return isListening;}
            // Besides storing the flag, the setter keeps the status label and the button caption
            // in step with it.
            set
            {
                isListening = value;
                if (value)
                { 
                    lblStatus.Text = "连接状态:监听中----";
                    btnListen.Text = "停止监听";
                    
                }
                else
                {
                    lblStatus.Text = "连接状态----";
                    btnListen.Text = "监听";
                }

            }
        }

        private void cboDevice_SelectedValueChanged(object sender, EventArgs e)
        {
            // 当在datasource的combox中选值的时候，ip和端口要相应的变
            IsListening = false;
            lblIP.Text = "IP:" + (cboDevice.SelectedItem as DataRowView).Row["FtpIp_vchr"].ToString().Trim();
            lblPort.Text = "端口:" + (cboDevice.SelectedItem as DataRowView).Row["FtpPort_int"].ToString().Trim();
        }

        /// <summary>
        /// 定时器检索XML文件，然后进行文件的遍历得到fileNAme,然后通过roportName得到文件的日期，最后得到xml文件的具体信息
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (IsListening)
            {
                UISync.Execute(()=>
                    {
                        try
                        {
                            String[] fileNameList = ftp.GetFileList("*.xml");
                            // This return leaves only the lambda passed to UISync.Execute, so the
                            // tick simply ends.
                            if (fileNameList == null) return;
                            for (int i = 0; i < fileNameList.Length; i++)
                            {
                                // 在本地创建文件夹
                                string strDestFolder = Path.Combine(Environment.CurrentDirectory, "ECGTempDownLoad");
                                if (!Directory.Exists(strDestFolder)) Directory.CreateDirectory(strDestFolder);

                                // 本地文件路径
                                String destFileName = Path.GetFullPath(Path.Combine(strDestFolder, fileNameList[i]));
                                string strDestRoot = Path.GetFullPath(strDestFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                                // A listed name whose full path resolves outside the temp folder,
                                // for example one containing "..\", is skipped and stays on the
                                // server.
                                if (!destFileName.StartsWith(strDestRoot, StringComparison.OrdinalIgnoreCase)) continue;

                                try
                                {
                                    // An existing local copy is reused instead of downloaded
                                    // again.
                                    if (!File.Exists(destFileName))
                                    {
                                        ftp.FtpDownload(fileNameList[i], destFileName, true);
                                    }

                                    // 载入xml 文档
                                    XmlDocument xmldoc = new XmlDocument();
                                    // With no resolver, Load does not fetch external DTDs or
                                    // entities named in the file.
                                    xmldoc.XmlResolver = null;
                                    xmldoc.Load(destFileName);
                                    if (XmlDocumentHelp.ExistsNode("AnnotatedECG", xmldoc))
                                    {
                                        //文件名
                                        string strFileNameRule = fileNameList[i].Split('_')[0];
                                        string strFileNameDateOrg = fileNameList[i].Split('_')[1].Replace(".xml", "");
                                        // Of the 14 digits, the first 4 are the year, then 2 each
                                        // for month, day, hour and minute, and the rest are
                                        // seconds; a shorter or non-numeric part throws and sends
                                        // the file to the catch below.
                                        int intYear = int.Parse(strFileNameDateOrg.Remove(4));
                                        int intMonth = int.Parse(strFileNameDateOrg.Remove(0, 4).Remove(2));
                                        int intDay = int.Parse(strFileNameDateOrg.Remove(0, 6).Remove(2));
                                        int intHour = int.Parse(strFileNameDateOrg.Remove(0, 8).Remove(2));
                                        int intMinute = int.Parse(strFileNameDateOrg.Remove(0, 10).Remove(2));
                                        int intSecond = int.Parse(strFileNameDateOrg.Remove(0, 12));
                                        DateTime reportDate = new DateTime(intYear, intMonth, intDay, intHour, intMinute, intSecond);
                                        string XmlContent = File.ReadAllText(destFileName);
                                        string s_VisitID_vchr = null;
                                        domain.m_lngFindPaitentId(strFileNameRule, out s_VisitID_vchr);

                                        if (!string.IsNullOrEmpty(s_VisitID_vchr))
                                        {
                                            // The device Id comes from the combo row selected at
                                            // tick time, and the full XML text is stored with the
                                            // record.
                                            long a = domain.m_lngAddPatientEcgFileInfo(fileNameList[i], s_VisitID_vchr, reportDate, "", (cboDevice.SelectedItem as DataRowView).Row["Id_vchr"].ToString().Trim(), XmlContent);

                                            // 上传成功
                                            if (a > 0)
                                            {
                                                // The server file is deleted only after a positive
                                                // result; otherwise it stays there and the next tick
                                                // tries it again.
                                                ftp.Delete(fileNameList[i]);
                                                XmlContent box = new XmlContent();
                                                box.XmlName = fileNameList[i];
                                                box._XmlContent = XmlContent;
                                                boxSuccess.AddItem(box);
                                            }
                                        }
                                        else
                                        {
                                            // The folder is created on demand before the local
                                            // copy is uploaded into it and the original removed.
                                            if (!ftp.DirectoryExist("ECGCannotBinding"))
                                                ftp.MakeDir("ECGCannotBinding");
                                            ftp.FtpUploadBroken(destFileName, "ECGCannotBinding");
                                            ftp.Delete(fileNameList[i]);
                                            XmlContent box = new XmlContent();
                                            box.XmlName = fileNameList[i];
                                            box._XmlContent = XmlContent;
                                            boxUnSuccess.AddItem(box);
                                        }
                                    }
                                    // The local copy is removed whether or not the document had an
                                    // AnnotatedECG node; a file without that node is left on the
                                    // server and downloaded again on later ticks.
                                    File.Delete(destFileName);
                                }
                                catch (Exception x)
                                {
                                    clsLogText log = new clsLogText();
                                    log.LogError(x);
                                    if (!ftp.DirectoryExist("ECGCannotBinding"))
                                        ftp.MakeDir("ECGCannotBinding");



                                    // Moving to ECGCannotBinding needs the local copy; if the
                                    // download itself failed, the server file is left for the next
                                    // tick and the local copy of a failed file is kept.
                                    if (File.Exists(destFileName))
                                    {
                                        ftp.FtpUploadBroken(destFileName, "ECGCannotBinding");
                                        ftp.Delete(fileNameList[i]);
                                        XmlContent box = new XmlContent();
                                        box.XmlName = fileNameList[i];
                                        // Content is left empty because the failure may have come
                                        // before the XML was read.
                                        box._XmlContent = "";
                                        boxUnSuccess.AddItem(box);
                                    }
                                }
                            }
                        }
                        catch (Exception x)
                        {
                            // Catches failures outside the per-file handling, such as listing the
                            // server folder, so one bad tick does not stop the timer.
                            clsLogText log = new clsLogText();
                            log.LogError(x);
                        }
                    
                    });
            }
        }

        #region 事件

        class XmlContent
        {
            public string XmlName;
            public string _XmlContent;
        }

        lstBoxFuction boxSuccess;
        lstBoxFuction boxUnSuccess;
        bool isListening;

        /// <summary>
        /// Holds each entry both in this list and, by name only, in the bound ListBox, so both stay
        /// in step only if items go through these methods.
        /// </summary>
        class lstBoxFuction : List<XmlContent>
        {
            ListBox box;
            
            public lstBoxFuction(ListBox Box) 
            {
                this.box = Box;
            }
            public void AddItem(XmlContent item)
            {
                this.box.Items.Add(item.XmlName);
                this.Add(item);
            }
            public void RemoveItem(XmlContent item)
            {
                // ListBox.Items.Remove takes out the first entry with an equal name, so duplicate
                // names leave the other copies in place.
                this.box.Items.Remove(item.XmlName);
                this.Remove(item);
            }

            public void ClearItem()
            {
                this.box.Items.Clear();
                this.Clear();
            }
        }

        private void lstboxSuccess_Click(object sender, EventArgs e)
        {
        }

        #endregion

        private void frmECGMonitor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stopping before disposal ensures no further tick runs against a closing form.
            this.timer1.Stop();
            this.timer1.Dispose();
        }
    }
}
