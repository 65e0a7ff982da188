/*
 * When the form loads, it reads LoginFile.xml from the application's startup folder and mirrors it
 * as a TreeView; the import button then hands the import itself to the clsCtl_LoginFile
 * controller. XMLToTree handles the direct children of the Main element, and TransXML recurses
 * through every deeper level using the same rules. An element whose only child is its text gets an
 * "AnyOne" node holding a "value=" leaf. Its attributes become "name=value" leaves, grouped under
 * either the value of a leading key attribute or a placeholder "AnyOne" node. XmlNodeAttribute
 * adds one such leaf, and nodes are appended without clearing the tree first.
 */
using System;
using System.Xml;
using System.Windows.Forms;


namespace jalmeDor.Base.Dict.Gui
{
    public partial class frmLoginFile : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        public frmLoginFile()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_LoginFile();
            this.objController.Set_GUI_Apperance(this);
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // The path is built from the executable's folder, so the XML must sit beside the
            // program; XmlDocument.Load throws if the file is missing or malformed.
            string strPath=System.Windows.Forms.Application.StartupPath + "\\LoginFile.xml";
            XMLToTree(strPath, this.treeView1);
        }


        /// <summary>
        /// 读取Xml节点数据
        /// </summary>
        /// <param name="XMLFilePath"></param>
        /// <param name="TheTreeView"></param>
        /// <returns></returns>
        public int XMLToTree(string XMLFilePath, TreeView TheTreeView)
        {
            TreeView departTreeView = TheTreeView;
            string lstrXMLFilePath = XMLFilePath;
            XmlDocument tXmlDocument = new XmlDocument();
            tXmlDocument.Load(lstrXMLFilePath);
            //获取节点是key的部分
            XmlNode root = tXmlDocument.SelectSingleNode("Main");
            // The document needs a top-level Main element, otherwise root is null and the loop
            // below throws. One "Main" tree node becomes the parent of everything built from the
            // file.
            TreeNode rootTreeNode = new TreeNode();
            rootTreeNode.Text ="Main";
            departTreeView.Nodes.Add(rootTreeNode);
            //遍历根节点Main下的子节点
            foreach (XmlNode tXmlNode in root.ChildNodes)
            {
                // Only comment nodes are skipped at this level; unlike in TransXML, text nodes
                // directly under Main are not filtered out.
                if (!tXmlNode.Name.Contains("#comment"))//排除非节点注释
                {
                    TreeNode childTreeNode = new TreeNode();
                    // This branch applies when the element has non-empty text and exactly one
                    // child node. For <Port>80</Port> it yields Port → AnyOne → value=80. An
                    // element wrapping a single child element, such as <A><B>x</B></A>, also
                    // matches, because InnerText gathers descendant text; A then shows value=x,
                    // and the recursion adds B with the same value.
                    if (!(string.IsNullOrEmpty(tXmlNode.InnerText) ? true : false) && tXmlNode.ChildNodes.Count==1)  //存在值
                    {
                        childTreeNode.Text = tXmlNode.Name;
                        //末端节点
                        TreeNode treexmlnodetext = new TreeNode();
                        treexmlnodetext.Text = "AnyOne";//无key,随便加
                        TreeNode treexml = new TreeNode();
                        treexml.Text = "value=" + tXmlNode.InnerText;
                        treexmlnodetext.Nodes.Add(treexml);
                        childTreeNode.Nodes.Add(treexmlnodetext);
                        rootTreeNode.Nodes.Add(childTreeNode);
                    }
                    else
                    {
                        childTreeNode.Text = tXmlNode.Name;
                        rootTreeNode.Nodes.Add(childTreeNode);
                    }
                    //轮询属性
                    if (tXmlNode.Attributes != null && tXmlNode.Attributes.Count > 0)
                    {
                        //判断节点属性key
                        if (tXmlNode.Attributes[0].Name.ToLower() == "key")
                        {
                            //相同子节点 关键Key @属性 一级节点
                            if (tXmlNode.Attributes.Count > 1)
                            {
                                // With a key plus other attributes, the key's value becomes a
                                // grouping node and the loop from index 1 adds the rest, so <Db
                                // key="main" port="1"/> gives Db → main → port=1.
                                string strName = tXmlNode.Attributes[0].Value.ToString();
                                //相同子节点总的子节点
                                TreeNode SametreexmlnodeTest = new TreeNode();
                                SametreexmlnodeTest.Text = strName;
                                childTreeNode.Nodes.Add(SametreexmlnodeTest);
                                //相同子节点属性
                                for (int i = 1; i < tXmlNode.Attributes.Count; i++)
                                {
                                    XmlNodeAttribute(tXmlNode.Attributes[i].Name.ToString() + "=" + tXmlNode.Attributes[i].Value.ToString(), SametreexmlnodeTest);//存储父节点属性
                                }
                            }
                            else//@属性 只有节点key的Main下的子节点
                            {
                                //遍历父节点的所有属性
                                for (int i = 0; i < tXmlNode.Attributes.Count; i++)
                                {
                                    // Here the element has exactly one attribute, the key, so the
                                    // loop runs once and adds "AnyOne=" plus the key's value
                                    // directly under the element node.
                                    XmlNodeAttribute("AnyOne=" + tXmlNode.Attributes[i].Value.ToString(), childTreeNode);
                                }
                            }
                        }
                        else
                        {
                            //无@属性 只有Name Main下的子节点
                            //无key,随便加
                            string treexmlnodetextName = "AnyOne";
                            // When the first attribute is not named key, every attribute from
                            // index 0 goes under a placeholder "AnyOne" node, since there is no
                            // key value to group by.
                            TreeNode treexmlnodetext = new TreeNode();
                            treexmlnodetext.Text = treexmlnodetextName;
                            childTreeNode.Nodes.Add(treexmlnodetext);
                            for (int i = 0; i < tXmlNode.Attributes.Count; i++)
                            {
                                XmlNodeAttribute(tXmlNode.Attributes[i].Name.ToString() + "=" + tXmlNode.Attributes[i].Value.ToString(), treexmlnodetext);//存储父节点属性
                            }
                        }
                    }
                    //遍历子节点
                    TransXML(tXmlNode.ChildNodes, childTreeNode);
                }
            }
            // The return value is always 0, so callers learn of failures only through exceptions.
            return 0;
        }

        /// <summary>
        /// 遍历这棵树
        /// </summary>
        /// <param name="Xmlnodes"></param>
        /// <param name="partrenod"></param>
        /// <returns></returns>
        private int TransXML(System.Xml.XmlNodeList Xmlnodes, System.Windows.Forms.TreeNode partrenod)
        {
            // Both comment and text nodes are skipped here, so an element's text appears only
            // through the value leaf built for the element that holds it.
            foreach (System.Xml.XmlNode nod in Xmlnodes)
            {
                //排除非节点
                if (!nod.Name.Contains("#comment") && !nod.Name.Contains("#text"))
                {
                    System.Windows.Forms.TreeNode childTreeNode = new System.Windows.Forms.TreeNode();
                    //完整
                    if (!(string.IsNullOrEmpty(nod.InnerText) ? true : false) && nod.ChildNodes.Count == 1)  //存在节点值且是一级节点 //ChildNodes.Count没有节点
                    {
                        childTreeNode.Text = nod.Name;//节点子节点名
                        //末端节点
                        TreeNode treexmlnodetext = new TreeNode();
                        treexmlnodetext.Text = "AnyOne";//实际为空,但随便加
                        TreeNode treexml = new TreeNode();
                        treexml.Text = "value=" + nod.InnerText;//节点值
                        treexmlnodetext.Nodes.Add(treexml);
                        childTreeNode.Nodes.Add(treexmlnodetext);
                        partrenod.Nodes.Add(childTreeNode);
                    }
                    else
                    {
                        //存在子子节点
                        childTreeNode.Text = nod.Name;
                        partrenod.Nodes.Add(childTreeNode);
                    }
                    //轮询存在@属性的情况
                    if (nod.Attributes != null && nod.Attributes.Count > 0) //存在节点属性
                    {
                        // Attribute names are compared in lower case, so Key or KEY counts the
                        // same as key; only the first attribute is checked.
                        if (nod.Attributes[0].Name.ToLower() == "key")//判断节点属性key
                        {
                            //相同子节点 关键Key @属性
                            if (nod.Attributes.Count > 1) //存在节点属性 >1
                            {
                                string strName = nod.Attributes[0].Value.ToString(); //节点属性名
                                //相同子节点总的子节点
                                TreeNode SametreexmlnodeTest = new TreeNode();
                                SametreexmlnodeTest.Text = strName;
                                childTreeNode.Nodes.Add(SametreexmlnodeTest);
                                //相同子节点属性
                                for (int i = 1; i < nod.Attributes.Count; i++)
                                {
                                    XmlNodeAttribute(nod.Attributes[i].Name.ToString() + "=" + nod.Attributes[i].Value.ToString(), SametreexmlnodeTest);//存储父节点属性
                                }
                            }
                            else//=1
                            {
                                //遍历父节点的所有属性
                                for (int i = 0; i < nod.Attributes.Count; i++)
                                {
                                    XmlNodeAttribute("AnyOne=" + nod.Attributes[i].Value.ToString(), childTreeNode);
                                }
                            }
                        }
                        else
                        {
                            //无@属性
                            //无key,随便加
                            string treexmlnodetextName = "AnyOne";
                            TreeNode treexmlnodetext = new TreeNode();
                            treexmlnodetext.Text = treexmlnodetextName;
                            childTreeNode.Nodes.Add(treexmlnodetext);
                            for (int i = 0; i < nod.Attributes.Count; i++)
                            {
                                XmlNodeAttribute(nod.Attributes[i].Name.ToString() + "=" + nod.Attributes[i].Value.ToString(), treexmlnodetext);//存储父节点属性
                            }
                        }
                    }
                    //递归调用
                    if (nod.ChildNodes.Count > 0)//如果子节点存在则进入递归循环
                    {
                        // Recursion depth follows the XML nesting; a text-only element still
                        // recurses once, but its single text child is filtered out.
                        TransXML(nod.ChildNodes, childTreeNode);
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// 节点属性
        /// </summary>
        /// <param name="name"></param>
        /// <param name="partrenod"></param>
        private void XmlNodeAttribute(string name, System.Windows.Forms.TreeNode partrenod)
        {
            // Each leaf is appended in call order, so attribute leaves keep the attribute order of
            // the XML element.
            System.Windows.Forms.TreeNode treenodeattribute = new System.Windows.Forms.TreeNode();
            treenodeattribute.Text = name;
            partrenod.Nodes.Add(treenodeattribute);
        }



        /// <summary>
        /// The import is done by the controller; this handler only casts objController and calls
        /// it.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            ((clsCtl_LoginFile)this.objController).m_mthImportLoginFile();
        }

    }
}
