/*
 * Tree-node model for WPF data binding. Each settable property stores its value, then raises
 * PropertyChanged with that property's own name so bound views refresh. Nodes nest through an
 * observable child collection, and a DependencyObject tag can be attached to any node.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.ComponentModel;

namespace jalmeDor.EmrEditor.Data
{
    public class PropertyNodeItem : INotifyPropertyChanged
    {
        private string strIcon;

        public string m_strIcon
        {
            get { return strIcon; }
            set
            {
                strIcon = value;
                // The raised name must match the property name exactly, or bindings to m_strIcon
                // will not update.
                OnPropertyChanged("m_strIcon");
            }
        }
        private string strContentText;

        public string m_strContentText
        {
            get { return strContentText; }
            set
            {
                strContentText = value;
                OnPropertyChanged("m_strContentText");
            }
        }
        private string strContentId;

        public string m_strContentId
        {
            get { return strContentId; }
            set
            {
                strContentId = value;
                OnPropertyChanged("m_strContentId");
            }
        }
        private ObservableCollection<PropertyNodeItem> lstChildren;

        public ObservableCollection<PropertyNodeItem> m_lstChildren
        {
            get { return lstChildren; }
            set
            {
                lstChildren = value;
                OnPropertyChanged("m_lstChildren");
            }
        }
        private DependencyObject dobjTag;

        public DependencyObject m_dobjTag
        {
            get { return dobjTag; }
            set
            {
                dobjTag = value;
                OnPropertyChanged("m_dobjTag");
            }
        }
	
        /// <summary>
        /// Children start as an empty collection so callers can add nodes without a null check,
        /// though the setter can still replace it, including with null.
        /// </summary>
        public PropertyNodeItem()
        {
            lstChildren = new ObservableCollection<PropertyNodeItem>();
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Subscribers are checked first because invoking an event that has no handlers attached
        /// would throw a NullReferenceException.
        /// </summary>
        private void OnPropertyChanged(string p_strPropertyName)
        {
            if (PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(p_strPropertyName));
            }
        }
    }
}
