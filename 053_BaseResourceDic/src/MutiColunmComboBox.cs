/*
 * Implements a combo box whose dropdown shows a data grid of configurable columns and filters its
 * rows as the user types. Setting DataSource fills ItemsSource and captures property descriptors
 * from the first item. A typing key-down on the template's editable text box arms a flag, the next
 * text change restarts a short timer, and the timer's tick, run on the dispatcher, replaces
 * ItemsSource with the rows whose SelectFiled properties contain the typed text, either directly
 * or through a letter code built from each character's GB2312 bytes. Selection is mirrored both
 * ways between the combo box and the grid, and a click on a grid cell closes the dropdown.
 * OnApplyTemplate must run before typing works, since it wires the text box and creates the timer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.ComponentModel;
using System.Windows.Input;
using System.Collections;
using System.Windows.Media;
using System.Timers;
using System.Windows.Threading;

namespace Base.ResourceDic
{
    /// <summary>
    /// XAML child elements of this control go into Columns, which OnApplyTemplate later copies into
    /// the popup grid.
    /// </summary>
    [ContentProperty("Columns")]
    [DefaultProperty("Columns")]
    public class MutiColunmComboBox : ComboBox
    {
        /// <summary>
        /// Template part names looked up by FindName in OnApplyTemplate.
        /// </summary>
        private const string partPopupDataGrid = "PART_PopupDataGrid";
        private const string partPopupSetButton = "PART_PopupSetButton";
        /// <summary>
        /// Timer interval in milliseconds, so a refilter is queued about one millisecond after the
        /// last typed change.
        /// </summary>
        private const int DEFAULT_DELAY = 1;
        /// <summary>
        /// Set by a typing key-down and cleared when the timer fires; text changes made while it is
        /// false start no refilter.
        /// </summary>
        private bool _isKeyEvent;
        /// <summary>
        /// Created on each template application outside design mode; its Elapsed event runs on a
        /// thread-pool thread, hence the dispatcher hop in the handler.
        /// </summary>
        private Timer _interval; 
        /// <summary>
        /// Descriptors of the first data item's type, shared by every filter pass; SelectMether
        /// resolves field names against these for all rows.
        /// </summary>
        private PropertyDescriptorCollection properties;

        static MutiColunmComboBox()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(MutiColunmComboBox), new FrameworkPropertyMetadata(typeof(MutiColunmComboBox)));
        }

        /// <summary>
        /// Filled from the template's set button only while still null, so a button assigned in
        /// code before the template applies is kept and its visibility is left alone.
        /// </summary>
        public Button SetButton
        {
            get;
            set;
        }

        /// <summary>
        /// Read once in OnApplyTemplate and registered without a change callback, so changing it
        /// afterwards neither shows nor hides the button.
        /// </summary>
        public static readonly DependencyProperty ISShowSetButtonProperty =
            DependencyProperty.Register("ISShowSetButton", typeof(Boolean), typeof(MutiColunmComboBox), new PropertyMetadata(false));


        public Boolean ISShowSetButton
        {
            get { return (Boolean)GetValue(ISShowSetButtonProperty); }
            set { SetValue(ISShowSetButtonProperty, value); }
        }
        /// <summary>
        /// The change callback does not fire when the same reference is set again; the CLR setter
        /// below handles that case itself.
        /// </summary>
        public static readonly DependencyProperty DataSourceProperty =
            DependencyProperty.Register("DataSource", typeof(IEnumerable<object>), typeof(MutiColunmComboBox), new PropertyMetadata(OnDataSourceChanged));

        /// <summary>
        /// Bindings and direct SetValue calls reach ApplyDataSource through this callback.
        /// </summary>
        private static void OnDataSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((MutiColunmComboBox)d).ApplyDataSource(e.NewValue as IEnumerable<object>);
        }

        public IEnumerable<object> DataSource
        {
            get { return (IEnumerable<object>)GetValue(DataSourceProperty); }
            set
            {
                // The same source set again raises no change callback, yet it still puts the full
                // source back in place of a filtered ItemsSource.
                if (Equals(DataSource, value))
                {
                    ApplyDataSource(value);
                    return;
                }
                SetValue(DataSourceProperty, value);
            }
        }

        /// <summary>
        /// Resets ItemsSource to the unfiltered source and refreshes the descriptors. Null clears
        /// the descriptors. An empty sequence leaves the descriptors from the previous source in
        /// place.
        /// </summary>
        private void ApplyDataSource(IEnumerable<object> value)
        {
            ItemsSource = value as IEnumerable;
            if (value == null)
            {
                properties = null;
                return;
            }
            // The loop exits after one item; it only reads the first element's runtime type.
            foreach (object o in value)
            {
                Type type = o.GetType();
                properties = TypeDescriptor.GetProperties(type);
                break;
            }
        }

        #region  SelectFiled过滤字段


        /// <summary>
        /// 过滤字段
        /// </summary>
        public static readonly DependencyProperty SelectFiledProperty =
            DependencyProperty.Register("SelectFiled", typeof(string), typeof(MutiColunmComboBox));



        /// <summary>
        /// Comma-separated property names, e.g. "Name,Code", found case-insensitively among the
        /// descriptors. The names are not trimmed, so a space after a comma becomes part of the
        /// name. Null lets every row pass.
        /// </summary>
        public string SelectFiled
        {
            get { return (string)GetValue(SelectFiledProperty); }
            set { SetValue(SelectFiledProperty, value); }
        }

        #endregion

        /// <summary>
        /// Created lazily by the getter so XAML can add to it. OnApplyTemplate copies its contents
        /// only when it first finds the grid, so columns added afterwards do not reach the grid.
        /// </summary>
        private ObservableCollection<DataGridTextColumn> columns;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ObservableCollection<DataGridTextColumn> Columns
        {
            get
            {
                if (columns == null)
                {
                    columns = new ObservableCollection<DataGridTextColumn>();
                }
                return columns;
            }
        }

        private TextBox popupTextBox = null;
        private DataGrid popupDataGrid;

        /// <summary>
        /// 根据模板得到一个DataGrid
        /// </summary>
        public override void OnApplyTemplate()
        {
            // Without this base template part no typing filter and no Enter handling are wired.
            popupTextBox = Template.FindName("PART_EditableTextBox", this) as TextBox;
            if (popupTextBox != null)
            {
                popupTextBox.TextChanged += Text_TextChanged;
                popupTextBox.PreviewKeyDown += Text_PreviewKeyDown;
                popupTextBox.PreviewKeyUp += popupDataGrid_PreviewKeyUp;
            }
            // Outside design mode a fresh timer replaces any earlier one; in design mode none is
            // created.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                _interval = new Timer(DEFAULT_DELAY);
                _interval.AutoReset = true;
                _interval.Elapsed += _interval_Elapsed;
            }

            // The grid is located and filled with columns once; later template applications keep
            // the first grid reference.
            if (popupDataGrid == null)
            {
                popupDataGrid = Template.FindName(partPopupDataGrid, this) as DataGrid;
                if (popupDataGrid != null)
                {
                    for (int i = 0; columns != null && i < columns.Count; i++)
                    {
                        popupDataGrid.Columns.Add(columns[i]);
                    }
                    // The handler decides from the click's source whether a cell was hit.
                    popupDataGrid.MouseLeftButtonUp += popupDataGrid_MouseDown;
                    popupDataGrid.SelectionChanged += popupDataGrid_SelectionChanged;
                }
            }

            if (SetButton == null)
            {
                SetButton = Template.FindName(partPopupSetButton, this) as Button;
                if (!this.ISShowSetButton && SetButton != null)
                {
                    SetButton.Visibility = System.Windows.Visibility.Collapsed;
                }
            }
            base.OnApplyTemplate();
        }

        /// <summary>
        /// 选中第一条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void popupDataGrid_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            // Enter with nothing selected picks the first row of the current, possibly filtered,
            // ItemsSource; an empty list gives null and nothing changes.
            if (e.Key == Key.Return)
            {
                IEnumerable<object> s = ItemsSource as IEnumerable<object>;
                if (s != null && SelectedItem == null)
                {
                    SelectedItem = s.FirstOrDefault();
                }
            }
        }

        #region 当文本改变时，更换Combo的项
        void _interval_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Stopping makes the auto-resetting timer fire once per burst of typing. Clearing the
            // flag keeps later non-typed text changes from restarting it.
            _isKeyEvent = false;
            _interval.Stop();
            // The timer thread cannot touch the control, so the work is queued on the dispatcher
            // at ApplicationIdle, after pending input and layout.
            Dispatcher.BeginInvoke((Action)(() =>
            {
                if (DataSource != null)
                {
                    IEnumerable<object> ss;
                    // The selection is cleared before the rows change.
                    SelectedItem = null;
                    string textvalue = popupTextBox.Text.Trim();
                    if (!string.IsNullOrWhiteSpace(textvalue))
                    {
                        // Where is deferred, so SelectMether runs when the items view enumerates
                        // this query, not here. With SelectFiled "Name" and typed text "jing", a
                        // row whose Name is "Beijing" passes.
                        ss = DataSource.Where(p => SelectMether(p, textvalue));
                        ItemsSource = ss;
                    }
                    else
                    {
                        // Blank or whitespace-only text restores the full source.
                        ItemsSource = DataSource;
                    }
                    foreach (DataGridTextColumn item in Columns)
                    {
                        // Columns are resized to fit the cells of the new rows.
                        item.Width = DataGridLength.SizeToCells;
                    }
                }
                // The dropdown opens even when DataSource is null.
                IsDropDownOpen = true;
            }), DispatcherPriority.ApplicationIdle);            
        }


        /// <summary>
        /// Concatenates, for each listed field found among the descriptors, the value's text
        /// followed by its IndexCode. It then runs a case-insensitive substring search for the
        /// typed text. A row passes when no field list is set or when no listed field yields a
        /// non-null value.
        /// </summary>
        bool SelectMether(object p, string value)
        {

            if (SelectFiled == null)
            {
                return true;
            }

            string[] filed = SelectFiled.Split(new char[] { ',' });

            String t = null;

            foreach (string item in filed)
            {
                PropertyDescriptor pr = null;
                if (properties != null)
                {
                    pr = properties.Find(item, true);
                }

                if (pr != null)
                {
                    object o = pr.GetValue(p);
                    if (o != null)
                    {
                        // For "Beijing" IndexCode returns the same seven characters, since codes
                        // below 256 pass through, so the searched text is "BeijingBeijing". Other
                        // characters add one letter each, from at most the first ten characters.
                        t += o.ToString() + IndexCode(o.ToString());                        
                    }
                }
            }

            if (t == null)
            {
                return true;
            }

            return t.IndexOf(value, 0, StringComparison.OrdinalIgnoreCase) >= 0;
        }




        private void Text_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Enter is left to the key-up handler, and arrow and page keys to item navigation;
            // neither marks the change as typing.
            if (e.Key == Key.Return || e.Key == Key.Up || e.Key == Key.Down || e.Key == Key.PageUp || e.Key == Key.PageDown)
            {
                return;
            }
            // Opens the dropdown at once and marks the following text change as typed; filtering
            // itself waits for the timer.
            _isKeyEvent = true;           
            IsDropDownOpen = true;
        }

        private void Text_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Each typed change stops and restarts the timer, so keystrokes closer together than
            // the interval push the refilter back.
            if (_isKeyEvent)
            {
                _interval.Stop();
                _interval.Start();
            }

        }

        #endregion

        #region 当拿到SelectIntem 进行选中项并关闭 同明明DataGrid
        /// <summary>
        /// 本控件选中值改变，同时设置DataGrid选中该项
        /// </summary>
        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            // The grid follows only while the dropdown is open; OnDropDownOpened syncs it when the
            // dropdown next opens.
            base.OnSelectionChanged(e);
            if (popupDataGrid == null)
            {
                return;
            }
            if (!DesignerProperties.GetIsInDesignMode(this) && IsDropDownOpen)
            {
                // When the change came from the grid, this writes back the item the grid already
                // holds, so no further selection change bounces back.
                popupDataGrid.SelectedItem = this.SelectedItem;
                if (popupDataGrid.SelectedItem != null)
                {
                    popupDataGrid.ScrollIntoView(popupDataGrid.SelectedItem);
                }
            }
        }

        /// <summary>
        /// 当本控件下拉框打开时，DataGrid选中本控件选中项
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDropDownOpened(EventArgs e)
        {
            // This handler requires the template's grid part. The grid is synced before the base
            // raises DropDownOpened, then scrolled to the item.
            popupDataGrid.SelectedItem = this.SelectedItem;
            base.OnDropDownOpened(e);
            if (popupDataGrid.SelectedItem != null)
            {
                popupDataGrid.ScrollIntoView(popupDataGrid.SelectedItem);
            }
        }

        /// <summary>
        /// DataGrid选中项改变，本控件选中项改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void popupDataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Copies the grid's selection, including its SelectedValuePath, onto the combo box
            // outside design mode; that triggers OnSelectionChanged, which writes the same item
            // back to the grid.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                DataGrid dg = sender as DataGrid;
                if (dg != null)
                {
                    this.SelectedItem = dg.SelectedItem;
                    this.SelectedValue = dg.SelectedValue;
                    this.SelectedIndex = dg.SelectedIndex;
                    this.SelectedValuePath = dg.SelectedValuePath;
                }
            }
        }

        /// <summary>
        /// 当拿到鼠标选中结果后，收起下拉
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void popupDataGrid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            DataGrid dg = sender as DataGrid;
            if (dg != null)
            {
                // Walks up the visual tree from the clicked element to the nearest cell or column
                // header. Reaching the root means neither was hit, and nothing happens.
                DependencyObject parent = (DependencyObject)e.OriginalSource;
                while (parent != null && !(parent is DataGridCell || parent is System.Windows.Controls.Primitives.DataGridColumnHeader))
                {
                    parent = VisualTreeHelper.GetParent(parent);
                }
                if (parent == null)
                {
                    return;
                }
                // Only a cell click closes the dropdown; a header click, which sorts by default,
                // leaves it open.
                if (parent is DataGridCell)
                {
                    IsDropDownOpen = false;
                }
            }
        }
        #endregion 当选择Item定下后，收起下拉框

        /// <summary>
        /// Builds a letter code from at most the first ten characters, one GetOneIndex result per
        /// character. Empty text yields null, which appends nothing when concatenated.
        /// </summary>
        public string IndexCode(string IndexTxt)
        {
            string myStr = null;
            int max = IndexTxt.Length;
            if (max > 10) { max = 10; }
            for (int i = 0; i < max; i++)
            {
                myStr += GetOneIndex(IndexTxt.Substring(i, 1));
            }
            return myStr;
        }

        /// <summary>
        /// 获得单字拼音的第一个字母
        /// </summary>
        /// <param name="OneIndexTxt"></param>
        /// <returns></returns>
        private string GetOneIndex(string OneIndexTxt)
        {
            string GetOneIndexRe = "";
            // Characters with codes 0 to 255 pass through unchanged, so Latin text matches as
            // typed.
            if (Convert.ToChar(OneIndexTxt) >= 0 && Convert.ToChar(OneIndexTxt) < 256)
            {
                GetOneIndexRe = OneIndexTxt;
            }
            else
            {
                // Other characters are converted to GB2312 bytes. Each of the first two bytes,
                // less 160, is printed as two digits and the two are joined, e.g. bytes 176 and
                // 161 give "16" and "01", hence 1601, which GetX maps to "A". Any exception, for
                // instance when fewer than two bytes come back, is swallowed and the character
                // adds an empty string.
                Encoding CodePageGb2312 = Encoding.GetEncoding("gb2312");

                byte[] b = Encoding.Unicode.GetBytes(OneIndexTxt);
                byte[] Gb2312Bytes = Encoding.Convert(Encoding.Unicode, CodePageGb2312, b);

                try
                {
                    GetOneIndexRe = GetX(Convert.ToInt32(string.Format("{0:D2}", Convert.ToInt16(Gb2312Bytes[0]) - 160)
                    + string.Format("{0:D2}", Convert.ToInt16(Gb2312Bytes[1]) - 160)));
                }
                catch
                {
                }
            }
            return GetOneIndexRe;
        }

        /// <summary>
        /// 依据提供的国标编码返回首字母
        /// </summary>
        /// <param name="GBCode">国标编码</param>
        /// <returns></returns>
        private string GetX(int GBCode)
        {
            // Maps the four-digit number to a letter. It first checks the ranges below, each
            // closed at its low end, then a table lookup for 5601 to 8794, and otherwise returns a
            // single space.
            if (GBCode >= 1601 && GBCode < 1637) return "A";
            if (GBCode >= 1637 && GBCode < 1833) return "B";
            if (GBCode >= 1833 && GBCode < 2078) return "C";
            if (GBCode >= 2078 && GBCode < 2274) return "D";
            if (GBCode >= 2274 && GBCode < 2302) return "E";
            if (GBCode >= 2302 && GBCode < 2433) return "F";
            if (GBCode >= 2433 && GBCode < 2594) return "G";
            if (GBCode >= 2594 && GBCode < 2787) return "H";
            if (GBCode >= 2787 && GBCode < 3106) return "J";
            if (GBCode >= 3106 && GBCode < 3212) return "K";
            if (GBCode >= 3212 && GBCode < 3472) return "L";
            if (GBCode >= 3472 && GBCode < 3635) return "M";
            if (GBCode >= 3635 && GBCode < 3722) return "N";
            if (GBCode >= 3722 && GBCode < 3730) return "O";
            if (GBCode >= 3730 && GBCode < 3858) return "P";
            if (GBCode >= 3858 && GBCode < 4027) return "Q";
            if (GBCode >= 4027 && GBCode < 4086) return "R";
            if (GBCode >= 4086 && GBCode < 4390) return "S";
            if (GBCode >= 4390 && GBCode < 4558) return "T";
            if (GBCode >= 4558 && GBCode < 4684) return "W";
            if (GBCode >= 4684 && GBCode < 4925) return "X";
            if (GBCode >= 4925 && GBCode < 5249) return "Y";
            if (GBCode >= 5249 && GBCode <= 5589) return "Z";

            if (GBCode >= 5601 && GBCode <= 8794)
            {
                string CodeData = "cjwgnspgcenegypbtwxzdxykygtpjnmjqmbsgzscyjsyyfpggbzgydywjkgaljswkbjqhyjwpdzlsgmrybywwccgznkydgttngjeyekzydcjnmcylqlypyqbqrpzslwbdgkjfyxjwcltbncxjjjjcxdtqsqzycdxxhgckbphffsspybgmxjbbyglbhlssmzmpjhsojnghdzcdklgjhsgqzhxqgkezzwymcscjnyetxadzpmdssmzjjqjyzcjjfwqjbdzbjgdnzcbwhgxhqkmwfbpbqdtjjzkqhylcgxfptyjyyzpsjlfchmqshgmmxsxjpkdcmbbqbefsjwhwwgckpylqbgldlcctnmaeddksjngkcsgxlhzaybdbtsdkdylhgymylcxpycjndqjwxqxfyyfjlejbzrwccqhqcsbzkymgplbmcrqcflnymyqmsqtrbcjthztqfrxchxmcjcjlxqgjmshzkbswxemdlckfsydsglycjjssjnqbjctyhbftdcyjdgwyghqfrxwckqkxebpdjpxjqsrmebwgjlbjslyysmdxlclqkxlhtjrjjmbjhxhwywcbhtrxxglhjhfbmgykldyxzpplggpmtcbbajjzyljtyanjgbjflqgdzyqcaxbkclecjsznslyzhlxlzcghbxzhznytdsbcjkdlzayffydlabbgqszkggldndnyskjshdlxxbcghxyggdjmmzngmmccgwzszxsjbznmlzdthcqydbdllscddnlkjyhjsycjlkohqasdhnhcsgaehdaashtcplcpqybsdmpjlpcjaqlcdhjjasprchngjnlhlyyqyhwzpnccgwwmzffjqqqqxxaclbhkdjxdgmmydjxzllsygxgkjrywzwyclzmcsjzldbndcfcxyhlschycjqppqagmnyxpfrkssbjlyxyjjglnscmhcwwmnzjjlhmhchsyppttxrycsxbyhcsmxjsxnbwgpxxtaybgajcxlypdccwqocwkccsbnhcpdyznbcyytyckskybsqkkytqqxfcwchcwkelcqbsqyjqcclmthsywhmktlkjlychwheqjhtjhppqpqscfymmcmgbmhglgsllysdllljpchmjhwljcyhzjxhdxjlhxrswlwzjcbxmhzqxsdzpmgfcsglsdymjshxpjxomyqknmyblrthbcftpmgyxlchlhlzylxgsssscclsldclepbhshxyyfhbmgdfycnjqwlqhjjcywjztejjdhfblqxtqkwhdchqxagtlxljxmsljhdzkzjecxjcjnmbbjcsfywkbjzghysdcpqyrsljpclpwxsdwejbjcbcnaytmgmbapclyqbclzxcbnmsggfnzjjbzsfqyndxhpcqkzczwalsbccjxpozgwkybsgxfcfcdkhjbstlqfsgdslqwzkxtmhsbgzhjcrglyjbpmljsxlcjqqhzmjczydjwbmjklddpmjegxyhylxhlqyqhkycwcjmyhxnatjhyccxzpcqlbzwwwtwbqcmlbmynjcccxbbsnzzljpljxyztzlgcldcklyrzzgqtgjhhgjljaxfgfjzslcfdqzlclgjdjcsnclljpjqdcclcjxmyzftsxgcgsbrzxjqqcczhgyjdjqqlzxjyldlbcyamcstylbdjbyregklzdzhldszchznwczcllwjqjjjkdgjcolbbzppglghtgzcygezmycnqcycyhbhgxkamtxyxnbskyzzgjzlqjdfcjxdygjqjjpmgwgjjjpkjsbgbmmcjssclpqpdxcdyykypcjddyygywchjrtgcnyqldkljczzgzccjgdyksgpzmdlcphnjafyzdjcnmwescsglbtzcgmsdllyxqsxsbljsbbsgghfjlwpmzjnlyywdqshzxtyywhmcyhywdbxbtlmswyyfsbjcbdxxlhjhfpsxzqhfzmqcztqcxzxrdkdjhnnyzqqfnqdmmgnydxmjgdhcdycbffallztdltfkmxqzdngeqdbdczjdxbzgsqqddjcmbkxffxmkdmcsychzcmljdjynhprsjmkmpcklgdbqtfzswtfgglyplljzhgjjgypzltcsmcnbtjbhfkdhbyzgkpbbymtdlsxsbnpdkleycjnycdykzddhqgsdzsctarlltkzlgecllkjljjaqnbdggghfjtzqjsecshalqfmmgjnlyjbbtmlycxdcjpldlpcqdhsycbzsckbzmsljflhrbjsnbrgjhxpdgdjybzgdlgcsezgxlblgyxtwmabchecmwyjyzlljjshlgndjlslygkdzpzxjyyzlpcxszfgwyydlyhcljscmbjhblyjlycblydpdqysxktbytdkdxjypcnrjmfdjgklccjbctbjddbblblcdqrppxjcglzcshltoljnmdddlngkaqakgjgyhheznmshrphqqjchgmfprxcjgdychghlyrzqlcngjnzsqdkqjymszswlcfqjqxgbggxmdjwlmcrnfkkfsyyljbmqammmycctbshcptxxzzsmphfshmclmldjfyqxsdyjdjjzzhqpdszglssjbckbxyqzjsgpsxjzqznqtbdkwxjkhhgflbcsmdldgdzdblzkycqnncsybzbfglzzxswmsccmqnjqsbdqsjtxxmbldxcclzshzcxrqjgjylxzfjphymzqqydfqjjlcznzjcdgzygcdxmzysctlkphtxhtlbjxjlxscdqccbbqjfqzfsltjbtkqbsxjjljchczdbzjdczjccprnlqcgpfczlclcxzdmxmphgsgzgszzqjxlwtjpfsyaslcjbtckwcwmytcsjjljcqlwzmalbxyfbpnlschtgjwejjxxglljstgshjqlzfkcgnndszfdeqfhbsaqdgylbxmmygszldydjmjjrgbjgkgdhgkblgkbdmbylxwcxyttybkmrjjzxqjbhlmhmjjzmqasldcyxyqdlqcafywyxqhz";




                int CompareData;
                string Cchar;
                string CompareStr = GBCode.ToString();

                // The first two digits less 56, times 94, plus the last two digits give a
                // one-based position in CodeData. For example, 5601 gives (56-56)*94+1 = 1, the
                // first character, and 5702 gives 94+2 = 96. The letters here are lowercase, but
                // the ordinal ignore-case search in SelectMether still matches them.
                CompareData = (Convert.ToInt16(CompareStr.Substring(0, 2)) - 56) * 94 + Convert.ToInt16(CompareStr.Substring(CompareStr.Length - 2, 2));
                Cchar = CodeData.Substring(CompareData - 1, 1);

                return Cchar;
            }
            return " ";
        }

    }
}
