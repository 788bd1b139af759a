/*
 * View model for a support screen: it builds a two-slide collection (privacy and terms of use) and
 * exposes screen width, height, density and a font size for layout bindings. It also offers
 * commands that push the home or settings page. The constructor wires the commands, loads the font
 * size and slides, and reads the screen metrics once. It then subscribes to the static display
 * service so the metrics refresh whenever the main display changes. Dispose removes that
 * subscription.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using ELDEVO.Helpers;
using ELDEVO.Models;
using ELDEVO.String;
using ELDEVO.Views;
using Microsoft.Maui.Devices;
using System.Collections.ObjectModel;

namespace ELDEVO.ViewModels
{
    internal class SupportVM : ObservableObject
    {
        /// <summary>
        /// Starts at 0, the first entry of Slides.
        /// </summary>
        int _MyPosition = 0;
        bool _pagina;
        double _AlturaPantalla;
        double _AnchoPantalla;
        double _DensidadPantalla;
        double _FontSizeValue;

        /// <summary>
        /// CrearSlides assigns a new collection, and this auto-property raises no change
        /// notification, so only the assignment made in the constructor is visible to a view that
        /// binds afterwards.
        /// </summary>
        public ObservableCollection<Slide> Slides { get; set; }

        public Command HomeCommand { get; set; }
        public Command SettingCommand { get; set; }

        public int MyPosition
        {
            get { return _MyPosition; }
            set
            {
                _MyPosition = value;
                OnPropertyChanged(nameof(MyPosition));
            }
        }

        public bool PaginaUno
        {
            get => _pagina;
            set
            {
                _pagina = value;
                OnPropertyChanged(nameof(PaginaUno));
            }
        }

        public double AlturaPantalla
        {
            get => _AlturaPantalla;
            set
            {
                _AlturaPantalla = value;
                OnPropertyChanged(nameof(AlturaPantalla));
            }
        }

        public double AnchoPantalla
        {
            get => _AnchoPantalla;
            set
            {
                _AnchoPantalla = value;
                OnPropertyChanged(nameof(AnchoPantalla));
            }
        }

        public double DensidadPantalla
        {
            get => _DensidadPantalla;
            set
            {
                _DensidadPantalla = value;
                OnPropertyChanged(nameof(DensidadPantalla));
            }
        }

        public double FontSizeValue
        {
            get => _FontSizeValue;
            set
            {
                _FontSizeValue = value;
                OnPropertyChanged(nameof(FontSizeValue));
            }
        }

        #region CONTRUCTOR
        public SupportVM()
        {
            HomeCommand = new Command(async () => await Click_Home());
            SettingCommand = new Command(async () => await Click_Setting());

            // Read once here; later changes to Settings.Size don't update this value.
            FontSizeValue = Settings.Size;
            CrearSlides();

            // Metrics are read before subscribing so the bindings have values even if the display
            // never changes.
            ActualizarMetricasPantalla();

            // Suscribirse a cambios de tamaño de pantalla
            DeviceDisplay.Current.MainDisplayInfoChanged += OnDisplayInfoChanged;
        }
        #endregion

        #region Navigation
        /// <summary>
        /// Resolved on every use, so navigation goes through whichever page is the main page at
        /// click time.
        /// </summary>
        INavigation Navigation => Application.Current.MainPage.Navigation;
        private async Task Click_Home() => await Navigation.PushAsync(new MainPage());
        private async Task Click_Setting() => await Navigation.PushAsync(new SettingsPage());
        #endregion

        public void CrearSlides()
        {
            // Each slide receives Settings.Size as it is when this runs, so existing slides keep
            // that size until this method is called again.
            Slides = new ObservableCollection<Slide>
            {
                new Slide(AppResources.Privacidad, Textos.Privacidad(), Settings.Size),
                new Slide(AppResources.TerminosUso, Textos.TerminosUso(), Settings.Size),
            };
        }

        private void OnDisplayInfoChanged(object sender, DisplayInfoChangedEventArgs e) => ActualizarMetricasPantalla();

        private void ActualizarMetricasPantalla()
        {
            AnchoPantalla = DisplayHelper.GetScreenWidthInDp();
            AlturaPantalla = DisplayHelper.GetScreenHeightInDp();
            DensidadPantalla = DisplayHelper.GetScreenDensity();
        }

        /// <summary>
        /// The static display event holds a reference to this instance until this runs, and the
        /// class doesn't implement IDisposable, so the owner must call it explicitly.
        /// </summary>
        public void Dispose()
        {
            DeviceDisplay.Current.MainDisplayInfoChanged -= OnDisplayInfoChanged;
        }
    }
}
