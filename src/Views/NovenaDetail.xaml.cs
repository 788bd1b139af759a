/*
 * Shows a novena page and turns what it shows into saved data and a document. Both constructors
 * run InitializeComponent and hook the Loaded event; the detailed one then fills the title,
 * prayers, image and item list. When the page loads it stamps a time-based label and writes the
 * visible texts and font sizes as JSON to SettingsService.NovenaPath. The download handler packs
 * the title and the filled prayers into a NovenaModel and passes it, with the stamped label text,
 * to DocumentService.CreateDocument.
 */
using System.Text.Json;
using ELDEVO.Helpers;
using ELDEVO.Models;

namespace ELDEVO.Views
{
    public partial class NovenaDetail : ContentPage
    {
        public NovenaDetail()
        {
            InitializeComponent();

            // The subscription sits in the parameterless constructor, so both constructors get it,
            // and the handler runs only after the fields below have been filled.
            this.Loaded += OnPageLoaded;
        }

        /// <summary>
        /// Shows the novena: its title, two prayers and image, and the list it belongs to.
        /// </summary>
        public NovenaDetail(string titulo, string oracion1, string oracion2, string imagen1, IEnumerable<NovenaModelNovena> list) : this()
        {
            // The chained this() has already run InitializeComponent, so the named controls exist
            // here.
            Titulo.Text = titulo;
            Oracion1.Text = oracion1;
            Oracion2.Text = oracion2;
            Imagen.Source = imagen1;
            // The template is set before ItemsSource so the items are built with it.
            Lista.ItemTemplate = CreateNovenaTemplate();
            Lista.ItemsSource = list;
        }

        private void OnPageLoaded(object? sender, EventArgs e)
        {
            // The stamp has one-second precision, so two loads within the same second give the
            // same text.
            NotaFechaLabel.Text = $"(NOT)-DOM-{DateTime.Now:yyyyMMdd-HHmmss}";
            AssignLabels();
        }

        private void AssignLabels()
        {
            // The anonymous type's property names become the JSON keys, and Oracion3 is written
            // even when empty.
            var novenaData = new
            {
                Titulo = this.Titulo.Text,
                Oracion1 = this.Oracion1.Text,
                FontSize1 = this.Oracion1.FontSize,
                Oracion2 = this.Oracion2.Text,
                FontSize2 = this.Oracion2.FontSize,
                Oracion3 = this.Oracion3.Text,
                FontSize3 = this.Oracion3.FontSize,
            };

            var json = JsonSerializer.Serialize(novenaData);
            // WriteAllText replaces the file, so each load keeps only the latest snapshot.
            File.WriteAllText(SettingsService.NovenaPath, json);
        }

        public void DownloadButton_Clicked(object? sender, EventArgs e)
        {
            var docService = new DocumentService();
            Models.NovenaModel documentModel;

            // Oracion3 is checked first: if Oracion3 has text but Oracion2 is blank, four entries
            // are still built. Each entry carries one text, and the title is fixed at size 40.
            if (!string.IsNullOrWhiteSpace(Oracion3.Text))
            {
                // 3 Oraciones
                documentModel = new NovenaModel
                {
                    Novenas = [
                        new NovenaModelNovena { Titulo = this.Titulo.Text, FontSize = 40 } ,
                        new NovenaModelNovena { Oracion1 = this.Oracion1.Text, FontSize = this.Oracion1.FontSize },
                        new NovenaModelNovena { Oracion2 = this.Oracion2.Text, FontSize = this.Oracion2.FontSize },
                        new NovenaModelNovena { Oracion3 = this.Oracion3.Text, FontSize = this.Oracion3.FontSize }]
                };
            }
            else if (!string.IsNullOrWhiteSpace(Oracion2.Text))
            {
                // 2 Oraciones
                documentModel = new NovenaModel
                {
                    Novenas = [
                        new NovenaModelNovena { Titulo = this.Titulo.Text, FontSize = 40 },
                        new NovenaModelNovena { Oracion1 = this.Oracion1.Text, FontSize = this.Oracion1.FontSize },
                        new NovenaModelNovena { Oracion2 = this.Oracion2.Text, FontSize = this.Oracion2.FontSize }]
                };
            }
            else
            {
                // 1 Oracion
                documentModel = new NovenaModel
                {
                    Novenas = [
                        new NovenaModelNovena { Titulo = this.Titulo.Text, FontSize = 40 },
                        new NovenaModelNovena { Oracion1 = this.Oracion1.Text, FontSize = this.Oracion1.FontSize }],
                        
                }; 
            }
           
            // The time-stamped label text is passed along with the model, and the returned bool
            // picks the alert message.
            if (docService.CreateDocument(documentModel, NotaFechaLabel.Text))
                DisplayAlert("Documento", "Creación exitosa", "OK");
            else
                DisplayAlert("Documento", "Error al crear el documento", "OK");
        }

        private static DataTemplate CreateNovenaTemplate()
        {
            return new DataTemplate(() =>
            {
                var titulo = new Label();
                // The title label gets no font size binding, so it keeps the default size.
                titulo.SetBinding(Label.TextProperty, static (NovenaModelNovena item) => item.Titulo);

                var oracion1 = new Label();
                oracion1.SetBinding(Label.TextProperty, static (NovenaModelNovena item) => item.Oracion1);
                // The three prayer labels all bind to the same FontSize of the item.
                oracion1.SetBinding(Label.FontSizeProperty, static (NovenaModelNovena item) => item.FontSize);

                var oracion2 = new Label();
                oracion2.SetBinding(Label.TextProperty, static (NovenaModelNovena item) => item.Oracion2);
                oracion2.SetBinding(Label.FontSizeProperty, static (NovenaModelNovena item) => item.FontSize);

                var oracion3 = new Label();
                oracion3.SetBinding(Label.TextProperty, static (NovenaModelNovena item) => item.Oracion3);
                oracion3.SetBinding(Label.FontSizeProperty, static (NovenaModelNovena item) => item.FontSize);

                return new VerticalStackLayout
                {
                    Children = { titulo, oracion1, oracion2, oracion3 }
                };
            });
        }
    }
}
