/*
 * Shows one doctor's record read-only by filling the designer's text boxes from a JSON object. The
 * JSON comes through the constructor, is kept in Json, and is read by LodingData when the form's
 * Load event fires. Most fields are copied as trimmed text. Coded fields pass through switch
 * tables that turn codes into display words.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace  jalmeDor.Base.BaseInfo.Gui
{
    public partial class frmPhyInformation : Form
    {
       /// <summary>
       /// Leaves Json null, so this form can only load once Json has been assigned before it is
       /// shown.
       /// </summary>
       public frmPhyInformation()
        {
            InitializeComponent();
        }
        public JObject Json = null;
        /// <summary>
        /// The passed object must have a "Result" member holding the record.
        /// </summary>
        public frmPhyInformation(JObject jo)
        {
            Json = jo;
            this.InitializeComponent();
        }
       
        /// <summary>
        /// Runs on Load, after InitializeComponent has created every text box that LodingData
        /// writes to.
        /// </summary>
        private void frmPhyInformation_Load(object sender, EventArgs e)
        {
            LodingData(this.Json);
        }

        /// <summary>
        /// Only closes the form; nothing in the boxes is read back or saved.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// json["Result"] is turned into text with ToString and parsed again, so Result may hold
        /// either a nested object or a string of JSON. Every key read below must be present,
        /// because the indexer gives null for a missing key and the following ToString call then
        /// throws.
        /// </summary>
        private void LodingData(JObject json)
        {
            JObject Jresult = (JObject)JsonConvert.DeserializeObject(json["Result"].ToString());
            txtbz.Text = Jresult["bz"].ToString().Trim();

            txtcxdakf.Text = Jresult["cxdakf"].ToString().Trim();
            txtcxdaklb.Text = Jresult["cxdaklb"].ToString().Trim();
            txtgh.Text = Jresult["gh"].ToString().Trim();
            txtgmsfhm.Text = Jresult["gmsfhm"].ToString().Trim();
            txtjbjgshsj.Text = Jresult["jbjgshsj"].ToString().Trim();
            txtjbjgshyj.Text = Jresult["jbjgshyj"].ToString().Trim();
            txtkscj.Text = Jresult["kscj"].ToString().Trim();
            txtlxdh.Text = Jresult["lxdh"].ToString().Trim();
            txtlxsj.Text = Jresult["lxsj"].ToString().Trim();
            txtszks.Text = Jresult["szks"].ToString().Trim();
            txtxm.Text = Jresult["xm"].ToString().Trim();
            txtysbm.Text = Jresult["ysbm"].ToString().Trim();
            txtyycssj.Text = Jresult["yycssj"].ToString().Trim();
            txtyycsyj.Text = Jresult["yycsyj"].ToString().Trim();
            txtzgzs.Text = Jresult["zgzs"].ToString().Trim();
            txtzgzssj.Text = Jresult["zgzssj"].ToString().Trim();
            txtzjlnwg.Text = Jresult["zjlnwg"].ToString().Trim();
            txtzydd.Text = Jresult["zydd"].ToString().Trim();
            txtzyfw.Text = Jresult["zyfw"].ToString().Trim();
            // Trim runs before matching, so a value of " 2 " still hits case "2" and shows 副主任医师.
            // A code with no case, such as "6", leaves the box as the designer made it, with no
            // text set.
            switch(Jresult["zyjszc"].ToString().Trim())
            {
                case "1":
                    txtzyjszc.Text = "主任医师";
                   break;
                case "2":
                    txtzyjszc.Text = "副主任医师";
                    break;
                case "3":
                    txtzyjszc.Text = "主治医师";
                    break;
                case "4":
                    txtzyjszc.Text = "医师";
                    break;
                case "5":
                    txtzyjszc.Text = "及其他";
                    break;
               
            }
            txtzyjszg.Text = Jresult["zyjszg"].ToString().Trim();
            txtzyjszgsj.Text = Jresult["zyjszgsj"].ToString().Trim();
            // The same code-to-label pattern as above; an unknown code leaves txtzylb blank.
            switch (Jresult["zylb"].ToString().Trim())
            {
                case "1":
                    txtzylb.Text = "临床";
                    break;
                case "2":
                    txtzylb.Text ="中医（包括中医、民族医和中西医结合)";
                    break;
                case "3":
                    txtzylb.Text ="口腔";
                    break;
                case "4":
                    txtzylb.Text ="公共卫生";
                    break;

            }
           
           
            switch (Jresult["zyzglb"].ToString().Trim())
            {
                case "1":
                    txtzyzglb.Text = "执业医师";
                    break;
                case "2":
                    txtzyzglb.Text = "执业助理医师";
                    break;
            }
            // These three date and number fields are shown as stored, with no formatting.
            txtzyzgsj.Text = Jresult["zyzgsj"].ToString().Trim();
            txtzyzsh.Text = Jresult["zyzsh"].ToString().Trim();
            txtzyzssj.Text = Jresult["zyzssj"].ToString().Trim();

            // This field is coded from "0" rather than "1". "0" shows 否 and "1" shows 是.
            switch (Jresult["sfld"].ToString().Trim())
            {
                case "0":
                    txtsfld.Text = "否";
                    break;
                case "1":
                    txtsfld.Text = "是";
                    break;
            }
            // "9" is the only case outside the 1–2 range and shows 未指定.
            switch (Jresult["xb"].ToString().Trim())
            {
                case "1":
                    txtxb.Text = "男";
                    break;
                case "2":
                    txtxb.Text = "女";
                    break;
                case "9":
                    txtxb.Text = "未指定";
                    break;
            }
            switch (Jresult["gwzt"].ToString().Trim())
            {
                case "1":
                    txtgwzt.Text = "在职";
                    break;
                case "2":
                    txtgwzt.Text = "离职";
                    break;
            }
            // The review-status codes also start at "0". "0" shows 禁用 and "1" shows 可用.
            switch (Jresult["shzt"].ToString().Trim())
            {
                case "0":
                    txtshzt.Text = "禁用";
                    break;
                case "1":
                    txtshzt.Text = "可用";
                    break;
            }
        }
    }
}
