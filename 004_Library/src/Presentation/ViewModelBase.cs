/*
 * Base for view models that raise PropertyChanged for bound properties. The property name is taken
 * from the calling member by default.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Library.Presentation
{
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected bool SetAndRaisePropertyChanged<T>(ref T memberVariable, T newValue,
            [CallerMemberName] string propertyName = null)
        {
            // object.Equals skips the update when the values match, so setting the same value
            // raises nothing. The return value tells the caller whether the value changed.
            if (!Equals(memberVariable, newValue))
            {
                memberVariable = newValue;
                RaisePropertyChanged(propertyName);
                return true;
            }

            return false;
        }
    }
}
