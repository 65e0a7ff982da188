using System.Runtime.CompilerServices;

// 079 CommunitySystem_Main.dll 的 jalmeDor.CommunitySystem.clsCtl_InhabitantQuery(导航条 ctlNavigation 使用)驱动本程序集 frmInhabitantQuery 的内部控件
[assembly: InternalsVisibleTo("CommunitySystem_Main")]
