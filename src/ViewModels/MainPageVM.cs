/*
 * Backs the main page. It exposes the novena text, the app version and whether a started prayer
 * can be continued. Its two commands set the shared step in App.Help before pushing a new Novena
 * page, so that the page starts from that step.
 */
using ELDEVO.Helpers;
using ELDEVO.String;
using ELDEVO.Views;

namespace ELDEVO.ViewModels
{
    public class MainPageVM
    {
        public string textoNovena { get; } = Textos.TextoNovena();
        /// <summary>
        /// True only when the saved step is past 1, that is, a prayer was left after its first
        /// step.
        /// </summary>
        public bool Visibility { get; } = Settings.Paso > 1;
        public string version { get; } = AppInfo.VersionString;

        public Command StartReadingCommand { get; }
        public Command ContinueReadingCommand { get; }

        public MainPageVM()
        {
            StartReadingCommand = new Command(async () => await Click_Start());
            ContinueReadingCommand = new Command(async () => await Click_Continue());
        }

        /// <summary>
        /// Read at each call, so it uses whatever main page the app has at that moment.
        /// </summary>
        INavigation Navigation => Application.Current.MainPage.Navigation;

        /// <summary>
        /// A new prayer begins at step 1.
        /// </summary>
        private async Task Click_Start()
        {
            App.Help.paso = 1;
            await Navigation.PushAsync(new Novena());
        }

        /// <summary>
        /// A started prayer goes on from the saved step.
        /// </summary>
        private async Task Click_Continue()
        {
            App.Help.paso = Settings.Paso;
            await Navigation.PushAsync(new Novena());
        }
    }
}
