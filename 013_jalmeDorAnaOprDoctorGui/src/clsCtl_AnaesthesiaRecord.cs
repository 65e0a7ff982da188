/*
 * Controller behind the anaesthesia record form: it reads search criteria and patient fields from
 * the form, hands them to a domain object, and writes the results back into the form's grid and
 * text boxes. A cached application table is filled by searches and read through a property that
 * runs a default query when the cache is empty. Selecting a grid row copies its columns into the
 * patient fields, and a card lookup fills the same fields from a patient record. The remaining
 * methods pass identifiers, statuses and times straight through to the domain object and return
 * its result code where they return anything.
 */
using System;
using System.Data;
using jalmeDor;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    /// <summary>
    /// 麻醉信息类
    /// </summary>
    internal class clsCtl_AnaesthesiaRecord
    {
        #region 字段
        /// <summary>
        /// Created in the constructor and used by every query and update in this class, so it is
        /// set for the object's whole life.
        /// </summary>
        private clsAnaesthesiaRecordDomain m_objDomain = null;

        /// <summary>
        /// The form whose controls every method reads and writes; it is the form passed to the
        /// constructor.
        /// </summary>
        private frmAnaesthesiaRecord m_objViewer = null;
        /// <summary>
        /// 麻醉申请表
        /// </summary>
        internal DataTable m_dtAnaApplInfo
        {
            // Lazily filled: only when the cached table is null does it send a query that uses the
            // current time for both date bounds and a fixed card string, and the output becomes
            // the cache. After that, reads return the same table until m_mthQueryAnaApplInfo
            // clears it.
            get
            {
                if (_dtAnaApplInfo == null)
                {

                    ValueObject.clsQueryApplication_VO q = new ValueObject.clsQueryApplication_VO();
                    q.m_dtFrom = DateTime.Now;
                    q.m_dtTo = DateTime.Now;
                    q.m_strPatientCard = "afa";

                    m_objDomain.m_lngQueryApplInfo(q, out _dtAnaApplInfo);
                }
                return _dtAnaApplInfo;
            }
        }
        /// <summary>
        /// Backing cache for the property; m_mthQueryAnaApplInfo clears it and refills it through
        /// the domain call's out parameter.
        /// </summary>
        private DataTable _dtAnaApplInfo = null;
      
        #endregion
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="p_objForm"></param>
        public clsCtl_AnaesthesiaRecord(frmAnaesthesiaRecord p_objForm)
        {
            this.m_objDomain = new clsAnaesthesiaRecordDomain();
            this.m_objViewer = p_objForm;
        }

        #region 查询,数据绑定


        /// <summary>
        /// 查询麻醉申请信息
        /// </summary>
        internal void m_mthQueryAnaApplInfo()
        {
           
            // Clearing the cache first means a search whose domain call assigns nothing cannot
            // leave the previous result in place.
            this._dtAnaApplInfo = null;
          

            ValueObject.clsQueryApplication_VO q = new ValueObject.clsQueryApplication_VO();
            q.m_dtFrom = m_objViewer.m_dtFromDate.Value;
            q.m_dtTo = this.m_objViewer.m_dtToDate.Value;
            q.m_strAppDeptID = this.m_objViewer.m_ctlQueryAppDept.SelectedValue;
            q.m_strInHjalririaNO = this.m_objViewer.m_txtInHjalririaNO.Text;
            q.m_strPatientCard = this.m_objViewer.m_txtPateintQueryCard.Text;
            q.m_strPatientName = this.m_objViewer.m_txtQueryPatientName.Text ;
            q.m_strAnaEmpID = this.m_objViewer.m_ctlAnaDoctor.SelectedValue;
            // The room filter is set only when a room is chosen and its value is not blank;
            // otherwise the query object keeps the room value it starts with.
            if (this.m_objViewer.m_cboOperRoom_Query.SelectedValue != null && (this.m_objViewer.m_cboOperRoom_Query.SelectedValue.ToString().Trim() != ""))
            {
                q.m_strRoomId = this.m_objViewer.m_cboOperRoom_Query.SelectedValue.ToString().Trim();
            }
            long l = 0;


            l = this.m_objDomain.m_lngQueryApplInfo(q, out this._dtAnaApplInfo);
            // This reads the property, not the field. If the domain call leaves the field null,
            // the getter runs its own default query here. When the result is empty the grid is
            // bound to that empty result, so no rows from an earlier search remain.
            if (this.m_dtAnaApplInfo != null && this.m_dtAnaApplInfo.Rows.Count > 0)
            {
                this.m_objViewer.m_dgAnaApplInfo.DataSource = this.m_dtAnaApplInfo;
            }
            else
            {
                this.m_objViewer.m_dgAnaApplInfo.DataSource = this._dtAnaApplInfo;
            }
        }

        /// <summary>
        /// 选择已经选择的申请信息,信息数据绑定
        /// </summary>
        internal void m_mthSetApplInfo()
        {
            // Only the first selected row is used, and with no selection the form fields stay as
            // they are. The cast needs the grid bound to a DataTable or DataView, as
            // m_mthQueryAnaApplInfo binds it, so DataBoundItem is a DataRowView.
            if (this.m_objViewer.m_dgAnaApplInfo.SelectedRows.Count > 0)
            {
                DataRow dr= ((System.Data.DataRowView)(this.m_objViewer.m_dgAnaApplInfo.SelectedRows[0].DataBoundItem)).Row;
                // Each column name must exist in the bound table or the indexer throws; DBNull
                // values become empty strings after ToString and Trim.
                m_objViewer.m_txtPatientCard.Text = dr["patientcardid_chr"].ToString().Trim();
                m_objViewer.m_ctlInPatientNO.Text = dr["inpatientid_chr"].ToString().Trim();
                m_objViewer.m_txtPatientName.Text = dr["patientname_vchr"].ToString().Trim();
                m_objViewer.m_cboSex.Text = dr["sex_vchr"].ToString().Trim();
                m_objViewer.m_txtAge.Text = dr["age_vchr"].ToString().Trim();

                // Department and applying doctor are matched by ID through SelectedValue rather
                // than written as text.
                m_objViewer.m_txtAppDept.SelectedValue = dr["appdeptid"].ToString().Trim();
                m_objViewer.m_txtTerracre.Text = dr["sequence_chr"].ToString().Trim();
                m_objViewer.m_txtAppDoct.SelectedValue = dr["createuserid_chr"].ToString().Trim();
                m_objViewer.m_txtBedNO.Text = dr["bedno_vchr"].ToString().Trim();
                m_objViewer.m_txtPatientID.Text = dr["patientid_chr"].ToString().Trim();

                m_objViewer.m_txtInDiagnose.Text = dr["diseasename_chr"].ToString().Trim();
                m_objViewer.m_txtInOperationName.Text = dr["OperationName_chr"].ToString().Trim();
            }
        }

        /// <summary>
        /// 查询病人信息
        /// </summary>
        internal void m_mthQueyPatintInfo()
        {
            // The lookup key is whatever is typed in the card box; if no patient comes back, the
            // form is left unchanged.
            string pstrCardNO = m_objViewer.m_txtPatientCard.Text;
            jalmeDor.Base.ValueObject.clsPatient_VO _objPatientInfo=null;
            long l = this.m_objDomain.m_lngQueyPatintInfo(pstrCardNO, out _objPatientInfo);
            if (_objPatientInfo != null)
            {
                this.m_objViewer.m_txtPatientName.Text = _objPatientInfo.m_strNAME_VCHR;
                this.m_objViewer.m_cboSex.Text = _objPatientInfo.m_strSEX_CHR;

                // Age is worked out from the birth date against the database clock. Any exception
                // is swallowed, so the age box keeps its old text when the age cannot be computed.
                try
                {
                    jalmeDor.Base.Global.Info.clsGetCurrentTime _objTime = new jalmeDor.Base.Global.Info.clsGetCurrentTime();
                    this.m_objViewer.m_txtAge.Text = jalmeDor.Pub.Utility.clsCalculateAge.m_strCalAge(_objPatientInfo.m_strBIRTH_DAT, _objTime.m_dtmDateTimeNowFromDB(), jalmeDor.Base.Global.Data.enmHjalriria.BeiGao);
                }
                catch { }


                this.m_objViewer.m_txtInHjalririaNO.Text = _objPatientInfo.m_strINPATIENTID_CHR;
                this.m_objViewer.m_txtPatientID.Text = _objPatientInfo.m_strPATIENTID_CHR;
              
            }
        }
        #endregion

        /// <summary>
        /// 通过麻醉记录ID获取记录麻醉信息
        /// </summary>
        /// <param name="p_intAnaesthesiaID"></param>
        /// <param name="p_objRecordContent"></param>
        /// <returns></returns>
        internal long m_lngGetRecordContent(int p_intAnaesthesiaID,out ValueObject.clsRecordContentBase p_objRecordContent)
        {
            // Passes the record ID to the domain object and returns its result code and record
            // content unchanged.
            return this.m_objDomain.m_lngGetRecordContent(p_intAnaesthesiaID, out p_objRecordContent);
        }

        /// <summary>
        /// 病人的麻醉申请信息
        /// </summary>
        /// <param name="p_objQueryVO"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngQueryApplInfoIsHas(string p_objQueryVO, out DataTable p_dtResult)
        {
            // Hands the key string to the domain query and returns its result code and table
            // unchanged.
            return this.m_objDomain.m_lngQueryApplInfoIsHas(p_objQueryVO, out p_dtResult);
        }


        /// <summary>
        /// 通过采集患者数据的设备ID查询设备信息
        /// </summary>
        /// <param name="p_strDeviceID">设备ID</param>
        /// <param name="p_objDeviceInfo">输出设备信息</param>
        /// <returns></returns>
        internal long m_lngQueryDeviceInfo(string p_strDeviceID, out ValueObject.clsDevice p_objDeviceInfo)
        {
            return this.m_objDomain.m_lngQueryDeviceInfo(p_strDeviceID, out p_objDeviceInfo);
        }
      
        /// <summary>
        /// 更新麻醉申请信息
        /// </summary>
        /// <param name="p_objOperationInfoVO"></param>
        /// <returns></returns>
        public long m_lngUpdateAnaApplInfo(ValueObject.clsOperationRequisition p_objOperationInfoVO)
        {
            return this.m_objDomain.m_lngUpdateAnaApplInfo(p_objOperationInfoVO);
        }

        /// <summary>
        /// 麻醉申请取消
        /// </summary>
        /// <param name="p_intAnaID"></param>
        /// <returns></returns>
        public long m_lngUpdateApplVoid(int p_intAnaID)
        {
            return this.m_objDomain.m_lngUpdateApplVoid(p_intAnaID);
        }

        /// <summary>
        /// 麻醉记录单查询（参数）
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngQueryAnaParm(out DataTable p_dtResult)
        {
            return this.m_objDomain.m_lngQueryAnaParm(out p_dtResult);
        }
        /// <summary>
        /// Passes the record ID, the new collection status and the operator ID to the domain object
        /// and returns its result code.
        /// </summary>
        internal long m_lngUpdateCollectionStatus(int p_intAnaID, int p_intStatus, string p_strOperatorID)
        {
            return this.m_objDomain.m_lngUpdateCollectionStatus(p_intAnaID, p_intStatus, p_strOperatorID);
        }
        /// <summary>
        ///术后交接表电子签名记录
        /// </summary>
        /// <param name="p_intAnaID"></param>
        /// <param name="p_intStatus"></param>
        /// <returns></returns>
        internal long m_lngCommitAnaAppl(int p_intAnaID, int p_intStatus, string p_strOperatorID)
        {
            return this.m_objDomain.m_lngCommitAnaAppl(p_intAnaID, p_intStatus, p_strOperatorID);
        }
        /// <summary>
        /// This method and the four time-marking methods below drop the domain's result code, so
        /// callers get no status back.
        /// </summary>
        internal void m_mthSend(string p_strRommID, int p_intAnaID)
        {
            this.m_objDomain.m_lngSendPatient(p_strRommID, p_intAnaID);
        }
        /// <summary>
        /// 手术开始标记
        /// </summary>
        /// <param name="p_intAnaID"></param>
        /// <param name="p_dtDateTime"></param>
        internal void m_mthUpdateOperationStartDate(int p_intAnaID, DateTime p_dtDateTime)
        {
            this.m_objDomain.m_lngUpdateOperationStartDate(p_intAnaID, p_dtDateTime);
        }

        /// <summary>
        /// 手术结束标记
        /// </summary>
        /// <param name="p_intAnaID"></param>
        /// <param name="p_dtDateTime"></param>
        internal void m_mthUpdateoperationEndDate(int p_intAnaID, DateTime p_dtDateTime)
        {
            this.m_objDomain.m_lngUpdateoperationEndDate(p_intAnaID, p_dtDateTime);
        }
        /// <summary>
        /// 麻醉开始标记
        /// </summary>
        /// <param name="p_intAnaID"></param>
        /// <param name="p_dtDateTime"></param>
        public void m_mthUpdateAnaStartDate(int p_intAnaID, DateTime p_dtDateTime)
        {
            this.m_objDomain.m_lngUpdateAnaStartDate(p_intAnaID, p_dtDateTime);
        }
        /// <summary>
        /// 麻醉结束标记
        /// </summary>
        /// <param name="p_intAnaID"></param>
        /// <param name="p_dtDateTime"></param>
        public void m_mthUpdateAnaEndDate(int p_intAnaID, DateTime p_dtDateTime)
        {
            this.m_objDomain.m_lngUpdateAnaEndDate(p_intAnaID, p_dtDateTime);
        }

        /// <summary>
        /// 记录单显示入院时间
        /// </summary>
        /// <param name="p_strInPatientid"></param>
        /// <param name="p_dtDateTime"></param>
        /// <param name="p_strRegisterid"></param>
        internal void m_lngGetInPatintDate(string p_strInPatientid, out DateTime p_dtDateTime, out string p_strRegisterid)
        {
            // Both out values are assigned by the domain call, and its result code is not passed
            // back.
            this.m_objDomain.m_lngGetInPatintDate(p_strInPatientid, out p_dtDateTime,out p_strRegisterid);
        }
    }
}
