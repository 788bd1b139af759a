/*
 * Holds observable state (a string list, a step number and a day number) and raises
 * property-changed notifications only when a value actually changes. Setting paso also writes the
 * new value to Settings.Paso, so the step is saved in preferences. The list and day number are
 * kept in memory only.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace ELDEVO.Helpers
{
    public class AudioHelper : ObservableObject
    {
        /// <summary>
        /// Plain field: changing it raises no notification.
        /// </summary>
        public bool isSubscribed = false;

        private List<string> _listaRosario;
        public List<string> ListaRosario
        {
            get => _listaRosario;
            set
            {
                if (_listaRosario != value)
                {
                    _listaRosario = value;
                    OnPropertyChanged(nameof(ListaRosario));
                }
            }
        }

        private int _paso;
        public int paso
        {
            get => _paso;
            set
            {
                if(_paso == value) { return; }
                _paso = value;
                OnPropertyChanged(nameof(paso));
                Settings.Paso = value;
            }
        }

        private int _numdia;
        public int NumDia
        {
            get => _numdia;
            set
            {
                if (_numdia == value) { return; }
                _numdia = value;
                OnPropertyChanged(nameof(NumDia));
            }
        }
    }
}
