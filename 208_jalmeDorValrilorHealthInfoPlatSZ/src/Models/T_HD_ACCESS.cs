using System;
using SelvaZa.DbCore.Entitys;
namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 血液透析通路记录单。
    /// </summary>
    public class T_HD_ACCESS : EntityBase
    {
        /// <summary>
        /// This type has the same column shape as T_FOLLOW_SUFFICIENCY. Its order indexes run from
        /// 0 to 21, and the third Entity argument is true only for Newid, PUSH_TIME and PUSH_DATE.
        /// Constants such as CNNewid and CNHJALRIRIA_ID share names with the other class, but each
        /// is scoped to its own class and table.
        /// </summary>
        int _newid;
        /// <summary>
        /// 数据库表 [T_HD_ACCESS] 的字段 [Newid]。
        /// <para>数据库字段信息：int(4,0) NotNull., 主键, 标识</para>
        /// </summary>
        public const string CNNewid = "Newid";
        /// <summary>
        /// 主键, 标识。
        /// </summary>
        [Entity(CNNewid, 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            get { return _newid; }
            // The backing field is written and the column marked changed only when
            // OnPropertyChanged returns true. A false result leaves both untouched.
            set { if (OnPropertyChanged(CNNewid, _newid, value)) { _newid = value; SetFieldChanged(CNNewid); } }
        }


        string _ACCESS_ID;
        /// <summary>
        /// 数据库表 [T_HD_ACCESS] 的字段 [ACCESS_ID]。
        /// <para>数据库字段信息：varchar(50,0) Null.</para>
        /// </summary>
        public const string CNACCESS_ID = "ACCESS_ID";
        [Entity(CNACCESS_ID, 1, false)]
        public string ACCESS_ID
        {
            get { return _ACCESS_ID; }
            set { if (OnPropertyChanged(CNACCESS_ID, _ACCESS_ID, value)) { _ACCESS_ID = value; SetFieldChanged(CNACCESS_ID); } }
        }


        string _HJALRIRIA_ID;
        /// <summary>
        /// 数据库表 [T_HD_ACCESS] 的字段 [HJALRIRIA_ID]。
        /// <para>数据库字段信息：varchar(50,0) Null.</para>
        /// </summary>
        public const string CNHJALRIRIA_ID = "HJALRIRIA_ID";
        [Entity(CNHJALRIRIA_ID, 2, false)]
        public string HJALRIRIA_ID
        {
            get { return _HJALRIRIA_ID; }
            set { if (OnPropertyChanged(CNHJALRIRIA_ID, _HJALRIRIA_ID, value)) { _HJALRIRIA_ID = value; SetFieldChanged(CNHJALRIRIA_ID); } }
        }


        /// <summary>
        /// This column is varchar(20) here, against 50 in T_FOLLOW_SUFFICIENCY. The setter does not
        /// check length, so an identifier that fits the other table can still exceed this column.
        /// </summary>
        string _PATIENT_NK;
        /// <summary>
        /// 数据库表 [T_HD_ACCESS] 的字段 [PATIENT_NK]。
        /// <para>数据库字段信息：varchar(20,0) Null.</para>
        /// </summary>
        public const string CNPATIENT_NK = "PATIENT_NK";
        /// <summary>
        /// 患者内码。
        /// </summary>
        [Entity(CNPATIENT_NK, 3, false)]
        public string PATIENT_NK
        {
            get { return _PATIENT_NK; }
            set { if (OnPropertyChanged(CNPATIENT_NK, _PATIENT_NK, value)) { _PATIENT_NK = value; SetFieldChanged(CNPATIENT_NK); } }
        }


        /// <summary>
        /// The code is held as a string, and the setter accepts any text. Nothing here limits it to
        /// the five listed codes.
        /// </summary>
        string _ACCESS_TYPE;
        /// <summary>
        /// 数据库表 [T_HD_ACCESS] 的字段 [ACCESS_TYPE]。
        /// <para>数据库字段信息：varchar(20,0) Null.</para>
        /// </summary>
        public const string CNACCESS_TYPE = "ACCESS_TYPE";
        /// <summary>
        /// 血透通路种类： 1、自体动静脉内瘘；2、人工血管动静脉内瘘；3、动静脉内瘘移植术；4、自体双腔静脉导管；5、膜式双腔静脉导。
        /// </summary>
        [Entity(CNACCESS_TYPE, 4, false)]
        public string ACCESS_TYPE
        {
            get { return _ACCESS_TYPE; }
            set { if (OnPropertyChanged(CNACCESS_TYPE, _ACCESS_TYPE, value)) { _ACCESS_TYPE = value; SetFieldChanged(CNACCESS_TYPE); } }
        }


        /// <summary>
        /// This value is stored independently of ACCESS_TYPE. Changing one does not update the
        /// other, so they have to be assigned together to stay consistent.
        /// </summary>
        string _ACCESS_TYPE_NAME;
        /// <summary>
        /// 数据库表 [T_HD_ACCESS] 的字段 [ACCESS_TYPE_NAME]。
        /// <para>数据库字段信息：varchar(20,0) Null.</para>
        /// </summary>
        public const string CNACCESS_TYPE_NAME = "ACCESS_TYPE_NAME";
        /// <summary>
        /// 血透通路种类的值。
        /// </summary>
        [Entity(CNACCESS_TYPE_NAME, 5, false)]
        public string ACCESS_TYPE_NAME
        {
            get { return _ACCESS_TYPE_NAME; }
            set { if (OnPropertyChanged(CNACCESS_TYPE_NAME, _ACCESS_TYPE_NAME, value)) { _ACCESS_TYPE_NAME = value; SetFieldChanged(CNACCESS_TYPE_NAME); } }
        }


        /// <summary>
        /// Any string is accepted. The three listed statuses are not checked here.
        /// </summary>
        string _ACCESS_STATUS;
        /// <summary>
        /// 数据库表 [T_HD_ACCESS] 的字段 [ACCESS_STATUS]。
        /// <para>数据库字段信息：varchar(20,0) Null.</para>
        /// </summary>
        public const string CNACCESS_STATUS = "ACCESS_STATUS";
        /// <summary>
        /// 在用通路状态：1、不完善（不能使用或通路闭塞）；2、切开有效；3、穿刺（使用中）。
        /// </summary>
        [Entity(CNACCESS_STATUS, 6, false)]
        public string ACCESS_STATUS
        {
            get { return _ACCESS_STATUS; }
            set { if (OnPropertyChanged(CNACCESS_STATUS, _ACCESS_STATUS, value)) { _ACCESS_STATUS = value; SetFieldChanged(CNACCESS_STATUS); } }
        }


        string _CHANNEL_POSITION;
        /// <summary>
        /// 数据库表 [T_HD_ACCESS] 的字段 [CHANNEL_POSITION]。
        /// <para>数据库字段信息：varchar(300,0) Null.</para>
        /// </summary>
        public const string CNCHANNEL_POSITION = "CHANNEL_POSITION";
        /// <summary>
        /// 通路位置。
        /// </summary>
        [Entity(CNCHANNEL_POSITION, 7, false)]
        public string CHANNEL_POSITION
        {
            get { return _CHANNEL_POSITION; }
            set { if (OnPropertyChanged(CNCHANNEL_POSITION, _CHANNEL_POSITION, value)) { _CHANNEL_POSITION = value; SetFieldChanged(CNCHANNEL_POSITION); } }
        }


        string _CATHETER_SITE;
        /// <summary>
        /// 数据库表 [T_HD_ACCESS] 的字段 [CATHETER_SITE]。
        /// <para>数据库字段信息：varchar(200,0) Null.</para>
        /// </summary>
        public const string CNCATHETER_SITE = "CATHETER_SITE";
        /// <summary>
        /// 置管部位。
        /// </summary>
        [Entity(CNCATHETER_SITE, 8, false)]
        public string CATHETER_SITE
        {
            get { return _CATHETER_SITE; }
            set { if (OnPropertyChanged(CNCATHETER_SITE, _CATHETER_SITE, value)) { _CATHETER_SITE = value; SetFieldChanged(CNCATHETER_SITE); } }
        }


        /// <summary>
        /// No order between SETUP_DATE, FIRST_USE_TIME and REMOVE_TIME is enforced. Each is a
        /// separate nullable value, and a later time may be set while an earlier one stays null.
        /// </summary>
        DateTime? _REMOVE_TIME;
        /// <summary>
        /// 数据库表 [T_HD_ACCESS] 的字段 [REMOVE_TIME]。
        /// <para>数据库字段信息：datetime(8,3) Null.</para>
        /// </summary>
        public const string CNREMOVE_TIME = "REMOVE_TIME";
        /// <summary>
        /// 拔除时间。
        /// </summary>
        [Entity(CNREMOVE_TIME, 9, false)]
        public DateTime? REMOVE_TIME
        {
            get { return _REMOVE_TIME; }
            set { if (OnPropertyChanged(CNREMOVE_TIME, _REMOVE_TIME, value)) { _REMOVE_TIME = value; SetFieldChanged(CNREMOVE_TIME); } }
        }


        /// <summary>
        /// REMOVE_REASON and REMOVE_REASON_DESC are set independently of REMOVE_TIME. Clearing the
        /// time leaves any reason text in place.
        /// </summary>
        string _REMOVE_REASON;
        /// <summary>
        /// 数据库表 [T_HD_ACCESS] 的字段 [REMOVE_REASON]。
        /// <para>数据库字段信息：varchar(20,0) Null.</para>
        /// </summary>
        public const string CNREMOVE_REASON = "REMOVE_REASON";
        /// <summary>
        /// 拔管原因。
        /// </summary>
        [Entity(CNREMOVE_REASON, 10, false)]
        public string REMOVE_REASON
        {
            get { return _REMOVE_REASON; }
            set { if (OnPropertyChanged(CNREMOVE_REASON, _REMOVE_REASON, value)) { _REMOVE_REASON = value; SetFieldChanged(CNREMOVE_REASON); } }
        }


        string _REMOVE_REASON_DESC;
        /// <summary>
        /// 数据库表 [T_HD_ACCESS] 的字段 [REMOVE_REASON_DESC]。
        /// <para>数据库字段信息：varchar(200,0) Null.</para>
        /// </summary>
        public const string CNREMOVE_REASON_DESC = "REMOVE_REASON_DESC";
        /// <summary>
        /// 拔管原因描述。
        /// </summary>
        [Entity(CNREMOVE_REASON_DESC, 11, false)]
        public string REMOVE_REASON_DESC
        {
            get { return _REMOVE_REASON_DESC; }
            set { if (OnPropertyChanged(CNREMOVE_REASON_DESC, _REMOVE_REASON_DESC, value)) { _REMOVE_REASON_DESC = value; SetFieldChanged(CNREMOVE_REASON_DESC); } }
        }


        DateTime? _SETUP_DATE;
        /// <summary>
        /// 数据库表 [T_HD_ACCESS] 的字段 [SETUP_DATE]。
        /// <para>数据库字段信息：datetime(8,3) Null.</para>
        /// </summary>
        public const string CNSETUP_DATE = "SETUP_DATE";
        /// <summary>
        /// 置管日期。
        /// </summary>
        [Entity(CNSETUP_DATE, 12, false)]
        public DateTime? SETUP_DATE
        {
            get { return _SETUP_DATE; }
            set { if (OnPropertyChanged(CNSETUP_DATE, _SETUP_DATE, value)) { _SETUP_DATE = value; SetFieldChanged(CNSETUP_DATE); } }
        }


        DateTime? _FIRST_USE_TIME;
        /// <summary>
        /// 数据库表 [T_HD_ACCESS] 的字段 [FIRST_USE_TIME]。
        /// <para>数据库字段信息：datetime(8,3) Null.</para>
        /// </summary>
        public const string CNFIRST_USE_TIME = "FIRST_USE_TIME";
        /// <summary>
        /// 首次使用时间。
        /// </summary>
        [Entity(CNFIRST_USE_TIME, 13, false)]
        public DateTime? FIRST_USE_TIME
        {
            get { return _FIRST_USE_TIME; }
            set { if (OnPropertyChanged(CNFIRST_USE_TIME, _FIRST_USE_TIME, value)) { _FIRST_USE_TIME = value; SetFieldChanged(CNFIRST_USE_TIME); } }
        }


        DateTime? _CREATE_TIME;
        /// <summary>
        /// 数据库表 [T_HD_ACCESS] 的字段 [CREATE_TIME]。
        /// <para>数据库字段信息：datetime(8,3) Null.</para>
        /// </summary>
        public const string CNCREATE_TIME = "CREATE_TIME";
        [Entity(CNCREATE_TIME, 14, false)]
        public DateTime? CREATE_TIME
        {
            get { return _CREATE_TIME; }
            set { if (OnPropertyChanged(CNCREATE_TIME, _CREATE_TIME, value)) { _CREATE_TIME = value; SetFieldChanged(CNCREATE_TIME); } }
        }


        DateTime? _UPDATE_TIME;
        /// <summary>
        /// 数据库表 [T_HD_ACCESS] 的字段 [UPDATE_TIME]。
        /// <para>数据库字段信息：datetime(8,3) Null.</para>
        /// </summary>
        public const string CNUPDATE_TIME = "UPDATE_TIME";
        [Entity(CNUPDATE_TIME, 15, false)]
        public DateTime? UPDATE_TIME
        {
            get { return _UPDATE_TIME; }
            set { if (OnPropertyChanged(CNUPDATE_TIME, _UPDATE_TIME, value)) { _UPDATE_TIME = value; SetFieldChanged(CNUPDATE_TIME); } }
        }


        /// <summary>
        /// This field is nullable and independent of PUSH_TIME. Assigning one does not touch the
        /// other.
        /// </summary>
        DateTime? _SJSCSJ;
        /// <summary>
        /// 数据库表 [T_HD_ACCESS] 的字段 [SJSCSJ]。
        /// <para>数据库字段信息：datetime(8,3) Null.</para>
        /// </summary>
        public const string CNSJSCSJ = "SJSCSJ";
        /// <summary>
        /// 数据上传时间。
        /// </summary>
        [Entity(CNSJSCSJ, 16, false)]
        public DateTime? SJSCSJ
        {
            get { return _SJSCSJ; }
            set { if (OnPropertyChanged(CNSJSCSJ, _SJSCSJ, value)) { _SJSCSJ = value; SetFieldChanged(CNSJSCSJ); } }
        }


        string _XGBZ;
        /// <summary>
        /// 数据库表 [T_HD_ACCESS] 的字段 [XGBZ]。
        /// <para>数据库字段信息：int(4,0) Null.</para>
        /// </summary>
        public const string CNXGBZ = "XGBZ";
        /// <summary>
        /// 更新标志。
        /// </summary>
        [Entity(CNXGBZ, 17, false)]
        public string XGBZ
        {
            get { return _XGBZ; }
            set { if (OnPropertyChanged(CNXGBZ, _XGBZ, value)) { _XGBZ = value; SetFieldChanged(CNXGBZ); } }
        }


        string _YLYL1;
        /// <summary>
        /// 数据库表 [T_HD_ACCESS] 的字段 [YLYL1]。
        /// <para>数据库字段信息：int(4,0) Null.</para>
        /// </summary>
        public const string CNYLYL1 = "YLYL1";
        /// <summary>
        /// 预留校验1。
        /// </summary>
        [Entity(CNYLYL1, 18, false)]
        public string YLYL1
        {
            get { return _YLYL1; }
            set { if (OnPropertyChanged(CNYLYL1, _YLYL1, value)) { _YLYL1 = value; SetFieldChanged(CNYLYL1); } }
        }


        string _YLYL2;
        /// <summary>
        /// 数据库表 [T_HD_ACCESS] 的字段 [YLYL2]。
        /// <para>数据库字段信息：int(4,0) Null.</para>
        /// </summary>
        public const string CNYLYL2 = "YLYL2";
        /// <summary>
        /// 预留校验2。
        /// </summary>
        [Entity(CNYLYL2, 19, false)]
        public string YLYL2
        {
            get { return _YLYL2; }
            set { if (OnPropertyChanged(CNYLYL2, _YLYL2, value)) { _YLYL2 = value; SetFieldChanged(CNYLYL2); } }
        }


        /// <summary>
        /// This field is non-nullable to match the NotNull column. Until it is assigned, it holds
        /// default(DateTime) rather than null.
        /// </summary>
        DateTime _PUSH_TIME;
        /// <summary>
        /// 数据库表 [T_HD_ACCESS] 的字段 [PUSH_TIME]。
        /// <para>数据库字段信息：datetime(8,3) NotNull.</para>
        /// </summary>
        public const string CNPUSH_TIME = "PUSH_TIME";
        /// <summary>
        /// 上传时间。
        /// </summary>
        [Entity(CNPUSH_TIME, 20, true)]
        public DateTime PUSH_TIME
        {
            get { return _PUSH_TIME; }
            set { if (OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value)) { _PUSH_TIME = value; SetFieldChanged(CNPUSH_TIME); } }
        }


        /// <summary>
        /// The setter stores the DateTime as given. It does not drop the time of day, and it is not
        /// tied to PUSH_TIME.
        /// </summary>
        DateTime _PUSH_DATE;
        /// <summary>
        /// 数据库表 [T_HD_ACCESS] 的字段 [PUSH_DATE]。
        /// <para>数据库字段信息：datetime(8,3) NotNull.</para>
        /// </summary>
        public const string CNPUSH_DATE = "PUSH_DATE";
        /// <summary>
        /// 上传日期。
        /// </summary>
        [Entity(CNPUSH_DATE, 21, true)]
        public DateTime PUSH_DATE
        {
            get { return _PUSH_DATE; }
            set { if (OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value)) { _PUSH_DATE = value; SetFieldChanged(CNPUSH_DATE); } }
        }
    }
}
