/*
 * Converts table XML from the system into a DataSet, and fills an insurance patient VO and an
 * outpatient charge VO from the viewer's invoice, login and insurance fields and from this
 * controller's totals. For city code "016" the charge VO also gets a registration ID. It comes
 * from the patient basic info, or from a query service keyed by the original invoice number when
 * that info is null. For other cities it gets the first recipe ID and a transaction number
 * instead. ConvertXMLToDataSet returns null instead of throwing when reading fails.
 */
using System;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Charge.Gui
{
    /// <summary>
    /// 门诊结帐控制层
    /// </summary>
    public partial class clsCtl_OPReckoning : clsController_Base
    {
        /// <summary>
        /// 由系统返回的表格XML字符串转换为DataSet数据集
        /// </summary>
        /// <param name="xmlData">表格XML字符串</param>
        /// <returns>表格数据集</returns>
        private DataSet ConvertXMLToDataSet(string xmlData)
        {
            // Declared outside the try so the finally block can close the reader whether ReadXml
            // succeeds or throws.
            System.Xml.XmlTextReader xmlR = null;
            try
            {
                DataSet ds = new DataSet();
                System.IO.StringReader smr = new System.IO.StringReader(xmlData);
                xmlR = new System.Xml.XmlTextReader(smr);
                // With DTDs prohibited and no resolver, the parser cannot fetch external entities
                // or DTDs named in the XML.
                xmlR.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
                xmlR.XmlResolver = null;
                // ReadXml infers the table schema from the XML itself, and any error lands in the
                // catch, so callers must expect null.
                ds.ReadXml(xmlR);
                return ds;
            }
            catch (Exception e)
            {
                string s = e.Message;
                return null;
            }
            finally
            {
                if (xmlR != null)
                {
                    xmlR.Close();
                }
            }
        }

        //生成就诊登记VO对象
        public void m_mthInitInsInfoVO(ref clsInsPatient_VO objPatientVO, ref clsInsOutCharge_VO objOutChargeVO)
        {
            // Both VOs are filled in place. InvoiceInfo_VO and LoginInfo on the viewer must
            // already be set, or these reads throw.
            objPatientVO.m_strName = this.m_objViewer.InvoiceInfo_VO.m_strPATIENTNAME_CHR;
            objPatientVO.m_strPatientCardNO = m_objViewer.InvoiceInfo_VO.CardNO;
            objPatientVO.m_strPatientID = this.m_objViewer.InvoiceInfo_VO.m_strPATIENTID_CHR;
            objPatientVO.m_strIDCardNO = m_objViewer.IDCardNo;
            objPatientVO.m_strYBNO = m_objViewer.InsuranceID;

            // The totals come from this controller's decTotalSum and decRoundSum, so they must be
            // computed before this method runs.
            objOutChargeVO.m_decTotalMny = this.decTotalSum;
            objOutChargeVO.m_decRoundMny = this.decRoundSum;
            objOutChargeVO.m_strOperNO = m_objViewer.LoginInfo.m_strEmpNo;
            objOutChargeVO.m_strOperName = m_objViewer.LoginInfo.m_strEmpName;
            objOutChargeVO.m_strDoctorID = m_objViewer.InvoiceInfo_VO.m_strDOCTORID_CHR;
            objOutChargeVO.m_strDoctroNO = m_objViewer.InvoiceInfo_VO.CurrDoctorNo;
            objOutChargeVO.m_strDoctorName = m_objViewer.InvoiceInfo_VO.CurrDoctorName;
            objOutChargeVO.m_strTMBZH = m_objViewer.m_strTMBZH;//特病编码
            //理赔贵阳（发票表里没有登记ID，需要来获取；医保发票登记包括电子票据信息）
            if (m_objViewer.YBCity == "016")
            {
                string registerID = "";
                if (m_objViewer.m_PatientBasicInfo == null)//处理异常窗体修改发票导致此值为null

                {
                    // Declared outside the try so the finally block can clear the reference.
                    Inf_clsSvc_OPCharge_Query query = null;

                    try
                    {
                        //实例化应用服务器构件

                        query = clsServiceProxyFactory.Create<Inf_clsSvc_OPCharge_Query>();

                        // If this call throws, the error is logged and passed on to the caller.
                        query.m_lngGetRegisterIdByInvo(m_objViewer.PartReturnOrgInvoNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out registerID);

                    }
                    catch (Exception e)
                    {

                        //获取异常原因
                        string strExceptionInfo = e.Message;

                        //写日志
                        clsLogText objLog = new clsLogText();

                        // The error is logged and rethrown, so the objects are not filled with
                        // an empty registration ID.
                        objLog.LogError("连接中间件clsSvc_OPCharge_Query)操作异常，" + e.Message); //写本地日志
                        throw;

                    }
                    finally//释放资源
                    {

                        if (query != null)
                        {

                            query = null;

                        }

                    }
                }
                else
                {
                    // When the patient basic info is present, its registration ID is used and no
                    // service call is made.
                    registerID = m_objViewer.m_PatientBasicInfo.RegisterID;
                }
                objOutChargeVO.m_strRegisterID = registerID;

                // For city "016" the recipe ID field carries the trimmed invoice number from
                // txtInvono, the same value later put in m_strInvoiceNO.
                objOutChargeVO.m_strRecipeID = m_objViewer.txtInvono.Text.Trim();
            }
            else
            {
                //明细信息，传第一张处方的处方号
                objOutChargeVO.m_strRecipeID = FirstRecipeID;
                // The transaction number is set only outside city "016". For "016" it is left as
                // the caller passed it in.
                objOutChargeVO.m_strTransNO = m_objViewer.strTransNO;//添加 （门诊非记账退费之后传回来的住院号）
            }
            // Runs for every city after the branch. The number is trimmed, so surrounding spaces
            // typed in the box are not passed on.
            objOutChargeVO.m_strInvoiceNO = this.m_objViewer.txtInvono.Text.Trim();
            objOutChargeVO.m_strPatientID = this.m_objViewer.InvoiceInfo_VO.m_strPATIENTID_CHR;
            objOutChargeVO.m_strChargeType = this.m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR;
            // Uses the same InsuranceID value already stored in the patient VO's m_strYBNO.
            objOutChargeVO.m_strMedicCode = this.m_objViewer.InsuranceID;//医疗证卡号

        }
    }
}
