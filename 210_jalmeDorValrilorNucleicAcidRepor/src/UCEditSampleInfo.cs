/*
 * Edits the person details of one sample record in a panel laid over a mask that covers the parent
 * control. Show stores the record and attaches the mask, and Load then copies the record into the
 * fields. Save checks the fields and keeps a clone of the record before writing. It then copies
 * the edited values into that same record and passes both to ModifySampleinfo. The platform button
 * looks up records by barcode in a waiting worker and lets the user pick one to refill the fields.
 */
using Valrilor.NucleicAcidReport.Vo;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Pub.Utility.WaitForm;

namespace jalmeDor.Valrilor.NucleicAcidReport.Gui
{
    public partial class UCEditSampleInfo : UserControl
    {
        private SampleGetResponse_Vo sampleInfoVO;
        private UCMaskLayer mask = new UCMaskLayer();

        public UCEditSampleInfo()
        {
            InitializeComponent();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // 0x02000000 is the Win32 WS_EX_COMPOSITED extended style, which double-buffers
                // painting of this control together with its child controls.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        public void Show(Control parentControl, SampleGetResponse_Vo vo)
        {
            // Centers the control in the parent; for example, a 806x557 parent and this 406x357
            // control give (200, 100).
            this.Location = new Point((parentControl.Width - this.Width) / 2, (parentControl.Height - this.Height) / 2);

            // The record is set before the control joins the parent, so the Load handler, which
            // runs when the control first appears, finds it and fills the fields.
            this.sampleInfoVO = vo;
            this.mask.Controls.Add(this);
            this.mask.Location = new Point(0, 0);
            this.mask.Size = parentControl.Size;

            parentControl.Controls.Add(this.mask);
            this.mask.ShowMask();
        }

        /// <summary>
        /// This hides Control.Hide rather than overriding it, so a call through a plain Control
        /// reference reaches the base method and leaves the mask showing.
        /// </summary>
        public void Hide()
        {
            this.mask.HideMask();
        }

        /// <summary>
        /// Closes the panel without saving, and the record keeps its old values.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            this.mask.HideMask();
        }

        private void UCEditSampleInfo_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, Color.FromArgb(205, 205, 205), ButtonBorderStyle.Solid);
        }

        private void UCEditSampleInfo_Load(object sender, EventArgs e)
        {
            FillSampleInfo();
        }

        private void FillSampleInfo()
        {
            if (this.sampleInfoVO != null)
            {
                this.lblBarCode.Text = "样本号：" + this.sampleInfoVO.sampleBarcode;
                this.txtName.Text = this.sampleInfoVO.personName;
                this.txtSex.Text = this.sampleInfoVO.gender;
                this.txtTel.Text = this.sampleInfoVO.phoneNumber;
                this.txtAge.Text = this.sampleInfoVO.age;
                this.txtCertNo.Text = this.sampleInfoVO.identityNumber;
                DateTime dt = DateTime.Now;
                // A null or unparseable sampleDate makes TryParse return false, so the picker
                // shows the current time.
                if (!DateTime.TryParse(this.sampleInfoVO.sampleDate, out dt))
                {
                    dt = DateTime.Now;
                }
                this.dtpSamlpleDate.Value = dt;
                this.txtSampleLocationUnit.Text = this.sampleInfoVO.sampleLocationUnit;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtName.Text.Trim()))
            {
                UtilHelper.ShowWarn("姓名不能为空，请检查");
                return;
            }

            if (string.IsNullOrEmpty(this.txtCertNo.Text.Trim()))
            {
                UtilHelper.ShowWarn("证件号码不能为空，请检查");
                return;
            }

            // The snapshot must be taken before the assignments below, because they write into the
            // same object the caller passed to Show. That object therefore keeps the edits even
            // when the update fails.
            SampleGetResponse_Vo oldVo = UtilHelper.Clone<SampleGetResponse_Vo>(this.sampleInfoVO);

            this.sampleInfoVO.personName = this.txtName.Text.Trim();
            this.sampleInfoVO.gender = this.txtSex.Text.Trim();
            this.sampleInfoVO.age = this.txtAge.Text.Trim();
            this.sampleInfoVO.phoneNumber = this.txtTel.Text.Trim();
            this.sampleInfoVO.identityNumber = this.txtCertNo.Text.Trim();
            // Uses the same pattern as the picker's custom format, so the stored text round-trips
            // through TryParse in FillSampleInfo.
            this.sampleInfoVO.sampleDate = this.dtpSamlpleDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
            this.sampleInfoVO.sampleLocationUnit = this.txtSampleLocationUnit.Text.Trim();

            clsDcl_AcidReport dcl = new clsDcl_AcidReport();

            // Any result above zero counts as success. The mask stays up on failure, so the user
            // can correct the fields and save again.
            if (dcl.ModifySampleinfo(oldVo, this.sampleInfoVO) > 0)
            {
                UtilHelper.ShowOk("修改成功");

                this.mask.HideMask();
            }
            else
            {
                UtilHelper.ShowOk("修改失败");
            }
        }

        private void ucButtonEx1_Click(object sender, EventArgs e)
        {
            // The barcode is read here on the UI thread, before the worker lambda starts, and the
            // lambda only captures the local copy.
            string sampleBarcode = this.sampleInfoVO.sampleBarcode;
            List<SampleGetResponse_Vo> sampleInfoVoList = new List<SampleGetResponse_Vo>();

            WaittingUI.WaittingForWork(
                new Action<WaittingUI.WaittingForWorkObject>(o =>
                {
                    o.UpdateMessage("通过条码号获取采样人员信息，请稍后...");

                    Convid19Provider convid19Provider = new Convid19Provider();

                    string errorMsg;

                    if (convid19Provider.TokenValidate(out errorMsg) == false)
                    {
                        UtilHelper.ShowWarn(errorMsg);
                    }
                    else
                    {
                        SampleGetRequest_Vo request = new SampleGetRequest_Vo()
                        {
                            sampleBarcode = sampleBarcode,
                            detectionOrgName = GlobalData.OrgName
                        };

                        ResponseData<List<SampleGetResponse_Vo>> response = convid19Provider.ExecuteList<SampleGetRequest_Vo, SampleGetResponse_Vo>(request);

                        // Context.Send hands the response to the context's thread, where the
                        // warning is shown or the list variable is replaced.
                        o.Context.Send(new System.Threading.SendOrPostCallback(
                            delegate (object t)
                            {
                                if (response.success == false)
                                {
                                    UtilHelper.ShowWarn(request.infno + "调用失败：" + response.error);
                                }
                                else
                                {
                                    sampleInfoVoList = response.resultData;
                                }
                            }), null);
                    }
                }), null);

            // The list stays empty when the token check fails or the call reports failure. A null
            // resultData makes the null-conditional comparison false, so no selection dialog
            // opens.
            if (sampleInfoVoList?.Count > 0)
            {
                UCSelectSampleInfo selectSampleInfo = new UCSelectSampleInfo(sampleInfoVoList);

                if (selectSampleInfo.ShowDialog() == DialogResult.OK)
                {
                    // The picked record replaces the one given to Show. A later save clones this
                    // new object as the old values and does not change the caller's original.
                    this.sampleInfoVO = selectSampleInfo.sampleInfoVO;

                    FillSampleInfo();
                }
            }
        }
    }
}
