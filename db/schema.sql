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
alter table t_bse_loginfile add column if not exists isprint_int   integer;
alter table t_bse_loginfile add column if not exists printdec_vchr varchar(200);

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
-- to_char of a character value returns it unchanged (Oracle); PostgreSQL has no to_char(text)
create or replace function public.to_char(text) returns text language sql immutable strict as 'select $1';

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

-- 社区卫生各页面所读写的表与列 (服务 063 065 067 069 071 076 078 080 082 084 086 的 SQL 所名)
set search_path = public, oracle, pg_catalog;
-- Community schema completion: tables and columns named by the SQL of the community
-- servers 063 065 067 069 071 076 078 080 082 084 086, as that SQL names them; types by suffix
-- (_chr/_vchr varchar, _int/_dec/_mny numeric, _dat timestamp). Safe to re-run.
-- Each table: a create with every column, then one alter adding each column if missing (so re-running after an older copy still adds new columns).
-- Hand-resolved: t_cs_postpartum42day_ls (column order of 076 m_lngUpdate42WomenView's insert...select), t_opr_bih_order/t_bse_medicine columns (alias named two tables), tables without t_ prefix (EMR/custom form/gui_control) named by 065/071/084; unsuffixed columns typed from use.
create sequence if not exists seq_cs_public;
create sequence if not exists seq_cs_dict;
create sequence if not exists seq_cs_familychange;
create table if not exists t_aid_district (id_int numeric, name_chr varchar, parentid_int numeric, pycode_chr varchar, qhdm_chr varchar, shortno_chr varchar, sort_int numeric, type_int numeric, wbcode_chr varchar, yzbm_chr varchar);
alter table t_aid_district add column if not exists id_int numeric, add column if not exists name_chr varchar, add column if not exists parentid_int numeric, add column if not exists pycode_chr varchar, add column if not exists qhdm_chr varchar, add column if not exists shortno_chr varchar, add column if not exists sort_int numeric, add column if not exists type_int numeric, add column if not exists wbcode_chr varchar, add column if not exists yzbm_chr varchar;
create table if not exists t_aid_icd10 (icdcat_chr varchar, icdcode_chr varchar, icdname_vchr varchar, jxcode_chr varchar, pycode_chr varchar, wbcode_chr varchar);
alter table t_aid_icd10 add column if not exists icdcat_chr varchar, add column if not exists icdcode_chr varchar, add column if not exists icdname_vchr varchar, add column if not exists jxcode_chr varchar, add column if not exists pycode_chr varchar, add column if not exists wbcode_chr varchar;
create table if not exists t_aid_table_sequence_id (col_name_vchr varchar, max_sequence_id_chr varchar, table_name_vchr varchar);
alter table t_aid_table_sequence_id add column if not exists col_name_vchr varchar, add column if not exists max_sequence_id_chr varchar, add column if not exists table_name_vchr varchar;
create table if not exists t_bse_hisemr_relation (registerid_chr varchar, emrinpatientdate timestamp, emrinpatientid varchar);
alter table t_bse_hisemr_relation add column if not exists registerid_chr varchar, add column if not exists emrinpatientdate timestamp, add column if not exists emrinpatientid varchar;
alter table t_bse_medicine add column if not exists dosage_dec numeric, add column if not exists ifstop_int numeric, add column if not exists medicinename_vchr varchar, add column if not exists medicinetypeid_chr varchar, add column if not exists pycode_chr varchar, add column if not exists usageid_chr varchar, add column if not exists wbcode_chr varchar, add column if not exists dosageunit_chr varchar;
alter table t_bse_patient add column if not exists allergicdesc_vchr varchar, add column if not exists birthplace_vchr varchar, add column if not exists contactpersonaddress_vchr varchar, add column if not exists contactpersonfirstname_vchr varchar, add column if not exists contactpersonpc_chr varchar, add column if not exists deactivate_dat timestamp, add column if not exists district_vchr varchar, add column if not exists firstdate_dat timestamp, add column if not exists firstname_vchr varchar, add column if not exists ifallergic_int numeric, add column if not exists insuranceid_vchr varchar, add column if not exists isemployee_int numeric, add column if not exists mobile_chr varchar, add column if not exists modifyman_vchr varchar, add column if not exists modifytime_dat timestamp, add column if not exists name_vchr varchar, add column if not exists officepc_vchr varchar, add column if not exists officephone_vchr varchar, add column if not exists operatorid_chr varchar, add column if not exists patientrelation_vchr varchar, add column if not exists paytypeid_chr varchar, add column if not exists registerman_vchr varchar, add column if not exists registertime_dat timestamp, add column if not exists villageaddress_vchr varchar, add column if not exists infer varchar, add column if not exists isshow numeric;
alter table t_bse_patientcard add column if not exists cardtype_int numeric, add column if not exists issue_date timestamp;
alter table t_bse_patientidx add column if not exists birth_dat timestamp, add column if not exists difficulty_vchr varchar, add column if not exists govcard_chr varchar, add column if not exists homeaddress_vchr varchar, add column if not exists homephone_vchr varchar, add column if not exists idcard_chr varchar, add column if not exists inpatientid_chr varchar, add column if not exists insuranceid_vchr varchar, add column if not exists name_vchr varchar, add column if not exists sex_chr varchar;
alter table t_bse_sysparm add column if not exists syscode_chr varchar;
create table if not exists t_cs_againinterview_history (antenatalscreening_chr varchar, fl_int numeric, flyc_vchr varchar, followupmethod_vchr varchar, followuppeople_vchr varchar, followuptime_int numeric, fw_vchr varchar, gdgd_vchr varchar, hbsagscreening_chr varchar, hivscreening_chr varchar, inhabitantcode_vchr varchar, interviewdate_dat timestamp, interviewdoctorid_chr varchar, ndb_vchr varchar, operatorid_chr varchar, qtjc_vchr varchar, seqid_int numeric, syphilisscreening_chr varchar, timesofantepartumscreening_int numeric, txl_vchr varchar, tz_vchr varchar, xcsfrq_dat timestamp, xhdbz_vchr varchar, xy_vchr varchar, yc_int numeric, yz_vchr varchar, zd_vchr varchar, zs_vchr varchar, zz_int numeric, zzjg_vchr varchar, zzyy_vchr varchar, dateoflastantepartumscreening timestamp, placeoflastantepartumscreening varchar);
alter table t_cs_againinterview_history add column if not exists antenatalscreening_chr varchar, add column if not exists fl_int numeric, add column if not exists flyc_vchr varchar, add column if not exists followupmethod_vchr varchar, add column if not exists followuppeople_vchr varchar, add column if not exists followuptime_int numeric, add column if not exists fw_vchr varchar, add column if not exists gdgd_vchr varchar, add column if not exists hbsagscreening_chr varchar, add column if not exists hivscreening_chr varchar, add column if not exists inhabitantcode_vchr varchar, add column if not exists interviewdate_dat timestamp, add column if not exists interviewdoctorid_chr varchar, add column if not exists ndb_vchr varchar, add column if not exists operatorid_chr varchar, add column if not exists qtjc_vchr varchar, add column if not exists seqid_int numeric, add column if not exists syphilisscreening_chr varchar, add column if not exists timesofantepartumscreening_int numeric, add column if not exists txl_vchr varchar, add column if not exists tz_vchr varchar, add column if not exists xcsfrq_dat timestamp, add column if not exists xhdbz_vchr varchar, add column if not exists xy_vchr varchar, add column if not exists yc_int numeric, add column if not exists yz_vchr varchar, add column if not exists zd_vchr varchar, add column if not exists zs_vchr varchar, add column if not exists zz_int numeric, add column if not exists zzjg_vchr varchar, add column if not exists zzyy_vchr varchar, add column if not exists dateoflastantepartumscreening timestamp, add column if not exists placeoflastantepartumscreening varchar;
create table if not exists t_cs_againinterviewrecord (antenatalscreening_chr varchar, createdate_dat timestamp, createdoctorid_chr varchar, deletedate_dat timestamp, deletedoctorid_chr varchar, fl_int numeric, flyc_vchr varchar, followupmethod_vchr varchar, followuppeople_vchr varchar, followuptime_int numeric, fw_vchr varchar, gdgd_vchr varchar, hbsagscreening_chr varchar, hivscreening_chr varchar, inhabitantcode_vchr varchar, interviewdate_dat timestamp, interviewdoctorid_chr varchar, lastmodifydate_dat timestamp, lastmodifydoctorid_chr varchar, ndb_vchr varchar, qtjc_vchr varchar, seqid_int numeric, status_int numeric, syphilisscreening_chr varchar, timesofantepartumscreening_int numeric, txl_vchr varchar, tz_vchr varchar, xcsfrq_dat timestamp, xhdbz_vchr varchar, xy_vchr varchar, yc_int numeric, yz_vchr varchar, zd_vchr varchar, zs_vchr varchar, zz_int numeric, zzjg_vchr varchar, zzyy_vchr varchar, dateoflastantepartumscreening timestamp, placeoflastantepartumscreening varchar);
alter table t_cs_againinterviewrecord add column if not exists antenatalscreening_chr varchar, add column if not exists createdate_dat timestamp, add column if not exists createdoctorid_chr varchar, add column if not exists deletedate_dat timestamp, add column if not exists deletedoctorid_chr varchar, add column if not exists fl_int numeric, add column if not exists flyc_vchr varchar, add column if not exists followupmethod_vchr varchar, add column if not exists followuppeople_vchr varchar, add column if not exists followuptime_int numeric, add column if not exists fw_vchr varchar, add column if not exists gdgd_vchr varchar, add column if not exists hbsagscreening_chr varchar, add column if not exists hivscreening_chr varchar, add column if not exists inhabitantcode_vchr varchar, add column if not exists interviewdate_dat timestamp, add column if not exists interviewdoctorid_chr varchar, add column if not exists lastmodifydate_dat timestamp, add column if not exists lastmodifydoctorid_chr varchar, add column if not exists ndb_vchr varchar, add column if not exists qtjc_vchr varchar, add column if not exists seqid_int numeric, add column if not exists status_int numeric, add column if not exists syphilisscreening_chr varchar, add column if not exists timesofantepartumscreening_int numeric, add column if not exists txl_vchr varchar, add column if not exists tz_vchr varchar, add column if not exists xcsfrq_dat timestamp, add column if not exists xhdbz_vchr varchar, add column if not exists xy_vchr varchar, add column if not exists yc_int numeric, add column if not exists yz_vchr varchar, add column if not exists zd_vchr varchar, add column if not exists zs_vchr varchar, add column if not exists zz_int numeric, add column if not exists zzjg_vchr varchar, add column if not exists zzyy_vchr varchar, add column if not exists dateoflastantepartumscreening timestamp, add column if not exists placeoflastantepartumscreening varchar;
create table if not exists t_cs_allergic (allergicdate_dat timestamp, allergicremedy_vchr varchar, inhabitantcode_chr varchar, modify_dat timestamp, remark_vchr varchar, seqid_int numeric, status_int numeric);
alter table t_cs_allergic add column if not exists allergicdate_dat timestamp, add column if not exists allergicremedy_vchr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists modify_dat timestamp, add column if not exists remark_vchr varchar, add column if not exists seqid_int numeric, add column if not exists status_int numeric;
create table if not exists t_cs_anomalysituation (inhabitantcode_chr varchar, lywmcomplication_int numeric, lywmdeathcause_int numeric, lywmdeathcause_vchr varchar, lywmdeathdate_dat timestamp, lywmdeathplace_int numeric, modify_dat timestamp, neonatalcomplication_chr varchar, neonataldeathdiagnose_vchr varchar, pregnancyno_int numeric, seqid_int numeric, status_int numeric, type_int numeric, neonataldeathdate timestamp);
alter table t_cs_anomalysituation add column if not exists inhabitantcode_chr varchar, add column if not exists lywmcomplication_int numeric, add column if not exists lywmdeathcause_int numeric, add column if not exists lywmdeathcause_vchr varchar, add column if not exists lywmdeathdate_dat timestamp, add column if not exists lywmdeathplace_int numeric, add column if not exists modify_dat timestamp, add column if not exists neonatalcomplication_chr varchar, add column if not exists neonataldeathdiagnose_vchr varchar, add column if not exists pregnancyno_int numeric, add column if not exists seqid_int numeric, add column if not exists status_int numeric, add column if not exists type_int numeric, add column if not exists neonataldeathdate timestamp;
create table if not exists t_cs_anomalysituation_history (inhabitantcode_chr varchar, lywmcomplication_int numeric, lywmdeathcause_int numeric, lywmdeathcause_vchr varchar, lywmdeathdate_dat timestamp, lywmdeathplace_int numeric, neonatalcomplication_chr varchar, neonataldeathdiagnose_vchr varchar, operatorid_chr varchar, pregnancyno_int numeric, seqid_int numeric, neonataldeathdate timestamp);
alter table t_cs_anomalysituation_history add column if not exists inhabitantcode_chr varchar, add column if not exists lywmcomplication_int numeric, add column if not exists lywmdeathcause_int numeric, add column if not exists lywmdeathcause_vchr varchar, add column if not exists lywmdeathdate_dat timestamp, add column if not exists lywmdeathplace_int numeric, add column if not exists neonatalcomplication_chr varchar, add column if not exists neonataldeathdiagnose_vchr varchar, add column if not exists operatorid_chr varchar, add column if not exists pregnancyno_int numeric, add column if not exists seqid_int numeric, add column if not exists neonataldeathdate timestamp;
create table if not exists t_cs_antepartumcheck (bodyweight_int numeric, bpssd_vchr varchar, checkdate_dat timestamp, checker_chr varchar, checkunit_vchr varchar, contractionbaro_int numeric, dangerfactor_vchr varchar, diastolebaro_int numeric, disposal_vchr varchar, dropsy_vchr varchar, embryoinspect_vchr varchar, engagement_vchr varchar, fetalheart_int numeric, fetusposition_vchr varchar, inhabitantcode_chr varchar, lispacs_vchr varchar, measurement_int numeric, modify_dat timestamp, pregnancycycle2_int numeric, pregnancycycle_int numeric, pregnancyno_int numeric, reservationdate_dat timestamp, seqid_int numeric, status_int numeric, urineprotein_vchr varchar, uterushighhomo_int numeric);
alter table t_cs_antepartumcheck add column if not exists bodyweight_int numeric, add column if not exists bpssd_vchr varchar, add column if not exists checkdate_dat timestamp, add column if not exists checker_chr varchar, add column if not exists checkunit_vchr varchar, add column if not exists contractionbaro_int numeric, add column if not exists dangerfactor_vchr varchar, add column if not exists diastolebaro_int numeric, add column if not exists disposal_vchr varchar, add column if not exists dropsy_vchr varchar, add column if not exists embryoinspect_vchr varchar, add column if not exists engagement_vchr varchar, add column if not exists fetalheart_int numeric, add column if not exists fetusposition_vchr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists lispacs_vchr varchar, add column if not exists measurement_int numeric, add column if not exists modify_dat timestamp, add column if not exists pregnancycycle2_int numeric, add column if not exists pregnancycycle_int numeric, add column if not exists pregnancyno_int numeric, add column if not exists reservationdate_dat timestamp, add column if not exists seqid_int numeric, add column if not exists status_int numeric, add column if not exists urineprotein_vchr varchar, add column if not exists uterushighhomo_int numeric;
create table if not exists t_cs_antepartumcheck_history (bodyweight_int numeric, bpssd_vchr varchar, checkdate_dat timestamp, checker_chr varchar, checkunit_vchr varchar, contractionbaro_int numeric, dangerfactor_vchr varchar, diastolebaro_int numeric, disposal_vchr varchar, dropsy_vchr varchar, embryoinspect_vchr varchar, engagement_vchr varchar, fetalheart_int numeric, fetusposition_vchr varchar, inhabitantcode_chr varchar, lispacs_vchr varchar, measurement_int numeric, operatorid_chr varchar, pregnancycycle2_int numeric, pregnancycycle_int numeric, pregnancyno_int numeric, reservationdate_dat timestamp, seqid_int numeric, urineprotein_vchr varchar, uterushighhomo_int numeric);
alter table t_cs_antepartumcheck_history add column if not exists bodyweight_int numeric, add column if not exists bpssd_vchr varchar, add column if not exists checkdate_dat timestamp, add column if not exists checker_chr varchar, add column if not exists checkunit_vchr varchar, add column if not exists contractionbaro_int numeric, add column if not exists dangerfactor_vchr varchar, add column if not exists diastolebaro_int numeric, add column if not exists disposal_vchr varchar, add column if not exists dropsy_vchr varchar, add column if not exists embryoinspect_vchr varchar, add column if not exists engagement_vchr varchar, add column if not exists fetalheart_int numeric, add column if not exists fetusposition_vchr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists lispacs_vchr varchar, add column if not exists measurement_int numeric, add column if not exists operatorid_chr varchar, add column if not exists pregnancycycle2_int numeric, add column if not exists pregnancycycle_int numeric, add column if not exists pregnancyno_int numeric, add column if not exists reservationdate_dat timestamp, add column if not exists seqid_int numeric, add column if not exists urineprotein_vchr varchar, add column if not exists uterushighhomo_int numeric;
create table if not exists t_cs_areadivide (communitycode_vchr varchar, dividecode_vchr varchar, statistics_chr varchar);
alter table t_cs_areadivide add column if not exists communitycode_vchr varchar, add column if not exists dividecode_vchr varchar, add column if not exists statistics_chr varchar;
create table if not exists t_cs_bacterin (bacterinbyname_vchr varchar, bacterincode_chr varchar, bacterinname_vchr varchar, bacterinorder_int numeric, bacterintype_vchr varchar, basecount_int numeric, baseeligibility_int numeric, basetwelve_int numeric, color_vchr varchar, combinebacter_chr varchar, compositor2_int numeric, compositor33_int numeric, dosage_int numeric, dosageunits_int numeric, endmonth_int numeric, englishname_vchr varchar, enhancecount_int numeric, enhancetwelve_int numeric, hasotherbacterin_int numeric, inoculateorder_int numeric, intime_int numeric, isbespoken_int numeric, ischangescheme_int numeric, isdefaultfree_int numeric, isfree_int numeric, ismanage_int numeric, isstat_int numeric, isworkofbrush_int numeric, linetype_vchr varchar, modify_dat timestamp, mustbasemoney_int numeric, mustenhancemoney_int numeric, notgenusbespoke_int numeric, noticeinoculator_int numeric, notmustbasemoney_int numeric, notmustenhancemoney_int numeric, ordertwelve_int numeric, otherbacterinorder_int numeric, parallelismcoding_chr varchar, property_int numeric, remark_vchr varchar, reportformssoft_int numeric, seqid_int numeric, servicecharge_int numeric, setstakeout_int numeric, stattwelve_int numeric, status_int numeric);
alter table t_cs_bacterin add column if not exists bacterinbyname_vchr varchar, add column if not exists bacterincode_chr varchar, add column if not exists bacterinname_vchr varchar, add column if not exists bacterinorder_int numeric, add column if not exists bacterintype_vchr varchar, add column if not exists basecount_int numeric, add column if not exists baseeligibility_int numeric, add column if not exists basetwelve_int numeric, add column if not exists color_vchr varchar, add column if not exists combinebacter_chr varchar, add column if not exists compositor2_int numeric, add column if not exists compositor33_int numeric, add column if not exists dosage_int numeric, add column if not exists dosageunits_int numeric, add column if not exists endmonth_int numeric, add column if not exists englishname_vchr varchar, add column if not exists enhancecount_int numeric, add column if not exists enhancetwelve_int numeric, add column if not exists hasotherbacterin_int numeric, add column if not exists inoculateorder_int numeric, add column if not exists intime_int numeric, add column if not exists isbespoken_int numeric, add column if not exists ischangescheme_int numeric, add column if not exists isdefaultfree_int numeric, add column if not exists isfree_int numeric, add column if not exists ismanage_int numeric, add column if not exists isstat_int numeric, add column if not exists isworkofbrush_int numeric, add column if not exists linetype_vchr varchar, add column if not exists modify_dat timestamp, add column if not exists mustbasemoney_int numeric, add column if not exists mustenhancemoney_int numeric, add column if not exists notgenusbespoke_int numeric, add column if not exists noticeinoculator_int numeric, add column if not exists notmustbasemoney_int numeric, add column if not exists notmustenhancemoney_int numeric, add column if not exists ordertwelve_int numeric, add column if not exists otherbacterinorder_int numeric, add column if not exists parallelismcoding_chr varchar, add column if not exists property_int numeric, add column if not exists remark_vchr varchar, add column if not exists reportformssoft_int numeric, add column if not exists seqid_int numeric, add column if not exists servicecharge_int numeric, add column if not exists setstakeout_int numeric, add column if not exists stattwelve_int numeric, add column if not exists status_int numeric;
create table if not exists t_cs_bloodhistory (bloodaddress_vchr varchar, blooddate_dat timestamp, bloodreason_vchr varchar, inhabitantcode_chr varchar, modify_dat timestamp, remark_vchr varchar, seqid_int numeric, status_int numeric);
alter table t_cs_bloodhistory add column if not exists bloodaddress_vchr varchar, add column if not exists blooddate_dat timestamp, add column if not exists bloodreason_vchr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists modify_dat timestamp, add column if not exists remark_vchr varchar, add column if not exists seqid_int numeric, add column if not exists status_int numeric;
create table if not exists t_cs_builtcopiesrecord (annexexamination_vchr varchar, cervisexamination_vchr varchar, corpusexamination_vchr varchar, cshighrisk_chr varchar, cshighriskyb_vchr varchar, cshighriskyz_vchr varchar, dateofbuildingabook_dat timestamp, diastolicpressure_int numeric, diseasehistory_chr varchar, diseasehistoryother_vchr varchar, familydiseasehistory_chr varchar, gravidity_int numeric, guideidea_chr varchar, guideideaother_vchr varchar, heart_vchr varchar, height_int numeric, hivscreening_chr varchar, husbandbloodtype_chr varchar, husbandmch_int numeric, husbandmcv_int numeric, inducedabortion_int numeric, inhabitantcode_vchr varchar, jcjgcqsc_vchr varchar, jcjgcqzd_vchr varchar, jcjghbv_vchr varchar, jcjghiv_vchr varchar, jcjgrpr_vchr varchar, jcjgtssc_vchr varchar, jcyz_vchr varchar, jcyzcqsc_vchr varchar, jcyzcqzd_vchr varchar, jcyzhbv_vchr varchar, jcyzhiv_vchr varchar, jcyzrpr_vchr varchar, jcyztssc_vchr varchar, kidney_vchr varchar, lastmenstrualdate_dat timestamp, leucorrheanormal_vchr varchar, liver_vchr varchar, lung_vchr varchar, maternalbloodtype_chr varchar, maternalmch_int numeric, maternalmcv_int numeric, menstrualcycle_int numeric, menstrualhistory_int numeric, menstrualperiod_int numeric, modify_dat timestamp, nameofhusband_vchr varchar, parity_int numeric, pregnancy_int numeric, residefromdate_dat timestamp, restplacecity_vchr varchar, restplacecounty_vchr varchar, restplacehausnummer_vchr varchar, restplaceprovince_vchr varchar, restplaceroom_vchr varchar, restplacetown_vchr varchar, restplacevillage_vchr varchar, seqid_int numeric, spontaneousabortion_int numeric, status_int numeric, survival_int numeric, systolicpressure_int numeric, unitofbuildingabook_vchr varchar, urineprotein_vchr varchar, vagianlexamination_vchr varchar, vulvasexamination_vchr varchar, weight_int numeric, zfhkcity_vchr varchar, zfhkcounty_vchr varchar, zfhkhausnummer_vchr varchar, zfhkprovince_vchr varchar, zfhktown_vchr varchar, zfhkvillage_vchr varchar, zyjcyz_int numeric, abnormalreproductiehistory varchar, expecteddateofconfinement timestamp, familydiseasehistoryother varchar, isabnormalreproductie varchar, maternalhemachrome varchar, personofbuildingabook varchar, pregnancyabnormality varchar, pregnancyabnormalityother varchar);
alter table t_cs_builtcopiesrecord add column if not exists annexexamination_vchr varchar, add column if not exists cervisexamination_vchr varchar, add column if not exists corpusexamination_vchr varchar, add column if not exists cshighrisk_chr varchar, add column if not exists cshighriskyb_vchr varchar, add column if not exists cshighriskyz_vchr varchar, add column if not exists dateofbuildingabook_dat timestamp, add column if not exists diastolicpressure_int numeric, add column if not exists diseasehistory_chr varchar, add column if not exists diseasehistoryother_vchr varchar, add column if not exists familydiseasehistory_chr varchar, add column if not exists gravidity_int numeric, add column if not exists guideidea_chr varchar, add column if not exists guideideaother_vchr varchar, add column if not exists heart_vchr varchar, add column if not exists height_int numeric, add column if not exists hivscreening_chr varchar, add column if not exists husbandbloodtype_chr varchar, add column if not exists husbandmch_int numeric, add column if not exists husbandmcv_int numeric, add column if not exists inducedabortion_int numeric, add column if not exists inhabitantcode_vchr varchar, add column if not exists jcjgcqsc_vchr varchar, add column if not exists jcjgcqzd_vchr varchar, add column if not exists jcjghbv_vchr varchar, add column if not exists jcjghiv_vchr varchar, add column if not exists jcjgrpr_vchr varchar, add column if not exists jcjgtssc_vchr varchar, add column if not exists jcyz_vchr varchar, add column if not exists jcyzcqsc_vchr varchar, add column if not exists jcyzcqzd_vchr varchar, add column if not exists jcyzhbv_vchr varchar, add column if not exists jcyzhiv_vchr varchar, add column if not exists jcyzrpr_vchr varchar, add column if not exists jcyztssc_vchr varchar, add column if not exists kidney_vchr varchar, add column if not exists lastmenstrualdate_dat timestamp, add column if not exists leucorrheanormal_vchr varchar, add column if not exists liver_vchr varchar, add column if not exists lung_vchr varchar, add column if not exists maternalbloodtype_chr varchar, add column if not exists maternalmch_int numeric, add column if not exists maternalmcv_int numeric, add column if not exists menstrualcycle_int numeric, add column if not exists menstrualhistory_int numeric, add column if not exists menstrualperiod_int numeric, add column if not exists modify_dat timestamp, add column if not exists nameofhusband_vchr varchar, add column if not exists parity_int numeric, add column if not exists pregnancy_int numeric, add column if not exists residefromdate_dat timestamp, add column if not exists restplacecity_vchr varchar, add column if not exists restplacecounty_vchr varchar, add column if not exists restplacehausnummer_vchr varchar, add column if not exists restplaceprovince_vchr varchar, add column if not exists restplaceroom_vchr varchar, add column if not exists restplacetown_vchr varchar, add column if not exists restplacevillage_vchr varchar, add column if not exists seqid_int numeric, add column if not exists spontaneousabortion_int numeric, add column if not exists status_int numeric, add column if not exists survival_int numeric, add column if not exists systolicpressure_int numeric, add column if not exists unitofbuildingabook_vchr varchar, add column if not exists urineprotein_vchr varchar, add column if not exists vagianlexamination_vchr varchar, add column if not exists vulvasexamination_vchr varchar, add column if not exists weight_int numeric, add column if not exists zfhkcity_vchr varchar, add column if not exists zfhkcounty_vchr varchar, add column if not exists zfhkhausnummer_vchr varchar, add column if not exists zfhkprovince_vchr varchar, add column if not exists zfhktown_vchr varchar, add column if not exists zfhkvillage_vchr varchar, add column if not exists zyjcyz_int numeric, add column if not exists abnormalreproductiehistory varchar, add column if not exists expecteddateofconfinement timestamp, add column if not exists familydiseasehistoryother varchar, add column if not exists isabnormalreproductie varchar, add column if not exists maternalhemachrome varchar, add column if not exists personofbuildingabook varchar, add column if not exists pregnancyabnormality varchar, add column if not exists pregnancyabnormalityother varchar;
create table if not exists t_cs_builtcopiesrecord_history (annexexamination_vchr varchar, cervisexamination_vchr varchar, corpusexamination_vchr varchar, cshighrisk_chr varchar, cshighriskyb_vchr varchar, cshighriskyz_vchr varchar, dateofbuildingabook_dat timestamp, diastolicpressure_int numeric, diseasehistory_chr varchar, diseasehistoryother_vchr varchar, familydiseasehistory_chr varchar, gravidity_int numeric, guideidea_chr varchar, guideideaother_vchr varchar, heart_vchr varchar, height_int numeric, hivscreening_chr varchar, husbandbloodtype_chr varchar, husbandmch_int numeric, husbandmcv_int numeric, inducedabortion_int numeric, inhabitantcode_vchr varchar, jcjgcqsc_vchr varchar, jcjgcqzd_vchr varchar, jcjghbv_vchr varchar, jcjghiv_vchr varchar, jcjgrpr_vchr varchar, jcjgtssc_vchr varchar, jcyz_vchr varchar, jcyzcqsc_vchr varchar, jcyzcqzd_vchr varchar, jcyzhbv_vchr varchar, jcyzhiv_vchr varchar, jcyzrpr_vchr varchar, jcyztssc_vchr varchar, kidney_vchr varchar, lastmenstrualdate_dat timestamp, leucorrheanormal_vchr varchar, liver_vchr varchar, lung_vchr varchar, maternalbloodtype_chr varchar, maternalmch_int numeric, maternalmcv_int numeric, menstrualcycle_int numeric, menstrualhistory_int numeric, menstrualperiod_int numeric, nameofhusband_vchr varchar, operatedate_dat timestamp, operatorid_chr varchar, parity_int numeric, pregnancy_int numeric, residefromdate_dat timestamp, restplacecity_vchr varchar, restplacecounty_vchr varchar, restplacehausnummer_vchr varchar, restplaceprovince_vchr varchar, restplaceroom_vchr varchar, restplacetown_vchr varchar, restplacevillage_vchr varchar, seqid_int numeric, spontaneousabortion_int numeric, status_int numeric, survival_int numeric, systolicpressure_int numeric, unitofbuildingabook_vchr varchar, urineprotein_vchr varchar, vagianlexamination_vchr varchar, vulvasexamination_vchr varchar, weight_int numeric, zfhkcity_vchr varchar, zfhkcounty_vchr varchar, zfhkhausnummer_vchr varchar, zfhkprovince_vchr varchar, zfhktown_vchr varchar, zfhkvillage_vchr varchar, zyjcyz_int numeric, abnormalreproductiehistory varchar, expecteddateofconfinement timestamp, familydiseasehistoryother varchar, isabnormalreproductie varchar, maternalhemachrome varchar, personofbuildingabook varchar, pregnancyabnormality varchar, pregnancyabnormalityother varchar);
alter table t_cs_builtcopiesrecord_history add column if not exists annexexamination_vchr varchar, add column if not exists cervisexamination_vchr varchar, add column if not exists corpusexamination_vchr varchar, add column if not exists cshighrisk_chr varchar, add column if not exists cshighriskyb_vchr varchar, add column if not exists cshighriskyz_vchr varchar, add column if not exists dateofbuildingabook_dat timestamp, add column if not exists diastolicpressure_int numeric, add column if not exists diseasehistory_chr varchar, add column if not exists diseasehistoryother_vchr varchar, add column if not exists familydiseasehistory_chr varchar, add column if not exists gravidity_int numeric, add column if not exists guideidea_chr varchar, add column if not exists guideideaother_vchr varchar, add column if not exists heart_vchr varchar, add column if not exists height_int numeric, add column if not exists hivscreening_chr varchar, add column if not exists husbandbloodtype_chr varchar, add column if not exists husbandmch_int numeric, add column if not exists husbandmcv_int numeric, add column if not exists inducedabortion_int numeric, add column if not exists inhabitantcode_vchr varchar, add column if not exists jcjgcqsc_vchr varchar, add column if not exists jcjgcqzd_vchr varchar, add column if not exists jcjghbv_vchr varchar, add column if not exists jcjghiv_vchr varchar, add column if not exists jcjgrpr_vchr varchar, add column if not exists jcjgtssc_vchr varchar, add column if not exists jcyz_vchr varchar, add column if not exists jcyzcqsc_vchr varchar, add column if not exists jcyzcqzd_vchr varchar, add column if not exists jcyzhbv_vchr varchar, add column if not exists jcyzhiv_vchr varchar, add column if not exists jcyzrpr_vchr varchar, add column if not exists jcyztssc_vchr varchar, add column if not exists kidney_vchr varchar, add column if not exists lastmenstrualdate_dat timestamp, add column if not exists leucorrheanormal_vchr varchar, add column if not exists liver_vchr varchar, add column if not exists lung_vchr varchar, add column if not exists maternalbloodtype_chr varchar, add column if not exists maternalmch_int numeric, add column if not exists maternalmcv_int numeric, add column if not exists menstrualcycle_int numeric, add column if not exists menstrualhistory_int numeric, add column if not exists menstrualperiod_int numeric, add column if not exists nameofhusband_vchr varchar, add column if not exists operatedate_dat timestamp, add column if not exists operatorid_chr varchar, add column if not exists parity_int numeric, add column if not exists pregnancy_int numeric, add column if not exists residefromdate_dat timestamp, add column if not exists restplacecity_vchr varchar, add column if not exists restplacecounty_vchr varchar, add column if not exists restplacehausnummer_vchr varchar, add column if not exists restplaceprovince_vchr varchar, add column if not exists restplaceroom_vchr varchar, add column if not exists restplacetown_vchr varchar, add column if not exists restplacevillage_vchr varchar, add column if not exists seqid_int numeric, add column if not exists spontaneousabortion_int numeric, add column if not exists status_int numeric, add column if not exists survival_int numeric, add column if not exists systolicpressure_int numeric, add column if not exists unitofbuildingabook_vchr varchar, add column if not exists urineprotein_vchr varchar, add column if not exists vagianlexamination_vchr varchar, add column if not exists vulvasexamination_vchr varchar, add column if not exists weight_int numeric, add column if not exists zfhkcity_vchr varchar, add column if not exists zfhkcounty_vchr varchar, add column if not exists zfhkhausnummer_vchr varchar, add column if not exists zfhkprovince_vchr varchar, add column if not exists zfhktown_vchr varchar, add column if not exists zfhkvillage_vchr varchar, add column if not exists zyjcyz_int numeric, add column if not exists abnormalreproductiehistory varchar, add column if not exists expecteddateofconfinement timestamp, add column if not exists familydiseasehistoryother varchar, add column if not exists isabnormalreproductie varchar, add column if not exists maternalhemachrome varchar, add column if not exists personofbuildingabook varchar, add column if not exists pregnancyabnormality varchar, add column if not exists pregnancyabnormalityother varchar;
create table if not exists t_cs_cerebrovascular (bodygrade_int numeric, bodygradedactivity_chr varchar, bodygradedeat_chr varchar, bodygradedresult_vchr varchar, bodygradedstool_chr varchar, bodygradedwash_chr varchar, bodygradedwear_chr varchar, bodyspiritgraderesult_vchr varchar, doctorid_chr varchar, inhabitantid_chr varchar, mainseqid_int numeric, modify_dat timestamp, recorddate_dat timestamp, seqid_int numeric, spiritgrade_int numeric, spiritgradedcooperate_chr varchar, spiritgradeddirectional_chr varchar, spiritgradedmemory_chr varchar, spiritgradedresult_vchr varchar, spiritgradedtalk_chr varchar, spiritgradedunease_chr varchar, status_int numeric, totalgrade_int numeric);
alter table t_cs_cerebrovascular add column if not exists bodygrade_int numeric, add column if not exists bodygradedactivity_chr varchar, add column if not exists bodygradedeat_chr varchar, add column if not exists bodygradedresult_vchr varchar, add column if not exists bodygradedstool_chr varchar, add column if not exists bodygradedwash_chr varchar, add column if not exists bodygradedwear_chr varchar, add column if not exists bodyspiritgraderesult_vchr varchar, add column if not exists doctorid_chr varchar, add column if not exists inhabitantid_chr varchar, add column if not exists mainseqid_int numeric, add column if not exists modify_dat timestamp, add column if not exists recorddate_dat timestamp, add column if not exists seqid_int numeric, add column if not exists spiritgrade_int numeric, add column if not exists spiritgradedcooperate_chr varchar, add column if not exists spiritgradeddirectional_chr varchar, add column if not exists spiritgradedmemory_chr varchar, add column if not exists spiritgradedresult_vchr varchar, add column if not exists spiritgradedtalk_chr varchar, add column if not exists spiritgradedunease_chr varchar, add column if not exists status_int numeric, add column if not exists totalgrade_int numeric;
create table if not exists t_cs_cerebrovascular_history (bodygrade_int numeric, bodygradedactivity_chr varchar, bodygradedeat_chr varchar, bodygradedresult_vchr varchar, bodygradedstool_chr varchar, bodygradedwash_chr varchar, bodygradedwear_chr varchar, bodyspiritgraderesult_vchr varchar, doctorid_chr varchar, inhabitantid_chr varchar, mainseqid_int numeric, operatorid_chr varchar, recorddate_dat timestamp, seqid_int numeric, spiritgrade_int numeric, spiritgradedcooperate_chr varchar, spiritgradeddirectional_chr varchar, spiritgradedmemory_chr varchar, spiritgradedresult_vchr varchar, spiritgradedtalk_chr varchar, spiritgradedunease_chr varchar, totalgrade_int numeric);
alter table t_cs_cerebrovascular_history add column if not exists bodygrade_int numeric, add column if not exists bodygradedactivity_chr varchar, add column if not exists bodygradedeat_chr varchar, add column if not exists bodygradedresult_vchr varchar, add column if not exists bodygradedstool_chr varchar, add column if not exists bodygradedwash_chr varchar, add column if not exists bodygradedwear_chr varchar, add column if not exists bodyspiritgraderesult_vchr varchar, add column if not exists doctorid_chr varchar, add column if not exists inhabitantid_chr varchar, add column if not exists mainseqid_int numeric, add column if not exists operatorid_chr varchar, add column if not exists recorddate_dat timestamp, add column if not exists seqid_int numeric, add column if not exists spiritgrade_int numeric, add column if not exists spiritgradedcooperate_chr varchar, add column if not exists spiritgradeddirectional_chr varchar, add column if not exists spiritgradedmemory_chr varchar, add column if not exists spiritgradedresult_vchr varchar, add column if not exists spiritgradedtalk_chr varchar, add column if not exists spiritgradedunease_chr varchar, add column if not exists totalgrade_int numeric;
create table if not exists t_cs_chdvisit_history (acceptmanage_int numeric, chdsymptom_chr varchar, chdsymptom_vchr varchar, complication_chr varchar, doctoradvice_check_chr varchar, doctoradvice_chr varchar, entryperson_vchr varchar, inhabitantcode_chr varchar, nextrecordate_dat timestamp, nondrugtherapy_chr varchar, operatorid_chr varchar, recorddate_dat timestamp, recorddocname_vchr varchar, referrals_int numeric, referralsaim_chr varchar, referralsaim_vchr varchar, referralsorganiz_vchr varchar, referralsreason_vchr varchar, seqid_int numeric, sign_blutdruck_dbp_vchr varchar, sign_blutdruck_sbp_vchr varchar, sign_breathe_vchr varchar, sign_pulstar_vchr varchar, takemedicine_chr varchar, takemedicine_reason_chr varchar, takemedicine_reason_vchr varchar, visitclassify_int numeric, visittype_int numeric);
alter table t_cs_chdvisit_history add column if not exists acceptmanage_int numeric, add column if not exists chdsymptom_chr varchar, add column if not exists chdsymptom_vchr varchar, add column if not exists complication_chr varchar, add column if not exists doctoradvice_check_chr varchar, add column if not exists doctoradvice_chr varchar, add column if not exists entryperson_vchr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists nextrecordate_dat timestamp, add column if not exists nondrugtherapy_chr varchar, add column if not exists operatorid_chr varchar, add column if not exists recorddate_dat timestamp, add column if not exists recorddocname_vchr varchar, add column if not exists referrals_int numeric, add column if not exists referralsaim_chr varchar, add column if not exists referralsaim_vchr varchar, add column if not exists referralsorganiz_vchr varchar, add column if not exists referralsreason_vchr varchar, add column if not exists seqid_int numeric, add column if not exists sign_blutdruck_dbp_vchr varchar, add column if not exists sign_blutdruck_sbp_vchr varchar, add column if not exists sign_breathe_vchr varchar, add column if not exists sign_pulstar_vchr varchar, add column if not exists takemedicine_chr varchar, add column if not exists takemedicine_reason_chr varchar, add column if not exists takemedicine_reason_vchr varchar, add column if not exists visitclassify_int numeric, add column if not exists visittype_int numeric;
create table if not exists t_cs_chdvisitrecord (acceptmanage_int numeric, chdsymptom_chr varchar, chdsymptom_vchr varchar, complication_chr varchar, doctoradvice_check_chr varchar, doctoradvice_chr varchar, entryperson_vchr varchar, inhabitantcode_chr varchar, modify_dat timestamp, nextrecordate_dat timestamp, nondrugtherapy_chr varchar, recorddate_dat timestamp, recorddocname_vchr varchar, referrals_int numeric, referralsaim_chr varchar, referralsaim_vchr varchar, referralsorganiz_vchr varchar, referralsreason_vchr varchar, seqid_int numeric, sign_blutdruck_dbp_vchr varchar, sign_blutdruck_sbp_vchr varchar, sign_breathe_vchr varchar, sign_pulstar_vchr varchar, status_int numeric, takemedicine_chr varchar, takemedicine_reason_chr varchar, takemedicine_reason_vchr varchar, visitclassify_int numeric, visittype_int numeric);
alter table t_cs_chdvisitrecord add column if not exists acceptmanage_int numeric, add column if not exists chdsymptom_chr varchar, add column if not exists chdsymptom_vchr varchar, add column if not exists complication_chr varchar, add column if not exists doctoradvice_check_chr varchar, add column if not exists doctoradvice_chr varchar, add column if not exists entryperson_vchr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists modify_dat timestamp, add column if not exists nextrecordate_dat timestamp, add column if not exists nondrugtherapy_chr varchar, add column if not exists recorddate_dat timestamp, add column if not exists recorddocname_vchr varchar, add column if not exists referrals_int numeric, add column if not exists referralsaim_chr varchar, add column if not exists referralsaim_vchr varchar, add column if not exists referralsorganiz_vchr varchar, add column if not exists referralsreason_vchr varchar, add column if not exists seqid_int numeric, add column if not exists sign_blutdruck_dbp_vchr varchar, add column if not exists sign_blutdruck_sbp_vchr varchar, add column if not exists sign_breathe_vchr varchar, add column if not exists sign_pulstar_vchr varchar, add column if not exists status_int numeric, add column if not exists takemedicine_chr varchar, add column if not exists takemedicine_reason_chr varchar, add column if not exists takemedicine_reason_vchr varchar, add column if not exists visitclassify_int numeric, add column if not exists visittype_int numeric;
create table if not exists t_cs_chdvisitrecord_drug (drugdate_vchr varchar, drugdoseones_vchr varchar, drugname_vchr varchar, drugreactions_int numeric, drugreactions_vchr varchar, druguseage_vchr varchar, drupdoseunit_vchr varchar, drupfrequency_vchr varchar, inhabitantcode_chr varchar, modify_dat timestamp, seqdrugid_int numeric, seqid_int numeric, status_int numeric, drugdosetotal_vhcr varchar);
alter table t_cs_chdvisitrecord_drug add column if not exists drugdate_vchr varchar, add column if not exists drugdoseones_vchr varchar, add column if not exists drugname_vchr varchar, add column if not exists drugreactions_int numeric, add column if not exists drugreactions_vchr varchar, add column if not exists druguseage_vchr varchar, add column if not exists drupdoseunit_vchr varchar, add column if not exists drupfrequency_vchr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists modify_dat timestamp, add column if not exists seqdrugid_int numeric, add column if not exists seqid_int numeric, add column if not exists status_int numeric, add column if not exists drugdosetotal_vhcr varchar;
create table if not exists t_cs_checkclass (classname_vchr varchar, remark_vchr varchar, seqid_int numeric, status_int numeric);
alter table t_cs_checkclass add column if not exists classname_vchr varchar, add column if not exists remark_vchr varchar, add column if not exists seqid_int numeric, add column if not exists status_int numeric;
create table if not exists t_cs_checkinhabitant (checkdate_dat timestamp, checkedtype_chr varchar, checkother_vchr varchar, checkresult_vchr varchar, checkschemeid_chr varchar, communitycode_chr varchar, communityname_vchr varchar, diseaseicd_vchr varchar, diseasename_vchr varchar, inhabitantid_vchr varchar, istrack_chr varchar, linkaddress_vchr varchar, modify_dat timestamp, opinion_vchr varchar, seqid_int numeric, status_int numeric, treatment_vchr varchar, checkdoctorid varchar);
alter table t_cs_checkinhabitant add column if not exists checkdate_dat timestamp, add column if not exists checkedtype_chr varchar, add column if not exists checkother_vchr varchar, add column if not exists checkresult_vchr varchar, add column if not exists checkschemeid_chr varchar, add column if not exists communitycode_chr varchar, add column if not exists communityname_vchr varchar, add column if not exists diseaseicd_vchr varchar, add column if not exists diseasename_vchr varchar, add column if not exists inhabitantid_vchr varchar, add column if not exists istrack_chr varchar, add column if not exists linkaddress_vchr varchar, add column if not exists modify_dat timestamp, add column if not exists opinion_vchr varchar, add column if not exists seqid_int numeric, add column if not exists status_int numeric, add column if not exists treatment_vchr varchar, add column if not exists checkdoctorid varchar;
create table if not exists t_cs_checkitem (classid_int numeric, itemname_vchr varchar, itemunit_vchr varchar, remark_vchr varchar, seqid_int numeric, status_int numeric, checkdoctorid varchar);
alter table t_cs_checkitem add column if not exists classid_int numeric, add column if not exists itemname_vchr varchar, add column if not exists itemunit_vchr varchar, add column if not exists remark_vchr varchar, add column if not exists seqid_int numeric, add column if not exists status_int numeric, add column if not exists checkdoctorid varchar;
create table if not exists t_cs_checkresultdetial (checkedresult_vchr varchar, checkschemeid_chr varchar, inhabitant_vchr varchar, itemid_int numeric, modify_dat timestamp, status_int numeric);
alter table t_cs_checkresultdetial add column if not exists checkedresult_vchr varchar, add column if not exists checkschemeid_chr varchar, add column if not exists inhabitant_vchr varchar, add column if not exists itemid_int numeric, add column if not exists modify_dat timestamp, add column if not exists status_int numeric;
alter table t_cs_checkscheme add column if not exists modify_dat timestamp;
create table if not exists t_cs_checkschemeitem (checkschemeid_chr varchar, itemid_int numeric, modify_dat timestamp, printorder_int numeric, seqid_int numeric, status_int numeric);
alter table t_cs_checkschemeitem add column if not exists checkschemeid_chr varchar, add column if not exists itemid_int numeric, add column if not exists modify_dat timestamp, add column if not exists printorder_int numeric, add column if not exists seqid_int numeric, add column if not exists status_int numeric;
alter table t_cs_checkschemetype add column if not exists modify_dat timestamp;
alter table t_cs_checkuprecord add column if not exists bc_int numeric, add column if not exists bc_vchr varchar, add column if not exists bdb_vchr varchar, add column if not exists bk_int numeric, add column if not exists bk_vchr varchar, add column if not exists bxb_vchr varchar, add column if not exists cl_chr varchar, add column if not exists clinicpharmacyuse_vchr varchar, add column if not exists clyc1_vchr varchar, add column if not exists clyc2_vchr varchar, add column if not exists clyc3_vchr varchar, add column if not exists clyc4_vchr varchar, add column if not exists createdate_dat timestamp, add column if not exists createdoctorid_chr varchar, add column if not exists createdoctorname_vchr varchar, add column if not exists cysj_int numeric, add column if not exists dbqx_int numeric, add column if not exists deletedate_dat timestamp, add column if not exists deleteuserid_chr varchar, add column if not exists deptsdevelopment_vchr varchar, add column if not exists diseasetreatstatus_vchr varchar, add column if not exists dlfs_vchr varchar, add column if not exists dlpl_int numeric, add column if not exists dw_vchr varchar, add column if not exists dwfhcs_int numeric, add column if not exists dwfhcs_vchr varchar, add column if not exists dwqtys_vchr varchar, add column if not exists dwwlys_vchr varchar, add column if not exists entryperson_chr varchar, add column if not exists fj_int numeric, add column if not exists fjyc_vchr varchar, add column if not exists fzjcqt_vchr varchar, add column if not exists gd_int numeric, add column if not exists gd_vchr varchar, add column if not exists gj_int numeric, add column if not exists gjtp_int numeric, add column if not exists gjtp_vchr varchar, add column if not exists gjyc_vchr varchar, add column if not exists gm_int numeric, add column if not exists gmqt_vchr varchar, add column if not exists gmzz_int numeric, add column if not exists gmzzqt_vchr varchar, add column if not exists gt_int numeric, add column if not exists gtyc_vchr varchar, add column if not exists gysz_vchr varchar, add column if not exists healthinstructorysattitude_int numeric, add column if not exists hpz_int numeric, add column if not exists hx_int numeric, add column if not exists hxp_vchr varchar, add column if not exists hxpfhcs_int numeric, add column if not exists hxpfhcs_vchr varchar, add column if not exists hxy_int numeric, add column if not exists hxyyc_vchr varchar, add column if not exists jcdlsj_int numeric, add column if not exists jhdhs_vchr varchar, add column if not exists jjnl_int numeric, add column if not exists jkpj_int numeric, add column if not exists jkzd_vchr varchar, add column if not exists jtxwsj_int numeric, add column if not exists jtzmb_vchr varchar, add column if not exists jtzy_vchr varchar, add column if not exists jyjzym_vchr varchar, add column if not exists jynl_int numeric, add column if not exists jynnsfczj_int numeric, add column if not exists kc_int numeric, add column if not exists kfxt1_vchr varchar, add column if not exists kfxt2_vchr varchar, add column if not exists ksxynl_int numeric, add column if not exists ksyjnl_int numeric, add column if not exists lbj_int numeric, add column if not exists lbjqt_vchr varchar, add column if not exists lnrjkzt_int numeric, add column if not exists lnrqgzt_int numeric, add column if not exists lnrrzgn_int numeric, add column if not exists lnrzlnl_int numeric, add column if not exists ly_int numeric, add column if not exists lyqt_vchr varchar, add column if not exists mb_int numeric, add column if not exists mcdlsj_int numeric, add column if not exists modifydate_dat timestamp, add column if not exists modifyuserid_chr varchar, add column if not exists mzbdxy_int numeric, add column if not exists mzbdxyts_int numeric, add column if not exists mzzfbz_int numeric, add column if not exists ncgqt_vchr varchar, add column if not exists ndb_vchr varchar, add column if not exists nqx_vchr varchar, add column if not exists nt_vchr varchar, add column if not exists ntt_vchr varchar, add column if not exists nwlbdb_vchr varchar, add column if not exists nxgjb_vchr varchar, add column if not exists nxgjbqt_vchr varchar, add column if not exists pd_int numeric, add column if not exists pd_vchr varchar, add column if not exists pf_int numeric, add column if not exists pfqt_vchr varchar, add column if not exists qt_vchr varchar, add column if not exists qtfhcs_int numeric, add column if not exists qtfhcs_vchr varchar, add column if not exists qtxtjb_int numeric, add column if not exists qtxtjb_vchr varchar, add column if not exists quc1_vchr varchar, add column if not exists quc2_vchr varchar, add column if not exists quc3_vchr varchar, add column if not exists quc4_vchr varchar, add column if not exists quec1_vchr varchar, add column if not exists quec2_vchr varchar, add column if not exists quec3_vchr varchar, add column if not exists quec4_vchr varchar, add column if not exists qxz_int numeric, add column if not exists qyz_int numeric, add column if not exists rx_vchr varchar, add column if not exists rxqt_vchr varchar, add column if not exists rxyl_int numeric, add column if not exists ryjl_int numeric, add column if not exists sfjj_int numeric, add column if not exists sg_int numeric, add column if not exists sjxtjb_int numeric, add column if not exists sjxtjb_vchr varchar, add column if not exists srz_int numeric, add column if not exists ssy_int numeric, add column if not exists ssyr_int numeric, add column if not exists sx_vchr varchar, add column if not exists sxfhcs_int numeric, add column if not exists sxfhcs_vchr varchar, add column if not exists szjb_vchr varchar, add column if not exists szjbqt_vchr varchar, add column if not exists szy_int numeric, add column if not exists szyr_int numeric, add column if not exists tbz_int numeric, add column if not exists thxhdb_int numeric, add column if not exists tl_int numeric, add column if not exists tsz_int numeric, add column if not exists tunw_int numeric, add column if not exists tw_int numeric, add column if not exists tz_int numeric, add column if not exists tzx_int numeric, add column if not exists tzzs_int numeric, add column if not exists withct_int numeric, add column if not exists withfzjc_int numeric, add column if not exists wlfhcs_int numeric, add column if not exists wlfhcs_vchr varchar, add column if not exists wxyskz_vchr varchar, add column if not exists wxyskzqt_vchr varchar, add column if not exists wy_int numeric, add column if not exists wyyc_vchr varchar, add column if not exists xbxxp_int numeric, add column if not exists xbxxp_vchr varchar, add column if not exists xcgqt_vchr varchar, add column if not exists xdt_int numeric, add column if not exists xdt_vchr varchar, add column if not exists xgjb_vchr varchar, add column if not exists xgjbqt_vchr varchar, add column if not exists xhdb_vchr varchar, add column if not exists xjnd_vchr varchar, add column if not exists xl2_int numeric, add column if not exists xl_int numeric, add column if not exists xnnd_vchr varchar, add column if not exists xnsd_vchr varchar, add column if not exists xqdmdzdbdgc_vchr varchar, add column if not exists xqgbzam_vchr varchar, add column if not exists xqgczam_vchr varchar, add column if not exists xqgmdzdbdgc_vchr varchar, add column if not exists xqjg_vchr varchar, add column if not exists xxb_vchr varchar, add column if not exists xyz_int numeric, add column if not exists xyzk_int numeric, add column if not exists xzjb_vchr varchar, add column if not exists xzjbqt_vchr varchar, add column if not exists xzsz_int numeric, add column if not exists yand_int numeric, add column if not exists yand_vchr varchar, add column if not exists yb_int numeric, add column if not exists ybjb_vchr varchar, add column if not exists ybjbqt_vchr varchar, add column if not exists yc1_vchr varchar, add column if not exists yc2_vchr varchar, add column if not exists yc3_vchr varchar, add column if not exists yc4_vchr varchar, add column if not exists yd_int numeric, add column if not exists ydgn_int numeric, add column if not exists ydxzy_int numeric, add column if not exists ydxzy_vchr varchar, add column if not exists ydyc_vchr varchar, add column if not exists yinxz_int numeric, add column if not exists yjpl_int numeric, add column if not exists yjzl_vchr varchar, add column if not exists yjzlqt_vchr varchar, add column if not exists ysxg_vchr varchar, add column if not exists yt_int numeric, add column if not exists yt_vchr varchar, add column if not exists ytwbz_int numeric, add column if not exists yw_int numeric, add column if not exists yxgybmky_int numeric, add column if not exists yxz_int numeric, add column if not exists yyjzsl_int numeric, add column if not exists yysl_int numeric, add column if not exists yyzf_int numeric, add column if not exists zbdmbd_int numeric, add column if not exists zdgc_vchr varchar, add column if not exists zdhs_vchr varchar, add column if not exists zlzf_int numeric, add column if not exists zy_int numeric, add column if not exists zy_vchr varchar, add column if not exists zyblqk_int numeric, add column if not exists zyjzsl_int numeric, add column if not exists zysl_int numeric, add column if not exists zz_vchr varchar, add column if not exists zzqt_vchr varchar, add column if not exists jcsxfjwhjzylb_cn varchar, add column if not exists jcsxflljklx_cn varchar, add column if not exists jcsxfsjcpldjs_cn varchar, add column if not exists jcsxfzhzdbsl_cn varchar, add column if not exists jcsxfzxflxzy_cn varchar, add column if not exists jcsxfzzxlnl_cn varchar, add column if not exists jcsxfzzxsynl_cn varchar, add column if not exists jcsxfzzxyjl_cn varchar, add column if not exists jcsxfzzxzyl_cn varchar, add column if not exists zysxfzwc_cn varchar;
create table if not exists t_cs_checkuprecord_history (bc_int numeric, bc_vchr varchar, bdb_vchr varchar, bk_int numeric, bk_vchr varchar, bxb_vchr varchar, checkupdate_dat timestamp, cl_chr varchar, clyc1_vchr varchar, clyc2_vchr varchar, clyc3_vchr varchar, clyc4_vchr varchar, createdate_dat timestamp, createdoctorid_chr varchar, cysj_int numeric, dbqx_int numeric, dlfs_vchr varchar, dlpl_int numeric, dw_vchr varchar, dwfhcs_int numeric, dwfhcs_vchr varchar, entryperson_chr varchar, fj_int numeric, fjyc_vchr varchar, fzjcqt_vchr varchar, gd_int numeric, gd_vchr varchar, gj_int numeric, gjtp_int numeric, gjtp_vchr varchar, gjyc_vchr varchar, gm_int numeric, gmqt_vchr varchar, gmzz_int numeric, gmzzqt_vchr varchar, gt_int numeric, gtyc_vchr varchar, gysz_vchr varchar, hpz_int numeric, hx_int numeric, hxp_vchr varchar, hxpfhcs_int numeric, hxpfhcs_vchr varchar, hxy_int numeric, hxyyc_vchr varchar, inhabitantcode_chr varchar, jcdlsj_int numeric, jhdhs_vchr varchar, jjnl_int numeric, jkpj_int numeric, jkzd_vchr varchar, jtxwsj_int numeric, jtzmb_vchr varchar, jtzy_vchr varchar, jyjzym_vchr varchar, jynl_int numeric, jynnsfczj_int numeric, kc_int numeric, kfxt1_vchr varchar, kfxt2_vchr varchar, ksxynl_int numeric, ksyjnl_int numeric, lbj_int numeric, lbjqt_vchr varchar, lnrqgzt_int numeric, lnrrzgn_int numeric, ly_int numeric, lyqt_vchr varchar, mb_int numeric, mcdlsj_int numeric, modifydate_dat timestamp, modifyuserid_chr varchar, mzbdxy_int numeric, mzbdxyts_int numeric, ncgqt_vchr varchar, ndb_vchr varchar, nqx_vchr varchar, nt_vchr varchar, ntt_vchr varchar, nwlbdb_vchr varchar, nxgjb_vchr varchar, nxgjbqt_vchr varchar, pd_int numeric, pd_vchr varchar, pf_int numeric, pfqt_vchr varchar, qt_vchr varchar, qtxtjb_int numeric, qtxtjb_vchr varchar, quc1_vchr varchar, quc2_vchr varchar, quc3_vchr varchar, quc4_vchr varchar, quec1_vchr varchar, quec2_vchr varchar, quec3_vchr varchar, quec4_vchr varchar, qxz_int numeric, qyz_int numeric, rx_vchr varchar, rxqt_vchr varchar, rxyl_int numeric, ryjl_int numeric, seqid_int numeric, sfjj_int numeric, sg_int numeric, sjxtjb_int numeric, sjxtjb_vchr varchar, srz_int numeric, ssy_int numeric, ssyr_int numeric, sx_vchr varchar, sxfhcs_int numeric, sxfhcs_vchr varchar, szjb_vchr varchar, szjbqt_vchr varchar, szy_int numeric, szyr_int numeric, tbz_int numeric, thxhdb_int numeric, tl_int numeric, tsz_int numeric, tunw_int numeric, tw_int numeric, tz_int numeric, tzx_int numeric, tzzs_int numeric, withct_int numeric, withfzjc_int numeric, wxyskz_vchr varchar, wxyskzqt_vchr varchar, wy_int numeric, wyyc_vchr varchar, xbxxp_int numeric, xbxxp_vchr varchar, xcgqt_vchr varchar, xdt_int numeric, xdt_vchr varchar, xgjb_vchr varchar, xgjbqt_vchr varchar, xhdb_vchr varchar, xjnd_vchr varchar, xl2_int numeric, xl_int numeric, xnnd_vchr varchar, xnsd_vchr varchar, xqdmdzdbdgc_vchr varchar, xqgbzam_vchr varchar, xqgczam_vchr varchar, xqgmdzdbdgc_vchr varchar, xqjg_vchr varchar, xxb_vchr varchar, xyz_int numeric, xyzk_int numeric, xzjb_vchr varchar, xzjbqt_vchr varchar, xzsz_int numeric, yand_int numeric, yand_vchr varchar, yb_int numeric, ybjb_vchr varchar, ybjbqt_vchr varchar, yc1_vchr varchar, yc2_vchr varchar, yc3_vchr varchar, yc4_vchr varchar, yd_int numeric, ydgn_int numeric, ydxzy_int numeric, ydxzy_vchr varchar, ydyc_vchr varchar, yinxz_int numeric, yjpl_int numeric, yjzl_vchr varchar, yjzlqt_vchr varchar, ysxg_vchr varchar, yt_int numeric, yt_vchr varchar, ytwbz_int numeric, yw_int numeric, yxgybmky_int numeric, yxz_int numeric, yyjzsl_int numeric, yysl_int numeric, yyzf_int numeric, zbdmbd_int numeric, zdgc_vchr varchar, zdhs_vchr varchar, zlzf_int numeric, zy_int numeric, zy_vchr varchar, zyblqk_int numeric, zyjzsl_int numeric, zysl_int numeric, zz_vchr varchar, zzqt_vchr varchar);
alter table t_cs_checkuprecord_history add column if not exists bc_int numeric, add column if not exists bc_vchr varchar, add column if not exists bdb_vchr varchar, add column if not exists bk_int numeric, add column if not exists bk_vchr varchar, add column if not exists bxb_vchr varchar, add column if not exists checkupdate_dat timestamp, add column if not exists cl_chr varchar, add column if not exists clyc1_vchr varchar, add column if not exists clyc2_vchr varchar, add column if not exists clyc3_vchr varchar, add column if not exists clyc4_vchr varchar, add column if not exists createdate_dat timestamp, add column if not exists createdoctorid_chr varchar, add column if not exists cysj_int numeric, add column if not exists dbqx_int numeric, add column if not exists dlfs_vchr varchar, add column if not exists dlpl_int numeric, add column if not exists dw_vchr varchar, add column if not exists dwfhcs_int numeric, add column if not exists dwfhcs_vchr varchar, add column if not exists entryperson_chr varchar, add column if not exists fj_int numeric, add column if not exists fjyc_vchr varchar, add column if not exists fzjcqt_vchr varchar, add column if not exists gd_int numeric, add column if not exists gd_vchr varchar, add column if not exists gj_int numeric, add column if not exists gjtp_int numeric, add column if not exists gjtp_vchr varchar, add column if not exists gjyc_vchr varchar, add column if not exists gm_int numeric, add column if not exists gmqt_vchr varchar, add column if not exists gmzz_int numeric, add column if not exists gmzzqt_vchr varchar, add column if not exists gt_int numeric, add column if not exists gtyc_vchr varchar, add column if not exists gysz_vchr varchar, add column if not exists hpz_int numeric, add column if not exists hx_int numeric, add column if not exists hxp_vchr varchar, add column if not exists hxpfhcs_int numeric, add column if not exists hxpfhcs_vchr varchar, add column if not exists hxy_int numeric, add column if not exists hxyyc_vchr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists jcdlsj_int numeric, add column if not exists jhdhs_vchr varchar, add column if not exists jjnl_int numeric, add column if not exists jkpj_int numeric, add column if not exists jkzd_vchr varchar, add column if not exists jtxwsj_int numeric, add column if not exists jtzmb_vchr varchar, add column if not exists jtzy_vchr varchar, add column if not exists jyjzym_vchr varchar, add column if not exists jynl_int numeric, add column if not exists jynnsfczj_int numeric, add column if not exists kc_int numeric, add column if not exists kfxt1_vchr varchar, add column if not exists kfxt2_vchr varchar, add column if not exists ksxynl_int numeric, add column if not exists ksyjnl_int numeric, add column if not exists lbj_int numeric, add column if not exists lbjqt_vchr varchar, add column if not exists lnrqgzt_int numeric, add column if not exists lnrrzgn_int numeric, add column if not exists ly_int numeric, add column if not exists lyqt_vchr varchar, add column if not exists mb_int numeric, add column if not exists mcdlsj_int numeric, add column if not exists modifydate_dat timestamp, add column if not exists modifyuserid_chr varchar, add column if not exists mzbdxy_int numeric, add column if not exists mzbdxyts_int numeric, add column if not exists ncgqt_vchr varchar, add column if not exists ndb_vchr varchar, add column if not exists nqx_vchr varchar, add column if not exists nt_vchr varchar, add column if not exists ntt_vchr varchar, add column if not exists nwlbdb_vchr varchar, add column if not exists nxgjb_vchr varchar, add column if not exists nxgjbqt_vchr varchar, add column if not exists pd_int numeric, add column if not exists pd_vchr varchar, add column if not exists pf_int numeric, add column if not exists pfqt_vchr varchar, add column if not exists qt_vchr varchar, add column if not exists qtxtjb_int numeric, add column if not exists qtxtjb_vchr varchar, add column if not exists quc1_vchr varchar, add column if not exists quc2_vchr varchar, add column if not exists quc3_vchr varchar, add column if not exists quc4_vchr varchar, add column if not exists quec1_vchr varchar, add column if not exists quec2_vchr varchar, add column if not exists quec3_vchr varchar, add column if not exists quec4_vchr varchar, add column if not exists qxz_int numeric, add column if not exists qyz_int numeric, add column if not exists rx_vchr varchar, add column if not exists rxqt_vchr varchar, add column if not exists rxyl_int numeric, add column if not exists ryjl_int numeric, add column if not exists seqid_int numeric, add column if not exists sfjj_int numeric, add column if not exists sg_int numeric, add column if not exists sjxtjb_int numeric, add column if not exists sjxtjb_vchr varchar, add column if not exists srz_int numeric, add column if not exists ssy_int numeric, add column if not exists ssyr_int numeric, add column if not exists sx_vchr varchar, add column if not exists sxfhcs_int numeric, add column if not exists sxfhcs_vchr varchar, add column if not exists szjb_vchr varchar, add column if not exists szjbqt_vchr varchar, add column if not exists szy_int numeric, add column if not exists szyr_int numeric, add column if not exists tbz_int numeric, add column if not exists thxhdb_int numeric, add column if not exists tl_int numeric, add column if not exists tsz_int numeric, add column if not exists tunw_int numeric, add column if not exists tw_int numeric, add column if not exists tz_int numeric, add column if not exists tzx_int numeric, add column if not exists tzzs_int numeric, add column if not exists withct_int numeric, add column if not exists withfzjc_int numeric, add column if not exists wxyskz_vchr varchar, add column if not exists wxyskzqt_vchr varchar, add column if not exists wy_int numeric, add column if not exists wyyc_vchr varchar, add column if not exists xbxxp_int numeric, add column if not exists xbxxp_vchr varchar, add column if not exists xcgqt_vchr varchar, add column if not exists xdt_int numeric, add column if not exists xdt_vchr varchar, add column if not exists xgjb_vchr varchar, add column if not exists xgjbqt_vchr varchar, add column if not exists xhdb_vchr varchar, add column if not exists xjnd_vchr varchar, add column if not exists xl2_int numeric, add column if not exists xl_int numeric, add column if not exists xnnd_vchr varchar, add column if not exists xnsd_vchr varchar, add column if not exists xqdmdzdbdgc_vchr varchar, add column if not exists xqgbzam_vchr varchar, add column if not exists xqgczam_vchr varchar, add column if not exists xqgmdzdbdgc_vchr varchar, add column if not exists xqjg_vchr varchar, add column if not exists xxb_vchr varchar, add column if not exists xyz_int numeric, add column if not exists xyzk_int numeric, add column if not exists xzjb_vchr varchar, add column if not exists xzjbqt_vchr varchar, add column if not exists xzsz_int numeric, add column if not exists yand_int numeric, add column if not exists yand_vchr varchar, add column if not exists yb_int numeric, add column if not exists ybjb_vchr varchar, add column if not exists ybjbqt_vchr varchar, add column if not exists yc1_vchr varchar, add column if not exists yc2_vchr varchar, add column if not exists yc3_vchr varchar, add column if not exists yc4_vchr varchar, add column if not exists yd_int numeric, add column if not exists ydgn_int numeric, add column if not exists ydxzy_int numeric, add column if not exists ydxzy_vchr varchar, add column if not exists ydyc_vchr varchar, add column if not exists yinxz_int numeric, add column if not exists yjpl_int numeric, add column if not exists yjzl_vchr varchar, add column if not exists yjzlqt_vchr varchar, add column if not exists ysxg_vchr varchar, add column if not exists yt_int numeric, add column if not exists yt_vchr varchar, add column if not exists ytwbz_int numeric, add column if not exists yw_int numeric, add column if not exists yxgybmky_int numeric, add column if not exists yxz_int numeric, add column if not exists yyjzsl_int numeric, add column if not exists yysl_int numeric, add column if not exists yyzf_int numeric, add column if not exists zbdmbd_int numeric, add column if not exists zdgc_vchr varchar, add column if not exists zdhs_vchr varchar, add column if not exists zlzf_int numeric, add column if not exists zy_int numeric, add column if not exists zy_vchr varchar, add column if not exists zyblqk_int numeric, add column if not exists zyjzsl_int numeric, add column if not exists zysl_int numeric, add column if not exists zz_vchr varchar, add column if not exists zzqt_vchr varchar;
create table if not exists t_cs_child42day_history (bodyweight_int numeric, childname_vchr varchar, complexion_int numeric, infantometer_int numeric, inhabitantcode_chr varchar, neonatalnumb_int numeric, operatorid_chr varchar, pregnancyno_int numeric, seqid_int numeric, spirit_vchr varchar, suckcapacity_vchr varchar);
alter table t_cs_child42day_history add column if not exists bodyweight_int numeric, add column if not exists childname_vchr varchar, add column if not exists complexion_int numeric, add column if not exists infantometer_int numeric, add column if not exists inhabitantcode_chr varchar, add column if not exists neonatalnumb_int numeric, add column if not exists operatorid_chr varchar, add column if not exists pregnancyno_int numeric, add column if not exists seqid_int numeric, add column if not exists spirit_vchr varchar, add column if not exists suckcapacity_vchr varchar;
create table if not exists t_cs_childappraise (fsd1 numeric, fsd2 numeric, fsd3 numeric, id numeric, monthage numeric, sd numeric, sex numeric, type numeric, zsd1 numeric, zsd2 numeric, zsd3 numeric);
alter table t_cs_childappraise add column if not exists fsd1 numeric, add column if not exists fsd2 numeric, add column if not exists fsd3 numeric, add column if not exists id numeric, add column if not exists monthage numeric, add column if not exists sd numeric, add column if not exists sex numeric, add column if not exists type numeric, add column if not exists zsd1 numeric, add column if not exists zsd2 numeric, add column if not exists zsd3 numeric;
create table if not exists t_cs_childbirthinfo_history (apgarscore_int numeric, apgarscorefj_chr varchar, birhheight_int numeric, birhhighriskfactor_chr varchar, birhweight_int numeric, birthhjalriria_vchr varchar, deliverymethod_chr varchar, fatherage_int numeric, fathername_vchr varchar, gestationalweeks_int numeric, gravidity_int numeric, hkcounty_vchr varchar, hktown_vchr varchar, hkvillage_vchr varchar, inhabitantcode_vchr varchar, leftearaabr_vchr varchar, leftearoae_vchr varchar, midwiferyhjalriria_vchr varchar, motherage_int numeric, mothername_vchr varchar, neonataldisease_chr varchar, neonataldiseaseqk_vchr varchar, nurserygardenname_vchr varchar, operatedate_dat timestamp, operatorid_chr varchar, parity_int numeric, rightearaabr_vchr varchar, rightearoae_vchr varchar, seqid_int numeric, status_int numeric);
alter table t_cs_childbirthinfo_history add column if not exists apgarscore_int numeric, add column if not exists apgarscorefj_chr varchar, add column if not exists birhheight_int numeric, add column if not exists birhhighriskfactor_chr varchar, add column if not exists birhweight_int numeric, add column if not exists birthhjalriria_vchr varchar, add column if not exists deliverymethod_chr varchar, add column if not exists fatherage_int numeric, add column if not exists fathername_vchr varchar, add column if not exists gestationalweeks_int numeric, add column if not exists gravidity_int numeric, add column if not exists hkcounty_vchr varchar, add column if not exists hktown_vchr varchar, add column if not exists hkvillage_vchr varchar, add column if not exists inhabitantcode_vchr varchar, add column if not exists leftearaabr_vchr varchar, add column if not exists leftearoae_vchr varchar, add column if not exists midwiferyhjalriria_vchr varchar, add column if not exists motherage_int numeric, add column if not exists mothername_vchr varchar, add column if not exists neonataldisease_chr varchar, add column if not exists neonataldiseaseqk_vchr varchar, add column if not exists nurserygardenname_vchr varchar, add column if not exists operatedate_dat timestamp, add column if not exists operatorid_chr varchar, add column if not exists parity_int numeric, add column if not exists rightearaabr_vchr varchar, add column if not exists rightearoae_vchr varchar, add column if not exists seqid_int numeric, add column if not exists status_int numeric;
create table if not exists t_cs_childchecked_history (action_vchr varchar, alkal_int numeric, avoirdupois_int numeric, avoirdupoisgraded_vchr varchar, care_vchr varchar, caries_int numeric, checkdoctor_chr varchar, checkeddate_dat timestamp, chest_vchr varchar, chestsize_int numeric, contrastevaluate_int numeric, feed_chr varchar, genitalia_vchr varchar, headsize_int numeric, healthximen_vchr varchar, heart_vchr varchar, hematin_int numeric, inhabitantcode_chr varchar, language_vchr varchar, leftear_vchr varchar, lefteye_int numeric, liver_vchr varchar, lung_vchr varchar, lymph_vchr varchar, modifyuserid_chr varchar, nextcheckedate_dat timestamp, nose_vchr varchar, nutrition_vchr varchar, other_vchr varchar, pharynx_vchr varchar, rightear_vchr varchar, righteye_int numeric, seathigh_int numeric, seqid_int numeric, sinkfattiness_vchr varchar, skin_vchr varchar, spleen_vchr varchar, stature_int numeric, staturegraded_vchr varchar, tonsil_vchr varchar, toothcount_int numeric);
alter table t_cs_childchecked_history add column if not exists action_vchr varchar, add column if not exists alkal_int numeric, add column if not exists avoirdupois_int numeric, add column if not exists avoirdupoisgraded_vchr varchar, add column if not exists care_vchr varchar, add column if not exists caries_int numeric, add column if not exists checkdoctor_chr varchar, add column if not exists checkeddate_dat timestamp, add column if not exists chest_vchr varchar, add column if not exists chestsize_int numeric, add column if not exists contrastevaluate_int numeric, add column if not exists feed_chr varchar, add column if not exists genitalia_vchr varchar, add column if not exists headsize_int numeric, add column if not exists healthximen_vchr varchar, add column if not exists heart_vchr varchar, add column if not exists hematin_int numeric, add column if not exists inhabitantcode_chr varchar, add column if not exists language_vchr varchar, add column if not exists leftear_vchr varchar, add column if not exists lefteye_int numeric, add column if not exists liver_vchr varchar, add column if not exists lung_vchr varchar, add column if not exists lymph_vchr varchar, add column if not exists modifyuserid_chr varchar, add column if not exists nextcheckedate_dat timestamp, add column if not exists nose_vchr varchar, add column if not exists nutrition_vchr varchar, add column if not exists other_vchr varchar, add column if not exists pharynx_vchr varchar, add column if not exists rightear_vchr varchar, add column if not exists righteye_int numeric, add column if not exists seathigh_int numeric, add column if not exists seqid_int numeric, add column if not exists sinkfattiness_vchr varchar, add column if not exists skin_vchr varchar, add column if not exists spleen_vchr varchar, add column if not exists stature_int numeric, add column if not exists staturegraded_vchr varchar, add column if not exists tonsil_vchr varchar, add column if not exists toothcount_int numeric;
create table if not exists t_cs_childcheckedlab_history (alkal_int numeric, autunite_int numeric, checkdate_dat timestamp, copper_int numeric, hbc_vchr varchar, hbe_vchr varchar, hbeag_vchr varchar, hbs_vchr varchar, hbsag_vchr varchar, hematin_int numeric, inhabitantcode_chr varchar, iron_int numeric, liver_vchr varchar, mang_int numeric, operatedate_dat timestamp, operatorid_chr varchar, other_vchr varchar, plumbum_int numeric, sel_int numeric, seqid_int numeric, zinc_int numeric);
alter table t_cs_childcheckedlab_history add column if not exists alkal_int numeric, add column if not exists autunite_int numeric, add column if not exists checkdate_dat timestamp, add column if not exists copper_int numeric, add column if not exists hbc_vchr varchar, add column if not exists hbe_vchr varchar, add column if not exists hbeag_vchr varchar, add column if not exists hbs_vchr varchar, add column if not exists hbsag_vchr varchar, add column if not exists hematin_int numeric, add column if not exists inhabitantcode_chr varchar, add column if not exists iron_int numeric, add column if not exists liver_vchr varchar, add column if not exists mang_int numeric, add column if not exists operatedate_dat timestamp, add column if not exists operatorid_chr varchar, add column if not exists other_vchr varchar, add column if not exists plumbum_int numeric, add column if not exists sel_int numeric, add column if not exists seqid_int numeric, add column if not exists zinc_int numeric;
create table if not exists t_cs_childdeathmanage (ageatdeath_vchr varchar, appraiseidea_vchr varchar, birthavoirdupois_int numeric, birthplace_int numeric, birthweight_chr varchar, childcode_chr varchar, creatcard_dat timestamp, deathage_int numeric, deathdate_dat timestamp, deathdiagnose_int numeric, deathplace_int numeric, diagnoselevel_int numeric, dieappraise_int numeric, diefrontcure_int numeric, diefronthos_int numeric, diereason_vchr varchar, diereasongist_int numeric, diereasoninfergist_vchr varchar, diereasontype_int numeric, fatcareer_int numeric, fatculture_int numeric, fatherage_int numeric, fathername_vchr varchar, fatworkplace_vchr varchar, fillcard_vchr varchar, gzdate_dat timestamp, hkcounty_vchr varchar, hktown_vchr varchar, hkvillage_vchr varchar, inhabitantcode_chr varchar, isgzhk_chr varchar, modify_dat timestamp, motcareer_int numeric, motculture_int numeric, motherage_int numeric, mothername_vchr varchar, motworkplace_vchr varchar, nodocotherreason_vchr varchar, nodocreason_int numeric, pregnancyweek_int numeric, recorddat_dat timestamp, registerdate_dat timestamp, reportman_chr varchar, seqid_int numeric, status_int numeric, tjdxcounty_vchr varchar, tjdxtown_vchr varchar, type_int numeric);
alter table t_cs_childdeathmanage add column if not exists ageatdeath_vchr varchar, add column if not exists appraiseidea_vchr varchar, add column if not exists birthavoirdupois_int numeric, add column if not exists birthplace_int numeric, add column if not exists birthweight_chr varchar, add column if not exists childcode_chr varchar, add column if not exists creatcard_dat timestamp, add column if not exists deathage_int numeric, add column if not exists deathdate_dat timestamp, add column if not exists deathdiagnose_int numeric, add column if not exists deathplace_int numeric, add column if not exists diagnoselevel_int numeric, add column if not exists dieappraise_int numeric, add column if not exists diefrontcure_int numeric, add column if not exists diefronthos_int numeric, add column if not exists diereason_vchr varchar, add column if not exists diereasongist_int numeric, add column if not exists diereasoninfergist_vchr varchar, add column if not exists diereasontype_int numeric, add column if not exists fatcareer_int numeric, add column if not exists fatculture_int numeric, add column if not exists fatherage_int numeric, add column if not exists fathername_vchr varchar, add column if not exists fatworkplace_vchr varchar, add column if not exists fillcard_vchr varchar, add column if not exists gzdate_dat timestamp, add column if not exists hkcounty_vchr varchar, add column if not exists hktown_vchr varchar, add column if not exists hkvillage_vchr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists isgzhk_chr varchar, add column if not exists modify_dat timestamp, add column if not exists motcareer_int numeric, add column if not exists motculture_int numeric, add column if not exists motherage_int numeric, add column if not exists mothername_vchr varchar, add column if not exists motworkplace_vchr varchar, add column if not exists nodocotherreason_vchr varchar, add column if not exists nodocreason_int numeric, add column if not exists pregnancyweek_int numeric, add column if not exists recorddat_dat timestamp, add column if not exists registerdate_dat timestamp, add column if not exists reportman_chr varchar, add column if not exists seqid_int numeric, add column if not exists status_int numeric, add column if not exists tjdxcounty_vchr varchar, add column if not exists tjdxtown_vchr varchar, add column if not exists type_int numeric;
create table if not exists t_cs_childheacherec_history (checkdate_dat timestamp, deram_vchr varchar, diagnosis_vchr varchar, doctorid_chr varchar, ear_vchr varchar, externalgentialorgans_vchr varchar, eye_vchr varchar, fonticulus_int numeric, guidance_vchr varchar, headcircumference_int numeric, hearingscreeningleft_vchr varchar, hearingscreeningright_vchr varchar, heart_vchr varchar, height_int numeric, heightevaluation_vchr varchar, hemachrome_int numeric, hernia_vchr varchar, inhabitantcode_vchr varchar, limb_vchr varchar, liverspleen_vchr varchar, lungs_vchr varchar, lvision_int numeric, monthoryear_vchr varchar, nose_vchr varchar, operatedate_dat timestamp, operatorid_chr varchar, other_vchr varchar, rvision_int numeric, seqid_int numeric, status_int numeric, toothdecay1_vchr varchar, toothdecay2_vchr varchar, toothdecay3_vchr varchar, toothdecay4_vchr varchar, transaminase_vchr varchar, weakchildrensign_chr varchar, weight_int numeric, weightevaluation_vchr varchar, ybt_vchr varchar, yyc_vchr varchar);
alter table t_cs_childheacherec_history add column if not exists checkdate_dat timestamp, add column if not exists deram_vchr varchar, add column if not exists diagnosis_vchr varchar, add column if not exists doctorid_chr varchar, add column if not exists ear_vchr varchar, add column if not exists externalgentialorgans_vchr varchar, add column if not exists eye_vchr varchar, add column if not exists fonticulus_int numeric, add column if not exists guidance_vchr varchar, add column if not exists headcircumference_int numeric, add column if not exists hearingscreeningleft_vchr varchar, add column if not exists hearingscreeningright_vchr varchar, add column if not exists heart_vchr varchar, add column if not exists height_int numeric, add column if not exists heightevaluation_vchr varchar, add column if not exists hemachrome_int numeric, add column if not exists hernia_vchr varchar, add column if not exists inhabitantcode_vchr varchar, add column if not exists limb_vchr varchar, add column if not exists liverspleen_vchr varchar, add column if not exists lungs_vchr varchar, add column if not exists lvision_int numeric, add column if not exists monthoryear_vchr varchar, add column if not exists nose_vchr varchar, add column if not exists operatedate_dat timestamp, add column if not exists operatorid_chr varchar, add column if not exists other_vchr varchar, add column if not exists rvision_int numeric, add column if not exists seqid_int numeric, add column if not exists status_int numeric, add column if not exists toothdecay1_vchr varchar, add column if not exists toothdecay2_vchr varchar, add column if not exists toothdecay3_vchr varchar, add column if not exists toothdecay4_vchr varchar, add column if not exists transaminase_vchr varchar, add column if not exists weakchildrensign_chr varchar, add column if not exists weight_int numeric, add column if not exists weightevaluation_vchr varchar, add column if not exists ybt_vchr varchar, add column if not exists yyc_vchr varchar;
create table if not exists t_cs_childhealthbase (auditioncensor_int numeric, avoirdupois_int numeric, birthhjalriria_vchr varchar, chokebirth_int numeric, fetusage_int numeric, givebirthnum_int numeric, inhabitantcode_chr varchar, isacetonedisease_chr varchar, isg6pdabsence_chr varchar, ishypothyroid_chr varchar, ismedanaemia_chr varchar, modify_dat timestamp, pregnantnum_int numeric, seqid_int numeric, smoothstyle_int numeric, stature_int numeric, status_int numeric);
alter table t_cs_childhealthbase add column if not exists auditioncensor_int numeric, add column if not exists avoirdupois_int numeric, add column if not exists birthhjalriria_vchr varchar, add column if not exists chokebirth_int numeric, add column if not exists fetusage_int numeric, add column if not exists givebirthnum_int numeric, add column if not exists inhabitantcode_chr varchar, add column if not exists isacetonedisease_chr varchar, add column if not exists isg6pdabsence_chr varchar, add column if not exists ishypothyroid_chr varchar, add column if not exists ismedanaemia_chr varchar, add column if not exists modify_dat timestamp, add column if not exists pregnantnum_int numeric, add column if not exists seqid_int numeric, add column if not exists smoothstyle_int numeric, add column if not exists stature_int numeric, add column if not exists status_int numeric;
create table if not exists t_cs_childhealthchecked (action_vchr varchar, activity_int numeric, alkal_int numeric, allergy_int numeric, allergy_vchr varchar, anusgenitalia_int numeric, anusgenitalia_vchr varchar, avoirdupois_int numeric, avoirdupoisgraded_vchr varchar, bregma_h_int numeric, bregma_v_int numeric, buildgrowthgraded_int numeric, care_vchr varchar, caries_int numeric, checkage_vchr varchar, checkdoctor_chr varchar, checkeddate_dat timestamp, chest_vchr varchar, chestsize_int numeric, childill_laxness_vchr varchar, childill_other_vchr varchar, childill_pneumonia_vchr varchar, childill_trauma_vchr varchar, childillness_chr varchar, cnhealthmanagement_chr varchar, complexion_int numeric, complexion_vchr varchar, contrastevaluate_int numeric, ears_int numeric, ears_vchr varchar, entryperson_vchr varchar, eyes_int numeric, eyes_vchr varchar, familiessignature_vchr varchar, feed_chr varchar, feedingpatternscode_chr varchar, genitalia_vchr varchar, growthevaluate_int numeric, growthevaluate_social_int numeric, guide_chr varchar, headcircumference_int numeric, headsize_int numeric, healthximen_int numeric, heart_vchr varchar, heartlung_int numeric, hematin_int numeric, illness_int numeric, inhabitantcode_chr varchar, isaddsolidfood_chr varchar, language_vchr varchar, leftear_vchr varchar, lefteye_int numeric, limbs_int numeric, limbs_vchr varchar, liver_vchr varchar, liverspleen_int numeric, lung_vchr varchar, lymph_vchr varchar, modify_dat timestamp, nextcheckedate_dat timestamp, nose_vchr varchar, nutrition_vchr varchar, other_vchr varchar, pharynx_vchr varchar, rachitis_chr varchar, rachitisymptom_chr varchar, referrals_int numeric, referralsorganiz_vchr varchar, referralsreason_vchr varchar, rightear_vchr varchar, righteye_int numeric, seathigh_int numeric, seqid_int numeric, sinkfattiness_int numeric, sinkfattiness_vchr varchar, skin_int numeric, skin_vchr varchar, spleen_vchr varchar, stature_int numeric, staturegraded_vchr varchar, status_int numeric, tonsil_vchr varchar, toothcount_int numeric, type_int numeric, umbilicalregion_int numeric, umbilicalregion_vchr varchar, vitamind_int numeric, walk_int numeric, walk_vchr varchar, avoirdupoisgraded varchar);
alter table t_cs_childhealthchecked add column if not exists action_vchr varchar, add column if not exists activity_int numeric, add column if not exists alkal_int numeric, add column if not exists allergy_int numeric, add column if not exists allergy_vchr varchar, add column if not exists anusgenitalia_int numeric, add column if not exists anusgenitalia_vchr varchar, add column if not exists avoirdupois_int numeric, add column if not exists avoirdupoisgraded_vchr varchar, add column if not exists bregma_h_int numeric, add column if not exists bregma_v_int numeric, add column if not exists buildgrowthgraded_int numeric, add column if not exists care_vchr varchar, add column if not exists caries_int numeric, add column if not exists checkage_vchr varchar, add column if not exists checkdoctor_chr varchar, add column if not exists checkeddate_dat timestamp, add column if not exists chest_vchr varchar, add column if not exists chestsize_int numeric, add column if not exists childill_laxness_vchr varchar, add column if not exists childill_other_vchr varchar, add column if not exists childill_pneumonia_vchr varchar, add column if not exists childill_trauma_vchr varchar, add column if not exists childillness_chr varchar, add column if not exists cnhealthmanagement_chr varchar, add column if not exists complexion_int numeric, add column if not exists complexion_vchr varchar, add column if not exists contrastevaluate_int numeric, add column if not exists ears_int numeric, add column if not exists ears_vchr varchar, add column if not exists entryperson_vchr varchar, add column if not exists eyes_int numeric, add column if not exists eyes_vchr varchar, add column if not exists familiessignature_vchr varchar, add column if not exists feed_chr varchar, add column if not exists feedingpatternscode_chr varchar, add column if not exists genitalia_vchr varchar, add column if not exists growthevaluate_int numeric, add column if not exists growthevaluate_social_int numeric, add column if not exists guide_chr varchar, add column if not exists headcircumference_int numeric, add column if not exists headsize_int numeric, add column if not exists healthximen_int numeric, add column if not exists heart_vchr varchar, add column if not exists heartlung_int numeric, add column if not exists hematin_int numeric, add column if not exists illness_int numeric, add column if not exists inhabitantcode_chr varchar, add column if not exists isaddsolidfood_chr varchar, add column if not exists language_vchr varchar, add column if not exists leftear_vchr varchar, add column if not exists lefteye_int numeric, add column if not exists limbs_int numeric, add column if not exists limbs_vchr varchar, add column if not exists liver_vchr varchar, add column if not exists liverspleen_int numeric, add column if not exists lung_vchr varchar, add column if not exists lymph_vchr varchar, add column if not exists modify_dat timestamp, add column if not exists nextcheckedate_dat timestamp, add column if not exists nose_vchr varchar, add column if not exists nutrition_vchr varchar, add column if not exists other_vchr varchar, add column if not exists pharynx_vchr varchar, add column if not exists rachitis_chr varchar, add column if not exists rachitisymptom_chr varchar, add column if not exists referrals_int numeric, add column if not exists referralsorganiz_vchr varchar, add column if not exists referralsreason_vchr varchar, add column if not exists rightear_vchr varchar, add column if not exists righteye_int numeric, add column if not exists seathigh_int numeric, add column if not exists seqid_int numeric, add column if not exists sinkfattiness_int numeric, add column if not exists sinkfattiness_vchr varchar, add column if not exists skin_int numeric, add column if not exists skin_vchr varchar, add column if not exists spleen_vchr varchar, add column if not exists stature_int numeric, add column if not exists staturegraded_vchr varchar, add column if not exists status_int numeric, add column if not exists tonsil_vchr varchar, add column if not exists toothcount_int numeric, add column if not exists type_int numeric, add column if not exists umbilicalregion_int numeric, add column if not exists umbilicalregion_vchr varchar, add column if not exists vitamind_int numeric, add column if not exists walk_int numeric, add column if not exists walk_vchr varchar, add column if not exists avoirdupoisgraded varchar;
create table if not exists t_cs_childhealthcheckedlab (alkal_int numeric, autunite_int numeric, checkdate_dat timestamp, copper_int numeric, hbc_vchr varchar, hbe_vchr varchar, hbeag_vchr varchar, hbs_vchr varchar, hbsag_vchr varchar, hematin_int numeric, inhabitantcode_chr varchar, iron_int numeric, liver_vchr varchar, mang_int numeric, modify_dat timestamp, other_vchr varchar, plumbum_int numeric, sel_int numeric, seqid_int numeric, status_int numeric, zinc_int numeric);
alter table t_cs_childhealthcheckedlab add column if not exists alkal_int numeric, add column if not exists autunite_int numeric, add column if not exists checkdate_dat timestamp, add column if not exists copper_int numeric, add column if not exists hbc_vchr varchar, add column if not exists hbe_vchr varchar, add column if not exists hbeag_vchr varchar, add column if not exists hbs_vchr varchar, add column if not exists hbsag_vchr varchar, add column if not exists hematin_int numeric, add column if not exists inhabitantcode_chr varchar, add column if not exists iron_int numeric, add column if not exists liver_vchr varchar, add column if not exists mang_int numeric, add column if not exists modify_dat timestamp, add column if not exists other_vchr varchar, add column if not exists plumbum_int numeric, add column if not exists sel_int numeric, add column if not exists seqid_int numeric, add column if not exists status_int numeric, add column if not exists zinc_int numeric;
create table if not exists t_cs_childhealthcheckrecord (checkdate_dat timestamp, deram_vchr varchar, diagnosis_vchr varchar, doctorid_chr varchar, ear_vchr varchar, externalgentialorgans_vchr varchar, eye_vchr varchar, fonticulus_int numeric, guidance_vchr varchar, headcircumference_int numeric, hearingscreeningleft_vchr varchar, hearingscreeningright_vchr varchar, heart_vchr varchar, height_int numeric, heightevaluation_vchr varchar, hemachrome_int numeric, hernia_vchr varchar, inhabitantcode_vchr varchar, limb_vchr varchar, liverspleen_vchr varchar, lungs_vchr varchar, lvision_int numeric, modify_dat timestamp, monthoryear_vchr varchar, nose_vchr varchar, other_vchr varchar, rvision_int numeric, seqid_int numeric, status_int numeric, toothdecay1_vchr varchar, toothdecay2_vchr varchar, toothdecay3_vchr varchar, toothdecay4_vchr varchar, transaminase_vchr varchar, weakchildrensign_chr varchar, weight_int numeric, weightevaluation_vchr varchar, ybt_vchr varchar, yyc_vchr varchar);
alter table t_cs_childhealthcheckrecord add column if not exists checkdate_dat timestamp, add column if not exists deram_vchr varchar, add column if not exists diagnosis_vchr varchar, add column if not exists doctorid_chr varchar, add column if not exists ear_vchr varchar, add column if not exists externalgentialorgans_vchr varchar, add column if not exists eye_vchr varchar, add column if not exists fonticulus_int numeric, add column if not exists guidance_vchr varchar, add column if not exists headcircumference_int numeric, add column if not exists hearingscreeningleft_vchr varchar, add column if not exists hearingscreeningright_vchr varchar, add column if not exists heart_vchr varchar, add column if not exists height_int numeric, add column if not exists heightevaluation_vchr varchar, add column if not exists hemachrome_int numeric, add column if not exists hernia_vchr varchar, add column if not exists inhabitantcode_vchr varchar, add column if not exists limb_vchr varchar, add column if not exists liverspleen_vchr varchar, add column if not exists lungs_vchr varchar, add column if not exists lvision_int numeric, add column if not exists modify_dat timestamp, add column if not exists monthoryear_vchr varchar, add column if not exists nose_vchr varchar, add column if not exists other_vchr varchar, add column if not exists rvision_int numeric, add column if not exists seqid_int numeric, add column if not exists status_int numeric, add column if not exists toothdecay1_vchr varchar, add column if not exists toothdecay2_vchr varchar, add column if not exists toothdecay3_vchr varchar, add column if not exists toothdecay4_vchr varchar, add column if not exists transaminase_vchr varchar, add column if not exists weakchildrensign_chr varchar, add column if not exists weight_int numeric, add column if not exists weightevaluation_vchr varchar, add column if not exists ybt_vchr varchar, add column if not exists yyc_vchr varchar;
create table if not exists t_cs_childinfo (areacoverage_vchr varchar, bacterinoculateadd1_vchr varchar, birthday_dat timestamp, casein_chr varchar, censusaddress_vchr varchar, childcode_vchr varchar, childinnercode_vchr varchar, childname_vchr varchar, childsex_vchr varchar, communicateaddress_vchr varchar, enroltime1_vchr varchar, fathername_vchr varchar, fatherphone_vchr varchar, homeaddress_vchr varchar, homephone_vchr varchar, immunitycard_vchr varchar, inhabitant_vchr varchar, isrelevancy_int numeric, isvolunteer_chr varchar, motherhb_vchr varchar, mothername_vchr varchar, nativeattribute_chr varchar, oculatebacterin_vchr varchar, oculatetime1_vchr varchar, residenceattribute_chr varchar, status_int numeric);
alter table t_cs_childinfo add column if not exists areacoverage_vchr varchar, add column if not exists bacterinoculateadd1_vchr varchar, add column if not exists birthday_dat timestamp, add column if not exists casein_chr varchar, add column if not exists censusaddress_vchr varchar, add column if not exists childcode_vchr varchar, add column if not exists childinnercode_vchr varchar, add column if not exists childname_vchr varchar, add column if not exists childsex_vchr varchar, add column if not exists communicateaddress_vchr varchar, add column if not exists enroltime1_vchr varchar, add column if not exists fathername_vchr varchar, add column if not exists fatherphone_vchr varchar, add column if not exists homeaddress_vchr varchar, add column if not exists homephone_vchr varchar, add column if not exists immunitycard_vchr varchar, add column if not exists inhabitant_vchr varchar, add column if not exists isrelevancy_int numeric, add column if not exists isvolunteer_chr varchar, add column if not exists motherhb_vchr varchar, add column if not exists mothername_vchr varchar, add column if not exists nativeattribute_chr varchar, add column if not exists oculatebacterin_vchr varchar, add column if not exists oculatetime1_vchr varchar, add column if not exists residenceattribute_chr varchar, add column if not exists status_int numeric;
create table if not exists t_cs_childinoculate (acuscount_int numeric, bacterincode_chr varchar, childinnercode_vchr varchar, enroldate_dat timestamp, inoculateaddcode_vchr varchar, inoculatedat_dat timestamp, remark_vchr varchar, seqid_int numeric, status_int numeric);
alter table t_cs_childinoculate add column if not exists acuscount_int numeric, add column if not exists bacterincode_chr varchar, add column if not exists childinnercode_vchr varchar, add column if not exists enroldate_dat timestamp, add column if not exists inoculateaddcode_vchr varchar, add column if not exists inoculatedat_dat timestamp, add column if not exists remark_vchr varchar, add column if not exists seqid_int numeric, add column if not exists status_int numeric;
create table if not exists t_cs_childpostpartum (animalheat_int numeric, bodyweight_int numeric, complexion_chr varchar, emiction_vchr varchar, feed_chr varchar, feedcase_chr varchar, genericcase_vchr varchar, mainseqid_int numeric, postday_int numeric, relievenatures_vchr varchar, relievenaturestruct_vchr varchar, seqid_int numeric, skin_chr varchar, sleep_vchr varchar, status_int numeric, suck_vchr varchar, umbilical_chr varchar, visistor_chr varchar, visitdate_dat timestamp, weep_vchr varchar);
alter table t_cs_childpostpartum add column if not exists animalheat_int numeric, add column if not exists bodyweight_int numeric, add column if not exists complexion_chr varchar, add column if not exists emiction_vchr varchar, add column if not exists feed_chr varchar, add column if not exists feedcase_chr varchar, add column if not exists genericcase_vchr varchar, add column if not exists mainseqid_int numeric, add column if not exists postday_int numeric, add column if not exists relievenatures_vchr varchar, add column if not exists relievenaturestruct_vchr varchar, add column if not exists seqid_int numeric, add column if not exists skin_chr varchar, add column if not exists sleep_vchr varchar, add column if not exists status_int numeric, add column if not exists suck_vchr varchar, add column if not exists umbilical_chr varchar, add column if not exists visistor_chr varchar, add column if not exists visitdate_dat timestamp, add column if not exists weep_vchr varchar;
create table if not exists t_cs_childpostpartum42 (bodyheight_int numeric, bodyweight_int numeric, childname_vchr varchar, feed_chr varchar, mainseqid_int numeric, seqid_int numeric, status_int numeric);
alter table t_cs_childpostpartum42 add column if not exists bodyheight_int numeric, add column if not exists bodyweight_int numeric, add column if not exists childname_vchr varchar, add column if not exists feed_chr varchar, add column if not exists mainseqid_int numeric, add column if not exists seqid_int numeric, add column if not exists status_int numeric;
create table if not exists t_cs_childrenbirthinfo (apgarscore_int numeric, apgarscorefj_chr varchar, birhheight_int numeric, birhhighriskfactor_chr varchar, birhweight_int numeric, birthhjalriria_vchr varchar, deliverymethod_chr varchar, fatherage_int numeric, fathername_vchr varchar, gestationalweeks_int numeric, gravidity_int numeric, hkcounty_vchr varchar, hktown_vchr varchar, hkvillage_vchr varchar, inhabitantcode_vchr varchar, leftearaabr_vchr varchar, leftearoae_vchr varchar, midwiferyhjalriria_vchr varchar, modify_dat timestamp, motherage_int numeric, mothername_vchr varchar, neonataldisease_chr varchar, neonataldiseaseqk_vchr varchar, nurserygardenname_vchr varchar, parity_int numeric, rightearaabr_vchr varchar, rightearoae_vchr varchar, seqid_int numeric, status_int numeric);
alter table t_cs_childrenbirthinfo add column if not exists apgarscore_int numeric, add column if not exists apgarscorefj_chr varchar, add column if not exists birhheight_int numeric, add column if not exists birhhighriskfactor_chr varchar, add column if not exists birhweight_int numeric, add column if not exists birthhjalriria_vchr varchar, add column if not exists deliverymethod_chr varchar, add column if not exists fatherage_int numeric, add column if not exists fathername_vchr varchar, add column if not exists gestationalweeks_int numeric, add column if not exists gravidity_int numeric, add column if not exists hkcounty_vchr varchar, add column if not exists hktown_vchr varchar, add column if not exists hkvillage_vchr varchar, add column if not exists inhabitantcode_vchr varchar, add column if not exists leftearaabr_vchr varchar, add column if not exists leftearoae_vchr varchar, add column if not exists midwiferyhjalriria_vchr varchar, add column if not exists modify_dat timestamp, add column if not exists motherage_int numeric, add column if not exists mothername_vchr varchar, add column if not exists neonataldisease_chr varchar, add column if not exists neonataldiseaseqk_vchr varchar, add column if not exists nurserygardenname_vchr varchar, add column if not exists parity_int numeric, add column if not exists rightearaabr_vchr varchar, add column if not exists rightearoae_vchr varchar, add column if not exists seqid_int numeric, add column if not exists status_int numeric;
create table if not exists t_cs_childreportbymonth (seqid_int numeric, babydeath_28 numeric, babydeath_7 numeric, babydeathcount numeric, bone_count numeric, bone_negative numeric, builder_42 numeric, death0_6 numeric, death1_4 numeric, death5_6 numeric, disease_filter numeric, fa_filter numeric, inhosfeed_count numeric, light_filter numeric, listen_filter numeric, livercount numeric, nd_count numeric, nd_negative numeric, recheckedcount numeric, recorddat numeric, reportmonth varchar, status numeric, total_count numeric, vi_count numeric, vl_count numeric, vl_less numeric, weith_down numeric, weith_fals numeric, weith_flat numeric, weith_paralleled numeric, weith_up numeric);
alter table t_cs_childreportbymonth add column if not exists seqid_int numeric, add column if not exists babydeath_28 numeric, add column if not exists babydeath_7 numeric, add column if not exists babydeathcount numeric, add column if not exists bone_count numeric, add column if not exists bone_negative numeric, add column if not exists builder_42 numeric, add column if not exists death0_6 numeric, add column if not exists death1_4 numeric, add column if not exists death5_6 numeric, add column if not exists disease_filter numeric, add column if not exists fa_filter numeric, add column if not exists inhosfeed_count numeric, add column if not exists light_filter numeric, add column if not exists listen_filter numeric, add column if not exists livercount numeric, add column if not exists nd_count numeric, add column if not exists nd_negative numeric, add column if not exists recheckedcount numeric, add column if not exists recorddat numeric, add column if not exists reportmonth varchar, add column if not exists status numeric, add column if not exists total_count numeric, add column if not exists vi_count numeric, add column if not exists vl_count numeric, add column if not exists vl_less numeric, add column if not exists weith_down numeric, add column if not exists weith_fals numeric, add column if not exists weith_flat numeric, add column if not exists weith_paralleled numeric, add column if not exists weith_up numeric;
create table if not exists t_cs_chnoricesoap (assess_vchr varchar, checkdate_dat timestamp, chronicemain_int numeric, mainquestion_vchr varchar, mainquestionicd_vchr varchar, modify_dat timestamp, objectivity_vchr varchar, propose_vchr varchar, seqid_int numeric, status_int numeric, subjective_vchr varchar);
alter table t_cs_chnoricesoap add column if not exists assess_vchr varchar, add column if not exists checkdate_dat timestamp, add column if not exists chronicemain_int numeric, add column if not exists mainquestion_vchr varchar, add column if not exists mainquestionicd_vchr varchar, add column if not exists modify_dat timestamp, add column if not exists objectivity_vchr varchar, add column if not exists propose_vchr varchar, add column if not exists seqid_int numeric, add column if not exists status_int numeric, add column if not exists subjective_vchr varchar;
create table if not exists t_cs_chnoricesoap_history (assess_vchr varchar, checkdate_dat timestamp, chronicemain_int numeric, mainquestion_vchr varchar, mainquestionicd_vchr varchar, objectivity_vchr varchar, operatorid_chr varchar, propose_vchr varchar, seqid_int numeric, subjective_vchr varchar);
alter table t_cs_chnoricesoap_history add column if not exists assess_vchr varchar, add column if not exists checkdate_dat timestamp, add column if not exists chronicemain_int numeric, add column if not exists mainquestion_vchr varchar, add column if not exists mainquestionicd_vchr varchar, add column if not exists objectivity_vchr varchar, add column if not exists operatorid_chr varchar, add column if not exists propose_vchr varchar, add column if not exists seqid_int numeric, add column if not exists subjective_vchr varchar;
alter table t_cs_chronicdiseasereport add column if not exists birthdate_dat timestamp, add column if not exists class_chr varchar, add column if not exists culture_int numeric, add column if not exists deathdate_dat timestamp, add column if not exists deathreason_vchr varchar, add column if not exists diagnosisbasis_chr varchar, add column if not exists diagnosisdate_dat timestamp, add column if not exists diagnosisgrouping_vchr varchar, add column if not exists diagnosishos_chr varchar, add column if not exists household_chr varchar, add column if not exists identitycard_chr varchar, add column if not exists inpatientid_chr varchar, add column if not exists nation_int numeric, add column if not exists number_vchr varchar, add column if not exists pathologytype_vchr varchar, add column if not exists patientaddresscity_vchr varchar, add column if not exists patientaddresscounty_vchr varchar, add column if not exists patientaddressprovice_vchr varchar, add column if not exists patienthousenumber_vchr varchar, add column if not exists patientlinktel_chr varchar, add column if not exists patientname_vchr varchar, add column if not exists patientprofession_int numeric, add column if not exists patientstreet_vchr varchar, add column if not exists patientvillage_vchr varchar, add column if not exists postcode_chr varchar, add column if not exists previousdiagnosis_vchr varchar, add column if not exists previousdiagnosisdate_dat timestamp, add column if not exists reportdate_dat timestamp, add column if not exists reportdoc_chr varchar, add column if not exists reportunit_vchr varchar, add column if not exists seqid_int numeric, add column if not exists sex_int numeric, add column if not exists workplace_vchr varchar;
create table if not exists t_cs_chronicemain (chroniceid_int numeric, chronicemintype_int numeric, currentstate_int numeric, inhabitantcode_chr varchar, inhabitantid_chr varchar, medicineid_chr varchar, modify_dat timestamp, patientid_chr varchar, relatedisease_vchr varchar, seqid_int numeric, startdate_dat timestamp, status_int numeric, syndate_dat timestamp, syndrome_int numeric);
alter table t_cs_chronicemain add column if not exists chroniceid_int numeric, add column if not exists chronicemintype_int numeric, add column if not exists currentstate_int numeric, add column if not exists inhabitantcode_chr varchar, add column if not exists inhabitantid_chr varchar, add column if not exists medicineid_chr varchar, add column if not exists modify_dat timestamp, add column if not exists patientid_chr varchar, add column if not exists relatedisease_vchr varchar, add column if not exists seqid_int numeric, add column if not exists startdate_dat timestamp, add column if not exists status_int numeric, add column if not exists syndate_dat timestamp, add column if not exists syndrome_int numeric;
create table if not exists t_cs_chronicemain_history (chroniceid_int numeric, chronicemintype_int numeric, inhabitantid_chr varchar, medicineid_chr varchar, operatorid_chr varchar, relatedisease_vchr varchar, seqid_int numeric, startdate_dat timestamp);
alter table t_cs_chronicemain_history add column if not exists chroniceid_int numeric, add column if not exists chronicemintype_int numeric, add column if not exists inhabitantid_chr varchar, add column if not exists medicineid_chr varchar, add column if not exists operatorid_chr varchar, add column if not exists relatedisease_vchr varchar, add column if not exists seqid_int numeric, add column if not exists startdate_dat timestamp;
create table if not exists t_cs_chronicesyndrome (chroniceid_int numeric, inhabitantid_vchr varchar, modify_dat timestamp, seqid_int numeric, status_int numeric, syndate_dat timestamp, syndrome_int numeric);
alter table t_cs_chronicesyndrome add column if not exists chroniceid_int numeric, add column if not exists inhabitantid_vchr varchar, add column if not exists modify_dat timestamp, add column if not exists seqid_int numeric, add column if not exists status_int numeric, add column if not exists syndate_dat timestamp, add column if not exists syndrome_int numeric;
create table if not exists t_cs_chronicesyndrome_history (chroniceid_int numeric, inhabitantid_vchr varchar, operatorid_chr varchar, seqid_int numeric, syndate_dat timestamp, syndrome_int numeric);
alter table t_cs_chronicesyndrome_history add column if not exists chroniceid_int numeric, add column if not exists inhabitantid_vchr varchar, add column if not exists operatorid_chr varchar, add column if not exists seqid_int numeric, add column if not exists syndate_dat timestamp, add column if not exists syndrome_int numeric;
create table if not exists t_cs_chronicitysoapdesc (checkeddate_dat timestamp, evaluate_vchr varchar, impersonalityinfo_vchr varchar, inhabitantid_chr varchar, mainquestion_int numeric, plan_vchr varchar, recorddate_dat timestamp, status_int numeric, subjectiveinfo_vchr varchar);
alter table t_cs_chronicitysoapdesc add column if not exists checkeddate_dat timestamp, add column if not exists evaluate_vchr varchar, add column if not exists impersonalityinfo_vchr varchar, add column if not exists inhabitantid_chr varchar, add column if not exists mainquestion_int numeric, add column if not exists plan_vchr varchar, add column if not exists recorddate_dat timestamp, add column if not exists status_int numeric, add column if not exists subjectiveinfo_vchr varchar;
alter table t_cs_community add column if not exists empid_chr varchar, add column if not exists chronicsname varchar;
create table if not exists t_cs_communitydetail (actualpopulation_int numeric, communitycode_chr varchar, communityfullname_vchr varchar, constantenfant_int numeric, constantenfantinhabit_int numeric, constantenfantyear_int numeric, constantenfantyearinhabit_int numeric, constantglycureispeople_int numeric, constanthypertensionpeople_int numeric, constantmalignancypeople_int numeric, constantman_int numeric, constantmentalillness_int numeric, constantpeople_int numeric, constantrearwoman_int numeric, constantsixtyfiveinhabit_int numeric, constantsixtypeople_int numeric, constantthirtyfiveinhabit_int numeric, constantthirtyfivepeople_int numeric, constantwoman_int numeric, constantwomaninhabit_int numeric, constantwomanpermit_int numeric, countryfamilycount_int numeric, countrypeople_int numeric, familycount_int numeric, modify_dat timestamp, seqid_int numeric, status_int numeric, totalpeople_int numeric, year_int numeric, communityarea_float numeric);
alter table t_cs_communitydetail add column if not exists actualpopulation_int numeric, add column if not exists communitycode_chr varchar, add column if not exists communityfullname_vchr varchar, add column if not exists constantenfant_int numeric, add column if not exists constantenfantinhabit_int numeric, add column if not exists constantenfantyear_int numeric, add column if not exists constantenfantyearinhabit_int numeric, add column if not exists constantglycureispeople_int numeric, add column if not exists constanthypertensionpeople_int numeric, add column if not exists constantmalignancypeople_int numeric, add column if not exists constantman_int numeric, add column if not exists constantmentalillness_int numeric, add column if not exists constantpeople_int numeric, add column if not exists constantrearwoman_int numeric, add column if not exists constantsixtyfiveinhabit_int numeric, add column if not exists constantsixtypeople_int numeric, add column if not exists constantthirtyfiveinhabit_int numeric, add column if not exists constantthirtyfivepeople_int numeric, add column if not exists constantwoman_int numeric, add column if not exists constantwomaninhabit_int numeric, add column if not exists constantwomanpermit_int numeric, add column if not exists countryfamilycount_int numeric, add column if not exists countrypeople_int numeric, add column if not exists familycount_int numeric, add column if not exists modify_dat timestamp, add column if not exists seqid_int numeric, add column if not exists status_int numeric, add column if not exists totalpeople_int numeric, add column if not exists year_int numeric, add column if not exists communityarea_float numeric;
create table if not exists t_cs_confinementcheck (abdomensize_int numeric, bcheckweek_vchr varchar, bloodpressure_vchr varchar, bodyweight_int numeric, bpssd_vchr varchar, checkdate_dat timestamp, checkweek_vchr varchar, chymistcheck_vchr varchar, diagnose_vchr varchar, doctor_chr varchar, dropsy_vchr varchar, embryo_vchr varchar, embryomove_vchr varchar, embryowatch_vchr varchar, engagement_vchr varchar, fetalheart_int numeric, highdangers_vchr varchar, mainseqid_int numeric, seqid_int numeric, status_int numeric, venterhight_int numeric);
alter table t_cs_confinementcheck add column if not exists abdomensize_int numeric, add column if not exists bcheckweek_vchr varchar, add column if not exists bloodpressure_vchr varchar, add column if not exists bodyweight_int numeric, add column if not exists bpssd_vchr varchar, add column if not exists checkdate_dat timestamp, add column if not exists checkweek_vchr varchar, add column if not exists chymistcheck_vchr varchar, add column if not exists diagnose_vchr varchar, add column if not exists doctor_chr varchar, add column if not exists dropsy_vchr varchar, add column if not exists embryo_vchr varchar, add column if not exists embryomove_vchr varchar, add column if not exists embryowatch_vchr varchar, add column if not exists engagement_vchr varchar, add column if not exists fetalheart_int numeric, add column if not exists highdangers_vchr varchar, add column if not exists mainseqid_int numeric, add column if not exists seqid_int numeric, add column if not exists status_int numeric, add column if not exists venterhight_int numeric;
create table if not exists t_cs_conflictbacterin (conflictbacterina_chr varchar, conflictbacterinb_chr varchar, modify_dat timestamp, remark_vchr varchar, seqid_int numeric, spacingdays_int numeric, status_int numeric);
alter table t_cs_conflictbacterin add column if not exists conflictbacterina_chr varchar, add column if not exists conflictbacterinb_chr varchar, add column if not exists modify_dat timestamp, add column if not exists remark_vchr varchar, add column if not exists seqid_int numeric, add column if not exists spacingdays_int numeric, add column if not exists status_int numeric;
create table if not exists t_cs_consultation_history (consultationdate_dat timestamp, createdate_dat timestamp, createdoctorid_chr varchar, hzyj_vchr varchar, hzyy_vchr varchar, inhabitantcode_chr varchar, modifydate_dat timestamp, modifyuserid_chr varchar, seqid_int numeric);
alter table t_cs_consultation_history add column if not exists consultationdate_dat timestamp, add column if not exists createdate_dat timestamp, add column if not exists createdoctorid_chr varchar, add column if not exists hzyj_vchr varchar, add column if not exists hzyy_vchr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists modifydate_dat timestamp, add column if not exists modifyuserid_chr varchar, add column if not exists seqid_int numeric;
create table if not exists t_cs_consultationrecord (consultationdate_dat timestamp, createdate_dat timestamp, createdoctorid_chr varchar, deletedate_dat timestamp, deleteuserid_chr varchar, hzyj_vchr varchar, hzyy_vchr varchar, inhabitantcode_chr varchar, modifydate_dat timestamp, modifyuserid_chr varchar, seqid_int numeric, status_int numeric);
alter table t_cs_consultationrecord add column if not exists consultationdate_dat timestamp, add column if not exists createdate_dat timestamp, add column if not exists createdoctorid_chr varchar, add column if not exists deletedate_dat timestamp, add column if not exists deleteuserid_chr varchar, add column if not exists hzyj_vchr varchar, add column if not exists hzyy_vchr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists modifydate_dat timestamp, add column if not exists modifyuserid_chr varchar, add column if not exists seqid_int numeric, add column if not exists status_int numeric;
create table if not exists t_cs_consultationrecord_organ (inhabitantcode_chr varchar, mainseqid_int numeric, order_int numeric, organname_vchr varchar, sign_vchr varchar);
alter table t_cs_consultationrecord_organ add column if not exists inhabitantcode_chr varchar, add column if not exists mainseqid_int numeric, add column if not exists order_int numeric, add column if not exists organname_vchr varchar, add column if not exists sign_vchr varchar;
create table if not exists t_cs_curpreginfo (abidancedat_int numeric, ache_chr varchar, bdate_vchr varchar, bresult_vchr varchar, contact_chr varchar, dose_vchr varchar, fmother_vchr varchar, fmrecord_chr varchar, habit_chr varchar, hacareer_vchr varchar, hamaage_int numeric, hasidcard_vchr varchar, hasname_vchr varchar, haworkplace_vchr varchar, hcgdate_vchr varchar, health_chr varchar, hmother_vchr varchar, hmrecord_chr varchar, intermissiondat_int numeric, isnearmarrage_chr varchar, mainseqid_int numeric, menarcheage_int numeric, nowage_int numeric, phone_vchr varchar, rsvomit_vchr varchar, seqid_int numeric, tdstart_vchr varchar, virus_chr varchar, womaage_int numeric, womanidcard_vchr varchar, ydbleed_vchr varchar, yjmush_chr varchar, status numeric);
alter table t_cs_curpreginfo add column if not exists abidancedat_int numeric, add column if not exists ache_chr varchar, add column if not exists bdate_vchr varchar, add column if not exists bresult_vchr varchar, add column if not exists contact_chr varchar, add column if not exists dose_vchr varchar, add column if not exists fmother_vchr varchar, add column if not exists fmrecord_chr varchar, add column if not exists habit_chr varchar, add column if not exists hacareer_vchr varchar, add column if not exists hamaage_int numeric, add column if not exists hasidcard_vchr varchar, add column if not exists hasname_vchr varchar, add column if not exists haworkplace_vchr varchar, add column if not exists hcgdate_vchr varchar, add column if not exists health_chr varchar, add column if not exists hmother_vchr varchar, add column if not exists hmrecord_chr varchar, add column if not exists intermissiondat_int numeric, add column if not exists isnearmarrage_chr varchar, add column if not exists mainseqid_int numeric, add column if not exists menarcheage_int numeric, add column if not exists nowage_int numeric, add column if not exists phone_vchr varchar, add column if not exists rsvomit_vchr varchar, add column if not exists seqid_int numeric, add column if not exists tdstart_vchr varchar, add column if not exists virus_chr varchar, add column if not exists womaage_int numeric, add column if not exists womanidcard_vchr varchar, add column if not exists ydbleed_vchr varchar, add column if not exists yjmush_chr varchar, add column if not exists status numeric;
create table if not exists t_cs_customdefault (checktype_chr varchar, itemid_int numeric, modify_dat timestamp, printorder_int numeric, seqid_int numeric, status_int numeric);
alter table t_cs_customdefault add column if not exists checktype_chr varchar, add column if not exists itemid_int numeric, add column if not exists modify_dat timestamp, add column if not exists printorder_int numeric, add column if not exists seqid_int numeric, add column if not exists status_int numeric;
create table if not exists t_cs_deliveryrecord (bcrsts_chr varchar, cysyfgwzg_chr varchar, delivermethod_chr varchar, diedate_dat timestamp, gravidity_int numeric, highriskevaluate_chr varchar, highriskfactor_vchr varchar, inhabitantcode_vchr varchar, modify_dat timestamp, neonatalcomplication_chr varchar, neonatalcomplication_vchr varchar, neonatalcydate_dat timestamp, neonatalheight_int numeric, neonataloutcome_chr varchar, neonatalsex_chr varchar, neonatalweight_int numeric, prenataldate_dat timestamp, prenatalend_chr varchar, prenatalhjalriria_vchr varchar, prenataway_chr varchar, seqid_int numeric, status_int numeric, gestationalweeksofprenatal varchar);
alter table t_cs_deliveryrecord add column if not exists bcrsts_chr varchar, add column if not exists cysyfgwzg_chr varchar, add column if not exists delivermethod_chr varchar, add column if not exists diedate_dat timestamp, add column if not exists gravidity_int numeric, add column if not exists highriskevaluate_chr varchar, add column if not exists highriskfactor_vchr varchar, add column if not exists inhabitantcode_vchr varchar, add column if not exists modify_dat timestamp, add column if not exists neonatalcomplication_chr varchar, add column if not exists neonatalcomplication_vchr varchar, add column if not exists neonatalcydate_dat timestamp, add column if not exists neonatalheight_int numeric, add column if not exists neonataloutcome_chr varchar, add column if not exists neonatalsex_chr varchar, add column if not exists neonatalweight_int numeric, add column if not exists prenataldate_dat timestamp, add column if not exists prenatalend_chr varchar, add column if not exists prenatalhjalriria_vchr varchar, add column if not exists prenataway_chr varchar, add column if not exists seqid_int numeric, add column if not exists status_int numeric, add column if not exists gestationalweeksofprenatal varchar;
create table if not exists t_cs_deliveryrecord_history (bcrsts_chr varchar, cysyfgwzg_chr varchar, delivermethod_chr varchar, diedate_dat timestamp, gravidity_int numeric, highriskevaluate_chr varchar, highriskfactor_vchr varchar, inhabitantcode_vchr varchar, neonatalcomplication_chr varchar, neonatalcomplication_vchr varchar, neonatalcydate_dat timestamp, neonatalheight_int numeric, neonataloutcome_chr varchar, neonatalsex_chr varchar, neonatalweight_int numeric, operatedate_dat timestamp, operatorid_chr varchar, prenataldate_dat timestamp, prenatalend_chr varchar, prenatalhjalriria_vchr varchar, prenataway_chr varchar, seqid_int numeric, status_int numeric, gestationalweeksofprenatal varchar);
alter table t_cs_deliveryrecord_history add column if not exists bcrsts_chr varchar, add column if not exists cysyfgwzg_chr varchar, add column if not exists delivermethod_chr varchar, add column if not exists diedate_dat timestamp, add column if not exists gravidity_int numeric, add column if not exists highriskevaluate_chr varchar, add column if not exists highriskfactor_vchr varchar, add column if not exists inhabitantcode_vchr varchar, add column if not exists neonatalcomplication_chr varchar, add column if not exists neonatalcomplication_vchr varchar, add column if not exists neonatalcydate_dat timestamp, add column if not exists neonatalheight_int numeric, add column if not exists neonataloutcome_chr varchar, add column if not exists neonatalsex_chr varchar, add column if not exists neonatalweight_int numeric, add column if not exists operatedate_dat timestamp, add column if not exists operatorid_chr varchar, add column if not exists prenataldate_dat timestamp, add column if not exists prenatalend_chr varchar, add column if not exists prenatalhjalriria_vchr varchar, add column if not exists prenataway_chr varchar, add column if not exists seqid_int numeric, add column if not exists status_int numeric, add column if not exists gestationalweeksofprenatal varchar;
create table if not exists t_cs_diabetesvisit_history (acceptmanage_int numeric, adversedrugreactions_int numeric, adversedrugreactionsinfo_vchr varchar, checktime_dat timestamp, complication_chr varchar, diabetessymptom_chr varchar, diabetessymptom_vchr varchar, doctoradvice_check_chr varchar, doctoradvice_chr varchar, drinking_vchr varchar, entryperson_vchr varchar, familiessignature_vchr varchar, followdoc_chr varchar, followupidea_vchr varchar, food_vchr varchar, hypoglycemicreaction_int numeric, inhabitantcode_chr varchar, insulin_vchr varchar, mentaladjustment_chr varchar, nextrecordate_dat timestamp, nondrugtherapy_chr varchar, operatorid_chr varchar, recorddate_dat timestamp, recorddocname_vchr varchar, referrals_int numeric, referralsaim_chr varchar, referralsaim_vchr varchar, referralsorganiz_vchr varchar, referralsreason_vchr varchar, seqid_int numeric, sign_blutdruck_dbp_vchr varchar, sign_blutdruck_sbp_vchr varchar, sign_fbg_vchr varchar, sign_footartery_int numeric, sign_hbaic_vchr varchar, sign_height_vchr varchar, sign_hipline_vchr varchar, sign_ldlc_vchr varchar, sign_mau_vchr varchar, sign_other_vchr varchar, sign_pbg_vchr varchar, sign_tg_vchr varchar, sign_waistline_vchr varchar, sign_weight_bmi_vchr varchar, sign_weight_vchr varchar, smoking_vchr varchar, sports_minute_vchr varchar, sports_week_vchr varchar, takemedicine_chr varchar, takemedicine_reason_chr varchar, takemedicine_reason_vchr varchar, visitclassify_int numeric, visittype_int numeric, assistcheck_vhcr varchar, sign_chol_vhcr varchar, sign_hdlc_vhcr varchar);
alter table t_cs_diabetesvisit_history add column if not exists acceptmanage_int numeric, add column if not exists adversedrugreactions_int numeric, add column if not exists adversedrugreactionsinfo_vchr varchar, add column if not exists checktime_dat timestamp, add column if not exists complication_chr varchar, add column if not exists diabetessymptom_chr varchar, add column if not exists diabetessymptom_vchr varchar, add column if not exists doctoradvice_check_chr varchar, add column if not exists doctoradvice_chr varchar, add column if not exists drinking_vchr varchar, add column if not exists entryperson_vchr varchar, add column if not exists familiessignature_vchr varchar, add column if not exists followdoc_chr varchar, add column if not exists followupidea_vchr varchar, add column if not exists food_vchr varchar, add column if not exists hypoglycemicreaction_int numeric, add column if not exists inhabitantcode_chr varchar, add column if not exists insulin_vchr varchar, add column if not exists mentaladjustment_chr varchar, add column if not exists nextrecordate_dat timestamp, add column if not exists nondrugtherapy_chr varchar, add column if not exists operatorid_chr varchar, add column if not exists recorddate_dat timestamp, add column if not exists recorddocname_vchr varchar, add column if not exists referrals_int numeric, add column if not exists referralsaim_chr varchar, add column if not exists referralsaim_vchr varchar, add column if not exists referralsorganiz_vchr varchar, add column if not exists referralsreason_vchr varchar, add column if not exists seqid_int numeric, add column if not exists sign_blutdruck_dbp_vchr varchar, add column if not exists sign_blutdruck_sbp_vchr varchar, add column if not exists sign_fbg_vchr varchar, add column if not exists sign_footartery_int numeric, add column if not exists sign_hbaic_vchr varchar, add column if not exists sign_height_vchr varchar, add column if not exists sign_hipline_vchr varchar, add column if not exists sign_ldlc_vchr varchar, add column if not exists sign_mau_vchr varchar, add column if not exists sign_other_vchr varchar, add column if not exists sign_pbg_vchr varchar, add column if not exists sign_tg_vchr varchar, add column if not exists sign_waistline_vchr varchar, add column if not exists sign_weight_bmi_vchr varchar, add column if not exists sign_weight_vchr varchar, add column if not exists smoking_vchr varchar, add column if not exists sports_minute_vchr varchar, add column if not exists sports_week_vchr varchar, add column if not exists takemedicine_chr varchar, add column if not exists takemedicine_reason_chr varchar, add column if not exists takemedicine_reason_vchr varchar, add column if not exists visitclassify_int numeric, add column if not exists visittype_int numeric, add column if not exists assistcheck_vhcr varchar, add column if not exists sign_chol_vhcr varchar, add column if not exists sign_hdlc_vhcr varchar;
create table if not exists t_cs_diabetesvisitrecord (acceptmanage_int numeric, adversedrugreactions_int numeric, adversedrugreactionsinfo_vchr varchar, checktime_dat timestamp, complication_chr varchar, diabetessymptom_chr varchar, diabetessymptom_vchr varchar, doctoradvice_check_chr varchar, doctoradvice_chr varchar, drinking_vchr varchar, entryperson_vchr varchar, familiessignature_vchr varchar, followdoc_chr varchar, followupidea_vchr varchar, food_vchr varchar, hypoglycemicreaction_int numeric, inhabitantcode_chr varchar, insulin_vchr varchar, mentaladjustment_chr varchar, modify_dat timestamp, nextrecordate_dat timestamp, nondrugtherapy_chr varchar, recorddate_dat timestamp, recorddocname_vchr varchar, referrals_int numeric, referralsaim_chr varchar, referralsaim_vchr varchar, referralsorganiz_vchr varchar, referralsreason_vchr varchar, seqid_int numeric, sign_blutdruck_dbp_vchr varchar, sign_blutdruck_sbp_vchr varchar, sign_fbg_vchr varchar, sign_footartery_int numeric, sign_hbaic_vchr varchar, sign_height_vchr varchar, sign_hipline_vchr varchar, sign_ldlc_vchr varchar, sign_mau_vchr varchar, sign_other_vchr varchar, sign_pbg_vchr varchar, sign_tg_vchr varchar, sign_waistline_vchr varchar, sign_weight_bmi_vchr varchar, sign_weight_vchr varchar, smoking_vchr varchar, sports_minute_vchr varchar, sports_week_vchr varchar, status_int numeric, takemedicine_chr varchar, takemedicine_reason_chr varchar, takemedicine_reason_vchr varchar, visitclassify_int numeric, visittype_int numeric, assistcheck_vhcr varchar, sign_chol_vhcr varchar, sign_hdlc_vhcr varchar);
alter table t_cs_diabetesvisitrecord add column if not exists acceptmanage_int numeric, add column if not exists adversedrugreactions_int numeric, add column if not exists adversedrugreactionsinfo_vchr varchar, add column if not exists checktime_dat timestamp, add column if not exists complication_chr varchar, add column if not exists diabetessymptom_chr varchar, add column if not exists diabetessymptom_vchr varchar, add column if not exists doctoradvice_check_chr varchar, add column if not exists doctoradvice_chr varchar, add column if not exists drinking_vchr varchar, add column if not exists entryperson_vchr varchar, add column if not exists familiessignature_vchr varchar, add column if not exists followdoc_chr varchar, add column if not exists followupidea_vchr varchar, add column if not exists food_vchr varchar, add column if not exists hypoglycemicreaction_int numeric, add column if not exists inhabitantcode_chr varchar, add column if not exists insulin_vchr varchar, add column if not exists mentaladjustment_chr varchar, add column if not exists modify_dat timestamp, add column if not exists nextrecordate_dat timestamp, add column if not exists nondrugtherapy_chr varchar, add column if not exists recorddate_dat timestamp, add column if not exists recorddocname_vchr varchar, add column if not exists referrals_int numeric, add column if not exists referralsaim_chr varchar, add column if not exists referralsaim_vchr varchar, add column if not exists referralsorganiz_vchr varchar, add column if not exists referralsreason_vchr varchar, add column if not exists seqid_int numeric, add column if not exists sign_blutdruck_dbp_vchr varchar, add column if not exists sign_blutdruck_sbp_vchr varchar, add column if not exists sign_fbg_vchr varchar, add column if not exists sign_footartery_int numeric, add column if not exists sign_hbaic_vchr varchar, add column if not exists sign_height_vchr varchar, add column if not exists sign_hipline_vchr varchar, add column if not exists sign_ldlc_vchr varchar, add column if not exists sign_mau_vchr varchar, add column if not exists sign_other_vchr varchar, add column if not exists sign_pbg_vchr varchar, add column if not exists sign_tg_vchr varchar, add column if not exists sign_waistline_vchr varchar, add column if not exists sign_weight_bmi_vchr varchar, add column if not exists sign_weight_vchr varchar, add column if not exists smoking_vchr varchar, add column if not exists sports_minute_vchr varchar, add column if not exists sports_week_vchr varchar, add column if not exists status_int numeric, add column if not exists takemedicine_chr varchar, add column if not exists takemedicine_reason_chr varchar, add column if not exists takemedicine_reason_vchr varchar, add column if not exists visitclassify_int numeric, add column if not exists visittype_int numeric, add column if not exists assistcheck_vhcr varchar, add column if not exists sign_chol_vhcr varchar, add column if not exists sign_hdlc_vhcr varchar;
create table if not exists t_cs_diabetesvisitrecord_drug (drugdate_vchr varchar, drugdoseones_vchr varchar, drugname_vchr varchar, drugreactions_int numeric, drugreactions_vchr varchar, druguseage_vchr varchar, drupdoseunit_vchr varchar, drupfrequency_vchr varchar, inhabitantcode_chr varchar, modify_dat timestamp, seqdrugid_int numeric, seqid_int numeric, status_int numeric, drugdosetotal_vhcr varchar);
alter table t_cs_diabetesvisitrecord_drug add column if not exists drugdate_vchr varchar, add column if not exists drugdoseones_vchr varchar, add column if not exists drugname_vchr varchar, add column if not exists drugreactions_int numeric, add column if not exists drugreactions_vchr varchar, add column if not exists druguseage_vchr varchar, add column if not exists drupdoseunit_vchr varchar, add column if not exists drupfrequency_vchr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists modify_dat timestamp, add column if not exists seqdrugid_int numeric, add column if not exists seqid_int numeric, add column if not exists status_int numeric, add column if not exists drugdosetotal_vhcr varchar;
create table if not exists t_cs_dialyhabit (dialyhabit_chr varchar, drinkteacase_chr varchar, eatcase_chr varchar, eathabit_chr varchar, eatpreference_chr varchar, exercisefrequency_chr varchar, exercisemanner_chr varchar, exercisetime_chr varchar, inhabitantcode_vchr varchar, potationage_int numeric, potationcase_chr varchar, potationtype_chr varchar, potationyear_int numeric, seqid_int numeric, smokeage_int numeric, smokecase_chr varchar, smokenumber_chr varchar, smokeyear_int numeric, status_int numeric, stoppotationcase_chr varchar, stoppotationtime_int numeric, stopsmokecase_chr varchar, stopsmoketime_int numeric);
alter table t_cs_dialyhabit add column if not exists dialyhabit_chr varchar, add column if not exists drinkteacase_chr varchar, add column if not exists eatcase_chr varchar, add column if not exists eathabit_chr varchar, add column if not exists eatpreference_chr varchar, add column if not exists exercisefrequency_chr varchar, add column if not exists exercisemanner_chr varchar, add column if not exists exercisetime_chr varchar, add column if not exists inhabitantcode_vchr varchar, add column if not exists potationage_int numeric, add column if not exists potationcase_chr varchar, add column if not exists potationtype_chr varchar, add column if not exists potationyear_int numeric, add column if not exists seqid_int numeric, add column if not exists smokeage_int numeric, add column if not exists smokecase_chr varchar, add column if not exists smokenumber_chr varchar, add column if not exists smokeyear_int numeric, add column if not exists status_int numeric, add column if not exists stoppotationcase_chr varchar, add column if not exists stoppotationtime_int numeric, add column if not exists stopsmokecase_chr varchar, add column if not exists stopsmoketime_int numeric;
alter table t_cs_dict add column if not exists modify_date timestamp;
create table if not exists t_cs_disabledfollowuprecord (checkupother_vchr varchar, complicance_chr varchar, diastolicpressure_int numeric, disabilitydegree_chr varchar, familiessignature_vchr varchar, followupdate_dat timestamp, followupdoctorname_vchr varchar, followupevaluation_chr varchar, followupmethod_chr varchar, heartrate_int numeric, inhabitantcode_chr varchar, majordisability_chr varchar, multipledisability_chr varchar, nextfollowupdate_dat timestamp, referraldispositon_vchr varchar, referralservicereason_vchr varchar, rehabilitationgoal_chr varchar, rehabilitationgoaother_vchr varchar, seqid_int numeric, status_int numeric, systolicpressure_int numeric, trainingassessmentscore_int numeric, trainingeffect_chr varchar, trainingground_chr varchar, weight_int numeric, functionaltraniningminpertime varchar, functionaltraniningnumpermon varchar, rehabilitationservicecondition varchar, rehabilitationserviceother varchar);
alter table t_cs_disabledfollowuprecord add column if not exists checkupother_vchr varchar, add column if not exists complicance_chr varchar, add column if not exists diastolicpressure_int numeric, add column if not exists disabilitydegree_chr varchar, add column if not exists familiessignature_vchr varchar, add column if not exists followupdate_dat timestamp, add column if not exists followupdoctorname_vchr varchar, add column if not exists followupevaluation_chr varchar, add column if not exists followupmethod_chr varchar, add column if not exists heartrate_int numeric, add column if not exists inhabitantcode_chr varchar, add column if not exists majordisability_chr varchar, add column if not exists multipledisability_chr varchar, add column if not exists nextfollowupdate_dat timestamp, add column if not exists referraldispositon_vchr varchar, add column if not exists referralservicereason_vchr varchar, add column if not exists rehabilitationgoal_chr varchar, add column if not exists rehabilitationgoaother_vchr varchar, add column if not exists seqid_int numeric, add column if not exists status_int numeric, add column if not exists systolicpressure_int numeric, add column if not exists trainingassessmentscore_int numeric, add column if not exists trainingeffect_chr varchar, add column if not exists trainingground_chr varchar, add column if not exists weight_int numeric, add column if not exists functionaltraniningminpertime varchar, add column if not exists functionaltraniningnumpermon varchar, add column if not exists rehabilitationservicecondition varchar, add column if not exists rehabilitationserviceother varchar;
create table if not exists t_cs_effectappraise (appraiseyear_int numeric, appriseresult_vchr varchar, checkedresult1_vchr varchar, checkedresult2_vchr varchar, enddate_dat timestamp, happendate_dat timestamp, inhabitantid_chr varchar, mainseqid_int numeric, medicament_vchr varchar, modify_dat timestamp, recorddate_dat timestamp, seqid_int numeric, startdate_dat timestamp, status_int numeric, syndrome_vchr varchar);
alter table t_cs_effectappraise add column if not exists appraiseyear_int numeric, add column if not exists appriseresult_vchr varchar, add column if not exists checkedresult1_vchr varchar, add column if not exists checkedresult2_vchr varchar, add column if not exists enddate_dat timestamp, add column if not exists happendate_dat timestamp, add column if not exists inhabitantid_chr varchar, add column if not exists mainseqid_int numeric, add column if not exists medicament_vchr varchar, add column if not exists modify_dat timestamp, add column if not exists recorddate_dat timestamp, add column if not exists seqid_int numeric, add column if not exists startdate_dat timestamp, add column if not exists status_int numeric, add column if not exists syndrome_vchr varchar;
create table if not exists t_cs_familybedhistory (checkupdate_dat timestamp, createbeddate_dat timestamp, createdate_dat timestamp, createordoctorid_chr varchar, deletebeddate_dat timestamp, deletedate_dat timestamp, deletedoctorid_chr varchar, hjalririaname_vchr varchar, inhabitantcode_chr varchar, inpatientid_vchr varchar, lastmodifydate_dat timestamp, lastmodifydotorid_chr varchar, mainseqid_int numeric, reason_vchr varchar, seqid_int numeric, status_int numeric);
alter table t_cs_familybedhistory add column if not exists checkupdate_dat timestamp, add column if not exists createbeddate_dat timestamp, add column if not exists createdate_dat timestamp, add column if not exists createordoctorid_chr varchar, add column if not exists deletebeddate_dat timestamp, add column if not exists deletedate_dat timestamp, add column if not exists deletedoctorid_chr varchar, add column if not exists hjalririaname_vchr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists inpatientid_vchr varchar, add column if not exists lastmodifydate_dat timestamp, add column if not exists lastmodifydotorid_chr varchar, add column if not exists mainseqid_int numeric, add column if not exists reason_vchr varchar, add column if not exists seqid_int numeric, add column if not exists status_int numeric;
create table if not exists t_cs_familychange (causation_vchr varchar, changetype_int numeric, changetype_vchr varchar, communitycode_vchr varchar, familycode_chr varchar, happendate_dat timestamp, inhabitantcode_chr varchar, newcommunitycode_vchr varchar, newfamily_chr varchar, renewhouseholder_vchr varchar, reoldhouseholder_vchr varchar, seqid_int numeric, status_int numeric);
alter table t_cs_familychange add column if not exists causation_vchr varchar, add column if not exists changetype_int numeric, add column if not exists changetype_vchr varchar, add column if not exists communitycode_vchr varchar, add column if not exists familycode_chr varchar, add column if not exists happendate_dat timestamp, add column if not exists inhabitantcode_chr varchar, add column if not exists newcommunitycode_vchr varchar, add column if not exists newfamily_chr varchar, add column if not exists renewhouseholder_vchr varchar, add column if not exists reoldhouseholder_vchr varchar, add column if not exists seqid_int numeric, add column if not exists status_int numeric;
create table if not exists t_cs_familyfunction (assessdate_dat timestamp, assessdoc_chr varchar, description_vchr varchar, familycord_chr varchar, familyfunction_int numeric, seqid_int numeric, status_int numeric);
alter table t_cs_familyfunction add column if not exists assessdate_dat timestamp, add column if not exists assessdoc_chr varchar, add column if not exists description_vchr varchar, add column if not exists familycord_chr varchar, add column if not exists familyfunction_int numeric, add column if not exists seqid_int numeric, add column if not exists status_int numeric;
create table if not exists t_cs_familyhistory (diseaseicd_vchr varchar, diseasename_vchr varchar, inhabitantcode_chr varchar, modify_dat timestamp, relation_vchr varchar, remark_vchr varchar, seqid_int numeric, status_int numeric);
alter table t_cs_familyhistory add column if not exists diseaseicd_vchr varchar, add column if not exists diseasename_vchr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists modify_dat timestamp, add column if not exists relation_vchr varchar, add column if not exists remark_vchr varchar, add column if not exists seqid_int numeric, add column if not exists status_int numeric;
create table if not exists t_cs_familylivingcycle (assessdate_dat timestamp, assessdoc_chr varchar, familycord_chr varchar, familylivingcycle_int numeric, familymostlyproblem_vchr varchar, remark_vchr varchar, seqid_int numeric, status_int numeric);
alter table t_cs_familylivingcycle add column if not exists assessdate_dat timestamp, add column if not exists assessdoc_chr varchar, add column if not exists familycord_chr varchar, add column if not exists familylivingcycle_int numeric, add column if not exists familymostlyproblem_vchr varchar, add column if not exists remark_vchr varchar, add column if not exists seqid_int numeric, add column if not exists status_int numeric;
create table if not exists t_cs_familymainhealth (doctorid_chr varchar, doctorname_vchr varchar, familycode_vchr varchar, happendate_dat timestamp, healthname_vchr varchar, icpccode_vchr varchar, modify_dat timestamp, recorddate_dat timestamp, remark_vchr varchar, seqid_int numeric, status_int numeric);
alter table t_cs_familymainhealth add column if not exists doctorid_chr varchar, add column if not exists doctorname_vchr varchar, add column if not exists familycode_vchr varchar, add column if not exists happendate_dat timestamp, add column if not exists healthname_vchr varchar, add column if not exists icpccode_vchr varchar, add column if not exists modify_dat timestamp, add column if not exists recorddate_dat timestamp, add column if not exists remark_vchr varchar, add column if not exists seqid_int numeric, add column if not exists status_int numeric;
create table if not exists t_cs_familymedical (diseaseicd_vchr varchar, diseasename_vchr varchar, diseasetype_int numeric, familycode_chr varchar, inhabitantcode_chr varchar, inhabitantname_vchr varchar, rehouseholder_int numeric, remark_vchr varchar, seqid_int numeric, sex_int numeric);
alter table t_cs_familymedical add column if not exists diseaseicd_vchr varchar, add column if not exists diseasename_vchr varchar, add column if not exists diseasetype_int numeric, add column if not exists familycode_chr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists inhabitantname_vchr varchar, add column if not exists rehouseholder_int numeric, add column if not exists remark_vchr varchar, add column if not exists seqid_int numeric, add column if not exists sex_int numeric;
alter table t_cs_familyrecord add column if not exists createdate_dat timestamp, add column if not exists createdoctorid_chr varchar, add column if not exists createorgan_vchr varchar, add column if not exists distance_int numeric, add column if not exists drinking_int numeric, add column if not exists earning_int numeric, add column if not exists elding_int numeric, add column if not exists entironment_int numeric, add column if not exists entryperson_chr varchar, add column if not exists familycord_chr varchar, add column if not exists familyhouse_int numeric, add column if not exists familytype_int numeric, add column if not exists fixphone_vchr varchar, add column if not exists homeaddress_vchr varchar, add column if not exists housearea_int numeric, add column if not exists householdername_vchr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists issigned_int numeric, add column if not exists membercount2_int numeric, add column if not exists membercount_int numeric, add column if not exists mobilephone_vchr varchar, add column if not exists modify_dat timestamp, add column if not exists moveout_int numeric, add column if not exists moveoutdate_dat timestamp, add column if not exists postalcode_chr varchar, add column if not exists signeddate_dat timestamp, add column if not exists signedremarks_chr varchar, add column if not exists washroom_int numeric;
create table if not exists t_cs_familyrecords (address_cityid_int numeric, address_committeeid_int numeric, address_conid_int numeric, address_place_vchr varchar, address_provinceid_int numeric, address_streetid_int numeric, createdate_dat timestamp, creatorid_chr varchar, definerecordno_vchr varchar, distanceid_vchr varchar, dutydoctorid_chr varchar, familyearning_int numeric, familyrecordid_chr varchar, fueltypeid_vchr varchar, housearea_int numeric, householdername_vchr varchar, houstypeid_vchr varchar, ismove_int numeric, membercount_int numeric, movedate_dat timestamp, phone_vchr varchar, recorddate_dat timestamp, seriesid_int numeric, status_int numeric, toilettypeid_vchr varchar);
alter table t_cs_familyrecords add column if not exists address_cityid_int numeric, add column if not exists address_committeeid_int numeric, add column if not exists address_conid_int numeric, add column if not exists address_place_vchr varchar, add column if not exists address_provinceid_int numeric, add column if not exists address_streetid_int numeric, add column if not exists createdate_dat timestamp, add column if not exists creatorid_chr varchar, add column if not exists definerecordno_vchr varchar, add column if not exists distanceid_vchr varchar, add column if not exists dutydoctorid_chr varchar, add column if not exists familyearning_int numeric, add column if not exists familyrecordid_chr varchar, add column if not exists fueltypeid_vchr varchar, add column if not exists housearea_int numeric, add column if not exists householdername_vchr varchar, add column if not exists houstypeid_vchr varchar, add column if not exists ismove_int numeric, add column if not exists membercount_int numeric, add column if not exists movedate_dat timestamp, add column if not exists phone_vchr varchar, add column if not exists recorddate_dat timestamp, add column if not exists seriesid_int numeric, add column if not exists status_int numeric, add column if not exists toilettypeid_vchr varchar;
create table if not exists t_cs_familystyle (assessdate_dat timestamp, assessdoc_chr varchar, familycord_chr varchar, familystyle_int numeric, modify_date timestamp, remark_vchr varchar, seqid_int numeric, status_int numeric);
alter table t_cs_familystyle add column if not exists assessdate_dat timestamp, add column if not exists assessdoc_chr varchar, add column if not exists familycord_chr varchar, add column if not exists familystyle_int numeric, add column if not exists modify_date timestamp, add column if not exists remark_vchr varchar, add column if not exists seqid_int numeric, add column if not exists status_int numeric;
create table if not exists t_cs_firstinterview_history (algomenorrhea_chr varchar, amountofmenstrualbleeding_chr varchar, bdb_vchr varchar, bloodtype_chr varchar, bxbjsz_vchr varchar, cc_int numeric, childbearinghisotry_chr varchar, childbearinghisotryother_vchr varchar, fb_int numeric, fbyc_vchr varchar, fj_int numeric, fjyc_vchr varchar, followuppeople_vchr varchar, gj_int numeric, gjyc_vchr varchar, hbsag_chr varchar, highrisk_chr varchar, highriskfactor_vchr varchar, hivktjc_int numeric, inhabitantcode_vchr varchar, interviewdate_dat timestamp, interviewdoctorid_chr varchar, jcyz_int numeric, jhdhs_vchr varchar, jws_vchr varchar, jwsqt_vchr varchar, jzs_vchr varchar, jzsqt_vchr varchar, lc_vchr varchar, mcyj_dat timestamp, mdxqxsy_int numeric, meanvolumofredbloodcell_int numeric, menstrualcycle_int numeric, ncgqt_vchr varchar, ndb_vchr varchar, nqx_vchr varchar, nt_vchr varchar, ntt_vchr varchar, operatorid_chr varchar, pregnancyabnormality_chr varchar, pregnancyabnormalityother_vchr varchar, reasonablegeneration_chr varchar, restplace_vchr varchar, sc_vchr varchar, seqid_int numeric, sg_vchr varchar, sqjg_vchr varchar, sss_int numeric, sss_vchr varchar, st_vchr varchar, tz_vchr varchar, tzzs_vchr varchar, urinehcg_chr varchar, wy_int numeric, wyyc_vchr varchar, xcgqt_vchr varchar, xcsfrq_dat timestamp, xhdbz_vchr varchar, xjnd_vchr varchar, xnnd_vchr varchar, xnsd_vchr varchar, xqgbzam_vchr varchar, xqgczam_vchr varchar, xsesw_vchr varchar, xxbjsz_vchr varchar, xy_vchr varchar, xz_int numeric, xzyc_vchr varchar, yc_int numeric, ycq_dat timestamp, yd_int numeric, ydfmw_vchr varchar, ydfmwqt_vchr varchar, ydyc_vchr varchar, yz_vchr varchar, zdhs_vchr varchar, zfdh_vchr varchar, zfnl_int numeric, zfxm_vchr varchar, zg_int numeric, zgyc_vchr varchar, zjyz_int numeric, ztpg_int numeric, ztpgyc_vchr varchar, zz_int numeric, zzjg_vchr varchar, zzyy_vchr varchar);
alter table t_cs_firstinterview_history add column if not exists algomenorrhea_chr varchar, add column if not exists amountofmenstrualbleeding_chr varchar, add column if not exists bdb_vchr varchar, add column if not exists bloodtype_chr varchar, add column if not exists bxbjsz_vchr varchar, add column if not exists cc_int numeric, add column if not exists childbearinghisotry_chr varchar, add column if not exists childbearinghisotryother_vchr varchar, add column if not exists fb_int numeric, add column if not exists fbyc_vchr varchar, add column if not exists fj_int numeric, add column if not exists fjyc_vchr varchar, add column if not exists followuppeople_vchr varchar, add column if not exists gj_int numeric, add column if not exists gjyc_vchr varchar, add column if not exists hbsag_chr varchar, add column if not exists highrisk_chr varchar, add column if not exists highriskfactor_vchr varchar, add column if not exists hivktjc_int numeric, add column if not exists inhabitantcode_vchr varchar, add column if not exists interviewdate_dat timestamp, add column if not exists interviewdoctorid_chr varchar, add column if not exists jcyz_int numeric, add column if not exists jhdhs_vchr varchar, add column if not exists jws_vchr varchar, add column if not exists jwsqt_vchr varchar, add column if not exists jzs_vchr varchar, add column if not exists jzsqt_vchr varchar, add column if not exists lc_vchr varchar, add column if not exists mcyj_dat timestamp, add column if not exists mdxqxsy_int numeric, add column if not exists meanvolumofredbloodcell_int numeric, add column if not exists menstrualcycle_int numeric, add column if not exists ncgqt_vchr varchar, add column if not exists ndb_vchr varchar, add column if not exists nqx_vchr varchar, add column if not exists nt_vchr varchar, add column if not exists ntt_vchr varchar, add column if not exists operatorid_chr varchar, add column if not exists pregnancyabnormality_chr varchar, add column if not exists pregnancyabnormalityother_vchr varchar, add column if not exists reasonablegeneration_chr varchar, add column if not exists restplace_vchr varchar, add column if not exists sc_vchr varchar, add column if not exists seqid_int numeric, add column if not exists sg_vchr varchar, add column if not exists sqjg_vchr varchar, add column if not exists sss_int numeric, add column if not exists sss_vchr varchar, add column if not exists st_vchr varchar, add column if not exists tz_vchr varchar, add column if not exists tzzs_vchr varchar, add column if not exists urinehcg_chr varchar, add column if not exists wy_int numeric, add column if not exists wyyc_vchr varchar, add column if not exists xcgqt_vchr varchar, add column if not exists xcsfrq_dat timestamp, add column if not exists xhdbz_vchr varchar, add column if not exists xjnd_vchr varchar, add column if not exists xnnd_vchr varchar, add column if not exists xnsd_vchr varchar, add column if not exists xqgbzam_vchr varchar, add column if not exists xqgczam_vchr varchar, add column if not exists xsesw_vchr varchar, add column if not exists xxbjsz_vchr varchar, add column if not exists xy_vchr varchar, add column if not exists xz_int numeric, add column if not exists xzyc_vchr varchar, add column if not exists yc_int numeric, add column if not exists ycq_dat timestamp, add column if not exists yd_int numeric, add column if not exists ydfmw_vchr varchar, add column if not exists ydfmwqt_vchr varchar, add column if not exists ydyc_vchr varchar, add column if not exists yz_vchr varchar, add column if not exists zdhs_vchr varchar, add column if not exists zfdh_vchr varchar, add column if not exists zfnl_int numeric, add column if not exists zfxm_vchr varchar, add column if not exists zg_int numeric, add column if not exists zgyc_vchr varchar, add column if not exists zjyz_int numeric, add column if not exists ztpg_int numeric, add column if not exists ztpgyc_vchr varchar, add column if not exists zz_int numeric, add column if not exists zzjg_vchr varchar, add column if not exists zzyy_vchr varchar;
create table if not exists t_cs_firstinterviewrecord (algomenorrhea_chr varchar, amountofmenstrualbleeding_chr varchar, bdb_vchr varchar, bloodtype_chr varchar, bxbjsz_vchr varchar, cc_int numeric, childbearinghisotry_chr varchar, childbearinghisotryother_vchr varchar, createdate_dat timestamp, createdoctorid_chr varchar, deletedate_dat timestamp, deletedoctorid_chr varchar, fb_int numeric, fbyc_vchr varchar, fj_int numeric, fjyc_vchr varchar, followuppeople_vchr varchar, gj_int numeric, gjyc_vchr varchar, hbsag_chr varchar, highrisk_chr varchar, highriskfactor_vchr varchar, hivktjc_int numeric, inhabitantcode_vchr varchar, interviewdate_dat timestamp, interviewdoctorid_chr varchar, jcyz_int numeric, jhdhs_vchr varchar, jws_vchr varchar, jwsqt_vchr varchar, jzs_vchr varchar, jzsqt_vchr varchar, lastmodifydate_dat timestamp, lastmodifydoctorid_chr varchar, lc_vchr varchar, mcyj_dat timestamp, mdxqxsy_int numeric, meanvolumofredbloodcell_int numeric, menstrualcycle_int numeric, ncgqt_vchr varchar, ndb_vchr varchar, nqx_vchr varchar, nt_vchr varchar, ntt_vchr varchar, pregnancyabnormality_chr varchar, pregnancyabnormalityother_vchr varchar, reasonablegeneration_chr varchar, restplace_vchr varchar, sc_vchr varchar, seqid_int numeric, sg_vchr varchar, sqjg_vchr varchar, sss_int numeric, sss_vchr varchar, st_vchr varchar, status_int numeric, tz_vchr varchar, tzzs_vchr varchar, urinehcg_chr varchar, wy_int numeric, wyyc_vchr varchar, xcgqt_vchr varchar, xcsfrq_dat timestamp, xhdbz_vchr varchar, xjnd_vchr varchar, xnnd_vchr varchar, xnsd_vchr varchar, xqgbzam_vchr varchar, xqgczam_vchr varchar, xsesw_vchr varchar, xxbjsz_vchr varchar, xy_vchr varchar, xz_int numeric, xzyc_vchr varchar, yc_int numeric, ycq_dat timestamp, yd_int numeric, ydfmw_vchr varchar, ydfmwqt_vchr varchar, ydyc_vchr varchar, yz_vchr varchar, zdhs_vchr varchar, zfdh_vchr varchar, zfnl_int numeric, zfxm_vchr varchar, zg_int numeric, zgyc_vchr varchar, zjyz_int numeric, ztpg_int numeric, ztpgyc_vchr varchar, zz_int numeric, zzjg_vchr varchar, zzyy_vchr varchar);
alter table t_cs_firstinterviewrecord add column if not exists algomenorrhea_chr varchar, add column if not exists amountofmenstrualbleeding_chr varchar, add column if not exists bdb_vchr varchar, add column if not exists bloodtype_chr varchar, add column if not exists bxbjsz_vchr varchar, add column if not exists cc_int numeric, add column if not exists childbearinghisotry_chr varchar, add column if not exists childbearinghisotryother_vchr varchar, add column if not exists createdate_dat timestamp, add column if not exists createdoctorid_chr varchar, add column if not exists deletedate_dat timestamp, add column if not exists deletedoctorid_chr varchar, add column if not exists fb_int numeric, add column if not exists fbyc_vchr varchar, add column if not exists fj_int numeric, add column if not exists fjyc_vchr varchar, add column if not exists followuppeople_vchr varchar, add column if not exists gj_int numeric, add column if not exists gjyc_vchr varchar, add column if not exists hbsag_chr varchar, add column if not exists highrisk_chr varchar, add column if not exists highriskfactor_vchr varchar, add column if not exists hivktjc_int numeric, add column if not exists inhabitantcode_vchr varchar, add column if not exists interviewdate_dat timestamp, add column if not exists interviewdoctorid_chr varchar, add column if not exists jcyz_int numeric, add column if not exists jhdhs_vchr varchar, add column if not exists jws_vchr varchar, add column if not exists jwsqt_vchr varchar, add column if not exists jzs_vchr varchar, add column if not exists jzsqt_vchr varchar, add column if not exists lastmodifydate_dat timestamp, add column if not exists lastmodifydoctorid_chr varchar, add column if not exists lc_vchr varchar, add column if not exists mcyj_dat timestamp, add column if not exists mdxqxsy_int numeric, add column if not exists meanvolumofredbloodcell_int numeric, add column if not exists menstrualcycle_int numeric, add column if not exists ncgqt_vchr varchar, add column if not exists ndb_vchr varchar, add column if not exists nqx_vchr varchar, add column if not exists nt_vchr varchar, add column if not exists ntt_vchr varchar, add column if not exists pregnancyabnormality_chr varchar, add column if not exists pregnancyabnormalityother_vchr varchar, add column if not exists reasonablegeneration_chr varchar, add column if not exists restplace_vchr varchar, add column if not exists sc_vchr varchar, add column if not exists seqid_int numeric, add column if not exists sg_vchr varchar, add column if not exists sqjg_vchr varchar, add column if not exists sss_int numeric, add column if not exists sss_vchr varchar, add column if not exists st_vchr varchar, add column if not exists status_int numeric, add column if not exists tz_vchr varchar, add column if not exists tzzs_vchr varchar, add column if not exists urinehcg_chr varchar, add column if not exists wy_int numeric, add column if not exists wyyc_vchr varchar, add column if not exists xcgqt_vchr varchar, add column if not exists xcsfrq_dat timestamp, add column if not exists xhdbz_vchr varchar, add column if not exists xjnd_vchr varchar, add column if not exists xnnd_vchr varchar, add column if not exists xnsd_vchr varchar, add column if not exists xqgbzam_vchr varchar, add column if not exists xqgczam_vchr varchar, add column if not exists xsesw_vchr varchar, add column if not exists xxbjsz_vchr varchar, add column if not exists xy_vchr varchar, add column if not exists xz_int numeric, add column if not exists xzyc_vchr varchar, add column if not exists yc_int numeric, add column if not exists ycq_dat timestamp, add column if not exists yd_int numeric, add column if not exists ydfmw_vchr varchar, add column if not exists ydfmwqt_vchr varchar, add column if not exists ydyc_vchr varchar, add column if not exists yz_vchr varchar, add column if not exists zdhs_vchr varchar, add column if not exists zfdh_vchr varchar, add column if not exists zfnl_int numeric, add column if not exists zfxm_vchr varchar, add column if not exists zg_int numeric, add column if not exists zgyc_vchr varchar, add column if not exists zjyz_int numeric, add column if not exists ztpg_int numeric, add column if not exists ztpgyc_vchr varchar, add column if not exists zz_int numeric, add column if not exists zzjg_vchr varchar, add column if not exists zzyy_vchr varchar;
create table if not exists t_cs_form (classname_vchr varchar, dllname_vchr varchar, formname_vchr varchar, namespace_vchr varchar, operatetime_dat timestamp, operatorid_chr varchar, seqid_int numeric, status_int numeric);
alter table t_cs_form add column if not exists classname_vchr varchar, add column if not exists dllname_vchr varchar, add column if not exists formname_vchr varchar, add column if not exists namespace_vchr varchar, add column if not exists operatetime_dat timestamp, add column if not exists operatorid_chr varchar, add column if not exists seqid_int numeric, add column if not exists status_int numeric;
create table if not exists t_cs_fstvitdoccheck (anamnesis_chr varchar, beginmensesage_int numeric, benddegree_int numeric, benddegreeinfo_vchr varchar, benddegreeother_vchr varchar, biischialdiameter_int numeric, birthcheckednum_vchr varchar, birthcount_int numeric, bloodpressure_vchr varchar, bodyheight_int numeric, bodyweight_int numeric, bosom_int numeric, bosominfo_vchr varchar, breathvoice_int numeric, breathvoiceinfo_vchr varchar, breathvoiceother_vchr varchar, cervix_vchr varchar, checkdate_dat timestamp, checkunit_vchr varchar, contact_chr varchar, contactphone_vchr varchar, cuntbleeding_vchr varchar, diagnosedate_dat timestamp, dosestatus_vchr varchar, doublecruraedema_int numeric, doublecruraedemadegree_int numeric, duration_int numeric, dysmenorrhea_int numeric, expectedparturitiondate_dat timestamp, externalconjugate_int numeric, facialfeatures_int numeric, facialfeaturesinfo_vchr varchar, familyhistory_chr varchar, fetusno_int numeric, fstvitdoccheckdate_dat timestamp, gestationretch_vchr varchar, growth_vchr varchar, hcgdate_dat timestamp, head_int numeric, headinfo_vchr varchar, healstatus_int numeric, hearfrequency_int numeric, hearrhythm_int numeric, hobby_chr varchar, husbandidcardno_vchr varchar, husbandmarriageage_int numeric, husbandname_vchr varchar, husbandoccupation_vchr varchar, husbandworkunit_vchr varchar, idcard_vchr varchar, inhabitantcode_chr varchar, intercristaldiameter_int numeric, intermarriage_int numeric, intermissionday_int numeric, interspinousdiameter_int numeric, lastyuejingtime_dat timestamp, limb_int numeric, limbinfo_vchr varchar, liver_int numeric, liverinfo_vchr varchar, mensesmete_int numeric, mind_vchr varchar, nipple_int numeric, nowage_int numeric, nutrition_vchr varchar, operatorid_chr varchar, otheranamnesis_vchr varchar, otherfamilyhistory_vchr varchar, pregnancyearlycheck_dat timestamp, pregnancyearlycheckresult_int numeric, pregnancylatercheck_dat timestamp, pregnancylatercheckresult_int numeric, pregnancymetakicheckresult_int numeric, pregnancymetakinesischeck_dat timestamp, pregnancyno_int numeric, pregnancyweek_vchr varchar, presspain_int numeric, pudendum_vchr varchar, quickeningbegin_vchr varchar, resistfeel_int numeric, result_vchr varchar, scar_vchr varchar, scrutatorid_chr varchar, scrutatorname_chr varchar, selfmarriageage_int numeric, seqid_int numeric, shallowlymph_int numeric, shallowlymphinfo_vchr varchar, skin_int numeric, skinother_vchr varchar, souffle_int numeric, souffleinfo_vchr varchar, souffleother_vchr varchar, spleen_int numeric, spleeninfo_vchr varchar, status_int numeric, struma_int numeric, strumainfo_vchr varchar, strumaother_vchr varchar, trachea_int numeric, type_int numeric, typebultrasonicdate_dat timestamp, uterus_vchr varchar, uterusadjunct_vchr varchar, vagina_vchr varchar, virusinfect_chr varchar, yellowdyegrade_int numeric, deletedate_dat timestamp, deleteuserid_chr varchar, operatedate_dat timestamp);
alter table t_cs_fstvitdoccheck add column if not exists anamnesis_chr varchar, add column if not exists beginmensesage_int numeric, add column if not exists benddegree_int numeric, add column if not exists benddegreeinfo_vchr varchar, add column if not exists benddegreeother_vchr varchar, add column if not exists biischialdiameter_int numeric, add column if not exists birthcheckednum_vchr varchar, add column if not exists birthcount_int numeric, add column if not exists bloodpressure_vchr varchar, add column if not exists bodyheight_int numeric, add column if not exists bodyweight_int numeric, add column if not exists bosom_int numeric, add column if not exists bosominfo_vchr varchar, add column if not exists breathvoice_int numeric, add column if not exists breathvoiceinfo_vchr varchar, add column if not exists breathvoiceother_vchr varchar, add column if not exists cervix_vchr varchar, add column if not exists checkdate_dat timestamp, add column if not exists checkunit_vchr varchar, add column if not exists contact_chr varchar, add column if not exists contactphone_vchr varchar, add column if not exists cuntbleeding_vchr varchar, add column if not exists diagnosedate_dat timestamp, add column if not exists dosestatus_vchr varchar, add column if not exists doublecruraedema_int numeric, add column if not exists doublecruraedemadegree_int numeric, add column if not exists duration_int numeric, add column if not exists dysmenorrhea_int numeric, add column if not exists expectedparturitiondate_dat timestamp, add column if not exists externalconjugate_int numeric, add column if not exists facialfeatures_int numeric, add column if not exists facialfeaturesinfo_vchr varchar, add column if not exists familyhistory_chr varchar, add column if not exists fetusno_int numeric, add column if not exists fstvitdoccheckdate_dat timestamp, add column if not exists gestationretch_vchr varchar, add column if not exists growth_vchr varchar, add column if not exists hcgdate_dat timestamp, add column if not exists head_int numeric, add column if not exists headinfo_vchr varchar, add column if not exists healstatus_int numeric, add column if not exists hearfrequency_int numeric, add column if not exists hearrhythm_int numeric, add column if not exists hobby_chr varchar, add column if not exists husbandidcardno_vchr varchar, add column if not exists husbandmarriageage_int numeric, add column if not exists husbandname_vchr varchar, add column if not exists husbandoccupation_vchr varchar, add column if not exists husbandworkunit_vchr varchar, add column if not exists idcard_vchr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists intercristaldiameter_int numeric, add column if not exists intermarriage_int numeric, add column if not exists intermissionday_int numeric, add column if not exists interspinousdiameter_int numeric, add column if not exists lastyuejingtime_dat timestamp, add column if not exists limb_int numeric, add column if not exists limbinfo_vchr varchar, add column if not exists liver_int numeric, add column if not exists liverinfo_vchr varchar, add column if not exists mensesmete_int numeric, add column if not exists mind_vchr varchar, add column if not exists nipple_int numeric, add column if not exists nowage_int numeric, add column if not exists nutrition_vchr varchar, add column if not exists operatorid_chr varchar, add column if not exists otheranamnesis_vchr varchar, add column if not exists otherfamilyhistory_vchr varchar, add column if not exists pregnancyearlycheck_dat timestamp, add column if not exists pregnancyearlycheckresult_int numeric, add column if not exists pregnancylatercheck_dat timestamp, add column if not exists pregnancylatercheckresult_int numeric, add column if not exists pregnancymetakicheckresult_int numeric, add column if not exists pregnancymetakinesischeck_dat timestamp, add column if not exists pregnancyno_int numeric, add column if not exists pregnancyweek_vchr varchar, add column if not exists presspain_int numeric, add column if not exists pudendum_vchr varchar, add column if not exists quickeningbegin_vchr varchar, add column if not exists resistfeel_int numeric, add column if not exists result_vchr varchar, add column if not exists scar_vchr varchar, add column if not exists scrutatorid_chr varchar, add column if not exists scrutatorname_chr varchar, add column if not exists selfmarriageage_int numeric, add column if not exists seqid_int numeric, add column if not exists shallowlymph_int numeric, add column if not exists shallowlymphinfo_vchr varchar, add column if not exists skin_int numeric, add column if not exists skinother_vchr varchar, add column if not exists souffle_int numeric, add column if not exists souffleinfo_vchr varchar, add column if not exists souffleother_vchr varchar, add column if not exists spleen_int numeric, add column if not exists spleeninfo_vchr varchar, add column if not exists status_int numeric, add column if not exists struma_int numeric, add column if not exists strumainfo_vchr varchar, add column if not exists strumaother_vchr varchar, add column if not exists trachea_int numeric, add column if not exists type_int numeric, add column if not exists typebultrasonicdate_dat timestamp, add column if not exists uterus_vchr varchar, add column if not exists uterusadjunct_vchr varchar, add column if not exists vagina_vchr varchar, add column if not exists virusinfect_chr varchar, add column if not exists yellowdyegrade_int numeric, add column if not exists deletedate_dat timestamp, add column if not exists deleteuserid_chr varchar, add column if not exists operatedate_dat timestamp;
create table if not exists t_cs_fstvitdoccheck_history (anamnesis_chr varchar, beginmensesage_int numeric, benddegree_int numeric, benddegreeinfo_vchr varchar, benddegreeother_vchr varchar, biischialdiameter_int numeric, birthcheckednum_vchr varchar, birthcount_int numeric, bloodpressure_vchr varchar, bodyheight_int numeric, bodyweight_int numeric, bosom_int numeric, bosominfo_vchr varchar, breathvoice_int numeric, breathvoiceinfo_vchr varchar, breathvoiceother_vchr varchar, cervix_vchr varchar, checkdate_dat timestamp, checkunit_vchr varchar, contact_chr varchar, contactphone_vchr varchar, cuntbleeding_vchr varchar, dosestatus_vchr varchar, doublecruraedema_int numeric, doublecruraedemadegree_int numeric, duration_int numeric, dysmenorrhea_int numeric, expectedparturitiondate_dat timestamp, externalconjugate_int numeric, facialfeatures_int numeric, facialfeaturesinfo_vchr varchar, familyhistory_chr varchar, fetusno_int numeric, fstvitdoccheckdate_dat timestamp, gestationretch_vchr varchar, growth_vchr varchar, hcgdate_dat timestamp, head_int numeric, headinfo_vchr varchar, healstatus_int numeric, hearfrequency_int numeric, hearrhythm_int numeric, hobby_chr varchar, husbandidcardno_vchr varchar, husbandmarriageage_int numeric, husbandname_vchr varchar, husbandoccupation_vchr varchar, husbandworkunit_vchr varchar, inhabitantcode_chr varchar, intercristaldiameter_int numeric, intermarriage_int numeric, intermissionday_int numeric, interspinousdiameter_int numeric, lastyuejingtime_dat timestamp, limb_int numeric, limbinfo_vchr varchar, liver_int numeric, liverinfo_vchr varchar, mensesmete_int numeric, mind_vchr varchar, nipple_int numeric, nowage_int numeric, nutrition_vchr varchar, operatorid_chr varchar, otheranamnesis_vchr varchar, otherfamilyhistory_vchr varchar, pregnancyno_int numeric, pregnancyweek_vchr varchar, presspain_int numeric, pudendum_vchr varchar, quickeningbegin_vchr varchar, resistfeel_int numeric, result_vchr varchar, scar_vchr varchar, scrutatorid_chr varchar, selfmarriageage_int numeric, seqid_int numeric, shallowlymph_int numeric, shallowlymphinfo_vchr varchar, skin_int numeric, skinother_vchr varchar, souffle_int numeric, souffleinfo_vchr varchar, souffleother_vchr varchar, spleen_int numeric, spleeninfo_vchr varchar, struma_int numeric, strumainfo_vchr varchar, strumaother_vchr varchar, trachea_int numeric, typebultrasonicdate_dat timestamp, uterus_vchr varchar, uterusadjunct_vchr varchar, vagina_vchr varchar, virusinfect_chr varchar, yellowdyegrade_int numeric);
alter table t_cs_fstvitdoccheck_history add column if not exists anamnesis_chr varchar, add column if not exists beginmensesage_int numeric, add column if not exists benddegree_int numeric, add column if not exists benddegreeinfo_vchr varchar, add column if not exists benddegreeother_vchr varchar, add column if not exists biischialdiameter_int numeric, add column if not exists birthcheckednum_vchr varchar, add column if not exists birthcount_int numeric, add column if not exists bloodpressure_vchr varchar, add column if not exists bodyheight_int numeric, add column if not exists bodyweight_int numeric, add column if not exists bosom_int numeric, add column if not exists bosominfo_vchr varchar, add column if not exists breathvoice_int numeric, add column if not exists breathvoiceinfo_vchr varchar, add column if not exists breathvoiceother_vchr varchar, add column if not exists cervix_vchr varchar, add column if not exists checkdate_dat timestamp, add column if not exists checkunit_vchr varchar, add column if not exists contact_chr varchar, add column if not exists contactphone_vchr varchar, add column if not exists cuntbleeding_vchr varchar, add column if not exists dosestatus_vchr varchar, add column if not exists doublecruraedema_int numeric, add column if not exists doublecruraedemadegree_int numeric, add column if not exists duration_int numeric, add column if not exists dysmenorrhea_int numeric, add column if not exists expectedparturitiondate_dat timestamp, add column if not exists externalconjugate_int numeric, add column if not exists facialfeatures_int numeric, add column if not exists facialfeaturesinfo_vchr varchar, add column if not exists familyhistory_chr varchar, add column if not exists fetusno_int numeric, add column if not exists fstvitdoccheckdate_dat timestamp, add column if not exists gestationretch_vchr varchar, add column if not exists growth_vchr varchar, add column if not exists hcgdate_dat timestamp, add column if not exists head_int numeric, add column if not exists headinfo_vchr varchar, add column if not exists healstatus_int numeric, add column if not exists hearfrequency_int numeric, add column if not exists hearrhythm_int numeric, add column if not exists hobby_chr varchar, add column if not exists husbandidcardno_vchr varchar, add column if not exists husbandmarriageage_int numeric, add column if not exists husbandname_vchr varchar, add column if not exists husbandoccupation_vchr varchar, add column if not exists husbandworkunit_vchr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists intercristaldiameter_int numeric, add column if not exists intermarriage_int numeric, add column if not exists intermissionday_int numeric, add column if not exists interspinousdiameter_int numeric, add column if not exists lastyuejingtime_dat timestamp, add column if not exists limb_int numeric, add column if not exists limbinfo_vchr varchar, add column if not exists liver_int numeric, add column if not exists liverinfo_vchr varchar, add column if not exists mensesmete_int numeric, add column if not exists mind_vchr varchar, add column if not exists nipple_int numeric, add column if not exists nowage_int numeric, add column if not exists nutrition_vchr varchar, add column if not exists operatorid_chr varchar, add column if not exists otheranamnesis_vchr varchar, add column if not exists otherfamilyhistory_vchr varchar, add column if not exists pregnancyno_int numeric, add column if not exists pregnancyweek_vchr varchar, add column if not exists presspain_int numeric, add column if not exists pudendum_vchr varchar, add column if not exists quickeningbegin_vchr varchar, add column if not exists resistfeel_int numeric, add column if not exists result_vchr varchar, add column if not exists scar_vchr varchar, add column if not exists scrutatorid_chr varchar, add column if not exists selfmarriageage_int numeric, add column if not exists seqid_int numeric, add column if not exists shallowlymph_int numeric, add column if not exists shallowlymphinfo_vchr varchar, add column if not exists skin_int numeric, add column if not exists skinother_vchr varchar, add column if not exists souffle_int numeric, add column if not exists souffleinfo_vchr varchar, add column if not exists souffleother_vchr varchar, add column if not exists spleen_int numeric, add column if not exists spleeninfo_vchr varchar, add column if not exists struma_int numeric, add column if not exists strumainfo_vchr varchar, add column if not exists strumaother_vchr varchar, add column if not exists trachea_int numeric, add column if not exists typebultrasonicdate_dat timestamp, add column if not exists uterus_vchr varchar, add column if not exists uterusadjunct_vchr varchar, add column if not exists vagina_vchr varchar, add column if not exists virusinfect_chr varchar, add column if not exists yellowdyegrade_int numeric;
create table if not exists t_cs_furthercheck (cureadvice_vchr varchar, doctorsign_chr varchar, furtherdate_dat timestamp, furtherexamine_vchr varchar, inhabitantcode_chr varchar, modify_dat timestamp, publicsymptom_vchr varchar, seqid_int numeric, status_int numeric, sunseqid_int numeric);
alter table t_cs_furthercheck add column if not exists cureadvice_vchr varchar, add column if not exists doctorsign_chr varchar, add column if not exists furtherdate_dat timestamp, add column if not exists furtherexamine_vchr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists modify_dat timestamp, add column if not exists publicsymptom_vchr varchar, add column if not exists seqid_int numeric, add column if not exists status_int numeric, add column if not exists sunseqid_int numeric;
create table if not exists t_cs_gestationalperiod (bodyheight_int numeric, bodyweight_int numeric, breathsound_chr varchar, breathsounddes_chr varchar, camber_chr varchar, camberdes_chr varchar, checkdate_dat timestamp, chest_chr varchar, chestdes_chr varchar, consciousnesssituation_chr varchar, contractionbaro_int numeric, diastolebaro_int numeric, edema_chr varchar, facialfeatures_chr varchar, facialfeaturesdes_chr varchar, fourlimbs_chr varchar, fourlimbsdes_chr varchar, fstseqid_int numeric, growthsituation_chr varchar, head_chr varchar, headdes_chr varchar, heartother_chr varchar, heartrate_int numeric, heartrhythm_chr varchar, inhabitantcode_chr varchar, liver_chr varchar, liverdes_chr varchar, lungother_chr varchar, lymphaden_chr varchar, lymphadendes_chr varchar, neckother_chr varchar, nipple_chr varchar, nutritionsituation_chr varchar, pypothyroid_chr varchar, pypothyroiddes_chr varchar, resistance_chr varchar, scar_chr varchar, scrutator_chr varchar, seqid_int numeric, skinother_chr varchar, skinsituation_chr varchar, souffle_chr varchar, souffledes_chr varchar, spineother_chr varchar, spleen_chr varchar, spleendes_chr varchar, status_int numeric, tenderness_chr varchar, windpipe_chr varchar);
alter table t_cs_gestationalperiod add column if not exists bodyheight_int numeric, add column if not exists bodyweight_int numeric, add column if not exists breathsound_chr varchar, add column if not exists breathsounddes_chr varchar, add column if not exists camber_chr varchar, add column if not exists camberdes_chr varchar, add column if not exists checkdate_dat timestamp, add column if not exists chest_chr varchar, add column if not exists chestdes_chr varchar, add column if not exists consciousnesssituation_chr varchar, add column if not exists contractionbaro_int numeric, add column if not exists diastolebaro_int numeric, add column if not exists edema_chr varchar, add column if not exists facialfeatures_chr varchar, add column if not exists facialfeaturesdes_chr varchar, add column if not exists fourlimbs_chr varchar, add column if not exists fourlimbsdes_chr varchar, add column if not exists fstseqid_int numeric, add column if not exists growthsituation_chr varchar, add column if not exists head_chr varchar, add column if not exists headdes_chr varchar, add column if not exists heartother_chr varchar, add column if not exists heartrate_int numeric, add column if not exists heartrhythm_chr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists liver_chr varchar, add column if not exists liverdes_chr varchar, add column if not exists lungother_chr varchar, add column if not exists lymphaden_chr varchar, add column if not exists lymphadendes_chr varchar, add column if not exists neckother_chr varchar, add column if not exists nipple_chr varchar, add column if not exists nutritionsituation_chr varchar, add column if not exists pypothyroid_chr varchar, add column if not exists pypothyroiddes_chr varchar, add column if not exists resistance_chr varchar, add column if not exists scar_chr varchar, add column if not exists scrutator_chr varchar, add column if not exists seqid_int numeric, add column if not exists skinother_chr varchar, add column if not exists skinsituation_chr varchar, add column if not exists souffle_chr varchar, add column if not exists souffledes_chr varchar, add column if not exists spineother_chr varchar, add column if not exists spleen_chr varchar, add column if not exists spleendes_chr varchar, add column if not exists status_int numeric, add column if not exists tenderness_chr varchar, add column if not exists windpipe_chr varchar;
create table if not exists t_cs_gynecologistinfo (curedate_dat timestamp, curemethod_int numeric, curemethod_vchr varchar, docsign_chr varchar, entryperson_chr varchar, inhabitantcode_chr varchar, modify_dat timestamp, othersick_vchr varchar, remark_vchr varchar, seqid_int numeric, sickname_int numeric, status_int numeric);
alter table t_cs_gynecologistinfo add column if not exists curedate_dat timestamp, add column if not exists curemethod_int numeric, add column if not exists curemethod_vchr varchar, add column if not exists docsign_chr varchar, add column if not exists entryperson_chr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists modify_dat timestamp, add column if not exists othersick_vchr varchar, add column if not exists remark_vchr varchar, add column if not exists seqid_int numeric, add column if not exists sickname_int numeric, add column if not exists status_int numeric;
create table if not exists t_cs_habit (enddate_dat timestamp, habitid_int numeric, habitname_vchr varchar, habittype_vchr varchar, inhabitantcode_chr varchar, modify_dat timestamp, quality_int numeric, remark_vchr varchar, seqid_int numeric, startdate_dat timestamp, status_int numeric);
alter table t_cs_habit add column if not exists enddate_dat timestamp, add column if not exists habitid_int numeric, add column if not exists habitname_vchr varchar, add column if not exists habittype_vchr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists modify_dat timestamp, add column if not exists quality_int numeric, add column if not exists remark_vchr varchar, add column if not exists seqid_int numeric, add column if not exists startdate_dat timestamp, add column if not exists status_int numeric;
create table if not exists t_cs_handicapped (body_barrier_vchr varchar, body_class_vchr varchar, body_grade_vchr varchar, body_reason_other_vchr varchar, body_reason_vchr varchar, cure_history_vchr varchar, cure_instinchoose_other_vchr varchar, cure_instintutionchoose_vchr varchar, cure_institution_other_vchr varchar, cure_institution_vchr varchar, cure_need_vchr varchar, cure_noneedreason_other_vchr varchar, cure_noneedreason_vchr varchar, cure_times_other_vchr varchar, cure_times_vchr varchar, hearing_aids_vchr varchar, hearing_barrier_vchr varchar, hearing_grade_vchr varchar, hearing_reason_other_vchr varchar, hearing_reason_vchr varchar, inhabitantcode_chr varchar, intelligence_barrier_vchr varchar, intelligence_grade_vchr varchar, intelligence_reason_other_vchr varchar, intelligence_reason_vchr varchar, language_barrier_vchr varchar, language_reason_other_vchr varchar, language_reason_vchr varchar, mergedeformity_vchr varchar, recordate_dat timestamp, seqid_int numeric, signdate_dat timestamp, spirit_barrier_vchr varchar, spirit_diagnosisorg_vchr varchar, spirit_diagnosisresult_vchr varchar, spirit_grade_vchr varchar, spirit_reason_other_vchr varchar, spirit_reason_vchr varchar, status_int numeric, vision_barrier_vchr varchar, vision_grade_vchr varchar, vision_reason_other_vchr varchar, vision_reason_vchr varchar, visitdate_dat timestamp, visitor_vchr varchar, checkdate_vhcr varchar, checker_vhcr varchar, recorder_vhcr varchar);
alter table t_cs_handicapped add column if not exists body_barrier_vchr varchar, add column if not exists body_class_vchr varchar, add column if not exists body_grade_vchr varchar, add column if not exists body_reason_other_vchr varchar, add column if not exists body_reason_vchr varchar, add column if not exists cure_history_vchr varchar, add column if not exists cure_instinchoose_other_vchr varchar, add column if not exists cure_instintutionchoose_vchr varchar, add column if not exists cure_institution_other_vchr varchar, add column if not exists cure_institution_vchr varchar, add column if not exists cure_need_vchr varchar, add column if not exists cure_noneedreason_other_vchr varchar, add column if not exists cure_noneedreason_vchr varchar, add column if not exists cure_times_other_vchr varchar, add column if not exists cure_times_vchr varchar, add column if not exists hearing_aids_vchr varchar, add column if not exists hearing_barrier_vchr varchar, add column if not exists hearing_grade_vchr varchar, add column if not exists hearing_reason_other_vchr varchar, add column if not exists hearing_reason_vchr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists intelligence_barrier_vchr varchar, add column if not exists intelligence_grade_vchr varchar, add column if not exists intelligence_reason_other_vchr varchar, add column if not exists intelligence_reason_vchr varchar, add column if not exists language_barrier_vchr varchar, add column if not exists language_reason_other_vchr varchar, add column if not exists language_reason_vchr varchar, add column if not exists mergedeformity_vchr varchar, add column if not exists recordate_dat timestamp, add column if not exists seqid_int numeric, add column if not exists signdate_dat timestamp, add column if not exists spirit_barrier_vchr varchar, add column if not exists spirit_diagnosisorg_vchr varchar, add column if not exists spirit_diagnosisresult_vchr varchar, add column if not exists spirit_grade_vchr varchar, add column if not exists spirit_reason_other_vchr varchar, add column if not exists spirit_reason_vchr varchar, add column if not exists status_int numeric, add column if not exists vision_barrier_vchr varchar, add column if not exists vision_grade_vchr varchar, add column if not exists vision_reason_other_vchr varchar, add column if not exists vision_reason_vchr varchar, add column if not exists visitdate_dat timestamp, add column if not exists visitor_vchr varchar, add column if not exists checkdate_vhcr varchar, add column if not exists checker_vhcr varchar, add column if not exists recorder_vhcr varchar;
create table if not exists t_cs_handicapped_register (adaptive_vchr varchar, crippledate_dat timestamp, cripplereason_other_vchr varchar, cripplereason_vchr varchar, describe_vchr varchar, diagnosisorg_vchr varchar, diagnosisresult_vchr varchar, handicapclass_other_vchr varchar, handicapclass_vchr varchar, handicappedtype_int numeric, inhabitantcode_chr varchar, iq_int numeric, isotherhandicap_vchr varchar, mastername_vchr varchar, mseqid_int numeric, phone_vchr varchar, recorddate_dat timestamp, recordid_int numeric, registerdate_dat timestamp, registerdate_vchr varchar, relation_vchr varchar, seqid_int numeric, status_int numeric, therapistid_int numeric, treathistory_other_vchr varchar, treathistory_vchr varchar);
alter table t_cs_handicapped_register add column if not exists adaptive_vchr varchar, add column if not exists crippledate_dat timestamp, add column if not exists cripplereason_other_vchr varchar, add column if not exists cripplereason_vchr varchar, add column if not exists describe_vchr varchar, add column if not exists diagnosisorg_vchr varchar, add column if not exists diagnosisresult_vchr varchar, add column if not exists handicapclass_other_vchr varchar, add column if not exists handicapclass_vchr varchar, add column if not exists handicappedtype_int numeric, add column if not exists inhabitantcode_chr varchar, add column if not exists iq_int numeric, add column if not exists isotherhandicap_vchr varchar, add column if not exists mastername_vchr varchar, add column if not exists mseqid_int numeric, add column if not exists phone_vchr varchar, add column if not exists recorddate_dat timestamp, add column if not exists recordid_int numeric, add column if not exists registerdate_dat timestamp, add column if not exists registerdate_vchr varchar, add column if not exists relation_vchr varchar, add column if not exists seqid_int numeric, add column if not exists status_int numeric, add column if not exists therapistid_int numeric, add column if not exists treathistory_other_vchr varchar, add column if not exists treathistory_vchr varchar;
create table if not exists t_cs_healthdangerfactor (catfacebrother_int numeric, catfacefather_int numeric, catfaceissue_int numeric, catfacemate_int numeric, catfacemother_int numeric, cerebralbrother_int numeric, cerebraldiag_int numeric, cerebraldiagyear_int numeric, cerebralfather_int numeric, cerebralissue_int numeric, cerebralmate_int numeric, cerebralmother_int numeric, defend_vchr varchar, diabetesbrother_int numeric, diabetesdiag_int numeric, diabetesdiagyear_int numeric, diabetesfather_int numeric, diabetesissue_int numeric, diabetesmate_int numeric, diabetesmother_int numeric, drinkeveryday_int numeric, drinkstart_int numeric, drinkstatus_vchr varchar, eatinghabit_vchr varchar, exercisedegree_vchr varchar, exercisemode_vchr varchar, exercisetime_vchr varchar, familysmoke_int numeric, fruiteamountveryday_vchr varchar, heartdiseasebrother_int numeric, heartdiseasediag_int numeric, heartdiseasediagyear_int numeric, heartdiseasefather_int numeric, heartdiseaseissue_int numeric, heartdiseasemate_int numeric, heartdiseasemother_int numeric, hepatitisbrother_int numeric, hepatitisfather_int numeric, hepatitisissue_int numeric, hepatitismate_int numeric, hepatitismother_int numeric, highbloodfatdiag_int numeric, highbloodfatdiagyear_int numeric, highbloodpressdiag_int numeric, highbloodpressdiagyear_int numeric, highbloodpressurebrother_int numeric, highbloodpressurefather_int numeric, highbloodpressureissue_int numeric, highbloodpressuremate_int numeric, highbloodpressuremother_int numeric, inhabitancystatus_vchr varchar, irritabilitybrother_int numeric, irritabilityfather_int numeric, irritabilityissue_int numeric, irritabilitymate_int numeric, irritabilitymother_int numeric, isdrink_int numeric, isexercise_vchr varchar, knubbrother_int numeric, knubdiag_int numeric, knubdiagyear_int numeric, knubfather_int numeric, knubissue_int numeric, knubmate_int numeric, knubmother_int numeric, lunacybrother_int numeric, lunacydiag_int numeric, lunacydiagyear_int numeric, lunacyfather_int numeric, lunacyissue_int numeric, lunacymate_int numeric, lunacymother_int numeric, lungdiag_int numeric, lungdiagyear_int numeric, mainfood_vchr varchar, medicinerelystatus_vchr varchar, memberfilecodeid_chr varchar, notdrink_vchr varchar, notsmoketime_vchr varchar, operation_int numeric, otherfamilyill_vchr varchar, otherilldiag_int numeric, otherilldiagyear_int numeric, otherillname_vchr varchar, phthisicbrother_int numeric, phthisicfather_int numeric, phthisicissue_int numeric, phthisicmate_int numeric, phthisicmother_int numeric, smokeeveryday_int numeric, smokestart_int numeric, smokestatus_vchr varchar, status_int numeric, seriesid_int2 numeric);
alter table t_cs_healthdangerfactor add column if not exists catfacebrother_int numeric, add column if not exists catfacefather_int numeric, add column if not exists catfaceissue_int numeric, add column if not exists catfacemate_int numeric, add column if not exists catfacemother_int numeric, add column if not exists cerebralbrother_int numeric, add column if not exists cerebraldiag_int numeric, add column if not exists cerebraldiagyear_int numeric, add column if not exists cerebralfather_int numeric, add column if not exists cerebralissue_int numeric, add column if not exists cerebralmate_int numeric, add column if not exists cerebralmother_int numeric, add column if not exists defend_vchr varchar, add column if not exists diabetesbrother_int numeric, add column if not exists diabetesdiag_int numeric, add column if not exists diabetesdiagyear_int numeric, add column if not exists diabetesfather_int numeric, add column if not exists diabetesissue_int numeric, add column if not exists diabetesmate_int numeric, add column if not exists diabetesmother_int numeric, add column if not exists drinkeveryday_int numeric, add column if not exists drinkstart_int numeric, add column if not exists drinkstatus_vchr varchar, add column if not exists eatinghabit_vchr varchar, add column if not exists exercisedegree_vchr varchar, add column if not exists exercisemode_vchr varchar, add column if not exists exercisetime_vchr varchar, add column if not exists familysmoke_int numeric, add column if not exists fruiteamountveryday_vchr varchar, add column if not exists heartdiseasebrother_int numeric, add column if not exists heartdiseasediag_int numeric, add column if not exists heartdiseasediagyear_int numeric, add column if not exists heartdiseasefather_int numeric, add column if not exists heartdiseaseissue_int numeric, add column if not exists heartdiseasemate_int numeric, add column if not exists heartdiseasemother_int numeric, add column if not exists hepatitisbrother_int numeric, add column if not exists hepatitisfather_int numeric, add column if not exists hepatitisissue_int numeric, add column if not exists hepatitismate_int numeric, add column if not exists hepatitismother_int numeric, add column if not exists highbloodfatdiag_int numeric, add column if not exists highbloodfatdiagyear_int numeric, add column if not exists highbloodpressdiag_int numeric, add column if not exists highbloodpressdiagyear_int numeric, add column if not exists highbloodpressurebrother_int numeric, add column if not exists highbloodpressurefather_int numeric, add column if not exists highbloodpressureissue_int numeric, add column if not exists highbloodpressuremate_int numeric, add column if not exists highbloodpressuremother_int numeric, add column if not exists inhabitancystatus_vchr varchar, add column if not exists irritabilitybrother_int numeric, add column if not exists irritabilityfather_int numeric, add column if not exists irritabilityissue_int numeric, add column if not exists irritabilitymate_int numeric, add column if not exists irritabilitymother_int numeric, add column if not exists isdrink_int numeric, add column if not exists isexercise_vchr varchar, add column if not exists knubbrother_int numeric, add column if not exists knubdiag_int numeric, add column if not exists knubdiagyear_int numeric, add column if not exists knubfather_int numeric, add column if not exists knubissue_int numeric, add column if not exists knubmate_int numeric, add column if not exists knubmother_int numeric, add column if not exists lunacybrother_int numeric, add column if not exists lunacydiag_int numeric, add column if not exists lunacydiagyear_int numeric, add column if not exists lunacyfather_int numeric, add column if not exists lunacyissue_int numeric, add column if not exists lunacymate_int numeric, add column if not exists lunacymother_int numeric, add column if not exists lungdiag_int numeric, add column if not exists lungdiagyear_int numeric, add column if not exists mainfood_vchr varchar, add column if not exists medicinerelystatus_vchr varchar, add column if not exists memberfilecodeid_chr varchar, add column if not exists notdrink_vchr varchar, add column if not exists notsmoketime_vchr varchar, add column if not exists operation_int numeric, add column if not exists otherfamilyill_vchr varchar, add column if not exists otherilldiag_int numeric, add column if not exists otherilldiagyear_int numeric, add column if not exists otherillname_vchr varchar, add column if not exists phthisicbrother_int numeric, add column if not exists phthisicfather_int numeric, add column if not exists phthisicissue_int numeric, add column if not exists phthisicmate_int numeric, add column if not exists phthisicmother_int numeric, add column if not exists smokeeveryday_int numeric, add column if not exists smokestart_int numeric, add column if not exists smokestatus_vchr varchar, add column if not exists status_int numeric, add column if not exists seriesid_int2 numeric;
create table if not exists t_cs_healthdeclare (advicecontent_vchr varchar, consultationcontent_vchr varchar, declarecontent_vchr varchar, declaredate_dat timestamp, docsign_chr varchar, entryperson_chr varchar, inhabitantcode_chr varchar, modify_dat timestamp, seqid_int numeric, status_int numeric);
alter table t_cs_healthdeclare add column if not exists advicecontent_vchr varchar, add column if not exists consultationcontent_vchr varchar, add column if not exists declarecontent_vchr varchar, add column if not exists declaredate_dat timestamp, add column if not exists docsign_chr varchar, add column if not exists entryperson_chr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists modify_dat timestamp, add column if not exists seqid_int numeric, add column if not exists status_int numeric;
create table if not exists t_cs_healthquestiondescription (checkdate_dat timestamp, evaluationinformation_vchr varchar, id_int numeric, memberfilecodeid_chr varchar, objectinformation_vchr varchar, planioninformation_vchr varchar, questionnamecode_vchr varchar, recordtime_dat timestamp, startilldate_dat timestamp, status_int numeric, subjectinformation_vchr varchar, seriesid_int2 numeric);
alter table t_cs_healthquestiondescription add column if not exists checkdate_dat timestamp, add column if not exists evaluationinformation_vchr varchar, add column if not exists id_int numeric, add column if not exists memberfilecodeid_chr varchar, add column if not exists objectinformation_vchr varchar, add column if not exists planioninformation_vchr varchar, add column if not exists questionnamecode_vchr varchar, add column if not exists recordtime_dat timestamp, add column if not exists startilldate_dat timestamp, add column if not exists status_int numeric, add column if not exists subjectinformation_vchr varchar, add column if not exists seriesid_int2 numeric;
create table if not exists t_cs_highrisk_revisit (examinationdate_dat timestamp, examinationdisposal_vchr varchar, highriskfactor_int numeric, idiograph_chr varchar, inhabitantcode_chr varchar, mark_int numeric, modify_dat timestamp, pregnancyno_int numeric, reservationdate_dat timestamp, seqid_int numeric, status_int numeric);
alter table t_cs_highrisk_revisit add column if not exists examinationdate_dat timestamp, add column if not exists examinationdisposal_vchr varchar, add column if not exists highriskfactor_int numeric, add column if not exists idiograph_chr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists mark_int numeric, add column if not exists modify_dat timestamp, add column if not exists pregnancyno_int numeric, add column if not exists reservationdate_dat timestamp, add column if not exists seqid_int numeric, add column if not exists status_int numeric;
create table if not exists t_cs_highriskcase (admissiondiagnose_vchr varchar, admissiondisposal_vchr varchar, determinatedate_dat timestamp, docidiograph1_chr varchar, docidiograph_chr varchar, fistrecdisposal_vchr varchar, highriskfactor_int numeric, idiograph_chr varchar, inhabitantcode_chr varchar, leavehjalriria_vchr varchar, leavehjalririadiagnose_vchr varchar, mark_int numeric, modify_dat timestamp, outpatientprognosis_vchr varchar, pregnancyno_int numeric, pregnancyweek_int numeric, seqid_int numeric, status_int numeric);
alter table t_cs_highriskcase add column if not exists admissiondiagnose_vchr varchar, add column if not exists admissiondisposal_vchr varchar, add column if not exists determinatedate_dat timestamp, add column if not exists docidiograph1_chr varchar, add column if not exists docidiograph_chr varchar, add column if not exists fistrecdisposal_vchr varchar, add column if not exists highriskfactor_int numeric, add column if not exists idiograph_chr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists leavehjalriria_vchr varchar, add column if not exists leavehjalririadiagnose_vchr varchar, add column if not exists mark_int numeric, add column if not exists modify_dat timestamp, add column if not exists outpatientprognosis_vchr varchar, add column if not exists pregnancyno_int numeric, add column if not exists pregnancyweek_int numeric, add column if not exists seqid_int numeric, add column if not exists status_int numeric;
create table if not exists t_cs_highriskcase_history (admissiondiagnose_vchr varchar, admissiondisposal_vchr varchar, determinatedate_dat timestamp, docidiograph1_chr varchar, docidiograph_chr varchar, fistrecdisposal_vchr varchar, highriskfactor_int numeric, idiograph_chr varchar, inhabitantcode_chr varchar, leavehjalriria_vchr varchar, leavehjalririadiagnose_vchr varchar, mark_int numeric, operatorid_chr varchar, outpatientprognosis_vchr varchar, pregnancyno_int numeric, pregnancyweek_int numeric, seqid_int numeric);
alter table t_cs_highriskcase_history add column if not exists admissiondiagnose_vchr varchar, add column if not exists admissiondisposal_vchr varchar, add column if not exists determinatedate_dat timestamp, add column if not exists docidiograph1_chr varchar, add column if not exists docidiograph_chr varchar, add column if not exists fistrecdisposal_vchr varchar, add column if not exists highriskfactor_int numeric, add column if not exists idiograph_chr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists leavehjalriria_vchr varchar, add column if not exists leavehjalririadiagnose_vchr varchar, add column if not exists mark_int numeric, add column if not exists operatorid_chr varchar, add column if not exists outpatientprognosis_vchr varchar, add column if not exists pregnancyno_int numeric, add column if not exists pregnancyweek_int numeric, add column if not exists seqid_int numeric;
create table if not exists t_cs_highriskrevisit_history (examinationdate_dat timestamp, examinationdisposal_vchr varchar, highriskfactor_int numeric, idiograph_chr varchar, inhabitantcode_chr varchar, mark_int numeric, operatorid_chr varchar, pregnancyno_int numeric, reservationdate_dat timestamp, seqid_int numeric);
alter table t_cs_highriskrevisit_history add column if not exists examinationdate_dat timestamp, add column if not exists examinationdisposal_vchr varchar, add column if not exists highriskfactor_int numeric, add column if not exists idiograph_chr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists mark_int numeric, add column if not exists operatorid_chr varchar, add column if not exists pregnancyno_int numeric, add column if not exists reservationdate_dat timestamp, add column if not exists seqid_int numeric;
create table if not exists t_cs_hypertension (correlationillness_vchr varchar, currentstatus_vchr varchar, inhabitantid_chr varchar, medication_vchr varchar, recorddate_dat timestamp, startdate_dat timestamp, status_int numeric, syndrome_vchr varchar, type_vchr varchar);
alter table t_cs_hypertension add column if not exists correlationillness_vchr varchar, add column if not exists currentstatus_vchr varchar, add column if not exists inhabitantid_chr varchar, add column if not exists medication_vchr varchar, add column if not exists recorddate_dat timestamp, add column if not exists startdate_dat timestamp, add column if not exists status_int numeric, add column if not exists syndrome_vchr varchar, add column if not exists type_vchr varchar;
create table if not exists t_cs_hypertension_history (acceptmanage_int numeric, adversedrugreactions_int numeric, adversedrugreactionsinfo_vchr varchar, complication_chr varchar, doctoradvice_check_chr varchar, doctoradvice_chr varchar, drinking_vchr varchar, entryperson_vchr varchar, familiessignature_vchr varchar, followdoc_chr varchar, followupidea_vchr varchar, hypertensionsymptom_chr varchar, hypertensionsymptom_vchr varchar, inhabitantcode_chr varchar, mentaladjustment_chr varchar, nextrecordate_dat timestamp, nondrugtherapy_chr varchar, operatorid_chr varchar, recorddate_dat timestamp, recorddocname_vchr varchar, referrals_int numeric, referralsaim_chr varchar, referralsaim_vchr varchar, referralsorganiz_vchr varchar, referralsreason_vchr varchar, salt_vchr varchar, seqid_int numeric, sign_blutdruck_dbp_int numeric, sign_blutdruck_sbp_int numeric, sign_breathe_int numeric, sign_heartrate_int numeric, sign_other_vchr varchar, sign_pulstar_int numeric, sign_weight_bmi_vchr varchar, sign_weight_int numeric, smoking_vchr varchar, sports_minute_vchr varchar, sports_week_vchr varchar, takemedicine_int numeric, takemedicine_reason_chr varchar, takemedicine_reason_vchr varchar, visitclassify_int numeric, visittype_int numeric, assistcheck_vhcr varchar);
alter table t_cs_hypertension_history add column if not exists acceptmanage_int numeric, add column if not exists adversedrugreactions_int numeric, add column if not exists adversedrugreactionsinfo_vchr varchar, add column if not exists complication_chr varchar, add column if not exists doctoradvice_check_chr varchar, add column if not exists doctoradvice_chr varchar, add column if not exists drinking_vchr varchar, add column if not exists entryperson_vchr varchar, add column if not exists familiessignature_vchr varchar, add column if not exists followdoc_chr varchar, add column if not exists followupidea_vchr varchar, add column if not exists hypertensionsymptom_chr varchar, add column if not exists hypertensionsymptom_vchr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists mentaladjustment_chr varchar, add column if not exists nextrecordate_dat timestamp, add column if not exists nondrugtherapy_chr varchar, add column if not exists operatorid_chr varchar, add column if not exists recorddate_dat timestamp, add column if not exists recorddocname_vchr varchar, add column if not exists referrals_int numeric, add column if not exists referralsaim_chr varchar, add column if not exists referralsaim_vchr varchar, add column if not exists referralsorganiz_vchr varchar, add column if not exists referralsreason_vchr varchar, add column if not exists salt_vchr varchar, add column if not exists seqid_int numeric, add column if not exists sign_blutdruck_dbp_int numeric, add column if not exists sign_blutdruck_sbp_int numeric, add column if not exists sign_breathe_int numeric, add column if not exists sign_heartrate_int numeric, add column if not exists sign_other_vchr varchar, add column if not exists sign_pulstar_int numeric, add column if not exists sign_weight_bmi_vchr varchar, add column if not exists sign_weight_int numeric, add column if not exists smoking_vchr varchar, add column if not exists sports_minute_vchr varchar, add column if not exists sports_week_vchr varchar, add column if not exists takemedicine_int numeric, add column if not exists takemedicine_reason_chr varchar, add column if not exists takemedicine_reason_vchr varchar, add column if not exists visitclassify_int numeric, add column if not exists visittype_int numeric, add column if not exists assistcheck_vhcr varchar;
create table if not exists t_cs_hypertensionflowrecord (auscultateheart_vchr varchar, avoirdupois_int numeric, cardiogram_vchr varchar, checkeddate_dat timestamp, checkedother_vchr varchar, cholesterin_int numeric, chymistryother_vchr varchar, dutydoctorid_chr varchar, emictionroutine_vchr varchar, extend_int numeric, eyeground_vchr varchar, glycerin_int numeric, healthinstruct_vchr varchar, healthstatus_int numeric, highlipoprotein_int numeric, inhabitantid_chr varchar, lowlipoprotein_int numeric, recorddate_dat timestamp, shrink_int numeric, stature_int numeric, status_int numeric, symptom_vchr varchar, treatment_vchr varchar);
alter table t_cs_hypertensionflowrecord add column if not exists auscultateheart_vchr varchar, add column if not exists avoirdupois_int numeric, add column if not exists cardiogram_vchr varchar, add column if not exists checkeddate_dat timestamp, add column if not exists checkedother_vchr varchar, add column if not exists cholesterin_int numeric, add column if not exists chymistryother_vchr varchar, add column if not exists dutydoctorid_chr varchar, add column if not exists emictionroutine_vchr varchar, add column if not exists extend_int numeric, add column if not exists eyeground_vchr varchar, add column if not exists glycerin_int numeric, add column if not exists healthinstruct_vchr varchar, add column if not exists healthstatus_int numeric, add column if not exists highlipoprotein_int numeric, add column if not exists inhabitantid_chr varchar, add column if not exists lowlipoprotein_int numeric, add column if not exists recorddate_dat timestamp, add column if not exists shrink_int numeric, add column if not exists stature_int numeric, add column if not exists status_int numeric, add column if not exists symptom_vchr varchar, add column if not exists treatment_vchr varchar;
create table if not exists t_cs_hypertensiongrade (casedate_dat timestamp, eatdurg_vchr varchar, evaluatedate_dat timestamp, gradebyyear_vchr varchar, inhabitantid_chr varchar, recorddate_dat timestamp, status_int numeric, syndrome_vchr varchar, sysmanage_int numeric);
alter table t_cs_hypertensiongrade add column if not exists casedate_dat timestamp, add column if not exists eatdurg_vchr varchar, add column if not exists evaluatedate_dat timestamp, add column if not exists gradebyyear_vchr varchar, add column if not exists inhabitantid_chr varchar, add column if not exists recorddate_dat timestamp, add column if not exists status_int numeric, add column if not exists syndrome_vchr varchar, add column if not exists sysmanage_int numeric;
create table if not exists t_cs_hypertensionrecord_drug (drugdate_vchr varchar, drugdoseones_vchr varchar, drugname_vchr varchar, drugreactions_int numeric, drugreactions_vchr varchar, druguseage_vchr varchar, drupdoseunit_vchr varchar, drupfrequency_vchr varchar, inhabitantcode_chr varchar, modify_dat timestamp, seqdrugid_int numeric, seqid_int numeric, status_int numeric, drugdosetotal_vhcr varchar);
alter table t_cs_hypertensionrecord_drug add column if not exists drugdate_vchr varchar, add column if not exists drugdoseones_vchr varchar, add column if not exists drugname_vchr varchar, add column if not exists drugreactions_int numeric, add column if not exists drugreactions_vchr varchar, add column if not exists druguseage_vchr varchar, add column if not exists drupdoseunit_vchr varchar, add column if not exists drupfrequency_vchr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists modify_dat timestamp, add column if not exists seqdrugid_int numeric, add column if not exists seqid_int numeric, add column if not exists status_int numeric, add column if not exists drugdosetotal_vhcr varchar;
create table if not exists t_cs_hypertensionvisitrecord (acceptmanage_int numeric, adversedrugreactions_int numeric, adversedrugreactionsinfo_vchr varchar, complication_chr varchar, doctoradvice_check_chr varchar, doctoradvice_chr varchar, drinking_vchr varchar, entryperson_vchr varchar, familiessignature_vchr varchar, followdoc_chr varchar, followupidea_vchr varchar, hypertensionsymptom_chr varchar, hypertensionsymptom_vchr varchar, inhabitantcode_chr varchar, mentaladjustment_chr varchar, modify_dat timestamp, nextrecordate_dat timestamp, nondrugtherapy_chr varchar, recorddate_dat timestamp, recorddocname_vchr varchar, referrals_int numeric, referralsaim_chr varchar, referralsaim_vchr varchar, referralsorganiz_vchr varchar, referralsreason_vchr varchar, salt_vchr varchar, seqid_int numeric, sign_blutdruck_dbp_int numeric, sign_blutdruck_sbp_int numeric, sign_breathe_int numeric, sign_heartrate_int numeric, sign_other_vchr varchar, sign_pulstar_int numeric, sign_weight_bmi_vchr varchar, sign_weight_int numeric, smoking_vchr varchar, sports_minute_vchr varchar, sports_week_vchr varchar, status_int numeric, takemedicine_int numeric, takemedicine_reason_chr varchar, takemedicine_reason_vchr varchar, visitclassify_int numeric, visittype_int numeric, assistcheck_vhcr varchar);
alter table t_cs_hypertensionvisitrecord add column if not exists acceptmanage_int numeric, add column if not exists adversedrugreactions_int numeric, add column if not exists adversedrugreactionsinfo_vchr varchar, add column if not exists complication_chr varchar, add column if not exists doctoradvice_check_chr varchar, add column if not exists doctoradvice_chr varchar, add column if not exists drinking_vchr varchar, add column if not exists entryperson_vchr varchar, add column if not exists familiessignature_vchr varchar, add column if not exists followdoc_chr varchar, add column if not exists followupidea_vchr varchar, add column if not exists hypertensionsymptom_chr varchar, add column if not exists hypertensionsymptom_vchr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists mentaladjustment_chr varchar, add column if not exists modify_dat timestamp, add column if not exists nextrecordate_dat timestamp, add column if not exists nondrugtherapy_chr varchar, add column if not exists recorddate_dat timestamp, add column if not exists recorddocname_vchr varchar, add column if not exists referrals_int numeric, add column if not exists referralsaim_chr varchar, add column if not exists referralsaim_vchr varchar, add column if not exists referralsorganiz_vchr varchar, add column if not exists referralsreason_vchr varchar, add column if not exists salt_vchr varchar, add column if not exists seqid_int numeric, add column if not exists sign_blutdruck_dbp_int numeric, add column if not exists sign_blutdruck_sbp_int numeric, add column if not exists sign_breathe_int numeric, add column if not exists sign_heartrate_int numeric, add column if not exists sign_other_vchr varchar, add column if not exists sign_pulstar_int numeric, add column if not exists sign_weight_bmi_vchr varchar, add column if not exists sign_weight_int numeric, add column if not exists smoking_vchr varchar, add column if not exists sports_minute_vchr varchar, add column if not exists sports_week_vchr varchar, add column if not exists status_int numeric, add column if not exists takemedicine_int numeric, add column if not exists takemedicine_reason_chr varchar, add column if not exists takemedicine_reason_vchr varchar, add column if not exists visitclassify_int numeric, add column if not exists visittype_int numeric, add column if not exists assistcheck_vhcr varchar;
create table if not exists t_cs_immunityscheme (acuscount_int numeric, bacterincodes_chr varchar, birthspacing_int numeric, birthspacingunits_chr varchar, eligibilitybound_chr varchar, eligibilitybound_int numeric, inoculatetype_chr varchar, inspectbound_chr varchar, inspectbound_int numeric, lasttimepacing_int numeric, lasttimepacingunits_chr varchar, modify_dat timestamp, seqid_int numeric, status_int numeric);
alter table t_cs_immunityscheme add column if not exists acuscount_int numeric, add column if not exists bacterincodes_chr varchar, add column if not exists birthspacing_int numeric, add column if not exists birthspacingunits_chr varchar, add column if not exists eligibilitybound_chr varchar, add column if not exists eligibilitybound_int numeric, add column if not exists inoculatetype_chr varchar, add column if not exists inspectbound_chr varchar, add column if not exists inspectbound_int numeric, add column if not exists lasttimepacing_int numeric, add column if not exists lasttimepacingunits_chr varchar, add column if not exists modify_dat timestamp, add column if not exists seqid_int numeric, add column if not exists status_int numeric;
create table if not exists t_cs_inhabitantdieprove (allcount_int numeric, beforedieinwhere_vchr varchar, countdie_int numeric, dieaddress_int numeric, diereason_vchr varchar, docsign_chr varchar, ecode_vchr varchar, firsticdcode_vchr varchar, highaccording_int numeric, highdiagnoseorg_int numeric, icdcode_vchr varchar, inhabitantcode_chr varchar, leadaaadate_vchr varchar, leadaaasickbbb_vchr varchar, leadbbbdate_vchr varchar, leadbbbsickorsituaction_vchr varchar, leadcccdate_vchr varchar, leaddiereasonsaaa_vchr varchar, leadothersickdate_vchr varchar, marreason_vchr varchar, modify_dat timestamp, ortherleadtodiereason_vchr varchar, permanentaddress_vchr varchar, relationername_vchr varchar, reportdate_dat timestamp, reportorg_vchr varchar, secondicdcode_vchr varchar, seqid_int numeric, statid_vchr varchar, statseqid_vchr varchar, status_int numeric, thirdicdcode_vchr varchar, type_int numeric);
alter table t_cs_inhabitantdieprove add column if not exists allcount_int numeric, add column if not exists beforedieinwhere_vchr varchar, add column if not exists countdie_int numeric, add column if not exists dieaddress_int numeric, add column if not exists diereason_vchr varchar, add column if not exists docsign_chr varchar, add column if not exists ecode_vchr varchar, add column if not exists firsticdcode_vchr varchar, add column if not exists highaccording_int numeric, add column if not exists highdiagnoseorg_int numeric, add column if not exists icdcode_vchr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists leadaaadate_vchr varchar, add column if not exists leadaaasickbbb_vchr varchar, add column if not exists leadbbbdate_vchr varchar, add column if not exists leadbbbsickorsituaction_vchr varchar, add column if not exists leadcccdate_vchr varchar, add column if not exists leaddiereasonsaaa_vchr varchar, add column if not exists leadothersickdate_vchr varchar, add column if not exists marreason_vchr varchar, add column if not exists modify_dat timestamp, add column if not exists ortherleadtodiereason_vchr varchar, add column if not exists permanentaddress_vchr varchar, add column if not exists relationername_vchr varchar, add column if not exists reportdate_dat timestamp, add column if not exists reportorg_vchr varchar, add column if not exists secondicdcode_vchr varchar, add column if not exists seqid_int numeric, add column if not exists statid_vchr varchar, add column if not exists statseqid_vchr varchar, add column if not exists status_int numeric, add column if not exists thirdicdcode_vchr varchar, add column if not exists type_int numeric;
alter table t_cs_inhabitantrecord add column if not exists bidecase_int numeric, add column if not exists birthaddress_vchr varchar, add column if not exists bloodtype_int numeric, add column if not exists career_int numeric, add column if not exists censustype_int numeric, add column if not exists createdate_dat timestamp, add column if not exists createdoctorid_chr varchar, add column if not exists culture_int numeric, add column if not exists deathdate_dat timestamp, add column if not exists email_vchr varchar, add column if not exists familyaddress_vchr varchar, add column if not exists fathercode_chr varchar, add column if not exists fathername_vchr varchar, add column if not exists fee_int numeric, add column if not exists fixphone_vchr varchar, add column if not exists idcard_vchr varchar, add column if not exists inhabitantname_vchr varchar, add column if not exists isrelevancy_int numeric, add column if not exists linkaddress_vchr varchar, add column if not exists marriage_int numeric, add column if not exists mathercode_chr varchar, add column if not exists mathername_vchr varchar, add column if not exists membertype_int numeric, add column if not exists mobilephone_vchr varchar, add column if not exists moveoutdate_dat timestamp, add column if not exists nation_int numeric, add column if not exists native_vchr varchar, add column if not exists needservice_int numeric, add column if not exists patientcardid_chr varchar, add column if not exists patientid_chr varchar, add column if not exists postcode_chr varchar, add column if not exists qqnumber_chr varchar, add column if not exists registaddress_vchr varchar, add column if not exists rehouseholder_int numeric, add column if not exists seqid_int numeric, add column if not exists sex_int numeric, add column if not exists socialinsurance_vchr varchar, add column if not exists workplace_vchr varchar, add column if not exists chronicsname varchar;
create table if not exists t_cs_inhabitantrecord_history (addresscity_vchr varchar, addresscounty_vchr varchar, addressdoorplate_vchr varchar, addresshamlet_vchr varchar, addressprovince_vchr varchar, addressvillage_vchr varchar, archivesstatus_int numeric, bidecase_vchr varchar, birth_dat timestamp, bloodtype_chr varchar, censustype_vchr varchar, complete_int numeric, completedate_dat timestamp, contactpersonname_vchr varchar, contactpersonphone_vchr varchar, createdate_dat timestamp, createdoctorid_chr varchar, createunit_vchr varchar, culture_vchr varchar, deathdate_dat timestamp, deformitycase_vchr varchar, disableddate_dat timestamp, doorplatenum_vchr varchar, email_vchr varchar, employer_vchr varchar, enableddate_dat timestamp, expose_vchr varchar, fathercode_vchr varchar, fathername_vchr varchar, geneticdiseasehistory_vchr varchar, homepc_chr varchar, homephone_vchr varchar, homeservecheck_date timestamp, homeservecheck_vchr varchar, idcard_chr varchar, inhabitantcode_chr varchar, issueorgan_vchr varchar, jzsx_vchr varchar, manageleave1_date timestamp, manageleave1_vchr varchar, manageleave2_date timestamp, manageleave2_vchr varchar, married_chr varchar, membertype_vchr varchar, modifydate_dat timestamp, modifyuserid_chr varchar, mothercode_vchr varchar, mothername_vchr varchar, name_vchr varchar, nationality_vchr varchar, nativeplace_vchr varchar, occupation_vchr varchar, paytype_vchr varchar, phonenumber_vchr varchar, pingzhong_int numeric, race_vchr varchar, registaddress_vchr varchar, residentcard_vchr varchar, residenttype_vchr varchar, rhfeminine_vchr varchar, sex_vchr varchar, workdate_dat timestamp, zxgl_vchr varchar, remarks varchar);
alter table t_cs_inhabitantrecord_history add column if not exists addresscity_vchr varchar, add column if not exists addresscounty_vchr varchar, add column if not exists addressdoorplate_vchr varchar, add column if not exists addresshamlet_vchr varchar, add column if not exists addressprovince_vchr varchar, add column if not exists addressvillage_vchr varchar, add column if not exists archivesstatus_int numeric, add column if not exists bidecase_vchr varchar, add column if not exists birth_dat timestamp, add column if not exists bloodtype_chr varchar, add column if not exists censustype_vchr varchar, add column if not exists complete_int numeric, add column if not exists completedate_dat timestamp, add column if not exists contactpersonname_vchr varchar, add column if not exists contactpersonphone_vchr varchar, add column if not exists createdate_dat timestamp, add column if not exists createdoctorid_chr varchar, add column if not exists createunit_vchr varchar, add column if not exists culture_vchr varchar, add column if not exists deathdate_dat timestamp, add column if not exists deformitycase_vchr varchar, add column if not exists disableddate_dat timestamp, add column if not exists doorplatenum_vchr varchar, add column if not exists email_vchr varchar, add column if not exists employer_vchr varchar, add column if not exists enableddate_dat timestamp, add column if not exists expose_vchr varchar, add column if not exists fathercode_vchr varchar, add column if not exists fathername_vchr varchar, add column if not exists geneticdiseasehistory_vchr varchar, add column if not exists homepc_chr varchar, add column if not exists homephone_vchr varchar, add column if not exists homeservecheck_date timestamp, add column if not exists homeservecheck_vchr varchar, add column if not exists idcard_chr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists issueorgan_vchr varchar, add column if not exists jzsx_vchr varchar, add column if not exists manageleave1_date timestamp, add column if not exists manageleave1_vchr varchar, add column if not exists manageleave2_date timestamp, add column if not exists manageleave2_vchr varchar, add column if not exists married_chr varchar, add column if not exists membertype_vchr varchar, add column if not exists modifydate_dat timestamp, add column if not exists modifyuserid_chr varchar, add column if not exists mothercode_vchr varchar, add column if not exists mothername_vchr varchar, add column if not exists name_vchr varchar, add column if not exists nationality_vchr varchar, add column if not exists nativeplace_vchr varchar, add column if not exists occupation_vchr varchar, add column if not exists paytype_vchr varchar, add column if not exists phonenumber_vchr varchar, add column if not exists pingzhong_int numeric, add column if not exists race_vchr varchar, add column if not exists registaddress_vchr varchar, add column if not exists residentcard_vchr varchar, add column if not exists residenttype_vchr varchar, add column if not exists rhfeminine_vchr varchar, add column if not exists sex_vchr varchar, add column if not exists workdate_dat timestamp, add column if not exists zxgl_vchr varchar, add column if not exists remarks varchar;
alter table t_cs_inhabitantrecord_new add column if not exists deleteuserid_chr varchar, add column if not exists doctorname_vchr varchar, add column if not exists inhabitantname_vchr varchar, add column if not exists patientcardid_chr varchar, add column if not exists recordername_vchr varchar, add column if not exists isgxy numeric, add column if not exists istnb numeric;
create table if not exists t_cs_inhabitantrecords (age_int numeric, age_vchr varchar, avoirdupois_int numeric, birthaddress_vchr varchar, birthday_dat timestamp, bloodtype_chr varchar, bloodtype_vchr varchar, cardid_chr varchar, cardid_vchr varchar, city_int numeric, committee_int numeric, country_int numeric, createdate_dat timestamp, culture_chr varchar, culture_vchr varchar, death_int numeric, deathdate_dat timestamp, definerecordno_vchr varchar, e_mail_vchr varchar, familyrecordid_chr varchar, father_vchr varchar, healthstatus_int numeric, investigator_chr varchar, investigator_vchr varchar, investigatordate_dat timestamp, marriagestatus_chr varchar, marriagestatus_vchr varchar, memberfilecodeid_chr varchar, membername_vchr varchar, mobilephone_vchr varchar, mother_vchr varchar, moveout_int numeric, moveoutdate_dat timestamp, nation_chr varchar, nation_vchr varchar, native_vchr varchar, occupation_chr varchar, occupation_vchr varchar, payment_chr varchar, payment_vchr varchar, phone_vchr varchar, place_vchr varchar, province_int numeric, registeredresidence_chr varchar, registeredresidence_vchr varchar, relationhouseholder_chr varchar, relationhouseholder_vchr varchar, seriesid_int numeric, sex_chr varchar, sex_int numeric, socialinsuranceid_vchr varchar, stature_int numeric, status_int numeric, street_int numeric, workplace_vchr varchar);
alter table t_cs_inhabitantrecords add column if not exists age_int numeric, add column if not exists age_vchr varchar, add column if not exists avoirdupois_int numeric, add column if not exists birthaddress_vchr varchar, add column if not exists birthday_dat timestamp, add column if not exists bloodtype_chr varchar, add column if not exists bloodtype_vchr varchar, add column if not exists cardid_chr varchar, add column if not exists cardid_vchr varchar, add column if not exists city_int numeric, add column if not exists committee_int numeric, add column if not exists country_int numeric, add column if not exists createdate_dat timestamp, add column if not exists culture_chr varchar, add column if not exists culture_vchr varchar, add column if not exists death_int numeric, add column if not exists deathdate_dat timestamp, add column if not exists definerecordno_vchr varchar, add column if not exists e_mail_vchr varchar, add column if not exists familyrecordid_chr varchar, add column if not exists father_vchr varchar, add column if not exists healthstatus_int numeric, add column if not exists investigator_chr varchar, add column if not exists investigator_vchr varchar, add column if not exists investigatordate_dat timestamp, add column if not exists marriagestatus_chr varchar, add column if not exists marriagestatus_vchr varchar, add column if not exists memberfilecodeid_chr varchar, add column if not exists membername_vchr varchar, add column if not exists mobilephone_vchr varchar, add column if not exists mother_vchr varchar, add column if not exists moveout_int numeric, add column if not exists moveoutdate_dat timestamp, add column if not exists nation_chr varchar, add column if not exists nation_vchr varchar, add column if not exists native_vchr varchar, add column if not exists occupation_chr varchar, add column if not exists occupation_vchr varchar, add column if not exists payment_chr varchar, add column if not exists payment_vchr varchar, add column if not exists phone_vchr varchar, add column if not exists place_vchr varchar, add column if not exists province_int numeric, add column if not exists registeredresidence_chr varchar, add column if not exists registeredresidence_vchr varchar, add column if not exists relationhouseholder_chr varchar, add column if not exists relationhouseholder_vchr varchar, add column if not exists seriesid_int numeric, add column if not exists sex_chr varchar, add column if not exists sex_int numeric, add column if not exists socialinsuranceid_vchr varchar, add column if not exists stature_int numeric, add column if not exists status_int numeric, add column if not exists street_int numeric, add column if not exists workplace_vchr varchar;
create table if not exists t_cs_inhabituser (createdate timestamp, inhabitantid varchar, operater varchar, seq_id numeric);
alter table t_cs_inhabituser add column if not exists createdate timestamp, add column if not exists inhabitantid varchar, add column if not exists operater varchar, add column if not exists seq_id numeric;
create table if not exists t_cs_inhjalririahistory (checkupdate_dat timestamp, createdate_dat timestamp, createdoctorname_vchr varchar, createordoctorid_chr varchar, deletedate_dat timestamp, deletedoctorid_chr varchar, hjalririaname_vchr varchar, inhabitantcode_chr varchar, inhjalririadate_dat timestamp, inpatientid_vchr varchar, lastmodifydate_dat timestamp, lastmodifydotorid_chr varchar, mainseqid_int numeric, outhjalririadate_dat timestamp, reason_vchr varchar, seqid_int numeric, status_int numeric);
alter table t_cs_inhjalririahistory add column if not exists checkupdate_dat timestamp, add column if not exists createdate_dat timestamp, add column if not exists createdoctorname_vchr varchar, add column if not exists createordoctorid_chr varchar, add column if not exists deletedate_dat timestamp, add column if not exists deletedoctorid_chr varchar, add column if not exists hjalririaname_vchr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists inhjalririadate_dat timestamp, add column if not exists inpatientid_vchr varchar, add column if not exists lastmodifydate_dat timestamp, add column if not exists lastmodifydotorid_chr varchar, add column if not exists mainseqid_int numeric, add column if not exists outhjalririadate_dat timestamp, add column if not exists reason_vchr varchar, add column if not exists seqid_int numeric, add column if not exists status_int numeric;
create table if not exists t_cs_inmainhealthrecord (assess_vchr varchar, checkdate_dat timestamp, diagnoses_vchr varchar, istrack_chr varchar, mainquestion_vchr varchar, objectivity_vchr varchar, propose_vchr varchar, seqid_int numeric, status_int numeric, subjective_vchr varchar, checkschemeid varchar, inhabitantid varchar);
alter table t_cs_inmainhealthrecord add column if not exists assess_vchr varchar, add column if not exists checkdate_dat timestamp, add column if not exists diagnoses_vchr varchar, add column if not exists istrack_chr varchar, add column if not exists mainquestion_vchr varchar, add column if not exists objectivity_vchr varchar, add column if not exists propose_vchr varchar, add column if not exists seqid_int numeric, add column if not exists status_int numeric, add column if not exists subjective_vchr varchar, add column if not exists checkschemeid varchar, add column if not exists inhabitantid varchar;
create table if not exists t_cs_ipopulationchange (agecount01_int numeric, agecount02_int numeric, agecount03_int numeric, agecount04_int numeric, auditor_vchr varchar, birthcount_int numeric, birthfemalecount_int numeric, birthmalecount_int numeric, community_vchr varchar, deathcount_int numeric, deathfemalecount_int numeric, deathmalecount_int numeric, familycount_int numeric, femalecount_int numeric, frominsidecount_int numeric, fromoutsidecount_int numeric, inhabitantcount_int numeric, lastestyear_int numeric, malecount_int numeric, nofarmercount_int numeric, noresidentcount_int numeric, reportdate_dat timestamp, reportno_vchr varchar, reportor_vchr varchar, reportunit_vchr varchar, seqid_int numeric, status_int numeric, toinsidecount_int numeric, tooutsidecount_int numeric, year_int numeric);
alter table t_cs_ipopulationchange add column if not exists agecount01_int numeric, add column if not exists agecount02_int numeric, add column if not exists agecount03_int numeric, add column if not exists agecount04_int numeric, add column if not exists auditor_vchr varchar, add column if not exists birthcount_int numeric, add column if not exists birthfemalecount_int numeric, add column if not exists birthmalecount_int numeric, add column if not exists community_vchr varchar, add column if not exists deathcount_int numeric, add column if not exists deathfemalecount_int numeric, add column if not exists deathmalecount_int numeric, add column if not exists familycount_int numeric, add column if not exists femalecount_int numeric, add column if not exists frominsidecount_int numeric, add column if not exists fromoutsidecount_int numeric, add column if not exists inhabitantcount_int numeric, add column if not exists lastestyear_int numeric, add column if not exists malecount_int numeric, add column if not exists nofarmercount_int numeric, add column if not exists noresidentcount_int numeric, add column if not exists reportdate_dat timestamp, add column if not exists reportno_vchr varchar, add column if not exists reportor_vchr varchar, add column if not exists reportunit_vchr varchar, add column if not exists seqid_int numeric, add column if not exists status_int numeric, add column if not exists toinsidecount_int numeric, add column if not exists tooutsidecount_int numeric, add column if not exists year_int numeric;
create table if not exists t_cs_irritability (id_int numeric, irritabilitymedicine_vchr varchar, irritabilitytime_dat timestamp, memberfilecodeid_chr varchar, recordtime_dat timestamp, status_int numeric, seriesid_int2 numeric);
alter table t_cs_irritability add column if not exists id_int numeric, add column if not exists irritabilitymedicine_vchr varchar, add column if not exists irritabilitytime_dat timestamp, add column if not exists memberfilecodeid_chr varchar, add column if not exists recordtime_dat timestamp, add column if not exists status_int numeric, add column if not exists seriesid_int2 numeric;
create table if not exists t_cs_kindergartencheck (alkal_int numeric, avoirdupois_int numeric, bodyother_vchr varchar, boll_vchr varchar, cariesbottomleft_int numeric, cariesbottomright_int numeric, cariestopleft_int numeric, cariestopright_int numeric, checkeddate_dat timestamp, docid_chr varchar, doctoropinion_vchr varchar, entryperson_chr varchar, fantod_chr varchar, gbzam_int numeric, genitalia_vchr varchar, hbsag_vchr varchar, healthximen_int numeric, heart_vchr varchar, hematin_int numeric, inhabitantcode_chr varchar, kinother2_vchr varchar, kinrib_vchr varchar, kinskull_vchr varchar, leftear_vchr varchar, lefteye_int numeric, liver_vchr varchar, liveraction_vchr varchar, lung_vchr varchar, modify_dat timestamp, nightcry_chr varchar, rightear_vchr varchar, righteye_int numeric, seqid_int numeric, skin_vchr varchar, skull_vchr varchar, spleen_vchr varchar, stature_int numeric, status_int numeric, sweat_chr varchar, tonsil_vchr varchar, toothcount_int numeric, avoirdupoisgraded varchar, bangle varchar, kinbreast varchar, kinlimb varchar, kinother varchar, spine varchar, staturegraded varchar);
alter table t_cs_kindergartencheck add column if not exists alkal_int numeric, add column if not exists avoirdupois_int numeric, add column if not exists bodyother_vchr varchar, add column if not exists boll_vchr varchar, add column if not exists cariesbottomleft_int numeric, add column if not exists cariesbottomright_int numeric, add column if not exists cariestopleft_int numeric, add column if not exists cariestopright_int numeric, add column if not exists checkeddate_dat timestamp, add column if not exists docid_chr varchar, add column if not exists doctoropinion_vchr varchar, add column if not exists entryperson_chr varchar, add column if not exists fantod_chr varchar, add column if not exists gbzam_int numeric, add column if not exists genitalia_vchr varchar, add column if not exists hbsag_vchr varchar, add column if not exists healthximen_int numeric, add column if not exists heart_vchr varchar, add column if not exists hematin_int numeric, add column if not exists inhabitantcode_chr varchar, add column if not exists kinother2_vchr varchar, add column if not exists kinrib_vchr varchar, add column if not exists kinskull_vchr varchar, add column if not exists leftear_vchr varchar, add column if not exists lefteye_int numeric, add column if not exists liver_vchr varchar, add column if not exists liveraction_vchr varchar, add column if not exists lung_vchr varchar, add column if not exists modify_dat timestamp, add column if not exists nightcry_chr varchar, add column if not exists rightear_vchr varchar, add column if not exists righteye_int numeric, add column if not exists seqid_int numeric, add column if not exists skin_vchr varchar, add column if not exists skull_vchr varchar, add column if not exists spleen_vchr varchar, add column if not exists stature_int numeric, add column if not exists status_int numeric, add column if not exists sweat_chr varchar, add column if not exists tonsil_vchr varchar, add column if not exists toothcount_int numeric, add column if not exists avoirdupoisgraded varchar, add column if not exists bangle varchar, add column if not exists kinbreast varchar, add column if not exists kinlimb varchar, add column if not exists kinother varchar, add column if not exists spine varchar, add column if not exists staturegraded varchar;
create table if not exists t_cs_kindergartencheck_history (alkal_int numeric, avoirdupois_int numeric, bodyother_vchr varchar, boll_vchr varchar, cariesbottomleft_int numeric, cariesbottomright_int numeric, cariestopleft_int numeric, cariestopright_int numeric, checkeddate_dat timestamp, docid_chr varchar, doctoropinion_vchr varchar, entryperson_chr varchar, fantod_chr varchar, gbzam_int numeric, genitalia_vchr varchar, hbsag_vchr varchar, healthximen_int numeric, heart_vchr varchar, hematin_int numeric, inhabitantcode_chr varchar, kinother2_vchr varchar, kinrib_vchr varchar, kinskull_vchr varchar, leftear_vchr varchar, lefteye_int numeric, liver_vchr varchar, liveraction_vchr varchar, lung_vchr varchar, nightcry_chr varchar, operatedate_dat timestamp, operatorid_chr varchar, rightear_vchr varchar, righteye_int numeric, seqid_int numeric, skin_vchr varchar, skull_vchr varchar, spleen_vchr varchar, stature_int numeric, sweat_chr varchar, tonsil_vchr varchar, toothcount_int numeric, avoirdupoisgraded varchar, bangle varchar, kinbreast varchar, kinlimb varchar, kinother varchar, spine varchar, staturegraded varchar);
alter table t_cs_kindergartencheck_history add column if not exists alkal_int numeric, add column if not exists avoirdupois_int numeric, add column if not exists bodyother_vchr varchar, add column if not exists boll_vchr varchar, add column if not exists cariesbottomleft_int numeric, add column if not exists cariesbottomright_int numeric, add column if not exists cariestopleft_int numeric, add column if not exists cariestopright_int numeric, add column if not exists checkeddate_dat timestamp, add column if not exists docid_chr varchar, add column if not exists doctoropinion_vchr varchar, add column if not exists entryperson_chr varchar, add column if not exists fantod_chr varchar, add column if not exists gbzam_int numeric, add column if not exists genitalia_vchr varchar, add column if not exists hbsag_vchr varchar, add column if not exists healthximen_int numeric, add column if not exists heart_vchr varchar, add column if not exists hematin_int numeric, add column if not exists inhabitantcode_chr varchar, add column if not exists kinother2_vchr varchar, add column if not exists kinrib_vchr varchar, add column if not exists kinskull_vchr varchar, add column if not exists leftear_vchr varchar, add column if not exists lefteye_int numeric, add column if not exists liver_vchr varchar, add column if not exists liveraction_vchr varchar, add column if not exists lung_vchr varchar, add column if not exists nightcry_chr varchar, add column if not exists operatedate_dat timestamp, add column if not exists operatorid_chr varchar, add column if not exists rightear_vchr varchar, add column if not exists righteye_int numeric, add column if not exists seqid_int numeric, add column if not exists skin_vchr varchar, add column if not exists skull_vchr varchar, add column if not exists spleen_vchr varchar, add column if not exists stature_int numeric, add column if not exists sweat_chr varchar, add column if not exists tonsil_vchr varchar, add column if not exists toothcount_int numeric, add column if not exists avoirdupoisgraded varchar, add column if not exists bangle varchar, add column if not exists kinbreast varchar, add column if not exists kinlimb varchar, add column if not exists kinother varchar, add column if not exists spine varchar, add column if not exists staturegraded varchar;
create table if not exists t_cs_lastmedicinestatus (id_int numeric, kickback_vchr varchar, medicinename_vchr varchar, medicineusemode_vchr varchar, memberfilecodeid_chr varchar, recordtime_dat timestamp, status_int numeric, stoporchangedate_dat timestamp, usemedicinedate_dat timestamp, seriesid_int2 numeric);
alter table t_cs_lastmedicinestatus add column if not exists id_int numeric, add column if not exists kickback_vchr varchar, add column if not exists medicinename_vchr varchar, add column if not exists medicineusemode_vchr varchar, add column if not exists memberfilecodeid_chr varchar, add column if not exists recordtime_dat timestamp, add column if not exists status_int numeric, add column if not exists stoporchangedate_dat timestamp, add column if not exists usemedicinedate_dat timestamp, add column if not exists seriesid_int2 numeric;
create table if not exists t_cs_mainhealthquestion (id_int numeric, illcure_dat timestamp, illdate_dat timestamp, illname_vchr varchar, memberfilecodeid_chr varchar, recordtime_dat timestamp, status_int numeric, evolvedescribe varchar, seriesid_int2 numeric);
alter table t_cs_mainhealthquestion add column if not exists id_int numeric, add column if not exists illcure_dat timestamp, add column if not exists illdate_dat timestamp, add column if not exists illname_vchr varchar, add column if not exists memberfilecodeid_chr varchar, add column if not exists recordtime_dat timestamp, add column if not exists status_int numeric, add column if not exists evolvedescribe varchar, add column if not exists seriesid_int2 numeric;
create table if not exists t_cs_mainusemedicine (checkupdate_dat timestamp, compliance_vchr varchar, createdate_dat timestamp, createordoctorid_chr varchar, deletedate_dat timestamp, deletedoctorid_chr varchar, dosage_vchr varchar, inhabitantcode_chr varchar, inpatientid_vchr varchar, lastmodifydate_dat timestamp, lastmodifydotorid_chr varchar, mainseqid_int numeric, medication_vchr varchar, seqid_int numeric, status_int numeric, time_vchr varchar, usage_vchr varchar);
alter table t_cs_mainusemedicine add column if not exists checkupdate_dat timestamp, add column if not exists compliance_vchr varchar, add column if not exists createdate_dat timestamp, add column if not exists createordoctorid_chr varchar, add column if not exists deletedate_dat timestamp, add column if not exists deletedoctorid_chr varchar, add column if not exists dosage_vchr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists inpatientid_vchr varchar, add column if not exists lastmodifydate_dat timestamp, add column if not exists lastmodifydotorid_chr varchar, add column if not exists mainseqid_int numeric, add column if not exists medication_vchr varchar, add column if not exists seqid_int numeric, add column if not exists status_int numeric, add column if not exists time_vchr varchar, add column if not exists usage_vchr varchar;
create table if not exists t_cs_membermedical (allcount_int numeric, count_int numeric, diagnosehjalriria_vchr varchar, diseaseicd_vchr varchar, diseasename_vchr varchar, diseasetype_int numeric, doctorname_vchr varchar, happendate_dat timestamp, healdate_dat timestamp, healeffect_vchr varchar, inhabitantcode_chr varchar, modify_dat timestamp, remark_vchr varchar, seqid_int numeric, status_int numeric, type_int numeric);
alter table t_cs_membermedical add column if not exists allcount_int numeric, add column if not exists count_int numeric, add column if not exists diagnosehjalriria_vchr varchar, add column if not exists diseaseicd_vchr varchar, add column if not exists diseasename_vchr varchar, add column if not exists diseasetype_int numeric, add column if not exists doctorname_vchr varchar, add column if not exists happendate_dat timestamp, add column if not exists healdate_dat timestamp, add column if not exists healeffect_vchr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists modify_dat timestamp, add column if not exists remark_vchr varchar, add column if not exists seqid_int numeric, add column if not exists status_int numeric, add column if not exists type_int numeric;
alter table t_cs_mentalillnessinfo add column if not exists communitycode_chr varchar, add column if not exists diagnosedate_dat timestamp, add column if not exists diagnosehjalriria_vchr varchar, add column if not exists entryperson_vchr varchar, add column if not exists fbdshjtyx_chr varchar, add column if not exists fristdate_dat timestamp, add column if not exists gsqk_int numeric, add column if not exists guardianaddr_vchr varchar, add column if not exists guardianname_vchr varchar, add column if not exists guardianphone_vchr varchar, add column if not exists jwdiagnosisname_vchr varchar, add column if not exists jwhlxrname_vchr varchar, add column if not exists jwjszkzytimes_chr varchar, add column if not exists jwmzzlqk_int numeric, add column if not exists jwzlxglb_int numeric, add column if not exists jwzyjszz_vchr varchar, add column if not exists jwzyjszzqt_vchr varchar, add column if not exists modify_dat timestamp, add column if not exists neighborhoodname_vchr varchar, add column if not exists qdzscs_vchr varchar, add column if not exists relation_vchr varchar, add column if not exists type_int numeric, add column if not exists zscs_vchr varchar, add column if not exists zshcs_vchr varchar, add column if not exists zswscs_vchr varchar, add column if not exists zhcs_vhcr varchar;
create table if not exists t_cs_mentalillvisitrecord (ccsffl_int numeric, entryperson_vchr varchar, fbdshjtyx_chr varchar, grshll_int numeric, hzfyycx_int numeric, inhabitantcode_chr varchar, jskfcs_chr varchar, jskfcsqt_vchr varchar, jszzdm_chr varchar, jszzdmqt_vchr varchar, jwld_int numeric, modify_dat timestamp, qdzscs_vchr varchar, scldjgz_int numeric, seqid_int numeric, shrjjw_int numeric, smqk_int numeric, status_int numeric, sygnqkfl_chr varchar, sysjc_vchr varchar, xxnl_int numeric, ysqk_int numeric, ywblfy_int numeric, zlxg_int numeric, zscs_vchr varchar, zshcs_vchr varchar, zswscs_vchr varchar, zzbz_int numeric, zzjgjks_vchr varchar, zzlpjjg_int numeric, zzyy_vchr varchar, doctorname varchar, nextdate timestamp, recorddate timestamp, ywblfyy_cvhr varchar, zhcs_vhcr varchar);
alter table t_cs_mentalillvisitrecord add column if not exists ccsffl_int numeric, add column if not exists entryperson_vchr varchar, add column if not exists fbdshjtyx_chr varchar, add column if not exists grshll_int numeric, add column if not exists hzfyycx_int numeric, add column if not exists inhabitantcode_chr varchar, add column if not exists jskfcs_chr varchar, add column if not exists jskfcsqt_vchr varchar, add column if not exists jszzdm_chr varchar, add column if not exists jszzdmqt_vchr varchar, add column if not exists jwld_int numeric, add column if not exists modify_dat timestamp, add column if not exists qdzscs_vchr varchar, add column if not exists scldjgz_int numeric, add column if not exists seqid_int numeric, add column if not exists shrjjw_int numeric, add column if not exists smqk_int numeric, add column if not exists status_int numeric, add column if not exists sygnqkfl_chr varchar, add column if not exists sysjc_vchr varchar, add column if not exists xxnl_int numeric, add column if not exists ysqk_int numeric, add column if not exists ywblfy_int numeric, add column if not exists zlxg_int numeric, add column if not exists zscs_vchr varchar, add column if not exists zshcs_vchr varchar, add column if not exists zswscs_vchr varchar, add column if not exists zzbz_int numeric, add column if not exists zzjgjks_vchr varchar, add column if not exists zzlpjjg_int numeric, add column if not exists zzyy_vchr varchar, add column if not exists doctorname varchar, add column if not exists nextdate timestamp, add column if not exists recorddate timestamp, add column if not exists ywblfyy_cvhr varchar, add column if not exists zhcs_vhcr varchar;
create table if not exists t_cs_mentalillvisitrecord_drug (drugdoseones_vchr varchar, drugname_vchr varchar, drugreactions_vchr varchar, druguseage_vchr varchar, drupdoseunit_vchr varchar, drupfrequency_vchr varchar, inhabitantcode_chr varchar, modify_dat timestamp, seqdrugid_int numeric, seqid_int numeric, status_int numeric, drugdosetotal_vhcr varchar);
alter table t_cs_mentalillvisitrecord_drug add column if not exists drugdoseones_vchr varchar, add column if not exists drugname_vchr varchar, add column if not exists drugreactions_vchr varchar, add column if not exists druguseage_vchr varchar, add column if not exists drupdoseunit_vchr varchar, add column if not exists drupfrequency_vchr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists modify_dat timestamp, add column if not exists seqdrugid_int numeric, add column if not exists seqid_int numeric, add column if not exists status_int numeric, add column if not exists drugdosetotal_vhcr varchar;
create table if not exists t_cs_neonatalinterview (birthdays_int numeric, bodyweight_int numeric, bowelsnumb_int numeric, bowelsquale_int numeric, complexion_int numeric, cry_vchr varchar, feedingpatterns_chr varchar, feedingsituation_int numeric, generalsituation_vchr varchar, guidancetreatment_vchr varchar, inhabitantcode_chr varchar, interviewdate_dat timestamp, interviewer_chr varchar, modify_dat timestamp, pregnancyno_int numeric, seqid_int numeric, skin_int numeric, sleep_vchr varchar, status_int numeric, suckcapacity_vchr varchar, temperature_int numeric, umbilicalregion_int numeric, urine_int numeric);
alter table t_cs_neonatalinterview add column if not exists birthdays_int numeric, add column if not exists bodyweight_int numeric, add column if not exists bowelsnumb_int numeric, add column if not exists bowelsquale_int numeric, add column if not exists complexion_int numeric, add column if not exists cry_vchr varchar, add column if not exists feedingpatterns_chr varchar, add column if not exists feedingsituation_int numeric, add column if not exists generalsituation_vchr varchar, add column if not exists guidancetreatment_vchr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists interviewdate_dat timestamp, add column if not exists interviewer_chr varchar, add column if not exists modify_dat timestamp, add column if not exists pregnancyno_int numeric, add column if not exists seqid_int numeric, add column if not exists skin_int numeric, add column if not exists sleep_vchr varchar, add column if not exists status_int numeric, add column if not exists suckcapacity_vchr varchar, add column if not exists temperature_int numeric, add column if not exists umbilicalregion_int numeric, add column if not exists urine_int numeric;
create table if not exists t_cs_neonatalinterview_history (birthdays_int numeric, bodyweight_int numeric, bowelsnumb_int numeric, bowelsquale_int numeric, complexion_int numeric, cry_vchr varchar, feedingpatterns_chr varchar, feedingsituation_int numeric, generalsituation_vchr varchar, guidancetreatment_vchr varchar, inhabitantcode_chr varchar, interviewdate_dat timestamp, interviewer_chr varchar, operatorid_chr varchar, pregnancyno_int numeric, seqid_int numeric, skin_int numeric, sleep_vchr varchar, suckcapacity_vchr varchar, temperature_int numeric, umbilicalregion_int numeric, urine_int numeric);
alter table t_cs_neonatalinterview_history add column if not exists birthdays_int numeric, add column if not exists bodyweight_int numeric, add column if not exists bowelsnumb_int numeric, add column if not exists bowelsquale_int numeric, add column if not exists complexion_int numeric, add column if not exists cry_vchr varchar, add column if not exists feedingpatterns_chr varchar, add column if not exists feedingsituation_int numeric, add column if not exists generalsituation_vchr varchar, add column if not exists guidancetreatment_vchr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists interviewdate_dat timestamp, add column if not exists interviewer_chr varchar, add column if not exists operatorid_chr varchar, add column if not exists pregnancyno_int numeric, add column if not exists seqid_int numeric, add column if not exists skin_int numeric, add column if not exists sleep_vchr varchar, add column if not exists suckcapacity_vchr varchar, add column if not exists temperature_int numeric, add column if not exists umbilicalregion_int numeric, add column if not exists urine_int numeric;
create table if not exists t_cs_neonatalstate (bodyweight_int numeric, infantometer_int numeric, inhabitantcode_chr varchar, neonatalnumb_int numeric, neonatalsex_int numeric, pregnancyno_int numeric, seqid_int numeric, status_int numeric, survivalstate_vchr varchar);
alter table t_cs_neonatalstate add column if not exists bodyweight_int numeric, add column if not exists infantometer_int numeric, add column if not exists inhabitantcode_chr varchar, add column if not exists neonatalnumb_int numeric, add column if not exists neonatalsex_int numeric, add column if not exists pregnancyno_int numeric, add column if not exists seqid_int numeric, add column if not exists status_int numeric, add column if not exists survivalstate_vchr varchar;
create table if not exists t_cs_newbornhomevisitrecord (abnormality_int numeric, abnormality_vchr varchar, anus_int numeric, anus_vchr varchar, bornstate_int numeric, bornstate_other_vchr varchar, bornweeks_vchr varchar, breathingrate_int numeric, bregma_h_int numeric, bregma_v_int numeric, bregmadevelopment_int numeric, bregmadevelopmentqt_vchr varchar, complexion_int numeric, complexion_other_vchr varchar, diseasescreening_chr varchar, earscheck_int numeric, earscheck_yc_vchr varchar, entryperson_vchr varchar, eyescheck_int numeric, eyescheck_vchr varchar, familiessignature_vchr varchar, fatherbirth_dat timestamp, fatherjobcode_vchr varchar, fathername_vchr varchar, fatherofficepc_vchr varchar, fatherphone_vchr varchar, feedmode_int numeric, genitalia_int numeric, genitalia_vchr varchar, gestationillness_chr varchar, gestationillness_other_vchr varchar, guidance_vchr varchar, guide_chr varchar, heartlung_int numeric, heartlung_vchr varchar, heartrate_int numeric, helpatlambingname_vchr varchar, inhabitantcode_chr varchar, limbsactivty_int numeric, limbsactivty_vchr varchar, modify_dat timestamp, motherbirth_dat timestamp, motherjobcode_vchr varchar, mothername_vchr varchar, motherofficepc_vchr varchar, motherphone_vchr varchar, mouth_int numeric, mouth_vchr varchar, neckmasses_int numeric, neckmasses_vchr varchar, newbornchoke_int numeric, newbornchoked_int numeric, newbornhearcheck_int numeric, newbornheight_vchr varchar, newbornweight_vchr varchar, nextaddr_vchr varchar, nextdate_dat timestamp, nosecheck_int numeric, nosecheck_yc_vchr varchar, nowweight_int numeric, pulserate_int numeric, recorddate_dat timestamp, recorddocname_vchr varchar, referrals_int numeric, referralsorganiz_vchr varchar, referralsreason_vchr varchar, seqid_int numeric, sinkfattiness_int numeric, sinkfattiness_vchr varchar, skincheck_int numeric, skincheck_qt_vchr varchar, status_int numeric, temperature_int numeric, umbilicalcord_int numeric, umbilicalcord_vchr varchar, vertebralcolumn_int numeric, vertebralcolumn_vchr varchar, diseasescreeningdescription varchar, othercondition varchar, retinalscreening varchar, retinalscreeningdescription varchar);
alter table t_cs_newbornhomevisitrecord add column if not exists abnormality_int numeric, add column if not exists abnormality_vchr varchar, add column if not exists anus_int numeric, add column if not exists anus_vchr varchar, add column if not exists bornstate_int numeric, add column if not exists bornstate_other_vchr varchar, add column if not exists bornweeks_vchr varchar, add column if not exists breathingrate_int numeric, add column if not exists bregma_h_int numeric, add column if not exists bregma_v_int numeric, add column if not exists bregmadevelopment_int numeric, add column if not exists bregmadevelopmentqt_vchr varchar, add column if not exists complexion_int numeric, add column if not exists complexion_other_vchr varchar, add column if not exists diseasescreening_chr varchar, add column if not exists earscheck_int numeric, add column if not exists earscheck_yc_vchr varchar, add column if not exists entryperson_vchr varchar, add column if not exists eyescheck_int numeric, add column if not exists eyescheck_vchr varchar, add column if not exists familiessignature_vchr varchar, add column if not exists fatherbirth_dat timestamp, add column if not exists fatherjobcode_vchr varchar, add column if not exists fathername_vchr varchar, add column if not exists fatherofficepc_vchr varchar, add column if not exists fatherphone_vchr varchar, add column if not exists feedmode_int numeric, add column if not exists genitalia_int numeric, add column if not exists genitalia_vchr varchar, add column if not exists gestationillness_chr varchar, add column if not exists gestationillness_other_vchr varchar, add column if not exists guidance_vchr varchar, add column if not exists guide_chr varchar, add column if not exists heartlung_int numeric, add column if not exists heartlung_vchr varchar, add column if not exists heartrate_int numeric, add column if not exists helpatlambingname_vchr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists limbsactivty_int numeric, add column if not exists limbsactivty_vchr varchar, add column if not exists modify_dat timestamp, add column if not exists motherbirth_dat timestamp, add column if not exists motherjobcode_vchr varchar, add column if not exists mothername_vchr varchar, add column if not exists motherofficepc_vchr varchar, add column if not exists motherphone_vchr varchar, add column if not exists mouth_int numeric, add column if not exists mouth_vchr varchar, add column if not exists neckmasses_int numeric, add column if not exists neckmasses_vchr varchar, add column if not exists newbornchoke_int numeric, add column if not exists newbornchoked_int numeric, add column if not exists newbornhearcheck_int numeric, add column if not exists newbornheight_vchr varchar, add column if not exists newbornweight_vchr varchar, add column if not exists nextaddr_vchr varchar, add column if not exists nextdate_dat timestamp, add column if not exists nosecheck_int numeric, add column if not exists nosecheck_yc_vchr varchar, add column if not exists nowweight_int numeric, add column if not exists pulserate_int numeric, add column if not exists recorddate_dat timestamp, add column if not exists recorddocname_vchr varchar, add column if not exists referrals_int numeric, add column if not exists referralsorganiz_vchr varchar, add column if not exists referralsreason_vchr varchar, add column if not exists seqid_int numeric, add column if not exists sinkfattiness_int numeric, add column if not exists sinkfattiness_vchr varchar, add column if not exists skincheck_int numeric, add column if not exists skincheck_qt_vchr varchar, add column if not exists status_int numeric, add column if not exists temperature_int numeric, add column if not exists umbilicalcord_int numeric, add column if not exists umbilicalcord_vchr varchar, add column if not exists vertebralcolumn_int numeric, add column if not exists vertebralcolumn_vchr varchar, add column if not exists diseasescreeningdescription varchar, add column if not exists othercondition varchar, add column if not exists retinalscreening varchar, add column if not exists retinalscreeningdescription varchar;
create table if not exists t_cs_operationhistory (icd10_vchr varchar, inhabitantcode_chr varchar, modify_dat timestamp, operationaddress_vchr varchar, operationdate_dat timestamp, operationname_vchr varchar, remark_vchr varchar, seqid_int numeric, status_int numeric);
alter table t_cs_operationhistory add column if not exists icd10_vchr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists modify_dat timestamp, add column if not exists operationaddress_vchr varchar, add column if not exists operationdate_dat timestamp, add column if not exists operationname_vchr varchar, add column if not exists remark_vchr varchar, add column if not exists seqid_int numeric, add column if not exists status_int numeric;
create table if not exists t_cs_pagementcheckedstatic (recorddate_dat timestamp, seqid_int numeric, status_int numeric, birth_1 numeric, birth_2 numeric, birth_3 numeric, birth_4 numeric, birth_5 numeric, birth_fy numeric, birth_home numeric, birth_zy numeric, birthchecked_5 numeric, birthchecked_8 numeric, checkedcount numeric, checkedeight numeric, checkedfive numeric, childvisit_3 numeric, childvisit_42 numeric, early_xss_count numeric, earlychecked numeric, eraly_xss numeric, highdanger numeric, highdangercure numeric, last_xss numeric, last_xss_count numeric, middle_xss numeric, middle_xss_count numeric, outcount numeric, pagecount numeric, pageteach numeric, reportmonth varchar, returncount numeric, womanvisit_3 numeric, womanvisit_42 numeric, xss_42 numeric, xss_42_count numeric);
alter table t_cs_pagementcheckedstatic add column if not exists recorddate_dat timestamp, add column if not exists seqid_int numeric, add column if not exists status_int numeric, add column if not exists birth_1 numeric, add column if not exists birth_2 numeric, add column if not exists birth_3 numeric, add column if not exists birth_4 numeric, add column if not exists birth_5 numeric, add column if not exists birth_fy numeric, add column if not exists birth_home numeric, add column if not exists birth_zy numeric, add column if not exists birthchecked_5 numeric, add column if not exists birthchecked_8 numeric, add column if not exists checkedcount numeric, add column if not exists checkedeight numeric, add column if not exists checkedfive numeric, add column if not exists childvisit_3 numeric, add column if not exists childvisit_42 numeric, add column if not exists early_xss_count numeric, add column if not exists earlychecked numeric, add column if not exists eraly_xss numeric, add column if not exists highdanger numeric, add column if not exists highdangercure numeric, add column if not exists last_xss numeric, add column if not exists last_xss_count numeric, add column if not exists middle_xss numeric, add column if not exists middle_xss_count numeric, add column if not exists outcount numeric, add column if not exists pagecount numeric, add column if not exists pageteach numeric, add column if not exists reportmonth varchar, add column if not exists returncount numeric, add column if not exists womanvisit_3 numeric, add column if not exists womanvisit_42 numeric, add column if not exists xss_42 numeric, add column if not exists xss_42_count numeric;
create table if not exists t_cs_parturitioncase (accoucheunit_vchr varchar, apgar_vchr varchar, childabnormity_vchr varchar, childdeasename_vchr varchar, childdeath_vchr varchar, childdeathdate_int numeric, childdeathdisease_vchr varchar, childdeathhour_int numeric, childdeathmode_chr varchar, childdeathreason_vchr varchar, childdiseasefilter_chr varchar, childhighdan_vchr varchar, complication_chr varchar, inhjalririadate_dat timestamp, inpatientid_chr varchar, mainseqid_int numeric, midwife_chr varchar, modify_dat timestamp, newchildcase_vchr varchar, newchildchoke_chr varchar, newchildhight_int numeric, newchildsex_chr varchar, newchildweight_int numeric, othercomplication_chr varchar, othermode_vchr varchar, parmode_chr varchar, parturitiondate_dat timestamp, perineumstate_chr varchar, postpartumhemorrhage_int numeric, pregdeasename_vchr varchar, pregdeathreason_vchr varchar, preghighdancorrect_chr varchar, preghighdanger_vchr varchar, pregnancyweek_vchr varchar, seqid_int numeric, status_int numeric, totallabor_dat timestamp);
alter table t_cs_parturitioncase add column if not exists accoucheunit_vchr varchar, add column if not exists apgar_vchr varchar, add column if not exists childabnormity_vchr varchar, add column if not exists childdeasename_vchr varchar, add column if not exists childdeath_vchr varchar, add column if not exists childdeathdate_int numeric, add column if not exists childdeathdisease_vchr varchar, add column if not exists childdeathhour_int numeric, add column if not exists childdeathmode_chr varchar, add column if not exists childdeathreason_vchr varchar, add column if not exists childdiseasefilter_chr varchar, add column if not exists childhighdan_vchr varchar, add column if not exists complication_chr varchar, add column if not exists inhjalririadate_dat timestamp, add column if not exists inpatientid_chr varchar, add column if not exists mainseqid_int numeric, add column if not exists midwife_chr varchar, add column if not exists modify_dat timestamp, add column if not exists newchildcase_vchr varchar, add column if not exists newchildchoke_chr varchar, add column if not exists newchildhight_int numeric, add column if not exists newchildsex_chr varchar, add column if not exists newchildweight_int numeric, add column if not exists othercomplication_chr varchar, add column if not exists othermode_vchr varchar, add column if not exists parmode_chr varchar, add column if not exists parturitiondate_dat timestamp, add column if not exists perineumstate_chr varchar, add column if not exists postpartumhemorrhage_int numeric, add column if not exists pregdeasename_vchr varchar, add column if not exists pregdeathreason_vchr varchar, add column if not exists preghighdancorrect_chr varchar, add column if not exists preghighdanger_vchr varchar, add column if not exists pregnancyweek_vchr varchar, add column if not exists seqid_int numeric, add column if not exists status_int numeric, add column if not exists totallabor_dat timestamp;
create table if not exists t_cs_parturitioncase_history (accoucheunit_vchr varchar, apgar_vchr varchar, childabnormity_vchr varchar, childdeasename_vchr varchar, childdeath_vchr varchar, childdeathdate_int numeric, childdeathdisease_vchr varchar, childdeathhour_int numeric, childdeathmode_chr varchar, childdeathreason_vchr varchar, childdiseasefilter_chr varchar, childhighdan_vchr varchar, complication_chr varchar, inhjalririadate_dat timestamp, inpatientid_chr varchar, mainseqid_int numeric, midwife_chr varchar, newchildcase_vchr varchar, newchildchoke_chr varchar, newchildhight_int numeric, newchildsex_chr varchar, newchildweight_int numeric, operatorid_chr varchar, othercomplication_chr varchar, othermode_vchr varchar, parmode_chr varchar, parturitiondate_dat timestamp, perineumstate_chr varchar, postpartumhemorrhage_int numeric, pregdeasename_vchr varchar, pregdeathreason_vchr varchar, preghighdancorrect_chr varchar, preghighdanger_vchr varchar, pregnancyweek_vchr varchar, seqid_int numeric, totallabor_dat timestamp);
alter table t_cs_parturitioncase_history add column if not exists accoucheunit_vchr varchar, add column if not exists apgar_vchr varchar, add column if not exists childabnormity_vchr varchar, add column if not exists childdeasename_vchr varchar, add column if not exists childdeath_vchr varchar, add column if not exists childdeathdate_int numeric, add column if not exists childdeathdisease_vchr varchar, add column if not exists childdeathhour_int numeric, add column if not exists childdeathmode_chr varchar, add column if not exists childdeathreason_vchr varchar, add column if not exists childdiseasefilter_chr varchar, add column if not exists childhighdan_vchr varchar, add column if not exists complication_chr varchar, add column if not exists inhjalririadate_dat timestamp, add column if not exists inpatientid_chr varchar, add column if not exists mainseqid_int numeric, add column if not exists midwife_chr varchar, add column if not exists newchildcase_vchr varchar, add column if not exists newchildchoke_chr varchar, add column if not exists newchildhight_int numeric, add column if not exists newchildsex_chr varchar, add column if not exists newchildweight_int numeric, add column if not exists operatorid_chr varchar, add column if not exists othercomplication_chr varchar, add column if not exists othermode_vchr varchar, add column if not exists parmode_chr varchar, add column if not exists parturitiondate_dat timestamp, add column if not exists perineumstate_chr varchar, add column if not exists postpartumhemorrhage_int numeric, add column if not exists pregdeasename_vchr varchar, add column if not exists pregdeathreason_vchr varchar, add column if not exists preghighdancorrect_chr varchar, add column if not exists preghighdanger_vchr varchar, add column if not exists pregnancyweek_vchr varchar, add column if not exists seqid_int numeric, add column if not exists totallabor_dat timestamp;
create table if not exists t_cs_parturitionrecord (accoucheunit_int numeric, caulrupture_chr varchar, caulrupturedate_dat timestamp, cause_vchr varchar, changehostdate_dat timestamp, cloniccontractionstdate_dat timestamp, fetusparturition_dat timestamp, fetusposition_int numeric, inhabitantcode_chr varchar, intrapartumhemorrhage_int numeric, midwife_chr varchar, neonatalnumber_int numeric, pagcomplication_vchr varchar, parturitioncomplication_chr varchar, parturitiondate_dat timestamp, parturitionmedication_vchr varchar, parturitionmode_int numeric, parturitionmodesec_chr varchar, perineumstate_int numeric, placentaintegrity_chr varchar, placentaparturition_dat timestamp, postpartumdiastolicpr_int numeric, postpartumhemorrhage_int numeric, postpartumsystolicpr_int numeric, pregnancyno_int numeric, pregnancyweek_int numeric, puerperastate_int numeric, seqid_int numeric, status_int numeric, totallabor_dat timestamp, type_int numeric, uterinescoopsplay_dat timestamp);
alter table t_cs_parturitionrecord add column if not exists accoucheunit_int numeric, add column if not exists caulrupture_chr varchar, add column if not exists caulrupturedate_dat timestamp, add column if not exists cause_vchr varchar, add column if not exists changehostdate_dat timestamp, add column if not exists cloniccontractionstdate_dat timestamp, add column if not exists fetusparturition_dat timestamp, add column if not exists fetusposition_int numeric, add column if not exists inhabitantcode_chr varchar, add column if not exists intrapartumhemorrhage_int numeric, add column if not exists midwife_chr varchar, add column if not exists neonatalnumber_int numeric, add column if not exists pagcomplication_vchr varchar, add column if not exists parturitioncomplication_chr varchar, add column if not exists parturitiondate_dat timestamp, add column if not exists parturitionmedication_vchr varchar, add column if not exists parturitionmode_int numeric, add column if not exists parturitionmodesec_chr varchar, add column if not exists perineumstate_int numeric, add column if not exists placentaintegrity_chr varchar, add column if not exists placentaparturition_dat timestamp, add column if not exists postpartumdiastolicpr_int numeric, add column if not exists postpartumhemorrhage_int numeric, add column if not exists postpartumsystolicpr_int numeric, add column if not exists pregnancyno_int numeric, add column if not exists pregnancyweek_int numeric, add column if not exists puerperastate_int numeric, add column if not exists seqid_int numeric, add column if not exists status_int numeric, add column if not exists totallabor_dat timestamp, add column if not exists type_int numeric, add column if not exists uterinescoopsplay_dat timestamp;
create table if not exists t_cs_periodhealthquestion (avoirdupois_int numeric, checkdate_dat timestamp, diagnose_vchr varchar, extend_int numeric, feelself_vchr varchar, healthcare_vchr varchar, heart_vchr varchar, herbalistdoctor_vchr varchar, id_int numeric, liver_vchr varchar, lung_vchr varchar, maindoctor_vchr varchar, mainhealth_vchr varchar, memberfilecodeid_chr varchar, other_vchr varchar, recordtime_dat timestamp, shrink_int numeric, spleen_vchr varchar, stature_int numeric, status_int numeric, testimage_vchr varchar, unwell_vchr varchar, seriesid_int2 numeric);
alter table t_cs_periodhealthquestion add column if not exists avoirdupois_int numeric, add column if not exists checkdate_dat timestamp, add column if not exists diagnose_vchr varchar, add column if not exists extend_int numeric, add column if not exists feelself_vchr varchar, add column if not exists healthcare_vchr varchar, add column if not exists heart_vchr varchar, add column if not exists herbalistdoctor_vchr varchar, add column if not exists id_int numeric, add column if not exists liver_vchr varchar, add column if not exists lung_vchr varchar, add column if not exists maindoctor_vchr varchar, add column if not exists mainhealth_vchr varchar, add column if not exists memberfilecodeid_chr varchar, add column if not exists other_vchr varchar, add column if not exists recordtime_dat timestamp, add column if not exists shrink_int numeric, add column if not exists spleen_vchr varchar, add column if not exists stature_int numeric, add column if not exists status_int numeric, add column if not exists testimage_vchr varchar, add column if not exists unwell_vchr varchar, add column if not exists seriesid_int2 numeric;
create table if not exists t_cs_periodicityvisit (a_vchr varchar, cause_vchr varchar, familycord_chr varchar, o_vchr varchar, p_vchr varchar, question_vchr varchar, recorddate_date timestamp, remark_vchr varchar, s_vchr varchar, seqid_int numeric, serialnum_int numeric, status_int numeric, visitdate_dat timestamp);
alter table t_cs_periodicityvisit add column if not exists a_vchr varchar, add column if not exists cause_vchr varchar, add column if not exists familycord_chr varchar, add column if not exists o_vchr varchar, add column if not exists p_vchr varchar, add column if not exists question_vchr varchar, add column if not exists recorddate_date timestamp, add column if not exists remark_vchr varchar, add column if not exists s_vchr varchar, add column if not exists seqid_int numeric, add column if not exists serialnum_int numeric, add column if not exists status_int numeric, add column if not exists visitdate_dat timestamp;
create table if not exists t_cs_posfolupcard_history (breast_vchr varchar, checkerofneonatal_vchr varchar, checkerofparturient_vchr varchar, dateofneonatal_dat timestamp, dateofparturient_dat timestamp, diastolicpressure_int numeric, feedingpatterns_chr varchar, gravidity_int numeric, icterus_vchr varchar, inhabitantcode_vchr varchar, lochia_vchr varchar, operatedate_dat timestamp, operatorid_chr varchar, otherofneonatal_vchr varchar, otherofparturient_vchr varchar, seqid_int numeric, signatureofparent_vchr varchar, status_int numeric, subject_vchr varchar, systolicpressure_int numeric, umbilicalregion_vchr varchar, weight_int numeric, wombredintegration_vchr varchar, wound_vchr varchar, bodytemperatureofneonatal varchar, bodytemperatureofparturient varchar);
alter table t_cs_posfolupcard_history add column if not exists breast_vchr varchar, add column if not exists checkerofneonatal_vchr varchar, add column if not exists checkerofparturient_vchr varchar, add column if not exists dateofneonatal_dat timestamp, add column if not exists dateofparturient_dat timestamp, add column if not exists diastolicpressure_int numeric, add column if not exists feedingpatterns_chr varchar, add column if not exists gravidity_int numeric, add column if not exists icterus_vchr varchar, add column if not exists inhabitantcode_vchr varchar, add column if not exists lochia_vchr varchar, add column if not exists operatedate_dat timestamp, add column if not exists operatorid_chr varchar, add column if not exists otherofneonatal_vchr varchar, add column if not exists otherofparturient_vchr varchar, add column if not exists seqid_int numeric, add column if not exists signatureofparent_vchr varchar, add column if not exists status_int numeric, add column if not exists subject_vchr varchar, add column if not exists systolicpressure_int numeric, add column if not exists umbilicalregion_vchr varchar, add column if not exists weight_int numeric, add column if not exists wombredintegration_vchr varchar, add column if not exists wound_vchr varchar, add column if not exists bodytemperatureofneonatal varchar, add column if not exists bodytemperatureofparturient varchar;
create table if not exists t_cs_postpartum42day (breast_int numeric, breastabnormityinfo_vchr varchar, class_int numeric, classabnormityinfo_vchr varchar, deletedate_dat timestamp, deleteuserid_chr varchar, dispose_int numeric, guidance_vchar varchar, guidanceotherinfo_vchar varchar, healthinfo_vchr varchar, inhabitantcode_chr varchar, interviewdate_dat timestamp, interviewer_chr varchar, mdiastolicpr_int numeric, mindstatus_vchr varchar, msystolicpr_int numeric, operatedate_dat timestamp, operatorid_chr varchar, other_vchr varchar, pregnancyno_int numeric, seqid_int numeric, status_int numeric, turndiagnoseorgan_vchr varchar, turndiagnosereason_vchr varchar, uterina_int numeric, uterinaabnormityinfo_vchr varchar, uterus_int numeric, uterusabnormityinfo_vchr varchar, wound_int numeric, woundabnormityinfo_vchr varchar);
alter table t_cs_postpartum42day add column if not exists breast_int numeric, add column if not exists breastabnormityinfo_vchr varchar, add column if not exists class_int numeric, add column if not exists classabnormityinfo_vchr varchar, add column if not exists deletedate_dat timestamp, add column if not exists deleteuserid_chr varchar, add column if not exists dispose_int numeric, add column if not exists guidance_vchar varchar, add column if not exists guidanceotherinfo_vchar varchar, add column if not exists healthinfo_vchr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists interviewdate_dat timestamp, add column if not exists interviewer_chr varchar, add column if not exists mdiastolicpr_int numeric, add column if not exists mindstatus_vchr varchar, add column if not exists msystolicpr_int numeric, add column if not exists operatedate_dat timestamp, add column if not exists operatorid_chr varchar, add column if not exists other_vchr varchar, add column if not exists pregnancyno_int numeric, add column if not exists seqid_int numeric, add column if not exists status_int numeric, add column if not exists turndiagnoseorgan_vchr varchar, add column if not exists turndiagnosereason_vchr varchar, add column if not exists uterina_int numeric, add column if not exists uterinaabnormityinfo_vchr varchar, add column if not exists uterus_int numeric, add column if not exists uterusabnormityinfo_vchr varchar, add column if not exists wound_int numeric, add column if not exists woundabnormityinfo_vchr varchar;
create table if not exists t_cs_postpartum42day_ls (seqid_int numeric, inhabitantcode_chr varchar, pregnancyno_int numeric, status_int numeric, interviewdate_dat timestamp, healthinfo_vchr varchar, mindstatus_vchr varchar, msystolicpr_int numeric, mdiastolicpr_int numeric, breast_int numeric, breastabnormityinfo_vchr varchar, uterina_int numeric, uterinaabnormityinfo_vchr varchar, uterus_int numeric, uterusabnormityinfo_vchr varchar, wound_int numeric, woundabnormityinfo_vchr varchar, other_vchr varchar, class_int numeric, classabnormityinfo_vchr varchar, guidance_vchar varchar, guidanceotherinfo_vchar varchar, dispose_int numeric, turndiagnosereason_vchr varchar, turndiagnoseorgan_vchr varchar, interviewer_chr varchar, operatorid_chr varchar, operatedate_dat timestamp);
alter table t_cs_postpartum42day_ls add column if not exists seqid_int numeric, add column if not exists inhabitantcode_chr varchar, add column if not exists pregnancyno_int numeric, add column if not exists status_int numeric, add column if not exists interviewdate_dat timestamp, add column if not exists healthinfo_vchr varchar, add column if not exists mindstatus_vchr varchar, add column if not exists msystolicpr_int numeric, add column if not exists mdiastolicpr_int numeric, add column if not exists breast_int numeric, add column if not exists breastabnormityinfo_vchr varchar, add column if not exists uterina_int numeric, add column if not exists uterinaabnormityinfo_vchr varchar, add column if not exists uterus_int numeric, add column if not exists uterusabnormityinfo_vchr varchar, add column if not exists wound_int numeric, add column if not exists woundabnormityinfo_vchr varchar, add column if not exists other_vchr varchar, add column if not exists class_int numeric, add column if not exists classabnormityinfo_vchr varchar, add column if not exists guidance_vchar varchar, add column if not exists guidanceotherinfo_vchar varchar, add column if not exists dispose_int numeric, add column if not exists turndiagnosereason_vchr varchar, add column if not exists turndiagnoseorgan_vchr varchar, add column if not exists interviewer_chr varchar, add column if not exists operatorid_chr varchar, add column if not exists operatedate_dat timestamp;
create table if not exists t_cs_postpartum42day_lywm (abdominalincision_int numeric, appendage_vchr varchar, birthcontrolmeasure_int numeric, bodyweight_int numeric, breast_vchr varchar, checkdoc_chr varchar, feedingpatterns_chr varchar, haemoglobin_int numeric, inhabitantcode_chr varchar, interviewdate_dat timestamp, mdiastolicpr_int numeric, milksecretion_vchr varchar, modify_dat timestamp, msystolicpr_int numeric, perineum_vchr varchar, postpartunoday_int numeric, pregnancyno_int numeric, sanitationunit_vchr varchar, seqid_int numeric, status_int numeric, uterina_vchr varchar, uterine_vchr varchar, uterineneck_vchr varchar, uterineretraction_vchr varchar, vagina_vchr varchar);
alter table t_cs_postpartum42day_lywm add column if not exists abdominalincision_int numeric, add column if not exists appendage_vchr varchar, add column if not exists birthcontrolmeasure_int numeric, add column if not exists bodyweight_int numeric, add column if not exists breast_vchr varchar, add column if not exists checkdoc_chr varchar, add column if not exists feedingpatterns_chr varchar, add column if not exists haemoglobin_int numeric, add column if not exists inhabitantcode_chr varchar, add column if not exists interviewdate_dat timestamp, add column if not exists mdiastolicpr_int numeric, add column if not exists milksecretion_vchr varchar, add column if not exists modify_dat timestamp, add column if not exists msystolicpr_int numeric, add column if not exists perineum_vchr varchar, add column if not exists postpartunoday_int numeric, add column if not exists pregnancyno_int numeric, add column if not exists sanitationunit_vchr varchar, add column if not exists seqid_int numeric, add column if not exists status_int numeric, add column if not exists uterina_vchr varchar, add column if not exists uterine_vchr varchar, add column if not exists uterineneck_vchr varchar, add column if not exists uterineretraction_vchr varchar, add column if not exists vagina_vchr varchar;
create table if not exists t_cs_postpartum42day_neonatal (bodyweight_int numeric, childname_vchr varchar, complexion_int numeric, infantometer_int numeric, inhabitantcode_chr varchar, modify_dat timestamp, neonatalnumb_int numeric, pregnancyno_int numeric, seqid_int numeric, spirit_vchr varchar, status_int numeric, suckcapacity_vchr varchar);
alter table t_cs_postpartum42day_neonatal add column if not exists bodyweight_int numeric, add column if not exists childname_vchr varchar, add column if not exists complexion_int numeric, add column if not exists infantometer_int numeric, add column if not exists inhabitantcode_chr varchar, add column if not exists modify_dat timestamp, add column if not exists neonatalnumb_int numeric, add column if not exists pregnancyno_int numeric, add column if not exists seqid_int numeric, add column if not exists spirit_vchr varchar, add column if not exists status_int numeric, add column if not exists suckcapacity_vchr varchar;
create table if not exists t_cs_postpartum42gb_history (cl_int numeric, el_int numeric, elyc_vchr varchar, fl_int numeric, flyc_vchr varchar, inhabitantcode_vchr varchar, interviewdate_dat timestamp, interviewerid_chr varchar, operatorid_chr varchar, qt_vchr varchar, rf_int numeric, rfyc_vchr varchar, seqid_int numeric, sk_int numeric, skyc_vchr varchar, xy_vchr varchar, ybjkqk_vchr varchar, ybxlzk_vchr varchar, yc_int numeric, zd_vchr varchar, zdqt_vchr varchar, zg_int numeric, zgyc_vchr varchar, zzjg_vchr varchar, zzyy_vchr varchar);
alter table t_cs_postpartum42gb_history add column if not exists cl_int numeric, add column if not exists el_int numeric, add column if not exists elyc_vchr varchar, add column if not exists fl_int numeric, add column if not exists flyc_vchr varchar, add column if not exists inhabitantcode_vchr varchar, add column if not exists interviewdate_dat timestamp, add column if not exists interviewerid_chr varchar, add column if not exists operatorid_chr varchar, add column if not exists qt_vchr varchar, add column if not exists rf_int numeric, add column if not exists rfyc_vchr varchar, add column if not exists seqid_int numeric, add column if not exists sk_int numeric, add column if not exists skyc_vchr varchar, add column if not exists xy_vchr varchar, add column if not exists ybjkqk_vchr varchar, add column if not exists ybxlzk_vchr varchar, add column if not exists yc_int numeric, add column if not exists zd_vchr varchar, add column if not exists zdqt_vchr varchar, add column if not exists zg_int numeric, add column if not exists zgyc_vchr varchar, add column if not exists zzjg_vchr varchar, add column if not exists zzyy_vchr varchar;
create table if not exists t_cs_postpartum42interviewgb (cl_int numeric, createdate_dat timestamp, createdoctorid_chr varchar, deletedate_dat timestamp, deleteuserid_chr varchar, el_int numeric, elyc_vchr varchar, fl_int numeric, flyc_vchr varchar, inhabitantcode_vchr varchar, interviewdate_dat timestamp, interviewerid_chr varchar, lastmodifydate_dat timestamp, lastmodifyid_chr varchar, qt_vchr varchar, rf_int numeric, rfyc_vchr varchar, seqid_int numeric, sk_int numeric, skyc_vchr varchar, status_int numeric, xy_vchr varchar, ybjkqk_vchr varchar, ybxlzk_vchr varchar, yc_int numeric, zd_vchr varchar, zdqt_vchr varchar, zg_int numeric, zgyc_vchr varchar, zzjg_vchr varchar, zzyy_vchr varchar);
alter table t_cs_postpartum42interviewgb add column if not exists cl_int numeric, add column if not exists createdate_dat timestamp, add column if not exists createdoctorid_chr varchar, add column if not exists deletedate_dat timestamp, add column if not exists deleteuserid_chr varchar, add column if not exists el_int numeric, add column if not exists elyc_vchr varchar, add column if not exists fl_int numeric, add column if not exists flyc_vchr varchar, add column if not exists inhabitantcode_vchr varchar, add column if not exists interviewdate_dat timestamp, add column if not exists interviewerid_chr varchar, add column if not exists lastmodifydate_dat timestamp, add column if not exists lastmodifyid_chr varchar, add column if not exists qt_vchr varchar, add column if not exists rf_int numeric, add column if not exists rfyc_vchr varchar, add column if not exists seqid_int numeric, add column if not exists sk_int numeric, add column if not exists skyc_vchr varchar, add column if not exists status_int numeric, add column if not exists xy_vchr varchar, add column if not exists ybjkqk_vchr varchar, add column if not exists ybxlzk_vchr varchar, add column if not exists yc_int numeric, add column if not exists zd_vchr varchar, add column if not exists zdqt_vchr varchar, add column if not exists zg_int numeric, add column if not exists zgyc_vchr varchar, add column if not exists zzjg_vchr varchar, add column if not exists zzyy_vchr varchar;
create table if not exists t_cs_postpartumfollowupcard (breast_vchr varchar, checkerofneonatal_vchr varchar, checkerofparturient_vchr varchar, dateofneonatal_dat timestamp, dateofparturient_dat timestamp, diastolicpressure_int numeric, feedingpatterns_chr varchar, gravidity_int numeric, icterus_vchr varchar, inhabitantcode_vchr varchar, lochia_vchr varchar, modify_dat timestamp, otherofneonatal_vchr varchar, otherofparturient_vchr varchar, seqid_int numeric, signatureofparent_vchr varchar, status_int numeric, subject_vchr varchar, systolicpressure_int numeric, umbilicalregion_vchr varchar, weight_int numeric, wombredintegration_vchr varchar, wound_vchr varchar, bodytemperatureofneonatal varchar, bodytemperatureofparturient varchar);
alter table t_cs_postpartumfollowupcard add column if not exists breast_vchr varchar, add column if not exists checkerofneonatal_vchr varchar, add column if not exists checkerofparturient_vchr varchar, add column if not exists dateofneonatal_dat timestamp, add column if not exists dateofparturient_dat timestamp, add column if not exists diastolicpressure_int numeric, add column if not exists feedingpatterns_chr varchar, add column if not exists gravidity_int numeric, add column if not exists icterus_vchr varchar, add column if not exists inhabitantcode_vchr varchar, add column if not exists lochia_vchr varchar, add column if not exists modify_dat timestamp, add column if not exists otherofneonatal_vchr varchar, add column if not exists otherofparturient_vchr varchar, add column if not exists seqid_int numeric, add column if not exists signatureofparent_vchr varchar, add column if not exists status_int numeric, add column if not exists subject_vchr varchar, add column if not exists systolicpressure_int numeric, add column if not exists umbilicalregion_vchr varchar, add column if not exists weight_int numeric, add column if not exists wombredintegration_vchr varchar, add column if not exists wound_vchr varchar, add column if not exists bodytemperatureofneonatal varchar, add column if not exists bodytemperatureofparturient varchar;
create table if not exists t_cs_postpartumgb_history (el_int numeric, elyc_vchr varchar, fl_int numeric, flyc_vchr varchar, followuppeople_vchr varchar, inhabitantcode_vchr varchar, interviewdate_dat timestamp, interviewerid_chr varchar, is42daytest_chr varchar, is42daytestguidance_vchr varchar, nextinterviewdate_dat timestamp, operatorid_chr varchar, pp42dayfollowupdate_dat timestamp, pp42dayfollowuppeople_vchr varchar, qt_vchr varchar, rf_int numeric, rfyc_vchr varchar, seqid_int numeric, sk_int numeric, skyc_vchr varchar, testhjalriria_vchr varchar, tw_vchr varchar, xy_vchr varchar, ybjkqk_vchr varchar, ybxlzk_vchr varchar, yc_int numeric, zd_vchr varchar, zdqt_vchr varchar, zg_int numeric, zgyc_vchr varchar, zz_int numeric, zzjg_vchr varchar, zzyy_vchr varchar);
alter table t_cs_postpartumgb_history add column if not exists el_int numeric, add column if not exists elyc_vchr varchar, add column if not exists fl_int numeric, add column if not exists flyc_vchr varchar, add column if not exists followuppeople_vchr varchar, add column if not exists inhabitantcode_vchr varchar, add column if not exists interviewdate_dat timestamp, add column if not exists interviewerid_chr varchar, add column if not exists is42daytest_chr varchar, add column if not exists is42daytestguidance_vchr varchar, add column if not exists nextinterviewdate_dat timestamp, add column if not exists operatorid_chr varchar, add column if not exists pp42dayfollowupdate_dat timestamp, add column if not exists pp42dayfollowuppeople_vchr varchar, add column if not exists qt_vchr varchar, add column if not exists rf_int numeric, add column if not exists rfyc_vchr varchar, add column if not exists seqid_int numeric, add column if not exists sk_int numeric, add column if not exists skyc_vchr varchar, add column if not exists testhjalriria_vchr varchar, add column if not exists tw_vchr varchar, add column if not exists xy_vchr varchar, add column if not exists ybjkqk_vchr varchar, add column if not exists ybxlzk_vchr varchar, add column if not exists yc_int numeric, add column if not exists zd_vchr varchar, add column if not exists zdqt_vchr varchar, add column if not exists zg_int numeric, add column if not exists zgyc_vchr varchar, add column if not exists zz_int numeric, add column if not exists zzjg_vchr varchar, add column if not exists zzyy_vchr varchar;
create table if not exists t_cs_postpartuminterview (abdominalwound_vchr varchar, breast_vchr varchar, complaintsymptom_vchr varchar, deletedate_dat timestamp, deleteuserid_chr varchar, guidancetreatment_vchr varchar, inhabitantcode_chr varchar, interviewdate_dat timestamp, interviewer_chr varchar, mdiastolicpr_int numeric, milksecretion_vchr varchar, modify_dat timestamp, msystolicpr_int numeric, perineum_vchr varchar, postpartuday_int numeric, pregnancyno_int numeric, seqid_int numeric, status_int numeric, temperature_int numeric, uterina_vchr varchar, uterineretraction_vchr varchar);
alter table t_cs_postpartuminterview add column if not exists abdominalwound_vchr varchar, add column if not exists breast_vchr varchar, add column if not exists complaintsymptom_vchr varchar, add column if not exists deletedate_dat timestamp, add column if not exists deleteuserid_chr varchar, add column if not exists guidancetreatment_vchr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists interviewdate_dat timestamp, add column if not exists interviewer_chr varchar, add column if not exists mdiastolicpr_int numeric, add column if not exists milksecretion_vchr varchar, add column if not exists modify_dat timestamp, add column if not exists msystolicpr_int numeric, add column if not exists perineum_vchr varchar, add column if not exists postpartuday_int numeric, add column if not exists pregnancyno_int numeric, add column if not exists seqid_int numeric, add column if not exists status_int numeric, add column if not exists temperature_int numeric, add column if not exists uterina_vchr varchar, add column if not exists uterineretraction_vchr varchar;
create table if not exists t_cs_postpartuminterviewgb (createdate_dat timestamp, createdoctorid_chr varchar, deletedate_dat timestamp, deleteuserid_chr varchar, el_int numeric, elyc_vchr varchar, fl_int numeric, flyc_vchr varchar, followuppeople_vchr varchar, inhabitantcode_vchr varchar, interviewdate_dat timestamp, interviewerid_chr varchar, is42daytest_chr varchar, is42daytestguidance_vchr varchar, lastmodifydate_dat timestamp, lastmodifyid_chr varchar, nextinterviewdate_dat timestamp, pp42dayfollowupdate_dat timestamp, pp42dayfollowuppeople_vchr varchar, qt_vchr varchar, rf_int numeric, rfyc_vchr varchar, seqid_int numeric, sk_int numeric, skyc_vchr varchar, status_int numeric, testhjalriria_vchr varchar, tw_vchr varchar, xy_vchr varchar, ybjkqk_vchr varchar, ybxlzk_vchr varchar, yc_int numeric, zd_vchr varchar, zdqt_vchr varchar, zg_int numeric, zgyc_vchr varchar, zz_int numeric, zzjg_vchr varchar, zzyy_vchr varchar);
alter table t_cs_postpartuminterviewgb add column if not exists createdate_dat timestamp, add column if not exists createdoctorid_chr varchar, add column if not exists deletedate_dat timestamp, add column if not exists deleteuserid_chr varchar, add column if not exists el_int numeric, add column if not exists elyc_vchr varchar, add column if not exists fl_int numeric, add column if not exists flyc_vchr varchar, add column if not exists followuppeople_vchr varchar, add column if not exists inhabitantcode_vchr varchar, add column if not exists interviewdate_dat timestamp, add column if not exists interviewerid_chr varchar, add column if not exists is42daytest_chr varchar, add column if not exists is42daytestguidance_vchr varchar, add column if not exists lastmodifydate_dat timestamp, add column if not exists lastmodifyid_chr varchar, add column if not exists nextinterviewdate_dat timestamp, add column if not exists pp42dayfollowupdate_dat timestamp, add column if not exists pp42dayfollowuppeople_vchr varchar, add column if not exists qt_vchr varchar, add column if not exists rf_int numeric, add column if not exists rfyc_vchr varchar, add column if not exists seqid_int numeric, add column if not exists sk_int numeric, add column if not exists skyc_vchr varchar, add column if not exists status_int numeric, add column if not exists testhjalriria_vchr varchar, add column if not exists tw_vchr varchar, add column if not exists xy_vchr varchar, add column if not exists ybjkqk_vchr varchar, add column if not exists ybxlzk_vchr varchar, add column if not exists yc_int numeric, add column if not exists zd_vchr varchar, add column if not exists zdqt_vchr varchar, add column if not exists zg_int numeric, add column if not exists zgyc_vchr varchar, add column if not exists zz_int numeric, add column if not exists zzjg_vchr varchar, add column if not exists zzyy_vchr varchar;
create table if not exists t_cs_postpartumview_history (abdominalwound_vchr varchar, breast_vchr varchar, complaintsymptom_vchr varchar, guidancetreatment_vchr varchar, inhabitantcode_chr varchar, interviewdate_dat timestamp, interviewer_chr varchar, mdiastolicpr_int numeric, milksecretion_vchr varchar, msystolicpr_int numeric, operatorid_chr varchar, perineum_vchr varchar, postpartuday_int numeric, pregnancyno_int numeric, seqid_int numeric, temperature_int numeric, uterina_vchr varchar, uterineretraction_vchr varchar);
alter table t_cs_postpartumview_history add column if not exists abdominalwound_vchr varchar, add column if not exists breast_vchr varchar, add column if not exists complaintsymptom_vchr varchar, add column if not exists guidancetreatment_vchr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists interviewdate_dat timestamp, add column if not exists interviewer_chr varchar, add column if not exists mdiastolicpr_int numeric, add column if not exists milksecretion_vchr varchar, add column if not exists msystolicpr_int numeric, add column if not exists operatorid_chr varchar, add column if not exists perineum_vchr varchar, add column if not exists postpartuday_int numeric, add column if not exists pregnancyno_int numeric, add column if not exists seqid_int numeric, add column if not exists temperature_int numeric, add column if not exists uterina_vchr varchar, add column if not exists uterineretraction_vchr varchar;
create table if not exists t_cs_pregbodycheck (accessories_vchr varchar, biischialdiameter_int numeric, bloodpressure_vchr varchar, bodyheight_int numeric, bodyweight_int numeric, breathsound_chr varchar, breathsounddes_chr varchar, camber_chr varchar, camberdes_chr varchar, cervicesstatus_vchr varchar, checkdate_dat timestamp, chest_chr varchar, chestdes_chr varchar, consciousnesssituation_chr varchar, cuntfacade_vchr varchar, edema_chr varchar, externalconjugate_int numeric, facialfeatures_chr varchar, facialfeaturesdes_chr varchar, fourlimbs_chr varchar, fourlimbsdes_chr varchar, growthsituation_chr varchar, head_chr varchar, headdes_chr varchar, heartother_chr varchar, heartrate_int numeric, heartrhythm_chr varchar, intercristaldiameter_int numeric, liver_chr varchar, liverdes_chr varchar, lungother_chr varchar, lymphaden_chr varchar, lymphadendes_chr varchar, mainseqid_int numeric, neckother_chr varchar, nipple_chr varchar, nutritionsituation_chr varchar, pudendumstatus_vchr varchar, pypothyroid_chr varchar, pypothyroiddes_chr varchar, resistance_chr varchar, scar_chr varchar, scrutator_chr varchar, seqid_int numeric, skinother_chr varchar, skinsituation_chr varchar, souffle_chr varchar, souffledes_chr varchar, spineother_chr varchar, spinousdiameter_int numeric, spleen_chr varchar, spleendes_chr varchar, status_int numeric, tenderness_chr varchar, uterusstation_vchr varchar, windpipe_chr varchar);
alter table t_cs_pregbodycheck add column if not exists accessories_vchr varchar, add column if not exists biischialdiameter_int numeric, add column if not exists bloodpressure_vchr varchar, add column if not exists bodyheight_int numeric, add column if not exists bodyweight_int numeric, add column if not exists breathsound_chr varchar, add column if not exists breathsounddes_chr varchar, add column if not exists camber_chr varchar, add column if not exists camberdes_chr varchar, add column if not exists cervicesstatus_vchr varchar, add column if not exists checkdate_dat timestamp, add column if not exists chest_chr varchar, add column if not exists chestdes_chr varchar, add column if not exists consciousnesssituation_chr varchar, add column if not exists cuntfacade_vchr varchar, add column if not exists edema_chr varchar, add column if not exists externalconjugate_int numeric, add column if not exists facialfeatures_chr varchar, add column if not exists facialfeaturesdes_chr varchar, add column if not exists fourlimbs_chr varchar, add column if not exists fourlimbsdes_chr varchar, add column if not exists growthsituation_chr varchar, add column if not exists head_chr varchar, add column if not exists headdes_chr varchar, add column if not exists heartother_chr varchar, add column if not exists heartrate_int numeric, add column if not exists heartrhythm_chr varchar, add column if not exists intercristaldiameter_int numeric, add column if not exists liver_chr varchar, add column if not exists liverdes_chr varchar, add column if not exists lungother_chr varchar, add column if not exists lymphaden_chr varchar, add column if not exists lymphadendes_chr varchar, add column if not exists mainseqid_int numeric, add column if not exists neckother_chr varchar, add column if not exists nipple_chr varchar, add column if not exists nutritionsituation_chr varchar, add column if not exists pudendumstatus_vchr varchar, add column if not exists pypothyroid_chr varchar, add column if not exists pypothyroiddes_chr varchar, add column if not exists resistance_chr varchar, add column if not exists scar_chr varchar, add column if not exists scrutator_chr varchar, add column if not exists seqid_int numeric, add column if not exists skinother_chr varchar, add column if not exists skinsituation_chr varchar, add column if not exists souffle_chr varchar, add column if not exists souffledes_chr varchar, add column if not exists spineother_chr varchar, add column if not exists spinousdiameter_int numeric, add column if not exists spleen_chr varchar, add column if not exists spleendes_chr varchar, add column if not exists status_int numeric, add column if not exists tenderness_chr varchar, add column if not exists uterusstation_vchr varchar, add column if not exists windpipe_chr varchar;
create table if not exists t_cs_preghistory (abortive_chr varchar, avoirdupois_int numeric, childsex_vchr varchar, deathdate_dat timestamp, deathreason_vchr varchar, grapefetal_chr varchar, inhabitantid_vchr varchar, misbirth_chr varchar, monstrosity_chr varchar, month_int numeric, oututerus_chr varchar, pregcase_chr varchar, pregnantcount_int numeric, seqid_int numeric, status_int numeric, survival_chr varchar, syndrome_vchr varchar, year_int numeric);
alter table t_cs_preghistory add column if not exists abortive_chr varchar, add column if not exists avoirdupois_int numeric, add column if not exists childsex_vchr varchar, add column if not exists deathdate_dat timestamp, add column if not exists deathreason_vchr varchar, add column if not exists grapefetal_chr varchar, add column if not exists inhabitantid_vchr varchar, add column if not exists misbirth_chr varchar, add column if not exists monstrosity_chr varchar, add column if not exists month_int numeric, add column if not exists oututerus_chr varchar, add column if not exists pregcase_chr varchar, add column if not exists pregnantcount_int numeric, add column if not exists seqid_int numeric, add column if not exists status_int numeric, add column if not exists survival_chr varchar, add column if not exists syndrome_vchr varchar, add column if not exists year_int numeric;
create table if not exists t_cs_pregmaincheck (abdomensize_vchr varchar, avoirdupois_vchr varchar, bloodpressure2_vchr varchar, bloodpressure_vchr varchar, checkeddate_dat timestamp, checkeder_chr varchar, checkunit_vchr varchar, embryoheart_vchr varchar, embryoloca_vchr varchar, especialcase_vchr varchar, mainseqid_int numeric, modify_dat timestamp, pregweek_vchr varchar, seqid_int numeric, status_int numeric, venterbottom_vchr varchar);
alter table t_cs_pregmaincheck add column if not exists abdomensize_vchr varchar, add column if not exists avoirdupois_vchr varchar, add column if not exists bloodpressure2_vchr varchar, add column if not exists bloodpressure_vchr varchar, add column if not exists checkeddate_dat timestamp, add column if not exists checkeder_chr varchar, add column if not exists checkunit_vchr varchar, add column if not exists embryoheart_vchr varchar, add column if not exists embryoloca_vchr varchar, add column if not exists especialcase_vchr varchar, add column if not exists mainseqid_int numeric, add column if not exists modify_dat timestamp, add column if not exists pregweek_vchr varchar, add column if not exists seqid_int numeric, add column if not exists status_int numeric, add column if not exists venterbottom_vchr varchar;
create table if not exists t_cs_pregmaincheck_history (abdomensize_vchr varchar, avoirdupois_vchr varchar, bloodpressure2_vchr varchar, bloodpressure_vchr varchar, checkeddate_dat timestamp, checkeder_chr varchar, checkunit_vchr varchar, embryoheart_vchr varchar, embryoloca_vchr varchar, especialcase_vchr varchar, mainseqid_int numeric, operatorid_chr varchar, pregweek_vchr varchar, seqid_int numeric, venterbottom_vchr varchar);
alter table t_cs_pregmaincheck_history add column if not exists abdomensize_vchr varchar, add column if not exists avoirdupois_vchr varchar, add column if not exists bloodpressure2_vchr varchar, add column if not exists bloodpressure_vchr varchar, add column if not exists checkeddate_dat timestamp, add column if not exists checkeder_chr varchar, add column if not exists checkunit_vchr varchar, add column if not exists embryoheart_vchr varchar, add column if not exists embryoloca_vchr varchar, add column if not exists especialcase_vchr varchar, add column if not exists mainseqid_int numeric, add column if not exists operatorid_chr varchar, add column if not exists pregweek_vchr varchar, add column if not exists seqid_int numeric, add column if not exists venterbottom_vchr varchar;
create table if not exists t_cs_pregnancyhistory (chqk_int numeric, createdate_dat timestamp, createdoctorid_chr varchar, createdoctorname_vchr varchar, cstz_vchr varchar, deletedate_dat timestamp, deletedoctorid_chr varchar, fmqk_int numeric, inhabitantcode_chr varchar, lastmodifydate_dat timestamp, lastmodifydoctorid_chr varchar, lc_int numeric, mybfz_vchr varchar, pregnancydate_dat timestamp, pregnancyno_int numeric, seqid_int numeric, ssfs_vchr varchar, status_int numeric, swsj_dat timestamp, swyy_vchr varchar, teqk_int numeric, xb_vchr varchar);
alter table t_cs_pregnancyhistory add column if not exists chqk_int numeric, add column if not exists createdate_dat timestamp, add column if not exists createdoctorid_chr varchar, add column if not exists createdoctorname_vchr varchar, add column if not exists cstz_vchr varchar, add column if not exists deletedate_dat timestamp, add column if not exists deletedoctorid_chr varchar, add column if not exists fmqk_int numeric, add column if not exists inhabitantcode_chr varchar, add column if not exists lastmodifydate_dat timestamp, add column if not exists lastmodifydoctorid_chr varchar, add column if not exists lc_int numeric, add column if not exists mybfz_vchr varchar, add column if not exists pregnancydate_dat timestamp, add column if not exists pregnancyno_int numeric, add column if not exists seqid_int numeric, add column if not exists ssfs_vchr varchar, add column if not exists status_int numeric, add column if not exists swsj_dat timestamp, add column if not exists swyy_vchr varchar, add column if not exists teqk_int numeric, add column if not exists xb_vchr varchar;
create table if not exists t_cs_pregnancyhistory_history (chqk_int numeric, cstz_vchr varchar, fmqk_int numeric, inhabitantcode_chr varchar, lc_int numeric, mybfz_vchr varchar, operatorid_chr varchar, pregnancydate_dat timestamp, pregnancyno_int numeric, seqid_int numeric, ssfs_vchr varchar, swsj_dat timestamp, swyy_vchr varchar, teqk_int numeric, xb_vchr varchar);
alter table t_cs_pregnancyhistory_history add column if not exists chqk_int numeric, add column if not exists cstz_vchr varchar, add column if not exists fmqk_int numeric, add column if not exists inhabitantcode_chr varchar, add column if not exists lc_int numeric, add column if not exists mybfz_vchr varchar, add column if not exists operatorid_chr varchar, add column if not exists pregnancydate_dat timestamp, add column if not exists pregnancyno_int numeric, add column if not exists seqid_int numeric, add column if not exists ssfs_vchr varchar, add column if not exists swsj_dat timestamp, add column if not exists swyy_vchr varchar, add column if not exists teqk_int numeric, add column if not exists xb_vchr varchar;
create table if not exists t_cs_pregnantmain (birthcount_int numeric, burecord_vchr varchar, firthcheck_dat timestamp, firthcheckweek_vchr varchar, heart_vchr varchar, hematin1_dat timestamp, hematin2_dat timestamp, hematin3_dat timestamp, highdangercode_vchr varchar, highdangerunit_vchr varchar, hmrecord_vchr varchar, imrecord_chr varchar, inhabitantid_vchr varchar, isburecord_chr varchar, lastyjdate_dat timestamp, lung_vchr varchar, modify_dat timestamp, otherimrecord_vchr varchar, pregcombin_vchr varchar, pregnantcode_vchr varchar, pregnantcount_int numeric, pregsyndrome_vchr varchar, pregteachcode_vchr varchar, pregteachunit_vchr varchar, recorder_vchr varchar, rhematin1_int numeric, rhematin2_int numeric, rhematin3_int numeric, seqid_int numeric, stature_int numeric, willbirthdate_dat timestamp, status numeric);
alter table t_cs_pregnantmain add column if not exists birthcount_int numeric, add column if not exists burecord_vchr varchar, add column if not exists firthcheck_dat timestamp, add column if not exists firthcheckweek_vchr varchar, add column if not exists heart_vchr varchar, add column if not exists hematin1_dat timestamp, add column if not exists hematin2_dat timestamp, add column if not exists hematin3_dat timestamp, add column if not exists highdangercode_vchr varchar, add column if not exists highdangerunit_vchr varchar, add column if not exists hmrecord_vchr varchar, add column if not exists imrecord_chr varchar, add column if not exists inhabitantid_vchr varchar, add column if not exists isburecord_chr varchar, add column if not exists lastyjdate_dat timestamp, add column if not exists lung_vchr varchar, add column if not exists modify_dat timestamp, add column if not exists otherimrecord_vchr varchar, add column if not exists pregcombin_vchr varchar, add column if not exists pregnantcode_vchr varchar, add column if not exists pregnantcount_int numeric, add column if not exists pregsyndrome_vchr varchar, add column if not exists pregteachcode_vchr varchar, add column if not exists pregteachunit_vchr varchar, add column if not exists recorder_vchr varchar, add column if not exists rhematin1_int numeric, add column if not exists rhematin2_int numeric, add column if not exists rhematin3_int numeric, add column if not exists seqid_int numeric, add column if not exists stature_int numeric, add column if not exists willbirthdate_dat timestamp, add column if not exists status numeric;
create table if not exists t_cs_pregnantmain_history (birthcount_int numeric, burecord_vchr varchar, firthcheck_dat timestamp, firthcheckweek_vchr varchar, heart_vchr varchar, hematin1_dat timestamp, hematin2_dat timestamp, hematin3_dat timestamp, highdangercode_vchr varchar, highdangerunit_vchr varchar, hmrecord_vchr varchar, imrecord_chr varchar, inhabitantid_vchr varchar, isburecord_chr varchar, lastyjdate_dat timestamp, lung_vchr varchar, otherimrecord_vchr varchar, pregcombin_vchr varchar, pregnantcode_vchr varchar, pregnantcount_int numeric, pregsyndrome_vchr varchar, pregteachcode_vchr varchar, pregteachunit_vchr varchar, recorder_vchr varchar, rhematin1_int numeric, rhematin2_int numeric, rhematin3_int numeric, seqid_int numeric, stature_int numeric, willbirthdate_dat timestamp);
alter table t_cs_pregnantmain_history add column if not exists birthcount_int numeric, add column if not exists burecord_vchr varchar, add column if not exists firthcheck_dat timestamp, add column if not exists firthcheckweek_vchr varchar, add column if not exists heart_vchr varchar, add column if not exists hematin1_dat timestamp, add column if not exists hematin2_dat timestamp, add column if not exists hematin3_dat timestamp, add column if not exists highdangercode_vchr varchar, add column if not exists highdangerunit_vchr varchar, add column if not exists hmrecord_vchr varchar, add column if not exists imrecord_chr varchar, add column if not exists inhabitantid_vchr varchar, add column if not exists isburecord_chr varchar, add column if not exists lastyjdate_dat timestamp, add column if not exists lung_vchr varchar, add column if not exists otherimrecord_vchr varchar, add column if not exists pregcombin_vchr varchar, add column if not exists pregnantcode_vchr varchar, add column if not exists pregnantcount_int numeric, add column if not exists pregsyndrome_vchr varchar, add column if not exists pregteachcode_vchr varchar, add column if not exists pregteachunit_vchr varchar, add column if not exists recorder_vchr varchar, add column if not exists rhematin1_int numeric, add column if not exists rhematin2_int numeric, add column if not exists rhematin3_int numeric, add column if not exists seqid_int numeric, add column if not exists stature_int numeric, add column if not exists willbirthdate_dat timestamp;
create table if not exists t_cs_pregpostpartum (abdomen_chr varchar, animalheat_int numeric, bloodpressure_vchr varchar, breast_chr varchar, fetor_chr varchar, instruct_vchr varchar, mainseqid_int numeric, perineum_chr varchar, postday_int numeric, seqid_int numeric, status_int numeric, symptom_vchr varchar, venter_chr varchar, visistor_chr varchar, visitdate_dat timestamp, whey_chr varchar);
alter table t_cs_pregpostpartum add column if not exists abdomen_chr varchar, add column if not exists animalheat_int numeric, add column if not exists bloodpressure_vchr varchar, add column if not exists breast_chr varchar, add column if not exists fetor_chr varchar, add column if not exists instruct_vchr varchar, add column if not exists mainseqid_int numeric, add column if not exists perineum_chr varchar, add column if not exists postday_int numeric, add column if not exists seqid_int numeric, add column if not exists status_int numeric, add column if not exists symptom_vchr varchar, add column if not exists venter_chr varchar, add column if not exists visistor_chr varchar, add column if not exists visitdate_dat timestamp, add column if not exists whey_chr varchar;
create table if not exists t_cs_pregpostpartum42 (bloodpressure_vchr varchar, bodyweight_int numeric, mainseqid_int numeric, rhematin_int numeric, seqid_int numeric, status_int numeric, venter_vchr varchar);
alter table t_cs_pregpostpartum42 add column if not exists bloodpressure_vchr varchar, add column if not exists bodyweight_int numeric, add column if not exists mainseqid_int numeric, add column if not exists rhematin_int numeric, add column if not exists seqid_int numeric, add column if not exists status_int numeric, add column if not exists venter_vchr varchar;
create table if not exists t_cs_prenatalhealth (antscrcon_chr varchar, checkersign_vchr varchar, checkinstitution_vchr varchar, date_dat timestamp, dcwj_int numeric, gestationalweeks_int numeric, gravidity_int numeric, highriskcondition_vchr varchar, hivscreening_chr varchar, inhabitantcode_vchr varchar, modify_dat timestamp, qjjj_int numeric, qqsjjj_int numeric, remarks_vchr varchar, seqid_int numeric, status_int numeric, zgjjjj_int numeric);
alter table t_cs_prenatalhealth add column if not exists antscrcon_chr varchar, add column if not exists checkersign_vchr varchar, add column if not exists checkinstitution_vchr varchar, add column if not exists date_dat timestamp, add column if not exists dcwj_int numeric, add column if not exists gestationalweeks_int numeric, add column if not exists gravidity_int numeric, add column if not exists highriskcondition_vchr varchar, add column if not exists hivscreening_chr varchar, add column if not exists inhabitantcode_vchr varchar, add column if not exists modify_dat timestamp, add column if not exists qjjj_int numeric, add column if not exists qqsjjj_int numeric, add column if not exists remarks_vchr varchar, add column if not exists seqid_int numeric, add column if not exists status_int numeric, add column if not exists zgjjjj_int numeric;
create table if not exists t_cs_prenatalhealth_history (antscrcon_chr varchar, checkersign_vchr varchar, checkinstitution_vchr varchar, date_dat timestamp, dcwj_int numeric, gestationalweeks_int numeric, gravidity_int numeric, highriskcondition_vchr varchar, hivscreening_chr varchar, inhabitantcode_vchr varchar, operatedate_dat timestamp, operatorid_chr varchar, qjjj_int numeric, qqsjjj_int numeric, remarks_vchr varchar, seqid_int numeric, status_int numeric, zgjjjj_int numeric);
alter table t_cs_prenatalhealth_history add column if not exists antscrcon_chr varchar, add column if not exists checkersign_vchr varchar, add column if not exists checkinstitution_vchr varchar, add column if not exists date_dat timestamp, add column if not exists dcwj_int numeric, add column if not exists gestationalweeks_int numeric, add column if not exists gravidity_int numeric, add column if not exists highriskcondition_vchr varchar, add column if not exists hivscreening_chr varchar, add column if not exists inhabitantcode_vchr varchar, add column if not exists operatedate_dat timestamp, add column if not exists operatorid_chr varchar, add column if not exists qjjj_int numeric, add column if not exists qqsjjj_int numeric, add column if not exists remarks_vchr varchar, add column if not exists seqid_int numeric, add column if not exists status_int numeric, add column if not exists zgjjjj_int numeric;
create table if not exists t_cs_receiveexaminerecord (createdate_dat timestamp, createdoctorid_chr varchar, czjh_vchr varchar, deletedate_dat timestamp, deleteuserid_chr varchar, inhabitantcode_chr varchar, kgzl_vchr varchar, modifydate_dat timestamp, modifyuserid_chr varchar, pg_vchr varchar, receivedate_dat timestamp, seqid_int numeric, status_int numeric, zgzl_vchr varchar);
alter table t_cs_receiveexaminerecord add column if not exists createdate_dat timestamp, add column if not exists createdoctorid_chr varchar, add column if not exists czjh_vchr varchar, add column if not exists deletedate_dat timestamp, add column if not exists deleteuserid_chr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists kgzl_vchr varchar, add column if not exists modifydate_dat timestamp, add column if not exists modifyuserid_chr varchar, add column if not exists pg_vchr varchar, add column if not exists receivedate_dat timestamp, add column if not exists seqid_int numeric, add column if not exists status_int numeric, add column if not exists zgzl_vchr varchar;
create table if not exists t_cs_receiverecord_history (createdate_dat timestamp, createdoctorid_chr varchar, czjh_vchr varchar, inhabitantcode_chr varchar, kgzl_vchr varchar, modifydate_dat timestamp, modifyuserid_chr varchar, pg_vchr varchar, receivedate_dat timestamp, seqid_int numeric, zgzl_vchr varchar);
alter table t_cs_receiverecord_history add column if not exists createdate_dat timestamp, add column if not exists createdoctorid_chr varchar, add column if not exists czjh_vchr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists kgzl_vchr varchar, add column if not exists modifydate_dat timestamp, add column if not exists modifyuserid_chr varchar, add column if not exists pg_vchr varchar, add column if not exists receivedate_dat timestamp, add column if not exists seqid_int numeric, add column if not exists zgzl_vchr varchar;
create table if not exists t_cs_registerinstance (registercode_chr varchar, registername_vchr varchar, routineupdate_vchr varchar, specialupdate_vchr varchar);
alter table t_cs_registerinstance add column if not exists registercode_chr varchar, add column if not exists registername_vchr varchar, add column if not exists routineupdate_vchr varchar, add column if not exists specialupdate_vchr varchar;
create table if not exists t_cs_registrationcode (registrationcode_chr varchar, registrationname_vchr varchar);
alter table t_cs_registrationcode add column if not exists registrationcode_chr varchar, add column if not exists registrationname_vchr varchar;
create table if not exists t_cs_sanitationorgan (organcode_vchr varchar, organnmae_vchr varchar, phone_vchr varchar, status_int numeric);
alter table t_cs_sanitationorgan add column if not exists organcode_vchr varchar, add column if not exists organnmae_vchr varchar, add column if not exists phone_vchr varchar, add column if not exists status_int numeric;
create table if not exists t_cs_singletrailknud (advice_vchr varchar, diagnose_vchr varchar, examinestatus_vchr varchar, inhabitantcode_chr varchar, lastresult_int numeric, modify_dat timestamp, registerdate_dat timestamp, registerdoctor_chr varchar, resultdate_dat timestamp, resultdocsign_chr varchar, seqid_int numeric, status_int numeric, tummainpour_vchr varchar);
alter table t_cs_singletrailknud add column if not exists advice_vchr varchar, add column if not exists diagnose_vchr varchar, add column if not exists examinestatus_vchr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists lastresult_int numeric, add column if not exists modify_dat timestamp, add column if not exists registerdate_dat timestamp, add column if not exists registerdoctor_chr varchar, add column if not exists resultdate_dat timestamp, add column if not exists resultdocsign_chr varchar, add column if not exists seqid_int numeric, add column if not exists status_int numeric, add column if not exists tummainpour_vchr varchar;
create table if not exists t_cs_strokevisit_history (acceptmanage_int numeric, complication_chr varchar, doctoradvice_check_chr varchar, doctoradvice_chr varchar, entryperson_vchr varchar, inhabitantcode_chr varchar, nextrecordate_dat timestamp, nondrugtherapy_chr varchar, operatorid_chr varchar, recorddate_dat timestamp, recorddocname_vchr varchar, referrals_int numeric, referralsaim_chr varchar, referralsaim_vchr varchar, referralsorganiz_vchr varchar, referralsreason_vchr varchar, seqid_int numeric, sign_blutdruck_dbp_vchr varchar, sign_blutdruck_sbp_vchr varchar, sign_breathe_vchr varchar, sign_pulstar_vchr varchar, strokesymptom_chr varchar, strokesymptom_vchr varchar, takemedicine_chr varchar, takemedicine_reason_chr varchar, takemedicine_reason_vchr varchar, visitclassify_int numeric, visittype_int numeric);
alter table t_cs_strokevisit_history add column if not exists acceptmanage_int numeric, add column if not exists complication_chr varchar, add column if not exists doctoradvice_check_chr varchar, add column if not exists doctoradvice_chr varchar, add column if not exists entryperson_vchr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists nextrecordate_dat timestamp, add column if not exists nondrugtherapy_chr varchar, add column if not exists operatorid_chr varchar, add column if not exists recorddate_dat timestamp, add column if not exists recorddocname_vchr varchar, add column if not exists referrals_int numeric, add column if not exists referralsaim_chr varchar, add column if not exists referralsaim_vchr varchar, add column if not exists referralsorganiz_vchr varchar, add column if not exists referralsreason_vchr varchar, add column if not exists seqid_int numeric, add column if not exists sign_blutdruck_dbp_vchr varchar, add column if not exists sign_blutdruck_sbp_vchr varchar, add column if not exists sign_breathe_vchr varchar, add column if not exists sign_pulstar_vchr varchar, add column if not exists strokesymptom_chr varchar, add column if not exists strokesymptom_vchr varchar, add column if not exists takemedicine_chr varchar, add column if not exists takemedicine_reason_chr varchar, add column if not exists takemedicine_reason_vchr varchar, add column if not exists visitclassify_int numeric, add column if not exists visittype_int numeric;
create table if not exists t_cs_strokevisitrecord (acceptmanage_int numeric, complication_chr varchar, doctoradvice_check_chr varchar, doctoradvice_chr varchar, entryperson_vchr varchar, inhabitantcode_chr varchar, modify_dat timestamp, nextrecordate_dat timestamp, nondrugtherapy_chr varchar, recorddate_dat timestamp, recorddocname_vchr varchar, referrals_int numeric, referralsaim_chr varchar, referralsaim_vchr varchar, referralsorganiz_vchr varchar, referralsreason_vchr varchar, seqid_int numeric, sign_blutdruck_dbp_vchr varchar, sign_blutdruck_sbp_vchr varchar, sign_breathe_vchr varchar, sign_pulstar_vchr varchar, status_int numeric, strokesymptom_chr varchar, strokesymptom_vchr varchar, takemedicine_chr varchar, takemedicine_reason_chr varchar, takemedicine_reason_vchr varchar, visitclassify_int numeric, visittype_int numeric);
alter table t_cs_strokevisitrecord add column if not exists acceptmanage_int numeric, add column if not exists complication_chr varchar, add column if not exists doctoradvice_check_chr varchar, add column if not exists doctoradvice_chr varchar, add column if not exists entryperson_vchr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists modify_dat timestamp, add column if not exists nextrecordate_dat timestamp, add column if not exists nondrugtherapy_chr varchar, add column if not exists recorddate_dat timestamp, add column if not exists recorddocname_vchr varchar, add column if not exists referrals_int numeric, add column if not exists referralsaim_chr varchar, add column if not exists referralsaim_vchr varchar, add column if not exists referralsorganiz_vchr varchar, add column if not exists referralsreason_vchr varchar, add column if not exists seqid_int numeric, add column if not exists sign_blutdruck_dbp_vchr varchar, add column if not exists sign_blutdruck_sbp_vchr varchar, add column if not exists sign_breathe_vchr varchar, add column if not exists sign_pulstar_vchr varchar, add column if not exists status_int numeric, add column if not exists strokesymptom_chr varchar, add column if not exists strokesymptom_vchr varchar, add column if not exists takemedicine_chr varchar, add column if not exists takemedicine_reason_chr varchar, add column if not exists takemedicine_reason_vchr varchar, add column if not exists visitclassify_int numeric, add column if not exists visittype_int numeric;
create table if not exists t_cs_strokevisitrecord_drug (drugdate_vchr varchar, drugdoseones_vchr varchar, drugname_vchr varchar, drugreactions_int numeric, drugreactions_vchr varchar, druguseage_vchr varchar, drupdoseunit_vchr varchar, drupfrequency_vchr varchar, inhabitantcode_chr varchar, modify_dat timestamp, seqdrugid_int numeric, seqid_int numeric, status_int numeric, drugdosetotal_vhcr varchar);
alter table t_cs_strokevisitrecord_drug add column if not exists drugdate_vchr varchar, add column if not exists drugdoseones_vchr varchar, add column if not exists drugname_vchr varchar, add column if not exists drugreactions_int numeric, add column if not exists drugreactions_vchr varchar, add column if not exists druguseage_vchr varchar, add column if not exists drupdoseunit_vchr varchar, add column if not exists drupfrequency_vchr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists modify_dat timestamp, add column if not exists seqdrugid_int numeric, add column if not exists seqid_int numeric, add column if not exists status_int numeric, add column if not exists drugdosetotal_vhcr varchar;
create table if not exists t_cs_temporarilyhealth (curedate_dat timestamp, directionadvice_vchr varchar, id_int numeric, memberfilecodeid_chr varchar, questionnamecode_vchr varchar, recordtime_dat timestamp, startilldate_dat timestamp, status_int numeric, symptom_vchr varchar, seriesid_int2 numeric);
alter table t_cs_temporarilyhealth add column if not exists curedate_dat timestamp, add column if not exists directionadvice_vchr varchar, add column if not exists id_int numeric, add column if not exists memberfilecodeid_chr varchar, add column if not exists questionnamecode_vchr varchar, add column if not exists recordtime_dat timestamp, add column if not exists startilldate_dat timestamp, add column if not exists status_int numeric, add column if not exists symptom_vchr varchar, add column if not exists seriesid_int2 numeric;
create table if not exists t_cs_townbaseinfo (age0count_int numeric, age1count_int numeric, age2count_int numeric, age3count_int numeric, age4count_int numeric, age5count_int numeric, age6count_int numeric, babycount_int numeric, babyfarmcount_int numeric, babymindercount_int numeric, checkroomcount_int numeric, childcount_int numeric, community_vchr varchar, doctorcount_int numeric, femalecount_int numeric, femaledoctorcount_int numeric, femalemocount_int numeric, gartencount_int numeric, kindercount_int numeric, lastestyear_int numeric, reportunit_vchr varchar, seqid_int numeric, status_int numeric, suckleroomcount_int numeric, teachercount_int numeric, towncount_int numeric, washroomcount_int numeric, year_int numeric);
alter table t_cs_townbaseinfo add column if not exists age0count_int numeric, add column if not exists age1count_int numeric, add column if not exists age2count_int numeric, add column if not exists age3count_int numeric, add column if not exists age4count_int numeric, add column if not exists age5count_int numeric, add column if not exists age6count_int numeric, add column if not exists babycount_int numeric, add column if not exists babyfarmcount_int numeric, add column if not exists babymindercount_int numeric, add column if not exists checkroomcount_int numeric, add column if not exists childcount_int numeric, add column if not exists community_vchr varchar, add column if not exists doctorcount_int numeric, add column if not exists femalecount_int numeric, add column if not exists femaledoctorcount_int numeric, add column if not exists femalemocount_int numeric, add column if not exists gartencount_int numeric, add column if not exists kindercount_int numeric, add column if not exists lastestyear_int numeric, add column if not exists reportunit_vchr varchar, add column if not exists seqid_int numeric, add column if not exists status_int numeric, add column if not exists suckleroomcount_int numeric, add column if not exists teachercount_int numeric, add column if not exists towncount_int numeric, add column if not exists washroomcount_int numeric, add column if not exists year_int numeric;
create table if not exists t_cs_transfer_in_history (createdate_dat timestamp, createdoctorid_chr varchar, inhabitantcode_chr varchar, linkphonenumer_vchr varchar, modifydate_dat timestamp, modifyuserid_chr varchar, organname2_vchr varchar, organname_vchr varchar, recorddate_dat timestamp, seqid_int numeric, transferdoctorid_chr varchar, zdjg_vchr varchar, zljg_vchr varchar, zybh_vchr varchar, zyjcjg_vchr varchar);
alter table t_cs_transfer_in_history add column if not exists createdate_dat timestamp, add column if not exists createdoctorid_chr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists linkphonenumer_vchr varchar, add column if not exists modifydate_dat timestamp, add column if not exists modifyuserid_chr varchar, add column if not exists organname2_vchr varchar, add column if not exists organname_vchr varchar, add column if not exists recorddate_dat timestamp, add column if not exists seqid_int numeric, add column if not exists transferdoctorid_chr varchar, add column if not exists zdjg_vchr varchar, add column if not exists zljg_vchr varchar, add column if not exists zybh_vchr varchar, add column if not exists zyjcjg_vchr varchar;
create table if not exists t_cs_transfer_out_history (cbyx_vchr varchar, createdate_dat timestamp, createdoctorid_chr varchar, inhabitantcode_chr varchar, linkphonenumer_vchr varchar, modifydate_dat timestamp, modifyuserid_chr varchar, organname2_vchr varchar, organname_vchr varchar, recorddate_dat timestamp, seqid_int numeric, transferdoctorid_chr varchar, zljg_vchr varchar, zyjws_vchr varchar, zyxbs_vchr varchar);
alter table t_cs_transfer_out_history add column if not exists cbyx_vchr varchar, add column if not exists createdate_dat timestamp, add column if not exists createdoctorid_chr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists linkphonenumer_vchr varchar, add column if not exists modifydate_dat timestamp, add column if not exists modifyuserid_chr varchar, add column if not exists organname2_vchr varchar, add column if not exists organname_vchr varchar, add column if not exists recorddate_dat timestamp, add column if not exists seqid_int numeric, add column if not exists transferdoctorid_chr varchar, add column if not exists zljg_vchr varchar, add column if not exists zyjws_vchr varchar, add column if not exists zyxbs_vchr varchar;
create table if not exists t_cs_transferdiagnosis_in (createdate_dat timestamp, createdoctorid_chr varchar, deletedate_dat timestamp, deleteuserid_chr varchar, inhabitantcode_chr varchar, linkphonenumer_vchr varchar, modifydate_dat timestamp, modifyuserid_chr varchar, organname2_vchr varchar, organname_vchr varchar, recorddate_dat timestamp, seqid_int numeric, status_int numeric, transferdoctorid_chr varchar, zdjg_vchr varchar, zljg_vchr varchar, zybh_vchr varchar, zyjcjg_vchr varchar);
alter table t_cs_transferdiagnosis_in add column if not exists createdate_dat timestamp, add column if not exists createdoctorid_chr varchar, add column if not exists deletedate_dat timestamp, add column if not exists deleteuserid_chr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists linkphonenumer_vchr varchar, add column if not exists modifydate_dat timestamp, add column if not exists modifyuserid_chr varchar, add column if not exists organname2_vchr varchar, add column if not exists organname_vchr varchar, add column if not exists recorddate_dat timestamp, add column if not exists seqid_int numeric, add column if not exists status_int numeric, add column if not exists transferdoctorid_chr varchar, add column if not exists zdjg_vchr varchar, add column if not exists zljg_vchr varchar, add column if not exists zybh_vchr varchar, add column if not exists zyjcjg_vchr varchar;
create table if not exists t_cs_transferdiagnosis_out (cbyx_vchr varchar, createdate_dat timestamp, createdoctorid_chr varchar, deletedate_dat timestamp, deleteuserid_chr varchar, inhabitantcode_chr varchar, linkphonenumer_vchr varchar, modifydate_dat timestamp, modifyuserid_chr varchar, organname2_vchr varchar, organname_vchr varchar, recorddate_dat timestamp, seqid_int numeric, status_int numeric, transferdoctorid_chr varchar, zljg_vchr varchar, zyjws_vchr varchar, zyxbs_vchr varchar);
alter table t_cs_transferdiagnosis_out add column if not exists cbyx_vchr varchar, add column if not exists createdate_dat timestamp, add column if not exists createdoctorid_chr varchar, add column if not exists deletedate_dat timestamp, add column if not exists deleteuserid_chr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists linkphonenumer_vchr varchar, add column if not exists modifydate_dat timestamp, add column if not exists modifyuserid_chr varchar, add column if not exists organname2_vchr varchar, add column if not exists organname_vchr varchar, add column if not exists recorddate_dat timestamp, add column if not exists seqid_int numeric, add column if not exists status_int numeric, add column if not exists transferdoctorid_chr varchar, add column if not exists zljg_vchr varchar, add column if not exists zyjws_vchr varchar, add column if not exists zyxbs_vchr varchar;
create table if not exists t_cs_tumourvisit_drug_history (drugdate_vchr varchar, drugdoseones_vchr varchar, drugname_vchr varchar, drugreactions_int numeric, drugreactions_vchr varchar, druguseage_vchr varchar, drupdoseunit_vchr varchar, drupfrequency_vchr varchar, inhabitantcode_chr varchar, operatorid_chr varchar, seqdrugid_int numeric, seqid_int numeric, drugdosetotal_vhcr varchar);
alter table t_cs_tumourvisit_drug_history add column if not exists drugdate_vchr varchar, add column if not exists drugdoseones_vchr varchar, add column if not exists drugname_vchr varchar, add column if not exists drugreactions_int numeric, add column if not exists drugreactions_vchr varchar, add column if not exists druguseage_vchr varchar, add column if not exists drupdoseunit_vchr varchar, add column if not exists drupfrequency_vchr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists operatorid_chr varchar, add column if not exists seqdrugid_int numeric, add column if not exists seqid_int numeric, add column if not exists drugdosetotal_vhcr varchar;
create table if not exists t_cs_tumourvisit_history (acceptmanage_int numeric, complication_vchr varchar, definitedate_dat timestamp, definiteunit_vchr varchar, diagnose_vchr varchar, doctoradvice_check_chr varchar, doctoradvice_chr varchar, entryperson_vchr varchar, inhabitantcode_chr varchar, nextrecordate_dat timestamp, nondrugtherapy_chr varchar, operatorid_chr varchar, recorddate_dat timestamp, recorddocname_vchr varchar, referrals_int numeric, referralsaim_chr varchar, referralsaim_vchr varchar, referralsorganiz_vchr varchar, referralsreason_vchr varchar, seqid_int numeric, sign_blutdruck_dbp_vchr varchar, sign_blutdruck_sbp_vchr varchar, sign_breathe_vchr varchar, sign_other_vchr varchar, sign_pulstar_vchr varchar, sign_temperature_vchr varchar, takemedicine_chr varchar, takemedicine_reason_chr varchar, takemedicine_reason_vchr varchar, tumoursymptom_chr varchar, tumoursymptom_vchr varchar, visitclassify_int numeric, visittype_int numeric);
alter table t_cs_tumourvisit_history add column if not exists acceptmanage_int numeric, add column if not exists complication_vchr varchar, add column if not exists definitedate_dat timestamp, add column if not exists definiteunit_vchr varchar, add column if not exists diagnose_vchr varchar, add column if not exists doctoradvice_check_chr varchar, add column if not exists doctoradvice_chr varchar, add column if not exists entryperson_vchr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists nextrecordate_dat timestamp, add column if not exists nondrugtherapy_chr varchar, add column if not exists operatorid_chr varchar, add column if not exists recorddate_dat timestamp, add column if not exists recorddocname_vchr varchar, add column if not exists referrals_int numeric, add column if not exists referralsaim_chr varchar, add column if not exists referralsaim_vchr varchar, add column if not exists referralsorganiz_vchr varchar, add column if not exists referralsreason_vchr varchar, add column if not exists seqid_int numeric, add column if not exists sign_blutdruck_dbp_vchr varchar, add column if not exists sign_blutdruck_sbp_vchr varchar, add column if not exists sign_breathe_vchr varchar, add column if not exists sign_other_vchr varchar, add column if not exists sign_pulstar_vchr varchar, add column if not exists sign_temperature_vchr varchar, add column if not exists takemedicine_chr varchar, add column if not exists takemedicine_reason_chr varchar, add column if not exists takemedicine_reason_vchr varchar, add column if not exists tumoursymptom_chr varchar, add column if not exists tumoursymptom_vchr varchar, add column if not exists visitclassify_int numeric, add column if not exists visittype_int numeric;
create table if not exists t_cs_tumourvisitrecord (acceptmanage_int numeric, complication_vchr varchar, definitedate_dat timestamp, definiteunit_vchr varchar, diagnose_vchr varchar, doctoradvice_check_chr varchar, doctoradvice_chr varchar, entryperson_vchr varchar, inhabitantcode_chr varchar, modify_dat timestamp, nextrecordate_dat timestamp, nondrugtherapy_chr varchar, recorddate_dat timestamp, recorddocname_vchr varchar, referrals_int numeric, referralsaim_chr varchar, referralsaim_vchr varchar, referralsorganiz_vchr varchar, referralsreason_vchr varchar, seqid_int numeric, sign_blutdruck_dbp_vchr varchar, sign_blutdruck_sbp_vchr varchar, sign_breathe_vchr varchar, sign_other_vchr varchar, sign_pulstar_vchr varchar, sign_temperature_vchr varchar, status_int numeric, takemedicine_chr varchar, takemedicine_reason_chr varchar, takemedicine_reason_vchr varchar, tumoursymptom_chr varchar, tumoursymptom_vchr varchar, visitclassify_int numeric, visittype_int numeric);
alter table t_cs_tumourvisitrecord add column if not exists acceptmanage_int numeric, add column if not exists complication_vchr varchar, add column if not exists definitedate_dat timestamp, add column if not exists definiteunit_vchr varchar, add column if not exists diagnose_vchr varchar, add column if not exists doctoradvice_check_chr varchar, add column if not exists doctoradvice_chr varchar, add column if not exists entryperson_vchr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists modify_dat timestamp, add column if not exists nextrecordate_dat timestamp, add column if not exists nondrugtherapy_chr varchar, add column if not exists recorddate_dat timestamp, add column if not exists recorddocname_vchr varchar, add column if not exists referrals_int numeric, add column if not exists referralsaim_chr varchar, add column if not exists referralsaim_vchr varchar, add column if not exists referralsorganiz_vchr varchar, add column if not exists referralsreason_vchr varchar, add column if not exists seqid_int numeric, add column if not exists sign_blutdruck_dbp_vchr varchar, add column if not exists sign_blutdruck_sbp_vchr varchar, add column if not exists sign_breathe_vchr varchar, add column if not exists sign_other_vchr varchar, add column if not exists sign_pulstar_vchr varchar, add column if not exists sign_temperature_vchr varchar, add column if not exists status_int numeric, add column if not exists takemedicine_chr varchar, add column if not exists takemedicine_reason_chr varchar, add column if not exists takemedicine_reason_vchr varchar, add column if not exists tumoursymptom_chr varchar, add column if not exists tumoursymptom_vchr varchar, add column if not exists visitclassify_int numeric, add column if not exists visittype_int numeric;
create table if not exists t_cs_tumourvisitrecord_drug (drugdate_vchr varchar, drugdoseones_vchr varchar, drugname_vchr varchar, drugreactions_int numeric, drugreactions_vchr varchar, druguseage_vchr varchar, drupdoseunit_vchr varchar, drupfrequency_vchr varchar, inhabitantcode_chr varchar, modify_dat timestamp, seqdrugid_int numeric, seqid_int numeric, status_int numeric, drugdosetotal_vhcr varchar);
alter table t_cs_tumourvisitrecord_drug add column if not exists drugdate_vchr varchar, add column if not exists drugdoseones_vchr varchar, add column if not exists drugname_vchr varchar, add column if not exists drugreactions_int numeric, add column if not exists drugreactions_vchr varchar, add column if not exists druguseage_vchr varchar, add column if not exists drupdoseunit_vchr varchar, add column if not exists drupfrequency_vchr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists modify_dat timestamp, add column if not exists seqdrugid_int numeric, add column if not exists seqid_int numeric, add column if not exists status_int numeric, add column if not exists drugdosetotal_vhcr varchar;
create table if not exists t_cs_unlayoutvaccinate (checkupdate_dat timestamp, compliance_vchr varchar, createdate_dat timestamp, createordoctorid_chr varchar, date_dat timestamp, deletedate_dat timestamp, deletedoctorid_chr varchar, hjalririaname_vchr varchar, inhabitantcode_chr varchar, lastmodifydate_dat timestamp, lastmodifydotorid_chr varchar, mainseqid_int numeric, name_vchr varchar, seqid_int numeric, status_int numeric);
alter table t_cs_unlayoutvaccinate add column if not exists checkupdate_dat timestamp, add column if not exists compliance_vchr varchar, add column if not exists createdate_dat timestamp, add column if not exists createordoctorid_chr varchar, add column if not exists date_dat timestamp, add column if not exists deletedate_dat timestamp, add column if not exists deletedoctorid_chr varchar, add column if not exists hjalririaname_vchr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists lastmodifydate_dat timestamp, add column if not exists lastmodifydotorid_chr varchar, add column if not exists mainseqid_int numeric, add column if not exists name_vchr varchar, add column if not exists seqid_int numeric, add column if not exists status_int numeric;
create table if not exists t_cs_valetuchild (checkeddate_dat timestamp, clinical_vchr varchar, diagnose_vchr varchar, entryperson_chr varchar, firstsuredate_dat timestamp, inhabitantcode_chr varchar, modify_dat timestamp, opinion_vchr varchar, result_int numeric, seqid_int numeric, status_int numeric, valetuchild_int numeric, valetuchildtype_int numeric, checkdoctorid varchar);
alter table t_cs_valetuchild add column if not exists checkeddate_dat timestamp, add column if not exists clinical_vchr varchar, add column if not exists diagnose_vchr varchar, add column if not exists entryperson_chr varchar, add column if not exists firstsuredate_dat timestamp, add column if not exists inhabitantcode_chr varchar, add column if not exists modify_dat timestamp, add column if not exists opinion_vchr varchar, add column if not exists result_int numeric, add column if not exists seqid_int numeric, add column if not exists status_int numeric, add column if not exists valetuchild_int numeric, add column if not exists valetuchildtype_int numeric, add column if not exists checkdoctorid varchar;
create table if not exists t_cs_valetuchild_history (checkeddate_dat timestamp, clinical_vchr varchar, diagnose_vchr varchar, entryperson_chr varchar, firstsuredate_dat timestamp, inhabitantcode_chr varchar, operatedate_dat timestamp, operatorid_chr varchar, opinion_vchr varchar, result_int numeric, seqid_int numeric, valetuchild_int numeric, valetuchildtype_int numeric, checkdoctorid varchar);
alter table t_cs_valetuchild_history add column if not exists checkeddate_dat timestamp, add column if not exists clinical_vchr varchar, add column if not exists diagnose_vchr varchar, add column if not exists entryperson_chr varchar, add column if not exists firstsuredate_dat timestamp, add column if not exists inhabitantcode_chr varchar, add column if not exists operatedate_dat timestamp, add column if not exists operatorid_chr varchar, add column if not exists opinion_vchr varchar, add column if not exists result_int numeric, add column if not exists seqid_int numeric, add column if not exists valetuchild_int numeric, add column if not exists valetuchildtype_int numeric, add column if not exists checkdoctorid varchar;
create table if not exists t_cs_woman42day_history (abdominalincision_int numeric, appendage_vchr varchar, birthcontrolmeasure_int numeric, bodyweight_int numeric, breast_vchr varchar, checkdoc_chr varchar, feedingpatterns_chr varchar, haemoglobin_int numeric, inhabitantcode_chr varchar, interviewdate_dat timestamp, mdiastolicpr_int numeric, milksecretion_vchr varchar, msystolicpr_int numeric, operatorid_chr varchar, perineum_vchr varchar, postpartunoday_int numeric, pregnancyno_int numeric, sanitationunit_vchr varchar, seqid_int numeric, uterina_vchr varchar, uterine_vchr varchar, uterineneck_vchr varchar, uterineretraction_vchr varchar, vagina_vchr varchar);
alter table t_cs_woman42day_history add column if not exists abdominalincision_int numeric, add column if not exists appendage_vchr varchar, add column if not exists birthcontrolmeasure_int numeric, add column if not exists bodyweight_int numeric, add column if not exists breast_vchr varchar, add column if not exists checkdoc_chr varchar, add column if not exists feedingpatterns_chr varchar, add column if not exists haemoglobin_int numeric, add column if not exists inhabitantcode_chr varchar, add column if not exists interviewdate_dat timestamp, add column if not exists mdiastolicpr_int numeric, add column if not exists milksecretion_vchr varchar, add column if not exists msystolicpr_int numeric, add column if not exists operatorid_chr varchar, add column if not exists perineum_vchr varchar, add column if not exists postpartunoday_int numeric, add column if not exists pregnancyno_int numeric, add column if not exists sanitationunit_vchr varchar, add column if not exists seqid_int numeric, add column if not exists uterina_vchr varchar, add column if not exists uterine_vchr varchar, add column if not exists uterineneck_vchr varchar, add column if not exists uterineretraction_vchr varchar, add column if not exists vagina_vchr varchar;
create table if not exists t_cs_womenbaseinfo (abortionsum_int numeric, abortiontimes_int numeric, anamnesis_vchr varchar, contraception_chr varchar, contraception_vchr varchar, daughterecount_int numeric, duration_int numeric, dystociasum_int numeric, firstcontraceptiontime_dat timestamp, firstlayage_int numeric, fulltermsum_int numeric, husbandbirthdat_dat timestamp, husbandculture_int numeric, husbandhealth_int numeric, husbandmarry_int numeric, husbandname_vchr varchar, inhabitantcode_chr varchar, lastmensesdate_dat timestamp, lastpregnantage_int numeric, menarcheage_int numeric, mensesache_int numeric, mensescycle_vchr varchar, mensestotal_int numeric, miscarrysum_int numeric, modify_dat timestamp, odinopoeiatsum_int numeric, pregnancysum_int numeric, seqid_int numeric, sideeffect_vchr varchar, status_int numeric, suncount_int numeric);
alter table t_cs_womenbaseinfo add column if not exists abortionsum_int numeric, add column if not exists abortiontimes_int numeric, add column if not exists anamnesis_vchr varchar, add column if not exists contraception_chr varchar, add column if not exists contraception_vchr varchar, add column if not exists daughterecount_int numeric, add column if not exists duration_int numeric, add column if not exists dystociasum_int numeric, add column if not exists firstcontraceptiontime_dat timestamp, add column if not exists firstlayage_int numeric, add column if not exists fulltermsum_int numeric, add column if not exists husbandbirthdat_dat timestamp, add column if not exists husbandculture_int numeric, add column if not exists husbandhealth_int numeric, add column if not exists husbandmarry_int numeric, add column if not exists husbandname_vchr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists lastmensesdate_dat timestamp, add column if not exists lastpregnantage_int numeric, add column if not exists menarcheage_int numeric, add column if not exists mensesache_int numeric, add column if not exists mensescycle_vchr varchar, add column if not exists mensestotal_int numeric, add column if not exists miscarrysum_int numeric, add column if not exists modify_dat timestamp, add column if not exists odinopoeiatsum_int numeric, add column if not exists pregnancysum_int numeric, add column if not exists seqid_int numeric, add column if not exists sideeffect_vchr varchar, add column if not exists status_int numeric, add column if not exists suncount_int numeric;
create table if not exists t_cs_womenexamineinfo (accessoriesleft_chr varchar, accessoriesleftremark_vchr varchar, accessoriesright_chr varchar, accessoriesrightremark_vchr varchar, advice_vchr varchar, agestatus_int numeric, assayresult_int numeric, assayresultremark_vchr varchar, b_ultrasonic_chr varchar, b_ultrasonicremark_vchr varchar, cervicescellcheck_int numeric, cervicescellcheckremark_vchr varchar, cervicesremark_vchr varchar, cervicesstatus_chr varchar, checkdate_dat timestamp, climactericage_int numeric, cuntfacade_chr varchar, cuntremark_vchr varchar, cuntsecretion_chr varchar, cuntsecretioncount_int numeric, dealwith_vchr varchar, docsign_chr varchar, entryperson_chr varchar, firstdiagnose_vchr varchar, galactophorecheckresult_int numeric, galactophoreleft_chr varchar, galactophoreleftremark_vchr varchar, galactophoreright_chr varchar, galactophorerightremark_vchr varchar, galcheckresultremark_vchr varchar, inhabitantcode_chr varchar, modify_dat timestamp, nowsick_vchr varchar, pudendumremark_vchr varchar, pudendumstatus_chr varchar, seqid_int numeric, status_int numeric, symptom_chr varchar, urinaryfistula_chr varchar, uterusfacade_int numeric, uterusmove_int numeric, uteruspressache_int numeric, uterusprolapse_chr varchar, uterusregidity_int numeric, uterussize_int numeric, uterusstation_int numeric, visitresult_chr varchar, visitresultremark_vchr varchar);
alter table t_cs_womenexamineinfo add column if not exists accessoriesleft_chr varchar, add column if not exists accessoriesleftremark_vchr varchar, add column if not exists accessoriesright_chr varchar, add column if not exists accessoriesrightremark_vchr varchar, add column if not exists advice_vchr varchar, add column if not exists agestatus_int numeric, add column if not exists assayresult_int numeric, add column if not exists assayresultremark_vchr varchar, add column if not exists b_ultrasonic_chr varchar, add column if not exists b_ultrasonicremark_vchr varchar, add column if not exists cervicescellcheck_int numeric, add column if not exists cervicescellcheckremark_vchr varchar, add column if not exists cervicesremark_vchr varchar, add column if not exists cervicesstatus_chr varchar, add column if not exists checkdate_dat timestamp, add column if not exists climactericage_int numeric, add column if not exists cuntfacade_chr varchar, add column if not exists cuntremark_vchr varchar, add column if not exists cuntsecretion_chr varchar, add column if not exists cuntsecretioncount_int numeric, add column if not exists dealwith_vchr varchar, add column if not exists docsign_chr varchar, add column if not exists entryperson_chr varchar, add column if not exists firstdiagnose_vchr varchar, add column if not exists galactophorecheckresult_int numeric, add column if not exists galactophoreleft_chr varchar, add column if not exists galactophoreleftremark_vchr varchar, add column if not exists galactophoreright_chr varchar, add column if not exists galactophorerightremark_vchr varchar, add column if not exists galcheckresultremark_vchr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists modify_dat timestamp, add column if not exists nowsick_vchr varchar, add column if not exists pudendumremark_vchr varchar, add column if not exists pudendumstatus_chr varchar, add column if not exists seqid_int numeric, add column if not exists status_int numeric, add column if not exists symptom_chr varchar, add column if not exists urinaryfistula_chr varchar, add column if not exists uterusfacade_int numeric, add column if not exists uterusmove_int numeric, add column if not exists uteruspressache_int numeric, add column if not exists uterusprolapse_chr varchar, add column if not exists uterusregidity_int numeric, add column if not exists uterussize_int numeric, add column if not exists uterusstation_int numeric, add column if not exists visitresult_chr varchar, add column if not exists visitresultremark_vchr varchar;
create table if not exists t_cs_woundhistory (icd10_vchr varchar, inhabitantcode_chr varchar, modify_dat timestamp, remark_vchr varchar, seqid_int numeric, status_int numeric, wounddate_dat timestamp, woundname_vchr varchar);
alter table t_cs_woundhistory add column if not exists icd10_vchr varchar, add column if not exists inhabitantcode_chr varchar, add column if not exists modify_dat timestamp, add column if not exists remark_vchr varchar, add column if not exists seqid_int numeric, add column if not exists status_int numeric, add column if not exists wounddate_dat timestamp, add column if not exists woundname_vchr varchar;
create table if not exists t_opr_bih_leave (diagnose_vchr varchar, outhjalriria_dat timestamp, registerid_chr varchar);
alter table t_opr_bih_leave add column if not exists diagnose_vchr varchar, add column if not exists outhjalriria_dat timestamp, add column if not exists registerid_chr varchar;
create table if not exists t_opr_bih_order (dosage_dec numeric, dosageunit_chr varchar, dosetypename_chr varchar, execfreqname_chr varchar, name_vchr varchar, orderid_chr varchar, patientid_chr varchar, executedate_dat timestamp, orderdicid_chr varchar, registerid_chr varchar, remark_vchr varchar);
alter table t_opr_bih_order add column if not exists dosage_dec numeric, add column if not exists dosageunit_chr varchar, add column if not exists dosetypename_chr varchar, add column if not exists execfreqname_chr varchar, add column if not exists name_vchr varchar, add column if not exists orderid_chr varchar, add column if not exists patientid_chr varchar, add column if not exists executedate_dat timestamp, add column if not exists orderdicid_chr varchar, add column if not exists registerid_chr varchar, add column if not exists remark_vchr varchar;
create table if not exists t_opr_bih_orderchargedept (orderid_chr varchar, poflag_int numeric);
alter table t_opr_bih_orderchargedept add column if not exists orderid_chr varchar, add column if not exists poflag_int numeric;
create table if not exists t_opr_bih_register (inpatient_dat timestamp, inpatientid_chr varchar, patientid_chr varchar, registerid_chr varchar, status_int numeric);
alter table t_opr_bih_register add column if not exists inpatient_dat timestamp, add column if not exists inpatientid_chr varchar, add column if not exists patientid_chr varchar, add column if not exists registerid_chr varchar, add column if not exists status_int numeric;
alter table t_opr_outpatientcasehis add column if not exists aidcheck_vchr varchar, add column if not exists bodycheck_vchr varchar, add column if not exists diagcurr_vchr varchar, add column if not exists diagdr_chr varchar, add column if not exists diaghis_vchr varchar, add column if not exists diagmain_vchr varchar, add column if not exists modifydate_dat timestamp, add column if not exists patientid_chr varchar, add column if not exists pressure_chr varchar, add column if not exists recorddate_dat timestamp, add column if not exists remark_vchr varchar, add column if not exists suger_chr varchar;
create table if not exists t_opr_outpatientpwmrecipede (desc_vchr varchar, dosage_dec numeric, dosageunit_chr varchar, itemname_vchr varchar, outpatrecipeid_chr varchar);
alter table t_opr_outpatientpwmrecipede add column if not exists desc_vchr varchar, add column if not exists dosage_dec numeric, add column if not exists dosageunit_chr varchar, add column if not exists itemname_vchr varchar, add column if not exists outpatrecipeid_chr varchar;
create table if not exists t_tmp_outpatientpwmrecipede (dosage_dec numeric, dosageunit_chr varchar, freqid_chr varchar, itemname_vchr varchar, outpatrecipeid_chr varchar, usageid_chr varchar);
alter table t_tmp_outpatientpwmrecipede add column if not exists dosage_dec numeric, add column if not exists dosageunit_chr varchar, add column if not exists freqid_chr varchar, add column if not exists itemname_vchr varchar, add column if not exists outpatrecipeid_chr varchar, add column if not exists usageid_chr varchar;
alter table t_opr_outpatientrecipe add column if not exists emrinpatientdate timestamp, add column if not exists emrinpatientid varchar;
create table if not exists firstillnessnoterecordcontent (inpatientid varchar, inpatientdate timestamp, modifydate timestamp, mostlycontent_right varchar, originaldiagnose_right varchar, diagnosediffe_right varchar, cureplan_right varchar);
alter table firstillnessnoterecordcontent add column if not exists inpatientid varchar, add column if not exists inpatientdate timestamp, add column if not exists modifydate timestamp, add column if not exists mostlycontent_right varchar, add column if not exists originaldiagnose_right varchar, add column if not exists diagnosediffe_right varchar, add column if not exists cureplan_right varchar;
create table if not exists customform (form_id varchar, form_name varchar, status numeric);
alter table customform add column if not exists form_id varchar, add column if not exists form_name varchar, add column if not exists status numeric;
create table if not exists customform_data (form_id varchar, patientid varchar, createdate timestamp);
alter table customform_data add column if not exists form_id varchar, add column if not exists patientid varchar, add column if not exists createdate timestamp;
create table if not exists customform_data_details (controlvalue_vchr varchar, formname_vchr varchar, controldescpt_vchr varchar, createdate_dat timestamp);
alter table customform_data_details add column if not exists controlvalue_vchr varchar, add column if not exists formname_vchr varchar, add column if not exists controldescpt_vchr varchar, add column if not exists createdate_dat timestamp;
create table if not exists customform_data_gxy (formname_vchr varchar, patientid varchar, opendate_dat timestamp);
alter table customform_data_gxy add column if not exists formname_vchr varchar, add column if not exists patientid varchar, add column if not exists opendate_dat timestamp;
create table if not exists gui_control (control_id varchar, form_id varchar, control_desc varchar, order_no numeric);
alter table gui_control add column if not exists control_id varchar, add column if not exists form_id varchar, add column if not exists control_desc varchar, add column if not exists order_no numeric;
create table if not exists inhjalririamainrecord_content (inpatientid varchar, inpatientdate timestamp, diagnosis varchar, maindiagnosis varchar, icd_10ofmain varchar, dt varchar, status numeric);
alter table inhjalririamainrecord_content add column if not exists inpatientid varchar, add column if not exists inpatientdate timestamp, add column if not exists diagnosis varchar, add column if not exists maindiagnosis varchar, add column if not exists icd_10ofmain varchar, add column if not exists dt varchar, add column if not exists status numeric;
create table if not exists inpatientcasehistory_history (inpatientid varchar, inpatientdate timestamp, opendate timestamp, status numeric);
alter table inpatientcasehistory_history add column if not exists inpatientid varchar, add column if not exists inpatientdate timestamp, add column if not exists opendate timestamp, add column if not exists status numeric;
create table if not exists ipcasehistory_historycontent (inpatientid varchar, inpatientdate timestamp, opendate timestamp, lastmodifydate timestamp, familyhistory varchar);
alter table ipcasehistory_historycontent add column if not exists inpatientid varchar, add column if not exists inpatientdate timestamp, add column if not exists opendate timestamp, add column if not exists lastmodifydate timestamp, add column if not exists familyhistory varchar;
create table if not exists patientbaseinfo (inpatientid varchar, patientid varchar, firstname varchar, idcard varchar, sex varchar, married varchar, birth timestamp, times numeric);
alter table patientbaseinfo add column if not exists inpatientid varchar, add column if not exists patientid varchar, add column if not exists firstname varchar, add column if not exists idcard varchar, add column if not exists sex varchar, add column if not exists married varchar, add column if not exists birth timestamp, add column if not exists times numeric;

-- 医保: 本机药品上传 (199 -> svc/Ins.BRIRALIA.Svc)
set search_path = public, oracle, pg_catalog;
create table if not exists t_ms_medicinestoreroomset (medicineroomid varchar(20) not null, hjalririaid_chr varchar(10) not null, medicineroomname varchar(100), primary key (medicineroomid, hjalririaid_chr));
create table if not exists t_ms_storage_detail (seriesid_int numeric(18) not null, hjalririaid_chr varchar(10) not null, primary key (seriesid_int, hjalririaid_chr));
alter table t_ms_storage_detail add column if not exists storageid_chr varchar(20), add column if not exists medicineid_chr varchar(20), add column if not exists medicinename_vchr varchar(200), add column if not exists medspec_vchr varchar(100), add column if not exists instoragedate_dat timestamp, add column if not exists instoragegross_int numeric(18,4), add column if not exists iprealgross_int numeric(18,4);
alter table t_bse_medicine add column if not exists insuranceid_vchr varchar(50), add column if not exists productorid_chr varchar(20), add column if not exists packqty_dec numeric(12,4);

-- 检查检验互认 检查记录上传 (191 Ins.MutualAndRecognition.PacsRis.Gui -> svc/Ins.MutualAndRecognition.PacsRis.Svc)
create table if not exists t_opr_pacs_booking_order (order_id_chr varchar(20) not null, hjalririaid_chr varchar(10) not null, primary key (order_id_chr, hjalririaid_chr));
alter table t_opr_pacs_booking_order add column if not exists app_order_id_chr varchar(20), add column if not exists orderdicid_chr varchar(20),
  add column if not exists reportid varchar(20), add column if not exists category_id_chr varchar(20), add column if not exists patient_id_chr varchar(20),
  add column if not exists patient_name_vchr varchar(50), add column if not exists patient_no_chr varchar(20), add column if not exists sex_chr varchar(10),
  add column if not exists age_chr varchar(20), add column if not exists bedno_chr varchar(20), add column if not exists dept_id_chr varchar(20),
  add column if not exists dept_name_vchr varchar(100), add column if not exists doctor_name_vchr varchar(50), add column if not exists inpatient_no_chr varchar(20),
  add column if not exists order_no_vchr varchar(50), add column if not exists part_vchr varchar(200), add column if not exists check_date_dat timestamp,
  add column if not exists clinicdianose_vchr varchar(500), add column if not exists techdoctor_id_chr varchar(20), add column if not exists techdoctor_name_vchr varchar(50),
  add column if not exists scheprostepid_chr varchar(20), add column if not exists pstatus_int numeric(2);
create table if not exists imagereport (reportid varchar(20) not null, hjalririaid_chr varchar(10) not null, primary key (reportid, hjalririaid_chr));
alter table imagereport add column if not exists modifydate timestamp, add column if not exists patientsex varchar(10), add column if not exists patientage varchar(20),
  add column if not exists requestofficeid varchar(20), add column if not exists requestofficename varchar(100), add column if not exists inhjalririano varchar(20),
  add column if not exists bedno varchar(20), add column if not exists clinicexamine varchar(1000), add column if not exists examinename varchar(200),
  add column if not exists examinedesc varchar(4000), add column if not exists examinedescxml text, add column if not exists examineprompt varchar(4000),
  add column if not exists examinepromptxml text, add column if not exists reportdate timestamp, add column if not exists reportdoctorid varchar(20),
  add column if not exists reportdoctorname varchar(50), add column if not exists status numeric(2), add column if not exists xrayno varchar(20),
  add column if not exists mrino varchar(20), add column if not exists layerthickness varchar(20), add column if not exists layerdistance varchar(20),
  add column if not exists reporttype varchar(20), add column if not exists requestreportid varchar(20), add column if not exists aduitdoctorid varchar(20),
  add column if not exists aduitdoctorname varchar(50), add column if not exists aduitdate timestamp, add column if not exists piclayout varchar(20),
  add column if not exists ctno varchar(20), add column if not exists pstatus numeric(2), add column if not exists imaging_seq_chr varchar(20),
  add column if not exists positive_int numeric(1), add column if not exists oprdoctorid_chr varchar(20), add column if not exists oprdoctorname_chr varchar(50),
  add column if not exists exampledoc_int numeric(1), add column if not exists subreporttype_int numeric(2);
create table if not exists t_bse_pacs_check_category (category_id_chr varchar(20) not null, hjalririaid_chr varchar(10) not null, category_name_vchr varchar(100), primary key (category_id_chr, hjalririaid_chr));
create table if not exists t_bse_pacs_machine (machine_id_chr varchar(20) not null, hjalririaid_chr varchar(10) not null, primary key (machine_id_chr, hjalririaid_chr));
alter table t_bse_pacs_machine add column if not exists machine_name_vhar varchar(100), add column if not exists machine_applytype_id varchar(20),
  add column if not exists category_id_chr varchar(20), add column if not exists short_name_chr varchar(50), add column if not exists ae_title_chr varchar(50),
  add column if not exists orderbyid numeric(5);
create table if not exists series (seriesuid varchar(100) not null primary key);
alter table series add column if not exists studyuid varchar(100), add column if not exists seriesnumber varchar(20), add column if not exists seriesdescription varchar(200),
  add column if not exists studydate timestamp, add column if not exists studytime timestamp, add column if not exists loadstatus numeric(2),
  add column if not exists modality varchar(20), add column if not exists patientid varchar(50), add column if not exists hjalririaid_chr varchar(10);
create table if not exists pacs_largeimages (largeimg_id_chr varchar(50) not null primary key);
alter table pacs_largeimages add column if not exists hjalriria_id_chr varchar(10), add column if not exists patient_id_chr varchar(20), add column if not exists report_id_chr varchar(20),
  add column if not exists modality_chr varchar(20), add column if not exists studyuid_chr varchar(100), add column if not exists seriesuid_chr varchar(100),
  add column if not exists filename_vchr varchar(200), add column if not exists fullpathname_vchr varchar(500), add column if not exists relpathname_vchr varchar(500),
  add column if not exists create_dat timestamp, add column if not exists modify_dat timestamp, add column if not exists status_int numeric(2),
  add column if not exists motherboard_vchr varchar(100), add column if not exists series_from_ip_vchr varchar(50);
alter table t_bse_patient add column if not exists lastname_vchr varchar(50), add column if not exists sex_chr varchar(10), add column if not exists birth_dat timestamp,
  add column if not exists cardtype_chr varchar(10);
create table if not exists t_ins_hr_itemrelation (itemcode_vchr varchar(20) not null, hjalririaid_chr varchar(10) not null, itemname_vchr varchar(200),
  platitemcode_vchr varchar(50), platitemname_vchr varchar(200), primary key (itemcode_vchr, hjalririaid_chr));
create table if not exists t_ins_hr_pacsupload (jch_chr varchar(100) not null, jcjlid_chr varchar(100) not null, application_id_chr varchar(20) not null,
  uploadempid_chr varchar(20), uploadempname_chr varchar(50), uploadtime_dat timestamp, hjalririaid_chr varchar(10) not null);
create table if not exists t_ins_hr_dicomupload (jch_chr varchar(100), jcjlid_chr varchar(200), application_id_chr varchar(20), studyuid_vchr varchar(100),
  seriesuid_vchr varchar(100), filename_vchr varchar(200), filefullpath_vchr varchar(500), filerefpath_vchr varchar(500), uploadempid_chr varchar(20),
  uploadempname_chr varchar(50), uploadtime_dat timestamp, hjalririaid_chr varchar(10));

-- 手术麻醉系统(008 frmMain / frmNaviBar)导航模块表, read by svc/Ana.Base.CommonInfo.Svc clsSystemInfoSvc.
-- parentid_int 0 = 一级模块 (导航按钮, type_int 0), else 二级 (菜单项, type_int 1) of that parent.
-- status_int 1 = 有效. method_vchr: method frmMain.m_mthSetCurrentForm calls on the created form ("Show" docks a DockContent
-- as a document tab; "ShowDialog" opens a plain Form / frmMDI_Child_Base as a modal window).
-- The database's search_path puts orafce's schema oracle first; the table belongs in public.
set search_path = public, oracle, pg_catalog;
create table if not exists t_ana_module (
    moduleid_int      numeric(10)  not null,
    hjalririaid_chr   varchar(10)  not null,
    parentid_int      numeric(10)  default 0,
    captionname_vchr  varchar(100),
    assembly_vchr     varchar(200),
    classname_vchr    varchar(200),
    method_vchr       varchar(100),
    iconindex_int     numeric(5)   default -1,
    status_int        numeric(1)   default 1,
    type_int          numeric(1)   default 0,
    displaytype_int   numeric(1)   default 0,
    ordernum_int      numeric(5)   default 0,
    primary key (moduleid_int, hjalririaid_chr)
);


-- 社区卫生服务各表的序列 (063-086 的代码按名取号)
set search_path = public, oracle, pg_catalog;
create sequence if not exists seq_cs_againinterviewrecord;
create sequence if not exists seq_cs_childrenhealthmanage;
create sequence if not exists seq_cs_consultationrecord;
create sequence if not exists seq_cs_familyrecords;
create sequence if not exists seq_cs_firstinterviewrecord;
create sequence if not exists seq_cs_form;
create sequence if not exists seq_cs_gxbeditdrug;
create sequence if not exists seq_cs_gxyeditdrug;
create sequence if not exists seq_cs_handicapped_register;
create sequence if not exists seq_cs_inhabitantrecords;
create sequence if not exists seq_cs_mentalilleditdrug;
create sequence if not exists seq_cs_nczeditdrug;
create sequence if not exists seq_cs_postpartum;
create sequence if not exists seq_cs_postpartum42interview;
create sequence if not exists seq_cs_postpartuminterview;
create sequence if not exists seq_cs_pregnantwomanmanage;
create sequence if not exists seq_cs_receiveexaminerecord;
create sequence if not exists seq_cs_tnbeditdrug;
create sequence if not exists seq_cs_transferdiagnosis;
create sequence if not exists seq_cs_zleditdrug;
-- 会诊记录的新增不写 status_int, 列表只取 status_int = 1 的行
alter table t_cs_consultationrecord alter column status_int set default 1;

-- Anaesthesia dictionaries: tables read by the loads of menu rows 0304-0307 (Ana.Dict.Gui).
-- No file of the tree names these tables: plain names after the columns the screens read (t_ana_*, hjalririaid_chr as t_ana_module).
-- No seed rows: every screen opens with these dictionaries empty.
-- The database's search_path puts orafce's schema oracle first; the tables belong in public.
set search_path = public, oracle, pg_catalog;

-- ASA分级 (frmAnaBaseInfo, Ana.Dict.Svc clsAnaBaseInfoQuerySvc.m_lngGetAllAsaInfo)
create table if not exists t_ana_asaleval (
    asa_id            varchar(20)  not null,
    hjalririaid_chr   varchar(10)  not null,
    asaname_vchr      varchar(100),
    asaleval_chr      varchar(10),
    status_int        numeric(2)   default 1,
    primary key (asa_id, hjalririaid_chr)
);

-- 通用事件 (frmAnaBaseInfo m_lngGetAllEventInfo; frmAnaEventInit via Ana.Base.CommonInfo.Svc clsBaseInfoSvc.m_lngGetCustomEventInfo)
create table if not exists t_ana_customevent (
    event_id_chr      varchar(20)  not null,
    hjalririaid_chr   varchar(10)  not null,
    eventname         varchar(100),
    eventcodename     varchar(50),
    status_int        numeric(2)   default 1,
    primary key (event_id_chr, hjalririaid_chr)
);

-- 医师类别 (frmAnaBaseInfo m_lngGetAllDoctorType; the name is the key)
create table if not exists t_ana_doctortype (
    doctortype        varchar(50)  not null,
    hjalririaid_chr   varchar(10)  not null,
    status_int        numeric(2)   default 1,
    primary key (doctortype, hjalririaid_chr)
);

-- 麻醉病历单位 (frmAnaBaseInfo m_lngGetAllBseUnit)
create table if not exists t_ana_bseunit (
    unitid_chr        varchar(20)  not null,
    hjalririaid_chr   varchar(10)  not null,
    unitname          varchar(50),
    status_int        numeric(2)   default 1,
    primary key (unitid_chr, hjalririaid_chr)
);

-- 麻醉药物分类 (frmAnaCategoryManager, Ana.Base.CommonInfo.Svc clsMedicineService.m_lstGetCategory)
create table if not exists t_ana_drugcategory (
    categoryid_chr    varchar(20)  not null,
    hjalririaid_chr   varchar(10)  not null,
    categoryname_vchr varchar(100),
    categorytype_vchr varchar(20),
    primary key (categoryid_chr, hjalririaid_chr)
);

-- 术中事件分类 (frmAnaEventInit, clsEventSvc.m_lngGetAllAnaEventType; event_typeid_p = parent type)
create table if not exists t_ana_eventtype (
    event_typeid      varchar(20)  not null,
    hjalririaid_chr   varchar(10)  not null,
    event_typeid_p    varchar(20),
    event_typename    varchar(100),
    iscommontype_int  numeric(1)   default 0,
    primary key (event_typeid, hjalririaid_chr)
);

-- 术中事件及图标 (frmAnaEventInit, clsEventSvc.m_lngGetAllImageItem; event_typeid null = 未分类, event_id_chr = t_ana_customevent)
create table if not exists t_ana_eventimage (
    event_id          varchar(20)  not null,
    hjalririaid_chr   varchar(10)  not null,
    event_desc        varchar(100),
    event_flag        varchar(10),
    event_image       bytea,
    event_image_s     bytea,
    event_typeid      varchar(20),
    event_id_chr      varchar(20),
    ismust_int        numeric(1)   default 0,
    primary key (event_id, hjalririaid_chr)
);

-- 麻醉设备 (frmPACUBedInfo, Ana.Dict.Svc clsEquipmentQuerySvc.m_lngGetAllDevices; typeid_chr 0001 监护仪, 0002 呼吸机)
create table if not exists t_ana_device (
    deviceid_chr      varchar(20)  not null,
    hjalririaid_chr   varchar(10)  not null,
    typeid_chr        varchar(10),
    typename_vchr     varchar(50),
    number_vchr       varchar(50),
    modelid_chr       varchar(20),
    modelname_vchr    varchar(100),
    driver_vchr       varchar(100),
    interfacetype_vchr varchar(10),
    ip_vchr           varchar(50),
    port_vchr         varchar(10),
    localport_vchr    varchar(10),
    com_vchr          varchar(10),
    baudrate_vchr     varchar(10),
    databit_vchr      varchar(10),
    paritybit_vchr    varchar(10),
    stopbit_vchr      varchar(10),
    manufacturer_vchr varchar(100),
    devicename_vchr   varchar(100),
    status_int        numeric(2)   default 1,
    primary key (deviceid_chr, hjalririaid_chr)
);

-- Tables read by the anaesthesia requisition screens' loads (0302 frmRequisitionManager, 0303 frmHighCapital)
-- and by the EMR module menu that frmOperationGrid builds (Emr.ModuleConfig.Svc clsConfigService). Oracle-compatible types.
set search_path = public, oracle, pg_catalog;
create table if not exists t_emr_module (
    moduleid_chr       varchar(20)  not null,
    hjalririaid_chr    varchar(10)  not null,
    modulename_vchr    varchar(100),
    description_vchr   varchar(200),
    displaytype_int    numeric(2),
    imageindex_int     numeric(4),
    parentid_chr       varchar(20),
    powercode_int      numeric(4),
    formid_chr         varchar(20),
    status_int         numeric(1) default 1,
    index_int          numeric(4),
    ismenuitem_int     numeric(1) default 1,
    primary key (moduleid_chr, hjalririaid_chr)
);
create table if not exists t_ana_requisition (
    registerid_chr     varchar(20)  not null,
    opendate_dat       timestamp(0) not null,
    hjalririaid_chr    varchar(10)  not null,
    patientid_chr      varchar(20),
    inpatientid_chr    varchar(20),
    status_int         numeric(2) default 0,
    deptid_chr         varchar(10),
    patientname_vchr   varchar(50),
    sex_vchr           varchar(10),
    age_vchr           varchar(20),
    bedno_vchr         varchar(20),
    diagnose_vchr      varchar(500),
    operationname_vchr varchar(500),
    anamode_vchr       varchar(100),
    operationdate_dat  timestamp(0),
    applydate_dat      timestamp(0),
    roomid_chr         varchar(10),
    sequence_vchr      varchar(10),
    emergency_int      numeric(1) default 0,
    remark_vchr        varchar(500),
    signsequence_int   numeric(18),
    primary key (registerid_chr, opendate_dat, hjalririaid_chr)
);
create table if not exists t_ana_highcapital (
    deptid_vchr          varchar(10)  not null,
    highcaptial_vchr     varchar(200) not null,
    hjalririaid_chr      varchar(10)  not null,
    highcaptialcode_vchr varchar(50),
    empid_chr            varchar(10),
    createdate_dat       timestamp(0),
    primary key (deptid_vchr, highcaptial_vchr, hjalririaid_chr)
);
-- gui_control (db/schema.sql) is read per hospital by 120's clsEMRElementConfigSvc and Pub.Template.Svc's clsTemplateSvc
alter table gui_control add column if not exists hjalririaid_chr varchar(10);

set search_path = public, oracle, pg_catalog;
-- tables the loads of Pe.Dict.Misc.Gui frmEnterprise and Pe.Dict.Report.Gui frmPeDisease, frmPeSuggestion, frmFormula,
-- frmReportDefinition, frmResultTemplate read (svc/Pe.Dict.*.Svc). Names from the tree: t_pe_itemseries, t_pe_item (302/327 SQL),
-- t_bse_lis_check_item (278 SQL); plain names chosen here: t_pe_enterprise, t_pe_disease, t_pe_diseasecategory,
-- t_pe_deasuggestion, t_pe_formula, t_pe_report, t_pe_resulttemplate. Columns as the screens' code names them.

create table if not exists t_pe_enterprise (
    entcode_chr        varchar(20)  not null,
    hjalririaid_chr    varchar(10)  not null,
    entname_vchr       varchar(200),
    pycode_vchr        varchar(50),
    wbcode_vchr        varchar(50),
    tel_vchr           varchar(50),
    fax_vchr           varchar(50),
    addr_vchr          varchar(200),
    postcode_vchr      varchar(20),
    lncclass_chr       varchar(2),
    workopers_vchr     varchar(20),
    operbank_vchr      varchar(100),
    bankaccount_vchr   varchar(50),
    dutyoper_vchr      varchar(50),
    note_vchr          varchar(500),
    patientcardid_chr  varchar(20),
    primary key (entcode_chr, hjalririaid_chr)
);

create table if not exists t_pe_itemseries (
    sercode_chr      varchar(20)  not null,
    hjalririaid_chr  varchar(10)  not null,
    sername_vchr     varchar(100),
    classcode_chr    varchar(10),
    price_dec        numeric(12,2),
    discount_dec     numeric(12,2),
    primary key (sercode_chr, hjalririaid_chr)
);

create table if not exists t_pe_diseasecategory (
    categoryid_vchr    varchar(20)  not null,
    hjalririaid_chr    varchar(10)  not null,
    categoryname_vchr  varchar(100),
    primary key (categoryid_vchr, hjalririaid_chr)
);

create table if not exists t_pe_deasuggestion (
    deasuggestioncode_vchr  varchar(20)  not null,
    hjalririaid_chr         varchar(10)  not null,
    deasuggestion_vchr      varchar(2000),
    status_int              numeric(2) default 1,
    primary key (deasuggestioncode_vchr, hjalririaid_chr)
);

create table if not exists t_pe_disease (
    deacode_vchr            varchar(20)  not null,
    hjalririaid_chr         varchar(10)  not null,
    deaname_vchr            varchar(200),
    deadescription_vchr     varchar(2000),
    deasuggestioncode_vchr  varchar(20),
    pycode_vchr             varchar(50),
    wbcode_vchr             varchar(50),
    note_vchr               varchar(500),
    disporder_int           numeric(6) default 0,
    status_int              numeric(2) default 1,
    categoryid_vchr         varchar(20),
    itemcode_vchr           varchar(20),
    type_int                numeric(2) default 1,
    primary key (deacode_vchr, hjalririaid_chr)
);

create table if not exists t_pe_formula (
    forcode_vchr         varchar(20)  not null,
    hjalririaid_chr      varchar(10)  not null,
    forname_vchr         varchar(200),
    fordescription_vchr  varchar(500),
    forcontent_vchr      varchar(4000),
    deacode_vchr         varchar(20),
    pycode_vchr          varchar(50),
    wbcode_vchr          varchar(50),
    note_vchr            varchar(500),
    status_int           numeric(2) default 1,
    primary key (forcode_vchr, hjalririaid_chr)
);

create table if not exists t_pe_item (
    itemid_chr       varchar(20)  not null,
    hjalririaid_chr  varchar(10)  not null,
    itemcode_vchr    varchar(20),
    itemname_vchr    varchar(200),
    deptid_chr       varchar(20),
    itemunit_vchr    varchar(20),
    pycode_vchr      varchar(50),
    wbcode_vchr      varchar(50),
    resulttype_int   numeric(2) default 0,
    primary key (itemid_chr, hjalririaid_chr)
);

create table if not exists t_bse_lis_check_item (
    check_item_id_chr     varchar(20)  not null,
    hjalririaid_chr       varchar(10)  not null,
    check_item_name_vchr  varchar(200),
    itemprice_mny         numeric(12,2),
    primary key (check_item_id_chr, hjalririaid_chr)
);

create table if not exists t_pe_report (
    reportid_chr     varchar(20)  not null,
    hjalririaid_chr  varchar(10)  not null,
    reportname_vchr  varchar(100),
    reportobj_vchr   varchar(200),
    status_int       numeric(2) default 1,
    primary key (reportid_chr, hjalririaid_chr)
);

create table if not exists t_pe_resulttemplate (
    ctcode_chr       varchar(20)  not null,
    hjalririaid_chr  varchar(10)  not null,
    ctname_vchr      varchar(100),
    ctcontent_vchr   varchar(4000),
    primary key (ctcode_chr, hjalririaid_chr)
);

set search_path = public, oracle, pg_catalog;

-- Pub.DictionaryTool.Svc (332 frmAtlasForCheckLab): 检验图谱类型/条目 (names from 332 clsAtlasForCheckLabDomain m_strGetID(..., "LIBRARY_KNOTYPEFCL"/"LIBRARY_KNOITEMFCL"))
create table if not exists library_knotypefcl (
    atlastypeid      varchar(5)   not null,
    atlastypename    varchar(100),
    begindate        date,
    parentdeptid     varchar(5),
    nodeflag         varchar(1),
    operatorid       varchar(10),
    hjalririaid_chr  varchar(10),
    primary key (atlastypeid)
);
create table if not exists library_knoitemfcl (
    atlasitemid      varchar(5)   not null,
    atlastypeid      varchar(5),
    atlasitemname    varchar(100),
    begindate        date,
    remark           varchar(500),
    operatorid       varchar(10),
    hjalririaid_chr  varchar(10),
    primary key (atlasitemid)
);

-- 332 frmHjalririaInfectionStandard: 医院感染诊断标准 (names/columns from 332 clsICDDomainControl SQL)
create table if not exists hjalririainfectionstandard (
    infection_id     numeric(18)  not null,
    infection_name   varchar(200),
    infection_path   varchar(200),
    infection_desc   varchar(20),
    parentid_int     numeric(18),
    primary key (infection_id)
);
create table if not exists hjalririainfectionexplain (
    infection_id         numeric(18) not null,
    clinic_diagnoses     varchar(4000),
    pathogeny_diagnoses  varchar(4000),
    explain_vchr         varchar(4000),
    primary key (infection_id)
);
-- plain name (the tree names no table): employees who manage the infection standards (clsHjalririaInfectionServ.m_blnIsManager)
create table if not exists hjalririainfectionmanager (
    empid_chr        varchar(10) not null,
    hjalririaid_chr  varchar(10) not null,
    primary key (empid_chr, hjalririaid_chr)
);

-- 332 frmIllnessDesc / frmIssnessSymptomParallelism: 症状字典, 疾病-症状对照, 疾病常识 (names/columns from 332 clsIllnessQueryDomain/clsIllnessDescDomain SQL)
create table if not exists illnesssymptom (
    symptom_id       numeric(18)  not null,
    name             varchar(100),
    hjalririaid_chr  varchar(10),
    primary key (symptom_id)
);
create table if not exists illnesssymptomrelation (
    icd_id      numeric(18) not null,
    symptom_id  numeric(18) not null,
    primary key (icd_id, symptom_id)
);
create table if not exists illnessdesc (
    icd_id            numeric(18) not null,
    illnesssummarize  varchar(4000),
    clinicbehave      varchar(4000),
    curemethod        varchar(4000),
    preventmeasure    varchar(4000),
    primary key (icd_id)
);

-- Pub.Template.Svc (339 clsTemplateClient.m_mthEMRShowManageTemplate -> frmManageTemplate): 表单树.
-- gui_info is named by 172 clsGUI_InfoValue ("VO:GUI_INFO": form_id, form_desc) and 331 m_lngSaveGUI_Info(formID, formDesc, hjalririaID);
-- id_int/parentid_int (plain names) carry the tree that 339 clsForm.m_intID/m_intParentID build.
create table if not exists gui_info (
    form_id          varchar(100) not null,
    form_desc        varchar(200),
    hjalririaid_chr  varchar(10)
);
alter table gui_info add column if not exists form_id varchar(100), add column if not exists form_desc varchar(200),
    add column if not exists hjalririaid_chr varchar(10), add column if not exists id_int numeric(10), add column if not exists parentid_int numeric(10) default 0;
-- templateset: name/columns from 350 clsBultrasoundWorkStationQuerySvc (ts.set_id, set_name, form_id, employee_id, visiblity_level, ...)
create table if not exists templateset (
    set_id           varchar(20) not null,
    set_name         varchar(200),
    form_id          varchar(100),
    employee_id      varchar(10),
    visiblity_level  numeric(1),
    start_date       timestamp(0),
    end_date         timestamp(0),
    keyword          varchar(200),
    keyword_type     varchar(20),
    keyword_py       varchar(100),
    order_no         numeric(10),
    hjalririaid_chr  varchar(10),
    primary key (set_id)
);

set search_path = public, oracle, pg_catalog;

-- 收费项目类别(flag_int 1 门诊发票, 4 住院发票...); columns as the tree's SQL reads them (309, 217, 238). Read by
-- Ipd.Doctor.Dict.Svc clsMainTenaceSvc.GetBEDCHARGECATE (flag_int 4).
create table if not exists t_bse_chargeitemextype (
    typeid_chr                 varchar(20) not null,
    hjalririaid_chr            varchar(10) not null,
    typename_vchr              varchar(100),
    flag_int                   numeric(2) not null,
    usercode_chr               varchar(50),
    sortcode_int               numeric(6),
    govtopcharge_mny           numeric(14,4),
    emrcat_vchr                varchar(50),
    primary key (typeid_chr, flag_int, hjalririaid_chr)
);

-- 住院医嘱参数: frmHisChargeItemMaintenance reads/saves PACS and material order categories too (VO m_strORDERCATEID_PACS_CHR/_CL_VCHR).
alter table t_bse_bih_specordercate add column if not exists ordercateid_pacs_chr varchar(20);
alter table t_bse_bih_specordercate add column if not exists ordercateid_cl_vchr varchar(100);

-- 医嘱颜色配置: name and columns from 217 clsBIHNoTransation.m_lngGetOrderColorConfig.
create table if not exists t_bse_bih_ordercolorconfig (
    hjalririaid_chr            varchar(10) not null,
    executetype_int            numeric(2) not null,
    status_int                 numeric(2) not null,
    rcolor_int                 numeric(3) default 0,
    gcolor_int                 numeric(3) default 0,
    bcolor_int                 numeric(3) default 0,
    primary key (hjalririaid_chr, executetype_int, status_int)
);

-- 频率+用法的执行时间 (frmExeTimeSetting, VO clsExeTimeSetting_VO): the tree names no table; plain name.
create table if not exists t_aid_bih_usagefreqexetime (
    hjalririaid_chr            varchar(10) not null,
    freqid_chr                 varchar(20) not null,
    usageid_chr                varchar(20) not null,
    exetime_vchr               varchar(200),
    primary key (hjalririaid_chr, freqid_chr, usageid_chr)
);

-- 住院病人动态日报科室树 (frmBIHDeptManage, VO clsConfigDeptInfo): the tree names no table; plain name.
-- seq_vchr is the node key, parentid_vchr the parent's seq_vchr; sysdept_int 1 = linked t_bse_deptdesc department.
create table if not exists t_bse_bih_rptdeptconfig (
    hjalririaid_chr            varchar(10) not null,
    seq_vchr                   varchar(20) not null,
    deptid_chr                 varchar(10),
    deptname_vchr              varchar(100),
    parentid_vchr              varchar(20),
    level_int                  numeric(2) default 1,
    bednum_int                 numeric(6) default 0,
    visible_int                numeric(1) default 1,
    sysdept_int                numeric(1) default 0,
    primary key (hjalririaid_chr, seq_vchr)
);

set search_path = public, oracle, pg_catalog;

-- LIS 检验类别 (256 Lis.Rpt.Svc clsReportQuery_Serv.m_lngGetLISCheck_Category); plain name, no SQL in the tree names it
create table if not exists t_bse_lis_check_category (
    check_category_id_chr      varchar(20)  not null,
    hjalririaid_chr            varchar(10)  not null,
    check_category_desc_vchr   varchar(100),
    primary key (check_category_id_chr, hjalririaid_chr)
);

-- LIS 自定义组 (clsCustomGroup_VO; clsReportQuery_Serv.m_lngGetAllCustomGroup); plain name
create table if not exists t_bse_lis_custom_group (
    custom_group_id_chr        varchar(20)  not null,
    hjalririaid_chr            varchar(10)  not null,
    cutom_group_name_chr       varchar(100),
    status_int                 numeric(1) default 0,
    primary key (custom_group_id_chr, hjalririaid_chr)
);

-- 标本类型停用标志 (1 停用), read by 278 clsLisInterfacePubQuery_Serv and clsQueryLisDictServ.m_lngGetAllEnableSampleType
alter table t_aid_lis_sampletype add column if not exists status_int numeric(1) default 0;

-- LIS 检验仪器 (clsLisDevice_VO; 253 Lis.Opr.ReportPut.Svc clsLisQuerySvc.m_lngGetAllDevice); plain name, no SQL in the tree names it
create table if not exists t_bse_lis_device (
    deviceid_chr                   varchar(20)  not null,
    hjalririaid_chr                varchar(10)  not null,
    device_code_vchr               varchar(20),
    devicename_vchr                varchar(100),
    begindate_dat                  timestamp,
    enddate_dat                    timestamp,
    place_vchr                     varchar(100),
    deptid_chr                     varchar(20),
    dataacquisitioncomputerip_chr  varchar(50),
    isdatatrans_int                numeric(1) default 0,
    deviceip_vchr                  varchar(50),
    checktypeid_chr                varchar(10),
    comno_chr                      varchar(10),
    primary key (deviceid_chr, hjalririaid_chr)
);

-- 标本性状, per sample type (clsLisQuerySvc.m_lngGetInputReportInitInfo; 253 filters it by sample_type_id_chr); plain name
create table if not exists t_aid_lis_samplecharacter (
    character_id_chr           varchar(20)  not null,
    hjalririaid_chr            varchar(10)  not null,
    sample_type_id_chr         varchar(20),
    character_desc_vchr        varchar(100),
    characterord_int           numeric(5) default 0,
    primary key (character_id_chr, hjalririaid_chr)
);

-- 检验项目参考值: table named by 257 clsLisCheckItemRef_VO (对应表LIS_CHECK_ITEM_REF); columns as 253's filter reads them
create table if not exists lis_check_item_ref (
    check_item_id_chr          varchar(20)  not null,
    seq_int                    numeric(5)   not null,
    hjalririaid_chr            varchar(10)  not null,
    sample_type_id_chr         varchar(20),
    sex_vchr                   varchar(10),
    from_age_int               numeric(5),
    to_age_int                 numeric(5),
    min_val_vchr               varchar(50),
    max_val_vchr               varchar(50),
    ref_value_range_vchr       varchar(200),
    begintime                  varchar(10),
    endtime                    varchar(10),
    primary key (check_item_id_chr, seq_int, hjalririaid_chr)
);

-- 仪器与申请单元对应: table named by 257 clsLisCheckAppUnit (对应表LIS_CHECK_APPUNIT)
create table if not exists lis_check_appunit (
    deviceid_chr               varchar(20)  not null,
    apply_unit_id_chr          varchar(20)  not null,
    hjalririaid_chr            varchar(10)  not null,
    isdefault_chr              varchar(1) default '0',
    primary key (deviceid_chr, apply_unit_id_chr, hjalririaid_chr)
);

-- 申请单元标本类型 (tree SQL: g.sample_type_id_chr from t_aid_lis_apply_unit)
alter table t_aid_lis_apply_unit add column if not exists sample_type_id_chr varchar(20);

-- 申请单元明细 (278 SQL: apply_unit_id_chr, check_item_id_chr, print_seq_int, is_print_chr)
create table if not exists t_aid_lis_apply_unit_detail (
    apply_unit_id_chr          varchar(20)  not null,
    check_item_id_chr          varchar(20)  not null,
    hjalririaid_chr            varchar(10)  not null,
    print_seq_int              numeric(5) default 0,
    is_print_chr               varchar(1) default '1',
    primary key (apply_unit_id_chr, check_item_id_chr, hjalririaid_chr)
);

-- 仪器项目名与检验项目对应; plain name
create table if not exists t_bse_lis_device_check_item (
    deviceid_chr                 varchar(20)  not null,
    check_item_id_chr            varchar(20)  not null,
    hjalririaid_chr              varchar(10)  not null,
    device_check_item_name_vchr  varchar(100),
    primary key (deviceid_chr, check_item_id_chr, hjalririaid_chr)
);

-- 检验默认值模板: table named by 257 clsLisDefaultValueTemplate (对应表LIS_DEFAULTVALUE_TEMPLATE)
create table if not exists lis_defaultvalue_template (
    check_category_id_chr      varchar(20)  not null,
    sample_type_id_chr         varchar(20)  not null,
    check_item_id_chr          varchar(20)  not null,
    hjalririaid_chr            varchar(10)  not null,
    value_vchr                 varchar(200),
    primary key (check_category_id_chr, sample_type_id_chr, check_item_id_chr, hjalririaid_chr)
);

-- 检验项目字典 (its first four columns are created elsewhere in this file); columns the result table reads
create table if not exists t_bse_lis_check_item (
    check_item_id_chr     varchar(20)  not null,
    hjalririaid_chr       varchar(10)  not null,
    check_item_name_vchr  varchar(200),
    itemprice_mny         numeric(12,2),
    primary key (check_item_id_chr, hjalririaid_chr)
);
alter table t_bse_lis_check_item add column if not exists check_category_id_chr varchar(20);
alter table t_bse_lis_check_item add column if not exists is_age_related_chr varchar(1);
alter table t_bse_lis_check_item add column if not exists is_sex_related_chr varchar(1);
alter table t_bse_lis_check_item add column if not exists is_sample_related_chr varchar(1);
alter table t_bse_lis_check_item add column if not exists is_time_related_chr varchar(1);
alter table t_bse_lis_check_item add column if not exists min_val_dec numeric(18,4);
alter table t_bse_lis_check_item add column if not exists max_val_dec numeric(18,4);
alter table t_bse_lis_check_item add column if not exists ref_value_range_vchr varchar(200);
alter table t_bse_lis_check_item add column if not exists alarm_up_val_vchr varchar(50);
alter table t_bse_lis_check_item add column if not exists alarm_low_val_vchr varchar(50);
alter table t_bse_lis_check_item add column if not exists is_calculated_chr varchar(1);
alter table t_bse_lis_check_item add column if not exists formula_vchr varchar(500);

-- 申请单检验项目 (278 insert: these columns)
create table if not exists t_opr_lis_app_check_item (
    application_id_chr         varchar(20)  not null,
    apply_unit_id_chr          varchar(20)  not null,
    check_item_id_chr          varchar(20)  not null,
    hjalririaid_chr            varchar(10)  not null,
    unit_print_seq_int         numeric(5),
    item_print_seq_int         numeric(5),
    is_print_chr               varchar(1),
    itemprice_mny              numeric(12,2),
    primary key (application_id_chr, apply_unit_id_chr, check_item_id_chr, hjalririaid_chr)
);

-- 检验结果 (278 SQL names the first columns; the rest are those 253's result grid reads)
create table if not exists t_opr_lis_check_result (
    application_id_chr            varchar(20)  not null,
    apply_unit_id_chr             varchar(20)  not null,
    check_item_id_chr             varchar(20)  not null,
    hjalririaid_chr               varchar(10)  not null,
    modify_dat                    timestamp    not null default localtimestamp,
    status_int                    numeric(2) default 1,
    check_item_name_vchr          varchar(200),
    check_item_english_name_vchr  varchar(100),
    result_vchr                   varchar(200),
    result2_vchr                  varchar(200),
    raw_result_vchr               varchar(200),
    unit_vchr                     varchar(50),
    refrange_vchr                 varchar(200),
    min_val_dec                   numeric(18,4),
    max_val_dec                   numeric(18,4),
    abnormal_flag_chr             varchar(10),
    resulttype_chr                varchar(2),
    deviceid_chr                  varchar(20),
    device_check_item_name_vchr   varchar(100),
    is_graph_result_num           numeric(1) default 0,
    graph_format_name_vchr        varchar(50),
    idx_int                       numeric(5),
    test_methods_vchr             varchar(100),
    primary key (application_id_chr, apply_unit_id_chr, check_item_id_chr, hjalririaid_chr, modify_dat)
);

set search_path = public, oracle, pg_catalog;
-- Tables the saves of menu row 0307 (012 frmPACUBedInfo, Ana.Dict.Svc clsPACUBedModifySvc) write.
-- No file of the tree names them: plain names after the clsPACUBed / clsDevice fields (t_ana_* as the dictionaries above).
-- The other saves (0304-0306) write the dictionary tables above and need nothing more.

-- 复苏室床位 (clsPACUBed: m_strBedID, m_strBedName, m_strMachineID, m_intIDFlag 0 IP地址 1 机器名 2 MAC)
create table if not exists t_ana_pacubed (
    bedid_chr         varchar(20)  not null,
    hjalririaid_chr   varchar(10)  not null,
    bedname_vchr      varchar(100),
    machineid_vchr    varchar(100),
    idflag_int        numeric(2)   default 0,
    primary key (bedid_chr, hjalririaid_chr)
);

-- 床位所配设备 (clsPACUBed.m_lstDevice: 监护仪 0001 / 呼吸机 0002, deviceid_chr = t_ana_device)
create table if not exists t_ana_pacubeddevice (
    bedid_chr         varchar(20)  not null,
    deviceid_chr      varchar(20)  not null,
    hjalririaid_chr   varchar(10)  not null,
    typeid_chr        varchar(10),
    primary key (bedid_chr, deviceid_chr, hjalririaid_chr)
);

-- 318 影像检查预约登记 (Pacs.Opr.Register.Gui -> svc/Pacs.Opr.Register.Svc, svc/Pacs.Base.Svc): tables and columns its load, lists,
set search_path = public, oracle, pg_catalog;
-- registration, technician sign and cancel read and write that db/schema.sql lacks
create table if not exists t_ris_module (moduleid_chr varchar(10) not null primary key, name_chr varchar(50), modality_chr varchar(200));
create table if not exists t_ris_modality (modalityname_chr varchar(20) not null primary key, comment_chr varchar(50), checktype_chr varchar(20));
alter table t_bse_pacs_check_category add column if not exists order_no_name_vchr varchar(20);
alter table t_bse_pacs_check_part add column if not exists part_id varchar(10), add column if not exists category_id varchar(10);
alter table t_opr_pacs_booking_order add column if not exists modify_dat timestamp, add column if not exists part_id_chr varchar(20),
  add column if not exists seq_order_int numeric(10), add column if not exists check_flag_int numeric(2), add column if not exists remark_vchr varchar(500),
  add column if not exists app_order_flag_int numeric(2), add column if not exists operator_id_chr varchar(20), add column if not exists doctor_id_chr varchar(20),
  add column if not exists studyuid varchar(100), add column if not exists exposal_times numeric(5), add column if not exists machine_id varchar(20),
  add column if not exists execdeptid varchar(20), add column if not exists seqcheckno_chr varchar(50),
  add column if not exists nurse_name_chr varchar(50), add column if not exists nurse_id_chr varchar(20), add column if not exists report_type_int numeric(2);
create sequence if not exists seq_booking_id;
alter table ar_common_apply add column if not exists pepatientid_chr varchar(20);
create table if not exists t_opr_attachrelation (attarelaid_chr varchar(20) not null, hjalririaid_chr varchar(10) not null, primary key (attarelaid_chr, hjalririaid_chr));
alter table t_opr_attachrelation add column if not exists sysfrom_int numeric(2), add column if not exists attachtype_int numeric(2),
  add column if not exists sourceitemid_vchr varchar(50), add column if not exists attachid_vchr varchar(50), add column if not exists urgency_int numeric(2),
  add column if not exists status_int numeric(2), add column if not exists applystatus_int numeric(2), add column if not exists serialid_chr varchar(20);
create table if not exists t_opr_pacs_deptorder (deptid_chr varchar(20) not null, hjalririaid_chr varchar(10) not null, deptorder_int numeric(5), primary key (deptid_chr, hjalririaid_chr));
create table if not exists t_ris_techniciansign (order_id_chr varchar(20) not null, checkpart_chr varchar(200), technicianid_chr varchar(20),
  technicianname_chr varchar(50), checkpartid_chr varchar(20), serialid_chr varchar(20), hjalririaid_chr varchar(10));

-- 药品追溯码 (184 Ins.GDTraceCode -> svc/Ins.GDTraceCode.Svc); columns as Svc_Query/Svc_Update name them. Re-runnable.
set search_path = public, oracle, pg_catalog;
create sequence if not exists seq_ins_zsm;

-- 发药/退药追溯码: 一行一个码; outpatrecipeid_chr 为调用方的处方/发药明细ID (住院药房为 putmeddetailid_chr)
create table if not exists t_ins_zsm_sale (
    serno_int           numeric(18)  not null primary key,
    hjalririaid_chr     varchar(10)  not null,
    outpatrecipeid_chr  varchar(30),
    medicineid_chr      varchar(20),
    sourcecode_vchr     varchar(50),
    isrefund_int        numeric(1)   default 0,
    patname_vchr        varchar(50),
    medicinename_vchr   varchar(200),
    medspec_vchr        varchar(100),
    amount_dec          numeric(12,4),
    unit_vchr           varchar(20),
    ybcode_vchr         varchar(50),
    operid_chr          varchar(20),
    opername_vchr       varchar(50),
    create_dat          timestamp,
    uploadstate_int     numeric(1)   default 0,
    upload_dat          timestamp,
    uploadmsg_vchr      varchar(1000)
);
create index if not exists ix_ins_zsm_sale_recipe on t_ins_zsm_sale (outpatrecipeid_chr, hjalririaid_chr);
create index if not exists ix_ins_zsm_sale_code on t_ins_zsm_sale (sourcecode_vchr, hjalririaid_chr);

-- 出入库追溯码: 一次出入库一个药品一行, sourcecodes_clob 逗号分隔
create table if not exists t_ins_zsm_inout (
    serno_int           numeric(18)  not null primary key,
    hjalririaid_chr     varchar(10)  not null,
    medicineid_chr      varchar(20),
    optype_chr          varchar(10),
    seriesid_chr        varchar(30),
    instoragebillid_chr varchar(30),
    sourcecodes_clob    text,
    operid_chr          varchar(20),
    opername_vchr       varchar(50),
    create_dat          timestamp,
    uploadstate_int     numeric(1)   default 0,
    upload_dat          timestamp,
    uploadmsg_vchr      varchar(1000)
);

-- 追溯码字典: 追溯码前7位(药品标识码) -> 本院药品
create table if not exists t_ins_zsm_dic (
    codepre7_chr        varchar(7)   not null,
    hjalririaid_chr     varchar(10)  not null,
    medicineid_chr      varchar(20),
    ybcode_vchr         varchar(50),
    medicinename_vchr   varchar(200),
    medspec_vchr        varchar(100),
    productor_vchr      varchar(200),
    modify_dat          timestamp,
    primary key (codepre7_chr, hjalririaid_chr)
);

-- 099 传染病报告卡(广州) (Ehr.GZInfectionDiseases.Gui + svc/Ehr.GZInfectionDiseases.Svc): schema
-- The database's search_path puts orafce's schema oracle first; the tables belong in public.
set search_path = public, oracle, pg_catalog;
-- 地区 (省市区街道选择): id_vchr 行政区划代码 (省 440000, 市 440100, 区 440103, 街道 440103001), parentid_vchr 上一级 ('0' = 省)
create table if not exists t_gz_region (
    id_vchr        varchar(12) not null primary key,
    code_vchr      varchar(12),
    name_vchr      varchar(100),
    parentid_vchr  varchar(12)
);
-- 传染病报告卡
create sequence if not exists seq_gz_infectionreport;
create table if not exists t_gz_infectionreport (
    seqid_int numeric(18) not null primary key, hjalririaid_chr varchar(10), infectionname_vchr varchar(200), createdate_dat timestamp, modifydate_dat timestamp,
    activity_type_code_chr varchar(10), patientid_chr varchar(20), registerid_chr varchar(20), deptid varchar(20), deptname varchar(100),
    modifyid_chr varchar(10), modifyname_vchr varchar(50), reporthaschecked_int numeric(1), status_int numeric(1),
    deseaseicd_vchr varchar(20), illtype1_int numeric(2), illtype2_int numeric(4), birthdate_dat timestamp, realage_chr varchar(10), realageunit_chr varchar(2),
    diedate_dat timestamp, examinedate_dat timestamp, illdate_dat timestamp, reportdate_dat timestamp,
    infectiontype_int numeric(10), infectioncontent_int numeric(10), infectionnode_int numeric(10),
    patientbeyond_int numeric(2), patientcareer_int varchar(10), patientsex_int numeric(1), reporttype_int numeric(1),
    backcard_vchr varchar(200), hosptiallinkphone_vchar varchar(50), idcard_vchr varchar(30), illname_vchr varchar(200),
    patientaddresscity_vchr varchar(12), patientaddresscounty_vchr varchar(12), patientaddressprovice_vchr varchar(12), patientaddressroad_vchr varchar(200),
    patientaddresstown_vchr varchar(12), patientaddressvillage_vchr varchar(200), patientlinkphone_vchr varchar(50), patientname_vchr varchar(50),
    patientparentname_vchr varchar(50), remark_vchr varchar(500), repordorganize_vchr varchar(200), infectionreportcode_chr varchar(50),
    reportdoctor_chr varchar(10), reportdoctorname_vchr varchar(50), workplace_vchr varchar(200),
    ganrantujing_vchr varchar(10), ganrantujingqt_vchr varchar(200), jiechufangshi_vchr varchar(10), jiechufangshiqt_vchr varchar(200),
    zss_zhushqirs_vchr varchar(20), fhyx_feihunxxw_vchr varchar(20), nn_tongxingxxw_vchr varchar(20), shengzhidaoyyt_vchr varchar(10),
    xb_shiyanshijg_vchr varchar(10), hbsag_dat varchar(10), ygzhengzhuang_dat timestamp, ygzhengzhuang_wu_vchr varchar(2), ygalt_vchr varchar(20),
    hgcigm1jg_vchr varchar(10), ganchuanjg_vchr varchar(10), hbs_vchr varchar(10), qinmijiechuzz_vchr varchar(10), shouzhizhuangtai_vchr varchar(10),
    shouzhijigou_vchr varchar(10), xinguanbeizhu_vchr varchar(1000), shurubinglilx_vchr varchar(10), orflabct_vchr varchar(20), nct_vchr varchar(20),
    shurulaiyuandi_vchr varchar(10), shurulaiyuandiqt_vchr varchar(200), education_vchr varchar(10), jcybly_vchr varchar(10), jcyblyqt_vchr varchar(200),
    linchuangyanzhongcd_vchr varchar(10), xingbingshi_vchr varchar(10), maritalstatus_vchr varchar(10), ethnicity_vchr varchar(2), ethnicityqt_vchr varchar(50),
    jcyxrq_vchr varchar(20), jcyxrqdw_vchr varchar(200), szkbshiyanshijg_vchr varchar(10), qtchangdaobd_vchr varchar(200), szkbzhongzheng_vchr varchar(2)
);
-- 传染病上传记录 (frmUploadHis)
create table if not exists t_gz_infection_uploadhis (
    id_vchr varchar(100), infname_vchr varchar(100), issuccess_int numeric(1), uploadmsg_vchr varchar(4000), taskvojson_vchr text,
    timerange_start_vchr varchar(20), timerange_end_vchr varchar(20), createtime_dat timestamp, hjalririaid_chr varchar(10)
);
-- 上传数据的字典对照 (本院代码 -> 平台代码/名称)
create table if not exists t_gz_infection_typemap (
    typename_vchr varchar(50), compcode_chr varchar(50), infcompcode_chr varchar(50), infcompname_chr varchar(200), hjalririaid_chr varchar(10)
);

-- 190 检查检验互认
-- 检查检验互认 (190 Ins.MutualAndRecognition.Gui -> svc/Ins.MutualAndRecognition.Svc)
set search_path = public, oracle, pg_catalog;
-- 项目对照: 类型 1 诊疗项目(检验类别) 2 检验项目 3 检查项目 4 标本 5 人员类别 (191's PACS rows keep it null)
alter table t_ins_hr_itemrelation add column if not exists itemtype_chr varchar(2);
-- 迁移(上传)记录: 类型 1 检验记录 2 患者 3 科室 4 医务人员 5 工作站数量 6 每日活跃工作站; result_int 0 失败 1 成功 2 无对照
create table if not exists t_ins_hr_uploadhis (hisid_vchr varchar(100) not null, type_chr varchar(2) not null, hjalririaid_chr varchar(10) not null,
  empid_chr varchar(20), empname_vchr varchar(50), result_int numeric(2), response_vchr varchar(4000), upload_dat timestamp default localtimestamp,
  primary key (hisid_vchr, type_chr, hjalririaid_chr));
-- 平台字典(如 No_Recognition 不互认原因)
create table if not exists t_ins_hr_dict (type_vchr varchar(50) not null, code_vchr varchar(50) not null, hjalririaid_chr varchar(10) not null,
  name_vchr varchar(200), primary key (type_vchr, code_vchr, hjalririaid_chr));
insert into t_ins_hr_dict (type_vchr, code_vchr, hjalririaid_chr, name_vchr) values
  ('No_Recognition', '1', '0000001', '病情变化'), ('No_Recognition', '2', '0000001', '检查检验结果与病情不符'),
  ('No_Recognition', '3', '0000001', '超出互认有效期'), ('No_Recognition', '9', '0000001', '其他')
on conflict do nothing;
-- 查询到的患者检验检查记录(门诊/住院医生站)
create table if not exists t_ins_hr_inspection (jcjyjlid_vchr varchar(100) not null, patientid_chr varchar(20) not null, hjalririaid_chr varchar(10) not null,
  source_int numeric(1), jcjylx_chr varchar(2), jcjyjg_dm_vchr varchar(50), jbxx_vchr varchar(200), jcsj_dat timestamp, jcjyxm_dm_vchr varchar(50),
  jcjyxm_mc_vchr varchar(200), bgrq_vchr varchar(30), patientname_vchr varchar(50), idcard_chr varchar(30), patientcardid_chr varchar(30),
  registerid_chr varchar(20), doctorid_chr varchar(20), record_dat timestamp default localtimestamp,
  primary key (jcjyjlid_vchr, patientid_chr, hjalririaid_chr));
-- 查看过的检查/检验详情
create table if not exists t_ins_hr_inspectiondetail (jljd_vchr varchar(100) not null, jcjylx_chr varchar(2) not null, hjalririaid_chr varchar(10) not null,
  xm_dm_vchr varchar(50), xm_mc_vchr varchar(200), bgyy_bm_vchr varchar(50), bgyy_mc_vchr varchar(200), bgrq_vchr varchar(30), bgwj_vchr varchar(200),
  jch_vchr varchar(100), record_dat timestamp default localtimestamp, primary key (jljd_vchr, jcjylx_chr, hjalririaid_chr));
-- 互认结果
create table if not exists t_ins_hr_recognition (jljd_vchr varchar(100) not null, patientid_chr varchar(20) not null, hjalririaid_chr varchar(10) not null,
  source_int numeric(1), xmlb_chr varchar(2), hrjg_dm_chr varchar(2), hrjg_mc_vchr varchar(20), bhryy_dm_vchr varchar(20), bhryy_mc_vchr varchar(200),
  isread_chr varchar(2), cfdm_chr varchar(10), doctorid_chr varchar(20), doctorname_vchr varchar(50), hrrq_vchr varchar(30),
  record_dat timestamp default localtimestamp, primary key (jljd_vchr, patientid_chr, hjalririaid_chr));

-- 130 Emr.WpfControlLib: tables/columns the panels' middle tier (364 WpfContronLibSvc.dll, in the sln) reads and db/schema.sql lacks.
set search_path = public, oracle, pg_catalog;
-- ctlPatAllergiclist -> clsCaseAllergicSvc.m_lngGetCaseAllergic
alter table inhjalririamainrecord_content add column if not exists sensitive varchar, add column if not exists hjalririaid_chr varchar;
-- ucOrder (system setting 9300 = '1') -> clsCaseOrderSimpleSvc.m_lngGetCaseOrderSimples
create table if not exists t_emr_order (orderid varchar, executetype_int numeric, ordercontent_chr varchar, status_int numeric, executestartdat_dat timestamp, registerid_chr varchar, hjalririaid_chr varchar);

set search_path = public, oracle, pg_catalog;
-- 188 国家医保(广州) Ins.GZYBProjectApi: 医保字典、国家标准编码对照、交易日志、参保地区划
create table if not exists t_ins_gzyb_dict (
    type_vchr         varchar(50)  not null,
    ybdictcode_chr    varchar(50)  not null,
    hjalririaid_chr   varchar(10)  not null,
    ybdictname_chr    varchar(200),
    primary key (type_vchr, ybdictcode_chr, hjalririaid_chr)
);
create table if not exists t_ins_gzyb_empnational (
    empid_chr         varchar(10)  not null,
    hjalririaid_chr   varchar(10)  not null,
    nationalcode_chr  varchar(50),
    nationalname_chr  varchar(100),
    primary key (empid_chr, hjalririaid_chr)
);
create table if not exists t_ins_gzyb_deptnational (
    deptid_chr        varchar(10)  not null,
    hjalririaid_chr   varchar(10)  not null,
    nationalcode_chr  varchar(50),
    nationalname_chr  varchar(100),
    primary key (deptid_chr, hjalririaid_chr)
);
create table if not exists t_ins_gzyb_httplog (
    infno_vchr        varchar(20),
    url_vchr          varchar(500),
    msgid_vchr        varchar(50),
    label_vchr        varchar(500),
    hostname_vchr     varchar(100),
    hostmac_vchr      varchar(50),
    hostip_vchr       varchar(50),
    hjalririaid_chr   varchar(10),
    log_dat           timestamp(0)
);
create table if not exists t_ins_gzyb_psninsuplc (
    idcard_chr        varchar(30)  not null,
    hjalririaid_chr   varchar(10)  not null,
    insuplc_admdvs    varchar(20),
    modify_dat        timestamp(0),
    primary key (idcard_chr, hjalririaid_chr)
);
create table if not exists t_ins_gzyb_register (
    registerid_chr    varchar(20)  not null,
    jydjh_vchr        varchar(50)  not null,
    hjalririaid_chr   varchar(10)  not null,
    aac001            varchar(50),
    bka006            varchar(20),
    aka130            varchar(20),
    akc193            varchar(50),
    akc193_dec        varchar(200),
    aae011            varchar(50),
    bka015            varchar(200),
    recipeno_chr      varchar(30),
    insuplc_admdvs    varchar(20),
    pstatus_int       numeric(2),
    oprecord_dat      timestamp(0),
    primary key (registerid_chr, jydjh_vchr, hjalririaid_chr)
);
create table if not exists t_ins_gzyb_charge (
    id_chr            varchar(30)  not null,
    type_int          numeric(1),
    hjalririaid_chr   varchar(10)  not null,
    mdtrt_id          varchar(50),
    setl_id           varchar(50)  not null,
    psn_no            varchar(50),
    insuplc_admdvs    varchar(20),
    medfee_sumamt     numeric(14,2),
    psn_cash_pay      numeric(14,2),
    acct_pay          numeric(14,2),
    fund_pay_sumamt   numeric(14,2),
    setl_time         varchar(30),
    status_int        numeric(1),
    primary key (id_chr, setl_id, hjalririaid_chr)
);

set search_path = public, oracle, pg_catalog;
-- 201 公务员/优惠/职工随员 Ins.SYNEVAN: 人员登记
create table if not exists t_ins_gwj_person (
    sfzh_chr         varchar(30)  not null,
    hjalririaid_chr  varchar(10)  not null,
    xm_vchr          varchar(50),
    xb_chr           varchar(10),
    dwmc_vchr        varchar(150),
    ybcb_int         numeric(4),
    dbcb_int         numeric(4),
    lxcb_int         numeric(4),
    zglb_int         numeric(4),
    dh_vchr          varchar(30),
    dlxm_vchr        varchar(50),
    dlsfhm_chr       varchar(30),
    dldh_vchr        varchar(30),
    isby_int         numeric(2),
    je_dec           numeric(14,2),
    ljje_dec         numeric(14,2),
    rowid_vchr       varchar(40),
    operator_chr     varchar(10),
    createdate_dat   timestamp(0),
    primary key (sfzh_chr, hjalririaid_chr)
);
create table if not exists t_ins_yh_person (
    idcard_chr       varchar(30)  not null,
    hjalririaid_chr  varchar(10)  not null,
    name_vchr        varchar(50),
    sex_chr          varchar(10),
    dwmc_vchr        varchar(150),
    dh_vchr          varchar(30),
    ybcb_int         numeric(4),
    dbcb_int         numeric(4),
    lxcb_int         numeric(4),
    zglb_int         numeric(4),
    isby_int         numeric(2),
    createdate_dat   timestamp(0),
    primary key (idcard_chr, hjalririaid_chr)
);
create table if not exists t_ins_zjsy_person (
    idcard_chr       varchar(30)  not null,
    hjalririaid_chr  varchar(10)  not null,
    name_vchr        varchar(50),
    sex_chr          varchar(10),
    dwmc_vchr        varchar(150),
    dh_vchr          varchar(30),
    ybcb_int         numeric(4),
    dbcb_int         numeric(4),
    lxcb_int         numeric(4),
    zglb_int         numeric(4),
    isby_int         numeric(2),
    createdate_dat   timestamp(0),
    primary key (idcard_chr, hjalririaid_chr)
);
create table if not exists t_ins_gwj_present (
    zglb_int         numeric(4)   not null,
    bz_int           numeric(4)   not null,
    dwmc_vchr        varchar(150) not null,
    hjalririaid_chr  varchar(10)  not null,
    scale_dec        numeric(10,2),
    xe_dec           numeric(14,2),
    primary key (zglb_int, bz_int, dwmc_vchr, hjalririaid_chr)
);
create table if not exists t_ins_gwj_charge (
    invoiceno_vchr   varchar(30)  not null,
    hjalririaid_chr  varchar(10)  not null,
    sfzh_chr         varchar(30),
    insuranceid_vchr varchar(50),
    gwjflag_int      numeric(4),
    yh_dec           numeric(14,2),
    status_int       numeric(1),
    createdate_dat   timestamp(0),
    primary key (invoiceno_vchr, hjalririaid_chr)
);

set search_path = public, oracle, pg_catalog;
-- 三测表(体温单) middle tier svc/Pub.TempCharTool.Svc: tables the chart design, patients' chart records and events use
create sequence if not exists seq_tempchar;

-- 三测表主表及分页 (parentid_chr 为首页ID, pagemark_int 页号; savexml 为表格 XML 的 UTF-16 字节)
create table if not exists t_tempchar_mainform (
    tempcharmainformid_chr    varchar(20) not null,
    hjalririaid_chr           varchar(10) not null,
    tempcharname_chr          varchar(100),
    columncount_int           numeric(6),
    rowcount_int              numeric(6),
    defaultheight_int         numeric(6),
    defaultwidth_int          numeric(6),
    drawstartcell_chr         varchar(20),
    onebcellid_chr            varchar(20),
    parentid_chr              varchar(20),
    pagemark_int              numeric(4) default 0,
    addthingsfuction_int      numeric(2) default 0,
    openfastdownfunction_int  numeric(2) default 0,
    isthingslandscape         numeric(1) default 0,
    savexml                   bytea,
    status_int                numeric(1) default 0,
    create_dat                timestamp(0),
    operatorid_chr            varchar(10),
    modify_dat                timestamp(0),
    delemp_chr                varchar(10),
    del_dat                   timestamp(0),
    primary key (tempcharmainformid_chr, hjalririaid_chr)
);

-- 大格子设置
create table if not exists t_tempchar_bcell (
    onebcellid_chr      varchar(20) not null,
    hjalririaid_chr     varchar(10) not null,
    rowspan_int         numeric(6),
    columnsspan_int     numeric(6),
    containrows_int     numeric(6),
    containcolumns_int  numeric(6),
    operatorid_chr      varchar(10),
    modify_dat          timestamp(0),
    primary key (onebcellid_chr, hjalririaid_chr)
);

-- 刻度(纵坐标)及其灯设置
create table if not exists t_tempchar_scale (
    scaleid_chr             varchar(20) not null,
    tempcharmainformid_chr  varchar(20) not null,
    hjalririaid_chr         varchar(10) not null,
    sort_int                numeric(4),
    scalename_chr           varchar(100),
    scaletype_int           numeric(4),
    scalevalue_flt          numeric,
    scalestart_flt          numeric,
    marktype_int            numeric(4),
    linecolor_chr           varchar(50),
    lampscale               varchar(50),
    lampcontent             varchar(200),
    lampdrawmark            numeric(4) default 0,
    operatorid_chr          varchar(10),
    modify_dat              timestamp(0),
    primary key (scaleid_chr, hjalririaid_chr)
);

-- 时间格子
create table if not exists t_tempchar_timecell (
    timecellid_chr          varchar(20) not null,
    tempcharmainformid_chr  varchar(20) not null,
    hjalririaid_chr         varchar(10) not null,
    columnsindex_int        numeric(6),
    rowsindex_int           numeric(6),
    timecelltype_int        numeric(4),
    operatorid_chr          varchar(10),
    modify_dat              timestamp(0),
    primary key (timecellid_chr, hjalririaid_chr)
);

-- 时间点(表单的; registerid_chr/record_dat 有值时为某病人某天的)
create table if not exists t_tempchar_timeconfig (
    timeconfigid_chr        varchar(20) not null,
    tempcharmainformid_chr  varchar(20) not null,
    hjalririaid_chr         varchar(10) not null,
    serialnumber_int        numeric(4) not null,
    timehour_chr            varchar(10),
    record_dat              timestamp(0),
    registerid_chr          varchar(20),
    operatorid_chr          varchar(10),
    modify_dat              timestamp(0)
);
create index if not exists idx_tempchar_timeconfig on t_tempchar_timeconfig (tempcharmainformid_chr, hjalririaid_chr);

-- 单元格绑定(病人信息显示)
create table if not exists t_tempchar_bindingset (
    tempcharmainformid_chr  varchar(20) not null,
    hjalririaid_chr         varchar(10) not null,
    row_int                 numeric(6) not null,
    column_int              numeric(6) not null,
    index_int               numeric(4) not null,
    firstdisplay_chr        varchar(200),
    seconddisplaytype_int   numeric(4),
    primary key (tempcharmainformid_chr, hjalririaid_chr, row_int, column_int, index_int)
);

-- 本院默认三测表
create table if not exists t_tempchar_defaultform (
    hjalririaid_chr         varchar(10) not null primary key,
    tempcharmainformid_chr  varchar(20),
    tempcharname_chr        varchar(100)
);

-- 病人体温单记录(住院登记 + 表单)
create table if not exists t_tempchar_patient (
    tempcharpatientrecordid_chr  varchar(20) not null,
    hjalririaid_chr              varchar(10) not null,
    registerid_chr               varchar(20),
    tempcharmainformid_chr       varchar(20),
    create_dat                   timestamp(0),
    primary key (tempcharpatientrecordid_chr, hjalririaid_chr)
);

-- 病人每天的三测数据 (datas_xml: OneDayData 的 XML)
create table if not exists t_tempchar_dayrecord (
    tempcharpatientrecordid_chr  varchar(20) not null,
    hjalririaid_chr              varchar(10) not null,
    record_dat                   timestamp(0) not null,
    datas_xml                    text,
    operatorid_chr               varchar(10),
    modify_dat                   timestamp(0),
    primary key (tempcharpatientrecordid_chr, hjalririaid_chr, record_dat)
);

-- 病人事件(入院、手术...)
create table if not exists t_tempchar_things (
    id_vchr                      varchar(20) not null,
    hjalririaid_chr              varchar(10) not null,
    tempcharmainformid_chr       varchar(20),
    tempcharpatientrecordid_chr  varchar(20),
    startdate_dat                timestamp(0),
    enddate_dat                  timestamp(0),
    type_vchr                    varchar(50),
    content_vchr                 varchar(500),
    empid_chr                    varchar(10),
    modify_dat                   timestamp(0),
    status_int                   numeric(1) default 0,
    primary key (id_vchr, hjalririaid_chr)
);

-- 事件类型(按配置集, 如 三测)
create table if not exists t_tempchar_status (
    configset_vchr   varchar(50) not null,
    hjalririaid_chr  varchar(10) not null,
    name             varchar(50) not null,
    showtype         numeric(4) default 0,
    sort_int         numeric(4),
    primary key (configset_vchr, hjalririaid_chr, name)
);

-- 病人每天的生命体征概况 (items_xml: 该天 Items 的 XML)
create table if not exists t_tempchar_publicdata (
    registerid_chr          varchar(20) not null,
    tempcharmainformid_chr  varchar(20) not null,
    formname_vchr           varchar(100),
    record_dat              timestamp(0) not null,
    hjalririaid_chr         varchar(10) not null,
    items_xml               text,
    modify_dat              timestamp(0),
    primary key (registerid_chr, tempcharmainformid_chr, record_dat, hjalririaid_chr)
);

-- 住院登记: 三测表的病区病人查询用到的列 (as the Ipd code names them)
alter table t_opr_bih_register add column if not exists hjalririaid_chr varchar(10);
alter table t_opr_bih_register add column if not exists deptid_chr varchar(10);
alter table t_opr_bih_register add column if not exists areaid_chr varchar(10);
alter table t_opr_bih_register add column if not exists bedid_chr varchar(10);
alter table t_opr_bih_register add column if not exists pstatus_int numeric(2);
alter table t_opr_bih_register add column if not exists diagnose_vchr varchar(500);
alter table t_opr_bih_register add column if not exists mzdiagnose_vchr varchar(500);
alter table t_opr_bih_register add column if not exists outdiagnose_vchr varchar(500);

set search_path = public, oracle, pg_catalog;
-- 316 Pacs.Opr.Doctor.Gui: columns the doctor workstation's record query (317 clsSvc_PacsQuery.m_lngGetPacsRptRecord / ...ByOrderID) reads
alter table t_opr_pacs_booking_order add column if not exists imageprinted_int numeric(1);
alter table imagereport add column if not exists patientid varchar(20), add column if not exists patientname varchar(50),
    add column if not exists examinedate timestamp, add column if not exists order_no_chr varchar(30),
    add column if not exists order_id_chr varchar(20), add column if not exists isprinted_int numeric(1);
-- 312 clsPACS_PbulicQuerySvc.m_lngGetAllCheckPart (部位列表 of the workstation's load) reads typeid and wbcode_vchr
alter table ar_apply_partlist add column if not exists typeid numeric(10), add column if not exists wbcode_vchr varchar(50);

set search_path = public, oracle, pg_catalog;
create table if not exists t_emr_his_checkrequisition (admissiondiagnosis_vchr varchar, casesummary_vchr varchar, createdate_dat timestamp, createuserid varchar, deactiveddate timestamp, deactivedoperatorid varchar, historyresult_vchr varchar, orderid_chr varchar, physexam_vchr varchar, recorddate_dat timestamp, registerid_chr varchar, status numeric, studyrequestmemo_vchr varchar);

set search_path = public, oracle, pg_catalog;
-- 178 Ins.VELVOLIX (东莞医保) middle tier svc/Ins.VELVOLIX.Svc
create table if not exists public.t_ins_dgcs_dic (dictype_vchr varchar(20), code_vchr varchar(50), name_vchr varchar(200), pycode_vchr varchar(50),
    jsyblb_vchr varchar(10), yjsyblb_vchr varchar(10), zsjsyblb_vchr varchar(10), hjalririaid_chr varchar(20));
create table if not exists public.t_ins_dgcs_zycydj (registerid_chr varchar(20), jzjlh_vchr varchar(50), gmsfhm_vchr varchar(30), shbzh_vchr varchar(30),
    xm_vchr varchar(50), sylb_vchr varchar(10), ztjsbz_vchr varchar(10), hjalririaid_chr varchar(20));

set search_path = public, oracle, pg_catalog;
-- 194 Ins.SDJNYB.Gui / svc/Ins.SDJNYB.Svc: 科室医保备案状态
create table if not exists t_ins_sdjnyb_deptupload (
    deptid_chr        varchar(10) not null,
    hjalririaid_chr   varchar(10) not null,
    uploadstatus_int  numeric(1) default 0,
    primary key (deptid_chr, hjalririaid_chr)
);

-- 202 Ins.GALRETIA
set search_path = public, oracle, pg_catalog;
-- GALRETIA 医保本院数据 (svc/Ins.GALRETIA.Svc clsYBGALRETIASvc, 202 Ins.GALRETIA.Gui)
-- 医保字典(m_thGetDICTable: 类别 JZLB/XZLX/ZYYY/BZLB/MLLX 的 code, name)
create table if not exists t_ins_galretia_dict (
    type_vchr        varchar(20) not null,
    code_vchr        varchar(20) not null,
    hjalririaid_chr  varchar(10) not null,
    name_vchr        varchar(100),
    primary key (type_vchr, code_vchr, hjalririaid_chr)
);
-- 住院医保登记(clsGALRIRAZydj_VO 各字段同名列)
create table if not exists t_ins_galretia_zydj (
    registerid_chr   varchar(20) not null,
    jzjlh_vchr       varchar(50),
    hjalririaid_chr  varchar(10) not null,
    md_vchr          varchar(500),
    status_int       numeric(2) default 1,
    ph_vchr          varchar(50),
    jsywh_vchr       varchar(50),
    zyksmc_vchr      varchar(100),
    bedid_chr        varchar(20),
    doctorname_vchr  varchar(50),
    gmsfhm varchar(200),
    grcbh varchar(200),
    yybh varchar(200),
    zyh varchar(200),
    zyks varchar(200),
    doctor varchar(200),
    cwh varchar(200),
    ryrq varchar(200),
    xzlb varchar(200),
    jzlb varchar(200),
    ryzd varchar(200),
    jsffbz varchar(200),
    wsbz varchar(200),
    ssrq varchar(200),
    ybdy varchar(200),
    sfzy varchar(200),
    zryy varchar(200),
    shbzh varchar(200),
    cbdtcqbm varchar(200),
    bfzyzt varchar(200),
    cyks varchar(200),
    yycyks varchar(200),
    cyrq varchar(200),
    sbbz varchar(200),
    rydyzdby varchar(200),
    xtjgdm varchar(200),
    xm varchar(200),
    ryzd1 varchar(200),
    ryzdgjdm varchar(200),
    yumoney varchar(200),
    rylb varchar(200),
    cyzd varchar(200),
    cyzd1 varchar(200),
    cyzdgjdm varchar(200),
    cyqk varchar(200),
    ryqk varchar(200),
    zwyy varchar(200),
    sfsnzy varchar(200),
    zylx varchar(200),
    zyyy varchar(200),
    snzzdjh varchar(200),
    pasm varchar(200),
    createdate_dat   timestamp(0)
);
-- 住院医保结算(clsGALRIRAZyjsfh_VO 各字段同名列)
create table if not exists t_ins_galretia_zyjs (
    registerid_chr   varchar(20),
    jzjlh_vchr       varchar(50),
    invoiceno_vchr   varchar(50),
    chargeno_vchr    varchar(50),
    type_int         numeric(4),
    hjalririaid_chr  varchar(10) not null,
    status_int       numeric(2) default 1,
    jsywh varchar(200),
    ylfyze varchar(200),
    gzzfuje varchar(200),
    gzzfeje varchar(200),
    tczfje varchar(200),
    gwytczf varchar(200),
    xjzfuje varchar(200),
    xjzfeje varchar(200),
    dejsbz varchar(200),
    jsqzytced varchar(200),
    jsrq varchar(200),
    xzlx varchar(200),
    rylb varchar(200),
    bcyltczf varchar(200),
    jbylbz varchar(200),
    bcxsbz varchar(200),
    gwyxsbz varchar(200),
    dbtczf varchar(200),
    dbdxlb varchar(200),
    mzdbtczf varchar(200),
    mzdbljje varchar(200),
    yfdxlb varchar(200),
    mzyftczf varchar(200),
    mzyfljje varchar(200),
    jzlb varchar(200),
    createdate_dat   timestamp(0)
);
-- 门诊医保结算(clsZSTHZMzjsfh_VO 各字段同名列)
create table if not exists t_ins_galretia_mzjs (
    recipeid_vchr    varchar(500),
    patientid_chr    varchar(20),
    grsxh            varchar(50),
    posresult_vchr   varchar(1000),
    payresult_int    numeric(4),
    invoiceno_vchr   varchar(50),
    hjalririaid_chr  varchar(10) not null,
    status_int       numeric(2) default 1,
    jzjlh varchar(200),
    jsywh varchar(200),
    ylfyze varchar(200),
    gzzfuje varchar(200),
    gzzfeje varchar(200),
    tczfje varchar(200),
    gwytczf varchar(200),
    xjzfuje varchar(200),
    xjzfeje varchar(200),
    jsrq varchar(200),
    rylb varchar(200),
    bcyltczf varchar(200),
    jzlb varchar(200),
    cwyy varchar(200),
    yfdxlb varchar(200),
    mzyftczf varchar(200),
    mzyfljje varchar(200),
    dbdxlb varchar(200),
    mzdbtczf varchar(200),
    mzdbljje varchar(200),
    dbtczf varchar(200),
    createdate_dat   timestamp(0)
);
-- POS 刷卡记录
create table if not exists t_ins_galretia_pos (
    invoiceno_vchr   varchar(50),
    posinfo_vchr     varchar(1000),
    type_int         numeric(4),
    hjalririaid_chr  varchar(10) not null,
    status_int       numeric(2) default 1,
    createdate_dat   timestamp(0)
);
-- 收费项目与医保目录对照
create table if not exists t_ins_galretia_matchcode (
    itemid_chr       varchar(20) not null,
    hjalririaid_chr  varchar(10) not null,
    ybcode_vchr      varchar(50),
    ybname_vchr      varchar(200),
    status_int       numeric(2),
    primary key (itemid_chr, hjalririaid_chr)
);
-- 收费项目类别(目录对照按类别筛选)
alter table t_bse_chargeitem add column if not exists itemcatid_chr varchar(10);

set search_path = public, oracle, pg_catalog;
-- 住院医生个人药房设置(Ipd.Doctor.Svc clsBIHOrderServiceNoTransation_Svc.m_lngGetUserSetting; 228 frmStorageSetting)
create table if not exists t_bse_bih_storageusersetting (
    empid_chr          varchar(10) not null,
    hjalririaid_chr    varchar(10) not null,
    wmstorageid_chr    varchar(20),
    cmstorageid_chr    varchar(20),
    ivdstorageid_chr   varchar(20),
    clstorageid_chr    varchar(20),
    primary key (empid_chr, hjalririaid_chr)
);
-- 药房(库房)名称: 228 frmStorageSetting 的药房列表(clsBIHOrderServiceNoTransation_Svc.m_lngGetSysStorageConfig)
create table if not exists t_bse_medstore (
    medstoreid_chr     varchar(10) not null,
    hjalririaid_chr    varchar(10) not null,
    medstorename_vchr  varchar(100),
    deptid_chr         varchar(20),
    primary key (medstoreid_chr, hjalririaid_chr)
);
-- 住院医嘱可用药房配置: bihstoragetype_int 1 西药 2 中药 3 输液 4 材料; areaid_chr 空为各病区通用
create table if not exists t_bse_bih_storagelistconfig (
    seq_int             numeric(10) not null primary key,
    bihstoragetype_int  numeric(2),
    medstorageid_chr    varchar(10),
    areaid_chr          varchar(20)
);

-- 186 Ins.GZYB.Gui: tables the joined screens' loads read (铁路医保住院费用上传 1974: business/treatment types, centre statistics types)
set search_path = public, oracle, pg_catalog;
create table if not exists t_opr_bih_gzrailwaybiztype (
    biztypecode_vchr   varchar(10)  not null,
    treatypecode_vchr  varchar(10)  not null,
    typename_vchr      varchar(100),
    sort_int           numeric(4),
    flag_int           numeric(1)   default 0,
    isuse_int          numeric(1)   default 1,
    hjalririaid_chr    varchar(10)  not null,
    primary key (biztypecode_vchr, treatypecode_vchr, flag_int, hjalririaid_chr)
);
create table if not exists t_opr_bih_gzrailwaychargetype (
    histypecode        varchar(20)  not null,
    histypename        varchar(100),
    centertyecode      varchar(20),
    centertyename      varchar(100),
    flag_int           numeric(1)   default 0,
    hjalririaid_chr    varchar(10)  not null,
    primary key (histypecode, flag_int, hjalririaid_chr)
);

set search_path = public, oracle, pg_catalog;
-- 医保智能监管 本地医保字典 (179 Ins.ExamineAndRemind.Gui frmDictionaryManage / UCYBDictItemSelect -> svc/Ins.ExamineAndRemind.Svc)
create table if not exists yb_dictionary (
    dmbh             varchar(50)  not null,
    code             varchar(50),
    content          varchar(500),
    hjalririaid_chr  varchar(10)  not null
);
-- 药品出入库类型 (179 frmYBMedStoreDataUpdate 出入库类型下拉; flag_int 0 入库 1 出库); 265 的查询也读此表
create table if not exists t_aid_impexptype (
    typecode_vchr    varchar(20)  not null,
    hjalririaid_chr  varchar(10)  not null,
    typename_vchr    varchar(100),
    flag_int         numeric(1) default 0,
    storgeflag_int   numeric(1) default 0,
    status_int       numeric(1) default 1,
    primary key (typecode_vchr, hjalririaid_chr)
);

-- 208 Valrilor.HealthInfoPlat.SZ (深圳健康信息平台 护理平台) middle tier svc/Valrilor.HealthInfoPlat.SZ.Svc
set search_path = public, oracle, pg_catalog;
create table if not exists t_szplat_template (
    tempid        numeric(10) not null primary key,
    tempname      varchar(100),
    parenttempid  numeric(10) default 0,
    temptype      varchar(20),
    tablename     varchar(60)
);
create table if not exists t_szplat_dataelement (
    deid          numeric(10) not null primary key,
    code          varchar(50),
    dename        varchar(100),
    define        varchar(500),
    columnname    varchar(60),
    detype        varchar(10),
    deformat      varchar(50),
    unit          varchar(20),
    domainid      numeric(10),
    deprotype     varchar(20),
    defaultvalue  varchar(200),
    required_int  numeric(1) default 0
);
create table if not exists t_szplat_tempelement (
    tempid        numeric(10) not null,
    deid          numeric(10) not null,
    sortid        numeric(10),
    primary key (tempid, deid)
);
create table if not exists t_szplat_domain (
    domainid      numeric(10) not null primary key,
    code          varchar(50),
    name          varchar(100)
);
create table if not exists t_szplat_domainitem (
    domainid      numeric(10) not null,
    code          varchar(50) not null,
    name          varchar(100),
    py            varchar(50),
    primary key (domainid, code)
);
create table if not exists t_szplat_record (
    seqid            numeric(12) not null primary key,
    registerid_chr   varchar(18),
    tempid           numeric(10),
    record_dat       timestamp,
    upload_int       numeric(1) default 0,
    upload_dat       timestamp,
    hjalririaid_chr  varchar(10)
);
create table if not exists t_szplat_recorddetail (
    seqid             numeric(12) not null,
    deid              numeric(10) not null,
    value_vchr        varchar(1000),
    domainvalue_vchr  varchar(500),
    primary key (seqid, deid)
);
create table if not exists t_szplat_deptmapping (
    deptid_chr       varchar(10) not null,
    wjwksdm          varchar(30),
    wjwksmc          varchar(100),
    ybjksdm          varchar(30),
    ybjksmc          varchar(100),
    hjalririaid_chr  varchar(10) not null,
    primary key (deptid_chr, hjalririaid_chr)
);
create table if not exists t_szplat_medmapping (
    medicineid_chr   varchar(20) not null,
    gjycbm           varchar(30),
    ybmlbm           varchar(30),
    ybypmc           varchar(120),
    ypspwybsdm       varchar(30),
    ypspwybsmc       varchar(120),
    hjalririaid_chr  varchar(10) not null,
    primary key (medicineid_chr, hjalririaid_chr)
);
create table if not exists t_szplat_itemmapping (
    itemid_chr       varchar(20) not null,
    wjsfdm           varchar(30),
    wjsfmc           varchar(120),
    ybsfxmbm         varchar(30),
    ybsfxmmc         varchar(120),
    hjalririaid_chr  varchar(10) not null,
    primary key (itemid_chr, hjalririaid_chr)
);
create table if not exists t_szplat_basecode (
    typecode  varchar(20) not null,
    code      varchar(30) not null,
    name      varchar(100),
    primary key (typecode, code)
);

-- Stand-in for the SZ platform's front database (the real server can't be had): schema szplat in the local DB,
-- reached by 208 frmPlatDataUpload through bin/HealthInfoPlatSZ.ini ConnStr; tables for the dictionary/mapping uploads.
create schema if not exists szplat;
create table if not exists szplat.tb_dic_department (
    newid serial primary key,
    yljgdm varchar(200),
    yyksdm varchar(200),
    yyksmc varchar(200),
    ksbqbm varchar(200),
    ksbqmc varchar(200),
    ksjc varchar(200),
    ksjb varchar(200),
    sjksdm varchar(200),
    ksxz varchar(200),
    ksfldm varchar(200),
    sm varchar(200),
    ywscsj timestamp,
    sjscsj timestamp,
    xgbz varchar(200),
    ylyl1 varchar(200),
    ylyl2 varchar(200),
    push_time timestamp,
    push_date timestamp
);
create table if not exists szplat.tb_dic_ksdzzd (
    newid serial primary key,
    yljgdm varchar(200),
    ynksdm varchar(200),
    ynksmc varchar(200),
    wjwksdm varchar(200),
    wjwksmc varchar(200),
    ybjksdm varchar(200),
    ybjksmc varchar(200),
    xgbz varchar(200),
    sjshcsj timestamp,
    sjscsj timestamp,
    ylyl1 varchar(200),
    ylyl2 varchar(200),
    push_time timestamp,
    push_date timestamp
);
create table if not exists szplat.tb_dic_ypdzzd (
    newid serial primary key,
    yljgdm varchar(200),
    ynypdm varchar(200),
    ypmc varchar(200),
    yplx varchar(200),
    ybmlbm varchar(200),
    ybypmc varchar(200),
    gjycbm varchar(200),
    ypspwybsdm varchar(200),
    ypspwybsmc varchar(200),
    xgbz varchar(200),
    sjshcsj timestamp,
    sjscsj timestamp,
    ylyl1 varchar(200),
    ylyl2 varchar(200),
    push_time timestamp,
    push_date timestamp
);

set search_path = public, oracle, pg_catalog;

-- 门诊医生排班 (svc/Opd.Register.Dict.Svc clsOPDoctorPlanQuerySvc.m_lngGetPlanByday; 309 clsRegisterSvc reads/updates optimes_int)
create table if not exists t_opr_opdoctorplan (
    opdrplanid_chr      varchar(20)  not null,
    hjalririaid_chr     varchar(10)  not null,
    plandate_dat        date,
    planperiod_chr      varchar(20),
    starttime_chr       varchar(10),
    endtime_chr         varchar(10),
    opdcotor_chr        varchar(10),
    opdept_chr          varchar(10),
    registertypeid_chr  varchar(10),
    maxdiagtimes_int    numeric(6),
    optimes_int         numeric(6),
    opaddress_vchr      varchar(200),
    status_int          numeric(2),
    recordemp_chr       varchar(10),
    recorddate_dat      timestamp,
    primary key (opdrplanid_chr, hjalririaid_chr)
);

-- 挂号类型 (joined for its name by the plan query; 309 reads it too)
create table if not exists t_bse_registertype (
    registertypeid_chr    varchar(10)  not null,
    hjalririaid_chr       varchar(10)  not null,
    registertypename_vchr varchar(100),
    isusing_num           numeric(1) default 1,
    primary key (registertypeid_chr, hjalririaid_chr)
);

-- The Oracle dictionary view that 070's 综合查询 column setup reads (071 clsInhabitantRecordServ.m_lngGetTabelName:
-- "select table_name,column_name,comments from user_col_comments where lower(table_name) in (...)"), in its plainest PostgreSQL form:
-- the columns of this database's own tables with their comments, names in upper case as Oracle's dictionary gives them.
set search_path = public, oracle, pg_catalog;
create or replace view user_col_comments as
select upper(c.relname)::varchar(128) as table_name,
       upper(a.attname)::varchar(128) as column_name,
       col_description(c.oid, a.attnum)::varchar(4000) as comments
  from pg_class c
  join pg_namespace n on n.oid = c.relnamespace
  join pg_attribute a on a.attrelid = c.oid
 where n.nspname = 'public'
   and c.relkind in ('r', 'v')
   and a.attnum > 0
   and not a.attisdropped;

set search_path = public, oracle, pg_catalog;
-- 记录单空白行 (lib/Emr.Base.Gui clsDiseaseTrackAddBlankDomain -> svc/Emr.Nurse.Special.Svc clsDiseaseTrackAddBlankServ):
-- 病人某份记录(记录时间 opendate_dat)前预留的空行数, 124 的各专科护理记录列表载入时读
create table if not exists t_emr_trackrecordblank (
    hjalririaid_chr    varchar(10)  not null,
    registerid_chr     varchar(20)  not null,
    recordtype_int     numeric(5),
    opendate_dat       timestamp(0) not null,
    blankcount_int     numeric(5)   default 1
);

set search_path = public, oracle, pg_catalog;
-- 超声工作站 (349 Ris.Opr.US.Gui) load reads, names/columns as 350 clsBultrasoundWorkStationQuerySvc's SQL gives them.
-- 超声医师常用设置 (默认科室、检查部位、性别、采集模式)
create table if not exists t_ris_workstationdefault (
    empid_vchr          varchar(10) not null,
    empno_vchr          varchar(20),
    empname_vchr        varchar(50),
    deptid_vchr         varchar(20),
    deptname_vchr       varchar(100),
    defaultpart_vchr    varchar(1000),
    defaultsex_vchr     varchar(2),
    modify_date         timestamp(0),
    videocardindex_int  numeric(4),
    videocardname_vchr  varchar(100),
    hjalririaid_chr     varchar(10) not null,
    primary key (empid_vchr, hjalririaid_chr)
);
-- 医技仪器 / 检查室 (category_int 2: 超声)
create table if not exists t_bse_yj_machine (
    category_id_chr     varchar(20) not null,
    machine_name_vhar   varchar(100),
    pycode_chr          varchar(50),
    deptid_chr          varchar(20),
    category_int        numeric(2),
    hjalririaid_chr     varchar(10) not null,
    primary key (category_id_chr, hjalririaid_chr)
);
create table if not exists t_bse_yj_checkroomlist (
    category_id_chr     varchar(20) not null,
    checkroom_name_vhar varchar(100),
    pycode_chr          varchar(50),
    deptid_chr          varchar(20),
    category_int        numeric(2),
    hjalririaid_chr     varchar(10) not null,
    primary key (category_id_chr, hjalririaid_chr)
);
-- BI-RADS 分级 and the parts that take one
create table if not exists t_ris_bi_radstype (
    index_int           numeric(4) not null,
    level_vchr          varchar(50),
    status_int          numeric(1) default 0,
    hjalririaid_chr     varchar(10) not null,
    primary key (index_int, hjalririaid_chr)
);
alter table ar_apply_partlist add column if not exists biradsstatus_int numeric(1) default 0;
-- 模板 items of a template set, department visibility, template tree paths (templateset is in schema.sql)
create table if not exists template_item (
    template_id         varchar(20) not null,
    content             varchar(4000),
    contentxml          text,
    templateset_id      varchar(20),
    form_id             varchar(100),
    control_id          varchar(100),
    order_no            numeric(10),
    hjalririaid_chr     varchar(10),
    primary key (template_id)
);
create table if not exists templateset_dept (
    set_id              varchar(20) not null,
    department_id       varchar(20) not null,
    primary key (set_id, department_id)
);
create table if not exists template_path (
    fullpath            varchar(500) not null,
    order_no            numeric(10),
    primary key (fullpath)
);
-- 超声报告
create table if not exists t_ris_us_report (
    reportid_chr            varchar(20) not null,
    otherid_chr             varchar(30),
    checkdate_dat           timestamp(0),
    checkroom_chr           varchar(100),
    applyid_chr             varchar(30),
    applydepartment_chr     varchar(100),
    applydeptid_chr         varchar(20),
    applydoctor_chr         varchar(50),
    applydoctorid_chr       varchar(10),
    applydate_dat           timestamp(0),
    applypurpose_chr        varchar(500),
    sourcetype_chr          varchar(20),
    patientcardid_chr       varchar(30),
    patientid_chr           varchar(20),
    inpatientid_chr         varchar(20),
    inhjalririanumber_chr   varchar(20),
    bedno_chr               varchar(20),
    patientname_chr         varchar(50),
    gender_chr              varchar(10),
    age_chr                 varchar(20),
    address_chr             varchar(200),
    telephone_chr           varchar(50),
    checkpart_chr           varchar(500),
    previoushistory_chr     varchar(1000),
    clinicaldiagnosis_chr   varchar(1000),
    operationfindings_chr   varchar(1000),
    remark_chr              varchar(1000),
    chargedetail_chr        varchar(1000),
    ultrasoundfindings_chr  text,
    ultrasoundprompts_chr   text,
    heartsetting_int        numeric(4),
    heartnumber_int         numeric(4),
    positivenumber_int      numeric(4),
    reportdoctorid_chr      varchar(10),
    reportdoctor_chr        varchar(50),
    reportdate_dat          timestamp(0),
    status_int              numeric(2) default 0,
    area_chr                varchar(100),
    m_modelsetting_chr      varchar(1000),
    b_modelsetting_chr      varchar(1000),
    functionsetting_chr     varchar(1000),
    dopplersetting_chr      varchar(1000),
    retrialreason_vchr      varchar(1000),
    hjalririaid_chr         varchar(10) not null,
    primary key (reportid_chr)
);
-- 可用于智能分析的显卡 (m_lngGetVideoCardData: the workstation's analysis switch, the defaults screen's capture list)
create table if not exists t_ris_videocardrecord (
    videoprocessor_vchr  varchar(200) not null,
    manufacturer_vchr    varchar(200),
    primary key (videoprocessor_vchr)
);

set search_path = public, oracle, pg_catalog;
-- 超声工作站的写中间层 (350 Ris.Opr.US.Svc: clsBultrasoundWorkStationSvc, clsBultrasoundWorkStationQuerySvc.PatientAndParams.cs).
-- Uses the ultrasound tables created above (t_ris_us_report, t_ris_workstationdefault, ...).
-- 报告ID
create sequence if not exists seq_ris_usreportid;
-- the save also writes the executing department of the report (clsUltraSoundReport.m_strExecDeptID)
alter table t_ris_us_report add column if not exists execdeptid_chr varchar(20);
-- 报告的 BI-RADS 分级 (349 m_lngGetReportBI_RADS reads; m_lngAddReportBI_RADS / m_lngEditReportBI_RADS write)
create table if not exists t_ris_bi_radsreport (
    reportid_chr        varchar(20) not null,
    patientid_chr       varchar(20),
    leftbi_rads_vchr    varchar(50),
    rightbi_rads_vchr   varchar(50),
    status_int          numeric(1) default 0,
    hjalririaid_chr     varchar(10) not null,
    primary key (reportid_chr, hjalririaid_chr)
);
-- 采集图像的有效区域, 每台机器一行 (m_lngSaveCropArea writes, m_lngGetRectCropArea reads validrect_vchr "x;y;宽;高")
create table if not exists t_ris_croparea (
    macaddress_vchr     varchar(50) not null,
    validrect_vchr      varchar(100),
    modifyuserid_chr    varchar(10),
    modifyusername_vchr varchar(50),
    modify_dat          timestamp(0),
    hjalririaid_chr     varchar(10) not null,
    primary key (macaddress_vchr, hjalririaid_chr)
);
-- 体检登记 (the ultrasound report reads join them for the 体检号 regno_chr: m_lngGetReportInfoByRptID, the report and apply
-- lists, m_lngGetPeRegisterInfo); only the columns 350's SQL names
create table if not exists t_pe_register (
    regno_chr           varchar(20) not null,
    patientid_chr       varchar(20),
    regstatus_int       numeric(2) default 0,
    hjalririaid_chr     varchar(10) not null,
    primary key (regno_chr, hjalririaid_chr)
);
create table if not exists t_pe_record (
    regno_chr           varchar(20) not null,
    hjalririaid_chr     varchar(10) not null,
    primary key (regno_chr, hjalririaid_chr)
);
create table if not exists t_pe_reciperecord (
    outpatrecipeid_chr  varchar(20) not null,
    regno_chr           varchar(20),
    hjalririaid_chr     varchar(10) not null,
    primary key (outpatrecipeid_chr, hjalririaid_chr)
);
-- 住院登记: the patient look-ups of 350 (m_lngGetPatientByPatientId / ByCardID / ByInPatID) read the admission count
alter table t_opr_bih_register add column if not exists inpatientcount_int numeric(4);
-- RIS 报告图像记录 (svc/Ris.Base.Utility.Svc clsFileService writes/reads; 350's m_lngGetLocalFilePath* read it too)
create table if not exists t_ris_image (
    imageuid_vchr               varchar(50) not null,
    reportid_vchr               varchar(20),
    modality_vchr               varchar(10),
    filename_vchr               varchar(500),
    fileserverrelativepath_vchr varchar(500),
    guidname_chr                varchar(50),
    pcmacaddress_vchr           varchar(50),
    pcserialid_vchr             varchar(50),
    capturetype_int             numeric(2) default 1,
    uploadstatus_int            numeric(2) default 0,
    dateutc_vchr                varchar(30),
    imagetype_int               numeric(2) default 0,
    ispositive_int              numeric(1) default 1,
    isvalid_int                 numeric(1) default 1,
    status_int                  numeric(1) default 1,
    createdate_dat              timestamp(0),
    hjalririaid_chr             varchar(10) not null,
    primary key (imageuid_vchr, hjalririaid_chr)
);

-- Tables for the new insurance middle tiers svc/Ins.GDSBA.Svc, svc/Ins.RENNERO.Svc, svc/Ins.CPPJ3YB.Svc, svc/Ins.ZENVIVAN.Svc
-- Where no file of the tree names a table, the name follows the VO / column names the callers read.
set search_path = public, oracle, pg_catalog;

-- Ins.GDSBA.Svc: 病案分类 = t_bse_sysparm row GDSBACASE (parmdesc_vchr names / parmvalue_vchr codes, ';'-separated)
alter table t_bse_sysparm add column if not exists parmdesc_vchr varchar(500);
-- 医保病案项目字典
create table if not exists t_ins_gdsba_dic (
  code_vchr        varchar(50)  not null,
  hjalririaid_chr  varchar(10)  not null,
  name_vchr        varchar(200),
  caseid_chr       varchar(20),
  modify_dat       timestamp(0),
  primary key (code_vchr, hjalririaid_chr)
);
-- 医保病案项目与文书元素对照 (caseid_chr null = 不分文书; the Oracle-dialect client sends '' as null)
create table if not exists t_ins_gdsba_relation (
  code_vchr        varchar(50)  not null,
  caseid_chr       varchar(20),
  hjalririaid_chr  varchar(10)  not null,
  elementid_vchr   varchar(50),
  type_int         numeric(2),
  modify_dat       timestamp(0)
);
create index if not exists idx_ins_gdsba_relation on t_ins_gdsba_relation (code_vchr, hjalririaid_chr);
-- 文书(病案首页等)及其元素
create table if not exists t_ins_gdsba_emrcase (
  caseid_chr       varchar(20)  not null,
  hjalririaid_chr  varchar(10)  not null,
  casetype_chr     varchar(20),
  casename_vchr    varchar(200),
  status_int       numeric(1) default 1,
  primary key (caseid_chr, hjalririaid_chr)
);
create table if not exists t_ins_gdsba_emrelement (
  caseid_chr       varchar(20)  not null,
  blockid_vchr     varchar(50)  not null,
  hjalririaid_chr  varchar(10)  not null,
  blockname_vchr   varchar(200),
  primary key (caseid_chr, blockid_vchr, hjalririaid_chr)
);
-- 病案上传标志 (按住院登记、文书、病案表 HIS_BA1..HIS_BA9)
create table if not exists t_ins_gdsba_upload (
  registerid_chr   varchar(20)  not null,
  caseid_chr       varchar(20),
  tablename_vchr   varchar(20)  not null,
  hjalririaid_chr  varchar(10)  not null,
  zyh_vchr         varchar(30),
  status_int       numeric(1),
  uploader_chr     varchar(10),
  upload_dat       timestamp(0),
  canceler_chr     varchar(10),
  cancel_dat       timestamp(0)
);
create index if not exists idx_ins_gdsba_upload on t_ins_gdsba_upload (registerid_chr, hjalririaid_chr);

-- Ins.RENNERO.Svc: 住院医保(工伤/商保)登记; columns are the centre's field names the screens read
create table if not exists t_ins_rennero_register (
  registerid_chr   varchar(20)  not null,
  aaz218           varchar(50)  not null,
  hjalririaid_chr  varchar(10)  not null,
  aac001           varchar(50),
  aka130           varchar(20),
  aka130_dec       varchar(100),
  bka006           varchar(20),
  bka006_dec       varchar(100),
  bka026           varchar(30),
  bka026_dec       varchar(200),
  bka019           varchar(20),
  bka023           varchar(20),
  baa027           varchar(20),
  bkf002           varchar(50),
  bkf003           varchar(50),
  bkf004           varchar(10),
  bkf005           varchar(10),
  bkf006           varchar(10),
  bka031           varchar(30),
  bka031_dec       varchar(200),
  bka043           varchar(500),
  status_int       numeric(2),
  oprecord_dat     timestamp(0),
  primary key (registerid_chr, aaz218, hjalririaid_chr)
);

-- Ins.CPPJ3YB.Svc: 东莞PJ3住院医保登记 (the table 226 clsCPYB_Query_Serv.m_blnCheckPJ3 reads; status_int 1 已登记, 2 已出院)
create table if not exists t_ins_register_pj3 (
  registerid_chr   varchar(20)  not null,
  jydjh            varchar(50)  not null,
  hjalririaid_chr  varchar(10)  not null,
  yybh             varchar(30),
  zyh              varchar(30),
  gmsfhm           varchar(30),
  status_int       numeric(2),
  register_dat     timestamp(0),
  outhis_dat       timestamp(0),
  primary key (registerid_chr, jydjh, hjalririaid_chr)
);

-- Ins.ZENVIVAN.Svc (沈阳医保): 字典 (type_vchr YBCBD 参保地 / XZLB 险种类别 / ZJLX 证件类型 / JSXMFL 结算项目分类 ...)
create table if not exists t_ins_sydyb_dic (
  type_vchr        varchar(20)  not null,
  insdeptcode_vchr varchar(50)  not null,
  hjalririaid_chr  varchar(10)  not null,
  insdeptname_vchr varchar(200),
  status_int       numeric(1) default 1,
  primary key (type_vchr, insdeptcode_vchr, hjalririaid_chr)
);
-- 医保入院登记 (centre field names: aab299 就医地, aab301 参保地, aac002 身份证号, aac043 证件类型, aac044 证件号, aac003 姓名, ykc700 就诊登记号)
create table if not exists t_ins_sydyb_register (
  registerid_chr   varchar(20)  not null,
  ykc700           varchar(50)  not null,
  hjalririaid_chr  varchar(10)  not null,
  inpatientid_chr  varchar(30),
  aac003           varchar(50),
  aab299           varchar(20),
  aab301           varchar(20),
  aac002           varchar(30),
  aac043           varchar(10),
  aac044           varchar(30),
  status_int       numeric(2),
  oprecord_dat     timestamp(0),
  primary key (registerid_chr, ykc700, hjalririaid_chr)
);
-- 医保结算 (ykc618 结算流水号, akc194 结算日期, akc264 医疗费总额, ykc624/ykc630/ykc635 各项支付, sfks_chr 结算类别, yblx_chr 险种,
-- scbz_int 阳光用药/分值付费上传标志)
create table if not exists t_ins_sydyb_charge (
  registerid_chr   varchar(20)  not null,
  ykc618           varchar(50)  not null,
  hjalririaid_chr  varchar(10)  not null,
  inpatientid_chr  varchar(30),
  ykc700           varchar(50),
  aac003           varchar(50),
  aab301           varchar(20),
  aac002           varchar(30),
  aac043           varchar(10),
  aac044           varchar(30),
  akc194           timestamp(0),
  yzz021           varchar(50),
  akc264           numeric(14,2),
  ykc624           numeric(14,2),
  ykc630           numeric(14,2),
  ykc635           numeric(14,2),
  sfks_chr         varchar(10),
  yblx_chr         varchar(10),
  invono_vchr      varchar(30),
  status_int       numeric(2),
  scbz_int         numeric(1) default 0,
  scrq_dat         timestamp(0),
  primary key (registerid_chr, ykc618, hjalririaid_chr)
);
-- 分值付费医师备案信息 (columns as the upload reads them; upload_int 1 已上传)
create table if not exists t_ins_sydyb_doctor (
  empid_chr        varchar(10)  not null,
  hjalririaid_chr  varchar(10)  not null,
  ysbm varchar(50), zylb varchar(20), zyzglb varchar(20), zyzgsj varchar(20), zyzsh varchar(50), zyzssj varchar(20),
  zydd varchar(100), zyfw varchar(100), zyjszc varchar(50), zyjszg varchar(50), zyjszgsj varchar(20), zgzs varchar(50),
  zgzssj varchar(20), gwzt varchar(10), sfld varchar(10), kscj varchar(50), cxdakf varchar(20), cxdaklb varchar(20),
  zjlnwg varchar(200), lxsj varchar(20), yycssj varchar(20), yycsyj varchar(200), jbjgshsj varchar(20), jbjgshyj varchar(200),
  shzt varchar(10), bz varchar(500),
  upload_int       numeric(1) default 0,
  primary key (empid_chr, hjalririaid_chr)
);
-- 阳光用药上传日志 (fields of Inf_clsSunshineMedSvc.m_logSaveYGloadByKey)
create table if not exists t_ins_ygload_log (
  keyvalue_chr     varchar(50)  not null,
  hjalririaid_chr  varchar(10)  not null,
  code_chr         varchar(20),
  recode_chr       varchar(20),
  result_chr       varchar(200),
  msg_chr          varchar(1000),
  input_vchr       text,
  extendresult_chr varchar(1000),
  create_dat       timestamp(0)
);

-- 临床路径中间层 Cp.Dict.Svc / Cp.Opr.Svc 的表 (svc/Cp.Dict.Svc, svc/Cp.Opr.Svc). No file of the tree names these tables:
-- plain names after the VO fields and the columns the screens read.
set search_path = public, oracle, pg_catalog;

-- 路径 (clsCpDict_VO)
create table if not exists t_cp_main (
    cpid_vchr          varchar(20) not null,
    hjalririaid_chr    varchar(10) not null,
    cpcode_vchr        varchar(50),
    cpname_vchr        varchar(200),
    pycode_vchr        varchar(50),
    wbcode_vchr        varchar(50),
    deptid_chr         varchar(10),
    icd10_vchr         varchar(50),
    diag_vchr          varchar(200),
    cpdec_vchr         varchar(1000),
    minday_int         numeric(4) default 0,
    maxday_int         numeric(4) default 0,
    cpnodecount_int    numeric(4) default 0,
    standardcost_mny   numeric(12,2) default 0,
    outstandard_vchr   varchar(1000),
    kzq_vchr           varchar(100),
    satisfaction_vchr  varchar(100),
    creatorid_chr      varchar(10),
    createdate_dat     timestamp,
    isused_int         numeric(1) default 1,
    suittarget_vchr    varchar(1000),
    primary key (cpid_vchr, hjalririaid_chr)
);

-- 路径阶段 (clsCpNodeInfo)
create table if not exists t_cp_node (
    cpid_vchr          varchar(20) not null,
    hjalririaid_chr    varchar(10) not null,
    node_int           numeric(4) not null,
    nodedec_vchr       varchar(200),
    minday_int         numeric(4) default 0,
    maxday_int         numeric(4) default 0,
    primary key (cpid_vchr, hjalririaid_chr, node_int)
);

-- 进入/完成标准, 诊断别名 (clsCpDictInFull_VO, clsCpDictOutFull_VO, clsCpAlias_VO)
create table if not exists t_cp_infull (
    cpid_vchr          varchar(20) not null,
    hjalririaid_chr    varchar(10) not null,
    seq_int            numeric(4) not null,
    icdcode_vchr       varchar(50),
    icdname_vchr       varchar(200),
    primary key (cpid_vchr, hjalririaid_chr, seq_int)
);
create table if not exists t_cp_outfull (
    cpid_vchr          varchar(20) not null,
    hjalririaid_chr    varchar(10) not null,
    seq_int            numeric(4) not null,
    outfull_vchr       varchar(1000),
    primary key (cpid_vchr, hjalririaid_chr, seq_int)
);
create table if not exists t_cp_alias (
    cpid_vchr          varchar(20) not null,
    hjalririaid_chr    varchar(10) not null,
    aliasseq_vchr      varchar(20) not null,
    diagalias_vchr     varchar(200),
    primary key (cpid_vchr, hjalririaid_chr, aliasseq_vchr)
);

-- 阶段诊疗/护理/病历 (clsCpTreatDic_VO, clsCpNurseDic_VO, clsCpEmrDic_VO)
create table if not exists t_cp_treat (
    cpid_vchr          varchar(20) not null,
    hjalririaid_chr    varchar(10) not null,
    treatnodeno_int    numeric(4) not null,
    seq_int            numeric(4) not null,
    treatments_vchr    varchar(500),
    primary key (cpid_vchr, hjalririaid_chr, treatnodeno_int, seq_int)
);
create table if not exists t_cp_nurse (
    cpid_vchr          varchar(20) not null,
    hjalririaid_chr    varchar(10) not null,
    nursenodeno_int    numeric(4) not null,
    seq_int            numeric(4) not null,
    nurse_vchr         varchar(500),
    primary key (cpid_vchr, hjalririaid_chr, nursenodeno_int, seq_int)
);
create table if not exists t_cp_emr (
    cpid_vchr          varchar(20) not null,
    hjalririaid_chr    varchar(10) not null,
    emrnodeno_int      numeric(4) not null,
    emrid_vchr         varchar(50) not null,
    emrname_vchr       varchar(200),
    emrtype_int        numeric(2),
    casetype_vchr      varchar(50),
    primary key (cpid_vchr, hjalririaid_chr, emrnodeno_int, emrid_vchr)
);

-- 阶段医嘱 (clsCpOrderDict_VO)
create table if not exists t_cp_order (
    orderseq_vchr      varchar(20) not null,
    hjalririaid_chr    varchar(10) not null,
    cpid_vchr          varchar(20) not null,
    ordernodeno_int    numeric(4) not null,
    recipeno_int       numeric(6),
    executetype_int    numeric(2),
    orderdicid_chr     varchar(20),
    name_vchr          varchar(200),
    dosage_dec         numeric(14,4),
    dosageunit_chr     varchar(20),
    use_dec            numeric(14,4),
    get_dec            numeric(14,4),
    getunit_chr        varchar(20),
    freqid_chr         varchar(20),
    dosetype_chr       varchar(100),
    usageid_chr        varchar(20),
    sampleid_vchr      varchar(20),
    partid_vchr        varchar(20),
    isneedfeel         numeric(1) default 0,
    ratetype_int       numeric(1) default 0,
    outgetmeddays_int  numeric(4) default 0,
    attachtimes_int    numeric(4) default 0,
    exetimes_vchr      varchar(200),
    remark_vchr        varchar(500),
    cnid_chr           varchar(20),
    explain_chr        varchar(200),
    ifparentid_int     numeric(1) default 0,
    oneuse_dec         numeric(14,4),
    dosagerate_dec     numeric(14,4) default 1,
    ipnoqtyflag_int    numeric(1) default 0,
    primary key (orderseq_vchr, hjalririaid_chr)
);

-- 变异字典 (frmCPBasicDictSetting: clsCpVariaType_VO, clsCpVariaEffect_VO, 路径结果, 说明)
create table if not exists t_cp_variatype (
    variatypeid_vchr   varchar(20) not null,
    hjalririaid_chr    varchar(10) not null,
    variatypename_vchr varchar(200),
    variatypecode_vchr varchar(50),
    variatypeclass_int numeric(2),
    primary key (variatypeid_vchr, hjalririaid_chr)
);
create table if not exists t_cp_variaeffect (
    variationid_vchr   varchar(20) not null,
    hjalririaid_chr    varchar(10) not null,
    variaeffect_vchr   varchar(200),
    variaeffcode_vchr  varchar(50),
    primary key (variationid_vchr, hjalririaid_chr)
);
create table if not exists t_cp_result (
    resultid_vchr      varchar(20) not null,
    hjalririaid_chr    varchar(10) not null,
    resultdes_vchr     varchar(200),
    resultcode_vchr    varchar(50),
    primary key (resultid_vchr, hjalririaid_chr)
);
create table if not exists t_cp_explain (
    explainid_vchr     varchar(20) not null,
    hjalririaid_chr    varchar(10) not null,
    explaindes_vchr    varchar(200),
    explaincode_vchr   varchar(50),
    primary key (explainid_vchr, hjalririaid_chr)
);

-- 医嘱分类 (088 frmOrderClass: clsCpOrderClass_VO; 087 阶段医嘱的 cnid_chr / classname_chr)
create table if not exists t_cp_orderclass (
    cnid_chr           varchar(20) not null,
    hjalririaid_chr    varchar(10) not null,
    classname_chr      varchar(100),
    code_vchr          varchar(50),
    pycode_chr         varchar(50),
    wbcode_chr         varchar(50),
    isvalid_int        numeric(1) default 1,
    remarks_vchr       varchar(500),
    deptid_chr         varchar(10),
    primary key (cnid_chr, hjalririaid_chr)
);

-- 病人路径 (clsCpPatient_VO; 088 入径 frmCpListForManagerFormIn / frmListCp, 满意度)
create table if not exists t_opr_cp_patient (
    registerid_chr     varchar(20) not null,
    hjalririaid_chr    varchar(10) not null,
    cpid_vchr          varchar(20) not null,
    patientid_chr      varchar(20),
    doctorid_chr       varchar(10),
    deptid_chr         varchar(10),
    incp_dat           timestamp,
    outcp_dat          timestamp,
    isvariation_int    numeric(1) default 0,
    isdropout_int      numeric(1) default 0,
    icd10_vchr         varchar(50),
    icd10name_vchr     varchar(200),
    satisfaction_vchr  varchar(50),
    primary key (registerid_chr, hjalririaid_chr, cpid_vchr)
);

-- 路径执行过程(各阶段进入时间; clsCpExecuteProcess_VO)
create table if not exists t_opr_cp_executeprocess (
    registerid_chr     varchar(20) not null,
    hjalririaid_chr    varchar(10) not null,
    cpid_vchr          varchar(20) not null,
    node_int           numeric(4) not null,
    nowflag_int        numeric(1) default 0,
    indate_dat         timestamp,
    doctorid_chr       varchar(10),
    primary key (registerid_chr, hjalririaid_chr, cpid_vchr, node_int)
);

-- 阶段医嘱生成记录(阶段 -> 病人医嘱; 进入下一阶段前的未执行医嘱提示)
create table if not exists t_opr_cp_nodeordergene (
    registerid_chr     varchar(20) not null,
    hjalririaid_chr    varchar(10) not null,
    cpid_vchr          varchar(20) not null,
    cpnodeno_int       numeric(4) not null,
    orderid_chr        varchar(20) not null,
    primary key (registerid_chr, hjalririaid_chr, cpid_vchr, cpnodeno_int, orderid_chr)
);

-- 住院医嘱的状态(进入下一阶段前列出本路径未执行医嘱: m_lngGetOrderStatus 读 status_int); db/schema.sql 的 t_opr_bih_order 尚无此列
alter table t_opr_bih_order add column if not exists status_int numeric(2);

-- 住院药房摆药 (239 frmTalleRioedStoreManage, svc/Ipd.Pharmacy.Svc): 待摆药/已摆药明细与摆药单
set search_path = public, oracle, pg_catalog;

-- 摆药明细: 列同 226 Ipd.Charge.Svc (clsCharge) 的 insert into t_bih_opr_putmeddetail; 末尾几列为摆药界面读的明细属性(无文件给出来源, 按列名)
create table if not exists t_bih_opr_putmeddetail (
    putmeddetailid_chr          varchar(18) not null,
    areaid_chr                  varchar(20),
    paientid_chr                varchar(20),
    registerid_chr              varchar(20),
    orderid_chr                 varchar(20),
    orderexecid_chr             varchar(20),
    orderexectype_int           numeric(2),
    recipeno_int                numeric(10),
    dosage_dec                  numeric(18,4),
    dosageunit_vchr             varchar(20),
    chargeitemid_chr            varchar(20),
    medid_chr                   varchar(20),
    medname_vchr                varchar(200),
    isrich_int                  numeric(1),
    dosetypeid_chr              varchar(20),
    execfreqid_chr              varchar(20),
    exectimes_int               numeric(4),
    execdays_int                numeric(4),
    unitprice_mny               numeric(18,4),
    unit_vchr                   varchar(20),
    get_dec                     numeric(18,4),
    pchargeid_chr               varchar(20),
    creator_chr                 varchar(20),
    create_dat                  timestamp(0),
    isput_int                   numeric(1) default 0,
    puttype_int                 numeric(2),
    putmedreqid_chr             varchar(18),
    exectime_vchr               varchar(100),
    pubdate_dat                 timestamp(0),
    needconfirm_int             numeric(1),
    activatetype_int            numeric(2),
    isrecruit_int               numeric(1) default 0,
    areaseq_int                 numeric(4) default 0,
    outgetmeddays_int           numeric(4),
    medstoreid_chr              varchar(20),
    medicnetype_int             numeric(2),
    putmedtype_int              numeric(2),
    bedid_chr                   varchar(20),
    repare_int                  numeric(1),
    putmedmsg_vchr              varchar(200),
    seriesid_vchr               varchar(200),
    ipavailablegross_vchr       varchar(200),
    examreturnmed_int           numeric(1),
    examreturnmed_dat           timestamp(0),
    status_int                  numeric(2) default 0,
    nurserexecorder_dat         timestamp(0),
    nurserexecbillno_chr        varchar(20),
    dsseriesid_vchr             varchar(200),
    iprealgross_vchr            varchar(200),
    doctorid_chr                varchar(20),
    originalputmeddetailid_chr  varchar(18),
    deptid_chr                  varchar(20),
    refundcount_dec             numeric(18,4),
    returnmedbillno             varchar(30),
    returnmedbillno2            varchar(30),
    hjalririaid_chr             varchar(10) not null,
    groupno_int                 numeric(6),
    isurgent_int                numeric(1) default 0,
    isproblem_int               numeric(1) default 0,
    ischeckmed_int              numeric(1) default 0,
    pauseflg_int                numeric(1) default 0,
    pausereason_vchr            varchar(200),
    attachtimes_int             numeric(4) default 0,
    putdate_dat                 timestamp(0),
    putoperatorid_chr           varchar(20),
    primary key (putmeddetailid_chr, hjalririaid_chr)
);
create sequence if not exists seq_putmeddetail;

-- 摆药单: 列名按 172 clsT_Bih_Opr_PutMedReq_VO
create table if not exists t_bih_opr_putmedreq (
    putmedreqid_chr     varchar(18) not null,
    areaid_chr          varchar(20),
    medstoreid_chr      varchar(20),
    puttype_int         numeric(2),
    pstatus_int         numeric(2) default 0,
    status_int          numeric(2) default 0,
    creator_chr         varchar(20),
    create_dat          timestamp(0),
    deactivator_chr     varchar(20),
    deactivate_dat      timestamp(0),
    finish_dat          timestamp(0),
    printnumber_int     numeric(4) default 0,
    des_vchr            varchar(200),
    hjalririaid_chr     varchar(10) not null,
    primary key (putmedreqid_chr, hjalririaid_chr)
);
create sequence if not exists seq_putmedreq;

-- 医嘱执行类型对应用法 (摆药界面的用法分类; 列名按 clsCtlTalleRioedStoreManage.m_mthInitialOrderExecType 读的列)
create table if not exists t_bse_orderexectypeusage (
    seriesid_int        numeric(6) not null,
    orderexecname_vchr  varchar(50) not null,
    usageid_chr         varchar(20) not null,
    hjalririaid_chr     varchar(10) not null,
    primary key (seriesid_int, usageid_chr, hjalririaid_chr)
);

-- 药品字典里摆药界面读的列(其它部件的 SQL 以这些名字读 t_bse_medicine)
alter table t_bse_medicine add column if not exists medspec_vchr varchar(100);
alter table t_bse_medicine add column if not exists ipunit_chr varchar(20);
alter table t_bse_medicine add column if not exists opunit_chr varchar(20);
alter table t_bse_medicine add column if not exists ipchargeflg_int numeric(1) default 0;
alter table t_bse_medicine add column if not exists assistcode_chr varchar(30);
alter table t_bse_medicine add column if not exists isanaesthesia_chr char(1) default 'F';

-- 228 医嘱录入 (row 1761) middle tier svc/Ipd.Doctor.Svc: patient list/header, order board, new order save.
set search_path = public, oracle, pg_catalog;
-- 住院医嘱: the columns clsIpdOrderSql (svc/Ipd.Doctor.Svc) reads and writes
alter table t_opr_bih_order add column if not exists hjalririaid_chr varchar, add column if not exists ordercateid_chr varchar,
  add column if not exists executetype_int numeric, add column if not exists recipeno_int numeric, add column if not exists recipeno2_int numeric,
  add column if not exists spec_vchr varchar, add column if not exists execfreqid_chr varchar, add column if not exists freqtime_int numeric,
  add column if not exists freqdays_int numeric, add column if not exists exectime_vchr varchar, add column if not exists use_dec numeric,
  add column if not exists useunit_chr varchar, add column if not exists get_dec numeric, add column if not exists getunit_chr varchar,
  add column if not exists dosetypeid_chr varchar, add column if not exists startdate_dat timestamp, add column if not exists finishdate_dat timestamp,
  add column if not exists status_int numeric, add column if not exists isrich_int numeric, add column if not exists createareaid_chr varchar,
  add column if not exists execdeptid_chr varchar, add column if not exists entrust_vchr varchar, add column if not exists parentid_chr varchar,
  add column if not exists ifparentid_int numeric, add column if not exists creatorid_chr varchar, add column if not exists creator_chr varchar,
  add column if not exists createdate_dat timestamp, add column if not exists posterid_chr varchar, add column if not exists poster_chr varchar,
  add column if not exists postdate_dat timestamp, add column if not exists executorid_chr varchar, add column if not exists executor_chr varchar,
  add column if not exists stoperid_chr varchar, add column if not exists stoper_chr varchar, add column if not exists stopdate_dat timestamp,
  add column if not exists doctorid_chr varchar, add column if not exists doctor_vchr varchar, add column if not exists doctorgroupid_chr varchar,
  add column if not exists curareaid_chr varchar, add column if not exists curbedid_chr varchar, add column if not exists chargedoctorgroupid_chr varchar,
  add column if not exists outgetmeddays_int numeric, add column if not exists repare_int numeric, add column if not exists ratetype_int numeric,
  add column if not exists isneedfeel_int numeric, add column if not exists sampleid_vchr varchar, add column if not exists partid_vchr varchar,
  add column if not exists dosage_rate_dec numeric;
create sequence if not exists seq_bih_orderid;
-- 用药频率: 每周期次数、周期天数 (m_lngGetRecipeFreq)
alter table t_aid_recipefreq add column if not exists times_int numeric, add column if not exists days_int numeric;
-- 入院登记: 主管医生 (医生的病人列表) 和费别
alter table t_opr_bih_register add column if not exists casedoctor_chr varchar, add column if not exists paytypeid_chr varchar;
-- 入院登记明细: 病人姓名、性别、出生日期 (238's SQL names them; the patient reads fall back to t_bse_patient)
create table if not exists t_opr_bih_registerdetail (registerid_chr varchar, hjalririaid_chr varchar, lastname_vchr varchar, sex_chr varchar, birth_dat timestamp);
alter table t_opr_bih_registerdetail add column if not exists registerid_chr varchar, add column if not exists hjalririaid_chr varchar, add column if not exists lastname_vchr varchar, add column if not exists sex_chr varchar, add column if not exists birth_dat timestamp;

-- 228 医嘱录入 药品医嘱的药房库存查核与医嘱名称查找 (svc/Ipd.Doctor.Svc clsOrderExec_Supported_Svc)
-- 药房库存明细: drugstoreid_chr = 药房的所属科室 t_bse_medstore.deptid_chr (as 265's SQL joins them); ipavailablegross_num 住院可用量(住院单位)
set search_path = public, oracle, pg_catalog;
create table if not exists t_ds_storage_detail (
    seriesid_int          numeric(18) not null,
    hjalririaid_chr       varchar(10) not null,
    drugstoreid_chr       varchar(20),
    medicineid_chr        varchar(20),
    ipavailablegross_num  numeric(18,4) default 0,
    canprovide_int        numeric(1) default 1,
    status                numeric(1) default 1,
    primary key (seriesid_int, hjalririaid_chr)
);


-- the laboratory job's own tables: 检验申请单, 标本, 申请单与标本, 申请单元, 报告, 仪器样本对应.
-- t_opr_lis_application, t_opr_lis_sample, t_opr_lis_app_report and t_opr_lis_app_sample_relation take the columns of
-- 278's inserts; the rest are plain names after the value objects (clsLISAppDeviceRelation_VO) and the screens' grids.
create sequence if not exists seq_lis_applicationid;
create sequence if not exists seq_lis_sampleid;
create table if not exists t_opr_lis_application (
    application_id_chr         varchar(20)  not null,
    hjalririaid_chr            varchar(10)  not null,
    modify_dat                 timestamp default localtimestamp,
    operator_id_chr            varchar(20),
    oringin_dat                timestamp,
    form_no_chr                varchar(30),
    emergency_int              numeric(1) default 0,
    check_content_vchr         varchar(500),
    charge_info_vchr           varchar(500),
    orderunitrelation_vchr     varchar(500),
    sample_type_id_chr         varchar(20),
    app_samplestatus           varchar(20),
    summary_vchr               varchar(500),
    printed_num                numeric(5) default 0,
    printed_date               timestamp,
    pstatus_int                numeric(2) default 1,
    execdeptid                 varchar(20),
    charge_status_int          numeric(1) default 0,
    primary key (application_id_chr, hjalririaid_chr)
);
create table if not exists t_opr_lis_sample (
    sample_id_chr              varchar(20)  not null,
    hjalririaid_chr            varchar(10)  not null,
    modify_dat                 timestamp default localtimestamp,
    operator_id_chr            varchar(20),
    barcode_vchr               varchar(30),
    sample_type_id_chr         varchar(20),
    samplestate_vchr           varchar(100),
    appl_dat                   timestamp,
    appl_empid_chr             varchar(20),
    appl_deptid_chr            varchar(20),
    collector_id_chr           varchar(20),
    sampling_date_dat          timestamp,
    acceptor_id_chr            varchar(20),
    accept_dat                 timestamp,
    checker_id_chr             varchar(20),
    check_date_dat             timestamp,
    confirmer_id_chr           varchar(20),
    confirm_dat                timestamp,
    qcsampleid_chr             varchar(20),
    samplekind_chr             varchar(10),
    patientid_chr              varchar(20),
    patientcardid_chr          varchar(30),
    inpatientid_chr            varchar(30),
    pepatientid_chr            varchar(30),
    patient_name_vchr          varchar(100),
    sex_chr                    varchar(10),
    age_chr                    varchar(20),
    patient_type_chr           varchar(2),
    bedno_chr                  varchar(20),
    diagnose_vchr              varchar(500),
    icd_vchr                   varchar(50),
    emergency_int              numeric(1) default 0,
    special_int                numeric(1) default 0,
    form_int                   numeric(2) default 0,
    print_num                  numeric(5) default 0,
    print_dat                  timestamp,
    status_int                 numeric(2) default 1,
    sampleback_empid_chr       varchar(20),
    sampleback_dat             timestamp,
    changesinfoempid_chr       varchar(20),
    birthday_dat               timestamp,
    agereference_dat           timestamp,
    check_content_vchr         varchar(500),
    charge_info_vchr           varchar(500),
    doubleblind_int            numeric(1) default 0,
    execdeptid                 varchar(20),
    physiologicalid_vchr       varchar(20),
    check_no_chr               varchar(30),
    primary key (sample_id_chr, hjalririaid_chr)
);
create table if not exists t_opr_lis_app_sample_relation (
    application_id_chr         varchar(20)  not null,
    sample_id_chr              varchar(20)  not null,
    hjalririaid_chr            varchar(10)  not null,
    primary key (application_id_chr, sample_id_chr, hjalririaid_chr)
);
create table if not exists t_opr_lis_app_apply_unit (
    application_id_chr         varchar(20)  not null,
    apply_unit_id_chr          varchar(20)  not null,
    hjalririaid_chr            varchar(10)  not null,
    primary key (application_id_chr, apply_unit_id_chr, hjalririaid_chr)
);
create table if not exists t_opr_lis_app_report (
    application_id_chr         varchar(20)  not null,
    report_group_id_chr        varchar(20)  not null default '0',
    hjalririaid_chr            varchar(10)  not null,
    modify_dat                 timestamp default localtimestamp,
    operator_id_chr            varchar(20),
    reportor_id_chr            varchar(20),
    report_dat                 timestamp,
    confirmer_id_chr           varchar(20),
    confirm_dat                timestamp,
    summary_vchr               varchar(2000),
    xml_summary_vchr           text,
    annotation_vchr            varchar(2000),
    xml_annotation_vchr        text,
    report_print_chr           numeric(5) default 0,
    report_print_dat           timestamp,
    status_int                 numeric(2) default 1,
    custom_group_id_chr        varchar(20),
    primary key (application_id_chr, report_group_id_chr, hjalririaid_chr)
);
alter table t_bse_lis_check_item add column if not exists unit_vchr varchar(50);
alter table t_bse_lis_check_item add column if not exists check_item_english_name_vchr varchar(100);

-- 住院申请与住院预约 (220 frmBedAppointment / frmBedAppTobeAdmitted, svc/Ipd.Bed.Svc clsBedAppointmentSvc; 238 读写其中的申请列)
create table if not exists t_opr_inhjalririaapply (
    applyid_chr            varchar(20) not null,
    hjalririaid_chr        varchar(10) not null,
    patientid_chr          varchar(20),
    patientcard_chr        varchar(50),
    inhjalririadeptid_chr  varchar(10),
    deptname_vchr          varchar(100),
    opdoctorid_chr         varchar(10),
    opdoctorname_vhcr      varchar(50),
    opdiag_vchr            varchar(500),
    illness_int            numeric(2),
    apply_dat              timestamp(0),
    registerflag_int       numeric(1) default 0,
    inpatient_dat          timestamp(0),
    patientname_vchr       varchar(50),
    sex_chr                varchar(10),
    idcard_chr             varchar(30),
    tel_vchr               varchar(30),
    birth_dat              timestamp(0),
    isurgent_int           numeric(1) default 0,
    isbedless_int          numeric(1) default 0,
    comfirm_int            numeric(1) default 0,
    comfirmer_chr          varchar(10),
    comfirm_dat            timestamp(0),
    memo_vchr              varchar(500),
    primary key (applyid_chr, hjalririaid_chr)
);
create sequence if not exists seq_inhjalririaapply;

-- 部门维护 (027) converts a department's modify date and bed count when it reads one (clsDeptManageSvc.m_lngGetDeptBuyID).
alter table t_bse_deptdesc alter column modify_dat set default current_timestamp(0);
alter table t_bse_deptdesc alter column stdbed_count_int set default 0;

-- 药品别名 (262 frmAlias, 263 clsAlias_Svc / clsAlias_SupportedSvc)
alter table t_bse_medicine add column if not exists deleted_int numeric(1) default 0;
create table if not exists t_bse_itemalias_drug (
    itemid_chr       varchar(20) not null,
    hjalririaid_chr  varchar(10) not null,
    itemcode_vchr    varchar(50),
    itemname_vchr    varchar(200) not null,
    pycode_vchr      varchar(50),
    wbcode_vchr      varchar(50),
    usercode_vchr    varchar(50),
    opcode_vchr      varchar(50),
    flag_int         numeric(2) default 1,
    status_int       numeric(2) default 1,
    aliasflag_int    numeric(2) default 0,
    productorid_chr  varchar(100),
    printname_vchr   varchar(200),
    printflag_int    numeric(1) default 0,
    deleted_int      numeric(1) default 0
);

-- the ward's order check and execution (233 clsDcl_OrderNurseConfirm / clsCtl_AutoOrderExecute over svc/Ipd.Nurse.Svc).
-- The nurse who checks an order (审核, status 1 -> 5) and one who sends it back (退回, status 7) are kept on the order (clsBIHOrder's names);
-- its charge lines (t_opr_bih_orderchargedept, written with the order from its dictionary item) are what execution charges;
-- each execution is one t_opr_bih_orderexecute row, its charges t_opr_bih_patientcharge rows, its medicines t_bih_opr_putmeddetail rows.
alter table t_opr_bih_order add column if not exists assessoridforexec_chr varchar(20), add column if not exists assessorforexec_chr varchar(50),
    add column if not exists assessorforexec_dat timestamp, add column if not exists backreason_vchr varchar(200),
    add column if not exists sendbackid_chr varchar(20), add column if not exists sendbacker_chr varchar(50), add column if not exists sendback_dat timestamp,
    add column if not exists attachtimes_int numeric(5) default 0;
create sequence if not exists seq_orderchargedept;
alter table t_opr_bih_orderchargedept add column if not exists seq_int varchar(18), add column if not exists hjalririaid_chr varchar(10),
    add column if not exists orderdicid_chr varchar(20), add column if not exists chargeitemid_chr varchar(20), add column if not exists chargeitemname_chr varchar(100),
    add column if not exists spec_vchr varchar(100), add column if not exists unit_vchr varchar(20), add column if not exists amount_dec numeric(12,4),
    add column if not exists unitprice_dec numeric(12,4), add column if not exists clacarea_chr varchar(20), add column if not exists createarea_chr varchar(20),
    add column if not exists creatorid_chr varchar(20), add column if not exists createdate_dat timestamp, add column if not exists flag_int numeric(2) default 0,
    add column if not exists itemsrcid_vchr varchar(20), add column if not exists itemsrctype_int numeric(2), add column if not exists dosage_dec numeric(12,4),
    add column if not exists dosageunit_chr varchar(20), add column if not exists singleamount_dec numeric(12,4), add column if not exists itemipinvtype_chr varchar(20),
    add column if not exists ipchargeflg_int numeric(2) default 0;
create sequence if not exists seq_orderexecid;
create table if not exists t_opr_bih_orderexecute (
    orderexecid_chr   varchar(18) not null,
    hjalririaid_chr   varchar(10) not null,
    orderid_chr       varchar(20),
    creatorid_chr     varchar(20),
    creator_chr       varchar(50),
    createdate_dat    timestamp,
    executedate_vchr  varchar(100),
    executetime_int   numeric(5),
    executedays_int   numeric(5),
    ischarge_int      numeric(1) default 0,
    isincept_int      numeric(1) default 0,
    isfirst_int       numeric(1) default 0,
    isrecruit_int     numeric(1) default 0,
    status_int        numeric(2) default 1,
    needconfirm_int   numeric(1) default 0,
    exeareaid_chr     varchar(20),
    exebedid_chr      varchar(20),
    repare_int        numeric(1) default 0,
    serialno_int      numeric(5) default 0,
    autoid_vchr       varchar(20),
    primary key (orderexecid_chr, hjalririaid_chr)
);
create sequence if not exists seq_pchargeid;
create table if not exists t_opr_bih_patientcharge (
    pchargeid_chr      varchar(18) not null,
    hjalririaid_chr    varchar(10) not null,
    primary key (pchargeid_chr, hjalririaid_chr)
);
alter table t_opr_bih_patientcharge add column if not exists patientid_chr varchar(20), add column if not exists registerid_chr varchar(20),
    add column if not exists orderid_chr varchar(20), add column if not exists orderexectype_int numeric(2), add column if not exists orderexecid_chr varchar(18),
    add column if not exists clacarea_chr varchar(20), add column if not exists createarea_chr varchar(20), add column if not exists calccateid_chr varchar(20),
    add column if not exists invcateid_chr varchar(20), add column if not exists chargeitemid_chr varchar(20), add column if not exists chargeitemname_chr varchar(100),
    add column if not exists unit_vchr varchar(20), add column if not exists unitprice_dec numeric(12,4), add column if not exists amount_dec numeric(12,4),
    add column if not exists discount_dec numeric(6,2), add column if not exists ismepay_int numeric(1), add column if not exists createtype_int numeric(2),
    add column if not exists creator_chr varchar(20), add column if not exists create_dat timestamp, add column if not exists status_int numeric(2),
    add column if not exists pstatus_int numeric(2), add column if not exists activator_chr varchar(20), add column if not exists activatetype_int numeric(2),
    add column if not exists isrich_int numeric(1), add column if not exists curareaid_chr varchar(20), add column if not exists curbedid_chr varchar(20),
    add column if not exists doctorid_chr varchar(20), add column if not exists doctor_vchr varchar(50), add column if not exists doctorgroupid_chr varchar(20),
    add column if not exists needconfirm_int numeric(1), add column if not exists spec_vchr varchar(100), add column if not exists chargedoctorid_chr varchar(20),
    add column if not exists chargedoctor_vchr varchar(50), add column if not exists chargedoctorgroupid_chr varchar(20), add column if not exists totalmoney_dec numeric(12,2);

set search_path = public, oracle, pg_catalog;
-- 316 影像诊断工作站 (317 clsSvc_PacsRequired / clsImageReport): report numbers and the report's pictures (PNG and its Base64 text)
create sequence if not exists seq_imagereportid;
create table if not exists imagereport_picture (pictureid varchar(20) not null primary key, reportid varchar(20), indexno numeric(5), picdata bytea,
  picturedata_clob text, pictureflag numeric(2), hjalririaid_chr varchar(10));

-- 员工管理 (027): the employee list shows each employee's insurance doctor code and registration status.
alter table t_bse_employee add column if not exists ins_code_chr varchar(50);
alter table t_bse_employee add column if not exists ins_status   varchar(20);

-- 药库药房公用查询 (svc/Med.Store.StorageCheck.Svc clsMS_Public_Supported_SVC, 269/267/268 clsDcl_Public)
create table if not exists t_aid_medicinetype (
    medicinetypeid_chr     varchar(10) not null,
    hjalririaid_chr        varchar(10) not null,
    medicinetypename_vchr  varchar(100),
    primary key (medicinetypeid_chr, hjalririaid_chr)
);
create table if not exists t_aid_medicinepreptype (
    medicinepreptype_chr       varchar(10) not null,
    hjalririaid_chr            varchar(10) not null,
    medicinepreptypename_vchr  varchar(100),
    flaga_int                  numeric(2) default 0,
    pieceflag_int              numeric(2) default 0,
    primary key (medicinepreptype_chr, hjalririaid_chr)
);
-- 药库账务明细 (平账: status_int 0 未审核, 1 已审核)
create table if not exists t_ms_account_detail (
    seriesid_int     numeric(18) not null,
    hjalririaid_chr  varchar(10) not null,
    storageid_chr    varchar(20),
    medicineid_chr   varchar(20),
    chittyid_vchr    varchar(50),
    amount_int       numeric(18,4),
    status_int       numeric(2) default 0,
    primary key (seriesid_int, hjalririaid_chr)
);
alter table t_ms_storage_detail add column if not exists realgross_int numeric(18,4) default 0;
alter table t_ms_storage_detail add column if not exists status numeric(1) default 1;
alter table t_ms_storage_detail add column if not exists canprovide numeric(1) default 1;
alter table t_ms_storage_detail add column if not exists instorageid_vchr varchar(50);
alter table t_ms_storage_detail add column if not exists lotno_vchr varchar(50);
alter table t_ms_storage_detail add column if not exists validperiod_dat timestamp;
alter table t_ms_storage_detail add column if not exists opunit_vchr varchar(20);
alter table t_ms_storage_detail add column if not exists retailprice_int numeric(18,4);
alter table t_ms_storage_detail add column if not exists callprice_int numeric(18,4);
alter table t_bse_medicine add column if not exists ispoison_chr char(1) default 'F';
alter table t_bse_medicine add column if not exists limitunitprice_mny numeric(14,4);
alter table t_bse_medicine add column if not exists unitprice_mny numeric(14,4);
alter table t_bse_medicine add column if not exists tradeprice_mny numeric(14,4);
alter table t_bse_medicine add column if not exists opchargeflg_int numeric(1) default 0;
alter table t_bse_medicine add column if not exists govpriceflag_int numeric(1) default 0;
alter table t_bse_medicine add column if not exists pricingtype_int numeric(1) default 0;
alter table t_bse_medstore add column if not exists medstoretype_int numeric(2);
alter table t_bse_medstore add column if not exists medicnetype_int numeric(2);
alter table t_bse_medstore add column if not exists urgence_int numeric(1) default 0;

-- 药房台账 (265 clsSVC_UpdateStorage 发药/退药时写; svc/Med.Store.Rpt.Pharmacy.Svc 进销存读): type_int 1 入账(退药), 2 出账(发药)
create sequence if not exists seq_ds_recipeaccount_detail;
create sequence if not exists seq_ds_putmedaccount_detail;
create table if not exists t_ds_recipeaccount_detail (
    seriesid_int numeric(18) not null, hjalririaid_chr varchar(10) not null,
    medicineid_chr varchar(20), medicinename_vchr varchar(200), medicinetypeid_chr varchar(10), medspec_vchr varchar(100),
    drugstoreid_int varchar(20), lotno_vchr varchar(50), validperiod_dat timestamp,
    ipretailprice_int numeric(18,4), opretailprice_int numeric(18,4), ipunit_chr varchar(20), ipamount_int numeric(18,4),
    opamount_int numeric(18,4), opunit_chr varchar(20), ipoldgross_int numeric(18,4), opoldgross_int numeric(18,4),
    type_int numeric(2), state_int numeric(2), isend_int numeric(1) default 0, endipamount_int numeric(18,4), endopamount_int numeric(18,4),
    endipretailprice_int numeric(18,4), endopretailprice_int numeric(18,4), inaccountid_chr varchar(30), inaccountdate_dat timestamp,
    accountid_chr varchar(30), productorid_chr varchar(100), operatedate_dat timestamp, outpatrecipeid_chr varchar(30),
    medseriesid_int numeric(18), operatorid_chr varchar(20), ipavaigross_int numeric(18,4), opavaigross_int numeric(18,4),
    deptid_chr varchar(20), ipalloldgross_int numeric(18,4), opalloldgross_int numeric(18,4),
    primary key (seriesid_int, hjalririaid_chr)
);
create table if not exists t_ds_putmedaccount_detail (
    seriesid_int numeric(18) not null, hjalririaid_chr varchar(10) not null,
    medicineid_chr varchar(20), medicinename_vchr varchar(200), medicinetypeid_chr varchar(10), medspec_vchr varchar(100),
    packqty_dec numeric(12,4), drugstoreid_int varchar(20), lotno_vchr varchar(50), validperiod_dat timestamp,
    ipretailprice_int numeric(18,4), opretailprice_int numeric(18,4), ipunit_chr varchar(20), ipamount_int numeric(18,4),
    opamount_int numeric(18,4), opunit_chr varchar(20), ipoldgross_int numeric(18,4), opoldgross_int numeric(18,4),
    type_int numeric(2), state_int numeric(2), isend_int numeric(1) default 0, endipamount_int numeric(18,4), endopamount_int numeric(18,4),
    endipretailprice_int numeric(18,4), endopretailprice_int numeric(18,4), inaccountid_chr varchar(30), inaccountdate_dat timestamp,
    accountid_chr varchar(30), productorid_chr varchar(100), operatedate_dat timestamp, putmeddetailid_chr varchar(30),
    medseriesid_int numeric(18), operatorid_chr varchar(20), ipavaigross_int numeric(18,4), opavaigross_int numeric(18,4),
    deptid_chr varchar(20), ipalloldgross_int numeric(18,4), opalloldgross_int numeric(18,4),
    primary key (seriesid_int, hjalririaid_chr)
);
alter table t_ds_storage_detail add column if not exists medicinename_vchr varchar(200);
alter table t_ds_storage_detail add column if not exists medspec_vchr varchar(100);
alter table t_ds_storage_detail add column if not exists productorid_chr varchar(100);
alter table t_ds_storage_detail add column if not exists lotno_vchr varchar(50);
alter table t_ds_storage_detail add column if not exists validperiod_dat timestamp;
alter table t_ds_storage_detail add column if not exists opunit_chr varchar(20);
alter table t_ds_storage_detail add column if not exists ipunit_chr varchar(20);
alter table t_ds_storage_detail add column if not exists oprealgross_int numeric(18,4) default 0;
alter table t_ds_storage_detail add column if not exists iprealgross_int numeric(18,4) default 0;
alter table t_ds_storage_detail add column if not exists opavailablegross_num numeric(18,4) default 0;
alter table t_ds_storage_detail add column if not exists opretailprice_int numeric(18,4);
alter table t_ds_storage_detail add column if not exists ipretailprice_int numeric(18,4);


-- 报告类型 (clsLisReportGroupInfo_VO; svc/Lis.Print.Tool.Svc clsLisReportPrintQuery_Serv.m_lngGetReportGroupList): the print tool
-- (dll and class) a report is printed with, its title, paper (cm) and fonts ("字体-大小-样式"); plain name after the VO's fields
create table if not exists t_aid_lis_report_group (
    report_group_id_chr        varchar(20)  not null,
    hjalririaid_chr            varchar(10)  not null,
    report_group_name_vchr     varchar(100),
    print_title_vchr           varchar(200),
    printdll_vchr              varchar(100),
    printclass_vchr            varchar(200),
    useddatawindow_chr         varchar(1) default '0',
    isdefault_group_chr        varchar(1) default '0',
    paperwidth_int             numeric(6,2),
    paperheight_int            numeric(6,2),
    leftmargin_int             numeric(6,2) default 0,
    rightmargin_int            numeric(6,2) default 0,
    tolmargin_int              numeric(6,2) default 0,
    bottommargin_int           numeric(6,2) default 0,
    reporttitlefont_vchr       varchar(50),
    elmenttitlefont_vchr       varchar(50),
    elmentfont_vchr            varchar(50),
    itemtitlefont_vchr         varchar(50),
    itemfont_vchr              varchar(50),
    status_int                 numeric(1) default 0,
    primary key (report_group_id_chr, hjalririaid_chr)
);

set search_path = public, oracle, pg_catalog;
-- 体检报告打印 (327 frmReport -> svc/Pe.Rpt.Svc): the examinee's registration (unit, work type, age, date), the exam record with its
-- conclusion, the item results (t_pe_record_entry, as 327 clsCtl_Report's SQL joins it), the registered item groups, the group summaries
-- (小结) and the work types; names from 312/327 SQL where they name them (t_pe_itemgroup, t_pe_patientitem, t_pe_record_entry), plain otherwise
alter table t_pe_register add column if not exists regdate_dat timestamp, add column if not exists entcode_chr varchar(20),
  add column if not exists entgroupcode_chr varchar(20), add column if not exists wtcode_chr varchar(20), add column if not exists patage_vchr varchar(20);
alter table t_pe_record add column if not exists recordid_int numeric(18), add column if not exists audition_vchr varchar(4000),
  add column if not exists suggestion_vchr varchar(4000), add column if not exists auditorid_chr varchar(20), add column if not exists auditor_vchr varchar(50),
  add column if not exists audidate_dat timestamp;
alter table t_pe_item add column if not exists boldflag_chr varchar(1);
create table if not exists t_pe_record_entry (recordid_int numeric(18) not null, itemid_chr varchar(20) not null, hjalririaid_chr varchar(10) not null,
  groupcode_chr varchar(20), deptid_chr varchar(20), result_vchr varchar(1000), reflower_vchr varchar(50), refupper_vchr varchar(50), hint_vchr varchar(10),
  diporder_int numeric(6), resultdoctid_chr varchar(20), resultdate_dat timestamp, primary key (recordid_int, itemid_chr, hjalririaid_chr));
create table if not exists t_pe_itemgroup (groupcode_chr varchar(20) not null, hjalririaid_chr varchar(10) not null, groupname_vchr varchar(100),
  deptid_chr varchar(20), ordericid varchar(20), primary key (groupcode_chr, hjalririaid_chr));
create table if not exists t_pe_patientitem (regno_chr varchar(20) not null, itemcode_vchr varchar(20) not null, hjalririaid_chr varchar(10) not null,
  primary key (regno_chr, itemcode_vchr, hjalririaid_chr));
create table if not exists t_pe_summary (regno_chr varchar(20) not null, itemcode_vchr varchar(20) not null, hjalririaid_chr varchar(10) not null,
  deptid_chr varchar(20), itemrecord_chr varchar(2000), type_int numeric(2), primary key (regno_chr, itemcode_vchr, hjalririaid_chr));
create table if not exists t_pe_worktype (wtcode_chr varchar(20) not null, hjalririaid_chr varchar(10) not null, wtname_vchr varchar(100),
  primary key (wtcode_chr, hjalririaid_chr));

-- 报告类型的每行图片数 (clsLisReportGroupInfo_VO.m_intImgCountByRow; the print tool divides by it)
alter table t_aid_lis_report_group add column if not exists imgcountbyrow_int numeric(2) default 2;

-- 检验项目的结果类型 (a new result takes its item's type; 2 公式, 3 图形; the report prints the others as rows)
alter table t_bse_lis_check_item add column if not exists resulttype_chr varchar(2) default '1';

-- 药库药房报表的字典 (svc/Med.Store.StorageCheck.Svc clsMS_Public_Supported_SVC)
create table if not exists t_bse_vendor (
    vendorid_chr      varchar(20) not null,
    hjalririaid_chr   varchar(10) not null,
    vendorname_vchr   varchar(200),
    usercode_chr      varchar(30),
    pycode_chr        varchar(50),
    wbcode_chr        varchar(50),
    vendoralias_vchr  varchar(200),
    vendortype_int    numeric(2) default 1,
    primary key (vendorid_chr, hjalririaid_chr)
);
create table if not exists t_ms_medicinetypeset (
    medicinetypesetid_int     numeric(10) not null,
    hjalririaid_chr           varchar(10) not null,
    medicinetypesetname_vchr  varchar(100),
    medicinetypeid_chr        varchar(10) not null,
    primary key (medicinetypesetid_int, medicinetypeid_chr, hjalririaid_chr)
);
create table if not exists t_bse_medicinesort (
    msortcode_vchr   varchar(20) not null,
    hjalririaid_chr  varchar(10) not null,
    msortname_vchr   varchar(100),
    primary key (msortcode_vchr, hjalririaid_chr)
);
alter table t_bse_medicine add column if not exists medicinepreptype_chr varchar(10);

-- outpatient patient registration and registration (305 over Opd.Register.Svc / Opd.Register.Dict.Svc)
set search_path = public, oracle, pg_catalog;
-- outpatient registration (305, Opd.Register.Svc): the patient pay types the registration screens list
alter table t_bse_patientpaytype add column if not exists memo_vchr varchar(100);
alter table t_bse_patientpaytype add column if not exists paylimit_mny numeric(18,2) default 0;
alter table t_bse_patientpaytype add column if not exists payflag_dec numeric(2) default 0;
alter table t_bse_patientpaytype add column if not exists paypercent_dec numeric(10,4) default 100;
alter table t_bse_patientpaytype add column if not exists paytypeno_vchr varchar(20);
alter table t_bse_patientpaytype add column if not exists isusing_num numeric(2) default 1;
alter table t_bse_patientpaytype add column if not exists copayid_chr varchar(10);
alter table t_bse_patientpaytype add column if not exists chargepercent_dec numeric(10,4) default 100;
alter table t_bse_patientpaytype add column if not exists internalflag_int numeric(2) default 0;
alter table t_bse_patientpaytype add column if not exists coalitionrecipeflag_int numeric(2) default 0;
alter table t_bse_patientpaytype add column if not exists bihlimitrate_dec numeric(10,4) default 0;
-- the patient, its index and card columns that the registration's patient save and read-back write and read
alter table t_bse_patient add column if not exists extendid_vchr varchar(100);
alter table t_bse_patient add column if not exists govorgcode_chr varchar(50);
alter table t_bse_patient add column if not exists idcarauthororg_chr varchar(50);
alter table t_bse_patient add column if not exists inpatienttempid_vchr varchar(100);
alter table t_bse_patient add column if not exists isvip_int numeric;
alter table t_bse_patient add column if not exists opdpatientsources_chr varchar(50);
alter table t_bse_patient add column if not exists opfurtherdiag_int numeric;
alter table t_bse_patient add column if not exists opfurtherdiagdate_dat timestamp;
alter table t_bse_patient add column if not exists opfurtherdiagdoct_chr varchar(50);
alter table t_bse_patient add column if not exists optimes_int numeric;
alter table t_bse_patient add column if not exists patientsources_vchr varchar(100);
alter table t_bse_patient add column if not exists registertypeid varchar(100);
alter table t_bse_patient add column if not exists streetinfoid_chr varchar(50);
alter table t_bse_patientcard add column if not exists cellphone_chr varchar(50);
alter table t_bse_patientcard add column if not exists originalstatus_int numeric;
alter table t_bse_patientcardtype add column if not exists cardpsw varchar(100);
alter table t_bse_patientcardtype add column if not exists modify_dat timestamp;
alter table t_bse_patientcardtype add column if not exists paycardstatus_int numeric;
alter table t_bse_patientidx add column if not exists cellphone_chr varchar(50);
alter table t_bse_patientidx add column if not exists chargeid_chr varchar(50);
alter table t_bse_patientidx add column if not exists registerid_chr varchar(50);
alter table t_opr_patientregdetail add column if not exists name_vchr varchar(100);
alter table t_opr_patientregdetail add column if not exists patientid_chr varchar(50);
alter table t_opr_patientregister add column if not exists bespeakdate_dat timestamp;
alter table t_opr_patientregister add column if not exists clinicname_vchr varchar(100);
alter table t_opr_patientregister add column if not exists confirmdate_dat timestamp;
alter table t_opr_patientregister add column if not exists confirmemp_chr varchar(50);
alter table t_opr_patientregister add column if not exists datespace varchar(100);
alter table t_opr_patientregister add column if not exists diagpay_mny numeric;
alter table t_opr_patientregister add column if not exists expertdept_chr varchar(50);
alter table t_opr_patientregister add column if not exists isfavourable_int numeric;
alter table t_opr_patientregister add column if not exists isnurseregister_int numeric;
alter table t_opr_patientregister add column if not exists isselfhelp varchar(100);
alter table t_opr_patientregister add column if not exists isvouchers_int numeric;
alter table t_opr_patientregister add column if not exists lastbalance_dat timestamp;
alter table t_opr_patientregister add column if not exists patientcardid_chr varchar(50);
alter table t_opr_patientregister add column if not exists paytype_int numeric;
alter table t_opr_patientregister add column if not exists planperiod_chr varchar(50);
alter table t_opr_patientregister add column if not exists printemp_chr varchar(50);
alter table t_opr_patientregister add column if not exists pstatus_int numeric;
alter table t_opr_patientregister add column if not exists registerpay_mny numeric;
alter table t_opr_patientregister add column if not exists registertypeid_chr varchar(50);
alter table t_opr_patientregister add column if not exists repprninvono_vchr varchar(100);
alter table t_opr_patientregister add column if not exists reserveid_chr varchar(50);
alter table t_opr_patientregister add column if not exists reservetime_dat timestamp;
alter table t_opr_patientregister add column if not exists seqid_chr varchar(50);
alter table t_opr_patientregister add column if not exists takedoctor_chr varchar(50);
alter table t_opr_patientregister add column if not exists type_chr varchar(50);
create sequence if not exists seq_patientidxid;
create sequence if not exists seq_oppateintregister;
create sequence if not exists seq_waitdiaglistid;
-- the patient's fingerprint and photo (305's patient entry reads them with the patient)
create table if not exists t_bse_patientsign (
    patientid_chr    varchar(20) not null,
    hjalririaid_chr  varchar(10),
    fingerprint_grp  bytea,
    fingerprint_dta  timestamp,
    patientpic_grp   bytea
);
-- a patient's identity numbers per pay type (insurance numbers; 305's patient entry reads and writes them)
create table if not exists t_bse_patientidentityno (
    patientid_chr    varchar(20) not null,
    paytypeid_chr    varchar(10) not null,
    idno_vchr        varchar(50),
    hjalririaid_chr  varchar(10)
);
-- outpatient registration (305): register types, the register charge kinds and each type's fee per pay type
alter table t_bse_registertype add column if not exists registertypeno_vchr varchar(20);
alter table t_bse_registertype add column if not exists memo_vchr varchar(100);
alter table t_bse_registertype add column if not exists isdoctor_num numeric(2) default 0;
alter table t_bse_registertype add column if not exists urgency_int numeric(2) default 0;
create table if not exists t_bse_registerchargetype (
    chargeid_chr      varchar(10)  not null,
    hjalririaid_chr   varchar(10)  not null,
    chargename_chr    varchar(50),
    memo_vchr         varchar(100),
    isusing_num       numeric(1) default 1,
    primary key (chargeid_chr, hjalririaid_chr)
);
create table if not exists t_bse_registerdetail (
    registertypeid_chr varchar(10) not null,
    chargeid_chr       varchar(10) not null,
    paytypeid_chr      varchar(10) not null,
    hjalririaid_chr    varchar(10) not null,
    payment_mny        numeric(12,2) default 0,
    discount_dec       numeric(6,4) default 1,
    primary key (registertypeid_chr, chargeid_chr, paytypeid_chr, hjalririaid_chr)
);
-- the waiting list a registration joins (the doctor's call and the charge screens read it)
create table if not exists t_opr_waitdiaglist (
    waitdiaglistid_chr varchar(18) not null,
    hjalririaid_chr    varchar(10),
    registerid_chr     varchar(18),
    waitdiagdept_chr   varchar(10),
    waitdiagdr_chr     varchar(10),
    order_int          numeric(6),
    registerdate_dat   timestamp,
    pstatus_int        numeric(2),
    registerop_vchr    varchar(10),
    sort_int           numeric(6),
    iscall_int         numeric(2) default 0,
    islate_int         numeric(2) default 0,
    isprior_int        numeric(2) default 0,
    callpatdocid_chr   varchar(10),
    primary key (waitdiaglistid_chr)
);

-- 检验项目的报告名 (253 saves a result under its item's rptno_chr, the name the report prints)
alter table t_bse_lis_check_item add column if not exists rptno_chr varchar(200);

-- the instrument class of a device row (clsLIS_Equip_Base.strData_Analysis_DLL / strData_Analysis_Namespace), by which the
-- acquisition host (stubs/Lis.AcquisitionHost stands in for it) loads the instrument
alter table t_bse_lis_device add column if not exists data_analysis_dll_vchr varchar(100);
alter table t_bse_lis_device add column if not exists data_analysis_namespace_vchr varchar(200);

-- 住院转科/转床记录与明细 (226 clsCharge.m_lngReckoning 出院结算时写入, svc/Ipd.Patient.Rpt.Svc 入院病人一览表的入院科室); 出院结算改写的登记与出院列
create table if not exists t_opr_bih_transfer (
    transferid_chr     varchar(12) not null,
    hjalririaid_chr    varchar(10) not null,
    registerid_chr     varchar(20),
    type_int           numeric(2),
    sourcedeptid_chr   varchar(10),
    sourceareaid_chr   varchar(10),
    sourcebedid_chr    varchar(10),
    targetdeptid_chr   varchar(10),
    targetareaid_chr   varchar(10),
    targetbedid_chr    varchar(10),
    des_vchr           varchar(200),
    operatorid_chr     varchar(10),
    modify_dat         timestamp(0),
    primary key (transferid_chr, hjalririaid_chr)
);
create table if not exists t_opr_bih_transferdetail (
    transferid_vchr    varchar(12) not null,
    hjalririaid_chr    varchar(10) not null,
    registerid_vchr    varchar(20),
    type_int           numeric(2),
    operator_vchr      varchar(10),
    operatedate_dat    timestamp(0),
    sourcedeptid_vchr  varchar(10),
    sourceareaid_vchr  varchar(10),
    sourcebedid_vchr   varchar(10),
    targetdeptid_vchr  varchar(10),
    targetareaid_vchr  varchar(10),
    targetbedid_vchr   varchar(10),
    assigndate_dat     timestamp(0),
    des_vchr           varchar(200),
    primary key (transferid_vchr, hjalririaid_chr)
);
create sequence if not exists seq_opr_bih_transfer;
alter table t_opr_bih_register add column if not exists feestatus_int numeric(2);
alter table t_opr_bih_register add column if not exists operatorid_chr varchar(10);
alter table t_opr_bih_leave add column if not exists hjalririaid_chr varchar(10);
alter table t_opr_bih_leave add column if not exists status_int numeric(1);
alter table t_opr_bih_leave add column if not exists pstatus_int numeric(2);
alter table t_opr_bih_leave add column if not exists operatorid_chr varchar(10);
alter table t_opr_bih_leave add column if not exists modify_dat timestamp(0);
alter table t_opr_bih_leave add column if not exists outdeptid_chr varchar(10);
alter table t_opr_bih_leave add column if not exists outbedid_chr varchar(10);

set search_path = public, oracle, pg_catalog;
-- 体检项目维护 (324 frmItem -> svc/Pe.Dict.Project.Item.Svc): the item's fields as clsItem_VO names them, and the items each new item's
-- diagnosis formulas use (t_pe_formula_entry, plain name)
alter table t_pe_item add column if not exists reflower_vchr varchar(50), add column if not exists refupper_vchr varchar(50),
  add column if not exists refresult_vchr varchar(200), add column if not exists hintlower_vchr varchar(20), add column if not exists hintupper_vchr varchar(20),
  add column if not exists sex_chr varchar(1), add column if not exists imagename_vchr varchar(100), add column if not exists disporder_int numeric(6),
  add column if not exists sefdefcode_vchr varchar(50), add column if not exists instflag_chr varchar(1), add column if not exists repclustype_chr varchar(20),
  add column if not exists recflag_chr varchar(1), add column if not exists prtflag_chr varchar(1), add column if not exists imageflag_chr varchar(1),
  add column if not exists chargeflag_chr varchar(1), add column if not exists price_dec numeric(12,2), add column if not exists peflag_chr varchar(1),
  add column if not exists commname_vchr varchar(200);
create table if not exists t_pe_formula_entry (forcode_vchr varchar(20) not null, itemid_chr varchar(20) not null, hjalririaid_chr varchar(10) not null,
  flag_chr varchar(1), primary key (forcode_vchr, itemid_chr, hjalririaid_chr));

set search_path = public, oracle, pg_catalog;
-- 体检项目维护 (324): new items' abnormal-result conclusions take their codes from this sequence (svc/Pe.Dict.Project.Item.Svc m_strGetMaxDeaCode)
create sequence if not exists seq_pe_deacode;

-- 住院结算 (226 clsCharge 结算写入; svc/Ipd.Charge.Rpt.Svc 公费医疗报表按结算时间与费别读出) 与公费医疗区域 (238 clsPatientSvc.m_lngGetDistrict)
create table if not exists t_opr_bih_charge (
    chargeno_chr     varchar(30) not null,
    hjalririaid_chr  varchar(10) not null,
    registerid_chr   varchar(20),
    paytypeid_chr    varchar(10),
    patienttype_chr  varchar(10),
    totalsum_mny     numeric(14,2),
    sbsum_mny        numeric(14,2),
    acctsum_mny      numeric(14,2),
    discar_mny       numeric(14,2),
    operemp_chr      varchar(10),
    operdate_dat     timestamp(0),
    recflag_int      numeric(1),
    recemp_chr       varchar(10),
    recdate_dat      timestamp(0),
    class_int        numeric(2),
    type_int         numeric(2),
    status_int       numeric(2),
    billno_int       varchar(30),
    areaid_chr       varchar(10),
    primary key (chargeno_chr, hjalririaid_chr)
);
create table if not exists t_aid_prochargesquota (
    pcqcode_vchr     varchar(20) not null,
    pcqname_vchr     varchar(100),
    quotamoney_dec   numeric(14,2),
    flag_int         numeric(1),
    status_int       numeric(1),
    primary key (pcqcode_vchr)
);

-- 门诊发药: 发药队列所含处方 (299 写), 收费时的扣库明细 (293 写); svc/Med.Pharmacy.Svc 按队列号读
create table if not exists t_opr_recipesendentry (
    sid_int             numeric(18) not null,
    outpatrecipeid_chr  varchar(30) not null,
    hjalririaid_chr     varchar(10) not null,
    primary key (sid_int, outpatrecipeid_chr, hjalririaid_chr)
);
create table if not exists t_opr_recipededuct (
    outpatrecipeid_chr  varchar(30) not null,
    medseriesid_int     numeric(18),
    drugstoreid_chr     varchar(20),
    medicineid_chr      varchar(20),
    lotno_vchr          varchar(50),
    chargetype_int      numeric(2),
    opamount_dec        numeric(18,4),
    ipamount_dec        numeric(18,4),
    rowno_vchr          varchar(20),
    storagerackid_chr   varchar(20),
    midamount_dec       numeric(18,4),
    hjalririaid_chr     varchar(10) not null
);

-- the doctor's take-over records of a registration (the registration fee report names the taking doctor from them;
-- rowid stands for Oracle's row address, which that report's query compares)
set search_path = public, oracle, pg_catalog;
create table if not exists t_opr_takediagrec (
    hjalririaid_chr   varchar(10),
    registerid_chr    varchar(18),
    takediagdept_chr  varchar(10),
    rowid             varchar(18)
);
alter table t_opr_takediagrec add column if not exists takediagdr_chr varchar(10);
-- a registration is recorded when it is inserted (the registration reports select by recorddate_dat, which the register insert leaves to the table)
alter table t_opr_patientregister alter column recorddate_dat set default localtimestamp;

set search_path = public, oracle, pg_catalog;
-- 职业工种 (323 frmWorkType -> svc/Pe.Dict.Misc.Svc): the work types' pinyin and wubi codes
alter table t_pe_worktype add column if not exists pycode_vchr varchar(50), add column if not exists wbcode_vchr varchar(50);


-- 外送机构 (252 frmManageOrganization, clsOrg), its items (clsOrgItem) and the samples sent to it (251 住院标本采集 m_lngSaveOrg,
-- 252 标本外送统计); plain names after the grids' columns
create sequence if not exists seq_lis_kh_org;
create table if not exists t_lis_kh_org (
    orgid_vchr                 varchar(20)  not null,
    hjalririaid_vchr           varchar(10)  not null,
    org_name_vchr              varchar(100),
    comment_vchr               varchar(500),
    state_int                  numeric(1) default 1,
    primary key (orgid_vchr, hjalririaid_vchr)
);
create table if not exists t_lis_kh_orgitem (
    orgid_vchr                 varchar(20)  not null,
    itemid_vchr                varchar(20)  not null,
    hjalririaid_vchr           varchar(10)  not null,
    item_name_vchr             varchar(200),
    item_price_vchr            varchar(20),
    primary key (orgid_vchr, itemid_vchr, hjalririaid_vchr)
);
create table if not exists t_lis_kh_orgsample (
    orgid_vchr                 varchar(20)  not null,
    sample_id_chr              varchar(20)  not null,
    hjalririaid_vchr           varchar(10)  not null,
    send_dat                   timestamp default localtimestamp,
    primary key (sample_id_chr, hjalririaid_vchr)
);

-- 自定义表单 (331 界面设计器, svc/Pub.CustomForm.Svc): forms (submit_int 0 saved by their designer, 1 submitted; visible_level_int
-- 0 personal, 1 public, 2 the departments in t_custom_formdept), each page's layout, and form categories.
create table if not exists t_custom_form (
    formid_int         numeric(10) not null,
    hjalririaid_chr    varchar(10) not null,
    formname_vchr      varchar(200),
    empid_chr          varchar(20),
    submit_int         numeric(1) default 0,
    visible_level_int  numeric(1) default 0,
    status_int         numeric(1) default 0,
    position_int       numeric(5) default 0,
    typeid_int         numeric(10),
    deactivedid_chr    varchar(20),
    deactived_dat      timestamp(0),
    primary key (formid_int, hjalririaid_chr)
);
create table if not exists t_custom_formpage (
    formid_int          numeric(10) not null,
    hjalririaid_chr     varchar(10) not null,
    page_int            numeric(5)  not null,
    configuration_vchr  text,
    primary key (formid_int, hjalririaid_chr, page_int)
);
create table if not exists t_custom_formdept (
    formid_int       numeric(10) not null,
    hjalririaid_chr  varchar(10) not null,
    deptid_chr       varchar(10) not null
);
create table if not exists t_custom_formtype (
    typeid_int       numeric(10) not null,
    hjalririaid_chr  varchar(10) not null,
    parentid_int     numeric(10),
    typename_vchr    varchar(100),
    createid_chr     varchar(20),
    primary key (typeid_int, hjalririaid_chr)
);

-- 门诊收费 (289 frmOPCharge / frmOPReckoning over Opd.Charge.Svc, Opd.Base.Svc): the recipe a patient is charged for
-- (t_opr_outpatientrecipe and its six detail tables, as the charge service reads them), the charge, invoice, payment and
-- recipe-relation rows its settlement writes, the pay modes (t_bse_paytype) and each cashier's current invoice number.
set search_path = public, oracle, pg_catalog;
alter table t_opr_outpatientrecipe add column if not exists createdate_dat timestamp;
alter table t_opr_outpatientrecipe add column if not exists diagdept_chr varchar;
alter table t_opr_outpatientrecipe add column if not exists recordemp_chr varchar;
alter table t_opr_outpatientrecipe add column if not exists archtakeflag_int numeric;
alter table t_opr_outpatientrecipe add column if not exists outpatrecipeno_vchr varchar;
alter table t_opr_outpatientrecipe add column if not exists opfurtherdiag_int numeric;
alter table t_opr_outpatientrecipe add column if not exists groupid_chr varchar;
alter table t_opr_outpatientrecipe add column if not exists type_int numeric;
alter table t_opr_outpatientrecipe add column if not exists confirm_int numeric;
alter table t_opr_outpatientrecipe add column if not exists confirmdesc_vchr varchar;
alter table t_opr_outpatientrecipe add column if not exists createtype_int numeric;
alter table t_opr_outpatientrecipe add column if not exists deptmed_int numeric;
alter table t_opr_outpatientrecipe add column if not exists recipeorgdate_dat timestamp;
alter table t_opr_outpatientrecipe add column if not exists wmisused_int numeric;
create table if not exists t_opr_bih_operinvonorecord (hjalririaid_chr varchar(10));
alter table t_opr_bih_operinvonorecord add column if not exists invono_vchr varchar;
alter table t_opr_bih_operinvonorecord add column if not exists operid_chr varchar;
alter table t_opr_bih_operinvonorecord add column if not exists type_int numeric;
create table if not exists t_opr_outpatient_orderdic (hjalririaid_chr varchar(10));
alter table t_opr_outpatient_orderdic add column if not exists orderdicid_chr varchar;
alter table t_opr_outpatient_orderdic add column if not exists sampleid_vchr varchar;
alter table t_opr_outpatient_orderdic add column if not exists checkpartid_vchr varchar;
alter table t_bse_bih_orderdic add column if not exists opexecdept_chr varchar;
alter table t_opr_outpatient_orderdic add column if not exists outpatrecipeid_chr varchar;
alter table t_opr_outpatient_orderdic add column if not exists orderid_int numeric;
alter table t_opr_outpatient_orderdic add column if not exists tableindex_int numeric;
alter table t_opr_outpatient_orderdic add column if not exists orderque_int numeric;
alter table t_opr_outpatient_orderdic add column if not exists orderdicname_vchr varchar;
alter table t_opr_outpatient_orderdic add column if not exists spec_vchr varchar;
alter table t_opr_outpatient_orderdic add column if not exists qty_dec numeric;
alter table t_opr_outpatient_orderdic add column if not exists attachid_vchr varchar;
alter table t_opr_outpatient_orderdic add column if not exists pricemny_dec numeric;
alter table t_opr_outpatient_orderdic add column if not exists totalmny_dec numeric;
alter table t_opr_outpatient_orderdic add column if not exists attachorderid_vchr varchar;
alter table t_opr_outpatient_orderdic add column if not exists attachorderbasenum_dec numeric;
alter table t_opr_outpatient_orderdic add column if not exists usageid_chr varchar;
alter table t_opr_outpatient_orderdic add column if not exists quickflag_int numeric;
alter table t_bse_bih_orderdic add column if not exists lisapplyunitid_chr varchar;
alter table t_bse_bih_orderdic add column if not exists applytypeid_chr varchar;
alter table t_opr_outpatient_orderdic add column if not exists sbbasemny_dec numeric;
alter table t_opr_outpatient_orderdic add column if not exists execdeptid_chr varchar;
alter table t_opr_outpatient_orderdic add column if not exists execdeptname_vchr varchar;
alter table t_opr_outpatient_orderdic add column if not exists billrowno_int numeric;
alter table t_opr_outpatient_orderdic add column if not exists desc_vchr varchar;
create table if not exists t_opr_packagerecipe (hjalririaid_chr varchar(10));
create table if not exists t_opr_packagerecipedetail (hjalririaid_chr varchar(10));
alter table t_opr_packagerecipedetail add column if not exists discount_plan_num numeric;
alter table t_opr_packagerecipe add column if not exists packagedetailid_vchr varchar;
alter table t_opr_packagerecipedetail add column if not exists packagedetailid_vchr varchar;
alter table t_opr_packagerecipe add column if not exists outpatrecipeid_chr varchar;
alter table t_opr_packagerecipedetail add column if not exists itemid_vchr varchar;
alter table t_opr_outpatientrecipe add column if not exists package_type_int numeric;
create table if not exists t_opr_opch_icd10 (hjalririaid_chr varchar(10));
alter table t_opr_opch_icd10 add column if not exists icdcode_vchr varchar;
alter table t_opr_opch_icd10 add column if not exists icdname_vchr varchar;
alter table t_opr_opch_icd10 add column if not exists casehisid_chr varchar;
alter table t_opr_outpatientpwmrecipede add column if not exists itemid_chr varchar;
alter table t_opr_outpatientpwmrecipede add column if not exists unitid_chr varchar;
alter table t_opr_outpatientpwmrecipede add column if not exists tolqty_dec numeric;
alter table t_opr_outpatientpwmrecipede add column if not exists unitprice_mny numeric;
alter table t_opr_outpatientpwmrecipede add column if not exists tolprice_mny numeric;
alter table t_opr_outpatientpwmrecipede add column if not exists rowno_chr varchar;
alter table t_opr_outpatientpwmrecipede add column if not exists usageid_chr varchar;
alter table t_opr_outpatientpwmrecipede add column if not exists freqid_chr varchar;
alter table t_opr_outpatientpwmrecipede add column if not exists qty_dec numeric;
alter table t_opr_outpatientpwmrecipede add column if not exists days_int numeric;
alter table t_opr_outpatientpwmrecipede add column if not exists itemspec_vchr varchar;
alter table t_opr_outpatientpwmrecipede add column if not exists rowno_vchr2 varchar;
alter table t_bse_chargeitem add column if not exists insuranceid_chr varchar;
alter table t_bse_chargeitem add column if not exists selfdefine_int numeric;
alter table t_bse_chargeitem add column if not exists opchargeflg_int numeric;
alter table t_bse_chargeitem add column if not exists itemopcalctype_chr varchar;
alter table t_opr_outpatientpwmrecipede add column if not exists discount_dec numeric;
alter table t_opr_outpatientpwmrecipede add column if not exists hypetest_int numeric;
alter table t_opr_outpatientpwmrecipede add column if not exists attachparentid_vchr varchar;
alter table t_opr_outpatientpwmrecipede add column if not exists attachitembasenum_dec numeric;
alter table t_opr_outpatientpwmrecipede add column if not exists usageparentid_vchr varchar;
alter table t_opr_outpatientpwmrecipede add column if not exists usageitembasenum_dec numeric;
alter table t_opr_outpatientpwmrecipede add column if not exists deptmed_int numeric;
alter table t_opr_outpatientpwmrecipede add column if not exists execdeptid_chr varchar;
alter table t_opr_outpatientpwmrecipede add column if not exists execdeptname_vchr varchar;
alter table t_opr_outpatientpwmrecipede add column if not exists billrowno_int numeric;
alter table t_opr_outpatientpwmrecipede add column if not exists unittype_int numeric;
alter table t_opr_outpatientpwmrecipede add column if not exists unitscale_dec numeric;
alter table t_opr_outpatientpwmrecipede add column if not exists inhjalririausetimes_dec numeric;
alter table t_bse_chargeitem add column if not exists ybself_scale varchar;
alter table t_opr_outpatientpwmrecipede add column if not exists ispatientmed_int numeric;
alter table t_opr_outpatientpwmrecipede add column if not exists hjalririaid_chr varchar;
create table if not exists t_opr_outpatientcmrecipede (hjalririaid_chr varchar(10));
alter table t_opr_outpatientcmrecipede add column if not exists itemid_chr varchar;
alter table t_opr_outpatientcmrecipede add column if not exists outpatrecipeid_chr varchar;
alter table t_opr_outpatientcmrecipede add column if not exists unitid_chr varchar;
alter table t_opr_outpatientcmrecipede add column if not exists min_qty_dec numeric;
alter table t_opr_outpatientcmrecipede add column if not exists unitprice_mny numeric;
alter table t_opr_outpatientcmrecipede add column if not exists tolprice_mny numeric;
alter table t_opr_outpatientcmrecipede add column if not exists rowno_chr varchar;
alter table t_opr_outpatientcmrecipede add column if not exists usageid_chr varchar;
alter table t_opr_outpatientcmrecipede add column if not exists sumusage_vchr varchar;
alter table t_opr_outpatientcmrecipede add column if not exists rowno_vchr2 varchar;
alter table t_opr_outpatientcmrecipede add column if not exists times_int numeric;
alter table t_opr_outpatientcmrecipede add column if not exists discount_dec numeric;
alter table t_opr_outpatientcmrecipede add column if not exists usagedetail_vchr varchar;
alter table t_opr_outpatientcmrecipede add column if not exists attachparentid_vchr varchar;
alter table t_opr_outpatientcmrecipede add column if not exists attachitembasenum_dec numeric;
alter table t_opr_outpatientcmrecipede add column if not exists usageparentid_vchr varchar;
alter table t_opr_outpatientcmrecipede add column if not exists usageitembasenum_dec numeric;
alter table t_opr_outpatientcmrecipede add column if not exists deptmed_int numeric;
alter table t_opr_outpatientcmrecipede add column if not exists execdeptid_chr varchar;
alter table t_opr_outpatientcmrecipede add column if not exists execdeptname_vchr varchar;
alter table t_opr_outpatientcmrecipede add column if not exists billrowno_int numeric;
create table if not exists t_opr_outpatientchkrecipede (hjalririaid_chr varchar(10));
alter table t_opr_outpatientchkrecipede add column if not exists itemid_chr varchar;
alter table t_opr_outpatientchkrecipede add column if not exists outpatrecipeid_chr varchar;
alter table t_opr_outpatientchkrecipede add column if not exists itemunit_vchr varchar;
alter table t_opr_outpatientchkrecipede add column if not exists qty_dec numeric;
alter table t_opr_outpatientchkrecipede add column if not exists price_mny numeric;
alter table t_opr_outpatientchkrecipede add column if not exists tolprice_mny numeric;
alter table t_opr_outpatientchkrecipede add column if not exists rowno_chr varchar;
alter table t_opr_outpatientchkrecipede add column if not exists itemname_vchr varchar;
alter table t_opr_outpatientchkrecipede add column if not exists itemspec_vchr varchar;
alter table t_opr_outpatientchkrecipede add column if not exists discount_dec numeric;
alter table t_opr_outpatientchkrecipede add column if not exists attachid_vchr varchar;
alter table t_opr_outpatientchkrecipede add column if not exists itemusagedetail_vchr varchar;
alter table t_opr_outpatientchkrecipede add column if not exists attachparentid_vchr varchar;
alter table t_opr_outpatientchkrecipede add column if not exists attachitembasenum_dec numeric;
alter table t_opr_outpatientchkrecipede add column if not exists usageparentid_vchr varchar;
alter table t_opr_outpatientchkrecipede add column if not exists usageitembasenum_dec numeric;
alter table t_opr_outpatientchkrecipede add column if not exists deptmed_int numeric;
alter table t_opr_outpatientchkrecipede add column if not exists orderid_vchr varchar;
alter table t_opr_outpatientchkrecipede add column if not exists orderbasenum_dec numeric;
alter table t_opr_outpatientchkrecipede add column if not exists execdeptid_chr varchar;
alter table t_opr_outpatientchkrecipede add column if not exists execdeptname_vchr varchar;
alter table t_opr_outpatientchkrecipede add column if not exists billrowno_int numeric;
create table if not exists t_opr_outpatienttestrecipede (hjalririaid_chr varchar(10));
alter table t_opr_outpatienttestrecipede add column if not exists itemid_chr varchar;
alter table t_opr_outpatienttestrecipede add column if not exists outpatrecipeid_chr varchar;
alter table t_opr_outpatienttestrecipede add column if not exists itemunit_vchr varchar;
alter table t_opr_outpatienttestrecipede add column if not exists qty_dec numeric;
alter table t_opr_outpatienttestrecipede add column if not exists price_mny numeric;
alter table t_opr_outpatienttestrecipede add column if not exists tolprice_mny numeric;
alter table t_opr_outpatienttestrecipede add column if not exists rowno_chr varchar;
alter table t_opr_outpatienttestrecipede add column if not exists usageid_chr varchar;
alter table t_opr_outpatienttestrecipede add column if not exists itemname_vchr varchar;
alter table t_opr_outpatienttestrecipede add column if not exists itemspec_vchr varchar;
alter table t_opr_outpatienttestrecipede add column if not exists discount_dec numeric;
alter table t_opr_outpatienttestrecipede add column if not exists attachid_vchr varchar;
alter table t_opr_outpatienttestrecipede add column if not exists itemusagedetail_vchr varchar;
alter table t_opr_outpatienttestrecipede add column if not exists attachparentid_vchr varchar;
alter table t_opr_outpatienttestrecipede add column if not exists attachitembasenum_dec numeric;
alter table t_opr_outpatienttestrecipede add column if not exists usageparentid_vchr varchar;
alter table t_opr_outpatienttestrecipede add column if not exists usageitembasenum_dec numeric;
alter table t_opr_outpatienttestrecipede add column if not exists deptmed_int numeric;
alter table t_opr_outpatienttestrecipede add column if not exists orderid_vchr varchar;
alter table t_opr_outpatienttestrecipede add column if not exists orderbasenum_dec numeric;
alter table t_opr_outpatienttestrecipede add column if not exists execdeptid_chr varchar;
alter table t_opr_outpatienttestrecipede add column if not exists execdeptname_vchr varchar;
alter table t_opr_outpatienttestrecipede add column if not exists billrowno_int numeric;
create table if not exists t_opr_outpatientothrecipede (hjalririaid_chr varchar(10));
alter table t_opr_outpatientothrecipede add column if not exists itemid_chr varchar;
alter table t_opr_outpatientothrecipede add column if not exists outpatrecipeid_chr varchar;
alter table t_opr_outpatientothrecipede add column if not exists itemunit_vchr varchar;
alter table t_opr_outpatientothrecipede add column if not exists qty_dec numeric;
alter table t_opr_outpatientothrecipede add column if not exists unitprice_mny numeric;
alter table t_opr_outpatientothrecipede add column if not exists tolprice_mny numeric;
alter table t_opr_outpatientothrecipede add column if not exists rowno_chr varchar;
alter table t_opr_outpatientothrecipede add column if not exists itemname_vchr varchar;
alter table t_opr_outpatientothrecipede add column if not exists itemspec_vchr varchar;
alter table t_opr_outpatientothrecipede add column if not exists discount_dec numeric;
alter table t_opr_outpatientothrecipede add column if not exists attachid_vchr varchar;
alter table t_opr_outpatientothrecipede add column if not exists itemusagedetail_vchr varchar;
alter table t_opr_outpatientothrecipede add column if not exists attachparentid_vchr varchar;
alter table t_opr_outpatientothrecipede add column if not exists attachitembasenum_dec numeric;
alter table t_opr_outpatientothrecipede add column if not exists usageparentid_vchr varchar;
alter table t_opr_outpatientothrecipede add column if not exists usageitembasenum_dec numeric;
alter table t_opr_outpatientothrecipede add column if not exists deptmed_int numeric;
alter table t_opr_outpatientothrecipede add column if not exists execdeptid_chr varchar;
alter table t_opr_outpatientothrecipede add column if not exists execdeptname_vchr varchar;
alter table t_opr_outpatientothrecipede add column if not exists billrowno_int numeric;
alter table t_opr_outpatientothrecipede add column if not exists defaultchargeitem_int numeric;
create table if not exists t_opr_outpatientopsrecipede (hjalririaid_chr varchar(10));
alter table t_opr_outpatientopsrecipede add column if not exists itemid_chr varchar;
alter table t_opr_outpatientopsrecipede add column if not exists outpatrecipeid_chr varchar;
alter table t_opr_outpatientopsrecipede add column if not exists itemunit_vchr varchar;
alter table t_opr_outpatientopsrecipede add column if not exists qty_dec numeric;
alter table t_opr_outpatientopsrecipede add column if not exists price_mny numeric;
alter table t_opr_outpatientopsrecipede add column if not exists tolprice_mny numeric;
alter table t_opr_outpatientopsrecipede add column if not exists rowno_chr varchar;
alter table t_opr_outpatientopsrecipede add column if not exists usageid_chr varchar;
alter table t_opr_outpatientopsrecipede add column if not exists itemname_vchr varchar;
alter table t_opr_outpatientopsrecipede add column if not exists itemspec_vchr varchar;
alter table t_opr_outpatientopsrecipede add column if not exists discount_dec numeric;
alter table t_opr_outpatientopsrecipede add column if not exists attachid_vchr varchar;
alter table t_opr_outpatientopsrecipede add column if not exists itemusagedetail_vchr varchar;
alter table t_opr_outpatientopsrecipede add column if not exists attachparentid_vchr varchar;
alter table t_opr_outpatientopsrecipede add column if not exists attachitembasenum_dec numeric;
alter table t_opr_outpatientopsrecipede add column if not exists usageparentid_vchr varchar;
alter table t_opr_outpatientopsrecipede add column if not exists usageitembasenum_dec numeric;
alter table t_opr_outpatientopsrecipede add column if not exists deptmed_int numeric;
alter table t_opr_outpatientopsrecipede add column if not exists orderid_vchr varchar;
alter table t_opr_outpatientopsrecipede add column if not exists orderbasenum_dec numeric;
alter table t_opr_outpatientopsrecipede add column if not exists execdeptid_chr varchar;
alter table t_opr_outpatientopsrecipede add column if not exists execdeptname_vchr varchar;
alter table t_opr_outpatientopsrecipede add column if not exists billrowno_int numeric;
create table if not exists t_bse_paytype (paytypeid_vchr varchar(10) not null primary key, paytype_vchr varchar(50), status_int numeric(1) default 1);
create table if not exists t_opr_outpatientrecipeinv (hjalririaid_chr varchar(10));
alter table t_opr_outpatientrecipeinv add column if not exists invoiceno_vchr varchar;
create table if not exists t_opr_reciperelation (hjalririaid_chr varchar(10));
alter table t_opr_reciperelation add column if not exists seqid varchar;
alter table t_opr_reciperelation add column if not exists outpatrecipeid_chr varchar;
create table if not exists t_opr_takediagrec (hjalririaid_chr varchar(10));
alter table t_opr_takediagrec add column if not exists registerid_chr varchar;
alter table t_opr_takediagrec add column if not exists takediagdept_chr varchar;
alter table t_opr_takediagrec add column if not exists rowid varchar;
alter table t_opr_reciperelation add column if not exists chargeno_chr varchar;
alter table t_opr_reciperelation add column if not exists mcflag_int numeric;
alter table t_opr_outpatientrecipe add column if not exists rowid varchar;
alter table t_opr_outpatientrecipe add column if not exists barcode_chr varchar;
alter table t_opr_outpatientrecipe add column if not exists ishjalririarecipe varchar;
alter table t_opr_outpatientrecipe add column if not exists paymentpointtime_dat timestamp;
alter table t_opr_outpatientrecipe add column if not exists operatedept_chr varchar;
alter table t_opr_outpatientrecipe add column if not exists manualcorrectionflag_int numeric;
alter table t_opr_outpatientrecipe add column if not exists sysdate timestamp;
alter table t_opr_outpatientrecipe add column if not exists b varchar;
create table if not exists t_opr_medrecipesend (hjalririaid_chr varchar(10));
alter table t_opr_medrecipesend add column if not exists outpatrecipeid_chr varchar;
alter table t_opr_medrecipesend add column if not exists recipetype_int numeric;
alter table t_opr_medrecipesend add column if not exists medstoreid_chr varchar;
alter table t_opr_medrecipesend add column if not exists windowid_chr varchar;
alter table t_opr_medrecipesend add column if not exists pstatus_int numeric;
alter table t_opr_medrecipesend add column if not exists senddate_dat timestamp;
alter table t_opr_medrecipesend add column if not exists sendemp_chr varchar;
alter table t_opr_medrecipesend add column if not exists sendwindowid varchar;
create table if not exists t_opr_oprecipeitemde (hjalririaid_chr varchar(10));
alter table t_opr_oprecipeitemde add column if not exists outpatrecipeid_chr varchar;
alter table t_opr_oprecipeitemde add column if not exists itemid_chr varchar;
alter table t_opr_oprecipeitemde add column if not exists qty_dec numeric;
alter table t_opr_oprecipeitemde add column if not exists unitid_chr varchar;
alter table t_opr_oprecipeitemde add column if not exists price_mny numeric;
alter table t_opr_oprecipeitemde add column if not exists tolprice_mny numeric;
alter table t_opr_oprecipeitemde add column if not exists discount_dec numeric;
alter table t_opr_oprecipeitemde add column if not exists recipetype_int numeric;
alter table t_opr_oprecipeitemde add column if not exists execdeptid_chr varchar;
alter table t_opr_oprecipeitemde add column if not exists billrowno_int numeric;
alter table t_opr_oprecipeitemde add column if not exists unittype_int numeric;
alter table t_opr_oprecipeitemde add column if not exists unitscale_dec numeric;
alter table t_opr_oprecipeitemde add column if not exists ispatientmed_int numeric;
alter table t_opr_outpatientpwmrecipede add column if not exists outpatrecipedeid_chr varchar;
alter table t_opr_outpatientpwmrecipede add column if not exists medstoreid_chr varchar;
alter table t_opr_outpatientpwmrecipede add column if not exists windowid_chr varchar;
alter table t_opr_outpatientpwmrecipede add column if not exists showtype_chr varchar;
alter table t_opr_outpatientpwmrecipede add column if not exists base_discount_dec numeric;
alter table t_opr_outpatientpwmrecipede add column if not exists marketing_discount_dec numeric;
alter table t_opr_outpatientcmrecipede add column if not exists outpatrecipedeid_chr varchar;
alter table t_opr_outpatientcmrecipede add column if not exists medstoreid_chr varchar;
alter table t_opr_outpatientcmrecipede add column if not exists windowid_chr varchar;
alter table t_opr_outpatientcmrecipede add column if not exists qty_dec numeric;
alter table t_opr_outpatientcmrecipede add column if not exists itemname_vchr varchar;
alter table t_opr_outpatientcmrecipede add column if not exists itemspec_vchr varchar;
alter table t_opr_outpatientcmrecipede add column if not exists base_discount_dec numeric;
alter table t_opr_outpatientcmrecipede add column if not exists marketing_discount_dec numeric;
alter table t_opr_outpatientchkrecipede add column if not exists outpatrecipedeid_chr varchar;
alter table t_opr_outpatientchkrecipede add column if not exists medstoreid_chr varchar;
alter table t_opr_outpatientchkrecipede add column if not exists windowid_chr varchar;
alter table t_opr_outpatientchkrecipede add column if not exists base_discount_dec numeric;
alter table t_opr_outpatientchkrecipede add column if not exists marketing_discount_dec numeric;
alter table t_opr_outpatienttestrecipede add column if not exists outpatrecipedeid_chr varchar;
alter table t_opr_outpatienttestrecipede add column if not exists medstoreid_chr varchar;
alter table t_opr_outpatienttestrecipede add column if not exists windowid_chr varchar;
alter table t_opr_outpatienttestrecipede add column if not exists base_discount_dec numeric;
alter table t_opr_outpatienttestrecipede add column if not exists marketing_discount_dec numeric;
alter table t_opr_outpatientopsrecipede add column if not exists outpatrecipedeid_chr varchar;
alter table t_opr_outpatientopsrecipede add column if not exists medstoreid_chr varchar;
alter table t_opr_outpatientopsrecipede add column if not exists windowid_chr varchar;
alter table t_opr_outpatientopsrecipede add column if not exists base_discount_dec numeric;
alter table t_opr_outpatientopsrecipede add column if not exists marketing_discount_dec numeric;
alter table t_opr_outpatientothrecipede add column if not exists unitid_chr varchar;
alter table t_opr_outpatientothrecipede add column if not exists outpatrecipedeid_chr varchar;
alter table t_opr_outpatientothrecipede add column if not exists medstoreid_chr varchar;
alter table t_opr_outpatientothrecipede add column if not exists windowid_chr varchar;
alter table t_opr_outpatientothrecipede add column if not exists base_discount_dec numeric;
alter table t_opr_outpatientothrecipede add column if not exists marketing_discount_dec numeric;
create table if not exists t_opr_charge (hjalririaid_chr varchar(10));
alter table t_opr_charge add column if not exists chargeno_chr varchar;
alter table t_opr_charge add column if not exists patientid_chr varchar;
alter table t_opr_charge add column if not exists paytypeid_chr varchar;
alter table t_opr_charge add column if not exists totalsum_mny numeric;
alter table t_opr_charge add column if not exists sbsum_mny numeric;
alter table t_opr_charge add column if not exists acctsum_mny numeric;
alter table t_opr_charge add column if not exists operemp_chr varchar;
alter table t_opr_charge add column if not exists operdate_dat timestamp;
alter table t_opr_charge add column if not exists recflag_int numeric;
alter table t_opr_charge add column if not exists recemp_chr varchar;
alter table t_opr_charge add column if not exists recdate_dat timestamp;
alter table t_opr_charge add column if not exists type_int numeric;
alter table t_opr_charge add column if not exists status_int numeric;
alter table t_opr_charge add column if not exists doctorid_chr varchar;
alter table t_opr_charge add column if not exists deptid_chr varchar;
alter table t_opr_charge add column if not exists groupid_chr varchar;
alter table t_opr_charge add column if not exists ybtype_vchr varchar;
alter table t_opr_charge add column if not exists loveheartacctsum_mny numeric;
alter table t_opr_charge add column if not exists arrearagesum_mny numeric;
alter table t_opr_charge add column if not exists flag_int numeric;
alter table t_opr_charge add column if not exists sysdate timestamp;
create table if not exists t_opr_chargedefinv (hjalririaid_chr varchar(10));
alter table t_opr_chargedefinv add column if not exists chargeno_chr varchar;
alter table t_opr_chargedefinv add column if not exists invoiceno_vchr varchar;
alter table t_opr_outpatientrecipeinv add column if not exists outpatrecipeid_chr varchar;
alter table t_opr_outpatientrecipeinv add column if not exists invdate_dat timestamp;
alter table t_opr_outpatientrecipeinv add column if not exists acctsum_mny numeric;
alter table t_opr_outpatientrecipeinv add column if not exists sbsum_mny numeric;
alter table t_opr_outpatientrecipeinv add column if not exists opremp_chr varchar;
alter table t_opr_outpatientrecipeinv add column if not exists recordemp_chr varchar;
alter table t_opr_outpatientrecipeinv add column if not exists recorddate_dat timestamp;
alter table t_opr_outpatientrecipeinv add column if not exists status_int numeric;
alter table t_opr_outpatientrecipeinv add column if not exists seqid_chr varchar;
alter table t_opr_outpatientrecipeinv add column if not exists totalsum_mny numeric;
alter table t_opr_outpatientrecipeinv add column if not exists paytype_int numeric;
alter table t_opr_outpatientrecipeinv add column if not exists patientid_chr varchar;
alter table t_opr_outpatientrecipeinv add column if not exists patientname_chr varchar;
alter table t_opr_outpatientrecipeinv add column if not exists deptid_chr varchar;
alter table t_opr_outpatientrecipeinv add column if not exists deptname_chr varchar;
alter table t_opr_outpatientrecipeinv add column if not exists doctorid_chr varchar;
alter table t_opr_outpatientrecipeinv add column if not exists doctorname_chr varchar;
alter table t_opr_outpatientrecipeinv add column if not exists confirmemp_chr varchar;
alter table t_opr_outpatientrecipeinv add column if not exists paytypeid_chr varchar;
alter table t_opr_outpatientrecipeinv add column if not exists internalflag_int numeric;
alter table t_opr_outpatientrecipeinv add column if not exists baseseqid_chr varchar;
alter table t_opr_outpatientrecipeinv add column if not exists groupid_chr varchar;
alter table t_opr_outpatientrecipeinv add column if not exists confirmdeptid_chr varchar;
alter table t_opr_outpatientrecipeinv add column if not exists split_int numeric;
alter table t_opr_outpatientrecipeinv add column if not exists medsendwininfo_vchr varchar;
alter table t_opr_outpatientrecipeinv add column if not exists loveheartacctsum_mny numeric;
alter table t_opr_outpatientrecipeinv add column if not exists freemedicalno_vchr varchar;
alter table t_opr_outpatientrecipeinv add column if not exists yhqdk_mny numeric;
alter table t_opr_outpatientrecipeinv add column if not exists jfdk_mny numeric;
alter table t_opr_outpatientrecipeinv add column if not exists zkdk_mny numeric;
alter table t_opr_outpatientrecipeinv add column if not exists yjdk_mny numeric;
alter table t_opr_outpatientrecipeinv add column if not exists card_mny numeric;
create table if not exists t_opr_outpatientrecipeinvde (hjalririaid_chr varchar(10));
alter table t_opr_outpatientrecipeinvde add column if not exists itemcatid_chr varchar;
alter table t_opr_outpatientrecipeinvde add column if not exists tolfee_mny numeric;
alter table t_opr_outpatientrecipeinvde add column if not exists invoiceno_vchr varchar;
alter table t_opr_outpatientrecipeinvde add column if not exists seqid_chr varchar;
alter table t_opr_outpatientrecipeinvde add column if not exists sbsum_mny numeric;
create table if not exists t_opr_outpatientrecipesumde (hjalririaid_chr varchar(10));
alter table t_opr_outpatientrecipesumde add column if not exists itemcatid_chr varchar;
alter table t_opr_outpatientrecipesumde add column if not exists tolfee_mny numeric;
alter table t_opr_outpatientrecipesumde add column if not exists invoiceno_vchr varchar;
alter table t_opr_outpatientrecipesumde add column if not exists seqid_chr varchar;
alter table t_opr_outpatientrecipesumde add column if not exists sbsum_mny numeric;
alter table t_opr_outpatientrecipesumde add column if not exists chargeno_chr varchar;
alter table t_opr_outpatientrecipesumde add column if not exists deptid_chr varchar;
alter table t_opr_outpatientrecipesumde add column if not exists loveheartacctsum_mny numeric;
create table if not exists t_opr_payment (hjalririaid_chr varchar(10));
alter table t_opr_payment add column if not exists chargeno_vchr varchar;
alter table t_opr_payment add column if not exists paytype_int numeric;
alter table t_opr_payment add column if not exists paycardtype_int numeric;
alter table t_opr_payment add column if not exists paycardno_vchr varchar;
alter table t_opr_payment add column if not exists paysum_mny numeric;
alter table t_opr_payment add column if not exists refusum_mny numeric;
create table if not exists t_opr_chargecat_plus (hjalririaid_chr varchar(10));
alter table t_opr_chargecat_plus add column if not exists chargeno_chr varchar;
alter table t_opr_chargecat_plus add column if not exists itemcatid_chr varchar;
alter table t_opr_chargecat_plus add column if not exists totalsum_mny numeric;
alter table t_opr_chargecat_plus add column if not exists acctsum_mny numeric;
alter table t_opr_chargecat_plus add column if not exists medoverstepflag_int numeric;
create sequence if not exists seq_barcode;
create sequence if not exists seq_recipeid;
create table if not exists t_mid_lis_appinfo (hjalririaid_chr varchar(10));
alter table t_mid_lis_appinfo add column if not exists sourceitemid_vchr varchar;
alter table t_mid_lis_appinfo add column if not exists status_int numeric;
alter table t_mid_lis_appinfo add column if not exists charges_int numeric;
alter table t_opr_bih_operinvonorecord add column if not exists usedate_dat timestamp;
create table if not exists t_bse_defchargecat (hjalririaid_chr varchar(10));
alter table t_bse_defchargecat add column if not exists scope_chr varchar;
alter table t_bse_defchargecat add column if not exists catid_chr varchar;
alter table t_bse_defchargecat add column if not exists catname_vchr varchar;
alter table t_bse_defchargecat add column if not exists type_int numeric;
alter table t_bse_defchargecat add column if not exists compexp_vchr varchar;
alter table t_bse_defchargecat add column if not exists dispctl_vchr varchar;
alter table t_bse_defchargecat add column if not exists prtclt_vchr varchar;
alter table t_bse_defchargecat add column if not exists status_int numeric;
alter table t_bse_defchargecat add column if not exists prtlabelflag_int numeric;
alter table t_opr_outpatientrecipeinv add column if not exists balanceemp_chr varchar;
alter table t_opr_outpatientrecipeinv add column if not exists balance_dat timestamp;
alter table t_opr_outpatientrecipeinv add column if not exists balanceflag_int numeric;

set search_path = public, oracle, pg_catalog;
-- 体检单位 (323 frmEnterprise -> svc/Pe.Dict.Misc.Svc): the examination series each unit chooses, and its default one (plain name)
create table if not exists t_pe_entseries (entcode_chr varchar(20) not null, sercode_chr varchar(20) not null, hjalririaid_chr varchar(10) not null,
  classcode_int numeric(4), defaultflag_int numeric(1), primary key (entcode_chr, sercode_chr, hjalririaid_chr));

-- 报表分组 (055 报表分组维护写入; 224 与 svc/Ipd.Charge.Rpt.Svc 的住院报表按分组汇总费用: 分组含的核算分类 typeid_chr = 费用的 calccateid_chr)
create table if not exists t_aid_rpt_def (
    rptid_chr        varchar(10) not null,
    hjalririaid_chr  varchar(10) not null,
    rptname_chr      varchar(100),
    flag_int         numeric(2),
    primary key (rptid_chr, hjalririaid_chr)
);
create table if not exists t_aid_rpt_gop_def (
    rptid_chr        varchar(10) not null,
    groupid_chr      varchar(10) not null,
    hjalririaid_chr  varchar(10) not null,
    groupname_chr    varchar(100),
    type_vchr        varchar(20),
    primary key (rptid_chr, groupid_chr, hjalririaid_chr)
);
create table if not exists t_aid_rpt_gop_rla (
    rptid_chr        varchar(10) not null,
    groupid_chr      varchar(10) not null,
    typeid_chr       varchar(20) not null,
    hjalririaid_chr  varchar(10) not null,
    flag_int         numeric(2),
    primary key (rptid_chr, groupid_chr, typeid_chr, hjalririaid_chr)
);


-- 标本入库 (251 frmLisSampleInventory): a storage batch with its barcode and the samples in it (clsSample_Inventory_VO);
-- status_int 1 once 254's 批量核收 has received the sample; plain names after the grids' columns
create sequence if not exists seq_lis_inventory;
create table if not exists t_opr_lis_sample_inventory (
    inven_barcode_vchr         varchar(30)  not null,
    hjalririaid_chr            varchar(10)  not null,
    operator_id_chr            varchar(20),
    creat_date                 timestamp default localtimestamp,
    primary key (inven_barcode_vchr, hjalririaid_chr)
);
create table if not exists t_opr_lis_sample_inventory_detail (
    inven_barcode_vchr         varchar(30)  not null,
    sample_barcode_vchr        varchar(30)  not null,
    hjalririaid_chr            varchar(10)  not null,
    patient_name_vchr          varchar(100),
    status_int                 numeric(1) default 0,
    primary key (inven_barcode_vchr, sample_barcode_vchr, hjalririaid_chr)
);


-- 手术间 (Ana.Base.CommonInfo.Svc clsOPRoomSvc; idflag_int: 院区, 3 = 三号院区), the signers of a requisition
-- (t_ana_sign, named by 224's SQL: sequenceid_int = t_ana_requisition.signsequence_int, tag_chr = the sign's control name), the
-- anaesthesia ID each requisition carries (clsOperation.m_intAnasthesiaID, the key of its anaesthesia record).
set search_path = public, oracle, pg_catalog;
create table if not exists t_ana_oproom (
    roomid_chr        varchar(10)  not null,
    hjalririaid_chr   varchar(10)  not null,
    roomname_vchr     varchar(50),
    machineid_chr     varchar(50),
    idflag_int        numeric(2)   default 0,
    status_int        numeric(1)   default 1,
    primary key (roomid_chr, hjalririaid_chr)
);
create table if not exists t_ana_sign (
    sequenceid_int    numeric(18)  not null,
    hjalririaid_chr   varchar(10)  not null,
    tag_chr           varchar(50)  not null,
    employeeid_chr    varchar(10)  not null,
    employeename_chr  varchar(50),
    primary key (sequenceid_int, hjalririaid_chr, tag_chr, employeeid_chr)
);
create sequence if not exists seq_ana_sign;
create sequence if not exists seq_ana_anaesthesiaid;
alter table t_ana_requisition add column if not exists anaesthesiaid_int numeric(10);


-- 申请单与仪器样本 under the name and columns 278's SQL gives it (t_opr_lis_device_relation; hjalririaid_chr added for the
-- screens' queries)
create table if not exists t_opr_lis_device_relation (
    application_id_chr         varchar(20)  not null,
    deviceid_chr               varchar(20)  not null,
    device_sampleid_chr        varchar(50)  not null,
    check_dat                  timestamp,
    status_int                 numeric(2) default 1,
    seq_id_device_chr          varchar(20),
    import_req_int             bigint,
    hjalririaid_chr            varchar(10),
    primary key (application_id_chr, deviceid_chr, device_sampleid_chr)
);


-- the anaesthesia record and its collection setting (clsAnaesthesiaRecord, clsParamSetting), kept whole per anaesthesia ID as the
-- value object's binary serialization in base64 (recordtype_vchr: its class name); the current state of each operating room
-- (clsAna_OpRoom_CurrentStateValue); the monitor parameters the record's curves and manual input use (m_lngQueryAnaParm).
set search_path = public, oracle, pg_catalog;
create table if not exists t_ana_recordcontent (
    anaesthesiaid_int   numeric(10)  not null,
    hjalririaid_chr     varchar(10)  not null,
    recordtype_vchr     varchar(50)  not null,
    patientid_chr       varchar(20),
    registerid_chr      varchar(20),
    opendate_dat        timestamp(0),
    createdate_dat      timestamp(0),
    enddate_dat         timestamp(0),
    status_int          numeric(2)   default 0,
    createuserid_chr    varchar(10),
    content_txt         text,
    primary key (anaesthesiaid_int, hjalririaid_chr, recordtype_vchr)
);
create table if not exists t_ana_oproomstate (
    roomid_chr          varchar(10)  not null,
    hjalririaid_chr     varchar(10)  not null,
    anaesthesiaid_int   numeric(10),
    status_int          numeric(2)   default 0,
    patientid_chr       varchar(20),
    inpatientid_chr     varchar(20),
    inpatientdate_dat   timestamp(0),
    registerid_chr      varchar(20),
    opendate_dat        timestamp(0),
    createdate_dat      timestamp(0),
    operatorid_chr      varchar(10),
    monitorip_vchr      varchar(50),
    autorr_int          numeric(2),
    primary key (roomid_chr, hjalririaid_chr)
);
create table if not exists t_ana_monitorparam (
    param_id            varchar(20)  not null,
    hjalririaid_chr     varchar(10)  not null,
    paramchinesedesc    varchar(50),
    paramenglishdesc    varchar(50),
    shortdesc           varchar(20),
    paramcolor          varchar(20),
    maxscale            numeric(6),
    minscale            numeric(6),
    status_int          numeric(1)   default 1,
    primary key (param_id, hjalririaid_chr)
);

-- 手术名称字典 (Ana.Base.CommonInfo.Svc clsAssistDicService.m_lngGetOperationName: the operation-name boxes of 016 and 013)
create table if not exists t_ana_operationdict (
    operationid_chr     varchar(20)  not null,
    hjalririaid_chr     varchar(10)  not null,
    operationname_vchr  varchar(200),
    pycode_chr          varchar(50),
    status_int          numeric(1)   default 1,
    primary key (operationid_chr, hjalririaid_chr)
);

-- 病历元素字典 / 病历项目类型 (332, svc/Pub.DictionaryTool.Svc clsCaseElementDictServ): elements, each element's allowed values (seq_id is
-- the element's), and case item categories (parentid_int 0) with their items.
create table if not exists t_bse_caseelement (
    seq_id              numeric(10)  not null,
    hjalririaid_chr     varchar(10)  not null,
    elementname_vchr    varchar(100),
    de_vchr             varchar(50),
    elementdefine_vchr  varchar(500),
    emr_de_vchr         varchar(50),
    datatye_vchr        varchar(20),
    status_int          numeric(1) default 1,
    canmodify_int       numeric(1) default 0,
    primary key (seq_id, hjalririaid_chr)
);
create table if not exists t_bse_caseelementvalue (
    seq_id           numeric(10)  not null,
    hjalririaid_chr  varchar(10)  not null,
    valuename_vchr   varchar(200),
    valuecode_vchr   varchar(50),
    valuepy_vchr     varchar(50),
    status_int       numeric(1) default 1
);
create table if not exists t_bse_caseitemdict (
    itemno_int       numeric(10)  not null,
    hjalririaid_chr  varchar(10)  not null,
    itemname_chr     varchar(100),
    itemnamepy_chr   varchar(50),
    type_int         numeric(2),
    parentid_int     numeric(10) default 0,
    status_int       numeric(1) default 1,
    primary key (itemno_int, hjalririaid_chr)
);


-- 报告组明细 (278 SQL: apply_unit_id_chr, report_group_id_chr, print_seq_int), through which a new application's units bring
-- their check items (253 新增申请 over 278's clsLisInterfacePub_Serv.m_lngAppAddNewWithoutMerge)
create table if not exists t_aid_lis_report_group_detail (
    report_group_id_chr        varchar(20)  not null,
    apply_unit_id_chr          varchar(20)  not null,
    hjalririaid_chr            varchar(10)  not null,
    print_seq_int              numeric(5) default 0,
    primary key (report_group_id_chr, apply_unit_id_chr, hjalririaid_chr)
);

-- 申请单元配置 (036, svc 037 m_lngGetApplyList / m_lngEditModalityData): request types are listed in their order, and a device type keeps
-- the comma-separated ids of its request types.
alter table ar_apply_typelist add column if not exists orderseq_int numeric(5) default 0;
alter table ar_apply_typelist add column if not exists deleted numeric(1) default 0;
alter table t_ris_modality alter column checktype_chr type varchar(200);

-- 消息设置 / 发送消息 (051, svc/Base.RabbitMQMessage.Svc): message types with the event that raises them, their subscribers
-- (type_int 1 employee, 2 role) and the screens matched to a type.
create table if not exists t_mq_msgevent (
    event_type_int  numeric(5) not null primary key,
    event_dec_chr   varchar(100)
);
create table if not exists t_mq_msgtype (
    msg_type_id_chr          varchar(20) not null primary key,
    msg_type_name_chr        varchar(100),
    msg_type_default_chr     varchar(500),
    msg_type_expirydate_chr  varchar(20),
    msg_type_eventtype_int   numeric(5),
    status_int               numeric(1) default 1,
    operator_chr             varchar(20),
    record_dat               timestamp(0)
);
create table if not exists t_mq_msgsubscribe (
    msg_type_id_chr  varchar(20) not null,
    subscribe_chr    varchar(20) not null,
    type_int         numeric(1),
    hjalririaid_chr  varchar(10) not null
);
create table if not exists t_mq_msguimatch (
    msg_ui_code_chr  varchar(100) not null,
    msg_ui_dec_chr   varchar(200),
    msg_type_id_chr  varchar(20),
    hjalririaid_chr  varchar(10) not null
);

-- 按年龄的控制呼吸频率 (Ana.Opr.Doctor.Svc clsAnaGasControlService.m_lngGetGasInfoByPatient; clsAnaGasValue)
create table if not exists t_ana_gascontrol (
    typeid_chr          varchar(10)  not null,
    hjalririaid_chr     varchar(10)  not null,
    typedesc_vchr       varchar(50),
    age_low_int         numeric(3),
    age_high_int        numeric(3),
    times_int           numeric(3),
    primary key (typeid_chr, hjalririaid_chr)
);

set search_path = public, oracle, pg_catalog;
-- 体检仪器设备管理 (322 frmDeviceDicManage -> svc/Pe.Device.Svc): the instruments' FTP result folders, columns as the screen reads them (plain table name)
create table if not exists t_pe_deviceinfo (id_vchr varchar(20) not null primary key, creatorid_vchr varchar(20), createdate_dat timestamp,
  modifyid_vchr varchar(20), modifydate_dat timestamp, ftpip_vchr varchar(50), ftpport_int numeric(6), ftploginname_vchr varchar(50),
  ftppassword_vchr varchar(50), ftpinterval_int numeric(6), collectioncomputername_vchr varchar(100), uploadinterval_int numeric(6),
  devicename_vchar varchar(100), devicetype_vchr varchar(20), devicetypename_vchr varchar(50), filetype_vchr varchar(20), hjalririaid_chr varchar(10),
  status_int numeric(1) default 0);

-- 医嘱嘱托字典 (227 frmOrderDesc over svc/Ipd.Doctor.Dict.Svc clsOrderdesc): no file names the table; its columns follow clsOrderdescVO.
create sequence if not exists seq_orderdescid;
create table if not exists t_bse_bih_orderdesc (
    descid_chr       varchar(18) not null,
    hjalririaid_chr  varchar(10) not null,
    desc_vchr        varchar(200),
    usercode_chr     varchar(20),
    wbcode_chr       varchar(20),
    pycode_chr       varchar(20),
    empid_chr        varchar(20),
    createdate_dat   timestamp,
    status_int       numeric(1) default 1,
    deleterid_chr    varchar(20),
    deletedate_dat   timestamp,
    primary key (descid_chr, hjalririaid_chr)
);

-- the items recorded on an anaesthesia record (urine, drugs, ventilation, blood gas, extended monitoring), each kept whole as its
-- value object (base64 binary serialization) under the record's anaesthesia ID and its kind; the intra-operative events with their
-- event dictionary entry (t_ana_eventimage).
create sequence if not exists seq_ana_recorditem;
create table if not exists t_ana_recorditem (
    seq_int             numeric(18)  not null,
    hjalririaid_chr     varchar(10)  not null,
    anaesthesiaid_int   numeric(10),
    itemtype_vchr       varchar(30),
    itemdate_dat        timestamp(0),
    content_txt         text,
    primary key (seq_int, hjalririaid_chr)
);
create sequence if not exists seq_ana_eventrecord;
create table if not exists t_ana_eventrecord (
    seq_event_id        numeric(18)  not null,
    hjalririaid_chr     varchar(10)  not null,
    anaid_int           numeric(10),
    event_id            varchar(20),
    event_desc          varchar(200),
    event_flag          varchar(10),
    inpatientid         varchar(20),
    inpatientdate       timestamp(0),
    opendate            timestamp(0),
    eventdate           timestamp(0),
    operate_date        timestamp(0),
    modifydate          timestamp(0),
    modifyuserid        varchar(10),
    status              numeric(2)   default 0,
    primary key (seq_event_id, hjalririaid_chr)
);

-- 门诊退费 (289 frmOPChargeReturn): the invoice read-back and the refund (returned-medicine rows, the refund's note and register no).
set search_path = public, oracle, pg_catalog;
create table if not exists t_opr_returnmed (hjalririaid_chr varchar(10));
create table if not exists t_opr_returnmed_entry (hjalririaid_chr varchar(10));
alter table t_opr_returnmed add column if not exists outpatrecipeid_chr varchar;
alter table t_opr_returnmed_entry add column if not exists itemid_chr varchar;
alter table t_opr_returnmed_entry add column if not exists itemname_vchr varchar;
alter table t_opr_returnmed_entry add column if not exists price_dec numeric;
alter table t_opr_returnmed_entry add column if not exists billrowno_int numeric;
alter table t_opr_returnmed_entry add column if not exists orgamout_dec numeric;
alter table t_opr_returnmed_entry add column if not exists retamout_dec numeric;
alter table t_opr_returnmed_entry add column if not exists outpatrecipeid_chr varchar;
alter table t_opr_returnmed add column if not exists status_int numeric;
alter table t_opr_outpatientrecipeinv add column if not exists regno_chr varchar;
alter table t_opr_charge add column if not exists note_vchr varchar;

-- 出血量 of an anaesthesia record (Ana.Opr.Doctor.Svc clsAnaBloodOutSetQuerySvc / clsAnaBloodOutSetSvc)
create table if not exists t_ana_bloodout (
    anaesthesiaid_int   numeric(10)  not null,
    hjalririaid_chr     varchar(10)  not null,
    bloodcount_dec      numeric(10,2),
    primary key (anaesthesiaid_int, hjalririaid_chr)
);

-- 自定义表单 (331 frmPrintSet): each submitted form's print file and parameters, keyed by "frmCustomForm_" + form number.
create table if not exists t_custom_printset (
    appform_id         varchar(50) not null primary key,
    filename_vchr      varchar(200),
    parameterxml_vchr  text
);

-- 麻醉记录的流水号与麻醉编号 (clsAnaesthesiaRecordSvc.m_strCreateFlowNo / m_strCreateAnaNumber)
create sequence if not exists seq_ana_flowno;
create sequence if not exists seq_ana_ananumber;

set search_path = public, oracle, pg_catalog;
-- 体检项目与检验参数对照 (324 frmDefLisItem -> svc/Pe.Dict.Project.Item.Svc): the LIS check items' columns its list reads, and the mapping
-- of PE items to LIS check items (plain name)
alter table t_bse_lis_check_item add column if not exists pycode_chr varchar(50), add column if not exists wbcode_chr varchar(50),
  add column if not exists sampletype_vchr varchar(100), add column if not exists clinic_meaning_vchr varchar(1000);
create table if not exists t_pe_deflisitem (peitemid_chr varchar(20) not null, lisitemid_vchr varchar(20) not null, hjalririaid_chr varchar(10) not null,
  primary key (peitemid_chr, lisitemid_vchr, hjalririaid_chr));

-- 麻醉记录报表的数据 (ana_record_report, the table 018 frmAnaRecordReport selects from; one row per anaesthesia record, written by
-- Ana.Opr.Doctor.Svc clsAnaesthesiaRecordModifySvc.m_lngInsertRptRecord from clsAna_Record_ReportValue; columns as 018's conditions name them)
create table if not exists ana_record_report (
    anaesthesiaid_int   numeric(10)  not null,
    hjalririaid_chr     varchar(10)  not null,
    inpatientid         varchar(20),
    inpatientdate       timestamp(0),
    opendate            timestamp(0),
    begindate           timestamp(0),
    enddate             timestamp(0),
    officename          varchar(100),
    area                varchar(100),
    roomno              varchar(20),
    inhjalririano       varchar(20),
    ananumber           varchar(20),
    flowno              varchar(20),
    patientname         varchar(50),
    sex                 varchar(10),
    age                 varchar(20),
    bloodtype           varchar(10),
    bedno               numeric(6),
    stature             numeric(8,2),
    weight              numeric(8,2),
    pre_diagnose        varchar(500),
    pre_operationname   varchar(500),
    after_diagnose      varchar(500),
    after_operationname varchar(500),
    asalevel            numeric(2),
    asalevelemergency   numeric(1),
    anaplane            varchar(200),
    anamode             varchar(200),
    pre_anadrug         varchar(500),
    temperature         numeric(6,2),
    sbp                 numeric(6,2),
    dbp                 numeric(6,2),
    pulse               numeric(6,2),
    breath              numeric(6,2),
    bodystate           varchar(200),
    inducement          varchar(500),
    inducementdrug      varchar(500),
    keepdrug            varchar(500),
    anadoctor           varchar(200),
    operdoctor          varchar(200),
    nurse               varchar(200),
    innumber            numeric(10,2),
    outnumber           numeric(10,2),
    singledrug          varchar(2000),
    continuedrug        varchar(2000),
    liquiddrug          varchar(2000),
    anaevents           varchar(2000),
    primary key (anaesthesiaid_int, hjalririaid_chr)
);

-- the outpatient pharmacy window (297 frmOPMedStoreWin over svc/Opd.Pharmacy.Svc): the pharmacy's kind, the send's
-- windows, people and times, the recipe types and each operator's one-key dispensers
set search_path = public, oracle, pg_catalog;
alter table t_bse_medstore add column if not exists medstoretype_int numeric(2) default 1;
alter table t_opr_recipesend add column if not exists serno_chr varchar(10);
alter table t_opr_recipesend add column if not exists windowid_chr varchar(10);
alter table t_opr_recipesend add column if not exists autoprint_int numeric(2) default 0;
alter table t_opr_recipesend add column if not exists recorddate_dat timestamp;
alter table t_opr_recipesend add column if not exists treatemp_chr varchar(10);
alter table t_opr_recipesend add column if not exists treatdate_dat timestamp;
alter table t_opr_recipesend add column if not exists sendemp_chr varchar(10);
alter table t_opr_recipesend add column if not exists senddate_dat timestamp;
alter table t_opr_recipesend add column if not exists returnemp_chr varchar(10);
alter table t_opr_recipesend add column if not exists returndate_dat timestamp;
alter table t_opr_outpatientrecipe add column if not exists createdate_dat timestamp;
alter table t_opr_outpatientrecipe add column if not exists diagdept_chr varchar(10);
alter table t_opr_outpatientrecipe add column if not exists type_int numeric;
create table if not exists t_bse_recipetype (
    type_int         numeric(4)  not null,
    hjalririaid_chr  varchar(10) not null,
    typename_vchr    varchar(50),
    r_int            numeric(3),
    g_int            numeric(3),
    b_int            numeric(3),
    remark_vchr      varchar(100),
    primary key (type_int, hjalririaid_chr)
);
create table if not exists t_opr_onekeysendmedicine (
    loginid_chr           varchar(10) not null,
    send_seqno_int        numeric(2)  not null,
    hjalririaid_chr       varchar(10) not null,
    sendmed_empid_vchr    varchar(10),
    sendmed_empno_vchr    varchar(20),
    sendmed_empname_vchr  varchar(50),
    primary key (loginid_chr, send_seqno_int, hjalririaid_chr)
);

-- a usage's dispensing class (clsBSEUsageType.m_intPUTMED_INT; 科室摆药统计 240 tells 针剂 0 from 口服 1 by it).
alter table t_bse_usagetype add column if not exists putmed_int numeric(1) default 0;

-- 发票阶段统计 (291, row 2155): the invoice statistics read the reprint date of reprinted invoices.
set search_path = public, oracle, pg_catalog;
alter table t_opr_invoicerepeatprint add column if not exists printdate_dat timestamp;

set search_path = public, oracle, pg_catalog;
-- 项目常见结果维护 (326 frmItemResult -> svc/Pe.Dict.Report.Svc): an item's usual results (plain name), keyed by item and number
create table if not exists t_pe_itemresult (itemid_chr varchar(20) not null, serno_int numeric(6) not null, hjalririaid_chr varchar(10) not null,
  deptid_chr varchar(20), sumflag_int numeric(1), disporder_int numeric(6), status_int numeric(1), restag_vchr varchar(500), deacode_vchr varchar(20),
  abnormal_chr varchar(1), primary key (itemid_chr, serno_int, hjalririaid_chr));

-- 抢救时段 of an anaesthesia record (Ana.Opr.Doctor.Svc clsEmergencyRecordSvc; clsEmergencyRecord)
create table if not exists t_ana_emergency (
    aneid_int           numeric(10)  not null,
    hjalririaid_chr     varchar(10)  not null,
    startdate_dat       timestamp(0) not null,
    enddate_dat         timestamp(0),
    recordinterval_int  numeric(6),
    viewinterval_int    numeric(6),
    primary key (aneid_int, hjalririaid_chr, startdate_dat)
);

-- 门诊预约 (284 frmAppointment / frmAppointmentQuery over svc/Opd.Appointment.Svc; Opd.Register.Svc reads the same rows when a
-- reserved number is taken): one row a reservation; status 0 预约, 1 已就诊, 2 取消, 5 已取号.
set search_path = public, oracle, pg_catalog;
create table if not exists t_opr_appointmentregister (
    reserveid          varchar(20) not null,
    hjalririaid_chr    varchar(10) not null,
    primary key (reserveid, hjalririaid_chr)
);
alter table t_opr_appointmentregister add column if not exists patientid_chr varchar(20), add column if not exists patientcardid_chr varchar(20),
    add column if not exists patientname varchar(50), add column if not exists patientsex varchar(10), add column if not exists patientbirth_dat timestamp,
    add column if not exists patientidentity varchar(30), add column if not exists connectphone varchar(30), add column if not exists email varchar(50),
    add column if not exists address_vchr varchar(200), add column if not exists reservedate timestamp, add column if not exists reserveperiod varchar(20),
    add column if not exists reservetype varchar(10), add column if not exists reserveno_chr varchar(10), add column if not exists expertid_chr varchar(10),
    add column if not exists reserveexpert varchar(50), add column if not exists docindept_chr varchar(10), add column if not exists status varchar(2),
    add column if not exists djuser_chr varchar(10), add column if not exists djdate_dat timestamp, add column if not exists canceldate timestamp,
    add column if not exists canceluser varchar(10), add column if not exists remark_vchr varchar(200), add column if not exists extendid_vchr varchar(30),
    add column if not exists companyid_chr varchar(20), add column if not exists ghfee_dec numeric(12,2), add column if not exists zlfee_dec numeric(12,2),
    add column if not exists reservetime_dat timestamp;
create sequence if not exists seq_opr_appointment;

-- 患者过敏药物 (040 clsPublic_PatAllergicMed over 293's clsSvc_PatAllergicMed_Qeury/_Excute) and the standard medicines it names
-- (columns also read by 263 clsSvc_MedicineStd_Query).
create table if not exists t_bse_medicinestd (
    medicinestdid_chr     varchar(20) not null,
    hjalririaid_chr       varchar(10) not null,
    medicinestdname_vchr  varchar(200),
    medicinestdcatid_chr  varchar(20),
    aliasen_vchr          varchar(200),
    pycode_chr            varchar(50),
    wbcode_chr            varchar(50),
    userno_chr            varchar(50),
    primary key (medicinestdid_chr, hjalririaid_chr)
);
create table if not exists t_opr_patallergicmed (
    seqid_chr             varchar(20) not null,
    patientid_chr         varchar(20),
    allergicmedid_chr     varchar(20),
    allergicmedstdid_chr  varchar(20),
    result_int            numeric(2),
    resultdesc_vchr       varchar(500),
    modempid_chr          varchar(10),
    moddatetime_dat       timestamp(0),
    status_int            numeric(1) default 1,
    source_int            numeric(2),
    hjalririaid_chr       varchar(10) not null,
    primary key (seqid_chr, hjalririaid_chr)
);

-- 071's new resident writes the patient index without its hospital (one hospital here)
alter table t_bse_patientidx alter column hjalririaid_chr set default '0000001';

-- 麻醉方式字典 (Ana.Base.CommonInfo.Svc clsBaseInfoSvc.m_lngGetAnaMode; 016/013 anaesthesia-mode boxes), and the view 018's report
-- condition form lists them from (v_anamode_desc.modename)
create table if not exists t_ana_anamode (
    modeid_chr          varchar(10)  not null primary key,
    modename_vchr       varchar(100),
    modify_dat          timestamp(0),
    operatorid_chr      varchar(10),
    status_int          numeric(1)   default 1
);
create or replace view v_anamode_desc as select modeid_chr as modeid, modename_vchr as modename from t_ana_anamode where status_int = 1;


-- 检验结果值模板 (tables named by 257 clsLisTemplateItem_VO / clsLisTemplateDetail_VO: LIS_TEMPLATE_ITEM, LIS_TEMPLATE_DETAIL),
-- the values 253 offers when a result is typed
create table if not exists lis_template_item (
    template_id_chr            varchar(20)  not null,
    hjalririaid_chr            varchar(10)  not null,
    template_name_vchr         varchar(100),
    check_category_id_chr      varchar(20),
    sample_type_id_chr         varchar(20),
    check_item_id_chr          varchar(20),
    summary_vchr               varchar(200),
    primary key (template_id_chr, hjalririaid_chr)
);
create table if not exists lis_template_detail (
    template_id_chr            varchar(20)  not null,
    index_int                  numeric(5)   not null,
    hjalririaid_chr            varchar(10)  not null,
    seq_int                    numeric(5) default 0,
    value_vchr                 varchar(200),
    default_value_flag_int     numeric(1) default 0,
    primary key (template_id_chr, index_int, hjalririaid_chr)
);

-- EMR editor (114, 116 over svc/Emr.EditorTool.Svc and svc/Emr.EditorModule.Svc): record templates, each patient's records
-- (one row a version-less record, keyed by its sequence id; status 1 valid, 10 cancelled; commitflag_int 1 once committed)
-- and the text-block values saved with a form record. No file names these tables but t_emr_case_block_data.
create table if not exists t_emr_casetemplate (
    caseid_chr        varchar(30) not null,
    hjalririaid_chr   varchar(10) not null,
    casename_vchr     varchar(100),
    casexaml_txt      text,
    casetype_chr      varchar(10),
    timelimitid_chr   varchar(30),
    caseparentid_chr  varchar(30),
    ifconfirm_int     numeric(2) default 0,
    isnewpage_int     numeric(2) default 0,
    ismultiple_int    numeric(2) default 0,
    sortid_int        numeric(6) default 0,
    deptid_chr        varchar(10),
    status_int        numeric(2) default 1,
    primary key (caseid_chr, hjalririaid_chr)
);
create table if not exists t_emr_case (
    caseseqid_chr        varchar(30) not null,
    hjalririaid_chr      varchar(10) not null,
    registerid_chr       varchar(30),
    patientid_chr        varchar(30),
    caseid_chr           varchar(30),
    casename_vchr        varchar(100),
    casexaml_txt         text,
    casetype_chr         varchar(10),
    timelimitid_chr      varchar(30),
    status_int           numeric(2) default 1,
    commitflag_int       numeric(2) default 0,
    createdate_dat       timestamp,
    recorddate_dat       timestamp,
    finishdate_dat       timestamp,
    createdoctorid_chr   varchar(10),
    modifiedid_chr       varchar(10),
    modifydate_dat       timestamp,
    affiliateddeptid_chr varchar(10),
    primary key (caseseqid_chr, hjalririaid_chr)
);
create sequence if not exists seq_emr_case;
create table if not exists t_emr_case_block_data (
    caseseqid_chr   varchar(30) not null,
    hjalririaid_chr varchar(10) not null,
    registerid_chr  varchar(30),
    caseid_chr      varchar(30),
    blockid_chr     varchar(30) not null,
    blockname_vchr  varchar(100),
    blockvalue_vchr varchar(4000)
);

alter table t_emr_case alter column caseseqid_chr type varchar(40);
alter table t_emr_case_block_data alter column caseseqid_chr type varchar(40);

-- 手术器械 dictionary (010 cltAnaHickey through svc/Ana.Control.Svc: categories t_ana_hickeysort, items t_ana_hickey; an item with no
-- category is 未分类) and the instrument count sheets of 014 frmAnaHickeyCheckRecord (svc/Ana.Opr.MedicalRecord.Svc: the sheet
-- t_ana_hickeycheckrecord, its counted items t_ana_operationhickey)
create table if not exists t_ana_hickeysort (
    hickeysort_id       varchar(20)  not null,
    hjalririaid_chr     varchar(10)  not null,
    hickeysort_name     varchar(100),
    hickeysort_pid      varchar(20),
    primary key (hickeysort_id, hjalririaid_chr)
);
create table if not exists t_ana_hickey (
    hickey_id           varchar(20)  not null,
    hjalririaid_chr     varchar(10)  not null,
    hickey_name         varchar(100),
    hickey_key          varchar(50),
    hickeysort_id       varchar(20),
    primary key (hickey_id, hjalririaid_chr)
);
create sequence if not exists seq_ana_hickeycheckrecord;
create table if not exists t_ana_hickeycheckrecord (
    checkrecord_id      varchar(20)  not null,
    hjalririaid_chr     varchar(10)  not null,
    inpatientid_chr     varchar(20),
    inpatient_dat       timestamp(0),
    register_dat        timestamp(0),
    modify_dat          timestamp(0),
    operatclass_vchr    varchar(20),
    operatet_vchr       varchar(500),
    status_int          numeric(1)   default 1,
    primary key (checkrecord_id, hjalririaid_chr)
);
create table if not exists t_ana_operationhickey (
    checkrecord_id      varchar(20)  not null,
    hickey_id           varchar(20)  not null,
    hjalririaid_chr     varchar(10)  not null,
    hickey_name         varchar(100),
    beforeamount_vchr   varchar(20),
    associatewith_vchr  varchar(20),
    ccelombefore_vchr   varchar(20),
    ccelomafter_vchr    varchar(20),
    opsafter_vchr       varchar(20),
    primary key (checkrecord_id, hickey_id, hjalririaid_chr)
);

-- the nurse who confirms a doctor's stop (status 3 -> 6) is kept on the order (clsBIHOrder's names).
alter table t_opr_bih_order add column if not exists assessoridforstop_chr varchar(20), add column if not exists assessorforstop_chr varchar(50),
    add column if not exists assessorforstop_dat timestamp;

-- EMR module configuration (119 over 120's clsConfigService / clsPrintConfigServ): the forms (t_aid_emr_form, its columns as 120's print
-- queries read them, with the form's own dll and print roles), each form's configured print tool (t_aid_emr_allprintsetting, matched by
-- class name), the scope of a module (t_emr_modulescope: 2 department, 3 role, 4 employee, as the module's power code) and the
-- departments that keep a disease-record list (t_emr_diseasedept). t_emr_module.status_int holds the node type (0 module, 1 form,
-- 2 split bar, 3 record tree) that the settings screen writes.
create table if not exists t_aid_emr_form (
    formid_int          numeric(10) not null,
    hjalririaid_chr     varchar(10) not null,
    formnamespace_vchr  varchar(200),
    formname_vchr       varchar(200),
    dllname_vchr        varchar(200),
    usageflag_int       numeric(2) default 0,
    formdesc_vchr       varchar(200),
    signflag_int        numeric(2) default 0,
    opraclassname_vchr  varchar(200),
    opramethodname_vchr varchar(200),
    issubform           numeric(2) default 0,
    deactivestate_int   numeric(2) default 0,
    formstate_int       numeric(2) default 0,
    printstate_int      numeric(2) default 1,
    printroles_vchr     varchar(1000),
    primary key (formid_int, hjalririaid_chr)
);
create table if not exists t_aid_emr_allprintsetting (
    formid_int        numeric(10),
    hjalririaid_chr   varchar(10) not null,
    opraclassname     varchar(200) not null,
    dllname_vchr      varchar(200),
    printtoolname     varchar(200),
    printtooldesc     varchar(200),
    allprintincludeit numeric(2) default 1,
    allprintsort      numeric(6),
    ishorizontal      numeric(2) default 1
);
create table if not exists t_emr_modulescope (
    moduleid_chr    varchar(20) not null,
    hjalririaid_chr varchar(10) not null,
    scopetype_int   numeric(2) not null,
    scopeid_chr     varchar(20) not null
);
create table if not exists t_emr_diseasedept (
    hjalririaid_chr varchar(10) not null,
    deptid_chr      varchar(10) not null,
    primary key (hjalririaid_chr, deptid_chr)
);

-- The input fields of a configured form (119's 表单元素 import: t_emr_formelement) and, for the inpatient-record forms, their record type and
-- its items (t_emr_inpatmedrec_type / _item), as clsInpatMedRec_Type(_Item) carry them.
create table if not exists t_emr_formelement (
    typeid_chr        varchar(100) not null,
    hjalririaid_chr   varchar(10) not null,
    itemid_chr        varchar(100) not null,
    itemname_vchr     varchar(200),
    itemtype_vchr     varchar(100),
    index_int         numeric(6),
    cantemplate_int   numeric(1) default 0
);
create table if not exists t_emr_inpatmedrec_type (
    typeid_chr      varchar(100) not null,
    hjalririaid_chr varchar(10) not null,
    typename_vchr   varchar(200),
    primary key (typeid_chr, hjalririaid_chr)
);
create table if not exists t_emr_inpatmedrec_type_item (
    typeid_chr        varchar(100) not null,
    hjalririaid_chr   varchar(10) not null,
    itemid_chr        varchar(100) not null,
    itemname_vchr     varchar(200),
    itemtype_vchr     varchar(100),
    index_int         numeric(6),
    cantemplate_int   numeric(1) default 0
);

-- the streets that 街道信息维护 (304, 2105) keeps and patients are registered under
set search_path = public, oracle, pg_catalog;
create table if not exists t_bse_streetinfo (
    streetinfoid_chr  varchar(10) not null,
    hjalririaid_chr   varchar(10) not null,
    number_chr        varchar(20),
    position_chr      varchar(100),
    status_int        numeric(2) default 1,
    createdate_dat    timestamp,
    primary key (streetinfoid_chr, hjalririaid_chr)
);

-- a numeric result's type is 0 (253 computes the abnormal flag of type 0 results against the item's range)
alter table t_bse_lis_check_item alter column resulttype_chr set default '0';

-- 限额维护 (304, 2104): a charge quota's amount per technical rank (setting 9007)
set search_path = public, oracle, pg_catalog;
create table if not exists t_aid_prochargesquota_tech (
    pcqcode_vchr       varchar(20) not null,
    flag_int           numeric(2)  not null,
    technicalrank_chr  varchar(50) not null,
    hjalririaid_chr    varchar(10) not null,
    quotamoney_dec     numeric(12,2) default 0,
    primary key (pcqcode_vchr, flag_int, technicalrank_chr, hjalririaid_chr)
);

-- 病区床位列表 (238 clsHISBeInHjalririaNoTransation_Svc.m_lngGetBedInfoByArearID, read by 088 临床路径管理 and the ward screens):
-- the bed flag names, wrapped (包床) beds and the patients' diet/nursing orders it joins
create table if not exists t_sys_flg_table (
    tablename_vchr   varchar(50) not null,
    columnname_vchr  varchar(50) not null,
    flg_int          numeric(5)  not null,
    flgname_vchr     varchar(50),
    primary key (tablename_vchr, columnname_vchr, flg_int)
);
create table if not exists t_opr_bih_wrapbed (
    seq_int          numeric(18),
    registerid_chr   varchar(18),
    bedid_chr        varchar(10),
    hjalririaid_chr  varchar(10) default '0000001'
);
create table if not exists t_opr_bih_patientnurse (
    registerid_chr   varchar(18),
    orderdicid_chr   varchar(20),
    type_int         numeric(2),
    active_int       numeric(1)
);

alter table t_opr_bih_register add column if not exists mzdoctor_chr varchar(10);


set search_path = public, oracle, pg_catalog;
-- 体检单元维护 (325 frmUnitItem -> svc/Pe.Dict.Project.Series.Svc clsPEUintItem_Svc): units and the item groups (t_pe_itemgroup) each holds; plain names
create table if not exists t_pe_itemunit (unitcode_chr varchar(20) not null, hjalririaid_chr varchar(10) not null, unitname_vchr varchar(100),
  price_mny numeric(12,2) default 0, feeclass_vchr varchar(20), class_int numeric(2) default 0, disporder_int numeric(6) default 0, note_vchr varchar(500),
  instflag_int numeric(2) default 0, primary key (unitcode_chr, hjalririaid_chr));
create table if not exists t_pe_itemunit_entry (unitcode_chr varchar(20) not null, groupcode_chr varchar(20) not null, hjalririaid_chr varchar(10) not null,
  flag_int numeric(2) default 1, primary key (unitcode_chr, groupcode_chr, hjalririaid_chr));

alter table t_opr_bih_register add column if not exists diagnoseid_chr varchar(20), add column if not exists modify_dat timestamp,
  add column if not exists nursing_class varchar(20), add column if not exists relateregisterid_chr varchar(18), add column if not exists state_int numeric(2);
alter table t_opr_bih_registerdetail add column if not exists avoirdupois_int numeric(5), add column if not exists name_vchr varchar(50);

-- node keys of the daily-report department tree (动态日报科室管理 232, t_bse_bih_rptdeptconfig.seq_vchr) for new nodes.
create sequence if not exists seq_rptdeptconfig;

-- The inpatient first page (110 over svc/Emr.Doctor.FirstPage.Svc): one row a first page of a visit (register id + open date), the page
-- (clsInHjalririaMainRecord_Collection of Emr.ValueObject: main, content, diagnoses, operations, babies, chemotherapy, ICU) kept whole as the
-- base64 of its binary serialization, as t_emr_trackrecord keeps the nursing records; status_int 0 in use, 9 cancelled (m_strStatus's codes).
create table if not exists t_emr_inhjalririamainrecord (
    registerid_chr          varchar(30) not null,
    hjalririaid_chr         varchar(10) not null,
    opendate_dat            timestamp not null,
    status_int              numeric(2) default 0,
    commitflag_int          numeric(1) default 0,
    createuserid_chr        varchar(10),
    lastmodifydate_dat      timestamp,
    lastmodifyuserid_chr    varchar(10),
    deactiveddate_dat       timestamp,
    deactivedoperatorid_chr varchar(10),
    firstprintdate_dat      timestamp,
    content_txt             text
);

-- 门诊医生站保存的西药明细 (svc/Opd.Doctor.Svc clsSvc_Doctor_Update.m_mthSaveDetail1; 收费读它): 是否计量
alter table t_opr_outpatientpwmrecipede add column if not exists iscalcflag_int numeric;

-- 发票领用号段 (svc/Inv.Manage.Svc; 217 clsChargeSvc 也按类型读): 门诊 t_opr_opinvoiceman (type_int 1 收费 2 挂号), 住院 t_opr_bih_invoiceman (0 收费 1 预交金)
create table if not exists t_opr_opinvoiceman (
    appid_chr               varchar(20) not null primary key,
    invoicenofrom_vchr      varchar(30),
    invoicenoto_vchr        varchar(30),
    apply_dat               timestamp,
    appuserid_chr           varchar(10),
    operatorid_chr          varchar(10),
    canceluserid_chr        varchar(10),
    cancel_dat              timestamp,
    status_int              numeric(1) default 1,
    type_int                numeric(2) default 1,
    hjalririaid_chr         varchar(10)
);
create table if not exists t_opr_bih_invoiceman (like t_opr_opinvoiceman including defaults including constraints);
create sequence if not exists seq_opr_opinvoiceman;
-- 住院发票 (224 的报表与发票领用检查读号码)
create table if not exists t_opr_bih_invoice2 (hjalririaid_chr varchar(10));
alter table t_opr_bih_invoice2 add column if not exists invoiceno_vchr varchar;
alter table t_opr_bih_invoice2 add column if not exists status_int numeric;

-- 开单科室默认执行地点 (232 frmOcDeptDefault over svc/Ipd.Nurse.Dict.Svc clsOcDeptDefaultSvc): the order execution categories
-- (263 reads t_aid_bih_orderperformcate), the departments that may execute each (217 reads t_aid_bih_ocdeptlist) and an ordering
-- department's default one (217 reads t_aid_bih_ocdeptdefault), with the columns those queries name.
create table if not exists t_aid_bih_orderperformcate (
    ordercateid_chr     varchar(20) not null,
    hjalririaid_chr     varchar(10) not null,
    ordercatename_vchr  varchar(50),
    sort_int            numeric(5),
    primary key (ordercateid_chr, hjalririaid_chr)
);
create table if not exists t_aid_bih_ocdeptlist (
    ordercateid_chr     varchar(20) not null,
    clacarea_chr        varchar(20) not null,
    hjalririaid_chr     varchar(10) not null,
    primary key (ordercateid_chr, clacarea_chr, hjalririaid_chr)
);
create sequence if not exists seq_ocdeptdefault;
create table if not exists t_aid_bih_ocdeptdefault (
    seq_int             numeric(10) not null,
    hjalririaid_chr     varchar(10) not null,
    ordercateid_chr     varchar(20),
    clacarea_chr        varchar(20),
    createarea_chr      varchar(20),
    primary key (seq_int, hjalririaid_chr)
);


set search_path = public, oracle, pg_catalog;
-- 超声工作站申请列表 (350 m_mthGetBultraSoundApplyList and the apply read-backs) read the examined part off the attach relation
alter table t_opr_attachrelation add column if not exists diagnosepart_vchr varchar(500);

-- EMR review (105's review list and verify over svc/Emr.CheckRoom.Svc): a committed record of a department with a review flow waits at the
-- flow's first group; each level's row is kept (status_int 0 waiting, 1 passed, 2 returned with remarks), passing one level queues the next.
create table if not exists t_emr_reviewverify (
    caseseqid_chr   varchar(40) not null,
    hjalririaid_chr varchar(10) not null,
    caseid_chr      varchar(30),
    registerid_chr  varchar(30),
    deptid_chr      varchar(10),
    reviewlevel_int numeric(1) not null,
    groupid_chr     varchar(20),
    status_int      numeric(1) default 0,
    empid_chr       varchar(10),
    remarks_vchr    varchar(1000),
    submitdate_dat  timestamp,
    reviewdate_dat  timestamp
);

-- 门诊收费报表: charge item categories read by Opd.Charge.Rpt.Svc (clsDeptOrderdicSvc, clsSvc_ChargeReportAssist_Query);
-- invoice reprints read by 阶段发票统计 (m_lngGetInvoData: source invoice of a reprint).
set search_path = public, oracle, pg_catalog;
create table if not exists t_bse_chargeitemcat (hjalririaid_chr varchar(10));
alter table t_bse_chargeitemcat add column if not exists itemcatid_chr varchar(10), add column if not exists itemcatname_vchr varchar(50);
alter table t_opr_invoicerepeatprint add column if not exists sourceinvono_vchr varchar(20), add column if not exists hjalririaid_chr varchar(10);

-- 济南医保 (svc/Ins.SDJNYB.Svc): 本地住院登记 (status 0 入院登记 2 出院登记 3 医保结算 -1 撤销) 与结算 (status_int 1 有效 -1 撤销)
create table if not exists t_ins_sdjnyb_register (
    registerid_chr varchar(20), zylsh varchar(50), blh varchar(50), grbh varchar(50), kh varchar(50), xm varchar(50), xb varchar(10),
    p_yltclb varchar(20), p_xzbz varchar(20), p_rqlb varchar(20), p_ksbm varchar(20), p_jbbm varchar(50), ryzd varchar(200), cyzd varchar(200),
    sbjgbh varchar(20), qrbz varchar(10), recordday timestamp, status numeric(2) default 0, hjalririaid_chr varchar(10)
);
create table if not exists t_ins_sdjnyb_charge (
    registerid_chr varchar(20), recipeid_chr varchar(20), zylsh varchar(50), jshid varchar(50), fph varchar(50), setlday timestamp,
    zje numeric(14,2), brfdje numeric(14,2), ybfdje numeric(14,2), yyfdje numeric(14,2), ylbzje numeric(14,2), grzhzf numeric(14,2),
    tczf numeric(14,2), zhzf numeric(14,2), type_int numeric(2), blh varchar(50), kh varchar(50), mzskbz varchar(10),
    status_int numeric(2) default 1, hjalririaid_chr varchar(10)
);
-- 目录自付比例 (type_chr: 市医保 2 住院目录 1 门诊目录, 省直 0 / 3) 与医嘱项目选定的比例
create table if not exists t_ins_sdjnyb_selfpayratio (
    yyxmbm varchar(50), yyxmmc varchar(200), zfbl numeric(8,4), sm varchar(200), qsrq timestamp, zzrq timestamp, ylxmbm varchar(50),
    gg varchar(100), dw varchar(20), ckj varchar(20), jxm varchar(50), scqy varchar(200), cfybz varchar(10), gmpbz varchar(10), zxgg varchar(50),
    bzsl numeric(12,2), gxsj timestamp, ypbz varchar(10), xzbz varchar(10), sbjglx varchar(10), syrylb varchar(10), type_chr varchar(5),
    hjalririaid_chr varchar(10)
);
create table if not exists t_ins_sdjnyb_selfpaydetail (
    orderid_chr varchar(30), itemid_chr varchar(30), selfpayratio_dec numeric(8,2), sbjglx_chr varchar(20), sfblsm_chr varchar(200),
    type_int numeric(2), xzbz_chr varchar(10), hjalririaid_chr varchar(10)
);
-- 收费项目上传对照, 诊断/计划生育编码对照, 医师备案, 结算清单(4101A)录入项与上传记录, 病案上传状态
create table if not exists t_ins_sdjnyb_itemmatch (itemid_chr varchar(20), status_int numeric(2), match_dat timestamp, hjalririaid_chr varchar(10));
create table if not exists t_ins_sdjnyb_icdmatch (
    kind_int numeric(2), code varchar(50), name varchar(200), ybcode varchar(50), ybname varchar(200), sybcode varchar(50), sybname varchar(200),
    hjalririaid_chr varchar(10)
);
create table if not exists t_ins_sdjnyb_docupload (empid_chr varchar(10), hjalririaid_chr varchar(10), uploadstatus_int numeric(2));
create table if not exists t_ins_sdjnyb_4101a (mdtrt_id varchar(50), key_vchr varchar(100), value_vchr varchar(2000), devalue_vchr varchar(2000), hjalririaid_chr varchar(10));
create table if not exists t_ins_sdjnyb_setlinfo (setl_id varchar(50), setl_list_id varchar(50), errormsg_vchr varchar(2000), oper_dat timestamp, hjalririaid_chr varchar(10));
create table if not exists t_ins_sdjnyb_emrupload (registerid_chr varchar(20), status_int numeric(2), oper_dat timestamp, hjalririaid_chr varchar(10));
-- 医保编码对照 (197 clsInsCodeRelationshipVO; groupid_chr 为医保分组, type_chr DEPT 科室 / DOCTOR 医生), 行政区划
create table if not exists t_ins_coderelationship (
    id_chr varchar(20), groupid_chr varchar(10), code_chr varchar(50), codename_vchr varchar(200), type_chr varchar(20), subtype_chr varchar(20),
    hiscode_chr varchar(20), hiscodename_vchr varchar(200), hjalririaid_chr varchar(10)
);
create table if not exists t_ins_addresscode (code_chr varchar(20), name_vchr varchar(100), precode_chr varchar(20));
-- 住院费用的医保上传标志与医保费用流水号 (Ins.SDJNYB.Svc / 187 的住院费用查询读 sendflag_int)
alter table t_opr_bih_patientcharge add column if not exists sendflag_int numeric default 0;
alter table t_opr_bih_patientcharge add column if not exists ybfyid_vchr varchar(50);


-- a voided order (作废, status_int -1) keeps who voided it and when (医嘱录入 作废; 病区作废医嘱一览表 reads them)
alter table t_opr_bih_order add column if not exists deleterid_chr varchar(20), add column if not exists deletername_vchr varchar(50),
  add column if not exists deletedate_dat timestamp;

-- 处方集中打印 (297 frmRecipeBatchPrint over svc/Opd.Pharmacy.Svc clsSvc_RecipePrint_Query/_Update): the recipe's printed flag,
-- and the send's partly-returned flag that the list reads
alter table t_opr_outpatientrecipe add column if not exists centerprinted_int numeric;
alter table t_opr_recipesend add column if not exists partreturnflag_int numeric;

-- 收费员日结 (291 frmRptOPReckoningEmp over Opd.Charge.Rpt.Svc m_lngDayReckoning / m_lngOPDayReckoning): a reprinted
-- invoice is balanced with the cashier's day (recdate_dat).
set search_path = public, oracle, pg_catalog;
alter table t_opr_invoicerepeatprint add column if not exists recdate_dat timestamp;

-- 门诊退费 (Opd.Charge.Svc clsSvc_OPCharge_Update.2): a recipe relation row names the charge that replaced it (gchargeno_chr).
set search_path = public, oracle, pg_catalog;
alter table t_opr_reciperelation add column if not exists gchargeno_chr varchar(18);

-- 门诊收费员交款报表 / 财务日报 (Opd.Charge.Rpt.Svc clsOPCharge_SupportedSvc): the settlements of the city, new city and
-- rural insurance for outpatient invoices (filled by the insurance interfaces, which are not here; the report reads them empty).
set search_path = public, oracle, pg_catalog;
create table if not exists t_ins_sybmzcharge (invoiceno_vchr varchar(20), recorddate_dat timestamp, mzorzy_int numeric(1), djjylsh varchar(50), hjalririaid_chr varchar(10));
alter table t_ins_sybmzcharge add column if not exists delpje numeric(12,2), add column if not exists grmzzhzf numeric(12,2), add column if not exists jtzf numeric(12,2), add column if not exists mzbsje numeric(12,2), add column if not exists mzjzje numeric(12,2), add column if not exists tczhzf numeric(12,2), add column if not exists tsjbzhzf numeric(12,2), add column if not exists xjzf numeric(12,2), add column if not exists zgybgrzhzf numeric(12,2), add column if not exists zgybtczhzf numeric(12,2), add column if not exists zhzf numeric(12,2), add column if not exists zje numeric(12,2);
create table if not exists t_ins_newszsybmzcharge (invoiceno_vchr varchar(20), recorddate_dat timestamp, mzorzy_int numeric(1), djjylsh varchar(50), hjalririaid_chr varchar(10));
alter table t_ins_newszsybmzcharge add column if not exists delpje numeric(12,2), add column if not exists grmzzhzf numeric(12,2), add column if not exists jtzf numeric(12,2), add column if not exists mzbsje numeric(12,2), add column if not exists mzjzje numeric(12,2), add column if not exists tczhzf numeric(12,2), add column if not exists tsjbzhzf numeric(12,2), add column if not exists xjzf numeric(12,2), add column if not exists zgybgrzhzf numeric(12,2), add column if not exists zgybtczhzf numeric(12,2), add column if not exists zhzf numeric(12,2), add column if not exists zje numeric(12,2);
create table if not exists t_ins_szxnhybmzcharge (invoiceno_vchr varchar(20), recorddate_dat timestamp, mzorzy_int numeric(1), djjylsh varchar(50), hjalririaid_chr varchar(10));
alter table t_ins_szxnhybmzcharge add column if not exists delpje numeric(12,2), add column if not exists grmzzhzf numeric(12,2), add column if not exists jtzf numeric(12,2), add column if not exists mzbsje numeric(12,2), add column if not exists mzjzje numeric(12,2), add column if not exists tczhzf numeric(12,2), add column if not exists tsjbzhzf numeric(12,2), add column if not exists xjzf numeric(12,2), add column if not exists zgybgrzhzf numeric(12,2), add column if not exists zgybtczhzf numeric(12,2), add column if not exists zhzf numeric(12,2), add column if not exists zje numeric(12,2);

-- 居民死亡医学证明书 (103 over svc/Emr.AssistantTool.Svc): one certificate a visit, the certificate (clsCertificateDeaths_VO) kept whole
-- as the base64 of its binary serialization; status_int 0 in use, 1 deleted.
create table if not exists t_emr_certificatedeaths (
    registerid_chr   varchar(30) not null,
    hjalririaid_chr  varchar(10) not null,
    status_int       numeric(1) default 0,
    modifydate_dat   timestamp,
    content_txt      text
);

-- Special symbols the EMR editor offers (116 frmSpecialCharacter through 103's clsSpecialSymbolDomain), by type.
create table if not exists t_emr_specialsymbol (
    hjalririaid_chr       varchar(10) not null,
    specialsymboltype_int numeric(4) not null,
    valueindex_vchr       varchar(10) not null,
    specialsymbol_vchr    varchar(50),
    deptid_chr            varchar(10),
    empid_chr             varchar(10)
);

-- 门诊退费 (Opd.Charge.Svc m_lngReturnTicket): the refund's recipe relation carries the bill number; the lab applications of a
-- refunded recipe are found through the recipe's test items (t_tmp_outpatienttestrecipede: recipe id -> application attach id).
set search_path = public, oracle, pg_catalog;
alter table t_opr_reciperelation add column if not exists billno_chr varchar(20);
create table if not exists t_tmp_outpatienttestrecipede (outpatrecipeid_chr varchar(20), attachid_vchr varchar(30), hjalririaid_chr varchar(10));

comment on column t_ins_sdjnyb_register.status is '1 入院登记 2 出院登记 3 医保结算 -1 撤销 (194 住院管理按 1/2 撤销登记与出院)';

alter table t_emr_casetemplate add column if not exists businessactivitycode_vchr varchar(30);
create sequence if not exists seq_emr_casetemplate;

-- 麻醉药品 of the drug categories (t_ana_drugcategory) that the record's drug dialogs pick from
-- (Ana.Base.CommonInfo.Svc clsMedicineService.m_lstGetAllCategory), and the routes of administration they offer (clsBaseInfoSvc.m_lngGetGiveDrugRouteArr;
-- the dosage units are 麻醉病历单位 t_ana_bseunit)
create table if not exists t_ana_drug (
    drugid_chr          varchar(20)  not null,
    hjalririaid_chr     varchar(10)  not null,
    categoryid_chr      varchar(20),
    drugname_vchr       varchar(100),
    englishname_vchr    varchar(100),
    spec_vchr           varchar(100),
    unitid_chr          varchar(20),
    unitname_vchr       varchar(20),
    usualdosage_vchr    varchar(50),
    status_int          numeric(1)   default 1,
    primary key (drugid_chr, hjalririaid_chr)
);
create table if not exists t_ana_drugroute (
    routeid_chr         varchar(10)  not null,
    hjalririaid_chr     varchar(10)  not null,
    routename_vchr      varchar(50),
    primary key (routeid_chr, hjalririaid_chr)
);

-- Consultation requests of the EMR (111's 会诊 over svc/Emr.Doctor.Intohjalriria.Svc): one row a request (visit + open date), with the columns
-- its lists search by and the request (clsConsultationCPRecordContent) kept whole; status_int 0 in use, 1 deleted.
create table if not exists t_emr_consultationcp (
    registerid_chr          varchar(30) not null,
    hjalririaid_chr         varchar(10) not null,
    opendate_dat            timestamp not null,
    treatid_chr             varchar(30),
    createdate_dat          timestamp,
    createuserid_chr        varchar(10),
    applydeptid_chr         varchar(10),
    consultationdeptid_chr  varchar(10),
    consultationdate_dat    timestamp,
    hasreplied_int          numeric(1) default 0,
    status_int              numeric(1) default 0,
    deactiveddate_dat       timestamp,
    deactivedoperatorid_chr varchar(10),
    firstprintdate_dat      timestamp,
    content_txt             text
);

-- 收费项目用法组 (Opd.Charge.Dict.Svc 用法过滤设置, Opd.Charge.Svc clsSvc_OPCharge_Query.5 reads it): the charge items a usage
-- brings with it (e.g. an injection usage adds its injection fee), outpatient (qty_dec, clinictype_int) and inpatient (bih*) amounts.
set search_path = public, oracle, pg_catalog;
create table if not exists t_bse_chargeitemusagegroup (
    usageid_chr          varchar(20) not null,
    itemid_chr           varchar(20) not null,
    hjalririaid_chr      varchar(10) not null,
    rowno_chr            varchar(10),
    qty_dec              numeric(12,4),
    clinictype_int       numeric(2),
    continueusetype_int  numeric(2),
    mztimesflag_int      numeric(2),
    execdeptid_chr       varchar(10),
    execdeptname_vchr    varchar(50),
    bihqty_dec           numeric(12,4),
    bihtype_int          numeric(2),
    bihchargeflag_int    numeric(2),
    bihexecdeptflag_int  numeric(2),
    bihexecdeptid_chr    varchar(10),
    primary key (usageid_chr, itemid_chr, hjalririaid_chr)
);

-- Paragraph and page templates of the EMR editor (125 over svc/Emr.ParpTemplate.Svc; a page template is added from 116's editor through
-- Emr.EditorTool.Svc): status_int 0 not reviewed, 1 reviewed, -1 deleted; templatekind_int 0 personal, 1 department.
create table if not exists t_emr_paragraphtemplate (
    templateid_chr    varchar(20) not null,
    hjalririaid_chr   varchar(10) not null,
    paragraphid_chr   varchar(30),
    parentid_chr      varchar(20),
    creatorid_chr     varchar(10),
    deptid_chr        varchar(10),
    description_vchr  varchar(200),
    contentxaml_txt   text,
    createdate_dat    timestamp,
    status_int        numeric(2) default 0,
    confirmerid_chr   varchar(10),
    templatekind_int  numeric(2) default 0,
    usefrequencies_int numeric(8) default 0,
    primary key (templateid_chr, hjalririaid_chr)
);
create sequence if not exists seq_emr_paragraphtemplate;
create table if not exists t_emr_pagetemplate (
    templateid_chr    varchar(20) not null,
    hjalririaid_chr   varchar(10) not null,
    caseid_chr        varchar(30),
    creatorid_chr     varchar(10),
    deptid_chr        varchar(10),
    description_vchr  varchar(200),
    templatename_vchr varchar(100),
    casexaml_txt      text,
    createdate_dat    timestamp,
    status_int        numeric(2) default 0,
    confirmerid_chr   varchar(10),
    templatekind_int  numeric(2) default 0,
    primary key (templateid_chr, hjalririaid_chr)
);
create sequence if not exists seq_emr_pagetemplate;

-- The EMR editor's event log (who read, created, changed, printed or voided a record: clsEventInfoVO's operation types).
create table if not exists t_emr_eventlog (
    eventid_chr       varchar(20) not null,
    hjalririaid_chr   varchar(10) not null,
    eventtime_dat     timestamp,
    creatorid_chr     varchar(10),
    operationtype_int numeric(2),
    caseseqid_chr     varchar(40),
    remarks_vchr      varchar(500)
);
create sequence if not exists seq_emr_eventlog;

-- 196 Ins.RENLERA.Svc: 医保交易流水, 门诊医保卡身份, 住院医保结算 (clsJSCharge_VO 各列), POS 刷卡, 门诊明细上传标志
create table if not exists t_ins_renlera_serial (registerid_chr varchar(20), serialnum_vchr varchar(50), content_vchr text, type_chr varchar(20), oper_dat timestamp, hjalririaid_chr varchar(10));
create sequence if not exists seq_ins_renlera_mz;
create table if not exists t_ins_renlera_mzpatient (
    seq_chr varchar(20), patientid_chr varchar(20), vylzbh varchar(50), patientname varchar(50), gender varchar(10), vshbzhm varchar(50), vxzbz varchar(10),
    sbjglx varchar(10), ye varchar(20), vye varchar(20), status_int numeric(2), create_dat timestamp, hjalririaid_chr varchar(10)
);
create table if not exists t_ins_renlera_inppay (
    registerid_chr varchar(20), akb020 varchar(50), aaz218 varchar(50), akc264 varchar(50), bka831 varchar(50), bka832 varchar(50), bka825 varchar(50),
    bka826 varchar(50), aka151 varchar(50), bka838 varchar(50), akb067 varchar(50), akb066 varchar(50), bka821 varchar(50), bka839 varchar(50),
    ake039 varchar(50), ake035 varchar(50), ake026 varchar(50), ake029 varchar(50), bka841 varchar(50), bka842 varchar(50), bka840 varchar(50),
    status_int numeric(2), oper_dat timestamp, hjalririaid_chr varchar(10)
);
create table if not exists t_ins_renlera_pos (invoiceno_vchr varchar(30), amt_dec numeric(14,2), pzh_vchr varchar(50), mzflag_int numeric(2), status_int numeric(2), oper_dat timestamp, hjalririaid_chr varchar(10));
create table if not exists t_ins_renlera_mzsend (outpatrecipeid_chr varchar(30), itemid_chr varchar(30), sendflag_int numeric(2), serial_vchr varchar(50), oper_dat timestamp, hjalririaid_chr varchar(10));

-- EMR archiving (116's 病历归档 over svc/Emr.EditorTool.Svc): one row a discharged visit's archive state, as 238's discharge lists read it
-- (archivedstatus_int: 1 archived by hand, 2 automatically, -1 archiving cancelled; status_int 1 the row in use).
create table if not exists t_emr_casearchiving (
    archivedid_int     numeric(12) not null,
    hjalririaid_chr    varchar(10) not null,
    registerid_chr     varchar(30) not null,
    archivedstatus_int numeric(2),
    archiveddate_dat   timestamp,
    archiveuser_chr    varchar(10),
    outhjalriria_dat   timestamp,
    status_int         numeric(1) default 1,
    primary key (archivedid_int, hjalririaid_chr)
);
create sequence if not exists seq_emr_casearchiving;

-- 东莞医保 (svc/Ins.VELVOLIX.Svc): 本地住院登记 (clsDGZydj_VO 各列; status_int 1 登记 2 出院 3 结算 -1 撤销)
create table if not exists t_ins_dgcs_zydj (
    registerid_chr varchar(20), jzjlh_vchr varchar(50), sdywh_vchr varchar(50), jssxh_vchr varchar(50), ph_vchr varchar(50), sent_dat timestamp,
    status_int numeric(2), createdate_dat timestamp, hjalririaid_chr varchar(10),
    yybh varchar(50), xtjgdm varchar(50), cbdtcqbm varchar(50), zyh varchar(50), gmsfhm varchar(50), shbzh varchar(50), xm varchar(50), xzlb varchar(20),
    jzlb varchar(20), zysph varchar(50), ryrq varchar(30), zyks varchar(50), yyryks varchar(50), yycyks varchar(50), cwh varchar(20), ryzd varchar(200),
    ryzd1 varchar(200), ryzdgjdm varchar(50), rydyzdby varchar(200), bfzyzt varchar(20), fyjsms varchar(20), kdjbz varchar(20), wsbz varchar(20), bz varchar(200)
);
-- 医保结算 (mzzy_chr 1 门诊 2 住院; status_int 1 有效 0 已退)
create table if not exists t_ins_dgcs_charge (
    registerid_chr varchar(20), invoiceno_vchr varchar(30), mzzy_chr varchar(2), jzjlh_vchr varchar(50), sdywh_vchr varchar(50), cbdtcqbm varchar(50),
    ylfyze numeric(14,2), tczf numeric(14,2), grzhzf numeric(14,2), xjzf numeric(14,2), fpinfo_vchr varchar(2000), zyh varchar(50),
    status_int numeric(2), charge_dat timestamp, hjalririaid_chr varchar(10)
);
-- 已上传医保的住院费用明细 (clsDGZyxmcs_VO 各列)
create table if not exists t_ins_dgcs_zyxmcs (
    registerid_chr varchar(20), send_dat timestamp, hjalririaid_chr varchar(10),
    cfxmwyh varchar(50), dybz varchar(10), fhxzbz varchar(10), fldm varchar(20), fyrq varchar(30), gwybzbl numeric(8,4), je numeric(14,4), jg numeric(14,4),
    jzsj varchar(30), mcyl numeric(14,4), xmmc varchar(200), xmxh varchar(50), xzsybz varchar(10), ybxmbm varchar(50), yyxmbm varchar(50), zfeibl numeric(8,4),
    zfeije numeric(14,4), zyh varchar(50), bz3 varchar(200), cbdtcqbm varchar(50), cjbz varchar(10), cjxmxh varchar(50), grshbzh varchar(50), jzjlh varchar(50),
    ypgg varchar(100), ypjx varchar(50), ysgh varchar(50)
);
create table if not exists t_ins_dgcs_userreg (bglx varchar(10), gmsfhm varchar(50), jbr varchar(50), jbrlx varchar(10), ssks varchar(50), xm varchar(50), yybh varchar(50), hjalririaid_chr varchar(10));
-- 医保病案首页字典 (按分类 casetype_chr) 与文书元素的对照, 病案首页上传标志
create table if not exists t_ins_dgcs_basydic (code_vchr varchar(50), dec_vchr varchar(200), casetype_chr varchar(20));
create table if not exists t_ins_dgcs_relation (casetype_chr varchar(20), code_vchr varchar(50), elementid_vchr varchar(100), hjalririaid_chr varchar(10), modify_dat timestamp);
create table if not exists t_ins_dgcs_fpupload (registerid_chr varchar(20), jzjlh_vchr varchar(50), status_int numeric(2), isupdate_int numeric(2), upload_dat timestamp, hjalririaid_chr varchar(10));
alter table t_bse_chargeitem add column if not exists inpinsurancetype_vchr varchar(20);


-- 网上预约挂号 (363 WcfBiz clsCtl_Registration over svc/Valrilor.WebInvoking.Svc): a plan's minutes per number, its online
-- booking hours and whether the web site may book it; the web account's bound patient cards (309 clsPRwebSvc writes them).
set search_path = public, oracle, pg_catalog;
alter table t_opr_opdoctorplan add column if not exists timeinterval_vchr varchar(10) default '15';
alter table t_opr_opdoctorplan add column if not exists onlineview_vchr varchar(50);
alter table t_opr_opdoctorplan add column if not exists allowappoint_int numeric(1) default 1;
create table if not exists t_web_userbindcard (
    phone_vchr             varchar(50)  not null,
    patientcardid_vchr     varchar(50)  not null,
    hjalririaid_chr        varchar(10)  not null,
    name_vchr              varchar(100),
    virtualpersonalid_vchr varchar(50),
    isdefault              numeric(1)   default 0,
    createtime             timestamp,
    primary key (phone_vchr, patientcardid_vchr, hjalririaid_chr)
);

-- EMR grading (质控评分): grading standards by record type with their items (115 病历字典配置), and each visit's grading with the deduction of
-- each item (116 电子病历评分), over svc/Emr.EditorTool.Svc.
create table if not exists t_emr_grade (
    gradeid_chr      varchar(20) not null,
    hjalririaid_chr  varchar(10) not null,
    caseid_chr       varchar(30),
    title_vchr       varchar(200),
    description_vchr varchar(1000),
    deductible_int   numeric(1) default 0,
    score_float      numeric(8,2) default 0,
    status_int       numeric(1) default 1,
    primary key (gradeid_chr, hjalririaid_chr)
);
create table if not exists t_emr_gradeitem (
    itemid_chr         varchar(20) not null,
    hjalririaid_chr    varchar(10) not null,
    gradeid_chr        varchar(20) not null,
    itemtype_int       numeric(2) default 0,
    deductsscore_float numeric(8,2) default 0,
    deductgrade_int    numeric(2) default 0,
    itemdesc_vchr      varchar(1000),
    status_int         numeric(1) default 1,
    primary key (itemid_chr, hjalririaid_chr)
);
create table if not exists t_emr_graderesult (
    gradedid_chr       varchar(20) not null,
    hjalririaid_chr    varchar(10) not null,
    registerid_chr     varchar(30),
    inpatientid_vchr   varchar(30),
    lastname_vchr      varchar(50),
    recorderid_chr     varchar(10),
    deptid_chr         varchar(10),
    deptname_vchr      varchar(100),
    areaid_chr         varchar(10),
    areaname_vchr      varchar(100),
    changedocid_chr    varchar(10),
    changedocname_vchr varchar(50),
    inhjalriria_dat    timestamp,
    outhjalriria_dat   timestamp,
    record_dat         timestamp,
    status_int         numeric(2) default 0,
    sign_int           numeric(2) default 0,
    score_float        numeric(8,2) default 0,
    deductgrade_int    numeric(2) default 0,
    issuedesc_vchr     varchar(2000),
    candescore_int     numeric(2) default 0,
    primary key (gradedid_chr, hjalririaid_chr)
);
create table if not exists t_emr_graderesultdetail (
    detailid_chr     varchar(20) not null,
    hjalririaid_chr  varchar(10) not null,
    gradedid_chr     varchar(20) not null,
    itemid_chr       varchar(20),
    realdeduct_float numeric(8,2) default 0,
    primary key (detailid_chr, hjalririaid_chr)
);
create sequence if not exists seq_emr_grade;

-- Record-writing time limits (115's 时限 over svc/Emr.EditorTool.Svc): a record type's limit runs from the time in a start table's field
-- (e.g. t_opr_bih_register.inpatient_dat) for limitvalue_int units; the units (t_emr_timelimitunit) with their length in minutes.
create table if not exists t_emr_timelimit (
    timelimitid_chr   varchar(20) not null,
    hjalririaid_chr   varchar(10) not null,
    timelimitname_vchr varchar(100),
    starttablename_vchr varchar(60),
    startfieldname_vchr varchar(60),
    limitvalue_int    numeric(8),
    unitcode_chr      varchar(10),
    status_int        numeric(1) default 1,
    primary key (timelimitid_chr, hjalririaid_chr)
);
create sequence if not exists seq_emr_timelimit;
create table if not exists t_emr_timelimitunit (
    unitcode_chr  varchar(10) not null primary key,
    unitname_vchr varchar(20),
    minutes_int   numeric(8)
);

-- The EMR element dictionaries (115 病历字典配置 over svc/Emr.EditorTool.Svc): paragraphs, text blocks (the fields a template holds) and the
-- items a text block offers (t_emr_caseelement); deleteflag_int 1 deleted.
create table if not exists t_emr_paragraph (
    paragraphid_chr    varchar(20) not null,
    hjalririaid_chr    varchar(10) not null,
    paragraphcode_vchr varchar(30),
    code_vchr          varchar(30),
    datagroupcode_vchr varchar(30),
    paragraphname_vchr varchar(100),
    paragraphtype_int  numeric(2) default 0,
    isconsistent_int   numeric(1) default 0,
    content_vchr       varchar(4000),
    deleteflag_int     numeric(1) default 0,
    primary key (paragraphid_chr, hjalririaid_chr)
);
create table if not exists t_emr_textblock (
    blockid_chr           varchar(20) not null,
    hjalririaid_chr       varchar(10) not null,
    blockname_vchr        varchar(100),
    dataelementcode_vchr  varchar(30),
    maxvalue_dbl          numeric(14,4) default 0,
    minvalue_dbl          numeric(14,4) default 0,
    defaultvalue_vchr     varchar(500),
    ischecknumrange_int   numeric(1) default 0,
    textblocktype_int     numeric(4) default 0,
    patientvomember_vchr  varchar(100),
    caseelementdspmode_int numeric(2) default 0,
    emrsigntype_int       numeric(2) default 0,
    sqlcontext_vchr       varchar(4000),
    sqlparams_vchr        varchar(500),
    modifyblocks_vchr     varchar(500),
    isselectblock_vchr    varchar(10),
    deleteflag_int        numeric(1) default 0,
    primary key (blockid_chr, hjalririaid_chr)
);
create table if not exists t_emr_caseelement (
    itemid_vchr     varchar(20) not null,
    hjalririaid_chr varchar(10) not null,
    blockid_vchr    varchar(20) not null,
    itemname_vchr   varchar(200),
    valuecode_vchr  varchar(30),
    iseditable_int  numeric(1) default 0,
    primary key (itemid_vchr, hjalririaid_chr)
);
create sequence if not exists seq_emr_element;

-- 沈阳医保 (svc/Ins.ZENVIVAN.Svc): 入院登记的其余资料与出院登记 (dischargtype_int 0 未出院 1 已出院登记); 医保应答整行以 XML 存 content_txt
alter table t_ins_sydyb_register add column if not exists cbdname_vchr varchar(100);
alter table t_ins_sydyb_register add column if not exists ryks_chr varchar(20);
alter table t_ins_sydyb_register add column if not exists zyyy_vchr varchar(200);
alter table t_ins_sydyb_register add column if not exists bzlx_chr varchar(20);
alter table t_ins_sydyb_register add column if not exists ksname_vchr varchar(100);
alter table t_ins_sydyb_register add column if not exists outtransid_vchr varchar(50);
alter table t_ins_sydyb_register add column if not exists akf002 varchar(20);
alter table t_ins_sydyb_register add column if not exists akc185 varchar(200);
alter table t_ins_sydyb_register add column if not exists akc196 varchar(50);
alter table t_ins_sydyb_register add column if not exists dischargtype_int numeric(1) default 0;
alter table t_ins_sydyb_register add column if not exists content_txt text;
alter table t_ins_sydyb_charge add column if not exists transid_vchr varchar(50);
alter table t_ins_sydyb_charge add column if not exists content_txt text;
create table if not exists t_ins_sydyb_uploadfee (registerid_chr varchar(20), transid_vchr varchar(50), status_int numeric(2), upload_dat timestamp, content_txt text, hjalririaid_chr varchar(10));
create table if not exists t_ins_sydyb_monthreport (
    jsnf varchar(10), jsyf varchar(10), qsrq varchar(30), jzrq varchar(30), jsywh varchar(50), xzlx varchar(20), fzr varchar(50), fkr varchar(50), tbr varchar(50),
    tbrq varchar(30), sbbs varchar(20), type_chr varchar(20), yzz062 text, transid_vchr text, status_int numeric(2), create_dat timestamp
);
create table if not exists t_ins_sydyb_billno (recipeno_chr varchar(30), billno_vchr varchar(50), create_dat timestamp, hjalririaid_chr varchar(10));
create table if not exists t_ins_sydyb_httplog (transno_vchr varchar(50), empid_chr varchar(10), empno_chr varchar(20), url_vchr varchar(500), data_txt text, log_dat timestamp, hjalririaid_chr varchar(10));
-- 医保目录 (下载所得; YB_LSJG 零售价, 181 收费按此价上传), 住院入出院诊断编码 (病案首页)
create table if not exists t_ins_sydyb_insitem (ypbm varchar(50), ypmc varchar(200), yb_lsjg numeric(14,4), xmlb varchar(20), hjalririaid_chr varchar(10));
create table if not exists t_ins_sydyb_clinic (registerid_chr varchar(20), cliniccode_vchr varchar(50), clinicname_vchr varchar(200), cycliniccode_vchr varchar(50), cyclinicname_vchr varchar(200), modify_dat timestamp);
alter table t_opr_bih_patientcharge add column if not exists calccateid_chr varchar(10);

-- 珠海医保 (svc/Ins.GALLAREL.Svc): 医保卡登记 (clsInsZHYBCardInfo_VO 各列, aaz218 就医登记号; status_int 1 登记 -1 撤销) 与接口日志
create table if not exists t_ins_zhyb_register (
    registerid_chr varchar(20), status_int numeric(2), register_dat timestamp, hjalririaid_chr varchar(10),
    aac001 varchar(50), aac003 varchar(50), bka004 varchar(50), aac013 varchar(50), bka005 varchar(50), aac002 varchar(50), baa027 varchar(50), aab001 varchar(50),
    bka008 varchar(200), aae140 varchar(20), bka888 varchar(50), aaa027 varchar(50), aaz267 varchar(50), bka006 varchar(20), bka026 varchar(50), aae030 varchar(30),
    aae031 varchar(30), ic_reg_permit varchar(50), aaz218 varchar(50), aka130 varchar(20)
);
create table if not exists t_ins_zhyb_httplog (
    machinename_vchr varchar(100), mac_vchr varchar(50), ip_vchr varchar(50), empid_chr varchar(10), empno_chr varchar(20), groupid_chr varchar(20),
    url_vchr varchar(500), data_txt text, happen_dat timestamp, hjalririaid_chr varchar(10)
);

-- LIS 质控 (250 ctlQCData and its controllers clsDcl_LISQC_Data / clsDcl_QCLisControl, svc/Lis.Control.Svc): no SQL of the tree
-- names these tables; plain tables after the fields of 257's QC value objects (clsQC_Batch, clsQC_BatchDetial, clsQC_Data,
-- clsQCReport, clsLisWorkGroupVO, clsLisConcentrationVO, clsLisVendorVO, clsLisCheckMethodVO). A QC item is an instrument's
-- item (t_bse_lis_device_check_item, by its check item id).
create sequence if not exists seq_lis_qc;
create table if not exists t_bse_lis_workgroup (
    workgroup_seq_int      numeric(10)  not null,
    hjalririaid_chr        varchar(10)  not null,
    workgroup_name_vchr    varchar(100),
    summary_vchr           varchar(200),
    status_int             numeric(1) default 1,
    primary key (workgroup_seq_int, hjalririaid_chr)
);
create table if not exists t_bse_lis_qc_concentration (
    concentration_seq_int  numeric(10)  not null,
    hjalririaid_chr        varchar(10)  not null,
    concentration_vchr     varchar(50),
    status_int             numeric(1) default 1,
    primary key (concentration_seq_int, hjalririaid_chr)
);
create table if not exists t_bse_lis_vendor (
    vendor_seq_int         numeric(10)  not null,
    hjalririaid_chr        varchar(10)  not null,
    vendor_id_chr          varchar(20),
    vendor_name_vchr       varchar(100),
    pycode_chr             varchar(50),
    wbcode_chr             varchar(50),
    primary key (vendor_seq_int, hjalririaid_chr)
);
create table if not exists t_bse_lis_check_method (
    method_seq_int         numeric(10)  not null,
    hjalririaid_chr        varchar(10)  not null,
    method_name_vchr       varchar(100),
    pycode_chr             varchar(50),
    wbcode_chr             varchar(50),
    primary key (method_seq_int, hjalririaid_chr)
);
create table if not exists t_opr_lis_qc_batch (
    qcbatch_seq_int        numeric(18)  not null,
    hjalririaid_chr        varchar(10)  not null,
    workgroup_seq_int      numeric(10),
    deviceid_chr           varchar(20),
    qcsample_lotno_vchr    varchar(50),
    qcsample_source_vchr   varchar(100),
    qcsample_vendor_vchr   varchar(100),
    reagent_vchr           varchar(100),
    reagent_batch_vchr     varchar(50),
    begin_dat              timestamp,
    end_dat                timestamp,
    summary_vchr           varchar(200),
    sort_num_int           numeric(5) default 0,
    modify_dat             timestamp default localtimestamp,
    operator_id_chr        varchar(20),
    concentration_seq_int  numeric(10),
    devicesample_id_vchr   varchar(50),
    status_int             numeric(1) default 1,
    primary key (qcbatch_seq_int, hjalririaid_chr)
);
create table if not exists t_opr_lis_qc_batch_set (
    qcbatch_seq_int           numeric(18)  not null,
    deviceid_chr              varchar(20)  not null,
    device_check_item_id_chr  varchar(20)  not null,
    hjalririaid_chr           varchar(10)  not null,
    avg_num                   numeric(18,4),
    sd_num                    numeric(18,4),
    cv_num                    numeric(18,4),
    resultunit_vchr           varchar(50),
    checkmethod_name_vchr     varchar(100),
    wavelength_vchr           varchar(50),
    qcrules_vchr              varchar(200),
    sort_num_int              numeric(5) default 0,
    modify_dat                timestamp default localtimestamp,
    status_int                numeric(1) default 1,
    concentration_seq_int     numeric(10),
    primary key (qcbatch_seq_int, deviceid_chr, device_check_item_id_chr, hjalririaid_chr)
);
-- status_int: enuQCDataStatus (0 作废, 1 正常, 2 被修改过的可疑值)
create table if not exists t_opr_lis_qc_data (
    qcdata_seq_int            numeric(18)  not null,
    hjalririaid_chr           varchar(10)  not null,
    qcbatch_seq_int           numeric(18),
    deviceid_chr              varchar(20),
    device_check_item_id_chr  varchar(20),
    qcdata_num                numeric(18,4),
    qcdate_dat                date,
    modify_dat                timestamp default localtimestamp,
    qc_empid_chr              varchar(20),
    status_int                numeric(1) default 1,
    primary key (qcdata_seq_int, hjalririaid_chr)
);
create table if not exists t_opr_lis_qc_report (
    qcreport_seq_int          numeric(18)  not null,
    hjalririaid_chr           varchar(10)  not null,
    qcbatch_seq_int           numeric(18),
    deviceid_chr              varchar(20),
    device_check_item_id_chr  varchar(20),
    qcstatus_int              numeric(2),
    unmatchedrule_vchr        varchar(200),
    reason_vchr               varchar(500),
    process_vchr              varchar(500),
    summary_vchr              varchar(500),
    report_dat                date,
    reportor_id_chr           varchar(20),
    status_int                numeric(1) default 1,
    modify_dat                timestamp default localtimestamp,
    report_stats_int          numeric(2) default 0,
    qc_result_num             numeric(18,4),
    primary key (qcreport_seq_int, hjalririaid_chr)
);

-- 119's form configuration tables, with the columns 120's element configuration reads and writes: a form's controls bound to case items
-- (病历项目配置) and a form's record tables with their element columns (表单元素关联).
create table if not exists t_aid_emr_formcaserelation (
    formfullname_vchr  varchar(200) not null,
    hjalririaid_chr    varchar(10) not null,
    controlname_vchr   varchar(100),
    casetypename_vchr  varchar(100),
    caseitemname_vchr  varchar(100),
    status_int         numeric(1) default 1
);
create table if not exists t_emr_element_db_relation (
    seq                  numeric(12) not null,
    hjalririaid_chr      varchar(10) not null,
    tablename_main       varchar(60),
    validsign_maintable  numeric(4),
    tablename_sub        varchar(60),
    validsign_subtable   numeric(4),
    recordname           varchar(100),
    recordtime           varchar(60),
    opraclassname_vchr   varchar(200),
    maintablevalidcolumn varchar(60),
    subtablevalidcolumn  varchar(60),
    imrsplit             varchar(20),
    primary key (seq, hjalririaid_chr)
);
create table if not exists t_emr_element_db_relation_sub (
    seq_main        numeric(12) not null,
    hjalririaid_chr varchar(10) not null,
    elementname     varchar(100),
    elementcolumn   varchar(60),
    essential       numeric(1),
    belongtable     varchar(60)
);
create sequence if not exists seq_emr_dbrelation;

-- Relations between record types (115 病历关系 over svc/Emr.EditorTool.Svc): a record of type A needs (or holds) records of type B
-- (rel_int 1 static, 2 dynamic); the QC of lacking records reads them.
create table if not exists t_emr_caserelation (
    caserelationid_chr varchar(40) not null,
    hjalririaid_chr    varchar(10) not null,
    caseaid_chr        varchar(30) not null,
    casebid_chr        varchar(30) not null,
    rel_int            numeric(2) default 1,
    primary key (caserelationid_chr, hjalririaid_chr)
);


-- the web site's orders (293 clsSvc_OPCharge_Update writes them; the site's refund reads paystatus_int: 2 paid, -1 refunded)
create table if not exists t_web_orderinfo (
    id_vchr                   varchar(50),
    phone_vchr                varchar(50),
    virtualpersonalid_vchr    varchar(50),
    userid_vchr               varchar(50),
    orderno_vchr              varchar(50)  not null,
    buytime_dat               timestamp,
    paytime_dat               timestamp,
    title_vchr                varchar(200),
    paymoney_dec              numeric(12,2),
    hjalririaid_vchr          varchar(10)  not null,
    paystatus_int             numeric(2),
    pointsum_int              numeric(10),
    pointmoney_dec            numeric(12,2),
    couponlist_vchr           varchar(500),
    couponmoney_dec           numeric(12,2),
    usermoneylist_vchr        varchar(500),
    usermoneymny_dec          numeric(12,2),
    type_int                  numeric(2),
    totalmoney_dec            numeric(12,2),
    discountmoney_dec         numeric(12,2),
    outpatientrecipelist_vchr varchar(500),
    chargepoint_dec           numeric(12,2),
    invoiceno_vchr            varchar(50),
    wxtransactionid_vchr      varchar(100),
    wxouttradeno_vchr         varchar(100),
    weixinopenid_vchr         varchar(100),
    wxrefundtime_dat          timestamp,
    primary key (orderno_vchr, hjalririaid_vchr)
);
create sequence if not exists seq_orderinfo;

-- 医保智能监管 (svc/Ins.ExamineAndRemind.Svc): 事前提醒 3163/3165 的入参记录与进销存上传记录
create table if not exists t_ins_examine_record (
    type_chr varchar(10), id_chr varchar(30), mdtrt_id varchar(50), psn_no varchar(50), patn_name varchar(50), insutype varchar(20), dr_codg varchar(50),
    dr_name varchar(50), hosp_dept_codg varchar(50), diagnoses_vchr varchar(500), diagnosesid_vchr varchar(200), record_dat timestamp, hjalririaid_chr varchar(10)
);
create table if not exists t_ins_examine_upload (seriesid_vchr varchar(50), upload_dat timestamp, hjalririaid_chr varchar(10));

-- Review of record templates (116's 审核病历模板 over svc/Emr.EditorTool.Svc): each submission of a template (ststus, as the screen reads
-- it: 0 waiting, 1 approved, 2 returned, -1 stopped); an approved template is confirmed (t_emr_casetemplate.ifconfirm_int 1).
create table if not exists t_emr_casetempverify (
    rec_id_vchr     varchar(20) not null,
    hjalririaid_chr varchar(10) not null,
    caseid_vchr     varchar(30) not null,
    casexaml_txt    text,
    ststus          numeric(2) default 0,
    commitdate_dat  timestamp,
    verifyid_chr    varchar(10),
    verifydate_dat  timestamp,
    remark_vchr     varchar(1000),
    primary key (rec_id_vchr, hjalririaid_chr)
);

-- Address districts of the first page (110's 省/市/县 drop-downs over svc/Emr.Doctor.FirstPage.Svc): id_int, name_chr as the forms read them.
create table if not exists t_emr_district (
    id_int          numeric(10) not null,
    hjalririaid_chr varchar(10) not null,
    name_chr        varchar(100),
    parentid_chr    varchar(10),
    type_chr        varchar(10),
    primary key (id_int, hjalririaid_chr)
);
create sequence if not exists seq_emr_district;

-- 批注设置 (052 clsRemarkSetting, clsSvc_DigitalSignManager_Query): per form whether it is digitally signed and sealed; no SQL in the tree names it
create table if not exists t_bse_remarksetting (
    formid_vchr      varchar(100) not null,
    hjalririaid_chr  varchar(10)  not null,
    formname_vchr    varchar(100),
    needsign_int     numeric(1) default 0,
    ismark_int       numeric(1) default 0,
    primary key (formid_vchr, hjalririaid_chr)
);
-- a form record's digital signature (clsDSEncryption_VO's fields), read by clsSvc_DigitalSignManager_Query.m_lngGetDigitalSign
create table if not exists t_bse_digitalsign (
    signid_int         numeric(18)  not null,
    hjalririaid_chr    varchar(10)  not null,
    formid_vchr        varchar(100),
    formrecordid_vchr  varchar(100),
    registerid_chr     varchar(20),
    dsencryption_txt   text,
    publickey_txt      text,
    signidid_vchr      varchar(20),
    signname_vchr      varchar(50),
    struct_txt         text,
    description_vchr   text,
    signdate_dat       timestamp,
    primary key (signid_int, hjalririaid_chr)
);

-- 201 Ins.SYNEVAN.Svc: 收费项目的公务员(type_int 1)/优惠(2)自付类别
create table if not exists t_ins_gwj_zflb (itemid_chr varchar(20), type_int numeric(2), zflb_chr varchar(20), ybcode_vchr varchar(50), modify_dat timestamp, hjalririaid_chr varchar(10));

-- 门诊部分退费 (Opd.Charge.Svc): the kept part of a recipe is charged again as a new recipe copied from the old one
-- (reprintflag copied), and each partly returned item is recorded (t_opr_returnitem: new and original recipe, charged and returned amounts).
set search_path = public, oracle, pg_catalog;
alter table t_opr_outpatientrecipe add column if not exists reprintflag numeric(2);
create table if not exists t_opr_returnitem (
    outpatrecipeid_chr     varchar(20),
    orgoutpatrecipeid_chr  varchar(20),
    itemid_chr             varchar(20),
    itemname_vchr          varchar(200),
    orgamout_dec           numeric(12,4),
    retamout_dec           numeric(12,4),
    unitid_chr             varchar(20),
    price_dec              numeric(12,4),
    rowno_int              numeric(6),
    dealstockflag_int      numeric(2),
    hjalririaid_chr        varchar(10)
);
-- 门诊护士执行记录 (outpatient nurse execution of a recipe's items; the partial refund copies a recipe's records to the re-charged recipe)
create sequence if not exists seq_nurseexecuteid;
create table if not exists t_opr_nurseexecute (
    seq_int             numeric(18) not null,
    hjalririaid_chr     varchar(10),
    business_int        numeric(4),
    tablename_vchr      varchar(50),
    outpatrecipeid_chr  varchar(20),
    rowno_chr           varchar(10),
    itemid_chr          varchar(20),
    exectimes_int       numeric(6),
    operatortype_int    numeric(4),
    operatorid_chr      varchar(10),
    exectime_dat        timestamp,
    systime_dat         timestamp,
    remark1_vchr        varchar(200),
    remark2_vchr        varchar(200),
    status_int          numeric(4),
    execempid_chr       varchar(10),
    primary key (seq_int)
);

-- 数据关系维护 (038, Base.GeneralInterface.Svc): each platform group's functions with the field mapping (datastruct_txt, JSON or XML of
-- HisStruct/PlatformStruct rows) and the request settings that 038's cls_HttpRequest reads (DATATYPE_INT, REQUESTMETHOD_CHR,
-- SERVICEADRESS_CHR, CONTENTTYPE_CHR) and clsInsGeneralVO carries; no SQL in the tree names it
create table if not exists t_bse_generalinterface (
    groupid_chr           varchar(20)  not null,
    functionid_chr        varchar(50)  not null,
    hjalririaid_chr       varchar(10)  not null,
    groupname_vchr        varchar(100),
    functionname_vchr     varchar(100),
    interfaceid_chr       varchar(50),
    datastruct_txt        text,
    datastructdetail_txt  text,
    datatype_int          numeric(2) default 0,
    requestmethod_chr     varchar(10),
    serviceadress_chr     varchar(500),
    contenttype_chr       varchar(100),
    servertype_chr        varchar(10),
    serveraccount_vchr    varchar(50),
    serverpassword_vchr   varchar(50),
    serverport_chr        varchar(10),
    servername_vchr       varchar(100),
    primary key (groupid_chr, functionid_chr, hjalririaid_chr)
);
-- the general interface's request log (139 clsHttpLogVO)
create sequence if not exists seq_bse_generalhttplog;
create table if not exists t_bse_generalhttplog (
    logid_int         numeric(18) not null primary key,
    machinename_vchr  varchar(100),
    mac_vchr          varchar(50),
    ip_vchr           varchar(50),
    empid_chr         varchar(10),
    empno_chr         varchar(20),
    groupid_chr       varchar(20),
    url_vchr          varchar(500),
    data_txt          text,
    happen_dat        timestamp,
    hjalririaid_chr   varchar(10)
);

-- 183 Ins.RENNERO.Svc: 工伤结算 (typefrom_int 1 门诊处方 2 住院; 应答整行 XML), 住院费用的工伤标志
create table if not exists t_ins_rennero_charge (id_chr varchar(20), typefrom_int numeric(2), biztype_chr varchar(20), treatment_chr varchar(20), indiid_vchr varchar(50),
    status_int numeric(2), charge_dat timestamp, content_txt text, hjalririaid_chr varchar(10));
alter table t_opr_bih_patientcharge add column if not exists injuriesflag_chr varchar(10);


-- 理疗设备 (211 Valrilor.PhysioTech.Gui over svc/Valrilor.PhysioTech.Svc): devices, their bindings, therapy records and details
create table if not exists t_physiotech (
    physiotechid_chr        varchar(20)  not null,
    hjalririaid_chr         varchar(10)  not null,
    physiotechserial_chr    varchar(50),
    physiotech_model_id_chr varchar(50),
    physiotechname_vchr     varchar(100),
    place_vchr              varchar(200),
    deptid_chr              varchar(10),
    begin_date_dat          date,
    end_date_dat            date,
    manufacturer_vchr       varchar(100),
    primary key (physiotechid_chr, hjalririaid_chr)
);
create table if not exists t_physiotech_bind (
    physiotechid_chr  varchar(20)  not null,
    hjalririaid_chr   varchar(10)  not null,
    deviceid_chr      varchar(50)  not null,
    device_model      varchar(50),
    devicename_vchr   varchar(100),
    deptid_chr        varchar(10),
    place_vchr        varchar(200),
    begin_date_dat    date,
    end_date_dat      date,
    primary key (physiotechid_chr, deviceid_chr, hjalririaid_chr)
);
create table if not exists t_physiotech_record (
    therapyrecordid_chr  varchar(30)  not null,
    hjalririaid_chr      varchar(10)  not null,
    physiotechid_chr     varchar(20),
    patientid_chr        varchar(20),
    patientname_vchr     varchar(50),
    packagename_vchr     varchar(100),
    planname_vchr        varchar(100),
    status_chr           varchar(10),
    begin_dat            timestamp,
    end_dat              timestamp,
    result_vchr          varchar(500),
    experience_vchr      varchar(500),
    assess_vchr          varchar(500),
    primary key (therapyrecordid_chr, hjalririaid_chr)
);
create table if not exists t_physiotech_recorddetail (
    therapyrecordid_chr   varchar(30)  not null,
    hjalririaid_chr       varchar(10)  not null,
    treatid_chr           varchar(20)  not null,
    treatname_vchr        varchar(100),
    treattime_chr         varchar(20),
    pulsemode_chr         varchar(20),
    pulsefreq_chr         varchar(20),
    worktime_chr          varchar(20),
    resttime_chr          varchar(20),
    dutycycle_chr         varchar(20),
    temperature_chr       varchar(20),
    treatstimstrength_chr varchar(20),
    ulstrength_chr        varchar(20),
    primary key (therapyrecordid_chr, treatid_chr, hjalririaid_chr)
);

-- LIS_MID (255 clsPrintLisReport when setting 4030 is 1): the report and results that an outside LIS writes into the mid tables for an
-- application that 278's LSDN interface put into t_mid_lis_appinfo (columns of its insert); the result table is named by no SQL of
-- the tree: a plain table with the columns the print tool reads.
alter table t_mid_lis_appinfo add column if not exists application_id_chr varchar(20), add column if not exists modify_dat timestamp,
  add column if not exists sampletype varchar(100), add column if not exists samplestate_vchr varchar(100), add column if not exists appl_dat timestamp,
  add column if not exists appl_emp varchar(20), add column if not exists appl_dept varchar(20), add column if not exists patientid_vchr varchar(20),
  add column if not exists patientcardid_chr varchar(20), add column if not exists inpatientid_chr varchar(20), add column if not exists pepatient varchar(20),
  add column if not exists patient_name_vchr varchar(100), add column if not exists sex_chr varchar(10), add column if not exists age_chr varchar(20),
  add column if not exists bedno_chr varchar(20), add column if not exists refund_int numeric(1), add column if not exists read_int numeric(1),
  add column if not exists checkcontent varchar(500), add column if not exists report_dat timestamp, add column if not exists reportor_vchr varchar(50),
  add column if not exists confirm_dat timestamp, add column if not exists confirmer_vchr varchar(50), add column if not exists summary_vchr varchar(1000);
create table if not exists t_mid_lis_result (
    application_id_chr            varchar(20)  not null,
    check_item_id_chr             varchar(20)  not null,
    apply_unit_id_chr             varchar(20),
    check_item_name_vchr          varchar(200),
    check_item_english_name_vchr  varchar(100),
    result_vchr                   varchar(200),
    unit_vchr                     varchar(50),
    refrange_vchr                 varchar(200),
    abnormal_flag_chr             varchar(10),
    print_seq_int                 numeric(5) default 0,
    primary key (application_id_chr, check_item_id_chr)
);

-- 188 Ins.GZYBProjectApi.Svc: 病案首页(emrtype_int 0)/电子病历(1)上传标志, 结算清单上传结果, 自动上传日志, 处方医保流水号, 电子票据号
create table if not exists t_ins_gzyb_emrupload (mdtrt_id varchar(50), emrtype_int numeric(2), status_int numeric(2), upload_dat timestamp, hjalririaid_chr varchar(10));
create table if not exists t_ins_gzyb_setlupload (setl_id varchar(50), mdtrt_id varchar(50), status_vchr varchar(20), setl_list_id varchar(50), errmsg_vchr varchar(2000), upload_dat timestamp, hjalririaid_chr varchar(10));
create table if not exists t_ins_gzyb_uploadlog (type_vchr varchar(20), key_vchr varchar(50), status_int numeric(2), mzzy_int numeric(2), log_dat timestamp, hjalririaid_chr varchar(10));
create table if not exists t_ins_gzyb_recipeserial (outpatrecipeid_chr varchar(30), serialno_vchr varchar(50), indiid_vchr varchar(50), modify_dat timestamp, hjalririaid_chr varchar(10));
alter table t_ins_gzyb_charge add column if not exists ebillno_vchr varchar(50);

-- 细菌培养与药敏结果 (256 药敏学术统计 frmLis_BacterialReport, svc/Lis.Rpt.Svc clsBatcterialReportQuerySvc): no SQL of the tree names the
-- table; a plain one after the columns the report reads: per application the culture item and the organism found, one row per antibiotic
create table if not exists t_opr_lis_bacterial_result (
    application_id_chr     varchar(20)  not null,
    hjalririaid_chr        varchar(10)  not null,
    seq_int                numeric(5)   not null,
    culture_name_vchr      varchar(100),
    bacteria_name_vchr     varchar(100),
    antibiotic_name_vchr   varchar(100),
    result_vchr            varchar(50),
    check_dat              timestamp default localtimestamp,
    primary key (application_id_chr, hjalririaid_chr, seq_int)
);

-- 模板维护 (1307, Pub.Template.Svc): a template folder's id (template_path is keyed by its full path), the ids of sets, items and
-- folders, and how often an employee picked a set (clsTemplateSvc_Modify.m_lngTemplateSetPoint; plain name)
alter table template_path add column if not exists path_id numeric(10);
create sequence if not exists seq_template_path;
create sequence if not exists seq_templateset;
create sequence if not exists seq_template_item;
create table if not exists templateset_point (
    set_id           varchar(20) not null,
    employee_id      varchar(10) not null,
    hjalririaid_chr  varchar(10) not null,
    point_int        numeric(10) default 0,
    lastuse_dat      timestamp,
    primary key (set_id, employee_id, hjalririaid_chr)
);


-- 发票信息上报 (212 over svc/Valrilor.SymeRex.Svc): each call to the invoice platform with its request, answer and invoice (json)
create table if not exists t_opr_invoicereport_log (
    seqid_chr         varchar(50),
    hjalririaid_chr   varchar(10),
    ybids_vchr        varchar(200),
    refundcount_vchr  varchar(20),
    resaveid_vchr     varchar(50),
    optype_chr        varchar(20),
    operator_chr      varchar(20),
    methodname_vchr   varchar(500),
    json              text,
    invokedate_dat    timestamp
);

-- 诊疗项目维护 (1101): the order item columns that 037's order queries and save name (clsSvc_Orderdic_Query/_Update)
alter table t_bse_bih_orderdic add column if not exists execdept_chr varchar(20), add column if not exists nullitemdosageunit_chr varchar(20),
    add column if not exists sampleid_vchr varchar(20), add column if not exists partid_vchr varchar(20),
    add column if not exists nullitemfreqid_vchr varchar(20), add column if not exists nullitemuse_dec numeric(12,4),
    add column if not exists newchargetype_int numeric(2) default 0, add column if not exists listypeid varchar(20);

-- 诊疗项目维护's new item id (037 clsSvc_Orderdic_Update.m_lngGetMaxOrdericID)
create sequence if not exists seq_orderdicid;


-- the web site's accounts (309 clsPRwebSvc registers them by phone and password; the site's login reads the account id,
-- counts failed logins and keeps the bound WeChat user)
create table if not exists t_web_userbindinfo (
    phone_vchr       varchar(50)  not null primary key,
    password_vchr    varchar(100),
    createtime       timestamp,
    accountid_vchr   varchar(50),
    status_int       numeric(2)   default 1,
    loginfailed_int  numeric(4)   default 0,
    logintime_dat    timestamp,
    channel_vchr     varchar(50),
    wxid_vchr        varchar(100),
    wxname_vchr      varchar(100),
    wximage_vchr     varchar(200)
);

-- 诊疗项目 aliases (037 clsSvc_Orderdic_Update, clsAlias_Svc; 263 clsMedicineSvc; 293's order search), the names in order groups that
-- follow an item's renaming (037 m_lngUpdateTheGroupDataByOrderDic), and the id of an item's charge rows (seq_ocmapid)
create table if not exists t_bse_itemalias_order (
    orderdicid_chr   varchar(20)  not null,
    hjalririaid_chr  varchar(10)  not null,
    name_chr         varchar(200) not null,
    usercode_chr     varchar(50),
    pycode_chr       varchar(50),
    wbcode_chr       varchar(50),
    status_int       numeric(1) default 1,
    sourceflag_int   numeric(1) default 0,
    deleted_int      numeric(1) default 0
);
create table if not exists t_aid_bih_ordergroup_detail (
    orderdicid_chr   varchar(20),
    name_vchr        varchar(200),
    hjalririaid_chr  varchar(10)
);
create sequence if not exists seq_ocmapid;

-- A template that the form editor (114) inserts as a part of a form: sectiontype_int 1 child module, 2 cover, 3 back cover (null: a form).
alter table t_emr_casetemplate add column if not exists sectiontype_int numeric(1);
alter table t_emr_casetemplate add column if not exists createdate_dat timestamp;

-- an order item saved without execution departments gets one row per hospital and flag with no department (037 m_lngAddNewOrderdic);
-- the charge item carries the item's dedicated flag (037 m_lngUpdateChargeIsDedicated)
alter table t_bse_bih_orderdic_execdept alter column execdeptid_chr drop not null;
alter table t_bse_chargeitem add column if not exists isdedicated numeric(1) default 0;


-- 药房库存汇总 (265 clsSVC_UpdateStorage.m_lngModifyStorageGross keeps a medicine's totals per pharmacy in step with its lots;
-- clsSvc_QueryStoreage reads its stop and no-stock flags)
create table if not exists t_ds_storage (
    medicineid_chr        varchar(20) not null,
    hjalririaid_chr       varchar(10) not null,
    drugstoreid_chr       varchar(20) not null,
    opcurrentgross_num    numeric(18,4) default 0,
    ipcurrentgross_num    numeric(18,4) default 0,
    ifstop_int            numeric(1) default 0,
    noqtyflag_int         numeric(1) default 0,
    primary key (medicineid_chr, hjalririaid_chr, drugstoreid_chr)
);


-- the web site's per-hospital services (coupon, points, awards, recharge cards: 1 opened) and its recharge cards on sale
-- (293's points and card charging read t_web_money too)
create table if not exists t_web_hjalririawxtool (
    hjalririaid_chr  varchar(10) not null primary key,
    coupon           numeric(1) default 0,
    points           numeric(1) default 0,
    awards           numeric(1) default 0,
    recharge         numeric(1) default 0
);
create table if not exists t_web_money (
    id_vchr                varchar(50)  not null primary key,
    hjalririaid_vchr       varchar(10),
    title_vchr             varchar(100),
    descpt_vchr            varchar(500),
    denomination_dec       numeric(12,2),
    price_dec              numeric(12,2),
    type_vchr              varchar(20),
    reimbursable_int       numeric(1),
    returningcash_dec      numeric(12,2),
    validitystarttime_dtm  timestamp,
    validityendtime_dtm    timestamp,
    status_int             numeric(1) default 1
);


-- 药房批次库存变动记录 (265 clsSVC_UpdateStorage.m_lngModifyStorageDetailGross writes one row per change of a lot's stock)
create sequence if not exists seq_ds_storage_detail_tg;
create table if not exists t_ds_storage_detail_tg (
    seriesid_int             numeric(18) not null,
    hjalririaid_chr          varchar(10) not null,
    dsseriesid_int           numeric(18),
    operatedate_dat          timestamp,
    outpatientrecipeid_chr   varchar(30),
    opsourceflag_vchr        varchar(200),
    oldopavailablegross_num  numeric(18,4),
    oldipavailablegross_num  numeric(18,4),
    oldoprealgross_int       numeric(18,4),
    oldiprealgross_int       numeric(18,4),
    newopavailablegross_num  numeric(18,4),
    newipavailablegross_num  numeric(18,4),
    newoprealgross_int       numeric(18,4),
    newiprealgross_int       numeric(18,4),
    baddata_int              numeric(1),
    primary key (seriesid_int, hjalririaid_chr)
);

-- 188 的交易日志 label 存整条请求/应答报文 (9001 登录即超过 500 字)
alter table t_ins_gzyb_httplog alter column label_vchr type text;

-- Configured fields of the EMR editor (115's 配置字段 over svc/Emr.EditorTool.Svc): a text block bound to a patient member (configsetid_vchr)
-- is filled by its one-column SQL (sqlcontext_vchr, the visit's register id bound to each ?); moduleusage_int as enumModuleType.
create table if not exists t_emr_configset (
    sqlid_vchr          varchar(20) not null,
    hjalririaid_chr     varchar(10) not null,
    configsetid_vchr    varchar(100),
    titlename_vchr      varchar(100),
    starttablename_vchr varchar(60),
    startfieldname_vchr varchar(60),
    sqlcontext_vchr     varchar(4000),
    sqlparams_vchr      varchar(500),
    moduleusage_int     numeric(2) default 0,
    iseditable          numeric(1) default 0,
    primary key (sqlid_vchr, hjalririaid_chr)
);

-- 本机参数设置 (1010, 027 frmSysLocalParam; Base.BaseInfo.Svc clsSysLocalParamSvc): the workstation parameters (a tree: parentid_chr, type_int
-- 0 a heading, 1 a parameter a workstation sets) and each workstation's value by its MAC, which 040's
-- clsGlobalParameterSettingTool.s_strGetLocalSysParameterValue reads by code; plain names, no SQL in the tree names them
create table if not exists t_sys_localparam (
    setid_chr          varchar(20)  not null,
    hjalririaid_chr    varchar(10)  not null,
    parentid_chr       varchar(20),
    type_int           numeric(1) default 1,
    setname_vchr       varchar(100),
    setcode_vchr       varchar(50),
    setdesc_vchr       varchar(500),
    setvaluedesc_vchr  varchar(500),
    status_int         numeric(1) default 1,
    primary key (setid_chr, hjalririaid_chr)
);
create table if not exists t_sys_localparamvalue (
    setid_chr        varchar(20)  not null,
    mac_vchr         varchar(100) not null,
    hjalririaid_chr  varchar(10)  not null,
    setvalue_vchr    varchar(500),
    primary key (setid_chr, mac_vchr, hjalririaid_chr)
);


-- 门诊收费分配配发药窗口 (293 lngGetWindowIDByStorage / lngGetSendWindowInfo / m_lngGetespecialwin, 299 m_lngGetMedStoreWin) and the
-- send it writes (293 m_lngSaveRecipeSend): a pharmacy has 配药 windows (windowtype_int 1) and 发药 windows (0); the queue of a window,
-- department-only windows, recipe types with windows of their own, and the sequences of the send and its four-digit number.
alter table t_bse_medstorewin add column if not exists windowflag_int numeric(2) default 0;
alter table t_bse_medstorewin add column if not exists winproperty_int numeric(2) default 0;
create table if not exists t_opr_medstorewinque (
    seq_int             numeric(18) not null,
    hjalririaid_chr     varchar(10) not null,
    windowid_chr        varchar(10),
    windowtype_int      numeric(2),
    medstoreid_chr      varchar(10),
    outpatrecipeid_chr  varchar(30),
    recipetype_chr      varchar(10),
    order_int           numeric(10),
    sid_int             numeric(18),
    primary key (seq_int, hjalririaid_chr)
);
create table if not exists t_bse_medstorewindeptdef (
    windowid_chr     varchar(10) not null,
    deptid_chr       varchar(20) not null,
    medstoreid_chr   varchar(10),
    hjalririaid_chr  varchar(10) not null,
    primary key (windowid_chr, deptid_chr, hjalririaid_chr)
);
create table if not exists t_bse_medstorewinrecipetypedef (
    windowid_chr     varchar(10) not null,
    recipetype_int   numeric(4) not null,
    hjalririaid_chr  varchar(10) not null,
    primary key (windowid_chr, recipetype_int, hjalririaid_chr)
);
alter table t_bse_medstorewinrecipetypedef add column if not exists medstoreid_chr varchar(10);
create sequence if not exists seq_medstore;
create sequence if not exists seq_recipesendid;
create sequence if not exists seq_recipesendnum start 10001;

-- 自定义表单 records (331 frmCustomFormBase over Pub.CustomForm.Svc clsCustomFormServ): a patient's filled form (content_txt, the form's
-- XML); status_int 1 once deleted; plain name after clsCustom_Data
create table if not exists t_custom_data (
    record_id               numeric(10) not null,
    hjalririaid_chr         varchar(10) not null,
    formid_int              numeric(10),
    status_int              numeric(1) default 0,
    patientid_chr           varchar(20),
    registerid_chr          varchar(20),
    patientcardid_chr       varchar(30),
    inpatientid_chr         varchar(20),
    inpatient_dat           timestamp(0),
    createuserid_chr        varchar(20),
    open_dat                timestamp(0),
    create_dat              timestamp(0),
    content_txt             text,
    modifyuserid_chr        varchar(20),
    modify_dat              timestamp(0),
    deactiveoperatorid_chr  varchar(20),
    deactived_dat           timestamp(0),
    primary key (record_id, hjalririaid_chr)
);

-- 文本块/段落的约束 (115 约束设置, 116 编辑器打开病历时 m_lngGetBlockContratGroupFix / m_lngGetBlockPrapContratGroupFix 读取):
-- 一个约束组约束一个文本块 (t_emr_textblockrel) 或一个段落 (t_emr_blockpraprel) 的行为 (behavior_int), 条件 (t_emr_blockcondition) 为
-- 组内的文本块取值 (blockvalue_vchr) 或数值范围 (valuea/valueb, compmth_int 比较方式). 组号与条件号取自 seq_emr_element.
create table if not exists t_emr_textblockrel (
    contrgroupid_chr      varchar(20) not null,
    hjalririaid_chr       varchar(10) not null,
    constraintblockid_chr varchar(20),
    behavior_int          numeric(4) default 0,
    primary key (contrgroupid_chr, hjalririaid_chr)
);
create table if not exists t_emr_blockpraprel (
    contrgroupid_chr      varchar(20) not null,
    hjalririaid_chr       varchar(10) not null,
    constraintprapid_chr  varchar(20),
    behavior_int          numeric(4) default 0,
    primary key (contrgroupid_chr, hjalririaid_chr)
);
create table if not exists t_emr_blockcondition (
    conditionid_chr       varchar(20) not null,
    hjalririaid_chr       varchar(10) not null,
    contrgroupid_chr      varchar(20),
    blockid_chr           varchar(20),
    blockname_vchr        varchar(100),
    textblocktype_int     numeric(4) default 0,
    blockvalue_vchr       varchar(200),
    compmth_int           numeric(4) default 0,
    valuea_vchr           varchar(50),
    valueb_vchr           varchar(50),
    conditiontype_int     numeric(4) default 0,
    primary key (conditionid_chr, hjalririaid_chr)
);
create index if not exists ix_emr_blockcondition_group on t_emr_blockcondition (contrgroupid_chr);

-- 自定义表单 field links to system forms (331 frmSetSyncField): direction_int 0 the form's data goes to other_form_id, 1 it is taken
-- from other_form_id; syncfield_txt is the field pairs as XML; plain name
create table if not exists t_custom_sync (
    formid_int       numeric(10)  not null,
    other_form_id    varchar(100) not null,
    direction_int    numeric(1)   not null,
    hjalririaid_chr  varchar(10)  not null,
    syncfield_txt    text,
    primary key (formid_int, other_form_id, direction_int, hjalririaid_chr)
);


-- 电子票据 (206 over svc/Valrilor.ElectronicInvoice.Svc): the platform's codes for the charge categories (flag_int 2 门诊, 4 住院),
-- the outpatient pay types, the charge items' insurance types and the registration charges; the e-invoices the platform issued
create table if not exists t_ele_invoicecategory (
    typeid_chr       varchar(10)  not null,
    flag_int         numeric(2)   not null,
    hjalririaid_chr  varchar(10)  not null,
    ebillcode_chr    varchar(20),
    ebillname_chr    varchar(100),
    primary key (typeid_chr, flag_int, hjalririaid_chr)
);
create table if not exists t_ele_paytype (
    paytypeid_vchr   varchar(10)  not null,
    hjalririaid_chr  varchar(10)  not null,
    ebillcode_chr    varchar(20),
    ebillname_chr    varchar(100),
    primary key (paytypeid_vchr, hjalririaid_chr)
);
create table if not exists t_ele_medcaretype (
    typeid_chr       varchar(20)  not null,
    hjalririaid_chr  varchar(10)  not null,
    typename_vchr    varchar(100),
    ebillcode_chr    varchar(20),
    primary key (typeid_chr, hjalririaid_chr)
);
create table if not exists t_ele_registerchargetype (
    itemid_chr       varchar(20)  not null,
    hjalririaid_chr  varchar(10)  not null,
    ebillcode_chr    varchar(20),
    ebillname_chr    varchar(100),
    primary key (itemid_chr, hjalririaid_chr)
);
create table if not exists t_opr_eleinvoice (
    invoiceno_vchr        varchar(50)  not null,
    hjalririaid_chr       varchar(10)  not null,
    invoicebatchcode_chr  varchar(50),
    random_chr            varchar(50),
    createtime_dat        timestamp,
    status_int            numeric(2)   default 0,
    url_vchr              varchar(500),
    url2_vchr             varchar(500),
    qrcode_blob           bytea,
    primary key (invoiceno_vchr, hjalririaid_chr)
);

-- 体检套餐一览 (325 frmItemSeriesList): a series holds item groups (clsItemseries_entry_VO), a group holds items (grpItem_VO); no SQL of
-- the tree names these two tables, so they are named after the unit's t_pe_itemunit_entry and hold the value objects' fields.
create table if not exists t_pe_itemseries_entry (sercode_chr varchar(20) not null, groupcode_chr varchar(20) not null, hjalririaid_chr varchar(10) not null,
  classcode_chr varchar(10), unitcode_chr varchar(20), primary key (sercode_chr, groupcode_chr, hjalririaid_chr));
create table if not exists t_pe_itemgroup_entry (groupcode_chr varchar(20) not null, itemid_chr varchar(20) not null, hjalririaid_chr varchar(10) not null,
  deptid_chr varchar(20), flag_chr varchar(2), disporder_int numeric(6) default 0, primary key (groupcode_chr, itemid_chr, hjalririaid_chr));

-- the pack size of a pharmacy lot (t_ds_storage_detail.packqty_dec), which the stock routines of the outpatient pharmacy read
alter table t_ds_storage_detail add column if not exists packqty_dec numeric(12,4);

-- 检验检查图谱 (1301, 332): an atlas item's pictures (Pub.DictionaryTool.Svc clsAtlasForChecksLabServ; the screen names LIBRARY_KNOPICFCL and
-- its fields); the atlas ids are 5 characters (clsICD10InfServ.m_strGetID)
create table if not exists library_knopicfcl (
    pictruesid       varchar(5)   not null,
    atlasitemid      varchar(5),
    pictruename      varchar(100),
    begindate        date,
    picpath          varchar(500),
    remark           varchar(500),
    operatorid       varchar(10),
    hjalririaid_chr  varchar(10),
    primary key (pictruesid)
);

-- 病历锁定 (116 编辑器打开病历时查锁定/解锁申请/临时解锁; clsEmrLockDomain 锁定, 临时解锁, 永久解锁, 拒绝申请).
-- 锁 status_int: 1 锁定, 2 临时解锁中, 0 已解锁. 解锁申请 status_int: 0 待处理, 1 已解锁, -1 已拒绝. 临时解锁从 unlockdate_dat 起 unlockdelay_dbl 天.
create table if not exists t_emr_caselock (
    lockid_chr       varchar(20) not null,
    hjalririaid_chr  varchar(10) not null,
    caseid_chr       varchar(30),
    caseseqid_chr    varchar(30),
    registerid_chr   varchar(30),
    recorddate_dat   timestamp,
    lockempid_chr    varchar(10),
    lockdate_dat     timestamp,
    remark_vchr      varchar(500),
    status_int       numeric(2) default 1,
    unlockempid_chr  varchar(10),
    unlockdate_dat   timestamp,
    primary key (lockid_chr, hjalririaid_chr)
);
create index if not exists ix_emr_caselock_case on t_emr_caselock (caseseqid_chr, registerid_chr);
create table if not exists t_emr_caseunlockapply (
    applyid_chr      varchar(20) not null,
    hjalririaid_chr  varchar(10) not null,
    lockid_chr       varchar(20),
    caseid_chr       varchar(30),
    caseseqid_chr    varchar(30),
    registerid_chr   varchar(30),
    recorddate_dat   timestamp,
    applyempid_chr   varchar(10),
    applydate_dat    timestamp,
    remark_vchr      varchar(500),
    type_int         numeric(2) default 0,
    status_int       numeric(2) default 0,
    primary key (applyid_chr, hjalririaid_chr)
);
create table if not exists t_emr_caseunlocktemp (
    lockid_chr       varchar(20) not null,
    hjalririaid_chr  varchar(10) not null,
    caseid_chr       varchar(30),
    caseseqid_chr    varchar(30),
    registerid_chr   varchar(30),
    unlockdate_dat   timestamp,
    unlockdelay_dbl  numeric(10,4) default 0,
    unlocktype_int   numeric(2) default 0,
    unlockempid_chr  varchar(10),
    primary key (lockid_chr, hjalririaid_chr)
);


-- 门诊退费 marks a charged recipe's pharmacy send refunded (293 m_lngReturnTicket: pstatus_int -2, the earlier status kept)
alter table t_opr_recipesend add column if not exists orgpstatus_int numeric(2);


-- the doctors a web account has collected (the site's 预约挂号 marks them and lets the account drop them)
create sequence if not exists seq_web_mycollectdoctor;
create table if not exists t_web_mycollectdoctor (
    id_vchr          varchar(20)  not null primary key,
    phone_vchr       varchar(50),
    doctorid_chr     varchar(10),
    hjalririaid_chr  varchar(10),
    createtime       timestamp
);

-- 体检统计报表 (327): an examinee's diseases (clsPEDeaRecord_VO), the series he was registered for (302's t_pe_patientser) and the
-- unit's groups (clsPEEntgroup_VO) that 参检人员疾病信息 names
create table if not exists t_pe_dearecord (regno_chr varchar(20) not null, deacode_vchr varchar(20) not null, hjalririaid_chr varchar(10) not null,
  deaname_vchr varchar(200), classcode_chr varchar(10), primary key (regno_chr, deacode_vchr, hjalririaid_chr));
create table if not exists t_pe_patientser (regno_chr varchar(20) not null, sercode_chr varchar(20) not null, hjalririaid_chr varchar(10) not null,
  primary key (regno_chr, sercode_chr, hjalririaid_chr));
create table if not exists t_pe_entgroup (entgroupcode_chr varchar(20) not null, hjalririaid_chr varchar(10) not null, entgroupname_vchr varchar(100),
  entcode_chr varchar(20), disporder_vchr varchar(20), note_vchr varchar(500), status_int numeric(2) default 1, primary key (entgroupcode_chr, hjalririaid_chr));

-- 处方退费通知单 (293: 门诊退费 closes the recipe's refund notice; the refund read-back lists the items a notice asks back)
create table if not exists t_opr_refundrequest (
    refundlid_vchr        varchar(30) not null,
    hjalririaid_chr       varchar(10) not null,
    refund_recipeid_vchr  varchar(30),
    status_int            numeric(2) default 0,
    primary key (refundlid_vchr, hjalririaid_chr)
);
create table if not exists t_opr_refundrequestdetail (
    refundlid_vchr         varchar(30) not null,
    hjalririaid_chr        varchar(10) not null,
    refund_itemid_vchr     varchar(20),
    refund_item_count_num  numeric(18,4)
);

-- 病历权限 (116 设置病历权限 m_lngAddCaseRel/m_lngDelCaseRel; 编辑器打开病历时 m_lngGetParagNBlockPermissionByCaseId 按文本块设可写/可删).
-- 一行为一个模板 (nodetype_int 2, 目录 1) 或其段落 (3)、文本块 (4) 对一个科室 (reltype_chr '1')、角色 ('2') 或员工 ('3') 的读/写/删/加权限.
create table if not exists t_emr_casepermission (
    seq_chr            varchar(20) not null,
    hjalririaid_chr    varchar(10) not null,
    caseid_chr         varchar(30),
    paraorblockid_chr  varchar(30),
    nodetype_int       numeric(2) default 2,
    reltype_chr        varchar(2),
    relid_chr          varchar(20),
    relname_vchr       varchar(100),
    iswriteable_int    numeric(1) default 0,
    isreadable_int     numeric(1) default 1,
    isdeleteable_int   numeric(1) default 0,
    isaddable_int      numeric(1) default 0,
    privacy_int        numeric(1) default 0,
    modifyuserid_chr   varchar(10),
    modifydate_dat     timestamp,
    primary key (seq_chr, hjalririaid_chr)
);
create index if not exists ix_emr_casepermission_case on t_emr_casepermission (caseid_chr);

-- 编辑中的病历 (116 编辑器打开时 m_lngGetLockToEditTool / m_updateLockCase): 正在编辑的医生与时间, 别的医生打开时只读
alter table t_emr_case add column if not exists caseislock_bool numeric(1) default 0, add column if not exists lockdoctor_vchr varchar(10),
    add column if not exists lockdate_dat timestamp;

-- 诊疗项目组套 (227 frmGroupManager 诊疗项目组套维护, svc/Ipd.Doctor.Dict.Svc clsGroupManagerSvc/clsDoctorAdviceSvc): 组套头
-- (sharetype_int 1 私用, 2 公用, 3 科室: areaid_vchr 为以逗号分隔的病区) 与其明细 (recipeno_int 方号)
create table if not exists t_aid_bih_ordergroup (
    groupid_chr         varchar(20)  not null,
    hjalririaid_chr     varchar(10)  not null,
    name_chr            varchar(100),
    des_vchr            varchar(200),
    creatorid_chr       varchar(20),
    createdate_dat      timestamp,
    usercode_vchr       varchar(50),
    areaid_vchr         varchar(500),
    sharetype_int       numeric(1) default 1,
    wbcode_chr          varchar(50),
    pycode_chr          varchar(50),
    issamerecipeno_int  numeric(1) default 0,
    ordercateid_chr     varchar(20),
    primary key (groupid_chr, hjalririaid_chr)
);
alter table t_aid_bih_ordergroup_detail add column if not exists detailid_chr varchar(20),
  add column if not exists groupid_chr varchar(20), add column if not exists freqid_chr varchar(20),
  add column if not exists dosage_dec numeric(14,4), add column if not exists dosageunit_chr varchar(20),
  add column if not exists use_dec numeric(14,4), add column if not exists useunit_chr varchar(20),
  add column if not exists get_dec numeric(14,4), add column if not exists getunit_chr varchar(20),
  add column if not exists dosetype_chr varchar(20), add column if not exists entrust_vchr varchar(500),
  add column if not exists isrich_int numeric(1) default 0, add column if not exists parentid_chr varchar(20),
  add column if not exists ifparentid_int numeric(1) default 0, add column if not exists executetype_int numeric(1),
  add column if not exists outgetmeddays_int numeric(4) default 0, add column if not exists attachtimes_int numeric(4) default 0,
  add column if not exists sampleid_vchr varchar(20), add column if not exists partid_vchr varchar(20),
  add column if not exists recipeno_int numeric(4), add column if not exists ratetype_int numeric(1) default 0,
  add column if not exists isneedfeel numeric(1) default 0, add column if not exists singleamount_dec numeric(14,4) default 0,
  add column if not exists exetimes_vchr varchar(200), add column if not exists remark_vchr varchar(500);
create sequence if not exists seq_ordergroupid;
create sequence if not exists seq_ordergroupdetailid;

-- 体检情况登记表 (2427) lists an examinee's registrar (302's SQL reads it as regoper_chr)
alter table t_pe_register add column if not exists regoper_chr varchar(20);


-- 换药、退药记录 (297 退药明细 frmRecedeDrugDetail reads it: who changed or returned which medicine of which recipe)
create table if not exists t_opr_changemedicine (
    seriesid_int        numeric(18),
    hjalririaid_chr     varchar(10),
    outpatrecipeid_chr  varchar(30),
    patientid_chr       varchar(20),
    name_vchr           varchar(50),
    itemid_chr          varchar(20),
    itemname_vchr       varchar(100),
    price_mny           numeric(18,4),
    qty_dec             numeric(18,4),
    tolprice_mny        numeric(18,2),
    changeflag_int      numeric(1),
    holder_chr          varchar(10),
    operator_chr        varchar(10),
    operate_dat         timestamp
);

-- 语句块与病历的同步校验 (115 ctlTextBlocksAndCaseQC 设置; 116 编辑器保存时比对同一次住院其他病历中同一文本块的值)
create table if not exists t_emr_blockcaseqc (
    blockid_vchr     varchar(30) not null,
    caseid_vchr      varchar(30) not null,
    hjalririaid_chr  varchar(10) not null,
    creator_chr      varchar(10),
    createdate_dat   timestamp,
    primary key (blockid_vchr, caseid_vchr, hjalririaid_chr)
);

-- 段落沿用 (116): 模板设定的段落 (t_emr_casetbsetup, 设计模式设定) 与一致性段落 (t_emr_paragraph.isconsistent_int = 1) 在提交病历时
-- 记下本次住院首次写的内容 (t_emr_paragraphfirstcreate), 以后再提交时更新; 打开同次住院的病历时以此预填这些段落.
create table if not exists t_emr_casetbsetup (
    rid_chr          varchar(20) not null,
    hjalririaid_chr  varchar(10) not null,
    caseid_chr       varchar(30),
    paragraphid_chr  varchar(20),
    setuptype_int    numeric(2) default 0,
    status_int       numeric(1) default 1,
    creator_chr      varchar(10),
    createdate_dat   timestamp,
    primary key (rid_chr, hjalririaid_chr)
);
create table if not exists t_emr_paragraphfirstcreate (
    rid_chr           varchar(20) not null,
    hjalririaid_chr   varchar(10) not null,
    registerid_chr    varchar(30),
    paragraphid_chr   varchar(20),
    paragraphxaml_txt text,
    caseseqid_chr     varchar(30),
    caseid_chr        varchar(30),
    creatorid_chr     varchar(10),
    createdate_dat    timestamp,
    modifyid_chr      varchar(10),
    modifydate_dat    timestamp,
    status_int        numeric(1) default 1,
    primary key (rid_chr, hjalririaid_chr)
);
create index if not exists ix_emr_parafirst_reg on t_emr_paragraphfirstcreate (registerid_chr, paragraphid_chr);


-- 手术间所配设备 (Ana.Dict.Svc clsEquipmentQuerySvc.m_lngGetDevice: the anaesthesia record's monitor for the chosen room;
-- clsEquipmentModifySvc.m_lngSwitchRoomDevice puts the monitor found by its new IP there), as t_ana_pacubeddevice for the PACU beds
set search_path = public, oracle, pg_catalog;
create table if not exists t_ana_oproomdevice (
    roomid_chr        varchar(10)  not null,
    deviceid_chr      varchar(20)  not null,
    hjalririaid_chr   varchar(10)  not null,
    typeid_chr        varchar(10),
    primary key (roomid_chr, deviceid_chr, hjalririaid_chr)
);


-- 门诊工作日报 (296 frmRptOPDoctorLog 保存; svc/Opd.Doctor.Rpt.Svc): a department's daily counts per doctor, one report a day
create table if not exists t_opr_doctorlog (
    hjalririaid_chr       varchar(10) not null,
    deptid_chr            varchar(20) not null,
    rptdate_chr           varchar(20) not null,
    doctid_chr            varchar(20) not null,
    deptname_vchr         varchar(100),
    doctno_vchr           varchar(20),
    doctname_vchr         varchar(50),
    expdname_vchr         varchar(100),
    norpersontimes_dec    numeric(10,2) default 0,
    norworktime_dec       numeric(10,2) default 0,
    expdpersontimes_dec   numeric(10,2) default 0,
    expdworktime_dec      numeric(10,2) default 0,
    expppersontimes_dec   numeric(10,2) default 0,
    exppworktime_dec      numeric(10,2) default 0,
    opspersontimes_dec    numeric(10,2) default 0,
    pepersontimes_dec     numeric(10,2) default 0,
    emerpersontimes_dec   numeric(10,2) default 0,
    nighttimes_dec        numeric(10,2) default 0,
    primary key (hjalririaid_chr, deptid_chr, rptdate_chr, doctid_chr)
);

-- 病历中的诊断 (116 frmDiagnosisMain/frmDiagnosisAdd): 一次住院各科的中医 (diagnosiszxtype_num 0) / 西医 (1) 诊断, 按序号排列,
-- 其一为主诊断; status_num 1 有效, 10 作废
create table if not exists t_emr_diagnosis (
    rid_vchr             varchar(20) not null,
    hjalririaid_chr      varchar(10) not null,
    registerid_chr       varchar(30),
    diagnosisdeptid_chr  varchar(10),
    diagnosiszxtype_num  numeric(2) default 1,
    maindiagnosis_num    numeric(1) default 0,
    diagnosisid_vchr     varchar(30),
    diagnosisname_vchr   varchar(200),
    diagnosistype_num    numeric(4) default 0,
    iscontagious_num     numeric(1) default 0,
    diagnosisdate_dte    timestamp,
    t_vchr               varchar(20),
    n_vchr               varchar(20),
    m_vchr               varchar(20),
    serialnumber_num     numeric(4),
    status_num           numeric(2) default 1,
    primary key (rid_vchr, hjalririaid_chr)
);
create index if not exists ix_emr_diagnosis_reg on t_emr_diagnosis (registerid_chr);

-- 住院号分配 (238 clsBeINpatientNOSvc, clsBIHTransferSvc 的入院登记与取消入院): 各类号(1 住院, 2 留观)的号头与最大号, 取消入院退回的可再用号;
-- 出院记录的记录号与调转来源 (238 clsBihLeaHosSvc.InsertBihLeave)
create table if not exists t_bih_inpatientno_max (
    inpatientnotype_int  numeric(1)  not null,
    hjalririaid_chr      varchar(10) not null,
    head_chr             varchar(10),
    maxno_chr            varchar(20),
    modify_dat           timestamp,
    primary key (inpatientnotype_int, hjalririaid_chr)
);
create table if not exists t_bih_inpatientno_his (
    inpatientid_chr      varchar(20) not null,
    inpatientnotype_int  numeric(1)  not null,
    hjalririaid_chr      varchar(10) not null,
    modify_dat           timestamp,
    primary key (inpatientid_chr, inpatientnotype_int, hjalririaid_chr)
);
create sequence if not exists seq_opr_bih_leave;
alter table t_opr_bih_leave add column if not exists leaveid_chr varchar(20), add column if not exists type_int numeric(2),
  add column if not exists outareaid_chr varchar(20), add column if not exists des_vchr varchar(200);

-- 网站缴费 (355 over svc/Valrilor.WebInvoking.Svc): 医院的意诊点数规则、就诊人的点数账户、买到的充值卡 (余额 denomination_dec)、账户在公众号下的
-- openid、就诊人在医院的支付密码、网上收费的发票号序列; 挂号订单带排班、序号与挂号号
create table if not exists t_web_basetask (
    hjalririaid_chr  varchar(10) not null primary key,
    useuplimit       numeric(10),
    canusepoint_dec  numeric(12,2),
    deduction_dec    numeric(12,2),
    chargepoint_dec  numeric(12,2) default 0
);
create table if not exists t_web_vpuseraccount (
    phone_vchr              varchar(50) not null,
    virtualpersonalid_vchr  varchar(50) not null,
    hjalririaid_chr         varchar(10) not null,
    totalpoints             numeric(10) default 0,
    primary key (phone_vchr, virtualpersonalid_vchr, hjalririaid_chr)
);
create table if not exists t_web_usermoney (
    id_vchr                 varchar(50) not null primary key,
    userid_vchr             varchar(50),
    virtualpersonalid_vchr  varchar(50),
    moneyid_vchr            varchar(50),
    hjalririaid_vchr        varchar(10),
    denomination_dec        numeric(12,2),
    remainder_dec           numeric(12,2),
    status_int              numeric(1) default 1,
    buytime_dat             timestamp
);
create table if not exists t_web_useropenid (
    accountid_vchr  varchar(50)  not null,
    appid_vchr      varchar(100) not null,
    openid_vchr     varchar(100),
    primary key (accountid_vchr, appid_vchr)
);
alter table t_web_userbindcard add column if not exists paypwd_vchr varchar(200);
alter table t_web_orderinfo add column if not exists doctorscheduleid_vchr varchar(50);
alter table t_web_orderinfo add column if not exists doctorschedulespantimeno_int numeric(5);
alter table t_web_orderinfo add column if not exists appointmenttype varchar(10);
alter table t_web_orderinfo add column if not exists registerid_chr varchar(50);
create sequence if not exists seq_web_invoiceno start with 80000001;

-- 入院登记 (238 clsBIHTransferSvc.m_lngPatientRegister): 登记号序列, 登记、登记明细与 HIS/EMR 住院号关系的列, 病情记录
create sequence if not exists seq_bih_registerid start with 100000;
alter table t_opr_bih_register add column if not exists isbooking_int numeric(10), add column if not exists type_int numeric(10), add column if not exists limitrate_mny numeric(14,4), add column if not exists des_vchr varchar(200), add column if not exists inpatientnotype_int numeric(10), add column if not exists icd10diagid_vchr varchar(200), add column if not exists icd10diagtext_vchr varchar(200), add column if not exists clinicsayprepay varchar(200), add column if not exists casedoctordept_chr varchar(200), add column if not exists hjalririaizenum varchar(200), add column if not exists district_vchr varchar(200), add column if not exists inhjalririapurpose varchar(200), add column if not exists ybtype_chr varchar(200), add column if not exists aloneentitycode_vchr varchar(200), add column if not exists accidenttype_int numeric(10), add column if not exists overdraftlimit_mny numeric(14,4), add column if not exists admission_dat timestamp, add column if not exists icd10id_yibao varchar(200), add column if not exists icd10text_yibao varchar(200);
alter table t_opr_bih_registerdetail add column if not exists allergicdesc_vchr varchar(200), add column if not exists birthplace_vchr varchar(200), add column if not exists bloodtype_chr varchar(200), add column if not exists contactpersonaddress_vchr varchar(200), add column if not exists contactpersonfirstname_vchr varchar(200), add column if not exists contactpersonlastname_vchr varchar(200), add column if not exists contactpersonpc_chr varchar(200), add column if not exists contactpersonphone_vchr varchar(200), add column if not exists email_vchr varchar(200), add column if not exists empdeliverid_vchr varchar(200), add column if not exists empdelivernurses_vchr varchar(200), add column if not exists empdeptid_vchr varchar(200), add column if not exists employer_vchr varchar(200), add column if not exists firstdate_dat timestamp, add column if not exists firstname_vchr varchar(200), add column if not exists govcard_chr varchar(200), add column if not exists homeaddress_vchr varchar(200), add column if not exists homepc_chr varchar(200), add column if not exists homephone_vchr varchar(200), add column if not exists idcard_chr varchar(200), add column if not exists ifallergic_int numeric(10), add column if not exists insuranceid_vchr varchar(200), add column if not exists insuredpaymoney_mny numeric(14,4), add column if not exists insuredpaytime_int numeric(10), add column if not exists insuredtotalmoney_mny numeric(14,4), add column if not exists isemployee_int numeric(10), add column if not exists married_chr varchar(200), add column if not exists mobile_chr varchar(200), add column if not exists modify_dat timestamp, add column if not exists nationality_vchr varchar(200), add column if not exists nativeplace_vchr varchar(200), add column if not exists occupation_vchr varchar(200), add column if not exists officeaddress_vchr varchar(200), add column if not exists officepc_vchr varchar(200), add column if not exists officephone_vchr varchar(200), add column if not exists operatorid_chr varchar(200), add column if not exists patientrelation_vchr varchar(200), add column if not exists race_vchr varchar(200), add column if not exists residenceplace_vchr varchar(200), add column if not exists stature_int numeric(10), add column if not exists status_int numeric(10);
alter table t_bse_hisemr_relation add column if not exists hisinpatientid_chr varchar(200), add column if not exists hisinpatientdate timestamp, add column if not exists operatorid_chr varchar(200), add column if not exists operat_dat timestamp, add column if not exists hjalririaid_chr varchar(200);
create table if not exists t_opr_bih_patientstate (
    seqid_int        numeric(18) not null primary key,
    registerid_chr   varchar(20),
    state_int        numeric(2),
    active_dat       timestamp,
    operatorid_chr   varchar(20),
    hjalririaid_chr  varchar(10)
);
create sequence if not exists seq_patientstate;

alter table t_web_usermoney add column if not exists userid_vchr varchar(50);
alter table t_web_usermoney add column if not exists virtualpersonalid_vchr varchar(50);
alter table t_web_usermoney add column if not exists moneyid_vchr varchar(50);
alter table t_web_usermoney add column if not exists denomination_dec numeric(12,2);
alter table t_web_usermoney add column if not exists remainder_dec numeric(12,2);
alter table t_web_usermoney add column if not exists status_int numeric(1) default 1;
alter table t_web_usermoney add column if not exists buytime_dat timestamp;


-- 常用药品 (Ana.Base.CommonInfo.Svc clsMedicineService m_lng*ConventionalLeechdomData: 003 frmMedicationList, 014 frmNurseUseMed;
-- drug_id = t_ana_drug.drugid_chr, usetype the list's 用药类别, sort its position) and 术前检查 (014 frmExamineBeforeOperation,
-- svc/Ana.Opr.MedicalRecord.Svc clsExamineBeforOperationSvc)
set search_path = public, oracle, pg_catalog;
create table if not exists t_ana_commonusemed (
    drug_id             varchar(20)  not null,
    usetype             varchar(20)  not null,
    hjalririaid_chr     varchar(10)  not null,
    sort                numeric(5),
    primary key (drug_id, usetype, hjalririaid_chr)
);
create table if not exists t_ana_examinebeforeop (
    inpatientid_chr     varchar(20)  not null,
    inpatientdate_dat   timestamp(0) not null,
    opendate_dat        timestamp(0) not null,
    hjalririaid_chr     varchar(10)  not null,
    modifydate_dat      timestamp(0),
    general_vchr        varchar(2000),
    heart_vchr          varchar(2000),
    breath_vchr         varchar(2000),
    entrails_vchr       varchar(2000),
    incretion_vchr      varchar(2000),
    nerve_vchr          varchar(2000),
    physics_vchr        varchar(2000),
    tooth_vchr          varchar(2000),
    other_vchr          varchar(2000),
    biochemistry_vchr   varchar(2000),
    vigour_vchr         varchar(2000),
    primary key (inpatientid_chr, inpatientdate_dat, opendate_dat, hjalririaid_chr)
);

-- 病区执行单类型的用法 (234 的执行单: 菜单行 ShowWithParm 给出执行单类型 orderid_vchr, 如 12 点滴贴瓶单, 13 肌肉注射单, 9 静脉推注单,
-- 10 病区服药单, 8 病区治疗单, 11 静脉滴注单; svc/Ipd.Nurse.Record.Svc 只取用法属于该类型的医嘱执行)
create table if not exists t_opr_setusage (
    orderid_vchr     varchar(10) not null,
    usageid_chr      varchar(20) not null,
    hjalririaid_chr  varchar(10) not null,
    ordername_vchr   varchar(100),
    primary key (orderid_vchr, usageid_chr, hjalririaid_chr)
);

-- 病历模板目录 (132 uctrlCaseList 的目录节点; 模板以 t_emr_casetemplate.caseparentid_chr 挂在目录下, 根为 '0')
create table if not exists t_emr_casenode (
    casenodeid_chr    varchar(20) not null,
    hjalririaid_chr   varchar(10) not null,
    casenodename_vchr varchar(100),
    parentid_chr      varchar(20) default '0',
    nodetype_int      numeric(2) default 0,
    sort_int          numeric(6) default 0,
    empid_chr         varchar(10),
    empname_vchr      varchar(50),
    createdate_dat    timestamp,
    status_int        numeric(1) default 1,
    primary key (casenodeid_chr, hjalririaid_chr)
);


-- 监护仪的默认显示参数 (013 麻醉记录单的参数选择: svc/Ana.Opr.Doctor.Svc m_blnIsInDefaultParamServ, m_lngAddToDefaultValueServ, ...;
-- monitor_id = t_ana_device.deviceid_chr, param_id = t_ana_monitorparam.param_id)
set search_path = public, oracle, pg_catalog;
create table if not exists t_ana_monitordefaultparam (
    monitor_id          varchar(20)  not null,
    param_id            varchar(20)  not null,
    hjalririaid_chr     varchar(10)  not null,
    primary key (monitor_id, param_id, hjalririaid_chr)
);

-- 心电监听 (348 frmECGMonitor): the ECG machines' FTP folders (ECGDeviceFtpInfo, T_RIS_ECG_DEVICEFTPINFO) and the ECG files filed under a patient
create table if not exists t_ris_ecg_deviceftpinfo (id_vchr varchar(20) not null, hjalririaid_chr varchar(10) not null, devicename_vchar varchar(100),
  ftpip_vchr varchar(50), ftpport_int numeric(6), ftploginname_vchr varchar(50), ftppassword_vchr varchar(50), ftpinterval_int numeric(6),
  collectioncomputername_vchr varchar(100), creatorid_vchr varchar(20), createdate_dat timestamp, status_int numeric(2) default 0, primary key (id_vchr, hjalririaid_chr));
create table if not exists t_ris_ecg_patientfile (id_vchr varchar(20) not null, hjalririaid_chr varchar(10) not null, filename_vchr varchar(200),
  patientid_chr varchar(20), reportdate_dat timestamp, serverpath_vchr varchar(500), deviceinfoid_vchr varchar(20), originaldata_clob text,
  creatorid_vchr varchar(20), createdate_dat timestamp, status_int numeric(2) default 0, primary key (id_vchr, hjalririaid_chr));


-- 血气分析与扩展监测的参数字典 (012 clsDcl_BloodGasParameterSetting, svc/Ana.Dict.Svc clsSvc_BloodGasParameterSetting_* and
-- clsSvc_ExtendMonitorParameterSetting_*; the record's 血气分析/扩展监测 dialogs list the parameters with status 1); the values entered
-- are record items (t_ana_recorditem bloodgas / extendmonitor)
set search_path = public, oracle, pg_catalog;
create table if not exists t_ana_bloodgasparam (
    paramid_chr           varchar(10)  not null,
    hjalririaid_chr       varchar(10)  not null,
    paramname_vchr        varchar(50),
    paramsymbol_vchr      varchar(20),
    paramsymbolupper_vchr varchar(20),
    paramsymbollower_vchr varchar(20),
    hexrgbvalue_vchr      varchar(20),
    reference_vchr        varchar(50),
    maxscale_dec          numeric(10,2),
    minscale_dec          numeric(10,2),
    status_int            numeric(1)   default 1,
    sort_int              numeric(5),
    primary key (paramid_chr, hjalririaid_chr)
);
create table if not exists t_ana_extendmonitorparam (like t_ana_bloodgasparam including all);

-- 病历维护申请 (116 病历中心 申请维护 frmMainTainApplyDlg, 我的申请 frmMainTainListDlg): 对已提交病历的修改申请,
-- 交科室审核流程的第一级审核组 (t_emr_reviewflow.fstgroupid_chr); reviewstatus_num 0 待审, 1 通过, 2 驳回
create table if not exists t_emr_casemodifyapply (
    rid_vchr          varchar(20) not null,
    hjalririaid_chr   varchar(10) not null,
    caseseqid_chr     varchar(30),
    registerid_chr    varchar(30),
    deptid_chr        varchar(10),
    applytime_dat     timestamp,
    applicanid_vchr   varchar(10),
    applyreasons_vchr varchar(1000),
    reviewgroupid_vchr varchar(20),
    reviewstatus_num  numeric(1) default 0,
    tsremarks_vchr    varchar(1000),
    auditor_vchr      varchar(10),
    audittime_dat     timestamp,
    primary key (rid_vchr, hjalririaid_chr)
);

-- 单位分组 (323 frmEntGroup, from 体检单位): the series chosen for a unit's group (clsPEEntGroupEntry_VO)
create table if not exists t_pe_entgroup_entry (entgroupcode_chr varchar(20) not null, sercode_chr varchar(20) not null, hjalririaid_chr varchar(10) not null,
  classcode_chr varchar(10), primary key (entgroupcode_chr, sercode_chr, hjalririaid_chr));

-- 体检结果文档管理 (322 frmDoucmentManage): the result documents the instrument console uploads (clsPeResultDocument), bound to an examinee by 体检号
create table if not exists t_pe_resultdocument (id_vchr varchar(20) not null, hjalririaid_chr varchar(10), creatorid_vchr varchar(20), createdate_dat timestamp,
  filename_vchr varchar(200), filetype_vchr varchar(20), testnum_vchr varchar(20), deviceid_vchr varchar(20), serverpath_vchr varchar(500),
  status_int numeric(1) default 0, primary key (id_vchr));

-- 员工管理 › 扩展信息 (027 frmEmrExtendInfo): an employee's practice details (certificates, practice scope and level,
-- pharmacist type, on the job, first work date yyyyMMdd ...), one row per employee; the screen's columns (clsCtl_EmployeeExtendController).
create table if not exists t_bse_employee_emrextend (
    empid_chr                  varchar(20) not null primary key,
    empcardtypecode_chr        varchar(10),
    empcardcode_chr            varchar(50),
    empmajorname_chr           varchar(100),
    empnationcode_chr          varchar(10),
    empstartworkdate_chr       varchar(8),
    empprofesional_chr         varchar(100),
    empqualificationcert_chr   varchar(50),
    empteachcert_chr           varchar(50),
    empscope_chr               varchar(10),
    empchieflevel_chr          varchar(10),
    empteachlevel_chr          varchar(10),
    empprininsdoctorcode_chr   varchar(50),
    empmultiworkflag_chr       varchar(10),
    empinsservicestatus_chr    varchar(10),
    empmonitorlevel_chr        varchar(10),
    empdrugdoctortype_chr      varchar(10),
    empdrugtype_chr            varchar(10),
    empdrugscope_chr           varchar(10),
    empdrugdoctorcode_chr      varchar(50),
    empiswork_chr              varchar(10),
    empbigdiseaseflag_chr      varchar(10),
    empbigdesease_chr          varchar(10),
    empstartinwork_chr         varchar(8),
    empeducation_chr           varchar(10),
    modify_dat                 timestamp
);
-- Its drop-down lists: rows of a group (the screen asks for '011'), by list type (002 证件类型, 003 民族, 004 医师执业范围,
-- 005 医师级别, 006 医师执业类别, 007 药师类别, 008 药师执业类别, 009 药师执业范围, 010 门诊大病, 027 学历, ONTheJob 在岗).
create table if not exists t_bse_empextend_dict (
    groupid_chr   varchar(10) not null,
    type_chr      varchar(20) not null,
    key_chr       varchar(20) not null,
    value_vchr    varchar(100),
    sort_int      numeric(4),
    primary key (groupid_chr, type_chr, key_chr)
);

-- 入院登记 (238): 登记明细的联系人地址列, 病人的单位列
alter table t_opr_bih_registerdetail add column if not exists lianxirendizhi varchar(200);
alter table t_bse_patient add column if not exists unitcode_chr varchar(50), add column if not exists unitname_chr varchar(200);

-- 体检报告打印 (327 frmReport 打印 -> svc/Pe.Rpt.Svc m_lngAutoUpdateAudition): who printed (复核) the report and when, as clsPEAudition names them
alter table t_pe_record add column if not exists repoperid_chr varchar(20), add column if not exists repdate_dat timestamp;

-- 住院预交金, 病人透支担保, 病人信息修改日志 (222 病人费用透支设置: 217 clsHISZYNoTransation_Svc, 226 clsCharge, 238 clsPatienInfLogSvc)
create table if not exists t_opr_bih_prepay (prepayid_chr varchar(18) not null, hjalririaid_chr varchar(10) not null, patientid_chr varchar(10), registerid_chr varchar(12),
  liner_int numeric, paytype_int numeric, cuycate_int numeric, money_dec numeric(12,2), prepayinv_vchr varchar(20), areaid_chr varchar(10), des_vchr varchar(200),
  creatorid_chr varchar(10), create_dat timestamp, status_int numeric, isclear_int numeric default 0, pressno_vchr varchar(20), uptype_int numeric,
  patientname_chr varchar(50), areaname_vchr varchar(50), balanceflag_int numeric default 0, paymentname_chr varchar(50), balanceemp_chr varchar(10),
  balance_dat timestamp, balanceid_vchr varchar(20), primary key (prepayid_chr, hjalririaid_chr));
create table if not exists t_opr_bih_overdraftextend (seqid_vchr varchar(18) not null, hjalririaid_chr varchar(10) not null, registerid_vchr varchar(12),
  guarantor_vchr varchar(50), startdate_dat timestamp, startoperater_vchr varchar(10), stopdate_dat timestamp, stopoperater_vchr varchar(10),
  overdraftkind_int numeric, status_int numeric, overdraftlimit_mny numeric(12,2), overdraftnote_vchr varchar(200), primary key (seqid_vchr, hjalririaid_chr));
create sequence if not exists seq_bih_overdraftextendid;
create table if not exists t_opr_bih_patientinf_log (seq_int numeric not null primary key, operate_date timestamp, registerid_chr varchar(12), operatorid_chr varchar(10),
  detail_vchr varchar(1000), desc_vchr varchar(200), flags_int numeric default 1, hjalririaid_chr varchar(10) default '0000001');
create sequence if not exists seq_patientinf_log;
create table if not exists t_aid_inschargeitem (copayid_chr varchar(10) not null, itemid_chr varchar(20) not null, hjalririaid_chr varchar(10) not null, precent_dec numeric(5,2),
  primary key (copayid_chr, itemid_chr, hjalririaid_chr));
alter table t_opr_bih_register add column if not exists overdraftnote_vchr varchar(200);
alter table t_opr_bih_patientcharge add column if not exists discountflag numeric default 0, add column if not exists newdiscount_dec numeric(5,2),
  add column if not exists chargeactive_dat timestamp, add column if not exists inhosflag_int numeric default 1;


-- the doctor workstation's take-over of a registration (接诊: number, time, patient, pay type; rowid = the number,
-- so the first take of a registration is its smallest) and the case history it writes (主诉…处理, the doctor's department)
alter table t_opr_takediagrec add column if not exists takediagrecid_chr varchar(20), add column if not exists takediagtime_dat timestamp,
  add column if not exists patientid_chr varchar(20), add column if not exists paytypeid_chr varchar(10);
alter table t_opr_outpatientcasehis add column if not exists registerid_chr varchar(20), add column if not exists diagdept_chr varchar(10),
  add column if not exists recordemp_chr varchar(10), add column if not exists treatment_vchr varchar(1000), add column if not exists anaphylaxis_vchr varchar(500);


-- a patient's specialty-form records (专科病历) and their item values, as 224's report and 109's data share read them
-- (Emr.DataEngine.Svc clsInpatMedRecServ); a record is keyed by visit + record time (opendate), status 0 in use.
set search_path = public, oracle, pg_catalog;
create table if not exists inpatmedrec (
    registerid_chr  varchar(30) not null,
    hjalririaid_chr varchar(10) not null,
    typeid          varchar(100) not null,
    opendate        timestamp not null,
    createdate      timestamp,
    createuserid    varchar(10),
    status          numeric(1) default 0
);
create table if not exists inpatmedrec_item (
    registerid_chr  varchar(30) not null,
    hjalririaid_chr varchar(10) not null,
    opendate        timestamp not null,
    itemid          varchar(100) not null,
    itemcontent     text,
    itemcontentxml  text
);


-- 病案借阅 (160 病人详细视图; Emr.EditorTool.Svc PatientDtailViewServ): the departments whose discharged records may be borrowed,
-- and a doctor's applications to borrow a visit's records, handed to the chosen department: 0 waiting, 1 agreed, 2 refused with a reason.
set search_path = public, oracle, pg_catalog;
create table if not exists t_emr_casehistoryborrowpermit (
    chbpid_vchr         varchar(20) not null,
    permissiondept_vchr varchar(10) not null,
    hjalririaid_chr     varchar(10) not null,
    operatorid_chr      varchar(10),
    createdate_dat      timestamp,
    primary key (chbpid_vchr, hjalririaid_chr)
);
create table if not exists t_emr_casehistoryborrow (
    borrowid_vchr       varchar(20) not null,
    registerid_chr      varchar(30) not null,
    deptid_chr          varchar(10),
    applicantid_chr     varchar(10),
    applyreason_vchr    varchar(500),
    hjalririaid_chr     varchar(10) not null,
    applydate_dat       timestamp,
    status_int          numeric(1) default 0,
    refusereason_vchr   varchar(500),
    checkdate_dat       timestamp,
    primary key (borrowid_vchr, hjalririaid_chr)
);

-- 住院项目退费申请 (223 住院项目退费申请明细 over 224; written by 217 clsSvc_ItemReturnComfirm_Update)
create table if not exists t_opr_bih_itemreturnapply (applyid_chr varchar(20) not null, hjalririaid_chr varchar(10) not null, needcomfirmtimes_int numeric,
  havecomfirmtimes_int numeric default 0, operempid_chr varchar(10), operdate_dat timestamp, registerid_chr varchar(12), type_int numeric, remark_vchr varchar(200),
  meddept_vchr varchar(10), medconfirm_int numeric default 0, medreason_vchr varchar(200), medconfirmdate_dat timestamp, medconfirmempid_vchr varchar(10),
  primary key (applyid_chr, hjalririaid_chr));
create table if not exists t_opr_bih_itemreturndetail (applyid_chr varchar(20) not null, pchargeid_chr varchar(18) not null, hjalririaid_chr varchar(10) not null,
  returnamount_dec numeric(12,2), primary key (applyid_chr, pchargeid_chr, hjalririaid_chr));
create table if not exists t_opr_bih_itemreturncomfirm (applyid_chr varchar(20) not null, comfirmtimes_int numeric not null, hjalririaid_chr varchar(10) not null,
  result_int numeric, remark_vchr varchar(200), operempid_chr varchar(10), operdate_dat timestamp, primary key (applyid_chr, comfirmtimes_int, hjalririaid_chr));
create sequence if not exists seq_itemreturncomfirm;

-- 超声工作站 (349 -> 350 clsBultrasoundWorkStationSvc m_lngSaveImage / m_mthUpdateRemark_vchrbyID; read by m_lngGetAR_PicValue): the pathology
-- pictures of a record, with the columns 350's SQL names
create table if not exists ar_image (recordid varchar(20) not null, imageid varchar(20) not null, hjalririaid_chr varchar(10) not null, controlid varchar(50),
  imagecontent bytea, height numeric(6), width numeric(6), remark_vchr varchar(500), primary key (recordid, imageid, hjalririaid_chr));


-- 会诊 written in the EMR editor (116 会诊单, 会诊管理; Emr.EditorTool.Svc clsConsultationSvc): one request per record template
-- (caseid_chr) and visit, asked of a department; 0 waiting, 1 replied with the reply's doctor, content and time.
set search_path = public, oracle, pg_catalog;
create table if not exists t_emr_consultation (
    hjalririaid_chr         varchar(10) not null,
    caseid_chr              varchar(40) not null,
    registerid_chr          varchar(30) not null,
    requestdeptid_chr       varchar(10),
    receivedeptid_chr       varchar(10),
    divisiondirectorid_chr  varchar(10),
    doctorid_chr            varchar(10),
    status_int              numeric(1) default 0,
    senddate_dat            timestamp,
    consultationtime_vchr   varchar(50),
    consultationtime_int    numeric(4),
    replydoctor_vchr        varchar(50),
    replycontent_txt        text,
    replydate_dat           timestamp,
    primary key (hjalririaid_chr, caseid_chr, registerid_chr)
);

-- 体检结果录入 (327 clsDcl_ResultInput -> svc/Pe.Rpt.Svc): the doctor's confirmation of an examination (clsPEConfirm_VO), the examinee's
-- photo (graph_img, as 327 clsReportPrintI reads it), and whether a registered group was charged and sent to the laboratory; plain names
create table if not exists t_pe_confirm (regno_chr varchar(20) not null, hjalririaid_chr varchar(10) not null, confirmempid_chr varchar(20), loginid_chr varchar(20),
  confirmdate_dat timestamp, confirmstatus_chr varchar(2), printstatus_chr varchar(2), status_chr varchar(2), primary key (regno_chr, hjalririaid_chr));
create table if not exists t_pe_patientpicture (regno_chr varchar(20) not null, hjalririaid_chr varchar(10) not null, graph_img bytea, primary key (regno_chr, hjalririaid_chr));
alter table t_pe_patientitem add column if not exists chargeflag_int numeric(1) default 0, add column if not exists lisflag_int numeric(1) default 0;


-- 115 病历字典配置's diagnosis settings (Emr.EditorTool.Svc clsDiagnosisICD10SetSvc, clsDiagnosisCheckSvc): check groups of an ICD10 diagnosis
-- (checktype_int 1: checked as the editor writes the diagnosis) and their items (the visit's row of a table whose item field is the item id, its value
-- field compared with values A/B by the comparison method 0-7); a department's hospital diagnoses matched to ICD10; diagnoses related to record
-- templates and to paragraph keywords.
set search_path = public, oracle, pg_catalog;
create table if not exists t_emr_diagnosisgroup (
    groupid_chr       varchar(20) not null,
    hjalririaid_chr   varchar(10) not null,
    diagnoseid_vchr   varchar(50),
    diagnosename_vchr varchar(200),
    checktype_int     numeric(1) default 0,
    primary key (groupid_chr, hjalririaid_chr)
);
create table if not exists t_emr_diagnosisitem (
    itemdetailid_chr      varchar(20) not null,
    hjalririaid_chr       varchar(10) not null,
    groupid_chr           varchar(20) not null,
    tablename_vchr        varchar(100),
    itemfieldname_vchr    varchar(100),
    itemfieldid_vchr      varchar(100),
    itemvaluefield_vchr   varchar(100),
    comparativemethod_int numeric(2) default 0,
    itemvaluea_dbl        numeric(18,4) default 0,
    itemvalueb_dbl        numeric(18,4) default 0,
    primary key (itemdetailid_chr, hjalririaid_chr)
);
create table if not exists t_emr_deptdiagnosetoicd10 (
    rid_chr           varchar(20) not null,
    hjalririaid_chr   varchar(10) not null,
    deptid_chr        varchar(10),
    diagnoseid_vchr   varchar(50),
    diagnosename_vchr varchar(200),
    icd10id_vchr      varchar(50),
    icd10name_vchr    varchar(200),
    primary key (rid_chr, hjalririaid_chr)
);
create table if not exists t_emr_diagcaserelation (
    rid_chr         varchar(20) not null,
    hjalririaid_chr varchar(10) not null,
    diagnoseid_vchr varchar(50),
    caseid_chr      varchar(40),
    relation_vchr   varchar(100),
    status_int      numeric(1) default 0,
    primary key (rid_chr, hjalririaid_chr)
);
create table if not exists t_emr_diagparagraphkeyword (
    rid_chr         varchar(20) not null,
    hjalririaid_chr varchar(10) not null,
    diagnoseid_vchr varchar(50),
    paragraphid_chr varchar(30),
    keyword_vchr    varchar(200),
    status_int      numeric(1) default 0,
    primary key (rid_chr, hjalririaid_chr)
);


-- 115 文书医嘱对照 (Emr.EditorTool.Svc cltCaseAdvice_Svc, clsCaseOrderRelSvc): a record template related to an order item (or a whole
-- advice type), 1 关联 2 互斥 3 顺序; 132's 缺医嘱质控 lists a written record's related (1) order items the visit has not ordered.
set search_path = public, oracle, pg_catalog;
create table if not exists t_emr_caseorderrel (
    caseorderid_chr varchar(20) not null,
    hjalririaid_chr varchar(10) not null,
    caseid_chr      varchar(40),
    orderdicid_chr  varchar(20),
    advicetype_vchr varchar(20),
    relation_int    numeric(2) default 1,
    status_int      numeric(1) default 0,
    primary key (caseorderid_chr, hjalririaid_chr)
);


-- 115 数值判断 (Emr.EditorTool.Svc clsTextBlockListSvc): a numeric text block's judgements (comparison 0-4 against one number, higher against a
-- "low,high" range), which the editors read for the block.
set search_path = public, oracle, pg_catalog;
create table if not exists t_emr_numberjudgement (
    judgementid_chr    varchar(20) not null,
    hjalririaid_chr    varchar(10) not null,
    blockid_chr        varchar(30) not null,
    judgecondition_int numeric(2),
    judgevalue_vchr    varchar(100),
    judgement_vchr     varchar(500),
    primary key (judgementid_chr, hjalririaid_chr)
);


-- 115 数据标准 (Emr.EditorTool.Svc clsTextBlockListSvc/clsCaseListSvc): the standards dictionary by type (1 数据元, 2 数据组, 3 业务活动,
-- 4 基础病历, 5 数据集) and what relates them: base record to business activity and to data set, data set to data element (with its group),
-- group to data element.
set search_path = public, oracle, pg_catalog;
create table if not exists t_emr_datastandards (
    code_vchr       varchar(50) not null,
    hjalririaid_chr varchar(10) not null,
    type_int        numeric(2) not null,
    name_vchr       varchar(200),
    primary key (code_vchr, type_int, hjalririaid_chr)
);
create table if not exists t_emr_basecasevsbusiness (
    rid_vchr                  varchar(20) not null,
    hjalririaid_chr           varchar(10) not null,
    basecasecode_vchr         varchar(50),
    businessactivitycode_vchr varchar(50),
    primary key (rid_vchr, hjalririaid_chr)
);
create table if not exists t_emr_basecasevsds (
    rid_vchr          varchar(20) not null,
    hjalririaid_chr   varchar(10) not null,
    basecasecode_vchr varchar(50),
    datasetcode_vchr  varchar(50),
    primary key (rid_vchr, hjalririaid_chr)
);
create table if not exists t_emr_datasetvsdataelement (
    rid_vchr                   varchar(20) not null,
    hjalririaid_chr            varchar(10) not null,
    datasetcode_vchr           varchar(50),
    groupcode_vchr             varchar(50),
    dataelementcode_vchr       varchar(50),
    dataelementidentifier_vchr varchar(100),
    primary key (rid_vchr, hjalririaid_chr)
);
create table if not exists t_emr_groupvsdataelement (
    rid_vchr             varchar(20) not null,
    hjalririaid_chr      varchar(10) not null,
    groupcode_vchr       varchar(50),
    dataelementcode_vchr varchar(50),
    primary key (rid_vchr, hjalririaid_chr)
);

-- 临床路径退出与变异 (svc/Cp.Opr.Svc: 088 frmDropOutReason 的退出类型/原因, frmVariationEntry 的变异记录; 变异统计 1477 读之)
set search_path = public, oracle, pg_catalog;
alter table t_opr_cp_patient add column if not exists dropouttype_vchr varchar(100), add column if not exists dropoutreason_vchr varchar(500),
    add column if not exists outstatus_int numeric(2) default 0;
create table if not exists t_opr_cp_variation (
    seq_int            serial primary key,
    registerid_chr     varchar(20) not null,
    hjalririaid_chr    varchar(10) not null,
    cpid_vchr          varchar(20) not null,
    cpnode_int         numeric(4),
    cpnodename_vchr    varchar(200),
    v_direction_int    numeric(1),
    variatype_vchr     varchar(500),
    variaeffect_vchr   varchar(200),
    variation_vchr     varchar(500),
    v_date             timestamp,
    v_measures_chr     varchar(500),
    v_txtsolve_chr     varchar(500),
    v_txtdoctor_chr    varchar(50),
    v_txtqcnurse_chr   varchar(50)
);

-- PACS 补登记 number (318 clsControlPacsBookingManage.m_strGetSeqRegisterBU -> svc/Pacs.Opr.Register.Svc m_strGetBuSeq)
create sequence if not exists seq_pacs_buseq;

-- 住院收费员日结 (226 clsCharge.m_lngDayReckoning/Pre, svc/Ipd.Charge.Rpt.Svc; 系统自动日结 1201): 预交金结账, 日结备注, 补打票据
create table if not exists t_opr_bih_prepaybalance (balanceid_vchr varchar(20) not null, hjalririaid_chr varchar(10) not null, balanceemp_chr varchar(10),
  balance_dat timestamp, remark_vchr varchar(200), primary key (balanceid_vchr, hjalririaid_chr));
create sequence if not exists seq_prepaybalance;
create table if not exists t_opr_bih_reckoningremark (operemp_chr varchar(10), recdate_dat timestamp, remark_vchr varchar(200), hjalririaid_chr varchar(10));
create table if not exists t_opr_bih_billrepeatprint (billtype_chr varchar(2), billid_chr varchar(20), sourcebillno_vchr varchar(20), repprnbillno_vchr varchar(20),
  printemp_chr varchar(10), printdate_dat timestamp, printstatus_int numeric, recdate_dat timestamp, hjalririaid_chr varchar(10));
alter table t_opr_bih_charge alter column recflag_int set default 0;

-- 影像诊断工作站 (316 clsCtl_PacsWSRightScreen -> 317 m_lngQueryComputerBelongsPACS): the imaging department's computers, which fetch images
-- from the local archive listener first; plain name
create table if not exists t_bse_pacs_computer (computer_ip_vchr varchar(50) not null, hjalririaid_chr varchar(10) not null, computer_name_vchr varchar(100),
  primary key (computer_ip_vchr, hjalririaid_chr));

-- RIS 申请单确认 (347 clsConfigurationManager -> svc/Ris.Opr.Confim.Svc clsConfiguration_QuerySvc): an employee's settings by key (RequisitionType, ...); plain name
create table if not exists t_ris_userconfig (empid_chr varchar(20) not null, key_vchr varchar(50) not null, value_vchr varchar(500), primary key (empid_chr, key_vchr));

-- 体检项目组合 (326 clsDcl_ItemGroup -> svc/Pe.Dict.Report.Svc clsItemGroup_Svc): the group's fields as clsPESection_VO names them
alter table t_pe_itemgroup add column if not exists checkcls_chr varchar(10), add column if not exists price_dec numeric(12,2), add column if not exists discount_dec numeric(6,2),
  add column if not exists hintinfo_vchr varchar(500), add column if not exists disporder_chr varchar(10), add column if not exists exedeptid_chr varchar(20),
  add column if not exists pycode_vchr varchar(50), add column if not exists wbcode_vchr varchar(50), add column if not exists selfdefcode_vchr varchar(50),
  add column if not exists instflag_chr varchar(1), add column if not exists prnflag_chr varchar(1), add column if not exists lisappgroupid_vchr varchar(20),
  add column if not exists lissampleid_vchr varchar(20), add column if not exists radpark_vchr varchar(100), add column if not exists radmodus_vchr varchar(100),
  add column if not exists typetext_vchr varchar(100), add column if not exists appflag_int numeric(1) default 1, add column if not exists exeplace_vchr varchar(200);
-- 体检报告定义的报告项目 (326 clsDcl_DefReportItem, clsPEDefReportItem_VO); plain name
create table if not exists t_pe_reportitem (reportid_chr varchar(20) not null, itemid_chr varchar(20) not null, hjalririaid_chr varchar(10) not null, itemcode_vchr varchar(20),
  controlname_vchr varchar(100), reporttype_int numeric(2), note_vchr varchar(500), status_int numeric(2) default 0, primary key (reportid_chr, itemid_chr, hjalririaid_chr));


-- a doctor's speciality (the registration's doctor lists and the 287 call screen show it)
alter table t_bse_employee add column if not exists doctoradvantage varchar(500);

-- 体检套餐 (325 clsDcl_Itemseries -> svc/Pe.Dict.Project.Series.Svc clsItemSeries): shown or not, the custom price, and the summary case
-- template linked to a series (clsItemSeries_VO m_intIsShow, m_dblCustomPrice; m_lngSearchSeriesCase)
alter table t_pe_itemseries add column if not exists isshow_int numeric(1) default 1, add column if not exists customprice_dec numeric(12,2),
  add column if not exists caseid_vchr varchar(50);

-- 超声工作站 capture (345 clsImageFileManager, 349 frmBultrasoundWorkStation_SZ -> svc/Ris.Base.Utility.Svc clsFileService): the dynamic-image
-- interval choices (businesscode_chr 001 play, 002 analysis) and each doctor's, the images chosen for printing with their place, and the
-- lesions the AI analysis marked on an image with the lesion categories; plain names
create table if not exists t_ris_intervaldict (businesscode_chr varchar(10) not null, itemtext_vchr varchar(20) not null, hjalririaid_chr varchar(10) not null,
  sort_int numeric(4), primary key (businesscode_chr, itemtext_vchr, hjalririaid_chr));
create table if not exists t_ris_intervalinfo (creatorid_chr varchar(20) not null, businesscode_chr varchar(10) not null, hjalririaid_chr varchar(10) not null,
  intervals_int numeric(6), modify_dat timestamp, primary key (creatorid_chr, businesscode_chr, hjalririaid_chr));
create table if not exists t_ris_printimage (seqid_vchr varchar(50) not null primary key, imageuid_vchr varchar(50), reportid_vchr varchar(20), printnum_int numeric(4),
  hjalririaid_chr varchar(10));
create table if not exists t_ris_imagelesion (reportid_vchr varchar(20) not null, filename_vchr varchar(500) not null, hjalririaid_chr varchar(10) not null,
  rectcount_int numeric(4), validrect_vchr varchar(200), lesionsrect_vchr varchar(4000), primary key (reportid_vchr, filename_vchr, hjalririaid_chr));
create table if not exists t_ris_lesioncategory (category_vchr varchar(50) not null, hjalririaid_chr varchar(10) not null, sort_int numeric(4),
  primary key (category_vchr, hjalririaid_chr));


-- 跨科协作 (116 跨科协作申请 / 我的申请, 130 跨科协作审核; Emr.EditorTool.Svc): a doctor's application for another department's help
-- with an in-bed patient; 1 申请中, 2 同意, 3 驳回 with a reason, 0 作废. The cooperation types are t_aid_dict kind KKXZLX.
set search_path = public, oracle, pg_catalog;
create table if not exists t_emr_crossdeptapply (
    rid_vchr              varchar(20) not null,
    hjalririaid_chr       varchar(10) not null,
    registerid_chr        varchar(30) not null,
    applydeptid_vchr      varchar(10),
    applyid_vchr          varchar(10),
    applytime_dat         timestamp,
    cooperationtype_vchr  varchar(20),
    cooperationdeptid_chr varchar(10),
    illness_vchr          varchar(500),
    remarks_vchr          varchar(500),
    status_int            numeric(1) default 1,
    refusal_vchr          varchar(500),
    primary key (rid_vchr, hjalririaid_chr)
);

-- 床位安排与转床 (238 clsBIHTransferSvc.m_lngArrangeBed/m_lngTurnBed): 病人的经治医生记录, 入病区时间
create table if not exists t_opr_bih_inpatienttransfer (transferid_int varchar(18) not null, hjalririaid_chr varchar(10) not null, registerid_chr varchar(12),
  doctorid_chr varchar(10), doctorgroupid_chr varchar(10), status_int numeric, modifydate_dat timestamp, primary key (transferid_int, hjalririaid_chr));
create sequence if not exists seq_inpatienttransfer;
alter table t_opr_bih_register add column if not exists inareadate_dat timestamp, add column if not exists newinflags_int numeric;

-- 238 clsHISBeInHjalririaNoTransation_Svc.m_lngGetGroupbyEmpID (the doctor's group when a bed is arranged) reads the membership's start
alter table t_bse_groupemp add column if not exists begin_dat timestamp;

-- 238 clsBIHTransferSvc.m_lngAddNewPrePay takes the prepayment number from this sequence
create sequence if not exists seq_prepayid;

-- 广州医保 PJ3 门诊结算记录 (187 Ins.GZYB.Svc; 1972 PJ3医保收费日志 lists them, the PJ3 outpatient charge writes them)
create sequence if not exists seq_gzpj3mzapi_chargeid;
create table if not exists t_opr_bih_gzpj3mzchargeinfo (
  chargeid_seq varchar(30) not null, recipeid_chr varchar(30), serialno_chr varchar(50), biztype_chr varchar(10), optype_chr varchar(10),
  opuserno_chr varchar(20), opusername_chr varchar(50), opdate_dat timestamp, patientname_chr varchar(50), patientidcard_chr varchar(30),
  patientindiid_chr varchar(30), patienticno_chr varchar(30), allamount_mny numeric(18,2), acctamount_mny numeric(18,2),
  cashamount_mny numeric(18,2), treatmenttype_chr varchar(10), icdcode_chr varchar(30), icdname_chr varchar(200),
  hjalririaid_chr varchar(10) not null, primary key (chargeid_seq, hjalririaid_chr));
create table if not exists t_opr_bih_gzpj3mzchargeitem (
  chargeid_seq varchar(30) not null, itemcode_chr varchar(50), itemname_chr varchar(200), standard_chr varchar(100), model_chr varchar(100),
  price_mny numeric(18,4), qty_num numeric(18,4), total_mny numeric(18,2), old_qty_num numeric(18,4), old_total_mny numeric(18,2),
  hjalririaid_chr varchar(10) not null);
create table if not exists t_opr_bih_gzpj3mzbiztype (
  biztypecode_vchr varchar(10) not null, biztypename_vchr varchar(50), isuse_int numeric(1) default 1, hjalririaid_chr varchar(10) not null,
  primary key (biztypecode_vchr, hjalririaid_chr));
create table if not exists t_opr_bih_gzpj3mztretype (
  biztypecode_vchr varchar(10) not null, typecode_vchr varchar(10) not null, typename_vchr varchar(50), isuse_int numeric(1) default 1,
  hjalririaid_chr varchar(10) not null, primary key (biztypecode_vchr, typecode_vchr, hjalririaid_chr));

-- 临床路径阶段工作签入 (svc/Cp.Opr.Svc: 088 诊疗工作记录/护理工作记录 签入本阶段的诊疗、护理工作, 工作执行情况 读之); worktype_int 1 诊疗, 2 护理
set search_path = public, oracle, pg_catalog;
create table if not exists t_opr_cp_workmark (
    registerid_chr     varchar(20) not null,
    hjalririaid_chr    varchar(10) not null,
    cpid_vchr          varchar(20) not null,
    node_int           numeric(4) not null,
    worktype_int       numeric(1) not null,
    work_vchr          varchar(500) not null,
    empid_chr          varchar(10),
    mark_dat           timestamp,
    primary key (registerid_chr, hjalririaid_chr, cpid_vchr, node_int, worktype_int, work_vchr)
);

-- 麻醉记录单的流水号 (svc/Ana.Opr.Doctor.Svc m_strCreateFlowNo; m_strCreateAnaNumber uses seq_ana_ananumber)
create sequence if not exists seq_ana_flowno;

-- 病理(GTPacs)申请单 (279 frmGTPACSApply/frmGTPACSReport_talrara over svc/Mt.Ris.Svc; 293 门诊收费 sets coststatus_int)
-- sysfrom_int 1 门诊, 2 住院; applystatus_int 1 有效; coststatus_int 0 未收费, 1 已收费, 2 已退费
set search_path = public, oracle, pg_catalog;
create table if not exists t_gtpacs_apply (
    applyid_int                 numeric(10) not null primary key,
    hjalririaid_chr             varchar(10),
    cardno_vchr                 varchar(30),
    clinicno_vchr               varchar(30),
    bihno_vchr                  varchar(30),
    name_vchr                   varchar(50),
    sex_vchr                    varchar(10),
    age_vchr                    varchar(20),
    nativeplace_vchr            varchar(100),
    occupation_vchr             varchar(100),
    nowaddress                  varchar(200),
    hjalririaname_chr           varchar(100),
    deptid_chr                  varchar(10),
    department_vchr             varchar(100),
    bedno_vchr                  varchar(20),
    homephone_vchr              varchar(50),
    itemid_vchr                 varchar(500),
    itemname_vchr               varchar(500),
    testsubstance_vchr          varchar(200),
    bodyparts_vchr              varchar(200),
    invitrotime_hour_int        numeric(2),
    invitrotime_minute_int      numeric(2),
    fixedtime_hour_int          numeric(2),
    fixedtime_minute_int        numeric(2),
    deliverytime_hour_int       numeric(2),
    deliverytime_minute_int     numeric(2),
    casesummary_vchr            varchar(2000),
    oldnoanddiag_vchr           varchar(2000),
    childbearinghistory_vchr    varchar(2000),
    menstrualhistory_vchr       varchar(2000),
    medicationhistory_vchr      varchar(2000),
    clinicalfindings_vchr       varchar(2000),
    surgicalfindings_vchr       varchar(2000),
    clinicaldiagnosis_vchr      varchar(2000),
    purposeandrequirements_vchr varchar(2000),
    hepatitis_int               numeric(1) default 0,
    tuberculosis_int            numeric(1) default 0,
    hiv_int                     numeric(1) default 0,
    doctorno_vchr               varchar(20),
    doctorname_vchr             varchar(50),
    applydate_dat               timestamp,
    submissiondate_dat          timestamp,
    receiveddate_dat            timestamp,
    reportdate_dat              timestamp,
    qcfs_vchr                   varchar(50),
    jianshu_vchr                varchar(50),
    sourceitemid_vchr           varchar(30),
    sysfrom_int                 numeric(1) default 1,
    applystatus_int             numeric(1) default 1,
    coststatus_int              numeric(1) default 0,
    deleted_int                 numeric(1) default 0
);

-- 手术体位字典 (svc/Ana.Dict.Svc clsOprBodyInfoQuerySvc/clsOprBodyInfoSvc, 012 clsDcl_AnaBody; 015 手术申请的体位表 m_lngGetUseBodyInfo)
create table if not exists t_ana_bodyinfo (
    bodyid_int       numeric(10)  not null,
    hjalririaid_chr  varchar(10)  not null,
    bodyname_chr     varchar(100),
    pycode_chr       varchar(50),
    wbcode_chr       varchar(50),
    status_int       numeric(1)   default 1,
    modifydate_dat   timestamp(0),
    operatorid_chr   varchar(10),
    primary key (bodyid_int, hjalririaid_chr)
);

-- 麻醉科室 (svc/Ana.Dict.Svc clsAnaAnaDeptQuerySvc/clsAnaAnaDeptSvc, 012 clsDcl_AnaDept; Ana.Base.CommonInfo.Svc m_lngGetAllAnaDeptInfo, 004 clsOperatingRoomDomain)
create table if not exists t_ana_anadept (
    anadeptid_chr    varchar(10)  not null,
    hjalririaid_chr  varchar(10)  not null,
    anadeptname_vchr varchar(100),
    status_int       numeric(1)   default 1,
    create_dat       timestamp(0),
    modify_dat       timestamp(0),
    primary key (anadeptid_chr, hjalririaid_chr)
);

-- 审批医生与其可审批的科室 (svc/Ana.Dict.Svc clsAnaApprovalDeptQuerySvc/clsAnaApprovalDeptSvc, 012 clsDcl_AnaApprovalDept)
create table if not exists t_ana_approvaldept (
    empid_chr        varchar(10)  not null,
    deptid_chr       varchar(10)  not null,
    hjalririaid_chr  varchar(10)  not null,
    status_int       numeric(1)   default 1,
    primary key (empid_chr, deptid_chr, hjalririaid_chr)
);

-- 不可回收耗材 (svc/Ana.Dict.Svc clsAnaInfoInitSvc, 012 clsDcl_AnaInfoInit; Ana.Base.CommonInfo.Svc m_lngGetMaterialService/m_lngGetUnReusedMaterial,
-- 003 frmMedicationList reads material_id, materialname)
create table if not exists t_ana_unreusedmaterial (
    material_id      varchar(10)  not null,
    hjalririaid_chr  varchar(10)  not null,
    materialname     varchar(100),
    modify_dat       timestamp(0),
    operator_id      varchar(10),
    status_int       numeric(1)   default 1,
    primary key (material_id, hjalririaid_chr)
);


-- 就诊人 (the site's personal centre, 355 PatientManagerController over svc/Valrilor.WebInvoking.Svc): a bound patient of an account
-- (t_web_userbindcard.phone_vchr holds the account id) is the account holder's own when its phone is the account's phone; a patient
-- added on the site gets a patient id and a card (the phone given, or a new number) at the hospital.
alter table t_web_userbindcard add column if not exists isowner_int numeric(1) default 0;
create sequence if not exists seq_web_virtualpersonalid start with 10000001;
create sequence if not exists seq_web_patientid start with 70000001;

-- 持续用药的推荐速度单位 (Ana.Base.CommonInfo.Svc m_lngGetSuggestSpeedUnitArr; 013 持续用药 dialog's 单位 list)
create table if not exists t_ana_speedunit (
    unitid_chr       varchar(10)  not null,
    hjalririaid_chr  varchar(10)  not null,
    unitname         varchar(50),
    status_int       numeric(1)   default 1,
    primary key (unitid_chr, hjalririaid_chr)
);

-- 检查报告表单记录 (351 B超工作站 reads it; svc/Mt.Ris.Svc m_lngGetCreateDateByPatientID lists a patient's records of one report form for 102 病历全打)
set search_path = public, oracle, pg_catalog;
create table if not exists ar_apply_report (
    recordid        numeric(18) not null primary key,
    formclsname     varchar(100),
    patientid       varchar(20),
    ceateddate      timestamp,
    submitdate      timestamp,
    sendstatus      numeric(1) default 0,
    delstatus       numeric(1) default 0,
    hjalririaid_chr varchar(10)
);

-- 麻醉方式(或监护参数)所需的耗材 (svc/Ana.Dict.Svc clsMaterialQuerySvc/clsMaterialSvc, 012 clsDcl_AnaModeMaterial)
create table if not exists t_ana_modematerial (
    funcid_chr       varchar(20)  not null,
    materialid_chr   varchar(10)  not null,
    hjalririaid_chr  varchar(10)  not null,
    flag_int         numeric(1)   default 0,
    quantity_int     numeric(10)  default 0,
    status_chr       char(1)      default '0',
    modify_dat       timestamp(0),
    operatorid_chr   varchar(10),
    primary key (funcid_chr, materialid_chr, hjalririaid_chr)
);


-- 充值与账户记录 (355 RechargeController.AjaxBindRecharge, PersonalController.AjaxLoadAccount): a prepaid card sold at the hospital is a
-- t_web_usermoney row with its password digest and moneystatus_int 0 (bought) until a site account charges it to a patient (1);
-- the account's records are its charged cards (+) and the card money its paid orders used (-).
alter table t_web_usermoney add column if not exists moneystatus_int numeric(1) default 1;
alter table t_web_usermoney add column if not exists moneycardpwd_vchr varchar(100);
alter table t_web_usermoney add column if not exists recharge_dat timestamp;
alter table t_web_money add column if not exists multiple_int numeric(5);
alter table t_web_money add column if not exists rule_descpt_vchr varchar(500);

-- the record's changes to its requisition (svc/Ana.Opr.Doctor.Svc clsAnaesthesiaRecordModifySvc: 采集状态, operation and anaesthesia start/end)
alter table t_ana_requisition add column if not exists collectionstatus_int numeric(2) default 0;
alter table t_ana_requisition add column if not exists opstartdate_dat timestamp(0);
alter table t_ana_requisition add column if not exists openddate_dat timestamp(0);
alter table t_ana_requisition add column if not exists anastartdate_dat timestamp(0);
alter table t_ana_requisition add column if not exists anaenddate_dat timestamp(0);


-- 扩展属性: values of a table's extension columns, one row per source table, record key and extension name, as
-- Base.TableColumnExtend.VO.clsTabColumnExtendValueVO names them; read by 员工管理's insurance uploads (027 m_lngEmployee_extend,
-- tables 't_bse_employee' and 't_bse_deptdesc_科室') and 056's data list.
create table if not exists t_bse_tabcolumnextendvalue (
    id_chr                      varchar(20) not null primary key,
    table_belong_chr            varchar(100) not null,
    column_extend_name_chr      varchar(100) not null,
    table_primarykey_value_chr  varchar(100) not null,
    column_extend_value_chr     varchar(1000),
    status_int                  numeric(1) default 1,
    creatorid_chr               varchar(10),
    createtime_dat              timestamp default now(),
    modifierid_chr              varchar(10),
    modifytime_dat              timestamp,
    hjalririaid_chr             varchar(10) not null
);
-- 员工管理 医执人员上传 (027 m_lngSaveBseEmployee): the practice combos (stored as their index), 行政科室负责人, upload flag, 岗位状态.
alter table t_bse_employee add column if not exists zylb_chr varchar(10), add column if not exists zyzglb_chr varchar(10),
    add column if not exists zyjszwzg_chr varchar(10), add column if not exists zyjszc_chr varchar(10), add column if not exists xzksfzr_chr varchar(10),
    add column if not exists ygupload_chr varchar(10), add column if not exists gwzt_chr varchar(10);


-- 积分任务 (355 PointsController.AjaxTryDoTheTask, PersonalController.AjaxLoadMyPointsInfo; 293's charge reads them too): a hospital's
-- point tasks, each task a patient of an account completed (with its points), the hospital's points rule text.
create table if not exists t_web_pointtasks (
    id_vchr                varchar(50) not null primary key,
    hjalririaid_vchr       varchar(10),
    taskname_vchr          varchar(100),
    pointcount_dec         numeric(10,2),
    url_vchr               varchar(200),
    tasktype_int           numeric(2),
    countlimit             numeric(5),
    basetaskid_vchr        varchar(50),
    basetasktype_int       numeric(2),
    validitystarttime_dtm  timestamp,
    validityendtime_dtm    timestamp,
    pointmultiples_int     numeric(5),
    cashexchangenum_int    numeric(5),
    exchangepoint_dec      numeric(10,2),
    exchangemoney_dec      numeric(12,2),
    specactivity_int       numeric(1) default 0,
    upperlimist            numeric(10),
    isexpire_int           numeric(1) default 1,
    isdeleted              numeric(1) default 0
);
create table if not exists t_web_usertaskrecords (
    id_vchr                 varchar(50) not null primary key,
    taskid_vchr             varchar(50),
    taskstatus_int          numeric(2),
    userid_vchr             varchar(50),
    virtualpersonalid_vchr  varchar(50),
    record_dat              timestamp,
    hjalririaid_vchr        varchar(10),
    pointcount_dec          numeric(10,2)
);
create sequence if not exists seq_web_usertaskrecords;
alter table t_web_basetask add column if not exists descpt_vchr varchar(500);

-- 手术申请的接收与物品清点标志, 手术通知短信的待发表 (svc/Ana.Opr.Scheduling.Svc clsRequisitionModifySvc)
alter table t_ana_requisition add column if not exists receive_int numeric(1) default 0;
alter table t_ana_requisition add column if not exists checkequipment_int numeric(1) default 0;
-- 手术申请的特殊情况 (016 frmOperationNotification m_txtSpecialCase, clsOperationRequisition.m_strSpecialCase)
alter table t_ana_requisition add column if not exists specialcase_vchr varchar(500);
create table if not exists t_ana_sendmessage (
    hjalririaid_chr   varchar(10)  not null,
    phonenumer_vchr   varchar(50),
    smscontent_vchr   varchar(1000),
    appdate_dat       timestamp(0),
    status_int        numeric(1)   default 0,
    senddate_dat      timestamp(0)
);

alter table t_web_usertaskrecords add column if not exists virtualpersonalid_vchr varchar(50);

-- 部门维护 科室信息上传/作废 (027 m_lngYBUploadDept): the department's insurance upload state, read back as the button's label.
alter table t_bse_deptdesc add column if not exists ybuploadstatus_int numeric(1) default 0;


-- 核酸检测 (210 over svc/Valrilor.NucleicAcidReport.Svc): the sampled persons' information taken from the platform and kept here by
-- sample barcode (columns named as the platform's fields), with the sampler, the report status and a delete mark; the platform calls' log.
create table if not exists t_nucleicacid_sample (
    samplebarcode       varchar(50) not null,
    hjalririaid_chr     varchar(10) not null,
    personname          varchar(50),
    gender              varchar(10),
    age                 varchar(20),
    phonenumber         varchar(30),
    identitynumber      varchar(30),
    sampledate          varchar(20),
    samplelocationunit  varchar(200),
    empid_chr           varchar(10),
    upload_int          numeric(1) default 0,
    status_int          numeric(1) default 1,
    createdate_dat      timestamp,
    primary key (samplebarcode, hjalririaid_chr)
);
create table if not exists t_nucleicacid_httplog (
    logid_int        numeric(18) not null primary key,
    infno_vchr       varchar(50),
    empid_chr        varchar(10),
    empno_chr        varchar(20),
    url_vchr         varchar(500),
    method_vchr      varchar(20),
    data_vchr        text,
    hostname_vchr    varchar(100),
    mac_vchr         varchar(50),
    ip_vchr          varchar(50),
    hjalririaid_chr  varchar(10),
    createdate_dat   timestamp
);
create sequence if not exists seq_nucleicacid_httplog;


-- 血糖 (204 over svc/Valrilor.BloodSugarInterface.Svc): the glucose values the blood-glucose platform sends back (sendGluInfo), per
-- inpatient registration, measuring time and period (早餐前 ...), which frmShowValue shows.
create table if not exists t_bih_gluinfo (
    registerid_chr    varchar(20) not null,
    hjalririaid_chr   varchar(10) not null,
    measuretime_vchr  varchar(20) not null,
    timetype_vchr     varchar(20) not null,
    value_vchr        varchar(20),
    receive_dat       timestamp,
    primary key (registerid_chr, hjalririaid_chr, measuretime_vchr, timetype_vchr)
);

-- the insurance screens' inpatient charge list (187 clsInsGZYBQuery.m_lngGetChargeInfoByID, used by 177/178/188/194's
-- patient bar): a charge is listed once the day reckoning has put it in a day account (t_opr_bih_dayaccount), with its item's
-- inpatient invoice class (t_bse_chargeitemextype flag 4) and insurance class (t_aid_zalranextype: 甲类/乙类/现金); refunds
-- (红冲) are summed from the settled charge entries (t_opr_bih_chargeitementry).
create table if not exists t_opr_bih_dayaccount (dayaccountid_chr varchar(18) not null, hjalririaid_chr varchar(10) not null, patientid_chr varchar(20),
  registerid_chr varchar(20), orderno_int numeric, square_dat timestamp, charge_dec numeric(12,2), clearchg_dec numeric(12,2), chgofmepay_dec numeric(12,2),
  clearchgofme_dec numeric(12,2), chgofhepay_dec numeric(12,2), clearchgofhe_dec numeric(12,2), clearmpoptid_chr varchar(10), chearmp_dat timestamp,
  clearhpoptid_chr varchar(10), clearhp_dat timestamp, areaid_chr varchar(20), note_vchr varchar(200), currareaid_chr varchar(20), operid_chr varchar(10),
  type_int numeric, primary key (dayaccountid_chr, hjalririaid_chr));
create sequence if not exists seq_dayaccountid;
create table if not exists t_aid_zalranextype (typeid_chr varchar(10) not null, hjalririaid_chr varchar(10) not null, typename_vchr varchar(50),
  usercode_chr varchar(20), tsclbl numeric(5,2), primary key (typeid_chr, hjalririaid_chr));
create table if not exists t_opr_bih_chargeitementry (sid_int numeric not null primary key, chargeno_chr varchar(18), operdate_dat timestamp, pchargeid_chr varchar(18),
  registerid_chr varchar(20), createarea_chr varchar(20), clacarea_chr varchar(20), curareaid_chr varchar(20), curbedid_chr varchar(20), doctorid_chr varchar(20),
  doctorgroupid_chr varchar(20), calccateid_chr varchar(20), invcateid_chr varchar(20), chargeitemid_chr varchar(20), chargeitemname_chr varchar(100),
  unit_vchr varchar(20), spec_vchr varchar(100), unitprice_dec numeric(12,4), amount_dec numeric(12,4), totalmoney_dec numeric(12,2), discount_dec numeric(6,2),
  newdiscount_dec numeric(6,2), acctmoney_dec numeric(12,2), chargedoctorid_chr varchar(20), chargedoctorgroupid_chr varchar(20), hjalririaid_chr varchar(10));
create sequence if not exists seq_chargeitementry;
alter table t_opr_bih_patientcharge add column if not exists active_dat timestamp, add column if not exists des_vchr varchar(200),
  add column if not exists operator_chr varchar(20), add column if not exists modify_dat timestamp, add column if not exists deactivator_chr varchar(20),
  add column if not exists deactivate_dat timestamp, add column if not exists chearaccount_dat timestamp, add column if not exists dayaccountid_chr varchar(18),
  add column if not exists paymoneyid_chr varchar(18), add column if not exists isconfirmrefundment numeric default 0, add column if not exists refundmentchecker varchar(20),
  add column if not exists refundmentdate timestamp, add column if not exists bmstatus_int numeric default 0, add column if not exists confirmerid_chr varchar(20),
  add column if not exists confirmer_vchr varchar(50), add column if not exists confirm_dat timestamp, add column if not exists insuracedesc_vchr varchar(200),
  add column if not exists acctmoney_dec numeric(12,2), add column if not exists patientnurse_int numeric default 0, add column if not exists attachorderid_vchr varchar(20),
  add column if not exists attachorderbasenum_dec numeric(12,4), add column if not exists putmedicineflag_int numeric default 0, add column if not exists pchargeidorg_chr varchar(18),
  add column if not exists discountemp_chr varchar(20), add column if not exists checkflag_int numeric default 0, add column if not exists checkemp_vchr varchar(50),
  add column if not exists checkdate_dat timestamp;
alter table t_bse_chargeitem add column if not exists itemopcode_chr varchar(20), add column if not exists mediitemtype_int numeric;

-- 手术过程状态 (svc/Ana.Opr.Scheduling.Svc clsSvc_OperationStatus_Query/_Update, 016 clsDcl_OperationStatus): the status dictionary
-- and each requisition's current status
create table if not exists t_ana_opsstatusdict (
    opsstatusid_chr     varchar(10)  not null,
    hjalririaid_chr     varchar(10)  not null,
    opsstatusdesc_vchr  varchar(100),
    status_int          numeric(1)   default 1,
    isshowinscreen_int  numeric(1)   default 1,
    forecolor_vchr      varchar(20),
    primary key (opsstatusid_chr, hjalririaid_chr)
);
alter table t_ana_requisition add column if not exists opsstatusid_chr varchar(10);

-- 记录单药量折算参数 (svc/Ana.Opr.Doctor.Svc m_lngQueryRptParm; 013 clsComputeDrugDosage reads RptTitle, RptField, RptSpec, SysName)
create table if not exists t_ana_rptparm (
    rpttitle         varchar(50)  not null,
    hjalririaid_chr  varchar(10)  not null,
    rptfield         varchar(50),
    rptspec          numeric(12,4) default 1,
    sysname          varchar(100),
    primary key (rpttitle, hjalririaid_chr)
);

-- 员工在线状态 (Base.Global.Svc m_lngActiveOnlin / m_mthCheckOnlineStatus / m_lngLoginOff, 040 clsLoginSetValueTool / clsGlobalValueTool)
create table if not exists t_sys_emponline (
    empid_chr        varchar(10) not null,
    hjalririaid_chr  varchar(10) not null,
    active_dat       timestamp,
    status_int       numeric(1) default 0,
    primary key (empid_chr, hjalririaid_chr)
);


-- the ward's execution sheets (234, 235 静脉滴注单) record when an execution was last printed
-- (svc/Ipd.Nurse.Record.Svc clsReportOperateSvc.UpdateBihOrderExecPrintDate); 新增医嘱 lists the executions not printed yet.
alter table t_opr_bih_orderexecute add column if not exists printdate_dat timestamp;

-- 微信 AI 超声页(355 ai_img / AI_ReportPage)的推荐商品, 按位置 pos_int 放入推荐栏 (350 m_lngGetERGoodInfoList)
create table if not exists t_ris_ergoodinfo (
    pos_int           numeric(2)   not null primary key,
    productdesc_vchr  varchar(200),
    imageloc_vchr     varchar(500),
    url_vchr          varchar(500),
    status_int        numeric(1)   default 1
);


-- 优惠券 (355 CouponController.AjaxFreeGetCoupon, PersonalController.AjaxLoadMyCoupon; 293's charge uses and refunds them): a hospital's
-- coupons (typeid_int 2: first visit only) with their stock, and each coupon a patient of an account got (status_int 1 usable, 2 used).
create table if not exists t_web_coupon (
    id_vchr                varchar(50) not null primary key,
    hjalririaid_vchr       varchar(10),
    title_vchr             varchar(100),
    descpt_vchr            varchar(500),
    denomination_dec       numeric(12,2),
    upperlimit_dec         numeric(12,2),
    validitystarttime_dtm  timestamp,
    validityendtime_dtm    timestamp,
    stock_int              numeric(10) default 0,
    typeid_int             numeric(2) default 1,
    allowdonation_int      numeric(1) default 0,
    coupontype_vchr        varchar(20),
    istotal_int            numeric(1) default 0,
    isdeleted              numeric(1) default 0
);
create table if not exists t_web_couponrel (
    relid_int        numeric(18) not null primary key,
    couponid_vchr    varchar(50),
    userid_vchr      varchar(50),
    hjalririaid_vchr varchar(10),
    status_int       numeric(2) default 1
);
alter table t_web_couponrel add column if not exists relid_int numeric(18);
alter table t_web_couponrel add column if not exists couponid_vchr varchar(50);
alter table t_web_couponrel add column if not exists userid_vchr varchar(50);
alter table t_web_couponrel add column if not exists hjalririaid_vchr varchar(10);
alter table t_web_couponrel add column if not exists status_int numeric(2) default 1;
alter table t_web_couponrel add column if not exists virtualpersonalid_vchr varchar(50);
alter table t_web_couponrel add column if not exists redeemcode_vchr varchar(50);
alter table t_web_couponrel add column if not exists chargeno_chr varchar(50);
alter table t_web_couponrel add column if not exists gettime_dat timestamp;
create sequence if not exists seq_web_couponrel;


-- a medicine's 无库存限量 flag (read with the order's stop signs before 医嘱复制, svc/Ipd.Nurse.Svc, and by 217's item lookup).
alter table t_bse_medicine add column if not exists ipnoqtyflag_int numeric(1) default 0;


-- 医院的微信设置 (363 clsCtl_HjalririaConfig: the site's start, WxConfigCustom, WxPayConfig, the WeChat server check): a hospital's
-- official account (app id, secret and EncodingAESKey as the site stores them, token, service address) and WeChat Pay merchant, and its
-- template message ids by description (TemplateId_GuaHao ...). None seeded: the site then reads Web.config.
create table if not exists t_web_wechatbaseconfig (
    hjalririaid_chr  varchar(10) not null primary key,
    appid            varchar(100),
    appsecret        varchar(200),
    token            varchar(100),
    encodingaeskey   varchar(200),
    serviceurl       varchar(200),
    mchid            varchar(50),
    mchkey           varchar(200),
    paynotifyurl     varchar(200),
    sslcert          varchar(200)
);
create table if not exists t_web_wechattemplate (
    hjalririaid_chr    varchar(10) not null,
    templatedesc_vchr  varchar(100) not null,
    templateid_vchr    varchar(100),
    primary key (hjalririaid_chr, templatedesc_vchr)
);

-- 广州医保未结算病人 (1973, 186 frmNoChargeOfGZYB): the insurer's settlement amounts of a stay kept by its 保存
-- (187 clsInsGZYBUpdate); the list leaves out the stays already kept for the period
create table if not exists t_opr_bih_insurechargeinfo (chargeno_chr varchar(18), registerid_chr varchar(20), totalsum_mny numeric(12,2),
  acctsum_mny numeric(12,2), accountpay_mny numeric(12,2), partitempay_mny numeric(12,2), startpay_mny numeric(12,2), oneselftpay_mny numeric(12,2),
  oneselftburden_mny numeric(12,2), overplan_mny numeric(12,2), partake_mny numeric(12,2), operemp_chr varchar(10), operdate_dat timestamp,
  status_int numeric default 1, oneselftexpenses numeric(12,2), insuretype numeric default 0, insuredate_dat timestamp, hjalririaid_chr varchar(10));

-- 麻醉方式 of a hospital: 012 adds modes with the hospital's next number (clsAnaDictSqlHelper.s_strGetNextID)
alter table t_ana_anamode add column if not exists hjalririaid_chr varchar(10);

-- 网站账户的注册资料、推荐人账户与短信验证码（类型+6位数字，10分钟有效）
alter table t_web_userbindinfo add column if not exists name_vchr varchar(100);
alter table t_web_userbindinfo add column if not exists sex_chr varchar(10);
alter table t_web_userbindinfo add column if not exists idcard_vchr varchar(50);
alter table t_web_userbindinfo add column if not exists address_vchr varchar(200);
alter table t_web_userbindinfo add column if not exists parentaccountid_vchr varchar(50);
alter table t_web_userbindinfo add column if not exists smscode_vchr varchar(20);
alter table t_web_userbindinfo add column if not exists smscodetime_dat timestamp;
create sequence if not exists seq_web_accountid start with 50000001;


-- 生成节点医嘱时未选的模板医嘱及删除理由 (Cp.Opr.Svc clsCpRequired_Svc.m_lngSaveDeleteReason)
create table if not exists t_opr_cp_orderdelreason (
    registerid_chr     varchar(20),
    hjalririaid_chr    varchar(10) not null,
    cpid_vchr          varchar(20) not null,
    cpnodeno_int       numeric(4) not null,
    orderseq_vchr      varchar(20),
    orderdicid_chr     varchar(20),
    name_vchr          varchar(200),
    reason_vchr        varchar(500),
    creatorid_chr      varchar(20),
    create_dat         timestamp
);

-- 收费员当前使用的发票段 (svc/Opd.Base.Svc clsSvc_Invoice_Query/_Update.m_lngGet/SaveEmpCurrInvoNoScope, 285 clsOpdInvoice)
create table if not exists t_opr_empcurrinvoscope (
    empid_chr        varchar(10) not null,
    type_int         numeric(2)  not null,
    minno_vchr       varchar(30),
    maxno_vchr       varchar(30),
    modifydate_dat   timestamp,
    hjalririaid_chr  varchar(10) not null,
    primary key (empid_chr, type_int, hjalririaid_chr)
);

-- 网站优惠券的分享与转赠：分享者的那张券(relid_int)、接收的用户(touserid)、兑换码；账户的微信 openid 所属渠道医院
create table if not exists t_web_couponshare (
    id_vchr           varchar(50) not null primary key,
    relid_int         numeric(18),
    couponid_vchr     varchar(50),
    hjalririaid_vchr  varchar(10),
    userid_vchr       varchar(50),
    virtualpersonalid_vchr varchar(50),
    touserid          varchar(50),
    redeemcode_vchr   varchar(50),
    sharetime_dat     timestamp,
    gettime_dat       timestamp
);
create sequence if not exists seq_web_couponshare start with 1001;
alter table t_web_useropenid add column if not exists customhjalririaid_vchr varchar(10);

-- 下拉框常用语 (svc/Ana.Base.Svc clsComboBoxService; 013 出手术室's lists through 010/Emr.Base.Gui clsComboBoxDomain)
create table if not exists t_ana_comboboxvalue (
    hjalririaid_chr  varchar(10) not null,
    deptid_chr       varchar(20),
    typeid_chr       varchar(100),
    itemid_chr       varchar(100),
    itemcontent_vchr varchar(500)
);

-- 叫号语音 (287 门诊显示屏: svc/Opd.Call.Led.Svc m_lngFindSendSound plays status_int 0 rows of its area, m_mthGetPatient, m_lngGetCallInfo)
create table if not exists t_opr_sendsound (
    soundmsgid_int      numeric(18) not null primary key,
    diagnoseareaid_int  numeric(10),
    roomid_int          numeric(10),
    doctorid_chr        varchar(10),
    patientid_chr       varchar(20),
    message_vchr        varchar(500),
    status_int          numeric(2) default 0,
    createdate_dat      timestamp,
    hjalririaid_chr     varchar(10)
);

-- 网站的推荐有奖：医院给推荐人与被推荐人的点数（关注公众号、注册），被推荐的手机号领取的记录
alter table t_web_basetask add column if not exists registered_dec numeric(10) default 0;
alter table t_web_basetask add column if not exists recommender_dec numeric(10) default 0;
alter table t_web_basetask add column if not exists weixinreg_dec numeric(10) default 0;
alter table t_web_basetask add column if not exists recommendreg_dec numeric(10) default 0;
create table if not exists t_web_awardsrecord (
    receivephone_vchr               varchar(50) not null primary key,
    fromphone_vchr                  varchar(50),
    hjalririaid_chr                 varchar(10),
    deptid_chr                      varchar(20),
    doctorid_chr                    varchar(20),
    receiveregisterpoints_int       numeric(10) default 0,
    sharepersonregisterpoints_int   numeric(10) default 0,
    receivewxregpoints_int          numeric(10) default 0,
    sharepersonwxregpoints_int      numeric(10) default 0,
    wxregstatus_int                 numeric(1) default 0,
    registerstatus_int              numeric(1) default 0,
    createtime                      timestamp
);

-- 微信智能导诊的预约问卷：问题类型、问题、选项，填问卷的用户、他的回答，交给医院的问卷
create table if not exists t_ai_wechat_questiontype (
    questiontype_chr      varchar(20) not null primary key,
    questiontypename_chr  varchar(100)
);
create table if not exists t_ai_wechat_questionnaire (
    questionid_chr            varchar(20) not null primary key,
    questiontype_chr          varchar(20) not null,
    subproblem_chr            varchar(20),
    serial_chr                varchar(20),
    content_vchr              varchar(500),
    controltype_chr           varchar(20),
    multiple_chr              varchar(2),
    required_chr              varchar(2),
    childquestionid_chr       varchar(20),
    subproblemcondition_chr   varchar(100),
    orderby_int               numeric(5) default 0
);
create table if not exists t_ai_wechat_questionanswer (
    answerid_chr        varchar(20) not null primary key,
    questionid_chr      varchar(20) not null,
    answercontent_vchr  varchar(500),
    orderby_int         numeric(5) default 0
);
create table if not exists t_ai_wechat_userinfo (
    userid_chr           varchar(20) not null primary key,
    name_chr             varchar(100),
    patientid_chr        varchar(20),
    birthday_dat         timestamp,
    nativeplace_vchr     varchar(100),
    nation_vchr          varchar(50),
    identitycard_vchr    varchar(50),
    mobile_vchr          varchar(50),
    telephone_vchr       varchar(50),
    contactmobile1_vchr  varchar(50),
    contactmobile2_vchr  varchar(50),
    address_vchr         varchar(200),
    workunit_vchr        varchar(200)
);
create table if not exists t_ai_wechat_useranswer (
    useranswerid_chr  varchar(20) not null,
    userid_chr        varchar(20) not null,
    questionid_chr    varchar(20) not null,
    answerid_chr      varchar(20),
    fillin_chr        varchar(1000),
    createdate_dat    timestamp
);
create table if not exists t_ai_wechat_hjalririaquestion (
    hjalririaquestionid_chr  varchar(20) not null primary key,
    hjalririaid_chr          varchar(10),
    useranswerid_chr         varchar(20),
    createdate_dat           timestamp
);
create sequence if not exists seq_ai_wechat_userid start with 1;
create sequence if not exists seq_ai_wechat_useranswerid start with 1;
create sequence if not exists seq_ai_wechat_hjalririaquestion start with 1;

-- 银行卡绑定与银行卡缴费 (the bank interface records them; 292 clsBankCardBindRptSVC, 291 银行卡绑定报表 2176): bindflag_int 1 已绑定, 0 已取消绑定
create table if not exists t_opr_bankcardbind (
    patientcardid_chr  varchar(20) not null,
    bankcardno_vchr    varchar(30) not null,
    patientid_chr      varchar(20),
    bindflag_int       numeric(1) default 1,
    binddate_dat       timestamp,
    canceldate_dat     timestamp,
    hjalririaid_chr    varchar(10) not null,
    primary key (patientcardid_chr, bankcardno_vchr, hjalririaid_chr)
);
create table if not exists t_opr_paybilltrade (
    tradeno_vchr       varchar(30) not null primary key,
    invoiceno_vchr     varchar(30),
    patientcardid_chr  varchar(20),
    patientid_chr      varchar(20),
    bankcardno_vchr    varchar(30),
    amount_mny         numeric(12,2),
    tradedate_dat      timestamp,
    hjalririaid_chr    varchar(10)
);
create table if not exists t_opr_payregtrade (
    tradeno_vchr       varchar(30) not null primary key,
    registerid_chr     varchar(18),
    patientcardid_chr  varchar(20),
    patientid_chr      varchar(20),
    bankcardno_vchr    varchar(30),
    amount_mny         numeric(12,2),
    tradedate_dat      timestamp,
    hjalririaid_chr    varchar(10)
);

-- 入院记录 (109 数据共享, 110 首页的初步诊断): the header and content versions that 071's SQL names (inpatientcasehistory_history /
-- ipcasehistory_historycontent, latest lastmodifydate per opendate), with the items its readers take (the eye record's examination too).
alter table ipcasehistory_historycontent
  add column if not exists beforetimestatus varchar, add column if not exists currentstatus varchar, add column if not exists ownhistory varchar, add column if not exists marriagehistory varchar,
  add column if not exists catameniahistory varchar, add column if not exists summary varchar, add column if not exists primarydiagnose varchar, add column if not exists modifydiagnose varchar,
  add column if not exists adddiagnose varchar, add column if not exists finallydiagnose varchar, add column if not exists temperature varchar, add column if not exists pulse varchar,
  add column if not exists breath varchar, add column if not exists sys varchar, add column if not exists dia varchar, add column if not exists bloodpressureunit varchar,
  add column if not exists bloodpressure varchar, add column if not exists medical varchar, add column if not exists professionalcheck varchar, add column if not exists labcheck varchar,
  add column if not exists lastmodifyuserid varchar, add column if not exists visionl varchar, add column if not exists visionr varchar, add column if not exists eyelidl varchar,
  add column if not exists eyelidr varchar, add column if not exists apparatuslacrimalisl varchar, add column if not exists apparatuslacrimalisr varchar, add column if not exists eyeballl varchar,
  add column if not exists eyeballr varchar, add column if not exists conjunctival varchar, add column if not exists conjunctivar varchar, add column if not exists corneal varchar,
  add column if not exists cornear varchar, add column if not exists scleral varchar, add column if not exists sclerar varchar, add column if not exists atrial varchar,
  add column if not exists atriar varchar, add column if not exists irisl varchar, add column if not exists irisr varchar, add column if not exists pupill varchar,
  add column if not exists pupilr varchar, add column if not exists crystall varchar, add column if not exists crystalr varchar, add column if not exists vitreuml varchar,
  add column if not exists vitreumr varchar, add column if not exists fundusl varchar, add column if not exists fundusr varchar, add column if not exists intraoculartensionl varchar,
  add column if not exists intraoculartensionr varchar, add column if not exists credibility varchar, add column if not exists representor varchar, add column if not exists ameniaage varchar,
  add column if not exists education varchar, add column if not exists firstcatamenia varchar, add column if not exists catameniacycle varchar, add column if not exists catamenialasttime varchar,
  add column if not exists weight varchar, add column if not exists lastcatameniatime varchar, add column if not exists maindescription varchar, add column if not exists blfxdate timestamp, add column if not exists primarydiagnosedate timestamp;

-- 网站客服：用户与医院客服（角色 网站客服 的员工）之间的消息
create table if not exists t_web_callcentermsg (
    id_vchr          varchar(50) not null primary key,
    phone_vchr       varchar(50),
    fromid_vchr      varchar(50),
    toid_vchr        varchar(50),
    hjalririaid_chr  varchar(10),
    content_vchr     varchar(2000),
    sendtime_dtm     timestamp,
    readstatus_int   numeric(1) default 0
);
create sequence if not exists seq_web_callcentermsg start with 1;


-- 药品的管理级别 (262 clsCtl_RankOperate 按医生级别查核; 088 生成节点医嘱读出)
alter table t_bse_medicine add column if not exists mgrdcode_vchr varchar(20);

-- 预约单位 (svc/Opd.Appointment.Svc: 导入预约时按单位加订单号标记, 284 clsDcl_AppointmentNoSetting 维护): stop_int 1 停用
create table if not exists t_opr_reservecompany (
    companyid_chr     varchar(20) not null,
    companyname_vchr  varchar(100),
    ordernoflag_vchr  varchar(20),
    pycode_vchr       varchar(50),
    wbcode_vchr       varchar(50),
    stop_int          numeric(1) default 0,
    hjalririaid_chr   varchar(10) not null,
    primary key (companyid_chr, hjalririaid_chr)
);
create sequence if not exists seq_opr_reservecompany;

-- 网站上传的外院检查报告图片：外院(t_web_otherhjalriria，按名称登记)与报告图片(就诊人、报告类型、日期、图片在文件服务器上的相对路径)
create table if not exists t_web_otherhjalriria (
    hjalririaid_chr     varchar(20) not null primary key,
    hjalriria_name_chr  varchar(200),
    createtime          timestamp
);
create sequence if not exists seq_web_otherhjalriria start with 1;
create table if not exists t_web_otherhjalririaimage (
    reportid_vchr                varchar(50) not null,
    reporttype_int               varchar(20),
    reportdate_dat               timestamp,
    imageid_vchr                 varchar(50),
    capturetype_int              numeric(2),
    imageupload_vchr             varchar(100),
    filename_vchr                varchar(200),
    fileserverrelativepath_vchr  varchar(2000),
    status_int                   numeric(1) default 1,
    uploadstatus_int             numeric(1) default 0,
    create_dat                   timestamp,
    update_dat                   timestamp,
    modify_dat                   timestamp,
    patientid_chr                varchar(50),
    otherhjalririaid_chr         varchar(20),
    hjalririaid_chr              varchar(10)
);

-- 中医病名(type_int 1)与证候(2): 332 的中医诊断查询窗 (Pub.DictionaryTool.Svc clsDictionaryToolSvc.m_lngGetICD10Dict_CHN / _Syndrome)
create table if not exists t_aid_icd10_chn (icdcode_chr varchar(20) not null, type_int numeric(1) not null, icdname_vchr varchar(100), pycode_chr varchar(50), wbcode_chr varchar(50), primary key (icdcode_chr, type_int));

-- 中药的收费项目用法组 (svc/Opd.Charge.Dict.Svc clsSvc_ChargeDict_Update, 288 clsCtl_UsaFilter), the western group's columns
create table if not exists t_bse_chargeitemcmusagegroup (like t_bse_chargeitemusagegroup including defaults including constraints);

-- 住院病人的 ICD (332 clsICD10InfDomain.m_mthSaveInPatient_ICD → Pub.DictionaryTool.Svc clsICD10InfServ.m_lngSaveInPatient_ICD)
create table if not exists t_bse_inpatient_icd (inpatientid_chr varchar(20) not null, inpatientdate_dat timestamp not null, icd_id varchar(20) not null, hjalririaid_chr varchar(10) not null);

-- 收费项目的医保类别（门诊），217 的 SQL 读它，电子票据的明细带它
alter table t_bse_chargeitem add column if not exists insurancetype_vchr varchar(20);

-- 医生的临时中药处方明细 (293 m_mthFindRecipeDetail2 when the recipe is not the cashier's), the columns of t_opr_outpatientcmrecipede
create table if not exists t_tmp_outpatientcmrecipede (like t_opr_outpatientcmrecipede including defaults);

-- 药品的贵重标志与药品分类 (263 clsMedicineSvc 写入; svc/Med.Store.Rpt.Pharmacy.Svc 特殊药品与分类处方统计读)
alter table t_bse_medicine add column if not exists iscostly_chr varchar(1) default 'F';
alter table t_bse_medicine add column if not exists basicmedicine_int numeric(2);

-- 预约科室、医生预约号设置 (svc/Opd.Appointment.Svc clsSvc_AppointmentDeptSetting_*, clsSvc_DoctReserveNoSetting*; 284 clsDcl_AppointmentDeptSetting/NoSetting):
-- the departments open to reservation, the doctors listed in the number setting and the numbers each keeps for a reservation company
create table if not exists t_opr_reservedept (
    deptid_chr       varchar(10) not null,
    hjalririaid_chr  varchar(10) not null,
    primary key (deptid_chr, hjalririaid_chr)
);
create table if not exists t_opr_reservenosettingdoct (
    empid_chr        varchar(10) not null,
    hjalririaid_chr  varchar(10) not null,
    primary key (empid_chr, hjalririaid_chr)
);
create table if not exists t_opr_doctreservenosetting (
    empid_chr        varchar(10) not null,
    companyid_chr    varchar(20) not null,
    reserveno_vchr   varchar(200),
    hjalririaid_chr  varchar(10) not null,
    primary key (empid_chr, companyid_chr, hjalririaid_chr)
);

-- 系统参数维护 (027 clsCtl_SysParamSmp → 028 clsSysParamSvc): 参数备注, 修改记录
alter table t_bse_sysparm add column if not exists note_vchr varchar(500);
create table if not exists t_bse_sysparm_log (parmcode_chr varchar(10) not null, hjalririaid_chr varchar(10) not null, modifyitem_vchr varchar(500), parmvalue_vchr varchar(500), operatorid_chr varchar(10), modify_dat timestamp);


-- 116 变量一致性段落 (Emr.EditorTool.Svc clsRunModeEditorSvc_Motify.m_lngSaveParagraphInfo): a visit's consistent paragraphs, the latest
-- XAML of each, which the editor (frmEditCase 带出典型病历段落) and 130's 病历摘要 read back; the table 116's 病历检索 names.
set search_path = public, oracle, pg_catalog;
create table if not exists t_emr_case_paragraph_data (
    registerid_chr         varchar(30)  not null,
    hjalririaid_chr        varchar(10)  not null,
    paragraphid_vchr       varchar(30)  not null,
    paragraphname_vchr     varchar(100),
    content_vchr           text,
    paragraphvaluexml_vchr text,
    modifydate_dat         timestamp,
    primary key (registerid_chr, hjalririaid_chr, paragraphid_vchr)
);

-- 核酸检测报告上报平台的状态（按 LIS 申请单）
create table if not exists t_nucleicacid_reportupload (
    application_id_chr  varchar(50) not null,
    hjalririaid_chr     varchar(10) not null,
    upload_int          numeric(2) default 0,
    upload_dat          timestamp,
    primary key (application_id_chr, hjalririaid_chr)
);

-- 病人回访 (svc/Opd.Appointment.Svc clsAppointVisitSvc.cs; 284 clsDcl_Appointment 回访/核酸检测): the visit register (clsVisit_VO; status_int 0 未回访,
-- 1 已回访, -1 逾期) and each visit's record (clsVisitRecord_VO, seqidx_chr = the register's seqid_chr)
create sequence if not exists seq_opr_visit;
create table if not exists t_opr_visit (
    seqid_chr          varchar(20) not null primary key,
    patientid_chr      varchar(20),
    patientcardid_chr  varchar(20),
    name_vchr          varchar(50),
    cellphone_vchr     varchar(30),
    sex_chr            varchar(10),
    type_int           numeric(4),
    diagnosis_vchr     varchar(500),
    visitdate_dat      timestamp,
    deptid_chr         varchar(10),
    doctorid_chr       varchar(10),
    docname_vchr       varchar(50),
    status_int         numeric(2) default 0,
    from_int           numeric(4),
    remark_vchr        varchar(500),
    recorddate_dat     timestamp,
    overdue_dat        timestamp,
    note_chr           varchar(500),
    otherhistory_chr   varchar(500),
    operhistory_chr    varchar(500),
    xianbings_chr      varchar(1000),
    jiwangs_chr        varchar(1000),
    guomings_chr       varchar(500),
    maininfo_vchr      varchar(1000),
    hjalririaid_chr    varchar(10) not null
);
create table if not exists t_opr_visitrecord (
    seqid_chr           varchar(20) not null primary key,
    seqidx_chr          varchar(20),
    patientid_chr       varchar(20),
    revisit_dat         timestamp,
    fuzhen_dat          timestamp,
    huifangrecord_vchr  varchar(1000),
    meddetails_vchr     varchar(1000),
    doctoradvice_vchr   varchar(1000),
    fuzhenrecord_vchr   varchar(1000),
    oldreturn_dat       timestamp,
    maindoctorid_chr    varchar(10),
    hjalririaid_chr     varchar(10) not null
);

-- 自定义表单的控件缺省值与表格段落模板 (331 over Pub.CustomForm.Svc clsDefaultValueService2)
create table if not exists t_custom_defaultvalue (deptid_chr varchar(10), areaid_chr varchar(10), clsformname_vchr varchar(200), pageid_vchr varchar(50), controlname_vchr varchar(100), defaultvalue_vchr varchar(4000), hjalririaid_chr varchar(10));
create table if not exists t_custom_paragraph_sg (paragraphid_vchr varchar(20) not null, paragraphname_vchr varchar(100), clsformname_vchr varchar(200), type_int numeric(2) default 0, hjalririaid_chr varchar(10) not null, primary key (paragraphid_vchr, hjalririaid_chr));
create table if not exists t_custom_paragraphtpl_sg (id_vchr varchar(20) not null, paragraphid_vchr varchar(20), deptid_chr varchar(10), clsformname_vchr varchar(200), content_vchr varchar(4000), creator_chr varchar(10), description_vchr varchar(500), modify_dat timestamp, hjalririaid_chr varchar(10) not null, primary key (id_vchr, hjalririaid_chr));
create sequence if not exists seq_custom_paragraphtpl_sg;

-- 自定义表单的模板 (331 frmCustomFormDesign / clsCFPublicMethod over Pub.CustomForm.Svc clsMinElementColServ2)
create table if not exists t_custom_tpl (template_id_chr varchar(20) not null, template_name_vchr varchar(200), template_xml text, doctor_id_chr varchar(20), visblelevel_int numeric(2), status_int numeric(1) default 0, create_dat timestamp, hjalririaid_chr varchar(10) not null, primary key (template_id_chr, hjalririaid_chr));
create table if not exists t_custom_tpldept (template_id_chr varchar(20) not null, deptid_chr varchar(10) not null, hjalririaid_chr varchar(10) not null);
create table if not exists t_custom_tplapply (template_id_chr varchar(20) not null, form_id_vchr varchar(100), control_id_vchr varchar(100), doctor_id_chr varchar(20), apply_dat timestamp, hjalririaid_chr varchar(10) not null);
create table if not exists t_custom_tpldesc (template_id_chr varchar(20) not null, control_id_vchr varchar(100), control_value_vchr varchar(4000), control_desc_vchr varchar(500), hjalririaid_chr varchar(10) not null);
create table if not exists t_custom_elementvalue (valuesid_int numeric(10) not null, formclsname_vchr varchar(200), sourcecontrol_vchr varchar(100), registerid_chr varchar(30), template_id_chr varchar(20), status_int numeric(2), create_dat timestamp, control_id_vchr varchar(100), control_value_vchr varchar(4000), control_desc_vchr varchar(500), hjalririaid_chr varchar(10) not null);
create sequence if not exists seq_custom_tpl;
create sequence if not exists seq_custom_elementvalue;

-- 套餐处方的项目执行 (svc/Opd.Appointment.Svc clsSvc_ChaXunTaoCan; 284 clsDcl_ChaXunTaoCan 项目录入/套餐进程): one row a package item's planned execution
create table if not exists t_opr_taocanexec (
    seqid_chr             varchar(20) not null primary key,
    outpatrecipeid_chr    varchar(20),
    outpatrecipedeid_chr  varchar(20),
    patientid_chr         varchar(20),
    itemid_chr            varchar(20),
    itemname_vchr         varchar(200),
    plan_dat              timestamp,
    exec_dat              timestamp,
    valid_dat             timestamp,
    isexecuted_chr        varchar(1) default '0',
    completestatus_chr    varchar(2) default '0',
    hjalririaid_chr       varchar(10) not null
);

-- 护理表单的批量录入 (331 clsDcl_NursingFormBatch / frmCustomColnumSet over Pub.CustomForm.Svc clsNursingFormBatchServ): 自定义列与批次单元格
create table if not exists t_custom_column (columnnum varchar(20) not null, formid_int varchar(20), columnname varchar(100), columnindex varchar(10), columnwidth varchar(10), fatherid varchar(20), sortid varchar(20), isleaf varchar(1), status_int numeric(1) default 1, hjalririaid_chr varchar(10) not null, primary key (columnnum, hjalririaid_chr));
create table if not exists t_custom_batchdata (batch_id varchar(20) not null, record_id varchar(30), form_id varchar(20), areaid_chr varchar(10), columnnum varchar(20), columnindex varchar(10), rowindex varchar(10), inpatientid_chr varchar(30), content_vchr varchar(4000), createuserid_chr varchar(10), create_dat timestamp, hjalririaid_chr varchar(10) not null);
create sequence if not exists seq_custom_column;
create sequence if not exists seq_custom_batch;

-- 293 clsSvc_ChargeCheck_Query.m_lngGetChargeByDate (挂号收费核对, 292 clsSvc_RegisterChargeCheck) reads whether an invoice was a self-service voucher
alter table t_opr_outpatientrecipeinv add column if not exists selfhelp_int numeric(1) default 0;

-- 门诊病历打印 (050 clsCaseHistory over Base.PatientReport.Svc m_mthGetCaseHistoryInfo2) 所读的病历栏
alter table t_opr_outpatientcasehis add column if not exists diag2_vchr varchar(1000), add column if not exists prihis_vchr varchar(1000), add column if not exists parcasehisid_chr varchar(20), add column if not exists caldept_vchr varchar(100), add column if not exists brmb_vchr varchar(20), add column if not exists brhx_vchr varchar(20), add column if not exists brtz_vchr varchar(20), add column if not exists temperature_chr varchar(20);

-- 发票的医保就诊记录号 (Oracle函数 f_getYBjzjlh; 293 clsSvc_ChargeCheck_Query 收费核对): the outpatient insurance settlement of that invoice
create or replace function public.f_getybjzjlh(p_invoiceno varchar) returns varchar
language sql stable as $$
    select max(c.jzjlh_vchr) from t_ins_dgcs_charge c where c.invoiceno_vchr = p_invoiceno and c.mzzy_chr = '1' and c.status_int = 1
$$;

-- 公费群体门诊限量, 血库科室, 医保特殊病种与其可用项目 (svc/Opd.Base.Svc clsSvc_OpdPublic_Query.QuotaAndDiseases.cs; 285 clsOpdBase, 289 结算):
-- quotatype_int 1 人员 (quotaid_vchr 职称, technicalrank_chr 职称类别) 2 疾病 (quotaid_vchr ICD10); recipetype_int 1-5; isgroup_int 1 群体门诊
create table if not exists t_opr_govquota (
    quotatype_int      numeric(1)  not null,
    recipetype_int     numeric(2)  not null,
    isgroup_int        numeric(1)  not null,
    quotaid_vchr       varchar(20) not null,
    technicalrank_chr  varchar(50) default ' ' not null,
    quota_dec          numeric(12,2),
    hjalririaid_chr    varchar(10) not null,
    primary key (quotatype_int, recipetype_int, isgroup_int, quotaid_vchr, technicalrank_chr, hjalririaid_chr)
);
create table if not exists t_bse_blooddept (
    deptid_chr       varchar(10) not null,
    hjalririaid_chr  varchar(10) not null,
    primary key (deptid_chr, hjalririaid_chr)
);
create table if not exists t_ins_ybspecdisease (
    deacode_vchr     varchar(20) not null,
    deaname_vchr     varchar(100),
    icd10_vchr       varchar(20) not null,
    hjalririaid_chr  varchar(10) not null,
    primary key (deacode_vchr, icd10_vchr, hjalririaid_chr)
);
create table if not exists t_ins_ybspecchargeitem (
    deacode_vchr     varchar(20) not null,
    itemid_chr       varchar(20) not null,
    hjalririaid_chr  varchar(10) not null,
    primary key (deacode_vchr, itemid_chr, hjalririaid_chr)
);


-- 退出/完成路径时的院内感染、手术感染、并发症标记与并发症 (Cp.Opr.Svc m_lngCpDropOut; 单病种月报表、出院并发症统计读)
alter table t_opr_cp_patient add column if not exists isinfection_int numeric(1) default 0, add column if not exists issurgeryinfect_int numeric(1) default 0,
    add column if not exists iscomplications_int numeric(1) default 0;
create table if not exists t_opr_cp_complication (
    registerid_chr     varchar(20) not null,
    hjalririaid_chr    varchar(10) not null,
    cpid_vchr          varchar(20) not null,
    complication_vchr  varchar(200) not null
);

-- 药库账务明细 (clsMS_AccountDetail_VO 的列): 药库的出入库流水, 药库报表(267, svc/Med.Store.Rpt.Custom.Svc)读它.
-- type_int: 1 入库, 2 出库, 3 调价, 4 盘点盈亏, 5 报废; deptid_chr 为对方(入库的供应商, 出库的领用科室); amount_int 为包装单位数量
alter table t_ms_account_detail add column if not exists medicinename_vch varchar(200);
alter table t_ms_account_detail add column if not exists medicinetypeid_chr varchar(10);
alter table t_ms_account_detail add column if not exists medspec_vchr varchar(100);
alter table t_ms_account_detail add column if not exists opunit_chr varchar(20);
alter table t_ms_account_detail add column if not exists instorageid_vchr varchar(30);
alter table t_ms_account_detail add column if not exists lotno_vchr varchar(50);
alter table t_ms_account_detail add column if not exists validperiod_dat timestamp;
alter table t_ms_account_detail add column if not exists callprice_int numeric(18,4);
alter table t_ms_account_detail add column if not exists wholesaleprice_int numeric(18,4);
alter table t_ms_account_detail add column if not exists retailprice_int numeric(18,4);
alter table t_ms_account_detail add column if not exists deptid_chr varchar(20);
alter table t_ms_account_detail add column if not exists type_int numeric(2);
alter table t_ms_account_detail add column if not exists typecode_chr varchar(10);
alter table t_ms_account_detail add column if not exists formtype_int numeric(2);
alter table t_ms_account_detail add column if not exists state_int numeric(2);
alter table t_ms_account_detail add column if not exists inaccountid_chr varchar(20);
alter table t_ms_account_detail add column if not exists inaccountdate_dat timestamp;
alter table t_ms_account_detail add column if not exists accountid_chr varchar(30);
alter table t_ms_account_detail add column if not exists isend_int numeric(1) default 0;
alter table t_ms_account_detail add column if not exists operatedate_dat timestamp;

-- 药房所管的药品类型 (292 clsOPCharge_SupportedSvc 的 SQL 读它; svc/Med.Store.Rpt.Custom.Svc clsDS_Public_Supported_SVC)
create table if not exists t_ds_medstoreset (medstoreid varchar(10) not null, medicinetypeid_chr varchar(10) not null, hjalririaid_chr varchar(10) not null, primary key (medstoreid, medicinetypeid_chr, hjalririaid_chr));

-- 网站的就诊评价：每张门诊处方一次，评价医院与医生（服务态度、医疗水平、医院与医生评分、候诊时间、评语）
create table if not exists t_web_evaluation (
    outpatrecipeid_chr  varchar(20) not null,
    hjalririaid_chr     varchar(10) not null,
    patientid_chr       varchar(20),
    patientcardid_chr   varchar(50),
    doctorid_chr        varchar(20),
    serviceattitude     varchar(10),
    medicallevel        varchar(10),
    hosscore            varchar(10),
    doctorscore         varchar(10),
    waitingtime         varchar(10),
    evaluation_vchr     varchar(1000),
    createtime          timestamp,
    primary key (outpatrecipeid_chr, hjalririaid_chr)
);

-- 营销后台 (274 clsMktDomain → svc/Mkt.Tool.Backstage.Svc): 卡券类型与优惠方式 (293 clsMktToolQuerySvc 的 SQL 读它们), 充值卡、卡券与积分任务的后台列,
-- 积分修改记录
create table if not exists t_web_type (
    id_vchr varchar(50) not null primary key, hjalririaid_vchr varchar(10), typename_vchr varchar(100), descpt_vchr varchar(500),
    type_int numeric(2), isdeleted_int numeric(1) default 0
);
create table if not exists t_web_discountway (
    id_int numeric(10) not null primary key, hjalririaid_vchr varchar(10), name_vchr varchar(100), descpt_vchr varchar(500),
    isopend numeric(1) default 0, opdused numeric(1) default 0, uplimit_dec numeric(12,2), downlimit_dec numeric(12,2)
);
alter table t_web_money add column if not exists kind_int numeric(2);
alter table t_web_money add column if not exists multiple_int numeric(5);
alter table t_web_money add column if not exists rule_vchr varchar(200);
alter table t_web_money add column if not exists onwerid_vchr varchar(50);
alter table t_web_money add column if not exists isdeleted_int numeric(1) default 0;
alter table t_web_coupon add column if not exists qrcodeurl_vchr varchar(200);
alter table t_web_coupon add column if not exists getfree_int numeric(1) default 0;
alter table t_web_coupon add column if not exists saveacount numeric(1) default 0;
alter table t_web_coupon add column if not exists outstock_int numeric(10) default 0;
alter table t_web_basetask add column if not exists viewofficeweb_dec numeric(12,2);
alter table t_web_basetask add column if not exists onlineqa_dec numeric(12,2);
alter table t_web_basetask add column if not exists pointsbycharge_dec numeric(12,2);
alter table t_web_basetask add column if not exists weixinregcount numeric(5);
alter table t_web_basetask add column if not exists viewofficewebcount numeric(5);
alter table t_web_basetask add column if not exists onlinecount numeric(5);
alter table t_web_basetask add column if not exists validitycount numeric(5);
create table if not exists t_web_pointsmodifyrecord (
    id_vchr varchar(50) not null primary key, hjalririaid_vchr varchar(10), userid_vchr varchar(50), name_vchr varchar(100), phone_vchr varchar(50),
    old_points numeric(10), new_points numeric(10), modifyid_chr varchar(20), modify_dat timestamp
);
create sequence if not exists seq_web_mkt start with 1;

-- 住院药房摆药(239): 审核配药人, 退药消息已读标志
alter table t_bih_opr_putmeddetail add column if not exists checkname_vchr varchar(50);
alter table t_bih_opr_putmeddetail add column if not exists readflag_int numeric(1) default 0;

-- 门诊药房发药窗口（297）: 叫号内容、锁定/挂起/暂停标志、注射次数、退药单、追溯码
create table if not exists t_opr_medstorecallinfo (medstoreid_chr varchar(10), windowid_chr varchar(10), calldesc_vchr varchar(200), calldate_dat timestamp default now(), hjalririaid_chr varchar(10));
alter table t_opr_outpatientrecipe add column if not exists allowprtflag_int numeric(1);
alter table t_opr_outpatientrecipe add column if not exists medwinprinted_int numeric(1);
alter table t_bse_medstorewin add column if not exists pauseflag_int numeric(1);
alter table t_opr_recipesend add column if not exists hangup_int numeric(1);
alter table t_opr_outpatientpwmrecipede add column if not exists lockedtimes_dec numeric;
alter table t_opr_outpatientpwmrecipede add column if not exists exectimes_dec numeric;
alter table t_opr_returnmed add column if not exists operemp_chr varchar(10);
alter table t_opr_returnmed add column if not exists opertime_dat timestamp;
alter table t_opr_returnmed add column if not exists returnreason_vchr varchar(200);
alter table t_opr_returnmed add column if not exists drugstoreid_chr varchar(10);
create table if not exists t_bse_tracecodedic (codepre7_chr varchar(7), medicineid_chr varchar(20), medicinename_vchr varchar(100), hjalririaid_chr varchar(10));
create table if not exists t_opr_tracecodesale (hjalririaid_chr varchar(10), outpatrecipeid_chr varchar(20), itemid_chr varchar(20), tracecode_vchr varchar(50), refund_int numeric(1), recorddate_dat timestamp);

-- 门诊药房变药记录号 (297 frmChangeMedicine 确认变药 → svc/Med.Pharmacy.Svc clsChangeMedicineSVC)
create sequence if not exists seq_opr_changemedicine start with 1;

-- 病区摆药申请消息(239 clsCenterReturnMedicineSvc / clsPutMedicineReport_SVC): 病区发给药房, 状态 0 取消 1 已发送 2 已读; insuput_dat 摆药单已打印
create table if not exists t_bih_areamessage (
  seq_int numeric(18) not null,
  hjalririaid_chr varchar(10) not null,
  areaid_chr varchar(20),
  medstoreid_chr varchar(20),
  put_dat timestamp(0),
  puterid_chr varchar(20),
  puter_vchr varchar(50),
  comment_vchr varchar(500),
  type_int numeric(2) default 0,
  status_int numeric(2) default 1,
  insuput_dat timestamp(0),
  cancelerid_chr varchar(20),
  canceler_vchr varchar(50),
  cancel_dat timestamp(0),
  primary key (seq_int, hjalririaid_chr)
);
create sequence if not exists seq_areamessage;

-- The order entry's column layout (m_lngGetOrderListTable; no rows = the original layout) and the
-- order charge lines' insurance limit result (m_lngSaveYBLimitResult) and continuous-use type
create table if not exists t_opr_bih_listsetting (
    listno_int          numeric(4),
    orderlistname_vchr  varchar(50),
    orderuitype         varchar(10),
    hjalririaid_chr     varchar(20)
);
alter table t_opr_bih_orderchargedept add column if not exists continueusetype_int numeric(1) default 0;
alter table t_opr_bih_orderchargedept add column if not exists yblimitresult_vchr varchar(200);
alter table t_opr_bih_orderchargedept add column if not exists yblimitnum_vchr varchar(50);

-- A charge item's health-insurance limit note that order entry shows (m_lngGetChargeItemYBLimit)
alter table t_bse_chargeitem add column if not exists yblimitdesc_vchr varchar(200);

-- 住院药房(239): 药师发给医生的问题医嘱记录; 集中摆药查询的个人保存条件
create table if not exists t_bih_problemsdoctor (
  putmeddetailid_chr varchar(18) not null,
  hjalririaid_chr varchar(10) not null,
  message_vchr varchar(500),
  pharmacistid_chr varchar(20),
  pharmacistname_vchr varchar(50),
  create_dat timestamp(0)
);
create table if not exists t_bih_putmedquerycond (
  empid_chr varchar(20) not null,
  hjalririaid_chr varchar(10) not null,
  kjname_vchr varchar(100),
  comname_vchr varchar(100),
  tjname_vchr varchar(500),
  zdname_vchr varchar(100),
  create_dat timestamp(0)
);

-- 高危因素类型(238 clsHISBeInHjalririaNoTransation_Svc 的 T_OPR_BIH_HIGHRISKTYPE; 232 医嘱颜色设置的域类经 Ipd.Nurse.Dict.Svc 交给它)
create table if not exists t_opr_bih_highrisktype (
  id numeric(10) not null primary key,
  typeinfor_vchr varchar(200)
);

-- 医嘱执行分类的执行科室(232 clsOcDeptMapSvc): 每条对照的序号
alter table t_aid_bih_ocdeptlist add column if not exists seq_int numeric(10);
create sequence if not exists seq_orderperformcate;

-- The doctor's common-use orders that order entry saves (m_lngAddOrderNornal)
create table if not exists t_aid_comuseorderdic (
    seqid_chr       varchar(10) not null,
    deptid_chr      varchar(10),
    orderdicid_chr  varchar(20),
    createrid_chr   varchar(10),
    des_vchr        varchar(200),
    create_dat      timestamp,
    privilege_int   numeric(2),
    type_int        numeric(2),
    hjalririaid_chr varchar(10),
    primary key (seqid_chr)
);
create sequence if not exists seq_comuseorderdic;

-- 频率字典(232 clsAidRecipefreqSvc 的 clsT_aid_recipefreq_VO 各列)
alter table t_aid_recipefreq add column if not exists execweekday_chr varchar(20);
alter table t_aid_recipefreq add column if not exists freqdesc_vchr varchar(100);
alter table t_aid_recipefreq add column if not exists lexectime_vchr varchar(200);
alter table t_aid_recipefreq add column if not exists printdesc_vchr varchar(100);
alter table t_aid_recipefreq add column if not exists texectime_vchr varchar(200);
create sequence if not exists seq_recipefreq start with 1000;

-- 出院证明 (svc/Ipd.Bed.Svc clsBihLeaHosSvc; 220/237 clsDcl_OutHosCertificate)
create table if not exists t_opr_bih_outhoscertificate (registerid_chr varchar(18) not null, hjalririaid_chr varchar(10) not null, isrescue_int numeric(1), rescuedays_int numeric(5), iscure_int numeric(1), isdangergestation_int numeric(1), abortdate_vchr varchar(30), dangergestationtype_vchr varchar(100), doctorname_vchr varchar(50), signdate_vchr varchar(30), operatorid_chr varchar(10), modify_dat timestamp, primary key (registerid_chr, hjalririaid_chr));

-- A stay's single-disease / clinical-pathway / network-report flags that order entry asks for (m_lngUpdateQualityControlInfo)
create table if not exists t_opr_bih_qualitycontrol (
    registerid_chr      varchar(18) not null,
    singledisease_int   numeric(1) default 0,
    clinicalpathway_int numeric(1) default 0,
    networkreport       numeric(1) default 0,
    hjalririaid_chr     varchar(10),
    primary key (registerid_chr)
);

-- 皮试结果(233 clsDcl_NeedFeel, 234 执行单的皮试结果): 结果类型 1 阴性(-) 2 阳性(+); end_int 1 皮试已结束
create table if not exists t_opr_bih_orderfeel (
  orderfeelid_chr varchar(18) not null,
  hjalririaid_chr varchar(10) not null,
  orderid_chr varchar(18),
  registerid_chr varchar(18),
  parentid_chr varchar(18),
  resulttype_int numeric(2),
  des_vchr varchar(200),
  create_dat timestamp(0),
  end_int numeric(1) default 0,
  end_dat timestamp(0),
  primary key (orderfeelid_chr, hjalririaid_chr)
);
create sequence if not exists seq_orderfeel;

-- Order entry's discharge diagnoses (m_lngUpdateOutHosCertificate3), check requisitions (AddorDelete) and
-- special-medicine registrations (m_lngAddSpecialMedRegister)
create table if not exists t_opr_bih_outdiagnose (
    registerid_chr   varchar(18) not null,
    seq_int          numeric(4) not null,
    icdcode_chr      varchar(30),
    diagnose_vchr    varchar(200),
    creatorid_chr    varchar(10),
    create_dat       timestamp,
    hjalririaid_chr  varchar(10),
    primary key (registerid_chr, seq_int)
);
create table if not exists t_opr_bih_checkrequisition (
    registerid_chr          varchar(18),
    orderid_chr             varchar(18),
    physexam_vchr           varchar(2000),
    casesummary_vchr        varchar(2000),
    admissiondiagnosis_vchr varchar(500),
    oldcheckresult_vchr     varchar(2000),
    checkremark_vchr        varchar(500),
    status_int              numeric(1),
    recorddate_dat          timestamp,
    createuserid_chr        varchar(20),
    createdate_dat          timestamp,
    deactivedoperatorid_chr varchar(20),
    deactiveddate_dat       timestamp,
    hjalririaid_chr         varchar(10)
);
create table if not exists t_opr_bih_specialmedregister (
    seriesid_int        numeric(18) not null,
    orderid_chr         varchar(18),
    patientid_chr       varchar(20),
    inpatientid_chr     varchar(20),
    lastname_vchr       varchar(50),
    sex_chr             varchar(10),
    age_vchr            varchar(20),
    bedcode_chr         varchar(20),
    createareaid_chr    varchar(10),
    createareaname_vchr varchar(50),
    diagnose_vchr       varchar(200),
    medname_vchr        varchar(200),
    medandreason_vchr   varchar(500),
    usemedtype_chr      numeric(2),
    allergic_chr        numeric(2),
    agreeuse_chr        numeric(2),
    expertname_vchr     varchar(50),
    doctorid_vchr       varchar(10),
    doctorname_vchr     varchar(50),
    doctorno_chr        varchar(20),
    specimen_vchr       varchar(100),
    bacteria_vchr       varchar(100),
    temperature_vchr    varchar(20),
    wbc_vchr            varchar(20),
    neu_vchr            varchar(20),
    crp_vchr            varchar(20),
    pct_vchr            varchar(20),
    others_vchr         varchar(200),
    create_dat          timestamp,
    status_int          numeric(1),
    hjalririaid_chr     varchar(10),
    primary key (seriesid_int)
);
create sequence if not exists seq_specialmedregister;

-- 挂号优惠时段（304 clsCtl_RegDiscountSetting）: 时段、它的各项费用、适用科室
create table if not exists t_bse_regdatescope (id_chr varchar(20), type_chr varchar(2), begindate_dat timestamp, enddate_dat timestamp, feetype_int numeric(2), hjalririaid_chr varchar(10));
create table if not exists t_bse_regdatescopefee (id_chr varchar(20), chargeid_chr varchar(10), chargemoney numeric(12,2), hjalririaid_chr varchar(10));
create table if not exists t_bse_regdatescopedept (id_chr varchar(20), deptid_chr varchar(10), hjalririaid_chr varchar(10));

-- Order entry's insurance disease declaration (病种申报: types, dictionary, a stay's declared disease) and the
-- high-risk type dictionary that the order colour setting and order entry read
create table if not exists t_bse_bih_diseasetype (
    typeid_chr      varchar(10) not null,
    type_int        numeric(4),
    typename_vchr   varchar(50),
    type_mode       numeric(1),
    hjalririaid_chr varchar(10),
    primary key (typeid_chr)
);
create table if not exists t_bse_bih_disease (
    diseaseid_chr      varchar(20) not null,
    diseasename_vchr   varchar(100),
    bk_vchr            varchar(200),
    pycode_vchr        varchar(50),
    wbcode_vchr        varchar(50),
    type_mode          numeric(1),
    typeid_chr         varchar(10),
    limitmoneytype_int numeric(2),
    limitmoney_vchr    varchar(20),
    status_int         numeric(1),
    hjalririaid_chr    varchar(10)
);
create table if not exists t_opr_bih_registerdisease (
    registerid_chr   varchar(18) not null,
    diseaseid_chr    varchar(20),
    diseasename_vchr varchar(100),
    type_int         numeric(4),
    typeid_chr       varchar(10),
    type_mode        numeric(1),
    checkcode_vchr   varchar(20),
    create_dat       timestamp,
    hjalririaid_chr  varchar(10)
);
create table if not exists t_opr_bih_highrisktype (
    id             numeric(10) not null,
    typeinfor_vchr varchar(100),
    primary key (id)
);

-- Order entry's blood transfusion application (frmTransfusion_Apply) and its pre-transfusion lab results
create table if not exists t_opr_bih_transfusion (
    orderid_chr    varchar(18) not null,
    registerid_chr varchar(18),
    printno_vchr   varchar(30),
    apptype_vchr   varchar(20),
    usage_vchr     varchar(50),
    childbirth_int numeric(3),
    his_int        numeric(3),
    pregnat_int    numeric(3),
    blood_dec      numeric(10,2),
    rbc_dec        numeric(10,2),
    dosplat_dec    numeric(10,2),
    getplat_dec    numeric(10,2),
    tlasma_dec     numeric(10,2),
    precipt_dec    numeric(10,2),
    trandate_dat   timestamp,
    appdate_dat    timestamp,
    creatorid_chr  varchar(10),
    creator_vchr   varchar(50),
    primary key (orderid_chr)
);
create table if not exists t_opr_bih_transfusionresult (
    orderid_chr       varchar(18) not null,
    seq_int           numeric(4) not null,
    apply_vchr        varchar(50),
    checkcontent_vchr varchar(200),
    itemname_vchr     varchar(100),
    result_vchr       varchar(100),
    itemunit_vchr     varchar(30),
    primary key (orderid_chr, seq_int)
);

-- The ordering doctor's signature on an order (医嘱录入 右键 医生签名, m_lngCurrentOrderDoctorSign)
alter table t_opr_bih_order add column if not exists sign_int numeric(1) default 0;

-- Inpatient settlement's invoice and payment rows (226 clsCharge writes them; its 结账报表 m_lngRptReckoningEmp reads them)
create table if not exists t_opr_bih_chargedefinv (chargeno_chr varchar(18), invoiceno_vchr varchar(30), hjalririaid_chr varchar(10));
create table if not exists t_opr_bih_payment (chargeno_vchr varchar(18), paytype_int numeric(2), paycardtype_int numeric(2), paycardno_vchr varchar(50), paysum_mny numeric(18,2), refusum_mny numeric(18,2), hjalririaid_chr varchar(10));
alter table t_opr_bih_invoice2 add column if not exists invdate_dat timestamp, add column if not exists totalsum_mny numeric(18,2), add column if not exists sbsum_mny numeric(18,2), add column if not exists acctsum_mny numeric(18,2), add column if not exists confirmemp_chr varchar(10), add column if not exists confirmdate_dat timestamp, add column if not exists split_int numeric(1);
alter table t_opr_bih_prepay add column if not exists chargeno_chr varchar(18), add column if not exists origchargeno_chr varchar(18);


-- 116 病历检索 (frmCaseRetrieveWpf, Emr.EditorTool.Svc clsEmrCaseSvc / clsCaseHistoryTabSVC): the retrieval's condition nodes
-- (emr_nodeclass_int 0 = 病人基本信息, 1 = 查询条件: table, column, type, child table and its key, as clsEmrCaseNodeVO names them)
-- and the archive tables of paragraph/block data that a retrieval unions with t_emr_case_paragraph_data / t_emr_case_block_data
create table if not exists t_emr_caseretrievenode (
    emr_nodeid_int              varchar(20)  not null,
    hjalririaid_chr             varchar(10)  not null,
    emr_f_nodeid_int            varchar(20),
    emr_nodename_var            varchar(100),
    emr_nodetable_var           varchar(60),
    emr_nodecolumn_var          varchar(60),
    emr_nodesreachsql_var       varchar(500),
    emr_nodetype_var            varchar(20),
    emr_node_childrentable_var  varchar(60),
    emr_node_children_key_var   varchar(60),
    emr_nodeclass_int           numeric(1) default 0,
    sort_int                    numeric(6) default 0,
    primary key (emr_nodeid_int, hjalririaid_chr)
);
create table if not exists t_emr_casehistorytab (
    hjalririaid_chr             varchar(10)  not null,
    historytbparagraphdata_var  varchar(60),
    historytbblockdata_var      varchar(60),
    sort_int                    numeric(4) default 0
);


-- 116 签名部门 (Emr.EditorTool.Svc clsDeptSignDeploy_srv.m_lngGetSignDept): the departments marked for signing (129 clsDeptSignDeployVO_Item: id, name)
create table if not exists t_emr_deptsigndeploy (
    deptid_chr      varchar(10) not null,
    hjalririaid_chr varchar(10) not null,
    primary key (deptid_chr, hjalririaid_chr)
);

-- 预交金查询 (224 GetPrepayInfoBy through 225 clsDclPrepayQuery) reads the prepayment's confirming employee
alter table t_opr_bih_prepay add column if not exists confirmemp_chr varchar(10);

-- 护理单元与科室对照(232 clsNurseunitDeptRelSvc): 序号、操作员、时间与所用摆药机
alter table t_bse_nurseunit_dept_ref add column if not exists nurseunitdept_chr varchar(18);
alter table t_bse_nurseunit_dept_ref add column if not exists operatorid_chr varchar(10);
alter table t_bse_nurseunit_dept_ref add column if not exists modify_dat timestamp(0);
alter table t_bse_nurseunit_dept_ref add column if not exists mflage varchar(10);
create sequence if not exists seq_nurseunitdept;

-- Each cashier's invoice number range (217 clsBIHCommonInfo_Svc.m_lngSaveInvonoScope writes it, clsCommonQuery.m_lngGetInvonoScope reads it)
create table if not exists t_opr_bih_chargeempinvonoscope (empid_chr varchar(10), minno_vchr varchar(30), maxno_vchr varchar(30), type_int numeric(1), hjalririaid_chr varchar(10));

-- 借床记录(235 Inf_clsReportSvc): 病人在原科室以外的科室借床的起止日期
create table if not exists t_opr_bih_lendbed (
  index_chr varchar(18) not null,
  hjalririaid_chr varchar(10) not null,
  registerid_chr varchar(18),
  startdate_dat timestamp(0),
  enddate_dat timestamp(0),
  srcdeptid_chr varchar(10),
  lenddeptid_chr varchar(10),
  primary key (index_chr, hjalririaid_chr)
);
create sequence if not exists seq_lendbed;

-- 088 frmNodeOrderGenerate_Dalvaria: the order window's own lists read these dictionaries by name; here they are views over this program's order categories, order dictionary, frequencies and usages
create or replace view order_class_dict as
  select ordercateid_chr order_class_code, name_chr order_class_name, orderseq_int serial_no from t_aid_bih_ordercate;
create or replace view order_clinic_classmap as
  select ordercateid_chr order_class_code, ordercateid_chr item_class_code from t_aid_bih_ordercate;
create or replace view clinic_item_class_dict as
  select ordercateid_chr class_code, name_chr class_name from t_aid_bih_ordercate;
create or replace view clinic_item_name_dict as
  select orderdicid_chr item_code, name_chr item_name, upper(nvl(pycode_chr, usercode_chr)) input_code, ordercateid_chr item_class
    from t_bse_bih_orderdic where status_int = 1;
create or replace view perform_freq_dict as
  select freqname_chr freq_desc, times_int freq_counter, days_int freq_interval, '日'::varchar freq_interval_units, freqid_chr serial_no
    from t_aid_recipefreq;
create or replace view administration_dict as
  select upper(pycode_vchr) input_code, usagename_vchr administration_name, usageid_chr serial_no from t_bse_usagetype;
create or replace view dosage_units_dict as
  select distinct dosageunit_chr dosage_units, dosageunit_chr input_code, dosageunit_chr serial_no
    from t_bse_medicine where dosageunit_chr is not null;

-- 087/088 Dalvaria pathway windows: a stage's lab and examination items (read when the stage's order window opens)
create table if not exists t_cp_lisitem (
  cpid_vchr varchar(20) not null, cpnodeno_int numeric(5) not null, lisitemno_int numeric(5) not null, hjalririaid_chr varchar(10) not null,
  itemcode_vchr varchar(50), itemname_vchr varchar(200), sample_vchr varchar(100), isgroup numeric(1) default 0, groupname_vchr varchar(200),
  isemergency numeric(1) default 0, sampledec_vchr varchar(200), sampledate_dat timestamp, typecode_vchr varchar(50), type_vchr varchar(100),
  excdeptcode_vchr varchar(20), excdept_vchr varchar(100), important_int numeric(1) default 0,
  primary key (cpid_vchr, cpnodeno_int, lisitemno_int, hjalririaid_chr));
create table if not exists t_cp_checkitem (
  cpid_vchr varchar(20) not null, cpnodeno_int numeric(5) not null, checkitemno_int numeric(5) not null, hjalririaid_chr varchar(10) not null,
  itemcode_vchr varchar(50), itemname_vchr varchar(200), type_vchr varchar(100), typesub_vchr varchar(100),
  excdeptcode_vchr varchar(20), excdept_vchr varchar(100), important_int numeric(1) default 0,
  primary key (cpid_vchr, cpnodeno_int, checkitemno_int, hjalririaid_chr));


-- 检查申请单的报告内容 (279 clsDataQuery.m_mthGetReportValue, svc/Mt.Ris.Svc clsApplyQuerySvc): 申请单 ar_common_apply.reportid 指向的报告;
-- 1 心电图 t_ris_ecg_report (142 clsRIS_CardiogramReport_VO, T_RIS_ECG_REPORT), 2 脑电图 t_ris_eeg_report, 3 TCD t_ris_tcd_report
-- (named as 142's other RIS report tables), 4/5 报告表单各控件的内容 ar_content (351 B超工作站's SQL); columns as the caller reads them
set search_path = public, oracle, pg_catalog;
create table if not exists t_ris_ecg_report (report_id_chr varchar(20) not null primary key, modify_dat timestamp, report_no_chr varchar(20),
  patient_id_chr varchar(20), patient_no_chr varchar(20), inpatient_no_chr varchar(20), patient_name_vchr varchar(50), sex_chr varchar(10),
  age_flt varchar(20), check_dat timestamp, report_dat timestamp, dept_id_chr varchar(20), dept_name_vchr varchar(100), is_inpatient_int numeric(1) default 0,
  bed_id_chr varchar(20), bed_no_chr varchar(20), clinical_diagnose_vchr varchar(1000), rhythm_vchr varchar(100), heart_rate_vchr varchar(20),
  p_r_vchr varchar(20), qrs_vchr varchar(20), q_t_vchr varchar(20), summary1_vchr varchar(4000), summary2_vchr varchar(4000),
  reportor_id_chr varchar(20), reportor_name_vchr varchar(50), confirmer_id_chr varchar(20), confirmer_name_vchr varchar(50), heart_room_vchr varchar(100),
  status_int numeric(2) default 0, operator_id_chr varchar(20), summary1_xml_vchr text, summary2_xml_vchr text, e_axes_vchr varchar(20));
create table if not exists t_ris_eeg_report (report_id_chr varchar(20) not null primary key, modify_dat timestamp, report_no_chr varchar(20),
  patient_id_chr varchar(20), patient_no_chr varchar(20), inpatient_no_chr varchar(20), patient_name_vchr varchar(50), sex_chr varchar(10),
  age_flt varchar(20), check_dat timestamp, report_dat timestamp, dept_id_chr varchar(20), dept_name_vchr varchar(100), is_inpatient_int numeric(1) default 0,
  bed_id_chr varchar(20), bed_no_chr varchar(20), summary1_vchr varchar(4000), summary2_vchr varchar(4000), reportor_id_chr varchar(20),
  reportor_name_vchr varchar(50), confirmer_id_chr varchar(20), confirmer_name_vchr varchar(50), status_int numeric(2) default 0, operator_id_chr varchar(20),
  summary1_xml_vchr text, summary2_xml_vchr text, diagnose_vchr varchar(4000), diagnose_xml_vchr text, left_right varchar(20), before_check varchar(200),
  body_stat varchar(200), sense_stat varchar(200), drug_stat varchar(200));
create table if not exists t_ris_tcd_report (report_id_chr varchar(20) not null primary key, modify_dat timestamp, report_no_chr varchar(20),
  patient_id_chr varchar(20), patient_no_chr varchar(20), inpatient_no_chr varchar(20), patient_name_vchr varchar(50), sex_chr varchar(10),
  age_flt varchar(20), check_dat timestamp, report_dat timestamp, dept_id_chr varchar(20), dept_name_vchr varchar(100), is_inpatient_int numeric(1) default 0,
  bed_id_chr varchar(20), bed_no_chr varchar(20), summary1_vchr varchar(4000), summary2_vchr varchar(4000), reportor_id_chr varchar(20),
  reportor_name_vchr varchar(50), confirmer_id_chr varchar(20), confirmer_name_vchr varchar(50), status_int numeric(2) default 0, operator_id_chr varchar(20),
  summary1_xml_vchr text, summary2_xml_vchr text, diagnose_vchr varchar(4000), diagnose_xml_vchr text, cure_circs_vchr varchar(4000), cure_circs_xml_vchr text,
  ct_result_vchr varchar(4000), ct_result_xml_vchr text, mri_result_vchr varchar(4000), mri_result_xml_vchr text, x_ray_result_vchr varchar(4000),
  x_ray_result_xml_vchr text, ekg_result_vchr varchar(4000), ekg_result_xml_vchr text, bus_result_vchr varchar(4000), bus_result_xml_vchr text);
create table if not exists ar_content (recordid varchar(20) not null, controlid varchar(100) not null, ctl_content text, ctl_content_xml text,
  primary key (recordid, controlid));
set search_path = oracle, public, pg_catalog;

set search_path = public, oracle, pg_catalog;


-- 临床路径申请单医嘱变异(088 frmNodeOrderItemVariation -> Cp.Opr.Svc m_lngSaveOrderItemVaria): 生成检验/检查申请单时增加或删除的路径项目
create table if not exists t_opr_cp_orderitemvaria (
    seq_int            serial primary key,
    registerid_chr     varchar(20) not null,
    hjalririaid_chr    varchar(10) not null,
    cpid_vchr          varchar(20),
    cpnode_int         numeric(4),
    orderclass_chr     varchar(10),
    ordercode_vchr     varchar(50),
    ordername_vchr     varchar(200),
    addordel_vchr      varchar(10),
    variatype_vchr     varchar(200),
    variadetail_vchr   varchar(500),
    deptid_chr         varchar(20),
    recordemp_chr      varchar(50),
    record_dat         timestamp
);


-- 网上处方的快递信息 (svc/Opd.Pharmacy.Svc clsSvc_OPMedStoreWinOnline_Update.m_lngSaveExpressInfo; 297 clsDcl_OPMedStoreWin)
create table if not exists t_opr_recipeexpress (
    outpatrecipeid_chr  varchar(30)  not null,
    hjalririaid_chr     varchar(10)  not null,
    expresscompany_vchr varchar(50),
    expressno_vchr      varchar(50),
    recorddate_dat      timestamp,
    primary key (outpatrecipeid_chr, hjalririaid_chr)
);


-- 伤害监测卡 (296 clsDcl_InjuryCardManage over svc/Opd.Doctor.Rpt.Svc clsProductDamageSelect_Svc / clsProductDamage_Svc): the columns of clsINJURY_CARD_HISVO
create table if not exists t_injury_card_his (
    status_int             numeric(4),
    id_card                varchar(30) not null,
    id_his                 varchar(200),
    no_hos                 varchar(200),
    no_card                varchar(200),
    nm_case                varchar(200),
    dd_sex                 varchar(200),
    dt_birth               timestamp,
    num_age                varchar(200),
    no_tel                 varchar(200),
    dd_street              varchar(200),
    nm_street              varchar(200),
    no_idcard              varchar(200),
    dd_census              varchar(200),
    dd_education           varchar(200),
    dd_worktype            varchar(200),
    nm_school              varchar(200),
    tm_injury              timestamp,
    tm_see                 timestamp,
    dd_injury_why          varchar(200),
    ot_injury_why          varchar(200),
    dd_injury_site         varchar(200),
    ot_injury_site         varchar(200),
    dd_injury_do           varchar(200),
    ot_injury_do           varchar(200),
    dd_injury_intend       varchar(200),
    ot_injury_intend       varchar(200),
    dd_alcohol             varchar(200),
    dd_injury_type         varchar(200),
    ot_injury_type         varchar(200),
    dd_injury_body         varchar(200),
    dd_injury_inner        varchar(200),
    ot_injury_inner        varchar(200),
    dd_injury_severe       varchar(200),
    note_diagnose          varchar(1000),
    dd_injury_result       varchar(200),
    ot_injury_result       varchar(200),
    nm_ijryproduct1        varchar(200),
    nm_ijryproduct1_type   varchar(200),
    dd_ijryproduct1        varchar(200),
    ot_ijryproduct1        varchar(200),
    nm_ijryproduct2        varchar(200),
    nm_ijryproduct2_type   varchar(200),
    dd_ijryproduct2        varchar(200),
    ot_ijryproduct2        varchar(200),
    dds_typicalcase        varchar(200),
    nm_create              varchar(200),
    tm_create              timestamp,
    nm_update              varchar(200),
    tm_update              varchar(200),
    dd_transmit            varchar(200),
    dd_audit               varchar(200),
    his_age                varchar(200),
    createid               varchar(200),
    updateid               varchar(200),
    nm_audit               varchar(200),
    auditid                varchar(200),
    tm_audit               varchar(200),
    patientid              varchar(200),
    patinetcardno          varchar(200),
    hjalririaid_chr        varchar(10) not null,
    primary key (id_card, hjalririaid_chr)
);


-- 临床路径节点医嘱: 087 节点编辑窗(clsCtl_CpEditOrder_Dalvaria)保存并读回的医嘱类别(A 药疗...I 其他)、频率次数/间隔/间隔单位与抗生素标志
alter table t_cp_order add column if not exists orderclass_vchr varchar(10), add column if not exists freqcount_int numeric(5),
  add column if not exists freqinterval_int numeric(5), add column if not exists freqintervalunit_vchr varchar(20), add column if not exists isrich_int numeric(1) default 0;


-- 药品不良反应报告卡 (296 clsDcl_MedBadnessCard over svc/Opd.Doctor.Rpt.Svc clsMedBadnessCardSvc): column = clsMedBadnessCardVO field + type suffix
create table if not exists t_opr_medbadnesscard (
    seqid_vchr                     varchar(200),
    code_vchr                      varchar(200),
    unitname_vchr                  varchar(200),
    level_int                      numeric(4),
    deptid_vchr                    varchar(200),
    deptname_vchr                  varchar(200),
    phone_vchr                     varchar(200),
    nature_int                     numeric(4),
    patientid_vchr                 varchar(200),
    patientname_vchr               varchar(200),
    sex_vchr                       varchar(200),
    birth_dat                      timestamp,
    weight_dec                     numeric(12,4),
    race_vchr                      varchar(200),
    isbadness_family_int           numeric(4),
    isbadness_his_int              numeric(4),
    badness_result_jg_int          numeric(4),
    badness_result_bx_vchr         varchar(200),
    badness_result_isdead_int      numeric(4),
    badness_result_deadtime_dat    timestamp,
    badness_result_deadreson_vchr  varchar(200),
    illnessold_vchr                varchar(200),
    illnessold_inf_int             numeric(4),
    illnessold_inf_bx_vchr         varchar(200),
    illnessold_inf_isdead_int      numeric(4),
    contact_vchr                   varchar(200),
    badness_samein_int             numeric(4),
    badness_sameout_int            numeric(4),
    badness_bgdate_dat             timestamp,
    badnessname_vchr               varchar(200),
    badnesstime_dat                timestamp,
    evaluate_bgr_int               numeric(4),
    evaluate_bgrqm_vchr            varchar(200),
    evaluate_bgrqmname_vchr        varchar(200),
    evaluate_bgdw_int              numeric(4),
    evaluate_bgdwqm_vchr           varchar(200),
    evaluate_bgdwqmname_vchr       varchar(200),
    evaluate_sjjg_int              numeric(4),
    evaluate_sjjgqm_vchr           varchar(200),
    evaluate_sjjgqmname_vchr       varchar(200),
    evaluate_gjjg_int              numeric(4),
    evaluate_gjjgqm_vchr           varchar(200),
    evaluate_gjjgqmname_vchr       varchar(200),
    badness_hlsjgx_int             numeric(4),
    badness_blfylx_int             numeric(4),
    badness_xshjq_int              numeric(4),
    badness_cxtysj_int             numeric(4),
    badness_qtyxjs_int             numeric(4),
    badness_bgrzy_int              numeric(4),
    badness_bgrzwzc_vchr           varchar(200),
    badness_bgrqm_vchr             varchar(200),
    badness_bgrqmname_vchr         varchar(200),
    badnesstype01_int              numeric(4),
    badnesstype02_int              numeric(4),
    badnesstype03_int              numeric(4),
    badnesstype04_int              numeric(4),
    badnesstype05_int              numeric(4),
    clinicno_vchr                  varchar(200),
    auditingstatus_int             numeric(4),
    auditingempid_vchr             varchar(200),
    auditingempname_vchr           varchar(200),
    auditingtime_dat               timestamp,
    badnessdesc_vchr               varchar(2000),
    hjalririaid_chr                varchar(10) not null,
    primary key (seqid_vchr, hjalririaid_chr)
);
-- 不良反应卡的怀疑/并用药品 (clsMedBadnessCardMedVO)
create table if not exists t_opr_medbadnesscardmed (
    seqid_vchr                     varchar(200),
    type_int                       numeric(4),
    itemid_vchr                    varchar(200),
    itemname_vchr                  varchar(200),
    itemcommonname_vchr            varchar(200),
    medicinepreptype_vchr          varchar(200),
    medicinepreptypename_vchr      varchar(200),
    itemspec_vchr                  varchar(200),
    productorid_vchr               varchar(200),
    itemph_vchr                    varchar(200),
    usageid_vchr                   varchar(200),
    usagename_vchr                 varchar(200),
    dosage_dec                     numeric(12,4),
    dosageunit_vchr                varchar(200),
    usebegintime_dat               timestamp,
    useendtime_dat                 timestamp,
    usereason_vchr                 varchar(200),
    rowno_int                      numeric(4) not null,
    hjalririaid_chr                varchar(10) not null,
    primary key (seqid_vchr, rowno_int, hjalririaid_chr)
);


-- 临床路径节点的检验/检查申请项目(088 生成申请单 -> Cp.Opr.Svc m_lngGenerateOrderEntry): 病人在该节点申请了路径的哪些项目(important_int 1: 路径重要项目)
create table if not exists t_opr_cp_nodeorderentry (
    registerid_chr     varchar(20) not null,
    hjalririaid_chr    varchar(10) not null,
    cpid_vchr          varchar(20) not null,
    cpnodeno_int       numeric(4) not null,
    itemcode_vchr      varchar(50) not null,
    itemname_vchr      varchar(200),
    important_int      numeric(1) default 0,
    entry_dat          timestamp,
    primary key (registerid_chr, hjalririaid_chr, cpid_vchr, cpnodeno_int, itemcode_vchr)
);

-- The order's charge items with the pay type's self-pay ratio (293 clsSvc_OPCharge_Query.m_lngGetChargeItemByOrderID,
-- which inpatient charging's 226 clsCommonQuery hands on to) read these charge item columns and the insurance ratio's deleted flag
alter table t_bse_chargeitem add column if not exists apply_type_int numeric, add column if not exists defaultpart_vchr varchar(100),
  add column if not exists isgroupitem_int numeric, add column if not exists isrich_int numeric, add column if not exists isselfpay_chr varchar(10),
  add column if not exists itembihctype_chr varchar(20), add column if not exists itemchecktype_chr varchar(20), add column if not exists itemcommname_vchr varchar(200),
  add column if not exists itemengname_vchr varchar(200), add column if not exists itemipcalctype_chr varchar(20), add column if not exists itemprice_mny_new numeric(12,4),
  add column if not exists itemprice_mny_old numeric(12,4), add column if not exists itemspec_vchr1 varchar(100), add column if not exists itemsrcname_vchr varchar(100),
  add column if not exists itemsrctypename_vchr varchar(100), add column if not exists keepuse_int numeric, add column if not exists ordercateid1_chr varchar(20),
  add column if not exists ordercateid_chr varchar(20), add column if not exists pdcarea_vchr varchar(100), add column if not exists poflag_int numeric,
  add column if not exists tradeprice_mny numeric(12,4);
alter table t_aid_inschargeitem add column if not exists deleted_int numeric(1) default 0;

-- Inpatient charging's virtual deposits, the registration's disease and its insurance replies (238's patient
-- query joins t_opr_bih_disease, t_opr_bih_disease_repaly and t_opr_bih_replyyb_gy; 236's reply screens write them), order print marks
create table if not exists t_opr_bih_virtualprepay (
    virtualprepayno_vchr varchar(20) not null,
    hjalririaid_chr      varchar(10) not null,
    registerid_chr       varchar(18),
    prepayinv_vchr       varchar(20),
    money_dec            numeric(12,2),
    status_int           numeric(1) default 1,
    createdate_dat       timestamp
);
create table if not exists t_opr_bih_disease (
    registerid_chr       varchar(18) not null,
    hjalririaid_chr      varchar(10) not null,
    diseaseid_chr        varchar(20),
    diseaseename_vchr    varchar(200),
    typeid_chr           varchar(20),
    type_mode            numeric(2),
    recorddat_dat        timestamp
);
create table if not exists t_opr_bih_disease_repaly (
    repalyid             varchar(30) not null,
    hjalririaid_chr      varchar(10) not null,
    registerid_chr       varchar(18),
    diseaseid_chr        varchar(20),
    diseaseename_vchr    varchar(200),
    typeid_chr           varchar(20),
    type_mode            numeric(2),
    backmsg_chr          varchar(500),
    operatorid_chr       varchar(10),
    recorddat_dat        timestamp
);
create table if not exists t_opr_bih_replyyb_gy (
    registerid_chr       varchar(18) not null,
    hjalririaid_chr      varchar(10) not null,
    patientname_vchr     varchar(50),
    inpatientid_chr      varchar(20),
    opercontent_int      numeric(2),
    backmessage_chr      varchar(500),
    operatorid_chr       varchar(10),
    operator_dat         timestamp
);
alter table t_opr_bih_order add column if not exists isprint numeric(1) default 0, add column if not exists printorderdat timestamp;

-- Attach relations of the check applications the ward's execution sends (233 m_lngUpdateBookingAndAttachRelation; 293 names it too)
create sequence if not exists seq_attachrelation;

-- The insurance indications dictionary (适应症库) that 227's clsDcl_DictDomain keeps (clsShiyingVO's fields);
-- m_lngUpdateShiying writes a restricted item's note onto the charge items of that insurance code (yblimitdesc_vchr, which order entry shows)
create table if not exists t_bse_shiying (
    ybitemcode      varchar(50) not null,
    hjalririaid_chr varchar(10) not null,
    hoscode         varchar(20),
    itemtype        varchar(20),
    itemname        varchar(200),
    englishname     varchar(200),
    itemjixingtype  varchar(50),
    xzsyzbz         varchar(10),
    xzsysm          varchar(500),
    yxbz            varchar(10),
    primary key (ybitemcode, hjalririaid_chr)
);

-- 短信通 (355 Ajax/Sendsmscode): a hospital's own SMS platform account and its encrypted password; without one the site's own (Web.config SMS_*) is used.
create table if not exists t_web_dxtonaccount (
    hjalririaid_chr varchar(10) not null primary key,
    account_chr     varchar(50),
    password_chr    varchar(200)
);

-- An order's charge item charged day by day at a frequency (226 clsCharge.AutoCharge's continuous fees, Ipd.Bed.Svc clsAutoCharge)
alter table t_opr_bih_orderchargedept add column if not exists continuefreqid_chr varchar(10);

-- 217 clsHISZYNoTransation_Svc.m_lngFindChargeItem (the charge item search of 225's item reports) reads the medicine's put-medicine type
alter table t_bse_medicine add column if not exists putmedtype_int numeric(2);

-- Community records whose inserts leave status_int to the column (086/071 write no status, their reads list status_int = 1):
-- 接诊记录, 双向转诊 (转出/回转), 家庭主要健康问题, 居民变动信息
alter table t_cs_receiveexaminerecord alter column status_int set default 1;
alter table t_cs_transferdiagnosis_out alter column status_int set default 1;
alter table t_cs_transferdiagnosis_in alter column status_int set default 1;
alter table t_cs_familymainhealth alter column status_int set default 1;
alter table t_cs_familychange alter column status_int set default 1;
update t_cs_receiveexaminerecord set status_int = 1 where status_int is null and deletedate_dat is null;
update t_cs_transferdiagnosis_out set status_int = 1 where status_int is null and deletedate_dat is null;
update t_cs_transferdiagnosis_in set status_int = 1 where status_int is null and deletedate_dat is null;
update t_cs_familymainhealth set status_int = 1 where status_int is null;
update t_cs_familychange set status_int = 1 where status_int is null;


-- 床位安排 (220 frmBedAdmin): 238 m_lngGetRegisterInfoByID reads the register's clinic flag and newborn number
alter table t_opr_bih_register add column if not exists isfromclinic numeric(1), add column if not exists bornnum_int numeric(2);


-- 网上退款 (355 PayController.5/.12 over svc/Valrilor.WebInvoking.Svc): each WeChat refund of a site order (status_int 0 asked, 1 refunded,
-- 2 refused by WeChat Pay) with the operator, merchant, fee, WeChat's refund id and message
create table if not exists t_web_wechatrefund (
    refundno_vchr    varchar(60) not null primary key,
    hjalririaid_chr  varchar(10),
    orderno_vchr     varchar(50),
    empid_chr        varchar(20),
    mchid_vchr       varchar(50),
    status_int       numeric(1) default 0,
    refundfee_dec    numeric(12,2),
    refundinfo_vchr  varchar(500),
    refundid_vchr    varchar(100),
    createtime_dat   timestamp,
    updatetime_dat   timestamp
);

-- Web payment of a doctor's recipe: a status-4 recipe's lines are read from the t_tmp_ detail tables (293 m_lngFindRecipeByRecNo), and its green-channel check reads t_opr_charge_green.
alter table t_tmp_outpatientpwmrecipede add column if not exists desc_vchr varchar, add column if not exists itemid_chr varchar, add column if not exists unitid_chr varchar, add column if not exists tolqty_dec numeric, add column if not exists unitprice_mny numeric, add column if not exists tolprice_mny numeric, add column if not exists rowno_chr varchar, add column if not exists qty_dec numeric, add column if not exists days_int numeric, add column if not exists itemspec_vchr varchar, add column if not exists rowno_vchr2 varchar, add column if not exists discount_dec numeric, add column if not exists hypetest_int numeric, add column if not exists attachparentid_vchr varchar, add column if not exists attachitembasenum_dec numeric, add column if not exists usageparentid_vchr varchar, add column if not exists usageitembasenum_dec numeric, add column if not exists deptmed_int numeric, add column if not exists execdeptid_chr varchar, add column if not exists execdeptname_vchr varchar, add column if not exists billrowno_int numeric, add column if not exists unittype_int numeric, add column if not exists unitscale_dec numeric, add column if not exists inhjalririausetimes_dec numeric, add column if not exists ispatientmed_int numeric, add column if not exists hjalririaid_chr varchar, add column if not exists outpatrecipedeid_chr varchar, add column if not exists medstoreid_chr varchar, add column if not exists windowid_chr varchar, add column if not exists showtype_chr varchar, add column if not exists base_discount_dec numeric, add column if not exists marketing_discount_dec numeric, add column if not exists iscalcflag_int numeric, add column if not exists lockedtimes_dec numeric, add column if not exists exectimes_dec numeric;
alter table t_tmp_outpatienttestrecipede add column if not exists itemid_chr varchar, add column if not exists itemunit_vchr varchar, add column if not exists qty_dec numeric, add column if not exists price_mny numeric, add column if not exists tolprice_mny numeric, add column if not exists rowno_chr varchar, add column if not exists usageid_chr varchar, add column if not exists itemname_vchr varchar, add column if not exists itemspec_vchr varchar, add column if not exists discount_dec numeric, add column if not exists itemusagedetail_vchr varchar, add column if not exists attachparentid_vchr varchar, add column if not exists attachitembasenum_dec numeric, add column if not exists usageparentid_vchr varchar, add column if not exists usageitembasenum_dec numeric, add column if not exists deptmed_int numeric, add column if not exists orderid_vchr varchar, add column if not exists orderbasenum_dec numeric, add column if not exists execdeptid_chr varchar, add column if not exists execdeptname_vchr varchar, add column if not exists billrowno_int numeric, add column if not exists outpatrecipedeid_chr varchar, add column if not exists medstoreid_chr varchar, add column if not exists windowid_chr varchar, add column if not exists base_discount_dec numeric, add column if not exists marketing_discount_dec numeric;
create table if not exists t_tmp_outpatientchkrecipede (like t_opr_outpatientchkrecipede including defaults);
create table if not exists t_tmp_outpatientopsrecipede (like t_opr_outpatientopsrecipede including defaults);
create table if not exists t_tmp_outpatientothrecipede (like t_opr_outpatientothrecipede including defaults);
create table if not exists t_opr_charge_green (like t_opr_charge including defaults);
alter table t_opr_charge_green add column if not exists hjalririaacctsum_mny numeric;

-- The web payment's recipe lines: the green-channel check joins t_opr_chargeitementry (its columns as 293's settlement writes it); a sent recipe's western-medicine lines carry limitdrugstate.
create table if not exists t_opr_chargeitementry (chargeno_chr varchar(30), recipeid_chr varchar(30), billrowno_int varchar(10), orderdicid_chr varchar(30), orderdicname_vchr varchar(200),
  orderdicprice_dec numeric, orderdicamount_dec numeric, orderdicsum_dec numeric, itemid_chr varchar(30), itemname_vchr varchar(200), itemunit_vchr varchar(30), itemdiscount_dec numeric,
  itemprice_dec numeric, itemamount_dec numeric, itemsum_dec numeric, execdeptid_chr varchar(20), recipetype_chr varchar(10), itemcalctypeid_chr varchar(20), hjalririaid_chr varchar(10));
alter table t_tmp_outpatientpwmrecipede add column if not exists limitdrugstate varchar;

-- The web payment's settlement: the account's balance and points are updated with their time; a sent recipe's herbal lines carry limitdrugstate;
-- the charge looks up the pay type's default extra items and the dispensing window that serves a treating window.
create table if not exists t_web_useraccount (userid_vchr varchar(50), hjalririaid_vchr varchar(10), totalaccount_dec numeric(12,2), totalpoints numeric(12,2),
  modify_dat timestamp);
alter table t_web_useraccount add column if not exists modify_dat timestamp;
alter table t_tmp_outpatientcmrecipede add column if not exists limitdrugstate varchar;
create table if not exists t_aid_outpatientdefaultadditem (paytypeid_chr varchar(10), itemid_chr varchar(30), qty_dec numeric, regflag_int numeric, recflag_int numeric,
  dutyname_vchr varchar(50), begintime_chr varchar(10), endtime_chr varchar(10), hjalririaid_chr varchar(10));
create table if not exists t_opr_medstorewinrlt (treatwinid_chr varchar(20), givewinid_chr varchar(20), hjalririaid_chr varchar(10));

-- The outpatient settlement marks a charged recipe's lab application links charged (t_opr_lis_attachrelation, its columns as the tree writes it; the web payment too).
create table if not exists t_opr_lis_attachrelation (attarelaid_int numeric, sysfrom_int numeric, sourceitemid_vchr varchar(30), sourceextensionid_vchr varchar(30), orderdicid_chr varchar(30),
  apply_unit_id_chr varchar(30), application_id_chr varchar(30), emergency_int numeric, chargestatus_int numeric, status_int numeric, registerid_chr varchar(30), hjalririaid_chr varchar(10));
create sequence if not exists seq_lis_attachrelation;

-- 075's 儿童死亡管理 (0627) writes its 死亡诊断 text box (clsChildDeathManage_VO.m_strDeathDiagnose) into deathdiagnose_int and reads it back as text
alter table t_cs_childdeathmanage alter column deathdiagnose_int type varchar;


-- 配置费汇总查询 (241 frmConfigureChargeQuery, row 1610; svc/Ipd.Piws.Svc): the infusion bags (瓶签) of the dispensing centre, one row a bag with its
-- patient's register, ward, batch (0-9 批) and state (0 已配, 1 已退); no file names the original table.
create table if not exists t_bih_bottlemark (bottlemarkid_chr varchar(20) not null, registerid_chr varchar(20), areaid_chr varchar(20), lotno_int numeric(2,0) default 0,
  status_int numeric(1,0) default 0, create_dat timestamp(0), hjalririaid_chr varchar(10) not null, primary key (bottlemarkid_chr, hjalririaid_chr));


-- 门诊挂号 numbers its registrations from SEQ_REGISTERNO (309 clsRegisterSvc, clsRegisterDDLSvc.m_lngGetResgiterID)
create sequence if not exists seq_registerno;
-- the outpatient charge's and the doctor's lot queries (293, 265) read these columns of the pharmacy's lots
alter table t_ds_storage_detail add column if not exists instoragedate_dat timestamp, add column if not exists dsinstoragedate_dat timestamp,
  add column if not exists storagerackid_chr varchar(20), add column if not exists instoreid_vchr varchar(30);
-- the imaging requests' study list, which charging (293, 226) and registration (309) mark as charged or refunded
create table if not exists t_patientandstudyinfo (checkapply_vchr varchar(30), hjalririaid_chr varchar(10), patientid varchar(20), patientnamechinese varchar(100),
  patientsex varchar(10), patientage varchar(20), ageunit varchar(10), appliephysician varchar(50), appliedepartment varchar(100), studybodypart varchar(200),
  clinicdiagnose varchar(500), clinicsymptom varchar(500), studyrequesmemo varchar(500), studypatientin varchar(30), studypatientbed varchar(20),
  payquantity numeric(10,2), telephone varchar(50), othercontact varchar(100), studypatientout varchar(30), idchina varchar(30), charged numeric(2,0) default 0,
  applydate_dat timestamp, chargedatetime timestamp, studystate numeric(2,0) default 0, status_int numeric(2,0) default 0);
-- the web account's refunds and card payments (293 web settlement and refund, 291 充值卡 report)
create table if not exists t_web_oprrefund (id_vchr varchar(50), userid_vchr varchar(50), amount_dec numeric(18,2), consumptiontype varchar(20),
  record_dat timestamp, hjalririaid_vchr varchar(10), operid_vchr varchar(20), chargeno_chr varchar(30));

-- 中途结算 (222 frmMidCharge; 226 clsCharge.m_lngReckoning 的明细结算写入): 结算的费用分类帐与发票分类, 发票的减免额
create table if not exists t_opr_bih_chargecat (
    chargeno_chr     varchar(30) not null,
    deptid_chr       varchar(20),
    itemcatid_chr    varchar(20),
    totalsum_mny     numeric(14,2),
    acctsum_mny      numeric(14,2),
    hjalririaid_chr  varchar(10) not null
);
create table if not exists t_opr_bih_invoice2de (
    invoiceno_vchr   varchar(30) not null,
    itemcatid_chr    varchar(20),
    totalsum_mny     numeric(14,2),
    acctsum_mny      numeric(14,2),
    hjalririaid_chr  varchar(10) not null
);
alter table t_opr_bih_invoice2 add column if not exists discar_mny numeric(14,2);

-- 226 clsCharge.m_lngReckoning 的结算号是 20 位 (yyyyMMddHHmmssffffff), 与 t_opr_bih_charge.chargeno_chr 同宽
alter table t_opr_bih_chargedefinv alter column chargeno_chr type varchar(30);
alter table t_opr_bih_payment alter column chargeno_vchr type varchar(30);
alter table t_opr_bih_chargeitementry alter column chargeno_chr type varchar(30);
alter table t_opr_bih_patientcharge alter column paymoneyid_chr type varchar(30);
alter table t_opr_bih_prepay alter column chargeno_chr type varchar(30);

-- 医院简码 (226 clsCharge.m_lngReckoning 退费/中途结算后按 shortno_chr 判断是否清登记的审核状态; 无行时不清)
create table if not exists t_aid_hjalririas (
    hjalririaid_chr     varchar(10) not null,
    hjalririaname_vchr  varchar(100),
    usageflag_int       numeric(1),
    shortno_chr         varchar(20)
);

-- 行政事业性收费单据 (292 clsReport_Svc m_lngGetItemIncomeLog: 291 行政事业性收费日志; 按收费类别的收费日报): 单据头与按收费类别的金额
create table if not exists t_opr_mainbill (
    seqid_chr        varchar(20) not null,
    hjalririaid_chr  varchar(10) not null,
    billno_vchr      varchar(30),
    billtypeid_int   numeric(2),
    status_int       numeric(2),
    payer_chr        varchar(100),
    operemp_chr      varchar(10),
    billdate_dat     timestamp,
    recorddate_dat   timestamp,
    extentdate_dat   timestamp,
    balance_dat      timestamp,
    balanceflag_int  numeric(1),
    totalsum_mny     numeric(18, 2),
    primary key (seqid_chr, hjalririaid_chr)
);
create table if not exists t_opr_billcalcsumde (
    seqid_chr        varchar(20) not null,
    itemcatid_chr    varchar(10) not null,
    hjalririaid_chr  varchar(10) not null,
    tolfee_mny       numeric(18, 2),
    primary key (seqid_chr, itemcatid_chr, hjalririaid_chr)
);

-- 传染病报告的病人来源 (084 m_lngGetGetInfectious, 083 传染病统计: '1' 住院, '2' 门诊)
alter table t_cs_infectionreport add column if not exists inoutpatient varchar(1);
