/*
 * Builds the page that shows one day of a novena. The int constructor stores the day index and
 * starts an asynchronous load. That load reads the novena file and copies the chosen day's title
 * and three prayer paragraphs into a NovenaModelNovena. It then writes that model into the last
 * slot of the view model's TextosNovena list. CrearPlantillaFinal supplies a template whose labels
 * bind to the model's Titulo, Oracion1 to Oracion3 and FontSize properties, and CrearOracion
 * builds each prayer label.
 */
using Microsoft.Maui.Controls.Xaml;
using ELDEVO.Controls;
using ELDEVO.Helpers;
using ELDEVO.Models;
using ELDEVO.ViewModels;

namespace ELDEVO.Views;

public partial class Novena : ContentPage
{
    private NovenaModelNovena modelNovena;
    int numReza;
    bool primeraVezAbierta = true;
    bool textoCompleto=false;
	public Novena(int numReza) : this()
	{
        // CargarDatosReza uses this value as the list index, so it must be set before that call.
        this.numReza = numReza;
        CargarDatosReza();
	}

   

    /// <summary>
    /// Because this is async void, the constructor returns before the data arrives, and the caller
    /// never sees any exception raised here.
    /// </summary>
    private async void CargarDatosReza()
    {
        // Used when Settings.Idioma matches none of the listed names.
        string file = "Novenas/Novena0";
        // Every listed language, like the fallback, resolves to the same file path.
        if (Settings.Idioma == "español")
        {
            file="Novenas/Novena0";
        }
        else if (Settings.Idioma == "ingles")
        {
            file= "Novenas/Novena0";
        }
        else if (Settings.Idioma == "chino")
        {
            file="Novenas/Novena0";
        }
        else if (Settings.Idioma == "catalan")
        {
            file="Novenas/Novena0";
        }
        else if (Settings.Idioma == "bielorruso")
        {
            file="Novenas/Novena0";
        }
        else if (Settings.Idioma == "frances")
        {
          file="Novenas/Novena0";
        }
        else if (Settings.Idioma == "italiano")
        {
            file="Novenas/Novena0";
        }
        else if (Settings.Idioma == "croata")
        {
            file="Novenas/Novena0";
        }
        else if (Settings.Idioma == "japones")
        {
            file="Novenas/Novena0";
        }
        else if (Settings.Idioma == "aleman")
        {
            file="Novenas/Novena0";
        }
        else if (Settings.Idioma == "polaco")
        {
            file="Novenas/Novena0";
        }
        else if (Settings.Idioma == "portugues")
        {
            file="Novenas/Novena0";
        }
        else if (Settings.Idioma == "eslovaco")
        {
            file="Novenas/Novena0";
        }

        // The finished model replaces the last item of TextosNovena, so BindingContext must
        // already be a NovenaPageVM holding at least one item.
        modelNovena = new NovenaModelNovena();
        var novenaMensajes = await TratarFicheros.CargarDatos<DatosNovena>(file);
        if (novenaMensajes != null && novenaMensajes.novenaMensajes.Count > 0)
        {
            // Only a null or empty list is guarded; numReza must be below Count or the indexer
            // throws, e.g. index 9 on a nine-entry list.
            var mensaje = novenaMensajes.novenaMensajes[numReza];
            modelNovena.Titulo = mensaje.Titulo;
            modelNovena.Oracion1 = mensaje.Oracion.Parrafo1;
            modelNovena.Oracion2 = mensaje.Oracion.Parrafo2;
            modelNovena.Oracion3 = mensaje.Oracion.Parrafo3;
            // The rezo is shown as the carousel's closing page, at the reader's text size.
            modelNovena.Tipo = "3";
            modelNovena.FontSize = Settings.Size;
            ((NovenaPageVM)BindingContext).TextosNovena[^1] = modelNovena;
        }
    }

    private DataTemplate CrearPlantillaFinal()
    {
        // The factory runs for each item the template realizes, so every item gets its own set of
        // views.
        return new DataTemplate(() =>
        {
            var titulo = new Label
            {
                StyleId = "Titulo",
                LineBreakMode = LineBreakMode.WordWrap,
                FontSize = 25,
                Padding = new Thickness(0, 0, 0, 20),
                HorizontalOptions = LayoutOptions.Center,
                FontFamily = "LobsterRegular"
            };
            // This path resolves against the item bound to the view, the NovenaModelNovena filled
            // by CargarDatosReza.
            titulo.SetBinding(Label.TextProperty, "Titulo");
            titulo.SetValue(Label.TextColorProperty, BuscarRecurso("ColorBoton2"));

            var contenido = new VerticalStackLayout
            {
                Padding = new Thickness(0, 0, 0, 0)
            };
            contenido.Children.Add(titulo);
            // This order sets the on-screen order: title, then the first, second and third
            // paragraphs, with a Linea between paragraphs.
            contenido.Children.Add(CrearOracion("Jaculatoria", "Oracion1"));
            contenido.Children.Add(new Linea());
            contenido.Children.Add(CrearOracion("Virgen", "Oracion2"));
            contenido.Children.Add(new Linea());
            contenido.Children.Add(CrearOracion("Fin", "Oracion3"));

            var scroll = new ScrollView
            {
                Padding = new Thickness(10, 0),
                Content = contenido
            };
            RegistrarNombres(scroll, contenido);
            return scroll;
        });
    }

    private Label CrearOracion(string nombre, string ruta)
    {
        var oracion = new Label
        {
            StyleId = nombre,
            IsEnabled = false,
            Padding = new Thickness(10, 0),
            FontFamily = "CuprumRegular",
            Style = BuscarRecurso("TextoNovena") as Style
        };
        oracion.SetBinding(Label.TextProperty, ruta);
        // Binding the size instead of setting it lets each label follow the model's FontSize,
        // which CargarDatosReza takes from Settings.Size.
        oracion.SetBinding(Label.FontSizeProperty, "FontSize");
        return oracion;
    }
}
