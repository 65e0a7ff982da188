// 济南医保的入口 (189 Ins.Interface 按名载入 jalmeDor.Ins.SDJNYB.Gui.clsInsSDJNYBPublic, 见 clsInsInterface.Settlement/.ChargeCancel/.QrCodeScan):
// 门诊结算打开 frmYBOpdCharge 对话框, 取消门诊结算调 destroy_mz, 扫电子凭证二维码调 read_ewm.
// 原类缺失, 按其调用者与本模块的窗体写出.
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using jalmeDor.Base.Global.Data;
using jalmeDor.Ins.SDJNYB.ValueObject;
using jalmeDor.Ins.ValueObject;

namespace jalmeDor.Ins.SDJNYB.Gui
{
    public class clsInsSDJNYBPublic
    {
        /// <summary>
        /// 支付类型对应的医保类别: 省直医保的支付类型见 App.ShengFenvelioPayTypeArr, 其余为市医保.
        /// </summary>
        private static YBClassEnum m_enmYBClass(string p_strPayType)
        {
            return App.ShengFenvelioPayTypeArr.Contains(p_strPayType) ? YBClassEnum.ShengFenvelioYiBao : YBClassEnum.ShiYiBao;
        }

        /// <summary>
        /// 门诊医保结算: 收费明细交给 frmYBOpdCharge, 操作员在其中读卡、预结算、结算; 结算成功返回 1.
        /// </summary>
        public long m_lngInsYBCharge_MZ(string p_strPayType, clsInsPatient_VO p_objInsPatientVO, clsInsOutCharge_VO p_objInsOutChargeVO, ArrayList p_ChargeItemArr, out clsInsChargeReturn_VO p_objInsReturnVO)
        {
            p_objInsReturnVO = new clsInsChargeReturn_VO();
            frmYBOpdCharge frm = new frmYBOpdCharge();
            frm.ybEnum = m_enmYBClass(p_strPayType);
            frm.m_objChargeItemArr = p_ChargeItemArr;
            frm.strInvoiceNO = p_objInsOutChargeVO.m_strInvoiceNO;
            frm.UserData.CardNo = p_objInsPatientVO.m_strPatientCardNO;
            frm.UserData.sfzhm = p_objInsPatientVO.m_strIDCardNO;
            frm.UserData.RecipeID = p_objInsOutChargeVO.m_strRecipeID;
            frm.UserData.RecipeTotalMny = p_objInsOutChargeVO.m_decTotalMny;
            if (frm.ShowDialog() != DialogResult.OK)
            {
                return -1;
            }
            // m_decYBVal 为医保支付部分 (总额减操作员选定的现金), 其余由病人支付.
            p_objInsReturnVO.m_blnFlag = true;
            p_objInsReturnVO.m_strMessage = frm.ybEnum == YBClassEnum.ShengFenvelioYiBao ? "济南省直医保" : "济南市医保";
            p_objInsReturnVO.m_decTotalMny = p_objInsOutChargeVO.m_decTotalMny;
            // 医保支付部分记为统筹/记账金额 (个人账户部分不单列).
            p_objInsReturnVO.m_decSubMny = frm.m_decYBVal;
            p_objInsReturnVO.m_decAcctMny = 0m;
            p_objInsReturnVO.m_strTransNO = frm.UserData.p_jshid;
            p_objInsReturnVO.m_objYBChargeVO = new clsYBCharge_VO();
            p_objInsReturnVO.m_objYBChargeVO.SBZFJE = frm.m_decYBVal.ToString();
            p_objInsReturnVO.m_objYBChargeVO.YYFDJE = "0";
            p_objInsReturnVO.m_objYBChargeVO.JYDJH = frm.UserData.p_jshid;
            return 1;
        }

        /// <summary>
        /// 住院医保结算在"济南医保住院管理"窗中办理 (费用上传后结算); 此入口只提示并返回失败.
        /// </summary>
        public long m_lngInsYBCharge_ZY(string p_strPayType, clsInsPatient_VO p_objInsPatientVO, clsInsOutCharge_VO p_objInsOutChargeVO, DataTable p_dtChargeFee, out clsInsChargeReturn_VO p_objInsReturnVO)
        {
            p_objInsReturnVO = new clsInsChargeReturn_VO();
            UtilHelper.ShowWarn("济南医保住院结算请在\"济南医保住院管理\"中进行费用上传与结算");
            return -1;
        }

        /// <summary>
        /// 取消门诊医保结算: 按结算号 (m_strChargeNO, 即结算时返回的 jshid) 调 destroy_mz.
        /// </summary>
        public void m_mthInsChargeCancel(string p_strPayTypeID, clsInsChargeCancel_VO p_objCancelVO)
        {
            if (string.IsNullOrEmpty(p_objCancelVO.m_strChargeNO))
            {
                UtilHelper.ShowOk("未查到医保结算记录");
                return;
            }
            YBProvider objProvider = YBProvider.Build(m_enmYBClass(p_strPayTypeID));
            destroy_mz_vo reqDestroy = new destroy_mz_vo();
            reqDestroy.p_jshid = p_objCancelVO.m_strChargeNO;
            reqDestroy.p_kh = p_objCancelVO.m_strPatientCardNO;
            string strResult;
            destroy_mz_res resDestroy = objProvider.Excute<destroy_mz_vo, destroy_mz_res>(reqDestroy, out strResult);
            if (resDestroy.resultcode != "0")
            {
                ResponseError detail = JsonHelper.DeserializeObject<ResponseError>(strResult);
                UtilHelper.ShowWarn(reqDestroy.infno + "接口调用失败：" + (detail == null ? strResult : detail.resulttext));
                return;
            }
            UtilHelper.ShowOk("取消医保结算成功");
        }

        /// <summary>
        /// 扫医保电子凭证二维码 (read_ewm), 返回参保人基本信息; 失败时提示并返回 null.
        /// </summary>
        public clsGlobalPatientBaseInfo_VO SacnElecQrCode(string qrcode, string businessType)
        {
            YBProvider objProvider = YBProvider.Build(YBClassEnum.ShiYiBao);
            read_ewm_vo req = new read_ewm_vo();
            req.p_ewm = qrcode;
            string strResult;
            read_ewm_res res = objProvider.Excute<read_ewm_vo, read_ewm_res>(req, out strResult);
            if (res.resultcode != "0")
            {
                ResponseError detail = JsonHelper.DeserializeObject<ResponseError>(strResult);
                UtilHelper.ShowWarn("扫码错误，" + (detail == null ? strResult : detail.resulttext));
                return null;
            }
            DateTime dtmBirth;
            DateTime.TryParse(res.csrq, out dtmBirth);
            return new clsGlobalPatientBaseInfo_VO()
            {
                m_strName = res.xm,
                m_strSex = res.xb,
                m_strAge = string.Empty,
                m_datBirthDate = dtmBirth,
                m_strPatientCardNO = res.sfzhm,
                m_strRegisterID = res.grbh,
            };
        }
    }
}
