/*
 * Maps a selected index to a pay type ID, parses an XML string into a DataSet, and fills the
 * insurance patient and out-charge value objects from the viewer's invoice, login and patient
 * data. m_mthInitInsInfoVO copies decTotalSum, decRoundSum and FirstRecipeID from elsewhere in the
 * class, so these must already hold their values when it is called. For YBCity "016" it resolves a
 * registration ID, either from loaded patient basic info or through the charge query service. For
 * other codes it uses the first recipe ID and the transaction number instead.
 */
using System;
using System.Data;

using jalmeDor;
using jalmeDor.Base.Gui;
using System.Windows.Forms;
using jalmeDor.Base.ObjectGenerator;
using System.IO;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Charge.Gui
{
    /// <summary>
    /// OPReckoning 的脚本
    /// </summary>
    public partial class clsCtl_OPReckoningNew : clsController_Base
    {
        /// <summary>
        /// Translates selectIndex 0 to 7 into the matching EnuOPPayTypeID value; for example index
        /// 3 gives the bank card settlement ID.
        /// </summary>
        internal int m_intGetPayType(int selectIndex)
        {
            int intPayType = 0;
            switch (selectIndex)
            {
                case 0:
                    intPayType = (int)EnuOPPayTypeID.现金结算;
                    break;
                case 1:
                    intPayType = (int)EnuOPPayTypeID.POS刷卡结算;
                    break;
                case 2:
                    intPayType = (int)EnuOPPayTypeID.挂帐结算;
                    break;
                case 3:
                    intPayType = (int)EnuOPPayTypeID.银行卡结算;
                    break;
                case 4:
                    intPayType = (int)EnuOPPayTypeID.支票结算;
                    break;
                case 5:
                    intPayType = (int)EnuOPPayTypeID.第三方结算;
                    break;
                case 6:
                    intPayType = (int)EnuOPPayTypeID.住院结算;
                    break;
                case 7:
                    intPayType = (int)EnuOPPayTypeID.市医保结算;
                    break;
                // Any other index, including -1, leaves intPayType at 0, so callers get 0 instead
                // of an exception.
                default:
                    break;
            }
            return intPayType;
        }

        #region 解析接口返回XML数据
        /// <summary>
        /// 解析接口返回XML数据
        /// </summary>
        private DataSet ConvertXMLToDataSet(string xmlData)
        {
            // Declared outside the try so the finally block can close it even when ReadXml throws.
            System.Xml.XmlTextReader xmlReader = null;
            try
            {
                DataSet xmlDS = new DataSet();
                xmlReader = new System.Xml.XmlTextReader(new System.IO.StringReader(xmlData));
                // With no resolver, the reader does not fetch external entities or DTDs referenced
                // by the XML.
                xmlReader.XmlResolver = null;
                // Without a preset schema, ReadXml infers the tables and columns from the element
                // structure.
                xmlDS.ReadXml(xmlReader);
                return xmlDS;
            }
            catch (Exception ex)
            {
                string err = ex.Message;
                // Parse errors return null instead of throwing, so callers must check for null;
                // the message is kept only in a local.
                return null;
            }
            finally
            {
                if (xmlReader != null)
                {
                    xmlReader.Close();
                }
            }
        }
        #endregion

        #region 赋值市医保病人结算所需的属性
        /// <summary>
        /// 赋值市医保病人清账所需要的属性
        /// </summary>
        /// <param name="objPatientVO">病人基本信息</param>
        /// <param name="objOutChargeVO">病人费用信息</param>
        public void m_mthInitInsInfoVO(ref clsInsPatient_VO objPatientVO, ref clsInsOutCharge_VO objOutChargeVO)
        {
            //填充医保病人基本信息
            objPatientVO.m_strName = m_objViewer.InvoiceInfo_VO.m_strPATIENTNAME_CHR;//病人姓名
            objPatientVO.m_strPatientCardNO = m_objViewer.InvoiceInfo_VO.CardNO;//就诊卡号
            objPatientVO.m_strPatientID = m_objViewer.InvoiceInfo_VO.m_strPATIENTID_CHR;//病人ID
            objPatientVO.m_strIDCardNO = m_objViewer.IDCardNo;//身份证号
            objPatientVO.m_strYBNO = m_objViewer.InsuranceID;//医保病人医保号
            objPatientVO.m_strOpenDeptID = m_objViewer.InvoiceInfo_VO.m_strDEPTID_CHR;//开方科室ID
            // The dispensing department is filled from the same invoice department as the
            // prescribing department.
            objPatientVO.m_strDoDeptID = m_objViewer.InvoiceInfo_VO.m_strDEPTID_CHR;//发药科室ID


            //填充医保病人清帐相关信息
            objOutChargeVO.m_decTotalMny = decTotalSum;//总金额
            // Like the total above, the rounding amount is only copied from a class field here and
            // is not recalculated.
            objOutChargeVO.m_decRoundMny = decRoundSum;//舍入金额
            objOutChargeVO.m_strOperNO = m_objViewer.LoginInfo.m_strEmpNo;//操作人ID
            objOutChargeVO.m_strOperName = m_objViewer.LoginInfo.m_strEmpName;//操作人姓名
            objOutChargeVO.m_strDoctorID = m_objViewer.InvoiceInfo_VO.m_strDOCTORID_CHR;//医生ID
            objOutChargeVO.m_strDoctroNO = m_objViewer.InvoiceInfo_VO.CurrDoctorNo;//医生编码
            objOutChargeVO.m_strDoctorName = m_objViewer.InvoiceInfo_VO.CurrDoctorName;//医生名称
            objOutChargeVO.m_strTMBZH = m_objViewer.m_strTMBZH;//补正号
            // Code "016" uses a registration ID and takes the recipe ID from the invoice number
            // box; other codes use FirstRecipeID and strTransNO.
            if (m_objViewer.YBCity == "016")
            {
                string strRegisterID = "";
                // Without loaded patient basic info, the registration ID is looked up from
                // PartReturnOrgInvoNo and the current hjalriria ID.
                if (m_objViewer.m_PatientBasicInfo == null)
                {
     
                    Inf_clsSvc_OPCharge_Query objServ1 = null;
                    try
                    {
                        objServ1 = clsServiceProxyFactory.Create<Inf_clsSvc_OPCharge_Query>();
                        // If the query service fails, the error is logged and rethrown so
                        // settlement does not carry on with an empty registration ID.
                        objServ1.m_lngGetRegisterIdByInvo(m_objViewer.PartReturnOrgInvoNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out strRegisterID);
                    }
                    catch (Exception objEx)
                    {
                        clsLogText objLogText1 = new Pub.Utility.clsLogText();
                        objLogText1.LogError("连接中间件clsSvc_OPCharge_Query)操作异常，" + objEx.Message);
                        throw;
                    }
                    finally
                    {
                        if (objServ1 != null)
                        {
                            // Clearing the local only drops this reference; the proxy is not
                            // closed or disposed here.
                            objServ1 = null;
                        }
                    }
                }
                else
                {
                    // Loaded patient info supplies RegisterID directly, so no service call is
                    // made.
                    strRegisterID = m_objViewer.m_PatientBasicInfo.RegisterID;
                }
                // If the service returns no ID, the empty string from the initializer is stored.
                objOutChargeVO.m_strRegisterID = strRegisterID;//挂号id
                // For this code the recipe ID is the same trimmed invoice number that is stored as
                // m_strInvoiceNO below.
                objOutChargeVO.m_strRecipeID = m_objViewer.txtInvono.Text.Trim();
            }
            else
            {
                objOutChargeVO.m_strRecipeID = FirstRecipeID;//新处方ID，一般是第一张处方，给中药用系统提供付款人
                // The transaction number is set only on this branch, so it stays unset for code
                // "016".
                objOutChargeVO.m_strTransNO = m_objViewer.strTransNO;
            }

            objOutChargeVO.m_strInvoiceNO = m_objViewer.txtInvono.Text.Trim();//缴费单号
            objOutChargeVO.m_strPatientID = m_objViewer.InvoiceInfo_VO.m_strPATIENTID_CHR;//病人ID
            objOutChargeVO.m_strChargeType = m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR;//病人费用类型
            // m_strMedicCode receives the insurance ID, the same value given to the patient
            // object's m_strYBNO.
            objOutChargeVO.m_strMedicCode = m_objViewer.InsuranceID;
        }

        #endregion


    }
}
