/*
 * Provides an inline document element that shows a case element as a bracketed label and, on
 * double-click, a popup list of that element's values; picking a value replaces the label text.
 * The label is both the container's Child and the popup's placement target. Each left press
 * rebuilds the list through GetData, using caseId as the key, but only a double press opens the
 * popup. Double-clicking an item, a left press on the list, or losing focus closes it.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Documents;
using jalmeDor.EmrEditor.Plug.CaseElement.Data;
using jalmeDor.EmrEditor.Plug.CaseElement.DataInterface;

namespace jalmeDor.EmrEditor.Plug.CaseElement
{
    public class MedicalCase : InlineUIContainer
    {
        Popup popup;

        TextBlock label;

        public String caseId { get; set; }

        ListBox listBox;


        public MedicalCase(string id = "")
            : base()
        {
            label = new TextBlock();
            label.Padding = new Thickness(5, 0, 5, 0);
            label.Text = "[病历元素]";
            this.Child = label;
            caseId = id;
            m_mthInitPopup();
        }
        public MedicalCase()
            : base()
        {
            m_mthInitPopup();
        }
        private void m_mthInitPopup()
        {
            popup = new Popup();
            popup.AllowsTransparency = true;
            popup.PopupAnimation = PopupAnimation.Fade;
            popup.Placement = PlacementMode.Bottom;
            popup.PlacementTarget = this.Child;
            popup.Margin = new Thickness(0, 5, 0, 0);
        }
        /// <summary>
        /// Passing null as the child together with insertPosition makes the base insert this
        /// element at that point. The label is attached afterwards, and m_mthInitPopup runs last
        /// because it reads Child as the placement target.
        /// </summary>
        public MedicalCase(clsCaseElementData p_objCaseElement,TextPointer insertPosition)
            : base(null, insertPosition)
        {
            label = new TextBlock();
            label.Padding = new Thickness(5, 0, 5, 0);
            // The name is wrapped in square brackets, and m_strSEQID becomes the key that GetData
            // queries with.
            label.Text = "["+p_objCaseElement.m_strName+"]";
            this.Child = label;
            caseId = p_objCaseElement.m_strSEQID;
            m_mthInitPopup();
        }

        private List<string> GetData()
        {

            IDataCaseElement iDataCaseElement  = clsDataCaseElementFactory.m_GetDataCaseElement();
            clsCaseElementValue[] p_objValue = null;
            // The data layer fills p_objValue by reference; the returned list keeps only each
            // value's m_strValue, in the order given.
            iDataCaseElement.m_lngGetCaseElementValue(caseId,ref p_objValue);
            List<string> data = new List<string>();
            foreach (clsCaseElementValue p_objItem in p_objValue)
            {
                data.Add(p_objItem.m_strValue);
            }
            return data;
        }
        private void Init()
        {
            StackPanel container = new StackPanel();
            container.Margin = new Thickness(10);
            listBox = new ListBox();
            List<string> data = GetData();
            foreach (string p_strElement in data)
            {
                ListBoxItem listItem = new ListBoxItem();
                listItem.DataContext = p_strElement;
                listItem.Content = p_strElement;
                this.listBox.Items.Add(listItem);
                listItem.PreviewMouseDoubleClick += new MouseButtonEventHandler(this.listItem_PreviewMouseDoubleClick);
            }
            this.listBox.MouseLeftButtonDown += new MouseButtonEventHandler(this.ListBox_MouseLeftButtonDown);
            container.Children.Add(this.listBox);
            this.popup.Child = container;
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            // Init runs on every left press, so a fresh ListBox and freshly loaded data replace
            // the previous popup content even on a single click.
            Init();
            if (e.ClickCount >= 2)
            {
                // Reassigning the target covers the parameterless constructor, which builds the
                // popup before any Child exists.
                this.popup.PlacementTarget = this.Child;
                this.popup.IsOpen = true;
            }
            base.OnMouseLeftButtonDown(e);
        }

        /// <summary>
        /// Has the routed-event handler shape so it can be hooked to events, but it ignores both
        /// arguments, which is why OnLostFocus can pass null.
        /// </summary>
        public void ClosePopup(object sender, RoutedEventArgs e)
        {
            if(this.popup.IsOpen)
            {
                this.popup.IsOpen = false;
            }
        }

        private void ListBox_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (sender is ListBox)
            {
                ListBox listBox = sender as ListBox;
                TextBlock label = this.Child as TextBlock;
                // The label changes only when the list has a selected item; the popup closes
                // either way.
                ListBoxItem item = listBox.SelectedItem as ListBoxItem;
                if (item != null)
                {
                    label.Text = item.Content.ToString();
                }
            }
            this.popup.IsOpen = false;
        }

        private void listItem_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (sender is ListBoxItem)
            {
                ListBoxItem item= sender as ListBoxItem;
                TextBlock label = this.Child as TextBlock;
                label.Text  = item.Content.ToString();
                this.popup.IsOpen = false;
            }
        }

        protected override void OnLostFocus(RoutedEventArgs e)
        {
            base.OnLostFocus(e);

            this.ClosePopup(null,null);
        }
    }
}
