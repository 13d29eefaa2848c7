/*
 * Base class for change notification: SetProperty uses SetPropertyRequired to decide whether the
 * value changed, stores it, then raises one event per name through NotifyChanged, and
 * OnPropertyChanged delivers each event.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Aldario.Common.NotifyPropertyChanged
{
    public abstract class NPCBase : INPCBase
    {
        /// <summary>
        /// Returns true only when the value changed; events go out for the additional names first
        /// and for the caller's property last, with null names dropped.
        /// </summary>
        protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = "", params string[] additionalPropertyNames)
        {
            if (SetPropertyRequired(field, value))
            {
                field = value;
                NotifyChanged(
                    additionalPropertyNames
                        .Concat(new[] { propertyName })
                        .Where(p => p != null));

                return true;
            }

            return false;
        }
        protected bool SetPropertyRequired<T>(T field, T value)
        {
            // Uses the stored value's Equals, so a null field counts as changed only when the new
            // value is non-null, and both null gives false.
            return (field != null && !field.Equals(value)) || (field == null && value != null);
        }
        public void NotifyChanged([CallerMemberName] string propertyName = "", params string[] additionalPropertyNames)
        {
            // The primary name is raised first, then each additional name in the order given.
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(propertyName));

            foreach (var property in additionalPropertyNames)
            {
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(property));
            }
        }
        public void NotifyChanged(IEnumerable<string> propertyNames)
        {
            foreach (var property in propertyNames)
            {
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(property));
            }
        }
        protected virtual void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs e)
        {
            PropertyChanged?.Invoke(this, e);
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    }
}
