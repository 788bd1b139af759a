using System.Collections.ObjectModel;
using ELDEVO.APIs;
using ELDEVO.Models;

namespace ELDEVO.ViewModels
{
    /// <summary>
    /// The prayer page's 17 carousel pages in order: opening, 15 stations, closing.
    /// </summary>
    public class NovenaPageVM
    {
        public ObservableCollection<NovenaModelNovena> TextosNovena { get; }

        public NovenaPageVM()
        {
            using var api = new NuevoRalrarixApi();
            api.Init(null);
            TextosNovena = new ObservableCollection<NovenaModelNovena>(api.Novena().GetAwaiter().GetResult());
        }
    }
}
