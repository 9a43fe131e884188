using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace SelreLix.Core.Mvvm
{
    /// <summary>
    /// Base for bindable models: properties store through SetProperty, which raises PropertyChanged
    /// only when the value really changes.
    /// </summary>
    public abstract class NotifyPropertyChanged : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Returns true when the value changed and the notification was raised.
        /// </summary>
        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(storage, value)) return false;
            storage = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
