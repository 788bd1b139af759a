/*
 * Loads novenas from the API when constructed, copies each into a NovenaModelNovena, and appends
 * it to NovenaList on the main thread for the bound CollectionView. It then sets DetalleMostrado
 * and opens the detail for the first item, which the page checks before opening it itself.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using ELDEVO.APIs;
using ELDEVO.Extraconfig;
using ELDEVO.Models;

namespace ELDEVO.ViewModels
{
    public class NovenaViewModel : NotifyPropertyChanged
    {
        /// <summary>
        /// Getter-only, so the page binds to one collection instance that only grows.
        /// </summary>
        public ObservableCollection<NovenaModelNovena> NovenaList { get; } = [];

        /// <summary>
        /// Set once the first novena's detail has been opened, by this view model or by its page.
        /// </summary>
        public bool DetalleMostrado { get; set; }

        public NovenaViewModel()
        {
            // The discarded task lets the constructor return before any data arrives.
            _ = LoadNovenaAsync();
        }

        private async Task LoadNovenaAsync()
        {
            using var api = new NuevoRalrarixApi();
            api.Init(null);
            var tipoNecesidades = await api.Novena();

            foreach (var item in tipoNecesidades)
            {
                var novenaItem = new NovenaModelNovena 
                { 
                    Tipo = item.Tipo,
                    Titulo = item.Titulo,
                    Oracion1 = item.Oracion1,
                    Oracion2 = item.Oracion2,
                    Oracion3 = item.Oracion3,
                    Oracion4 = item.Oracion4,
                    Oracion5 = item.Oracion5,
                    Oracion6 = item.Oracion6,
                    Oracion7 = item.Oracion7,
                    Oracion8 = item.Oracion8,
                    Imagen1 = item.Imagen1,
                    FontSize = item.FontSize
                };

                // Safe settings access and UI notifications in main thread
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        // Its body runs before the returned task completes, so FontSize is
                        // restored before the item is added. A stored "20" shows as 20 whatever
                        // the API sent.
                        _ = novenaItem.LoadAndApplySettingsAsync();
                    }
                    catch { }

                    NovenaList.Add(novenaItem);
                });
            }

            // With no items, nothing is opened and DetalleMostrado stays false.
            if (NovenaList.Count > 0)
            {
                DetalleMostrado = true;
                await NavigationHelper.NavigateToNovenaDetail(
                    NovenaList[0].Titulo, NovenaList[0].Oracion1, NovenaList[0].Oracion2, NovenaList[0].Imagen1, NovenaList);
            }
        }
    }
}
