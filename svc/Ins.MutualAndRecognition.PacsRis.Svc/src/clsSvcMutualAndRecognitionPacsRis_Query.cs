using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Ins.MutualAndRecognition.PacsRis.Svc
{
    /// <summary>
    /// 检查检验互认(PACS)查询类: 检查记录上传读报告、病人、序列、报告图像、机型、医嘱项目、项目对照与已上传记录
    /// </summary>
    [ObjectPooling(true)]
    [Transaction(TransactionOption.Supported)]
    public partial class clsSvcMutualAndRecognitionPacsRis_Query : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {

        /// <summary>
        /// 根据检查单ID获取检查报告
        /// </summary>
        [AutoComplete]
        public long m_lngGetAPacsReport(string p_strOrderID, out DataTable p_dtResult, string p_strHjalririaID)
        {
            string strSQL = @"select topbo.order_id_chr, topbo.patient_id_chr, topbo.patient_name_vchr, topbo.patient_no_chr, topbo.sex_chr,
                                     topbo.age_chr, topbo.bedno_chr, topbo.dept_id_chr, topbo.dept_name_vchr, topbo.doctor_name_vchr,
                                     topbo.inpatient_no_chr, topbo.order_no_vchr, topbo.part_vchr, topbo.check_date_dat, topbo.clinicdianose_vchr,
                                     topbo.techdoctor_id_chr, topbo.techdoctor_name_vchr, topbo.scheprostepid_chr,
                                     bpcc.category_id_chr, bpcc.category_name_vchr,
                                     ip.reportid, ip.modifydate as modify_dat, ip.patientsex, ip.patientage, ip.requestofficeid, ip.requestofficename,
                                     ip.inhjalririano, ip.bedno, ip.clinicexamine, ip.examinename, ip.examinedesc, ip.examinedescxml,
                                     ip.examineprompt, ip.examinepromptxml, ip.reportdate, ip.reportdoctorid, ip.reportdoctorname, ip.status,
                                     ip.xrayno, ip.mrino, ip.layerthickness, ip.layerdistance, ip.reporttype, ip.requestreportid,
                                     ip.aduitdoctorid, ip.aduitdoctorname, ip.aduitdate, ip.piclayout, ip.ctno, ip.pstatus, ip.imaging_seq_chr,
                                     ip.positive_int, ip.oprdoctorid_chr, ip.oprdoctorname_chr, ip.exampledoc_int, ip.subreporttype_int
                                from t_opr_pacs_booking_order topbo
                                join imagereport ip on ip.reportid = topbo.reportid and ip.hjalririaid_chr = topbo.hjalririaid_chr
                                left join t_bse_pacs_check_category bpcc on bpcc.category_id_chr = topbo.category_id_chr and bpcc.hjalririaid_chr = topbo.hjalririaid_chr
                               where topbo.order_id_chr = ?
                                 and topbo.hjalririaid_chr = ?";
            return clsParameterSqlTool.s_lngQuery(strSQL, out p_dtResult, p_strOrderID, p_strHjalririaID);
        }

        /// <summary>
        /// 获取病人信息
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientInfo(string p_strPatientID, out DataTable p_dtResult, string p_strHjalririaID)
        {
            string strSQL = @"select p.patientid_chr as PATIENTID_CHR, p.lastname_vchr as LASTNAME_VCHR, p.sex_chr as SEX_CHR,
                                     p.birth_dat as BIRTH_DAT, p.idcard_chr as IDCARD_CHR, p.cardtype_chr as CARDTYPE_CHR,
                                     p.hjalririaid_chr as HJALRIRIAID_CHR
                                from t_bse_patient p
                               where p.patientid_chr = ?
                                 and p.hjalririaid_chr = ?";
            return clsParameterSqlTool.s_lngQuery(strSQL, out p_dtResult, p_strPatientID, p_strHjalririaID);
        }

        /// <summary>
        /// 按检查类别(类别名含设备类型)与病人号获取DICOM序列
        /// </summary>
        [AutoComplete]
        public long m_lngGetPacsDicomSerials(string p_strCategory, string p_strPatientID, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            string strSQL = @"select s.studyuid as STUDYUID, s.seriesuid as SERIESUID, s.seriesnumber as SERIESNUMBER,
                                     s.seriesdescription as SERIESDESCRIPTION, s.studydate as STUDYDATE, s.studytime as STUDYTIME,
                                     s.loadstatus as LOADSTATUS, s.hjalririaid_chr as HJALRIRIAID_CHR
                                from series s
                               where instr(?, s.modality) > 0
                                 and s.patientid = ?
                                 and s.hjalririaid_chr = ?
                               order by s.seriesnumber";
            return clsParameterSqlTool.s_lngQuery(strSQL, out p_dtbResult, p_strCategory == null ? string.Empty : p_strCategory, p_strPatientID, p_strHjalririaID);
        }

        /// <summary>
        /// 按病人ID与报告ID获取报告图像
        /// </summary>
        [AutoComplete]
        public long m_lngGetReportDicoms(string p_strPatientID, string p_strReportID, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            string strSQL = @"select l.patient_id_chr as PATIENTID_CHR, l.report_id_chr as REPORTID_VCHR, l.modality_chr as MODALITY_CHR,
                                     l.studyuid_chr as STUDYUID_VCHAR, l.seriesuid_chr as SERIESUID_VCHAR, l.filename_vchr as FILENAME_VCHAR,
                                     l.fullpathname_vchr as FILEFULLPATH_VCHAR, l.relpathname_vchr as FILEREFPATH_VCHAR,
                                     l.create_dat as CREATEDATE_DAT, l.modify_dat as MODIFYDATE_DAT, l.status_int as STATUS_INT,
                                     l.motherboard_vchr as MOTHERBOARD_VCHAR, l.series_from_ip_vchr as SERIES_FROM_IP_VCHAR,
                                     l.hjalriria_id_chr as HJALRIRIAID_CHR
                                from pacs_largeimages l
                               where l.patient_id_chr = ?
                                 and l.report_id_chr = ?
                                 and l.hjalriria_id_chr = ?";
            return clsParameterSqlTool.s_lngQuery(strSQL, out p_dtbResult, p_strPatientID, p_strReportID, p_strHjalririaID);
        }

        /// <summary>
        /// 获取PACS机型
        /// </summary>
        [AutoComplete]
        public long m_lngGetPacsMachine(out DataTable p_dtbResult, string p_strHjalririaID)
        {
            string strSQL = @"select m.machine_id_chr as MACHINE_ID_CHR, m.machine_name_vhar as MACHINE_NAME_VHAR,
                                     m.machine_applytype_id as MACHINE_APPLYTYPE_ID, m.category_id_chr as CATEGORY_ID_CHR,
                                     m.short_name_chr as SHORT_NAME_CHR, m.ae_title_chr as AE_TITLE_CHR, m.orderbyid as ORDERBYID,
                                     m.hjalririaid_chr as HJALRIRIAID_CHR
                                from t_bse_pacs_machine m
                               where m.hjalririaid_chr = ?
                               order by m.category_id_chr, m.machine_id_chr";
            return clsParameterSqlTool.s_lngQuery(strSQL, out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 获取检查单对应的医嘱项目
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderDicInfo(string p_strOrderID, string p_strPatientID, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            string strSQL = @"select topbo.app_order_id_chr as APP_ORDER_ID_CHR, d.orderdicid_chr as ORDERDICID_CHR, d.name_chr as NAME_CHR,
                                     d.commname_vchr as COMMNAME_VCHR, d.usercode_chr as USERCODE_CHR, d.itemid_chr as SOURCEITEMID_VCHR
                                from t_opr_pacs_booking_order topbo
                                join t_bse_bih_orderdic d on d.orderdicid_chr = topbo.orderdicid_chr and d.hjalririaid_chr = topbo.hjalririaid_chr
                               where topbo.order_id_chr = ?
                                 and topbo.patient_id_chr = ?
                                 and topbo.hjalririaid_chr = ?";
            return clsParameterSqlTool.s_lngQuery(strSQL, out p_dtbResult, p_strOrderID, p_strPatientID, p_strHjalririaID);
        }

        /// <summary>
        /// 获取医嘱项目与互认平台项目的对照
        /// </summary>
        [AutoComplete]
        public long m_lngGetItemRelation(string p_strOrderdicid, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            string strSQL = @"select r.itemcode_vchr as ITEMCODE_VCHR, r.itemname_vchr as ITEMNAME_VCHR, r.platitemcode_vchr as PLATITEMCODE_VCHR,
                                     r.platitemname_vchr as PLATITEMNAME_VCHR, r.hjalririaid_chr as HJALRIRIAID_CHR
                                from t_ins_hr_itemrelation r
                               where r.itemcode_vchr = ?
                                 and r.hjalririaid_chr = ?";
            return clsParameterSqlTool.s_lngQuery(strSQL, out p_dtbResult, p_strOrderdicid, p_strHjalririaID);
        }

        /// <summary>
        /// 获取申请单已上传的检查记录
        /// </summary>
        [AutoComplete]
        public long m_lngGetUploadedPaceRecord(string p_strApplyID, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            string strSQL = @"select u.jch_chr as JCH_CHR, u.jcjlid_chr as JCJLID_CHR, u.application_id_chr as APPLICATION_ID_CHR,
                                     u.uploadempid_chr as UPLOADEMPID_CHR, u.uploadempname_chr as UPLOADEMPNAME_CHR,
                                     u.uploadtime_dat as UPLOADTIME_DAT, u.hjalririaid_chr as HJALRIRIAID_CHR
                                from t_ins_hr_pacsupload u
                               where u.application_id_chr = ?
                                 and u.hjalririaid_chr = ?";
            return clsParameterSqlTool.s_lngQuery(strSQL, out p_dtbResult, p_strApplyID, p_strHjalririaID);
        }
    }
}
