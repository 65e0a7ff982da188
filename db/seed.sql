-- jalmeDor seed data, loaded by db/load.sh after schema.sql: what a new installation needs to log in
-- and open the screens. Login: employee number admin, password 123 (hospital 0000001).
-- Rows that are already there are kept (on conflict do nothing), so re-running is harmless.

-- 医院 (shortcode_vchr is the hospital's version, a member name of enmHjalriria)
insert into t_bse_hjalririainfo
    (hjalririaid_chr, hjalriria_name_chr, hjalriria_realname_chr, hjalriria_no_chr, shortcode_vchr, isbranchcourts_int, status_int)
values
    ('0000001', '示范医院', '示范医院', '0000001', 'talrara', 0, 1)
on conflict do nothing;

-- 系统管理员 (登录: admin / 123)
insert into t_bse_employee
    (empid_chr, hjalririaid_chr, empno_chr, lastname_vchr, psw_chr, status_int, begindate_dat, isemployee_int, employeeidentity_int)
values
    ('0000001', '0000001', 'admin', '系统管理员', '123', 1, timestamp '2020-01-01 00:00:00', 1, 1)
on conflict do nothing;

-- 管理员角色 (roleid 0000001 = clsRole_VO.s_strAdminRoleID)
insert into t_sys_role (roleid_chr, hjalririaid_chr, name_vchr, desc_vchr)
values ('0000001', '0000001', '系统管理员', '拥有全部模块')
on conflict do nothing;

insert into t_sys_emprolemap (mapid_chr, hjalririaid_chr, empid_chr, roleid_chr)
values ('0000001', '0000001', '0000001', '0000001')
on conflict do nothing;

-- 主窗口菜单模块
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('1000', '0000001', '系统管理', null, null, null, 0, 0, 0, 1, 1, null, 0, '系统管理'),
    ('1001', '0000001', '员工管理', 'Base.BaseInfo.Gui.dll', 'jalmeDor.Base.BaseInfo.Gui.frmEmployeeManage', 'Show',
     0, 0, 1, 1, 1, '1000', 0, '员工资料维护'),
    ('1002', '0000001', '角色权限管理', 'Base.BaseInfo.Gui.dll', 'jalmeDor.Base.BaseInfo.Gui.frmRoleManage', 'Show',
     0, 0, 1, 2, 1, '1000', 0, '角色及其模块权限维护')
on conflict do nothing;

insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
values
    ('0000001', '1000', '0000001'),
    ('0000001', '1001', '0000001'),
    ('0000001', '1002', '0000001')
on conflict do nothing;

-- 系统设置: 0098 PC客户端自检 (0 不自检, 即不启动更新程序)
insert into t_sys_setting (setid_chr, hjalririaid_chr, setstatus_int)
values ('0098', '0000001', 0)
on conflict do nothing;

-- 系统工具菜单 (025, 038, 051, 052)
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('1200', '0000001', '系统工具', null, null, null, 0, 0, 0, 12, 1, null, 0, '系统工具'),
    ('1202', '0000001', '数据关系维护', 'Base.GeneralInterface.dll', 'jalmeDor.Base.GeneralInterface.Viewer.frmDataStructConfig', 'Show', 0, 0, 1, 2, 1, '1200', 0, '通用接口字段对应'),
    ('1203', '0000001', '消息设置', 'Base.RabbitMQMessage.Gui.dll', 'jalmeDor.Base.RabbitMQMessage.Gui.frmMQMessageSetting', 'Show', 0, 0, 1, 3, 1, '1200', 0, '消息类别、订阅、界面对应'),
    ('1204', '0000001', '发送消息', 'Base.RabbitMQMessage.Gui.dll', 'jalmeDor.Base.RabbitMQMessage.Gui.frmMQSendMessage', 'Show', 0, 0, 1, 4, 1, '1200', 0, '按消息类别广播'),
    ('1205', '0000001', '批注设置', 'Base.RecordMark.Gui.dll', 'jalmeDor.Base.RecordMark.Gui.frmRemarkSetting', 'Show', 0, 0, 1, 5, 1, '1200', 0, '批注设置')
on conflict do nothing;

insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
values
    ('0000001', '1200', '0000001'), ('0000001', '1202', '0000001'),
    ('0000001', '1203', '0000001'), ('0000001', '1204', '0000001'), ('0000001', '1205', '0000001')
on conflict do nothing;

-- 系统管理: 基础资料维护 (027)
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('1003', '0000001', '部门维护', 'Base.BaseInfo.Gui.dll', 'jalmeDor.Base.BaseInfo.Gui.frmDeptManage', 'Show', 0, 0, 1, 3, 1, '1000', 0, '部门(科室)维护'),
    ('1004', '0000001', '医院基本信息', 'Base.BaseInfo.Gui.dll', 'jalmeDor.Base.BaseInfo.Gui.frmHjalririaManage', 'Show', 0, 0, 1, 4, 1, '1000', 0, '医院基本信息维护'),
    ('1005', '0000001', '医院菜单挂接', 'Base.BaseInfo.Gui.dll', 'jalmeDor.Base.BaseInfo.Gui.frmHjalririaMoudle', 'Show', 0, 0, 1, 5, 1, '1000', 0, '医院菜单挂接'),
    ('1006', '0000001', '类型字典维护', 'Base.BaseInfo.Gui.dll', 'jalmeDor.Base.BaseInfo.Gui.frmTypeDict', 'Show', 0, 0, 1, 6, 1, '1000', 0, '类型字典维护'),
    ('1007', '0000001', '专业组维护', 'Base.BaseInfo.Gui.dll', 'jalmeDor.Base.BaseInfo.Gui.frmOperationGroup', 'Show', 0, 0, 1, 7, 1, '1000', 0, '专业组维护'),
    ('1008', '0000001', '系统公告信息维护', 'Base.BaseInfo.Gui.dll', 'jalmeDor.Base.BaseInfo.Gui.frmMsgManage', 'Show', 0, 0, 1, 8, 1, '1000', 0, '系统公告'),
    ('1009', '0000001', '实习生管理', 'Base.BaseInfo.Gui.dll', 'jalmeDor.Base.BaseInfo.Gui.frmJackarooManage', 'Show', 0, 0, 1, 9, 1, '1000', 0, '实习生管理'),
    ('1010', '0000001', '本机参数设置', 'Base.BaseInfo.Gui.dll', 'jalmeDor.Base.BaseInfo.Gui.frmSysLocalParam', 'Show', 0, 0, 1, 10, 1, '1000', 0, '本机参数')
on conflict do nothing;

insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
values
    ('0000001', '1003', '0000001'), ('0000001', '1004', '0000001'), ('0000001', '1005', '0000001'), ('0000001', '1006', '0000001'),
    ('0000001', '1007', '0000001'), ('0000001', '1008', '0000001'), ('0000001', '1009', '0000001'), ('0000001', '1010', '0000001')
on conflict do nothing;

-- 医院的根部门
insert into t_bse_deptdesc (deptid_chr, hjalririaid_chr, deptname_vchr, shortno_chr, code_vchr, parentid, status_int, category_int, inpatientoroutpatient_int)
values ('0000001', '0000001', '示范医院', '0000001', '01', '0', 1, 0, 0)
on conflict do nothing;

-- 基础字典 (036)
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('1100', '0000001', '基础字典', null, null, null, 0, 0, 0, 11, 1, null, 0, '基础字典 / 报表'),
    ('1101', '0000001', '诊疗项目维护', 'Base.Dict.Gui.dll', 'jalmeDor.Base.Dict.Gui.frmOrderdic', 'Show', 0, 0, 1, 1, 1, '1100', 0, '诊疗项目维护'),
    ('1102', '0000001', '诊疗项目别名管理', 'Base.Dict.Gui.dll', 'jalmeDor.Base.Dict.Gui.frmAliasOrder', 'Show', 0, 0, 1, 2, 1, '1100', 0, '诊疗项目别名管理'),
    ('1103', '0000001', '药物过敏字典维护', 'Base.Dict.Gui.dll', 'jalmeDor.Base.Dict.Gui.frmAidDtallergicMed', 'Show', 0, 0, 1, 3, 1, '1100', 0, '药物过敏字典维护'),
    ('1104', '0000001', '申请单元配置', 'Base.Dict.Gui.dll', 'jalmeDor.Base.Dict.Gui.frmApplyTypeConfig', 'Show', 0, 0, 1, 4, 1, '1100', 0, '申请单元配置'),
    ('1105', '0000001', 'LoginFile导入数据库', 'Base.Dict.Gui.dll', 'jalmeDor.Base.Dict.Gui.frmLoginFile', 'Show', 0, 0, 1, 5, 1, '1100', 0, 'LoginFile导入数据库')
on conflict do nothing;

insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
values
    ('0000001', '1100', '0000001'), ('0000001', '1101', '0000001'), ('0000001', '1102', '0000001'),
    ('0000001', '1103', '0000001'), ('0000001', '1104', '0000001'), ('0000001', '1105', '0000001')
on conflict do nothing;

-- 公共工具 (332, 339)
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('1300', '0000001', '公共工具', null, null, null, 0, 0, 0, 13, 1, null, 0, '公共工具'),
    ('1301', '0000001', '检验检查图谱', 'Pub.DictionaryTool.Gui.dll', 'jalmeDor.Pub.DictionaryTool.Gui.frmAtlasForCheckLab', 'Show', 0, 0, 1, 1, 1, '1300', 0, '检验检查图谱'),
    ('1302', '0000001', '病历元素字典', 'Pub.DictionaryTool.Gui.dll', 'jalmeDor.Pub.DictionaryTool.Gui.frmCaseElementDict', 'Show', 0, 0, 1, 2, 1, '1300', 0, '病历元素字典'),
    ('1303', '0000001', '病历项目类型字典', 'Pub.DictionaryTool.Gui.dll', 'jalmeDor.Pub.DictionaryTool.Gui.frmCaseItemTypeDict', 'Show', 0, 0, 1, 3, 1, '1300', 0, '病历项目类型字典'),
    ('1304', '0000001', '医院感染标准', 'Pub.DictionaryTool.Gui.dll', 'jalmeDor.Pub.DictionaryTool.Gui.frmHjalririaInfectionStandard', 'Show', 0, 0, 1, 4, 1, '1300', 0, '医院感染标准'),
    ('1305', '0000001', '疾病描述', 'Pub.DictionaryTool.Gui.dll', 'jalmeDor.Pub.DictionaryTool.Gui.frmIllnessDesc', 'Show', 0, 0, 1, 5, 1, '1300', 0, '疾病描述'),
    ('1306', '0000001', '病症对照', 'Pub.DictionaryTool.Gui.dll', 'jalmeDor.Pub.DictionaryTool.Gui.frmIssnessSymptomParallelism', 'Show', 0, 0, 1, 6, 1, '1300', 0, '病症对照'),
    ('1307', '0000001', '模板维护', 'Pub.Template.Gui.dll', 'jalmeDor.Pub.Template.Gui.clsTemplateClient', 'm_mthEMRShowManageTemplate', 0, 0, 0, 7, 1, '1300', 0, '模板维护')
on conflict do nothing;

insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
values
    ('0000001', '1300', '0000001'), ('0000001', '1301', '0000001'), ('0000001', '1302', '0000001'), ('0000001', '1303', '0000001'),
    ('0000001', '1304', '0000001'), ('0000001', '1305', '0000001'), ('0000001', '1306', '0000001'), ('0000001', '1307', '0000001')
on conflict do nothing;

-- 体检 (322-327)
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('2400', '0000001', '体检', null, null, null, 0, 0, 0, 24, 1, null, 0, '体检'),
    ('2401', '0000001', '体检仪器设备管理', 'Pe.Device.Gui.dll', 'jalmeDor.Pe.Device.Gui.frmDeviceDicManage', 'Show', 0, 0, 1, 1, 1, '2400', 0, '体检仪器设备管理'),
    ('2402', '0000001', '体检仪器采集工作台', 'Pe.Device.Gui.dll', 'jalmeDor.Pe.Device.Gui.frmPeInstrumentConsole', 'Show', 0, 0, 1, 2, 1, '2400', 0, '体检仪器采集工作台'),
    ('2403', '0000001', '体检结果文档管理', 'Pe.Device.Gui.dll', 'jalmeDor.Pe.Device.Gui.frmDoucmentManage', 'Show', 0, 0, 1, 3, 1, '2400', 0, '体检结果文档管理'),
    ('2404', '0000001', '体检单位', 'Pe.Dict.Misc.Gui.dll', 'jalmeDor.Pe.Dict.Misc.Gui.frmEnterprise', 'Show', 0, 0, 1, 4, 1, '2400', 0, '体检单位'),
    ('2405', '0000001', '职业工种', 'Pe.Dict.Misc.Gui.dll', 'jalmeDor.Pe.Dict.Misc.Gui.frmWorkType', 'Show', 0, 0, 1, 5, 1, '2400', 0, '职业工种'),
    ('2406', '0000001', '体检项目维护', 'Pe.Dict.Project.Item.Gui.dll', 'jalmeDor.Pe.Dict.Project.Item.Gui.frmItem', 'Show', 0, 0, 1, 6, 1, '2400', 0, '体检项目维护'),
    ('2407', '0000001', '体检项目与检验参数对照', 'Pe.Dict.Project.Item.Gui.dll', 'jalmeDor.Pe.Dict.Project.Item.Gui.frmDefLisItem', 'Show', 0, 0, 1, 7, 1, '2400', 0, '体检项目与检验参数对照'),
    ('2408', '0000001', '体检套餐一览', 'Pe.Dict.Project.Gui.dll', 'jalmeDor.Pe.Dict.Project.Gui.frmItemSeriesList', 'Show', 0, 0, 1, 8, 1, '2400', 0, '体检套餐一览'),
    ('2409', '0000001', '体检单元维护', 'Pe.Dict.Project.Gui.dll', 'jalmeDor.Pe.Dict.Project.Gui.frmUnitItem', 'Show', 0, 0, 1, 9, 1, '2400', 0, '体检单元维护'),
    ('2410', '0000001', '体检疾病字典', 'Pe.Dict.Report.Gui.dll', 'jalmeDor.Pe.Dict.Report.Gui.frmPeDisease', 'Show', 0, 0, 1, 10, 1, '2400', 0, '体检疾病字典'),
    ('2411', '0000001', '疾病建议字典', 'Pe.Dict.Report.Gui.dll', 'jalmeDor.Pe.Dict.Report.Gui.frmPeSuggestion', 'Show', 0, 0, 1, 11, 1, '2400', 0, '疾病建议字典'),
    ('2412', '0000001', '项目常见结果维护', 'Pe.Dict.Report.Gui.dll', 'jalmeDor.Pe.Dict.Report.Gui.frmItemResult', 'Show', 0, 0, 1, 12, 1, '2400', 0, '项目常见结果维护'),
    ('2413', '0000001', '诊断公式维护', 'Pe.Dict.Report.Gui.dll', 'jalmeDor.Pe.Dict.Report.Gui.frmFormula', 'Show', 0, 0, 1, 13, 1, '2400', 0, '诊断公式维护'),
    ('2414', '0000001', '体检报告定义', 'Pe.Dict.Report.Gui.dll', 'jalmeDor.Pe.Dict.Report.Gui.frmReportDefinition', 'Show', 0, 0, 1, 14, 1, '2400', 0, '体检报告定义'),
    ('2415', '0000001', '结论模板', 'Pe.Dict.Report.Gui.dll', 'jalmeDor.Pe.Dict.Report.Gui.frmResultTemplate', 'Show', 0, 0, 1, 15, 1, '2400', 0, '结论模板'),
    ('2416', '0000001', '体检报告打印', 'Pe.Rpt.Gui.dll', 'jalmeDor.Pe.Rpt.Gui.frmReport', 'Show', 0, 0, 1, 16, 1, '2400', 0, '体检报告打印'),
    ('2417', '0000001', '参检人员团体报告', 'Pe.Rpt.Gui.dll', 'jalmeDor.Pe.Rpt.Gui.frmPE_Report', 'm_mthShow(00000)', 0, 0, 1, 17, 1, '2400', 0, '参检人员团体报告'),
    ('2418', '0000001', '参检人员年龄分布', 'Pe.Rpt.Gui.dll', 'jalmeDor.Pe.Rpt.Gui.frmPE_Report', 'm_mthShow(00001)', 0, 0, 1, 18, 1, '2400', 0, '参检人员年龄分布'),
    ('2419', '0000001', '参检人员异常检出', 'Pe.Rpt.Gui.dll', 'jalmeDor.Pe.Rpt.Gui.frmPE_Report', 'm_mthShow(00002)', 0, 0, 1, 19, 1, '2400', 0, '参检人员异常检出'),
    ('2420', '0000001', '参检人员疾病信息', 'Pe.Rpt.Gui.dll', 'jalmeDor.Pe.Rpt.Gui.frmPE_Report', 'm_mthShow(00003)', 0, 0, 1, 20, 1, '2400', 0, '参检人员疾病信息'),
    ('2421', '0000001', '参检人员历史对比', 'Pe.Rpt.Gui.dll', 'jalmeDor.Pe.Rpt.Gui.frmPE_Report', 'm_mthShow(00004)', 0, 0, 1, 21, 1, '2400', 0, '参检人员历史对比'),
    ('2422', '0000001', '体检疾病统计', 'Pe.Rpt.Gui.dll', 'jalmeDor.Pe.Rpt.Gui.frmPE_DiseaseStatisticsReport', 'Show', 0, 0, 1, 22, 1, '2400', 0, '体检疾病统计'),
    ('2423', '0000001', '单病种统计', 'Pe.Rpt.Gui.dll', 'jalmeDor.Pe.Rpt.Gui.frmPE_DiseaseStaSingleReport', 'Show', 0, 0, 1, 23, 1, '2400', 0, '单病种统计'),
    ('2424', '0000001', '工种疾病统计', 'Pe.Rpt.Gui.dll', 'jalmeDor.Pe.Rpt.Gui.frmPE_DiseaseStaSingleWorkReport', 'Show', 0, 0, 1, 24, 1, '2400', 0, '工种疾病统计'),
    ('2425', '0000001', '招工体检人员统计', 'Pe.Rpt.Gui.dll', 'jalmeDor.Pe.Rpt.Gui.frmPE_RecruitmentExamReport', 'Show', 0, 0, 1, 25, 1, '2400', 0, '招工体检人员统计'),
    ('2426', '0000001', '个人体检汇总', 'Pe.Rpt.Gui.dll', 'jalmeDor.Pe.Rpt.Gui.frmPersonGatherReport', 'Show', 0, 0, 1, 26, 1, '2400', 0, '个人体检汇总'),
    ('2427', '0000001', '体检情况登记表', 'Pe.Rpt.Gui.dll', 'jalmeDor.Pe.Rpt.Gui.frmRptPersonalRecord', 'Show', 0, 0, 1, 27, 1, '2400', 0, '体检情况登记表'),
    ('2428', '0000001', '体检疾患名单汇总统计', 'Pe.Rpt.Gui.dll', 'jalmeDor.Pe.Rpt.Gui.frmRptDiseaseStatistics', 'Show', 0, 0, 1, 28, 1, '2400', 0, '体检疾患名单汇总统计')
on conflict do nothing;

insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
select '0000001', moduleid_chr, '0000001' from t_sys_module where moduleid_chr between '2400' and '2428' and hjalririaid_chr = '0000001'
on conflict do nothing;

-- 住院基础 (218, 220)
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('1600', '0000001', '住院基础', null, null, null, 0, 0, 0, 16, 1, null, 0, '住院基础'),
    ('1601', '0000001', '病区床位管理', 'Ipd.Bed.Dict.Gui.dll', 'jalmeDor.Ipd.Bed.Dict.Gui.frmNurseUnitBedManage', 'Show', 0, 0, 1, 1, 1, '1600', 0, '病区床位维护'),
    ('1602', '0000001', '住院预约管理', 'Ipd.Bed.Gui.dll', 'jalmeDor.Ipd.Bed.Gui.frmBedAppointment', 'Show', 0, 0, 1, 2, 1, '1600', 0, '床位预约审核、无床预约、紧急申请'),
    ('1603', '0000001', '住院预约已审核待入院', 'Ipd.Bed.Gui.dll', 'jalmeDor.Ipd.Bed.Gui.frmBedAppTobeAdmitted', 'Show', 0, 0, 1, 3, 1, '1600', 0, '已审核待入院')
on conflict do nothing;

insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
select '0000001', moduleid_chr, '0000001' from t_sys_module where moduleid_chr between '1600' and '1603' and hjalririaid_chr = '0000001'
on conflict do nothing;

-- 对外接口 (211)
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('2500', '0000001', '对外接口', null, null, null, 0, 0, 0, 25, 1, null, 0, '对外接口'),
    ('2501', '0000001', '理疗设备绑定管理', 'Valrilor.PhysioTech.Gui.dll', 'Valrilor.PhysioTech.Gui.frmDeviceBindManager', 'Show', 0, 0, 1, 1, 1, '2500', 0, '理疗设备绑定')
on conflict do nothing;

insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
values ('0000001', '2500', '0000001'), ('0000001', '2501', '0000001')
on conflict do nothing;

-- 门诊挂号菜单 (285, 304, 307)
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('2100', '0000001', '门诊挂号', null, null, null, 0, 0, 0, 21, 1, null, 0, '门诊挂号'),
    ('2101', '0000001', '挂号结帐', 'Opd.Register.Rpt.Gui.dll', 'jalmeDor.Opd.Register.Rpt.Gui.frmCheckOutRegReport2', 'm_mthShow(1)',
     0, 0, 1, 1, 1, '2100', 0, '挂号员本人挂号结帐'),
    ('2102', '0000001', '挂号结帐审计', 'Opd.Register.Rpt.Gui.dll', 'jalmeDor.Opd.Register.Rpt.Gui.frmCheckOutRegReport2', 'm_mthShow(2)',
     0, 0, 1, 2, 1, '2100', 0, '按挂号员查询挂号结帐(单据审计)'),
    ('2103', '0000001', '挂号费用统计报表', 'Opd.Register.Rpt.Gui.dll', 'jalmeDor.Opd.Register.Rpt.Gui.frmRptRegisterFeeStat_Obdatix', 'Show',
     0, 0, 1, 3, 1, '2100', 0, '按科室或医生统计挂号费'),
    ('2104', '0000001', '限额维护', 'Opd.Register.Dict.Gui.dll', 'jalmeDor.Opd.Register.Dict.Gui.frmProChargesQuota', 'Show',
     0, 0, 1, 4, 1, '2100', 0, '限额费用定义'),
    ('2105', '0000001', '街道信息维护', 'Opd.Register.Dict.Gui.dll', 'jalmeDor.Opd.Register.Dict.Gui.frmRegStreetInfo', 'Show',
     0, 0, 1, 5, 1, '2100', 0, '挂号街道字典')
on conflict do nothing;

insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
values
    ('0000001', '2100', '0000001'),
    ('0000001', '2101', '0000001'),
    ('0000001', '2102', '0000001'),
    ('0000001', '2103', '0000001'),
    ('0000001', '2104', '0000001'),
    ('0000001', '2105', '0000001')
on conflict do nothing;

-- 住院医生护士 (227, 229)
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('1700', '0000001', '住院医生护士', null, null, null, 0, 0, 0, 17, 1, null, 0, '住院医生护士'),
    ('1701', '0000001', '医嘱嘱托字典维护', 'Ipd.Doctor.Dict.Gui.dll', 'jalmeDor.Ipd.Doctor.Dict.Gui.frmOrderDesc', 'Show', 0, 0, 1, 1, 1, '1700', 0, '医嘱嘱托字典维护'),
    ('1702', '0000001', '诊疗项目组套维护', 'Ipd.Doctor.Dict.Gui.dll', 'jalmeDor.Ipd.Doctor.Dict.Gui.frmGroupManager', 'Show', 0, 0, 1, 2, 1, '1700', 0, '诊疗项目组套维护'),
    ('1703', '0000001', '基础数据初始化', 'Ipd.Doctor.Dict.Gui.dll', 'jalmeDor.Ipd.Doctor.Dict.Gui.frmHisChargeItemMaintenance', 'Show', 0, 0, 1, 3, 1, '1700', 0, '基础数据初始化'),
    ('1705', '0000001', '超过指定天数特殊病人统计', 'Ipd.Doctor.Rpt.Gui.dll', 'Ipd.Doctor.Rpt.Gui.frmRYSJTS', 'm_mthShow(1)', 0, 0, 1, 5, 1, '1700', 0, '超过指定天数特殊病人统计报表')
on conflict do nothing;

insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
select '0000001', moduleid_chr, '0000001' from t_sys_module where moduleid_chr between '1700' and '1705' and hjalririaid_chr = '0000001'
on conflict do nothing;

-- 检验报告 (256), 影像 (348), 电子病历 (119)
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('1850', '0000001', '检验报告', null, null, null, 0, 0, 0, 18, 1, null, 0, '检验报告'),
    ('1852', '0000001', '检验相关报表', 'Lis.Rpt.Gui.dll', 'jalmeDor.Lis.Rpt.Gui.frmLISReports', 'Show', 0, 0, 1, 2, 1, '1850', 0, '工作量统计'),
    ('1853', '0000001', '检验相关报表(非实时)', 'Lis.Rpt.Gui.dll', 'jalmeDor.Lis.Rpt.Gui.frmLISReport_NotRealTime', 'Show', 0, 0, 1, 3, 1, '1850', 0, '工作量统计(非实时)'),
    ('1854', '0000001', '专业组工作量统计', 'Lis.Rpt.Gui.dll', 'jalmeDor.Lis.Rpt.Gui.frmLISReport_CustomGroup', 'Show', 0, 0, 1, 4, 1, '1850', 0, '专业组统计'),
    ('1855', '0000001', '申请单元工作量统计', 'Lis.Rpt.Gui.dll', 'jalmeDor.Lis.Rpt.Gui.frmLISReport_ByAppUnit_NotRealTime', 'Show', 0, 0, 1, 5, 1, '1850', 0, '按申请单元统计'),
    ('1858', '0000001', '药敏学术统计', 'Lis.Rpt.Gui.dll', 'jalmeDor.Lis.Rpt.Gui.frmLis_BacterialReport', 'Show', 0, 0, 1, 8, 1, '1850', 0, '药敏统计'),
    ('2300', '0000001', '影像', null, null, null, 0, 0, 0, 23, 1, null, 0, '影像'),
    ('2301', '0000001', '心电监听', 'Ris.Opr.ECG.Gui.dll', 'jalmeDor.Ris.Opr.ECG.Gui.frmECGMonitor', 'Show', 0, 0, 1, 1, 1, '2300', 0, '心电监听'),
    ('1500', '0000001', '电子病历', null, null, null, 0, 0, 0, 15, 1, null, 0, '电子病历'),
    ('1501', '0000001', '电子病历设置', 'Emr.ModuleConfig.Gui.dll', 'jalmeDor.Emr.ModuleConfig.Gui.frmMain', 'Show', 0, 0, 1, 1, 1, '1500', 0, '病历模块、表单、打印设置'),
    ('1502', '0000001', '病历项目配置', 'Emr.ModuleConfig.Gui.dll', 'jalmeDor.Emr.ModuleConfig.Gui.frmConfigCaseItem', 'Show', 0, 0, 1, 2, 1, '1500', 0, '病历项目配置')
on conflict do nothing;

insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
select '0000001', moduleid_chr, '0000001' from t_sys_module
 where hjalririaid_chr = '0000001' and (moduleid_chr between '1850' and '1858' or moduleid_chr between '2300' and '2301' or moduleid_chr between '1500' and '1502')
on conflict do nothing;

-- 检验 (251, 252, 254, 253)
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('1800', '0000001', '检验', null, null, null, 0, 0, 0, 18, 1, null, 0, '检验(LIS)'),
    ('1801', '0000001', '标本采集', 'Lis.Opr.Collect.Gui.dll', 'jalmeDor.Lis.Opr.Collect.Gui.frmSampleCollection', 'Show', 0, 0, 1, 1, 1, '1800', 0, '标本采集、条码绑定'),
    ('1802', '0000001', '住院标本采集', 'Lis.Opr.Collect.Gui.dll', 'jalmeDor.Lis.Opr.Collect.Gui.frmBIHSampleCollection', 'Show', 0, 0, 1, 2, 1, '1800', 0, '住院标本采集、外送登记'),
    ('1803', '0000001', '标本入库', 'Lis.Opr.Collect.Gui.dll', 'jalmeDor.Lis.Opr.Collect.Gui.frmLisSampleInventory', 'Show', 0, 0, 1, 3, 1, '1800', 0, '标本库存条码'),
    ('1804', '0000001', '标本核收', 'Lis.Opr.SampleRec.Gui.dll', 'jalmeDor.Lis.Opr.SampleRec.Gui.frmSampleReceive', 'Show', 0, 0, 1, 4, 1, '1800', 0, '标本核收、回退'),
    ('1805', '0000001', '拆分条码', 'Lis.Opr.SampleRec.Gui.dll', 'jalmeDor.Lis.Opr.SampleRec.Gui.frmSplitBarcode', 'Show', 0, 0, 1, 5, 1, '1800', 0, '按申请单元拆分条码'),
    ('1806', '0000001', '外送机构维护', 'Lis.Opr.KHLisManage.Gui.dll', 'Lis.Opr.KHLisManage.Gui.frmManageOrganization', 'Show', 0, 0, 1, 6, 1, '1800', 0, '外送机构及其项目'),
    ('1807', '0000001', '标本外送统计', 'Lis.Opr.KHLisManage.Gui.dll', 'Lis.Opr.KHLisManage.Gui.frmLisKHOrgReport', 'Show', 0, 0, 1, 7, 1, '1800', 0, '检验标本外送统计报表'),
    ('1851', '0000001', '检验报告处理', 'Lis.Opr.ReportPut.Gui.dll', 'jalmeDor.Lis.Opr.ReportPut.Gui.frmHandInputReport', 'Show', 0, 0, 1, 1, 1, '1850', 0, '检验报告录入、审核、打印')
on conflict do nothing;

insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
select '0000001', moduleid_chr, '0000001' from t_sys_module
 where hjalririaid_chr = '0000001' and (moduleid_chr between '1800' and '1807' or moduleid_chr = '1851')
on conflict do nothing;

-- 门诊收费 (288, 291)
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('2150', '0000001', '门诊收费', null, null, null, 0, 0, 0, 21, 1, null, 0, '门诊收费 / 报表'),
    ('2151', '0000001', '用法过滤设置', 'Opd.Charge.Dict.Gui.dll', 'jalmeDor.Opd.Charge.Dict.Gui.frmUsaFilter', 'Show', 0, 0, 1, 1, 1, '2150', 0, '用法过滤设置'),
    ('2152', '0000001', '门诊收费员交款报表', 'Opd.Charge.Rpt.Gui.dll', 'jalmeDor.Opd.Charge.Rpt.Gui.frmReckoningChargeDept_obdatix', 'Show', 0, 0, 1, 2, 1, '2150', 0, '门诊收费员交款报表'),
    ('2153', '0000001', '收费员资金日报表', 'Opd.Charge.Rpt.Gui.dll', 'jalmeDor.Opd.Charge.Rpt.Gui.frmCashDailyReport', 'Show', 0, 0, 1, 3, 1, '2150', 0, '收费员资金日报表'),
    ('2154', '0000001', '阶段发票统计', 'Opd.Charge.Rpt.Gui.dll', 'jalmeDor.Opd.Charge.Rpt.Gui.frmInvoiceStat_cp', 'Show', 0, 0, 1, 4, 1, '2150', 0, '阶段发票统计'),
    ('2155', '0000001', '发票阶段统计', 'Opd.Charge.Rpt.Gui.dll', 'jalmeDor.Opd.Charge.Rpt.Gui.frmInvoiceStatDetail', 'Show', 0, 0, 1, 5, 1, '2150', 0, '发票阶段统计'),
    ('2156', '0000001', '门诊费用分类核算报表', 'Opd.Charge.Rpt.Gui.dll', 'jalmeDor.Opd.Charge.Rpt.Gui.frmOPChargeReport', 'Show', 0, 0, 1, 6, 1, '2150', 0, '门诊费用分类核算报表'),
    ('2157', '0000001', '门诊经济核算报表', 'Opd.Charge.Rpt.Gui.dll', 'jalmeDor.Opd.Charge.Rpt.Gui.frmRptGYOutpbillIncome', 'Show', 0, 0, 1, 7, 1, '2150', 0, '门诊经济核算报表'),
    ('2158', '0000001', '门诊经济核算报表(按科室)', 'Opd.Charge.Rpt.Gui.dll', 'jalmeDor.Opd.Charge.Rpt.Gui.frmRptGYOutpbillIncome_CP', 'Show', 0, 0, 1, 8, 1, '2150', 0, '门诊经济核算报表(按科室)'),
    ('2159', '0000001', '医生门诊收入绩效明细表', 'Opd.Charge.Rpt.Gui.dll', 'jalmeDor.Opd.Charge.Rpt.Gui.frmRptDoctorShare', 'Show', 0, 0, 1, 9, 1, '2150', 0, '医生门诊收入绩效明细表'),
    ('2161', '0000001', '全院医生用药比例表', 'Opd.Charge.Rpt.Gui.dll', 'jalmeDor.Opd.Charge.Rpt.Gui.frmDrugRatioForDoctors', 'Show', 0, 0, 1, 11, 1, '2150', 0, '全院医生用药比例表'),
    ('2162', '0000001', '门诊医生处方用药比例统计报表', 'Opd.Charge.Rpt.Gui.dll', 'jalmeDor.Opd.Charge.Rpt.Gui.frmDoctorUseMedicineReport', 'Show', 0, 0, 1, 12, 1, '2150', 0, '门诊医生处方用药比例统计报表'),
    ('2163', '0000001', '门诊医生处方用药比例', 'Opd.Charge.Rpt.Gui.dll', 'jalmeDor.Opd.Charge.Rpt.Gui.frmDoctorRecipeUseDrugScale_ZALROZO', 'Show', 0, 0, 1, 13, 1, '2150', 0, '门诊医生处方用药比例'),
    ('2164', '0000001', '诊疗项目统计（单项）', 'Opd.Charge.Rpt.Gui.dll', 'jalmeDor.Opd.Charge.Rpt.Gui.frmDiagItemStatRpt', 'Show', 0, 0, 1, 14, 1, '2150', 0, '诊疗项目统计（单项）'),
    ('2165', '0000001', '门诊医生诊疗人次分类表', 'Opd.Charge.Rpt.Gui.dll', 'jalmeDor.Opd.Charge.Rpt.Gui.frmOutpatientCountSort', 'Show', 0, 0, 1, 15, 1, '2150', 0, '门诊医生诊疗人次分类表'),
    ('2166', '0000001', '门诊明细分类报表', 'Opd.Charge.Rpt.Gui.dll', 'jalmeDor.Opd.Charge.Rpt.Gui.frmOutpatientSortDetail', 'Show', 0, 0, 1, 16, 1, '2150', 0, '门诊明细分类报表'),
    ('2167', '0000001', '门诊专家专科医生工作量统计报表', 'Opd.Charge.Rpt.Gui.dll', 'jalmeDor.Opd.Charge.Rpt.Gui.frmMZExpertSpecialWorkRpt', 'Show', 0, 0, 1, 17, 1, '2150', 0, '门诊专家专科医生工作量统计报表'),
    ('2168', '0000001', '门诊护理工作量报表', 'Opd.Charge.Rpt.Gui.dll', 'jalmeDor.Opd.Charge.Rpt.Gui.frmMZNurseWorkload', 'Show', 0, 0, 1, 18, 1, '2150', 0, '门诊护理工作量报表'),
    ('2169', '0000001', '记账病人门诊费用明细报表（按单位汇总）', 'Opd.Charge.Rpt.Gui.dll', 'jalmeDor.Opd.Charge.Rpt.Gui.frmAcctFeeDetailCompany', 'Show', 0, 0, 1, 19, 1, '2150', 0, '记账病人门诊费用明细报表（按单位汇总）'),
    ('2170', '0000001', '门诊慢病医保费用明细报表', 'Opd.Charge.Rpt.Gui.dll', 'jalmeDor.Opd.Charge.Rpt.Gui.frmMbybStat_Gy', 'Show', 0, 0, 1, 20, 1, '2150', 0, '门诊慢病医保费用明细报表'),
    ('2171', '0000001', '社区、职工医保报表', 'Opd.Charge.Rpt.Gui.dll', 'jalmeDor.Opd.Charge.Rpt.Gui.frmCommunityMBalanceDetail', 'Show', 0, 0, 1, 21, 1, '2150', 0, '社区、职工医保报表'),
    ('2172', '0000001', '门诊病人优惠明细报表', 'Opd.Charge.Rpt.Gui.dll', 'jalmeDor.Opd.Charge.Rpt.Gui.frmPrivilegeDetail', 'Show', 0, 0, 1, 22, 1, '2150', 0, '门诊病人优惠明细报表'),
    ('2173', '0000001', '疫苗统计明细', 'Opd.Charge.Rpt.Gui.dll', 'jalmeDor.Opd.Charge.Rpt.Gui.frmBacterinStatDetail', 'Show', 0, 0, 1, 23, 1, '2150', 0, '疫苗统计明细'),
    ('2174', '0000001', '社区家庭医疗服务统计表', 'Opd.Charge.Rpt.Gui.dll', 'jalmeDor.Opd.Charge.Rpt.Gui.frmFamilyPracticeServiceRep_SOLLAVIO', 'Show', 0, 0, 1, 24, 1, '2150', 0, '社区家庭医疗服务统计表'),
    ('2175', '0000001', '卫生院工作报表', 'Opd.Charge.Rpt.Gui.dll', 'jalmeDor.Opd.Charge.Rpt.Gui.frmHealthCenterWorkloadRpt_ZALROZO', 'Show', 0, 0, 1, 25, 1, '2150', 0, '卫生院工作报表'),
    ('2176', '0000001', '银行卡绑定报表', 'Opd.Charge.Rpt.Gui.dll', 'jalmeDor.Opd.Charge.Rpt.Gui.frmOpBankCardBind', 'Show', 0, 0, 1, 26, 1, '2150', 0, '银行卡绑定报表'),
    ('2177', '0000001', '充值卡销售报表', 'Opd.Charge.Rpt.Gui.dll', 'jalmeDor.Opd.Charge.Rpt.Gui.frmRechargeCard', 'Show', 0, 0, 1, 27, 1, '2150', 0, '充值卡销售报表')
on conflict do nothing;

insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
values
    ('0000001', '2150', '0000001'),
    ('0000001', '2151', '0000001'),
    ('0000001', '2152', '0000001'),
    ('0000001', '2153', '0000001'),
    ('0000001', '2154', '0000001'),
    ('0000001', '2155', '0000001'),
    ('0000001', '2156', '0000001'),
    ('0000001', '2157', '0000001'),
    ('0000001', '2158', '0000001'),
    ('0000001', '2159', '0000001'),
    ('0000001', '2160', '0000001'),
    ('0000001', '2161', '0000001'),
    ('0000001', '2162', '0000001'),
    ('0000001', '2163', '0000001'),
    ('0000001', '2164', '0000001'),
    ('0000001', '2165', '0000001'),
    ('0000001', '2166', '0000001'),
    ('0000001', '2167', '0000001'),
    ('0000001', '2168', '0000001'),
    ('0000001', '2169', '0000001'),
    ('0000001', '2170', '0000001'),
    ('0000001', '2171', '0000001'),
    ('0000001', '2172', '0000001'),
    ('0000001', '2173', '0000001'),
    ('0000001', '2174', '0000001'),
    ('0000001', '2175', '0000001'),
    ('0000001', '2176', '0000001'),
    ('0000001', '2177', '0000001'),
    ('0000001', '2178', '0000001')
on conflict do nothing;

-- 电子病历: 病人一览, 作废记录, 死亡证明, 数据共享, 会诊通知 (103, 109, 111, 128)
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('1510', '0000001', '病人一览', 'Emr.PatientManage.Gui.dll', 'jalmeDor.Emr.PatientManage.Gui.frmHRPExplorer', 'Show', 0, 0, 1, 10, 1, '1500', 0, '病区/科室床位与病人'),
    ('1511', '0000001', '作废记录查询', 'Emr.AssistantTool.Gui.dll', 'jalmeDor.Emr.AssistantTool.Gui.frmInactiveView', 'Show', 0, 0, 1, 11, 1, '1500', 0, '作废记录查询'),
    ('1512', '0000001', '居民死亡医学证明书', 'Emr.AssistantTool.Gui.dll', 'jalmeDor.Emr.AssistantTool.Gui.frmCertificateDeaths', 'ShowForm', 0, 0, 1, 12, 1, '1500', 0, '死亡证明书'),
    ('1513', '0000001', '数据共享工具', 'Emr.DataEngine.Gui.dll', 'jalmeDor.Emr.DataEngine.Gui.frmDataShareTool', 'Show', 0, 0, 1, 13, 1, '1500', 0, '病历数据共享'),
    ('1514', '0000001', '会诊通知', 'Emr.Doctor.Intohjalriria.Gui.Consult.dll', 'jalmeDor.Emr.Doctor.Intohjalriria.Gui.Consult.frmConsultationSearch', 'm_mthOpenThis(0)', 0, 0, 1, 14, 1, '1500', 0, '未处理会诊申请'),
    ('2310', '0000001', '预约登记', 'Ris.Opr.Confim.Gui.dll', 'jalmeDor.Ris.Opr.Confim.Gui.frmPreRegistration', 'Show', 0, 0, 1, 10, 1, '2300', 0, '检查申请确认登记')
on conflict do nothing;

insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
values
    ('0000001', '1510', '0000001'),
    ('0000001', '1511', '0000001'),
    ('0000001', '1512', '0000001'),
    ('0000001', '1513', '0000001'),
    ('0000001', '1514', '0000001'),
    ('0000001', '2310', '0000001')
on conflict do nothing;
-- 居民死亡医学证明书 opens through its own ShowForm, which fills the certificate from the current patient (病人一览)
update t_sys_module set oprname_vchr = 'ShowForm' where moduleid_chr = '1512' and hjalririaid_chr = '0000001' and oprname_vchr = 'Show';

-- 药库药房, 接口中间件 (262, 277, 281)
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('2000', '0000001', '药库药房', null, null, null, 0, 0, 0, 20, 1, null, 0, '药库药房'),
    ('2001', '0000001', '药品别名管理', 'Med.Base.Gui.dll', 'jalmeDor.Med.Base.Gui.frmAlias', 'Show', 0, 0, 1, 1, 1, '2000', 0, '药品别名'),
    ('2050', '0000001', '接口中间件', null, null, null, 0, 0, 0, 21, 1, null, 0, '接口中间件'),
    ('2051', '0000001', 'Worklist成像设备工作列表', 'Mwldeamon_wcf.Gui.dll', 'Mwldeamon_wcf.Gui.Viewer.frmMwldeamon', 'Show', 0, 0, 1, 1, 1, '2050', 0, 'DICOM worklist'),
    ('2052', '0000001', '检验条码打印(第三方)', 'Mt.Lis.Gui.dll', 'jalmeDor.Mt.Lis.Gui.clsInfLisBarCode', 'm_mthShow', 0, 0, 1, 2, 1, '2050', 0, 'LoginFile ThirdLisPath')
on conflict do nothing;

insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
values
    ('0000001', '2000', '0000001'),
    ('0000001', '2001', '0000001'),
    ('0000001', '2050', '0000001'),
    ('0000001', '2051', '0000001'),
    ('0000001', '2052', '0000001')
on conflict do nothing;

-- 手术麻醉 (008, 012, 015, 018); 0301 is itself an MDI container, so it is not opened as a child (isframe 0)
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('0300', '0000001', '手术麻醉', null, null, null, 0, 0, 0, 3, 1, null, 0, '手术麻醉'),
    ('0301', '0000001', '手术麻醉系统', 'Ana.Base.MainForm.dll', 'jalmeDor.Ana.Base.MainForm.frmMain', 'Show', 0, 0, 0, 1, 1, '0300', 0, '麻醉主窗口'),
    ('0302', '0000001', '手术申请', 'Ana.Requisition.Gui.dll', 'jalmeDor.Ana.Requisition.Gui.frmRequisitionManager', 'Show', 0, 0, 1, 2, 1, '0300', 0, '手术申请'),
    ('0303', '0000001', '科室备高资耗材设置', 'Ana.Requisition.Gui.dll', 'jalmeDor.Ana.Requisition.Gui.frmHighCapital', 'Show', 0, 0, 1, 3, 1, '0300', 0, '高值耗材'),
    ('0304', '0000001', '手术麻醉基础信息维护', 'Ana.Dict.Gui.dll', 'jalmeDor.Ana.Dict.Gui.frmAnaBaseInfo', 'Show', 0, 0, 1, 4, 1, '0300', 0, '基础信息'),
    ('0305', '0000001', '药品类别管理', 'Ana.Dict.Gui.dll', 'jalmeDor.Ana.Dict.Gui.frmAnaCategoryManager', 'Show', 0, 0, 1, 5, 1, '0300', 0, '药品类别'),
    ('0306', '0000001', '麻醉事件定义', 'Ana.Dict.Gui.dll', 'jalmeDor.Ana.Dict.Gui.frmAnaEventInit', 'Show', 0, 0, 1, 6, 1, '0300', 0, '麻醉事件'),
    ('0307', '0000001', '恢复室床位信息', 'Ana.Dict.Gui.dll', 'jalmeDor.Ana.Dict.Gui.frmPACUBedInfo', 'Show', 0, 0, 1, 7, 1, '0300', 0, 'PACU床位'),
    ('0308', '0000001', '报表统计', 'Ana.Rpt.Gui.dll', 'jalmeDor.Ana.Rpt.Gui.frmAnaRecordReport', 'Show', 0, 0, 1, 8, 1, '0300', 0, '麻醉记录报表'),
    ('2200', '0000001', '门诊医生药房', null, null, null, 0, 0, 0, 22, 1, null, 0, '门诊医生药房'),
    ('2201', '0000001', '门诊工作日志', 'Opd.Doctor.Rpt.Gui.dll', 'jalmeDor.Opd.Doctor.Rpt.Gui.frmOPLog', 'm_mthShow(0)', 0, 0, 1, 1, 1, '2200', 0, '门诊工作日志'),
    ('2202', '0000001', '门诊工作日报', 'Opd.Doctor.Rpt.Gui.dll', 'jalmeDor.Opd.Doctor.Rpt.Gui.frmRptOPDoctorLog', 'Show', 0, 0, 1, 2, 1, '2200', 0, '门诊工作日报'),
    ('2203', '0000001', '门诊工作日报(3y)', 'Opd.Doctor.Rpt.Gui.dll', 'jalmeDor.Opd.Doctor.Rpt.Gui.frmRptOPDoctorLog_3y', 'Show', 0, 0, 1, 3, 1, '2200', 0, '门诊工作日报'),
    ('2204', '0000001', '处方集中打印', 'Opd.Pharmacy.Gui.dll', 'jalmeDor.Opd.Pharmacy.Gui.frmRecipeBatchPrint', 'm_mthShow(0)', 0, 0, 1, 4, 1, '2200', 0, '处方集中打印窗口')
on conflict do nothing;

insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
values
    ('0000001', '0300', '0000001'),
    ('0000001', '0301', '0000001'),
    ('0000001', '0302', '0000001'),
    ('0000001', '0303', '0000001'),
    ('0000001', '0304', '0000001'),
    ('0000001', '0305', '0000001'),
    ('0000001', '0306', '0000001'),
    ('0000001', '0307', '0000001'),
    ('0000001', '0308', '0000001'),
    ('0000001', '2200', '0000001'),
    ('0000001', '2201', '0000001'),
    ('0000001', '2202', '0000001'),
    ('0000001', '2203', '0000001'),
    ('0000001', '2204', '0000001')
on conflict do nothing;

-- 系统设置: 6005 麻醉导航栏 (frmMain 读取为整数)
insert into t_sys_setting (setid_chr, hjalririaid_chr, setstatus_int)
values ('6005', '0000001', 1)
on conflict do nothing;

-- 系统自动日结 (025); 住院报表 (225, 241); 住院护士字典与报表, 病人报表, 药房报表 (232, 235, 237, 240)
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('1201', '0000001', '系统自动日结', 'Base.Autotasking.Gui.dll', 'jalmeDor.Base.Autotasking.Gui.frmAutotasking', 'Show', 0, 0, 1, 1, 1, '1200', 0, '系统自动日结管理器'),
    ('1610', '0000001', '配置费汇总查询', 'Ipd.Piws.Gui.dll', 'jalmeDor.Ipd.Piws.Gui.frmConfigureChargeQuery', 'ShowThis', 0, 0, 1, 10, 1, '1600', 0, '配置费汇总查询'),
    ('1611', '0000001', '市公费医疗汇总报表', 'Ipd.Charge.Rpt.Gui.dll', 'jalmeDor.Ipd.Charge.Rpt.Gui.frmRptCollectSocializedMedicine', 'Show', 0, 0, 1, 11, 1, '1600', 0, '市公费医疗汇总报表'),
    ('1612', '0000001', '区公费医疗汇总报表', 'Ipd.Charge.Rpt.Gui.dll', 'jalmeDor.Ipd.Charge.Rpt.Gui.frmRptAreaCollectSocializedMedicine', 'Show', 0, 0, 1, 12, 1, '1600', 0, '区公费医疗汇总报表'),
    ('1613', '0000001', '市公费医疗报表', 'Ipd.Charge.Rpt.Gui.dll', 'jalmeDor.Ipd.Charge.Rpt.Gui.frmRptCitySocializedMedicine', 'Show', 0, 0, 1, 13, 1, '1600', 0, '市公费医疗报表'),
    ('1614', '0000001', '公费医保住院报销明细', 'Ipd.Charge.Rpt.Gui.dll', 'jalmeDor.Ipd.Charge.Rpt.Gui.frmRptProvinceCollectSocializedMedicine', 'Show', 0, 0, 1, 14, 1, '1600', 0, '公费医保人员住院医药费报销明细表'),
    ('1615', '0000001', '住院费用分类核算报表', 'Ipd.Charge.Rpt.Gui.dll', 'jalmeDor.Ipd.Charge.Rpt.Gui.frmRptInHisBillIncome', 'Show', 0, 0, 1, 15, 1, '1600', 0, '住院费用分类核算报表'),
    ('1710', '0000001', '执行时间设置', 'Ipd.Nurse.Dict.Gui.dll', 'jalmeDor.Ipd.Nurse.Dict.Gui.frmExeTimeSetting', 'Show', 0, 0, 1, 10, 1, '1700', 0, '执行时间设置'),
    ('1711', '0000001', '开单科室默认执行地点', 'Ipd.Nurse.Dict.Gui.dll', 'jalmeDor.Ipd.Nurse.Dict.Gui.frmOcDeptDefault', 'Show', 0, 0, 1, 11, 1, '1700', 0, '开单科室医嘱类型默认执行地点维护'),
    ('1712', '0000001', '动态日报科室管理', 'Ipd.Nurse.Dict.Gui.dll', 'jalmeDor.Ipd.Nurse.Dict.Gui.frmBIHDeptManage', 'Show', 0, 0, 1, 12, 1, '1700', 0, '住院病人动态日报科室管理'),
    ('1713', '0000001', '医嘱颜色设置', 'Ipd.Nurse.Dict.Gui.dll', 'jalmeDor.Ipd.Nurse.Dict.Gui.frmOrderColorConfig', 'Show', 0, 0, 1, 13, 1, '1700', 0, '医嘱颜色设置'),
    ('1714', '0000001', '静脉滴注单', 'Ipd.Nurse.Rpt.Gui.dll', 'jalmeDor.Ipd.Nurse.Rpt.Gui.frmReportMaterial', 'Show', 0, 0, 1, 14, 1, '1700', 0, '静脉滴注单'),
    ('1715', '0000001', '确认记账单', 'Ipd.Nurse.Rpt.Gui.dll', 'jalmeDor.Ipd.Nurse.Rpt.Gui.frmReport_d_bih_charge_zj', 'Show', 0, 0, 1, 15, 1, '1700', 0, '确认记账单'),
    ('1716', '0000001', '病区手术单', 'Ipd.Nurse.Rpt.Gui.dll', 'jalmeDor.Ipd.Nurse.Rpt.Gui.frmReport_d_bih_operation', 'Show', 0, 0, 1, 16, 1, '1700', 0, '病区手术单'),
    ('1717', '0000001', '确认收费单', 'Ipd.Nurse.Rpt.Gui.dll', 'jalmeDor.Ipd.Nurse.Rpt.Gui.frmReport_d_bih_charge_sf', 'Show', 0, 0, 1, 17, 1, '1700', 0, '确认收费单'),
    ('1718', '0000001', '病区工作日志', 'Ipd.Nurse.Rpt.Gui.dll', 'jalmeDor.Ipd.Nurse.Rpt.Gui.frmReport_d_bih_tranferDeptlist', 'Show', 0, 0, 1, 18, 1, '1700', 0, '病区工作日志'),
    ('1719', '0000001', '医务科医嘱查询', 'Ipd.Nurse.Rpt.Gui.dll', 'jalmeDor.Ipd.Nurse.Rpt.Gui.frmOrderSelectMedicalServices', 'Show', 0, 0, 1, 19, 1, '1700', 0, '医务科医嘱查询'),
    ('1720', '0000001', '入院病人一览表', 'Ipd.Patient.Rpt.Gui.dll', 'jalmeDor.Ipd.Patient.Rpt.Gui.frmInPatientList', 'Show', 0, 0, 1, 20, 1, '1700', 0, '入院病人一览表'),
    ('1721', '0000001', '血液透析患者汇总表', 'Ipd.Patient.Rpt.Gui.dll', 'jalmeDor.Ipd.Patient.Rpt.Gui.frmHemodialysisReport', 'Show', 0, 0, 1, 21, 1, '1700', 0, '血液透析患者汇总表'),
    ('1722', '0000001', '科室摆药统计', 'Ipd.Pharmacy.Rpt.Gui.dll', 'jalmeDor.Ipd.Pharmacy.Rpt.Gui.frmPutMedQuery', 'Show', 0, 0, 1, 22, 1, '1700', 0, '科室摆药统计')
on conflict do nothing;

insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
values
    ('0000001', '1201', '0000001'),
    ('0000001', '1610', '0000001'),
    ('0000001', '1611', '0000001'),
    ('0000001', '1612', '0000001'),
    ('0000001', '1613', '0000001'),
    ('0000001', '1614', '0000001'),
    ('0000001', '1615', '0000001'),
    ('0000001', '1710', '0000001'),
    ('0000001', '1711', '0000001'),
    ('0000001', '1712', '0000001'),
    ('0000001', '1713', '0000001'),
    ('0000001', '1714', '0000001'),
    ('0000001', '1715', '0000001'),
    ('0000001', '1716', '0000001'),
    ('0000001', '1717', '0000001'),
    ('0000001', '1718', '0000001'),
    ('0000001', '1719', '0000001'),
    ('0000001', '1720', '0000001'),
    ('0000001', '1721', '0000001'),
    ('0000001', '1722', '0000001')
on conflict do nothing;

-- 对外接口: 发票信息上报 (212), 电子健康卡设置 (205)
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('2510', '0000001', '发票信息上报', 'Valrilor.SymeRex.Gui.dll', 'jalmeDor.Valrilor.SymeRex.Gui.frmInvoiceReport', 'Show', 0, 0, 1, 2, 1, '2500', 0, '发票信息上报(青岛)'),
    ('2511', '0000001', '电子健康卡设置', 'Valrilor.ElecHealthCode.Gui.dll', 'jalmeDor.Valrilor.ElecHealthCode.Gui.frmElecHealthCodeConfig', 'Show', 0, 0, 1, 3, 1, '2500', 0, '电子健康卡接口参数与终端注册')
on conflict do nothing;

insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
values
    ('0000001', '2510', '0000001'),
    ('0000001', '2511', '0000001')
on conflict do nothing;

-- 电子病历: 审核用户设置, 审核流程设置 (105; WPF content, which Mono cannot show)
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('1550', '0000001', '审核用户设置', 'Emr.CheckRoom.Gui.dll', 'Emr.CheckRoom.Gui.frmEmrUserGroupRelation', 'Show', 0, 0, 1, 50, 1, '1500', 0, '病历审核医师组与组员'),
    ('1551', '0000001', '审核流程设置', 'Emr.CheckRoom.Gui.dll', 'Emr.CheckRoom.Gui.frmEmrReviewFlow', 'Show', 0, 0, 1, 51, 1, '1500', 0, '科室病历审核流程')
on conflict do nothing;

insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
values
    ('0000001', '1550', '0000001'),
    ('0000001', '1551', '0000001')
on conflict do nothing;

-- 系统管理: 自定义报表设计 (034), 病人报告查询 (050; its EMR view is WPF, which Mono cannot show)
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('1011', '0000001', '自定义报表设计', 'Base.CustomReport.Gui.dll', 'jalmeDor.Base.CustomReport.Gui.frmDesignForm', 'Show', 0, 0, 1, 11, 1, '1000', 0, '自定义报表设计'),
    ('1012', '0000001', '病人报告查询', 'Base.PatientReport.Gui.dll', 'jalmeDor.Base.PatientReport.Gui.frmShowReports', 'Show', 0, 0, 1, 12, 1, '1000', 0, '病人报告查询')
on conflict do nothing;

insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
values
    ('0000001', '1011', '0000001'),
    ('0000001', '1012', '0000001')
on conflict do nothing;

-- 健康档案: 慢病报告卡 (097)
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('1450', '0000001', '健康档案', null, null, null, 0, 0, 0, 15, 1, null, 0, '健康档案'),
    ('1451', '0000001', '慢病报告卡', 'Ehr.ChronicDiseases.Gui.dll', 'jalmeDor.Ehr.ChronicDiseases.Gui.frmChronicDiseasesReportcard', 'Show', 0, 0, 1, 1, 1, '1450', 0, '慢病报告卡'),
    ('1452', '0000001', '慢病报告卡查询', 'Ehr.ChronicDiseases.Gui.dll', 'jalmeDor.Ehr.ChronicDiseases.Gui.frmChronicReportView', 'Show', 0, 0, 1, 2, 1, '1450', 0, '慢病报告卡查询')
on conflict do nothing;

insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
values
    ('0000001', '1450', '0000001'),
    ('0000001', '1451', '0000001'),
    ('0000001', '1452', '0000001')
on conflict do nothing;

-- 社区系统 (079-085)
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('0650', '0000001', '社区系统', null, null, null, 0, 0, 0, 7, 1, null, 0, '社区系统'),
    ('0651', '0000001', '社区卫生服务系统', 'CommunitySystem_Main.dll', 'jalmeDor.CommunitySystem.frmCommunitySystem_Main', 'Show', 0, 0, 1, 1, 1, '0650', 0, '社区主界面'),
    ('0652', '0000001', '社区模块图标设置', 'CommunitySystem_Main.dll', 'jalmeDor.CommunitySystem.frmCommunityIcon', 'Show', 0, 0, 1, 2, 1, '0650', 0, '导航模块图标'),
    ('0653', '0000001', '居民查询', 'CommunityModule_InhabitantQuery.dll', 'jalmeDor.CommunityModule.frmInhabitantQuery', 'Show', 0, 0, 1, 3, 1, '0650', 0, '居民查询')
on conflict do nothing;

insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
values
    ('0000001', '0650', '0000001'),
    ('0000001', '0651', '0000001'),
    ('0000001', '0652', '0000001'),
    ('0000001', '0653', '0000001')
on conflict do nothing;

-- 社区专项: 传染病统计图 (073); 社区管理系统: the community main window's navigation root, found by name (084)
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('0660', '0000001', '社区管理系统', null, null, null, 0, 0, 0, 4, 1, '0650', 0, '社区导航根'),
    ('0700', '0000001', '社区专项', null, null, null, 0, 0, 0, 8, 1, null, 0, '社区专项'),
    ('0701', '0000001', '传染病统计图', 'CommunityModule_InfMenagement.dll', 'jalmeDor.CommunityModule.frmInfectionReportBrowser', 'Show', 0, 0, 1, 1, 1, '0700', 0, '传染病发病数/率/年龄/构成/比较/区域统计图')
on conflict do nothing;

insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
values
    ('0000001', '0660', '0000001'),
    ('0000001', '0700', '0000001'),
    ('0000001', '0701', '0000001')
on conflict do nothing;

-- 门诊预约查询 (284), 候诊叫号屏 (286; a top-level screen of its own)
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('2110', '0000001', '门诊预约查询', 'Opd.Appointment.Gui.dll', 'jalmeDor.Opd.Appointment.Gui.frmAppointmentQuery', 'Show', 0, 0, 1, 10, 1, '2100', 0, '预约查询/预约登记/取号'),
    ('2210', '0000001', '候诊叫号屏', 'Opd.Call.Led.Gui.dll', 'jalmeDor.Opd.Call.Led.Gui.frmLCDScreen_3y', 'Show', 0, 0, 0, 10, 1, '2200', 0, '诊区候诊叫号显示屏(独立窗口)')
on conflict do nothing;

insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
values
    ('0000001', '2110', '0000001'),
    ('0000001', '2210', '0000001')
on conflict do nothing;

-- 住院护士: 执行单, 医嘱一览, 输血单, 医嘱打印 (233, 234)
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('1730', '0000001', '病区总执行单', 'Ipd.Nurse.Record.Gui.dll', 'jalmeDor.Ipd.Nurse.Record.Gui.frmReport_d_bih_exec_bill', 'Show', 0, 0, 1, 30, 1, '1700', 0, '病区总执行单'),
    ('1731', '0000001', '滴注贴瓶单', 'Ipd.Nurse.Record.Gui.dll', 'jalmeDor.Ipd.Nurse.Record.Gui.frmReport_d_bih_droptie', 'Show', 0, 0, 1, 31, 1, '1700', 0, '滴注贴瓶单'),
    ('1732', '0000001', '病区检查单', 'Ipd.Nurse.Record.Gui.dll', 'jalmeDor.Ipd.Nurse.Record.Gui.frmReport_d_bih_check', 'Show', 0, 0, 1, 32, 1, '1700', 0, '病区检查单'),
    ('1733', '0000001', '肌肉注射单', 'Ipd.Nurse.Record.Gui.dll', 'jalmeDor.Ipd.Nurse.Record.Gui.frmReport_d_bih_inject', 'Show', 0, 0, 1, 33, 1, '1700', 0, '肌肉注射单'),
    ('1734', '0000001', '静脉推注单', 'Ipd.Nurse.Record.Gui.dll', 'jalmeDor.Ipd.Nurse.Record.Gui.frmReport_d_bih_mainline', 'Show', 0, 0, 1, 34, 1, '1700', 0, '静脉推注单'),
    ('1735', '0000001', '病区服药单', 'Ipd.Nurse.Record.Gui.dll', 'jalmeDor.Ipd.Nurse.Record.Gui.frmReport_d_bih_medicine', 'Show', 0, 0, 1, 35, 1, '1700', 0, '病区服药单'),
    ('1736', '0000001', '病区治疗护理单', 'Ipd.Nurse.Record.Gui.dll', 'jalmeDor.Ipd.Nurse.Record.Gui.frmReport_d_bih_treat', 'Show', 0, 0, 1, 36, 1, '1700', 0, '病区治疗护理单'),
    ('1737', '0000001', '病区饮食单', 'Ipd.Nurse.Record.Gui.dll', 'jalmeDor.Ipd.Nurse.Record.Gui.frmReport_d_bih_eat', 'Show', 0, 0, 1, 37, 1, '1700', 0, '病区饮食单'),
    ('1738', '0000001', '静脉滴注执行单', 'Ipd.Nurse.Record.Gui.dll', 'jalmeDor.Ipd.Nurse.Record.Gui.frmReport_d_bih_driopping', 'Show', 0, 0, 1, 38, 1, '1700', 0, '静脉滴注单'),
    ('1739', '0000001', '滴注巡视卡(简明)', 'Ipd.Nurse.Record.Gui.dll', 'jalmeDor.Ipd.Nurse.Record.Gui.frmReport_d_bih_liquidsee', 'Show', 0, 0, 1, 39, 1, '1700', 0, '滴注巡视卡(简明)'),
    ('1740', '0000001', '滴注巡视卡(详细)', 'Ipd.Nurse.Record.Gui.dll', 'jalmeDor.Ipd.Nurse.Record.Gui.frmReport_d_bih_liquidseedetail', 'Show', 0, 0, 1, 40, 1, '1700', 0, '滴注巡视卡(详细)'),
    ('1741', '0000001', '病区新开医嘱一览表', 'Ipd.Nurse.Record.Gui.dll', 'jalmeDor.Ipd.Nurse.Record.Gui.frmReportNewOrderList', 'Show', 0, 0, 1, 41, 1, '1700', 0, '病区新开医嘱一览表'),
    ('1742', '0000001', '病区停止医嘱一览表', 'Ipd.Nurse.Record.Gui.dll', 'jalmeDor.Ipd.Nurse.Record.Gui.frmReportStopOrderList', 'Show', 0, 0, 1, 42, 1, '1700', 0, '病区停止医嘱一览表'),
    ('1743', '0000001', '病区作废医嘱一览表', 'Ipd.Nurse.Record.Gui.dll', 'jalmeDor.Ipd.Nurse.Record.Gui.frmReportVoidOrderList', 'Show', 0, 0, 1, 43, 1, '1700', 0, '病区作废医嘱一览表'),
    ('1744', '0000001', '输血三联单', 'Ipd.Nurse.Record.Gui.dll', 'jalmeDor.Ipd.Nurse.Record.Gui.frmReport_d_bih_blood_three_three_apply', 'Show', 0, 0, 1, 44, 1, '1700', 0, '输血三联单'),
    ('1745', '0000001', '配血申请单', 'Ipd.Nurse.Record.Gui.dll', 'jalmeDor.Ipd.Nurse.Record.Gui.frmReport_d_bih_match_blood_apply', 'Show', 0, 0, 1, 45, 1, '1700', 0, '配血申请单'),
    ('1746', '0000001', '医嘱批量打印', 'Ipd.Nurse.Gui.dll', 'jalmeDor.Ipd.Nurse.Gui.frmOrdersPrint', 'Show', 0, 0, 1, 46, 1, '1700', 0, '医嘱批量打印')
on conflict do nothing;

insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
values
    ('0000001', '1730', '0000001'),
    ('0000001', '1731', '0000001'),
    ('0000001', '1732', '0000001'),
    ('0000001', '1733', '0000001'),
    ('0000001', '1734', '0000001'),
    ('0000001', '1735', '0000001'),
    ('0000001', '1736', '0000001'),
    ('0000001', '1737', '0000001'),
    ('0000001', '1738', '0000001'),
    ('0000001', '1739', '0000001'),
    ('0000001', '1740', '0000001'),
    ('0000001', '1741', '0000001'),
    ('0000001', '1742', '0000001'),
    ('0000001', '1743', '0000001'),
    ('0000001', '1744', '0000001'),
    ('0000001', '1745', '0000001'),
    ('0000001', '1746', '0000001')
on conflict do nothing;

-- 手术麻醉: 手术器械清点记录 (014)
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('0310', '0000001', '手术器械清点记录', 'Ana.Opr.MedicalRecord.Gui.dll', 'jalmeDor.Ana.Opr.MedicalRecord.Gui.frmAnaHickeyCheckRecord', 'Show', 0, 0, 1, 10, 1, '0300', 0, '器械清点')
on conflict do nothing;

insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
values
    ('0000001', '0310', '0000001')
on conflict do nothing;

-- 医保接口: 入院登记 (185), 目录对照, 结算信息管理 (198)
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('1900', '0000001', '医保接口', null, null, null, 0, 0, 0, 19, 1, null, 0, '医保接口'),
    ('1910', '0000001', '医保入院登记', 'Ins.PRIRORIX.Gui.dll', 'Ins.PRIRORIX.Gui.frmRegiser', 'Show', 0, 0, 1, 1, 1, '1900', 0, '医保入院登记'),
    ('1911', '0000001', '目录对照信息', 'Ins.BRIRALIA.Gui.dll', 'jalmeDor.Ins.BRIRALIA.Gui.frmYBMatchCode', 'Show', 0, 0, 1, 2, 1, '1900', 0, '医保目录对照上传'),
    ('1912', '0000001', '医保结算信息管理', 'Ins.BRIRALIA.Gui.dll', 'jalmeDor.Ins.BRIRALIA.Gui.frmQueryYBCharge', 'Show', 0, 0, 1, 3, 1, '1900', 0, '结算查询/两定结算')
on conflict do nothing;

insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
values
    ('0000001', '1900', '0000001'),
    ('0000001', '1910', '0000001'),
    ('0000001', '1911', '0000001'),
    ('0000001', '1912', '0000001')
on conflict do nothing;

-- 社区卫生: 体检计划 (062), 儿童计免 (072); each row opens its page in the community main window. The group sits
-- under the community navigation root 社区管理系统, so the community window's navigation bar lists it too
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('0600', '0000001', '社区卫生', null, null, null, 0, 0, 0, 6, 1, '0660', 0, '社区卫生'),
    ('0601', '0000001', '体检计划', 'CommunitySystem_Main.dll', 'jalmeDor.CommunitySystem.frmCommunitySystem_Main', 'm_mthShowModule(CommunityModule_CheckScheme.dll,jalmeDor.CommunityModule.ctlCheckSchemeMain)', 0, 0, 1, 1, 1, '0600', 0, '体检计划'),
    ('0602', '0000001', '体检结果录入', 'CommunitySystem_Main.dll', 'jalmeDor.CommunitySystem.frmCommunitySystem_Main', 'm_mthShowModule(CommunityModule_CheckScheme.dll,jalmeDor.CommunityModule.ctlCheckSchemeImport)', 0, 0, 1, 2, 1, '0600', 0, '体检结果录入'),
    ('0603', '0000001', '体检计划打印', 'CommunitySystem_Main.dll', 'jalmeDor.CommunitySystem.frmCommunitySystem_Main', 'm_mthShowModule(CommunityModule_CheckScheme.dll,jalmeDor.CommunityModule.ctlCheckSchemeReport)', 0, 0, 1, 3, 1, '0600', 0, '计划总表/体检通知单'),
    ('0604', '0000001', '计免儿童综合查询', 'CommunitySystem_Main.dll', 'jalmeDor.CommunitySystem.frmCommunitySystem_Main', 'm_mthShowModule(CommunityModule_ChildInoculate.dll,jalmeDor.CommunityModule.ctlInoculateIntegrateSelect)', 0, 0, 1, 4, 1, '0600', 0, '计免儿童综合查询'),
    ('0605', '0000001', '儿童计免关联', 'CommunitySystem_Main.dll', 'jalmeDor.CommunitySystem.frmCommunitySystem_Main', 'm_mthShowModule(CommunityModule_ChildInoculate.dll,jalmeDor.CommunityModule.ctlAssociateChild)', 0, 0, 1, 5, 1, '0600', 0, '儿童计免关联'),
    ('0606', '0000001', '儿童接种信息', 'CommunitySystem_Main.dll', 'jalmeDor.CommunitySystem.frmCommunitySystem_Main', 'm_mthShowModule(CommunityModule_ChildInoculate.dll,jalmeDor.CommunityModule.ctlChildInoculateInfo)', 0, 0, 1, 6, 1, '0600', 0, '儿童接种信息')
on conflict do nothing;

insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
values
    ('0000001', '0600', '0000001'),
    ('0000001', '0601', '0000001'),
    ('0000001', '0602', '0000001'),
    ('0000001', '0603', '0000001'),
    ('0000001', '0604', '0000001'),
    ('0000001', '0605', '0000001'),
    ('0000001', '0606', '0000001')
on conflict do nothing;

-- 临床路径 (089)
insert into t_sys_module (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr) values
    ('1470', '0000001', '临床路径', null, null, null, 0, 0, 0, 14, 1, null, 0, '临床路径'),
    ('1471', '0000001', '临床路径报表设计器', 'Cp.Rpt.Gui.dll', 'Cp.Rpt.Gui.frmCpReportDesigner', 'Show', 0, 0, 1, 1, 1, '1470', 0, '临床路径生成简易报表设计器')
on conflict do nothing;
insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr) values
    ('0000001', '1470', '0000001'),
    ('0000001', '1471', '0000001')
on conflict do nothing;

-- 住院药房摆药 (239; the medstore id goes to m_mthShow)
insert into t_sys_module (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr) values
    ('1760', '0000001', '住院药房摆药', 'Ipd.Pharmacy.Gui.dll', 'jalmeDor.Ipd.Pharmacy.Gui.frmTalleRioedStoreManage', 'm_mthShow(0003)', 0, 0, 1, 60, 1, '1700', 0, '住院中心药房摆药、瓶贴、退药')
on conflict do nothing;
insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr) values
    ('0000001', '1760', '0000001')
on conflict do nothing;

-- 社区卫生: 慢病管理 (064), 重性精神疾病患者管理 (077)
insert into t_sys_module (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr) values
    ('0607', '0000001', '慢病管理', 'CommunitySystem_Main.dll', 'jalmeDor.CommunitySystem.frmCommunitySystem_Main', 'm_mthShowModule(CommunityModule_ChronicDiseases.dll,jalmeDor.CommunityModule.ctlChronicManageMain)', 0, 0, 1, 7, 1, '0600', 0, '慢病管理系统'),
    ('0608', '0000001', '慢性病管理', 'CommunitySystem_Main.dll', 'jalmeDor.CommunitySystem.frmCommunitySystem_Main', 'm_mthShowModule(CommunityModule_ChronicDiseases.dll,jalmeDor.CommunityModule.ctlChronicDiseasesManageMain)', 0, 0, 1, 8, 1, '0600', 0, '慢性病管理系统'),
    ('0609', '0000001', '慢病病种维护', 'CommunitySystem_Main.dll', 'jalmeDor.CommunitySystem.frmCommunitySystem_Main', 'm_mthShowModule(CommunityModule_ChronicDiseases.dll,jalmeDor.CommunityModule.ctlChronicDiseaseVindicate)', 0, 0, 1, 9, 1, '0600', 0, '慢病病种维护'),
    ('0640', '0000001', '重性精神疾病患者管理', 'CommunitySystem_Main.dll', 'jalmeDor.CommunitySystem.frmCommunitySystem_Main', 'm_mthShowModule(CommunityModule_MentalIllness.dll,jalmeDor.CommunityModule.ctlMentalIllnessInfoComplement_lj)', 0, 0, 1, 40, 1, '0600', 0, '精神疾病患者信息补充')
on conflict do nothing;
insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr) values
    ('0000001', '0607', '0000001'),
    ('0000001', '0608', '0000001'),
    ('0000001', '0609', '0000001'),
    ('0000001', '0640', '0000001')
on conflict do nothing;

-- 社区卫生: 健康档案 (070)
insert into t_sys_module (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr) values
    ('0615', '0000001', '健康档案首页', 'CommunitySystem_Main.dll', 'jalmeDor.CommunitySystem.frmCommunitySystem_Main', 'm_mthShowModule(CommunityModule_HealthRecord.dll,jalmeDor.CommunityModule.ctlCommunitySystem_HomePage)', 0, 0, 1, 15, 1, '0600', 0, '医生每日提醒站'),
    ('0616', '0000001', '居民健康档案列表', 'CommunitySystem_Main.dll', 'jalmeDor.CommunitySystem.frmCommunitySystem_Main', 'm_mthShowModule(CommunityModule_HealthRecord.dll,jalmeDor.CommunityModule.ctlInhabitantHealthRecordsList)', 0, 0, 1, 16, 1, '0600', 0, '居民健康档案列表'),
    ('0617', '0000001', '双向转诊(回转)', 'CommunitySystem_Main.dll', 'jalmeDor.CommunitySystem.frmCommunitySystem_Main', 'm_mthShowModule(CommunityModule_HealthRecord.dll,jalmeDor.CommunityModule.ctlTransferDiagnosisIn)', 0, 0, 1, 17, 1, '0600', 0, '双向转诊(回转)单'),
    ('0618', '0000001', '双向转诊(转出)', 'CommunitySystem_Main.dll', 'jalmeDor.CommunitySystem.frmCommunitySystem_Main', 'm_mthShowModule(CommunityModule_HealthRecord.dll,jalmeDor.CommunityModule.ctlTransferDiagnosisOut)', 0, 0, 1, 18, 1, '0600', 0, '双向转诊(转出)单'),
    ('0619', '0000001', '社区居民统计图表', 'CommunityModule_HealthRecord.dll', 'jalmeDor.CommunityModule.frmInhabitantStatistics', 'Show', 0, 0, 1, 19, 1, '0600', 0, '人口金字塔/人口变动/乡镇基本情况'),
    ('0620', '0000001', '接诊记录', 'CommunitySystem_Main.dll', 'jalmeDor.CommunitySystem.frmCommunitySystem_Main', 'm_mthShowModule(CommunityModule_HealthRecord.dll,jalmeDor.CommunityModule.ctlReceiveExamineRecord)', 0, 0, 1, 20, 1, '0600', 0, '接诊记录'),
    ('0621', '0000001', '会诊记录', 'CommunitySystem_Main.dll', 'jalmeDor.CommunitySystem.frmCommunitySystem_Main', 'm_mthShowModule(CommunityModule_HealthRecord.dll,jalmeDor.CommunityModule.ctlConsultationRecord)', 0, 0, 1, 21, 1, '0600', 0, '会诊记录')
on conflict do nothing;
insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr) values
    ('0000001', '0615', '0000001'), ('0000001', '0616', '0000001'), ('0000001', '0617', '0000001'), ('0000001', '0618', '0000001'),
    ('0000001', '0619', '0000001'), ('0000001', '0620', '0000001'), ('0000001', '0621', '0000001')
on conflict do nothing;

-- 传染病分类字典 (t_cs_dict 树, 根 dictkind_chr '30'): 0701 传染病统计图的病种树 (080 m_lngGetSelectKindDict(30)),
-- 报告卡的 infectiontype_int / infectioncontent_int / infectionnode_int 取其 dictseqid_chr
insert into t_cs_dict (dictseqid_chr, hjalririaid_chr, dictkind_chr, dictcode_vchr, dictname_vchr, pycode_chr, status_int, pestiferouspath_int) values
    ('31',    '0000001', '30',   '31',    '甲类传染病', 'JLCRB', 1, null),
    ('32',    '0000001', '30',   '32',    '乙类传染病', 'YLCRB', 1, null),
    ('33',    '0000001', '30',   '33',    '丙类传染病', 'BLCRB', 1, null),
    ('1001',  '0000001', '31',   '1001',  '霍乱',       'HL',    1, 2),
    ('1011',  '0000001', '32',   '1011',  '病毒性肝炎', 'BDXGY', 1, 2),
    ('10111', '0000001', '1011', '10111', '甲型肝炎',   'JXGY',  1, 2),
    ('10112', '0000001', '1011', '10112', '乙型肝炎',   'YXGY',  1, 3),
    ('1021',  '0000001', '33',   '1021',  '流行性感冒', 'LXXGM', 1, 1)
on conflict do nothing;

-- 电子病历护理记录 (121-123)
insert into t_sys_module (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr) values
    ('1520', '0000001', '爱婴区产妇护理记录表', 'Emr.Nurse.Baby.Gui.dll', 'jalmeDor.Emr.Nurse.Baby.Gui.frmBabyTakecareGN_gy', 'Show', 0, 0, 1, 20, 1, '1500', 0, '爱婴区产妇护理记录'),
    ('1521', '0000001', '儿科住院病人入院评估', 'Emr.Nurse.Evaluate.Gui.dll', 'jalmeDor.Emr.Nurse.Evaluate.Gui.frmChildInpatienteValuate', 'Show', 0, 0, 1, 21, 1, '1500', 0, '儿科入院评估单'),
    ('1522', '0000001', '皮肤情况跟踪表', 'Emr.Nurse.MiscRecord.Gui.dll', 'jalmeDor.Emr.Nurse.MiscRecord.Gui.frmEMR_SkinStationFollow', 'Show', 0, 0, 1, 22, 1, '1500', 0, '皮肤情况跟踪')
on conflict do nothing;
insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr) values
    ('0000001', '1520', '0000001'), ('0000001', '1521', '0000001'), ('0000001', '1522', '0000001')
on conflict do nothing;

-- 社区卫生: 健康宣教 (068)
insert into t_sys_module (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr) values
    ('0610', '0000001', '健康宣教', 'CommunitySystem_Main.dll', 'jalmeDor.CommunitySystem.frmCommunitySystem_Main', 'm_mthShowModule(CommunityModule_HealthEducation.dll,jalmeDor.CommunityModule.ctlHealthEducation)', 0, 0, 1, 10, 1, '0600', 0, '健康宣教')
on conflict do nothing;
insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr) values
    ('0000001', '0610', '0000001')
on conflict do nothing;

-- 医保接口: 本机药品上传 (199), 检查记录上传(互认) (191)
insert into t_sys_module (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr) values
    ('1920', '0000001', '本机药品上传', 'Ins.BRIRALIA.UploadMedStoreData.dll', 'jalmeDor.Ins.BRIRALIA.UploadMedStoreData.frmUploadMedStoreData', 'Show', 0, 0, 1, 4, 1, '1900', 0, '本机药品进销存上传医保'),
    ('1921', '0000001', '检查记录上传(互认)', 'Ins.MutualAndRecognition.PacsRis.Gui.dll', 'jalmeDor.Ins.MutualAndRecognition.PacsRis.Gui.frmPacsRecordUpload', 'Show', 0, 0, 1, 5, 1, '1900', 0, '检查检验互认平台检查记录上传')
on conflict do nothing;
insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr) values
    ('0000001', '1920', '0000001'), ('0000001', '1921', '0000001')
on conflict do nothing;

-- 手术麻醉系统导航模块 (008 frmNaviBar <- svc/Ana.Base.CommonInfo.Svc)
-- Row 103 (frmPalinesthesia: 023's AxP2PWaveDrawerOcx is an AxHost, Mono throws NotSupportedException in CreateHandle and the window
-- then hangs) is seeded with status_int 0 (无效): the bar leaves it out until that control runs here; set status_int 1 then.
insert into t_ana_module (moduleid_int, hjalririaid_chr, parentid_int, captionname_vchr, assembly_vchr, classname_vchr, method_vchr, type_int, ordernum_int, status_int) values
 (1,   '0000001', 0, '麻醉管理', null, null, null, 0, 1, 1),
 (101, '0000001', 1, '麻醉记录单', 'Ana.Opr.Doctor.Gui.dll', 'jalmeDor.Ana.Opr.Doctor.Gui.frmAnaesthesiaRecord', 'Show', 1, 1, 1),
 (102, '0000001', 1, '中央监护', 'Ana.Opr.Doctor.Gui.dll', 'jalmeDor.Ana.Opr.Doctor.Gui.frmCentralMonitoring', 'Show', 1, 2, 1),
 (103, '0000001', 1, '术后复苏', 'Ana.Opr.Doctor.Gui.dll', 'jalmeDor.Ana.Opr.Doctor.Gui.frmPalinesthesia', 'Show', 1, 3, 0),
 (104, '0000001', 1, '手术间', 'Ana.Opr.Doctor.Gui.dll', 'jalmeDor.Ana.Opr.Doctor.Gui.frmOPRoomList', 'ShowDialog', 1, 4, 1),
 (105, '0000001', 1, '麻醉记录数据', 'Ana.Opr.Doctor.Gui.dll', 'jalmeDor.Ana.Opr.Doctor.Gui.frmAnaRecordDataList', 'ShowDialog', 1, 5, 1),
 (2,   '0000001', 0, '手术排班', null, null, null, 0, 2, 1),
 (201, '0000001', 2, '手术通知', 'Ana.Opr.Scheduling.Gui.dll', 'jalmeDor.Ana.Opr.Scheduling.Gui.frmOperationNotification', 'Show', 1, 1, 1),
 (203, '0000001', 2, '手术申请', 'Ana.Requisition.Gui.dll', 'jalmeDor.Ana.Requisition.Gui.frmRequisitionManager', 'ShowDialog', 1, 2, 1),
 (3,   '0000001', 0, '麻醉文书', null, null, null, 0, 3, 1),
 (302, '0000001', 3, '手术器械清点记录', 'Ana.Opr.MedicalRecord.Gui.dll', 'jalmeDor.Ana.Opr.MedicalRecord.Gui.frmAnaHickeyCheckRecord', 'Show', 1, 1, 1),
 (4,   '0000001', 0, '统计报表', null, null, null, 0, 4, 1),
 (401, '0000001', 4, '麻醉记录报表', 'Ana.Rpt.Gui.dll', 'jalmeDor.Ana.Rpt.Gui.frmAnaRecordReport', 'Show', 1, 1, 1)
on conflict do nothing;

-- 医保接口: GALLAREL (200)
insert into t_sys_module (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr) values
    ('1922', '0000001', '病案首页信息上传', 'Ins.GALLAREL.Gui.dll', 'jalmeDor.Ins.GALLAREL.Gui.frmMedicalRecordFrontSheet', 'Show', 0, 0, 1, 6, 1, '1900', 0, '病案首页上传医保'),
    ('1923', '0000001', '医保业务信息查询', 'Ins.GALLAREL.Gui.dll', 'jalmeDor.Ins.GALLAREL.Gui.frmBusinessInfo', 'Show', 0, 0, 1, 7, 1, '1900', 0, '医保中心业务信息查询'),
    ('1924', '0000001', '医疗费用疑点申诉', 'Ins.GALLAREL.Gui.dll', 'jalmeDor.Ins.GALLAREL.Gui.frmCostAppeal', 'Show', 0, 0, 1, 8, 1, '1900', 0, '医疗费用疑点与申诉反馈'),
    ('1925', '0000001', '医保登录', 'Ins.GALLAREL.Gui.dll', 'jalmeDor.Ins.GALLAREL.Gui.frmLoading', 'Show', 0, 0, 1, 9, 1, '1900', 0, '医保中心登录取会话号'),
    ('1926', '0000001', '医保费用清单查询', 'Ins.GALLAREL.Gui.dll', 'jalmeDor.Ins.GALLAREL.Gui.frmChargeQuery', 'Show', 0, 0, 1, 10, 1, '1900', 0, '医院端/医保中心费用清单'),
    ('1927', '0000001', '医保信息通知', 'Ins.GALLAREL.Gui.dll', 'jalmeDor.Ins.GALLAREL.Gui.frmInfoNotify', 'Show', 0, 0, 1, 11, 1, '1900', 0, '就诊信息通知/累计/基金查询'),
    ('1928', '0000001', '医保结算明细', 'Ins.GALLAREL.Gui.dll', 'jalmeDor.Ins.GALLAREL.Gui.frmYB_ChargeDetail', 'Show', 0, 0, 1, 12, 1, '1900', 0, '医保预结算/结算/撤销')
on conflict do nothing;
insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr) values
    ('0000001', '1922', '0000001'), ('0000001', '1923', '0000001'), ('0000001', '1924', '0000001'), ('0000001', '1925', '0000001'),
    ('0000001', '1926', '0000001'), ('0000001', '1927', '0000001'), ('0000001', '1928', '0000001')
on conflict do nothing;

-- menu: 影像 / 影像检查预约登记
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('2330', '0000001', '影像检查预约登记', 'Pacs.Opr.Register.Gui.dll', 'jalmeDor.Pacs.Opr.Register.Gui.frmPacsBookingManage', 'Show', 0, 0, 1, 30, 1, '2300', 0, 'PACS检查申请单登记、已登记病人图像完成与技师签名')
on conflict do nothing;
insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr) values ('0000001', '2330', '0000001') on conflict do nothing;

-- menu: 医保接口: Ins.GDSBA.Gui (182)
insert into t_sys_module (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr) values
    ('1930', '0000001', '病案信息上传', 'Ins.GDSBA.Gui.dll', 'jalmeDor.Ins.GDSBA.Gui.frmMedicalRecordUpload', 'Show', 0, 0, 1, 13, 1, '1900', 0, '病案表(HIS_BA1-9)上传病案系统'),
    ('1931', '0000001', '医保病案字典对照', 'Ins.GDSBA.Gui.dll', 'jalmeDor.Ins.GDSBA.Gui.frmMedicalRecordDic', 'Show', 0, 0, 1, 14, 1, '1900', 0, '医保病案项目与文书元素对照')
on conflict do nothing;
insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr) values
    ('0000001', '1930', '0000001'), ('0000001', '1931', '0000001')
on conflict do nothing;

-- menu: 医保接口: Ins.RENNERO.Gui (183)
insert into t_sys_module (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr) values
    ('1932', '0000001', '工伤商保信息查询', 'Ins.RENNERO.Gui.dll', 'jalmeDor.Ins.RENNERO.Gui.frmYB_DORVEVEX_Api_Query', 'Show', 0, 0, 1, 15, 1, '1900', 0, '累计信息/基金使用情况查询'),
    ('1933', '0000001', '商保住院结算', 'Ins.RENNERO.Gui.dll', 'jalmeDor.Ins.RENNERO.Gui.frmYB_DORVEVEX_Api_ZYCharge', 'Show', 0, 0, 1, 16, 1, '1900', 0, '商保住院费用上传/结算/撤销')
on conflict do nothing;
insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr) values
    ('0000001', '1932', '0000001'), ('0000001', '1933', '0000001')
on conflict do nothing;

-- 184 药品追溯码
-- seed: 9701 药品溯源 开启, 参数 9701 = 启用追溯码的药房ID('|' 分隔; 0003 住院药房)
insert into t_sys_setting (setid_chr, hjalririaid_chr, setstatus_int) values ('9701', '0000001', 1) on conflict do nothing;
insert into t_bse_sysparm (parmcode_chr, hjalririaid_chr, parmvalue_vchr, status_int) values ('9701', '0000001', '0003|', 1) on conflict do nothing;

-- seed: 医保追溯码平台 (not rebuilt): URL points at this machine; nothing answers there, calls report the failure
insert into t_sys_config (type_vchr, code_vchr, hjalririaid_chr, value_vchr, status_int) values
    ('GZYBAPI',  'URL', '0000001', 'http://127.0.0.1:8093/gzprd/', 1),
    ('GDSYBAPI', 'URL', '0000001', 'http://127.0.0.1:8093/prd/', 1)
on conflict do nothing;

-- menu: 追溯码菜单集 (clsTraceCodeInterface static methods; oprname passes YBType GZS 市 / GDS 省)
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('1940', '0000001', '追溯码上传信息采集', 'Ins.GDTraceCode.dll', 'Ins.GDTraceCode.clsTraceCodeInterface', 'Open3505(GZS)', 0, 0, 1, 40, 1, '1900', 0, '药品追溯码 3505 销售上传'),
    ('1941', '0000001', '追溯码数据上传', 'Ins.GDTraceCode.dll', 'Ins.GDTraceCode.clsTraceCodeInterface', 'OpenUpload(GZS)', 0, 0, 1, 41, 1, '1900', 0, '药品追溯码 3501/3502 出入库上传'),
    ('1942', '0000001', '追溯码药品信息下载', 'Ins.GDTraceCode.dll', 'Ins.GDTraceCode.clsTraceCodeInterface', 'Open3513(GZS)', 0, 0, 1, 42, 1, '1900', 0, '药品追溯码 3513 药品信息下载'),
    ('1943', '0000001', '追溯码数据浏览', 'Ins.GDTraceCode.dll', 'Ins.GDTraceCode.clsTraceCodeInterface', 'OpenCJ003(GZS)', 0, 0, 1, 43, 1, '1900', 0, '药品追溯码数据浏览')
on conflict do nothing;
insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr) values
    ('0000001', '1940', '0000001'), ('0000001', '1941', '0000001'), ('0000001', '1942', '0000001'), ('0000001', '1943', '0000001')
on conflict do nothing;

-- menu: 电子病历: 病历字典配置 (115 Emr.EditorSet.Gui: EmrEditorSet hosts the WPF setup screens of the EMR editor dictionaries
-- (documents, paragraphs, text blocks, time limits, relations, ICD10, grading, data standards); WPF content, which Mono cannot show).
-- The same row also enables the ten editor-setup buttons of the home/EMR navigation screens (044 frmNavegate/frmEditorNavegate map this class name).
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('1539', '0000001', '病历字典配置', 'Emr.EditorSet.Gui.dll', 'Emr.EditorSet.Gui.EmrEditorSet', 'ShowDialog', 0, 0, 1, 39, 1, '1500', 0, '病历文书、段落、语句块、时限、关系、诊断、评分、数据标准设置')
on conflict do nothing;

insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
values
    ('0000001', '1539', '0000001')
on conflict do nothing;

-- 099 传染病报告卡(广州)
-- 传染病报告平台: 地址指向本机 (平台不重建; 连不上时上传记录为失败)
insert into t_sys_config (type_vchr, code_vchr, hjalririaid_chr, value_vchr, status_int) values
    ('GZINFAPI', 'URL', '0000001', 'http://127.0.0.1:8094/infection/', 1),
    ('GZINFAPI', 'ORGANCODE', '0000001', '', 1),
    ('GZINFAPI', 'ORGANNAME', '0000001', '', 1)
on conflict do nothing;
insert into t_gz_region (id_vchr, code_vchr, name_vchr, parentid_vchr) values
    ('440000', '440000', '广东省', '0'),
    ('440100', '440100', '广州市', '440000'),
    ('440103', '440103', '荔湾区', '440100'),
    ('440104', '440104', '越秀区', '440100'),
    ('440103001', '440103001', '沙面街道', '440103'),
    ('440103002', '440103002', '岭南街道', '440103'),
    ('440104001', '440104001', '洪桥街道', '440104')
on conflict do nothing;
-- 传染病 ICD (病种对应ICD, 对应 t_cs_dict 传染病分类种子)
insert into t_cs_infectionicd (seqid_int, infectiondesease_int, icdcode_vchr, status_int, icdname_vchr, hjalririaid_chr) values
    (990001, 1001, 'A00', 1, '霍乱', '0000001'),
    (990002, 10111, 'B15', 1, '甲型病毒性肝炎', '0000001'),
    (990003, 10112, 'B16', 1, '急性乙型病毒性肝炎', '0000001'),
    (990004, 1021, 'J11', 1, '流行性感冒', '0000001')
on conflict do nothing;
-- 菜单: 健康档案 (1450) 下
insert into t_sys_module (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr) values
    ('1453', '0000001', '传染病报告卡', 'Ehr.GZInfectionDiseases.Gui.dll', 'jalmeDor.Ehr.GZInfectionDiseases.Gui.frmInfectionRecord', 'Show', 0, 0, 1, 3, 1, '1450', 0, '传染病报告卡(广州)'),
    ('1454', '0000001', '传染病上传记录', 'Ehr.GZInfectionDiseases.Gui.dll', 'jalmeDor.Ehr.GZInfectionDiseases.Gui.frmUploadHis', 'Show', 0, 0, 1, 4, 1, '1450', 0, '传染病报告平台上传记录/重传')
on conflict do nothing;
insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr) values
    ('0000001', '1453', '0000001'), ('0000001', '1454', '0000001')
on conflict do nothing;

-- 检查检验互认 (190 Ins.MutualAndRecognition.Gui): module rows 1950-1956 under 1900 医保接口
set search_path = public, oracle, pg_catalog;
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('1950', '0000001', '检验记录上传(互认)', 'Ins.MutualAndRecognition.Gui.dll', 'jalmeDor.Ins.MutualAndRecognition.Gui.frmLisRecordUpload', 'Show', 0, 0, 1, 50, 1, '1900', 0, '检查检验互认平台检验记录上传'),
    ('1951', '0000001', '患者信息上传(互认)', 'Ins.MutualAndRecognition.Gui.dll', 'jalmeDor.Ins.MutualAndRecognition.Gui.frmPatientUpload', 'Show', 0, 0, 1, 51, 1, '1900', 0, '检查检验互认平台患者信息上传'),
    ('1952', '0000001', '科室信息上传(互认)', 'Ins.MutualAndRecognition.Gui.dll', 'jalmeDor.Ins.MutualAndRecognition.Gui.frmDeptUpload', 'Show', 0, 0, 1, 52, 1, '1900', 0, '检查检验互认平台科室信息上传'),
    ('1953', '0000001', '医务人员信息上传(互认)', 'Ins.MutualAndRecognition.Gui.dll', 'jalmeDor.Ins.MutualAndRecognition.Gui.frmEmpUpload', 'Show', 0, 0, 1, 53, 1, '1900', 0, '检查检验互认平台医务人员信息上传'),
    ('1954', '0000001', '每日活跃工作站上传(互认)', 'Ins.MutualAndRecognition.Gui.dll', 'jalmeDor.Ins.MutualAndRecognition.Gui.frmDayWorkstationUpload', 'Show', 0, 0, 1, 54, 1, '1900', 0, '检查检验互认平台每日活跃工作站上传'),
    ('1955', '0000001', '工作站数量上传(互认)', 'Ins.MutualAndRecognition.Gui.dll', 'jalmeDor.Ins.MutualAndRecognition.Gui.frmWorkstationCountUpload', 'Show', 0, 0, 1, 55, 1, '1900', 0, '检查检验互认平台工作站数量上传'),
    ('1956', '0000001', '互认平台字典查询', 'Ins.MutualAndRecognition.Gui.dll', 'jalmeDor.Ins.MutualAndRecognition.Gui.frmDictionaryManage', 'Show', 0, 0, 1, 56, 1, '1900', 0, '检查检验互认平台字典查询')
on conflict do nothing;
insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr) values
    ('0000001', '1950', '0000001'), ('0000001', '1951', '0000001'), ('0000001', '1952', '0000001'), ('0000001', '1953', '0000001'),
    ('0000001', '1954', '0000001'), ('0000001', '1955', '0000001'), ('0000001', '1956', '0000001')
on conflict do nothing;

-- menu: 妇幼保健 (075): module rows 0622-0629 for CommunityModule_MCH.dll pages (parent 0600).
insert into t_sys_module (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr, oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr) values
('0622','0000001','孕产妇管理','CommunitySystem_Main.dll','jalmeDor.CommunitySystem.frmCommunitySystem_Main','m_mthShowModule(CommunityModule_MCH.dll,jalmeDor.CommunityModule.ctlPregnantManageNew)',0,0,1,22,1,'0600',0,'孕产妇管理(建卡、产前检查、分娩、产后访视)'),
('0623','0000001','孕产妇保健管理(国标)','CommunitySystem_Main.dll','jalmeDor.CommunitySystem.frmCommunitySystem_Main','m_mthShowModule(CommunityModule_MCH.dll,jalmeDor.CommunityModule.ctlPregnantWomanManageGB)',0,0,1,23,1,'0600',0,'孕产妇保健管理(国标)'),
('0624','0000001','孕产妇保健管理(省标)','CommunitySystem_Main.dll','jalmeDor.CommunitySystem.frmCommunitySystem_Main','m_mthShowModule(CommunityModule_MCH.dll,jalmeDor.CommunityModule.ctlPregnantWomanManageSB)',0,0,1,24,1,'0600',0,'孕产妇保健管理(省标)'),
('0625','0000001','儿童健康检查','CommunitySystem_Main.dll','jalmeDor.CommunitySystem.frmCommunitySystem_Main','m_mthShowModule(CommunityModule_MCH.dll,jalmeDor.CommunityModule.ctlChildHealthChecked)',0,0,1,25,1,'0600',0,'儿童健康检查'),
('0626','0000001','儿童保健系统管理','CommunitySystem_Main.dll','jalmeDor.CommunitySystem.frmCommunitySystem_Main','m_mthShowModule(CommunityModule_MCH.dll,jalmeDor.CommunityModule.ctlChildHealthManage)',0,0,1,26,1,'0600',0,'儿童保健系统管理手册'),
('0627','0000001','儿童死亡管理','CommunitySystem_Main.dll','jalmeDor.CommunitySystem.frmCommunitySystem_Main','m_mthShowModule(CommunityModule_MCH.dll,jalmeDor.CommunityModule.ctlChildDeathManageCS)',0,0,1,27,1,'0600',0,'儿童死亡管理'),
('0628','0000001','妇女特殊保健','CommunitySystem_Main.dll','jalmeDor.CommunitySystem.frmCommunitySystem_Main','m_mthShowModule(CommunityModule_MCH.dll,jalmeDor.CommunityModule.ctlWomenSpecialHealthEdit)',0,0,1,28,1,'0600',0,'妇女特殊保健')
on conflict do nothing;
insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr) values
('0000001','0622','0000001'),('0000001','0623','0000001'),('0000001','0624','0000001'),('0000001','0625','0000001'),
('0000001','0626','0000001'),('0000001','0627','0000001'),('0000001','0628','0000001')
on conflict do nothing;
insert into t_sys_module (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr, oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr) values
('0629','0000001','新生儿家庭访视','CommunitySystem_Main.dll','jalmeDor.CommunitySystem.frmCommunitySystem_Main','m_mthShowModule(CommunityModule_MCH.dll,jalmeDor.CommunityModule.ctlNewbornHomeVisitRecord)',0,0,1,29,1,'0600',0,'新生儿家庭访视记录、儿童健康检查')
on conflict do nothing;
insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr) values ('0000001','0629','0000001')
on conflict do nothing;

-- menu: 医保接口: Ins.RENLERA.Gui (196), Ins.CPPJ3YB.Gui (177)
insert into t_sys_module (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr) values
    ('1970', '0000001', '医保备案信息查询', 'Ins.RENLERA.Gui.dll', 'jalmeDor.Ins.RENLERA.Gui.frmRemarkSearch', 'Show', 0, 0, 1, 70, 1, '1900', 0, '医保备案信息查询/撤销/导出'),
    ('1971', '0000001', '东莞PJ3医保住院费用上传', 'Ins.CPPJ3YB.Gui.dll', 'jalmeDor.Ins.CPPJ3YB.Gui.frmYB_GZCity_PJ3_Main', 'Show', 0, 0, 1, 71, 1, '1900', 0, '住院费用明细上传前置机/医保出院登记')
on conflict do nothing;
insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr) values
    ('0000001', '1970', '0000001'), ('0000001', '1971', '0000001')
on conflict do nothing;

-- menu: 电子病历: 三测表（体温单）设计 (336 Pub.TempCharTool.Gui)
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('1560', '0000001', '三测表设计', 'Pub.TempCharTool.Gui.dll', 'jalmeDor.Pub.TempCharTool.Gui.frmDesignForm', 'Show', 0, 0, 1, 60, 1, '1500', 0, '体温单表格、刻度、时间设计')
on conflict do nothing;
insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr) values ('0000001', '1560', '0000001')
on conflict do nothing;

-- menu: 电子病历: 打开通用表单 (114 Emr.EditorModule: frmOpenForm lists the form templates and patients, then opens frmEditor; WPF content, which Mono cannot show)
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('1536', '0000001', '通用表单', 'Emr.EditorModule.dll', 'Emr.EditorModule.frmOpenForm', 'Show', 0, 0, 0, 36, 1, '1500', 0, '选择表单模板与病人，打开电子病历录入器')
on conflict do nothing;

insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
values
    ('0000001', '1536', '0000001')
on conflict do nothing;

-- menu: 电子病历: 病人浏览 (127 Emr.PatientExplorer: frmPatientExplorer is a WinForms frmMDI_Child_Base that hosts the WPF AppWindow in an
-- ElementHost; WPF content, which Mono cannot show). The same class name enables the home navigation's 病人临床资料 button (044 frmNavegate).
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('1533', '0000001', '病人浏览', 'Emr.PatientExplorer.dll', 'Emr.PatientExplorer.frmPatientExplorer', 'Show', 0, 0, 1, 33, 1, '1500', 0, '病人临床资料浏览：病历、医嘱、检验、检查、体征')
on conflict do nothing;

insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
values
    ('0000001', '1533', '0000001')
on conflict do nothing;

-- menu: 电子病历: 116 Emr.EditorTool (namespace Emr.Editor). Each row opens a WinForms host (Form / frmMDI_Child_Base with an ElementHost)
-- whose WPF page Mono cannot show; frmConsultationReply is itself a WPF Window. The class names also enable the matching buttons of
-- the navigation screens (044 frmNavegate / frmEditorNavegate map them).
-- 病历检索 (Emr.Editor.frmCaseRetrieve) has its own row, 1528, further below.
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('1542', '0000001', '录入病历', 'Emr.EditorTool.dll', 'Emr.Editor.frmClinicalCare', 'Show', 0, 0, 1, 42, 1, '1500', 0, '临床医疗业务：病人门户、病历录入与编辑'),
    ('1543', '0000001', '设计病历模板', 'Emr.EditorTool.dll', 'Emr.Editor.frmDesignModeEditor', 'm_mthShow', 0, 0, 1, 43, 1, '1500', 0, '病历模板设计与提交审核'),
    ('1544', '0000001', '审核病历模板', 'Emr.EditorTool.dll', 'Emr.Editor.frmCaseVerify', 'Show', 0, 0, 1, 44, 1, '1500', 0, '病历模板审核'),
    ('1545', '0000001', '病历归档', 'Emr.EditorTool.dll', 'Emr.Editor.frmCaseArchiving', 'm_mthShow', 0, 0, 1, 45, 1, '1500', 0, '出院病历归档与取消归档'),
    ('1534', '0000001', '电子病历评分', 'Emr.EditorTool.dll', 'Emr.Editor.frmCaseGrade', 'Show', 0, 0, 1, 34, 1, '1500', 0, '病历质量评分'),
    ('1535', '0000001', '会诊管理', 'Emr.EditorTool.dll', 'Emr.Editor.frmConsultationReply', 'm_mthShow', 0, 0, 1, 35, 1, '1500', 0, '会诊申请的回复与查看')
on conflict do nothing;

insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
values
    ('0000001', '1542', '0000001'),
    ('0000001', '1543', '0000001'),
    ('0000001', '1544', '0000001'),
    ('0000001', '1545', '0000001'),
    ('0000001', '1534', '0000001'),
    ('0000001', '1535', '0000001')
on conflict do nothing;

-- menu: 医保接口: Ins.ZENVIVAN.Gui (181)
insert into t_sys_module (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr) values
    ('1980', '0000001', '沈阳医保信息查询', 'Ins.ZENVIVAN.Gui.dll', 'jalmeDor.Ins.ZENVIVAN.Gui.frmYBInfoQuery_SYDYB', 'Show', 0, 0, 1, 30, 1, '1900', 0, '参保/结算/登记信息查询'),
    ('1981', '0000001', '沈阳医保月度申报', 'Ins.ZENVIVAN.Gui.dll', 'jalmeDor.Ins.ZENVIVAN.Gui.frmYBDeclare_SYDYB', 'Show', 0, 0, 1, 31, 1, '1900', 0, '月度结算申报'),
    ('1982', '0000001', '分值付费数据上传', 'Ins.ZENVIVAN.Gui.dll', 'jalmeDor.Ins.ZENVIVAN.Gui.frmScorePayDataUpload', 'Show', 0, 0, 1, 32, 1, '1900', 0, '医师信息/结算清单上传'),
    ('1983', '0000001', '阳光用药明细上传', 'Ins.ZENVIVAN.Gui.dll', 'jalmeDor.Ins.ZENVIVAN.Gui.frmSunshineMedPay', 'Show', 0, 0, 1, 33, 1, '1900', 0, '住院明细上传/撤销/导出')
on conflict do nothing;
insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr) values
    ('0000001', '1980', '0000001'), ('0000001', '1981', '0000001'), ('0000001', '1982', '0000001'), ('0000001', '1983', '0000001')
on conflict do nothing;

-- menu: 电子病历: 病区床位浏览 (104 Emr.BedView.Gui: frmBedExplorer is a WinForms frmMDI_Child_Base that hosts the WPF frmBedExplorerWpf in an
-- ElementHost; WPF content, which Mono cannot show). The same class name enables the navigation screens' 病区床位浏览 button btnBQCWLL
-- (044 frmNavegate / frmEditorNavegate).
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('1546', '0000001', '病区床位浏览', 'Emr.BedView.Gui.dll', 'Emr.BedView.Gui.frmBedExplorer', 'Show', 0, 0, 1, 46, 1, '1500', 0, '病区/科室在床病人浏览, 右键打开病历')
on conflict do nothing;

insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
values
    ('0000001', '1546', '0000001')
on conflict do nothing;

-- menu: 医保接口: 国家医保(广州) 188 Ins.GZYBProjectApi.Gui
insert into t_sys_module (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr) values
    ('1960', '0000001', '国家医保住院管理', 'Ins.GZYBProjectApi.Gui.dll', 'jalmeDor.Ins.GZYBProjectApi.Gui.frmYBIpdManage', 'Show', 0, 0, 1, 60, 1, '1900', 0, '国家医保住院费用上传/结算/出院'),
    ('1961', '0000001', '国家医保住院登记', 'Ins.GZYBProjectApi.Gui.dll', 'jalmeDor.Ins.GZYBProjectApi.Gui.frmYBIpdRegister', 'Show', 0, 0, 1, 61, 1, '1900', 0, '国家医保入院办理'),
    ('1962', '0000001', '国家医保病案首页上传', 'Ins.GZYBProjectApi.Gui.dll', 'jalmeDor.Ins.GZYBProjectApi.Gui.frmMedicalRecordUpload', 'Show', 0, 0, 1, 62, 1, '1900', 0, '病案首页/电子病历上传(4401/4701)'),
    ('1963', '0000001', '国家标准编码对照', 'Ins.GZYBProjectApi.Gui.dll', 'jalmeDor.Ins.GZYBProjectApi.Gui.frmNationalStandard', 'Show', 0, 0, 1, 63, 1, '1900', 0, '科室/人员国家标准编码对照'),
    ('1964', '0000001', '国家医保目录下载', 'Ins.GZYBProjectApi.Gui.dll', 'jalmeDor.Ins.GZYBProjectApi.Gui.frmYBCatalogDownload', 'Show', 0, 0, 1, 64, 1, '1900', 0, '医保目录对照信息下载(5163)'),
    ('1965', '0000001', '国家医保客服', 'Ins.GZYBProjectApi.Gui.dll', 'jalmeDor.Ins.GZYBProjectApi.Gui.frmYBCustomerService', 'Show', 0, 0, 1, 65, 1, '1900', 0, '电子票据上传(4861)'),
    ('1966', '0000001', '国家医保结算数据同步', 'Ins.GZYBProjectApi.Gui.dll', 'jalmeDor.Ins.GZYBProjectApi.Gui.frmYBDataSync', 'Show', 0, 0, 1, 66, 1, '1900', 0, '结算记录与医保中心同步')
on conflict do nothing;
insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr) values
    ('0000001', '1960', '0000001'), ('0000001', '1961', '0000001'), ('0000001', '1962', '0000001'), ('0000001', '1963', '0000001'),
    ('0000001', '1964', '0000001'), ('0000001', '1965', '0000001'), ('0000001', '1966', '0000001')
on conflict do nothing;

-- menu: 医保接口: 公务员/优惠/职工随员登记查询 201 Ins.SYNEVAN.Gui
insert into t_sys_module (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr) values
    ('1967', '0000001', '公务员登记查询', 'Ins.SYNEVAN.Gui.dll', 'jalmeDor.Ins.SYNEVAN.Gui.frmRegisterQuery', 'Show', 0, 0, 1, 67, 1, '1900', 0, '公务员登记人员查询/累计金额'),
    ('1968', '0000001', '优惠人员登记查询', 'Ins.SYNEVAN.Gui.dll', 'jalmeDor.Ins.SYNEVAN.Gui.frmYHRegisterQuery', 'Show', 0, 0, 1, 68, 1, '1900', 0, '优惠人员登记/查询'),
    ('1969', '0000001', '职工随员登记查询', 'Ins.SYNEVAN.Gui.dll', 'jalmeDor.Ins.SYNEVAN.Gui.frmZJSYRegisterQuery', 'Show', 0, 0, 1, 69, 1, '1900', 0, '职工随员登记/查询')
on conflict do nothing;
insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr) values
    ('0000001', '1967', '0000001'), ('0000001', '1968', '0000001'), ('0000001', '1969', '0000001')
on conflict do nothing;

-- menu: 电子病历: 三测表、三测批量录入、三测录入 (336 Pub.TempCharTool.Gui; middle tier svc/Pub.TempCharTool.Svc); 1560 already kept
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('1561', '0000001', '三测表', 'Pub.TempCharTool.Gui.dll', 'jalmeDor.Pub.TempCharTool.Gui.DataMethod', 'OpenGrid', 0, 0, 0, 61, 1, '1500', 0, '选择三测表后录入与查看体温单'),
    ('1562', '0000001', '三测批量录入', 'Pub.TempCharTool.Gui.dll', 'jalmeDor.Pub.TempCharTool.Gui.frmRecordInfoByManyPatient', 'Show', 0, 0, 1, 62, 1, '1500', 0, '按病区录入多个病人的三测数据'),
    ('1563', '0000001', '三测录入', 'Pub.TempCharTool.Gui.dll', 'jalmeDor.Pub.TempCharTool.Gui.frmInputPatientInfoWithoutDisplay', 'Show', 0, 0, 1, 63, 1, '1500', 0, '录入单个病人当天的三测数据')
on conflict do nothing;

insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
values
    ('0000001', '1561', '0000001'),
    ('0000001', '1562', '0000001'),
    ('0000001', '1563', '0000001')
on conflict do nothing;

-- menu: 公共: 自定义表单设计器 (331 Pub.CustomForm.Gui)
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('1565', '0000001', '自定义表单设计', 'Pub.CustomForm.Gui.dll', 'jalmeDor.Pub.CustomForm.Gui.frmUserDefinedEditor', 'Show', 0, 0, 1, 65, 1, '1500', 0, '自定义表单设计器')
on conflict do nothing;

insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
values
    ('0000001', '1565', '0000001')
on conflict do nothing;

-- menu: 影像 / 影像诊断工作站 (316 Pacs.Opr.Doctor.Gui; 044 frmNavegate maps this class to its 影像报告 buttons, 050 opens it by name)
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('2335', '0000001', '影像诊断工作站', 'Pacs.Opr.Doctor.Gui.dll', 'jalmeDor.Pacs.Opr.Doctor.Gui.frmPacsWSLeftScreen', 'Show', 0, 0, 1, 35, 1, '2300', 0, 'PACS医生工作站: 检查列表、影像序列、报告录入/审核/打印')
on conflict do nothing;
insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr) values ('0000001', '2335', '0000001') on conflict do nothing;

-- menu: 医保接口: Ins.VELVOLIX.Gui (178, 东莞医保)
insert into t_sys_module (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr) values
    ('1934', '0000001', '东莞医保住院费用上传', 'Ins.VELVOLIX.Gui.dll', 'jalmeDor.Ins.VELVOLIX.frmYBCommSendWindow', 'Show', 0, 0, 1, 34, 1, '1900', 0, '东莞医保住院费用明细上传'),
    ('1935', '0000001', '东莞医保信息查询', 'Ins.VELVOLIX.Gui.dll', 'jalmeDor.Ins.VELVOLIX.frmWHYBQuery', 'Show', 0, 0, 1, 35, 1, '1900', 0, '参保人/就诊/生育信息查询'),
    ('1936', '0000001', '东莞医保病案首页上传', 'Ins.VELVOLIX.Gui.dll', 'jalmeDor.Ins.VELVOLIX.frmMedicalRecordFrontSheet', 'Show', 0, 0, 1, 36, 1, '1900', 0, '病案首页上传医保'),
    ('1937', '0000001', '东莞医保病案首页(公共)', 'Ins.VELVOLIX.Gui.dll', 'jalmeDor.Ins.VELVOLIX.frmMedicalRecordFrontSheetPub', 'Show', 0, 0, 1, 37, 1, '1900', 0, '病案首页上传医保(公共)'),
    ('1938', '0000001', '东莞医保病案字典对照', 'Ins.VELVOLIX.Gui.dll', 'jalmeDor.Ins.VELVOLIX.frmMedicalRecordDic', 'Show', 0, 0, 1, 38, 1, '1900', 0, '医保病案字典与病案首页元素对照')
on conflict do nothing;
insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr) values
    ('0000001', '1934', '0000001'), ('0000001', '1935', '0000001'), ('0000001', '1936', '0000001'),
    ('0000001', '1937', '0000001'), ('0000001', '1938', '0000001')
on conflict do nothing;

-- 194 Ins.SDJNYB.Gui (济南医保): 医保客户服务 / 目录对照 / 住院管理, 市医保与省直医保两个入口
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('1944', '0000001', '济南医保客户服务', 'Ins.SDJNYB.Gui.dll', 'jalmeDor.Ins.SDJNYB.Gui.frmYBCustomerManage', 'Show', 0, 0, 1, 44, 1, '1900', 0, '济南市医保综合查询/目录/备案/对账'),
    ('1945', '0000001', '济南省直医保客户服务', 'Ins.SDJNYB.Gui.dll', 'jalmeDor.Ins.SDJNYB.Gui.frmYBCustomerManage', 'ShowShengFenvelio', 0, 0, 1, 45, 1, '1900', 0, '济南省直医保综合查询/目录/备案/对账'),
    ('1946', '0000001', '济南医保目录对照', 'Ins.SDJNYB.Gui.dll', 'jalmeDor.Ins.SDJNYB.Gui.frmYBCatalogMatch', 'Show', 0, 0, 1, 46, 1, '1900', 0, '院内收费项目上传济南医保并对照'),
    ('1947', '0000001', '济南省直医保目录对照', 'Ins.SDJNYB.Gui.dll', 'jalmeDor.Ins.SDJNYB.Gui.frmYBCatalogMatch', 'ShowShengFenvelio', 0, 0, 1, 47, 1, '1900', 0, '院内收费项目上传省直医保并对照'),
    ('1948', '0000001', '济南医保住院管理', 'Ins.SDJNYB.Gui.dll', 'jalmeDor.Ins.SDJNYB.Gui.frmYBIpdManage', 'Show', 0, 0, 1, 48, 1, '1900', 0, '济南医保住院费用上传/结算/打印'),
    ('1949', '0000001', '济南省直医保住院管理', 'Ins.SDJNYB.Gui.dll', 'jalmeDor.Ins.SDJNYB.Gui.frmYBIpdManage', 'ShowShengFenvelio', 0, 0, 1, 49, 1, '1900', 0, '省直医保住院费用上传/结算/打印')
on conflict do nothing;
insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
values
    ('0000001', '1944', '0000001'), ('0000001', '1945', '0000001'), ('0000001', '1946', '0000001'),
    ('0000001', '1947', '0000001'), ('0000001', '1948', '0000001'), ('0000001', '1949', '0000001')
on conflict do nothing;
-- 济南医保接口配置 (YBProvider / YBProjectApiProvider): the insurance centre is not rebuilt, the URL points at this machine
insert into t_sys_config (type_vchr, code_vchr, hjalririaid_chr, value_vchr, status_int) values
    ('JNFDYBAPI', 'URL', '0000001', 'http://127.0.0.1:8094/jnyb/', 1),
    ('JNFDShengFenvelioYBAPI', 'URL', '0000001', 'http://127.0.0.1:8094/jnsyb/', 1)
on conflict do nothing;

-- 医保接口 GALRETIA (202 Ins.GALRETIA.Gui): 接口配置(clsYBPublic.toGetYbConfig 读 t_sys_config type 'GALRETIA'), 医保前置机指向本机
insert into t_sys_config (type_vchr, code_vchr, hjalririaid_chr, value_vchr, status_int) values
    ('GALRETIA', 'GALRETIA-svrIPMZ', '0000001', '127.0.0.1', 1),
    ('GALRETIA', 'GALRETIA-svrPortMZ', '0000001', '9100', 1),
    ('GALRETIA', 'GALRETIA-hsBH', '0000001', '', 1),
    ('GALRETIA', 'GALRETIA-odbcNameMZ', '0000001', '', 1),
    ('GALRETIA', 'GALRETIA-dbNameMZ', '0000001', '', 1),
    ('GALRETIA', 'GALRETIA-usernameMZ', '0000001', '', 1),
    ('GALRETIA', 'GALRETIA-passwdMZ', '0000001', '', 1),
    ('GALRETIA', 'hsBH', '0000001', '', 1),
    ('GALRETIA', 'DGCSMZYB-YYBHMZ', '0000001', '', 1),
    ('GALRETIA', 'DGCSMZYB-USERNAMEMZ', '0000001', '', 1),
    ('GALRETIA', 'DGCSMZYB-PASSWORDMZ', '0000001', '', 1),
    ('GALRETIA', 'DGCSMZYB-PASSWORDZY', '0000001', '', 1)
on conflict do nothing;

-- menu: 医保接口: Ins.GALRETIA.Gui (202)
insert into t_sys_module (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr) values
    ('1991', '0000001', '医保目录对照(GALRETIA)', 'Ins.GALRETIA.Gui.dll', 'jalmeDor.Ins.GALRETIA.Gui.frmYBMatchCode', 'Show', 0, 0, 1, 91, 1, '1900', 0, '收费项目与医保目录对照'),
    ('1993', '0000001', '医保诊断修改', 'Ins.GALRETIA.Gui.dll', 'jalmeDor.Ins.GALRETIA.Gui.frmICDModify', 'Show', 0, 0, 1, 93, 1, '1900', 0, '医保结算诊断修改/汇总确认'),
    ('1994', '0000001', '医保信息查询(GALRETIA)', 'Ins.GALRETIA.Gui.dll', 'jalmeDor.Ins.GALRETIA.Gui.frmInfoNotify', 'Show', 0, 0, 1, 94, 1, '1900', 0, '医保人员/结算信息查询')
on conflict do nothing;
insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr) values
    ('0000001', '1991', '0000001'), ('0000001', '1993', '0000001'), ('0000001', '1994', '0000001')
on conflict do nothing;
-- GALRETIA 医保字典(clsDcl_YB.m_thGetDICTable 的类别), 表见 db/schema.sql
insert into t_ins_galretia_dict (type_vchr, code_vchr, hjalririaid_chr, name_vchr) values
    ('JZLB', '21', '0000001', '普通住院'), ('JZLB', '22', '0000001', '转诊住院'),
    ('XZLX', '1', '0000001', '职工医保'), ('XZLX', '2', '0000001', '居民医保'),
    ('ZYYY', '1', '0000001', '医疗条件所限'), ('ZYYY', '2', '0000001', '其他'),
    ('BZLB', '1', '0000001', '普通病种'),
    ('MLLX', '1', '0000001', '药品'), ('MLLX', '2', '0000001', '诊疗项目'), ('MLLX', '3', '0000001', '医用耗材')
on conflict do nothing;
-- 1990 and 1992 open the insurer's native bridge HNHISBridge.dll in Load (stubs/HNHISBridge stands in: it reports that no
-- front machine is connected)
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('1990', '0000001', '医保三大目录下载', 'Ins.GALRETIA.Gui.dll', 'jalmeDor.Ins.GALRETIA.Gui.frmDownLoadYBCode', 'Show', 0, 0, 1, 90, 1, '1900', 0, '医保三大目录查询/导出'),
    ('1992', '0000001', '医保月结算', 'Ins.GALRETIA.Gui.dll', 'jalmeDor.Ins.GALRETIA.Gui.frmMonthPayment', 'Show', 0, 0, 1, 92, 1, '1900', 0, '医保月结/对账')
on conflict do nothing;

insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
values
    ('0000001', '1990', '0000001'),
    ('0000001', '1992', '0000001')
on conflict do nothing;

-- 临床路径: 路径维护, 变异字典 (087 Cp.Dict.Gui)
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('1472', '0000001', '临床路径维护', 'Cp.Dict.Gui.dll', 'jalmeDor.Cp.Dict.Gui.frmCPMainInfo', 'Show', 0, 0, 1, 2, 1, '1470', 0, '临床路径字典: 按科室维护路径、阶段及医嘱'),
    ('1473', '0000001', '临床路径变异字典', 'Cp.Dict.Gui.dll', 'jalmeDor.Cp.Dict.Gui.frmCPBasicDictSetting', 'Show', 0, 0, 1, 3, 1, '1470', 0, '变异原因、变异影响、路径结果与说明字典')
on conflict do nothing;

insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
values
    ('0000001', '1472', '0000001'),
    ('0000001', '1473', '0000001')
on conflict do nothing;

-- menu: 住院医生护士 / 医嘱录入 (228 Ipd.Doctor.Gui)
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('1761', '0000001', '医嘱录入', 'Ipd.Doctor.Gui.dll', 'jalmeDor.Ipd.Doctor.Gui.frmBIHOrderInput', 'Show', 0, 0, 1, 61, 1, '1700', 0, '住院医生医嘱录入')
on conflict do nothing;

insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
values
    ('0000001', '1761', '0000001')
on conflict do nothing;

-- 医保接口: Ins.GZYB.Gui (186), 广州市医保/PJ3/广铁医保; 参数读 t_sys_config (clsInsGZYBPublic.m_mthGetYBConnectPara, PJ3 控制器),
-- 医保中心不重建: 交换库、PJ3 与铁路医保接口地址指向本机, 无应答时界面报告失败
insert into t_sys_config (type_vchr, code_vchr, hjalririaid_chr, value_vchr, status_int) values
    ('GUANGZHOU.GY3', 'HjalririaNO', '0000001', '', 1),
    ('GUANGZHOU.GY3', 'ServerName', '0000001', '127.0.0.1', 1),
    ('GUANGZHOU.GY3', 'DataBase', '0000001', 'gzyb', 1),
    ('GUANGZHOU.GY3', 'LogID', '0000001', '', 1),
    ('GUANGZHOU.GY3', 'LogPassWord', '0000001', '', 1),
    ('XXGGUANGZHOU.GY3', 'XXGHjalririaNO', '0000001', '', 1),
    ('XXGGUANGZHOU.GY3', 'XXGServerName', '0000001', '127.0.0.1', 1),
    ('XXGGUANGZHOU.GY3', 'XXGDataBase', '0000001', 'gzyb', 1),
    ('XXGGUANGZHOU.GY3', 'XXGLogID', '0000001', '', 1),
    ('XXGGUANGZHOU.GY3', 'XXGLogPassWord', '0000001', '', 1),
    ('ZLGUANGZHOU.GY3', 'ZLHjalririaNO', '0000001', '', 1),
    ('ZLGUANGZHOU.GY3', 'ZLServerName', '0000001', '127.0.0.1', 1),
    ('ZLGUANGZHOU.GY3', 'ZLDataBase', '0000001', 'gzyb', 1),
    ('ZLGUANGZHOU.GY3', 'ZLLogID', '0000001', '', 1),
    ('ZLGUANGZHOU.GY3', 'ZLLogPassWord', '0000001', '', 1),
    ('ZGGUANGZHOU.GY3', 'HjalririaNOZG', '0000001', '', 1),
    ('ZGGUANGZHOU.GY3', 'ServerNameZG', '0000001', '127.0.0.1', 1),
    ('ZGGUANGZHOU.GY3', 'DataBaseZG', '0000001', 'gzyb', 1),
    ('ZGGUANGZHOU.GY3', 'LogIDZG', '0000001', '', 1),
    ('ZGGUANGZHOU.GY3', 'LogPassWordZG', '0000001', '', 1),
    ('GUANGZHOURAILWAY.GY3', 'Center_ID', '0000001', '620013', 1),
    ('GUANGZHOURAILWAY.GY3', 'Center_Name', '0000001', '', 1),
    ('GUANGZHOURAILWAY.GY3', 'Hosp_ID', '0000001', '', 1),
    ('GUANGZHOURAILWAY.GY3', 'Hosp_Name', '0000001', '', 1),
    ('GUANGZHOURAILWAY.GY3', 'Server', '0000001', '127.0.0.1', 1),
    ('GUANGZHOURAILWAY.GY3', 'Port', '0000001', '9101', 1),
    ('GUANGZHOURAILWAY.GY3', 'Servlet', '0000001', '', 1),
    ('GUANGZHOURAILWAY.GY3', 'Staff_ID', '0000001', '', 1),
    ('GUANGZHOURAILWAY.GY3', 'Staff_PWD', '0000001', '', 1),
    ('GUANGZHOURAILWAY.GY3', 'Icd_Flag', '0000001', '0', 1),
    ('GUANGZHOURAILWAY.GY3', 'Com1', '0000001', '1', 1),
    ('GUANGZHOU.PJ3.MZ', 'center_id', '0000001', '', 1),
    ('GUANGZHOU.PJ3.MZ', 'hosp_id', '0000001', '', 1),
    ('GUANGZHOU.PJ3.MZ', 'server', '0000001', '127.0.0.1', 1),
    ('GUANGZHOU.PJ3.MZ', 'port', '0000001', '9102', 1),
    ('GUANGZHOU.PJ3.MZ', 'servlet', '0000001', '', 1),
    ('GUANGZHOU.PJ3.MZ', 'staff_id', '0000001', '', 1),
    ('GUANGZHOU.PJ3.MZ', 'staff_pwd', '0000001', '', 1),
    ('GUANGZHOU.PJ3.MZ', 'ICCard_CommNo', '0000001', '1', 1)
on conflict do nothing;

-- menu: 医保接口: Ins.GZYB.Gui (186)
insert into t_sys_module (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr) values
    ('1972', '0000001', 'PJ3医保收费日志', 'Ins.GZYB.Gui.dll', 'jalmeDor.Ins.GZYB.frmYB_GZCity_PJ3API_Log', 'Show', 0, 0, 1, 72, 1, '1900', 0, '广州市医保PJ3门诊收费/退费记录查询'),
    ('1973', '0000001', '广州医保未结算病人', 'Ins.GZYB.Gui.dll', 'jalmeDor.Ins.GZYB.frmNoChargeOfGZYB', 'Show', 0, 0, 1, 73, 1, '1900', 0, '医保中心已结算、HIS未结算的住院病人'),
    ('1974', '0000001', '铁路医保住院费用上传', 'Ins.GZYB.Gui.dll', 'jalmeDor.Ins.GZYB.frmYB_NewGZRailway_ZY_Main', 'Show', 0, 0, 1, 74, 1, '1900', 0, '新铁路医保住院费用上传/删除')
on conflict do nothing;
insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr) values
    ('0000001', '1972', '0000001'), ('0000001', '1973', '0000001'), ('0000001', '1974', '0000001')
on conflict do nothing;

-- 210 Valrilor.NucleicAcidReport.Gui: 新冠核酸检测平台地址(Convid19Provider 读 t_sys_config NUCLEICACID.URL; 平台不重建, 指向本机, 连不上时报告失败)
insert into t_sys_config (type_vchr, code_vchr, hjalririaid_chr, value_vchr, status_int) values
    ('NUCLEICACID', 'URL', '0000001', 'http://127.0.0.1:8096/covid19/', 1)
on conflict do nothing;

-- 213 Valrilor.UmsPlatPlatform.Gui: 平台数据采集/上报(病案首页、接口设置、数据查询与上传、录入模板、报表)
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('2520', '0000001', '平台接口设置', 'Valrilor.UmsPlatPlatform.Gui.dll', 'jalmeDor.Valrilor.UmsPlatPlatform.Gui.frmPlatInterfaceSetting', 'Show', 0, 0, 1, 20, 1, '2500', 0, '上报平台接口的输出列、SQL与查询条件'),
    ('2521', '0000001', '平台数据查询', 'Valrilor.UmsPlatPlatform.Gui.dll', 'jalmeDor.Valrilor.UmsPlatPlatform.Gui.frmPlatDataQuery', 'Show', 0, 0, 1, 21, 1, '2500', 0, '按接口查询数据并导出CSV/Excel/DBF或上传'),
    ('2522', '0000001', '平台数据采集上传', 'Valrilor.UmsPlatPlatform.Gui.dll', 'jalmeDor.Valrilor.UmsPlatPlatform.Gui.frmPlatDataUpload', 'Show', 0, 0, 1, 22, 1, '2500', 0, '勾选接口按时间段(或每天定时)上传到平台库'),
    ('2523', '0000001', '录入模板基础信息', 'Valrilor.UmsPlatPlatform.Gui.dll', 'jalmeDor.Valrilor.UmsPlatPlatform.Gui.frmInputTemplateBaseInfo', 'Show', 0, 0, 1, 23, 1, '2500', 0, '按录入模板录入数据元'),
    ('2524', '0000001', '平台报表管理', 'Valrilor.UmsPlatPlatform.Gui.dll', 'jalmeDor.Valrilor.UmsPlatPlatform.Gui.frmReportManage', 'Show', 0, 0, 1, 24, 1, '2500', 0, '平台报表查询与打印'),
    ('2525', '0000001', '病案首页数据采集', 'Valrilor.UmsPlatPlatform.Gui.dll', 'jalmeDor.Valrilor.UmsPlatPlatform.Gui.Viewer.frmMedicalRecord', 'Show', 0, 0, 1, 25, 1, '2500', 0, '病案首页主表、出院诊断、手术的读取与保存')
on conflict do nothing;
insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr) values
    ('0000001', '2520', '0000001'), ('0000001', '2521', '0000001'), ('0000001', '2522', '0000001'),
    ('0000001', '2523', '0000001'), ('0000001', '2524', '0000001'), ('0000001', '2525', '0000001')
on conflict do nothing;

-- menu: 医保接口: Ins.ExamineAndRemind.Gui (179)
insert into t_sys_module (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr) values
    ('1984', '0000001', '医保进销存数据上传', 'Ins.ExamineAndRemind.Gui.dll', 'jalmeDor.Ins.ExamineAndRemind.Gui.frmYBMedStoreDataUpdate', 'Show', 0, 0, 1, 34, 1, '1900', 0, '药品采购/库存/销售等 35xx 上传与删除'),
    ('1985', '0000001', '医保进销存数据上传(省直)', 'Ins.ExamineAndRemind.Gui.dll', 'jalmeDor.Ins.ExamineAndRemind.Gui.frmYBMedStoreDataUpdate', 'ShowShengFenvelio', 0, 0, 1, 35, 1, '1900', 0, '省直医保 35xx 上传与删除'),
    ('1986', '0000001', '医保智能监管字典管理', 'Ins.ExamineAndRemind.Gui.dll', 'jalmeDor.Ins.ExamineAndRemind.Gui.frmDictionaryManage', 'Show', 0, 0, 1, 36, 1, '1900', 0, '字典(1961)/门慢门特病种(1360)下载与保存'),
    ('1987', '0000001', '医保智能监管字典管理(省直)', 'Ins.ExamineAndRemind.Gui.dll', 'jalmeDor.Ins.ExamineAndRemind.Gui.frmDictionaryManage', 'ShowShengFenvelio', 0, 0, 1, 37, 1, '1900', 0, '省直医保字典下载与保存')
on conflict do nothing;
insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr) values
    ('0000001', '1984', '0000001'), ('0000001', '1985', '0000001'), ('0000001', '1986', '0000001'), ('0000001', '1987', '0000001')
on conflict do nothing;

-- 208 Valrilor.HealthInfoPlat.SZ.Gui (深圳健康信息平台 护理平台): 模板维护 / 护理病历录入 / 平台数据上传(四种上传类型)
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('2512', '0000001', '护理表单模板维护', 'Valrilor.HealthInfoPlat.SZ.Gui.dll', 'jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.frmTemplate', 'Show', 0, 0, 1, 12, 1, '2500', 0, '深圳健康信息平台护理表单模板与数据元'),
    ('2513', '0000001', '护理病历录入', 'Valrilor.HealthInfoPlat.SZ.Gui.dll', 'jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.frmInputTemplate', 'Show', 0, 0, 1, 13, 1, '2500', 0, '深圳健康信息平台护理病历录入'),
    ('2514', '0000001', '平台数据上传(护理记录)', 'Valrilor.HealthInfoPlat.SZ.Gui.dll', 'jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.frmPlatDataUpload', 'm_mthShow(0)', 0, 0, 1, 14, 1, '2500', 0, '深圳健康信息平台护理记录上传'),
    ('2515', '0000001', '平台数据上传(字典)', 'Valrilor.HealthInfoPlat.SZ.Gui.dll', 'jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.frmPlatDataUpload', 'm_mthShow(1)', 0, 0, 1, 15, 1, '2500', 0, '深圳健康信息平台字典上传'),
    ('2516', '0000001', '平台数据上传(对照表)', 'Valrilor.HealthInfoPlat.SZ.Gui.dll', 'jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.frmPlatDataUpload', 'm_mthShow(2)', 0, 0, 1, 16, 1, '2500', 0, '深圳健康信息平台科室/药品/诊疗对照与上传'),
    ('2517', '0000001', '平台数据上传(门诊就诊)', 'Valrilor.HealthInfoPlat.SZ.Gui.dll', 'jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.frmPlatDataUpload', 'm_mthShow(3)', 0, 0, 1, 17, 1, '2500', 0, '深圳健康信息平台门诊就诊记录上传')
on conflict do nothing;
insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
values
    ('0000001', '2512', '0000001'), ('0000001', '2513', '0000001'), ('0000001', '2514', '0000001'),
    ('0000001', '2515', '0000001'), ('0000001', '2516', '0000001'), ('0000001', '2517', '0000001')
on conflict do nothing;

-- 门诊挂号 (305 Opd.Register.Gui): 病人登记、门诊挂号、病人情况
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('2111', '0000001', '病人登记', 'Opd.Register.Gui.dll', 'jalmeDor.Opd.Register.Gui.frmPatient', 'Show', 0, 0, 1, 11, 1, '2100', 0, '门诊病人档案登记/修改/查询'),
    ('2112', '0000001', '门诊挂号', 'Opd.Register.Gui.dll', 'jalmeDor.Opd.Register.Gui.frmRegister', 'Show', 0, 0, 1, 12, 1, '2100', 0, '门诊病人挂号'),
    ('2115', '0000001', '病人情况', 'Opd.Register.Gui.dll', 'jalmeDor.Opd.Register.Gui.frmPatientCase', 'Show', 0, 0, 1, 15, 1, '2100', 0, '按科室统计病人就诊情况')
on conflict do nothing;

insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
values
    ('0000001', '2111', '0000001'),
    ('0000001', '2112', '0000001'),
    ('0000001', '2115', '0000001')
on conflict do nothing;

-- menu: 社区卫生 / 居民健康档案 (070 ctlInhabitantHealthRecords, shown in the community window)
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('0630', '0000001', '居民健康档案', 'CommunitySystem_Main.dll', 'jalmeDor.CommunitySystem.frmCommunitySystem_Main', 'm_mthShowModule(CommunityModule_HealthRecord.dll,jalmeDor.CommunityModule.ctlInhabitantHealthRecords)', 0, 0, 1, 30, 1, '0600', 0, '居民健康档案')
on conflict do nothing;

insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
values
    ('0000001', '0630', '0000001')
on conflict do nothing;

-- 临床路径执行 (088 Cp.Opr.Gui): 临床路径管理, 医嘱分类维护, 临床路径统计报表
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('1474', '0000001', '临床路径管理', 'Cp.Opr.Gui.dll', 'jalmeDor.Cp.Opr.Gui.frmCpManager', 'Show', 0, 0, 1, 4, 1, '1470', 0, '按病区床位查看病人路径: 入径、生成医嘱、变异、护理/诊疗记录、退出路径、下一阶段'),
    ('1475', '0000001', '临床路径医嘱分类', 'Cp.Opr.Gui.dll', 'jalmeDor.Cp.Opr.Gui.frmOrderClass', 'Show', 0, 0, 1, 5, 1, '1470', 0, '临床路径医嘱分类维护'),
    ('1476', '0000001', '临床路径平均住院日统计', 'Cp.Opr.Gui.dll', 'jalmeDor.Cp.Opr.Gui.frmRptCpAvg_day', 'Show', 0, 0, 1, 6, 1, '1470', 0, '临床路径统计报表'),
    ('1477', '0000001', '临床路径变异统计', 'Cp.Opr.Gui.dll', 'jalmeDor.Cp.Opr.Gui.frmRptCpChange', 'Show', 0, 0, 1, 7, 1, '1470', 0, '临床路径统计报表'),
    ('1478', '0000001', '临床路径费用统计', 'Cp.Opr.Gui.dll', 'jalmeDor.Cp.Opr.Gui.frmRptCpChargedStat', 'Show', 0, 0, 1, 8, 1, '1470', 0, '临床路径统计报表'),
    ('1479', '0000001', '临床路径治愈率统计', 'Cp.Opr.Gui.dll', 'jalmeDor.Cp.Opr.Gui.frmRptCpCureRate', 'Show', 0, 0, 1, 9, 1, '1470', 0, '临床路径统计报表')
on conflict do nothing;

insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
values
    ('0000001', '1474', '0000001'),
    ('0000001', '1475', '0000001'),
    ('0000001', '1476', '0000001'),
    ('0000001', '1477', '0000001'),
    ('0000001', '1478', '0000001'),
    ('0000001', '1479', '0000001')
on conflict do nothing;

-- 088's other report screens
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('1480', '0000001', '临床路径死亡率统计', 'Cp.Opr.Gui.dll', 'jalmeDor.Cp.Opr.Gui.frmRptCpDeathPercent', 'Show', 0, 0, 1, 10, 1, '1470', 0, '临床路径统计报表'),
    ('1481', '0000001', '临床路径退出统计', 'Cp.Opr.Gui.dll', 'jalmeDor.Cp.Opr.Gui.frmRptCpDropOut', 'Show', 0, 0, 1, 11, 1, '1470', 0, '临床路径统计报表'),
    ('1482', '0000001', '临床路径出院并发症统计', 'Cp.Opr.Gui.dll', 'jalmeDor.Cp.Opr.Gui.frmRptCpOutComplication', 'Show', 0, 0, 1, 12, 1, '1470', 0, '临床路径统计报表'),
    ('1483', '0000001', '临床路径出院情况统计', 'Cp.Opr.Gui.dll', 'jalmeDor.Cp.Opr.Gui.frmRptCpOutInfo', 'Show', 0, 0, 1, 13, 1, '1470', 0, '临床路径统计报表'),
    ('1484', '0000001', '单病种月报表', 'Cp.Opr.Gui.dll', 'jalmeDor.Cp.Opr.Gui.frmSingleDiseaseRptMonth', 'Show', 0, 0, 1, 14, 1, '1470', 0, '临床路径统计报表')
on conflict do nothing;

insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
values
    ('0000001', '1480', '0000001'),
    ('0000001', '1481', '0000001'),
    ('0000001', '1482', '0000001'),
    ('0000001', '1483', '0000001'),
    ('0000001', '1484', '0000001')
on conflict do nothing;

-- 电子病历专科护理记录 (124 Emr.Nurse.Special.Gui; middle tier svc/Emr.Nurse.Special.Svc + svc/Emr.Record.Svc)
insert into t_sys_module (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr) values
    ('1570', '0000001', '腹主动脉瘤护理记录单', 'Emr.Nurse.Special.Gui.dll', 'jalmeDor.Emr.Nurse.Special.Gui.frmAbdominalAneurysmRecord', 'Show', 0, 0, 1, 70, 1, '1500', 0, '专科护理记录: 腹主动脉瘤护理记录单'),
    ('1571', '0000001', '肛肠科护理记录单', 'Emr.Nurse.Special.Gui.dll', 'jalmeDor.Emr.Nurse.Special.Gui.frmAnorectalNurseRecord', 'Show', 0, 0, 1, 71, 1, '1500', 0, '专科护理记录: 肛肠科护理记录单'),
    ('1572', '0000001', '呼吸科护理记录单', 'Emr.Nurse.Special.Gui.dll', 'jalmeDor.Emr.Nurse.Special.Gui.frmBreathNurseRecord', 'Show', 0, 0, 1, 72, 1, '1500', 0, '专科护理记录: 呼吸科护理记录单'),
    ('1573', '0000001', '产后患者护理记录单', 'Emr.Nurse.Special.Gui.dll', 'jalmeDor.Emr.Nurse.Special.Gui.frmCHHZNurseRecord', 'Show', 0, 0, 1, 73, 1, '1500', 0, '专科护理记录: 产后患者护理记录单'),
    ('1574', '0000001', '化疗护理', 'Emr.Nurse.Special.Gui.dll', 'jalmeDor.Emr.Nurse.Special.Gui.frmChemotherapyNurse', 'Show', 0, 0, 1, 74, 1, '1500', 0, '专科护理记录: 化疗护理'),
    ('1575', '0000001', '待产护理记录单', 'Emr.Nurse.Special.Gui.dll', 'jalmeDor.Emr.Nurse.Special.Gui.frmDCJLNurseRecord', 'Show', 0, 0, 1, 75, 1, '1500', 0, '专科护理记录: 待产护理记录单'),
    ('1576', '0000001', '内分泌科护理记录', 'Emr.Nurse.Special.Gui.dll', 'jalmeDor.Emr.Nurse.Special.Gui.frmEndocrineDivision', 'Show', 0, 0, 1, 76, 1, '1500', 0, '专科护理记录: 内分泌科护理记录'),
    ('1577', '0000001', '护理记录（五官科）', 'Emr.Nurse.Special.Gui.dll', 'jalmeDor.Emr.Nurse.Special.Gui.frmFacialSecco', 'Show', 0, 0, 1, 77, 1, '1500', 0, '专科护理记录: 护理记录（五官科）'),
    ('1578', '0000001', '胃肠手术护理', 'Emr.Nurse.Special.Gui.dll', 'jalmeDor.Emr.Nurse.Special.Gui.frmGastNurse', 'Show', 0, 0, 1, 78, 1, '1500', 0, '专科护理记录: 胃肠手术护理'),
    ('1579', '0000001', '消化内科护理记录单', 'Emr.Nurse.Special.Gui.dll', 'jalmeDor.Emr.Nurse.Special.Gui.frmGastroenterologyNurseRecord', 'Show', 0, 0, 1, 79, 1, '1500', 0, '专科护理记录: 消化内科护理记录单'),
    ('1580', '0000001', '普通外科护理记录单', 'Emr.Nurse.Special.Gui.dll', 'jalmeDor.Emr.Nurse.Special.Gui.frmGeneralSurgeryNurseRecord', 'Show', 0, 0, 1, 80, 1, '1500', 0, '专科护理记录: 普通外科护理记录单'),
    ('1581', '0000001', '妇科护理记录单', 'Emr.Nurse.Special.Gui.dll', 'jalmeDor.Emr.Nurse.Special.Gui.frmGynecologyNurseRecord', 'Show', 0, 0, 1, 81, 1, '1500', 0, '专科护理记录: 妇科护理记录单'),
    ('1582', '0000001', '护理记录（手外科）', 'Emr.Nurse.Special.Gui.dll', 'jalmeDor.Emr.Nurse.Special.Gui.frmHandSurgery', 'Show', 0, 0, 1, 82, 1, '1500', 0, '专科护理记录: 护理记录（手外科）'),
    ('1583', '0000001', '血液科护理记录单', 'Emr.Nurse.Special.Gui.dll', 'jalmeDor.Emr.Nurse.Special.Gui.frmHematologyDept', 'Show', 0, 0, 1, 83, 1, '1500', 0, '专科护理记录: 血液科护理记录单'),
    ('1584', '0000001', '心血管内科护理记录', 'Emr.Nurse.Special.Gui.dll', 'jalmeDor.Emr.Nurse.Special.Gui.frmHemoptysisRecord', 'Show', 0, 0, 1, 84, 1, '1500', 0, '专科护理记录: 心血管内科护理记录'),
    ('1585', '0000001', '普外科护理记录（乳腺护理记录单）', 'Emr.Nurse.Special.Gui.dll', 'jalmeDor.Emr.Nurse.Special.Gui.frmMsmmaryGlandRecord', 'Show', 0, 0, 1, 85, 1, '1500', 0, '专科护理记录: 普外科护理记录（乳腺护理记录单）'),
    ('1586', '0000001', '护理记录（脑科）', 'Emr.Nurse.Special.Gui.dll', 'jalmeDor.Emr.Nurse.Special.Gui.frmNeurologistRecord', 'Show', 0, 0, 1, 86, 1, '1500', 0, '专科护理记录: 护理记录（脑科）'),
    ('1587', '0000001', '新生儿科护理记录单', 'Emr.Nurse.Special.Gui.dll', 'jalmeDor.Emr.Nurse.Special.Gui.frmNewBabyNurseRecord', 'Show', 0, 0, 1, 87, 1, '1500', 0, '专科护理记录: 新生儿科护理记录单'),
    ('1588', '0000001', '新生婴儿护理记录', 'Emr.Nurse.Special.Gui.dll', 'jalmeDor.Emr.Nurse.Special.Gui.frmNewbornNurseRecord', 'Show', 0, 0, 1, 88, 1, '1500', 0, '专科护理记录: 新生婴儿护理记录'),
    ('1589', '0000001', '耳鼻喉护理记录单', 'Emr.Nurse.Special.Gui.dll', 'jalmeDor.Emr.Nurse.Special.Gui.frmNurseRecord_YX', 'Show', 0, 0, 1, 89, 1, '1500', 0, '专科护理记录: 耳鼻喉护理记录单'),
    ('1590', '0000001', '下肢动脉硬化闭塞护理', 'Emr.Nurse.Special.Gui.dll', 'jalmeDor.Emr.Nurse.Special.Gui.frmObliterans', 'Show', 0, 0, 1, 90, 1, '1500', 0, '专科护理记录: 下肢动脉硬化闭塞护理'),
    ('1591', '0000001', '骨科护理记录单', 'Emr.Nurse.Special.Gui.dll', 'jalmeDor.Emr.Nurse.Special.Gui.frmOrthopedicsNurseRecord', 'Show', 0, 0, 1, 91, 1, '1500', 0, '专科护理记录: 骨科护理记录单'),
    ('1592', '0000001', '儿科护理记录', 'Emr.Nurse.Special.Gui.dll', 'jalmeDor.Emr.Nurse.Special.Gui.frmPaediatricsNurseRecord', 'Show', 0, 0, 1, 92, 1, '1500', 0, '专科护理记录: 儿科护理记录'),
    ('1593', '0000001', '护理记录（肾内科）', 'Emr.Nurse.Special.Gui.dll', 'jalmeDor.Emr.Nurse.Special.Gui.frmRenalMedicine', 'Show', 0, 0, 1, 93, 1, '1500', 0, '专科护理记录: 护理记录（肾内科）'),
    ('1594', '0000001', '神经内外科护理记录单', 'Emr.Nurse.Special.Gui.dll', 'jalmeDor.Emr.Nurse.Special.Gui.frmSJNWKNurseRecord', 'Show', 0, 0, 1, 94, 1, '1500', 0, '专科护理记录: 神经内外科护理记录单'),
    ('1595', '0000001', '护理记录（心胸外科）', 'Emr.Nurse.Special.Gui.dll', 'jalmeDor.Emr.Nurse.Special.Gui.frmThoracicSurgeons', 'Show', 0, 0, 1, 95, 1, '1500', 0, '专科护理记录: 护理记录（心胸外科）'),
    ('1596', '0000001', '甲状腺护理记录单', 'Emr.Nurse.Special.Gui.dll', 'jalmeDor.Emr.Nurse.Special.Gui.frmThyroidRecord', 'Show', 0, 0, 1, 96, 1, '1500', 0, '专科护理记录: 甲状腺护理记录单'),
    ('1597', '0000001', '泌尿外科护理记录单', 'Emr.Nurse.Special.Gui.dll', 'jalmeDor.Emr.Nurse.Special.Gui.frmUrologyNurseRecord', 'Show', 0, 0, 1, 97, 1, '1500', 0, '专科护理记录: 泌尿外科护理记录单'),
    ('1598', '0000001', '静脉曲张护理记录单', 'Emr.Nurse.Special.Gui.dll', 'jalmeDor.Emr.Nurse.Special.Gui.frmVaricosityRecord', 'Show', 0, 0, 1, 98, 1, '1500', 0, '专科护理记录: 静脉曲张护理记录单'),
    ('1599', '0000001', '深静脉血栓护理记录单', 'Emr.Nurse.Special.Gui.dll', 'jalmeDor.Emr.Nurse.Special.Gui.frmVeinRecord', 'Show', 0, 0, 1, 99, 1, '1500', 0, '专科护理记录: 深静脉血栓护理记录单'),
    ('1569', '0000001', '普外科护理记录（动静脉内萎缩）', 'Emr.Nurse.Special.Gui.dll', 'jalmeDor.Emr.Nurse.Special.Gui.frmVesselShrinkRecord', 'Show', 0, 0, 1, 69, 1, '1500', 0, '专科护理记录: 普外科护理记录（动静脉内萎缩）')
on conflict do nothing;
insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr) values
    ('0000001', '1570', '0000001'),
    ('0000001', '1571', '0000001'),
    ('0000001', '1572', '0000001'),
    ('0000001', '1573', '0000001'),
    ('0000001', '1574', '0000001'),
    ('0000001', '1575', '0000001'),
    ('0000001', '1576', '0000001'),
    ('0000001', '1577', '0000001'),
    ('0000001', '1578', '0000001'),
    ('0000001', '1579', '0000001'),
    ('0000001', '1580', '0000001'),
    ('0000001', '1581', '0000001'),
    ('0000001', '1582', '0000001'),
    ('0000001', '1583', '0000001'),
    ('0000001', '1584', '0000001'),
    ('0000001', '1585', '0000001'),
    ('0000001', '1586', '0000001'),
    ('0000001', '1587', '0000001'),
    ('0000001', '1588', '0000001'),
    ('0000001', '1589', '0000001'),
    ('0000001', '1590', '0000001'),
    ('0000001', '1591', '0000001'),
    ('0000001', '1592', '0000001'),
    ('0000001', '1593', '0000001'),
    ('0000001', '1594', '0000001'),
    ('0000001', '1595', '0000001'),
    ('0000001', '1596', '0000001'),
    ('0000001', '1597', '0000001'),
    ('0000001', '1598', '0000001'),
    ('0000001', '1599', '0000001'),
    ('0000001', '1569', '0000001')
on conflict do nothing;

-- menu: 影像 / 超声工作站 (349 Ris.Opr.US.Gui; 272 clsLisInterface also opens frmBultrasoundWorkStation_SZ by name)
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('2340', '0000001', '超声工作站', 'Ris.Opr.US.Gui.dll', 'jalmeDor.Ris.Opr.US.Gui.frmBultrasoundWorkStation_SZ', 'Show', 0, 0, 1, 40, 1, '2300', 0, '超声工作站: 申请/登记/完成列表、图像采集、报告录入/提交/审核/打印'),
    ('2341', '0000001', '超声医师常用设置', 'Ris.Opr.US.Gui.dll', 'jalmeDor.Ris.Opr.US.Gui.frmRisWorkStationDefault', 'Show', 0, 0, 1, 41, 1, '2300', 0, '超声医师默认科室、检查部位、性别、采集模式')
on conflict do nothing;
insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr) values ('0000001', '2340', '0000001') on conflict do nothing;
insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr) values ('0000001', '2341', '0000001') on conflict do nothing;

-- menu: 影像 / 超声工作站(无采集卡) (351 Ris.Opr.US_NoCaptor.Gui)
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('2342', '0000001', '超声工作站(无采集卡)', 'Ris.Opr.US_NoCaptor.Gui.dll', 'jalmeDor.Ris.Opr.US_NoCaptor.Gui.frmBultrasoundWorkStation', 'Show', 0, 0, 1, 42, 1, '2300', 0, '无采集卡超声工作站: 登记、报告、八格图像、心脏测量、打印')
on conflict do nothing;
insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr) values ('0000001', '2342', '0000001') on conflict do nothing;

-- Seed for svc/Ins.GDSBA.Svc (row 1931 医保病案字典对照 only fills its lists once a 病案分类 row exists):
-- 病案分类 names in parmdesc_vchr, codes in parmvalue_vchr, ';'-separated and paired by position (t_ins_gdsba_emrcase.casetype_chr = code).
set search_path = public, oracle, pg_catalog;
insert into t_bse_sysparm (parmcode_chr, hjalririaid_chr, parmvalue_vchr, parmdesc_vchr, status_int)
select 'GDSBACASE', '0000001', '1', '病案首页', 1
 where not exists (select 1 from t_bse_sysparm where parmcode_chr = 'GDSBACASE' and hjalririaid_chr = '0000001');

-- 临床路径中间层的种子行: 只有代码按固定编码读取的一行
set search_path = public, oracle, pg_catalog;
-- 系统设置 1153 (088 clsCtl_CpManager.m_mthInitFrm 以 Convert.ToInt32 读取; 0 = 各阶段都列出病历/护理表单/三测表, 非 0 = 只列当前阶段).
-- 无此行时取值为空串, Convert.ToInt32 抛错, 点选病人即报 "初始化临床路径信息失败"
insert into t_sys_setting (setid_chr, hjalririaid_chr, setstatus_int) values ('1153', '0000001', 0) on conflict do nothing;

-- 部门维护 (027): the hospital's root department is read with its modify date and bed count (clsDeptManageSvc.m_lngGetDeptBuyID
-- converts both), and departments take one of these attributes (科室 and 病区 fill the bed count, 科室 the 摆药 flag).
update t_bse_deptdesc set modify_dat = timestamp '2020-01-01 00:00:00', createdate_dat = timestamp '2020-01-01 00:00:00', stdbed_count_int = 0
 where deptid_chr = '0000001' and hjalririaid_chr = '0000001' and modify_dat is null;
insert into t_bse_deptattribute (id, hjalririaid_chr, name_vchr, code_vchr)
values ('0000001', '0000001', '部门', '01'), ('0000002', '0000001', '科室', '02'), ('0000003', '0000001', '病区', '03')
on conflict do nothing;


-- what the laboratory job needs on day one: a sample type, a check category, an application unit
-- (肝功能二项) with its two check items, an instrument whose item names map to them, and one outpatient application
-- (张三) with its sample, not yet collected, dated the day the database is loaded.
insert into t_aid_lis_sampletype (sample_type_id_chr, hjalririaid_chr, sample_type_desc_vchr, pycode_chr, status_int) values
    ('01', '0000001', '血清', 'XQ', 0) on conflict do nothing;
insert into t_bse_lis_check_category (check_category_id_chr, hjalririaid_chr, check_category_desc_vchr) values
    ('01', '0000001', '生化') on conflict do nothing;
insert into t_aid_lis_apply_unit (apply_unit_id_chr, hjalririaid_chr, apply_unit_name_vchr, py_code_chr, wb_code_chr, sample_type_id_chr) values
    ('0001', '0000001', '肝功能二项', 'GGNEX', '', '01') on conflict do nothing;
insert into t_bse_lis_check_item (check_item_id_chr, hjalririaid_chr, check_item_name_vchr, check_item_english_name_vchr, itemprice_mny,
    check_category_id_chr, unit_vchr, min_val_dec, max_val_dec, ref_value_range_vchr, is_age_related_chr, is_sex_related_chr,
    is_sample_related_chr, is_time_related_chr, is_calculated_chr) values
    ('000001', '0000001', '谷丙转氨酶', 'ALT', 10, '01', 'U/L', 0, 40, '0-40', '0', '0', '0', '0', '0'),
    ('000002', '0000001', '谷草转氨酶', 'AST', 10, '01', 'U/L', 0, 40, '0-40', '0', '0', '0', '0', '0') on conflict do nothing;
insert into t_aid_lis_apply_unit_detail (apply_unit_id_chr, check_item_id_chr, hjalririaid_chr, print_seq_int, is_print_chr) values
    ('0001', '000001', '0000001', 1, '1'), ('0001', '000002', '0000001', 2, '1') on conflict do nothing;
insert into t_bse_lis_device (deviceid_chr, hjalririaid_chr, device_code_vchr, devicename_vchr, deptid_chr, isdatatrans_int, checktypeid_chr, comno_chr) values
    ('LX7860', '0000001', '01', '生化分析仪 LX-7860', '0000001', 1, '01', '') on conflict do nothing;
insert into t_bse_lis_device_check_item (deviceid_chr, check_item_id_chr, hjalririaid_chr, device_check_item_name_vchr) values
    ('LX7860', '000001', '0000001', 'ALT'), ('LX7860', '000002', '0000001', 'AST') on conflict do nothing;
insert into lis_check_appunit (deviceid_chr, apply_unit_id_chr, hjalririaid_chr, isdefault_chr) values
    ('LX7860', '0001', '0000001', '1') on conflict do nothing;
insert into t_opr_lis_application (application_id_chr, hjalririaid_chr, operator_id_chr, oringin_dat, form_no_chr, emergency_int,
    check_content_vchr, charge_info_vchr, sample_type_id_chr, pstatus_int, execdeptid, charge_status_int) values
    ('000000000000000001', '0000001', '0000001', localtimestamp, '1', 0, '肝功能二项', '肝功能二项', '01', 1, '0000001', 1) on conflict do nothing;
insert into t_opr_lis_sample (sample_id_chr, hjalririaid_chr, operator_id_chr, sample_type_id_chr, appl_dat, appl_empid_chr, appl_deptid_chr,
    patientid_chr, patientcardid_chr, patient_name_vchr, sex_chr, age_chr, patient_type_chr, birthday_dat, check_content_vchr,
    charge_info_vchr, status_int, execdeptid) values
    ('0000000001', '0000001', '0000001', '01', localtimestamp, '0000001', '0000001', '0000000001', '0000000001', '张三', '男', '45岁', '2',
    date '1981-05-01', '肝功能二项', '肝功能二项', 1, '0000001') on conflict do nothing;
insert into t_opr_lis_app_sample_relation (application_id_chr, sample_id_chr, hjalririaid_chr) values
    ('000000000000000001', '0000000001', '0000001') on conflict do nothing;
insert into t_opr_lis_app_apply_unit (application_id_chr, apply_unit_id_chr, hjalririaid_chr) values
    ('000000000000000001', '0001', '0000001') on conflict do nothing;
insert into t_opr_lis_app_check_item (application_id_chr, apply_unit_id_chr, check_item_id_chr, hjalririaid_chr, unit_print_seq_int,
    item_print_seq_int, is_print_chr, itemprice_mny) values
    ('000000000000000001', '0001', '000001', '0000001', 1, 1, '1', 10),
    ('000000000000000001', '0001', '000002', '0000001', 1, 2, '1', 10) on conflict do nothing;
insert into t_opr_lis_app_report (application_id_chr, report_group_id_chr, hjalririaid_chr, operator_id_chr, status_int, report_print_chr) values
    ('000000000000000001', '0', '0000001', '0000001', 1, 0) on conflict do nothing;
select setval('seq_lis_applicationid', greatest(nextval('seq_lis_applicationid'), 100));
select setval('seq_lis_sampleid', greatest(nextval('seq_lis_sampleid'), 100));

-- 住院基础 (220, 218): 心内科与心内科病区, 病区三张空床, 一位门诊申请入院的病人 (申请日为装库当日, 住院预约管理按当日查询)
insert into t_bse_deptdesc (deptid_chr, hjalririaid_chr, deptname_vchr, pycode_chr, code_vchr, usercode_vchr, category_int, attributeid, parentid,
    inpatientoroutpatient_int, expertdeptflag_int, putmed_int, status_int, stdbed_count_int)
values
    ('0000391', '0000001', '心内科', 'XNK', '391', '391', 0, '0000002', '0000001', 1, 0, 0, 1, 3),
    ('0000392', '0000001', '心内科病区', 'XNKBQ', '392', '392', 0, '0000003', '0000001', 1, 0, 0, 1, 3)
on conflict do nothing;
insert into t_bse_nurseunit_dept_ref (nurseunitid_chr, deptid_chr, hjalririaid_chr) values ('0000392', '0000391', '0000001') on conflict do nothing;
insert into t_bse_bed (bedid_chr, hjalririaid_chr, areaid_chr, nurseunitid_vchr, defaultdeptid_vchr, code_chr, bed_no, status_int, sex_int, category_int, rate_mny,
    airrate_mny, airchargeflg_int, creatorid_chr, creat_dat)
select v.bedid, '0000001', null, '0000392', '0000391', v.code, v.no, 1, 3, 1, 30, 0, 0, '0000001', timestamp '2020-01-01 00:00:00'
  from (values ('0000391', '01', 1), ('0000392', '02', 2), ('0000393', '03', 3)) v(bedid, code, no)
 where not exists (select 1 from t_bse_bed b where b.bedid_chr = v.bedid and b.hjalririaid_chr = '0000001');
insert into t_bse_patient (patientid_chr, hjalririaid_chr, lastname_vchr, sex_chr, birth_dat, idcard_chr, homephone_vchr, status_int)
values ('0000039001', '0000001', '李四', '男', date '1970-03-05', '110101197003050011', '13800000391', 1)
on conflict do nothing;
insert into t_opr_inhjalririaapply (applyid_chr, hjalririaid_chr, patientid_chr, patientcard_chr, inhjalririadeptid_chr, deptname_vchr,
    opdoctorid_chr, opdoctorname_vhcr, opdiag_vchr, illness_int, apply_dat, registerflag_int, isurgent_int, isbedless_int, comfirm_int)
values ('00000000000000000391', '0000001', '0000039001', '0000039001', '0000391', '心内科', '0000001', '系统管理员', '社区获得性肺炎', 1,
    localtimestamp(0), 0, 0, 0, 0)
on conflict do nothing;

select setval('seq_bse_bed', greatest(nextval('seq_bse_bed'), 1000));
select setval('seq_inhjalririaapply', greatest(nextval('seq_inhjalririaapply'), 1000));
select setval('seq_patientidxid', greatest(nextval('seq_patientidxid'), 1000));

-- 收费执行科室分组: a new department takes the next group number (max + 1), so the hospital's root department holds the first.
insert into t_bse_chargecatexecdept (groupid_chr, deptid_chr, hjalririaid_chr)
select '0001', '0000001', '0000001'
 where not exists (select 1 from t_bse_chargecatexecdept where groupid_chr = '0001');

-- 药库药房 (262 药品别名): 一种西药 (类型 1), 它的收费项目和通用名别名; 别名界面的药品列表由已有别名的药品组成
insert into t_bse_medicine (medicineid_chr, hjalririaid_chr, medicinename_vchr, medicinetypeid_chr, pycode_chr, wbcode_chr, medspec_vchr,
    productorid_chr, opunit_chr, ipunit_chr, packqty_dec, dosage_dec, dosageunit_chr, ifstop_int, deleted_int)
values ('M043000001', '0000001', '阿莫西林胶囊', '1', 'AMXLJN', 'BAAE', '0.25g*24粒', '广州白云山制药', '盒', '粒', 24, 0.25, 'g', 0, 0)
on conflict do nothing;
insert into t_bse_chargeitem (itemid_chr, hjalririaid_chr, itemname_vchr, itemcode_vchr, itemsrcid_vchr, itemsrctype_int, itemspec_vchr,
    itemunit_chr, itemopunit_chr, itemipunit_chr, itemprice_mny, packqty_dec, ifstop_int, deleted_int, itempycode_chr)
values ('I043000001', '0000001', '阿莫西林胶囊', 'Y043001', 'M043000001', 1, '0.25g*24粒', '盒', '盒', '粒', 12.5, 24, 0, 0, 'AMXLJN')
on conflict do nothing;
insert into t_bse_itemalias_drug (itemid_chr, hjalririaid_chr, itemcode_vchr, itemname_vchr, pycode_vchr, wbcode_vchr, usercode_vchr,
    flag_int, status_int, aliasflag_int, productorid_chr, printname_vchr, printflag_int, deleted_int)
select 'I043000001', '0000001', 'Y043001', '阿莫西林胶囊', 'AMXLJN', 'BAAE', 'Y043001', 1, 1, 2, '广州白云山制药', null, 0, 0
 where not exists (select 1 from t_bse_itemalias_drug where itemid_chr = 'I043000001' and itemname_vchr = '阿莫西林胶囊');

-- what the ward's order jobs need on a new installation: a clinical department with its ward and the ward
-- pharmacy (medicine store 0003, which 住院药房摆药 row 1760 opens), one bed with a patient in it under the administrator as doctor,
-- the order categories and the special-category setting that execution reads (西药 medicine, 检验 lab, 护理 nursing, 膳食 diet),
-- a frequency, a usage (with its dispensing usage group), and one medicine order item with its charge item and stock.
insert into t_bse_deptdesc (deptid_chr, hjalririaid_chr, deptname_vchr, shortno_chr, code_vchr, pycode_chr, parentid, status_int, category_int, attributeid, inpatientoroutpatient_int)
values ('0000101', '0000001', '内科', '0000101', '101', 'NK', '0000001', 1, 0, '0000002', 1),
       ('0000102', '0000001', '内科病区', '0000102', '102', 'NKBQ', '0000001', 1, 0, '0000003', 1),
       ('0000103', '0000001', '住院药房', '0000103', '103', 'ZYYF', '0000001', 1, 0, '0000001', 1)
on conflict do nothing;
insert into t_bse_medstore (medstoreid_chr, hjalririaid_chr, medstorename_vchr, deptid_chr) values ('0003', '0000001', '住院药房', '0000103') on conflict do nothing;
insert into t_bse_patient (patientid_chr, hjalririaid_chr, lastname_vchr, sex_chr, birth_dat, inpatientid_chr, status_int)
values ('0000000101', '0000001', '张三', '男', timestamp '1970-05-01 00:00:00', '2020000101', 1) on conflict do nothing;
insert into t_bse_bed (bedid_chr, hjalririaid_chr, areaid_chr, code_chr, bed_no, status_int, bihregisterid_chr)
select '0000101', '0000001', '0000102', '01', 1, 2, '000000000101'
 where not exists (select 1 from t_bse_bed where bedid_chr = '0000101' and hjalririaid_chr = '0000001');
insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, patientid_chr, inpatientid_chr, inpatient_dat, status_int, pstatus_int, deptid_chr, areaid_chr, bedid_chr, casedoctor_chr, inpatientcount_int, diagnose_vchr)
select '000000000101', '0000001', '0000000101', '2020000101', timestamp '2020-01-01 09:00:00', 1, 1, '0000101', '0000102', '0000101', '0000001', 1, '肺炎'
 where not exists (select 1 from t_opr_bih_register where registerid_chr = '000000000101' and hjalririaid_chr = '0000001');
insert into t_aid_bih_ordercate (ordercateid_chr, hjalririaid_chr, name_chr, orderseq_int)
values ('0000001', '0000001', '西药', 1), ('0000002', '0000001', '检验', 2), ('0000003', '0000001', '护理', 3), ('0000004', '0000001', '膳食', 4), ('0000005', '0000001', '治疗', 5)
on conflict do nothing;
insert into t_aid_recipefreq (freqid_chr, hjalririaid_chr, freqname_chr, usercode_chr, times_int, days_int)
values ('0001', '0000001', '每日一次', 'qd', 1, 1), ('0002', '0000001', '每日三次', 'tid', 3, 1), ('0009', '0000001', '不执行', 'st0', 1, 1)
on conflict do nothing;
insert into t_bse_usagetype (usageid_chr, hjalririaid_chr, usagename_vchr, usercode_chr, pycode_vchr) values ('0001', '0000001', '口服', 'po', 'KF') on conflict do nothing;
insert into t_bse_orderexectypeusage (seriesid_int, usageid_chr, hjalririaid_chr, orderexecname_vchr) values (1, '0001', '0000001', '口服') on conflict do nothing;
insert into t_bse_bih_specordercate (hjalririaid_chr, ordercateid_medicine_chr, mid_medicine_chr, ordercateid_lis_chr, nursecate, eatdiccate, confreqid_chr, freqid_chr, usageid_chr)
values ('0000001', '0000001', '0000001', '0000002', '0000003', '0000004', '0009', '0001', '0001') on conflict do nothing;
insert into t_bse_medicine (medicineid_chr, hjalririaid_chr, medicinename_vchr, medspec_vchr, dosage_dec, dosageunit_chr, ipunit_chr, opunit_chr, packqty_dec, ipchargeflg_int, usageid_chr, pycode_chr, medicinetypeid_chr, ifstop_int)
values ('0000101', '0000001', '阿莫西林胶囊', '0.25g*24粒', 0.25, 'g', '粒', '盒', 24, 0, '0001', 'AMXLJN', '1', 0) on conflict do nothing;
insert into t_bse_chargeitem (itemid_chr, hjalririaid_chr, itemname_vchr, itemcode_vchr, itemsrcid_vchr, itemsrctype_int, itemspec_vchr, itemunit_chr, itemipunit_chr, itemprice_mny, packqty_dec, dosage_dec, dosageunit_chr, ipchargeflg_int, ifstop_int, itempycode_chr, usageid_chr, freqid_chr)
values ('0000101', '0000001', '阿莫西林胶囊', '101', '0000101', 1, '0.25g*24粒', '粒', '粒', 0.5, 24, 0.25, 'g', 0, 0, 'AMXLJN', '0001', '0002') on conflict do nothing;
insert into t_bse_bih_orderdic (orderdicid_chr, hjalririaid_chr, name_chr, usercode_chr, pycode_chr, ordercateid_chr, itemid_chr, status_int, deleted_int)
values ('0000101', '0000001', '阿莫西林胶囊', '101', 'AMXLJN', '0000001', '0000101', 1, 0) on conflict do nothing;
insert into t_bse_bih_orderdic_execdept (hjalririaid_chr, orderdicid_chr, execdeptid_chr, flag_int)
select '0000001', '0000101', '0000103', 0
 where not exists (select 1 from t_bse_bih_orderdic_execdept where orderdicid_chr = '0000101' and hjalririaid_chr = '0000001');
insert into t_ds_storage_detail (seriesid_int, hjalririaid_chr, drugstoreid_chr, medicineid_chr, ipavailablegross_num, canprovide_int, status)
values (101, '0000001', '0000103', '0000101', 1000, 1, 1) on conflict do nothing;

-- 影像 (318 登记, 316 诊断工作站): check types (316 reads CT '0000' and DR '0003' numbers by these IDs), their parts, one room each,
-- and the 影像审核 role the workstation's audit asks of the auditing doctor (given to admin)
insert into t_bse_pacs_check_category (category_id_chr, hjalririaid_chr, category_name_vchr, order_no_name_vchr)
values ('0000', '0000001', 'CT', 'CT'), ('0003', '0000001', 'DR', 'DR') on conflict do nothing;
insert into t_bse_pacs_check_part (part_id_chr, part_name_vchr, category_id_chr, hjalririaid_chr, part_id, category_id)
values ('P0001', '胸部正位', '0003', '0000001', 'P0001', '0003'), ('P0002', '头颅平扫', '0000', '0000001', 'P0002', '0000') on conflict do nothing;
insert into t_bse_pacs_machine (machine_id_chr, hjalririaid_chr, machine_name_vhar, machine_applytype_id, category_id_chr, short_name_chr, ae_title_chr, orderbyid)
values ('M001', '0000001', 'DR机房一', '0003', '0003', 'DR1', 'DR01', 1), ('M002', '0000001', 'CT机房一', '0000', '0000', 'CT1', 'CT01', 2) on conflict do nothing;
insert into t_sys_role (roleid_chr, hjalririaid_chr, name_vchr, desc_vchr) values ('0000042', '0000001', '影像审核', '影像报告审核') on conflict do nothing;
insert into t_sys_emprolemap (mapid_chr, hjalririaid_chr, empid_chr, roleid_chr) values ('0000042', '0000001', '0000001', '0000042') on conflict do nothing;

-- 员工管理 (027) fills its sex, marital status, education and technical rank lists from these dictionaries (t_aid_dict kinds 10, 5, 29, 21);
-- an employee's technical level is the rank's define code.
insert into t_aid_dict (dictseqid_chr, hjalririaid_chr, dictkind_chr, dictid_chr, dictname_vchr, pycode_chr, wbcode_chr, dictdefinecode_vchr)
values
    ('1001', '0000001', '10', '1', '男', 'N', 'L', '1'), ('1002', '0000001', '10', '2', '女', 'N', 'V', '2'),
    ('0501', '0000001', '5', '1', '未婚', 'WH', 'FV', '1'), ('0502', '0000001', '5', '2', '已婚', 'YH', 'NV', '2'),
    ('2901', '0000001', '29', '1', '本科', 'BK', 'SO', '1'), ('2902', '0000001', '29', '2', '硕士研究生', 'SSYJS', 'DFDP', '2'),
    ('2101', '0000001', '21', '1', '主任医师', 'ZRYS', 'YWAJ', '11'), ('2102', '0000001', '21', '2', '主治医师', 'ZZYS', 'YIAJ', '13'),
    ('2103', '0000001', '21', '3', '医师', 'YS', 'AJ', '14'), ('2104', '0000001', '21', '4', '护士', 'HS', 'RF', '24')
on conflict do nothing;

-- 药库药房字典: 药品类型 (别名界面按 5010 缺省取类型 1,2,3), 剂型, 一个西药库和它的库存, 药库管理与主管院长角色
insert into t_aid_medicinetype (medicinetypeid_chr, hjalririaid_chr, medicinetypename_vchr)
values ('1', '0000001', '西药'), ('2', '0000001', '中成药'), ('3', '0000001', '中草药')
on conflict do nothing;
insert into t_aid_medicinepreptype (medicinepreptype_chr, hjalririaid_chr, medicinepreptypename_vchr, flaga_int, pieceflag_int)
values ('01', '0000001', '片剂', 0, 1), ('02', '0000001', '胶囊', 0, 1), ('03', '0000001', '注射剂', 1, 0)
on conflict do nothing;
update t_bse_medicine set unitprice_mny = 12.5, tradeprice_mny = 10, opchargeflg_int = 0, ipchargeflg_int = 1, assistcode_chr = 'Y043001'
 where medicineid_chr = 'M043000001' and hjalririaid_chr = '0000001' and unitprice_mny is null;
insert into t_ms_medicinestoreroomset (medicineroomid, hjalririaid_chr, medicineroomname) values ('0043', '0000001', '西药库') on conflict do nothing;
insert into t_ms_storage_detail (seriesid_int, hjalririaid_chr, storageid_chr, medicineid_chr, medicinename_vchr, medspec_vchr, instoragedate_dat,
    instoragegross_int, iprealgross_int, realgross_int, status, canprovide, instorageid_vchr, lotno_vchr, validperiod_dat, opunit_vchr, retailprice_int, callprice_int)
values (4300001, '0000001', '0043', 'M043000001', '阿莫西林胶囊', '0.25g*24粒', timestamp '2026-01-05 09:00:00', 200, 4800, 200, 1, 1,
    'RK043000001', 'L20260101', timestamp '2028-01-01 00:00:00', '盒', 12.5, 10)
on conflict do nothing;
insert into t_sys_role (roleid_chr, hjalririaid_chr, name_vchr, desc_vchr)
values ('0000043', '0000001', '药库管理', '药库入库、盘点、平账'), ('0000044', '0000001', '主管院长', '药库单据审批')
on conflict do nothing;
insert into t_sys_emprolemap (mapid_chr, hjalririaid_chr, empid_chr, roleid_chr)
select v.mapid, '0000001', '0000001', v.roleid from (values ('0000043', '0000043'), ('0000044', '0000044')) v(mapid, roleid)
 where not exists (select 1 from t_sys_emprolemap m where m.empid_chr = '0000001' and m.roleid_chr = v.roleid);

-- the nurse's order check (医嘱核对, 233 frmOrderNurseConfirm; the home navigation's 医嘱核对 button opens this class) and the
-- ward's automatic order execution (自动执行医嘱, 233 frmAutoExeOrder: at its two set times it executes the checked orders of every ward).
-- The administrator belongs to the ward 内科病区; execution reads settings 1076 (1: a medicine order's charges are active as it is
-- executed) and 1127 (0: no infusion-usage charge split), which it parses as numbers.
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('1762', '0000001', '医嘱核对', 'Ipd.Nurse.Gui.dll', 'jalmeDor.Ipd.Nurse.Gui.frmOrderNurseConfirm', 'Show', 0, 0, 1, 62, 1, '1700', 0, '护士审核、退回医生提交的医嘱'),
    ('1763', '0000001', '自动执行医嘱', 'Ipd.Nurse.Gui.dll', 'jalmeDor.Ipd.Nurse.Gui.frmAutoExeOrder', 'Show', 0, 0, 1, 63, 1, '1700', 0, '定时执行各病区已审核的医嘱')
on conflict do nothing;
insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
values ('0000001', '1762', '0000001'), ('0000001', '1763', '0000001')
on conflict do nothing;
insert into t_bse_deptemp (empid_chr, deptid_chr, hjalririaid_chr, default_inpatient_dept_int)
select '0000001', '0000102', '0000001', 1
 where not exists (select 1 from t_bse_deptemp where empid_chr = '0000001' and deptid_chr = '0000102' and hjalririaid_chr = '0000001');
insert into t_sys_setting (setid_chr, hjalririaid_chr, setstatus_int) values ('1076', '0000001', 1), ('1127', '0000001', 0) on conflict do nothing;

-- 员工管理 (027): adding or removing an employee's roles needs the role named 维护员工隶属角色 (clsCtl_Employee.m_mthCheckCanAccess); the administrator holds it.
insert into t_sys_role (roleid_chr, hjalririaid_chr, name_vchr, desc_vchr)
values ('0000033', '0000001', '维护员工隶属角色', '可为员工增删角色')
on conflict do nothing;
insert into t_sys_emprolemap (mapid_chr, hjalririaid_chr, empid_chr, roleid_chr)
values ('0000033', '0000001', '0000001', '0000033')
on conflict do nothing;

-- 药房 (268 药房药品进销存报表): 门诊西药房(所属科室 0000431), 它的阿莫西林库存 48 盒, 台账里发药 3 盒(出账)与退药 1 盒(入账), 菜单行 2002
insert into t_bse_deptdesc (deptid_chr, hjalririaid_chr, deptname_vchr, pycode_chr, code_vchr, usercode_vchr, category_int, attributeid, parentid,
    inpatientoroutpatient_int, expertdeptflag_int, putmed_int, status_int)
values ('0000431', '0000001', '门诊西药房', 'MZXYF', '431', '431', 1, '0000002', '0000001', 0, 0, 0, 1)
on conflict do nothing;
insert into t_bse_medstore (medstoreid_chr, hjalririaid_chr, medstorename_vchr, deptid_chr, medstoretype_int, medicnetype_int, urgence_int)
values ('0043', '0000001', '门诊西药房', '0000431', 1, 1, 0)
on conflict do nothing;
insert into t_ds_storage_detail (seriesid_int, hjalririaid_chr, drugstoreid_chr, medicineid_chr, medicinename_vchr, medspec_vchr, productorid_chr,
    lotno_vchr, validperiod_dat, opunit_chr, ipunit_chr, oprealgross_int, iprealgross_int, opavailablegross_num, ipavailablegross_num,
    opretailprice_int, ipretailprice_int, canprovide_int, status)
values (4300001, '0000001', '0000431', 'M043000001', '阿莫西林胶囊', '0.25g*24粒', '广州白云山制药', 'L20260101', timestamp '2028-01-01 00:00:00',
    '盒', '粒', 48, 1152, 48, 1152, 12.5, 0.5208, 1, 1)
on conflict do nothing;
insert into t_ds_recipeaccount_detail (seriesid_int, hjalririaid_chr, medicineid_chr, medicinename_vchr, medicinetypeid_chr, medspec_vchr, drugstoreid_int,
    lotno_vchr, ipretailprice_int, opretailprice_int, ipunit_chr, ipamount_int, opamount_int, opunit_chr, type_int, state_int, isend_int,
    operatedate_dat, outpatrecipeid_chr, medseriesid_int, operatorid_chr, deptid_chr)
values (4300001, '0000001', 'M043000001', '阿莫西林胶囊', '1', '0.25g*24粒', '0000431', 'L20260101', 0.5208, 12.5, '粒', 72, 3, '盒', 2, 1, 0,
        timestamp '2026-01-10 10:00:00', 'R043000001', 4300001, '0000001', '0000391'),
       (4300002, '0000001', 'M043000001', '阿莫西林胶囊', '1', '0.25g*24粒', '0000431', 'L20260101', 0.5208, 12.5, '粒', 24, 1, '盒', 1, 1, 0,
        timestamp '2026-01-11 10:00:00', 'R043000001', 4300001, '0000001', '0000391')
on conflict do nothing;
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values ('2002', '0000001', '药房药品进销存报表', 'Med.Store.Rpt.Pharmacy.Gui.dll', 'jalmeDor.Med.Store.Rpt.Pharmacy.Gui.frmMedPurchaseSellStock',
        'm_mthShowid(0043)', 0, 0, 1, 2, 1, '2000', 0, '门诊西药房进销存')
on conflict do nothing;
insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr) values ('0000001', '2002', '0000001') on conflict do nothing;

-- the ward pharmacy is the medicine store that 医嘱录入 (228) offers for western medicine and infusions, and the administrator's own choice.
insert into t_bse_bih_storagelistconfig (seq_int, bihstoragetype_int, medstorageid_chr, areaid_chr) values (101, 1, '0003', null), (102, 3, '0003', null) on conflict do nothing;
insert into t_bse_bih_storageusersetting (empid_chr, hjalririaid_chr, wmstorageid_chr, ivdstorageid_chr) values ('0000001', '0000001', '0003', '0003') on conflict do nothing;


-- the default report type: printed by 255's clsUnifyReportPrint on A4
insert into t_aid_lis_report_group (report_group_id_chr, hjalririaid_chr, report_group_name_vchr, print_title_vchr, printdll_vchr, printclass_vchr,
    useddatawindow_chr, isdefault_group_chr, paperwidth_int, paperheight_int, leftmargin_int, rightmargin_int, tolmargin_int, bottommargin_int,
    reporttitlefont_vchr, elmenttitlefont_vchr, elmentfont_vchr, itemtitlefont_vchr, itemfont_vchr) values
    ('0', '0000001', '通用报告', '示范医院检验报告单', 'Lis.Print.Tool.Gui.dll', 'jalmeDor.Lis.Print.Tool.Gui.clsUnifyReportPrint', '0', '1',
    21, 29.7, 1.5, 1.5, 1.5, 1.5, '宋体-16-粗体', '宋体-10-粗体', '宋体-10-常规', '宋体-10-粗体', '宋体-10-常规') on conflict do nothing;

-- 体检 (327 体检报告打印): the report's group summaries need setting 1411 (print department/doctor remarks, off); items and an item
-- group (血常规, 内科), a unit and a work type. No screen of the tree registers examinees or enters their results (the registration and
-- result-entry screens are in no part), so one examinee (李四, 体检号 202612150001) is registered with his results and summaries.
insert into t_sys_setting (setid_chr, hjalririaid_chr, setstatus_int) values ('1411', '0000001', 0) on conflict do nothing;
insert into t_pe_itemgroup (groupcode_chr, hjalririaid_chr, groupname_vchr, deptid_chr) values ('G001', '0000001', '血常规', null), ('G002', '0000001', '内科', null)
on conflict do nothing;
insert into t_pe_item (itemid_chr, hjalririaid_chr, itemcode_vchr, itemname_vchr, itemunit_vchr, resulttype_int, boldflag_chr)
values ('I001', '0000001', '001', '白细胞计数', '10^9/L', 0, '0'), ('I002', '0000001', '002', '血红蛋白', 'g/L', 0, '0'),
       ('I003', '0000001', '003', '心肺听诊', null, 1, '0') on conflict do nothing;
insert into t_pe_enterprise (entcode_chr, hjalririaid_chr, entname_vchr) values ('E001', '0000001', '示范单位') on conflict do nothing;
insert into t_pe_worktype (wtcode_chr, hjalririaid_chr, wtname_vchr) values ('W001', '0000001', '行政') on conflict do nothing;
insert into t_bse_patientcard (patientcardid_chr, hjalririaid_chr, patientid_chr, status_int) values ('0000039001', '0000001', '0000039001', 1) on conflict do nothing;
insert into t_pe_register (regno_chr, hjalririaid_chr, patientid_chr, regstatus_int, regdate_dat, entcode_chr, wtcode_chr, patage_vchr)
values ('202612150001', '0000001', '0000039001', 2, timestamp '2026-12-15 08:00:00', 'E001', 'W001', '56岁') on conflict do nothing;
insert into t_pe_patientitem (regno_chr, itemcode_vchr, hjalririaid_chr) values ('202612150001', 'G001', '0000001'), ('202612150001', 'G002', '0000001')
on conflict do nothing;
insert into t_pe_record (regno_chr, hjalririaid_chr, recordid_int) values ('202612150001', '0000001', 1) on conflict do nothing;
insert into t_pe_record_entry (recordid_int, itemid_chr, hjalririaid_chr, groupcode_chr, result_vchr, reflower_vchr, refupper_vchr, hint_vchr, diporder_int,
  resultdoctid_chr, resultdate_dat)
values (1, 'I001', '0000001', 'G001', '11.2', '4.0', '10.0', 'H', 1, '0000001', timestamp '2026-12-15 10:00:00'),
       (1, 'I002', '0000001', 'G001', '140', '120', '160', null, 2, '0000001', timestamp '2026-12-15 10:00:00'),
       (1, 'I003', '0000001', 'G002', '心肺未见异常', null, null, null, 1, '0000001', timestamp '2026-12-15 10:30:00') on conflict do nothing;
insert into t_pe_summary (regno_chr, itemcode_vchr, hjalririaid_chr, itemrecord_chr) values ('202612150001', 'G001', '0000001', '白细胞计数偏高'),
       ('202612150001', 'G002', '0000001', '未见异常') on conflict do nothing;

-- the administrator is the seeded patient's doctor, so it holds the prescription right that 医嘱录入 (228) requires to enter orders.
update t_bse_employee set hasprescriptionright_chr = '1' where empid_chr = '0000001' and hjalririaid_chr = '0000001' and hasprescriptionright_chr is null;

-- 角色权限管理 (027) lists the roles of the department chosen in its tree: the administrator's roles belong to the hospital's root department.
update t_sys_role set deptid_chr = '0000001' where roleid_chr in ('0000001', '0000033') and hjalririaid_chr = '0000001' and deptid_chr is null;

-- outpatient registration (305): the pay type a new patient gets, and the sex and marital status dictionaries of its entry form
insert into t_bse_patientpaytype (paytypeid_chr, hjalririaid_chr, paytypename_vchr, paytypeno_vchr, payflag_dec, isusing_num) values
  ('0001', '0000001', '自费', '01', 0, 1) on conflict do nothing;
insert into t_aid_dict (dictseqid_chr, hjalririaid_chr, dictkind_chr, dictid_chr, dictname_vchr, pycode_chr, wbcode_chr, dictdefinecode_vchr) values
  ('1001', '0000001', '10', '1', '男', 'n', 'l', '1'),
  ('1002', '0000001', '10', '2', '女', 'n', 'v', '2'),
  ('0501', '0000001', '5', '1', '未婚', 'wh', 'fv', '1'),
  ('0502', '0000001', '5', '2', '已婚', 'yh', 'nv', '2'),
  ('0503', '0000001', '5', '9', '其他', 'qt', 'aw', '9') on conflict do nothing;
-- outpatient registration (305): an outpatient department with the administrator as its doctor, the ordinary register type and its fees
insert into t_bse_deptdesc (deptid_chr, hjalririaid_chr, deptname_vchr, shortno_chr, pycode_chr, category_int, attributeid, inpatientoroutpatient_int, status_int, parentid) values
  ('0000201', '0000001', '门诊内科', '201', 'mznk', 0, '0000002', 0, 1, '0000001') on conflict do nothing;
insert into t_bse_deptemp (empid_chr, deptid_chr, hjalririaid_chr, default_dept_int) values ('0000001', '0000201', '0000001', 0) on conflict do nothing;
insert into t_bse_registertype (registertypeid_chr, hjalririaid_chr, registertypename_vchr, registertypeno_vchr, isusing_num) values
  ('0001', '0000001', '普通', '01', 1) on conflict do nothing;
insert into t_bse_registerchargetype (chargeid_chr, hjalririaid_chr, chargename_chr, isusing_num) values
  ('001', '0000001', '挂号费', 1), ('002', '0000001', '诊金', 1) on conflict do nothing;
insert into t_bse_registerdetail (registertypeid_chr, chargeid_chr, paytypeid_chr, hjalririaid_chr, payment_mny, discount_dec) values
  ('0001', '001', '0001', '0000001', 1.00, 1), ('0001', '002', '0001', '0000001', 5.00, 1) on conflict do nothing;
-- the administrator's outpatient plan in 门诊内科 for the day the database is loaded (registration lists the departments and doctors planned for its date)
insert into t_opr_opdoctorplan (opdrplanid_chr, hjalririaid_chr, plandate_dat, planperiod_chr, starttime_chr, endtime_chr, opdcotor_chr, opdept_chr, registertypeid_chr, maxdiagtimes_int, status_int)
select 'P' || to_char(current_date, 'yyyymmdd') || p.code, '0000001', current_date, p.period, p.starttime, p.endtime, '0000001', '0000201', '0001', 50, 1
  from (values ('A', '上午', '08:00', '12:00'), ('B', '下午', '14:00', '17:30')) as p(code, period, starttime, endtime)
on conflict do nothing;
-- the registration invoice number (登录档案 Main\register\EmpNo): the number the next registration takes; each registration stores the one after it
insert into t_bse_loginfile (moduleid_chr, hjalririaid_chr, name_vchr, value_vchr, parentid_chr, parentpath_vchr) values
  ('100001', '0000001', 'value', '0000001', null, 'Main\register\EmpNo\AnyOne') on conflict do nothing;

-- report names of the seeded check items
update t_bse_lis_check_item set rptno_chr = check_item_name_vchr where rptno_chr is null and check_item_id_chr in ('000001', '000002') and hjalririaid_chr = '0000001';

-- the seeded analyser's instrument class (261, a result-file instrument)
update t_bse_lis_device set data_analysis_dll_vchr = 'Lis.Device.Interface.LX_7860.dll', data_analysis_namespace_vchr = 'jalmeDor.Lis.Device.Interface.clsDataAnalysis_LX_7860'
 where deviceid_chr = 'LX7860' and hjalririaid_chr = '0000001' and data_analysis_dll_vchr is null;

-- 类型字典维护 (027): each dictionary kind has a header row with dictid_chr '0' that names it; the screen's tree lists these kinds.
insert into t_aid_dict (dictseqid_chr, hjalririaid_chr, dictkind_chr, dictid_chr, dictname_vchr, pycode_chr, wbcode_chr)
values
    ('0500', '0000001', '5', '0', '婚姻状况', 'HYZK', 'VLUS'), ('1000', '0000001', '10', '0', '性别', 'XB', 'NK'),
    ('2100', '0000001', '21', '0', '职称', 'ZC', 'BT'), ('2900', '0000001', '29', '0', '学历', 'XL', 'IA')
on conflict do nothing;

-- 体检项目维护 (324) lists items under their department: the seeded items belong to 内科, enabled, received, printed, PE items
update t_pe_item set deptid_chr = '0000101', sex_chr = '0', instflag_chr = '1', recflag_chr = '1', prtflag_chr = '1', peflag_chr = '1',
  commname_vchr = itemname_vchr, disporder_int = to_number(itemcode_vchr)
 where itemid_chr in ('I001', 'I002', 'I003') and hjalririaid_chr = '0000001' and deptid_chr is null;

-- 药房类型 (t_bse_medstore.medstoretype_int: 1 门诊, 2 住院): 住院药房 0003 是住院药房
update t_bse_medstore set medstoretype_int = 2 where medstoreid_chr = '0003' and hjalririaid_chr = '0000001' and medstoretype_int is null;

-- 药物过敏字典维护 (036): the screen enables saving only while its list holds a row, so a new installation starts with one allergy source.
insert into t_aid_dtallergicmed (medcode_vchr, hjalririaid_chr, medname_vchr, pycode_vchr, deleted_int)
values ('0001', '0000001', '青霉素', 'QMS', 0)
on conflict do nothing;

-- 公费医疗报表 (225 rows 1611-1613): 费别 市公费医疗 (系统参数 3045 为报表的费别, ';' 分隔) 与行政区
insert into t_bse_patientpaytype (paytypeid_chr, hjalririaid_chr, paytypename_vchr, paytypeno_vchr) values ('0391', '0000001', '市公费医疗', '0391') on conflict do nothing;
insert into t_bse_sysparm (parmcode_chr, hjalririaid_chr, parmvalue_vchr, status_int, parmdesc_vchr)
values ('3045', '0000001', '0391', 1, '住院公费医疗报表统计的费别(;分隔)') on conflict do nothing;
insert into t_aid_prochargesquota (pcqcode_vchr, pcqname_vchr, quotamoney_dec, flag_int, status_int)
values ('039101', '越秀区', 0, 1, 1), ('039102', '海珠区', 0, 1, 1) on conflict do nothing;

-- 内科病区 is the administrator's default ward (the nursing record screens, 234, preselect it).
update t_bse_deptemp set default_nursing_unit_int = 1 where empid_chr = '0000001' and deptid_chr = '0000102' and hjalririaid_chr = '0000001' and default_nursing_unit_int is null;

update t_bse_deptemp set default_nursing_unit_int = 1 where empid_chr = '0000001' and deptid_chr = '0000102' and hjalririaid_chr = '0000001' and nvl(default_nursing_unit_int, 0) <> 1;

-- an inpatient application (李四, bed 01) for 住院标本采集, not yet collected
insert into t_opr_lis_application (application_id_chr, hjalririaid_chr, operator_id_chr, oringin_dat, form_no_chr, emergency_int,
    check_content_vchr, charge_info_vchr, sample_type_id_chr, pstatus_int, execdeptid, charge_status_int) values
    ('000000000000000002', '0000001', '0000001', localtimestamp, '2', 0, '肝功能二项', '肝功能二项', '01', 1, '0000001', 1) on conflict do nothing;
insert into t_opr_lis_sample (sample_id_chr, hjalririaid_chr, operator_id_chr, sample_type_id_chr, appl_dat, appl_empid_chr, appl_deptid_chr,
    patientid_chr, patientcardid_chr, inpatientid_chr, patient_name_vchr, sex_chr, age_chr, patient_type_chr, bedno_chr, birthday_dat,
    check_content_vchr, charge_info_vchr, status_int, execdeptid) values
    ('0000000002', '0000001', '0000001', '01', localtimestamp, '0000001', '0000001', '0000000002', '0000000002', 'ZY0001', '李四', '女', '60岁',
    '1', '01', date '1966-03-01', '肝功能二项', '肝功能二项', 1, '0000001') on conflict do nothing;
insert into t_opr_lis_app_sample_relation (application_id_chr, sample_id_chr, hjalririaid_chr) values
    ('000000000000000002', '0000000002', '0000001') on conflict do nothing;
insert into t_opr_lis_app_apply_unit (application_id_chr, apply_unit_id_chr, hjalririaid_chr) values
    ('000000000000000002', '0001', '0000001') on conflict do nothing;
insert into t_opr_lis_app_check_item (application_id_chr, apply_unit_id_chr, check_item_id_chr, hjalririaid_chr, unit_print_seq_int,
    item_print_seq_int, is_print_chr, itemprice_mny) values
    ('000000000000000002', '0001', '000001', '0000001', 1, 1, '1', 10),
    ('000000000000000002', '0001', '000002', '0000001', 1, 2, '1', 10) on conflict do nothing;
insert into t_opr_lis_app_report (application_id_chr, report_group_id_chr, hjalririaid_chr, operator_id_chr, status_int, report_print_chr) values
    ('000000000000000002', '0', '0000001', '0000001', 1, 0) on conflict do nothing;

-- 门诊收费 (289 frmOPCharge): the screen's row under 门诊收费, the pay modes the settlement screen offers, and the outpatient
-- invoice (flag 0) and accounting (flag 1) category of the seeded medicine, so that a doctor's recipe for it can be charged.
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('2160', '0000001', '门诊收费', 'Opd.Charge.Gui.dll', 'jalmeDor.Opd.Charge.Gui.frmOPCharge', 'Show', 0, 0, 1, 0, 1, '2150', 0, '门诊病人处方收费、结算、发票')
on conflict do nothing;
insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr) values ('0000001', '2160', '0000001') on conflict do nothing;
insert into t_bse_paytype (paytypeid_vchr, paytype_vchr, status_int) values ('1', '1.现金', 1), ('2', '2.银行卡', 1), ('3', '3.支票', 1) on conflict do nothing;
insert into t_bse_chargeitemextype (typeid_chr, hjalririaid_chr, typename_vchr, flag_int, sortcode_int)
values ('0001', '0000001', '西药费', 0, 1), ('0001', '0000001', '西药费', 1, 1)
on conflict do nothing;
update t_bse_chargeitem set itemopinvtype_chr = '0001', itemopcalctype_chr = '0001'
 where itemid_chr = '0000101' and hjalririaid_chr = '0000001' and itemopinvtype_chr is null;

-- 体检单位 (323) offers the examination series (套餐) to choose for a unit: one series
insert into t_pe_itemseries (sercode_chr, hjalririaid_chr, sername_vchr, classcode_chr, price_dec, discount_dec)
values ('S001', '0000001', '入职体检套餐', '1', 120, 1) on conflict do nothing;

-- 公费医保住院报销明细 (225 row 1614): 它的启动参数为报表 0391 与费别 0391 (m_mthShow(报表, 费别以*分隔)); 报表 0391 的七个费用分组
-- (中药、西药、中成药、检查、治疗、化验、床位, 界面按分组号 001-007 取), 西药含核算分类 0001 西药费
insert into t_aid_rpt_def (rptid_chr, hjalririaid_chr, rptname_chr, flag_int) values ('0391', '0000001', '公费医保住院报销明细', 2) on conflict do nothing;
insert into t_aid_rpt_gop_def (rptid_chr, groupid_chr, hjalririaid_chr, groupname_chr)
values ('0391', '001', '0000001', '中药'), ('0391', '002', '0000001', '西药'), ('0391', '003', '0000001', '中成药'), ('0391', '004', '0000001', '检查费'),
       ('0391', '005', '0000001', '治疗费'), ('0391', '006', '0000001', '化验费'), ('0391', '007', '0000001', '床位费')
on conflict do nothing;
insert into t_aid_rpt_gop_rla (rptid_chr, groupid_chr, typeid_chr, hjalririaid_chr, flag_int) values ('0391', '002', '0001', '0000001', 2) on conflict do nothing;
update t_sys_module set oprname_vchr = 'm_mthShow(0391,0391)' where moduleid_chr = '1614' and hjalririaid_chr = '0000001' and oprname_vchr = 'Show';


-- 手术麻醉 — 麻醉科 and 手术室 (settings 4001/4002 that 004 clsAneEmployeeManager reads), an anaesthetist,
-- two operating rooms.
insert into t_bse_deptdesc (deptid_chr, hjalririaid_chr, deptname_vchr, pycode_chr, status_int, parentid, category_int, attributeid, inpatientoroutpatient_int)
values ('0000301', '0000001', '麻醉科', 'MZK', 1, '0000001', 0, '0000002', 1), ('0000302', '0000001', '手术室', 'SSS', 1, '0000001', 0, '0000001', 1)
on conflict do nothing;
-- a database loaded before these departments had their parent (部门维护 lists a department under its parent)
update t_bse_deptdesc set parentid = '0000001', category_int = coalesce(category_int, 0), attributeid = coalesce(attributeid, decode(deptid_chr, '0000302', '0000001', '0000002')),
       inpatientoroutpatient_int = coalesce(inpatientoroutpatient_int, 1) where deptid_chr in ('0000201', '0000301', '0000302') and hjalririaid_chr = '0000001' and parentid is null;
insert into t_bse_sysparm (parmcode_chr, hjalririaid_chr, parmvalue_vchr, status_int)
values ('4001', '0000001', '0000301', 1), ('4002', '0000001', '0000302', 1)
on conflict do nothing;
insert into t_bse_employee (empid_chr, hjalririaid_chr, empno_chr, lastname_vchr, pycode_chr, psw_chr, technicallevel_chr, status_int, isemployee_int)
values ('0000301', '0000001', 'mz01', '麻醉医生', 'MZYS', '123', '51', 1, 1)
on conflict do nothing;
insert into t_bse_deptemp (empid_chr, deptid_chr, hjalririaid_chr, default_dept_int, default_inpatient_dept_int, default_nursing_unit_int)
values ('0000301', '0000301', '0000001', 1, 0, 0), ('0000001', '0000301', '0000001', 0, 0, 0)
on conflict do nothing;
insert into t_ana_oproom (roomid_chr, hjalririaid_chr, roomname_vchr, machineid_chr, idflag_int, status_int)
values ('01', '0000001', '第一手术间', '127.0.0.1', 0, 1), ('02', '0000001', '第二手术间', '127.0.0.1', 0, 1)
on conflict do nothing;


-- 监护参数 (the anaesthesia record's curves; values come from the monitor, here entered by hand)
insert into t_ana_monitorparam (param_id, hjalririaid_chr, paramchinesedesc, paramenglishdesc, shortdesc, paramcolor, maxscale, minscale, status_int)
values ('HR', '0000001', '心率', 'Heart Rate', 'HR', 'Red', 200, 0, 1),
       ('SPO2', '0000001', '血氧饱和度', 'SpO2', 'SpO2', 'Blue', 100, 0, 1),
       ('NIBPS', '0000001', '无创收缩压', 'NIBP Sys', 'NIBP-S', 'Green', 250, 0, 1),
       ('NIBPD', '0000001', '无创舒张压', 'NIBP Dia', 'NIBP-D', 'Green', 250, 0, 1),
       ('RR', '0000001', '呼吸频率', 'Resp Rate', 'RR', 'Black', 60, 0, 1)
on conflict do nothing;

insert into t_ana_operationdict (operationid_chr, hjalririaid_chr, operationname_vchr, pycode_chr, status_int)
values ('47.09', '0000001', '阑尾切除术', 'LWQCS', 1), ('51.23', '0000001', '腹腔镜下胆囊切除术', 'FQJXDNQCS', 1)
on conflict do nothing;

-- the seeded application unit prints in the default report group
insert into t_aid_lis_report_group_detail (report_group_id_chr, apply_unit_id_chr, hjalririaid_chr, print_seq_int) values
    ('0', '0001', '0000001', 1) on conflict do nothing;

-- 申请单元配置 (036): the request types and device types a new installation assigns to each other.
insert into ar_apply_typelist (typeid, hjalririaid_chr, typetext, orderseq_int, deleted)
values (1, '0000001', '放射检查申请', 1, 0), (2, '0000001', '超声检查申请', 2, 0), (3, '0000001', '心电图检查申请', 3, 0)
on conflict do nothing;
insert into t_ris_modality (modalityname_chr, comment_chr, checktype_chr)
values ('CT', 'CT', ''), ('US', '超声', ''), ('ECG', '心电图', '')
on conflict do nothing;

-- 消息设置 (051): a message type is raised by an event; a new installation has the manual one that 发送消息 uses.
insert into t_mq_msgevent (event_type_int, event_dec_chr) values (1, '手工发送') on conflict do nothing;

insert into t_ana_gascontrol (typeid_chr, hjalririaid_chr, typedesc_vchr, age_low_int, age_high_int, times_int)
values ('01', '0000001', '婴儿', 0, 1, 30), ('02', '0000001', '幼儿', 2, 3, 26), ('03', '0000001', '儿童', 4, 8, 24),
       ('04', '0000001', '少年', 9, 14, 22), ('05', '0000001', '成人', 15, 200, 20)
on conflict do nothing;

-- 体检仪器设备管理/结果文档管理 (322): the instrument types (system parameter 7020, "code::name" joined by "##")
insert into t_bse_sysparm (parmcode_chr, hjalririaid_chr, parmvalue_vchr, status_int, parmdesc_vchr)
values ('7020', '0000001', '01::心电图机##02::骨密度仪##03::肺功能仪', 1, '体检仪器类别') on conflict do nothing;

-- 门诊收费: flag 2 is the outpatient invoice category that the refund screen's invoice read-back joins the items on.
insert into t_bse_chargeitemextype (typeid_chr, hjalririaid_chr, typename_vchr, flag_int, sortcode_int)
values ('0001', '0000001', '西药费', 2, 1)
on conflict do nothing;

-- 体检疾病字典 (326) groups conclusions by category; 体检项目维护 (324) files each new item's 偏高/偏低/异常 conclusions under category '00'
insert into t_pe_diseasecategory (categoryid_vchr, hjalririaid_chr, categoryname_vchr) values ('00', '0000001', '项目异常') on conflict do nothing;

-- one professional group (专业组) for 253's 专业组登录 and the group workload report
insert into t_bse_lis_custom_group (custom_group_id_chr, hjalririaid_chr, cutom_group_name_chr, status_int) values
    ('01', '0000001', '生化组', 0) on conflict do nothing;

-- the outpatient western pharmacy (0043) has a dispensing window, and its 配药 and 发药 windows open from 门诊医生药房
-- (the navigation map's 门诊药房 西药房 button opens the 配药 one)
insert into t_bse_medstorewin (windowid_chr, medstoreid_chr, windowname_vchr, windowtype_int, workstatus_int, hjalririaid_chr) values
  ('0001', '0043', '1号窗口', 0, 1, '0000001') on conflict do nothing;
insert into t_bse_recipetype (type_int, hjalririaid_chr, typename_vchr, r_int, g_int, b_int) values
  (1, '0000001', '普通', 255, 255, 255) on conflict do nothing;
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('2205', '0000001', '西药房配药', 'Opd.Pharmacy.Gui.dll', 'jalmeDor.Opd.Pharmacy.Gui.frmOPMedStoreWin', 'm_mthShow(1,0043)', 0, 0, 1, 5, 1, '2200', 0, '门诊西药房配药窗口'),
    ('2206', '0000001', '西药房发药', 'Opd.Pharmacy.Gui.dll', 'jalmeDor.Opd.Pharmacy.Gui.frmOPMedStoreWin', 'm_mthShow(2,0043)', 0, 0, 1, 6, 1, '2200', 0, '门诊西药房发药窗口')
on conflict do nothing;
insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr) values
    ('0000001', '2205', '0000001'), ('0000001', '2206', '0000001')
on conflict do nothing;

-- 口服 is dispensed as oral medicine; 科室摆药统计 (240, row 1722) opens on the ward pharmacy 0003 for western medicine (type 1),
-- the start parameters its ShowWithParm takes (store, medicine types).
update t_bse_usagetype set putmed_int = 1 where usageid_chr = '0001' and hjalririaid_chr = '0000001' and nvl(putmed_int, 0) = 0;
update t_sys_module set oprname_vchr = 'ShowWithParm(0003,1)' where moduleid_chr = '1722' and hjalririaid_chr = '0000001' and oprname_vchr = 'Show';

-- 居民健康档案 (070, row 0630): setting 2502 = the address pickers' parent codes (province;city;county in t_cs_dict, kind 29 = provinces),
-- the community tree with the current community (t_cs_community.currentcs_int = 1) and its committee
insert into t_bse_sysparm (parmcode_chr, hjalririaid_chr, parmvalue_vchr, status_int, syscode_chr, parmdesc_vchr)
values ('2502', '0000001', '44;4401;440106', 1, '1', '户籍地址默认省;市;区(社区字典编码)') on conflict do nothing;
insert into t_cs_dict (dictseqid_chr, hjalririaid_chr, dictkind_chr, dictcode_vchr, dictname_vchr, pycode_chr, dictdefinecode_vchr, status_int) values
    ('44', '0000001', '29', '44', '广东省', 'GDS', '44', 1),
    ('4401', '0000001', '44', '4401', '广州市', 'GZS', '4401', 1),
    ('440106', '0000001', '4401', '440106', '天河区', 'THQ', '440106', 1),
    ('44010601', '0000001', '440106', '44010601', '天河南街道', 'THNJD', '44010601', 1)
on conflict do nothing;
insert into t_cs_community (communitycode_chr, communityname_vchr, parentcommunity_chr, regionalismcode_vchr, postalcode_chr, status_int,
    seqid_int, communitylevel_int, geographyaddress_vchr, currentcs_int, communityfullname_vchr) values
    ('01', '天河区', '0', '440106', '510630', 1, 1, 1, '广州市天河区', 0, '广州市天河区'),
    ('0101', '天河南街道', '01', '440106001', '510630', 1, 2, 2, '广州市天河区天河南街道', 1, '广州市天河区天河南街道'),
    ('010101', '天河南一居委会', '0101', '440106001001', '510630', 1, 3, 3, '广州市天河区天河南街道天河南一居委会', 0, '广州市天河区天河南街道天河南一居委会')
on conflict do nothing;

-- 中药 (herbal, counted in 服) is an order category of its own: the earlier row named 西药 for it, so 医嘱录入's board showed a western
-- medicine as "0服" without its dosage. 西药 shows its dosage, frequency, usage and quantity on the board (t_aid_bih_ordercate view types).
insert into t_aid_bih_ordercate (ordercateid_chr, hjalririaid_chr, name_chr, orderseq_int) values ('0000006', '0000001', '中药', 6) on conflict do nothing;
update t_bse_bih_specordercate set mid_medicine_chr = '0000006' where hjalririaid_chr = '0000001' and mid_medicine_chr = '0000001';
update t_aid_bih_ordercate set feqviewtype = 1, usageviewtype = 1, dosageviewtype = 1, qtyviewtype_int = 1
 where ordercateid_chr = '0000001' and hjalririaid_chr = '0000001' and dosageviewtype is null;

-- 居民健康档案 (071 m_lngInsertInhabitantRecord): the patient and card number counters it raises, and setting 1716 (18-digit resident codes:
-- the committee's regionalism code + five digits)
insert into t_aid_table_sequence_id (table_name_vchr, col_name_vchr, max_sequence_id_chr)
select 't_bse_patientidx', 'patientid_chr', '5000000000' where not exists (select 1 from t_aid_table_sequence_id where lower(table_name_vchr) = 't_bse_patientidx' and lower(col_name_vchr) = 'patientid_chr');
insert into t_aid_table_sequence_id (table_name_vchr, col_name_vchr, max_sequence_id_chr)
select 't_bse_patientcard', 'patientcardid_chr', '5800000000' where not exists (select 1 from t_aid_table_sequence_id where lower(table_name_vchr) = 't_bse_patientcard' and lower(col_name_vchr) = 'patientcardid_chr');
insert into t_sys_setting (setid_chr, hjalririaid_chr, setstatus_int, moduleid_chr) values ('1716', '0000001', 1, '0017') on conflict do nothing;

insert into t_ana_anamode (modeid_chr, modename_vchr, status_int)
values ('01', '全身麻醉', 1), ('02', '椎管内麻醉', 1), ('03', '神经阻滞麻醉', 1), ('04', '局部麻醉', 1)
on conflict do nothing;

-- EMR editor: one record template (a form with one paragraph and a text block), for the seeded in-ward patient 000000000101.
insert into t_emr_casetemplate (caseid_chr, hjalririaid_chr, casename_vchr, casexaml_txt, casetype_chr, ifconfirm_int, isnewpage_int, ismultiple_int, sortid_int, status_int)
values ('EMRT0001', '0000001', '入院记录', '<FlowDocument xmlns="http://schemas.microsoft.com/winfx/2006/xaml/presentation"><Paragraph>主诉：</Paragraph></FlowDocument>', '1', 0, 1, 0, 1, 1)
on conflict do nothing;

-- 手术器械 (one category with three items)
insert into t_ana_hickeysort (hickeysort_id, hjalririaid_chr, hickeysort_name, hickeysort_pid) values ('01', '0000001', '常规器械', '') on conflict do nothing;
insert into t_ana_hickey (hickey_id, hjalririaid_chr, hickey_name, hickey_key, hickeysort_id)
values ('0001', '0000001', '纱布', 'SB', '01'), ('0002', '0000001', '缝针', 'FZ', '01'), ('0003', '0000001', '止血钳', 'ZXQ', '01')
on conflict do nothing;

-- 社区共享字典的种类 (t_cs_dict 树, 根 dictkind_chr '3'; 070 居民健康档案与 097 慢病报告卡 按种类取): 12 性别, 14 民族, 16 文化程度, 17 职业,
-- 105 最高诊断医院, 113 慢病病种 (其下为诊断或分型)
insert into t_cs_dict (dictseqid_chr, hjalririaid_chr, dictkind_chr, dictcode_vchr, dictname_vchr, pycode_chr, dictdefinecode_vchr, status_int) values
    ('12', '0000001', '3', '12', '性别', 'XB', '12', 1),
    ('1201', '0000001', '12', '1', '男', 'N', '1', 1),
    ('1202', '0000001', '12', '2', '女', 'N', '2', 1),
    ('14', '0000001', '3', '14', '民族', 'MZ', '14', 1),
    ('1401', '0000001', '14', '01', '汉族', 'HZ', '01', 1),
    ('16', '0000001', '3', '16', '文化程度', 'WHCD', '16', 1),
    ('1601', '0000001', '16', '1', '大学', 'DX', '1', 1),
    ('1602', '0000001', '16', '2', '高中', 'GZ', '2', 1),
    ('17', '0000001', '3', '17', '职业', 'ZY', '17', 1),
    ('1701', '0000001', '17', '1', '工人', 'GR', '1', 1),
    ('1702', '0000001', '17', '2', '离退休人员', 'LTXRY', '2', 1),
    ('105', '0000001', '3', '105', '最高诊断医院', 'ZGZDYY', '105', 1),
    ('10501', '0000001', '105', '1', '市级医院', 'SJYY', '1', 1),
    ('10502', '0000001', '105', '2', '区级医院', 'QJYY', '2', 1),
    ('113', '0000001', '3', '113', '慢病病种', 'MBBZ', '113', 1),
    ('11301', '0000001', '113', '1', '高血压', 'GXY', '1', 1),
    ('11302', '0000001', '113', '2', '糖尿病', 'TNB', '2', 1),
    ('1130101', '0000001', '11301', '1', '原发性高血压', 'YFXGXY', '1', 1),
    ('1130201', '0000001', '11302', '1', '2型糖尿病', 'EXTNB', '1', 1)
on conflict do nothing;

-- the seeded items are numeric (result type 0)
update t_bse_lis_check_item set resulttype_chr = '0' where check_item_id_chr in ('000001', '000002') and hjalririaid_chr = '0000001' and resulttype_chr = '1';

-- 床位的类别/性别/状态名称 (t_sys_flg_table; 238 的两个床位查询分别写小写与大写列名)
insert into t_sys_flg_table (tablename_vchr, columnname_vchr, flg_int, flgname_vchr)
select 't_bse_bed', c.col, v.flg, v.name
  from (values ('category_int'), ('CATEGORY_INT')) c(col), (values (1, '普通床位'), (2, '加床')) v(flg, name)
union all
select 't_bse_bed', c.col, v.flg, v.name
  from (values ('sex_int'), ('SEX_INT')) c(col), (values (1, '男'), (2, '女'), (3, '不限')) v(flg, name)
union all
select 't_bse_bed', c.col, v.flg, v.name
  from (values ('status_int'), ('STATUS_INT')) c(col), (values (1, '空床'), (2, '占床'), (3, '预约'), (4, '包床'), (5, '停用')) v(flg, name)
on conflict do nothing;

-- 临床路径管理 (088, row 1474): a bed of 内科病区 with an inpatient of 内科 in it, whom the doctor enters into a pathway and moves through its stages
insert into t_bse_patient (patientid_chr, hjalririaid_chr, lastname_vchr, sex_chr, birth_dat, inpatientid_chr, status_int)
values ('0000000351', '0000001', '李四', '女', timestamp '1965-03-08 00:00:00', '2020000351', 1) on conflict do nothing;
insert into t_bse_bed (bedid_chr, hjalririaid_chr, areaid_chr, nurseunitid_vchr, defaultdeptid_vchr, code_chr, bed_no, status_int, sex_int, category_int, bihregisterid_chr)
select '0000351', '0000001', '0000102', '0000102', '0000101', '02', 2, 2, 3, 1, '000000000351'
 where not exists (select 1 from t_bse_bed where bedid_chr = '0000351' and hjalririaid_chr = '0000001');
insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, patientid_chr, inpatientid_chr, inpatient_dat, status_int, pstatus_int, deptid_chr, areaid_chr, bedid_chr, casedoctor_chr, inpatientcount_int, diagnose_vchr)
select '000000000351', '0000001', '0000000351', '2020000351', timestamp '2020-01-02 09:00:00', 1, 1, '0000101', '0000102', '0000351', '0000001', 1, '急性阑尾炎'
 where not exists (select 1 from t_opr_bih_register where registerid_chr = '000000000351' and hjalririaid_chr = '0000001');

-- the special-category row names no skin-test usage (基础数据初始化's 皮试特定收费用法); 口服 was set there by mistake.
update t_bse_bih_specordercate set usageid_chr = null where hjalririaid_chr = '0000001' and usageid_chr = '0001';

insert into t_opr_bih_registerdetail (registerid_chr, hjalririaid_chr, lastname_vchr, name_vchr, sex_chr, birth_dat)
select '000000000351', '0000001', '李四', '李四', '女', timestamp '1965-03-08 00:00:00'
 where not exists (select 1 from t_opr_bih_registerdetail where registerid_chr = '000000000351');

-- one order execution category (药品) that the ward pharmacy executes, so a department's default place can be set (1711).
insert into t_aid_bih_orderperformcate (ordercateid_chr, hjalririaid_chr, ordercatename_vchr, sort_int) values ('01', '0000001', '药品', 1) on conflict do nothing;
insert into t_aid_bih_ocdeptlist (ordercateid_chr, clacarea_chr, hjalririaid_chr) values ('01', '0000103', '0000001') on conflict do nothing;


-- 超声工作站 (349 frmBultrasoundWorkStation_SZ, 350 m_mthGetBultraSoundApplyList): 申请列表 shows submitted, unexecuted applications of types
-- 3/4 (超声, 腔内超声) from the last 8014 days; 8016/8017 are the unpaid/returned display flags it reads alongside (0: off).
-- One sample application for a new installation: 赵六's abdominal ultrasound, dated the day the database is loaded.
insert into t_sys_setting (setid_chr, hjalririaid_chr, setstatus_int)
values ('8014', '0000001', 3), ('8016', '0000001', 0), ('8017', '0000001', 0)
on conflict do nothing;
insert into ar_common_apply (applyid, applydate, name, sex, age, cardno, diagnose, diagnosepart, doctorname, deleted, typeid, submitted, status_int,
  deptid_chr, hjalririaid_chr)
values ('9000001', current_date, '赵六', '男', '45岁', '0000039002', '腹痛待查', '肝胆脾胰', '系统管理员', 0, '3', 1, 0, null, '0000001')
on conflict do nothing;
insert into t_opr_attachrelation (attarelaid_chr, hjalririaid_chr, sysfrom_int, attachtype_int, sourceitemid_vchr, attachid_vchr, status_int, diagnosepart_vchr)
values ('9000001', '0000001', 1, 1, null, '9000001', 0, '肝胆脾胰')
on conflict do nothing;

-- The sample ultrasound application is charged (attach status 1): with 8016 = 0 the list hides uncharged (status 0) outpatient applications.
update t_opr_attachrelation set status_int = 1 where attarelaid_chr = '9000001' and hjalririaid_chr = '0000001' and status_int = 0;

-- 门诊医生处方 (svc/Opd.Doctor.Svc) -> 门诊收费 -> 门诊药房: the medicine with stock in 门诊西药房 (I043000001 阿莫西林胶囊, lot of
-- M043000001 in 0000431) gets the outpatient invoice and accounting category 西药费 too, so that its recipe can be charged and dispensed.
update t_bse_chargeitem set itemopinvtype_chr = '0001', itemopcalctype_chr = '0001'
 where itemid_chr = 'I043000001' and hjalririaid_chr = '0000001' and itemopinvtype_chr is null;


-- 收费员日结 (291 frmRptOPReckoningEmp): the cashier balances the day's charges; the cashier reports count balanced charges.
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('2178', '0000001', '收费员日结', 'Opd.Charge.Rpt.Gui.dll', 'jalmeDor.Opd.Charge.Rpt.Gui.frmRptOPReckoningEmp', 'Show', 0, 0, 1, 1, 1, '2150', 0, '门诊收费员日结')
on conflict do nothing;
insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr) values ('0000001', '2178', '0000001') on conflict do nothing;

-- EMR record types with a configured print tool (119's clsAssemblyPrintToolCreater creates it by the name set here for the form's class):
-- 患者情绪评估记录单 prints through 122's clsPatientTumEaluationPrintTool.
insert into t_aid_emr_form (formid_int, hjalririaid_chr, formnamespace_vchr, formname_vchr, dllname_vchr, formdesc_vchr, formstate_int, printstate_int)
values (1001, '0000001', 'jalmeDor.Emr.Nurse.Evaluate.Gui', 'frmPatientTumEaluation', 'Emr.Nurse.Evaluate.Gui.dll', '患者情绪评估记录单', 6, 1)
on conflict do nothing;
insert into t_aid_emr_allprintsetting (formid_int, hjalririaid_chr, opraclassname, dllname_vchr, printtoolname, printtooldesc, allprintincludeit, allprintsort, ishorizontal)
select 1001, '0000001', 'frmPatientTumEaluation', 'Emr.Nurse.Evaluate.Gui.dll', 'jalmeDor.Emr.Nurse.Evaluate.Gui.clsPatientTumEaluationPrintTool', '患者情绪评估记录单', 1, 1, 0
 where not exists (select 1 from t_aid_emr_allprintsetting where opraclassname = 'frmPatientTumEaluation' and hjalririaid_chr = '0000001');


-- setting 1023 = 1 turns on 医嘱录入's 作废 button (void an executed order)
insert into t_sys_setting (setid_chr, hjalririaid_chr, setstatus_int) values ('1023', '0000001', 1) on conflict do nothing;

-- The sample ultrasound request's ordering department (内科) and doctor (admin), which the workstation shows as 申请科室/申请医师.
update ar_common_apply set deptid_chr = '0000101', doctorid_chr = '0000001', doctorname = '系统管理员'
 where applyid = '9000001' and hjalririaid_chr = '0000001' and deptid_chr is null;

-- 超声工作站 (349) enables 审核 for a user holding a role whose name contains B超审核 (given to admin)
insert into t_sys_role (roleid_chr, hjalririaid_chr, name_vchr, desc_vchr) values ('0004201', '0000001', 'B超审核', '超声报告审核') on conflict do nothing;
insert into t_sys_emprolemap (mapid_chr, hjalririaid_chr, empid_chr, roleid_chr) values ('0004201', '0000001', '0000001', '0004201') on conflict do nothing;

-- a drug category with two anaesthetics, dosage units and routes for the record's drug dialogs
insert into t_ana_drugcategory (categoryid_chr, hjalririaid_chr, categoryname_vchr, categorytype_vchr) values ('0001', '0000001', '静脉麻醉药', '') on conflict do nothing;
insert into t_ana_drug (drugid_chr, hjalririaid_chr, categoryid_chr, drugname_vchr, englishname_vchr, spec_vchr, unitid_chr, unitname_vchr, usualdosage_vchr, status_int)
values ('0001', '0000001', '0001', '丙泊酚', 'Propofol', '200mg/20ml', '01', 'mg', '100', 1),
       ('0002', '0000001', '0001', '瑞芬太尼', 'Remifentanil', '1mg', '03', 'μg', '50', 1)
on conflict do nothing;
insert into t_ana_bseunit (unitid_chr, hjalririaid_chr, unitname, status_int) values ('01', '0000001', 'mg', 1), ('02', '0000001', 'ml', 1), ('03', '0000001', 'μg', 1) on conflict do nothing;
insert into t_ana_drugroute (routeid_chr, hjalririaid_chr, routename_vchr) values ('01', '0000001', '静脉注射'), ('02', '0000001', '静脉滴注'), ('03', '0000001', '吸入') on conflict do nothing;

-- 门诊药房 (297 frmOPMedStoreWin): the navigation map's 门诊药房 button (044 clsMainFormTool) is enabled only when a menu item's
-- text holds "门诊药房"; the pharmacy window's rows 西药房配药/西药房发药 (2205/2206) go under a menu 门诊药房 of their own.
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('2220', '0000001', '门诊药房', null, null, null, 0, 0, 0, 22, 1, null, 0, '门诊药房')
on conflict do nothing;
insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr) values ('0000001', '2220', '0000001') on conflict do nothing;
update t_sys_module set parentid_chr = '2220' where moduleid_chr in ('2205', '2206') and hjalririaid_chr = '0000001' and parentid_chr = '2200';


-- a nursing order without charge, 病危 (critical condition notice); 医务科医嘱查询 lists the orders of the critically ill
insert into t_bse_bih_orderdic (orderdicid_chr, hjalririaid_chr, name_chr, usercode_chr, pycode_chr, ordercateid_chr, itemid_chr, status_int, deleted_int)
values ('0000102', '0000001', '病危', '102', 'BW', '0000003', null, 1, 0) on conflict do nothing;

-- 东莞医保病案首页上传字典 (178 病案字典对照 1938 列出, 与文书元素对照; 编码为 178 clsMedicalRecordFrontSheet 按编码转换的项)
set search_path = public, oracle, pg_catalog;
insert into t_ins_dgcs_basydic (code_vchr, dec_vchr, casetype_chr)
select v.code, v.name, '' from (values ('XB', '性别'), ('MZ', '民族'), ('HYZK', '婚姻状况'), ('RYTJ', '入院途径'), ('RYKB', '入院科别'),
                                      ('CYKB', '出院科别'), ('ZKKB', '转科科别'), ('YLFFFS', '医疗付费方式')) as v(code, name)
 where not exists (select 1 from t_ins_dgcs_basydic d where d.code_vchr = v.code and d.casetype_chr = '');

-- 居民健康档案 (070): changing a resident's basic information needs the role named 修改居民基本资料 (086 m_blnGetEmploeeRoles); the administrator holds it
insert into t_sys_role (roleid_chr, hjalririaid_chr, name_vchr, desc_vchr) values ('0000035', '0000001', '修改居民基本资料', '社区居民健康档案: 修改居民基本资料') on conflict do nothing;
insert into t_sys_emprolemap (mapid_chr, hjalririaid_chr, empid_chr, roleid_chr) values ('0000035', '0000001', '0000001', '0000035') on conflict do nothing;

-- Units of the EMR record-writing time limits.
insert into t_emr_timelimitunit (unitcode_chr, unitname_vchr, minutes_int) values ('H', '小时', 60), ('D', '天', 1440) on conflict do nothing;

-- 门诊药房: the navigation map's 中药房 button (the drawer's second) opens the outpatient Chinese-medicine pharmacy's 配药 window:
-- 门诊中药房 (dept 0000441, store 0044, type 2 中药) with one window, and its 配药/发药 rows under 门诊药房
insert into t_bse_deptdesc (deptid_chr, hjalririaid_chr, deptname_vchr, pycode_chr, code_vchr, usercode_vchr, category_int, attributeid, parentid,
    inpatientoroutpatient_int, expertdeptflag_int, putmed_int, status_int)
values ('0000441', '0000001', '门诊中药房', 'MZZYF', '441', '441', 1, '0000002', '0000001', 0, 0, 0, 1)
on conflict do nothing;
-- the pharmacies are 辅助 departments (category_int 1), not clinics: 门诊挂号 offers the 临床 (0) outpatient departments
update t_bse_deptdesc set category_int = 1 where deptid_chr in ('0000431', '0000441') and hjalririaid_chr = '0000001' and category_int = 0;
insert into t_bse_medstore (medstoreid_chr, hjalririaid_chr, medstorename_vchr, deptid_chr, medstoretype_int, medicnetype_int, urgence_int)
values ('0044', '0000001', '门诊中药房', '0000441', 2, 2, 0)
on conflict do nothing;
insert into t_bse_medstorewin (windowid_chr, medstoreid_chr, windowname_vchr, windowtype_int, workstatus_int, hjalririaid_chr) values
  ('0002', '0044', '中药1号窗口', 0, 1, '0000001') on conflict do nothing;
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('2207', '0000001', '中药房配药', 'Opd.Pharmacy.Gui.dll', 'jalmeDor.Opd.Pharmacy.Gui.frmOPMedStoreWin', 'm_mthShow(1,0044)', 0, 0, 1, 7, 1, '2220', 0, '门诊中药房配药窗口'),
    ('2208', '0000001', '中药房发药', 'Opd.Pharmacy.Gui.dll', 'jalmeDor.Opd.Pharmacy.Gui.frmOPMedStoreWin', 'm_mthShow(2,0044)', 0, 0, 1, 8, 1, '2220', 0, '门诊中药房发药窗口')
on conflict do nothing;
insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr) values
    ('0000001', '2207', '0000001'), ('0000001', '2208', '0000001')
on conflict do nothing;

-- LIS 质控: a work group, concentration, vendor and method, and one QC batch (lot QC2026, QC sample 9001) of LX-7860 for ALT and AST
insert into t_bse_lis_workgroup (workgroup_seq_int, hjalririaid_chr, workgroup_name_vchr, status_int) values (1, '0000001', '生化组', 1) on conflict do nothing;
insert into t_bse_lis_qc_concentration (concentration_seq_int, hjalririaid_chr, concentration_vchr, status_int) values (1, '0000001', '正常值', 1) on conflict do nothing;
insert into t_bse_lis_vendor (vendor_seq_int, hjalririaid_chr, vendor_id_chr, vendor_name_vchr, pycode_chr) values (1, '0000001', '01', '质控品厂商', 'ZKPCS') on conflict do nothing;
insert into t_bse_lis_check_method (method_seq_int, hjalririaid_chr, method_name_vchr, pycode_chr) values (1, '0000001', '速率法', 'SLF') on conflict do nothing;
insert into t_opr_lis_qc_batch (qcbatch_seq_int, hjalririaid_chr, workgroup_seq_int, deviceid_chr, qcsample_lotno_vchr, qcsample_vendor_vchr,
    begin_dat, end_dat, operator_id_chr, concentration_seq_int, devicesample_id_vchr, status_int) values
    (1, '0000001', 1, 'LX7860', 'QC2026', '质控品厂商', date '2026-01-01', date '2027-12-31', '0000001', 1, '9001', 1) on conflict do nothing;
insert into t_opr_lis_qc_batch_set (qcbatch_seq_int, deviceid_chr, device_check_item_id_chr, hjalririaid_chr, avg_num, sd_num, cv_num,
    resultunit_vchr, checkmethod_name_vchr, qcrules_vchr, sort_num_int, status_int, concentration_seq_int) values
    (1, 'LX7860', '000001', '0000001', 30, 3, 10, 'U/L', '速率法', '1-3s', 1, 1, 1),
    (1, 'LX7860', '000002', '0000001', 35, 3.5, 10, 'U/L', '速率法', '1-3s', 2, 1, 1) on conflict do nothing;
select setval('seq_lis_qc', greatest(100, (select last_value from seq_lis_qc)));

-- 慢病病种 (kind 113) besides 高血压/糖尿病, which 064's 慢病管理 leaves to their own pages
insert into t_cs_dict (dictseqid_chr, hjalririaid_chr, dictkind_chr, dictcode_vchr, dictname_vchr, pycode_chr, dictdefinecode_vchr, status_int) values
    ('11303', '0000001', '113', '3', '冠心病', 'GXB', '3', 1),
    ('11304', '0000001', '113', '4', '慢性阻塞性肺疾病', 'MXZSXFJB', '4', 1),
    ('1130301', '0000001', '11303', '1', '稳定型心绞痛', 'WDXXJT', '1', 1)
on conflict do nothing;


-- 网上退款 (355 Pay/WxRefund) asks for an employee holding the 微信退款 role; the administrator holds it.
insert into t_sys_role (roleid_chr, hjalririaid_chr, name_vchr, desc_vchr) values ('0003801', '0000001', '微信退款', '微信支付订单退款') on conflict do nothing;
insert into t_sys_emprolemap (mapid_chr, hjalririaid_chr, empid_chr, roleid_chr) values ('0003801', '0000001', '0000001', '0003801') on conflict do nothing;

-- 批注设置 (1205): the inpatient first page is listed as signed with the CA key; not required (needsign 0) since no key device is here
insert into t_bse_remarksetting (formid_vchr, hjalririaid_chr, formname_vchr, needsign_int, ismark_int)
values ('frmInHjalririaMainRecord_sz', '0000001', '住院病案首页', 0, 0) on conflict do nothing;

-- 数据关系维护 (1202): one platform group with one function and its field mapping; the platform address points at this machine
insert into t_bse_generalinterface (groupid_chr, functionid_chr, hjalririaid_chr, groupname_vchr, functionname_vchr, datastruct_txt,
    datatype_int, requestmethod_chr, serviceadress_chr, contenttype_chr, servertype_chr)
values ('01', '1001', '0000001', '区域平台', '门诊就诊信息上传', '{"patientid_chr":"patientId","name_vchr":"patientName"}',
    0, 'POST', 'http://127.0.0.1:8080/platform/1001', 'application/json', '0') on conflict do nothing;

-- the record's 补液/输血 dialog lists only the categories named 补液 and 输血; 静注 is the single-drug dialog's default route
insert into t_ana_drugcategory (categoryid_chr, hjalririaid_chr, categoryname_vchr, categorytype_vchr) values ('0002', '0000001', '补液', ''), ('0003', '0000001', '输血', '') on conflict do nothing;
insert into t_ana_drug (drugid_chr, hjalririaid_chr, categoryid_chr, drugname_vchr, englishname_vchr, spec_vchr, unitid_chr, unitname_vchr, usualdosage_vchr, status_int)
values ('0003', '0000001', '0002', '乳酸钠林格注射液', 'Ringer''s Lactate', '500ml', '02', 'ml', '500', 1),
       ('0004', '0000001', '0002', '0.9%氯化钠注射液', 'Normal Saline', '500ml', '02', 'ml', '500', 1),
       ('0005', '0000001', '0003', '悬浮红细胞', 'Red Blood Cells', '1U', '02', 'ml', '200', 1)
on conflict do nothing;
insert into t_ana_drugroute (routeid_chr, hjalririaid_chr, routename_vchr) values ('04', '0000001', '静注') on conflict do nothing;
-- the continuous-drug dialog types 硬外腔, 气管内 or 静滴 by the drug's category and keeps the route's place in this list as its ID
insert into t_ana_drugroute (routeid_chr, hjalririaid_chr, routename_vchr) values ('05', '0000001', '静滴'), ('06', '0000001', '硬外腔'), ('07', '0000001', '气管内') on conflict do nothing;


-- 理疗设备绑定管理 (2501) lists the hospital's physiotherapy devices: one device in 门诊内科 with its bound probe
insert into t_physiotech (physiotechid_chr, hjalririaid_chr, physiotechserial_chr, physiotech_model_id_chr, physiotechname_vchr, place_vchr, deptid_chr, begin_date_dat, manufacturer_vchr)
values ('PT001', '0000001', 'SN-2026-001', 'UT-200', '超声电疗仪', '门诊二楼理疗室', '0000201', date '2026-01-01', '示范厂家') on conflict do nothing;
insert into t_physiotech_bind (physiotechid_chr, hjalririaid_chr, deviceid_chr, device_model, devicename_vchr, deptid_chr, place_vchr, begin_date_dat)
values ('PT001', '0000001', 'PB-01', 'UP-1', '超声探头', '0000201', '门诊二楼理疗室', date '2026-01-01') on conflict do nothing;

-- 药敏学术统计 (1858): 李四's application has a culture result recorded the day the database is loaded (no screen of the tree enters them)
insert into t_opr_lis_bacterial_result (application_id_chr, hjalririaid_chr, seq_int, culture_name_vchr, bacteria_name_vchr, antibiotic_name_vchr, result_vchr) values
    ('000000000000000002', '0000001', 1, '血培养', '大肠埃希菌', '阿莫西林', 'R'),
    ('000000000000000002', '0000001', 2, '血培养', '大肠埃希菌', '头孢曲松', 'S'),
    ('000000000000000002', '0000001', 3, '血培养', '大肠埃希菌', '左氧氟沙星', 'I') on conflict do nothing;

-- 模板维护 (1307): the operation notice form with one template set of admin's (folder 手术>>普外) holding a remark template
insert into gui_info (form_id, form_desc, hjalririaid_chr, id_int, parentid_int)
select 'frmOperationNotification', '手术通知单', '0000001', 1, 0
 where not exists (select 1 from gui_info where form_id = 'frmOperationNotification' and hjalririaid_chr = '0000001');
insert into template_path (fullpath, path_id, order_no)
select '手术', nextval('seq_template_path'), 0 where not exists (select 1 from template_path where fullpath = '手术');
insert into template_path (fullpath, path_id, order_no)
select '手术>>普外', nextval('seq_template_path'), 0 where not exists (select 1 from template_path where fullpath = '手术>>普外');
insert into templateset (set_id, set_name, form_id, employee_id, visiblity_level, start_date, end_date, keyword, keyword_type, keyword_py, order_no, hjalririaid_chr)
values ('S0001', '阑尾炎手术通知', 'frmOperationNotification', '0000001', 0, timestamp '2026-01-01 00:00:00', timestamp '2036-01-01 00:00:00',
        '手术>>普外', '1', '', 0, '0000001') on conflict do nothing;
insert into template_item (template_id, content, contentxml, templateset_id, form_id, control_id, order_no, hjalririaid_chr)
values ('T0001', '术前禁食8小时', null, 'S0001', 'frmOperationNotification', 'm_txtRemark', 0, '0000001') on conflict do nothing;


-- 发票信息上报 (2510): the invoice platform's settings (t_sys_config type QDYY). The platform is not here: its address is this
-- machine, where nothing answers, and each upload reports the failure. The merchant fields and the code maps are the plainest working values.
insert into t_sys_config (type_vchr, code_vchr, hjalririaid_chr, value_vchr, status_int) values
    ('QDYY', 'URL', '0000001', 'http://127.0.0.1:8097/qdyy/invoice', 1),
    ('QDYY', 'mct_category', '0000001', '01', 1),
    ('QDYY', 'mct_name', '0000001', '示范医院', 1),
    ('QDYY', 'mct_sub_name', '0000001', '门诊', 1),
    ('QDYY', 'mct_sin_id', '0000001', '0000001', 1),
    ('QDYY', 'mct_uscc', '0000001', '00000000000000000X', 1),
    ('QDYY', 'msg_sender', '0000001', '0000001', 1),
    ('QDYY', 'msg_ver', '0000001', '1.0', 1),
    ('QDYY', 'msg_sign', '0000001', '', 1),
    ('QDYY', 'PayType_0', '0000001', '1', 1),
    ('QDYY', 'PayType_1', '0000001', '3', 1),
    ('QDYY', 'PayType_2', '0000001', '2', 1),
    ('QDYY', '0001', '0000001', '01', 1)
on conflict do nothing;

-- 麻醉事件 for a new installation (the record's 术中事件(F9) dialog lists them; 麻醉事件定义 0306 edits them): ordinary events
-- (event_flag 0) with a 32x32 and a 16x16 PNG symbol
insert into t_ana_eventimage (event_id, hjalririaid_chr, event_desc, event_flag, event_image, event_image_s, event_typeid, event_id_chr, ismust_int) values
 ('0001', '0000001', '麻醉开始', '0', '\x89504e470d0a1a0a0000000d4948445200000020000000200802000000fc18eda30000025e4944415448c7c5563d4bf350147e524ba56d0a5deae42254a19393ddc42193906408e8e25077173707f127b8394b70513b0add7453d02b184a10412a08ed0f28b6550296f30ef7be4d1b6e3e40a20f9d6ecf799e7b4eeef95088086922932a3b806c12a3cf4fbcbea2dd46a783c100a512aa55acae62650585429c3345c271c8b20808fd5916394e148312f60d7a3deceee2e6c63fa9d550afa35c46bf0fc6f0f2e2ffa569b06d2c2e268ea0d5f2ef6818c418795ed0c6f38831320cdfb2d5925049046c5b38542ae4ba140bd7a54a45b8d8769cc0e4ee8d86e4d661f03c6a34e471cc0874bb3efb789c949d633cf635badd10014d1399497ef7401c3c579a2613701ca11f96f78d0d02e8e8284ac37505c9e4edfa02fcbd9ba6dcb3d7a34c865495969763e2304d511f3302a39150664cee767c4cd92c9d9c10404f4f51028c09aad1684a60929fb0ecafad91aed3704885021d1cc47c89e92c8966d76e8b5acde524c5f8f686c747ececa058c4e6262e2fa37a4f2e875acde714029d0e00d4eb729ff373a82a4c1300b6b6f0fe8e8787280dcec33985c0600000e5b2dce1e20296251aa7ae239f8f0982f3704e21502a0140bf2fb1765d3c3fe3ec0c8a024581aae2eb0bcd26220615e7e19c621e54ab00c0983c3fc522aeae3037274eeeee707888db5bacafcb05380fe78c7f454b4bb4bd3d73f2f141f3f3b4b797e815c5d4c1fd3d01d46c0659749d1616e8fb3b711dd0ff4a368c19ebfd7dcae769380cb29c9e1240d7d712013e2182954c097a511244f5224abb9bd22fcc034a7ba271a43b930371c46e15bcfb476c157fb4174d90e266378d9feca689047e827f183bcbdf90020ccd0000000049454e44ae426082'::bytea, '\x89504e470d0a1a0a0000000d494844520000001000000010080200000090916836000002024944415428cf5d923d4b2b6110854f76a3881010bf850822988824828858081a2c8420d85a08362248fe400af11f6865ad8536362a16364121880a41945868a15524041452244649369bf7b9c52ef7c29dea0c73ce99616602002810903102d9b6bc54f201c81859968f837fd9926c5bd7d73a3e56b128c75157976667b5b5a59e1eb55abec6f2d896a5725989845657055a59d1e6a6e2715d5e6a64440707b26d7f04b55a009f9f8c8d914c52a90018833178a5d3533a3ad8db03705d7cc1c202cbcb00ad16aecbf7378e83e3d06c02e4724864b3000232198686f8fac28b6a957098a3238066934603209d667111c0927472a2a525f5f5a95e97a48b0b4d4ce8f151922c4bc1a024a5527a7951a1204b52a1a0a9297f4b927239edefabd1d0db9b2c4b5e0c0e6a6040cfcf0a4a721c75774b525b9b4a2565b31a1dd5d39332194522fe42dbdb150aa9529125a9b757afafbed3f9b9120925934aa57477f7af6db5aa6251d1a82c493333babdf505f9bc3636343eaeb53519a3f7777faafb7bd9b66231092897e9efe7ec0c0fbb2eae4babc5ef2f3f3f1803303dcdce0e805c17e0f09050888707ff141ec93b1fb0be4e2c46bd0e2063f034bbbb48a4d3148b349b1843adc6d515d1289108a592ef25cfc9d3dcdc303f4f4f0f9393cccd313c4c38ccf636b59acf0602c6f0df0f7f7c289f57a5a24844f1b83a3bfd5fb62c81fe00a12794caf3738e540000000049454e44ae426082'::bytea, null, null, 0),
 ('0002', '0000001', '手术开始', '0', '\x89504e470d0a1a0a0000000d4948445200000020000000200802000000fc18eda30000027f4944415448c7c556314b3341107d9190428c5e13b5b0d11c9ac342b44861619120d85c8a681f0b3b85b4823fc0c2466c1572887f2185420ac1ea9a10034624a8100bcbc3182168785fb14b2eb96f930bc87ddfe3aab9d9f76667776627441241622c507600e1519cbebef0f4844a05f53a9a4d44a3d075acac607111e3e37e8b3914e532b3590203bf6c96e5f23086d0a033787bc3ee2e4a25d762184826a169701cd8366a35f7573a0dcbc2dcdcc83b2816dd184d93b6cd76dbebd36ed3b6699aae67b1a8a0520858965c108bb15aa52faa55c662728965f9097463cfe514510f42bbcd5c4ebd8f3e8146c365ef74466517e8745c8d466380403a2d33337aec9e7d885ca5d32a817259ea2bf37e73c39d1dc6e3d4346e6cf0e8889f9feaf31024ddbbeb0a88fb9ec92896e5f30c85984af1f898e7e7dcdfe7e424759df7f70ae74c46d6479f40ab25956ddbbbe0ea8a004f4ffb8ccfcf4c24b8baaa382adb9654ad568f40373f9eec7f7f7376965b5b8a484b25022c141427d19b25d9ec2a1559ab91485f19d6eb787fc7de9ea24253292c2ce0eece6b8f4460182ee75897084032e9f57e7800804442ddc79696a483078247704a8166130034edef460200a1905a201cc6c787c22e7804a714884601c071bcaecbcb00f0f8a816a8d5303fafb00b1ec12905741d006cdbebaaeb9899c1c58582e5f616f53a3219c52fc123387d6e11c9cb4b023c3beb33bebcd030b8bece9f1f9f5be45f07240f0e0870739327272c1498cf736a8ad3d37c7d5538abeba05bc9a64925aeafb9bdcd789c13135c5be3e1211d47ed295e086f25d3af178d8861bd88417753fe83f78041bf6802c1bec99e7df84e15a2fb0f992afed35cd44580935d2f7e339b8e24f01bfc0105d2b02b3863c4840000000049454e44ae426082'::bytea, '\x89504e470d0a1a0a0000000d494844520000001000000010080200000090916836000001e84944415428cf5d92b14bb26114c58fef6b208114199f08052d69830611d51054b445d0da122961d1d2d0e410ed42f507041541b36b41144443202db5346b899520213a88f93ebf6f789fafe0bbd3b9cf73cee172cf0d00a04040c608e4baf25bc9029031721c8b833f6c49aeabdb5b5d5ca85251a7a3fe7ecdcc687b5b91883ccf6a1c9fed38aad7b5b0a0d555815656b4b9a9544a97971a19d1e9a95cd78e20cf03f8fc647494a5251a0d00633006ffab502014e2e808a0dbc50ae6e7595e062ca956a35aa5dbb56db188c4dd1d8080eb6b62316a35eb9dcfb3b64636cbce0e5f5f74bb00b91c8b8bff041b1ba4d3f8757e4e2663f1c101bbbb16974a44a3944a3892ca654d4cc8af62515b5b1667b32a97d56c4a522ca66854cfcf7224753a1a18d04ff92148721cb5db76e33d3d0a87d568c8913438a897174b9a9ed6f1b1c527271a1b535f9f24359baa5494482828696a4a575792e479ca64f4f1a1745ac1a04221e5f336ef8707b9ae924909a8d7f9f3874201a0ddc67f797fc718bebfed962627d9df0790df9f9d110ef3f868a330e6373e607d9d64d27ac918eb717888442ec7db1b9d0e9e47abc5cd0d8904f138d5aaf592efe46beeef999b2312617c9cd9598687191a626f8f56ebf70802c6f0df0dbfbeeae9498d86e271a552eaedb59b751c81fe02be08a8fa25db72fd0000000049454e44ae426082'::bytea, null, null, 0),
 ('0003', '0000001', '手术结束', '0', '\x89504e470d0a1a0a0000000d4948445200000020000000200802000000fc18eda30000020f4944415448c7c556b16a0241107d06311010ae885d4a9108822912db1457df15970f309fe007a4f343723f902282458afcc036c76121889d29530862e004991433dc9acd5eeecc71c963abdd9df766676767b64644a8122795b203a817d9f4f181c502718ce5129b0d9a4db4dbe8f7d1e9e0ec2ccf987e441451101090398280a2e827865ad61dbcbde1fe1eafaf7aa6dbc56000c7c17a0da5309feb25d74518e2e2a2f009a653eda3e791529424e69e2421a5c8f3f4cee9d442651108433168b56836a35ccc66d46a894918e609a4be0f8716afb39024341cdacff14560b5d2ecfb7d5176c67eaf3556ab0c01d795c814f7dd3807c7ca756d025124fa46dc47237b823e3cd8ef8357d3dcd50f6d3c0600df47af67665ab389c74773f2f2d29293bd1e7c1f9309c6633c3d1da4e9762bca4a994e8d46747e7e44a09412aaed9688486ad162212ef4fb658b4fcac09c2210c7f2561b8db2028d06ba5dcd2902cb25000c06769bf777d46ae67879c9d4601ee6944bde6c00c071ec06d64bbebaca14601ee6aca71400d66bbbc1e929eeee8e8812f330a784a8dd0600a57e13f4ef601ee61401befaf91cbb5d59f6dd4e2a39734a883a1d598e63dcdc98364982e76773d271707b6b11e0e4d19ce903e1cee5799687662d15d7d7f687c61d22080ad7a2a3f0bd16fd6135a53fe8075475476354db938d73e4fe2a7c3fe757f14fffa21415feec0e51e66f5a48a00c3e01947e784cdaaa8f5f0000000049454e44ae426082'::bytea, '\x89504e470d0a1a0a0000000d494844520000001000000010080200000090916836000001f54944415428cf5d92bf4b726114c7bfde6b1192201959a01081ba584bf41b2ada228ab686a0201a5a9a1dc2a1bdfa03825a5a732d888a6808a2a59636414b2b0709ad20ae7a3f0df7790bde339d87733ee79ce77b8e0f00f97c725d816c5bde53320ec8756559c6f7ff664bb26d5d5ce8e848c5a21c47a1904646b4b1a17058cda6612c2fdbb254a9687a5a4b4b725d2d2c687d5da9944e4ed4dbab8303d9b61941cd2640b94c3cceec2cb51a40b389ebe285b259dadad8dd05683430c0d4147373008e43a9442e472e47a944bd0e707b8bc4d5158080b3337a7a787b03383e667898cd4d9697d9db03f8fe0648a79999f907acadb1ba8a6787876c6f9b56aefb3758a14024423e8f5f52a1a0f979791608e8f252eded2a973536a6c545812475772b12d1c383fc921c471d1d066834148b697454e5b2fafaf46badad0a0655adca2fa9b3538f8f26e0388ac7353eae7a5d2d2d7f4bacd5542c2a99945fd2d0904e4f0d100a697f5fefefaad5148d2a9391cf27dbd6cd8d6c5ba99404542a747591cd027c7df1fa4a3e4f3e4fa984e3984f0f0e92c900a8d130e20483dcddfd6d0d8c4ac0ca0aa994d157ae8bc7ecec20914ef3fc6c0a7f7c707e4e324922c1cb8ba925af92c75c5f33394938ccc0001313c46244a36c6df1f969b2019febf2df0d3f3de9fe5ed5aa1209f5f72b1030b76c5902fd004613ab26013495a60000000049454e44ae426082'::bytea, null, null, 0),
 ('0004', '0000001', '麻醉结束', '0', '\x89504e470d0a1a0a0000000d4948445200000020000000200802000000fc18eda30000025d4944415448c7c5563d4b2b41143d3e83881a0962b0b1b01021209a2a8516225b586d08e92c24f662636963e71f08d8d82c8aa5b04d4affc0a2ac610b210453c4d88810080944c91e8b99974d96fd0ab2ef1db69a9d7bce9dfb3533451271e24facec00125136f57aa8d550ada25e47a7836412ebebd8dec6c606e6e6c28c1908d364b148c0f72b16699a410c537e39787bc3f1311e1e9c954c06b91c5229b4db300cbcbc38bf14059a86d5d5c827a8541c1f559586c17edfbda7dfa76150559d9d958a07958780a64983749a96c5505816d36969a269610243df4b250faffdd0efb354f23ec79840b3e9b00f0651d905060347a3d9f41150141999e8bebbce2162a5285e02a629f547e3de6870618107076344dd2ed7d6b8b9e9e18765499261ed3a02a2def379b7cdd51501dede3a2b67674c24f8f4e47d8e7c5ef6c79840b72b950dc36d60dbdcdfe7f2323f3e48f2f191d3d3bcb8f00d946148aa6e774460181fcfe8bfbe727e9e4747fcfe6636cb6c965f5f4199188d921410b59fc9f89a95cb045828706686d56a70b299c9383d21a769bd0e00b99cefc83a39c1ce0e741de7e7d8da0a996f8247704a814e070052295f9b761b8d06003c3f874f5fc12338a540322959fc707a8a5e0fe532741d7777210282477046ca81ae13e0f53549160a5c5ae2fb7bd41c8457d1e7275756b8b747db26c9568b8b8b54d509ab28a00f0e0f393bcb5acd5911ad777333491ff06f27bb5cbbbf27c0cbcbb145dbe6ee2e5329b65a1e02e2867077327d66d1a4089a458c7b9af21fdc078cfb461388f74e769d23f45521a67fc0abe23fbd8b8688f165378adfbc4d2309fc063f82564b92bd146a780000000049454e44ae426082'::bytea, '\x89504e470d0a1a0a0000000d494844520000001000000010080200000090916836000001f54944415428cf5d92cd2b746118c6af396792d494cc448ab231531ab3912c141a2b36b3a414a5949db299c5e43f306521bbb1b19e8550121151b2b190a57c4c22a6cc3499719cf3fc2cce79a9f759dd4ff7f5bb9e8feb0e01a05048c60864dbf2b75250808c91650575f8572dc9b67574a4ad2d954a721cb5b66a68488b8b8a46e5790163f96acb52b9acb1314d4d0994c9686141c9a4f6f6d4d3a34241b61d5c419e07f0fa4a6f2f131354ab00c6600c7eab58a4b9997c1ec0750980d1512627012a151a0d1c07d7e5ed8d7a1de0f212899313000107077476f2f202b0b1c1d212c0f131d3d3005f5f00d92ce9f43f607e9eb93900c701c864d8df676686b33380ef6f8087073a3ab8bf47c0f8386b6b7f667777c462acaf076a6382562ac5f6369624c7515b9b7ed7fbbb221155ab928240243535291251a5224b522ca6db5b490a8755ab2997d3eeae6e6eb4b323db96e74952b5aa524989842c4983833a3f9724cb523eaf745a7d7d5a5e56a1a07a5d9625491717b26d259312502ed3de4eb11804e2ba781ec6f0f1c1e767f0868101565600e4ba009b9b44225c5d01415e7e76be7a76966492460340c6e033abab4864b33c3d059f53ab71784822413ccef373e025dfcc674e4f1919211a2595627898ee6ebabac8e5a8d5fe4e0e19c37f33fcf8a8eb6b552a8ac7d5dfaf969660962d4ba01f9948cb084831165d0000000049454e44ae426082'::bytea, null, null, 0)
on conflict do nothing;


-- 医生处方扣库 (svc/Opd.Doctor.Svc): the stock routines read a lot's pack size (t_ds_storage_detail.packqty_dec) to keep its outpatient
-- units in step; the 门诊西药房 lot of 阿莫西林胶囊 has the medicine's 24 粒 a 盒.
update t_ds_storage_detail set packqty_dec = 24
 where seriesid_int = 4300001 and hjalririaid_chr = '0000001' and packqty_dec is null;

insert into t_ds_storage (medicineid_chr, hjalririaid_chr, drugstoreid_chr, opcurrentgross_num, ipcurrentgross_num)
values ('M043000001', '0000001', '0000431', 47.5, 1140)
on conflict do nothing;


-- the seeded hospital on the web site: no coupon, points, awards or recharge cards opened yet
insert into t_web_hjalririawxtool (hjalririaid_chr, coupon, points, awards, recharge) values ('0000001', 0, 0, 0, 0) on conflict do nothing;


-- 门诊收费 hands a charged medicine to its pharmacy's 配药 window (windowtype_int 1) and 发药 window (0): 门诊西药房 dispenses at
-- 1号窗口 and prepares at 1号配药窗口, 门诊中药房 dispenses at 中药1号窗口 and prepares at 中药1号配药窗口.
insert into t_bse_medstorewin (windowid_chr, medstoreid_chr, windowname_vchr, windowtype_int, workstatus_int, hjalririaid_chr) values
    ('0003', '0043', '1号配药窗口', 1, 1, '0000001'),
    ('0004', '0044', '中药1号配药窗口', 1, 1, '0000001')
on conflict do nothing;


-- 电子票据 platform settings (t_sys_config type DZPJ). The platform is not here: its address is this machine, where nothing
-- answers, and issuing reports the failure. The code maps hold the plainest working values (西药费 → 西药费, cash → 现金 02).
insert into t_sys_config (type_vchr, code_vchr, hjalririaid_chr, value_vchr, status_int) values
    ('DZPJ', 'URL', '0000001', 'http://127.0.0.1:8098/einvoice', 1),
    ('DZPJ', 'AppID', '0000001', '0000001', 1),
    ('DZPJ', 'Key', '0000001', '0000001', 1),
    ('DZPJ', 'PlaceCode', '0000001', '001', 1),
    ('DZPJ', 'MedCareAreaCode', '0000001', '000000', 1),
    ('DZPJ', 'MedicalInstitution', '0000001', '示范医院', 1),
    ('DZPJ', 'BillChecker', '0000001', '系统管理员', 1)
on conflict do nothing;
insert into t_ele_invoicecategory (typeid_chr, flag_int, hjalririaid_chr, ebillcode_chr, ebillname_chr) values ('0001', 2, '0000001', '01', '西药费') on conflict do nothing;
insert into t_ele_paytype (paytypeid_vchr, hjalririaid_chr, ebillcode_chr, ebillname_chr) values ('0', '0000001', '02', '现金') on conflict do nothing;

-- 体检套餐一览 (2408): the seeded series 入职体检套餐 holds the groups 血常规 (白细胞计数, 血红蛋白) and 内科 (心肺听诊)
insert into t_pe_itemgroup_entry (groupcode_chr, itemid_chr, hjalririaid_chr, deptid_chr, flag_chr, disporder_int)
values ('G001', 'I001', '0000001', '0000101', '1', 1), ('G001', 'I002', '0000001', '0000101', '1', 2), ('G002', 'I003', '0000001', '0000101', '1', 1)
on conflict do nothing;
insert into t_pe_itemseries_entry (sercode_chr, groupcode_chr, hjalririaid_chr, classcode_chr) values ('S001', 'G001', '0000001', '1'), ('S001', 'G002', '0000001', '1')
on conflict do nothing;

-- 体检统计报表 (2417-2428): the seeded examinee 李四 was registered for 入职体检套餐 and found with 白细胞增多 (suggestion: 复查血常规)
insert into t_pe_deasuggestion (deasuggestioncode_vchr, hjalririaid_chr, deasuggestion_vchr, status_int) values ('000101', '0000001', '复查血常规', 1) on conflict do nothing;
insert into t_pe_disease (deacode_vchr, hjalririaid_chr, deaname_vchr, deasuggestioncode_vchr, pycode_vchr, status_int, categoryid_vchr, type_int)
values ('000101', '0000001', '白细胞增多', '000101', 'BXBZD', 1, '00', 1) on conflict do nothing;
insert into t_pe_dearecord (regno_chr, deacode_vchr, hjalririaid_chr, deaname_vchr, classcode_chr) values ('202612150001', '000101', '0000001', '白细胞增多', '1')
on conflict do nothing;
insert into t_pe_patientser (regno_chr, sercode_chr, hjalririaid_chr) values ('202612150001', 'S001', '0000001') on conflict do nothing;

-- 医院感染标准 (1304): the administrator manages the infection diagnosis standards (only managers see 新增/修改/删除)
insert into hjalririainfectionmanager (empid_chr, hjalririaid_chr) values ('0000001', '0000001') on conflict do nothing;

-- Ins.ZENVIVAN (181) 分值付费数据上传: system parameter 9000 = the 阳光采购/分值付费 platform's "user;organisation code" for the site
-- (issued by the platform; blank here, the ';' keeps the two segments the upload reads)
insert into t_bse_sysparm (parmcode_chr, hjalririaid_chr, parmvalue_vchr, status_int, parmdesc_vchr)
select '9000', '0000001', ';', 1, '分值付费平台 用户;机构编码'
 where not exists (select 1 from t_bse_sysparm where parmcode_chr = '9000' and hjalririaid_chr = '0000001');

-- 疾病描述 / 病症对照 (1305, 1306): an excerpt of the ICD-10 tree (a chapter whose icd_path is its id, a disease under it) and two symptoms
insert into ticd10 (id, hjalririaid_chr, icd_code, icd_name, icd_path, icd_desc, icd_py)
values (1, '0000001', 'J00-J99', '呼吸系统疾病', '1', '', 'HXXTJB'), (2, '0000001', 'J18', '肺炎', '1>>2', '', 'FY') on conflict do nothing;
insert into illnesssymptom (symptom_id, name, hjalririaid_chr) values (1, '发热', '0000001'), (2, '咳嗽', '0000001') on conflict do nothing;

-- 编辑器自动保存病历的间隔 (分钟; 116 m_lngGetCaseAutoSaveTime)
insert into t_bse_sysparm (parmcode_chr, hjalririaid_chr, parmvalue_vchr, status_int)
select 'EMRAUTOSAV', h.hjalririaid_chr, '5', 1 from (select distinct hjalririaid_chr from t_bse_sysparm) h
 where not exists (select 1 from t_bse_sysparm s where s.parmcode_chr = 'EMRAUTOSAV' and s.hjalririaid_chr = h.hjalririaid_chr);

-- 肺炎 is a disease (icd_desc 疾病: the ICD tree marks diseases by it, and only they take symptoms)
update ticd10 set icd_desc = '疾病' where id = 2 and icd_code = 'J18';

update t_pe_register set regoper_chr = '0000001' where regno_chr = '202612150001' and hjalririaid_chr = '0000001' and regoper_chr is null;

-- Ins.ZENVIVAN (181) 沈阳医保 dictionaries read by its screens (t_ins_sydyb_dic; nothing downloads them): XZLB 险种类别 (national insurance
-- types), ZJLX 证件类型 (national certificate types), YBCBD 参保地 (the pooling area), YBDEPT 医保科室 (national department codes)
insert into t_ins_sydyb_dic (type_vchr, insdeptcode_vchr, hjalririaid_chr, insdeptname_vchr, status_int)
select v.t, v.c, '0000001', v.n, 1
  from (values ('XZLB', '310', '职工基本医疗保险'), ('XZLB', '320', '公务员医疗补助'), ('XZLB', '330', '大额医疗费用补助'),
               ('XZLB', '340', '离休人员医疗保障'), ('XZLB', '390', '城乡居民基本医疗保险'), ('XZLB', '392', '城乡居民大病医疗保险'),
               ('XZLB', '510', '生育保险'),
               ('ZJLX', '01', '居民身份证(户口簿)'), ('ZJLX', '02', '中国人民解放军军官证'), ('ZJLX', '03', '中国人民武装警察警官证'),
               ('ZJLX', '06', '台湾居民来往大陆通行证'), ('ZJLX', '08', '外国人护照'), ('ZJLX', '99', '其他身份证件'),
               ('YBCBD', '210100', '沈阳市'),
               ('YBDEPT', 'A03', '内科'), ('YBDEPT', 'A04', '外科'), ('YBDEPT', 'A05', '妇产科'), ('YBDEPT', 'A07', '儿科'),
               ('YBDEPT', 'A10', '眼科'), ('YBDEPT', 'A11', '耳鼻咽喉科'), ('YBDEPT', 'A12', '口腔科'), ('YBDEPT', 'A50', '中医科')) as v(t, c, n)
 where not exists (select 1 from t_ins_sydyb_dic d where d.type_vchr = v.t and d.insdeptcode_vchr = v.c and d.hjalririaid_chr = '0000001');


-- 门诊工作日报 (row 2202) counts a doctor's visits by their register type: 普通门诊 is the seeded register type 普通 (0001)
insert into t_bse_sysparm (parmcode_chr, hjalririaid_chr, parmvalue_vchr, status_int, parmdesc_vchr)
values ('0101', '0000001', '0001', 1, '普通门诊挂号类型')
on conflict do nothing;

-- ICD-10 diagnosis dictionary (t_aid_icd10, read by 238's inpatient diagnoses and Pub.DictionaryTool.Svc's ICD query form): an excerpt
insert into t_aid_icd10 (icdcat_chr, icdcode_chr, icdname_vchr, jxcode_chr, pycode_chr, wbcode_chr)
select 'J', 'J18.900', '肺炎', 'J18.9', 'FY', 'EO' where not exists (select 1 from t_aid_icd10 where icdcode_chr = 'J18.900');
insert into t_aid_icd10 (icdcat_chr, icdcode_chr, icdname_vchr, jxcode_chr, pycode_chr, wbcode_chr)
select 'I', 'I10.x00', '原发性高血压', 'I10', 'YFXGXY', 'RNQYTD' where not exists (select 1 from t_aid_icd10 where icdcode_chr = 'I10.x00');

-- Ins.GZYBProjectApi (188) 国家标准编码对照 (1963): the national department codes (医保科室代码 = "A" + 诊疗科目 code) offered for a
-- department's match (t_ins_gzyb_dict type NATIONALDEPT); doctors' national codes (NATIONALEMP) are the doctors' own and typed in
insert into t_ins_gzyb_dict (type_vchr, ybdictcode_chr, hjalririaid_chr, ybdictname_chr)
select 'NATIONALDEPT', v.c, '0000001', v.n
  from (values ('A01', '预防保健科'), ('A02', '全科医疗科'), ('A03', '内科'), ('A04', '外科'), ('A05', '妇产科'), ('A06', '妇女保健科'),
               ('A07', '儿科'), ('A08', '小儿外科'), ('A09', '儿童保健科'), ('A10', '眼科'), ('A11', '耳鼻咽喉科'), ('A12', '口腔科'),
               ('A13', '皮肤科'), ('A14', '医疗美容科'), ('A15', '精神科'), ('A16', '传染科'), ('A17', '结核病科'), ('A18', '地方病科'),
               ('A19', '肿瘤科'), ('A20', '急诊医学科'), ('A21', '康复医学科'), ('A22', '运动医学科'), ('A23', '职业病科'),
               ('A24', '临终关怀科'), ('A25', '特种医学与军事医学科'), ('A26', '麻醉科'), ('A27', '疼痛科'), ('A28', '重症医学科'),
               ('A30', '医学检验科'), ('A31', '病理科'), ('A32', '医学影像科'), ('A50', '中医科'), ('A51', '民族医学科'),
               ('A52', '中西医结合科')) as v(c, n)
 where not exists (select 1 from t_ins_gzyb_dict d where d.type_vchr = 'NATIONALDEPT' and d.ybdictcode_chr = v.c and d.hjalririaid_chr = '0000001');

-- 网站的网上专属收费员 (挂号、缴费记在其名下)
insert into t_sys_config (type_vchr, code_vchr, hjalririaid_chr, value_vchr, status_int) values ('WEB', 'EMPID', '0000001', '0000001', 1) on conflict do nothing;

-- 病区执行单 (1731-1740): 用法静脉滴注、静脉推注、肌肉注射, 各执行单类型的用法, 菜单行打开时给出执行单类型
insert into t_bse_usagetype (usageid_chr, hjalririaid_chr, usagename_vchr, usercode_chr, pycode_vchr) values ('0002', '0000001', '静脉滴注', 'ivgtt', 'JMDZ') on conflict do nothing;
insert into t_bse_usagetype (usageid_chr, hjalririaid_chr, usagename_vchr, usercode_chr, pycode_vchr) values ('0003', '0000001', '静脉推注', 'iv', 'JMTZ') on conflict do nothing;
insert into t_bse_usagetype (usageid_chr, hjalririaid_chr, usagename_vchr, usercode_chr, pycode_vchr) values ('0004', '0000001', '肌肉注射', 'im', 'JRZS') on conflict do nothing;
insert into t_opr_setusage (orderid_vchr, usageid_chr, hjalririaid_chr, ordername_vchr) values
  ('10', '0001', '0000001', '病区服药单'), ('11', '0002', '0000001', '静脉滴注单'), ('12', '0002', '0000001', '点滴贴瓶单'),
  ('9', '0003', '0000001', '静脉推注单'), ('22', '0003', '0000001', '推注贴瓶单'), ('13', '0004', '0000001', '肌肉注射单'),
  ('8', '0004', '0000001', '病区治疗单') on conflict do nothing;
update t_sys_module set oprname_vchr = 'ShowWithParm(12)' where moduleid_chr = '1731' and hjalririaid_chr = '0000001' and oprname_vchr = 'Show';
update t_sys_module set oprname_vchr = 'ShowWithParm(13)' where moduleid_chr = '1733' and hjalririaid_chr = '0000001' and oprname_vchr = 'Show';
update t_sys_module set oprname_vchr = 'ShowWithParm(9)' where moduleid_chr = '1734' and hjalririaid_chr = '0000001' and oprname_vchr = 'Show';
update t_sys_module set oprname_vchr = 'ShowWithParm(10)' where moduleid_chr = '1735' and hjalririaid_chr = '0000001' and oprname_vchr = 'Show';
update t_sys_module set oprname_vchr = 'ShowWithParm(8)' where moduleid_chr = '1736' and hjalririaid_chr = '0000001' and oprname_vchr = 'Show';
update t_sys_module set oprname_vchr = 'ShowWithParm(11)' where moduleid_chr in ('1738', '1739', '1740') and hjalririaid_chr = '0000001' and oprname_vchr = 'Show';

-- 心电监听 (2301): one ECG machine whose FTP folder is on this machine (no ECG machine here: listening finds no FTP server and logs it);
-- the screen lists the machines of the computer named in collectioncomputername_vchr (the ComputerName variable, unset here)
insert into t_ris_ecg_deviceftpinfo (id_vchr, hjalririaid_chr, devicename_vchar, ftpip_vchr, ftpport_int, ftploginname_vchr, ftppassword_vchr, ftpinterval_int,
  collectioncomputername_vchr, creatorid_vchr, status_int) values ('1', '0000001', 'ECG-1200 心电图机', '127.0.0.1', 21, 'ecg', 'ecg', 30, '', '0000001', 0)
on conflict do nothing;


-- 血气分析参数 and 扩展监测参数 the record's dialogs list
insert into t_ana_bloodgasparam (paramid_chr, hjalririaid_chr, paramname_vchr, paramsymbol_vchr, paramsymbolupper_vchr, paramsymbollower_vchr, hexrgbvalue_vchr,
    reference_vchr, maxscale_dec, minscale_dec, status_int, sort_int) values
    ('0001', '0000001', '酸碱度', 'pH', '', '', '#FF0000', '7.35-7.45', 8, 6.5, 1, 1),
    ('0002', '0000001', '动脉血氧分压', 'PaO2', '', '', '#0000FF', '80-100', 200, 0, 1, 2),
    ('0003', '0000001', '动脉血二氧化碳分压', 'PaCO2', '', '', '#008000', '35-45', 100, 0, 1, 3)
on conflict do nothing;
insert into t_ana_extendmonitorparam (paramid_chr, hjalririaid_chr, paramname_vchr, paramsymbol_vchr, paramsymbolupper_vchr, paramsymbollower_vchr, hexrgbvalue_vchr,
    reference_vchr, maxscale_dec, minscale_dec, status_int, sort_int) values
    ('0001', '0000001', '脑电双频指数', 'BIS', '', '', '#800080', '40-60', 100, 0, 1, 1)
on conflict do nothing;

update t_sys_module set oprname_vchr = 'ShowWithParm(21)' where moduleid_chr = '1716' and hjalririaid_chr = '0000001' and oprname_vchr = 'Show';

-- 体检结果文档管理 (2403): one ECG document that an instrument's FTP folder gave (the instruments and their upload server are outside systems)
insert into t_pe_deviceinfo (id_vchr, creatorid_vchr, createdate_dat, ftpip_vchr, ftpport_int, ftploginname_vchr, ftppassword_vchr, ftpinterval_int,
  collectioncomputername_vchr, uploadinterval_int, devicename_vchar, devicetype_vchr, devicetypename_vchr, filetype_vchr, hjalririaid_chr, status_int)
values ('9001', '0000001', timestamp '2026-12-15 08:00:00', '127.0.0.1', 21, 'pe', 'pe', 30, '', 30, '体检心电图机', '1', '心电图', 'pdf', '0000001', 0)
on conflict do nothing;
insert into t_pe_resultdocument (id_vchr, hjalririaid_chr, creatorid_vchr, createdate_dat, filename_vchr, filetype_vchr, deviceid_vchr, serverpath_vchr, status_int)
values ('9001', '0000001', '0000001', timestamp '2026-12-15 10:20:00', 'ECG202612150001', 'pdf', '9001', '/PEReport/9001.zip', 0) on conflict do nothing;

-- 员工管理 › 扩展信息's lists: a few common entries per list; the full code lists are the insurer's and belong in
-- t_bse_empextend_dict.
insert into t_bse_empextend_dict (groupid_chr, type_chr, key_chr, value_vchr, sort_int) values
    ('011', '002', '01', '居民身份证(户口簿)', 1), ('011', '002', '08', '外国人护照', 2), ('011', '002', '99', '其他', 3),
    ('011', '003', '01', '汉族', 1), ('011', '003', '03', '回族', 2), ('011', '003', '08', '壮族', 3), ('011', '003', '97', '其他', 4),
    ('011', '004', '01', '内科专业', 1), ('011', '004', '02', '外科专业', 2), ('011', '004', '03', '妇产科专业', 3), ('011', '004', '04', '儿科专业', 4),
    ('011', '005', '1', '主任医师', 1), ('011', '005', '2', '副主任医师', 2), ('011', '005', '3', '主治医师', 3), ('011', '005', '4', '医师', 4),
    ('011', '006', '1', '临床', 1), ('011', '006', '2', '口腔', 2), ('011', '006', '3', '公共卫生', 3), ('011', '006', '4', '中医', 4),
    ('011', '007', '1', '执业药师', 1), ('011', '007', '2', '从业药师', 2),
    ('011', '008', '1', '药学', 1), ('011', '008', '2', '中药学', 2),
    ('011', '009', '1', '药品使用', 1), ('011', '009', '2', '药品经营', 2),
    ('011', '010', '1', '高血压', 1), ('011', '010', '2', '糖尿病', 2),
    ('011', '027', '10', '研究生', 1), ('011', '027', '20', '大学本科', 2), ('011', '027', '30', '大学专科', 3), ('011', '027', '40', '中专', 4),
    ('011', 'ONTheJob', '1', '在岗', 1), ('011', 'ONTheJob', '0', '不在岗', 2)
on conflict do nothing;

-- 住院收费 (222 病人费用透支设置; 223 退费申请明细, 手术室费用明细 of 手术室 0000302)
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('1604', '0000001', '病人费用透支设置', 'Ipd.Charge.Gui.dll', 'jalmeDor.Ipd.Charge.Gui.frmOverDraft', 'Show', 0, 0, 1, 4, 1, '1600', 0, '病人费用透支设置'),
    ('1605', '0000001', '住院项目退费申请明细', 'Ipd.Charge.Rpt.Detail.Gui.dll', 'jalmeDor.Ipd.Charge.Rpt.Detail.Gui.frmItemReturnDetailQuery', 'Show', 0, 0, 1, 5, 1, '1600', 0, '住院项目退费申请明细一览表'),
    ('1606', '0000001', '手术室手术费用明细', 'Ipd.Charge.Rpt.Detail.Gui.dll', 'jalmeDor.Ipd.Charge.Rpt.Detail.Gui.frmOperatingRoomCostDetailRpt_Obdatix', 'm_mthShow(0000302)', 0, 0, 1, 6, 1, '1600', 0, '手术室手术费用明细')
on conflict do nothing;

insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
select '0000001', moduleid_chr, '0000001' from t_sys_module where moduleid_chr between '1604' and '1606' and hjalririaid_chr = '0000001'
on conflict do nothing;

-- 住院药房摆药 (239): the ward pharmacy's amoxicillin batch 101 has its real stock (in 粒, 24 粒 a box) as well as its available stock;
-- the ward's execution books available stock of a batch, dispensing deducts the booked batch's real stock
update t_ds_storage_detail set iprealgross_int = 1000, oprealgross_int = 41.6667, opavailablegross_num = 41.6667, packqty_dec = 24,
       ipunit_chr = '粒', opunit_chr = '盒', medicinename_vchr = '阿莫西林胶囊', medspec_vchr = '0.25g*24粒'
 where seriesid_int = 101 and hjalririaid_chr = '0000001' and iprealgross_int = 0 and packqty_dec is null;

-- 住院收费 (222 病人费用透支设置): 心内科在床病人王五 (自费, 未分床), 预交金 2000.00, 已记账药费 120.00 (阿莫西林 240 粒, 自费比例 100%)
insert into t_bse_patient (patientid_chr, hjalririaid_chr, lastname_vchr, sex_chr, birth_dat, inpatientid_chr, status_int)
values ('0000039301', '0000001', '王五', '男', timestamp '1965-08-01 00:00:00', '2020000393', 1) on conflict do nothing;
insert into t_opr_bih_register (registerid_chr, hjalririaid_chr, patientid_chr, inpatientid_chr, inpatient_dat, status_int, pstatus_int, deptid_chr, areaid_chr,
    casedoctor_chr, paytypeid_chr, inpatientcount_int, diagnose_vchr, feestatus_int)
select '000000000393', '0000001', '0000039301', '2020000393', timestamp '2020-06-01 09:00:00', 1, 1, '0000391', '0000392', '0000001', '0001', 1, '冠心病', 1
 where not exists (select 1 from t_opr_bih_register where registerid_chr = '000000000393' and hjalririaid_chr = '0000001');
insert into t_opr_bih_registerdetail (registerid_chr, hjalririaid_chr, lastname_vchr, sex_chr, birth_dat, status_int)
select '000000000393', '0000001', '王五', '男', timestamp '1965-08-01 00:00:00', 1
 where not exists (select 1 from t_opr_bih_registerdetail where registerid_chr = '000000000393' and hjalririaid_chr = '0000001');
insert into t_opr_bih_prepay (prepayid_chr, hjalririaid_chr, patientid_chr, registerid_chr, paytype_int, cuycate_int, money_dec, prepayinv_vchr, areaid_chr,
    creatorid_chr, create_dat, status_int, isclear_int, uptype_int, patientname_chr, areaname_vchr, balanceflag_int)
values ('000000000000000393', '0000001', '0000039301', '000000000393', 1, 1, 2000.00, 'YJ0000393', '0000392', '0000001', timestamp '2020-06-01 09:30:00', 1, 0, 1, '王五', '心内科病区', 0)
on conflict do nothing;
insert into t_aid_inschargeitem (copayid_chr, itemid_chr, hjalririaid_chr, precent_dec) values ('0001', '0000101', '0000001', 100) on conflict do nothing;
insert into t_opr_bih_patientcharge (pchargeid_chr, hjalririaid_chr, patientid_chr, registerid_chr, clacarea_chr, createarea_chr, chargeitemid_chr, chargeitemname_chr,
    unit_vchr, unitprice_dec, amount_dec, discount_dec, ismepay_int, createtype_int, creator_chr, create_dat, status_int, pstatus_int, curareaid_chr,
    totalmoney_dec, chargeactive_dat, inhosflag_int, discountflag, acctmoney_dec)
select '000000000000000393', '0000001', '0000039301', '000000000393', '0000392', '0000392', '0000101', '阿莫西林胶囊', '粒', 0.5, 240, 100, 0, 1, '0000001',
       timestamp '2020-06-02 10:00:00', 1, 1, '0000392', 120.00, timestamp '2020-06-02 10:00:00', 1, 0, 0
 where not exists (select 1 from t_opr_bih_patientcharge where pchargeid_chr = '000000000000000393' and hjalririaid_chr = '0000001');

-- 珠海医保 (200) interface dictionaries read by 医保业务信息查询 1923 / 医疗费用疑点申诉 1924 / 医保信息通知 1927
-- (t_ins_coderelationship, group 022): 业务类型 ServiceType and 险种 aae140
insert into t_ins_coderelationship (id_chr, groupid_chr, code_chr, codename_vchr, type_chr, hjalririaid_chr)
select v.id, '022', v.code, v.name, v.typ, '0000001'
  from (values ('022ST11', '11', '普通门诊', 'ServiceType'), ('022ST21', '21', '普通住院', 'ServiceType'),
               ('022XZ310', '310', '城镇职工基本医疗', 'aae140'), ('022XZ391', '391', '城乡居民基本医疗', 'aae140'),
               ('022XZ410', '410', '工伤', 'aae140'), ('022XZ510', '510', '生育', 'aae140')) v(id, code, name, typ)
 where not exists (select 1 from t_ins_coderelationship where id_chr = v.id);


-- 医生工作站 (the navigation map's 医生接诊 button opens this class)
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('2209', '0000001', '医生工作站', 'Opd.Doctor.Gui.dll', 'jalmeDor.Opd.Doctor.Gui.frmdoctorworkstation', 'Show', 0, 0, 1, 0, 1, '2200', 0, '门诊医生接诊、病历、处方')
on conflict do nothing;
insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr) values ('0000001', '2209', '0000001') on conflict do nothing;

-- 住院项目退费申请明细 (223, row 1605): 王五的阿莫西林由医嘱记账; 2020-06-03 申请退其中 40 粒 (需审核一次, 未审)
insert into t_opr_bih_order (orderid_chr, hjalririaid_chr, patientid_chr, registerid_chr, orderdicid_chr, name_vchr, ordercateid_chr, status_int, executetype_int,
    createareaid_chr, execdeptid_chr, creatorid_chr, createdate_dat, doctorid_chr, curareaid_chr)
select '000000000393', '0000001', '0000039301', '000000000393', '0000101', '阿莫西林胶囊', '0000001', 2, 1, '0000392', '0000103', '0000001',
       timestamp '2020-06-02 09:00:00', '0000001', '0000392'
 where not exists (select 1 from t_opr_bih_order where orderid_chr = '000000000393' and hjalririaid_chr = '0000001');
update t_opr_bih_patientcharge set orderid_chr = '000000000393', clacarea_chr = '0000103'
 where pchargeid_chr = '000000000000000393' and hjalririaid_chr = '0000001' and orderid_chr is null;
insert into t_opr_bih_itemreturnapply (applyid_chr, hjalririaid_chr, needcomfirmtimes_int, havecomfirmtimes_int, operempid_chr, operdate_dat, registerid_chr, type_int,
    remark_vchr, meddept_vchr, medconfirm_int)
values ('202006030000000393', '0000001', 1, 0, '0000001', timestamp '2020-06-03 10:00:00', '000000000393', 1, '多记', '0000103', 0) on conflict do nothing;
insert into t_opr_bih_itemreturndetail (applyid_chr, pchargeid_chr, hjalririaid_chr, returnamount_dec)
values ('202006030000000393', '000000000000000393', '0000001', 40) on conflict do nothing;

-- 手术室手术费用明细 (223, row 1606 for 手术室 0000302): 住院核算分类 (flag 3) and 王五's operation and anaesthesia charges made by 手术室 on 2020-06-04
insert into t_bse_chargeitemextype (typeid_chr, hjalririaid_chr, typename_vchr, flag_int, sortcode_int)
values ('0001', '0000001', '西药费', 3, 1), ('0002', '0000001', '手术费', 3, 2), ('0003', '0000001', '麻醉费', 3, 3)
on conflict do nothing;
insert into t_opr_bih_patientcharge (pchargeid_chr, hjalririaid_chr, patientid_chr, registerid_chr, clacarea_chr, createarea_chr, calccateid_chr, chargeitemname_chr,
    unitprice_dec, amount_dec, ismepay_int, createtype_int, creator_chr, create_dat, status_int, pstatus_int, curareaid_chr, totalmoney_dec, chargeactive_dat, inhosflag_int, discountflag)
select v.id, '0000001', '0000039301', '000000000393', '0000302', '0000302', v.cate, v.name, v.money, 1, 0, 1, '0000001', timestamp '2020-06-04 15:00:00', 1, 1, '0000392',
       v.money, timestamp '2020-06-04 15:00:00', 1, 0
  from (values ('000000000000000395', '0002', '阑尾切除术', 800.00), ('000000000000000396', '0003', '全身麻醉', 300.00)) v(id, cate, name, money)
 where not exists (select 1 from t_opr_bih_patientcharge p where p.pchargeid_chr = v.id and p.hjalririaid_chr = '0000001');

-- 入院登记报表 (237 frmRptInHjalririaReg)
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('1723', '0000001', '入院登记报表', 'Ipd.Patient.Rpt.Gui.dll', 'jalmeDor.Ipd.Patient.Rpt.Gui.frmRptInHjalririaReg', 'Show', 0, 0, 1, 23, 1, '1700', 0, '入院登记报表(按日期或住院号段)')
on conflict do nothing;
insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr) values ('0000001', '1723', '0000001') on conflict do nothing;

-- 病人入院出院管理查询 (237 frmRptInpatientSearch): 王五 was admitted from the administrator's outpatient clinic
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('1724', '0000001', '病人入院出院管理查询', 'Ipd.Patient.Rpt.Gui.dll', 'jalmeDor.Ipd.Patient.Rpt.Gui.frmRptInpatientSearch', 'Show', 0, 0, 1, 24, 1, '1700', 0, '门诊医生收住院病人入院出院人数')
on conflict do nothing;
insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr) values ('0000001', '1724', '0000001') on conflict do nothing;
update t_opr_bih_register set mzdoctor_chr = '0000001' where registerid_chr = '000000000393' and hjalririaid_chr = '0000001' and mzdoctor_chr is null;

-- the front-sheet document that 病案信息上传 1930 / 医保病案字典对照 1931 (182) upload (t_ins_gdsba_emrcase, 文书名称)
insert into t_ins_gdsba_emrcase (caseid_chr, hjalririaid_chr, casetype_chr, casename_vchr, status_int)
values ('BASY', '0000001', null, '住院病案首页', 1) on conflict do nothing;

-- 住院病案首页 belongs to 病案分类 1 病案首页 (t_bse_sysparm GDSBACASE), the class 1931 lists its documents by
update t_ins_gdsba_emrcase set casetype_chr = '1' where caseid_chr = 'BASY' and hjalririaid_chr = '0000001' and casetype_chr is null;

-- 查找病人 (236 frmCommonFind, which 医保住院管理 opens by name): the finder lists a register by its latest change and the patient's card
update t_opr_bih_register set modify_dat = inpatient_dat where registerid_chr = '000000000393' and hjalririaid_chr = '0000001' and modify_dat is null;
insert into t_bse_patientcard (patientcardid_chr, hjalririaid_chr, patientid_chr, status_int) values ('0000039301', '0000001', '0000039301', 1) on conflict do nothing;

-- 超声工作站: the analysis-interval choices (seconds) its 采样间隔 box offers
insert into t_ris_intervaldict (businesscode_chr, itemtext_vchr, hjalririaid_chr, sort_int) values ('002', '1', '0000001', 1), ('002', '2', '0000001', 2),
  ('002', '3', '0000001', 3), ('002', '5', '0000001', 4) on conflict do nothing;


-- 跨科协作's cooperation types (t_aid_dict kind 30; the header row has dictid '0'), which 116's 跨科协作申请 offers.
insert into t_aid_dict (dictseqid_chr, hjalririaid_chr, dictkind_chr, dictid_chr, dictname_vchr, pycode_chr, dictdefinecode_vchr)
values
    ('3000', '0000001', '30', '0', '跨科协作类型', 'KKXZLX', '00'),
    ('3001', '0000001', '30', '1', '协助诊治', 'XZZZ', '01'),
    ('3002', '0000001', '30', '2', '协助手术', 'XZSS', '02')
on conflict do nothing;

-- 国家医保目录下载 (1964, 188) filters: 审核状态 CHK_STAS and 目录类别 LIST_TYPE (t_ins_gzyb_dict, national code sets)
insert into t_ins_gzyb_dict (type_vchr, ybdictcode_chr, hjalririaid_chr, ybdictname_chr)
select v.t, v.c, '0000001', v.n
  from (values ('CHK_STAS', '0', '未审核'), ('CHK_STAS', '1', '审核通过'), ('CHK_STAS', '2', '审核不通过'),
               ('LIST_TYPE', '101', '西药中成药'), ('LIST_TYPE', '102', '中药饮片'), ('LIST_TYPE', '201', '医疗服务项目'),
               ('LIST_TYPE', '301', '医用耗材')) as v(t, c, n)
 where not exists (select 1 from t_ins_gzyb_dict d where d.type_vchr = v.t and d.ybdictcode_chr = v.c and d.hjalririaid_chr = '0000001');

-- PJ3 门诊业务类型与待遇类型 (187; 1972 PJ3医保收费日志 names them, the PJ3 outpatient charge offers them)
insert into t_opr_bih_gzpj3mzbiztype (biztypecode_vchr, biztypename_vchr, isuse_int, hjalririaid_chr) values ('11', '普通门诊', 1, '0000001') on conflict do nothing;
insert into t_opr_bih_gzpj3mztretype (biztypecode_vchr, typecode_vchr, typename_vchr, isuse_int, hjalririaid_chr) values ('11', '11', '普通门诊', 1, '0000001') on conflict do nothing;

-- 铁路医保 业务/待遇类型 (t_opr_bih_gzrailwaybiztype; 1974 铁路医保住院费用上传 asks for one first, flag 0 门诊 1 住院)
insert into t_opr_bih_gzrailwaybiztype (biztypecode_vchr, treatypecode_vchr, typename_vchr, sort_int, flag_int, isuse_int, hjalririaid_chr)
values ('11', '11', '普通门诊', 1, 0, 1, '0000001'), ('21', '21', '普通住院', 1, 1, 1, '0000001') on conflict do nothing;

-- 住院药房摆药 (239): the ward pharmacy's batch 101 holds 1000 粒 (available and real)
update t_ds_storage_detail set ipavailablegross_num = 1000, iprealgross_int = 1000, opavailablegross_num = 41.6667, oprealgross_int = 41.6667
 where seriesid_int = 101 and hjalririaid_chr = '0000001';

-- the anaesthesia department the operating-room lists offer (t_ana_anadept)
insert into t_ana_anadept (anadeptid_chr, hjalririaid_chr, anadeptname_vchr, status_int) values ('0001', '0000001', '麻醉科', 1) on conflict do nothing;

-- speed units of the record's continuous drugs (t_ana_speedunit)
insert into t_ana_speedunit (unitid_chr, hjalririaid_chr, unitname, status_int) values
    ('01', '0000001', 'ml/h', 1), ('02', '0000001', 'mg/h', 1), ('03', '0000001', 'μg/kg/min', 1), ('04', '0000001', 'mg/kg/h', 1)
on conflict do nothing;


-- 充值卡 (the site's recharge): one kind on sale at the hospital and one card sold at the counter, not yet charged (card MC0000001,
-- password 123456 as the page's MD5 digits).
insert into t_web_money (id_vchr, hjalririaid_vchr, title_vchr, descpt_vchr, denomination_dec, price_dec, type_vchr, reimbursable_int, status_int)
values ('M0001', '0000001', '100元充值卡', '门诊缴费可用', 100, 100, '1', 0, 1) on conflict do nothing;
insert into t_web_usermoney (id_vchr, moneyid_vchr, hjalririaid_vchr, denomination_dec, remainder_dec, status_int, moneystatus_int, moneycardpwd_vchr)
values ('MC0000001', 'M0001', '0000001', 100, 100, 1, 0, '2251022057731868917119086224872421513662') on conflict do nothing;


-- 积分任务: one daily task of the hospital (5 points, once a day's limit of 1), for the site's points page.
insert into t_web_pointtasks (id_vchr, hjalririaid_vchr, taskname_vchr, pointcount_dec, tasktype_int, countlimit, isexpire_int, isdeleted)
values ('T0001', '0000001', '每日签到', 5, 3, 1, 1, 0) on conflict do nothing;

-- 处方出库按品种科室分布 (268 frmRecipeByMedicineDeptReport) of 门诊西药房 (0043)
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values ('2003', '0000001', '处方出库按品种科室分布', 'Med.Store.Rpt.Pharmacy.Gui.dll', 'jalmeDor.Med.Store.Rpt.Pharmacy.Gui.frmRecipeByMedicineDeptReport',
        'm_mthShow(0043)', 0, 0, 1, 3, 1, '2000', 0, '门诊西药房处方出库按科室')
on conflict do nothing;
insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr) values ('0000001', '2003', '0000001') on conflict do nothing;

-- 王五 (2020000393)'s seeded charge listed by the insurance screens' inpatient charge list (177/178/188/194): reckoned in a
-- day account (2020-06-02), 阿莫西林 under inpatient invoice class 西药费 (flag 4) and insurance class 甲类 (t_aid_zalranextype)
insert into t_aid_zalranextype (typeid_chr, hjalririaid_chr, typename_vchr, usercode_chr)
values ('01', '0000001', '甲类', '01'), ('02', '0000001', '乙类', '02'), ('03', '0000001', '现金', '03') on conflict do nothing;
insert into t_bse_chargeitemextype (typeid_chr, hjalririaid_chr, typename_vchr, flag_int, sortcode_int)
values ('0001', '0000001', '西药费', 4, 1) on conflict do nothing;
update t_bse_chargeitem set itemipinvtype_chr = '0001', inpinsurancetype_vchr = '01'
 where itemid_chr = '0000101' and hjalririaid_chr = '0000001' and itemipinvtype_chr is null;
insert into t_opr_bih_dayaccount (dayaccountid_chr, hjalririaid_chr, patientid_chr, registerid_chr, orderno_int, square_dat, charge_dec, clearchg_dec,
    chgofmepay_dec, clearchgofme_dec, chgofhepay_dec, clearchgofhe_dec, areaid_chr, currareaid_chr, operid_chr, type_int)
values ('000000000000000393', '0000001', '0000039301', '000000000393', 1, timestamp '2020-06-02 23:59:00', 120.00, 0, 120.00, 0, 0, 0, '0000392', '0000392', '0000001', 1)
on conflict do nothing;
update t_opr_bih_patientcharge set dayaccountid_chr = '000000000000000393', chearaccount_dat = timestamp '2020-06-02 23:59:00'
 where pchargeid_chr = '000000000000000393' and hjalririaid_chr = '0000001' and dayaccountid_chr is null;

-- one monitor and one ventilator (t_ana_device; the monitor is a device: stubs stand in, no live values), so 恢复室床位信息 (0307)
-- and the rooms' device lists have a device to pick
insert into t_ana_device (deviceid_chr, hjalririaid_chr, typeid_chr, typename_vchr, number_vchr, modelname_vchr, interfacetype_vchr, ip_vchr, port_vchr, devicename_vchr, status_int) values
    ('0001', '0000001', '0001', '监护仪', 'JHY-01', '监护仪', '1', '127.0.0.1', '4601', '监护仪1', 1),
    ('0002', '0000001', '0002', '呼吸机', 'HXJ-01', '呼吸机', '1', '127.0.0.1', '4602', '呼吸机1', 1)
on conflict do nothing;


-- IPD-40, 病区工作日志 (row 1718): its 科室 list is 217's m_lngGetAllArea (clinical departments with putmed_int 0), so 内科 gets 0.
update t_bse_deptdesc set putmed_int = 0 where deptid_chr = '0000101' and hjalririaid_chr = '0000001' and putmed_int is null;

-- 药品使用对比统计表 (268 frmMeidicineMonthComparison_DS) of 门诊西药房 (0043; its department is looked up)
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values ('2004', '0000001', '药品使用对比统计表', 'Med.Store.Rpt.Pharmacy.Gui.dll', 'jalmeDor.Med.Store.Rpt.Pharmacy.Gui.frmMeidicineMonthComparison_DS',
        'm_mthShow(0043,)', 0, 0, 1, 4, 1, '2000', 0, '门诊西药房本月与上月药品使用对比')
on conflict do nothing;
insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr) values ('0000001', '2004', '0000001') on conflict do nothing;


-- 优惠券: one coupon of the hospital that a site patient can take once (10 yuan off, 100 in stock).
insert into t_web_coupon (id_vchr, hjalririaid_vchr, title_vchr, descpt_vchr, denomination_dec, stock_int, typeid_int, allowdonation_int, isdeleted)
values ('C0001', '0000001', '门诊缴费减10元', '门诊缴费时抵扣', 10, 100, 1, 0, 0) on conflict do nothing;

-- 广州医保 pay type; system parameter 0038 lists the 广州医保 pay types (1973 未结算病人 and the GZYB settlements read it)
insert into t_bse_patientpaytype (paytypeid_chr, hjalririaid_chr, paytypename_vchr, paytypeno_vchr) values ('0301', '0000001', '广州医保', '0301') on conflict do nothing;
insert into t_bse_sysparm (parmcode_chr, hjalririaid_chr, parmvalue_vchr, status_int, parmdesc_vchr)
values ('0038', '0000001', '0301', 1, '广州医保的费别(;分隔)') on conflict do nothing;

-- the seeded charges (000000000000000393-396) lie below the ids the ward's execution draws from seq_pchargeid
select setval('seq_pchargeid', greatest(nextval('seq_pchargeid'), 1000));

-- the seeded 麻醉方式 belong to the seeded hospital
update t_ana_anamode set hjalririaid_chr = '0000001' where hjalririaid_chr is null;

-- 病历号长度 (setting 1203): the card number length that 040's card tool, 253's hand input and 254's sample receipt pad to; the seeded cards have 10 digits
insert into t_sys_setting (setid_chr, hjalririaid_chr, setstatus_int) values ('1203', '0000001', 10) on conflict do nothing;

-- 职称 实习医师: 实习生管理 (027) lists the employees of this rank
insert into t_aid_dict (dictseqid_chr, hjalririaid_chr, dictkind_chr, dictid_chr, dictname_vchr, wbcode_chr, pycode_chr, dictdefinecode_vchr) values ('2105', '0000001', '21', '5', '实习医师', 'PNAJ', 'SXYS', '') on conflict do nothing;

-- 网站客服 (355 CallCenter): the hospital's customer service are the employees holding the 网站客服 role; the administrator holds it.
insert into t_sys_role (roleid_chr, hjalririaid_chr, name_vchr, desc_vchr) values ('0003802', '0000001', '网站客服', '网站在线客服') on conflict do nothing;
insert into t_sys_emprolemap (mapid_chr, hjalririaid_chr, empid_chr, roleid_chr) values ('0003802', '0000001', '0000001', '0003802') on conflict do nothing;

-- 职业 (类型字典种类 9): 病案首页的职业框 (Pub.CustomForm.Svc clsPublicMiddleTier.m_lngGetOccupationDict) 与门诊登记的职业框
insert into t_aid_dict (dictseqid_chr, hjalririaid_chr, dictkind_chr, dictid_chr, dictname_vchr, wbcode_chr, pycode_chr, dictdefinecode_vchr) values
    ('0900', '0000001', '9', '0', '职业', 'BO', 'ZY', ''),
    ('0911', '0000001', '9', '11', '国家公务员', '', 'GJGWY', '11'),
    ('0913', '0000001', '9', '13', '专业技术人员', '', 'ZYJSRY', '13'),
    ('0917', '0000001', '9', '17', '职员', '', 'ZY', '17'),
    ('0924', '0000001', '9', '24', '工人', '', 'GR', '24'),
    ('0927', '0000001', '9', '27', '农民', '', 'NM', '27'),
    ('0931', '0000001', '9', '31', '学生', '', 'XS', '31'),
    ('0970', '0000001', '9', '70', '无业人员', '', 'WYRY', '70'),
    ('0980', '0000001', '9', '80', '退（离）休人员', '', 'TLXRY', '80'),
    ('0990', '0000001', '9', '90', '其他', '', 'QT', '90')
on conflict do nothing;


-- 住院医生站医嘱录入(1761)的临床路径面板: setting 1150 = 1 建立 088 的 frmListCp(临床路径视图, 入径、阶段、补签)
insert into t_sys_setting (setid_chr, hjalririaid_chr, setstatus_int) values ('1150', '0000001', 1) on conflict do nothing;

-- 门诊西药房(0043)管西药(类型 1)
insert into t_ds_medstoreset (medstoreid, medicinetypeid_chr, hjalririaid_chr) values ('0043', '1', '0000001') on conflict do nothing;


-- 116 病历检索: 病人基本信息's condition nodes over the admission (t_emr_caseretrievenode)
insert into t_emr_caseretrievenode
    (emr_nodeid_int, hjalririaid_chr, emr_f_nodeid_int, emr_nodename_var, emr_nodetable_var, emr_nodecolumn_var, emr_nodetype_var, emr_nodeclass_int, sort_int)
values
    ('RN01',   '0000001', null,   '住院信息', null,                       null,              null,     0, 1),
    ('RN0101', '0000001', 'RN01', '住院号',   't_opr_bih_register',       'inpatientid_chr', 'string', 0, 1),
    ('RN0102', '0000001', 'RN01', '入院时间', 't_opr_bih_register',       'inpatient_dat',   'date',   0, 2),
    ('RN0103', '0000001', 'RN01', '姓名',     't_opr_bih_registerdetail', 'lastname_vchr',   'string', 0, 3)
on conflict do nothing;


-- 279 frmCheckResult 病理报告: 病理系统的 XML 导出地址 (svc/Mt.Ris.Svc clsCheckResultServForAccess 读 诊疗卡号.xml; 病理系统不重建, 指向本机, 没有导出时报告失败)
insert into t_sys_config (type_vchr, code_vchr, hjalririaid_chr, value_vchr, status_int) values
    ('PATHOLOGY', 'XMLURL', '0000001', 'http://127.0.0.1:8092/pathology/', 1)
on conflict do nothing;


-- 住院病案首页 (110 frmInHjalririaMainRecord_sz): its 打印 creates, through 119's clsAssemblyPrintToolCreater, the print tool set here for
-- the form's class, 110's clsInHjalririaMainRecordPrintTool_sz in Emr.Doctor.FirstPage.Gui.dll.
insert into t_aid_emr_form (formid_int, hjalririaid_chr, formnamespace_vchr, formname_vchr, dllname_vchr, formdesc_vchr, formstate_int, printstate_int)
values (1002, '0000001', 'jalmeDor.Emr.Doctor.FirstPage.Gui', 'frmInHjalririaMainRecord_sz', 'Emr.Doctor.FirstPage.Gui.dll', '住院病案首页', 6, 1)
on conflict do nothing;
insert into t_aid_emr_allprintsetting (formid_int, hjalririaid_chr, opraclassname, dllname_vchr, printtoolname, printtooldesc, allprintincludeit, allprintsort, ishorizontal)
select 1002, '0000001', 'frmInHjalririaMainRecord_sz', 'Emr.Doctor.FirstPage.Gui.dll', 'jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_sz', '住院病案首页', 1, 2, 0
 where not exists (select 1 from t_aid_emr_allprintsetting where opraclassname = 'frmInHjalririaMainRecord_sz' and hjalririaid_chr = '0000001');

-- The external clinical-pathway system (not rebuilt) that one hospital's order entry imports orders from and whose
-- second review it asks: its address points at this machine; nothing answers there, so those calls report the failure
insert into t_sys_config (type_vchr, code_vchr, hjalririaid_chr, value_vchr, status_int) values
    ('LCLJ', 'URL', '0000001', 'http://127.0.0.1:8101/lclj/', 1)
on conflict do nothing;

-- A laboratory order item, 肝功能二项 (检验, LIS apply unit 0001, sample 血清): order entry asks for its sample
insert into t_bse_chargeitem (itemid_chr, hjalririaid_chr, itemname_vchr, itemcode_vchr, itemsrctype_int, itemspec_vchr, itemunit_chr, itemipunit_chr, itemprice_mny, ipchargeflg_int, ifstop_int, itempycode_chr)
values ('0000103', '0000001', '肝功能二项', '103', 0, '', '次', '次', 30, 0, 0, 'GGNEX') on conflict do nothing;
insert into t_bse_bih_orderdic (orderdicid_chr, hjalririaid_chr, name_chr, usercode_chr, pycode_chr, ordercateid_chr, itemid_chr, status_int, deleted_int, lisapplyunitid_chr, sampleid_vchr)
values ('0000103', '0000001', '肝功能二项', '103', 'GGNEX', '0000002', '0000103', 1, 0, '0001', '01') on conflict do nothing;


-- seed: 集约医疗医保 (insurer, not rebuilt; 302 asks it for an invoice's settlement): URL points at this machine; nothing answers there, the call reports the failure
insert into t_sys_config (type_vchr, code_vchr, hjalririaid_chr, value_vchr, status_int) values
    ('JYYLYB', 'URL', '0000001', 'http://127.0.0.1:8102/jyylyb/', 1)
on conflict do nothing;


-- 网上取消挂号 (355 Pay/AjaxCancelRegisterAndRefund) cancels as the employee holding the 微信挂号员 role; the administrator holds it.
insert into t_sys_role (roleid_chr, hjalririaid_chr, name_vchr, desc_vchr) values ('0003803', '0000001', '微信挂号员', '网上挂号的退号人') on conflict do nothing;
insert into t_sys_emprolemap (mapid_chr, hjalririaid_chr, empid_chr, roleid_chr) values ('0003803', '0000001', '0000001', '0003803') on conflict do nothing;

-- 体检计划 (062, row 0601): a check type with its default items (the page's 体检类别 list and the items a new plan takes; the
-- type's item set-up screen is in no file)
insert into t_cs_checkschemetype (checktype_chr, checktypename_vchr, remark_vchr, status_int) values ('01', '健康体检', '', 1) on conflict do nothing;
insert into t_cs_checkclass (seqid_int, classname_vchr, remark_vchr, status_int)
select 1, '一般检查', '', 1 where not exists (select 1 from t_cs_checkclass where seqid_int = 1);
insert into t_cs_checkitem (seqid_int, classid_int, itemname_vchr, itemunit_vchr, remark_vchr, status_int)
select v.seqid, 1, v.name, v.unit, '', 1 from (values (1, '血压', 'mmHg'), (2, '体重', 'kg')) v(seqid, name, unit)
 where not exists (select 1 from t_cs_checkitem i where i.seqid_int = v.seqid);
insert into t_cs_customdefault (seqid_int, checktype_chr, itemid_int, printorder_int, status_int)
select v.seqid, '01', v.item, v.item, 1 from (values (1, 1), (2, 2)) v(seqid, item)
 where not exists (select 1 from t_cs_customdefault d where d.seqid_int = v.seqid);

-- An examination order for 医嘱录入's 电子申请单: the 检查 category (the hospital's PACS category), 胸部正位片 and a public
-- examination set (组套) holding it, which the electronic application lists
insert into t_aid_bih_ordercate (ordercateid_chr, hjalririaid_chr, name_chr, orderseq_int) values ('0000007', '0000001', '检查', 7) on conflict do nothing;
update t_bse_bih_specordercate set ordercateid_pacs_chr = '0000007' where hjalririaid_chr = '0000001' and ordercateid_pacs_chr is null;
insert into t_bse_chargeitem (itemid_chr, hjalririaid_chr, itemname_vchr, itemcode_vchr, itemsrctype_int, itemspec_vchr, itemunit_chr, itemipunit_chr, itemprice_mny, ipchargeflg_int, ifstop_int, itempycode_chr)
values ('0000104', '0000001', '胸部正位片', '104', 0, '', '次', '次', 50, 0, 0, 'XBZWP') on conflict do nothing;
insert into t_bse_bih_orderdic (orderdicid_chr, hjalririaid_chr, name_chr, usercode_chr, pycode_chr, ordercateid_chr, itemid_chr, status_int, deleted_int)
values ('0000104', '0000001', '胸部正位片', '104', 'XBZWP', '0000007', '0000104', 1, 0) on conflict do nothing;
insert into t_aid_bih_ordergroup (groupid_chr, hjalririaid_chr, name_chr, creatorid_chr, createdate_dat, usercode_vchr, sharetype_int, pycode_chr, ordercateid_chr)
values ('G000000104', '0000001', '胸片检查', '0000001', timestamp '2026-01-01 09:00:00', '104', 2, 'XPJC', '0000007') on conflict do nothing;
insert into t_aid_bih_ordergroup_detail (detailid_chr, groupid_chr, hjalririaid_chr, orderdicid_chr, name_vchr, freqid_chr, get_dec, getunit_chr, executetype_int, recipeno_int)
values ('G000000104-1', 'G000000104', '0000001', '0000104', '胸部正位片', '0001', 1, '次', 2, 1) on conflict do nothing;


-- 门诊中药房 (2207/2208, store 0044 of dept 0000441): one herbal (类型 3 中草药) with its charge item (中草药费) and a lot of 1000 g,
-- so that a herbal recipe can be charged and then prepared and dispensed at the herbal pharmacy's windows.
insert into t_bse_chargeitemextype (typeid_chr, hjalririaid_chr, typename_vchr, flag_int, sortcode_int)
values ('0002', '0000001', '中草药费', 0, 2), ('0002', '0000001', '中草药费', 1, 2)
on conflict do nothing;
insert into t_bse_medicine (medicineid_chr, hjalririaid_chr, medicinename_vchr, medicinetypeid_chr, pycode_chr, wbcode_chr, medspec_vchr,
    productorid_chr, opunit_chr, ipunit_chr, packqty_dec, dosage_dec, dosageunit_chr, ifstop_int, deleted_int)
values ('M045000001', '0000001', '甘草', '3', 'GC', 'AA', '饮片', '亳州中药饮片厂', 'g', 'g', 1, 1, 'g', 0, 0)
on conflict do nothing;
insert into t_bse_chargeitem (itemid_chr, hjalririaid_chr, itemname_vchr, itemcode_vchr, itemsrcid_vchr, itemsrctype_int, itemspec_vchr,
    itemunit_chr, itemopunit_chr, itemipunit_chr, itemprice_mny, packqty_dec, ifstop_int, deleted_int, itempycode_chr, itemopinvtype_chr, itemopcalctype_chr)
values ('I045000001', '0000001', '甘草', 'Z045001', 'M045000001', 1, '饮片', 'g', 'g', 'g', 0.1, 1, 0, 0, 'GC', '0002', '0002')
on conflict do nothing;
insert into t_ds_storage_detail (seriesid_int, hjalririaid_chr, drugstoreid_chr, medicineid_chr, medicinename_vchr, medspec_vchr, productorid_chr,
    lotno_vchr, validperiod_dat, opunit_chr, ipunit_chr, oprealgross_int, iprealgross_int, opavailablegross_num, ipavailablegross_num,
    opretailprice_int, ipretailprice_int, canprovide_int, status, packqty_dec)
values (4400001, '0000001', '0000441', 'M045000001', '甘草', '饮片', '亳州中药饮片厂', 'G20260101', timestamp '2028-01-01 00:00:00',
    'g', 'g', 1000, 1000, 1000, 1000, 0.1, 0.1, 1, 1, 1)
on conflict do nothing;
insert into t_ds_storage (medicineid_chr, hjalririaid_chr, drugstoreid_chr, opcurrentgross_num, ipcurrentgross_num)
values ('M045000001', '0000001', '0000441', 1000, 1000)
on conflict do nothing;

-- 入院登记 (236 frmRegister; the navigation map's 入院登记 button names this class)
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('1621', '0000001', '入院登记', 'Ipd.Patient.Gui.dll', 'jalmeDor.Ipd.Patient.Gui.frmRegister', 'Show', 0, 0, 1, 21, 1, '1600', 0, '新病人入院登记，得到住院号，在病区待床')
on conflict do nothing;

insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
values ('0000001', '1621', '0000001')
on conflict do nothing;

-- 预交金 (222 frmPrePay; the navigation map's 预交金 button names this class): 住院收费 rows of the menu 1600
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('1607', '0000001', '预交金', 'Ipd.Charge.Gui.dll', 'jalmeDor.Ipd.Charge.Gui.frmPrePay', 'Show', 0, 0, 1, 7, 1, '1600', 0, '住院病人交预交金，列出他的预交金与余额')
on conflict do nothing;

insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
values ('0000001', '1607', '0000001')
on conflict do nothing;

-- 出院结算 (221 frmLeaveCharge, built into Ipd.Charge.dll with 221's charge domain; the navigation map's 出院结算 button names this class)
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('1608', '0000001', '出院结算', 'Ipd.Charge.Gui.dll', 'jalmeDor.Ipd.Charge.Gui.frmLeaveCharge', 'Show', 0, 0, 1, 8, 1, '1600', 0, '按住院号列出未结算费用、预交金与余额，开发票结算，床位空出')
on conflict do nothing;

insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
values ('0000001', '1608', '0000001')
on conflict do nothing;


-- 床位安排 (220 frmBedAdmin; the navigation map's 床位安排 and 预出院 buttons name this class): 住院基础, next to 1601/1621
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('1622', '0000001', '床位安排', 'Ipd.Bed.Gui.dll', 'jalmeDor.Ipd.Bed.Gui.frmBedAdmin', 'Show', 0, 0, 1, 22, 1, '1600', 0, '病区待床的病人安排床位，转床，预出院')
on conflict do nothing;

insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
values ('0000001', '1622', '0000001')
on conflict do nothing;


-- 门诊药房变药 (297 clsCtl_ChangeMedicine): saving a changed recipe needs the role 门诊药房换药权限 (the logged-in employee's, else an
-- employee holding it confirms with 工号/密码); the administrator holds it.
insert into t_sys_role (roleid_chr, hjalririaid_chr, name_vchr, desc_vchr)
values ('0000045', '0000001', '门诊药房换药权限', '门诊药房变药')
on conflict do nothing;
insert into t_sys_emprolemap (mapid_chr, hjalririaid_chr, empid_chr, roleid_chr)
select '0000045', '0000001', '0000001', '0000045'
 where not exists (select 1 from t_sys_emprolemap m where m.empid_chr = '0000001' and m.roleid_chr = '0000045');

-- Dispensing (配药) window -> issuing (发药) window of each outpatient store, which the web payment's settlement assigns.
insert into t_opr_medstorewinrlt (treatwinid_chr, givewinid_chr, hjalririaid_chr) select '0003', '0001', '0000001' where not exists (select 1 from t_opr_medstorewinrlt where treatwinid_chr = '0003' and hjalririaid_chr = '0000001');
insert into t_opr_medstorewinrlt (treatwinid_chr, givewinid_chr, hjalririaid_chr) select '0004', '0002', '0000001' where not exists (select 1 from t_opr_medstorewinrlt where treatwinid_chr = '0004' and hjalririaid_chr = '0000001');

-- menu: 电子病历: 住院病案首页 (110 frmInHjalririaMainRecord_2012New, the _sz version's first page under the name the program opens).
-- The class name also enables the 住院病案首页 button of the navigation screens (044 frmNavegate / frmEditorNavegate map it).
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('1537', '0000001', '住院病案首页', 'Emr.Doctor.FirstPage.Gui.dll', 'jalmeDor.Emr.Doctor.FirstPage.Gui.frmInHjalririaMainRecord_2012New', 'Show', 0, 0, 1, 37, 1, '1500', 0, '住院病人的病案首页：填写、保存、读回、打印')
on conflict do nothing;
insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
values
    ('0000001', '1537', '0000001')
on conflict do nothing;


-- the ward's execution sheets (234 rows 1731-1740, 235 row 1714) list executions by the order's usage: a new installation's ward needs
-- an infusion (静脉滴注) and an injection (肌肉注射) medicine beside the oral amoxicillin, ordered from the ward pharmacy (store 0003)
insert into t_bse_medicine (medicineid_chr, hjalririaid_chr, medicinename_vchr, medspec_vchr, dosage_dec, dosageunit_chr, ipunit_chr, opunit_chr, packqty_dec, ipchargeflg_int, usageid_chr, pycode_chr, medicinetypeid_chr, ifstop_int)
values ('0000105', '0000001', '氯化钠注射液', '0.9% 250ml', 250, 'ml', '瓶', '瓶', 1, 0, '0002', 'LHNZSY', '1', 0),
       ('0000106', '0000001', '维生素B1注射液', '2ml:100mg*10支', 100, 'mg', '支', '盒', 10, 0, '0004', 'WSSB1ZSY', '1', 0)
on conflict do nothing;
insert into t_bse_chargeitem (itemid_chr, hjalririaid_chr, itemname_vchr, itemcode_vchr, itemsrcid_vchr, itemsrctype_int, itemspec_vchr, itemunit_chr, itemipunit_chr, itemprice_mny, packqty_dec, dosage_dec, dosageunit_chr, ipchargeflg_int, ifstop_int, itempycode_chr, usageid_chr, freqid_chr)
values ('0000105', '0000001', '氯化钠注射液', '105', '0000105', 1, '0.9% 250ml', '瓶', '瓶', 3.5, 1, 250, 'ml', 0, 0, 'LHNZSY', '0002', '0001'),
       ('0000106', '0000001', '维生素B1注射液', '106', '0000106', 1, '2ml:100mg*10支', '支', '支', 0.8, 10, 100, 'mg', 0, 0, 'WSSB1ZSY', '0004', '0001')
on conflict do nothing;
insert into t_bse_bih_orderdic (orderdicid_chr, hjalririaid_chr, name_chr, usercode_chr, pycode_chr, ordercateid_chr, itemid_chr, status_int, deleted_int)
values ('0000105', '0000001', '氯化钠注射液', '105', 'LHNZSY', '0000001', '0000105', 1, 0),
       ('0000106', '0000001', '维生素B1注射液', '106', 'WSSB1ZSY', '0000001', '0000106', 1, 0)
on conflict do nothing;
insert into t_bse_bih_orderdic_execdept (hjalririaid_chr, orderdicid_chr, execdeptid_chr, flag_int)
select '0000001', d.id, '0000103', 0 from (values ('0000105'), ('0000106')) d(id)
 where not exists (select 1 from t_bse_bih_orderdic_execdept where orderdicid_chr = d.id and hjalririaid_chr = '0000001');
insert into t_ds_storage_detail (seriesid_int, hjalririaid_chr, drugstoreid_chr, medicineid_chr, ipavailablegross_num, canprovide_int, status,
    iprealgross_int, oprealgross_int, opavailablegross_num, packqty_dec, ipunit_chr, opunit_chr, medicinename_vchr, medspec_vchr)
values (105, '0000001', '0000103', '0000105', 500, 1, 1, 500, 500, 500, 1, '瓶', '瓶', '氯化钠注射液', '0.9% 250ml'),
       (106, '0000001', '0000103', '0000106', 500, 1, 1, 500, 50, 50, 10, '支', '盒', '维生素B1注射液', '2ml:100mg*10支')
on conflict do nothing;
-- 门诊医生处方 -> 门诊收费 -> 门诊药房 with a second medicine: 氯化钠注射液 (code 105, LHN...) has a lot of 200 瓶 in 门诊西药房 (0000431)
-- with its stock total, as 阿莫西林胶囊 has, and the outpatient invoice and accounting category 西药费, so that a recipe of both is charged
insert into t_ds_storage_detail (seriesid_int, hjalririaid_chr, drugstoreid_chr, medicineid_chr, medicinename_vchr, medspec_vchr, productorid_chr,
    lotno_vchr, validperiod_dat, opunit_chr, ipunit_chr, oprealgross_int, iprealgross_int, opavailablegross_num, ipavailablegross_num,
    opretailprice_int, ipretailprice_int, canprovide_int, status, packqty_dec)
values (4310501, '0000001', '0000431', '0000105', '氯化钠注射液', '0.9% 250ml', '广州白云山制药', 'L20260105', timestamp '2028-01-01 00:00:00',
    '瓶', '瓶', 200, 200, 200, 200, 3.5, 3.5, 1, 1, 1)
on conflict do nothing;
insert into t_ds_storage (medicineid_chr, hjalririaid_chr, drugstoreid_chr, opcurrentgross_num, ipcurrentgross_num)
values ('0000105', '0000001', '0000431', 200, 200)
on conflict do nothing;
update t_bse_chargeitem set itemopinvtype_chr = '0001', itemopcalctype_chr = '0001', itemopunit_chr = coalesce(itemopunit_chr, '瓶')
 where itemid_chr = '0000105' and hjalririaid_chr = '0000001' and itemopinvtype_chr is null;

-- 医嘱执行 (233 frmOrderExecute, the home navigation's 医嘱执行 button): the nurse lists a ward's checked orders and executes the ticked
-- ones. Its load reads setting 1077 (1: medicine stock is checked before execution; unset it warns at every opening).
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('1764', '0000001', '医嘱执行', 'Ipd.Nurse.Gui.dll', 'jalmeDor.Ipd.Nurse.Gui.frmOrderExecute', 'Show', 0, 0, 1, 64, 1, '1700', 0, '护士执行病区已审核的医嘱并记费')
on conflict do nothing;
insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
values ('0000001', '1764', '0000001')
on conflict do nothing;
insert into t_sys_setting (setid_chr, hjalririaid_chr, setstatus_int) values ('1077', '0000001', 1) on conflict do nothing;

-- menu: 电子病历: 044's navigation map enables a button only for a module row that names its class (frmNavegate / frmEditorNavegate
-- dictionaries). 书写病历 (frmEditorNavegate) swaps the home panel for the EMR panel; from the menu it opens the EMR navigation page.
-- 病历质控查询 (116 frmQualityControl, host of the WPF frmQualityControlWpf), 病历锁定 (116 frmEmrLock) and 病历三级审核操作
-- (105 frmReviewCaseList) are the panel's buttons whose screens were in no file.
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('1523', '0000001', '书写病历', 'Base.MainForm.dll', 'jalmeDor.Base.MainForm.frmEditorNavegate', 'Show', 0, 0, 1, 23, 1, '1500', 0, '电子病历导航图'),
    ('1524', '0000001', '病历质控查询', 'Emr.EditorTool.dll', 'Emr.Editor.frmQualityControl', 'm_mthShow', 0, 0, 1, 24, 1, '1500', 0, '病历关系、时限、文书医嘱质控查询'),
    ('1525', '0000001', '病历锁定', 'Emr.EditorTool.dll', 'Emr.Editor.frmEmrLock', 'm_mthShow', 0, 0, 1, 25, 1, '1500', 0, '锁定病历的临时/永久解锁, 解锁申请的处理'),
    ('1526', '0000001', '病历三级审核操作', 'Emr.CheckRoom.Gui.dll', 'Emr.CheckRoom.Gui.frmReviewCaseList', 'm_mthShow', 0, 0, 1, 26, 1, '1500', 0, '审核组待审核病历的通过与退回')
on conflict do nothing;

insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
values
    ('0000001', '1523', '0000001'), ('0000001', '1524', '0000001'), ('0000001', '1525', '0000001'), ('0000001', '1526', '0000001')
on conflict do nothing;

-- 医嘱执行 (1764): the execution reads parameter 3056 (the central pharmacy's and the infusion centre's service hours,
-- "dept*start*end@dept*start*end"); '**@**' is the value the code takes for none, an unset one refuses every execution.
insert into t_bse_sysparm (parmcode_chr, hjalririaid_chr, parmvalue_vchr, status_int) values ('3056', '0000001', '**@**', 1) on conflict do nothing;

-- 医嘱执行 (1764): setting 1047 = 1 shows the orders' tick column, 全选 and 执行勾选, so the nurse executes only the orders she ticks
-- (with 0 every listed order of the ward is executed).
insert into t_sys_setting (setid_chr, hjalririaid_chr, setstatus_int) values ('1047', '0000001', 1) on conflict do nothing;


-- 确认收费单 (235 row 1717) lists the charges that wait for the ward nurse's confirmation: a new installation's treatment order item
-- 静脉输液 (治疗, 5.00 a time) carries the infusion set 一次性输液器 (2.00) as an attached charge whose 确认生效 flag is on
insert into t_bse_chargeitem (itemid_chr, hjalririaid_chr, itemname_vchr, itemcode_vchr, itemsrctype_int, itemspec_vchr, itemunit_chr, itemipunit_chr, itemprice_mny, ipchargeflg_int, ifstop_int, itempycode_chr)
values ('0000107', '0000001', '静脉输液', '107', 0, '', '次', '次', 5, 0, 0, 'JMSY'),
       ('0000108', '0000001', '一次性输液器', '108', 0, '', '套', '套', 2, 0, 0, 'YCXSYQ')
on conflict do nothing;
insert into t_bse_bih_orderdic (orderdicid_chr, hjalririaid_chr, name_chr, usercode_chr, pycode_chr, ordercateid_chr, itemid_chr, status_int, deleted_int)
values ('0000107', '0000001', '静脉输液', '107', 'JMSY', '0000005', '0000107', 1, 0) on conflict do nothing;
insert into t_aid_bih_orderdic_charge (ocmapid_chr, hjalririaid_chr, orderdicid_chr, itemid_chr, qty_int, type_int, usescope_int, inureflag_int, deleted_int)
values ('0000107', '0000001', '0000107', '0000108', 1, 1, 0, 1, 0) on conflict do nothing;


-- 静脉输液's own charge (静脉输液, 0000107) is kept in the order dictionary's charge list with its 确认生效 flag on: its execution waits
-- for the nurse's fee confirmation (确认收费单, row 1717)
insert into t_aid_bih_orderdic_charge (ocmapid_chr, hjalririaid_chr, orderdicid_chr, itemid_chr, qty_int, type_int, usescope_int, inureflag_int, deleted_int)
values ('0000109', '0000001', '0000107', '0000107', 1, 0, 0, 1, 0) on conflict do nothing;

-- menu: 电子病历: 病区病历进程图 (116 frmTimeLine, a plain view over clsTimeLineDomain; the navigation's button btnBQBLJC names the class).
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('1527', '0000001', '病区病历进程图', 'Emr.EditorTool.dll', 'Emr.Editor.frmTimeLine', 'm_mthShow', 0, 0, 1, 27, 1, '1500', 0, '科室在床病人时限病历的完成情况')
on conflict do nothing;

insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
values
    ('0000001', '1527', '0000001')
on conflict do nothing;

-- The administrator works in the inpatient department 内科 (0000101) too: the EMR screens that list a doctor's inpatient departments
-- (病区病历进程图, 病历质控查询, 病历锁定: clsTimeLineDomain / clsEmrLockDomain m_lngGetDeptByEmp, departments of attribute 0000002) offer it.
insert into t_bse_deptemp (empid_chr, deptid_chr, hjalririaid_chr, default_dept_int, default_inpatient_dept_int, default_nursing_unit_int)
values ('0000001', '0000101', '0000001', 0, 0, 0)
on conflict do nothing;


-- setting 1103 = 1: an order's creating department (t_opr_bih_order.createareaid_chr) is the patient's department (医嘱录入 228); the ward's
-- bottle labels and sheets (234 滴注贴瓶单 row 1731, 235's execution reads) list only orders created by the patient's department
insert into t_sys_setting (setid_chr, hjalririaid_chr, setstatus_int) values ('1103', '0000001', 1) on conflict do nothing;


-- 病区饮食单 (234 row 1737) lists the day's executions of the diet category (膳食, t_bse_bih_specordercate.eatdiccate): a new installation's
-- diet order item 普食 (no charge)
insert into t_bse_bih_orderdic (orderdicid_chr, hjalririaid_chr, name_chr, usercode_chr, pycode_chr, ordercateid_chr, status_int, deleted_int)
values ('0000110', '0000001', '普食', '110', 'PS', '0000004', 1, 0) on conflict do nothing;

-- 费用查询 (222 frmQueryCharge, from 临床路径管理's bed 02 李四): 李四 pays as 自费, the 自费 rows of the items given him, and two of his charges
update t_opr_bih_register set paytypeid_chr = '0001' where registerid_chr = '000000000351' and hjalririaid_chr = '0000001' and paytypeid_chr is null;
insert into t_aid_inschargeitem (copayid_chr, itemid_chr, hjalririaid_chr, precent_dec) values ('0001', '0000105', '0000001', 100), ('0001', '0000106', '0000001', 100) on conflict do nothing;
insert into t_opr_bih_patientcharge (pchargeid_chr, hjalririaid_chr, patientid_chr, registerid_chr, clacarea_chr, createarea_chr, chargeitemid_chr, chargeitemname_chr,
    unit_vchr, unitprice_dec, amount_dec, discount_dec, ismepay_int, createtype_int, creator_chr, create_dat, status_int, pstatus_int, curareaid_chr,
    totalmoney_dec, chargeactive_dat, inhosflag_int, discountflag, acctmoney_dec)
select v.id, '0000001', '0000000351', '000000000351', '0000102', '0000102', v.item, v.name, '瓶', v.price, v.amount, 100, 0, 1, '0000001',
       v.dat, 1, 1, '0000102', v.price * v.amount, v.dat, 1, 0, 0
  from (values ('000000000000000351', '0000105', '氯化钠注射液', 3.5, 2, timestamp '2020-01-02 10:00:00'),
               ('000000000000000352', '0000106', '维生素B1注射液', 0.8, 3, timestamp '2020-01-03 10:00:00')) v(id, item, name, price, amount, dat)
 where not exists (select 1 from t_opr_bih_patientcharge p where p.pchargeid_chr = v.id and p.hjalririaid_chr = '0000001');


-- 自定义表单's 同步字段 (331 frmSetSyncField) offers the system forms with their template-linked controls: the operation notice's remark,
-- as its template above links it (frmAneViewBase records the form's linked controls again when they are saved from the form)
insert into gui_control (control_id, form_id, control_desc, order_no, hjalririaid_chr)
select 'm_txtRemark', 'frmOperationNotification', '备注', 0, '0000001'
 where not exists (select 1 from gui_control where form_id = 'frmOperationNotification' and control_id = 'm_txtRemark' and hjalririaid_chr = '0000001');

-- menu: 电子病历: 病历检索 (116 frmCaseRetrieve, host of the WPF frmCaseRetrieveWpf); its row enables 044's 病历检索 button (btnBLJS).
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('1528', '0000001', '病历检索', 'Emr.EditorTool.dll', 'Emr.Editor.frmCaseRetrieve', 'm_mthShow', 0, 0, 1, 28, 1, '1500', 0, '按病人信息、病历段落与元素条件检索病人')
on conflict do nothing;

insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr)
values ('0000001', '1528', '0000001')
on conflict do nothing;

-- 查询病区发送标志 (240 frmDiseAreaMessage, 住院药房 0003 as its start parameter): two dispensing requests that the wards sent to 住院药房
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('1750', '0000001', '查询病区发送标志', 'Ipd.Pharmacy.Rpt.Gui.dll', 'jalmeDor.Ipd.Pharmacy.Rpt.Gui.frmDiseAreaMessage', 'm_mthShow(0003)', 0, 0, 1, 50, 1, '1700', 0, '查询病区发给药房的摆药申请及其状态')
on conflict do nothing;
insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr) values ('0000001', '1750', '0000001') on conflict do nothing;
insert into t_bih_areamessage (seq_int, hjalririaid_chr, areaid_chr, medstoreid_chr, put_dat, puterid_chr, puter_vchr, comment_vchr, type_int, status_int, insuput_dat)
select nextval('seq_areamessage'), '0000001', v.area, '0003', v.dat, '0000001', '系统管理员', v.txt, v.typ, v.st, v.putdat
  from (values ('0000102', timestamp '2026-12-01 09:00:00', '内科病区请摆今日长期医嘱', 0, 2, timestamp '2026-12-01 10:00:00'),
               ('0000392', timestamp '2026-12-01 15:30:00', '心内科病区全区摆药', 1, 1, null::timestamp)) v(area, dat, txt, typ, st, putdat)
 where not exists (select 1 from t_bih_areamessage m where m.comment_vchr = v.txt and m.hjalririaid_chr = '0000001');

-- 发票重打 (289 frmOPInvoiceRepeatPrt) under 门诊收费: it asks for the invoice number, then reprints it under its own or a new number
-- (t_opr_invoicerepeatprint); one issued outpatient invoice to reprint
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('2190', '0000001', '发票重打', 'Opd.Charge.Gui.dll', 'jalmeDor.Opd.Charge.Gui.frmOPInvoiceRepeatPrt', 'm_mthShow', 0, 0, 1, 40, 1, '2150', 0, '门诊发票重打(原号或新号)')
on conflict do nothing;
insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr) values ('0000001', '2190', '0000001') on conflict do nothing;
insert into t_opr_outpatientrecipeinv (invoiceno_vchr, hjalririaid_chr, seqid_chr, outpatrecipeid_chr, invdate_dat, opremp_chr, recordemp_chr, recorddate_dat,
    status_int, totalsum_mny, acctsum_mny, sbsum_mny, paytype_int, patientid_chr, patientname_chr, deptid_chr, deptname_chr)
select 'MZ00000001', '0000001', '000000000901', '000000000901', timestamp '2026-12-01 09:30:00', '0000001', '0000001', timestamp '2026-12-01 09:30:00',
       1, 25, 0, 25, 0, '0000000101', '张三', '0000201', '门诊内科'
 where not exists (select 1 from t_opr_outpatientrecipeinv where invoiceno_vchr = 'MZ00000001' and hjalririaid_chr = '0000001');

-- 住院收费报表 (223): ICU病人本期业务收入明细表 and 介入手术收费明细表 under 住院基础. ICU: 王五 of 心内科 moved into ICU病房 (0000488, the report's
-- default unit) and charged there (report 1001's group 001 ICU诊疗费 holds accounting category 3001). 介入手术: 参数 3058 names the
-- interventional charging unit (内科病区 0000102); 李四 of 内科 has a 手术费 (3026, 40% counted) and a 麻醉费 (3021) charged there.
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('1630', '0000001', 'ICU病人本期业务收入明细表', 'Ipd.Charge.Rpt.Detail.Gui.dll', 'jalmeDor.Ipd.Charge.Rpt.Detail.Gui.frmRptChargeICU', 'Show', 0, 0, 1, 30, 1, '1600', 0, 'ICU病人本期业务收入明细表'),
    ('1631', '0000001', '介入手术收费明细表', 'Ipd.Charge.Rpt.Detail.Gui.dll', 'jalmeDor.Ipd.Charge.Rpt.Detail.Gui.frmRptJRSurgeryCharge', 'Show', 0, 0, 1, 31, 1, '1600', 0, '介入手术收费明细表')
on conflict do nothing;
insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr) values ('0000001', '1630', '0000001'), ('0000001', '1631', '0000001') on conflict do nothing;
insert into t_bse_deptdesc (deptid_chr, hjalririaid_chr, deptname_vchr, attributeid, code_vchr, pycode_chr, status_int, parentid, category_int, inpatientoroutpatient_int)
select '0000488', '0000001', 'ICU病房', '0000003', '488', 'ICUBF', 1, '0000001', 0, 1
 where not exists (select 1 from t_bse_deptdesc where deptid_chr = '0000488' and hjalririaid_chr = '0000001');
insert into t_opr_bih_transfer (transferid_chr, hjalririaid_chr, registerid_chr, type_int, sourcedeptid_chr, sourceareaid_chr, targetdeptid_chr, targetareaid_chr, modify_dat)
values ('000000000488', '0000001', '000000000393', 3, '0000391', '0000392', '0000488', '0000488', timestamp '2026-12-01 08:00:00') on conflict do nothing;
insert into t_opr_bih_charge (chargeno_chr, hjalririaid_chr, registerid_chr, totalsum_mny, operemp_chr, operdate_dat, class_int, type_int, status_int, areaid_chr)
values ('000000000488', '0000001', '000000000393', 300, '0000001', timestamp '2026-12-02 10:00:00', 1, 1, 1, '0000488') on conflict do nothing;
insert into t_opr_bih_chargeitementry (sid_int, chargeno_chr, operdate_dat, registerid_chr, createarea_chr, clacarea_chr, curareaid_chr, calccateid_chr,
    chargeitemname_chr, unitprice_dec, amount_dec, totalmoney_dec, hjalririaid_chr)
select 4880001, '000000000488', timestamp '2026-12-02 10:00:00', '000000000393', '0000488', '0000488', '0000488', '3001', '重症监护', 300, 1, 300, '0000001'
 where not exists (select 1 from t_opr_bih_chargeitementry where sid_int = 4880001);
insert into t_aid_rpt_def (rptid_chr, hjalririaid_chr, rptname_chr, flag_int) values ('1001', '0000001', 'ICU病人本期业务收入明细', 2) on conflict do nothing;
insert into t_aid_rpt_gop_def (rptid_chr, groupid_chr, hjalririaid_chr, groupname_chr) values ('1001', '001', '0000001', 'ICU诊疗费') on conflict do nothing;
insert into t_aid_rpt_gop_rla (rptid_chr, groupid_chr, typeid_chr, hjalririaid_chr) values ('1001', '001', '3001', '0000001') on conflict do nothing;
insert into t_bse_sysparm (parmcode_chr, hjalririaid_chr, parmvalue_vchr, status_int, parmdesc_vchr)
values ('3058', '0000001', '0000102', 1, '介入手术收费科室(以*分隔)') on conflict do nothing;
insert into t_opr_bih_patientcharge (pchargeid_chr, hjalririaid_chr, patientid_chr, registerid_chr, clacarea_chr, createarea_chr, chargeitemid_chr, chargeitemname_chr,
    unit_vchr, unitprice_dec, amount_dec, createtype_int, creator_chr, create_dat, status_int, pstatus_int, curareaid_chr,
    totalmoney_dec, chargeactive_dat, activatetype_int, calccateid_chr)
select v.id, '0000001', '0000000351', '000000000351', '0000102', '0000102', null, v.name, '次', v.price, 1, 1, '0000001',
       timestamp '2026-12-03 10:00:00', 1, 1, '0000102', v.price, timestamp '2026-12-03 10:00:00', 2, v.cat
  from (values ('000000000000003581', '冠脉介入手术', 1000, '3026'), ('000000000000003582', '介入麻醉', 200, '3021')) v(id, name, price, cat)
 where not exists (select 1 from t_opr_bih_patientcharge p where p.pchargeid_chr = v.id and p.hjalririaid_chr = '0000001');

-- 未建档居民 (070 ctlCheckCreatFileList) on 社区卫生's page: a clinic patient with no resident record (陈七, 高血压 on her last visit),
-- whom the page lists by surname and address and counts among the residents still to be recorded
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('0631', '0000001', '未建档居民', 'CommunitySystem_Main.dll', 'jalmeDor.CommunitySystem.frmCommunitySystem_Main', 'm_mthShowModule(CommunityModule_HealthRecord.dll,jalmeDor.CommunityModule.ctlCheckCreatFileList)', 0, 0, 1, 31, 1, '0600', 0, '门诊病人中未建健康档案的居民')
on conflict do nothing;
insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr) values ('0000001', '0631', '0000001') on conflict do nothing;
insert into t_bse_patient (patientid_chr, hjalririaid_chr, lastname_vchr, sex_chr, birth_dat, homeaddress_vchr, homephone_vchr, status_int, isshow, infer)
values ('0000007001', '0000001', '陈七', '女', timestamp '1950-04-02 00:00:00', '广州市越秀区中山路1号', '020-83000001', 1, 0, 0) on conflict do nothing;
insert into t_opr_outpatientcasehis (casehisid_chr, hjalririaid_chr, patientid_chr, diag_vchr, pressure_chr, suger_chr, status_int, modifydate_dat, recorddate_dat)
values ('000000007001', '0000001', '0000007001', '高血压', '150/95', '6.1', 1, timestamp '2026-12-01 09:00:00', timestamp '2026-12-01 09:00:00') on conflict do nothing;

-- 门诊收费报表: 行政事业性收费日志 (291 frmPublicLog) and 医生药物构成比 (291 frmRptChargeDoctorMed).
-- The log's eight fee columns (卫生许可, 卫生票据, 检测费, 检测费二, 体检费, 培训费, 材料费, 其他) take the bill categories given as the
-- row's eight parameters (several joined by *); a sample bill of the day the database is loaded (卫生许可 30.00, 体检费 50.00).
-- The ratio report's parameters are report 0392 and its medicine groups (001 西药: 核算分类 0001 西药费); doctor 系统管理员 works in 门诊内科.
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('2179', '0000001', '行政事业性收费日志', 'Opd.Charge.Rpt.Gui.dll', 'jalmeDor.Opd.Charge.Rpt.Gui.frmPublicLog', 'm_mthShow(01,02,03,04,05,06,07,08)', 0, 0, 1, 28, 1, '2150', 0, '行政事业性收费日志'),
    ('2180', '0000001', '医生药物构成比', 'Opd.Charge.Rpt.Gui.dll', 'jalmeDor.Opd.Charge.Rpt.Gui.frmRptChargeDoctorMed', 'm_mthShow(0392,001)', 0, 0, 1, 29, 1, '2150', 0, '医生药物构成比(门诊)')
on conflict do nothing;
insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr) values ('0000001', '2179', '0000001'), ('0000001', '2180', '0000001') on conflict do nothing;
insert into t_opr_mainbill (seqid_chr, hjalririaid_chr, billno_vchr, billtypeid_int, status_int, payer_chr, operemp_chr, billdate_dat, recorddate_dat,
    extentdate_dat, balanceflag_int, totalsum_mny)
values ('PB00000001', '0000001', 'XZ00000001', 0, 2, '示范餐饮有限公司', '0000001', current_date, current_date, current_date, 0, 80)
on conflict do nothing;
insert into t_opr_billcalcsumde (seqid_chr, itemcatid_chr, hjalririaid_chr, tolfee_mny)
values ('PB00000001', '01', '0000001', 30), ('PB00000001', '05', '0000001', 50) on conflict do nothing;
insert into t_aid_rpt_def (rptid_chr, hjalririaid_chr, rptname_chr, flag_int) values ('0392', '0000001', '医生药物构成比(门诊)', 1) on conflict do nothing;
insert into t_aid_rpt_gop_def (rptid_chr, groupid_chr, hjalririaid_chr, groupname_chr) values ('0392', '001', '0000001', '西药') on conflict do nothing;
insert into t_aid_rpt_gop_rla (rptid_chr, groupid_chr, typeid_chr, hjalririaid_chr, flag_int) values ('0392', '001', '0001', '0000001', 1) on conflict do nothing;
insert into t_bse_doctorvsdept (docotorid_chr, deptid_chr, hjalririaid_chr) values ('0000001', '0000201', '0000001') on conflict do nothing;

-- 病区检验单 (234 frmReport_d_bih_test, its sheet type 14: usage 静脉采血) and 新开饮食护理单 (234 frmReport_d_bih_newcare: the day's
-- executions of nursing and diet orders, ShowWithParm(0)), beside the other ward sheets (1730-1746)
insert into t_bse_usagetype (usageid_chr, hjalririaid_chr, usagename_vchr, usercode_chr, pycode_vchr) values ('0005', '0000001', '静脉采血', 'vp', 'JMCX') on conflict do nothing;
insert into t_opr_setusage (orderid_vchr, usageid_chr, hjalririaid_chr, ordername_vchr) values ('14', '0005', '0000001', '病区检验单') on conflict do nothing;
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('1747', '0000001', '病区检验单', 'Ipd.Nurse.Record.Gui.dll', 'jalmeDor.Ipd.Nurse.Record.Gui.frmReport_d_bih_test', 'ShowWithParm(14)', 0, 0, 1, 47, 1, '1700', 0, '病区检验单'),
    ('1748', '0000001', '新开饮食护理单', 'Ipd.Nurse.Record.Gui.dll', 'jalmeDor.Ipd.Nurse.Record.Gui.frmReport_d_bih_newcare', 'ShowWithParm(0)', 0, 0, 1, 48, 1, '1700', 0, '新开饮食护理单')
on conflict do nothing;
insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr) values ('0000001', '1747', '0000001'), ('0000001', '1748', '0000001') on conflict do nothing;

-- 传染病统计 (083 frmInfectiousStatistics, in CommunitySystem_Main.dll) under 社区系统: a clinic (门诊) report of 病毒性肝炎 by
-- 系统管理员 in 门诊内科, dated the day the database is loaded
insert into t_sys_module
    (moduleid_chr, hjalririaid_chr, name_vchr, dllname_vchr, classname_vchr, oprname_vchr,
     oprtype_int, isshowshortcut_int, isframe_int, ordernum_int, isvisual_int, parentid_chr, isdynamic, desc_vchr)
values
    ('0654', '0000001', '传染病统计', 'CommunitySystem_Main.dll', 'jalmeDor.CommunitySystem.frmInfectiousStatistics', 'Show', 0, 0, 1, 4, 1, '0650', 0, '传染病（感染卡）统计报表')
on conflict do nothing;
insert into t_sys_rolemodulemap (roleid_chr, moduleid_chr, hjalririaid_chr) values ('0000001', '0654', '0000001') on conflict do nothing;
insert into t_cs_infectionreport (seqid_int, hjalririaid_chr, status_int, reportcode_chr, reporttype_int, patientname_vchr, patientsex_int, birthdate_dat,
    infectiontype_int, infectioncontent_int, illname_vchr, reportdate_dat, recorddate_dat, reportdoctor_chr, deptid, deptname, inoutpatient)
select 9001, '0000001', 1, 'CR0000001', 1, '赵六', 1201, timestamp '1980-05-01 00:00:00', '32', '1011', '病毒性肝炎', current_date, current_date,
       '0000001', '0000201', '门诊内科', '2'
 where not exists (select 1 from t_cs_infectionreport where seqid_int = 9001);
insert into t_cs_infectioncon (bacseqid_int, hjalririaid_chr, preseqid_int)
select 9001, '0000001', null where not exists (select 1 from t_cs_infectioncon where bacseqid_int = 9001);

-- 病区床位管理 (1601) › 添加: 内科病区 takes 内科's patients (the dialog's 默认科室), and its 床位费 list offers the bed fee 床位费 (30 元 a day)
-- of the inpatient invoice class 床位费 (flag 4) that 住院基础's bed-fee class (t_bse_bih_specordercate.bedchargecate) names
insert into t_bse_nurseunit_dept_ref (nurseunitid_chr, deptid_chr, hjalririaid_chr) values ('0000102', '0000101', '0000001') on conflict do nothing;
insert into t_bse_chargeitemextype (typeid_chr, hjalririaid_chr, typename_vchr, flag_int, sortcode_int) values ('0005', '0000001', '床位费', 4, 5) on conflict do nothing;
insert into t_bse_chargeitem (itemid_chr, hjalririaid_chr, itemname_vchr, itemcode_vchr, itemsrctype_int, itemspec_vchr, itemunit_chr, itemipunit_chr, itemprice_mny, ipchargeflg_int, ifstop_int, itempycode_chr, itemipinvtype_chr)
values ('0000601', '0000001', '床位费', '601', 0, '', '天', '天', 30, 0, 0, 'CWF', '0005') on conflict do nothing;
update t_bse_bih_specordercate set bedchargecate = '0005' where hjalririaid_chr = '0000001' and bedchargecate is null;
