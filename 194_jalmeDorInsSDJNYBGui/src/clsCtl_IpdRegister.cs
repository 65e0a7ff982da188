/*
 * Registers an inpatient admission with a remote insurance interface, then records it locally. It
 * starts by filling the form's dropdowns, and identifies the patient either by a card read or by a
 * no-card basic-info query. Every method works on the form held in m_objViewer, so
 * Set_GUI_ApperanceEx must assign it first, and m_mthInit must run before any remote call because
 * it creates ybInterface. The read-card and no-card methods fill m_objViewer.UserData, and
 * m_mthRegister later reads it to build the request. Remote calls run inside
 * WaittingUI.WaittingForWork, and a bad result code usually produces a warning that includes the
 * request's infno, followed by a return.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Ins.SDJNYB.ValueObject;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Gui;
using System.Linq;
using jalmeDor.Ipd.Base.Gui;

namespace jalmeDor.Ins.SDJNYB.Gui
{
	/// <summary>
	/// Holds three pieces of shared state: the form, the interface object and the domain object.
	/// All public methods read or change them, so the order of calls matters.
	/// </summary>
	public class clsCtl_IpdRegister : clsController_Base
	{
		/// <summary>
		/// The cast throws InvalidCastException if the form passed in is not a frmYBIpdRegister, so
		/// this controller only works with that form.
		/// </summary>
		public override void Set_GUI_ApperanceEx( frmMDI_Ixdelio_lorbeTo frmMDI_Child_Base_in )
		{
			base.Set_GUI_ApperanceEx(frmMDI_Child_Base_in);
			m_objViewer = (frmYBIpdRegister)frmMDI_Child_Base_in;
		}

		/// <summary>
		/// Stays null until Set_GUI_ApperanceEx runs, and every other method dereferences it
		/// without a check.
		/// </summary>
		private frmYBIpdRegister m_objViewer = null;

		//接口交互类
		internal YBProvider ybInterface = null;

		/// <summary>
		/// Created once per controller and used for the dictionary lookup, the department and
		/// doctor lookups, and the local save of the registration.
		/// </summary>
		private clsDcl_Common objDomain = null;

		// 初始化
		public clsCtl_IpdRegister()
		{
			objDomain = new clsDcl_Common();
		}
		/// <summary>
		/// 初始化
		/// </summary>
		public void m_mthInit()
		{
			//初始化默认接口
			ybInterface = YBProvider.Build(m_objViewer.ybEnum);
			//加载妊娠类别
			DataTable dtbMatn_type;
			// The return code is ignored, so the table is used exactly as the lookup leaves it.
			objDomain.m_lngGetYBDictItems("matn_type", out dtbMatn_type);
			// Adds a blank row with code "-1" at index 0, so the combo starts with no pregnancy
			// type chosen; m_mthYBRegister turns "-1" back into an empty string before sending.
			var drw = dtbMatn_type.NewRow();
			drw["name"] = "";
			drw["code"] = "-1";
			dtbMatn_type.Rows.InsertAt(drw,0);
			m_objViewer.cboMatn_type.DataSource = dtbMatn_type;
			m_objViewer.cboMatn_type.DisplayMember = "name";
			m_objViewer.cboMatn_type.ValueMember = "code";
			// Selecting index 0 shows the blank row instead of the first real dictionary entry.
			m_objViewer.cboMatn_type.SelectedIndex = 0;

			//外伤标志
			m_objViewer.cboWSBZ.SelectItemCode = "";
			//伤残等级
			m_objViewer.cboSJDSFBZ.SelectItemCode = "";
			//住院类型
			m_objViewer.cboZYLX.SelectItemCode = "";
			//医疗服务类型
			m_objViewer.ucybDictItemSelect3.SelectItemCode = "";

		}

		/// <summary>
		/// The checks run in order and stop at the first failure, so only one warning is shown per
		/// attempt.
		/// </summary>
		public void m_mthRegister()
		{
			if (string.IsNullOrWhiteSpace(m_objViewer.ucSelectYLLB.SelectItemCode))
			{
				UtilHelper.ShowWarn("医疗类别不能为空");
				return;
			}
			// UserData.xm is only filled by m_mthReadCard or m_mthNoCard, so an empty name means
			// neither succeeded yet.
			if (string.IsNullOrWhiteSpace(m_objViewer.UserData.xm))
			{
				UtilHelper.ShowWarn("请先进行读卡");
				return;
			}
			// A single-entry chronic-disease read does not fill txtJBBM, so the user may still
			// have to pick a disease by hand here.
			if (string.IsNullOrEmpty(m_objViewer.txtJBBM.Text))
			{
				UtilHelper.ShowWarn("请先选择疾病");
				return;
			}
			this.m_mthYBRegister();
		}
		// region 医保登记
		private void m_mthYBRegister()
		{
			string p_ksbm;//科室编码
			string p_ysbm = "";//医师编码
			long intRes = -1;
			clsGetCurrentTime p_clsCurrentTime_VBL = new clsGetCurrentTime();
			DateTime p_dtTime = p_clsCurrentTime_VBL.m_dtmDateTimeNow();

			// Compares the trimmed form name with the name returned by the card or query, exactly
			// and case-sensitively; a mismatch stops the registration before any remote call.
			if (m_objViewer.txtName.Text.Trim() != m_objViewer.UserData.xm)
			{
				UtilHelper.ShowWarn("入院登记的姓名【" + m_objViewer.txtName.Text.Trim() + "】与参保人姓名【" + m_objViewer.UserData.xm + "】不一致，请检查");
				return;
			}
			//入参
			m_objViewer.txtPSNNO.Text = m_objViewer.UserData.grbh;
			//住院登记信息
			intRes = -1;
			DataTable dt_Zyks = new DataTable();
			// Maps the hjalriria department to the insurance department code under catalogue "020".
			// If the lookup fails (lngRes <= 0) or returns no rows, the fixed code "004" is sent.
			long lngRes = this.objDomain.m_lngGetInsDept("020", m_objViewer.BihPatient_VO.m_strCurrentDeptID, out dt_Zyks);
			p_ksbm = string.Empty;
			// Both the return code and the row count must pass; only the first row's code_chr is
			// used when several rows come back.
			if (lngRes > 0 && dt_Zyks.Rows.Count > 0)
			{
				p_ksbm = dt_Zyks.Rows[0]["code_chr"].ToString();
			}

			// 默认科室编码
			if (string.IsNullOrEmpty(p_ksbm)) p_ksbm = "004";

			string strYBCode = string.Empty;
			// Only the returned doctor code is checked, not the call's return value, so a failed
			// lookup falls through to the fixed code below.
			objDomain.m_lngGetInsDoctorInfoByOutPatRecipeid(
				clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
				"020",
				m_objViewer.BihPatient_VO.RegisterID,
				out p_ysbm,
				out strYBCode);

			if (string.IsNullOrEmpty(p_ysbm))
				p_ysbm = "001";

			#region ------二维码保存
			// If the QR dialog is not confirmed, ectoken keeps whatever the earlier card read
			// stored. IsYD is then overwritten from the form's IsEleYD checkbox, replacing the
			// value the card read set.
			if (m_objViewer.IsEleQrcode)
			{
				var frm = new frmYBECredentialsInput();
				if (frm.ShowDialog() == DialogResult.OK)
				{
					m_objViewer.UserData.ectoken = frm.Input;
				}
				//判断越电二维码
				ybInterface.IsYD = m_objViewer.IsEleYD;
			}
			#endregion

			// 医保接口调用
			WaittingUI.WaittingForWork("正在进行入院登记，请稍候...", (o) =>
			{
				#region ---普通入参
				// This request is built even on the no-card path, because the no-card request
				// copies p_ksbm and p_qzys from it and the local save always receives it.
				jalmeDor.Ins.SDJNYB.ValueObject.save_zydj_vo input = new jalmeDor.Ins.SDJNYB.ValueObject.save_zydj_vo();
				input.p_blh = m_objViewer.txtInPatientID.Text;   //住院病历号
				input.p_grbh = m_objViewer.txtIDCardNo.Text; //个人编号
				input.p_kh = m_objViewer.UserData.kh; //卡号
				input.p_xm = m_objViewer.UserData.xm; //姓名
				input.p_xb = m_objViewer.UserData.xb;// 性别
				input.p_yltclb = m_objViewer.ucSelectYLLB.SelectItemCode;//医疗类别
				input.p_ksbm = p_ksbm;//科室
				// The admission date is sent as eight digits, in year, month, day order.
				input.p_zyrq = m_objViewer.txtInpatientDat.Value.ToString("yyyyMMdd");//入院入院日期
				input.p_qzys =  p_ysbm;//签字医师
				input.p_xzbz = m_objViewer.ucSelectXZLB.SelectItemCode; //险种标志
				input.p_jylb = m_objViewer.cmbJYLB.SelectItemCode;//交易类别
				input.p_jyyybm = ybInterface.GetOrganCode() ;//交易业务编码
				input.p_zyfs = m_objViewer.cmbYLZYFS.SelectItemCode; //医疗住院方式
				input.p_jbbm = m_objViewer.txtJBBM.Text;//疾病编码
				input.p_yyltcdjh = m_objViewer.txtoprn_oprt_code.Text;//医院内项目代号
				input.p_cbdsbh = m_objViewer.UserData.cbdsbh; //参保地市编号
				input.p_cbjgmc = m_objViewer.UserData.cbjgmc;//参保机构名称
				input.p_yltclbmx = m_objViewer.ucybDictItemSelect1.SelectItemCode;//医疗管理模式
				input.p_bqsm = m_objViewer.txtICDTips.Text;//病情说明
				input.p_cw = m_objViewer.txtBedNo.Text;//床位号
				input.p_fj = "";//房间号
				input.p_mzks = "";//门诊科室
				input.p_rqlb = m_objViewer.UserData.rqlb;//人群类别
				input.p_ycq = m_objViewer.txtBirctrl_matn_date.Text;// 预产期
				input.p_hysj = m_objViewer.txthysj.Text;//怀孕时间
				input.p_yecssj = m_objViewer.txtBirctrl_matn_date.Text;//预产期
				input.p_sytc = m_objViewer.txtfetts.Text;//怀孕时间
				input.p_tegs = m_objViewer.txtfetus_cnt.Text;//胎儿数
				input.p_lxdh = "";
				// The "-1" placeholder from m_mthInit becomes an empty string; any real pregnancy
				// type is sent as its dictionary code.
				input.p_sybfz = m_objViewer.cboMatn_type.SelectedValue?.ToString() == "-1" ? "" : m_objViewer.cboMatn_type.SelectedValue.ToString();//生育标识
				input.p_gszyfs = m_objViewer.ucybDictItemSelect3.SelectItemCode;//工伤住院方式
				input.p_ylzyfs = m_objViewer.cmbYLZYFS.SelectItemCode;//住院医疗方式
				input.p_sbm = m_objViewer.UserData.sbm;//社保码
				input.p_ewm = m_objViewer.UserData.ectoken;//二维码
				input.p_rdsbh = m_objViewer.txtGSBH.Text;//认定书编号
				// Unchecked sends an empty string here, while p_cnwdsf on the next line sends "0"
				// when unchecked.
				input.p_cqhlbz = m_objViewer.IsCQ.Checked ? "1" : ""; //长期护理标志
				input.p_cnwdsf = m_objViewer.IsThrid.Checked ? "1" : "0";//出内外地身份
				input.p_wsbz = m_objViewer.cboWSBZ.SelectItemCode;//外伤标志
				input.p_sjdsfbz = m_objViewer.cboSJDSFBZ.SelectItemCode;//伤残等级
				input.p_zylx = m_objViewer.cboZYLX.SelectItemCode;//住院类型
				#endregion

				// Assigned in both branches below; a failure in either branch returns before it is
				// read.
				save_zydj_res output;
				//无卡住院登记
				if (m_objViewer.UserData.IsNoCard)
				{
					#region 无卡登记
					// Mirrors the card request field by field, except that it has no card number
					// (p_kh).
					jalmeDor.Ins.SDJNYB.ValueObject.save_zydj_nocard_vo input1 = new jalmeDor.Ins.SDJNYB.ValueObject.save_zydj_nocard_vo();
					input1.p_blh = m_objViewer.txtInPatientID.Text;   //住院病历号
					input1.p_grbh = m_objViewer.txtIDCardNo.Text; //个人编号
					input1.p_xm = m_objViewer.UserData.xm; //姓名
					input1.p_xb = m_objViewer.UserData.xb;// 性别
					input1.p_yltclb = m_objViewer.ucSelectYLLB.SelectItemCode;//医疗类别
					input1.p_ksbm = input.p_ksbm;//科室
					input1.p_zyrq = m_objViewer.txtInpatientDat.Value.ToString("yyyyMMdd");//入院入院日期
					input1.p_qzys = input.p_qzys;//签字医师
					input1.p_xzbz = m_objViewer.ucSelectXZLB.SelectItemCode; //险种标志
					input1.p_jylb = m_objViewer.cmbJYLB.SelectItemCode;//交易类别
					input1.p_jyyybm = ybInterface.GetOrganCode();//交易业务编码
					input1.p_zyfs = m_objViewer.cmbYLZYFS.SelectItemCode; //医疗住院方式
					input1.p_jbbm = m_objViewer.txtJBBM.Text;//疾病编码
					input1.p_yyltcdjh = m_objViewer.txtoprn_oprt_code.Text;//医院内项目代号
					input1.p_cbdsbh = m_objViewer.UserData.cbdsbh; //参保地市编号
					input1.p_cbjgmc = m_objViewer.UserData.cbjgmc;//参保机构名称
					input1.p_yltclbmx = m_objViewer.ucybDictItemSelect1.SelectItemCode;//医疗管理模式
					input1.p_bqsm = m_objViewer.txtICDTips.Text;//病情说明
					input1.p_cw = m_objViewer.txtBedNo.Text;//床位号
					input1.p_fj = "";//房间号
					input1.p_mzks = "";//门诊科室
					input1.p_rqlb = m_objViewer.UserData.rqlb;//人群类别
					input1.p_ycq = m_objViewer.txtBirctrl_matn_date.Text;// 预产期
					input1.p_hysj = m_objViewer.txthysj.Text;//怀孕时间
					input1.p_yecssj = m_objViewer.txtBirctrl_matn_date.Text;//预产期
					input1.p_sytc = m_objViewer.txtfetts.Text;//怀孕时间
					input1.p_tegs = m_objViewer.txtfetus_cnt.Text;//胎儿数
					input1.p_lxdh = "";
					input1.p_sybfz = m_objViewer.cboMatn_type.SelectedValue.ToString() == "-1" ?  "" : m_objViewer.cboMatn_type.SelectedItemValue;//生育标识
					input1.p_gszyfs = m_objViewer.ucybDictItemSelect3.SelectItemCode;//工伤住院方式
					input1.p_ylzyfs = m_objViewer.cmbYLZYFS.SelectItemCode;//住院医疗方式
					input1.p_sbm = m_objViewer.UserData.sbm;//社保码
					input1.p_ewm = m_objViewer.UserData.ectoken;//二维码
					input1.p_rdsbh = m_objViewer.txtGSBH.Text;//认定书编号
					input1.p_cqhlbz = m_objViewer.IsCQ.Checked ? "1" : ""; //长期护理标志
					input1.p_cnwdsf = m_objViewer.IsThrid.Checked ? "1" : "0";//出内外地身份
					input1.p_wsbz = m_objViewer.cboWSBZ.SelectItemCode;//外伤标志
					input1.p_sjdsfbz = m_objViewer.cboSJDSFBZ.SelectItemCode;//伤残等级
					input1.p_zylx = m_objViewer.cboZYLX.SelectItemCode;//住院类型

					string resStr1 = string.Empty;
					//入院登记
					output = ybInterface.Excute<jalmeDor.Ins.SDJNYB.ValueObject.save_zydj_nocard_vo, save_zydj_res>(input1, out resStr1);
					if (output?.resultcode != "0")
					{
						ResponseError resErr = JsonHelper.DeserializeObject<ResponseError>(resStr1);
						UtilHelper.ShowWarn(input1.infno + "接口调用失败：" + resErr.resulttext);
						// Returning here only ends the background lambda, so nothing is saved
						// locally and the form's DialogResult is left unchanged.
						return;
					}
					#endregion
				}
				else
				{
					string resStr = string.Empty;
					// The card-path request uses the same success rule: resultcode must equal the
					// string "0".
					output = ybInterface.Excute<jalmeDor.Ins.SDJNYB.ValueObject.save_zydj_vo, save_zydj_res>(input, out resStr);
					if (output.resultcode != "0")
					{
						ResponseError resErr = JsonHelper.DeserializeObject<ResponseError>(resStr);
						UtilHelper.ShowWarn(input.infno + "接口调用失败：" + resErr.resulttext);
						return;
					}
				}


				jalmeDor.Ins.ValueObject.clsSDJNYB_VO patientData = new clsSDJNYB_VO();
				patientData.p_blh = m_objViewer.txtInPatientID.Text;  //住院病历号
				patientData.p_shbzhm = m_objViewer.txtIDCardNo.Text; //社会保障号码
				patientData.p_ylzbh = m_objViewer.UserData.kh; //医疗证编号
				patientData.p_xm = m_objViewer.UserData.xm; //姓名
				patientData.p_xb = m_objViewer.UserData.xb; //性别 
				patientData.p_sbjbm = m_objViewer.UserData.sbjgbh;//社保机构编码
				// The account type follows a precedence: no-card wins over an electronic QR token,
				// and a physical card is the fallback.
				if (m_objViewer.UserData.IsNoCard)
					patientData.p_syzhlx = "2-无卡";			//使用帐户类型
				else if (!string.IsNullOrEmpty(m_objViewer.UserData.ectoken))
					patientData.p_syzhlx = "3-电子二维码";			//使用帐户类型
				else
					patientData.p_syzhlx = "1-社保卡";			//使用帐户类型
				int isYDPat = 0; //越电标志
				if (m_objViewer.UserData.ydbz == "1") isYDPat = 1;
				// Shows the remote admission serial number before the local save runs, so it stays
				// on screen even if the save fails.
				m_objViewer.txtJYDJH.Text = output.zylsh;
				// The admission is already registered remotely at this point. If the local save
				// fails, the remote registration is cancelled by hjalriria record number (p_blh) so
				// the two sides do not disagree.
				intRes = this.objDomain.m_lngSaveRegistrd_SD(m_objViewer.BihPatient_VO.RegisterID, input, output, m_objViewer.UserData);
				if (intRes > 0)
				{
					UtilHelper.ShowOk("医保入院登记成功！");
					// Setting DialogResult on a modal WinForms form closes it, so the dialog ends
					// only after a successful local save.
					m_objViewer.DialogResult = DialogResult.OK;
				}
				else
				{
					// The cancel call's result is not inspected, and the same message appears
					// whether or not the remote cancellation succeeded.
					jalmeDor.Ins.SDJNYB.ValueObject.destroy_zydj_vo input1 = new destroy_zydj_vo();
					input1.p_blh = input.p_blh;  //住院病历号
					string resStr = string.Empty;
					destroy_zydj_res output1 = ybInterface.Excute<destroy_zydj_vo, destroy_zydj_res>(input1, out resStr);
					UtilHelper.ShowOk("医保入院登记保存失败，请重新登记");
				}
			}, null);
		}
		//endregion

		/// <summary>
		/// 加载入院登记信息
		/// </summary>
		public void m_mhtLoadRegisterRecord()
		{
			DataTable dtbX;
			// Fills the form's patient fields from BihPatient_VO; the registration table loaded
			// here is not used by the lines below.
			objDomain.m_lngGetYBRegister(m_objViewer.BihPatient_VO.RegisterID, out dtbX);
			m_objViewer.txtName.Text = m_objViewer.BihPatient_VO.Name;
			m_objViewer.txtSex.Text = m_objViewer.BihPatient_VO.Sex;
			m_objViewer.txtIDCardNo.Text = m_objViewer.BihPatient_VO.IdCard;
			m_objViewer.txtInPatientID.Text = m_objViewer.BihPatient_VO.Zyh;
			// Convert.ToDateTime throws if the admission date cannot be parsed.
			m_objViewer.txtInpatientDat.Value = Convert.ToDateTime(m_objViewer.BihPatient_VO.InHjalririaDate);
			m_objViewer.txtInDept.Text = m_objViewer.BihPatient_VO.m_strCurrentDeptName;
			m_objViewer.txtInArea.Text = m_objViewer.BihPatient_VO.AreaName;
			m_objViewer.txtBedNo.Text = m_objViewer.BihPatient_VO.BedNO;
		}


		/// <summary>
		/// IsYD selects the cross-region card request; otherwise the local request is sent,
		/// carrying the form's name, insurance type and medical category.
		/// </summary>
		public void m_mthReadCard(bool IsYD = false)
		{
			WaittingUI.WaittingForWork("正在读卡，请稍候...", (o) =>
		   {
			   if (IsYD)
			   {
				   var input1 = new read_card_qgyd_vo();
				   var resStr1 = string.Empty;
				   // A fixed sbjgbh is set before the cross-region read, and replaced by the
				   // card's own value after a successful read.
				   ybInterface.sbjgbh = "37000000";
				   var output1 = ybInterface.Excute<read_card_qgyd_vo, read_card_qgyd_res>(input1, out resStr1);
				   // Here resultcode is compared with the number 0, whereas registration compares
				   // it with the string "0".
				   if (output1.resultcode != 0)
				   {
					   ResponseError resErr = JsonHelper.DeserializeObject<ResponseError>(resStr1);
					   UtilHelper.ShowWarn(input1.infno + "接口调用失败：" + resErr.resulttext);
					   return;
				   }
				   ybInterface.IsYD = true;
				   m_objViewer.UserData.grbh = output1.grbh;
				   m_objViewer.UserData.kh = output1.kh;
				   m_objViewer.UserData.rqlb = output1.rqlb;
				   m_objViewer.UserData.mzdbbz = output1.mzdbbz;
				   m_objViewer.UserData.mzdbjbs = output1.mzdbjbs;
				   m_objViewer.UserData.sbjgbh = output1.sbjgbh;
				   m_objViewer.UserData.sfzhm = output1.sfzhm;
				   m_objViewer.UserData.xm = output1.xm;
				   m_objViewer.UserData.zhye = output1.zhye;
				   m_objViewer.UserData.zfbz = output1.zfbz;
				   m_objViewer.UserData.zfsm = output1.zfsm;
				   m_objViewer.UserData.xb = output1.xb;
				   m_objViewer.UserData.zcyymc = output1.zcyymc;
				   m_objViewer.UserData.ydbz = output1.ydbz;
				   m_objViewer.UserData.zccyrq = output1.zccyrq;
				   m_objViewer.UserData.bcrylb = output1.bcrylb;
				   m_objViewer.UserData.csrq = output1.csrq;
				   m_objViewer.UserData.dwmc = output1.dwmc;
				   m_objViewer.UserData.mzddbz = output1.mzddbz;
				   m_objViewer.UserData.mzddsm = output1.mzddsm;
				   m_objViewer.UserData.yfdxbz = output1.yfdxbz;
				   m_objViewer.UserData.yfdxlb = output1.yfdxlb;
				   m_objViewer.UserData.ylrylb = output1.ylrylb;
				   m_objViewer.UserData.ylrylbcode = output1.ylrylbcode;
				   m_objViewer.UserData.jzrylb = output1.jzrylb;
				   m_objViewer.UserData.pkrkbz = output1.pkrkbz;
				   m_objViewer.UserData.dwxzmc = output1.dwxzmc;
				   m_objViewer.UserData.zhzybz = output1.zhzybz;
				   m_objViewer.UserData.zhzysm = output1.zhzysm;
				   m_objViewer.UserData.xzqh = output1.xzqh;
				   m_objViewer.UserData.sbkydbz = output1.sbkydbz;
				   m_objViewer.UserData.kyhzh = output1.kyhzh;
				   m_objViewer.UserData.ectoken = output1.ectoken;
				   m_objViewer.UserData.gsjcxx = output1.gsjcxx;
				   m_objViewer.UserData.gjzhye = output1.gjzhye;
				   m_objViewer.UserData.sbm = output1.sbm;
				   m_objViewer.UserData.cbdsbh = output1.cbdsbh;
				   m_objViewer.UserData.cbjgmc = output1.cbjgmc;
				   // Later calls through ybInterface use the insurance agency number the card
				   // returned.
				   ybInterface.sbjgbh = output1.sbjgbh;
				   m_objViewer.txtPSNNO.Text = output1.grbh;
			   }
			   else
			   {
				   var input1 = new read_card_vo();
				   input1.p_kh = "";
				   input1.p_rq = DateTime.Now.ToString("yyyyMMdd");
				   input1.p_xm = m_objViewer.txtName.Text;
				   input1.p_ewm = m_objViewer.UserData.ectoken;
				   input1.p_xzbz = m_objViewer.ucSelectXZLB.SelectItemCode;
				   input1.p_yltclb = m_objViewer.ucSelectYLLB.SelectItemCode;
				   var resStr1 = string.Empty;
				   var output1 = ybInterface.Excute<read_card_vo, read_card_res>(input1, out resStr1);
				   if (output1.resultcode != 0)
				   {
					   ResponseError resErr = JsonHelper.DeserializeObject<ResponseError>(resStr1);
					   UtilHelper.ShowWarn(input1.infno + "接口调用失败：" + resErr.resulttext);
					   return;
				   }
				   // The flag is only ever set to true here, so an IsYD value left by an earlier
				   // call stays in place when ydbz is not "1".
				   if (output1.ydbz == "1") ybInterface.IsYD = true;

				   m_objViewer.UserData.grbh = output1.grbh;
				   m_objViewer.UserData.kh = output1.kh;
				   m_objViewer.UserData.rqlb = output1.rqlb;
				   m_objViewer.UserData.mzdbbz = output1.mzdbbz;
				   m_objViewer.UserData.mzdbjbs = output1.mzdbjbs;
				   m_objViewer.UserData.sbjgbh = output1.sbjgbh;
				   m_objViewer.UserData.sfzhm = output1.sfzhm;
				   m_objViewer.UserData.xm = output1.xm;
				   m_objViewer.UserData.zhye = output1.zhye;
				   m_objViewer.UserData.zfbz = output1.zfbz;
				   m_objViewer.UserData.zfsm = output1.zfsm;
				   m_objViewer.UserData.xb = output1.xb;
				   m_objViewer.UserData.zcyymc = output1.zcyymc;
				   m_objViewer.UserData.ydbz = output1.ydbz;
				   m_objViewer.UserData.zccyrq = output1.zccyrq;
				   m_objViewer.UserData.bcrylb = output1.bcrylb;
				   m_objViewer.UserData.csrq = output1.csrq;
				   m_objViewer.UserData.dwmc = output1.dwmc;
				   m_objViewer.UserData.mzddbz = output1.mzddbz;
				   m_objViewer.UserData.mzddsm = output1.mzddsm;
				   m_objViewer.UserData.yfdxbz = output1.yfdxbz;
				   m_objViewer.UserData.yfdxlb = output1.yfdxlb;
				   m_objViewer.UserData.ylrylb = output1.ylrylb;
				   m_objViewer.UserData.ylrylbcode = output1.ylrylbcode;
				   m_objViewer.UserData.jzrylb = output1.jzrylb;
				   m_objViewer.UserData.pkrkbz = output1.pkrkbz;
				   m_objViewer.UserData.dwxzmc = output1.dwxzmc;
				   m_objViewer.UserData.zhzybz = output1.zhzybz;
				   m_objViewer.UserData.zhzysm = output1.zhzysm;
				   m_objViewer.UserData.xzqh = output1.xzqh;
				   m_objViewer.UserData.sbkydbz = output1.sbkydbz;
				   m_objViewer.UserData.kyhzh = output1.kyhzh;
				   m_objViewer.UserData.ectoken = output1.ectoken;
				   m_objViewer.UserData.gsjcxx = output1.gsjcxx;
				   m_objViewer.UserData.gjzhye = output1.gjzhye;
				   m_objViewer.UserData.sbm = output1.sbm;
				   m_objViewer.UserData.cbdsbh = output1.cbdsbh;
				   m_objViewer.UserData.cbjgmc = output1.cbjgmc;
				   ybInterface.sbjgbh = output1.sbjgbh;
				   m_objViewer.txtPSNNO.Text = output1.grbh;
			   }

			   string code = string.Empty;
			   string name = string.Empty;
			   #region 门诊慢病
			   // mzdbjbs holds entries separated by '/', each written as name, then "#m", then
			   // code. For example, "A#m01/B#m02" yields rows (A, 01) and (B, 02), and each entry
			   // must contain "#m" for Substring to work.
			   string mzblgbm = this.m_objViewer.UserData.mzdbjbs;
			   if (!string.IsNullOrEmpty(mzblgbm))
			   {
				   string[] strs = mzblgbm.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
				   // With zero or one entry no dialog appears and txtJBBM is left unchanged; only
				   // two or more entries let the user choose.
				   if (strs.Length > 1)
				   {
					   var dt = new DataTable();
					   dt.Columns.Add("code");
					   dt.Columns.Add("name");
					   foreach (string st in strs)
					   {
						   var index = st.IndexOf("#m");
						   var drrr = dt.NewRow();
						   drrr["name"] = st.Substring(0, index);
						   drrr["code"] = st.Substring(index + 2);
						   dt.Rows.Add(drrr);
					   }
					   var frm3 = new frmDisease();
					   // The dialog gets a copy of the table. On OK the chosen code goes into
					   // txtJBBM, which m_mthRegister requires.
					   frm3.dtbYBICDInfo = dt.Copy();
					   if (frm3.ShowDialog() == DialogResult.OK)
					   {
						   code = frm3.m_strCode;
						   name = frm3.m_strName;
						   m_objViewer.txtJBBM.Text = code;
					   }
				   }
			   }
			   #endregion
		   }, null);
		}

		/// <summary>
		/// 无卡读取：查询基本信息
		/// </summary>
		public void m_mthNoCard()
		{
			WaittingUI.WaittingForWork("正在进行读卡，请稍候...", (o) =>
		   {
			   // Identifies the patient from the ID-number box instead of a card; the date sent is
			   // today in yyyyMMdd form.
			   var input3 = new query_basic_info_vo();
			   input3.p_grbh = m_objViewer.txtIDCardNo.Text.Trim();
			   input3.p_rq = DateTime.Now.ToString("yyyyMMdd");
			   input3.p_xm = m_objViewer.txtName.Text;
			   input3.p_xzbz = m_objViewer.ucSelectXZLB.SelectItemCode;
			   input3.p_yltclb = m_objViewer.ucSelectYLLB.SelectItemCode;

			   var resStr = string.Empty;
			   var output3 = ybInterface.Excute<query_basic_info_vo, query_basic_info_res>(input3, out resStr);
			   if (output3.resultcode != 0)
			   {
				   ResponseError resErr = JsonHelper.DeserializeObject<ResponseError>(resStr);
				   UtilHelper.ShowWarn(input3.infno + "接口调用失败：" + output3.resulttext);
				   return;
			   }
			   // This flag routes the next registration to the no-card request.
			   m_objViewer.UserData.IsNoCard = true;
			   m_objViewer.txtPSNNO.Text = output3.grbh;
			   m_objViewer.UserData.grbh = output3.grbh;
			   // Fields the basic-info response does not carry are cleared rather than kept, so
			   // values from an earlier card read do not leak into this identity.
			   m_objViewer.UserData.kh = "";
			   m_objViewer.UserData.rqlb = output3.rqlb;
			   m_objViewer.UserData.mzdbbz = output3.mzdbbz;
			   m_objViewer.UserData.mzdbjbs = output3.mzdbjbs;
			   m_objViewer.UserData.sbjgbh = output3.sbjgbh;
			   m_objViewer.UserData.xm = output3.xm;
			   m_objViewer.UserData.zhye = output3.ye;
			   m_objViewer.UserData.zfbz = output3.zfbz;
			   m_objViewer.UserData.zfsm = output3.zfsm;
			   m_objViewer.UserData.xb = output3.xb;
			   m_objViewer.UserData.zcyymc = output3.zcyymc;
			   m_objViewer.UserData.ydbz = output3.ydbz;
			   m_objViewer.UserData.zccyrq = output3.zccyrq;
			   m_objViewer.UserData.bcrylb = output3.bcrylb;
			   m_objViewer.UserData.csrq = output3.csrq;
			   m_objViewer.UserData.dwmc = output3.dwmc;
			   m_objViewer.UserData.mzddbz = output3.mzddbz;
			   m_objViewer.UserData.mzddsm = output3.mzddsm;
			   m_objViewer.UserData.yfdxbz = output3.yfdxbz;
			   m_objViewer.UserData.yfdxlb = output3.yfdxlb;
			   m_objViewer.UserData.ylrylb = output3.ylrylb;
			   m_objViewer.UserData.ylrylbcode = output3.ylrylbcode;
			   m_objViewer.UserData.jzrylb = output3.jzrylb;
			   m_objViewer.UserData.pkrkbz = output3.pkrkbz;
			   m_objViewer.UserData.dwxzmc = output3.dwxzmc;
			   m_objViewer.UserData.zhzybz = output3.zhzybz;
			   m_objViewer.UserData.zhzysm = output3.zhzysm;
			   m_objViewer.UserData.xzqh = ""; //xzqh 只在有卡中返回
			   // The card cross-region flag is filled from the response's ydbz, because this
			   // response has no separate field for it.
			   m_objViewer.UserData.sbkydbz = output3.ydbz;
			   m_objViewer.UserData.kyhzh = "";
			   m_objViewer.UserData.ectoken = "";
			   m_objViewer.UserData.gsjcxx = output3.gsjcxx;
			   m_objViewer.UserData.gjzhye = "";
			   m_objViewer.UserData.sbm = "";
			   m_objViewer.UserData.cbdsbh = output3.cbdsbh;
			   m_objViewer.UserData.cbjgmc = output3.cbjgmc;
			   // Taken from the top-level response; the identity chosen further down does not
			   // update this value.
			   ybInterface.sbjgbh = output3.sbjgbh;
			   //初始化慢病信息
			   string code = string.Empty;
			   string name = string.Empty;
			   #region 门诊慢病
			   // The chronic-disease list is parsed with the same '/' and "#m" rules as in
			   // m_mthReadCard.
			   string mzblgbm = this.m_objViewer.UserData.mzdbjbs;
			   if (!string.IsNullOrEmpty(mzblgbm))
			   {
				   string[] strs = mzblgbm.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
				   if (strs.Length > 1)
				   {
					   var dt = new DataTable();
					   dt.Columns.Add("code");
					   dt.Columns.Add("name");
					   foreach (string st in strs)
					   {
						   var index = st.IndexOf("#m");
						   var drrr = dt.NewRow();
						   drrr["name"] = st.Substring(0, index);
						   drrr["code"] = st.Substring(index+2);
						   dt.Rows.Add(drrr);
					   }
					   var frm3 = new frmDisease();
					   frm3.dtbYBICDInfo = dt.Copy();
					   if (frm3.ShowDialog() == DialogResult.OK)
					   {
						   code = frm3.m_strCode;
						   name = frm3.m_strName;
						   m_objViewer.txtJBBM.Text = code;
					   }
				   }
			   }
			   #endregion

			   //如果有多个参保身份则选择身份
			   multisbjds_data defData = null;
			   // The picker appears only when multisbj is "1" and more than one identity is
			   // listed. With exactly one listed identity the else branch takes it without asking.
			   if (output3.multisbj=="1" && output3.multisbjds!=null &&output3.multisbjds.Count>1)
			   {
				   DataTable dt = new DataTable();
				   dt.Columns.Add("单位名称");
				   dt.Columns.Add("参保状态");
				   dt.Columns.Add("险种标志");
				   dt.Columns.Add("社保机构编号");
				   dt.Columns.Add("参保人员类别");
				   dt.Columns.Add("社保机构名称");
				   foreach (var item in output3.multisbjds)
				   {
					   var dr = dt.NewRow();
					   dr["单位名称"] = item.dwmc;
					   dr["参保状态"] = item.cbzt;
					   dr["险种标志"] = item.xzbz;
					   dr["社保机构编号"] = item.sbjgbh;
					   dr["参保人员类别"] = item.cbrylb;
					   dr["社保机构名称"] = item.sbjgmc;
					   dt.Rows.Add(dr);
				   }
				   frmYBMultiRecChoose frmMultiRecChoose = new frmYBMultiRecChoose();
				   frmMultiRecChoose.m_mthSetInfo("社保身份选择", dt, null, false);
				   frmMultiRecChoose.ShowDialog();
				   if (frmMultiRecChoose.m_eumResultType == frmYBMultiRecChoose.eumFormResultType.OK)
				   {
					   // Matches the chosen row by both agency number and person category, and
					   // takes the first match if several share them.
					   var defaultData = output3.multisbjds.Where(p => p.sbjgbh == frmMultiRecChoose.m_drwSelectRow["社保机构编号"].ToString()
					   && p.cbrylb == frmMultiRecChoose.m_drwSelectRow["参保人员类别"].ToString()).ToList();
					   defData = defaultData[0];
				   }
			   }
			   else if (output3.multisbjds!=null && output3.multisbjds.Count > 0) defData = output3.multisbjds[0];
			   // If the user cancels the picker, defData stays null and UserData keeps the dwmc
			   // and sbjgbh from the top-level response.
			   if (defData!=null)
			   {
				   //单位名称
				   m_objViewer.UserData.dwmc = defData.dwmc;
				   //社保机构编号
				   m_objViewer.UserData.sbjgbh = defData.sbjgbh;
			   }
		   }, null);
		}
	}
}
