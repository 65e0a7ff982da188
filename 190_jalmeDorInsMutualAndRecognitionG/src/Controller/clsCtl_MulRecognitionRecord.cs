/*
 * Drives the mutual-recognition workflow for examination records (JCJYLX "1") and laboratory
 * records (any other JCJYLX). It queries a record's details through YBProjectApiProvider, in some
 * paths downloads the report file, and uploads a recognition or non-recognition decision. Every
 * remote call runs inside a WaittingForWork delegate, which updates a progress message and reports
 * API failures through UtilHelper.ShowWarn. The detail queries pass the response to m_objDomain
 * for saving and return it. That returned object is what m_mthMulRecognition and
 * m_mthZYMulRecognition expect as their result argument, so details are queried first and uploaded
 * second. The upload methods build the same request shape from outpatient, inpatient or list data,
 * and the detail-based ones also save the request through m_objDomain after a successful upload.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Reflection;

using jalmeDor.Base.Gui;
using jalmeDor.Ins.MutualAndRecognition.Gui.Viewer;
using jalmeDor.Ins.MutualAndRecognition.Gui.DomainController;
using jalmeDor.Ins.MutualAndRecognition.Common.Common;
using jalmeDor.Ins.MutualAndRecognition.Common;
using jalmeDor.Ins.MutualAndRecognition.ValueObject;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Ipd.ValueObject;
using static jalmeDor.Pub.Utility.WaitForm.WaittingUI;
namespace jalmeDor.Ins.MutualAndRecognition.Gui.Controller
{
    /// <summary>
    /// Controller for the frmMulRecognitionRecord window. It keeps the viewer attached by
    /// Set_GUI_Apperance and a domain object created in the constructor. Each query and upload
    /// method uses that domain object for card and doctor lookups or for saving results.
    /// </summary>
    public class clsCtl_MulRecognitionRecord : clsController_Base
    {
        /// <summary>
        /// Static, so one instance is created with the type and shared by every controller
        /// instance.
        /// </summary>
        private static clsDcl_Common objCom = new clsDcl_Common();
        /// <summary>
        /// Set only by Set_GUI_Apperance, so it stays null until the form is passed in.
        /// </summary>
        private frmMulRecognitionRecord m_objViewer;
        //定义医学影像（检查）详情页面实体
        private frmJcDetailsInformation m_objViewer2;
        //定义医学检验详情页面实体
        private frmJyDetailsInformation m_objViewer3;

        /// <summary>
        /// Created once in the constructor and shared by all later calls. It supplies card-type,
        /// patient-card and doctor lookups and stores detail and upload results.
        /// </summary>
        clsDcl_MulRecognitionRecord m_objDomain;
        private YBProjectApiProvider provider;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // Casts the generic child form to the concrete viewer type; an InvalidCastException
            // follows if another form type is passed.
            this.m_objViewer = (frmMulRecognitionRecord)frmMDI_Child_Base_in;
        }

        //初始化检查检验实体
        public clsCtl_MulRecognitionRecord() : base()
        {
            // Creating the domain object here means it exists before any query or upload method
            // runs, whether or not Set_GUI_Apperance has been called.
            this.m_objDomain = new clsDcl_MulRecognitionRecord();

        }

        /// <summary>
        /// JC检查详情接口 JY检验详情接口
        /// </summary>
        internal object m_mthQueryJyjcxq(object JcjyDetails)
        {

            // obj is assigned inside the WaittingForWork delegate and returned at the end. It
            // stays null whenever the delegate returns early on a failed or empty detail response.
            object obj = null;
            Type type = JcjyDetails.GetType();
            PropertyInfo[] objPropertyInfo = type.GetProperties();
            string lxValue = "";
            // Reads the record type by reflection, so any object with a JCJYLX property can be
            // passed. Every public property's getter runs, and a non-string JCJYLX value makes the
            // cast throw. Without such a property lxValue stays empty and the lab branch is taken.
            foreach (var item in objPropertyInfo)
            {
                string strPropertyName = item.Name;
                object objFieldValue = item.GetValue(JcjyDetails, null);
                if (strPropertyName == "JCJYLX")
                {
                    lxValue = (string)objFieldValue;
                }
            };
            // Only type "1" takes the examination branch. Every other value, including "" or null,
            // takes the lab branch; for example "2" queries lab details and then downloads the
            // report.
            if (lxValue == "1")
            {
                WaittingForWork((o) =>
                {
                    #region 执行检查检验详情接口
                    RequestApiJCDetails_vo jcDetails_Vo = new RequestApiJCDetails_vo();
                    // Fields are copied from the incoming object by matching property name, and
                    // the provider is then built from the request's own info value.
                    UtilHelper.CopyProperties(JcjyDetails, jcDetails_Vo);
                    var provider = YBProjectApiProvider.Build(jcDetails_Vo.info);
                    var result = provider.Excute<RequestApiJCDetails_vo, ResponseWithJCDetails>(jcDetails_Vo);
                    // A CODE other than 1 counts as failure: the warning is shown, obj stays null
                    // and nothing is saved.
                    if (result.CODE != 1)
                    {
                        UtilHelper.ShowWarn("查询详情信息失败：" + result.MESSAGE);
                        return;
                    }
                    // A success code with no DATA is also rejected, so the later save never
                    // receives null.
                    if (result.DATA == null)
                    {
                        UtilHelper.ShowWarn("查询详情信息接口返回数据为空");
                        return;
                    }
                    // The examination branch saves the details without any report download, unlike
                    // the lab branch below.
                    obj = result.DATA;
                    m_objDomain.m_lngSaveDetailInfo(obj, lxValue);
                    #endregion
                });
            }
            else
            {
                WaittingForWork((o) =>
                {

                    // The lab branch updates the progress message in two stages, query then
                    // download; the examination branch above shows no message.
                    o.UpdateMessage("正在查询数据，请稍后...");
                    #region 执行检查检验详情接口

                    RequestApiJYDetails_vo jyDetails_Vo = new RequestApiJYDetails_vo();
                    // Same copy-and-build pattern as the examination branch, using the lab request
                    // and response types.
                    UtilHelper.CopyProperties(JcjyDetails, jyDetails_Vo);
                    var provider = YBProjectApiProvider.Build(jyDetails_Vo.info);
                    var result = provider.Excute<RequestApiJYDetails_vo, ResponseWithJYDetails>(jyDetails_Vo);
                    if (result.CODE != 1)
                    {
                        UtilHelper.ShowWarn("查询检验详情接口信息失败：" + result.MESSAGE);
                        return;
                    }
                    if (result.DATA == null)
                    {
                        UtilHelper.ShowWarn("查询检验详情接口返回数据为空");
                        return;
                    }
                    #endregion

                    #region 检验下载报告文件
                    o.UpdateMessage("正在下载结果文件，请稍后...");


                    // This first instance exists only to supply info for building provider2. It is
                    // then replaced by a request filled with the report file ID BGWJ from the lab
                    // record, the organisation code and name read from provider2, and fixed doctor
                    // number and name literals.
                    RequestDownLoadReport_vo x_vo = new RequestDownLoadReport_vo();
                    var provider2 = YBProjectApiProvider.Build(x_vo.info);
                    x_vo = new RequestDownLoadReport_vo()
                    {
                        WJID = result.DATA.JYJL.BGWJ,
                        YLJG_DM = provider2.GetOrganCode(),
                        YLJG_MC = provider2.GetOrganName(),
                        YSGH = "10000001",
                        YSXM = "测试医生"
                    };
                    // The download runs before the details are saved; saving follows once
                    // ExcuteDownLoad returns.
                    var downResult = provider2.ExcuteDownLoad<RequestDownLoadReport_vo>(x_vo);
                    #endregion

                    // Reached only when both checks passed, so obj is non-null here. lxValue is
                    // passed alongside it to indicate which response type obj holds.
                    obj = result.DATA;
                    m_objDomain.m_lngSaveDetailInfo(obj, lxValue);
                });
            }
            // As the query is made inside the delegate, the caller receives whatever obj holds
            // once WaittingForWork has returned.
            return obj;
        }

        /// <summary>
        /// 互认接口调用
        /// </summary>
        /// <param name="patientInfo"></param>
        /// <param name="_xmListdata"></param>
        /// <param name="selectedRowIndex"></param>
        /// <param name="recognitionFlag"></param>
        /// <param name="isDetailViewClickedFalg"></param>
        /// <param name="selectedConditionRow"></param>
        internal void m_mthMulRecognition(object patientInfo, ResponseAPICFJCJY _xmListdata, int selectedRowIndex, string recognitionFlag, string isDetailViewClickedFalg, DataGridViewRow selectedConditionRow, object result)
        {
            // Building the request, the upload and the follow-up save all happen inside this
            // delegate; the method itself returns nothing.
            WaittingForWork((o) =>
            {
                o.UpdateMessage("正在上传互认数据，请稍后...");

                RequestUploadRecognition_vo model = new RequestUploadRecognition_vo();

                // The provider is built from the default request's info before model may be
                // replaced below, and it is not rebuilt from the replacement.
                var provider = YBProjectApiProvider.Build(model.info);

                // Receives the card type looked up from the patient's card number, and stays null
                // when no card number is present.
                string Dm = null;
                //门诊
                if (patientInfo is ctlPatientBasicInfo)
                {
                    ctlPatientBasicInfo patientInformation = (ctlPatientBasicInfo)patientInfo;

                    // The card-type lookup needs a card number, so it is skipped when
                    // PatientCardID is null. KLX is then sent as null, whereas the inpatient
                    // branch substitutes "7".
                    if (patientInformation.PatientCardID != null)
                    {
                        this.m_objDomain.m_lngGetRegisterCardInfo(patientInformation.PatientCardID, out Dm);
                    }
                    // A fresh request replaces the default one only when list data exists. The
                    // fields set after this block land on whichever instance model then refers to.
                    if (_xmListdata != null)
                    {
                        model = new RequestUploadRecognition_vo()
                        {
                            HRRQ = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                            KH = patientInformation.PatientCardID,
                            KLX = Dm,
                            ZJHM = patientInformation.IDcard
                        };

                    }
                    // Each optional field is copied only when its source is non-null, so a null
                    // leaves the request's existing value in place.
                    if (patientInformation.PatientName != null)
                    {
                        model.HZXM = patientInformation.PatientName;
                    }
                    if (patientInformation.PatientSex != null)
                    {
                        model.HZXB = patientInformation.PatientSex;
                    }
                    if (patientInformation.PatientAge != null)
                    {
                        model.HZNL = patientInformation.PatientAge;
                    }

                    // Organisation name and code always come from the provider, never from the
                    // patient data.
                    model.YLJG_MC = provider.GetOrganName();
                    model.YLJG_DM = provider.GetOrganCode();

                    if (patientInformation.CurrentDoctorID != null)
                    {
                        model.YSGH = patientInformation.CurrentDoctorID;
                    }
                    if (patientInformation.CurrentDoctorName != null)
                    {
                        model.YSXM = patientInformation.CurrentDoctorName;
                    }
                    if (patientInformation.CurrentDeptID != null)
                    {
                        model.YYKS_DM = patientInformation.CurrentDeptID;
                    }
                    if (patientInformation.CurrentDeptName != null)
                    {
                        model.YYKS_MC = patientInformation.CurrentDeptName;
                    }
                    // The doctor identity lookup needs both ID and name. Its result replaces
                    // YSSFZH unless it comes back as an empty string.
                    if (patientInformation.CurrentDoctorID != null && patientInformation.CurrentDoctorName != null)
                    {
                        string physicianCode;
                        this.m_objDomain.m_lngGetDoctorCardInfo(patientInformation.CurrentDoctorID, patientInformation.CurrentDoctorName, out physicianCode);
                        if (physicianCode != "")
                        {
                            model.YSSFZH = physicianCode;
                        }
                    }

                }
                //住院
                else if (patientInfo is clsBIHPatientInfo)
                {
                    // Inpatient data follows the outpatient branch step for step, using
                    // clsBIHPatientInfo field names.
                    clsBIHPatientInfo patientInformation = (clsBIHPatientInfo)patientInfo;
                    if (patientInformation.m_strPATIENTCARDID_CHR != null)
                    {
                        this.m_objDomain.m_lngGetRegisterCardInfo(patientInformation.m_strPATIENTCARDID_CHR, out Dm);
                    }
                    if (_xmListdata != null)
                    {
                        // Unlike the outpatient branch, an empty or null card type falls back to
                        // "7" here. For example, with no card number Dm stays null and KLX becomes
                        // "7".
                        model = new RequestUploadRecognition_vo()
                        {
                            HRRQ = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                            KH = patientInformation.m_strPATIENTCARDID_CHR,
                            KLX = string.IsNullOrEmpty(Dm) ? "7" : Dm,
                            ZJHM = patientInformation.m_strIDCard
                        };
                    }
                    if (patientInformation.m_strPatientName != null)
                    {
                        model.HZXM = patientInformation.m_strPatientName;
                    }
                    if (patientInformation.m_strSex != null)
                    {
                        model.HZXB = patientInformation.m_strSex;
                    }
                    if (patientInformation.m_strAge != null)
                    {
                        model.HZNL = patientInformation.m_strAge;
                    }

                    model.YLJG_MC = provider.GetOrganName();
                    model.YLJG_DM = provider.GetOrganCode();

                    if (patientInformation.m_strDOCTORID_CHR != null)
                    {
                        model.YSGH = patientInformation.m_strDOCTORID_CHR;
                    }
                    if (patientInformation.m_strDOCTOR_VCHR != null)
                    {
                        model.YSXM = patientInformation.m_strDOCTOR_VCHR;
                    }
                    if (patientInformation.m_strDeptID != null)
                    {
                        model.YYKS_DM = patientInformation.m_strDeptID;
                    }
                    if (patientInformation.m_strDeptName != null)
                    {
                        model.YYKS_MC = patientInformation.m_strDeptName;
                    }
                    if (patientInformation.m_strDOCTORID_CHR != null && patientInformation.m_strDOCTOR_VCHR != null)
                    {
                        string physicianCode;
                        this.m_objDomain.m_lngGetDoctorCardInfo(patientInformation.m_strDOCTORID_CHR, patientInformation.m_strDOCTOR_VCHR, out physicianCode);
                        if (physicianCode != "")
                        {
                            model.YSSFZH = physicianCode;
                        }
                    }
                }
                else
                {
                    // An unsupported type only produces a warning. Execution continues, and the
                    // upload still goes out with whatever the default request holds.
                    UtilHelper.ShowWarn("Unsupported patientInfo type: " + patientInfo.GetType().FullName);
                }

                // Host MAC, IP and send time are set after the patient branches, so the branches
                // cannot replace them.
                model.MAC = UtilHelper.GetHostMac();
                model.IPADDR = UtilHelper.GetHostIp();
                model.SENDTIME = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                // Fixed CFDM value for this upload path; m_mthRecognition sends a different fixed
                // value.
                model.CFDM = "3104";
                // The selected list row decides the record type, so selectedRowIndex must be
                // within JCJYJL. Type "1" builds an examination item; anything else builds a lab
                // item.
                string jcjylx = _xmListdata.JCJYJL[selectedRowIndex].JCJYLX;
                if (jcjylx == "1")
                {
                    var cf = _xmListdata.JCJYJL[selectedRowIndex];
                    // result must be the ResponseWithJCDetails returned by the detail query for
                    // the same row; any other type makes this cast throw.
                    ResponseWithJCDetails jcDetail = (ResponseWithJCDetails)result;
                    // The list is created here when absent, so the flag loops below normally touch
                    // only the item just added.
                    if (model.JCJL == null)
                    {
                        model.JCJL = new List<JCJLUplaodItem>();
                    }
                    // Exam number, record ID, institution code and report date come from the
                    // detail response, while item code and name come from the selected list row.
                    // The remaining text fields are sent as "-".
                    JCJLUplaodItem jcUpload = new JCJLUplaodItem()
                    {
                        JCH = jcDetail.JCJL.YXJCBG.JCH,
                        JCJLID = jcDetail.JCJL.JCJLID,
                        JCXM_DM = cf.JCJYXM_DM,
                        JCXM_MC = cf.JCJYXM_MC,
                        JCJYJG_DM = jcDetail.JCJL.YXJCBG.JCJG_DM,
                        JCJYJG_MC = "-",
                        BGRQ = jcDetail.JCJL.BGRQ,
                        BGDYBZ = isDetailViewClickedFalg,
                        URL = "-",
                        YXURL = "-",
                        LYBS = "-"
                    };
                    model.JCJL.Add(jcUpload);
                    // Flag "2" marks every item as recognised, and flag "1" as not recognised with
                    // a reason. Any other flag leaves the HRJG fields unset.
                    if (recognitionFlag == "2")
                    {
                        foreach (var item in model.JCJL)
                        {
                            item.HRJG_DM = "2";
                            item.HRJG_MC = "互认";
                        }
                    }
                    else if (recognitionFlag == "1")
                    {
                        foreach (var item in model.JCJL)
                        {
                            item.HRJG_DM = "1";
                            item.HRJG_MC = "不互认";
                            // The reason code and text are read from the ChoiceXh and
                            // NoRecognitionReason cells of the chosen reason row. That row and
                            // both cell values must therefore be non-null.
                            item.BHRYY_DM = selectedConditionRow.Cells["ChoiceXh"].Value.ToString();
                            item.BHRYY_MC = selectedConditionRow.Cells["NoRecognitionReason"].Value.ToString();
                        }
                    }
                }
                else
                {
                    var cf = _xmListdata.JCJYJL[selectedRowIndex];
                    // result must be the ResponseWithJYDetails from the lab detail query. The lab
                    // item takes its ID, item code and name, reporting hospital and report date
                    // from that response, with YCBZ fixed to "1".
                    ResponseWithJYDetails jyDetail = (ResponseWithJYDetails)result;

                    if (model.JYJL == null)
                    {
                        model.JYJL = new List<JYJLUplaodItem>();
                    }
                    JYJLUplaodItem jyUpload = new JYJLUplaodItem()
                    {
                        YCBZ = "1",
                        JYJLID = jyDetail.JYJL.JYJLID,
                        JYXM_DM = jyDetail.JYJL.JYXM_DM,
                        JYXM_MC = jyDetail.JYJL.JYXM_MC,
                        JCJYJG_DM = jyDetail.JYJL.BGYY_BM,
                        JCJYJG_MC = jyDetail.JYJL.BGYY_MC,
                        BGRQ = jyDetail.JYJL.BGRQ,
                        URL = "-",
                        BGDYBZ = isDetailViewClickedFalg,
                        LYBS = "-"
                    };
                    model.JYJL.Add(jyUpload);
                    if (recognitionFlag == "2")
                    {
                        foreach (var item in model.JYJL)
                        {
                            item.HRJG_DM = "2";
                            item.HRJG_MC = "互认";
                        }
                    }
                    else if (recognitionFlag == "1")
                    {
                        foreach (var item in model.JYJL)
                        {
                            item.HRJG_DM = "1";
                            item.HRJG_MC = "不互认";
                            item.BHRYY_DM = selectedConditionRow.Cells["ChoiceXh"].Value.ToString();
                            item.BHRYY_MC = selectedConditionRow.Cells["NoRecognitionReason"].Value.ToString();
                        }
                    }
                }

                // The upload reuses the provider built at the start of the delegate.
                var output = provider.Excute<RequestUploadRecognition_vo, ResponseUploadRecognition_vo>(model);
                // Only CODE 1 stores the patient, request and flag through the domain object, with
                // jcjylx indicating which list was filled. The save runs before the message is
                // shown.
                if (output.CODE == 1)
                {
                    long ss = this.m_objDomain.m_lngSaveRecognitionInfo(patientInfo, model, isDetailViewClickedFalg, jcjylx);
                    UtilHelper.ShowWarn("上传结果：" + output.MESSAGE);

                }
                // Exactly one of the two checks matches, and both show the server's MESSAGE.
                if (output.CODE != 1)
                {
                    UtilHelper.ShowWarn("上传结果：" + output.MESSAGE);
                }

            });
        }

        /// <summary>
        /// 检验下载
        /// </summary>
        /// <param name="requestAPICFJCJY"></param>
        /// <param name="jcjyDetails"></param>
        /// <returns></returns>
        internal object m_mthMulQueryJyjcxq(RequestAPICFJCJY requestAPICFJCJY, JCJYJL jcjyDetails)
        {
            // Same flow as m_mthQueryJyjcxq, but the record is a JCJYJL list row and the request
            // is completed from that row and from requestAPICFJCJY. Both branches here download
            // the report file.
            object obj = null;
            Type type = jcjyDetails.GetType();
            PropertyInfo[] objPropertyInfo = type.GetProperties();
            string lxValue = "";
            // Reflection scan as in m_mthQueryJyjcxq. A row with a non-"1" or missing JCJYLX goes
            // to the lab branch.
            foreach (var item in objPropertyInfo)
            {
                string strPropertyName = item.Name;
                object objFieldValue = item.GetValue(jcjyDetails, null);
                if (strPropertyName == "JCJYLX")
                {
                    lxValue = (string)objFieldValue;
                }
            };
            if (lxValue == "1")
            {
                WaittingForWork((o) =>
                {
                    #region 执行检查检验详情接口
                    RequestApiJCDetails_vo jcDetails_Vo = new RequestApiJCDetails_vo();
                    UtilHelper.CopyProperties(jcjyDetails, jcDetails_Vo);
                    // After the name-matched copy, the record ID and date are set explicitly
                    // because the row calls them JCJYJLID and JCSJ. The date keeps only its day
                    // part in yyyy-MM-dd form, so the time of day is dropped.
                    jcDetails_Vo.JCJLID = jcjyDetails.JCJYJLID;
                    jcDetails_Vo.JCRQ = jcjyDetails.JCSJ.Date.ToString("yyyy-MM-dd");
                    // This copy runs last. If it copies a property with the same name as one
                    // already set, the value from requestAPICFJCJY replaces the row's.
                    UtilHelper.CopyProperties(requestAPICFJCJY, jcDetails_Vo);

                    // The provider is built from a fixed key string rather than from the request's
                    // info value.
                    var provider = YBProjectApiProvider.Build("queryJCDetails");
                    var result = provider.Excute<RequestApiJCDetails_vo, ResponseWithJCDetails>(jcDetails_Vo);
                    if (result.CODE != 1)
                    {
                        UtilHelper.ShowWarn("查询详情信息失败：" + result.MESSAGE);
                        return;
                    }

                    if (result.DATA == null)
                    {
                        UtilHelper.ShowWarn("查询详情信息接口返回数据为空");
                        return;
                    }


                    o.UpdateMessage("正在下载结果文件，请稍后...");


                    // Unlike m_mthQueryJyjcxq, the examination branch also downloads, using the
                    // BGWJ file ID of the exam record.
                    RequestDownLoadReport_vo x_vo = new RequestDownLoadReport_vo();
                    var provider2 = YBProjectApiProvider.Build(x_vo.info);
                    x_vo = new RequestDownLoadReport_vo()
                    {
                        WJID = result.DATA.JCJL.BGWJ,
                        YLJG_DM = provider2.GetOrganCode(),
                        YLJG_MC = provider2.GetOrganName(),
                        YSGH = "10000001",
                        YSXM = "测试医生"
                    };
                    var downResult = provider2.ExcuteDownLoad<RequestDownLoadReport_vo>(x_vo);
                    // Reached only after both response checks passed; the details are saved after
                    // the download call returns.
                    obj = result.DATA;
                    m_objDomain.m_lngSaveDetailInfo(obj, lxValue);
                    #endregion
                });
            }
            else
            {
                WaittingForWork((o) =>
                {

                    o.UpdateMessage("正在查询数据，请稍后...");

                    #region 执行检查检验详情接口

                    RequestApiJYDetails_vo jyDetails_Vo = new RequestApiJYDetails_vo();
                    UtilHelper.CopyProperties(jcjyDetails, jyDetails_Vo);
                    // Lab ID and date are mapped the same way as in the examination branch, with
                    // JYJLID and JYRQ as the targets.
                    jyDetails_Vo.JYJLID = jcjyDetails.JCJYJLID;
                    jyDetails_Vo.JYRQ = jcjyDetails.JCSJ.Date.ToString("yyyy-MM-dd");
                    UtilHelper.CopyProperties(requestAPICFJCJY, jyDetails_Vo);
                    // Fixed key again, matching the lab request type.
                    var provider = YBProjectApiProvider.Build("queryJYDetails");
                    var result = provider.Excute<RequestApiJYDetails_vo, ResponseWithJYDetails>(jyDetails_Vo);

                    if (result.CODE != 1)
                    {
                        UtilHelper.ShowWarn("查询检验详情接口信息失败：" + result.MESSAGE);
                        return;
                    }

                    if (result.DATA == null)
                    {
                        UtilHelper.ShowWarn("查询检验详情接口返回数据为空");
                        return;
                    }
                    #endregion
                    #region 检验下载报告文件
                    o.UpdateMessage("正在下载结果文件，请稍后...");

                    RequestDownLoadReport_vo x_vo = new RequestDownLoadReport_vo();
                    var provider2 = YBProjectApiProvider.Build(x_vo.info);
                    x_vo = new RequestDownLoadReport_vo()
                    {
                        WJID = result.DATA.JYJL.BGWJ,
                        YLJG_DM = provider2.GetOrganCode(),
                        YLJG_MC = provider2.GetOrganName(),
                        YSGH = "10000001",
                        YSXM = "测试医生"
                    };
                    var downResult = provider2.ExcuteDownLoad<RequestDownLoadReport_vo>(x_vo);
                    #endregion
                    obj = result.DATA;
                    m_objDomain.m_lngSaveDetailInfo(obj, lxValue);
                });
            }
            // Null is returned whenever the delegate stopped at one of the warnings.
            return obj;
        }


        /// <summary>
        /// 互认接口调用
        /// </summary>
        /// <param name="patientInfo"></param>
        /// <param name="_xmListdata"></param>
        /// <param name="selectedRowIndex"></param>
        /// <param name="recognitionFlag"></param>
        /// <param name="isDetailViewClickedFalg"></param>
        /// <param name="selectedConditionRow"></param>

        internal void m_mthRecognition(object patientInfo, ResponseAPIJCJYXMCX _xmListdata, int selectedRowIndex, string recognitionFlag, string isDetailViewClickedFalg, DataGridViewRow selectedConditionRow)
        {
            // List-based upload for outpatients only. Every item field comes straight from the
            // selected list row, no detail response is needed, and nothing is saved locally after
            // the upload.
            WaittingForWork((o) =>
            {
                o.UpdateMessage("正在上传互认数据，请稍后...");

                RequestUploadRecognition_vo model = new RequestUploadRecognition_vo();

                var provider = YBProjectApiProvider.Build(model.info);

                string Dm = null;
                //门诊
                if (patientInfo is ctlPatientBasicInfo)
                {
                    ctlPatientBasicInfo patientInformation = (ctlPatientBasicInfo)patientInfo;
                    if (patientInformation.PatientCardID != null)
                    {
                        this.m_objDomain.m_lngGetRegisterCardInfo(patientInformation.PatientCardID, out Dm);
                    }
                    if (_xmListdata != null)
                    {
                        // As in m_mthMulRecognition, no fallback replaces a null card type here.
                        model = new RequestUploadRecognition_vo()
                        {
                            HRRQ = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                            KH = patientInformation.PatientCardID,
                            KLX = Dm,
                            ZJHM = patientInformation.IDcard
                        };

                    }
                    if (patientInformation.PatientName != null)
                    {
                        model.HZXM = patientInformation.PatientName;
                    }
                    if (patientInformation.PatientSex != null)
                    {
                        model.HZXB = patientInformation.PatientSex;
                    }
                    if (patientInformation.PatientAge != null)
                    {
                        model.HZNL = patientInformation.PatientAge;
                    }

                    model.YLJG_MC = provider.GetOrganName();
                    model.YLJG_DM = provider.GetOrganCode();

                    if (patientInformation.CurrentDoctorID != null)
                    {
                        model.YSGH = patientInformation.CurrentDoctorID;
                    }
                    if (patientInformation.CurrentDoctorName != null)
                    {
                        model.YSXM = patientInformation.CurrentDoctorName;
                    }
                    if (patientInformation.CurrentDeptID != null)
                    {
                        model.YYKS_DM = patientInformation.CurrentDeptID;
                    }
                    if (patientInformation.CurrentDeptName != null)
                    {
                        model.YYKS_MC = patientInformation.CurrentDeptName;
                    }
                    if (patientInformation.CurrentDoctorID != null && patientInformation.CurrentDoctorName != null)
                    {
                        string physicianCode;
                        this.m_objDomain.m_lngGetDoctorCardInfo(patientInformation.CurrentDoctorID, patientInformation.CurrentDoctorName, out physicianCode);
                        if (physicianCode != "")
                        {
                            model.YSSFZH = physicianCode;
                        }
                    }

                }
                else
                {
                    // Any type other than ctlPatientBasicInfo, inpatient data included, only
                    // produces a warning; the upload still proceeds.
                    UtilHelper.ShowWarn("Unsupported patientInfo type: " + patientInfo.GetType().FullName);
                }

                model.MAC = UtilHelper.GetHostMac();
                model.IPADDR = UtilHelper.GetHostIp();
                model.SENDTIME = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                // Fixed CFDM value for the list-based path, different from the one used by the
                // detail-based uploads.
                model.CFDM = "3101";
                string jcjylx = _xmListdata.JCJYJL[selectedRowIndex].JCJYLX;
                if (jcjylx == "1")
                {
                    var cf = _xmListdata.JCJYJL[selectedRowIndex];
                    if (model.JCJL == null)
                    {
                        model.JCJL = new List<JCJLUplaodItem>();
                    }
                    // Here JCJYJG_MC takes the row's JBXX field, and URL, YXURL and LYBS come from
                    // the row, whereas the detail-based upload sends "-" for them. BGDYBZ is not
                    // set on exam items in this path.
                    JCJLUplaodItem jcUpload = new JCJLUplaodItem()
                    {
                        JCH = cf.JCH,
                        JCJLID = cf.JCJYJLID,
                        JCXM_DM = cf.JCJYXM_DM,
                        JCXM_MC = cf.JCJYXM_MC,
                        JCJYJG_DM = cf.JCJYJG_DM,
                        JCJYJG_MC = cf.JBXX,
                        BGRQ = cf.BGRQ,
                        URL = cf.URL,
                        YXURL = cf.YXURL,
                        LYBS = cf.LYBS
                    };
                    model.JCJL.Add(jcUpload);
                    if (recognitionFlag == "2")
                    {
                        foreach (var item in model.JCJL)
                        {
                            item.HRJG_DM = "2";
                            item.HRJG_MC = "互认";
                        }
                    }
                    else if (recognitionFlag == "1")
                    {
                        foreach (var item in model.JCJL)
                        {
                            item.HRJG_DM = "1";
                            item.HRJG_MC = "不互认";
                            item.BHRYY_DM = selectedConditionRow.Cells["ChoiceXh"].Value.ToString();
                            item.BHRYY_MC = selectedConditionRow.Cells["NoRecognitionReason"].Value.ToString();
                        }
                    }
                }
                else
                {
                    var cf = _xmListdata.JCJYJL[selectedRowIndex];
                    if (model.JYJL == null)
                    {
                        model.JYJL = new List<JYJLUplaodItem>();
                    }
                    // Lab items also come from the row, with YCBZ fixed to "1" and BGDYBZ taken
                    // from the caller.
                    JYJLUplaodItem jyUpload = new JYJLUplaodItem()
                    {
                        YCBZ = "1",
                        JYJLID = cf.JCJYJLID,
                        JYXM_DM = cf.JCJYXM_DM,
                        JYXM_MC = cf.JCJYXM_MC,
                        JCJYJG_DM = cf.JCJYJG_DM,
                        JCJYJG_MC = cf.JBXX,
                        BGRQ = cf.BGRQ,
                        URL = cf.URL,
                        BGDYBZ = isDetailViewClickedFalg,
                        LYBS = cf.LYBS
                    };
                    model.JYJL.Add(jyUpload);
                    if (recognitionFlag == "2")
                    {
                        foreach (var item in model.JYJL)
                        {
                            item.HRJG_DM = "2";
                            item.HRJG_MC = "互认";
                        }
                    }
                    else if (recognitionFlag == "1")
                    {
                        foreach (var item in model.JYJL)
                        {
                            item.HRJG_DM = "1";
                            item.HRJG_MC = "不互认";
                            item.BHRYY_DM = selectedConditionRow.Cells["ChoiceXh"].Value.ToString();
                            item.BHRYY_MC = selectedConditionRow.Cells["NoRecognitionReason"].Value.ToString();
                        }
                    }
                }

                // The message is shown whatever CODE is, and nothing is saved in either case.
                var output = provider.Excute<RequestUploadRecognition_vo, ResponseUploadRecognition_vo>(model);
                if (output.CODE == 1)
                {
                    UtilHelper.ShowWarn("上传结果：" + output.MESSAGE);
                }
                if (output.CODE != 1)
                {
                    UtilHelper.ShowWarn("上传结果：" + output.MESSAGE);

                }
            });
        }

        /// <summary>
        /// 住院互认
        /// </summary>
        internal void m_mthZYMulRecognition(clsBIHPatientInfo _ctlZYPatientInfo, ResponseAPICFJCJY _responseAPICFJCJY, int selectedRowIndex, string recognitionFlag, string isDetailViewClickedFalg, DataGridViewRow selectedConditionRow, object result, string _hospEmployId, string _hospEmployName)
        {
            // Inpatient upload that takes the doctor identity from _hospEmployId and
            // _hospEmployName and the department from the patient's area fields. It does not use
            // the doctor and department stored on the patient record.
            WaittingForWork((o) =>
            {
                o.UpdateMessage("正在上传互认数据，请稍后...");

                RequestUploadRecognition_vo model = new RequestUploadRecognition_vo();

                var provider = YBProjectApiProvider.Build(model.info);
                string Dm = null;
                string Pnno = null;
                //检查是直接查询，不需要绑卡，但需要使用绑卡接口的数据，因此自己填充患者因子
                if (_ctlZYPatientInfo.m_strPatientID != null)
                {
                    // The card type needs two lookups: patient ID to a card number (Pnno), then
                    // that number to the type code (Dm). A missing patient ID or card number skips
                    // the later step and leaves Dm null.
                    this.m_objDomain.m_lngGetPatientCardInfo(_ctlZYPatientInfo.m_strPatientID, out Pnno);
                }
                if (Pnno != null)
                {
                    this.m_objDomain.m_lngGetRegisterCardInfo(Pnno, out Dm);
                }

                if (_responseAPICFJCJY != null)
                {
                    // KH still comes from the patient's own card field, not from Pnno. KLX falls
                    // back to "7" when Dm is null or empty.
                    model = new RequestUploadRecognition_vo()
                    {
                        HRRQ = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        KH = _ctlZYPatientInfo.m_strPATIENTCARDID_CHR,
                        KLX = string.IsNullOrEmpty(Dm) ? "7" : Dm,
                        ZJHM = _ctlZYPatientInfo.m_strIDCard
                    };
                }
                if (_ctlZYPatientInfo.m_strPatientName != null)
                {
                    model.HZXM = _ctlZYPatientInfo.m_strPatientName;
                }
                if (_ctlZYPatientInfo.m_strSex != null)
                {
                    model.HZXB = _ctlZYPatientInfo.m_strSex;
                }
                if (_ctlZYPatientInfo.m_strAge != null)
                {
                    model.HZNL = _ctlZYPatientInfo.m_strAge;
                }

                model.YLJG_MC = provider.GetOrganName();
                model.YLJG_DM = provider.GetOrganCode();
                // Null parameters leave YSGH and YSXM unset. The identity lookup below runs only
                // when both are supplied.
                if (_hospEmployId != null)
                {
                    model.YSGH = _hospEmployId;
                }
                if (_hospEmployName != null)
                {
                    model.YSXM = _hospEmployName;
                }
                // The area ID and name fill the department code and name fields.
                if (_ctlZYPatientInfo.m_strAreaID != null)
                {
                    model.YYKS_DM = _ctlZYPatientInfo.m_strAreaID;
                }
                if (_ctlZYPatientInfo.m_strAreaName != null)
                {
                    model.YYKS_MC = _ctlZYPatientInfo.m_strAreaName;
                }
                if (_hospEmployId != null && _hospEmployName != null)
                {
                    string physicianCode;
                    this.m_objDomain.m_lngGetDoctorCardInfo(_hospEmployId, _hospEmployName, out physicianCode);
                    if (physicianCode != "")
                    {
                        model.YSSFZH = physicianCode;
                    }
                }


                model.MAC = UtilHelper.GetHostMac();
                model.IPADDR = UtilHelper.GetHostIp();
                model.SENDTIME = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                // Same fixed CFDM as m_mthMulRecognition.
                model.CFDM = "3104";

                // The row at selectedRowIndex selects the branch, so _responseAPICFJCJY must be
                // non-null and that index must be in range.
                string jcjylx = _responseAPICFJCJY.JCJYJL[selectedRowIndex].JCJYLX;
                if (jcjylx == "1")
                {
                    var cf = _responseAPICFJCJY.JCJYJL[selectedRowIndex];
                    // result must match the row type: ResponseWithJCDetails for type "1",
                    // ResponseWithJYDetails otherwise.
                    ResponseWithJCDetails jcDetail = (ResponseWithJCDetails)result;
                    if (model.JCJL == null)
                    {
                        model.JCJL = new List<JCJLUplaodItem>();
                    }
                    JCJLUplaodItem jcUpload = new JCJLUplaodItem()
                    {
                        JCH = jcDetail.JCJL.YXJCBG.JCH,
                        JCJLID = jcDetail.JCJL.JCJLID,
                        JCXM_DM = cf.JCJYXM_DM,
                        JCXM_MC = cf.JCJYXM_MC,
                        JCJYJG_DM = jcDetail.JCJL.YXJCBG.JCJG_DM,
                        JCJYJG_MC = "-",
                        BGRQ = jcDetail.JCJL.BGRQ,
                        BGDYBZ = isDetailViewClickedFalg,
                        URL = "-",
                        YXURL = "-",
                        LYBS = "-"
                    };

                    model.JCJL.Add(jcUpload);
                    if (recognitionFlag == "2")
                    {
                        foreach (var item in model.JCJL)
                        {
                            item.HRJG_DM = "2";
                            item.HRJG_MC = "互认";
                        }
                    }
                    else if (recognitionFlag == "1")
                    {
                        foreach (var item in model.JCJL)
                        {
                            item.HRJG_DM = "1";
                            item.HRJG_MC = "不互认";
                            item.BHRYY_DM = selectedConditionRow.Cells["ChoiceXh"].Value.ToString();
                            item.BHRYY_MC = selectedConditionRow.Cells["NoRecognitionReason"].Value.ToString();
                        }
                    }
                }
                else
                {
                    var cf = _responseAPICFJCJY.JCJYJL[selectedRowIndex];
                    ResponseWithJYDetails jyDetail = (ResponseWithJYDetails)result;
                    if (model.JYJL == null)
                    {
                        model.JYJL = new List<JYJLUplaodItem>();
                    }
                    // YCBZ is sent as "-" in this path, where the outpatient detail upload sends
                    // "1".
                    JYJLUplaodItem jyUpload = new JYJLUplaodItem()
                    {
                        YCBZ = "-",
                        JYJLID = jyDetail.JYJL.JYJLID,
                        JYXM_DM = jyDetail.JYJL.JYXM_DM,
                        JYXM_MC = jyDetail.JYJL.JYXM_MC,
                        JCJYJG_DM = jyDetail.JYJL.BGYY_BM,
                        JCJYJG_MC = jyDetail.JYJL.BGYY_MC,
                        BGRQ = jyDetail.JYJL.BGRQ,
                        URL = "-",
                        BGDYBZ = isDetailViewClickedFalg,
                        LYBS = "-"
                    };
                    model.JYJL.Add(jyUpload);
                    if (recognitionFlag == "2")
                    {
                        foreach (var item in model.JYJL)
                        {
                            item.HRJG_DM = "2";
                            item.HRJG_MC = "互认";
                        }
                    }
                    else if (recognitionFlag == "1")
                    {
                        foreach (var item in model.JYJL)
                        {
                            item.HRJG_DM = "1";
                            item.HRJG_MC = "不互认";
                            item.BHRYY_DM = selectedConditionRow.Cells["ChoiceXh"].Value.ToString();
                            item.BHRYY_MC = selectedConditionRow.Cells["NoRecognitionReason"].Value.ToString();
                        }
                    }
                }
                var output = provider.Excute<RequestUploadRecognition_vo, ResponseUploadRecognition_vo>(model);
                if (output.CODE == 1)
                {
                    // On success the inpatient record, request and type are saved before the
                    // message is shown.
                    long ss = this.m_objDomain.m_lngSaveRecognitionInfo(_ctlZYPatientInfo, model, isDetailViewClickedFalg, jcjylx);
                    UtilHelper.ShowWarn("上传结果：" + output.MESSAGE);
                }
                if (output.CODE != 1)
                {
                    UtilHelper.ShowWarn("上传结果：" + output.MESSAGE);

                }
            });
        }

    }
}
