using System.Text.Json;
using ELDEVO.Helpers;
using ELDEVO.Models;

namespace ELDEVO.Views
{
    public partial class Novena : ContentPage
    {
        public Novena()
        {
            InitializeComponent();

            // Loaded may fire more than once, and each time it restamps the name and rewrites the
            // JSON.
            this.Loaded += OnPageLoaded;
        }

        private void OnPageLoaded(object? sender, EventArgs e)
        {
            // Timestamp to the second in local time. This text later names the created document,
            // so two creations within one second share a name.
            NotaFechaLabel.Text = $"(NOT)-DOM-{DateTime.Now:yyyyMMdd-HHmmss}";
            AssignLabels();
        }

        private void AssignLabels()
        {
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
            // Creates the file or overwrites any earlier content at that path.
            File.WriteAllText(SettingsService.NovenaPath, json);
        }

        public void DownloadButton_Clicked(object? sender, EventArgs e)
        {
            var docService = new DocumentService();
            Models.NovenaModel documentModel;

            // The third prayer is checked first, so filling it includes prayers 1 to 3 even if
            // prayer 2 is blank. Prayer 1 is always included, even when empty.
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
           
            // The title is always the first entry, with a fixed font size of 40.
            if (docService.CreateDocument(documentModel, NotaFechaLabel.Text))
                DisplayAlert("Documento", "Creación exitosa", "OK");
            else
                DisplayAlert("Documento", "Error al crear el documento", "OK");
        }
    }
}
