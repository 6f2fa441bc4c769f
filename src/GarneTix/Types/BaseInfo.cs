/*
 * Base for data objects that raise change notifications and track an editing state: a change moves
 * a None object into Edit, a change during Add sets HasChangedSinceAdd, and Load suppresses both.
 * Status messages go out through a separate event.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;

namespace GarneTix.Types
{
    public abstract class BaseInfo : DependencyObject, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string propertyName)
        {
            // While loading, nothing fires and the mode stays put, so filling fields isn't taken
            // as an edit; switching into Load therefore raises no notification either.
            if (_EditingMode == EditingModes.Load) return;
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            // Stops the setter's own notification from switching the mode again.
            if (propertyName == "EditingMode") return;
            if (_EditingMode == EditingModes.None) EditingMode = EditingModes.Edit;
            else if (_EditingMode == EditingModes.Add) HasChangedSinceAdd = true;
        }

        public event EventHandler<StatusChangedArgs> StatusChanged;
        protected void OnStatusChanged(int Status, string Message)
        {
            if (StatusChanged != null) StatusChanged(this, new StatusChangedArgs() { Status = Status, Message = Message });
        }


        private EditingModes _EditingMode;
        /// <summary>
        /// Use for controlling which type of data display/editing will be used in relevent data presentations
        /// </summary>
        public EditingModes EditingMode 
        {
            get { return _EditingMode; }
            set 
            {
                if (_EditingMode == value) return;
                _EditingMode = value;
                // Any mode switch clears the flag, so it reflects only changes made since the
                // latest switch.
                HasChangedSinceAdd = false;
                OnPropertyChanged("EditingMode");
            }
        }
        public bool HasChangedSinceAdd;
    }


}
