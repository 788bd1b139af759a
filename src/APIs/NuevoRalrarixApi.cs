using ELDEVO.Helpers;
using ELDEVO.Models;
using ELDEVO.String;

namespace ELDEVO.APIs
{
    /// <summary>
    /// The app's own source of its texts: the prayer's pages and the prayer intentions.
    /// </summary>
    public class NuevoRalrarixApi : IDisposable
    {
        private double _fontSize;

        /// <summary>
        /// Sets the text size of the pages it builds; null takes the reader's size (Settings.Size).
        /// </summary>
        public void Init(double? fontSize)
        {
            _fontSize = fontSize ?? Settings.Size;
        }

        /// <summary>
        /// The prayer's 17 pages: the opening (Tipo "1"), the 15 stations (Tipo "2") and the
        /// closing (Tipo "3").
        /// </summary>
        public Task<List<NovenaModelNovena>> Novena()
        {
            var paginas = new List<NovenaModelNovena>
            {
                new NovenaModelNovena
                {
                    Tipo = "1",
                    Titulo = Textos.Recemos(),
                    Oracion1 = AppResources.SantaCruz,
                    Oracion2 = Textos.AlmaDeCristo(),
                    Oracion3 = Textos.Contricion(),
                    FontSize = _fontSize
                }
            };
            for (int estacion = 1; estacion <= 15; estacion++)
            {
                string clave = $"Estacion{estacion:00}";
                paginas.Add(new NovenaModelNovena
                {
                    Tipo = "2",
                    Titulo = Texto(clave + "Titulo"),
                    Oracion1 = Texto(clave),
                    Oracion2 = Textos.TeAdoramos(),
                    Imagen1 = $"estacion{estacion:00}.png",
                    Oracion3 = Texto(clave + "Lectura"),
                    Oracion4 = Texto(clave + "Evangelio"),
                    Oracion5 = Texto(clave + "Reflexion"),
                    Oracion6 = AppResources.PadreNuestro,
                    Oracion7 = AppResources.AveMaria,
                    Oracion8 = AppResources.Peque,
                    FontSize = _fontSize
                });
            }
            paginas.Add(new NovenaModelNovena
            {
                Tipo = "3",
                Titulo = Textos.OracionesFinales(),
                Oracion1 = Textos.OracionFinal1(),
                Oracion2 = Textos.OracionFinal2(),
                Oracion3 = AppResources.FinRosario,
                FontSize = _fontSize
            });
            return Task.FromResult(paginas);
        }

        /// <summary>
        /// The prayer intentions of the data file Necesidades.json; empty when there is none.
        /// </summary>
        public async Task<List<Necesidades>> Necesidades()
        {
            return await TratarFicheros.CargarDatos<List<Necesidades>>("Necesidades") ?? [];
        }

        private static string Texto(string clave) => AppResources.ResourceManager.GetString(clave, AppResources.Culture)!;

        public void Dispose()
        {
        }
    }
}
