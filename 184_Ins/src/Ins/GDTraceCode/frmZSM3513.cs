using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using jalmeDor.Ins.GDTraceCode.ValueObject;
using jalmeDor.Pub.Utility.WaitForm;

namespace Ins.GDTraceCode
{
    /// <summary>
    /// 药品信息下载(3513)：经 APIProvider.ExcuteDownLoad(交易号 ZSM_3513)下载药品追溯信息文件(zip 或文本)，
    /// 每行以 Tab 分隔：药品标识码(追溯码前7位) 医保编码 药品名称 规格 生产企业；保存到追溯码字典(m_lngUpdateZSMDic)，
    /// 中间件按医保编码对应本院药品。
    /// </summary>
    public class frmZSM3513 : frmZSMQueryBase
    {
        private Button btnSave;

        public frmZSM3513(string YBType)
            : base(YBType)
        {
            this.Text = "药品信息下载(3513)" + (m_enmYBType == enumYBType.GDS ? " - 省平台" : " - 市平台");
            btnQuery.Text = "下载(&D)";
            btnUpload.Visible = false;
            cboState.Visible = false;
            pnlTool.Controls[4].Visible = false;
            btnSave = new Button();
            btnSave.Text = "保存到字典(&S)";
            btnSave.Width = 110;
            btnSave.Click += delegate { m_mthSave(); };
            pnlTool.Controls.Add(btnSave);
        }

        /// <summary>
        /// 下载并解析
        /// </summary>
        protected override void m_mthQuery()
        {
            APIProvider objApi = new APIProvider(m_enmYBType);
            RequestApi3513_Vo req = new RequestApi3513_Vo();
            req.data = new RequestApi3513_data_Vo { begntime = m_strBegin, endtime = m_strEnd };
            HttpResult result = null;
            WaittingUI.WaittingForWork("正在下载，请稍侯...", (o) =>
            {
                result = objApi.ExcuteDownLoad(req);
            });
            if (result == null || result.ResultByte == null || result.ResultByte.Length == 0)
            {
                MessageBox.Show("药品信息下载失败，请查看日志。", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DataTable dt = m_dtParse(result.ResultByte);
            m_mthBind(dt);
        }

        /// <summary>
        /// zip 取第一个文件，逐行按 Tab 拆分
        /// </summary>
        internal static DataTable m_dtParse(byte[] p_bytData)
        {
            string strText;
            if (p_bytData.Length > 4 && p_bytData[0] == 'P' && p_bytData[1] == 'K')
            {
                using (ZipInputStream zis = new ZipInputStream(new MemoryStream(p_bytData)))
                {
                    ZipEntry entry;
                    strText = "";
                    while ((entry = zis.GetNextEntry()) != null)
                    {
                        if (!entry.IsFile)
                            continue;
                        using (StreamReader sr = new StreamReader(zis, Encoding.UTF8))
                        {
                            strText = sr.ReadToEnd();
                        }
                        break;
                    }
                }
            }
            else
            {
                strText = Encoding.UTF8.GetString(p_bytData);
            }
            DataTable dt = new DataTable();
            foreach (string strCol in new string[] { "codepre7_chr", "ybcode_vchr", "medicinename_vchr", "medspec_vchr", "productor_vchr" })
                dt.Columns.Add(strCol);
            foreach (string strLine in strText.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] arr = strLine.Split('\t');
                if (arr.Length < 2 || arr[0].Trim().Length != 7)
                    continue;
                DataRow dr = dt.NewRow();
                for (int i = 0; i < dt.Columns.Count && i < arr.Length; i++)
                    dr[i] = arr[i].Trim();
                dt.Rows.Add(dr);
            }
            return dt;
        }

        private void m_mthSave()
        {
            DataTable dt = dgvData.DataSource as DataTable;
            if (dt == null || dt.Rows.Count == 0)
            {
                MessageBox.Show("没有可保存的药品信息。", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DataTable dtSave = dt.Copy();
            if (dtSave.Columns.Contains("选择"))
                dtSave.Columns.Remove("选择");
            long lngRes = 0;
            WaittingUI.WaittingForWork("正在保存，请稍侯...", (o) =>
            {
                lngRes = m_objSvc.m_lngUpdateZSMDic(dtSave);
            });
            MessageBox.Show(lngRes > 0 ? "保存成功。" : "保存失败。", "温馨提示", MessageBoxButtons.OK, lngRes > 0 ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
        }
    }
}
