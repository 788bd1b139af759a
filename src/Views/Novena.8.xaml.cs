using Microsoft.Maui.Controls;
using ELDEVO.Models;

namespace ELDEVO.Views;

public partial class Novena : ContentPage
{
    public Novena()
    {
        InitializeComponent();
    }

    /// <summary>
    /// The factory runs once for each item shown, so every entry gets its own labels and bindings
    /// instead of sharing one set.
    /// </summary>
    private static DataTemplate CreateNovenaTemplate()
    {
        return new DataTemplate(() =>
        {
            var titulo = new Label();
            // The title has no font size binding, so it keeps the default size while the prayers
            // follow the reader's chosen size.
            titulo.SetBinding(Label.TextProperty, static (NovenaModelNovena item) => item.Titulo);

            var oracion1 = new Label();
            oracion1.SetBinding(Label.TextProperty, static (NovenaModelNovena item) => item.Oracion1);
            // Each prayer binds to the same item FontSize, so one change resizes all three
            // together.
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
