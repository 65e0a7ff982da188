/*
 * Runs the inpatient medical-insurance settlement window: it loads the patient's insurance
 * registration into the form and into a shared clsDGExtra_VO context, then logs in to the
 * insurance interface. From there it uploads or reverses fee details, runs pre-settlement or real
 * settlement, and records discharge registration and the matching cancellations. Set_GUI_Apperance
 * must run first, because every other method works through m_objViewer, and m_mthInit must run
 * before charging, because it builds dicJSType and objDgextraVo. Each interface call goes through
 * clsYBPublic_cs with objDgextraVo, and each success is mirrored into the local database through
 * objDomain. Button states encode the sequence: a discharge settlement enables btnCharge only
 * after discharge registration succeeds, and settlement success enables btnOk.
 */
using System;
using System.Data;
using System.Text;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Runtime.Serialization.Formatters.Binary;
using System.Linq.Expressions;
using System.Xml.Linq;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;
using System.Xml.Serialization;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Pub.Utility;
using System.Management;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.ValueObject;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Ins.VELVOLIX
{
    /// <summary>
    /// Controller behind frmYBChargeZY; it holds no state of its own beyond the fields below, which
    /// live as long as the form's controller instance.
    /// </summary>
    public class clsCtl_YBChargeZY : clsController_Base
    {
        #region//基础及参数设置
        #region//基础变量声明
        /// <summary>
        /// Set by Set_GUI_Apperance; every other method reads its labels, text boxes and buttons,
        /// so they all need that call to have happened first.
        /// </summary>
        frmYBChargeZY m_objViewer;
        /// <summary>
        /// Local data access: registration lookups, detail lists, and the writes that record
        /// upload, settlement and status changes after each interface call succeeds.
        /// </summary>
        public clsDcl_YB objDomain = new clsDcl_YB();
        /// <summary>
        /// Shared interface context passed to every clsYBPublic_cs call. m_mthInit creates it and
        /// sets YYBH and JBR, m_mthZydyxs fills JZJLH, ZYH, CBDTCQBM and SDYWH, and the cancel
        /// methods overwrite JZJLH and SDYWH from the form labels before calling.
        /// </summary>
        clsDGExtra_VO objDgextraVo;
        /// <summary>
        /// Maps a JZLB code (trimmed code_vchr) to the interface category string that m_mthYBCharge
        /// and m_mthYBCydj branch on; "1" to "4" each select one pair of pre-settlement and
        /// settlement calls.
        /// </summary>
        Dictionary<string, string> dicJSType = new Dictionary<string, string>();
        Dictionary<string, string> dicJSDYZDBY = new Dictionary<string, string>();
        /// <summary>
        /// Filled from the registration record's RYDYZDBY in m_mthZydyxs.
        /// </summary>
        string strRYDYZDBY = "";
        string strJSDYZDBY = "";//结算的就诊时用的  Sdywh
        string strKZJBZ = "";//控制接口执行标志   vch4
        bool blnIfShowDYZD = false;//是否显示独医重大疾病  yz4
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtl_YBChargeZY()
        {

        }

        /// <summary>
        /// Must be called before any other method here. The base class handles its own setup first,
        /// then the child form is cast to frmYBChargeZY, which throws InvalidCastException for any
        /// other form type.
        /// </summary>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (jalmeDor.Ins.VELVOLIX.frmYBChargeZY)frmMDI_Child_Base_in;
        }
        #endregion

        /// <summary>
        /// Prepares the window: sets title and buttons by settlement kind, loads the JZLB mapping,
        /// builds the interface context, loads the registration (m_mthZydyxs), logs in, fills the
        /// single-disease picker and shows the personal account balance. The order matters:
        /// objDgextraVo must exist before m_mthZydyxs writes into it, and lbljzjlh and CBDTCQBM are
        /// only filled by m_mthZydyxs, which the lookup at the end needs.
        /// </summary>
        public void m_mthInit()
        {
            // strJslx "1" is a discharge settlement and "2" a mid-way settlement, per the titles;
            // any other value leaves the form's existing title.
            if (m_objViewer.strJslx == "1")
            {
                this.m_objViewer.Text = "住院医保结算(出院结算)";
            }
            else if (m_objViewer.strJslx == "2")
            {
                this.m_objViewer.Text = "住院医保结算(中途结算)";
            }

            // Only a discharge settlement ("1") needs the discharge-registration button; btnCharge
            // stays as designed and is turned on later by m_mthYBCydj. For every other kind the
            // registration step is skipped and charging is enabled immediately.
            if (m_objViewer.strJslx == "1")
            {
                m_objViewer.btnCYDJ.Visible = true;
                m_objViewer.btnCYDJ.Enabled = true;
            }
            else
            {
                m_objViewer.btnCYDJ.Visible = false;
                m_objViewer.btnCYDJ.Enabled = false;
                m_objViewer.btnCharge.Enabled = true;
            }

            DataTable dtLocal = new DataTable();
            // Rows with an empty jsyblb_vchr map to "99", which matches none of the categories "1"
            // to "4", so m_mthYBCharge later reports that the visit type has no interface category
            // instead of calling the interface.
            objDomain.m_lngGetDicdata("JZLB", out dtLocal);
            foreach (DataRow dr in dtLocal.Rows)
            {
                // Only the first row for a code is kept; later rows with the same code_vchr are
                // ignored.
                if (!(dicJSType.ContainsKey(dr["code_vchr"].ToString())))
                {
                    dicJSType.Add(dr["code_vchr"].ToString().Trim(),
                      string.IsNullOrEmpty(dr["jsyblb_vchr"].ToString().Trim()) ? "99" : dr["jsyblb_vchr"].ToString().Trim());
                }
            }
            // A fresh context replaces any earlier one, so calling m_mthInit again discards values
            // loaded before.
            objDgextraVo = new clsDGExtra_VO();
            objDgextraVo.YYBH = clsYBPublic_cs.toGetYbConfig("DGCSZYYB-YYBHZY");
            // JBR is fixed here for every call made through this context; m_mthYBChang builds its
            // own context and uses the employee number instead.
            objDgextraVo.JBR = "101";
            string strPsd = clsYBPublic_cs.toGetYbConfig("DGCSZYYB-PASSWORDZY");
            // Called before the login so the labels and context fields it fills are in place for
            // the lookup below; if no registration exists it shows a warning and returns, leaving
            // those fields empty.
            this.m_mthZydyxs();
            // Logs in with the hospital number and password read from configuration; the result
            // code is not used to stop initialisation.
            long lngRes = clsYBPublic_cs.m_lngUserLoin(objDgextraVo.YYBH, strPsd, false);

            DataTable dt = new DataTable();
            dt.Columns.Add("编码");
            dt.Columns.Add("代码名称");
            DataRow dr1;
            // Code-to-name table for the single-disease selector, turned into a two-column
            // DataTable and bound to txtJSBZ; every key is distinct, so none of the Add calls
            // collides.
            Dictionary<string, string> dicTest = new Dictionary<string, string>();
            #region//单病种
            {
                // Code "0" gives the picker an explicit empty choice.
                dicTest.Add("0", "空");
                dicTest.Add("101", "综合");
                dicTest.Add("102", "烧伤");
                dicTest.Add("103", "重症肝炎");
                dicTest.Add("104", "心内");
                dicTest.Add("105", "介入");
                dicTest.Add("106", "心外");
                dicTest.Add("107", "传染");
                dicTest.Add("108", "结核");
                dicTest.Add("109", "肿瘤");
                dicTest.Add("199", "其他");
                dicTest.Add("201", "视网膜剥离");
                dicTest.Add("202", "复杂视网膜剥离");
                dicTest.Add("203", "复杂视网膜脱离术后取硅油");
                dicTest.Add("204", "白内障");
                dicTest.Add("205", "白内障+晶体600元");
                dicTest.Add("206", "青光眼");
                dicTest.Add("113", "神经外科");
                dicTest.Add("114", "皮肤病");
                dicTest.Add("115", "糖尿病");
                dicTest.Add("116", "小儿心血管");
                dicTest.Add("117", "妇科腔镜治疗");
                dicTest.Add("118", "脑病");
                dicTest.Add("119", "肛肠");
                dicTest.Add("120", "骨科");
                dicTest.Add("500001", "三叉神经痛三叉神经射频消融术G50.0");
                dicTest.Add("500002", "三叉神经痛三叉神经减压术G50.0");
                dicTest.Add("500003", "甲状腺肿单侧甲状腺切除术E04");
                dicTest.Add("500004", "甲状腺肿单侧甲状腺部分切除术E04");
                dicTest.Add("500005", "甲状腺肿单侧甲状腺次全切除术E04");
                dicTest.Add("500006", "甲状腺肿双侧甲状腺全部切除术E04");
                dicTest.Add("500007", "甲状腺肿双侧甲状腺部分切除术E04");
                dicTest.Add("500008", "甲状腺肿双侧甲状腺次全切除术E04");
                dicTest.Add("500009", "原发性闭角型青光眼滤帘切除术[小梁切除术]H40.200");
                dicTest.Add("500010", "翼状胬肉翼状胬肉切除伴角膜（自体干细胞移）移植术H11.000");
                dicTest.Add("500011", "上睑下垂上睑下垂提上睑肌缩短术H02.400");
                dicTest.Add("500012", "睑内翻和倒睫眼睑内翻矫正术H02.000");
                dicTest.Add("500013", "白内障白内障超声乳化抽吸术H25/H26");
                dicTest.Add("500014", "白内障白内障摘除伴人工晶体一期置入术H25/H26");
                dicTest.Add("500015", "老年性白内障人工晶体二期置入术H25");
                dicTest.Add("500016", "非化脓性中耳炎/化脓性中耳炎鼓膜切开置管术H65/H66");
                dicTest.Add("500017", "化脓性中耳炎I型鼓室成形术H66.4");
                dicTest.Add("500018", "声带和喉的息肉支撑喉镜下声带/喉病损切除术J38.100");
                dicTest.Add("500019", "慢性鼻窦炎鼻内窥镜下全组/多个鼻窦开窗术J32.900");
                dicTest.Add("500020", "慢性扁桃体炎扁桃体切除术J35.000");
                dicTest.Add("500021", "扁桃体肥大伴有腺样体肥大扁桃体伴腺样体切除术J35");
                dicTest.Add("500022", "腮腺良性肿瘤腮腺部分切除术D11.000");
                dicTest.Add("500023", "会厌良性肿瘤经支撑喉镜会厌良性肿瘤切除术D14.101");
                dicTest.Add("500024", "纵隔良性肿瘤（包括纵隔囊肿）胸腔镜下纵隔病损切除术D15.200/J98.505");
                dicTest.Add("500025", "病态窦性综合征双腔永久起搏器置入术I49.5");
                dicTest.Add("500026", "病态窦性综合征单腔永久起搏器置入术I49.5");
                dicTest.Add("500027", "房室传导阻滞双腔永久起搏器置入术I44");
                dicTest.Add("500028", "房室传导阻滞单腔永久起搏器置入术I44");
                dicTest.Add("500029", "心房颤动经导管心内电生理检查及导管消融治疗I48.X");
                dicTest.Add("500030", "心脏主动脉瓣病变主动脉瓣人工生物瓣置换术I06/I35/Q23");
                dicTest.Add("500031", "心脏主动脉瓣病变主动脉瓣机械瓣膜置换术I06/I35/Q23");
                dicTest.Add("500032", "室上性心动过速经皮心脏射频消融术I47.1");
                dicTest.Add("500033", "单侧腹股沟疝（儿童）单侧腹股沟斜疝疝囊高结扎术K40.3/K40.9");
                dicTest.Add("500034", "双侧腹股沟疝（儿童双侧腹股沟斜疝疝囊高结扎术K40.0/K40.1/K40.2");
                dicTest.Add("500035", "单侧腹股沟疝（儿童）腹腔镜下单侧腹股沟斜疝疝囊高结扎术K40.3/K40.9");
                dicTest.Add("500036", "双侧腹股沟疝（儿童）腹腔镜下双侧腹股沟斜疝疝囊高结扎术K40.0/K40.1/K40.2");
                dicTest.Add("500037", "脐茸卵黄管存留脐病损切除术Q43.004");
                dicTest.Add("500038", "单侧腹股沟疝单侧腹股沟（斜）疝无张力修补术k40.3/k40.4/K40.9");
                dicTest.Add("500039", "单侧腹股沟疝腹腔镜下单侧腹股沟疝修补术K40.3/K40.9");
                dicTest.Add("500040", "双侧腹股沟疝腹腔镜下双侧腹股沟斜疝无张力K40.0/K40.1/K40.2");
                dicTest.Add("500041", "内痔痔结扎术I84.1/I84.200");
                dicTest.Add("500042", "肛瘘肛瘘挂线疗法k60.300");
                dicTest.Add("500043", "肛瘘肛瘘切开术K60.3");
                dicTest.Add("500044", "肛门脓肿肛周脓肿切开引流术K61.0");
                dicTest.Add("500045", "肛裂肛门裂伤缝合术K60.200");
                dicTest.Add("500046", "痔直肠黏膜下环切术（PPH）I84");
                dicTest.Add("500047", "血栓性外痔血栓痔剥离术I84.300");
                dicTest.Add("500048", "胆管结石胆总管切开取石术K80.500");
                dicTest.Add("500049", "大肠息肉电子肠镜下结肠息肉切除术K62.1/K63.5");
                dicTest.Add("500050", "直肠息肉直肠-乙状结肠镜下直肠息肉切除术K62.100");
                dicTest.Add("500051", "结肠癌全结肠切除术C18.9");
                dicTest.Add("500052", "下肢静脉曲张大隐静脉高结扎剥脱术I83.9");
                dicTest.Add("500053", "下肢静脉曲张大隐静脉主干激光闭合术I83.9");
                dicTest.Add("500054", "急性阑尾炎腹腔镜下阑尾切除术K35.900");
                dicTest.Add("500055", "急性阑尾炎阑尾切除术K35.9");
                dicTest.Add("500056", "胆囊结石胆囊切除术K80.200");
                dicTest.Add("500057", "慢性胆囊炎或合并胆囊结石腹腔镜下胆囊切除术K80/K81");
                dicTest.Add("500058", "输尿管结石（或伴肾积水）经尿道输尿管镜激光碎石术N13.2/N20.1");
                dicTest.Add("500059", "输尿管结石经尿道输尿管镜气压弹道碎石术N20.100");
                dicTest.Add("500060", "输尿管结石输尿管支架取出术N20.100");
                dicTest.Add("500061", "肾终末期疾病为肾透析的动静脉造瘘术N18.000");
                dicTest.Add("500062", "肾动脉狭窄肾动脉成形或支架置入术I70.101");
                dicTest.Add("500063", "后天性肾囊肿腹腔镜下肾囊肿去顶术N28.100");
                dicTest.Add("500064", "鞘膜积液（儿童）精索鞘膜高结扎术N43.3");
                dicTest.Add("500065", "鞘膜积液鞘膜翻转术N43.3");
                dicTest.Add("500066", "阴囊静脉曲张腹腔镜下精索静脉高结扎术I86.100");
                dicTest.Add("500067", "阴囊静脉曲张精索静脉高结扎术I86.100");
                dicTest.Add("500068", "良性前列腺增生经尿道前列腺电切术N40.X00");
                dicTest.Add("500069", "输卵管妊娠腹腔镜下输卵管妊娠物切开去除术O00.1");
                dicTest.Add("500070", "输卵管妊娠腹腔镜下单侧输卵管切除术O00.1");
                dicTest.Add("500071", "子宫平滑肌瘤腹腔镜下全子宫切除术D25");
                dicTest.Add("500072", "子宫平滑肌瘤全子宫切除术D25");
                dicTest.Add("500073", "子宫平滑肌瘤子宫次全切除术D25");
                dicTest.Add("500074", "子宫体息肉宫腔镜下子宫病损电切术N84.0");
                dicTest.Add("500075", "卵巢囊肿腹腔镜下卵巢病损切除术N83.2");
                dicTest.Add("500076", "卵巢黄体破裂腹腔镜下卵巢黄体破裂修补术N83.102");
                dicTest.Add("500077", "股骨颈骨折人工股骨头置换术S72.0");
                dicTest.Add("500078", "股骨颈骨折全髋关节置换术S72.0");
                dicTest.Add("500079", "特发性无菌性骨坏死全髋关节置换术M87.0");
                dicTest.Add("500080", "胫骨骨干骨折胫骨骨折切开复钢板内固定术S82.200");
                dicTest.Add("500081", "尺骨骨折尺骨骨折切开复钢板内固定术S52.0/S52.2");
                dicTest.Add("500082", "腰椎间盘突出椎间盘镜下后入路腰椎间盘切除术M51.202");
                dicTest.Add("500083", "腰椎间盘突出椎间盘射频消融术M51.203");
                dicTest.Add("500084", "原发性双侧膝关节病全膝关节表面置换术M17.000");
                dicTest.Add("500085", "肱骨干骨折肱骨骨折切开复钢板内固定术S42.300");
                dicTest.Add("500086", "锁骨骨折锁骨骨折切开复钢板内固定术S42.0");
                dicTest.Add("500087", "髌骨骨折髌骨骨折切开复聚髌器内固定术S82.0");
                dicTest.Add("500088", "膝关节骨关节炎关节镜下膝关节清理术M17");
                dicTest.Add("500089", "闭合性跟腱断裂跟腱修补术S86.001");
                dicTest.Add("500090", "涉及骨折板和其他内固定装置的随诊医疗（上肢，含锁骨）锁骨/肱骨/尺骨/桡骨内固定物取出术Z47.000");
                dicTest.Add("500091", "涉及骨折板和其他内固定装置的随诊医疗（下肢）髌骨/胫骨/踝关节内固定物取出术Z47.000");
                dicTest.Add("500092", "乳腺良性肿瘤乳腺肿物切除术D24.X00");
                dicTest.Add("500093", "乳腺良性肿瘤乳腺肿物切除术（麦默通）D24");
                dicTest.Add("500094", "乳腺癌单侧乳房改良根治术C50");
                dicTest.Add("500095", "乳腺癌单侧乳房根治性切除术C50");
                dicTest.Add("500096", "眼硅油取出术眼硅油取出术");
                dicTest.Add("500097", "冠状动脉造影冠状动脉造影");
                dicTest.Add("500098", "冠脉支架置入术（1根）经皮冠状动脉支架（药物洗脱支架）置入术");
                dicTest.Add("500099", "冠脉支架置入术（2根）经皮冠状动脉支架（药物洗脱支架）置入术");
                dicTest.Add("500100", "冠脉支架置入术（3根）经皮冠状动脉支架（药物洗脱支架）置入术");
                dicTest.Add("500101", "肾同种异体移植术肾同种异体移植术");
            }
            #endregion
            if (dicTest.Count > 0)
            {
                foreach (var item in dicTest)
                {
                    // Each dictionary entry becomes one row, with 编码 holding the code and 代码名称 the
                    // name, in insertion order.
                    dr1 = dt.NewRow();
                    dr1["编码"] = item.Key;
                    dr1["代码名称"] = item.Value;
                    dt.Rows.Add(dr1);
                }
            }
            if (dt.Rows.Count > 0)
            {
                // The filter columns are 60 and 150 wide; the box stores the code (ValueMember)
                // and shows the name (DisplayMember), and IsEnterShow lets Enter open the list.
                jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn[] colArr = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn[] 
            {new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("编码","编码",60),
            new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("代码名称","代码名称",150)};
                m_objViewer.txtJSBZ.Columns.AddRange(colArr);
                m_objViewer.txtJSBZ.ValueMember = "编码";
                m_objViewer.txtJSBZ.DisplayMember = "代码名称";
                m_objViewer.txtJSBZ.DataSource = dt;
                m_objViewer.txtJSBZ.IsEnterShow = true;
            }

            List<clsCBRInfo_VO> lstCbrInfo = new List<clsCBRInfo_VO>();
            clsDGZycydj_VO objYbXx = null;

            // Uses lbljzjlh as filled by m_mthZydyxs, so the discharge-registration record found
            // here belongs to the same registration shown on the form.
            lngRes = objDomain.m_lngGetZYYBCydj(m_objViewer.strRegisterId, m_objViewer.lbljzjlh.Text, out objYbXx);
            if (objYbXx != null)
            {
                // Queries the insured person by region code, ID number, name, social-security
                // number and JZJLH; only the first returned record is used, and its
                // PersonalAccountBalance becomes the balance that m_mthYBCharge compares against
                // the personal share.
                clsYBPublic_cs.m_lngFun181002(objDgextraVo.CBDTCQBM, objYbXx.GMSFHM, objYbXx.XM, objYbXx.SHBZH, objYbXx.JZJLH, "101", out lstCbrInfo);
                if (lstCbrInfo != null && lstCbrInfo.Count > 0)
                {
                    m_objViewer.lblGRZHYE.Text = lstCbrInfo[0].PersonalAccountBalance;
                }
            }
        }

        /// <summary>
        /// Loads the insurance registration and pre-computed totals for strJslx and strRegisterId,
        /// then copies them into both the form labels and objDgextraVo. sdrc, strZyh and strName
        /// come back by ref, and SumPre and dikSum are the total and deducted amounts shown before
        /// any pre-settlement.
        /// </summary>
        public void m_mthZydyxs()
        {
            clsDGZydyxs_VO objCyry = null;
            clsDGZyjsfh_VO objReturn = null;
            string sdrc = string.Empty;
            string strZyh = string.Empty;
            string strName = string.Empty;
            decimal SumPre=0;
            decimal dikSum =0;
            this.objDomain.m_lngGetZYYBDyxs(m_objViewer.strJslx,m_objViewer.strRegisterId, ref sdrc, ref strZyh, ref strName, out objCyry, out objReturn, out SumPre, out dikSum);
            // Without a registration nothing below runs, so lbljzjlh stays empty and m_mthYBCharge
            // and m_mthYBCydj refuse to proceed.
            if (objCyry == null)
            {
                MessageBox.Show("该病人没有医保登记信息，请注意！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                return;
            }
            strRYDYZDBY = objCyry.RYDYZDBY;
            strJSDYZDBY = objCyry.JSDYZDBY;
            strKZJBZ = objCyry.KDJBZ;
            objDgextraVo.JZJLH = objCyry.JZJLH;
            objDgextraVo.ZYH = strZyh;
            objDgextraVo.CBDTCQBM = objCyry.CBDTCQBM;
            m_objViewer.lblSdywh.Text = objCyry.SDYWH;
            // The viewer keeps a separate copy of SDYWH besides the label, because later steps
            // replace the label text.
            m_objViewer.strlblSdywh = objCyry.SDYWH;
            objDgextraVo.SDYWH = objCyry.SDYWH;
            m_objViewer.lblName.Text = strName;
            m_objViewer.lblZyh.Text = strZyh;
            m_objViewer.lblXZLB.Text = objCyry.ZYLB;
            m_objViewer.lbljzjlh.Text = objCyry.JZJLH;
            m_objViewer.lblTotal.Text =   SumPre.ToString();
            m_objViewer.lblSub.Text =dikSum.ToString();
            // lblJZBL holds the JZLB code; m_mthYBCharge and m_mthYBCydj trim it and use it as the
            // key into dicJSType.
            m_objViewer.lblJZBL.Text = objCyry.JZLB;
            m_objViewer.lblIDCard.Text = objCyry.GMSFHM;
            // Insurer share shown as total minus deducted; for SumPre 1000 and dikSum 300 the
            // label reads 700.
            m_objViewer.lblAcc.Text = Convert.ToString(SumPre - dikSum);

            m_objViewer.lblCyzd.Text = objCyry.JSDYZDBY;


            m_objViewer.lblPH.Text = objCyry.PH;
        }

        /// <summary>
        /// Uploads all fee-detail rows for the registration with m_lngFun182004. On success it
        /// marks them uploaded locally, shows the returned batch number, writes it to the
        /// registration and disables btnUpload. Nothing happens if the detail query fails or
        /// returns no rows.
        /// </summary>
        public void m_mthUpload()
        {
            List<clsDGZyxmcs_VO> lstCfmx = new List<clsDGZyxmcs_VO>();
            long lngRes = this.objDomain.m_lngGetDgzyxmcs(m_objViewer.strRegisterId, out lstCfmx);
            // A negative result, a null list or an empty list all end the method silently, with no
            // message.
            if (lngRes < 0 || lstCfmx == null || lstCfmx.Count == 0)
            {
                return;
            }
            StringBuilder strbErrMsg = null;
            string strPiHao = string.Empty;
            // strbErrMsg starts as null and is passed by ref, so a non-null value afterwards means
            // the interface supplied error text.
            lngRes = clsYBPublic_cs.m_lngFun182004(lstCfmx, objDgextraVo, ref strbErrMsg, out strPiHao);
            if (lngRes > 0)
            {
                // The interface has already accepted the batch at this point, so a failed local
                // update is reported but not undone.
                lngRes = this.objDomain.m_lngUpdateDgzyxmcs(m_objViewer.strRegisterId, lstCfmx, null);
                m_objViewer.lblPH.Text = strPiHao;
                if (lngRes <= 0)
                    MessageBox.Show("医保上传成功，但保存本地上传记录失败，请联系管理员核对.", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                else
                    MessageTip.ShowOk(m_objViewer, "明细上传成功！");

                /////////医保批次更改
                lngRes = this.objDomain.m_lngUpdateYBRegisterPH(m_objViewer.strRegisterId, strPiHao, m_objViewer.lbljzjlh.Text.ToString());

                // Disabling btnUpload stops the same details from being sent twice in this
                // session; m_mthCancelUpload does not re-enable it.
                m_objViewer.btnUpload.Enabled = false;
            }
            else
            {
                if (strbErrMsg != null)
                {
                    MessageBox.Show("明细上传失败！错误信息：" + strbErrMsg.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return;
                }
                MessageBox.Show("明细上传失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
        }
        /// <summary>
        /// Reverses every uploaded detail for the registration by resending the same rows through
        /// m_lngFun182004 marked for reversal, after a Yes/No confirmation. On success the
        /// single-argument m_lngUpdateDgzyxmcs overload updates the local upload record and the new
        /// batch number is shown.
        /// </summary>
        public void m_mthCancelUpload()
        {
            if (MessageBox.Show("此操作会把此病人所有已上传的费用全撤销，是否确认此操作？",
                "系统提示",
               MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
               DialogResult.No)
            {
                return;
            }
            List<clsDGZyxmcs_VO> lstCfmx = new List<clsDGZyxmcs_VO>();
            long lngRes = this.objDomain.m_lngGetDgzyxmcs(m_objViewer.strRegisterId, out lstCfmx);
            if (lngRes < 0 || lstCfmx == null || lstCfmx.Count == 0)
            {
                return;
            }
            int iXuhao = 0;
            // Each row keeps its old XMXH in CJXMXH and gets a new XMXH made from the old one, the
            // row count and a 1-based position, joined as text. With 3 rows and XMXH "88", the
            // first row becomes "8831". CJBZ "2" marks the row as a reversal.
            foreach (clsDGZyxmcs_VO objCfmx in lstCfmx)
            {
                iXuhao++;
                objCfmx.CJXMXH = objCfmx.XMXH;
                objCfmx.XMXH = objCfmx.XMXH + lstCfmx.Count + "" + iXuhao;
                objCfmx.CJBZ = "2";
            }
            StringBuilder strbErrMsg = null;
            string strPiHao = string.Empty;
            lngRes = clsYBPublic_cs.m_lngFun182004(lstCfmx, objDgextraVo, ref strbErrMsg, out strPiHao);
            if (lngRes > 0)
            {
                lngRes = this.objDomain.m_lngUpdateDgzyxmcs(m_objViewer.strRegisterId);
                m_objViewer.lblPH.Text = strPiHao;
                MessageTip.ShowOk(m_objViewer, "撤销上传成功！");
                return;
            }
            if (strbErrMsg != null)
            {
                MessageBox.Show("撤销上传失败！错误信息：" + strbErrMsg.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                return;
            }
            MessageBox.Show("撤销上传失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
        }
        /// <summary>
        /// Pre-settles when blYBss is false and settles when it is true, choosing the interface by
        /// dicJSType[JZLB]: "1" uses 182005 or 184001, "2" 182006 or 184002, "3" 182007 or 184003,
        /// and "4" 182008 or 184004. Pre-settlement updates the total, self-pay and insurer labels
        /// and decYBSub. Settlement saves the result and an invoice mapping string locally. Both
        /// build the PreChargeInfo popup content.
        /// </summary>
        public void m_mthYBCharge(bool blYBss)
        {
            string strJzjlh = m_objViewer.lbljzjlh.Text;
            // An empty JZJLH means m_mthZydyxs found no registration, so no interface call is
            // attempted.
            if (String.IsNullOrEmpty(strJzjlh))
            {
                MessageBox.Show("此病人还未进行医保登记，请先登记！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                return;
            }

            clsDGZyjs_VO objEntity = new clsDGZyjs_VO();
            objEntity.JZJLH = strJzjlh;
            objEntity.SDYWH = m_objViewer.lblSdywh.Text.Trim();
            objEntity.KDJBZ = strKZJBZ;
            objEntity.JBR = this.objDgextraVo.JBR;
            // txtJdzfbl must hold text that decimal.Parse accepts under the current culture;
            // otherwise a FormatException leaves the method before any branch's try block.
            objEntity.JDZFBL = decimal.Parse(m_objViewer.txtJdzfbl.Text);
            objEntity.JZJLH = strJzjlh;
            // decTotal, the viewer's own total, is sent as the fee total and is also the base from
            // which decYBSub is computed below.
            objEntity.ZYFYZE = m_objViewer.decTotal;
            objEntity.FPHM = m_objViewer.strInvNo;
            objEntity.JZLB = m_objViewer.lblJZBL.Text.Trim();
            objEntity.XM = m_objViewer.lblName.Text.Trim();
            objEntity.GMSFHM = m_objViewer.lblIDCard.Text.Trim();
            
            if (!blYBss)
            {
                #region//预结算
                // JZLB must be a key that m_mthInit loaded into dicJSType; the indexer throws
                // KeyNotFoundException for any other value, and because this lookup sits outside
                // the try blocks, that exception leaves the method.
                if (dicJSType[objEntity.JZLB].ToString() == "1")
                {
                    try
                    {
                        // Only category "1" sets JSLX; the other pre-settlement calls receive
                        // objEntity with JSLX unset.
                        objEntity.JSLX = "3";//住院预结算，3；住院结算，2
                        clsDGZyjsfh_VO objReturn = null;
                        long lngRes = clsYBPublic_cs.m_lngFun182005(objEntity,objDgextraVo, out objReturn);
                        if (lngRes > 0 && objReturn != null)
                        {
                            m_objViewer.lblTotal.Text = objReturn.YLFYZE.ToString();
                            m_objViewer.lblSub.Text = objReturn.BCFYGRZF.ToString("0.00");
                            // The Tag keeps the interface's self-pay figure, because lblSub.Text
                            // may be adjusted below for the personal account.
                            m_objViewer.lblSub.Tag = objReturn.BCFYGRZF.ToString("0.00");
                            // The insurer share is the total minus the self-pay, and decYBSub is
                            // the viewer total minus that share. With decTotal 1000, YLFYZE 1000
                            // and BCFYGRZF 300, lblAcc shows 700 and decYBSub is 300.
                            m_objViewer.lblAcc.Text = Convert.ToString(objReturn.YLFYZE - objReturn.BCFYGRZF);
                            m_objViewer.decYBSub = m_objViewer.decTotal - (objReturn.YLFYZE - objReturn.BCFYGRZF);
                            // lblGRZHYE.Tag holds the basic-segment personal share (GRZF) as text;
                            // this class only writes it.
                            m_objViewer.lblGRZHYE.Tag = objReturn.GRZF.ToString("0.00");
                            m_objViewer.btnUpload.Enabled = false;
                            m_objViewer.btnCharge.Enabled = true;

                            // Label-to-amount pairs rendered to HTML by HelperTools.Html for the
                            // popup; the keys are the display captions, so each caption must
                            // appear only once.
                            Dictionary<string, string> dicReturn = new Dictionary<string, string>();
                            dicReturn.Add("本次医疗费用", objReturn.YLFYZE.ToString("0.00"));
                            dicReturn.Add("基本医疗费用", objReturn.JBYLFDFY.ToString("0.00"));
                            dicReturn.Add("基本医疗段个人自付", objReturn.GRZF.ToString("0.00"));
                            dicReturn.Add("起付线", objReturn.QFJE.ToString("0.00"));
                            dicReturn.Add("基本医疗段个人先支付", objReturn.ELZFZF.ToString("0.00"));
                            dicReturn.Add("基本医疗比例自付", objReturn.JBYLBLZF.ToString("0.00"));
                            dicReturn.Add("基本医疗置换自付", objReturn.JBYLZHZF.ToString("0.00"));
                            dicReturn.Add("基本医疗段统筹支付合计", objReturn.JBYLTCZF.ToString("0.00"));
                            dicReturn.Add("基本医疗统筹支付1", objReturn.JBYLTCBLF.ToString("0.00"));
                            dicReturn.Add("基本医疗统筹支付2", objReturn.JBYLBLZHF.ToString("0.00"));
                            dicReturn.Add("基本医疗段公务员补助合计", objReturn.JBGWYBZHJ.ToString("0.00"));
                            dicReturn.Add("基本医疗段公务员补助1", objReturn.GWYBZ1.ToString("0.00"));
                            dicReturn.Add("基本医疗段公务员补助2", objReturn.GWYBZ2.ToString("0.00"));
                            dicReturn.Add("大额医疗费用", objReturn.BCFYZE.ToString("0.00"));
                            dicReturn.Add("大额段个人负担", objReturn.BCGRFD.ToString("0.00"));
                            dicReturn.Add("大额段个人先支付", objReturn.BCELZF.ToString("0.00"));
                            dicReturn.Add("大额医疗比例自付", objReturn.BCBLZF.ToString("0.00"));
                            dicReturn.Add("大额医疗材料自付", objReturn.BCCLZF.ToString("0.00"));
                            dicReturn.Add("商保赔付2", objReturn.SBPF.ToString("0.00"));
                            dicReturn.Add("商保比例赔付", objReturn.BCBLPF.ToString("0.00"));
                            dicReturn.Add("商保材料赔付", objReturn.BCCLPF.ToString("0.00"));
                            dicReturn.Add("大额公务员补助", objReturn.BCGWYBZ.ToString("0.00"));
                            dicReturn.Add("超限额费用", objReturn.CFDXJE.ToString("0.00"));
                            dicReturn.Add("本次费用个人自付", objReturn.BCFYGRZF.ToString("0.00"));
                            dicReturn.Add("本次费用医保支付", objReturn.BCFYYBZF.ToString("0.00"));
                            dicReturn.Add("本次费用大额支付", objReturn.BCYLTCZF.ToString("0.00"));
                            dicReturn.Add("五免费用", objReturn.WMFYZF.ToString("0.00"));
                            dicReturn.Add("医院负担金额", objReturn.YYFDJE.ToString("0.00"));
                            dicReturn.Add("商保赔付 1", objReturn.SBBT.ToString("0.00"));
                            dicReturn.Add("10-24 万个人自付", objReturn.SBGRZF.ToString("0.00"));
                            dicReturn.Add("公务员实际支付", objReturn.GWYSJZF.ToString("0.00"));
                            dicReturn.Add("纯自费金额", objReturn.CZFJE.ToString("0.00"));
                            dicReturn.Add("民政医疗救助金额", objReturn.MZYLJZJE.ToString("0.00"));
                            dicReturn.Add("大病医疗补充", objReturn.DBYL.ToString("0.00"));
                            dicReturn.Add("保险支付", objReturn.BCZFJE.ToString("0.00"));
                            dicReturn.Add("财政补助", objReturn.CZBZJE.ToString("0.00"));
                            Dictionary<string, string> dicReturn1 = new Dictionary<string, string>();
                            // Item details are keyed by JSXM; when the same JSXM occurs more than
                            // once, only the first FYXJ is kept.
                            if (objReturn.listXMDetail != null && objReturn.listXMDetail.Count > 0)
                            {
                                foreach (clsXMDetailVo item in objReturn.listXMDetail)
                                {
                                    if (!(dicReturn1.ContainsKey(item.JSXM)))
                                    {
                                        dicReturn1.Add(item.JSXM, item.FYXJ.ToString());
                                    }
                                }
                            }
                            PreChargeInfo info = null;
                            // The popup content is built and stored on the viewer here; showing it
                            // is left to the viewer.
                            this.m_objViewer.complexPopup = info = new PreChargeInfo(HelperTools.Html(dicReturn, dicReturn1));
                            this.m_objViewer.complex = new PopupControl.Popup(info);
                            this.m_objViewer.complex.Resizable = true;
                            MessageTip.ShowOk(this.m_objViewer, "预结算成功！");
                            //判定使用了个人账户。如果使用了个人账户，则弹出个人余额小于的提示
                            string strSyzh = m_objViewer.cboGRSYZHBZ.Text;
                            // The account-flag text is split at '-' and its first part compared to
                            // "1"; text without a '-' is compared whole, and any other value skips
                            // the adjustment.
                            if (strSyzh.Split('-')[0].ToString() == "1") //如果使用了个人账户
                            {
                                // When the balance is below GRZF, the label becomes self-pay minus
                                // GRZF plus the shortfall, which equals self-pay minus the
                                // balance. With self-pay 300, GRZF 200 and balance 50, it shows
                                // 250, and lblTips explains the 150 shortfall.
                                if (HelperTools.toNDecimal(m_objViewer.lblGRZHYE.Text.Trim()) < objReturn.GRZF)//如果个人真个人自付要大于个人账户余额
                                {
                                    m_objViewer.lblTips.Text = "个人账户余额" + m_objViewer.lblGRZHYE.Text.Trim()
                                        + "小于基本医疗段个人自付"+objReturn.GRZF.ToString("0.00")+", 自费费用需要加上差额"+
                                        (objReturn.GRZF - HelperTools.toNDecimal(m_objViewer.lblGRZHYE.Text.Trim())).ToString("0.00"); 
                                    string abc = (HelperTools.toNDecimal(m_objViewer.lblSub.Text) - objReturn.GRZF + (objReturn.GRZF - HelperTools.toNDecimal(m_objViewer.lblGRZHYE.Text.Trim()))).ToString("0.00");
                                    m_objViewer.lblSub.Text = abc;
                                    m_objViewer.lblTips.Visible = true;
                                    m_objViewer.decYBSub = HelperTools.toNDecimal(m_objViewer.lblSub.Text);
                                }
                                else
                                {
                                    // When the balance covers GRZF, the whole GRZF is taken off
                                    // the self-pay: 300 minus 200 leaves 100. In both cases
                                    // decYBSub is reread from the label so that it matches what is
                                    // displayed.
                                    string abc = (HelperTools.toNDecimal(m_objViewer.lblSub.Text) - objReturn.GRZF).ToString("0.00");
                                    m_objViewer.lblSub.Text = abc;
                                    m_objViewer.decYBSub = HelperTools.toNDecimal(m_objViewer.lblSub.Text);
                                    m_objViewer.lblTips.Visible = false;
                                }
                            }
                        }
                    }
                    catch (Exception objEx)
                    {
                        MessageBoxEx.Show("[ 预结算182005 ] " + objEx.Message + "       ",
                            "系统提示", objEx, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    finally
                    {
                        // Re-enables the whole form on every exit from the try, including the
                        // return in the catch block.
                        this.m_objViewer.Enabled = true;
                    }
                }
                else if (dicJSType[objEntity.JZLB].ToString() == "2")
                {
                    try
                    {
                        clsDGZyjsfh_VO objReturn = null;
                        long lngRes = clsYBPublic_cs.m_lngFun182006(objEntity, objDgextraVo, out objReturn);

                        if (lngRes > 0 && objReturn != null)
                        {
                            m_objViewer.lblTotal.Text = objReturn.GSBCYLFY.ToString();
                            m_objViewer.lblSub.Text = objReturn.GSZFFY.ToString();
                            m_objViewer.lblAcc.Text = Convert.ToString(objReturn.GSBCYLFY - objReturn.GSZFFY);
                            // Same derivation as category "1": for GSBCYLFY 800 and GSZFFY 100,
                            // lblAcc shows 700 and decYBSub is decTotal minus 700.
                            m_objViewer.decYBSub = m_objViewer.decTotal - (objReturn.GSBCYLFY - objReturn.GSZFFY);

                            Dictionary<string, string> dicReturn = new Dictionary<string, string>();
                            dicReturn.Add("本次医疗费用", objReturn.GSBCYLFY.ToString("0.00"));
                            dicReturn.Add("责任方支付", objReturn.ZRZFJE.ToString("0.00"));
                            dicReturn.Add("基金支付", objReturn.GSJJZF.ToString("0.00"));
                            dicReturn.Add("个人自付", objReturn.GSGRZF.ToString("0.00"));
                            dicReturn.Add("自费费用", objReturn.GSZFFY.ToString("0.00"));

                            Dictionary<string, string> dicReturn1 = new Dictionary<string, string>();
                            if (objReturn.listXMDetail != null && objReturn.listXMDetail.Count > 0)
                            {
                                foreach (clsXMDetailVo item in objReturn.listXMDetail)
                                {
                                    if (!(dicReturn1.ContainsKey(item.JSXM)))
                                    {
                                        dicReturn1.Add(item.JSXM, item.FYXJ.ToString());
                                    }
                                }
                            }
                            PreChargeInfo info = null;
                            this.m_objViewer.complexPopup = info = new PreChargeInfo(HelperTools.Html(dicReturn, dicReturn1));
                            this.m_objViewer.complex = new PopupControl.Popup(info);
                            this.m_objViewer.complex.Resizable = true;
                            MessageTip.ShowOk(this.m_objViewer, "预结算成功！");
                        }
                    }
                    catch (Exception objEx)
                    {
                        MessageBoxEx.Show("[ 预结算182006 ] " + objEx.Message + "       ",
                            "系统提示", objEx, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    finally
                    {
                        this.m_objViewer.Enabled = true;
                    }
                }
                else if (dicJSType[objEntity.JZLB].ToString() == "3")
                {
                    try
                    {
                        clsDGZyjsfh_VO objReturn = null;
                        long lngRes = clsYBPublic_cs.m_lngFun182007(objEntity, objDgextraVo, out objReturn);

                        if (lngRes > 0 && objReturn != null)
                        {
                            m_objViewer.lblTotal.Text = objReturn.SYBCYLFY.ToString();
                            m_objViewer.lblSub.Text = objReturn.SYZFFY.ToString();
                            m_objViewer.lblAcc.Text = Convert.ToString(objReturn.SYBCYLFY - objReturn.SYZFFY);
                            // With SYBCYLFY 500 and SYZFFY 50 the insurer share is 450, and
                            // decYBSub is decTotal minus 450.
                            m_objViewer.decYBSub = m_objViewer.decTotal - (objReturn.SYBCYLFY - objReturn.SYZFFY);

                            Dictionary<string, string> dicReturn = new Dictionary<string, string>();
                            dicReturn.Add("生育本次医疗费用 ", objReturn.SYBCYLFY.ToString("0.00"));
                            dicReturn.Add("生育基金支付 ", objReturn.SYJJZF.ToString("0.00"));
                            dicReturn.Add("生育基金比例自付 ", objReturn.SYJJBLZF.ToString("0.00"));
                            dicReturn.Add("生育自费费用 ", objReturn.SYZFFY.ToString("0.00"));
                            dicReturn.Add("生育个人比例自付 ", objReturn.SYGRBLZF.ToString("0.00"));
                            dicReturn.Add("生育医疗机构支付 ", objReturn.ZYYLJG.ToString("0.00"));
                            dicReturn.Add("生育超生育定额150%以上部分", objReturn.ZYCSYDE.ToString("0.00"));

                            Dictionary<string, string> dicReturn1 = new Dictionary<string, string>();
                            if (objReturn.listXMDetail != null && objReturn.listXMDetail.Count > 0)
                            {
                                foreach (clsXMDetailVo item in objReturn.listXMDetail)
                                {
                                    if (!(dicReturn1.ContainsKey(item.JSXM)))
                                    {
                                        dicReturn1.Add(item.JSXM, item.FYXJ.ToString());
                                    }
                                }
                            }
                            PreChargeInfo info = null;
                            this.m_objViewer.complexPopup = info = new PreChargeInfo(HelperTools.Html(dicReturn, dicReturn1));
                            this.m_objViewer.complex = new PopupControl.Popup(info);
                            this.m_objViewer.complex.Resizable = true;
                            MessageTip.ShowOk(this.m_objViewer, "预结算成功！");
                        }
                    }
                    catch (Exception objEx)
                    {
                        MessageBoxEx.Show("[ 预结算182006 ] " + objEx.Message + "       ",
                            "系统提示", objEx, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    finally
                    {
                        this.m_objViewer.Enabled = true;
                    }
                }
                else if (dicJSType[objEntity.JZLB].ToString() == "4")
                {
                    try
                    {
                        clsDGZyjsfh_VO objReturn = null;
                        long lngRes = clsYBPublic_cs.m_lngFun182008(objEntity, objDgextraVo, out objReturn);

                        if (lngRes > 0 && objReturn != null)
                        {
                            m_objViewer.lblTotal.Text = objReturn.LXFYZE.ToString();
                            m_objViewer.lblSub.Text = objReturn.LXZFFY.ToString();
                            m_objViewer.lblAcc.Text = Convert.ToString(objReturn.LXFYZE - objReturn.LXZFFY);
                            // With LXFYZE 600 and LXZFFY 60, lblAcc shows 540 and decYBSub is
                            // decTotal minus 540.
                            m_objViewer.decYBSub = m_objViewer.decTotal - (objReturn.LXFYZE - objReturn.LXZFFY);

                            Dictionary<string, string> dicReturn = new Dictionary<string, string>();
                            dicReturn.Add("本次医疗费用", objReturn.LXFYZE.ToString("0.00"));
                            dicReturn.Add("统筹医疗费用", objReturn.LXYLFY.ToString("0.00"));
                            dicReturn.Add("统筹支付", objReturn.LXTCZF.ToString("0.00"));
                            dicReturn.Add("个人比例支付", objReturn.LXGRBLZF.ToString("0.00"));
                            dicReturn.Add("自费费用", objReturn.LXZFFY.ToString("0.00"));

                            Dictionary<string, string> dicReturn1 = new Dictionary<string, string>();
                            if (objReturn.listXMDetail != null && objReturn.listXMDetail.Count > 0)
                            {
                                foreach (clsXMDetailVo item in objReturn.listXMDetail)
                                {
                                    if (!(dicReturn1.ContainsKey(item.JSXM)))
                                    {
                                        dicReturn1.Add(item.JSXM, item.FYXJ.ToString());
                                    }
                                }
                            }
                            PreChargeInfo info = null;
                            this.m_objViewer.complexPopup = info = new PreChargeInfo(HelperTools.Html(dicReturn, dicReturn1));
                            this.m_objViewer.complex = new PopupControl.Popup(info);
                            this.m_objViewer.complex.Resizable = true;
                            MessageTip.ShowOk(this.m_objViewer, "预结算成功！");
                        }
                    }
                    catch (Exception objEx)
                    {
                        MessageBoxEx.Show("[ 预结算182006 ] " + objEx.Message + "       ",
                            "系统提示", objEx, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    finally
                    {
                        this.m_objViewer.Enabled = true;
                    }
                }
                else
                {
                    // Reached for any category outside "1" to "4", including the "99" fallback set
                    // in m_mthInit; no interface call is made.
                    MessageBoxEx.Show("就诊类型[ "+objEntity.JZLB+" ]没有维护预结算对应的接口类别，请维护后，再试！", "系统提示",
                                "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                #endregion
            }
            else
            {
                #region//实际结算
                if (dicJSType[objEntity.JZLB].ToString() == "1")
                {
                    try
                    {
                        // Only category "1" settlement requires the account flag; the combo is
                        // dropped down so the operator can pick a value, and the method returns
                        // before calling the interface.
                        if (string.IsNullOrEmpty(m_objViewer.cboGRSYZHBZ.Text))
                        {
                            MessageTip.Show("使用个人账户标志不能为空.");
                            m_objViewer.cboGRSYZHBZ.DroppedDown = true;
                            return;
                        }
                        // BZ carries the current lblSub text, which after a pre-settlement that
                        // used the personal account is the adjusted self-pay rather than the
                        // interface figure kept in lblSub.Tag.
                        objEntity.BZ = m_objViewer.lblSub.Text.Trim();
                        objEntity.GRZHSYBZ = m_objViewer.cboGRSYZHBZ.Text.Split('-')[0].ToString();
                        clsDGZyjsfh_VO objReturn = null;
                        long lngRes = clsYBPublic_cs.m_lngFun184001(objEntity, objDgextraVo, out objReturn);
                        if (lngRes > 0 && objReturn != null)
                        {
                            // The invoice template comes from configuration and is converted
                            // together with dicMap by HelperTools.toInvoiceInfoConvert; the map
                            // keys are the interface field names.
                            string strInvoiceMapping = clsYBPublic_cs.toGetYbConfig("DGCSZYYB-184001");
                            Dictionary<string, string> dicMap = new Dictionary<string, string>();

                            dicMap.Add("YLFYZE", objReturn.YLFYZE.ToString("0.00"));
                            dicMap.Add("JBYLFDFY", objReturn.JBYLFDFY.ToString("0.00"));
                            dicMap.Add("GRZF", objReturn.GRZF.ToString("0.00"));
                            dicMap.Add("QFJE", objReturn.QFJE.ToString("0.00"));
                            dicMap.Add("ELZFZF", objReturn.ELZFZF.ToString("0.00"));
                            dicMap.Add("JBYLBLZF", objReturn.JBYLBLZF.ToString("0.00"));
                            dicMap.Add("JBYLZHZF", objReturn.JBYLZHZF.ToString("0.00"));
                            dicMap.Add("JBYLTCBLF", objReturn.JBYLTCBLF.ToString("0.00"));
                            dicMap.Add("JBYLBLZHF", objReturn.JBYLBLZHF.ToString("0.00"));
                            dicMap.Add("JBGWYBSJZF", objReturn.JBGWYBSJZF.ToString("0.00"));
                            dicMap.Add("GWYBZ1", objReturn.GWYBZ1.ToString("0.00"));
                            dicMap.Add("GWYBZ2", objReturn.GWYBZ2.ToString("0.00"));
                            dicMap.Add("BCFYZE", objReturn.BCFYZE.ToString("0.00"));
                            dicMap.Add("BCGRFD", objReturn.BCGRFD.ToString("0.00"));
                            dicMap.Add("SBPF", objReturn.SBPF.ToString("0.00"));
                            dicMap.Add("BCGWYBZ", objReturn.BCGWYBZ.ToString("0.00"));
                            dicMap.Add("BCGWYZF", objReturn.BCGWYZF.ToString("0.00"));
                            dicMap.Add("WMFYZF", objReturn.WMFYZF.ToString("0.00"));
                            dicMap.Add("GRZHZF", objReturn.GRZHZF.ToString("0.00"));
                            dicMap.Add("YSFY", objReturn.YSFY.ToString("0.00"));
                            dicMap.Add("ZLFY", objReturn.ZLFY.ToString("0.00"));
                            dicMap.Add("GRZHYE", objReturn.GRZHYE.ToString("0.00"));
                            dicMap.Add("YYFD", objReturn.YYFD.ToString("0.00"));
                            dicMap.Add("CFDXJE", objReturn.CFDXJE.ToString("0.00"));
                            dicMap.Add("SBBT", objReturn.SBBT.ToString("0.00"));
                            dicMap.Add("SBGRZF", objReturn.SBGRZF.ToString("0.00"));
                            dicMap.Add("GWYSJZF", objReturn.GWYSJZF.ToString("0.00"));
                            dicMap.Add("CZFJE", objReturn.CZFJE.ToString("0.00"));
                            dicMap.Add("MZYLJZJE", objReturn.MZYLJZJE.ToString("0.00"));
                            dicMap.Add("DBYLBCZFJE", objReturn.DBYLBCZFJE.ToString("0.00"));
                            dicMap.Add("CZBZJE", objReturn.CZBZJE.ToString("0.00"));

                            if (m_objViewer.lblXZLB.Text == "2" || m_objViewer.lblXZLB.Text == "7")
                            {
                                strInvoiceMapping = clsYBPublic_cs.toGetYbConfig("DGCSZYYB-18400101");
                                decimal fa1 = objReturn.YLFYZE;
                                // Worked example: JBYLTCBLF 400, JBYLBLZHF 100 and WMFYZF 0 give
                                // fb1 500; SBPF 50 gives fb2 50; no civil-servant aid gives fb3 0,
                                // so fa2 = 550.
                                decimal fb1 = objReturn.JBYLTCBLF + objReturn.JBYLBLZHF + objReturn.WMFYZF;
                                decimal fb2 = objReturn.SBBT + objReturn.SBPF;
                                decimal fb3 = objReturn.GWYBZ1 + objReturn.GWYBZ2 + objReturn.BCGWYBZ;
                                decimal fa2 = fb1 + fb2 + fb3;
                                // fb4 is the personal shares minus the civil-servant,
                                // civil-affairs and supplementary amounts. With GRZF 200, BCGRFD
                                // 30 and all deductions 0, fb4 is 230; adding CZFJE 20 and CFDXJE
                                // 0 gives fa3 250, and with GRZHZF 100, fd2 is 150.
                                decimal fb4 = objReturn.GRZF + objReturn.SBGRZF + objReturn.BCGRFD - objReturn.GWYBZ1 - objReturn.GWYBZ2 - objReturn.BCGWYBZ - objReturn.MZYLJZJE - objReturn.DBYLBCZFJE;
                                decimal fb5 = objReturn.CZFJE;
                                decimal fb6 = objReturn.CFDXJE;
                                decimal fc1 = objReturn.QFJE;
                                decimal fa3 = fb4 + fb5 + fb6;
                                decimal fa4 = objReturn.YYFD;
                                decimal fb7 = objReturn.MZYLJZJE;
                                decimal fb8 = objReturn.DBYLBCZFJE;
                                decimal fa5 = fb7 + fb8;
                                decimal fd1 = objReturn.GRZHZF;
                                decimal fd2 = fa3 - fd1;
                                // fh1 and fg1 are fixed at 0.00 in every mapping.
                                decimal fh1 = Convert.ToDecimal("0.00");
                                decimal fh2 = objReturn.YSFY;
                                decimal fg1 = Convert.ToDecimal("0.00");
                                decimal fh3 = objReturn.ZLFY;
                                decimal fh4 = objReturn.GRZHYE;

                                dicMap = new Dictionary<string, string>();
                                dicMap.Add("fa1", fa1.ToString("0.00"));
                                dicMap.Add("fb1", fb1.ToString("0.00"));
                                dicMap.Add("fb2", fb2.ToString("0.00"));
                                dicMap.Add("fb3", fb3.ToString("0.00"));
                                dicMap.Add("fa2", fa2.ToString("0.00"));
                                dicMap.Add("fb4", fb4.ToString("0.00"));
                                dicMap.Add("fb5", fb5.ToString("0.00"));
                                dicMap.Add("fb6", fb6.ToString("0.00"));
                                dicMap.Add("fc1", fc1.ToString("0.00"));
                                dicMap.Add("fa3", fa3.ToString("0.00"));
                                dicMap.Add("fa4", fa4.ToString("0.00"));
                                dicMap.Add("fb7", fb7.ToString("0.00"));
                                dicMap.Add("fb8", fb8.ToString("0.00"));
                                dicMap.Add("fa5", fa5.ToString("0.00"));
                                dicMap.Add("fd1", fd1.ToString("0.00"));
                                dicMap.Add("fd2", fd2.ToString("0.00"));
                                dicMap.Add("fh1", fh1.ToString("0.00"));
                                dicMap.Add("fh2", fh2.ToString("0.00"));
                                dicMap.Add("fg1", fg1.ToString("0.00"));
                                dicMap.Add("fh3", fh3.ToString("0.00"));
                                dicMap.Add("fh4", fh4.ToString("0.00"));
                                // dxje is decTotal passed through HelperTools.ConvertToRmb, and
                                // xxje is the same total as a plain two-decimal number.
                                dicMap.Add("dxje", HelperTools.ConvertToRmb(m_objViewer.decTotal.ToString("0.00")));
                                dicMap.Add("xxje", m_objViewer.decTotal.ToString("0.00"));
                            }


                            // Converts whichever template and map are current, so the XZLB 2/7
                            // branch changes what is saved with the settlement.
                            strInvoiceMapping = HelperTools.toInvoiceInfoConvert(strInvoiceMapping, dicMap);

                            dicMap = new Dictionary<string, string>();
                            dicMap.Add("本次医疗费用", objReturn.YLFYZE.ToString("0.00"));
                            dicMap.Add("基本医疗费用", objReturn.JBYLFDFY.ToString("0.00"));
                            dicMap.Add("基本医疗段个人自付", objReturn.GRZF.ToString("0.00"));
                            dicMap.Add("起付线", objReturn.QFJE.ToString("0.00"));
                            dicMap.Add("基本医疗段个人先支付", objReturn.ELZFZF.ToString("0.00"));
                            dicMap.Add("基本医疗比例自付", objReturn.JBYLBLZF.ToString("0.00"));
                            dicMap.Add("基本医疗置换自付", objReturn.JBYLZHZF.ToString("0.00"));
                            dicMap.Add("基本医疗统筹支付1", objReturn.JBYLTCBLF.ToString("0.00"));
                            dicMap.Add("基本医疗统筹支付2", objReturn.JBYLBLZHF.ToString("0.00"));
                            dicMap.Add("基本医疗段公务员实际自付", objReturn.JBGWYBSJZF.ToString("0.00"));
                            dicMap.Add("基本医疗段公务员补助1", objReturn.GWYBZ1.ToString("0.00"));
                            dicMap.Add("基本医疗段公务员补助2", objReturn.GWYBZ2.ToString("0.00"));
                            dicMap.Add("大额医疗费用", objReturn.BCFYZE.ToString("0.00"));
                            dicMap.Add("大额段个人负担", objReturn.BCGRFD.ToString("0.00"));
                            dicMap.Add("商保赔付2", objReturn.SBPF.ToString("0.00"));
                            dicMap.Add("大额公务员补助", objReturn.BCGWYBZ.ToString("0.00"));
                            dicMap.Add("大额公务员实际自付", objReturn.BCGWYZF.ToString("0.00"));
                            dicMap.Add("五免费用支付", objReturn.WMFYZF.ToString("0.00"));
                            dicMap.Add("个人帐户支付", objReturn.GRZHZF.ToString("0.00"));
                            dicMap.Add("应收费用", objReturn.YSFY.ToString("0.00"));
                            dicMap.Add("找零费用", objReturn.ZLFY.ToString("0.00"));
                            dicMap.Add("个人帐户余额", objReturn.GRZHYE.ToString("0.00"));
                            dicMap.Add("医院负担", objReturn.YYFD.ToString("0.00"));
                            dicMap.Add("超限额费用", objReturn.CFDXJE.ToString("0.00"));
                            dicMap.Add("商保赔付1", objReturn.SBBT.ToString("0.00"));
                            dicMap.Add("10-24万个人自付", objReturn.SBGRZF.ToString("0.00"));
                            dicMap.Add("公务员实际支付", objReturn.GWYSJZF.ToString("0.00"));
                            dicMap.Add("纯自费金额", objReturn.CZFJE.ToString("0.00"));
                            dicMap.Add("民政医疗救助金额", objReturn.MZYLJZJE.ToString("0.00"));
                            dicMap.Add("大病医疗补充保险支付", objReturn.DBYLBCZFJE.ToString("0.00"));
                            dicMap.Add("财政补助", objReturn.CZBZJE.ToString("0.00"));
                            PreChargeInfo info = null;
                            // The settlement popup has no item-detail dictionary, only the summary
                            // amounts.
                            this.m_objViewer.complexPopup = info = new PreChargeInfo(HelperTools.Html(dicMap, null));
                            this.m_objViewer.complex = new PopupControl.Popup(info);
                            this.m_objViewer.complex.Resizable = true;
                            //存取到数据库   

                            lngRes = objDomain.m_lngSaveYBChargeReturnZY(m_objViewer.strRegisterId, m_objViewer.strInvNo, strInvoiceMapping, objEntity);
                            // The interface has already settled at this point, so a failed save is
                            // reported and btnOk stays disabled.
                            if (lngRes <= 0)
                            {
                                MessageBox.Show("医保接口已结算，但结算结果保存到数据库失败！", "系统提示",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }

                            MessageBox.Show("医保结算成功！", "系统提示",
                                MessageBoxButtons.OK, MessageBoxIcon.Question);
                            // btnOk is enabled only after both the interface settlement and the
                            // local save succeed.
                            m_objViewer.btnOk.Enabled = true;
                        }
                    }
                    catch (Exception objEx)
                    {
                        MessageBoxEx.Show("[ 医保结算184001 ] " + objEx.Message + "       ",
                            "系统提示", objEx, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    finally
                    {
                        this.m_objViewer.Enabled = true;
                    }
                }
                else if (dicJSType[objEntity.JZLB].ToString() == "2")
                {
                    try
                    {
                        // Unlike category "1", an empty account-flag combo is not checked here;
                        // its text splits to an empty string and is sent as is.
                        objEntity.GRZHSYBZ = m_objViewer.cboGRSYZHBZ.Text.Split('-')[0].ToString();
                        clsDGZyjsfh_VO objReturn = null;
                        long lngRes = clsYBPublic_cs.m_lngFun184002(objEntity, objDgextraVo, out objReturn);

                        if (lngRes > 0 && objReturn != null)
                        {
                            string strInvoiceMapping = clsYBPublic_cs.toGetYbConfig("DGCSZYYB-184002");
                            Dictionary<string, string> dicMap = new Dictionary<string, string>();

                            dicMap.Add("LXFYZE", objReturn.LXFYZE.ToString("0.00"));
                            dicMap.Add("ZRZFJE", objReturn.ZRZFJE.ToString("0.00"));
                            dicMap.Add("GSJJZF", objReturn.GSJJZF.ToString("0.00"));
                            dicMap.Add("GSGRZF", objReturn.GSGRZF.ToString("0.00"));
                            dicMap.Add("GSZFFY", objReturn.GSZFFY.ToString("0.00"));
                            dicMap.Add("GSBCFY", objReturn.GSBCFY.ToString("0.00"));
                            dicMap.Add("YSFY", objReturn.YSFY.ToString("0.00"));
                            dicMap.Add("ZLFY", objReturn.ZLFY.ToString("0.00"));

                            strInvoiceMapping = HelperTools.toInvoiceInfoConvert(strInvoiceMapping, dicMap);

                            dicMap = new Dictionary<string, string>();
                            dicMap.Add("工伤医疗费用", objReturn.LXFYZE.ToString("0.00"));
                            dicMap.Add("责任方支付", objReturn.ZRZFJE.ToString("0.00"));
                            dicMap.Add("基金支付", objReturn.GSJJZF.ToString("0.00"));
                            dicMap.Add("个人自付", objReturn.GSGRZF.ToString("0.00"));
                            dicMap.Add("自费费用", objReturn.GSZFFY.ToString("0.00"));
                            dicMap.Add("工伤本次费用", objReturn.GSBCFY.ToString("0.00"));
                            dicMap.Add("应收费用", objReturn.YSFY.ToString("0.00"));
                            dicMap.Add("找零费用", objReturn.ZLFY.ToString("0.00"));
                            PreChargeInfo info = null;
                            this.m_objViewer.complexPopup = info = new PreChargeInfo(HelperTools.Html(dicMap, null));
                            this.m_objViewer.complex = new PopupControl.Popup(info);
                            this.m_objViewer.complex.Resizable = true;
                            //存取到数据库   
                            lngRes = objDomain.m_lngSaveYBChargeReturnZY(m_objViewer.strRegisterId, m_objViewer.strInvNo, strInvoiceMapping, objEntity);
                            if (lngRes <= 0)
                            {
                                MessageBox.Show("医保接口已结算，但结算结果保存到数据库失败！", "系统提示",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }

                            MessageBox.Show("医保结算成功！", "系统提示",
                                MessageBoxButtons.OK, MessageBoxIcon.Question);
                            m_objViewer.btnOk.Enabled = true;
                        }
                    }
                    catch (Exception objEx)
                    {
                        MessageBoxEx.Show("[ 医保结算184002 ] " + objEx.Message + "       ",
                            "系统提示", objEx, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    finally
                    {
                        this.m_objViewer.Enabled = true;
                    }
                }
                else if (dicJSType[objEntity.JZLB].ToString() == "3")
                {
                    try
                    {
                        objEntity.GRZHSYBZ = m_objViewer.cboGRSYZHBZ.Text.Split('-')[0].ToString();
                        // Category "3" also sends the current lblSub text as BZ, as category "1"
                        // does.
                        objEntity.BZ = m_objViewer.lblSub.Text.Trim(); ;
                        clsDGZyjsfh_VO objReturn = null;
                        long lngRes = clsYBPublic_cs.m_lngFun184003(objEntity, objDgextraVo, out objReturn);

                        if (lngRes > 0 && objReturn != null)
                        {
                            string strInvoiceMapping = clsYBPublic_cs.toGetYbConfig("DGCSZYYB-184003");
                            Dictionary<string, string> dicMap = new Dictionary<string, string>();

                            dicMap.Add("SYYLFY", objReturn.SYYLFY.ToString("0.00"));
                            dicMap.Add("SYJJZF", objReturn.SYJJZF.ToString("0.00"));
                            dicMap.Add("SYJJBLZF", objReturn.SYJJBLZF.ToString("0.00"));
                            dicMap.Add("SYZFFY", objReturn.SYZFFY.ToString("0.00"));
                            dicMap.Add("SYGRBLZF", objReturn.SYGRBLZF.ToString("0.00"));
                            dicMap.Add("ZYYLJG", objReturn.ZYYLJG.ToString("0.00"));
                            dicMap.Add("ZYCSYDE", objReturn.ZYCSYDE.ToString("0.00"));
                            dicMap.Add("SYBCFY", objReturn.SYBCFY.ToString("0.00"));
                            dicMap.Add("YSFY", objReturn.YSFY.ToString("0.00"));
                            dicMap.Add("ZLFY", objReturn.ZLFY.ToString("0.00"));

                            strInvoiceMapping = HelperTools.toInvoiceInfoConvert(strInvoiceMapping, dicMap);

                            dicMap = new Dictionary<string, string>();
                            dicMap.Add("生育医疗费用", objReturn.SYYLFY.ToString("0.00"));
                            dicMap.Add("生育基金支付", objReturn.SYJJZF.ToString("0.00"));
                            dicMap.Add("生育基金比例自付", objReturn.SYJJBLZF.ToString("0.00"));
                            dicMap.Add("生育自费费用", objReturn.SYZFFY.ToString("0.00"));
                            dicMap.Add("生育个人比例自付", objReturn.SYGRBLZF.ToString("0.00"));
                            dicMap.Add("生育医疗机构支付", objReturn.ZYYLJG.ToString("0.00"));
                            dicMap.Add("生育超生育定额150%以上部分", objReturn.ZYCSYDE.ToString("0.00"));
                            dicMap.Add("生育本次费用", objReturn.SYBCFY.ToString("0.00"));
                            dicMap.Add("应收费用", objReturn.YSFY.ToString("0.00"));
                            dicMap.Add("找零费用", objReturn.ZLFY.ToString("0.00"));
                            PreChargeInfo info = null;
                            this.m_objViewer.complexPopup = info = new PreChargeInfo(HelperTools.Html(dicMap, null));
                            this.m_objViewer.complex = new PopupControl.Popup(info);
                            this.m_objViewer.complex.Resizable = true;
                            //存取到数据库
                            lngRes = objDomain.m_lngSaveYBChargeReturnZY(m_objViewer.strRegisterId, m_objViewer.strInvNo, strInvoiceMapping, objEntity);
                            if (lngRes <= 0)
                            {
                                MessageBox.Show("医保接口已结算，但结算结果保存到数据库失败！", "系统提示",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }

                            MessageBox.Show("医保结算成功！", "系统提示",
                                MessageBoxButtons.OK, MessageBoxIcon.Question);
                            m_objViewer.btnOk.Enabled = true;
                        }
                    }
                    catch (Exception objEx)
                    {
                        MessageBoxEx.Show("[ 医保结算184003 ] " + objEx.Message + "       ",
                            "系统提示", objEx, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    finally
                    {
                        this.m_objViewer.Enabled = true;
                    }
                }
                else if (dicJSType[objEntity.JZLB].ToString() == "4")
                {
                    try
                    {
                        objEntity.GRZHSYBZ = m_objViewer.cboGRSYZHBZ.Text.Split('-')[0].ToString();
                        clsDGZyjsfh_VO objReturn = null;
                        long lngRes = clsYBPublic_cs.m_lngFun184004(objEntity, objDgextraVo, out objReturn);

                        if (lngRes > 0 && objReturn != null)
                        {
                            // Category "4" maps YLFYZE, LXTCZF, GRBLZF and CZFJE plus the
                            // receivable and change amounts into its own template.
                            string strInvoiceMapping = clsYBPublic_cs.toGetYbConfig("DGCSZYYB-184004");
                            Dictionary<string, string> dicMap = new Dictionary<string, string>();
                            dicMap.Add("YLFYZE", objReturn.YLFYZE.ToString("0.00"));
                            dicMap.Add("LXTCZF", objReturn.LXTCZF.ToString("0.00"));
                            dicMap.Add("GRBLZF", objReturn.GRBLZF.ToString("0.00"));
                            dicMap.Add("CZFJE", objReturn.CZFJE.ToString("0.00"));
                            dicMap.Add("YSFY ", objReturn.YSFY.ToString("0.00"));
                            dicMap.Add("ZLFY ", objReturn.ZLFY.ToString("0.00"));

                            strInvoiceMapping = HelperTools.toInvoiceInfoConvert(strInvoiceMapping, dicMap);

                            dicMap = new Dictionary<string, string>();
                            dicMap.Add("本次费用", objReturn.YLFYZE.ToString("0.00"));
                            dicMap.Add("统筹支付", objReturn.LXTCZF.ToString("0.00"));
                            dicMap.Add("个人比例自付", objReturn.GRBLZF.ToString("0.00"));
                            dicMap.Add("自费费用", objReturn.CZFJE.ToString("0.00"));
                            dicMap.Add("应收费用 ", objReturn.YSFY.ToString("0.00"));
                            dicMap.Add("找零费用 ", objReturn.ZLFY.ToString("0.00"));
                            PreChargeInfo info = null;
                            this.m_objViewer.complexPopup = info = new PreChargeInfo(HelperTools.Html(dicMap, null));
                            this.m_objViewer.complex = new PopupControl.Popup(info);
                            this.m_objViewer.complex.Resizable = true;
                            //存取到数据库
                            lngRes = objDomain.m_lngSaveYBChargeReturnZY(m_objViewer.strRegisterId, m_objViewer.strInvNo, strInvoiceMapping, objEntity);
                            if (lngRes <= 0)
                            {
                                MessageBox.Show("医保接口已结算，但结算结果保存到数据库失败！", "系统提示",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }

                            MessageBox.Show("医保结算成功！", "系统提示",
                                MessageBoxButtons.OK, MessageBoxIcon.Question);
                            m_objViewer.btnOk.Enabled = true;
                        }
                    }
                    catch (Exception objEx)
                    {
                        MessageBoxEx.Show("[ 医保结算184004 ] " + objEx.Message + "       ",
                            "系统提示", objEx, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    finally
                    {
                        this.m_objViewer.Enabled = true;
                    }
                }
                else
                {
                    // Same message as in pre-settlement, shown when the category has no settlement
                    // call; unlike that branch, no explicit return follows, but nothing else runs
                    // after it.
                    MessageBoxEx.Show("就诊类型[ " + objEntity.JZLB + " ]没有维护预结算对应的接口类别，请维护后，再试！", "系统提示",
                                "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                #endregion
            }

            
        }
        /// <summary>
        /// Cancels the settlement identified by the SDYWH label through m_lngFun185001, after
        /// confirmation. On success it marks the charge status "-1" locally, clears the amount
        /// labels and SDYWH, and re-enables discharge registration.
        /// </summary>
        public void m_mthCancelYBCharge()
        {
            string strSdywh = m_objViewer.lblSdywh.Text.Trim();
            // An empty SDYWH label means no settlement number is available, so the interface is
            // not called.
            if (String.IsNullOrEmpty(strSdywh))
            {
                MessageBox.Show("此病人未做医保结算！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                return;
            }
            if (MessageBox.Show("此操作会把此病人所有已上传的费用全撤销，是否确认此操作？",
                "系统提示",
               MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
               DialogResult.No)
            {
                return;
            }
            StringBuilder strbErrMsg = null;
            // The context takes SDYWH and JZJLH from the labels, which may differ from the values
            // m_mthZydyxs loaded, for example after m_mthYBCydj has shown a new SDYWH.
            objDgextraVo.SDYWH = m_objViewer.lblSdywh.Text;
            objDgextraVo.JZJLH = m_objViewer.lbljzjlh.Text;
            long lngRes = clsYBPublic_cs.m_lngFun185001(objDgextraVo);
            if (lngRes > 0)
            {
                lngRes = objDomain.m_lngUpdateYBChargeStatusZY(objDgextraVo.SDYWH, m_objViewer.strRegisterId, "-1", objDgextraVo.JZJLH);
                // Clearing lblSdywh means a second cancel attempt stops at the check at the top of
                // this method.
                m_objViewer.lblSdywh.Text = "";
                m_objViewer.lblTotal.Text = "";
                m_objViewer.lblAcc.Text = "";
                m_objViewer.lblSub.Text = "";
                m_objViewer.btnCYDJ.Enabled = true;
                MessageBox.Show("取消医保结算成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                return;
            }
            if (strbErrMsg != null)
            {
                MessageBox.Show("取消医保结算传失败！错误信息：" + strbErrMsg.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                return;
            }
            // Reached when m_lngFun185001 returns zero or less.
            MessageBox.Show("取消医保结算传失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
        }
        /// <summary>
        /// Opens the registration form modally for the same registration; nothing on this form is
        /// refreshed when it closes.
        /// </summary>
        public void m_mthModifyReg()
        {
            frmYBRegisterZY objFrm = new frmYBRegisterZY();

            objFrm.strRegisterId = m_objViewer.strRegisterId;
            objFrm.ShowDialog();
        }

        /// <summary>
        /// Performs discharge registration with m_lngFun182010. It checks that a JZJLH exists and,
        /// for category "3", that cboSYLB is filled, then loads the discharge record and sets
        /// ZTJSBZ and SYLB. On success it shows the returned SDYWH, enables both charge buttons,
        /// disables btnCYDJ and stores status "1" with the new SDYWH locally.
        /// </summary>
        public void m_mthYBCydj()
        {
            clsDGZycydj_VO objCyry = null;
            string strJzjlh = m_objViewer.lbljzjlh.Text;
            if (String.IsNullOrEmpty(strJzjlh))
            {
                MessageBox.Show("此病人还未进行医保登记，请先登记！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                return;
            }
            // Uses lblJZBL as the dicJSType key, so the same KeyNotFoundException rule as in
            // m_mthYBCharge applies to an unmapped code.
            if (  this.dicJSType[this.m_objViewer.lblJZBL.Text.Trim()].ToString()== "3" && String.IsNullOrEmpty(m_objViewer.cboSYLB.Text))
            {
                MessageBox.Show("生育类别不能为空，请先登记！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                return;
            }
            long lngRes = this.objDomain.m_lngGetZYYBCydj(m_objViewer.strRegisterId,strJzjlh,out objCyry);
            if (lngRes<0||objCyry == null)
            {
                return;
            }
            // The flag is the reverse of strJslx: a discharge settlement ("1") sends "2" and a
            // mid-way settlement ("2") sends "1"; any other strJslx keeps the value loaded from
            // the database.
            if (m_objViewer.strJslx == "1")
            {
                objCyry.ZTJSBZ = "2";
            }
            else if (m_objViewer.strJslx == "2")
            {
                objCyry.ZTJSBZ = "1";
            }
            // The part of the combo text before '-' is sent; an empty combo sends an empty string,
            // which is allowed for every category except "3".
            objCyry.SYLB = m_objViewer.cboSYLB.Text.Split('-')[0].ToString();
            string strSdywh = String.Empty;
            lngRes = clsYBPublic_cs.m_lngFun182010(objCyry, objDgextraVo, out strSdywh);

            if (lngRes > 0)
            {
                m_objViewer.lblSdywh.Text = strSdywh;
                m_objViewer.btnChargeTest.Enabled = true;
                m_objViewer.btnCharge.Enabled = true;
                m_objViewer.btnCYDJ.Enabled = false;
                lngRes = objDomain.m_lngUpdateYBRegisterStatusZY(m_objViewer.strRegisterId, "1", strSdywh, objCyry.JZJLH);
                MessageTip.ShowOk(m_objViewer, "出院登记成功，现在可以进行医保结算了！");
            }
        }
        /// <summary>
        /// Cancels discharge registration for the JZJLH shown on the form, with no confirmation. On
        /// success it writes status "1" with an empty SDYWH, which removes the number stored by
        /// m_mthYBCydj; the buttons and labels on the form are left as they are.
        /// </summary>
        public void m_mthCancelYBCydj()
        {
            objDgextraVo.JZJLH = m_objViewer.lbljzjlh.Text;
            long lngRes = clsYBPublic_cs.m_lngFun182011(objDgextraVo);
            if (lngRes > 0)
            {
                lngRes = objDomain.m_lngUpdateYBRegisterStatusZY(m_objViewer.strRegisterId, "1", "", objDgextraVo.JZJLH);
                MessageBox.Show("撤销出院登记成功！", "系统提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
        }
        /// <summary>
        /// Reprints settlement details for a given registration, independent of the open form: it
        /// loads its own context by strRegisterId and does not touch objDgextraVo or m_objViewer.
        /// Both JZJLH and SDYWH must be present, or nothing happens.
        /// </summary>
        public void m_mthYBChang(string strRegisterId, string strEmpNO)
        {
            clsDGExtra_VO objVo;
            objDomain.m_lngGetYBChargeZY(strRegisterId, out objVo);
            if (objVo != null && objVo.JZJLH != null && objVo.SDYWH != null)
            {
                objVo.YYBH = clsYBPublic_cs.toGetYbConfig("DGCSZYYB-YYBHZY");
                // The caller's employee number becomes JBR for this context only, in place of the
                // fixed value m_mthInit uses.
                objVo.JBR = strEmpNO.ToString().Trim();
                string strPsd = clsYBPublic_cs.toGetYbConfig("DGCSZYYB-PASSWORDZY");
                long lngRes = clsYBPublic_cs.m_lngUserLoin(objVo.YYBH, strPsd, false);

                // Detail retrieval and printing run only after a successful login with the
                // configured hjalriria number and password.
                if (lngRes > 0)
                {
                    // The settlement header and the personal-pay item list returned by
                    // m_lngFunSP3007 are passed straight to m_mthRptChargeDet together with the
                    // context and the argument 1.
                    clsDGZYjsxxxx objJsxx;
                    List<clsDGZYjsGRZFXMMX_VO> lstSpmx;
                    clsYBPublic_cs.m_lngFunSP3007(objVo, out objJsxx, out lstSpmx);
                    clsYBPublic_cs.m_mthRptChargeDet(objVo,  objJsxx, lstSpmx,1);
                }
            }
        }

    }
}
