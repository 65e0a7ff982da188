/*
 * Reads XML layout files that describe a form and turns their nodes into settings objects and
 * scalar fields for callers to read back. Each read method builds its own XmlDocument with
 * external resolution switched off and loads one file. It then walks the named direct children of
 * the root element, appending one settings object per child node to a public list or overwriting a
 * scalar field. Nothing is cleared between calls, so calling two readers that fill the same list,
 * or one reader twice, appends a second set of entries. clsChildFrametabControl is one such
 * holder: each Get method parses attribute text into a private field and the matching Set method
 * returns it.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;

namespace jalmeDor.Emr.Nurse.Special.Gui
{
    /// <summary>
    /// Keeps everything read from the layout files in public fields. The lists grow as the readers
    /// run, while the scalar fields keep their initial values (a 763 by 553 window, one column,
    /// empty table names) until the matching reader finds its section. The lists are created once
    /// with the object and are only ever appended to here, so reading again into the same instance
    /// keeps the earlier entries.
    /// </summary>
    public class clsHandleXml
    {
        /// <summary>
        /// 框架名称
        /// </summary>
        public string FrameName;

        /// <summary>
        /// 框架Text
        /// </summary>
        public string FrameText;

        /// <summary>
        /// 所有表格信息
        /// </summary>
        public List<clsStoreXML> storeForName = new List<clsStoreXML>();

        /// <summary>
        /// 框架的属性，现包含表格名称和列数
        /// </summary>
        public List<clsStoreXMLForFrame> storeForFrame = new List<clsStoreXMLForFrame>();

        /// <summary>
        /// 存储所有的Label
        /// </summary>
        public List<clsChildFrameLabel> storeForChildLabel = new List<clsChildFrameLabel>();

        /// <summary>
        /// 存储所有的tabControl
        /// </summary>
        public List<clsChildFrametabControl> storeForChildtabControl = new List<clsChildFrametabControl>();

        /// <summary>
        /// 存储所有的DateTimePicker
        /// </summary>
        public List<clsChildFrameDateTimePicker> storeForChildDateTimePicker = new List<clsChildFrameDateTimePicker>();

        /// <summary>
        /// 存储所有的RadioButton
        /// </summary>
        public List<clsChildFrameRadioButton> storeForChildRadioButton = new List<clsChildFrameRadioButton>();

        /// <summary>
        /// 存储所有的CheckBox
        /// </summary>
        public List<clsChildFrameCheckBox> storeForChildCheckBox = new List<clsChildFrameCheckBox>();

        /// <summary>
        /// 存储所有的Panel
        /// </summary>
        public List<clsChildFramePanel> storeForChildPanel = new List<clsChildFramePanel>();

        /// <summary>
        /// 存储文本框的属性
        /// </summary>
        public List<clsChildFrameTextBox> storeForChildTextBox = new List<clsChildFrameTextBox>();

        /// <summary>
        /// 存储富文本框的属性
        /// </summary>
        public List<clsChildFrameRichTextBox> storeForChildRichTextBox = new List<clsChildFrameRichTextBox>();

        /// <summary>
        /// 存储普通按钮的属性
        /// </summary>
        public List<clsChildFrameButton> storeForChildButton = new List<clsChildFrameButton>();

        /// <summary>
        /// 存储普通签名西文本框的属性
        /// </summary>
        public List<RichTextBox> storeForChildRichTextSign = new List<RichTextBox>();

        /// <summary>
        /// 存储普通签名按钮的属性
        /// </summary>
        public List<Button> storeForChildButtonSign = new List<Button>();


        /// <summary>
        /// 打印时选取的列
        /// </summary>
        public List<string> printCustomer = new List<string>();

        /// <summary>
        /// 打印时选取的列
        /// </summary>
        public List<string> printContent = new List<string>();

        /// <summary>
        /// 选择框的属性
        /// </summary>
        public List<string> comboboxContent = new List<string>();

        /// <summary>
        /// 病人的基本信息
        /// </summary>
        public string m_strTablePatientName = "";

        /// <summary>
        /// 病人输入选择的信息
        /// </summary>
        public string m_strTableCustomName = "";

        /// <summary>
        /// 录入的病历内容
        /// </summary>
        public string m_strTableRecordName = "";

        /// <summary>
        /// 跳转窗体的类型
        /// </summary>
        public String DataSetType = String.Empty;

        /// <summary>
        /// 读取弹出窗体的列数
        /// </summary>
        public int ColumnNum = 1;

        /// <summary>
        /// 读取弹出窗体的长度
        /// </summary>
        public int WindowsSizeY = 553;

        /// <summary>
        /// 读取弹出窗体的宽度
        /// </summary>
        public int WindowsSizeX = 763;

        /// <summary>
        /// 读取XML属性文件，获得所有的列名，
        /// 并将其添加到Form里
        /// </summary>
        /// <param name="p_strFormName">XML所在的文件的名字</param>
        public void readXMLFile(string p_strFormName)
        {
            // A new document per call means nothing from an earlier load is kept; setting
            // XmlResolver to null stops the parser from fetching external resources, such as a
            // referenced DTD, while loading.
            XmlDocument obj = new XmlDocument();
            obj.XmlResolver = null;
            // The name is joined to the UniversalForm folder under the program's start-up
            // directory, so p_strFormName is relative to that folder, e.g. "a.xml" becomes
            // StartupPath\UniversalForm\a.xml; a missing file makes Load throw.
            obj.Load(Application.StartupPath + "\\UniversalForm\\" + p_strFormName);
            XmlElement root = obj.DocumentElement;
            // SelectNodes with a bare name returns only direct child elements of that name, and
            // only the first is used; if the root has none, the indexer yields null and reading
            // ChildNodes throws a NullReferenceException.
            XmlNodeList nodes = root.SelectNodes("DataGridTextBoxColumn")[0].ChildNodes;//默认读取一个Node节点
            // The count is taken once before the loop, and every child node, whatever its kind, is
            // treated as a column entry.
            int TablenameNumber = nodes.Count;
            for (int i = 0; i < TablenameNumber; i++)
            {
                clsStoreXML store = new clsStoreXML();
                // Selecting the section again on each pass yields the same i-th child that nodes
                // already holds.
                XmlNode objNode = root.SelectNodes("DataGridTextBoxColumn")[0].ChildNodes[i];
                // name, font, m_blnGobleSet, m_blnUnderLineDst, MappingName, width and HeaderText
                // must all be present: a missing one gives null from Attributes, reading Value
                // throws, and the load stops with the columns read so far already in storeForName.
                string NameValue = objNode.Attributes["name"].Value;
                store.GetName(NameValue);
                store.GetFont(objNode.Attributes["font"].Value);
                store.GetM_blnGobleSet(objNode.Attributes["m_blnGobleSet"].Value);
                store.GetM_blnUnderLineDST(objNode.Attributes["m_blnUnderLineDst"].Value);
                store.GetMappingName(objNode.Attributes["MappingName"].Value);
                store.GetWidth(objNode.Attributes["width"].Value);
                store.GetHeadText(objNode.Attributes["HeaderText"].Value);
                //是否为自定义列
                if (objNode.Attributes["IsCutom"] != null)
                {
                    // TryParse writes straight into the store's field; text other than true or
                    // false in any letter case leaves it false, and HeaderTextSrc is then neither
                    // required nor read.
                    bool.TryParse(objNode.Attributes["IsCutom"].Value, out store.m_blnIsCutomCol);
                    if (store.m_blnIsCutomCol)
                    {
                        // HeaderTextSrc is needed only for a custom column, so IsCutom="true"
                        // without it throws.
                        store.m_strHeaderTextSrc = objNode.Attributes["HeaderTextSrc"].Value;
                    }
                }
                // Columns are appended in document order after anything already in storeForName.
                storeForName.Add(store);
            }
        }

        /// <summary>
        /// 只供Control使用的读取Xml方法
        /// 功能是为了弹出编辑窗体服务
        /// </summary>
        /// <param name="p_strFormName">XML文件的路径</param>
        public void readXMLFileForCon(string p_strFormName)
        {
            XmlDocument obj = new XmlDocument();
            obj.XmlResolver = null;
            // Unlike readXMLFile, the argument is loaded as given, as a full path or one relative
            // to the working directory; the @ prefix on a variable name changes nothing.
            obj.Load(@p_strFormName);
            XmlElement root = obj.DocumentElement;
            XmlNode nodes;
            XmlNodeList nodesInFrame;
            XmlNode objNode;

            // Panel, CheckBox, RadioButton, DateTimePicker, tabControl and Button are optional
            // sections guarded by this null test; label, TextBox, ctlRichTextBox and
            // DataGridTextBoxColumn further down have no such test and must exist.
            if ((nodes = root.SelectNodes("Panel")[0]) != null)
            {
                nodesInFrame = nodes.ChildNodes;//默认读取一个Node节点
                int tabNumber = nodesInFrame.Count;
                for (int i = 0; i < tabNumber; i++)
                {
                    clsChildFramePanel store = new clsChildFramePanel();
                    // objNode and the repeated root.SelectNodes("Panel")[0].ChildNodes[i]
                    // expressions refer to the same child, which must carry AccessibleDescription,
                    // LocationX, LocationY, Name, SizeW, SizeH and PanelID.
                    objNode = root.SelectNodes("Panel")[0].ChildNodes[i];
                    store.Getp_strAccessibleDescription(root.SelectNodes("Panel")[0].ChildNodes[i].Attributes["AccessibleDescription"].Value);
                    store.Getp_intLocationX(root.SelectNodes("Panel")[0].ChildNodes[i].Attributes["LocationX"].Value);
                    store.Getp_intLocationY(root.SelectNodes("Panel")[0].ChildNodes[i].Attributes["LocationY"].Value);
                    store.Getp_strName(root.SelectNodes("Panel")[0].ChildNodes[i].Attributes["Name"].Value);
                    store.Getp_intSizeW(root.SelectNodes("Panel")[0].ChildNodes[i].Attributes["SizeW"].Value);
                    store.Getp_intSizeH(root.SelectNodes("Panel")[0].ChildNodes[i].Attributes["SizeH"].Value);
                    // The PanelID attribute is also read from every CheckBox and RadioButton child
                    // below.
                    store.GetmPanelID(objNode.Attributes["PanelID"].Value);
                    storeForChildPanel.Add(store);
                }
            }
            // Each CheckBox child needs the six layout attributes plus Itemtype, Fen, mname and
            // PanelID; turning each string into a value is left to the clsChildFrameCheckBox Get
            // methods.
            if ((nodes = root.SelectNodes("CheckBox")[0]) != null)
            {
                nodesInFrame = nodes.ChildNodes;
                int tabNumber = nodesInFrame.Count;
                for (int i = 0; i < tabNumber; i++)
                {
                    clsChildFrameCheckBox store = new clsChildFrameCheckBox();
                    objNode = root.SelectNodes("CheckBox")[0].ChildNodes[i];
                    store.Getp_strAccessibleDescription(root.SelectNodes("CheckBox")[0].ChildNodes[i].Attributes["AccessibleDescription"].Value);
                    store.Getp_intLocationX(root.SelectNodes("CheckBox")[0].ChildNodes[i].Attributes["LocationX"].Value);
                    store.Getp_intLocationY(root.SelectNodes("CheckBox")[0].ChildNodes[i].Attributes["LocationY"].Value);
                    store.Getp_strName(root.SelectNodes("CheckBox")[0].ChildNodes[i].Attributes["Name"].Value);
                    store.Getp_intSizeW(root.SelectNodes("CheckBox")[0].ChildNodes[i].Attributes["SizeW"].Value);
                    store.Getp_intSizeH(root.SelectNodes("CheckBox")[0].ChildNodes[i].Attributes["SizeH"].Value);
                    store.GetmItemtype(objNode.Attributes["Itemtype"].Value);
                    store.GetmFen(objNode.Attributes["Fen"].Value);
                    store.GetmName(objNode.Attributes["mname"].Value);
                    store.GetmPanelID(objNode.Attributes["PanelID"].Value);
                    storeForChildCheckBox.Add(store);
                }
            }
            // Radio buttons use the same attribute set as check boxes but go into their own list.
            if ((nodes = root.SelectNodes("RadioButton")[0]) != null)
            {
                nodesInFrame = nodes.ChildNodes;
                int tabNumber = nodesInFrame.Count;
                for (int i = 0; i < tabNumber; i++)
                {
                    clsChildFrameRadioButton store = new clsChildFrameRadioButton();
                    objNode = root.SelectNodes("RadioButton")[0].ChildNodes[i];
                    store.Getp_strAccessibleDescription(root.SelectNodes("RadioButton")[0].ChildNodes[i].Attributes["AccessibleDescription"].Value);
                    store.Getp_intLocationX(root.SelectNodes("RadioButton")[0].ChildNodes[i].Attributes["LocationX"].Value);
                    store.Getp_intLocationY(root.SelectNodes("RadioButton")[0].ChildNodes[i].Attributes["LocationY"].Value);
                    store.Getp_strName(root.SelectNodes("RadioButton")[0].ChildNodes[i].Attributes["Name"].Value);
                    store.Getp_intSizeW(root.SelectNodes("RadioButton")[0].ChildNodes[i].Attributes["SizeW"].Value);
                    store.Getp_intSizeH(root.SelectNodes("RadioButton")[0].ChildNodes[i].Attributes["SizeH"].Value);
                    store.GetmItemtype(objNode.Attributes["Itemtype"].Value);
                    store.GetmFen(objNode.Attributes["Fen"].Value);
                    store.GetmName(objNode.Attributes["mname"].Value);
                    store.GetmPanelID(objNode.Attributes["PanelID"].Value);
                    storeForChildRadioButton.Add(store);
                }
            }

            // DateTimePicker children carry only the six layout attributes and mname, with no
            // PanelID or Itemtype.
            if ((nodes = root.SelectNodes("DateTimePicker")[0]) != null)
            {
                nodesInFrame = nodes.ChildNodes;
                int tabNumber = nodesInFrame.Count;
                for (int i = 0; i < tabNumber; i++)
                {
                    clsChildFrameDateTimePicker store = new clsChildFrameDateTimePicker();
                    objNode = root.SelectNodes("DateTimePicker")[0].ChildNodes[i];
                    store.Getp_strAccessibleDescription(root.SelectNodes("DateTimePicker")[0].ChildNodes[i].Attributes["AccessibleDescription"].Value);
                    store.Getp_intLocationX(root.SelectNodes("DateTimePicker")[0].ChildNodes[i].Attributes["LocationX"].Value);
                    store.Getp_intLocationY(root.SelectNodes("DateTimePicker")[0].ChildNodes[i].Attributes["LocationY"].Value);
                    store.Getp_strName(root.SelectNodes("DateTimePicker")[0].ChildNodes[i].Attributes["Name"].Value);
                    store.Getp_intSizeW(root.SelectNodes("DateTimePicker")[0].ChildNodes[i].Attributes["SizeW"].Value);
                    store.Getp_intSizeH(root.SelectNodes("DateTimePicker")[0].ChildNodes[i].Attributes["SizeH"].Value);
                    store.GetmName(objNode.Attributes["mname"].Value);
                    storeForChildDateTimePicker.Add(store);
                }
            }

            // Tab controls are parsed by clsChildFrametabControl below: LocationX, LocationY,
            // SizeW and SizeH go through int.Parse and AutoSize through bool.Parse, so bad text
            // throws; no Text attribute is read, so SetText returns null for these entries.
            if ((nodes = root.SelectNodes("tabControl")[0]) != null)
            {
                nodesInFrame = nodes.ChildNodes;
                int tabNumber = nodesInFrame.Count;
                for (int i = 0; i < tabNumber; i++)
                {
                    clsChildFrametabControl store = new clsChildFrametabControl();
                    store.GetLocationX(root.SelectNodes("tabControl")[0].ChildNodes[i].Attributes["LocationX"].Value);
                    store.GetLocationY(root.SelectNodes("tabControl")[0].ChildNodes[i].Attributes["LocationY"].Value);
                    store.GetSizeW(root.SelectNodes("tabControl")[0].ChildNodes[i].Attributes["SizeW"].Value);
                    store.GetSizeH(root.SelectNodes("tabControl")[0].ChildNodes[i].Attributes["SizeH"].Value);
                    store.GetAutoSize(root.SelectNodes("tabControl")[0].ChildNodes[i].Attributes["AutoSize"].Value);
                    storeForChildtabControl.Add(store);
                }
            }

            // The label section has no null test: without it nodes is null and ChildNodes throws,
            // after the optional sections above have already filled their lists.
            nodes = root.SelectNodes("label")[0];
            nodesInFrame = nodes.ChildNodes;
            int labelNumber = nodesInFrame.Count;
            for (int i = 0; i < labelNumber; i++)
            {
                clsChildFrameLabel store = new clsChildFrameLabel();
                store.GetLocationX(root.SelectNodes("label")[0].ChildNodes[i].Attributes["LocationX"].Value);
                store.GetLocationY(root.SelectNodes("label")[0].ChildNodes[i].Attributes["LocationY"].Value);
                store.GetSizeW(root.SelectNodes("label")[0].ChildNodes[i].Attributes["SizeW"].Value);
                store.GetSizeH(root.SelectNodes("label")[0].ChildNodes[i].Attributes["SizeH"].Value);
                // Labels, unlike tab controls here, also take a Text attribute.
                store.GetText(root.SelectNodes("label")[0].ChildNodes[i].Attributes["Text"].Value);
                store.GetAutoSize(root.SelectNodes("label")[0].ChildNodes[i].Attributes["AutoSize"].Value);
                storeForChildLabel.Add(store);
            }

            /*
             * 开始获取TextBox的属性
             **/
            nodes = root.SelectNodes("TextBox")[0];
            // The TextBox section is required in the same way as label.
            nodesInFrame = nodes.ChildNodes;

            int textBoxNumber = nodesInFrame.Count;
            for (int i = 0; i < textBoxNumber; i++)
            {
                clsChildFrameTextBox store = new clsChildFrameTextBox();
                // The child is fetched once into objNode and every attribute is read from it;
                // m_strNodeName records the child element's own tag name rather than an attribute.
                objNode = root.SelectNodes("TextBox")[0].ChildNodes[i];
                store.Getp_strAccessibleDescription(objNode.Attributes["AccessibleDescription"].Value);
                store.m_strNodeName = objNode.Name;
                store.Getp_intLocationX(objNode.Attributes["LocationX"].Value);
                store.Getp_intLocationY(objNode.Attributes["LocationY"].Value);
                store.Getp_strName(objNode.Attributes["Name"].Value);
                store.Getp_intSizeW(objNode.Attributes["SizeW"].Value);
                store.Getp_intSizeH(objNode.Attributes["SizeH"].Value);
                store.GetmName(objNode.Attributes["mname"].Value);
                storeForChildTextBox.Add(store);
            }


            // The ctlRichTextBox section is required; if it is absent the method throws, with the
            // text boxes and everything before them already stored.
            nodes = root.SelectNodes("ctlRichTextBox")[0];
            nodesInFrame = nodes.ChildNodes;

            /*
             * 开始获取RichTextBox的属性
             * **/
            int richTextBoxNumber = nodesInFrame.Count;
            for (int i = 0; i < richTextBoxNumber; i++)
            {
                clsChildFrameRichTextBox store = new clsChildFrameRichTextBox();
                objNode = root.SelectNodes("ctlRichTextBox")[0].ChildNodes[i];
                string nodeValue;
                // AccessibleDescription, LocationX, LocationY, Name, SizeW, SizeH, Text,
                // MaxLength, mtext, mxml, mright, special and tabindex are all required on each
                // rich text box child.
                store.Getp_strAccessibleDescription(root.SelectNodes("ctlRichTextBox")[0].ChildNodes[i].Attributes["AccessibleDescription"].Value);
                store.m_strNodeName = objNode.Name;
                store.Getp_intLocationX(root.SelectNodes("ctlRichTextBox")[0].ChildNodes[i].Attributes["LocationX"].Value);
                store.Getp_intLocationY(root.SelectNodes("ctlRichTextBox")[0].ChildNodes[i].Attributes["LocationY"].Value);
                store.Getp_strName(root.SelectNodes("ctlRichTextBox")[0].ChildNodes[i].Attributes["Name"].Value);
                store.Getp_intSizeW(root.SelectNodes("ctlRichTextBox")[0].ChildNodes[i].Attributes["SizeW"].Value);
                store.Getp_intSizeH(root.SelectNodes("ctlRichTextBox")[0].ChildNodes[i].Attributes["SizeH"].Value);
                store.Getp_strText(root.SelectNodes("ctlRichTextBox")[0].ChildNodes[i].Attributes["Text"].Value);
                store.Getp_intMaxLength(root.SelectNodes("ctlRichTextBox")[0].ChildNodes[i].Attributes["MaxLength"].Value);
                store.Getmtext(root.SelectNodes("ctlRichTextBox")[0].ChildNodes[i].Attributes["mtext"].Value);
                store.Getmxml(root.SelectNodes("ctlRichTextBox")[0].ChildNodes[i].Attributes["mxml"].Value);
                store.Getmright(root.SelectNodes("ctlRichTextBox")[0].ChildNodes[i].Attributes["mright"].Value);
                store.Getspecial(root.SelectNodes("ctlRichTextBox")[0].ChildNodes[i].Attributes["special"].Value);
                store.Getindex(root.SelectNodes("ctlRichTextBox")[0].ChildNodes[i].Attributes["tabindex"].Value);
                // The next seven attributes (type, item, clstype, getfen, Itemtype, CBName,
                // IsSign) are optional: each is passed on only when present, so an absent one
                // leaves the store's matching value as its class initialises it.
                if (root.SelectNodes("ctlRichTextBox")[0].ChildNodes[i].Attributes["type"] != null)
                {
                    nodeValue = root.SelectNodes("ctlRichTextBox")[0].ChildNodes[i].Attributes["type"].Value;

                    // The call takes the attribute text, so it is not the parameterless
                    // object.GetType().
                    store.GetType(root.SelectNodes("ctlRichTextBox")[0].ChildNodes[i].Attributes["type"].Value);
                }
                if (root.SelectNodes("ctlRichTextBox")[0].ChildNodes[i].Attributes["item"] != null)
                {
                    nodeValue = root.SelectNodes("ctlRichTextBox")[0].ChildNodes[i].Attributes["item"].Value;

                    store.GetItem(root.SelectNodes("ctlRichTextBox")[0].ChildNodes[i].Attributes["item"].Value);
                }
                if (root.SelectNodes("ctlRichTextBox")[0].ChildNodes[i].Attributes["clstype"] != null)
                {
                    nodeValue = root.SelectNodes("ctlRichTextBox")[0].ChildNodes[i].Attributes["clstype"].Value;
                    store.Getclstype(root.SelectNodes("ctlRichTextBox")[0].ChildNodes[i].Attributes["clstype"].Value);
                }
                if (root.SelectNodes("ctlRichTextBox")[0].ChildNodes[i].Attributes["getfen"] != null)
                {
                    nodeValue = root.SelectNodes("ctlRichTextBox")[0].ChildNodes[i].Attributes["getfen"].Value;
                    store.Getfen(root.SelectNodes("ctlRichTextBox")[0].ChildNodes[i].Attributes["getfen"].Value);
                }
                if (root.SelectNodes("ctlRichTextBox")[0].ChildNodes[i].Attributes["Itemtype"] != null)
                {
                    nodeValue = root.SelectNodes("ctlRichTextBox")[0].ChildNodes[i].Attributes["Itemtype"].Value;

                    store.GetItemType(root.SelectNodes("ctlRichTextBox")[0].ChildNodes[i].Attributes["Itemtype"].Value);
                }
                if (root.SelectNodes("ctlRichTextBox")[0].ChildNodes[i].Attributes["CBName"] != null)
                {
                    nodeValue = root.SelectNodes("ctlRichTextBox")[0].ChildNodes[i].Attributes["CBName"].Value;

                    store.GetCBName(root.SelectNodes("ctlRichTextBox")[0].ChildNodes[i].Attributes["CBName"].Value);
                }
                if (root.SelectNodes("ctlRichTextBox")[0].ChildNodes[i].Attributes["IsSign"] != null)
                {
                    store.GetIsSign(root.SelectNodes("ctlRichTextBox")[0].ChildNodes[i].Attributes["IsSign"].Value);
                }
                storeForChildRichTextBox.Add(store);
            }


            /*
             * 开始获取DataGird的内容
             * **/
            int TablenameNumberDataGird = root.SelectNodes("DataGridTextBoxColumn")[0].ChildNodes.Count;
            // Column parsing matches readXMLFile except that IsCutom and HeaderTextSrc are not
            // read, so m_blnIsCutomCol keeps the store's initial value; calling both readers on
            // one instance lists the columns twice in storeForName.
            for (int i = 0; i < TablenameNumberDataGird; i++)
            {
                clsStoreXML store = new clsStoreXML();
                objNode = root.SelectNodes("DataGridTextBoxColumn")[0].ChildNodes[i];

                string NameValue = objNode.Attributes["name"].Value;
                store.GetName(NameValue);

                store.GetFont(objNode.Attributes["font"].Value);
                store.GetM_blnGobleSet(objNode.Attributes["m_blnGobleSet"].Value);
                store.GetM_blnUnderLineDST(objNode.Attributes["m_blnUnderLineDst"].Value);
                store.GetMappingName(objNode.Attributes["MappingName"].Value);
                store.GetWidth(objNode.Attributes["width"].Value);
                store.GetHeadText(objNode.Attributes["HeaderText"].Value);
                storeForName.Add(store);
            }


            /*
             * 开始获取Button的值
             * **/
            if ((nodes = root.SelectNodes("Button")[0]) != null)
            {
                // Button is optional again, guarded by the null test above.
                nodesInFrame = nodes.ChildNodes;
                int buttonNumber = nodesInFrame.Count;
                for (int i = 0; i < buttonNumber; i++)
                {
                    clsChildFrameButton store = new clsChildFrameButton();
                    // m_strNodeName keeps the child element's tag name.
                    store.m_strNodeName = root.SelectNodes("Button")[0].ChildNodes[i].Name;
                    store.GetLocationX(root.SelectNodes("Button")[0].ChildNodes[i].Attributes["LocationX"].Value);
                    store.GetLocationY(root.SelectNodes("Button")[0].ChildNodes[i].Attributes["LocationY"].Value);
                    store.GetSizeW(root.SelectNodes("Button")[0].ChildNodes[i].Attributes["SizeW"].Value);
                    store.GetSizeH(root.SelectNodes("Button")[0].ChildNodes[i].Attributes["SizeH"].Value);
                    store.GetText(root.SelectNodes("Button")[0].ChildNodes[i].Attributes["Text"].Value);
                    // IsSign is read without a null test, so every button needs it; only the exact
                    // lowercase text "true" marks a sign button, e.g. "True" yields a plain button
                    // and SignType is then not read.
                    if (root.SelectNodes("Button")[0].ChildNodes[i].Attributes["IsSign"].Value == "true")
                    {
                        // SignType is required only for sign buttons; both it and the IsSign text
                        // go to the store as strings, leaving any parsing to clsChildFrameButton.
                        string strSignType = root.SelectNodes("Button")[0].ChildNodes[i].Attributes["SignType"].Value;
                        store.GetintSignType(strSignType);
                        string strIsSign = root.SelectNodes("Button")[0].ChildNodes[i].Attributes["IsSign"].Value;
                        store.GetstrIsSign(strIsSign);
                    }
                    // Every button, sign or plain, goes into storeForChildButton.
                    storeForChildButton.Add(store);
                }
            }
        }


        /// <summary>
        /// 由于新的需求，只提取当前属性节点的信息，用于表的属性，微创数据
        /// </summary>
        /// <param name="p_strFormName">XML文件所在的路径</param>
        public void readXMLFileForFrame(string p_strFormName)
        {
            clsStoreXMLForFrame store = new clsStoreXMLForFrame();
            XmlDocument obj = new XmlDocument();
            obj.XmlResolver = null;
            // The path is resolved under the UniversalForm folder, as in readXMLFile.
            obj.Load(Application.StartupPath + "\\UniversalForm\\" + p_strFormName);
            XmlElement root = obj.DocumentElement;

            // Only the first child of the first frame element is read; it needs name and text
            // attributes, any further children are ignored, and a later call overwrites FrameName
            // and FrameText.
            FrameName = root.SelectNodes("frame")[0].ChildNodes[0].Attributes["name"].Value;
            FrameText = root.SelectNodes("frame")[0].ChildNodes[0].Attributes["text"].Value;
        }

        /// <summary>
        /// 读取XML，返回打印字段
        /// </summary>
        /// <param name="p_strFormName"></param>
        public void readXMLForPrint(string p_strFormName)
        {
            XmlDocument obj = new XmlDocument();
            obj.XmlResolver = null;
            // The path is resolved under the UniversalForm folder, as in readXMLFile.
            obj.Load(Application.StartupPath + "\\UniversalForm\\" + p_strFormName);
            XmlElement root = obj.DocumentElement;
            //读取病人基本信息
            m_strTablePatientName = root.SelectNodes("patientTable")[0].Attributes["TableName"].Value;
            XmlNode printCustoms = root.SelectNodes("PrintCustomer")[0]; //只选取一次，因为只有一个PrintCustomer
            //读取个性化打印列信息
            m_strTableCustomName = printCustoms.Attributes["TableName"].Value;
            string strName;
            int i;
            // One name per PrintCustomer child is appended to printCustomer in document order;
            // with no children the list is unchanged, but TableName is still required.
            for (i = 0; i < printCustoms.ChildNodes.Count; i++)
            {
                strName = printCustoms.ChildNodes[i].Attributes["name"].Value;
                printCustomer.Add(strName);
            }



            XmlNode printContents = root.SelectNodes("PrintContent")[0]; //只选取一次，因为只有一个PrintContent
            //读取病历内容打印列信息
            m_strTableRecordName = printContents.Attributes["TableName"].Value;
            // PrintContent works the same way; if PrintCustomer is absent the method throws before
            // this point, with m_strTablePatientName already set.
            for (int j = 0; j < printContents.ChildNodes.Count; j++)
            {
                string strName1 = printContents.ChildNodes[j].Attributes["name"].Value;
                printContent.Add(strName1);
            }
        }



        /// <summary>
        /// 读取XML，返回下拉框所绑定的信息
        /// </summary>
        /// <param name="p_strFormName"></param>
        public void readXMLForComboBox(string p_strFormName)
        {
            XmlDocument obj = new XmlDocument();
            obj.XmlResolver = null;
            // Like readXMLFileForCon, this loads the path as given, not under UniversalForm.
            obj.Load(p_strFormName);
            XmlElement root = obj.DocumentElement;
            // The ComboBox section has no null test and must exist; each child's name attribute is
            // appended to comboboxContent, so a second call adds the names again.
            int comboBoxNumber = root.SelectNodes("ComboBox")[0].ChildNodes.Count;
            for (int i = 0; i < comboBoxNumber; i++)
            {

                string strName = root.SelectNodes("ComboBox")[0].ChildNodes[i].Attributes["name"].Value;
                comboboxContent.Add(strName);
            }
        }

        /// <summary>
        /// 读取XML上面的指定窗体中对表属性的设定
        /// </summary>
        /// <param name="p_strFormName"></param>
        public void readXMLFileParameters(string p_strFormName)
        {
            clsStoreXMLForFrame store = new clsStoreXMLForFrame();
            XmlDocument obj = new XmlDocument();
            obj.XmlResolver = null;
            // The path is loaded as given.
            obj.Load(@p_strFormName);

            XmlElement root = obj.DocumentElement;
            // The parameters section is optional: without it DataSetType and ColumnNum keep their
            // current values, initially empty and 1.
            if ((root.SelectNodes("parameters")[0]) != null)
            {
                // The string indexer on the node returns its first child element named
                // DataSetType; once parameters exists, both a DataSetType and a ColumnNum child
                // with a Value attribute are required.
                DataSetType = root.SelectNodes("parameters")[0]["DataSetType"].Attributes["Value"].Value;
                // Convert.ToInt16 limits the value to -32768..32767, e.g. Value="3" gives
                // ColumnNum 3 while "40000" throws OverflowException and "abc" FormatException,
                // after DataSetType has already been assigned.
                ColumnNum = Convert.ToInt16(root.SelectNodes("parameters")[0]["ColumnNum"].Attributes["Value"].Value);
            }
        }

        /// <summary>
        /// 读取XML上面的指定窗体中窗体长度信息
        /// </summary>
        /// <param name="p_strFormName"></param>
        public void readXMLFileWindowsSize(string p_strFormName)
        {
            clsStoreXMLForFrame store = new clsStoreXMLForFrame();
            XmlDocument obj = new XmlDocument();
            obj.XmlResolver = null;
            // The path is loaded as given, the same as for readXMLFileParameters.
            obj.Load(@p_strFormName);

            XmlElement root = obj.DocumentElement;
            // The WindowsSize section is optional; without it the size stays at its current value,
            // initially 763 wide by 553 high.
            if ((root.SelectNodes("WindowsSize")[0]) != null)
            {
                // SizeW="1024" and SizeH="768" give WindowsSizeX 1024 and WindowsSizeY 768; values
                // above 32767 throw in Convert.ToInt16, and if SizeH fails, WindowsSizeX has
                // already changed.
                WindowsSizeX = Convert.ToInt16(root.SelectNodes("WindowsSize")[0].Attributes["SizeW"].Value);
                WindowsSizeY = Convert.ToInt16(root.SelectNodes("WindowsSize")[0].Attributes["SizeH"].Value);
            }
        }
    }

    /// <summary>
    /// Holds one tab control's layout as read by readXMLFileForCon. Each Get method takes attribute
    /// text, parses it and stores it, and the Set method of the same name takes nothing and returns
    /// the stored value. Before a Get call a field holds its default of 0, false or null.
    /// </summary>
    public class clsChildFrametabControl
    {
        /// <summary>
        /// 设置AutoSize属性
        /// </summary>
        /// <param name="p_AutoSize"></param>

        public void GetAutoSize(string p_AutoSize)
        {
            // bool.Parse accepts true or false in any letter case with surrounding whitespace;
            // anything else, or null, throws.
            this.p_AutoSize = bool.Parse(p_AutoSize);
        }

        /// <summary>
        /// 获取AutoSize属性
        /// </summary>
        /// <returns></returns>
        public bool SetAutoSize()
        {
            return p_AutoSize;
        }

        /// <summary>
        /// 设置LocationX属性
        /// </summary>
        /// <param name="p_intLocationX"></param>
        public void GetLocationX(string LocationX)
        {
            // int.Parse throws FormatException for text such as "12.5" or an empty string,
            // OverflowException beyond the int range and ArgumentNullException for null.
            this.p_LocationX = int.Parse(LocationX);
        }

        /// <summary>
        /// 获取LocationX属性
        /// </summary>
        /// <returns></returns>
        public int SetLocationX()
        {
            return p_LocationX;
        }

        /// <summary>
        /// 设置LocationY属性
        /// </summary>
        /// <param name="p_intLocationY"></param>
        public void GetLocationY(string LocationY)
        {
            // The same int.Parse rules apply as for GetLocationX.
            this.p_LocationY = int.Parse(LocationY);
        }

        /// <summary>
        /// 获取LocationY属性
        /// </summary>
        /// <returns></returns>
        public int SetLocationY()
        {
            return p_LocationY;
        }

        /// <summary>
        /// 设置SizeW属性
        /// </summary>
        /// <param name="p_intSizeW"></param>
        public void GetSizeW(string SizeW)
        {
            // The same int.Parse rules apply; a negative width such as "-5" is accepted and
            // stored.
            this.p_SizeW = int.Parse(SizeW);
        }

        /// <summary>
        /// 获取SizeW属性
        /// </summary>
        /// <returns></returns>
        public int SetSizeW()
        {
            return p_SizeW;
        }

        /// <summary>
        /// 设置SizeH属性
        /// </summary>
        /// <param name="p_intSizeH"></param>
        public void GetSizeH(string SizeH)
        {
            // The same int.Parse rules apply as for the width.
            this.p_SizeH = int.Parse(SizeH);
        }

        /// <summary>
        /// 获取SizeH属性
        /// </summary>
        /// <returns></returns>
        public int SetSizeH()
        {
            return p_SizeH;
        }


        /// <summary>
        /// 设置Text系信
        /// </summary>
        /// <param name="Text"></param>
        public void GetText(string Text)
        {
            // Text is stored as given, without parsing; null is accepted.
            this.p_Text = Text;
        }


        /// <summary>
        /// 设置Text系信
        /// </summary>
        /// <returns></returns>
        public string SetText()
        {
            // Returns null until GetText has been called.
            return p_Text;
        }

        /// <summary>
        /// These fields are written only through the Get methods above, so an instance that is
        /// never fed keeps zeros, false and null.
        /// </summary>
        private int p_LocationX;
        private int p_LocationY;
        private int p_SizeW;
        private int p_SizeH;
        private string p_Text;
        private bool p_AutoSize;
    }
}
