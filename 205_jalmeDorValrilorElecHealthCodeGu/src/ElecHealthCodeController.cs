/*
 * Runs the electronic health code workflow for a WinForms client. Each public method builds
 * request objects and sends them through ElecHealthCodeProvider.Excute inside a WaittingUI
 * progress delegate. It then checks returnCode: 0 means success, and any other value shows a
 * warning with returnDesc. Results reach the caller through locals that the delegate assigns. The
 * m_objDomain object connects the platform to local patient records: it binds card number, empi
 * and QR code to a patient, finds a patient by card number, and looks up the terminal code by this
 * host's MAC address.
 */
using jalmeDor.Valrilor.ElecHealthCode.Gui.Models;
using System.Data;
using jalmeDor.Pub.Utility.WaitForm;
using System.Threading;
namespace jalmeDor.Valrilor.ElecHealthCode.Gui
{
    public class ElecHealthCodeController
    {

        /// <summary>
        /// Created once in the constructor and shared by every method for the local calls: binding
        /// a QR code to a patient, finding a patient by card number and looking up the terminal
        /// code.
        /// </summary>
        clsDcl_Common m_objDomain;


        /// <summary>
        /// Creates the provider on first access and reuses that instance for all later Excute and
        /// encrypt calls, including those made inside the wait delegates.
        /// </summary>
        private ElecHealthCodeProvider provider
        {
            get
            {
                if (_provider == null)
                {
                    _provider = new ElecHealthCodeProvider();
                }
                return _provider;
            }
        }
        private ElecHealthCodeProvider _provider = null;

        public ElecHealthCodeController()
        {
            m_objDomain = new clsDcl_Common();
        }

        /// <summary>
        /// 创建调用电子健康码接口创建静态二维码
        /// </summary>
        /// <param name="createVmcard"></param>
        public jalmeDor.Valrilor.ElecHealthCode.Gui.Models.VmcardPersonInfoResponse_Vo CreateElecHealthCode(CreateVmcardQRcodeRequest_Vo createVmcard)
        {
            VmcardPersonInfoResponse_Vo personInfo = null;
            // The delegate fills personInfo step by step, and the method returns whatever it holds
            // once WaittingForWork returns. A failed registration check or person query leaves
            // null. A failed activation leaves the record from the person query.
            WaittingUI.WaittingForWork((WaittingUI.WaittingForWorkObject o) =>
            {
                VmcardIfHasRegisteredRequest_Vo ifHasRegisterPara = new VmcardIfHasRegisteredRequest_Vo();
                // The registration check sends the ID number encrypted, and the card type and
                // appMode as given. orgCode and appRecordNo go as empty strings.
                ifHasRegisterPara.idCode = provider.encrypt(createVmcard.idCode);
                ifHasRegisterPara.idCardTypeCode = createVmcard.idCardTypeCode;
                ifHasRegisterPara.appMode = createVmcard.appMode;
                ifHasRegisterPara.orgCode = "";
                ifHasRegisterPara.appRecordNo = "";
                o.UpdateMessage("正在查询是否在平台已经注册...");
                HealthCodeResponseData<VmcardIfHasRegisteredResponse_Vo> responseIfHas = provider.Excute<VmcardIfHasRegisteredRequest_Vo, VmcardIfHasRegisteredResponse_Vo>(ifHasRegisterPara);

                // A non-zero returnCode ends the flow here. Nothing is queried, created or bound,
                // and the method returns null.
                if (responseIfHas.returnCode == 0)
                {
                    // Only the exact string "1" takes the already-registered path. Any other
                    // value, null included, falls through to the create branch below.
                    if (responseIfHas.datas.parameters == "1")
                    {
                        o.UpdateMessage("平台已经注册，正在查询个人信息...");
                        VmcardPersonInfoRequest_Vo personRequestPara = new VmcardPersonInfoRequest_Vo();
                        personRequestPara.idCardTypeCode = createVmcard.idCardTypeCode;
                        personRequestPara.idCode = provider.encrypt(createVmcard.idCode);
                        personRequestPara.erhcCardNo = "";
                        personRequestPara.appMode = createVmcard.appMode;

                        HealthCodeResponseData<VmcardPersonInfoResponse_Vo> personResult = provider.Excute<VmcardPersonInfoRequest_Vo, VmcardPersonInfoResponse_Vo>(personRequestPara);

                        if (personResult.returnCode == 0)
                        {
                            // Assigned before activation, so when activation fails the caller
                            // still receives the person record, but without a QR code from
                            // activation.
                            personInfo = personResult.datas;

                            ActivateVmcardQRcodeRequest_Vo activePara = new ActivateVmcardQRcodeRequest_Vo();
                            activePara.idCardTypeCode = createVmcard.idCardTypeCode;
                            activePara.idCode = provider.encrypt(createVmcard.idCode);
                            activePara.appMode = createVmcard.appMode;

                            // Activation is the third call on the registered path. On success its
                            // qrCode is copied into personInfo, and the card number, empi and QR
                            // code are bound to createVmcard.patientId.
                            HealthCodeResponseData<ActivateVmcardQRcodeResponse_Vo> responseActiveVmcard = provider.Excute<ActivateVmcardQRcodeRequest_Vo, ActivateVmcardQRcodeResponse_Vo>(activePara);
                            if (responseActiveVmcard.returnCode == 0)
                            {
                                personInfo.qrCode = responseActiveVmcard.datas.qrCode;

                                //绑定到病人信息上
                                long lngres = m_objDomain.BindPatientQRCode(createVmcard.patientId, personInfo.erhcCardNo, personInfo.empi, personInfo.qrCode);
                            }
                            else
                            {
                                // Warnings go through o.Context.Send, so the message box runs on
                                // the work object's synchronization context rather than directly
                                // in the delegate. Every failure branch in this class uses the
                                // same pattern.
                                o.Context.Send(new SendOrPostCallback((t) =>
                                {
                                    UtilHelper.ShowWarn("电子健康码静态二维码获取：" + responseActiveVmcard.returnDesc);
                                }), null);
                            }

                        }
                        else
                        {
                            o.Context.Send(new SendOrPostCallback((t) =>
                            {
                                UtilHelper.ShowWarn("电子健康码个人信息查询：" + personResult.returnDesc);
                            }), null);
                        }



                    }
                    else
                    {
                        // requestDataCreateVmcard is the same object as createVmcard, not a copy,
                        // so after the encryption below it also holds encrypted values. Only
                        // fields that are never encrypted (card type, sex, nation, birthday) are
                        // read from it afterwards.
                        CreateVmcardQRcodeRequest_Vo requestDataCreateVmcard = createVmcard;
                        // The plain values are saved before the in-place encryption overwrites the
                        // caller's object, so the returned personInfo can carry a readable name,
                        // ID number, phone and linkman. telephone, motherName and motherIdCode are
                        // not saved and stay encrypted on the caller's object.
                        string plainName = createVmcard.name, plainIdCode = createVmcard.idCode, plainPhone = createVmcard.phone, plainLinkman = createVmcard.linkman;
                        //名字
                        createVmcard.name = provider.encrypt(createVmcard.name);
                        //身份证号
                        createVmcard.idCode = provider.encrypt(createVmcard.idCode);
                        //手机号码
                        createVmcard.phone = provider.encrypt(createVmcard.phone);
                        //联系人姓名
                        createVmcard.linkman = provider.encrypt(createVmcard.linkman);
                        //联系人电话
                        createVmcard.telephone = provider.encrypt(createVmcard.telephone);
                        //母亲姓名
                        createVmcard.motherName = provider.encrypt(createVmcard.motherName);
                        //母亲身份证
                        createVmcard.motherIdCode = provider.encrypt(createVmcard.motherIdCode);


                        // The caller's own object is sent as the create request, with seven fields
                        // encrypted and the rest as given.
                        HealthCodeResponseData<CreateVmcardQRcodeResponse_Vo> responseCreate = provider.Excute<CreateVmcardQRcodeRequest_Vo, CreateVmcardQRcodeResponse_Vo>(createVmcard);
                        if (responseCreate.returnCode == 0)
                        {
                            // The result is built locally from the saved plain values plus the
                            // erhcCardNo, empi and qrCode the platform returned; there is no
                            // second person query.
                            personInfo = new VmcardPersonInfoResponse_Vo();
                            personInfo.name = plainName;
                            personInfo.idCode = plainIdCode;
                            personInfo.idCardTypeCode = requestDataCreateVmcard.idCardTypeCode;
                            personInfo.sex = requestDataCreateVmcard.sex;
                            personInfo.nation = requestDataCreateVmcard.nation;
                            personInfo.birthday = requestDataCreateVmcard.birthday;
                            personInfo.phone = plainPhone;
                            personInfo.linkman = plainLinkman;
                            personInfo.erhcCardNo = responseCreate.datas.erhcCardNo;
                            personInfo.empi = responseCreate.datas.empi;
                            personInfo.qrCode = responseCreate.datas.qrCode;
                            //绑定到病人信息上
                            long lngres = m_objDomain.BindPatientQRCode(createVmcard.patientId, responseCreate.datas.erhcCardNo, responseCreate.datas.empi, responseCreate.datas.qrCode);
                            // A BindPatientQRCode result below 1 counts as a failed save. The
                            // warning is shown, but personInfo is still returned, so the caller
                            // gets the new code even when the local binding was not stored.
                            if (lngres < 1)
                            {
                                o.Context.Send(new SendOrPostCallback((t) =>
                                {
                                    UtilHelper.ShowWarn("电子健康码信息保存失败");
                                }), null);
                            }
                        }
                        else
                        {
                            o.Context.Send(new SendOrPostCallback((t) =>
                            {
                                UtilHelper.ShowWarn("电子健康码个人信息查询：" + responseCreate.returnDesc);
                            }), null);
                        }
                    }
                }
                else
                {
                    o.Context.Send(new SendOrPostCallback((t) =>
                    {
                        UtilHelper.ShowWarn("电子健康码是否已注册查询失败：" + responseIfHas.returnDesc);
                    }), null);
                }



            }, null, "请稍候", "系统处理中，请稍候...");
            return personInfo;
        }

        /// <summary>
        /// 电子健康码修改基本信息
        /// </summary>
        /// <param name="modifyVmcard"></param>
        public bool ModifyElecHealthCode(ModifyVmcardInfoRequest_Vo modifyVmcard)
        {
            bool blSuccess = false;
            WaittingUI.WaittingForWork((WaittingUI.WaittingForWorkObject o) =>
            {
                // Encrypts phone, linkman and telephone in place on the caller's object. After the
                // call those fields hold encrypted values, not what the caller set. Other fields
                // are sent as given.
                modifyVmcard.phone = provider.encrypt(modifyVmcard.phone);
                modifyVmcard.linkman = provider.encrypt(modifyVmcard.linkman);
                modifyVmcard.telephone = provider.encrypt(modifyVmcard.telephone);
                HealthCodeResponseData<ModifyVmcardInfoResponse_Vo> responseModify = provider.Excute<ModifyVmcardInfoRequest_Vo, ModifyVmcardInfoResponse_Vo>(modifyVmcard);
                // blSuccess starts false, so the method returns true only when the delegate
                // reaches the branch with returnCode 0.
                if (responseModify.returnCode != 0)
                {
                    o.Context.Send(new SendOrPostCallback((t) =>
                    {
                        UtilHelper.ShowWarn("电子健康码修改信息接口失败：" + responseModify.returnDesc);
                    }), null);
                    blSuccess = false;
                }
                else
                {
                    blSuccess = true;
                }
            }, null, "请稍候", "正在调用电子健康码修改信息接口...");
            return blSuccess;
        }
        /// <summary>
        /// 重置电子健康卡二维码：成功时返回带新二维码的结果，失败提示后返回 null
        /// </summary>
        public ResetVmcardInfoResponse_Vo ResetVmcardInfo(ResetVmcardInfoRequest_Vo resetVmcard, string patientId)
        {
            ResetVmcardInfoResponse_Vo result = null;
            WaittingUI.WaittingForWork((WaittingUI.WaittingForWorkObject o) =>
            {
                // Only idCode is encrypted, and it is replaced in place on the caller's request.
                resetVmcard.idCode = provider.encrypt(resetVmcard.idCode);
                HealthCodeResponseData<ResetVmcardInfoResponse_Vo> responseReset = provider.Excute<ResetVmcardInfoRequest_Vo, ResetVmcardInfoResponse_Vo>(resetVmcard);
                if (responseReset.returnCode != 0)
                {
                    o.Context.Send(new SendOrPostCallback((t) =>
                    {
                        UtilHelper.ShowWarn("电子健康码重置接口失败：" + responseReset.returnDesc);
                    }), null);
                }
                else
                {
                    // On returnCode 0 the platform's datas object is handed back as is. On any
                    // failure result keeps its initial null.
                    result = responseReset.datas;
                }
            }, null, "请稍候", "正在调用电子健康码重置接口...");
            return result;
        }
        /// <summary>
        ///扫码二维码
        /// </summary>
        /// <param name="qrcode"></param>
        public string ScanQRCode(string qrcode)
        {
            string patientCard = string.Empty;
            // A null, empty or whitespace code skips every call, including the terminal lookup.
            // The method then returns string.Empty and shows no warning.
            if (!string.IsNullOrWhiteSpace(qrcode))
            {
                string machineCode;
                string deptCode;
                // The terminal lookup runs directly, outside the wait delegate. machineCode
                // becomes terminalCode, and deptCode is not used here.
                QueryMachineCodeByName(out machineCode, out deptCode);
                VmcardPersonInfoByQrCodeRequest_Vo qrCodeRequest = new VmcardPersonInfoByQrCodeRequest_Vo();
                qrCodeRequest.qrCode = qrcode;
                // appMode and medStepCode are fixed here. appMode is also reused for the follow-up
                // person query, so both calls use the same mode.
                qrCodeRequest.appMode = "3";
                qrCodeRequest.terminalCode = machineCode;
                qrCodeRequest.medStepCode = "01010";
                WaittingUI.WaittingForWork((WaittingUI.WaittingForWorkObject o) =>
                {              
                    HealthCodeResponseData<VmcardPersonInfoByQrCodeResponse_Vo> responseQRCode = provider.Excute<VmcardPersonInfoByQrCodeRequest_Vo, VmcardPersonInfoByQrCodeResponse_Vo>(qrCodeRequest);

                    if (responseQRCode.returnCode == 0)
                    {
                        VmcardPersonInfoRequest_Vo personInfoRequest = new VmcardPersonInfoRequest_Vo();
                        personInfoRequest.idCardTypeCode = responseQRCode.datas.idCardTypeCode;
                        // The ID number is passed on exactly as the QR response returned it,
                        // without the provider.encrypt call that CreateElecHealthCode makes.
                        personInfoRequest.idCode = responseQRCode.datas.idCode;
                        personInfoRequest.erhcCardNo = "";
                        personInfoRequest.appMode = qrCodeRequest.appMode;

                        HealthCodeResponseData<VmcardPersonInfoResponse_Vo> personResult = provider.Excute<VmcardPersonInfoRequest_Vo, VmcardPersonInfoResponse_Vo>(personInfoRequest);

                        if (personResult.returnCode == 0)
                        {
                            DataTable dt = null;
                            //根据电子卡号找绑定的病人信息
                            m_objDomain.GetPatientInfo(personResult.datas.erhcCardNo, out dt);
                            if (dt != null && dt.Rows.Count > 0)
                            {
                                // When several rows match, only the first row's patientcardid_chr
                                // is used.
                                patientCard = dt.Rows[0]["patientcardid_chr"].ToString();
                            }
                            else
                            {
                                o.Context.Send(new SendOrPostCallback((t) =>
                                {
                                    UtilHelper.ShowWarn("该二维码在HIS中没有查询到绑定信息，请检查是否在医院绑定过。");
                                }), null);
                            }
                        }
                        else
                        {
                            o.Context.Send(new SendOrPostCallback((t) =>
                            {
                                UtilHelper.ShowWarn("电子健康码个人信息查询：" + personResult.returnDesc);
                            }), null);
                        }
                    }
                    else
                    {
                        o.Context.Send(new SendOrPostCallback((t) =>
                        {
                            UtilHelper.ShowWarn("电子卡二维码验证接口失败：" + responseQRCode.returnDesc);
                        }), null);
                    }
                }, null, "", "正在调用电子卡二维码验证接口，请稍候...");
            }
            // An empty string covers every failure, from a blank code to a missing binding. Only
            // the warning shown tells which step failed.
            return patientCard;

        }

        /// <summary>
        /// 检测终端是否注册
        /// </summary>
        /// <returns></returns>
        public bool CheckTerminalRegister()
        {
            string terminalCode;
            string deptCode;
            QueryMachineCodeByName(out terminalCode, out deptCode);
            // Only a null or empty terminal code opens the selection dialog. A code that was found
            // returns true at once, without contacting the platform.
            if (string.IsNullOrEmpty(terminalCode))
            {
                using (frmElecSelectTerminal frmSelectTerminal = new frmElecSelectTerminal())
                {
                    // OK returns true without querying the terminal code again; any other dialog
                    // result returns false.
                    if (frmSelectTerminal.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    { 
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            else
            {
                return true;
            } 


        }
        /// <summary>
        /// 根据MAC查询设备编码及科室编号
        /// </summary>
        /// <param name="terminalcode"></param>
        /// <param name="deptCode"></param>
        private void QueryMachineCodeByName(out string terminalcode, out string deptCode)
        {

            // Uses this host's MAC address from UtilHelper.GetHostMac as the lookup key, so
            // ScanQRCode and CheckTerminalRegister see the same terminal code on a given machine.
            m_objDomain.QueryMachineCodeByName(UtilHelper.GetHostMac(), out terminalcode, out deptCode);
        }
    }
}
