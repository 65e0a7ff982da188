/*
 * Shows, in a fixed dialog, the outpatient records found for one patient card ID. Assigning
 * PatientCardID starts the load: it builds a WHERE clause, queries a service proxy and adds one
 * list row per returned record, with the age computed from the birth date. The list is filled only
 * when the card ID is assigned, so a caller sets it after construction. Each assignment appends
 * rows without clearing earlier ones. Service exceptions are logged, and the list is then left
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.ComponentModel;
using jalmeDor;


namespace jalmeDor.Opd.Base.Gui
{
    /// <summary>
    /// 病人记录
    /// </summary>
    public class frmPatientRecordDialog : Form
    {
        private Button btnClose;
        private ColumnHeader clhCardID;
        private ColumnHeader clhPatientName;
        private ColumnHeader clhSex;
        private ColumnHeader clhAge;
        private ColumnHeader clhPayType;
        private ColumnHeader clhNo;
        private ColumnHeader clhDate;
        private ListView lsvPatient;


        /// <summary>
        /// Starts empty, and a blank value makes LoadOutInfo show an error message instead of
        /// querying.
        /// </summary>
        private string patientCardID = ""; //病人卡号

        private Container components = null;

        public frmPatientRecordDialog()
        {

            InitializeComponent();
        }
        #region 设置函数
        /// <summary>
        /// The setter stores the value before loading, because LoadOutInfo reads it back through
        /// this property.
        /// </summary>
        internal string PatientCardID
        {
            get { return patientCardID; }
            set
            {
                patientCardID = value;

                LoadPatientInfo();
            }
        }
        #endregion

        #region 函数
        private void InitListViewHeader()
        {
            clhNo.Text = "流水号";
            clhDate.Text = "挂号时间";
        }


        private void LoadPatientInfo()
        {
            LoadOutInfo();
        }



       

        /// <summary>
        /// 加载门诊信息
        /// </summary>
        private void LoadOutInfo()
        {
            if (PatientCardID.Trim() == "")
            {
                MessageBox.Show("病人诊疗卡号错误");
                return;
            }

            // Single quotes are doubled, so a card ID such as O'1 becomes the literal 'O''1'.
            string l_strCondition = "WHERE patientcardid_chr='" + PatientCardID.Trim().Replace("'", "''") + "'";
           
            DataTable l_dtbResult=null;
            long l_lngRes = 0;
            Inf_clsSvc_PatientBasicInfo_Query lyrPatientInfo = null;

            try
            {
                lyrPatientInfo = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory
               .Create<Inf_clsSvc_PatientBasicInfo_Query>();
                // If Create or the query throws, l_dtbResult stays null and the null check below
                // skips filling the list.
                l_lngRes = lyrPatientInfo.m_lngGetPatientInfoByAny(l_strCondition, out l_dtbResult);
            }
            catch (Exception l_objEx)
            {
                jalmeDor.Pub.Utility.clsLogText l_objLogger = new jalmeDor.Pub.Utility.clsLogText();
                l_objLogger.LogError("连接中间件iCare.Opd.Base.Svc.clsSvc_PatientBasicInfo_Query)操作异常，" + l_objEx.Message);
            }
            finally
            {
                if (lyrPatientInfo != null)
                {
                    lyrPatientInfo = null;
                }

            }

            if (l_dtbResult != null)
            {
                if (l_dtbResult.Rows.Count >0)
                {
                    for (int i = 0; i < l_dtbResult.Rows.Count; i++)
                    {
                        DateTime l_datBirth = Convert.ToDateTime(l_dtbResult.Rows[i]["birth_dat"].ToString().Trim());
                        // The age text comes from the birth date, the current time returned by
                        // clsOpdPublic and a global enum setting.
                        string l_strAge = jalmeDor.Pub.Utility.clsCalculateAge.m_strCalAge(l_datBirth.ToString("yyyy-MM-dd HH:mm:ss"), clsOpdPublic.m_dtGetCurrentTime(), jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                        // Sub-items are added in the column order set in InitializeComponent: card
                        // ID, name, sex, age, pay type, number and date.
                        ListViewItem l_ltvPatient = new ListViewItem(l_dtbResult.Rows[i]["patientcardid_chr"].ToString().Trim());
                        l_ltvPatient.SubItems.Add(l_dtbResult.Rows[i]["name_vchr"].ToString().Trim());
                        l_ltvPatient.SubItems.Add(l_dtbResult.Rows[i]["sex_chr"].ToString().Trim());
                        l_ltvPatient.SubItems.Add(l_strAge);
                        l_ltvPatient.SubItems.Add(l_dtbResult.Rows[i]["paytypename_vchr"].ToString().Trim());

                        // Parsing through Int64 drops leading zeros, so "000123" is shown as
                        // "123".
                        l_ltvPatient.SubItems.Add(Convert.ToInt64(l_dtbResult.Rows[i]["registerno_chr"].ToString().Trim()).ToString());
                        l_ltvPatient.SubItems.Add(Convert.ToDateTime(l_dtbResult.Rows[i]["registerdate_dat"].ToString().Trim()).ToString("yyyy-MM-dd"));
                        // The row's full ItemArray is kept on the item, so every column can be
                        // read back from a selected row.
                        l_ltvPatient.Tag = l_dtbResult.Rows[i].ItemArray;
                        this.lsvPatient.Items.Add(l_ltvPatient);
                    }
                }
                

            }

           
         
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

       


        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Pressing Esc closes the dialog, because btnClose is the CancelButton and its
        /// DialogResult is Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.lsvPatient = new System.Windows.Forms.ListView();
            this.clhCardID = new System.Windows.Forms.ColumnHeader();
            this.clhPatientName = new System.Windows.Forms.ColumnHeader();
            this.clhSex = new System.Windows.Forms.ColumnHeader();
            this.clhAge = new System.Windows.Forms.ColumnHeader();
            this.clhPayType = new System.Windows.Forms.ColumnHeader();
            this.clhNo = new System.Windows.Forms.ColumnHeader();
            this.clhDate = new System.Windows.Forms.ColumnHeader();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lsvPatient
            // 
            this.lsvPatient.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lsvPatient.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clhCardID,
            this.clhPatientName,
            this.clhSex,
            this.clhAge,
            this.clhPayType,
            this.clhNo,
            this.clhDate});
            this.lsvPatient.FullRowSelect = true;
            this.lsvPatient.GridLines = true;
            this.lsvPatient.Location = new System.Drawing.Point(0, 0);
            this.lsvPatient.Name = "lsvPatient";
            this.lsvPatient.Size = new System.Drawing.Size(552, 208);
            this.lsvPatient.TabIndex = 0;
            this.lsvPatient.UseCompatibleStateImageBehavior = false;
            this.lsvPatient.View = System.Windows.Forms.View.Details;
            // 
            // clhCardID
            // 
            this.clhCardID.Text = "诊疗卡号";
            this.clhCardID.Width = 100;
            // 
            // clhPatientName
            // 
            this.clhPatientName.Text = "姓名";
            this.clhPatientName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clhPatientName.Width = 80;
            // 
            // clhSex
            // 
            this.clhSex.Text = "性别";
            this.clhSex.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clhSex.Width = 50;
            // 
            // clhAge
            // 
            this.clhAge.Text = "年龄";
            this.clhAge.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // clhPayType
            // 
            this.clhPayType.Text = "类型";
            this.clhPayType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clhPayType.Width = 80;
            // 
            // clhNo
            // 
            this.clhNo.Text = "号";
            this.clhNo.Width = 100;
            // 
            // clhDate
            // 
            this.clhDate.Text = "时间";
            this.clhDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clhDate.Width = 80;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(456, 216);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(88, 24);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmPatientRecordDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(554, 247);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lsvPatient);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPatientRecordDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "病人记录";
            this.ResumeLayout(false);

        }
        #endregion

       
    }
}
