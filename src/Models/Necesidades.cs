/*
 * Defines two data holders: a plain record of a title, two need texts and an image, and a novena
 * item whose texts are set once while its font size can change later and notify bound views. The
 * novena's font size is restored from app preferences under a key built from its title, so Titulo
 * must be set before LoadAndApplySettingsAsync runs.
 */
using System.ComponentModel;
using ELDEVO.Extraconfig;

namespace ELDEVO.Models
{
    /// <summary>
    /// Primary-constructor values are copied into settable properties with no checks, so a null
    /// argument is stored as is.
    /// </summary>
    public class Necesidades(
        string titulo,
        string necesidad1,
        string necesidad2,
        string imagen)
    {
        public string Titulo { get; set; } = titulo;
        public string Necesidad1 { get; set; } = necesidad1;
        public string Necesidad2 { get; set; } = necesidad2;
        public string Imagen { get; set; } = imagen;
    }

    public class NovenaModelNovena : INotifyPropertyChanged
    {
        /// <summary>
        /// Stays 0 until FontSize is first assigned.
        /// </summary>
        private double _fontSize;

        /// <summary>
        /// These strings stay null until an object initializer sets them, and they raise no change
        /// notification, so bindings read them only once.
        /// </summary>
        public string Tipo { set; get; } = null!;
        public string Titulo { set; get; } = null!;
        public string Oracion1 { set; get; } = null!;
        public string Oracion2 { set; get; } = null!;
        public string Oracion3 { set; get; } = null!;
        public string Oracion4 { set; get; } = null!;
        public string Oracion5 { set; get; } = null!;
        public string Oracion6 { set; get; } = null!;
        public string Oracion7 { set; get; } = null!;
        public string Oracion8 { set; get; } = null!;
        public string Imagen1 { set; get; } = null!;
        public string Imagen2 { set; get; } = null!;

        public double FontSize
        {
            get => _fontSize;
            set
            {
                // Equal values are ignored, so re-applying the same size raises no event.
                if (_fontSize != value)
                {
                    _fontSize = value;
                    OnPropertyChanged(nameof(FontSize));
                }
            }
        }

        /// <summary>
        /// The empty default handler lets OnPropertyChanged invoke the event without a null check
        /// when nothing has subscribed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = (_, _) => { };

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public async Task LoadAndApplySettingsAsync()
        {
            try
            {
                // Load saved font size from app preferences
                var savedFontSizeStr = Preferences.Get("FontSizeNovena_" + Titulo, "0");
                // The default "0" parses to 0, so a missing key falls to 24 on the next line.
                // Stored "18" gives 18, and stored "abc" fails to parse and gives 24.
                if (!double.TryParse(savedFontSizeStr, out var savedSize))
                {
                    savedSize = 24.0;
                }

                FontSize = savedSize > 0 ? savedSize : 24.0;
                // Nothing else is awaited, so the whole body runs before the returned task
                // completes.
                await Task.CompletedTask;
            }
            catch { }
        }
    }
}
