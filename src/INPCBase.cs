/*
 * Contract for objects that raise change notifications for several properties in one call.
 */
namespace Aldario.Common.NotifyPropertyChanged{
public interface INPCBase : System.ComponentModel.INotifyPropertyChanged
{
    void NotifyChanged(string propertyName, params string[] additionalPropertyNames);
}
}
