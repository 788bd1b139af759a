using ELDEVO.Models;
using ELDEVO.Views;

namespace ELDEVO.Extraconfig
{
    public static class NavigationHelper
    {
        /// <summary>
        /// Pushes the detail of a novena on the shell's navigation stack.
        /// </summary>
        public static async Task NavigateToNovenaDetail(string titulo, string oracion1, string oracion2, string imagen1, IEnumerable<NovenaModelNovena> list)
        {
            await Application.Current.MainPage.Navigation.PushAsync(new NovenaDetail(titulo, oracion1, oracion2, imagen1, list));
        }
    }
}
