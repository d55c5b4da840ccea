using System;
using System.ComponentModel;

namespace WpfModels
{
    /// <summary>
    /// Base of the editable models: an id, a name and a description, with change notification for
    /// the views bound to them.
    /// </summary>
    [Serializable]
    public abstract class DialogueObject : INotifyPropertyChanged
    {
        #region Fields

        protected string id = string.Empty;
        protected string name = string.Empty;
        protected string description = string.Empty;
        #endregion

        #region Properties

        public string ID
        {
            get { return id; }

            set
            {
                id = value;
                OnPropertyChanged("ID");
            }
        }

        public string Name
        {
            get { return name; }

            set
            {
                name = value;
                OnPropertyChanged("Name");
            }
        }

        public string Description
        {
            get { return description; }

            set
            {
                description = value;
                OnPropertyChanged("Description");
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Not serialized, so a view that subscribed does not stop a model from being saved.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
