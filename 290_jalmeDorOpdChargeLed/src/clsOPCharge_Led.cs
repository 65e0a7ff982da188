/*
 * Shows a patient name and charge total on an LED display by rewriting a five-line text settings
 * file and then launching an external sender program from the same folder. m_mthInit must run
 * before m_mthSend, because it loads the first and fifth lines that m_mthSend writes back; without
 * it those lines are written empty.
 */
using System.Text;
using System.IO;



using jalmeDor;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Opd.Charge.Led
{
    public class clsOPCharge_Led
    {
        private string _strConfigPath = System.Windows.Forms.Application.StartupPath + "\\Opd.Charge.Led\\" +
            clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR + "\\Led\\AA.txt";
        private string _strSendExePath = System.Windows.Forms.Application.StartupPath + "\\Opd.Charge.Led\\" +
            clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR + "\\Led\\send.exe";
        private string _strSendCommExp = "";
        private string _strSendSoundExp = "";

        /// <summary>
        /// Write-only; m_mthInit later overwrites it with the file's fourth line.
        /// </summary>
        public string SendSoundExp    // 语音
        {
            set
            {
                _strSendSoundExp = value;
            }
        }

        private string _srSendLanguaueExp = "";

        public clsOPCharge_Led()
        {
            // Both paths fall back together to the default folder if either per-hjalriria file is
            // missing, so the sender and its settings file always come from the same folder.
            if (!(File.Exists(_strConfigPath) && File.Exists(_strSendExePath)))
            {
                _strConfigPath = System.Windows.Forms.Application.StartupPath + "\\Opd.Charge.Led\\Led\\AA.txt";
                _strSendExePath = System.Windows.Forms.Application.StartupPath + "\\Opd.Charge.Led\\Led\\send.exe";
            }
        }

        public void m_mthInit()
        {
            StreamReader objReader = null;
            try
            {
                objReader = File.OpenText(_strConfigPath);
                // Lines are read by position: line one is kept, lines two and three (name and
                // charge, as m_mthSend writes them) are skipped, and lines four and five follow.
                // ReadLine returns null past the end of a short file, and WriteLine later writes
                // such a null as an empty line.
                _strSendCommExp = objReader.ReadLine();
                objReader.ReadLine();
                objReader.ReadLine();
                _strSendSoundExp = objReader.ReadLine();
                _srSendLanguaueExp = objReader.ReadLine();
                objReader.Close();
            }
            finally { objReader = null; }
        }

        public void m_mthSend(string p_strPatientName, string p_strTotalSum)
        {
            StreamWriter objWriter = null;
            try
            {
                // Passing false overwrites the whole file with the system default encoding, so it
                // keeps the five-line layout that m_mthInit reads.
                objWriter = new StreamWriter(_strConfigPath, false, Encoding.Default);
                objWriter.WriteLine(_strSendCommExp);
                objWriter.WriteLine("name=" + p_strPatientName);
                objWriter.WriteLine("charge=" + p_strTotalSum);
                objWriter.WriteLine("sound=11");
                objWriter.WriteLine(_srSendLanguaueExp);
                objWriter.Close();
            }
            finally { objWriter = null; }

            System.Diagnostics.Process app = null;
            try
            {
                app = new System.Diagnostics.Process();
                app.StartInfo.FileName =
                _strSendExePath;
                // Start does not wait for send.exe to finish, and Close only frees this Process
                // object, not the running program.
                app.Start();
                app.Close();
            }
            finally { app = null; }
        }
    }
}
