-- jalmeDor database schema (PostgreSQL 15 + orafce), loaded by db/load.sh into database jalmedor.
-- Only the tables and columns that the program's SQL reads and writes, named as that SQL names them
-- (login, main window and their middle tier: Base.Global.Svc, Base.HRPService). Oracle NUMBER
-- columns are numeric, DATE columns timestamp, CHAR/VARCHAR2 columns varchar.
-- Re-running is harmless: every object is created only when it is missing.

-- The database's search_path puts orafce's schema oracle first; the tables belong in public.
set search_path = public, oracle, pg_catalog;

-- 医院
create table if not exists t_bse_hjalririainfo (
    hjalririaid_chr         varchar(10)  not null primary key,
    hjalriria_name_chr      varchar(100),
    hjalriria_realname_chr  varchar(100),
    hjalriria_no_chr        varchar(20),
    address_vchr            varchar(200),
    phone_number_chr        varchar(30),
    phone_number2_chr       varchar(30),
    zip_chr                 varchar(10),
    memo_vchr               varchar(500),
    shortcode_vchr          varchar(20),
    agencyid                varchar(50),
    isbranchcourts_int      numeric(1)   default 0,
    parent_hjalririaid_chr  varchar(10),
    status_int              numeric(1)   default 1
);

-- 医院的衍生版本
create table if not exists t_bse_deriveversion (
    hjalririaid_chr          varchar(10) not null,
    deriveverorder_int       numeric(5)  not null,
    parentvershortcode_vchr  varchar(20),
    derivevershortcode_vchr  varchar(20),
    primary key (hjalririaid_chr, deriveverorder_int)
);

-- 员工
create table if not exists t_bse_employee (
    empid_chr                       varchar(10)  not null,
    hjalririaid_chr                 varchar(10)  not null,
    empno_chr                       varchar(20)  not null,
    lastname_vchr                   varchar(50),
    begindate_dat                   timestamp,
    empidcard_chr                   varchar(20),
    pycode_chr                      varchar(20),
    wbcode_vchr                     varchar(20),
    sex_chr                         varchar(10),
    educationallevel_chr            varchar(20),
    maritalstatus_chr               varchar(20),
    technicalrank_chr               varchar(50),
    technicallevel_chr              varchar(20),
    languageability_vchr            varchar(100),
    birthdate_dat                   timestamp,
    officephone_vchr                varchar(30),
    homephone_vchr                  varchar(30),
    mobile_vchr                     varchar(30),
    officeaddress_vchr              varchar(200),
    officezip_chr                   varchar(10),
    homeaddress_vchr                varchar(200),
    homezip_chr                     varchar(10),
    email_vchr                      varchar(100),
    contactname_vchr                varchar(50),
    contactphone_vchr               varchar(30),
    remark_vchr                     varchar(500),
    status_int                      numeric(1)   default 1,
    deactivate_dat                  timestamp,
    shortname_chr                   varchar(20),
    operatorid_chr                  varchar(10),
    hasprescriptionright_chr        varchar(1),
    haspsychosisprescriptionright_  varchar(1),
    hasopiateprescriptionright_chr  varchar(1),
    isexpert_chr                    varchar(1),
    expertfee_mny                   numeric(12,2),
    isexternalexpert_chr            varchar(1),
    ancestoraddr_vchar              varchar(100),
    experience_vchr                 varchar(1000),
    psw_chr                         varchar(50),
    deptcode_chr                    varchar(20),
    extendid_vchr                   varchar(50),
    isemployee_int                  numeric(1),
    employeeidentity_int            numeric(2),
    reservationno_vchr              varchar(20),
    primary key (empid_chr, hjalririaid_chr)
);

-- 科室
create table if not exists t_bse_deptdesc (
    deptid_chr                 varchar(10) not null,
    hjalririaid_chr            varchar(10) not null,
    deptname_vchr              varchar(100),
    shortno_chr                varchar(20),
    pycode_chr                 varchar(20),
    wbcode_chr                 varchar(20),
    code_vchr                  varchar(20),
    category_int               numeric(2),
    attributeid                varchar(10),
    parentid                   varchar(10),
    inpatientoroutpatient_int  numeric(1),
    address_vchr               varchar(200),
    extendid_vchr              varchar(50),
    status_int                 numeric(1) default 1,
    putmed_int                 numeric(1),
    primary key (deptid_chr, hjalririaid_chr)
);

-- 员工所属科室
create table if not exists t_bse_deptemp (
    empid_chr                   varchar(10) not null,
    deptid_chr                  varchar(10) not null,
    hjalririaid_chr             varchar(10) not null,
    default_dept_int            numeric(1) default 0,
    default_inpatient_dept_int  numeric(1) default 0,
    default_nursing_unit_int    numeric(1) default 0,
    primary key (empid_chr, deptid_chr, hjalririaid_chr)
);

-- 用户组
create table if not exists t_bse_groupdesc (
    groupid_chr      varchar(10) not null,
    hjalririaid_chr  varchar(10) not null,
    groupname_vchr   varchar(100),
    usercode_chr     varchar(20),
    sort_int         numeric(5),
    memo_vchr        varchar(200),
    primary key (groupid_chr, hjalririaid_chr)
);

create table if not exists t_bse_groupemp (
    empid_chr        varchar(10) not null,
    groupid_chr      varchar(10) not null,
    hjalririaid_chr  varchar(10) not null,
    end_dat          timestamp
);

-- 角色
create table if not exists t_sys_role (
    roleid_chr       varchar(10) not null,
    hjalririaid_chr  varchar(10) not null,
    name_vchr        varchar(100),
    desc_vchr        varchar(200),
    deptid_chr       varchar(10),
    primary key (roleid_chr, hjalririaid_chr)
);

-- 员工-角色
create table if not exists t_sys_emprolemap (
    mapid_chr        varchar(10) not null,
    hjalririaid_chr  varchar(10) not null,
    empid_chr        varchar(10) not null,
    roleid_chr       varchar(10) not null,
    primary key (mapid_chr, hjalririaid_chr)
);

-- 角色-模块
create table if not exists t_sys_rolemodulemap (
    roleid_chr       varchar(10) not null,
    moduleid_chr     varchar(10) not null,
    hjalririaid_chr  varchar(10) not null,
    primary key (roleid_chr, moduleid_chr, hjalririaid_chr)
);

-- 模块(主窗口菜单): dllname_vchr 程序集, classname_vchr 类全名, oprname_vchr 调用的方法,
-- isframe_int 1 为MDI子窗口, parentid_chr 为空的是顶层菜单
create table if not exists t_sys_module (
    moduleid_chr        varchar(10)  not null,
    hjalririaid_chr     varchar(10)  not null,
    name_vchr           varchar(100),
    dllname_vchr        varchar(200),
    classname_vchr      varchar(200),
    oprname_vchr        varchar(200),
    oprtype_int         numeric(2)   default 0,
    isshowshortcut_int  numeric(1)   default 0,
    isframe_int         numeric(1)   default 0,
    ordernum_int        numeric(5)   default 0,
    isvisual_int        numeric(1)   default 1,
    parentid_chr        varchar(10),
    isdynamic           numeric(1)   default 0,
    desc_vchr           varchar(200),
    imagename_vchr      varchar(50),
    primary key (moduleid_chr, hjalririaid_chr)
);

-- 主窗口工具栏按钮
create table if not exists t_sys_toolbar (
    toolbarid_chr   varchar(10) not null primary key,
    text_vchr       varchar(100),
    oprname_vchr    varchar(100),
    dllname_vchr    varchar(200),
    classname_vchr  varchar(200),
    imageidx_int    numeric(5),
    ordernum_int    numeric(5),
    oprtype_int     numeric(2)
);

-- 报表(SRD)所在PBL目录
create table if not exists t_sys_pblsource (
    srdname_vchr     varchar(100) not null,
    hjalririaid_chr  varchar(10)  not null,
    pblpath_vchr     varchar(200),
    primary key (srdname_vchr, hjalririaid_chr)
);

-- 登录日志
create sequence if not exists seq_sys_log;

create table if not exists t_sys_log (
    idx_int          numeric(18)  not null primary key,
    macname_vchr     varchar(100),
    mac_vchr         varchar(100),
    logtime_dat      timestamp,
    exittime_dat     timestamp,
    rolid_chr        varchar(10),
    empid_chr        varchar(10),
    hjalririaid_chr  varchar(10)
);

-- 系统设置
create table if not exists t_sys_setting (
    setid_chr        varchar(10) not null,
    hjalririaid_chr  varchar(10) not null,
    setstatus_int    numeric(5),
    primary key (setid_chr, hjalririaid_chr)
);

-- 系统参数
create table if not exists t_bse_sysparm (
    parmcode_chr     varchar(10) not null,
    hjalririaid_chr  varchar(10) not null,
    parmvalue_vchr   varchar(500),
    status_int       numeric(1) default 1,
    primary key (parmcode_chr, hjalririaid_chr)
);

-- 系统配置
create table if not exists t_sys_config (
    type_vchr        varchar(50)  not null,
    code_vchr        varchar(50)  not null,
    hjalririaid_chr  varchar(10)  not null,
    value_vchr       varchar(1000),
    status_int       numeric(1) default 1,
    primary key (type_vchr, code_vchr, hjalririaid_chr)
);

-- 登录档案(客户端配置)
create table if not exists t_bse_loginfile (
    moduleid_chr     varchar(20)  not null,
    hjalririaid_chr  varchar(10)  not null,
    name_vchr        varchar(100),
    value_vchr       varchar(500),
    parentid_chr     varchar(20),
    parentpath_vchr  varchar(500),
    primary key (moduleid_chr, hjalririaid_chr)
);

-- 公用字典: dictid_chr = '0' 的行是字典种类
create table if not exists t_aid_dict (
    dictseqid_chr        varchar(10) not null,
    hjalririaid_chr      varchar(10) not null,
    dictkind_chr         varchar(10),
    dictid_chr           varchar(10),
    dictname_vchr        varchar(100),
    jxcode_chr           varchar(20),
    wbcode_chr           varchar(20),
    pycode_chr           varchar(20),
    dictdefinecode_vchr  varchar(20),
    primary key (dictseqid_chr, hjalririaid_chr)
);

-- 共享字典
create table if not exists t_cs_dict (
    dictseqid_chr        varchar(10) not null,
    hjalririaid_chr      varchar(10) not null,
    dictkind_chr         varchar(10),
    dictcode_vchr        varchar(20),
    dictname_vchr        varchar(100),
    jxcode_chr           varchar(20),
    wbcode_chr           varchar(20),
    pycode_chr           varchar(20),
    dictdefinecode_vchr  varchar(20),
    standardcode_vchr    varchar(20),
    status_int           numeric(1) default 1,
    primary key (dictseqid_chr, hjalririaid_chr)
);

-- 结算卡种类
create table if not exists t_bse_paycardtype (
    paycardtype_int   numeric(5)  not null,
    hjalririaid_chr   varchar(10) not null,
    paycarddesc_vchr  varchar(100),
    primary key (paycardtype_int, hjalririaid_chr)
);

-- 病人
create table if not exists t_bse_patient (
    patientid_chr    varchar(20) not null,
    hjalririaid_chr  varchar(10) not null,
    idcard_chr       varchar(30),
    primary key (patientid_chr, hjalririaid_chr)
);

-- 病人就诊卡
create table if not exists t_bse_patientcard (
    patientcardid_chr  varchar(20) not null,
    hjalririaid_chr    varchar(10) not null,
    patientid_chr      varchar(20),
    status_int         numeric(1) default 1,
    primary key (patientcardid_chr, hjalririaid_chr)
);

-- 病人的结算卡(额外的卡)
create table if not exists t_bse_patientcardtype (
    patientid_chr    varchar(20) not null,
    paycardtype_int  numeric(5)  not null,
    hjalririaid_chr  varchar(10) not null,
    paycardno_vchr   varchar(50),
    primary key (patientid_chr, paycardtype_int, hjalririaid_chr)
);

-- ---------------------------------------------------------------------------------------------
-- Base administration screens and their middle tier (Base.BaseInfo.Svc)

-- 员工: 补充列
alter table t_bse_employee add column if not exists firstname_vchr  varchar(50);
alter table t_bse_employee add column if not exists digitalsign_dta bytea;
alter table t_bse_employee add column if not exists ghrule_vchr     varchar(200);

-- 员工签名/指纹
create table if not exists t_bse_empsign (
    empid_chr        varchar(10) not null,
    hjalririaid_chr  varchar(10) not null,
    sign_grp         bytea,
    fingerprint_grp  bytea,
    fingerprint_dta  bytea,
    primary key (empid_chr, hjalririaid_chr)
);

-- 员工所属科室: 补充列
alter table t_bse_deptemp add column if not exists begin_dat       timestamp(0);
alter table t_bse_deptemp add column if not exists end_dat         timestamp(0);
alter table t_bse_deptemp add column if not exists operatorid_chr  varchar(10);
alter table t_bse_deptemp add column if not exists empkind_chr     varchar(10);

-- 医生处方权限页
create table if not exists t_opr_defrecipetabpage (
    empid_chr        varchar(10) not null,
    hjalririaid_chr  varchar(10) not null,
    purview_chr      varchar(100)
);

-- 科室: 补充列
alter table t_bse_deptdesc add column if not exists modify_dat              timestamp(0);
alter table t_bse_deptdesc add column if not exists createdate_dat          timestamp(0);
alter table t_bse_deptdesc add column if not exists deactivate_dat          timestamp(0);
alter table t_bse_deptdesc add column if not exists operatorid_chr          varchar(10);
alter table t_bse_deptdesc add column if not exists usercode_vchr           varchar(20);
alter table t_bse_deptdesc add column if not exists stdbed_count_int        numeric(5);
alter table t_bse_deptdesc add column if not exists briefintroduction_vchr  varchar(1000);

-- 科室属性
create table if not exists t_bse_deptattribute (
    id               varchar(10)  not null,
    hjalririaid_chr  varchar(10)  not null,
    name_vchr        varchar(100),
    des_vchr         varchar(200),
    code_vchr        varchar(20),
    primary key (id, hjalririaid_chr)
);

-- 科室类型
create table if not exists t_aid_depttype (
    code             varchar(20)  not null,
    hjalririaid_chr  varchar(10)  not null,
    name             varchar(100),
    primary key (code, hjalririaid_chr)
);

-- 科室报表顺序 (新增科室时写入)
create table if not exists t_opr_rptorder (
    deptid_chr       varchar(10) not null,
    hjalririaid_chr  varchar(10) not null,
    ordercode_vchr   varchar(10)
);

-- 收费类别执行科室 (新增科室时按列序写入: groupid_chr, deptid_chr, hjalririaid_chr)
create table if not exists t_bse_chargecatexecdept (
    groupid_chr      varchar(10) not null,
    deptid_chr       varchar(10),
    hjalririaid_chr  varchar(10)
);

-- 床位 (病区床位数统计)
create table if not exists t_bse_bed (
    areaid_chr       varchar(10),
    hjalririaid_chr  varchar(10)
);

-- 数据表痕迹保留表 (clsRecordMarkWriter)
create table if not exists t_sys_recordmark (
    tablename_vchr     varchar(100),
    tableseqid_chr     varchar(50),
    operatorid_chr     varchar(10),
    operatorname_chr   varchar(50),
    operate_dat        timestamp(0),
    type_int           numeric(2),
    seq_int            numeric(2),
    recorddetail_vchr  varchar(4000),
    hjalriria_id_chr   varchar(10),
    device_id_vchr     varchar(100)
);

-- 医院: 补充列
alter table t_bse_hjalririainfo add column if not exists longlatitude       varchar(30);
alter table t_bse_hjalririainfo add column if not exists latitude           varchar(30);
alter table t_bse_hjalririainfo add column if not exists logoimage          varchar(500);
alter table t_bse_hjalririainfo add column if not exists hjalririaimage     varchar(500);
alter table t_bse_hjalririainfo add column if not exists countryid_vchr     varchar(20);
alter table t_bse_hjalririainfo add column if not exists countryname_vchr   varchar(100);
alter table t_bse_hjalririainfo add column if not exists provinceid_vchr    varchar(20);
alter table t_bse_hjalririainfo add column if not exists provincename_vchr  varchar(100);
alter table t_bse_hjalririainfo add column if not exists cityid_vchr        varchar(20);
alter table t_bse_hjalririainfo add column if not exists cityname_vchr      varchar(100);
alter table t_bse_hjalririainfo add column if not exists countyid_vchr      varchar(20);
alter table t_bse_hjalririainfo add column if not exists countyname_vchr    varchar(100);
alter table t_bse_hjalririainfo add column if not exists townid_vchr        varchar(20);
alter table t_bse_hjalririainfo add column if not exists townname_vchr      varchar(100);
alter table t_bse_hjalririainfo add column if not exists wechatqrcode_vchr  varchar(500);

-- 医院特色专科
create sequence if not exists seq_hos_specialty;

create table if not exists t_web_hjalriria_specialty (
    id_vchr          varchar(20) not null primary key,
    hjalririaid_chr  varchar(10),
    specialty_vchr   varchar(10),
    createtime       varchar(30)
);

-- 地区字典(医院地址选择): 市、县、街道
create table if not exists t_aid_city (
    code_vchr    varchar(20) not null primary key,
    name_vchr    varchar(100),
    py_vchr      varchar(20),
    leadid_vchr  varchar(20)
);

create table if not exists t_aid_country (
    code_vchr    varchar(20) not null primary key,
    name_vchr    varchar(100),
    py_vchr      varchar(20),
    leadid_vchr  varchar(20)
);

create table if not exists t_aid_town (
    code_vchr      varchar(20) not null primary key,
    name_vchr      varchar(100),
    py_vchr        varchar(20),
    parentid_vchr  varchar(20)
);

-- 角色: 补充列
alter table t_sys_emprolemap    add column if not exists typeid_chr varchar(10);
alter table t_sys_rolemodulemap add column if not exists mapid_chr  varchar(10);

-- 角色病区权限
create table if not exists t_bse_arearight (
    roleid           varchar(10) not null,
    hjalririaid_chr  varchar(10) not null,
    rightary         varchar(4000)
);

-- 模块授权(员工)
create table if not exists t_sys_moduletrust (
    trustid_chr      varchar(10) not null,
    moduleid_chr     varchar(10),
    empid_chr        varchar(10),
    hjalririaid_chr  varchar(10)
);

-- 公告
create sequence if not exists seq_opr_message;

create table if not exists t_opr_message (
    seqid              numeric(18) not null,
    hjalririaid_chr    varchar(10) not null,
    messagetitle_vchr  varchar(200),
    message_vchr       varchar(4000),
    usedflag_chr       varchar(1),
    startdate_dat      timestamp(0),
    enddate_dat        timestamp(0),
    primary key (seqid, hjalririaid_chr)
);

create table if not exists t_opr_message_role (
    seqid            numeric(18) not null,
    roleid_chr       varchar(10) not null,
    hjalririaid_chr  varchar(10) not null
);

-- 错误日志
create table if not exists t_sys_errorlog (
    logid_chr        varchar(20) not null,
    hjalririaid_chr  varchar(10),
    errmodule_vchr   varchar(200),
    errevent_vchr    varchar(200),
    errlineno_int    numeric(10),
    errmessage_vchr  varchar(4000),
    errclass_vchr    varchar(200),
    errtime_dtm      timestamp(0),
    errcomputer_chr  varchar(100),
    errip_chr        varchar(50),
    errdeptid_chr    varchar(10),
    erruserid_chr    varchar(10),
    moduleid_chr     varchar(10)
);

-- 员工所在科室名称(逗号分隔), 员工列表用 (Oracle函数 f_getempdeptnames)
create or replace function f_getempdeptnames(p_empid varchar, p_hjalririaid varchar) returns varchar
language sql stable as $$
    select string_agg(d.deptname_vchr, ',' order by d.deptname_vchr)
      from t_bse_deptemp e
      join t_bse_deptdesc d on d.deptid_chr = e.deptid_chr and d.hjalririaid_chr = e.hjalririaid_chr
     where e.empid_chr = p_empid and e.hjalririaid_chr = p_hjalririaid
$$;

-- ---------------------------------------------------------------------------------------------
-- Laboratory instrument results (lib/Lis.Opr.Device.Gui writes them; 253 reads them)
create table if not exists lis_device_test_result (
    idx_int                      bigserial primary key,
    device_id_chr                varchar(20),
    check_dat                    timestamp,
    device_sample_id_chr         varchar(50),
    device_check_item_name_vchr  varchar(100),
    result_vchr                  varchar(200),
    unit_vchr                    varchar(50),
    refrange_vchr                varchar(100),
    min_val_dec                  numeric,
    max_val_dec                  numeric,
    abnormal_flag_cha            varchar(10),
    pstatus_int                  integer default 0,
    is_graph_result_num          numeric default 0,
    graph_format_name_vchr       varchar(50),
    graph_img                    bytea
);

-- ---------------------------------------------------------------------------------------------
-- Oracle's implicit conversions that the program's SQL relies on (PostgreSQL makes none of them):
-- a character value compared with, added to or subtracted from a number is converted to a number
-- ('' counts as NULL, as in Oracle; other non-numbers fail as in Oracle), and a number matched with
-- LIKE is converted to text. Operators in schema public; re-running is harmless.
do $$
declare
    r record;
begin
    for r in select * from (values ('=', 'eq'), ('<>', 'ne'), ('<', 'lt'), ('<=', 'le'), ('>', 'gt'), ('>=', 'ge'),
                                   ('+', 'add'), ('-', 'sub')) v(op, nm) loop
        execute format('create or replace function public.ora_%s_tn(text, numeric) returns %s language sql immutable strict as %L',
            r.nm, case when r.nm in ('add', 'sub') then 'numeric' else 'boolean' end, 'select nullif($1, '''')::numeric ' || r.op || ' $2');
        execute format('create or replace function public.ora_%s_nt(numeric, text) returns %s language sql immutable strict as %L',
            r.nm, case when r.nm in ('add', 'sub') then 'numeric' else 'boolean' end, 'select $1 ' || r.op || ' nullif($2, '''')::numeric');
        if not exists (select 1 from pg_operator where oprname = r.op and oprleft = 'text'::regtype and oprright = 'numeric'::regtype) then
            execute format('create operator public.%s (leftarg = text, rightarg = numeric, function = public.ora_%s_tn)', r.op, r.nm);
        end if;
        if not exists (select 1 from pg_operator where oprname = r.op and oprleft = 'numeric'::regtype and oprright = 'text'::regtype) then
            execute format('create operator public.%s (leftarg = numeric, rightarg = text, function = public.ora_%s_nt)', r.op, r.nm);
        end if;
    end loop;
end $$;
-- to_char(sysdate, 'yyyy') - to_char(birth_dat, 'yyyy')
create or replace function public.ora_sub_tt(text, text) returns numeric language sql immutable strict
    as 'select nullif($1, '''')::numeric - nullif($2, '''')::numeric';
do $$ begin
    if not exists (select 1 from pg_operator where oprname = '-' and oprleft = 'text'::regtype and oprright = 'text'::regtype) then
        create operator public.- (leftarg = text, rightarg = text, function = public.ora_sub_tt);
    end if;
end $$;
-- numeric_col like '1%' / not like
create or replace function public.ora_like_nt(numeric, text) returns boolean language sql immutable strict as 'select $1::text like $2';
create or replace function public.ora_notlike_nt(numeric, text) returns boolean language sql immutable strict as 'select $1::text not like $2';
do $$ begin
    if not exists (select 1 from pg_operator where oprname = '~~' and oprleft = 'numeric'::regtype and oprright = 'text'::regtype) then
        create operator public.~~ (leftarg = numeric, rightarg = text, function = public.ora_like_nt);
        create operator public.!~~ (leftarg = numeric, rightarg = text, function = public.ora_notlike_nt);
    end if;
end $$;

-- ---------------------------------------------------------------------------------------------
-- 基础字典(036 Base.Dict.Gui)各界面加载时查询而 schema.sql 中没有的表(列取自 037 服务的SQL)
create table if not exists t_bse_bih_orderdic (
    orderdicid_chr             varchar(20) not null,
    hjalririaid_chr            varchar(10) not null,
    name_chr                   varchar(200),
    des_vchr                   varchar(500),
    usercode_chr               varchar(50),
    wbcode_chr                 varchar(50),
    pycode_chr                 varchar(50),
    ordercateid_chr            varchar(20),
    itemid_chr                 varchar(20),
    nullitemuseunit_chr        varchar(20),
    nullitemdosetypeid_chr     varchar(20),
    engname_vchr               varchar(200),
    commname_vchr              varchar(200),
    status_int                 numeric(1) default 1,
    isdedicated                numeric(1) default 0,
    deleted_int                numeric(1) default 0,
    primary key (orderdicid_chr, hjalririaid_chr)
);

create table if not exists t_aid_bih_orderdic_charge (
    ocmapid_chr                varchar(20) not null,
    hjalririaid_chr            varchar(10) not null,
    orderdicid_chr             varchar(20),
    itemid_chr                 varchar(20),
    qty_int                    numeric(12,4),
    type_int                   numeric(2),
    usescope_int               numeric(1) default 0,
    continueusetype_int        numeric(1) default 0,
    continuefreqid_chr         varchar(20),
    plusflag_int               numeric(1) default 0,
    executeflag_int            numeric(1) default 0,
    executedeptid_chr          varchar(20),
    inureflag_int              numeric(1) default 0,
    deleted_int                numeric(1) default 0,
    primary key (ocmapid_chr, hjalririaid_chr)
);

create table if not exists t_bse_bih_orderdic_execdept (
    hjalririaid_chr            varchar(10) not null,
    orderdicid_chr             varchar(20) not null,
    execdeptid_chr             varchar(20) not null,
    flag_int                   numeric(1) not null
);

create table if not exists t_bse_chargeitem (
    itemid_chr                 varchar(20) not null,
    hjalririaid_chr            varchar(10) not null,
    itemname_vchr              varchar(200),
    itemcode_vchr              varchar(50),
    itemsrcid_vchr             varchar(50),
    itemsrctype_int            numeric(2),
    itemspec_vchr              varchar(200),
    itemunit_chr               varchar(20),
    itemopunit_chr             varchar(20),
    itemipunit_chr             varchar(20),
    itemprice_mny              numeric(14,4),
    packqty_dec                numeric(12,4),
    dosage_dec                 numeric(12,4),
    dosageunit_chr             varchar(20),
    ifstop_int                 numeric(1) default 0,
    ipchargeflg_int            numeric(1) default 0,
    deleted_int                numeric(1) default 0,
    primary key (itemid_chr, hjalririaid_chr)
);

create table if not exists t_aid_bih_ordercate (
    ordercateid_chr            varchar(20) not null,
    hjalririaid_chr            varchar(10) not null,
    name_chr                   varchar(100),
    usercode_vchr              varchar(50),
    des_vchr                   varchar(200),
    appendviewtype_int         numeric(2),
    autoshow_int               numeric(2),
    changetype_int             numeric(2),
    classname_vchr             varchar(200),
    createchargetype           numeric(2),
    dllname_vchr               varchar(200),
    dosageviewtype             numeric(2),
    exappendfirsttime_int      numeric(2),
    feqviewtype                numeric(2),
    isattach_int               numeric(2),
    iscontrolmoney             numeric(2),
    opradd_vchr                varchar(200),
    oprupd_vchr                varchar(200),
    orderselect_int            numeric(2),
    orderseq_int               numeric(4),
    qtyviewtype_int            numeric(2),
    sameorder_int              numeric(2),
    sourcetable_vchr           varchar(100),
    tablepk_vchr               varchar(100),
    usageviewtype              numeric(2),
    viewname_vchr              varchar(100),
    primary key (ordercateid_chr, hjalririaid_chr)
);

create table if not exists t_bse_bih_specordercate (
    hjalririaid_chr            varchar(10) not null primary key,
    ischeckmed                 numeric(1),
    iscontrlmoneyactived       numeric(1),
    ishosnumatuo               numeric(1),
    isorderexclude             numeric(1),
    leaverange_int             numeric(4),
    seq_int                    numeric(4),
    autochargeitemtype         varchar(20),
    bedchargecate              varchar(20),
    confreqid_chr              varchar(20),
    eatdiccate                 varchar(20),
    freqid_chr                 varchar(20),
    nursecate                  varchar(20),
    ordercateid_leave_chr      varchar(20),
    ordercateid_medicine_chr   varchar(20),
    ordercateid_transfer_chr   varchar(20),
    usageid_chr                varchar(20),
    ordercateid_lis_chr        varchar(20),
    mid_medicine_chr           varchar(20),
    ordercateid_cmh_vchr       varchar(100)
);

create table if not exists t_bse_usagetype (
    usageid_chr                varchar(20) not null,
    hjalririaid_chr            varchar(10) not null,
    usagename_vchr             varchar(100),
    usercode_chr               varchar(50),
    pycode_vchr                varchar(50),
    wbcode_vchr                varchar(50),
    primary key (usageid_chr, hjalririaid_chr)
);

create table if not exists t_aid_recipefreq (
    freqid_chr                 varchar(20) not null,
    hjalririaid_chr            varchar(10) not null,
    freqname_chr               varchar(100),
    usercode_chr               varchar(50),
    primary key (freqid_chr, hjalririaid_chr)
);

create table if not exists ar_apply_typelist (
    typeid                     numeric(10) not null,
    hjalririaid_chr            varchar(10) not null,
    typetext                   varchar(100),
    primary key (typeid, hjalririaid_chr)
);

create table if not exists ar_apply_partlist (
    partid                     numeric(10) not null,
    hjalririaid_chr            varchar(10) not null,
    partname                   varchar(100),
    assistcode_chr             varchar(50),
    pycode_vchr                varchar(50),
    deleted                    numeric(1) default 0,
    primary key (partid, hjalririaid_chr)
);

create table if not exists t_aid_lis_apply_unit (
    apply_unit_id_chr          varchar(20) not null,
    hjalririaid_chr            varchar(10) not null,
    apply_unit_name_vchr       varchar(100),
    py_code_chr                varchar(50),
    wb_code_chr                varchar(50),
    primary key (apply_unit_id_chr, hjalririaid_chr)
);

create table if not exists t_aid_lis_sampletype (
    sample_type_id_chr         varchar(20) not null,
    hjalririaid_chr            varchar(10) not null,
    sample_type_desc_vchr      varchar(100),
    pycode_chr                 varchar(50),
    primary key (sample_type_id_chr, hjalririaid_chr)
);

create table if not exists t_aid_dtallergicmed (
    medcode_vchr               varchar(50) not null,
    hjalririaid_chr            varchar(10) not null,
    medname_vchr               varchar(200),
    pycode_vchr                varchar(50),
    deleted_int                numeric(1) default 0,
    primary key (medcode_vchr, hjalririaid_chr)
);

-- ---------------------------------------------------------------------------------------------
-- Inpatient beds (219 Ipd.Bed.Dict.Svc, 216 Ipd.Base.Gui)
alter table t_bse_bed add column if not exists bedid_chr varchar(10);
alter table t_bse_bed add column if not exists code_chr varchar(20);
alter table t_bse_bed add column if not exists status_int numeric(2);
alter table t_bse_bed add column if not exists rate_mny numeric(14,4);
alter table t_bse_bed add column if not exists sex_int numeric(1);
alter table t_bse_bed add column if not exists category_int numeric(2);
alter table t_bse_bed add column if not exists airrate_mny numeric(14,4);
alter table t_bse_bed add column if not exists chargeitemid_chr varchar(20);
alter table t_bse_bed add column if not exists airchargeflg_int numeric(1);
alter table t_bse_bed add column if not exists airchargeitemid_chr varchar(20);
alter table t_bse_bed add column if not exists extendid_vchr varchar(50);
alter table t_bse_bed add column if not exists bihregisterid_chr varchar(20);
alter table t_bse_bed add column if not exists creatorid_chr varchar(10);
alter table t_bse_bed add column if not exists creat_dat timestamp(0);
alter table t_bse_bed add column if not exists cancelerid_chr varchar(10);
alter table t_bse_bed add column if not exists cancel_dat timestamp(0);
alter table t_bse_bed add column if not exists bed_no numeric(6);
alter table t_bse_bed add column if not exists defaultdeptid_vchr varchar(10);
alter table t_bse_bed add column if not exists nurseunitid_vchr varchar(10);
create sequence if not exists seq_bse_bed;
create table if not exists t_bse_bed_attach (seq_int numeric(18) not null, hjalririaid_chr varchar(10) not null, bedid_chr varchar(10), itemid_chr varchar(20), chargeflag_int numeric(1), ifstop_int numeric(1) default 0, createby_chr varchar(10), createdate_dat timestamp(0), modifyby_chr varchar(10), modifydate_dat timestamp(0), primary key (seq_int, hjalririaid_chr));
create sequence if not exists seq_bse_bedattach;
create table if not exists t_bse_nurseunit_dept_ref (nurseunitid_chr varchar(10) not null, deptid_chr varchar(10) not null, hjalririaid_chr varchar(10) not null, primary key (nurseunitid_chr, deptid_chr, hjalririaid_chr));
alter table t_bse_chargeitem add column if not exists itempycode_chr varchar(50);
alter table t_bse_chargeitem add column if not exists itemwbcode_chr varchar(50);
alter table t_bse_chargeitem add column if not exists itemipinvtype_chr varchar(10);
alter table t_bse_deptdesc add column if not exists expertdeptflag_int numeric(1) default 0;

-- ---------------------------------------------------------------------------------------------
set search_path = public, oracle, pg_catalog;

-- 门诊挂号
create table if not exists t_opr_patientregister (
    registerid_chr    varchar(18)  not null,
    hjalririaid_chr   varchar(10)  not null,
    registerno_chr    varchar(20),
    patientid_chr     varchar(20),
    registerdate_dat  timestamp,
    diagdept_chr      varchar(10),
    diagdoctor_chr    varchar(10),
    paytypeid_chr     varchar(10),
    registeremp_chr   varchar(10),
    invno_chr         varchar(30),
    flag_int          numeric(2)   default 0,
    returnemp_chr     varchar(10),
    returndate_dat    timestamp,
    recorddate_dat    timestamp,
    isregcert_int     numeric(1)   default 0,
    balance_dat       timestamp,
    balanceemp_chr    varchar(10),
    recno_vchr        varchar(30),
    primary key (registerid_chr, hjalririaid_chr)
);

-- 门诊挂号费用明细
create table if not exists t_opr_patientregdetail (
    registerid_chr   varchar(18)  not null,
    hjalririaid_chr  varchar(10)  not null,
    chargeid_chr     varchar(10)  not null,
    payment_mny      numeric(12,2),
    discount_dec     numeric(6,4) default 1,
    paytype_int      numeric(2),
    primary key (registerid_chr, chargeid_chr, hjalririaid_chr)
);

-- 病人身份(费用类别)
create table if not exists t_bse_patientpaytype (
    paytypeid_chr      varchar(10)  not null,
    hjalririaid_chr    varchar(10)  not null,
    paytypename_vchr   varchar(50),
    primary key (paytypeid_chr, hjalririaid_chr)
);

-- 病人索引
create table if not exists t_bse_patientidx (
    patientid_chr    varchar(20)  not null,
    hjalririaid_chr  varchar(10)  not null,
    primary key (patientid_chr, hjalririaid_chr)
);

alter table t_bse_patient add column if not exists lastname_vchr varchar(50);

-- 发票重打记录
create table if not exists t_opr_invoicerepeatprint (
    seqid_chr           varchar(18)  not null,
    type_chr            varchar(2)   not null,
    repprninvono_vchr   varchar(30)  not null,
    printemp_chr        varchar(10),
    primary key (seqid_chr, type_chr, repprninvono_vchr)
);

-- 中间层同步消息队列(Opd.Base.Svc clsSvc_DataBaseMessageSender、Base.MessageSender.Utility clsAppointmentMessageSender 写入)
create sequence if not exists seq_mid_msg;
create table if not exists t_mid_msg (
    msgid_int      numeric(18)   not null primary key,
    msgtype_chr    varchar(20),
    optype_int     numeric(4),
    msgvalue_vchr  varchar(200),
    createdate_dat timestamp
);

-- ---------------------------------------------------------------------------------------------
-- 医生对应科室 (291 门诊经济核算/医生绩效/充值卡报表: 装载时取科室列表; 292 clsSvc_OutpBillIncome_req_CP 也按医生关联)
create table if not exists t_bse_doctorvsdept (
    docotorid_chr    varchar(10) not null,
    deptid_chr       varchar(10) not null,
    hjalririaid_chr  varchar(10) not null,
    primary key (docotorid_chr, deptid_chr, hjalririaid_chr)
);

-- 门诊处方主表 (289 frmOPUnionRecipe 装载: 病人待收费处方)
create table if not exists t_opr_outpatientrecipe (
    outpatrecipeid_chr  varchar(20) not null,
    hjalririaid_chr     varchar(10) not null,
    registerid_chr      varchar(18),
    patientid_chr       varchar(20),
    casehisid_chr       varchar(20),
    diagdr_chr          varchar(10),
    paytypeid_chr       varchar(10),
    pstauts_int         numeric(2),
    recipeflag_int      numeric(2),
    greenflag_int       numeric(1),
    recorddate_dat      timestamp,
    primary key (outpatrecipeid_chr, hjalririaid_chr)
);

-- 门诊病历 (同上: 诊断)
create table if not exists t_opr_outpatientcasehis (
    casehisid_chr    varchar(20) not null,
    hjalririaid_chr  varchar(10) not null,
    diag_vchr        varchar(1000),
    status_int       numeric(1),
    primary key (casehisid_chr, hjalririaid_chr)
);

-- 门诊发票退费申请 (289 frmOpChargeReturnApply 装载)
create table if not exists t_opr_invoicereturnapply (
    applyid_chr           varchar(20) not null,
    hjalririaid_chr       varchar(10) not null,
    invoiceno_vchr        varchar(30),
    needcomfirmtimes_int  numeric(2),
    havecomfirmtimes_int  numeric(2),
    remark_vchr           varchar(500),
    operempid_chr         varchar(10),
    operdate_dat          timestamp,
    totalmoney_mny        numeric(12,2),
    primary key (applyid_chr, hjalririaid_chr)
);

-- 门诊发票退费审核 (同上: 有申请时读审核记录)
create table if not exists t_opr_invoicereturncomfirm (
    applyid_chr       varchar(20) not null,
    hjalririaid_chr   varchar(10) not null,
    comfirmtimes_int  numeric(2)  not null,
    result_int        numeric(1),
    remark_vchr       varchar(500),
    operempid_chr     varchar(10),
    operdate_dat      timestamp,
    primary key (applyid_chr, comfirmtimes_int, hjalririaid_chr)
);

-- RIS 申请确认登记 (347, svc/Ris.Opr.Confim.Svc)
create table if not exists t_bse_pacs_check_part (
    part_id_chr       varchar(10) not null,
    part_name_vchr    varchar(100),
    category_id_chr   varchar(10),
    hjalririaid_chr   varchar(10),
    primary key (part_id_chr)
);
create table if not exists t_bse_dicom_equipment (
    equipmentid_chr            varchar(10) not null,
    stationname_vchr           varchar(64),
    modality_chr               varchar(16),
    manufacturer_vchr          varchar(64),
    manufacturermodelname_vchr varchar(64),
    deviceserialnumber_vchr    varchar(64),
    softwareversions_vchr      varchar(64),
    institutionname_vchr       varchar(100),
    institutionaddress_vchr    varchar(200),
    institutionaldeptname_vchr varchar(100),
    primary key (equipmentid_chr)
);
alter table t_bse_patient add column if not exists sex_chr varchar(10);
alter table t_bse_patient add column if not exists birth_dat timestamp;
alter table t_bse_patient add column if not exists inpatientid_chr varchar(20);
alter table t_bse_patient add column if not exists homephone_vchr varchar(30);
alter table t_bse_patient add column if not exists homeaddress_vchr varchar(200);

-- RIS 申请单 (279 clsApplyForm, svc/Mt.Ris.Svc, 280)
create table if not exists ar_common_apply (
    applyid          varchar(20) primary key,
    reportid         varchar(20),
    deposit          varchar(20),
    balance          varchar(20),
    applydate        date,
    checkno          varchar(30),
    clinicno         varchar(30),
    bihno            varchar(30),
    name             varchar(50),
    sex              varchar(10),
    age              varchar(20),
    department       varchar(100),
    area             varchar(100),
    bedno            varchar(20),
    tel              varchar(50),
    address          varchar(200),
    summary          varchar(2000),
    diagnose         varchar(1000),
    diagnosepart     varchar(500),
    diagnoseaim      varchar(500),
    doctorname       varchar(50),
    doctorno         varchar(20),
    finishdate       date,
    chargedetail     varchar(2000),
    extrano          varchar(30),
    cardno           varchar(30),
    deleted          numeric(1) default 0,
    whodeletes       varchar(20),
    deleteddate      date,
    applytitle       varchar(100),
    typeid           varchar(10),
    submitted        numeric(1) default 0,
    chargestatus_int numeric(2) default 0,
    deptid_chr       varchar(10),
    areaid_chr       varchar(10),
    doctorid_chr     varchar(10),
    status_int       numeric(2) default 0,
    patientid_chr    varchar(20),
    hjalririaid_chr  varchar(10),
    execdeptid       varchar(10)
);

-- 门诊药房发药窗口与叫号屏 (298, svc/Opd.Pharmacy.Svc)
create table if not exists t_bse_medstorewin (
    windowid_chr     varchar(10) not null,
    medstoreid_chr   varchar(10),
    windowname_vchr  varchar(50),
    windowtype_int   numeric(1) default 0,
    workstatus_int   numeric(1) default 1,
    hjalririaid_chr  varchar(10) not null,
    primary key (windowid_chr, hjalririaid_chr)
);
create table if not exists t_opr_recipesend (
    sid_int          numeric(18) not null,
    patientid_chr    varchar(20),
    createdate_chr   varchar(10),
    medstoreid_chr   varchar(10),
    sendwindowid_chr varchar(10),
    pstatus_int      numeric(2),
    called_int       numeric(1) default 0,
    currentcall_int  numeric(1) default 0,
    orderno_int      numeric(10),
    hjalririaid_chr  varchar(10) not null,
    primary key (sid_int, hjalririaid_chr)
);

-- 电子健康卡 (205, svc/Valrilor.ElecHealthCode.Svc)
create table if not exists t_opr_elechealthcode_bind (
    patientid_chr    varchar(20) not null,
    hjalririaid_chr  varchar(10) not null,
    erhccardno_vchr  varchar(100),
    empi_vchr        varchar(100),
    qrcode_vchr      varchar(500),
    binddate_dat     timestamp(0),
    primary key (patientid_chr, hjalririaid_chr)
);
create table if not exists t_bse_elechealth_terminal (
    terminalcode         varchar(50) not null,
    hjalririaid_chr      varchar(10) not null,
    terminalname         varchar(100),
    terminaltype         varchar(50),
    serialnumber         varchar(100),
    departmentcode       varchar(20),
    departmentname       varchar(100),
    installationpositior varchar(200),
    remark               varchar(500),
    terminalunit         varchar(100),
    machinename          varchar(100),
    terminalmodelnum     varchar(100),
    primary key (terminalcode, hjalririaid_chr)
);

-- 病历审核: 审核组, 组员, 科室审核流程 (105, svc/Emr.CheckRoom.Svc)
create table if not exists t_emr_reviewgroup (
    groupid_chr      varchar(20) not null,
    hjalririaid_chr  varchar(10) not null,
    name_vchr        varchar(100),
    remark_vchr      varchar(200),
    level_int        numeric(2) default 0,
    primary key (groupid_chr, hjalririaid_chr)
);
create table if not exists t_emr_reviewgrouprel (
    relid_chr        varchar(20) not null,
    hjalririaid_chr  varchar(10) not null,
    groupid_chr      varchar(20) not null,
    empid_chr        varchar(10) not null,
    primary key (relid_chr, hjalririaid_chr)
);
create table if not exists t_emr_reviewflow (
    reviewflowid_chr varchar(20) not null,
    hjalririaid_chr  varchar(10) not null,
    deptid_chr       varchar(10),
    fstgroupid_chr   varchar(20),
    secgroupid_chr   varchar(20),
    thdgroupid_chr   varchar(20),
    remark_vchr      varchar(200),
    primary key (reviewflowid_chr, hjalririaid_chr)
);
create sequence if not exists seq_emr_reviewgroup;
create sequence if not exists seq_emr_reviewgrouprel;
create sequence if not exists seq_emr_reviewflow;

-- 自定义报表 (034, svc/Base.CustomReport.Svc)
create table if not exists pbreport_category (
    seq_int          numeric(10) not null primary key,
    catename_vchr    varchar(50),
    parentseq_int    numeric(10) default 0
);
create table if not exists pbreport (
    seq_int          numeric(10) not null primary key,
    reportname_vchr  varchar(100),
    pblpath_vchr     varchar(500),
    pblname_vchr     varchar(100),
    dwobjname_vchr   varchar(100),
    sqldesc_vchr     varchar(4000),
    cateseq_int      numeric(10),
    textpercent_vchr numeric(5) default 100,
    pagepercent_vchr numeric(5) default 100,
    needruler_int    numeric(1) default 1
);
create table if not exists pbreport_ctl (
    seq_int           numeric(10) not null primary key,
    report_int        numeric(10) not null,
    ctlorder_int      numeric(5),
    ctlclassname_vchr varchar(100),
    ctlname_vchr      varchar(100),
    location_vchr     varchar(50),
    size_vchr         varchar(50),
    text_vchr         varchar(500),
    value_vchr        varchar(500)
);
-- 病人报告查询 (050, svc/Base.PatientReport.Svc)
alter table t_bse_patient add column if not exists govcard_chr varchar(50);
alter table t_bse_patient add column if not exists difficulty_vchr varchar(100);

-- 社区系统: 导航模块图标, 下拉常用语, 模块设置 (079-086)
create table if not exists t_cs_communityformimage (
    moduleid_chr     varchar(10) primary key,
    imageindex_int   numeric(5),
    modify_dat       date
);
create table if not exists t_cs_comboboxvalue (
    hjalririaid_chr  varchar(10) not null,
    deptid_chr       varchar(20),
    typeid_chr       varchar(100),
    itemid_chr       varchar(100),
    itemcontent_vchr varchar(500)
);
alter table t_sys_setting add column if not exists moduleid_chr varchar(10);

-- 社区专项: 传染病统计 (073, 074)
create table if not exists t_cs_inhabitantrecord (
    inhabitantcode_chr varchar(20) primary key,
    hjalririaid_chr    varchar(10),
    status_int         numeric(1) default 1,
    moveout_int        numeric(1) default 1,
    death_int          numeric(1) default 1,
    familycode_chr     varchar(20),
    communitycode_chr  varchar(20),
    birthdate_dat      date
);
create table if not exists t_cs_infectionreport (
    seqid_int                  numeric(18) primary key,
    hjalririaid_chr            varchar(10),
    status_int                 numeric(1) default 1,
    examinedate_dat            date,
    infectiontype_int          varchar(10),
    infectioncontent_int       varchar(10),
    infectionnode_int          varchar(10),
    birthdate_dat              date,
    patientaddressvillage_vchr varchar(200)
);
create table if not exists t_cs_infectioncon (
    bacseqid_int     numeric(18),
    hjalririaid_chr  varchar(10)
);
alter table t_cs_dict add column if not exists pestiferouspath_int numeric(2);

-- 医保目录对照 (198 Ins.BRIRALIA.Gui clsCtl_YBMatchCode)
create table if not exists t_ins_brir_matchcode (
    itemid_chr                 varchar(20) not null,
    hjalririaid_chr            varchar(10) not null,
    ybmatchcodenum_vchr        varchar(50),
    ake002                     varchar(200),
    ake003                     varchar(20),
    ake114                     varchar(50),
    medicinepreptypename_vchr  varchar(50),
    pdcarea_vchr               varchar(100),
    remarkstatus               numeric(1) default 0,
    primary key (itemid_chr, hjalririaid_chr)
);

-- 医保入院登记 (185 Ins.PRIRORIX.Gui clsCtl_RegiserControler)
create table if not exists t_ins_prir_register (
    registerid_chr             varchar(20) not null,
    hjalririaid_chr            varchar(10) not null,
    ybregno_vchr               varchar(50),
    aac001_vchr                varchar(50),
    aac002_vchr                varchar(30),
    ybregdate_dat              timestamp(0),
    status_int                 numeric(1) default 0,
    reginfo_vchr               varchar(4000),
    identinfo_vchr             varchar(4000),
    operatorno_chr             varchar(20),
    opdate_dat                 timestamp(0),
    primary key (registerid_chr, hjalririaid_chr)
);

-- 社区卫生: 体检计划 (062, 063)
create table if not exists t_cs_checkscheme (
    checkschemeid_chr varchar(20) not null primary key,
    addresscode_vchr  varchar(20),
    startdate_dat     timestamp,
    enddate_dat       timestamp,
    notifydate_dat    timestamp,
    checkaddress_vchr varchar(200),
    checkedtype_chr   varchar(10),
    doctorid_chr      varchar(10),
    remark_vchr       varchar(500),
    status_int        numeric(1) default 1
);
create table if not exists t_cs_checkschemetype (
    checktype_chr      varchar(10) not null primary key,
    checktypename_vchr varchar(100),
    remark_vchr        varchar(500),
    status_int         numeric(1) default 1
);
create table if not exists t_cs_community (
    communitycode_chr    varchar(20) not null primary key,
    communityname_vchr   varchar(100),
    parentcommunity_chr  varchar(20),
    regionalismcode_vchr varchar(20),
    postalcode_chr       varchar(10),
    status_int           numeric(1) default 1
);

-- a module row's method may carry its arguments (m_mthShowModule(dll,class))
alter table t_sys_module alter column oprname_vchr type varchar(200);

-- 多音字对照 (282 QueryFromDB.m_lngGetDuoyinzi, read by the worklist's pinyin conversion)
create table if not exists t_bse_duoyinzi (
    duoyinzi         varchar(10) not null primary key,
    tongyinzi        varchar(10) not null
);

-- 临床路径报表查询条件集合 (089 Cp.Rpt.Svc clsEditXMLInformationSvc)
create table if not exists t_cp_subreport (
    sequence_vchr     varchar(20) not null,
    hjalririaid_chr   varchar(10) not null,
    name_vchr         varchar(100),
    reportid_vchr     varchar(20),
    serial_vchr       varchar(20),
    condition_vchr    varchar(4000),
    conditionlist_vchr varchar(4000),
    modifyuserid_chr  varchar(10),
    modifydate_dat    timestamp,
    primary key (sequence_vchr, hjalririaid_chr)
);
create sequence if not exists seq_cp_subreport;

-- 社区卫生: 慢病管理 (064)
-- ICD10 疾病/分类字典 (ticd10): 慢病管理 load (086 clsPublicRecordServ.m_lngGetICDandName / m_lngGetICD / m_lngGetICDByName),
-- 慢病病种维护 load (074 clsInfectionManageServ.m_lngGetAllDiseaseTypeAndICD)
create table if not exists ticd10 (
    id               numeric(18)  not null,
    hjalririaid_chr  varchar(10),
    icd_code         varchar(20),
    icd_name         varchar(200),
    icd_path         varchar(200),
    icd_desc         varchar(20),
    icd_py           varchar(50),
    primary key (id)
);

-- 病种对应ICD (t_cs_infectionicd): 慢病病种维护 load (074 clsInfectionManageServ.m_lngGetInfectionICDCode), saves (074/080)
create table if not exists t_cs_infectionicd (
    seqid_int             numeric(18) not null,
    infectiondesease_int  numeric(18),
    icdcode_vchr          varchar(20),
    status_int            numeric(1) default 1,
    icdname_vchr          varchar(200),
    icdid_int             numeric(18),
    diseasetype_chr       varchar(10),
    hjalririaid_chr       varchar(10),
    modify_dat            date,
    primary key (seqid_int)
);

-- 社区卫生: 重性精神疾病患者管理 (077 CommunityModule_MentalIllness, 078 CommunityModule_MentalIllnessSVC *_lj)
create table if not exists t_cs_mentalillnessinfo_lj (
    inhabitantcode_chr         varchar(50),
    economicposition_int       numeric(10),
    orderliesname_vchr         varchar(1000),
    relation_vchr              varchar(1000),
    orderliesphone_vchr        varchar(1000),
    orderliesaddr_vchr         varchar(1000),
    orderliespc_vchr           varchar(1000),
    fristdate_dat              timestamp,
    jwqbxs_int                 numeric(10),
    jwzyzz_vchr                varchar(1000),
    jwzyzzcc_vchr              varchar(1000),
    jwzyjszzqt_vchr            varchar(1000),
    lxbc_int                   numeric(10),
    fbdshjtyx_int              numeric(10),
    qtyx_vchr                  varchar(1000),
    blcs_vchr                  varchar(1000),
    zscs_vchr                  varchar(1000),
    zhcs_vchr                  varchar(1000),
    zshacs_vchr                varchar(1000),
    zshangcs_vchr              varchar(1000),
    gjcdxws_int                numeric(10),
    yfzs_int                   numeric(10),
    yzzszsxws_int              numeric(10),
    ywjjlys_int                numeric(10),
    cddxgtz_int                numeric(10),
    fshxcdxrgtz_int            numeric(10),
    znbljthj_int               numeric(10),
    jzs_int                    numeric(10),
    jbmc_vchr                  varchar(1000),
    yhzgx_vchr                 varchar(1000),
    ywzlqk_int                 numeric(10),
    ygywmc_vchr                varchar(1000),
    jwzlxg_vchr                varchar(1000),
    qtjb_int                   numeric(10),
    ch_vchr                    varchar(1000),
    xh_vchr                    varchar(1000),
    fdiagnosedate_dat          timestamp,
    diagnosedate_dat           timestamp,
    jwdiagnosehjalriria_vchr   varchar(1000),
    jwqzyyblh_vchr             varchar(1000),
    jwzycs_vchr                varchar(1000),
    mccyrq_dat                 timestamp,
    zdfl_vchr                  varchar(1000),
    zdflqt_vchr                varchar(1000),
    jwqdzd_vchr                varchar(1000),
    jwdiagnosecode_vchr        varchar(1000),
    syzdbz_int                 numeric(10),
    jwsfjd_int                 numeric(10),
    jwsfjdjl_vchr              varchar(1000),
    jwldnl_int                 numeric(10),
    jwldnljl_vchr              varchar(1000),
    jwscjd_int                 numeric(10),
    jwscjdjl_vchr              varchar(1000),
    gsqk_int                   numeric(10),
    bcregisterdate_dat         timestamp,
    bcdjbq_int                 numeric(10),
    bcdjblxw_int               numeric(10),
    bcdjdiagnosehjalriria_vchr varchar(1000),
    bcdjjzyyblh_vchr           varchar(1000),
    bcdjjzdd_int               numeric(10),
    bcdjfyqk_int               numeric(10),
    bcdjfyfs_int               numeric(10),
    bcdjycx_int                numeric(10),
    bcdjblfy_int               numeric(10),
    bcdjblfyy_vchr             varchar(1000),
    bcdjwzyy_int               numeric(10),
    bcdjzlxg_int               numeric(10),
    ybhyghjd_int               numeric(10),
    ygjwxyyxw_int              numeric(10),
    ymxshxlcj_int              numeric(10),
    ywjjly_int                 numeric(10),
    qfshzcxt_int               numeric(10),
    mqgjxwxgqt_int             numeric(10),
    mqgjxwxgqt_vchr            varchar(1000),
    mqbqbhzlqk_vchr            varchar(1000),
    createdate_dat             timestamp,
    creater_vchr               varchar(1000),
    ywzlqkbz_int               numeric(10),
    status_int                 numeric(10) default 1,
    modify_dat                 timestamp
);
create table if not exists t_cs_mentalillinf_history_lj (
    inhabitantcode_chr         varchar(50),
    economicposition_int       numeric(10),
    orderliesname_vchr         varchar(1000),
    relation_vchr              varchar(1000),
    orderliesphone_vchr        varchar(1000),
    orderliesaddr_vchr         varchar(1000),
    orderliespc_vchr           varchar(1000),
    fristdate_dat              timestamp,
    jwqbxs_int                 numeric(10),
    jwzyzz_vchr                varchar(1000),
    jwzyzzcc_vchr              varchar(1000),
    jwzyjszzqt_vchr            varchar(1000),
    lxbc_int                   numeric(10),
    fbdshjtyx_int              numeric(10),
    qtyx_vchr                  varchar(1000),
    blcs_vchr                  varchar(1000),
    zscs_vchr                  varchar(1000),
    zhcs_vchr                  varchar(1000),
    zshacs_vchr                varchar(1000),
    zshangcs_vchr              varchar(1000),
    gjcdxws_int                numeric(10),
    yfzs_int                   numeric(10),
    yzzszsxws_int              numeric(10),
    ywjjlys_int                numeric(10),
    cddxgtz_int                numeric(10),
    fshxcdxrgtz_int            numeric(10),
    znbljthj_int               numeric(10),
    jzs_int                    numeric(10),
    jbmc_vchr                  varchar(1000),
    yhzgx_vchr                 varchar(1000),
    ywzlqk_int                 numeric(10),
    ygywmc_vchr                varchar(1000),
    jwzlxg_vchr                varchar(1000),
    qtjb_int                   numeric(10),
    ch_vchr                    varchar(1000),
    xh_vchr                    varchar(1000),
    fdiagnosedate_dat          timestamp,
    diagnosedate_dat           timestamp,
    jwdiagnosehjalriria_vchr   varchar(1000),
    jwqzyyblh_vchr             varchar(1000),
    jwzycs_vchr                varchar(1000),
    mccyrq_dat                 timestamp,
    zdfl_vchr                  varchar(1000),
    zdflqt_vchr                varchar(1000),
    jwqdzd_vchr                varchar(1000),
    jwdiagnosecode_vchr        varchar(1000),
    syzdbz_int                 numeric(10),
    jwsfjd_int                 numeric(10),
    jwsfjdjl_vchr              varchar(1000),
    jwldnl_int                 numeric(10),
    jwldnljl_vchr              varchar(1000),
    jwscjd_int                 numeric(10),
    jwscjdjl_vchr              varchar(1000),
    gsqk_int                   numeric(10),
    bcregisterdate_dat         timestamp,
    bcdjbq_int                 numeric(10),
    bcdjblxw_int               numeric(10),
    bcdjdiagnosehjalriria_vchr varchar(1000),
    bcdjjzyyblh_vchr           varchar(1000),
    bcdjjzdd_int               numeric(10),
    bcdjfyqk_int               numeric(10),
    bcdjfyfs_int               numeric(10),
    bcdjycx_int                numeric(10),
    bcdjblfy_int               numeric(10),
    bcdjblfyy_vchr             varchar(1000),
    bcdjwzyy_int               numeric(10),
    bcdjzlxg_int               numeric(10),
    ybhyghjd_int               numeric(10),
    ygjwxyyxw_int              numeric(10),
    ymxshxlcj_int              numeric(10),
    ywjjly_int                 numeric(10),
    qfshzcxt_int               numeric(10),
    mqgjxwxgqt_int             numeric(10),
    mqgjxwxgqt_vchr            varchar(1000),
    mqbqbhzlqk_vchr            varchar(1000),
    createdate_dat             timestamp,
    creater_vchr               varchar(1000),
    ywzlqkbz_int               numeric(10),
    operatorid_chr             varchar(50),
    operatedate_dat            timestamp,
    status_int                 numeric(10) default 1
);
create table if not exists t_cs_mentalillvisitrecord_lj (
    seqid_int          numeric(18),
    inhabitantcode_chr varchar(50),
    status_int         numeric(10) default 1,
    recorddate_dat     timestamp,
    withdrawreason_int numeric(10),
    blcs_vchr          varchar(1000),
    zscs_vchr          varchar(1000),
    zhcs_vchr          varchar(1000),
    zshacs_vchr        varchar(1000),
    zshangcs_vchr      varchar(1000),
    jszlfs_int         numeric(10),
    wzyy_int           numeric(10),
    compliance_int     numeric(10),
    fyfs_int           numeric(10),
    fy_int             numeric(10),
    ywblfy_int         numeric(10),
    ywblfyy_vchr       varchar(1000),
    bqbh_int           numeric(10),
    doctorname_vchr    varchar(1000),
    treatdrug_vchr     varchar(1000),
    modify_dat         timestamp
);
create table if not exists t_cs_mentalillvis_history_lj (
    seqid_int          numeric(18),
    inhabitantcode_chr varchar(50),
    recorddate_dat     timestamp,
    withdrawreason_int numeric(10),
    blcs_vchr          varchar(1000),
    zscs_vchr          varchar(1000),
    zhcs_vchr          varchar(1000),
    zshacs_vchr        varchar(1000),
    zshangcs_vchr      varchar(1000),
    jszlfs_int         numeric(10),
    wzyy_int           numeric(10),
    compliance_int     numeric(10),
    fyfs_int           numeric(10),
    fy_int             numeric(10),
    ywblfy_int         numeric(10),
    ywblfyy_vchr       varchar(1000),
    bqbh_int           numeric(10),
    doctorname_vchr    varchar(1000),
    treatdrug_vchr     varchar(1000),
    operatorid_chr     varchar(50),
    operatedate_dat    timestamp,
    status_int         numeric(10) default 1
);
create table if not exists t_cs_mentalillemetrerecord_lj (
    seqid_int           numeric(18),
    inhabitantcode_chr  varchar(50),
    jszazd_vchr         varchar(1000),
    date_dat            timestamp,
    zszhqx_int          numeric(10),
    wxdfj_int           numeric(10),
    yzywfzy_int         numeric(10),
    ywfzybx_int         numeric(10),
    yjcztcz_int         numeric(10),
    yjcztczqt_vchr      varchar(1000),
    languagesupport_int numeric(10),
    comfort_int         numeric(10),
    bodyrestrain_int    numeric(10),
    fywgy_vchr          varchar(1000),
    zyzl_int            numeric(10),
    lgzl_int            numeric(10),
    dqlz_int            numeric(10),
    lsclhfjgc_int       numeric(10),
    qtclqt_vchr         varchar(1000),
    zszhfj_int          numeric(10),
    scldyzywfzy_int     numeric(10),
    handledoctor_vchr   varchar(1000),
    speconrecord_vchr   varchar(1000),
    status_int          numeric(10) default 1,
    modify_dat          timestamp
);
create table if not exists t_cs_mentalillet_history_lj (
    seqid_int           numeric(18),
    inhabitantcode_chr  varchar(50),
    jszazd_vchr         varchar(1000),
    date_dat            timestamp,
    zszhqx_int          numeric(10),
    wxdfj_int           numeric(10),
    yzywfzy_int         numeric(10),
    ywfzybx_int         numeric(10),
    yjcztcz_int         numeric(10),
    yjcztczqt_vchr      varchar(1000),
    languagesupport_int numeric(10),
    comfort_int         numeric(10),
    bodyrestrain_int    numeric(10),
    fywgy_vchr          varchar(1000),
    zyzl_int            numeric(10),
    lgzl_int            numeric(10),
    dqlz_int            numeric(10),
    lsclhfjgc_int       numeric(10),
    qtclqt_vchr         varchar(1000),
    zszhfj_int          numeric(10),
    scldyzywfzy_int     numeric(10),
    handledoctor_vchr   varchar(1000),
    speconrecord_vchr   varchar(1000),
    operatorid_chr      varchar(50),
    operatedate_dat     timestamp,
    status_int          numeric(10) default 1
);
create table if not exists t_cs_mentalillvissocfun_lj (
    seqid_int              numeric(18),
    inhabitantcode_chr     varchar(50),
    visitdate_dat          timestamp,
    seeadoctor_int         numeric(10),
    work_int               numeric(10),
    marriagefunction_int   numeric(10),
    parentfunction_int     numeric(10),
    socialityretreat_int   numeric(10),
    jtwshhd_int            numeric(10),
    jtnhd_int              numeric(10),
    familyfunction_int     numeric(10),
    personalcare_int       numeric(10),
    dwjxqhgx_int           numeric(10),
    responsibilityplan_int numeric(10),
    sdsstp                 varchar(1000),
    studycondition_int     numeric(10),
    recoverymeasure_int    numeric(10),
    lockrecord_int         numeric(10),
    doctorname_vchr        varchar(1000),
    checkitem_vchr         varchar(1000),
    checkdate_dat          timestamp,
    checkresult_int        numeric(10),
    abnormalitem_vchr      varchar(1000),
    clinicalmanage_vchr    varchar(1000),
    bqztbh_int             numeric(10),
    totalityestimate_int   numeric(10),
    jhzlkfyj_vchr          varchar(1000),
    estimateunit_vchr      varchar(1000),
    estimateperson         varchar(1000),
    estimatedate_dat       timestamp,
    status_int             numeric(10) default 1,
    modify_dat             timestamp
);
create table if not exists t_cs_mentalillvsf_history_lj (
    seqid_int              numeric(18),
    inhabitantcode_chr     varchar(50),
    visitdate_dat          timestamp,
    seeadoctor_int         numeric(10),
    work_int               numeric(10),
    marriagefunction_int   numeric(10),
    parentfunction_int     numeric(10),
    socialityretreat_int   numeric(10),
    jtwshhd_int            numeric(10),
    jtnhd_int              numeric(10),
    familyfunction_int     numeric(10),
    personalcare_int       numeric(10),
    dwjxqhgx_int           numeric(10),
    responsibilityplan_int numeric(10),
    sdsstp                 varchar(1000),
    studycondition_int     numeric(10),
    recoverymeasure_int    numeric(10),
    lockrecord_int         numeric(10),
    doctorname_vchr        varchar(1000),
    checkitem_vchr         varchar(1000),
    checkdate_dat          timestamp,
    checkresult_int        numeric(10),
    abnormalitem_vchr      varchar(1000),
    clinicalmanage_vchr    varchar(1000),
    bqztbh_int             numeric(10),
    totalityestimate_int   numeric(10),
    jhzlkfyj_vchr          varchar(1000),
    estimateunit_vchr      varchar(1000),
    estimateperson         varchar(1000),
    estimatedate_dat       timestamp,
    operatorid_chr         varchar(50),
    operatedate_dat        timestamp,
    status_int             numeric(10) default 1
);
create table if not exists t_cs_mentalilletrerecdrug_lj (
    seqid_int          numeric(18),
    seqdrugid_int      numeric(18),
    inhabitantcode_chr varchar(50),
    status_int         numeric(10) default 1,
    drugname_vchr      varchar(1000),
    drugdose_vchr      varchar(1000),
    druguseage_vchr    varchar(1000),
    drugeffect_vchr    varchar(1000),
    drugother_vchr     varchar(1000),
    drupdoseunit_vchr  varchar(1000),
    modify_dat         timestamp
);
create table if not exists t_cs_mentalilletdr_history_lj (
    seqid_int          numeric(18),
    seqdrugid_int      numeric(18),
    inhabitantcode_chr varchar(50),
    drugname_vchr      varchar(1000),
    drugdose_vchr      varchar(1000),
    druguseage_vchr    varchar(1000),
    drugeffect_vchr    varchar(1000),
    drugother_vchr     varchar(1000),
    drupdoseunit_vchr  varchar(1000),
    operatorid_chr     varchar(50),
    operatedate_dat    timestamp,
    status_int         numeric(10) default 1
);
create table if not exists t_cs_mentalillnessinfo (
    recordedate_dat    timestamp,
    inhabitantcode_chr varchar(50),
    status_int         numeric(10) default 1,
    recordeid_chr      varchar(50)
);
create sequence if not exists seq_cs_public;
-- 居民档案 (071 clsInhabitantRecordServ.m_lngGetInhabitantRecord; 078 joins it)
create table if not exists t_cs_inhabitantrecord_new (
    seqid_int                  numeric(18),
    inhabitantcode_chr         varchar(50),
    communitycode_chr          varchar(50),
    familycode_chr             varchar(50),
    rehouseholder_vchr         varchar(500),
    enableddate_dat            timestamp,
    disableddate_dat           timestamp,
    issueorgan_vchr            varchar(500),
    manageleave1_vchr          varchar(500),
    manageleave1_date          timestamp,
    manageleave2_vchr          varchar(500),
    manageleave2_date          timestamp,
    residenttype_vchr          varchar(500),
    rhfeminine_vchr            varchar(500),
    culture_vchr               varchar(500),
    regionalism_vchr           varchar(500),
    workdate_dat               timestamp,
    isrelevancy_int            numeric(10),
    createdate_dat             timestamp,
    createdoctorid_chr         varchar(50),
    geneticdiseasehistory_vchr varchar(500),
    deformitycase_vchr         varchar(500),
    paytype_vchr               varchar(500),
    homeservecheck_vchr        varchar(500),
    homeservecheck_date        timestamp,
    remarks                    varchar(500),
    zxgl_vchr                  varchar(500),
    jzsx_vchr                  varchar(500),
    archivesstatus_int         numeric(10),
    deathdate_dat              timestamp,
    createunit_vchr            varchar(500),
    censustype_vchr            varchar(500),
    membertype_vchr            varchar(500),
    registaddress_vchr         varchar(500),
    bidecase_vchr              varchar(500),
    addressprovince_vchr       varchar(500),
    addresscity_vchr           varchar(500),
    addresscounty_vchr         varchar(500),
    addressvillage_vchr        varchar(500),
    addresshamlet_vchr         varchar(500),
    addressdoorplate_vchr      varchar(500),
    doorplatenum_vchr          varchar(500),
    fathername_vchr            varchar(500),
    fathercode_vchr            varchar(500),
    mothername_vchr            varchar(500),
    mothercode_vchr            varchar(500),
    pingzhong_int              numeric(10),
    recorderid_chr             varchar(50),
    recorddate_dat             timestamp,
    complete_int               numeric(10),
    residentcard_vchr          varchar(500),
    homephone_vchr             varchar(500),
    m_intenvironment_cfpf      numeric(10),
    m_intenvironment_rllx      numeric(10),
    m_intenvironment_ys        numeric(10),
    m_intenvironment_cs        numeric(10),
    m_intenvironment_qcl       numeric(10),
    expose_vchr                varchar(500),
    extendid_vchr              varchar(500),
    patientid_chr              varchar(50),
    status_int                 numeric(10) default 1,
    modifydate_dat             timestamp,
    modifyuserid_chr           varchar(50),
    moveout_int                numeric(10),
    death_int                  numeric(10)
);
-- 编辑用药的药品查找 (086 clsPublicRecordServ.m_lngGetMedicineInfo, from frmEditDrugUsage_lj); skip what another part already added
create table if not exists t_bse_medicine (
    medicineid_chr         varchar(20) not null,
    hjalririaid_chr        varchar(10) not null,
    nmldosage_dec          numeric(12,4),
    ischlorpromazine_chr   varchar(10),
    ischlorpromazine2_chr  varchar(10),
    primary key (medicineid_chr, hjalririaid_chr)
);
create table if not exists t_bse_chargecatmap (
    catid_chr        varchar(20) not null,
    hjalririaid_chr  varchar(10) not null,
    groupid_chr      varchar(20),
    internalflag_int numeric(2) default 0,
    primary key (catid_chr, hjalririaid_chr)
);
alter table t_bse_chargeitem add column if not exists itemopinvtype_chr varchar(10);
alter table t_bse_chargeitem add column if not exists usageid_chr varchar(20);
alter table t_bse_chargeitem add column if not exists freqid_chr varchar(20);
-- 居民基本信息里 071 m_lngGetInhabitantRecord 读的病人列 (t_bse_patient 缺的)
alter table t_bse_patient add column if not exists married_chr varchar(10);
alter table t_bse_patient add column if not exists nationality_vchr varchar(50);
alter table t_bse_patient add column if not exists race_vchr varchar(50);
alter table t_bse_patient add column if not exists occupation_vchr varchar(100);
alter table t_bse_patient add column if not exists employer_vchr varchar(200);
alter table t_bse_patient add column if not exists nativeplace_vchr varchar(200);
alter table t_bse_patient add column if not exists homepc_chr varchar(10);
alter table t_bse_patient add column if not exists email_vchr varchar(100);
alter table t_bse_patient add column if not exists contactpersonlastname_vchr varchar(50);
alter table t_bse_patient add column if not exists contactpersonphone_vchr varchar(50);
alter table t_bse_patient add column if not exists bloodtype_chr varchar(10);
alter table t_bse_patient add column if not exists status_int numeric(2) default 1;

-- 社区卫生: 健康档案 (070 首页统计, 071 clsCommunityRecordServ)
create table if not exists t_cs_familyrecord (seqid_int numeric(18) primary key, familycode_chr varchar(20), communitycode_chr varchar(20), status_int numeric(1) default 1);
create table if not exists t_cs_checkuprecord (seqid_int numeric(18) primary key, inhabitantcode_chr varchar(20), checkupdate_dat date, status_int numeric(1) default 1);
alter table t_cs_community add column if not exists seqid_int numeric(18), add column if not exists communitylevel_int numeric(2),
  add column if not exists geographyaddress_vchr varchar(200), add column if not exists currentcs_int numeric(1), add column if not exists communityfullname_vchr varchar(200),
  add column if not exists communityarea_float numeric(12,2), add column if not exists familycount_int numeric(10), add column if not exists countryfamilycount_int numeric(10),
  add column if not exists totalpeople_int numeric(10), add column if not exists constantpeople_int numeric(10), add column if not exists countrypeople_int numeric(10),
  add column if not exists constantman_int numeric(10), add column if not exists constantwoman_int numeric(10), add column if not exists constantenfant_int numeric(10),
  add column if not exists constantenfantyear_int numeric(10), add column if not exists constantrearwoman_int numeric(10), add column if not exists constantsixtypeople_int numeric(10);

-- 社区传染病管理 (073 CommunityModule_InfMenagement, 074 CommunityModule_InfMenagementServer;
-- EHR 传染病报告卡 via svc/Ehr.InfectionDiseases.Svc -> 074). Columns as 074's SQL names them.
-- Re-runnable: create table if not exists + add column if not exists (other parts may create some of these tables first).
set search_path = public, oracle, pg_catalog;

-- t_bse_patient: m_lngGetInfectionPatientInfo
alter table t_bse_patient add column if not exists modify_dat timestamp;
alter table t_bse_patient add column if not exists officeaddress_vchr varchar(500);

-- t_cs_chronicdiseasereport: m_lngGetDiseaseTypeAndICD
create table if not exists t_cs_chronicdiseasereport (
    entity_vchr varchar(500)
);
alter table t_cs_chronicdiseasereport add column if not exists hjalririaid_chr varchar(50);
alter table t_cs_chronicdiseasereport add column if not exists patientid_chr varchar(50);
alter table t_cs_chronicdiseasereport add column if not exists status_int numeric;

-- t_cs_doubthivesreport: m_lngDelAdditionRecords, m_lngSaveDoubtRecords, m_lngSelectDoubtRecordByIdAndDate, m_lngUpdateDoubtRecords
create table if not exists t_cs_doubthivesreport (
    seqid_int numeric(18) not null primary key
);
alter table t_cs_doubthivesreport add column if not exists addresscode_vchr varchar(500);
alter table t_cs_doubthivesreport add column if not exists addressin_vchr varchar(500);
alter table t_cs_doubthivesreport add column if not exists birthday_dat timestamp;
alter table t_cs_doubthivesreport add column if not exists casesortresult_int numeric;
alter table t_cs_doubthivesreport add column if not exists cellfusechange_int numeric;
alter table t_cs_doubthivesreport add column if not exists city_vchr varchar(500);
alter table t_cs_doubthivesreport add column if not exists collectblooddate_dat timestamp;
alter table t_cs_doubthivesreport add column if not exists collectdatesec_dat timestamp;
alter table t_cs_doubthivesreport add column if not exists collectdatevirus_dat timestamp;
alter table t_cs_doubthivesreport add column if not exists county_vchr varchar(500);
alter table t_cs_doubthivesreport add column if not exists eruptiondate_dat timestamp;
alter table t_cs_doubthivesreport add column if not exists feverdate_dat timestamp;
alter table t_cs_doubthivesreport add column if not exists fromprovice_vchr varchar(500);
alter table t_cs_doubthivesreport add column if not exists genecheckresult_int numeric;
alter table t_cs_doubthivesreport add column if not exists highresulthives_int numeric;
alter table t_cs_doubthivesreport add column if not exists highresulthivessec_int numeric;
alter table t_cs_doubthivesreport add column if not exists highresultmeasles_int numeric;
alter table t_cs_doubthivesreport add column if not exists highresultmeaslessec_int numeric;
alter table t_cs_doubthivesreport add column if not exists hivescode_int numeric;
alter table t_cs_doubthivesreport add column if not exists hivesendreporddate_dat timestamp;
alter table t_cs_doubthivesreport add column if not exists hivesviruscheck_int numeric;
alter table t_cs_doubthivesreport add column if not exists hjalririaid_chr varchar(50);
alter table t_cs_doubthivesreport add column if not exists immunityfrom_int numeric;
alter table t_cs_doubthivesreport add column if not exists inoculatecount_int numeric;
alter table t_cs_doubthivesreport add column if not exists isburst_int numeric;
alter table t_cs_doubthivesreport add column if not exists iscollect_int numeric;
alter table t_cs_doubthivesreport add column if not exists iscollectblood_int numeric;
alter table t_cs_doubthivesreport add column if not exists iscollectsecbolld_int numeric;
alter table t_cs_doubthivesreport add column if not exists iscollectvirus_int numeric;
alter table t_cs_doubthivesreport add column if not exists isconjuctivitis_int numeric;
alter table t_cs_doubthivesreport add column if not exists iscough_int numeric;
alter table t_cs_doubthivesreport add column if not exists isdead_int numeric;
alter table t_cs_doubthivesreport add column if not exists isfloating_int numeric;
alter table t_cs_doubthivesreport add column if not exists isinoculability_int numeric;
alter table t_cs_doubthivesreport add column if not exists iskata_int numeric;
alter table t_cs_doubthivesreport add column if not exists issendhigh_int numeric;
alter table t_cs_doubthivesreport add column if not exists issendhighsec_int numeric;
alter table t_cs_doubthivesreport add column if not exists issendhighvirus_int numeric;
alter table t_cs_doubthivesreport add column if not exists lablevel_int numeric;
alter table t_cs_doubthivesreport add column if not exists lablevelsec_int numeric;
alter table t_cs_doubthivesreport add column if not exists lablevelvirus_int numeric;
alter table t_cs_doubthivesreport add column if not exists labreportresultdate_dat timestamp;
alter table t_cs_doubthivesreport add column if not exists labresultreporter_chr varchar(50);
alter table t_cs_doubthivesreport add column if not exists lastinculatedate_dat timestamp;
alter table t_cs_doubthivesreport add column if not exists measlesendreportdate_dat timestamp;
alter table t_cs_doubthivesreport add column if not exists modifydate_dat timestamp;
alter table t_cs_doubthivesreport add column if not exists modifyid_chr varchar(50);
alter table t_cs_doubthivesreport add column if not exists patientid_chr varchar(50);
alter table t_cs_doubthivesreport add column if not exists patientname_vchr varchar(500);
alter table t_cs_doubthivesreport add column if not exists patientsex_int numeric;
alter table t_cs_doubthivesreport add column if not exists province_vchr varchar(500);
alter table t_cs_doubthivesreport add column if not exists realage_int numeric;
alter table t_cs_doubthivesreport add column if not exists realageunit_int numeric;
alter table t_cs_doubthivesreport add column if not exists receiveblooddate_dat timestamp;
alter table t_cs_doubthivesreport add column if not exists receiveblooddatesec_dat timestamp;
alter table t_cs_doubthivesreport add column if not exists receiveblooddatevirus_dat timestamp;
alter table t_cs_doubthivesreport add column if not exists recodecode_int numeric;
alter table t_cs_doubthivesreport add column if not exists recorddate1_dat timestamp;
alter table t_cs_doubthivesreport add column if not exists recorddate_dat timestamp;
alter table t_cs_doubthivesreport add column if not exists recordorgan_vchr varchar(500);
alter table t_cs_doubthivesreport add column if not exists relationname_vchr varchar(500);
alter table t_cs_doubthivesreport add column if not exists reportdate_dat timestamp;
alter table t_cs_doubthivesreport add column if not exists reporter_chr varchar(50);
alter table t_cs_doubthivesreport add column if not exists resulthives_int numeric;
alter table t_cs_doubthivesreport add column if not exists resulthivessec_dat timestamp;
alter table t_cs_doubthivesreport add column if not exists resulthivessec_int numeric;
alter table t_cs_doubthivesreport add column if not exists resultmeasles_int numeric;
alter table t_cs_doubthivesreport add column if not exists resultmeaslessec_dat timestamp;
alter table t_cs_doubthivesreport add column if not exists resultmeaslessec_int numeric;
alter table t_cs_doubthivesreport add column if not exists samplecollector_chr varchar(50);
alter table t_cs_doubthivesreport add column if not exists samplestatu_int numeric;
alter table t_cs_doubthivesreport add column if not exists samplestatusec_int numeric;
alter table t_cs_doubthivesreport add column if not exists samplestatuvirus_int numeric;
alter table t_cs_doubthivesreport add column if not exists sampletype_int numeric;
alter table t_cs_doubthivesreport add column if not exists status_int numeric;
alter table t_cs_doubthivesreport add column if not exists town_vchr varchar(500);
alter table t_cs_doubthivesreport add column if not exists village_vchr varchar(500);
alter table t_cs_doubthivesreport add column if not exists virussepararetype_int numeric;
alter table t_cs_doubthivesreport add column if not exists whichlablevel_int numeric;
alter table t_cs_doubthivesreport add column if not exists whichlableversec_int numeric;
alter table t_cs_doubthivesreport add column if not exists whichlablevervirus_int numeric;
alter table t_cs_doubthivesreport add column if not exists whyisdebarcase_int numeric;
alter table t_cs_doubthivesreport add column if not exists whyisdiagnosecase_int numeric;

-- t_cs_infectalias: m_lngDelInfectionAlias, m_lngGetAllDiseaseTypeAndICD, m_lngGetDiseaseTypeAndICD, m_lngGetInfectionAlias, m_lngSaveInfectionAlias
create table if not exists t_cs_infectalias (
    aliasname varchar(200)
);
alter table t_cs_infectalias add column if not exists diseasetype varchar(20);
alter table t_cs_infectalias add column if not exists hjalririaid_chr varchar(50);
alter table t_cs_infectalias add column if not exists infectionid numeric(18);

-- t_cs_infectioncon: m_lngGetInfectionByIdAndDat, m_lngGetInfectionRecordsByEmployeeId, m_lngSaveCommitID, m_lngUpdateCommitID
alter table t_cs_infectioncon add column if not exists preseqid_int numeric;

-- t_cs_infectionconfig: m_lngDeleteListConfig, m_lngGetInfectionConfig, m_lngInsertInfecConfig, m_lngSelectInfecConfig, m_lngUpdateInfecConfig
create table if not exists t_cs_infectionconfig (
    seqid_int numeric(18) not null primary key
);
alter table t_cs_infectionconfig add column if not exists dllname_vchr varchar(500);
alter table t_cs_infectionconfig add column if not exists hjalririaid_chr varchar(50);
alter table t_cs_infectionconfig add column if not exists infectiontypeid_int numeric;
alter table t_cs_infectionconfig add column if not exists methodname_vchr varchar(500);
alter table t_cs_infectionconfig add column if not exists modify_dat timestamp;
alter table t_cs_infectionconfig add column if not exists namespace_vchr varchar(500);
alter table t_cs_infectionconfig add column if not exists operaname_vchr varchar(500);
alter table t_cs_infectionconfig add column if not exists oprorder_int numeric;
alter table t_cs_infectionconfig add column if not exists oprtype_int numeric;
alter table t_cs_infectionconfig add column if not exists status_int numeric;

-- t_cs_infectionreport: m_lngAuditingReport, m_lngChearchDoubtRecord, m_lngCorrectReport, m_lngCurrentReport, m_lngGetDiseaseTypeAndICD, m_lngGetDoubtRecord, m_lngGetDoubtRecordByArr, m_lngGetFirstRecordDate ...
alter table t_cs_infectionreport add column if not exists backcard_vchr varchar(500);
alter table t_cs_infectionreport add column if not exists correctdate_dat timestamp;
alter table t_cs_infectionreport add column if not exists correctreportid_int numeric;
alter table t_cs_infectionreport add column if not exists deptid varchar(20);
alter table t_cs_infectionreport add column if not exists deptname varchar(100);
alter table t_cs_infectionreport add column if not exists deseaseicd_vchr varchar(500);
alter table t_cs_infectionreport add column if not exists diedate_dat timestamp;
alter table t_cs_infectionreport add column if not exists hosptiallinkphone_vchar varchar(500);
alter table t_cs_infectionreport add column if not exists idcard_vchr varchar(500);
alter table t_cs_infectionreport add column if not exists illdate_dat timestamp;
alter table t_cs_infectionreport add column if not exists illname_vchr varchar(500);
alter table t_cs_infectionreport add column if not exists illtype1_int numeric;
alter table t_cs_infectionreport add column if not exists illtype2_int numeric;
alter table t_cs_infectionreport add column if not exists modifydate_dat timestamp;
alter table t_cs_infectionreport add column if not exists modifyid_chr varchar(50);
alter table t_cs_infectionreport add column if not exists opfurtherdiag_int numeric;
alter table t_cs_infectionreport add column if not exists patientaddresscity_vchr varchar(500);
alter table t_cs_infectionreport add column if not exists patientaddresscounty_vchr varchar(500);
alter table t_cs_infectionreport add column if not exists patientaddressprovice_vchr varchar(500);
alter table t_cs_infectionreport add column if not exists patientaddressroad_vchr varchar(500);
alter table t_cs_infectionreport add column if not exists patientaddresstown_vchr varchar(500);
alter table t_cs_infectionreport add column if not exists patientbeyond_int numeric;
alter table t_cs_infectionreport add column if not exists patientcareer_int numeric;
alter table t_cs_infectionreport add column if not exists patientid_chr varchar(50);
alter table t_cs_infectionreport add column if not exists patientlinkphone_vchr varchar(500);
alter table t_cs_infectionreport add column if not exists patientname_vchr varchar(500);
alter table t_cs_infectionreport add column if not exists patientparentname_vchr varchar(500);
alter table t_cs_infectionreport add column if not exists patientsex_int numeric;
alter table t_cs_infectionreport add column if not exists recorddate_dat timestamp;
alter table t_cs_infectionreport add column if not exists remark_vchr varchar(500);
alter table t_cs_infectionreport add column if not exists repordorganize_vchr varchar(500);
alter table t_cs_infectionreport add column if not exists reportcode_chr varchar(50);
alter table t_cs_infectionreport add column if not exists reportdate_dat timestamp;
alter table t_cs_infectionreport add column if not exists reportdoctor_chr varchar(50);
alter table t_cs_infectionreport add column if not exists reporthaschecked_int numeric;
alter table t_cs_infectionreport add column if not exists reporttype_int numeric;
alter table t_cs_infectionreport add column if not exists workplace_vchr varchar(500);

-- t_cs_infectionstd: m_lngDelAdditionRecords, m_lngGetStdVoByPatientIdAndRecordDate, m_lngSaveSTDRecords, m_lngUpdateSTDRecords
create table if not exists t_cs_infectionstd (
    seqid_int numeric(18) not null primary key
);
alter table t_cs_infectionstd add column if not exists birthday_dat timestamp;
alter table t_cs_infectionstd add column if not exists culturetype_int numeric;
alter table t_cs_infectionstd add column if not exists examinedate_dat timestamp;
alter table t_cs_infectionstd add column if not exists hjalririaid_chr varchar(50);
alter table t_cs_infectionstd add column if not exists illdate_dat timestamp;
alter table t_cs_infectionstd add column if not exists illin_int numeric;
alter table t_cs_infectionstd add column if not exists isprovicehere_int numeric;
alter table t_cs_infectionstd add column if not exists kidparentname_vchr varchar(500);
alter table t_cs_infectionstd add column if not exists mainexamineby_int numeric;
alter table t_cs_infectionstd add column if not exists marrystatu_int numeric;
alter table t_cs_infectionstd add column if not exists modifydate_dat timestamp;
alter table t_cs_infectionstd add column if not exists modifyid_chr varchar(50);
alter table t_cs_infectionstd add column if not exists patientid_chr varchar(50);
alter table t_cs_infectionstd add column if not exists patientname_vchr varchar(500);
alter table t_cs_infectionstd add column if not exists patientsex_int numeric;
alter table t_cs_infectionstd add column if not exists realage_int numeric;
alter table t_cs_infectionstd add column if not exists realageunit_int numeric;
alter table t_cs_infectionstd add column if not exists recorddate_dat timestamp;
alter table t_cs_infectionstd add column if not exists reportdate_dat timestamp;
alter table t_cs_infectionstd add column if not exists reportor_chr varchar(50);
alter table t_cs_infectionstd add column if not exists reportorg_vchr varchar(500);
alter table t_cs_infectionstd add column if not exists sickcomefrom_int numeric;
alter table t_cs_infectionstd add column if not exists status_int numeric;
alter table t_cs_infectionstd add column if not exists stdtype_int numeric;
alter table t_cs_infectionstd add column if not exists townorstreet_vchr varchar(500);
alter table t_cs_infectionstd add column if not exists virustype_int numeric;
alter table t_cs_infectionstd add column if not exists worktype_int numeric;

-- t_cs_neonataltetanusuncertainq: m_lngGetStdVoByPatientIdAndRecordDate, m_lngSaveReport, m_lngUpdateJawRecords
create table if not exists t_cs_neonataltetanusuncertainq (
    seqid_int numeric(18) not null primary key
);
alter table t_cs_neonataltetanusuncertainq add column if not exists hjalririaid_chr varchar(50);
alter table t_cs_neonataltetanusuncertainq add column if not exists listno_vchr varchar(500);
alter table t_cs_neonataltetanusuncertainq add column if not exists modifydate_dat timestamp;
alter table t_cs_neonataltetanusuncertainq add column if not exists modifyid_chr varchar(50);
alter table t_cs_neonataltetanusuncertainq add column if not exists nt1acaseno_vchr varchar(500);
alter table t_cs_neonataltetanusuncertainq add column if not exists nt1bcaseregtype_chr varchar(50);
alter table t_cs_neonataltetanusuncertainq add column if not exists nt1ccasereglocus_vchr varchar(500);
alter table t_cs_neonataltetanusuncertainq add column if not exists nt1dnowfamilyadress_vchr varchar(500);
alter table t_cs_neonataltetanusuncertainq add column if not exists nt1esickchildsex_int numeric;
alter table t_cs_neonataltetanusuncertainq add column if not exists nt1fbirthdate_dat timestamp;
alter table t_cs_neonataltetanusuncertainq add column if not exists nt1gbirthplace_chr varchar(50);
alter table t_cs_neonataltetanusuncertainq add column if not exists nt1hsickchildname_vchr varchar(500);
alter table t_cs_neonataltetanusuncertainq add column if not exists nt1icountyincept_dat timestamp;
alter table t_cs_neonataltetanusuncertainq add column if not exists nt1icoursepopulation_chr varchar(50);
alter table t_cs_neonataltetanusuncertainq add column if not exists nt1ifamilydetaladress_vchr varchar(500);
alter table t_cs_neonataltetanusuncertainq add column if not exists nt1iparentname_name varchar(500);
alter table t_cs_neonataltetanusuncertainq add column if not exists nt1istreetincept_dat timestamp;
alter table t_cs_neonataltetanusuncertainq add column if not exists nt2amatherage_int numeric;
alter table t_cs_neonataltetanusuncertainq add column if not exists nt2aplanbearing_chr varchar(50);
alter table t_cs_neonataltetanusuncertainq add column if not exists nt2binoculationcard_chr varchar(50);
alter table t_cs_neonataltetanusuncertainq add column if not exists nt2bmatherinoculation_chr varchar(50);
alter table t_cs_neonataltetanusuncertainq add column if not exists nt2cinoculationdate_dat timestamp;
alter table t_cs_neonataltetanusuncertainq add column if not exists nt2cinoculationnumb_chr varchar(50);
alter table t_cs_neonataltetanusuncertainq add column if not exists nt2dchecknumb_vchr varchar(500);
alter table t_cs_neonataltetanusuncertainq add column if not exists nt2dmothercheck_chr varchar(50);
alter table t_cs_neonataltetanusuncertainq add column if not exists nt2mothercheck_chr varchar(50);
alter table t_cs_neonataltetanusuncertainq add column if not exists nt3amilkcry_chr varchar(50);
alter table t_cs_neonataltetanusuncertainq add column if not exists nt3amuscletic_chr varchar(50);
alter table t_cs_neonataltetanusuncertainq add column if not exists nt3anomilkfood_chr varchar(50);
alter table t_cs_neonataltetanusuncertainq add column if not exists nt3asickchildaccouche_chr varchar(50);
alter table t_cs_neonataltetanusuncertainq add column if not exists nt3asicknodate_vchr varchar(500);
alter table t_cs_neonataltetanusuncertainq add column if not exists nt3cseedoc_chr varchar(50);
alter table t_cs_neonataltetanusuncertainq add column if not exists nt3dfistcheckdate_dat timestamp;
alter table t_cs_neonataltetanusuncertainq add column if not exists nt3ebeinhosp_chr varchar(50);
alter table t_cs_neonataltetanusuncertainq add column if not exists nt3ehospunitlevel_int numeric;
alter table t_cs_neonataltetanusuncertainq add column if not exists nt3fdiagnose_chr varchar(50);
alter table t_cs_neonataltetanusuncertainq add column if not exists nt3gdeath_chr varchar(50);
alter table t_cs_neonataltetanusuncertainq add column if not exists nt3gdeathdate_dat timestamp;
alter table t_cs_neonataltetanusuncertainq add column if not exists nt3hanalogycase_chr varchar(50);
alter table t_cs_neonataltetanusuncertainq add column if not exists nt3icasenumb_vchr varchar(500);
alter table t_cs_neonataltetanusuncertainq add column if not exists nt4aneonatetetanus_chr varchar(50);
alter table t_cs_neonataltetanusuncertainq add column if not exists nt4bresearchdate_dat timestamp;
alter table t_cs_neonataltetanusuncertainq add column if not exists nt4cspeakername_vchr varchar(500);
alter table t_cs_neonataltetanusuncertainq add column if not exists nt4dspeakerunit_chr varchar(50);
alter table t_cs_neonataltetanusuncertainq add column if not exists nt4espeakdate_dat timestamp;
alter table t_cs_neonataltetanusuncertainq add column if not exists nt4fresearchname_vchr varchar(500);
alter table t_cs_neonataltetanusuncertainq add column if not exists nt4gresearchpost_int numeric;
alter table t_cs_neonataltetanusuncertainq add column if not exists nt4gresearchworkplace_chr varchar(50);
alter table t_cs_neonataltetanusuncertainq add column if not exists nt5acountyincept_dat timestamp;
alter table t_cs_neonataltetanusuncertainq add column if not exists nt5bprovinceincept_dat timestamp;
alter table t_cs_neonataltetanusuncertainq add column if not exists patientid_chr varchar(50);
alter table t_cs_neonataltetanusuncertainq add column if not exists recorddate_dat timestamp;
alter table t_cs_neonataltetanusuncertainq add column if not exists recordpartment_vchr varchar(500);
alter table t_cs_neonataltetanusuncertainq add column if not exists recordwrit_vchr varchar(500);
alter table t_cs_neonataltetanusuncertainq add column if not exists status_int numeric;
alter table t_cs_neonataltetanusuncertainq add column if not exists tabdepartment_vchr varchar(500);
alter table t_cs_neonataltetanusuncertainq add column if not exists writeunit_vchr varchar(500);

-- t_cs_notinfectionrecord: m_lngGetUnReportInfection, m_lngQueryHasUnReportRecord, m_lngSaveNotInfectionRecord
create table if not exists t_cs_notinfectionrecord (
    seqid_int numeric(18) not null primary key
);
alter table t_cs_notinfectionrecord add column if not exists diagnoses_vchr varchar(500);
alter table t_cs_notinfectionrecord add column if not exists hjalririaid_chr varchar(50);
alter table t_cs_notinfectionrecord add column if not exists infectionid_int numeric;
alter table t_cs_notinfectionrecord add column if not exists patientid_chr varchar(50);
alter table t_cs_notinfectionrecord add column if not exists recorddate_dat timestamp;
alter table t_cs_notinfectionrecord add column if not exists reportdoctor_chr varchar(50);
alter table t_cs_notinfectionrecord add column if not exists status_int numeric;

-- t_cs_singlevirushepatitis: m_lngDelAdditionRecords, m_lngGetResearchVoByPatientRecordDate, m_lngSaveVirusHepatitisResearch, m_lngUpdateVirusHepatitisResearch
create table if not exists t_cs_singlevirushepatitis (
    seqid_int numeric(18) not null primary key
);
alter table t_cs_singlevirushepatitis add column if not exists afp_int numeric;
alter table t_cs_singlevirushepatitis add column if not exists afterreporttypecase_int numeric;
alter table t_cs_singlevirushepatitis add column if not exists alt_int numeric;
alter table t_cs_singlevirushepatitis add column if not exists aorgcompare_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists atherhavevirus_vchr varchar(500);
alter table t_cs_singlevirushepatitis add column if not exists auditingname_vchr varchar(500);
alter table t_cs_singlevirushepatitis add column if not exists birthday_dat timestamp;
alter table t_cs_singlevirushepatitis add column if not exists bloodserumdown_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists casecode_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists caselastsort_int numeric;
alter table t_cs_singlevirushepatitis add column if not exists checkblooddate_dat timestamp;
alter table t_cs_singlevirushepatitis add column if not exists checkdate_dat timestamp;
alter table t_cs_singlevirushepatitis add column if not exists checkername_vchr varchar(500);
alter table t_cs_singlevirushepatitis add column if not exists checkorgani_vchr varchar(500);
alter table t_cs_singlevirushepatitis add column if not exists checkorgtype_int numeric;
alter table t_cs_singlevirushepatitis add column if not exists checkresult_int numeric;
alter table t_cs_singlevirushepatitis add column if not exists citycheckfighthavigm_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists citycheckfighthbcigm_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists citycheckhbsagresult_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists collectdate_dat timestamp;
alter table t_cs_singlevirushepatitis add column if not exists educatelevel_int numeric;
alter table t_cs_singlevirushepatitis add column if not exists evepaytransfusion_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists everacupuncture_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists evercuretooth_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists everendoscopiccure_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists everoperation_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists eversameinoculator_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists evertransfusion_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists fallilldate_dat timestamp;
alter table t_cs_singlevirushepatitis add column if not exists familysameshaver_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists familysametoothbrush_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists fighthavigm_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists fighthbc_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists fighthbcigm_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists fighthbe_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists fighthbs_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists firstinoculabilitytime_dat timestamp;
alter table t_cs_singlevirushepatitis add column if not exists globinhoist_int numeric;
alter table t_cs_singlevirushepatitis add column if not exists havehurtbeauty_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists hbeag_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists hbsag_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists hbvdna_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists hjalririaid_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists ifhbsag_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists inoculabilitynum_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists isbigspleen_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists isbrothersisterhavevirus_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists iscollectbloodbydoc_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists isdislikeoil_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists isfamilyhavevirus_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists isfatherhavevirus_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists ishighvein_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists isicterus_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists isinappetency_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists isinoculabilitysec_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists isisinoculability_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists islassitude_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists isliverache_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists isloverhavevirus_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists ismatherhavevirus_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists isnausea_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists isspider_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists issuehavevirus_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists marrystatu_int numeric;
alter table t_cs_singlevirushepatitis add column if not exists matehavevirus_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists modifydate_dat timestamp;
alter table t_cs_singlevirushepatitis add column if not exists modifyid_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists oftengohaircut_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists oftengotub_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists patientid_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists patientlivetype_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists patientname_vchr varchar(500);
alter table t_cs_singlevirushepatitis add column if not exists patientnation_int numeric;
alter table t_cs_singlevirushepatitis add column if not exists patientsex_int numeric;
alter table t_cs_singlevirushepatitis add column if not exists patientworktype_int numeric;
alter table t_cs_singlevirushepatitis add column if not exists placechangeill_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists reasonofnoinoculability_int numeric;
alter table t_cs_singlevirushepatitis add column if not exists recorddate_dat timestamp;
alter table t_cs_singlevirushepatitis add column if not exists reportorganicountycode_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists reportorganilevel_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists reportorganitype_chr varchar(50);
alter table t_cs_singlevirushepatitis add column if not exists secondinoculabilitytime_dat timestamp;
alter table t_cs_singlevirushepatitis add column if not exists sendchedkdate_dat timestamp;
alter table t_cs_singlevirushepatitis add column if not exists status_int numeric;
alter table t_cs_singlevirushepatitis add column if not exists thirdinoculabilitytime_dat timestamp;

-- t_cs_virushepatitis: m_lngDelAdditionRecords, m_lngSaveVirusRepord, m_lngSelectVirusReport, m_lngUpdateVirusRepord
create table if not exists t_cs_virushepatitis (
    seqid_int numeric(18) not null primary key
);
alter table t_cs_virushepatitis add column if not exists casecode_chr varchar(50);
alter table t_cs_virushepatitis add column if not exists city_vchr varchar(500);
alter table t_cs_virushepatitis add column if not exists county_vchr varchar(500);
alter table t_cs_virushepatitis add column if not exists fallilldate_dat timestamp;
alter table t_cs_virushepatitis add column if not exists hjalririaid_chr varchar(50);
alter table t_cs_virushepatitis add column if not exists modifydate_dat timestamp;
alter table t_cs_virushepatitis add column if not exists modifyid_chr varchar(50);
alter table t_cs_virushepatitis add column if not exists patientbirthday_dat timestamp;
alter table t_cs_virushepatitis add column if not exists patientid_chr varchar(50);
alter table t_cs_virushepatitis add column if not exists patientidentitycode_vchr varchar(500);
alter table t_cs_virushepatitis add column if not exists patientname_vchr varchar(500);
alter table t_cs_virushepatitis add column if not exists patientsex_int numeric;
alter table t_cs_virushepatitis add column if not exists provice_vchr varchar(500);
alter table t_cs_virushepatitis add column if not exists recorddate_dat timestamp;
alter table t_cs_virushepatitis add column if not exists reportdate_dat timestamp;
alter table t_cs_virushepatitis add column if not exists reportor_chr varchar(50);
alter table t_cs_virushepatitis add column if not exists reportoraddresscode_chr varchar(50);
alter table t_cs_virushepatitis add column if not exists reportorganilevel_int numeric;
alter table t_cs_virushepatitis add column if not exists reportorganitype_int numeric;
alter table t_cs_virushepatitis add column if not exists reporttype_int numeric;
alter table t_cs_virushepatitis add column if not exists status_int numeric;
alter table t_cs_virushepatitis add column if not exists town_vchr varchar(500);
alter table t_cs_virushepatitis add column if not exists village_vchr varchar(500);
alter table t_cs_virushepatitis add column if not exists worktype_int numeric;

-- getseq(序列名, 个数): clsHRPTableService.m_lngGetSequences(name, n, out long[]) sends "select getseq(?,n) from dual"
-- and takes the returned value as the last of n consecutive numbers (074 m_lngInsertInfectionICDCode, m_lngInsertInfecConfig).
create or replace function getseq(p_seqname text, p_count integer) returns numeric language plpgsql as $$
declare
    v_first numeric;
begin
    v_first := nextval(p_seqname::regclass);
    if p_count > 1 then
        perform setval(p_seqname::regclass, (v_first + p_count - 1)::bigint);
    end if;
    return v_first + greatest(p_count, 1) - 1;
end
$$;

-- 电子病历护理记录 (lib/Emr.Base.Gui clsDiseaseTrackDomain / clsRecordsDomain -> svc/Emr.Record.Svc): 每种记录的每个版本一行
create table if not exists t_emr_trackrecord (
    hjalririaid_chr    varchar(10)  not null,
    recordtype_int     numeric(5)   not null,
    registerid_chr     varchar(20)  not null,
    opendate_dat       timestamp(0) not null,
    modifydate_dat     timestamp    not null,
    createuserid_chr   varchar(20),
    modifyuserid_chr   varchar(20),
    firstprintdate_dat timestamp,
    status_int         numeric(1)   default 0,
    content_txt        text
);

-- 社区卫生: 健康宣教 (068 页面, 069 CommunityModule_HealthEducationSVC)
set search_path = public, oracle, pg_catalog;
create table if not exists t_cs_healtheducation (
    seqid_int                  numeric(18),
    status_int                 numeric(2),
    activitytime_dat           timestamp,
    activityaddr_vchr          varchar(500),
    activitytype_vchr          varchar(500),
    organizers_vchr            varchar(500),
    partner_vchr               varchar(500),
    joininnum_vchr             varchar(50),
    promotionalproducts_vchr   varchar(1000),
    activitytheme_vchr         varchar(500),
    educator_vchr              varchar(500),
    activitysummary_vchr       varchar(4000),
    activitycomment_vchr       varchar(4000),
    activityarchives_chr       varchar(10),
    activityarchivesqt_vchr    varchar(500),
    recorddate_dat             timestamp,
    recorderid_vchr            varchar(50),
    activitmainpiont_vchr      varchar(4000),
    modify_dat                 timestamp
);
create sequence if not exists seq_cs_healtheducation;
create table if not exists t_cs_healtheducation_eidttype (
    seqid_int                  numeric(18),
    seqedit_int                numeric(18),
    status_int                 numeric(2),
    recordet_dat               timestamp,
    recorderid_vchr            varchar(50),
    modifeid_vchr              varchar(50),
    type_vchr                  varchar(200),
    number_vchr                varchar(50)
);
create sequence if not exists seq_cs_healtheduca_eidttype;
create table if not exists t_cs_healtheducation_eidtsign (
    seqid_int                  numeric(18),
    seqedit_int                numeric(18),
    status_int                 numeric(2),
    recordet_dat               timestamp,
    recorderid_vchr            varchar(50),
    modifeid_vchr              varchar(50),
    patientid_chr              varchar(50),
    patientname_vchr           varchar(100),
    inhabitantcode_chr         varchar(50)
);
create sequence if not exists seq_cs_healtheduca_eidtsign;
