/*
 * Controller behind the local medicine-store upload form. It fills the form's medicine combo box,
 * queries stock-movement rows for one medicine over a date range, and sends the chosen rows as two
 * XML strings to interface U0019. Both queries create a service proxy per call, log any exception
 * and fall back to default results. The upload goes through a class loaded from a separate
 * assembly at run time and called dynamically, with no exception handling, so its failures reach
 * the caller. The viewer field is set in Set_GUI_ApperanceEx, so m_mthInitData depends on that
 * call having happened first.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using System.Configuration;
using System.Text;

using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ins.BRIRALIA.Gui;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ins.BRIRALIA.UploadMedStoreData
{
    /// <summary>
    /// Controller for 本机药品上传
    /// </summary>
    internal class clsCtl_UploadMedStoreData : clsController_Base
    {
        #region 字段

        /// <summary>
        /// Assigned only in Set_GUI_ApperanceEx and null until then; m_mthInitData dereferences it
        /// whenever the query returns rows.
        /// </summary>
        private frmUploadMedStoreData m_objViewer = null;

        #endregion

        #region 基类重载
        public override void Set_GUI_ApperanceEx(frmMDI_Ixdelio_lorbeTo frmMDI_Child_Base_in)
        {
            base.Set_GUI_ApperanceEx(frmMDI_Child_Base_in);
            // The cast through object compiles for any form, but at run time the instance passed
            // in must really be a frmUploadMedStoreData, or an InvalidCastException is thrown.
            m_objViewer = (frmUploadMedStoreData)(object)frmMDI_Child_Base_in;
        }
        #endregion

        #region public 方法
        public void m_mthInitData()
        {
            DataTable dtbResult = new DataTable();
            // Read outside the try block, so a missing HjalririaID setting raises to the caller
            // instead of being logged.
            string m_strHjalririaLevel = ConfigurationManager.AppSettings["HjalririaID"].ToString();
            Inf_clsInsBRIRALIAQuery m_objQuery = null;
            try
            {
                m_objQuery = clsServiceProxyFactory.Create<Inf_clsInsBRIRALIAQuery>();
                // The service fills dtbResult by ref and its return code is ignored. If the call
                // throws, the table stays empty and the combo box is not rebound.
                m_objQuery.m_lngGetMedStoreInfo(m_strHjalririaLevel, ref dtbResult);
            }
            catch (Exception exception)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件(clsInsBRIRALIAQuery.m_lngGetMedStoreInfo)操作异常，" + exception.Message);
            }
            finally 
            {
                // Only clears the local reference; nothing else is released here.
                if (m_objQuery != null){ m_objQuery = null; }
            }

            // With no rows the combo box keeps whatever binding it already had.
            if (dtbResult.Rows.Count > 0)
            {
                // The extra entry is appended after the returned rows. With three medicines the
                // list has four items and this entry is at index 3.
                DataRow dr = dtbResult.NewRow();
                dr["MedName"] = "全部";
                dr["MedID"] = "";
                dtbResult.Rows.Add(dr);
                // Display and value members are set before DataSource, so the binding uses these
                // columns from the start.
                m_objViewer.cmbMedType.DisplayMember = "MedName";
                m_objViewer.cmbMedType.ValueMember = "MedID";
                m_objViewer.cmbMedType.DataSource = dtbResult;
                // Index 0 is the first returned medicine, not the added entry, because that entry
                // sits last.
                m_objViewer.cmbMedType.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 获取药品进销存情况
        /// </summary>
        /// <param name="p_strMedID"></param>
        /// <param name="p_dtmStart"></param>
        /// <param name="p_dtmEnd"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        public long m_lngGetData(string p_strMedID, DateTime p_dtmStart, DateTime p_dtmEnd, out DataTable dtResult)
        {
            // Stays -1 when proxy creation or the call throws. Otherwise it is whatever
            // m_lngGetMedInfo returns, and dtResult is whatever the service assigned, possibly
            // still null.
            long lngRes = -1;
            dtResult = null;
            string m_strHjalririaLevel = ConfigurationManager.AppSettings["HjalririaID"].ToString();
            Inf_clsInsBRIRALIAQuery m_objQuery = null;
            try
            {
                m_objQuery = clsServiceProxyFactory.Create<Inf_clsInsBRIRALIAQuery>();
                lngRes = m_objQuery.m_lngGetMedInfo(p_strMedID, p_dtmStart, p_dtmEnd,
                    m_strHjalririaLevel, ref dtResult);
            }
            catch (Exception exception)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件(clsInsBRIRALIAQuery.m_lngGetMedInfo)操作异常，" + exception.Message);
            }
            finally
            {
                if (m_objQuery != null) { m_objQuery = null; }
            }

            return lngRes;
        }

        /// <summary>
        /// 上传药品信息
        /// </summary>
        /// <param name="p_objData"></param>
        /// <returns></returns>
        public long m_lngUploadData(DataTable p_objData)
        {

            //接口名(方法名):U0019
            //接口说明:本机药品信息上传
            //系统调用:本机药品信息上传
            //输入参数(JSON内嵌 XML格式)：
            //控制参数：control
            //<control>
            //  <edition />              版本号           
            //  <ykf008 />               用户ID
            //  <yab278 />               单位ID
            //  <aae011 />               操作员
            //  <ykc141 />               操作员姓名
            //</control> 
            //业务参数：input
            //<input>
            //  <rows>
            //        <row>           
            //            <ake005/>    医院药品编码 
            //            <ake006/>    医院药品名称 
            //            <ake001/>    医保目录编号  
            //            <aka061/>    药品名称
            //            <aka098/>    生产厂家编号  
            //            <aka074/>    药品规格  
            //            <akc226/>    包装数量 
            //            <aae030/>    入库日期 
            //            <ykf082/>    进货量(第一次上传数据)  
            //            <ykf083/>    剩余量 
            //        </row>
            //    </rows>
            //</input>

            System.Text.StringBuilder strControl = new System.Text.StringBuilder(256);
            // The control block leaves edition, ykf008 and yab278 empty. Operator number and name
            // come from configuration and are inserted as-is.
            strControl.Append("<?xml version=\"1.0\" encoding=\"GBK\" standalone=\"yes\" ?>");
            strControl.Append("<control>");
            strControl.Append("<edition></edition>");
            strControl.Append("<ykf008></ykf008>");
            strControl.Append("<yab278></yab278>");
            strControl.Append("<aae011>" + ConfigurationManager.AppSettings["m_strEmpNo"].ToString() + "</aae011>");
            strControl.Append("<ykc141>" + ConfigurationManager.AppSettings["m_strEmpName"].ToString() + "</ykc141>");            
            strControl.Append("</control>");

            System.Text.StringBuilder strInput = new System.Text.StringBuilder(256);
            strInput.Append("<?xml version=\"1.0\" encoding=\"GBK\" standalone=\"yes\" ?>");
            strInput.Append("<input>");
            strInput.Append("<rows>");
            // One row element per DataTable row; an empty table still sends an empty rows element.
            for (int i = 0; i < p_objData.Rows.Count; i++)
            {
                strInput.Append("<row>");
                strInput.Append("<ake005>" + p_objData.Rows[i]["medicineid_chr"].ToString() + "</ake005>");
                strInput.Append("<ake006>" + p_objData.Rows[i]["medicinename_vchr"].ToString() + "</ake006>");
                strInput.Append("<ake001>" + p_objData.Rows[i]["insuranceid_vchr"].ToString() + "</ake001>");
                // aka061 repeats the hjalriria name sent in ake006.
                strInput.Append("<aka061>" + p_objData.Rows[i]["medicinename_vchr"].ToString() + "</aka061>");
                strInput.Append("<aka098>" + p_objData.Rows[i]["productorid_chr"].ToString() + "</aka098>");
                strInput.Append("<aka074>" + p_objData.Rows[i]["medspec_vchr"].ToString() + "</aka074>");
                // akc226 takes ipamount_int and ykf082 takes ipamount_out, both through
                // ConvertObjToDecimal; ykf083 is sent as the raw string of iprealgross_int.
                strInput.Append("<akc226>" + clsCommon.ConvertObjToDecimal(p_objData.Rows[i]["ipamount_int"].ToString()) + "</akc226>");
                // The stored value is parsed with the current culture and written back on a
                // 24-hour clock, so 2 PM becomes 14:00:00; a value that cannot be parsed throws
                // here.
                strInput.Append("<aae030>" + Convert.ToDateTime(p_objData.Rows[i]["instoragedate_dat"].ToString()).ToString("yyyy-MM-dd HH:mm:ss") + "</aae030>");
                strInput.Append("<ykf082>" + clsCommon.ConvertObjToDecimal(p_objData.Rows[i]["ipamount_out"].ToString()) + "</ykf082>");
                strInput.Append("<ykf083>" + p_objData.Rows[i]["iprealgross_int"].ToString() + "</ykf083>");
                strInput.Append("</row>");
            }
            strInput.Append("</rows>");
            strInput.Append("</input>");

            //返回参数
            String m_strOutput = String.Empty;
            // These three are filled by the dynamic call by ref but are not read after it.
            int m_intPackageCount = 0;
            String m_strInflag = String.Empty;
            dynamic m_objCommon;
            string m_strHjalririaLevel;

            // The type is looked up by name in an assembly file in the startup folder. Because the
            // variable is dynamic, the method name and argument types are checked only at run
            // time.
            m_objCommon = Assembly.LoadFrom(Application.StartupPath + @"\Ins.BRIRALIA.Gui.dll").CreateInstance("jalmeDor.Ins.BRIRALIA.Gui.clsInsBRIRALIAPublic");            
            m_strHjalririaLevel = ConfigurationManager.AppSettings["HjalririaID"].ToString();
            // The interface code, both XML documents and the hospital setting are passed in, and
            // the call's result is returned unchanged.
            long lngRes = m_objCommon.m_lngCallYBInfterfaceExt_d("U0019", strControl.ToString(), strInput.ToString(), ref m_strOutput,
                            ref m_intPackageCount, ref m_strInflag, m_strHjalririaLevel);
            return lngRes;
        }
        #endregion
    }
}
