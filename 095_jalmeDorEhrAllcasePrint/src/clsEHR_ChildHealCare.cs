/*
 * Registers a 儿童保健 entry that lists no records of its own and prints nothing itself. The
 * constructor sets its bill name, class name and image index, and every other method hands
 * straight on to clsDataBase. Its class name is the same text that clsEHR_ChildHealCheckRecord
 * uses as its parent node name.
 */
using System.Drawing.Printing; 

using jalmeDor.Base.PatientReport.Gui; 
using jalmeDor.Base.ValueObject; 
using jalmeDor.CommunitySystem; 
using jalmeDor.CommunitySystemService; 
using jalmeDor.CommunitySystemVO; 
using jalmeDor.Base.ObjectGenerator; 
using jalmeDor.Base.Global.Info; 
using jalmeDor.Pub.Utility; 

using jalmeDor.CommunityModule_HealthRecordSVC; 
using jalmeDor.CommunityModule_MCHServer; 
using jalmeDor.CommunityModule_ChronicDiseasesServer; 
using jalmeDor.CommunityModule_MentalIllnessSVC; 
using jalmeDor.CommunityModule_HealthEducationSVC; 

namespace jalmeDor.Ehr.Allcase.Print 
{ 
    /// <summary> 
    /// 机构名称：公卫管理系统项目组 
    /// 文件名：clsEHR_ChildHealCare.cs 
    /// 功能：居民健康档案-儿童保健 
    /// </summary> 
    public class clsEHR_ChildHealCare : clsDataBase    { 
        /// <summary>
        /// 信息构造 
        /// </summary> 
        public clsEHR_ChildHealCare() 
        { 
            this.strBillName = "儿童保健"; 
            this.strClassName = "儿童保健"; 
            this._ImageIndex = 1; 
        } 

        /// <summary> 
        /// 获得居民档案列表 
        /// </summary> 
        /// <param name="objP"></param> 
        /// <returns></returns> 
        public override long m_mthGetMainData(clsParameter_VO objP) 
        { 
            // Assigns a zero-length array rather than null before the base call, so any entries
            // left from an earlier call are dropped.
            this._objDataArr = new clsMainData_VO[0]; 

            return base.m_mthGetMainData(objP); 
        } 

        /// <summary> 
        /// 可重写打印方法 
        /// </summary> 
        /// <param name="objMD"></param> 
        /// <param name="pdc"></param> 
        public override void m_mthBeginPrint(clsMainData_VO objMD, PrintDocument pdc) 
        { 
            // Pure pass-through, like m_mthPrintPage and m_mthEndPrint below; the base alone
            // decides what is printed.
            base.m_mthBeginPrint(objMD, pdc); 
        } 
        /// <summary> 
        /// 可重写打印方法 
        /// </summary> 
        /// <param name="e"></param> 
        public override void m_mthPrintPage(PrintPageEventArgs e) 
        { 
            base.m_mthPrintPage(e); 
        }       /// <summary> 
        /// 可重写打印方法 
        /// 程序集ID：jalmeDor.Ehr.Allcase.Print.clsEHR_ChildHealCare.m_mthEndPrint 
        /// </summary> 
        public override void m_mthEndPrint() 
        { 
            base.m_mthEndPrint(); 
        }    } 
} 
