/*
 * Declares the service contract used to add, change and delete domains, domain items, data
 * elements and templates, to save template elements, template records and department, medicine and
 * treatment-item mappings, and to set the upload status of records. It also declares a record
 * callback delegate and an enum of upload kinds. Every operation returns a long, and the interface
 * itself gives that value no meaning.
 */
namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui
{
using System.Runtime.InteropServices;
using jalmeDor;
using System.Data;
using jalmeDor.Valrilor.HealthInfoPlat.SZ.ValueObject;
using System.Collections.Generic;

/// <summary>
/// The attribute names an assembly file and a fully qualified implementing type as plain strings,
/// so both must be kept in step with that assembly if either is renamed.
/// </summary>
[jalmeDor.Base.ObjectGenerator.ComImport("Valrilor.HealthInfoPlat.SZ.Svc.dll", "jalmeDor.Valrilor.HealthInfoPlat.SZ.Svc.HealthInfoPlatUpdateSvc")]
public interface Inf_ValrilorHealthInfoPlat_UpdateSvc 
{
	
	long m_lngAddDomain(
		string code,
		string name);

	
	/// <summary>
	/// Domains are addressed by an int id, while domain items use a string id together with a code.
	/// </summary>
	long m_lngModifyDomain(
		int id,
		string code,
		string name);

	
	long m_lngDeleteDomain(
		int id);

	
	long m_lngAddDomainItem(
		string id,
		string code,
		string name,
		string py);

	
	/// <summary>
	/// The item is found by id and its current code, and the new values replace it, so the code
	/// itself can change.
	/// </summary>
	long m_lngModifyDomainItem(
		string id,
		string code,
		string newcode,
		string newname,
		string newpy);

	
	long m_lngDeleteDomainItem(
		string id,
		string code);

	
	long m_lngAddDataElement(
		string code,
		string name,
		string define,
		string columnName,
		string detype,
		string deformat,
		string unit,
		string domainid,
		string deprotype,
		string defaultvalue,
		bool required);

	
	/// <summary>
	/// Takes the same fields as m_lngAddDataElement, plus deid to pick the element to change.
	/// </summary>
	long m_lngModifyDataElement(
		string deid,
		string code,
		string name,
		string define,
		string columnName,
		string detype,
		string deformat,
		string unit,
		string domainid,
		string deprotype,
        string defaultvalue,
		bool required);

	
	long m_lngDeleteDataElement(
		string deid);

	
	long m_lngModifyTemplate(
		string id,
		string name,
		string tablename);

	
	long m_lngAddTemplate(
		string name,
		string temptype,
		string parentid,
        string tablename
        );

	
	long m_lngDeleteTemplate(
		string id);

	
	/// <summary>
	/// The element rows come as a DataTable whose column layout this signature does not fix.
	/// </summary>
	long m_lngSaveTemplateElement(
		string tempid,
        DataTable dt);

	
	/// <summary>
	/// Hands back two strings through out parameters, the same shape as the two parameters of
	/// TemplageReocordDelegate.
	/// </summary>
	long m_lngSaveTemplateRecord(
		string registerid,
		string tempid,
        List<ProDataGridCellAdvConfig> cellConfigs,
        out string sqeNo,
        out string recordDat
        );


    /// <summary>
    /// The record is addressed by recordid, and unlike saving, no sequence or record value is
    /// returned.
    /// </summary>
    long m_lngModifyTemplateRecord(
        string recordid,
        string hjalririaid,
        List<ProDataGridCellAdvConfig> cellConfigs
        );

    /// <summary>
    /// 设置对接记录上传状态
    /// </summary>
    long m_lngModifyUploadStatus(
        List<string> lstRecordIds,
        int uploadStatus,
        string hjalririaid
        );

    /// <summary>
    /// 保存科室对应数据
    /// </summary>
    long m_lngSaveDeptMappingData(
        string deptid,
        string WJWKSDM,
        string WJWKSMC,
        string YBJKSDM,
        string YBJKSMC,
         string hjalririaid
        );

    /// <summary>
    /// 保存药品对应数据
    /// </summary>
    long m_lngSaveMedicineMappingData(
        string medid,
        string gJYCBM,
        string yBMLBM,
        string yBYPMC,
        string yPSPWYBSDM,
        string yPSPWYBSMC,
        string hjalririaid
        );

    /// <summary>
    /// 保存项目对应数据
    /// </summary>
    long m_lngSaveCureItemMappingData(
        string itemid,
        string wJSFDM,
        string wJSFMC,
        string yBSFXMBM,
        string yBSFXMMC,
         string hjalririaid
        );
}
}

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui
{
    public delegate void TemplageReocordDelegate(string seqid, string recorddat);
    /// <summary>
    /// 上传类型
    /// </summary>
    public enum UploadTypeEnum
    {
        /// <summary>
        /// 一般对接
        /// </summary>
        Normal = 0,
        /// <summary>
        /// 字典对接
        /// </summary>
        Dict = 1,
        /// <summary>
        /// 对照表对接
        /// </summary>
        Mapping = 2,
        /// <summary>
        /// 门诊病历接口
        /// </summary>
        MZVisitRecord = 3
    }
}
