/*
 * Holds the three slides of the history carousel: history, how to pray and promises. Each has its
 * title, text and image at the text size read when the view model is built.
 */
using System.Collections.ObjectModel;
using ELDEVO.Helpers;
using ELDEVO.Models;
using ELDEVO.String;

namespace ELDEVO.ViewModels
{
    internal class HistoriaVM
    {
        public ObservableCollection<SlideWithImage> Slides { get; } = new ObservableCollection<SlideWithImage>
        {
            new SlideWithImage(AppResources.Historia, Textos.Historia(), "historia.png", Settings.Size),
            new SlideWithImage(AppResources.ComoRezarTitulo, Textos.ComoRezarTexto(), "comorezar.png", Settings.Size),
            new SlideWithImage(AppResources.Promesas, Textos.Promesas(), "promesas.png", Settings.Size),
        };
    }
}
