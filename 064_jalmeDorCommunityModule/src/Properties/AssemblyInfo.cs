using System.Runtime.CompilerServices;

// 健康档案(CommunityModule_HealthRecord, 070) 的 clsCtl_CheckUpRecords 读写 ctlChronicManageMain.intViewTpye (internal) 以选择慢病页的视图
[assembly: InternalsVisibleTo("CommunityModule_HealthRecord")]
