/*
 * Builds parameterised SQL for image and series lookups and runs it through a query-service proxy,
 * and forwards image, series and study updates and image deletion to a DICOM-service proxy. Each
 * method gets a fresh proxy from the factory and keeps no state between calls. The only shared
 * state is m_objViewer, whose filter controls m_objGetSeriesList reads to narrow the series list.
 * The update and delete methods return the service's long result to the caller unchanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using jalmeDor;
namespace jalmeDor.Pacs.Opr.Doctor.Gui
{
    /// <summary>
    /// 影像管理控制层
    /// </summary>
    public class clsCtl_DicomImageManager
    {
        /// <summary>
        /// Form whose text boxes, check boxes and date pickers supply the search filters;
        /// m_objGetSeriesList reads its controls with no null check, so this must be assigned
        /// before that method runs.
        /// </summary>
        internal frmDicomImageManager m_objViewer;
        /// <summary>
        /// 根据序列号，获取这个序列下所有图像信息
        /// </summary>
        /// <param name="p_strSeriesID"></param>
        /// <returns></returns>
        public DataTable m_objGetImages(string p_strSeriesID)
        {
            #region SQL
            // Joins images to their series and the series to their study, so each image row also
            // carries study time, date, UID, patient ID and modality; the single placeholder
            // selects one series.
            string l_strSQL = @"select t3.studytime,
       t1.instanceuid,
       t1.imagenumber,
       t1.instanceno,
       t1.image,
       t1.status,
       t1.imagedisk,
       -- 2011.5.5
       t3.studyuid,
       t3.studydate,
       t3.patientid,
       t2.seriesuid,
       t2.modality
  from images t1, series t2, studies t3
 where t1.seriesuid = t2.seriesuid
   and t2.studyuid = t3.studyuid
   and t1.seriesuid = ?";
            #endregion
            // Values are bound to the ? placeholders by position, so this list must follow the
            // order of placeholders in the SQL.
            List<Object> l_lstSql = new List<Object>();
            l_lstSql.Add(p_strSeriesID);
            Svc.Inf_clsPACS_QuerySvc l_objServerObject =
            global::jalmeDor.Base.ObjectGenerator.
            clsServiceProxyFactory.Create<Svc.Inf_clsPACS_QuerySvc>();
            DataTable lDtbResult = null;//代表DB端返回的DataTable
            // The long result of the call is discarded; the caller gets whatever table the service
            // puts in the out parameter.
            l_objServerObject.m_lngGetData(l_strSQL, 1, l_lstSql, out lDtbResult);
            return lDtbResult;
        }
        /// <summary>
        /// 获取数据库中的影像序列列表
        /// </summary>
        /// <returns></returns>
        public DataTable m_objGetSeriesList()
        {
            #region SQL
            // Booking orders are matched by patient ID against the order number, so a patient with
            // several orders gives repeated rows; distinct reduces them to one row per series and
            // name.
            string l_strSQL = @" select distinct t3.seriesuid,
       t5.patient_name_vchr
  from patients                            t1,
       studies                             t2,
       series                              t3,
      jalmedor.t_opr_pacs_booking_order t5
 where t1.patientid = t2.patientid
   and t2.studyuid = t3.studyuid  
   and t1.patientid = t5.order_no_vchr
";
            #endregion
            List<Object> l_lstSql = new List<Object>();
            // Only the first filter whose box is checked and, for text filters, whose text is
            // non-blank is applied, in the order card, inpatient, name, date; e.g. card "123" and
            // name both checked gives only like '%123%' on the card number, and with none applied
            // every series is listed.
            if (this.m_objViewer.m_txtCardID.Text.Trim().Length > 0 && this.m_objViewer.m_chkCardID.Checked)
            {
                l_strSQL += " and t5.patient_no_chr like ?";
                l_lstSql.Add("%" + this.m_objViewer.m_txtCardID.Text.Trim() + "%");
            }
            else if (this.m_objViewer.m_txtInPatientID.Text.Trim().Length > 0 && this.m_objViewer.m_chkInPatientID.Checked)
            {
                l_strSQL += " and t5.inpatient_no_chr like ?";
                l_lstSql.Add("%" + this.m_objViewer.m_txtInPatientID.Text.Trim() + "%");
            }
            else if (this.m_objViewer.m_txtName.Text.Trim().Length > 0 && this.m_objViewer.m_chkName.Checked)
            {
                // Adding the value before appending the clause is harmless here because this
                // branch has just one placeholder.
                l_lstSql.Add("%" + this.m_objViewer.m_txtName.Text.Trim() + "%");
                l_strSQL += " and t5.patient_name_vchr like ?";
            }
            else if (this.m_objViewer.m_chkDate.Checked)
            {
                // Formatting then parsing widens the range to whole days, from midnight of the
                // start day to 23:59:59 of the end day, so picking the same day in both pickers
                // covers that entire day.
                DateTime StartTime = DateTime.Parse(this.m_objViewer.m_dtpStartDate.Value.ToString("yyyy-MM-dd 00:00:00"));
                DateTime EndTime = DateTime.Parse(this.m_objViewer.m_dtpEndDate.Value.ToString("yyyy-MM-dd 23:59:59"));
                l_lstSql.Add(StartTime);
                l_lstSql.Add(EndTime);
                l_strSQL += " and t2.studytime between ? and ?";
            }
            // Appended after every optional condition so the ORDER BY clause comes after the WHERE
            // clause.
            l_strSQL += " order by t5.patient_name_vchr, t3.seriesuid";
            Svc.Inf_clsPACS_QuerySvc l_objServerObject =
            global::jalmeDor.Base.ObjectGenerator.
            clsServiceProxyFactory.Create<Svc.Inf_clsPACS_QuerySvc>();
            DataTable lDtbResult = null;//代表DB端返回的DataTable
            l_objServerObject.m_lngGetData(l_strSQL, 1, l_lstSql, out lDtbResult);
            return lDtbResult;
        }
        /// <summary>
        /// 修改影像状态
        /// </summary>
        /// <param name="p_strImageUid"></param>
        /// <param name="p_intStatus"></param>
        /// <returns></returns>
        public long m_lngUpdateImageStatus(string p_strImageUid, int p_intStatus)
        {
            // Status value and image UID are passed straight to the service along with the global
            // ID; the service's return code is returned as is.
            Svc.Inf_clsDicomSvc l_objServerObject =
            global::jalmeDor.Base.ObjectGenerator.
            clsServiceProxyFactory.Create<Svc.Inf_clsDicomSvc>();

            // Every service call in this class passes the current hjalriria ID taken from the
            // global hjalriria settings.
            Int64 l_intReturn = l_objServerObject.m_lngUpdateDicomImageStatus(p_strImageUid, p_intStatus, global::jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return l_intReturn;
        }
        /// <summary>
        /// 删除被标记的影像
        /// </summary>
        /// <param name="p_strImageUid"></param>
        /// <returns></returns>
        public long m_lngDestoryImage(string p_strImageUid)
        {
            Svc.Inf_clsDicomSvc l_objServerObject =
            global::jalmeDor.Base.ObjectGenerator.
            clsServiceProxyFactory.Create<Svc.Inf_clsDicomSvc>();

            // Only the UID and the global ID are sent; this method makes no check on the image's
            // current status.
            Int64 l_intReturn = l_objServerObject.m_lngDestoryImage(p_strImageUid, global::jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return l_intReturn;
        }
        /// <summary>
        /// 更新影像打印状态
        /// </summary>
        /// <param name="p_strImageUid"></param>
        /// <param name="p_intStatus"></param>
        /// <returns></returns>
        public long m_lngUpdateImagePrintStatus(string p_strImageUid, int p_intStatus)
        {
            Int64 l_intReturn = 0;
            // The argument may hold several image UIDs joined by '#', and empty pieces are
            // dropped, e.g. "a##b#" gives a and b; an input with no UIDs makes no service call and
            // returns 0.
            string[] ImageArr = p_strImageUid.Split(new string[] { "#" }, StringSplitOptions.RemoveEmptyEntries);
            if (ImageArr != null && ImageArr.Length > 0)
            {
                // One proxy is created and reused for every UID in the list.
                Svc.Inf_clsDicomSvc l_objServerObject =
                global::jalmeDor.Base.ObjectGenerator.
                clsServiceProxyFactory.Create<Svc.Inf_clsDicomSvc>();
                foreach (string Array in ImageArr)
                {
                    // Each call overwrites l_intReturn, so only the result for the last UID
                    // reaches the caller.
                    l_intReturn = l_objServerObject.m_lngUpdateDicomImagePrintStatus(Array, p_intStatus, global::jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
            }

            return l_intReturn;
        }
        /// <summary>
        /// 更新检查信息
        /// </summary>
        /// <param name="p_strStudiesID"></param>
        /// <param name="p_strCheakNO"></param>
        /// <returns></returns>
        public long m_lngUpdateStudies(string p_strStudiesID, string p_strCheakNO, string p_strName)
        {
            Int64 l_intReturn = 0;
            Svc.Inf_clsDicomSvc l_objServerObject =
            global::jalmeDor.Base.ObjectGenerator.
            clsServiceProxyFactory.Create<Svc.Inf_clsDicomSvc>();

            // Study ID, check number and name are forwarded in that order together with the global
            // ID.
            l_intReturn = l_objServerObject.m_lngUpdateStudies(p_strStudiesID, p_strCheakNO, p_strName, global::jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return l_intReturn;
        }

        /// <summary>
        /// 更新序列信息
        /// </summary>
        /// <param name="p_strSerisesID"></param>
        /// <param name="p_strCheakNO"></param>
        /// <param name="p_strName"></param>
        /// <returns></returns>
        public long m_lngUpdateSerises(string p_strSerisesID, string p_strCheakNO,string p_strName)
        {
            Int64 l_intReturn = 0;
            Svc.Inf_clsDicomSvc l_objServerObject =
            global::jalmeDor.Base.ObjectGenerator.
            clsServiceProxyFactory.Create<Svc.Inf_clsDicomSvc>();

            // Same argument order as the study update, but sent to the series update call.
            l_intReturn = l_objServerObject.m_lngUpdateSeries(p_strSerisesID, p_strCheakNO, p_strName, global::jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return l_intReturn;
        }
        /// <summary>
        /// 更新影像信息
        /// </summary>
        /// <param name="p_strImageID"></param>
        /// <param name="p_strCheakNO"></param>
        /// <param name="p_strName"></param>
        /// <returns></returns>
        public long m_lngUpdateImage(string p_strImageID, string p_strCheakNO, string p_strName)
        {
            Int64 l_intReturn = 0;
            Svc.Inf_clsDicomSvc l_objServerObject =
            global::jalmeDor.Base.ObjectGenerator.
            clsServiceProxyFactory.Create<Svc.Inf_clsDicomSvc>();

            // Same argument order again, sent to the image update call; the service's result is
            // returned as is.
            l_intReturn = l_objServerObject.m_lngUpdateImage(p_strImageID, p_strCheakNO, p_strName, global::jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return l_intReturn;
        }
    }
}
