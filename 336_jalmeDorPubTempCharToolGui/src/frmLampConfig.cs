/*
 * Edits the lamp settings attached to the scales of one form, identified by strFormID and
 * DataMethod.getHjalririaID(). m_thInitData loads the scale rows into ScaleData and fills the lamp
 * list; on the first load it also binds the scale combo. The list and combo handlers copy the
 * chosen row into the editors. Save validates the input and sends it with flag 1, and delete sends
 * flag 0; after either succeeds, the form reloads. ScaleData.DefaultView.RowFilter is shared state
 * that each handler overwrites before reading, and drawMark carries the selected display style
 * between the list, the picture box and save.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.TempCharTool.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using Pub.TempCharTool.Svc;
using System.IO;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using jalmeDor.Base.Control;
using DevAge.Drawing;

namespace jalmeDor.Pub.TempCharTool.Gui
{
    public partial class frmLampConfig : Form
    {
        public frmLampConfig()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Stores the form ID before the controls exist, because the Load handler passes it to
        /// every service call; the parameterless constructor leaves it empty.
        /// </summary>
        public frmLampConfig(string _formid)
        {
            this.strFormID = _formid;
            InitializeComponent();
        }

        private string strFormID = string.Empty;
        /// <summary>
        /// Holds the scale rows for the form and is replaced on each m_thInitData call; later
        /// handlers read scaleid_chr, scalename_chr, lampscale, lampcontent, lampdrawmark,
        /// scalestart_flt and scalevalue_flt from it.
        /// </summary>
        private DataTable ScaleData = new DataTable();
        /// <summary>
        /// Style index from 0 to 7: picture-box clicks cycle it, Paint draws it, list selection
        /// loads it and save sends it.
        /// </summary>
        public int drawMark = 0;
        /// <summary>
        /// In-memory copy that save and delete update by ScaleID, so that it matches what was sent
        /// to the service.
        /// </summary>
        public clsTempCharData.ScaleYS scaleYsall = new clsTempCharData.ScaleYS();
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Delete handler: it sends the selected scale and the current editor text with flag 0,
        /// then clears the first ScaleYs entry with the same ScaleID.
        /// </summary>
        private void ctlImageButton1_Click(object sender, EventArgs e)
        {
            if (cmbDegree.Items.Count > 0 && !string.IsNullOrEmpty(cmbDegree.SelectedValue.ToString()))
            {
                Inf_clsTempCharSvc objsvc = clsServiceProxyFactory.Create<Inf_clsTempCharSvc>();
                clsTempCharData.LampInfo lampInfo = new clsTempCharData.LampInfo();
                lampInfo.ScaleID = cmbDegree.SelectedValue.ToString();
                lampInfo.ScaleValue = textDegreeValue.Text;
                lampInfo.LampContent = textContent.Text;
                
                long lngRes = objsvc.m_lngUpdateLampInfo(lampInfo, strFormID, DataMethod.getHjalririaID(),0);
                if (lngRes > 0)
                {
                    for (int i=0;i< scaleYsall.ScaleYs.Count ;i++)
                    {
                        if (lampInfo.ScaleID == scaleYsall.ScaleYs[i].ScaleID)
                        {
                            scaleYsall.ScaleYs[i].LampScale = "";
                            scaleYsall.ScaleYs[i].LampConent = "";
                            scaleYsall.ScaleYs[i].LampDrawMark = 0;
                            break;
                        }

                    }
                   
                    MessageBox.Show("删除成功");
                    // Type 1 reloads ScaleData and the list but keeps the combo binding, so the
                    // current scale stays selected.
                    m_thInitData(1);
                }
                else
                    MessageBox.Show("删除失败");
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (ScaleData.Rows.Count > 0)
            {
                DataView dataView = ScaleData.DefaultView;
                // Narrows the view to the selected scale, doubling single quotes so the ID stays a
                // valid RowFilter literal; mainData below is built from this view.
                dataView.RowFilter = "scaleid_chr ='" + cmbDegree.SelectedValue.ToString().Replace("'", "''") + "'";

                if (string.IsNullOrEmpty(textDegreeValue.Text))
                {
                    MessageBox.Show("请输入刻度值");

                    textDegreeValue.Focus();
                    return;
                }

                if (string.IsNullOrEmpty(textContent.Text))
                {
                    MessageBox.Show("请输入吊灯笼显示的内容");

                    textContent.Focus();
                    return;
                }

                try
                {
                    // Accepts only whole numbers: "40" passes, while "40.5" is rejected here even
                    // though the range check compares decimals.
                    int numScaleValue = int.Parse(textDegreeValue.Text);
                }
                catch
                {
                    MessageBox.Show("只能输入数字");
                    textDegreeValue.Text = "";
                    textDegreeValue.Focus();
                    return;
                }
                
                Inf_clsTempCharSvc objsvc = clsServiceProxyFactory.Create<Inf_clsTempCharSvc>();
                DataTable mainData = dataView.ToTable();
                decimal scalevalueMax = 0;
                DataTable mainTable = new DataTable();
                // The main-form row supplies onebcellid_chr, which is used to look up
                // containrows_int for the upper bound.
                objsvc.m_lngGetMainForm(strFormID, DataMethod.getHjalririaID(), out mainTable);
                if (mainTable.Rows.Count > 0)
                {
                    DataTable scaleTable = new DataTable();
                    objsvc.m_lngGetBcellInfo(mainTable.Rows[0]["onebcellid_chr"].ToString(), DataMethod.getHjalririaID(), out scaleTable);
                    // The upper bound is start + step × rows: for example, with start 35, step 0.2
                    // and 50 rows, the bound is 35 + 0.2 × 50 = 45.
                    scalevalueMax = clsCommon.ConvertObjToDecimal(mainData.Rows[0]["scalestart_flt"].ToString()) + clsCommon.ConvertObjToDecimal(mainData.Rows[0]["scalevalue_flt"].ToString()) * clsCommon.ConvertObjToDecimal(scaleTable.Rows[0]["containrows_int"].ToString());  
                }

                // If no main-form row was found, scalevalueMax stays 0 and only the lower bound
                // applies; with 35–45, the value 34 or 46 is rejected and 40 is accepted.
                if (clsCommon.ConvertObjToDecimal(textDegreeValue.Text) < clsCommon.ConvertObjToDecimal(mainData.Rows[0]["scalestart_flt"].ToString()) ||
                    (scalevalueMax>0 && clsCommon.ConvertObjToDecimal(textDegreeValue.Text) > scalevalueMax))
                {
                    MessageBox.Show("刻度值范围为："+ mainData.Rows[0]["scalestart_flt"].ToString()+"-"+ scalevalueMax.ToString() + ",请重新输入");

                    textDegreeValue.Focus();
                }
                else
                {
                    clsTempCharData.LampInfo lampInfo = new clsTempCharData.LampInfo();
                    lampInfo.ScaleID = cmbDegree.SelectedValue.ToString();
                    lampInfo.ScaleValue = textDegreeValue.Text;
                    lampInfo.LampContent = textContent.Text;
                    lampInfo.LampDrawMark = drawMark;
                    // The in-memory entry is updated before the service call, so it keeps the new
                    // values even when the update below fails.
                    for (int i = 0; i < scaleYsall.ScaleYs.Count; i++)
                    {
                        if (lampInfo.ScaleID == scaleYsall.ScaleYs[i].ScaleID)
                        {
                            scaleYsall.ScaleYs[i].LampScale = textDegreeValue.Text;
                            scaleYsall.ScaleYs[i].LampConent = textContent.Text;
                            scaleYsall.ScaleYs[i].LampDrawMark = drawMark;
                            break;
                        }

                    }

                    long lngRes = objsvc.m_lngUpdateLampInfo(lampInfo, strFormID, DataMethod.getHjalririaID(), 1);
                    if (lngRes > 0)
                    {

                        MessageBox.Show("保存成功");
                        m_thInitData(1);
                    }
                    else
                        MessageBox.Show("保存失败");
                }
                
            }
        }

        private void frmLampConfig_Load(object sender, EventArgs e)
        {
            // Type 0 binds the combo as well as loading the data and the list.
            m_thInitData(0);
        }

        private void m_thInitData(int type)
        {
            Inf_clsTempCharSvc objsvc = clsServiceProxyFactory.Create<Inf_clsTempCharSvc>();
            ScaleData = new DataTable();
            objsvc.m_lngGetScaleInfo(strFormID, DataMethod.getHjalririaID(), out ScaleData);

            DataTable lampdataTable = new DataTable();

            // Builds a key/value table of scale ID and scale name for the combo; setting
            // SelectedIndex to 0 raises cmbDegree_SelectedIndexChanged, which fills the text
            // boxes.
            if (type == 0)
            {
                DataTable TempData = new DataTable();
                TempData.Columns.Add("key");
                TempData.Columns.Add("value");
                if (ScaleData.Rows.Count > 0)
                {
                    for (int i = 0; i < ScaleData.Rows.Count; i++)
                    {
                        DataRow dataRow = TempData.NewRow();
                        dataRow["key"] = ScaleData.Rows[i]["scaleid_chr"].ToString();
                        dataRow["value"] = ScaleData.Rows[i]["scalename_chr"].ToString();
                        TempData.Rows.Add(dataRow);
                    }
                }

                this.cmbDegree.DataSource = TempData;
                this.cmbDegree.DisplayMember = "value";
                this.cmbDegree.ValueMember = "key";

                if (TempData.Rows.Count > 0)
                    this.cmbDegree.SelectedIndex = 0;

            }

            // The list is rebuilt from scratch on every load, so entries removed by delete
            // disappear.
            listLamp.Items.Clear();


            if (ScaleData.Rows.Count > 0)
            {
                DataView dataView = ScaleData.DefaultView;
                // Keeps only the rows that have lamp content; the string passed to ToTable names
                // the copied table, and every column is kept.
                dataView.RowFilter = "lampcontent is not null";
                lampdataTable = dataView.ToTable("scalename_chr");

            }

            if (lampdataTable.Rows.Count > 0)
            {
                for (int i = 0; i < lampdataTable.Rows.Count; i++)
                {
                    // Names that are already listed are skipped, so scales that share a name
                    // appear once, and selecting that name later uses the first matching row.
                    if (!listLamp.Items.Contains(lampdataTable.Rows[i]["scalename_chr"].ToString()))
                        listLamp.Items.Add(lampdataTable.Rows[i]["scalename_chr"].ToString());
                }
                // Selecting the first item raises listLamp_SelectedIndexChanged, which loads that
                // entry into the editors.
                listLamp.SelectedItem = listLamp.Items[0];
            }

            
        }

        /// <summary>
        /// Finds the first row whose name matches the selected item and copies it into the combo,
        /// the text boxes and drawMark. Changing the combo value runs its own handler first, and
        /// the lines below then overwrite the text boxes with the same row.
        /// </summary>
        private void listLamp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listLamp.Items.Count > 0)
            {
                if (listLamp.SelectedItem != null)
                {
                    DataView dataView = ScaleData.DefaultView;
                    dataView.RowFilter = "scalename_chr ='" + listLamp.SelectedItem.ToString().Replace("'", "''") + "'";
                    DataTable mainData = dataView.ToTable();

                    cmbDegree.Text = mainData.Rows[0]["scalename_chr"].ToString();
                    cmbDegree.SelectedValue = mainData.Rows[0]["scaleid_chr"].ToString();
                    textDegreeValue.Text = mainData.Rows[0]["lampscale"].ToString();
                    textContent.Text = mainData.Rows[0]["lampcontent"].ToString();
                    // The stored mark is read through a decimal and narrowed to Int16 before it
                    // becomes the style index.
                    drawMark =Convert.ToInt16(clsCommon.ConvertObjToDecimal(mainData.Rows[0]["lampdrawmark"].ToString()));
                    // Refresh repaints the form, so the picture box shows the loaded style.
                    this.Refresh();

                }
            }
        }

        /// <summary>
        /// Shows the lamp values of the selected scale, or blanks the text boxes when no row
        /// matches; drawMark is left unchanged.
        /// </summary>
        private void cmbDegree_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataTable mainTable = new DataTable();
            if (ScaleData.Rows.Count > 0)
            {
                DataView dataView = ScaleData.DefaultView;
                // When SelectedValue is null, the concatenation yields the filter scaleid_chr ='',
                // which matches nothing, so the text boxes are cleared.
                dataView.RowFilter = "scaleid_chr ='" + cmbDegree.SelectedValue?.ToString().Replace("'", "''") + "'";

                mainTable = dataView.ToTable();
            }
            if (mainTable.Rows.Count > 0)
            {
                textDegreeValue.Text = mainTable.Rows[0]["lampscale"].ToString();
                textContent.Text = mainTable.Rows[0]["lampcontent"].ToString();
            }
            else
            {
                textDegreeValue.Text = "";
                textContent.Text = "";
            }
        }

        /// <summary>
        /// Draws the current style in grey (170,170,170) inside the clip rectangle; the last two
        /// numbers passed to each helper differ per shape, and a drawMark outside 0–7 draws
        /// nothing.
        /// </summary>
        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            DevAge.Drawing.GraphicsCache graphicsCache = new GraphicsCache(e.Graphics);
            RectangleF rec = e.ClipRectangle;
            Color pathColor = Color.FromArgb(170, 170, 170);

            if(drawMark==3)
                PublicMethod.DrawSolidCircle(rec, graphicsCache.Graphics, pathColor,12);
            if (drawMark == 0)
                PublicMethod.DrawCircle(rec, graphicsCache.Graphics,pathColor,10,3);
            if (drawMark==1)
                PublicMethod.DrawX(rec, graphicsCache.Graphics, pathColor, 10, 3);
            if (drawMark == 2)
                PublicMethod.DrawRectangle(rec, graphicsCache.Graphics,pathColor , 10, 3);
            if (drawMark == 4)
                PublicMethod.FillRectangle(rec, graphicsCache.Graphics, pathColor,10,3);
            if (drawMark == 5)
                PublicMethod.DrawCircleH(rec, graphicsCache.Graphics, pathColor, 16,2);
            if (drawMark == 6)
                PublicMethod.DrawTriangle(rec, graphicsCache.Graphics, pathColor, 16,2);
            if (drawMark == 7)
                PublicMethod.DrawSolidTriangle(rec, graphicsCache.Graphics, pathColor, 16);

        }

        /// <summary>
        /// Each click advances the style by one and wraps from 7 back to 0, then repaints.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            drawMark =drawMark +1;
            if (drawMark == 8)
                drawMark = 0;
            this.Refresh();
        }
    }
}
