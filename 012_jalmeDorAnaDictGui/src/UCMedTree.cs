/*
 * Shows medicine categories as a tree that loads each level from a service only when a node is
 * first expanded. The constructor adds three fixed root nodes with IDs "1", "2" and "3". Each root
 * gets an empty-text placeholder child so the tree draws an expand glyph. On expansion, the expand
 * handler swaps the placeholder for children fetched through a service proxy. Both the expand and
 * select handlers copy the node's category ID into PMEDICINESTDCATID_CHR and into the control's
 * own Tag, so a host reads the current category ID from Tag.
 */
using System.Windows.Forms;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ana.Dict.Gui
{
    public class UCMedTree : System.Windows.Forms.UserControl
    {
        internal TreeView m_trvMain;
        /// <summary>
        /// Scratch object reused in the constructor to build each root's category before it is
        /// attached as that node's Tag.
        /// </summary>
        clsMedicineSTDCAT objMedicineSTDCAT = null;
        /// <summary>
        /// Holds the category ID of the last expanded or selected node; it is also the parent key
        /// sent to the service.
        /// </summary>
        private string PMEDICINESTDCATID_CHR = "";
        private ImageList imgTreeList;
        private bool m_isAutoExpand = false;

        /// <summary>
        /// Write-only; it only stores the value in m_isAutoExpand.
        /// </summary>
        public bool AutoExpand
        {
            set
            {
                m_isAutoExpand = value;
            }
        }

        public UCMedTree()
        {
            # region---初始化添加的三个根节点
            // Must run before the root nodes are added, because it is what creates m_trvMain.
            InitializeComponent();
            objMedicineSTDCAT = new clsMedicineSTDCAT();
            objMedicineSTDCAT.m_intLEVEL_INT = 0;
            // Only the first root sets an English name and a parent ID of "0"; the other two roots
            // keep clsMedicineSTDCAT's defaults for these fields.
            objMedicineSTDCAT.m_strMEDICINESTDCATENAME_VCHR = "";
            objMedicineSTDCAT.m_strMEDICINESTDCATID_CHR = "1";
            objMedicineSTDCAT.m_strMEDICINESTDCATNAME_VCHR = "西药";
            objMedicineSTDCAT.m_strPMEDICINESTDCATID_CHR = "0";
            TreeNode objNode = new TreeNode("西药");
            objNode.Tag = objMedicineSTDCAT;
            objNode.ImageIndex = 0;
            // Placeholder child with empty text; m_trvMain_AfterExpand recognises it by that empty
            // Text and replaces it with real children.
            objNode.Nodes.Add("");
            this.m_trvMain.Nodes.Add(objNode);
            
            objMedicineSTDCAT = new clsMedicineSTDCAT();
            objMedicineSTDCAT.m_intLEVEL_INT = 0;
            objMedicineSTDCAT.m_strMEDICINESTDCATID_CHR = "2";
            objMedicineSTDCAT.m_strMEDICINESTDCATNAME_VCHR = "中药";
            objNode = new TreeNode("中药");
            objNode.Tag = objMedicineSTDCAT;
            objNode.ImageIndex = 0;
            objNode.Nodes.Add("");
            this.m_trvMain.Nodes.Add(objNode);
            
            objMedicineSTDCAT = new clsMedicineSTDCAT();
            objMedicineSTDCAT.m_intLEVEL_INT = 0;
            objMedicineSTDCAT.m_strMEDICINESTDCATID_CHR = "3";
            objMedicineSTDCAT.m_strMEDICINESTDCATNAME_VCHR = "中成药";
            objNode = new TreeNode("中成药");
            objNode.Tag = objMedicineSTDCAT;
            objNode.ImageIndex = 0;
            objNode.Nodes.Add("");
            this.m_trvMain.Nodes.Add(objNode);
          #endregion
        }

        public void m_trvMain_AfterExpand(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            clsMedicineSTDCAT p_OblnLocation = null;
            // On the first expansion of "西药", the single child has Text "", so loading proceeds.
            // Afterwards the first child carries a real name and re-expanding returns with no
            // service call. If a load returned nothing, Count is 0, so the next expansion queries
            // again.
            if (e.Node.Nodes.Count > 0)                                                      //表示已经展开过了
            {
                if (e.Node.Nodes[0].Text != "")
                    return;
            }

            if (e.Node.Tag != null)
            {
                 p_OblnLocation = (clsMedicineSTDCAT)e.Node.Tag;
            }
            // The expanded node's own ID becomes the parent key for the child query.
            PMEDICINESTDCATID_CHR = p_OblnLocation.m_strMEDICINESTDCATID_CHR;
            this.Tag = p_OblnLocation.m_strMEDICINESTDCATID_CHR;
            // Removes the placeholder before real children are added.
            e.Node.Nodes.Clear();                //先清空        
            clsMedicineSTDCAT[] p_ObjAdsArray = null;

            // A proxy is created for each expansion and dropped at the end of the handler.
            Inf_clsSvc_MedicineStd_Query m_objDomain = clsServiceProxyFactory.Create<Inf_clsSvc_MedicineStd_Query>();

            // Children of a level-2 node are added without a placeholder and use image 2, so they
            // cannot be expanded further. Nodes at every other level, including the level-0 roots,
            // get expandable children through m_lngGetNodes instead.
            if (p_OblnLocation.m_intLEVEL_INT == 2)//医保下的药品类别
            {
                
                // Success is a result above 0 with a non-null array; on any other result the node
                // is left with no children.
                long p_lngRes = m_objDomain.m_lngGetMedicineNodes(PMEDICINESTDCATID_CHR,null, out p_ObjAdsArray, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                
                if (p_lngRes > 0 && p_ObjAdsArray != null)
                {
                    for (int i = 0; i < p_ObjAdsArray.Length; i++)
                    {
                        TreeNode objNode = new TreeNode(p_ObjAdsArray[i].m_strMEDICINESTDCATNAME_VCHR);
                        objNode.Tag = p_ObjAdsArray[i];
                        objNode.ImageIndex = 2;
                        objNode.SelectedImageIndex = 2;
                        e.Node.Nodes.Add(objNode);
                    }
                }
            }
            else
            {
                // An exception from m_lngGetNodes is swallowed here, leaving the node empty.
                try
                {
                    long p_lngRes = m_objDomain.m_lngGetNodes(PMEDICINESTDCATID_CHR, null, out p_ObjAdsArray, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    if (p_lngRes > 0 && p_ObjAdsArray != null)
                    {
                        for (int i = 0; i < p_ObjAdsArray.Length; i++)
                        {
                            TreeNode objNode = new TreeNode(p_ObjAdsArray[i].m_strMEDICINESTDCATNAME_VCHR);
                            objNode.Tag = p_ObjAdsArray[i];
                            // Placeholder so this child repeats the same lazy load one level down
                            // when it is expanded.
                            objNode.Nodes.Add("");
                            objNode.ImageIndex = 1;
                            objNode.SelectedImageIndex = 1;
                            e.Node.Nodes.Add(objNode);
                        }
                    }
                }
                catch
                {
                }
            }
            m_objDomain = null;
        }//end m_trvMain_AfterExpand

        /// <summary>
        /// Only records the selected node's ID and never loads children. A node with a null Tag
        /// raises an exception inside the try, which is swallowed, so the previous ID stays in
        /// place.
        /// </summary>
        private void m_trvMain_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            try
            {
                clsMedicineSTDCAT p_OblnLocation = null;
                if (e.Node.Tag != null)
                {
                    p_OblnLocation = (clsMedicineSTDCAT)e.Node.Tag;
                }
                PMEDICINESTDCATID_CHR = p_OblnLocation.m_strMEDICINESTDCATID_CHR;
                this.Tag = p_OblnLocation.m_strMEDICINESTDCATID_CHR;
            }
            catch
            {
            }
        }//end m_trvMain_AfterSelect

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // components owns imgTreeList, so disposing it releases the image list.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.m_trvMain = new System.Windows.Forms.TreeView();
            this.imgTreeList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // m_trvMain
            // 
            this.m_trvMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_trvMain.HideSelection = false;
            this.m_trvMain.ImageIndex = -1;
            this.m_trvMain.Location = new System.Drawing.Point(0, 0);
            this.m_trvMain.Name = "m_trvMain";
            this.m_trvMain.SelectedImageIndex = -1;
            this.m_trvMain.Size = new System.Drawing.Size(208, 284);
            this.m_trvMain.TabIndex = 0;
            this.m_trvMain.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.m_trvMain_AfterExpand);
            this.m_trvMain.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_trvMain_AfterSelect);
            // 
            // imgTreeList
            // 
            this.imgTreeList.ImageSize = new System.Drawing.Size(16, 16);
            this.imgTreeList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // UCMedTree
            // 
            this.Controls.Add(this.m_trvMain);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "UCMedTree";
            this.Size = new System.Drawing.Size(208, 284);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
