/*
 * A base class that carries the PropertyChanged event of INotifyPropertyChanged for types that
 * derive from it.
 */
using System.ComponentModel;

namespace ELDEVO.Extraconfig
{
    public class NotifyPropertyChanged : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler? PropertyChanged;
    }
}
