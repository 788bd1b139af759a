/*
 * Builds, in code, the item template for the novena page: each use of the template creates a
 * scroll view holding a vertical stack with a title, prayer labels, a framed picture and separator
 * lines, all bound to properties of the item. Colours and text styles come from BuscarRecurso,
 * which checks the page's resources and then the application's. Once the stack is filled,
 * RegistrarNombres gives the scroll view a name scope so the sections can be found by StyleId. The
 * stack must be complete before that call, since only the children present then are registered.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using ELDEVO.Controls;

namespace ELDEVO.Views;

public partial class Novena : ContentPage
{
    /// <summary>
    /// Passing the method itself as the factory means every realized item gets its own new view
    /// tree rather than sharing one instance.
    /// </summary>
    private DataTemplate CrearPlantillaNovena()
    {
        return new DataTemplate(CrearContenidoNovena);
    }

    private View CrearContenidoNovena()
    {
        // This is the root of each item; the scroll bar stays visible and the 10-unit padding
        // surrounds the whole stack.
        var scroll0 = new ScrollView
        {
            StyleId = "Scroll0",
            Padding = new Thickness(10),
            VerticalScrollBarVisibility = ScrollBarVisibility.Always
        };

        var cont2 = new VerticalStackLayout
        {
            StyleId = "cont2"
        };

        // Title of the day
        var titulo = new Label
        {
            LineBreakMode = LineBreakMode.WordWrap,
            FontSize = 27,
            Padding = new Thickness(0, 0, 0, 0),
            HorizontalOptions = LayoutOptions.Center,
            FontFamily = "LobsterRegular"
        };
        // Binding paths resolve against the item's BindingContext; the keys used across this
        // template are Titulo, Oracion1 to Oracion8, Imagen1 and FontSize.
        titulo.SetBinding(Label.TextProperty, "Titulo");
        // If ColorBoton1 is found in neither resource dictionary, BuscarRecurso returns null and
        // null is the value set.
        titulo.SetValue(Label.TextColorProperty, BuscarRecurso("ColorBoton1"));
        cont2.Children.Add(titulo);

        // The header keeps a fixed size of 27, unlike the prayer labels below that bind their size
        // to the item's FontSize.
        var textoEncabezadoEstacion = new Label
        {
            StyleId = "TextoEncabezadoEstacion",
            FontSize = 27,
            FontAttributes = FontAttributes.Bold,
            HorizontalTextAlignment = TextAlignment.Center,
            HorizontalOptions = LayoutOptions.Center,
            Margin = new Thickness(10, 10, 10, 0)
        };
        textoEncabezadoEstacion.SetBinding(Label.TextProperty, "Oracion1");
        textoEncabezadoEstacion.SetValue(VisualElement.StyleProperty, BuscarRecurso("TextoNovena"));
        // A locally set FontFamily takes precedence over any font family setter in the TextoNovena
        // style, whatever the order of the two calls; the same holds for every label below.
        textoEncabezadoEstacion.FontFamily = "CuprumRegular";
        cont2.Children.Add(textoEncabezadoEstacion);

        cont2.Children.Add(new Linea());

        var teAdoramos = new Label
        {
            StyleId = "TeAdoramos"
        };
        teAdoramos.SetBinding(Label.TextProperty, "Oracion2");
        teAdoramos.SetValue(VisualElement.StyleProperty, BuscarRecurso("TextoNovena"));
        teAdoramos.FontFamily = "CuprumRegular";
        // LineHeight is a multiplier, so these lines sit at 80% of the font's normal spacing.
        teAdoramos.LineHeight = 0.8;
        teAdoramos.Padding = new Thickness(5, 5, 5, 20);
        // Binding FontSize lets the item's FontSize value set this label's size, as it does for
        // the later prayer texts.
        teAdoramos.SetBinding(Label.FontSizeProperty, "FontSize");
        teAdoramos.HorizontalTextAlignment = TextAlignment.Center;
        cont2.Children.Add(teAdoramos);

        // Framed picture of the day
        var imagen = new Image
        {
            MaximumHeightRequest = 400,
            MaximumWidthRequest = 250,
            Aspect = Aspect.AspectFill,
            HorizontalOptions = LayoutOptions.Fill,
            VerticalOptions = LayoutOptions.Fill
        };
        imagen.SetBinding(Image.SourceProperty, "Imagen1");

        // The Border clips the image to 20-unit rounded corners; with AspectFill the picture is
        // cropped to fill at most 250 wide by 400 high rather than letterboxed.
        var marco = new Border
        {
            Margin = new Thickness(10, 0, 10, 20),
            Padding = new Thickness(0),
            HorizontalOptions = LayoutOptions.Center,
            StrokeShape = new RoundRectangle
            {
                CornerRadius = new CornerRadius(20)
            },
            Shadow = new Shadow
            {
                Brush = Brush.Gray,
                Offset = new Point(3, 5),
                Opacity = 0.4f
            },
            Content = imagen
        };
        cont2.Children.Add(marco);

        cont2.Children.Add(new Linea());

        var tituloEvangelio = new Label
        {
            StyleId = "TituloEvangelio"
        };
        tituloEvangelio.SetBinding(Label.TextProperty, "Oracion3");
        tituloEvangelio.SetValue(Label.TextColorProperty, BuscarRecurso("ColorBoton1"));
        tituloEvangelio.FontFamily = "CuprumRegular";
        tituloEvangelio.FontSize = 25;
        tituloEvangelio.FontAttributes = FontAttributes.Bold;
        tituloEvangelio.Padding = new Thickness(10, 10);
        tituloEvangelio.HorizontalTextAlignment = TextAlignment.Center;
        cont2.Children.Add(tituloEvangelio);

        var evangelio = new Label
        {
            StyleId = "Evangelio"
        };
        evangelio.SetBinding(Label.TextProperty, "Oracion4");
        evangelio.SetValue(VisualElement.StyleProperty, BuscarRecurso("TextoNovena"));
        evangelio.FontFamily = "CuprumRegular";
        evangelio.SetBinding(Label.FontSizeProperty, "FontSize");
        evangelio.Margin = new Thickness(0, 10);
        evangelio.Padding = new Thickness(0);
        evangelio.HorizontalTextAlignment = TextAlignment.Center;
        cont2.Children.Add(evangelio);

        cont2.Children.Add(new Linea());

        var reflexion = new Label
        {
            StyleId = "Reflexion"
        };
        reflexion.SetBinding(Label.TextProperty, "Oracion5");
        // Unlike the other prayer texts, this section uses the TextoReflexion style and is set in
        // italics.
        reflexion.SetValue(VisualElement.StyleProperty, BuscarRecurso("TextoReflexion"));
        reflexion.FontFamily = "CuprumRegular";
        reflexion.SetBinding(Label.FontSizeProperty, "FontSize");
        reflexion.FontAttributes = FontAttributes.Italic;
        reflexion.Margin = new Thickness(0);
        reflexion.Padding = new Thickness(5, 10);
        reflexion.HorizontalTextAlignment = TextAlignment.Center;
        cont2.Children.Add(reflexion);

        cont2.Children.Add(new Linea());

        var padreNuestro = new Label
        {
            StyleId = "PadreNuestro"
        };
        padreNuestro.SetBinding(Label.TextProperty, "Oracion6");
        padreNuestro.SetValue(VisualElement.StyleProperty, BuscarRecurso("TextoNovena"));
        padreNuestro.FontFamily = "CuprumRegular";
        padreNuestro.SetBinding(Label.FontSizeProperty, "FontSize");
        padreNuestro.Margin = new Thickness(10);
        padreNuestro.Padding = new Thickness(0);
        padreNuestro.HorizontalTextAlignment = TextAlignment.Center;
        cont2.Children.Add(padreNuestro);

        cont2.Children.Add(new Linea());

        var aveMaria = new Label
        {
            StyleId = "AveMaria"
        };
        aveMaria.SetBinding(Label.TextProperty, "Oracion7");
        aveMaria.SetValue(VisualElement.StyleProperty, BuscarRecurso("TextoNovena"));
        aveMaria.FontFamily = "CuprumRegular";
        aveMaria.SetBinding(Label.FontSizeProperty, "FontSize");
        aveMaria.Margin = new Thickness(0);
        aveMaria.Padding = new Thickness(10);
        aveMaria.HorizontalTextAlignment = TextAlignment.Center;
        cont2.Children.Add(aveMaria);

        cont2.Children.Add(new Linea());

        var peque = new Label
        {
            StyleId = "Peque"
        };
        peque.SetBinding(Label.TextProperty, "Oracion8");
        peque.SetValue(VisualElement.StyleProperty, BuscarRecurso("TextoNovena"));
        peque.FontFamily = "CuprumRegular";
        peque.SetBinding(Label.FontSizeProperty, "FontSize");
        peque.Margin = new Thickness(0);
        peque.Padding = new Thickness(10);
        peque.HorizontalTextAlignment = TextAlignment.Center;
        cont2.Children.Add(peque);

        scroll0.Content = cont2;
        // Names are registered only after the stack is filled and assigned; any child added later
        // would not be found by name.
        RegistrarNombres(scroll0, cont2);
        return scroll0;
    }

    /// <summary>
    /// Registers each child that has a StyleId in a name scope on the template's root, as the
    /// opening page does, so that FindByName on the stack finds the sections to scroll to.
    /// </summary>
    private static void RegistrarNombres(Element raiz, Layout contenido)
    {
        // Each call creates a new scope because every template instance repeats the same StyleIds,
        // and registering a name twice in one scope fails.
        var scope = new NameScope();
        NameScope.SetNameScope(raiz, scope);
        // Children with a null StyleId, such as the title label and the picture frame, are
        // skipped; the StyleIds set in this stack are all distinct, as a single scope requires.
        foreach (var hijo in contenido.Children.OfType<Element>().Where(h => h.StyleId != null))
            ((INameScope)scope).RegisterName(hijo.StyleId, hijo);
    }

    /// <summary>
    /// Page resources are checked first, so a page key shadows an application key of the same name;
    /// the result is null when neither holds the key or there is no current application.
    /// </summary>
    private object BuscarRecurso(string clave)
    {
        if (Resources.TryGetValue(clave, out var valor))
            return valor;
        if (Application.Current != null && Application.Current.Resources.TryGetValue(clave, out valor))
            return valor;
        return null;
    }
}
