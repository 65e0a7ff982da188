/*
 * A WPF control that shows a list of items and narrows it as the user types. Assigning ItemsSource
 * resets the filter state and shows the full source. Typing non-empty text switches the list to
 * FilterItems, which is kept in step with ItemHash, and clearing the text restores the full
 * source. A mouse-up on a selected row raises Selected with that item, and the button handler
 * raises CloseRequested. ShowAnimation plays storyboards from the control's resources.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    public partial class AutoSuggestBox
    {
        /// <summary>
        /// Tracks which items are currently in FilterItems, so a membership check is a set lookup
        /// and an item is never added twice. Both collections must always change together.
        /// </summary>
        readonly HashSet<object> ItemHash = new HashSet<object>();
        readonly ObservableCollection<object> FilterItems = new ObservableCollection<object>();


        #region Events和EventHandlers ...

        public event EventHandler<AutoSuggestBoxSelectedEventArgs> Selected;

        public event EventHandler CloseRequested;

        #endregion

        #region Dependency Properties ...

        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
            "ItemsSource",
            typeof(IEnumerable),
            typeof(AutoSuggestBox),
            new PropertyMetadata(null, (s, e) =>
            {
                var box = (AutoSuggestBox)s;
                // Clearing both collections drops matches from the old source, so the next
                // keystroke rebuilds the filtered list from the new one.
                box.ItemHash.Clear();
                box.FilterItems.Clear();
                box.ListView.ItemsSource = e.NewValue as IEnumerable;
            }));

        public static readonly DependencyProperty ItemTemplateProperty = DependencyProperty.Register(
            "ItemTemplate",
            typeof(DataTemplate),
            typeof(AutoSuggestBox),
            new PropertyMetadata(null, (s, e) => ((AutoSuggestBox)s).ListView.ItemTemplate = e.NewValue as DataTemplate));

        /// <summary>
        /// The default of -1 means no row is selected.
        /// </summary>
        public static readonly DependencyProperty SelectedIndexProperty = DependencyProperty.Register(
            "SelectedIndex",
            typeof(int),
            typeof(AutoSuggestBox),
            new PropertyMetadata(-1, (s, e) => ((AutoSuggestBox)s).ListView.SelectedIndex = (int)e.NewValue));

        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register(
            "SelectedItem",
            typeof(object),
            typeof(AutoSuggestBox),
            new PropertyMetadata(null, (s, e) => ((AutoSuggestBox)s).ListView.SelectedItem = e.NewValue));

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public DataTemplate ItemTemplate
        {
            get { return (DataTemplate)GetValue(ItemTemplateProperty); }
            set { SetValue(ItemTemplateProperty, value); }
        }

        public int SelectedIndex
        {
            get { return (int)GetValue(SelectedIndexProperty); }
            set { SetValue(SelectedIndexProperty, value); }
        }

        public object SelectedItem
        {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }



        public AutoSuggestBox()
        {
            InitializeComponent();
            // Binds the control to itself, so bindings in its own markup resolve against these
            // properties.
            DataContext = this;
        }

        /// <summary>
        /// 进入时加载动画
        /// </summary>
        public void ShowAnimation()
        {
            var enter = Resources["EnterStoryboard"] as Storyboard;
            var tips = Resources["TipsStoryboard"] as Storyboard;
            var closeButton = Resources["CloseButtonStoryboard"] as Storyboard;

            // Shown before the storyboards start. Storyboard_Completed collapses it again when its
            // storyboard finishes.
            TipsTextBlock.Visibility = System.Windows.Visibility.Visible;
            tips.Begin();
            closeButton.Begin();
            enter.Begin();
        }

        /// <summary>
        /// Takes an item and the current text, and returns true to keep the item. While this is
        /// null, typing filters nothing.
        /// </summary>
        public Func<object, string, bool> ItemFilter
        {
            get;
            set;
        }

        /// <summary>
        /// 文本改变时筛选显示项
        /// </summary>
        void InputTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Marks the event as handled, so it does not bubble to parent elements.
            e.Handled = true;

            if (ItemFilter != null && ItemsSource != null)
            {
                var filter = ((TextBox)sender).Text;

                if (string.IsNullOrEmpty(filter) == false)
                {
                    ListView.ItemsSource = FilterItems;
                    // Updates the shown list in place rather than rebuilding it. With a source of
                    // {apple, apricot, banana}, "ap" adds apple and apricot, then "apr" removes
                    // only apple. Going back to "ap" re-adds apple after apricot, because new
                    // matches are appended in insertion order rather than source order.
                    foreach (var i in ItemsSource)
                    {
                        if (ItemFilter(i, filter))
                        {
                            if (ItemHash.Add(i))
                            {
                                FilterItems.Add(i);
                            }
                        }
                        else
                        {
                            if (ItemHash.Contains(i))
                            {
                                ItemHash.Remove(i);
                                FilterItems.Remove(i);
                            }
                        }
                    }
                }
                else
                {
                    // Empty text resets both collections and shows the unfiltered source again.
                    ItemHash.Clear();
                    FilterItems.Clear();
                    ListView.ItemsSource = ItemsSource;
                }

            }
        }

        private void Button_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Checks for null because the event may have no subscribers.
            if (CloseRequested != null)
            {
                CloseRequested(this, EventArgs.Empty);
            }
        }


        private void Storyboard_Completed(object sender, EventArgs e)
        {
            TipsTextBlock.Visibility = System.Windows.Visibility.Collapsed;
        }



        private void ListView_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Requiring SelectedIndex > -1 skips mouse-ups that leave no row selected, such as a
            // click on empty space in the list.
            if (Selected != null && ((System.Windows.Controls.ListView)sender).SelectedIndex > -1)
            {
                Selected(this, new AutoSuggestBoxSelectedEventArgs(((System.Windows.Controls.ListView)sender).SelectedItem));
            }
        }


        #endregion
    }
}
