/*
 * Builds a scrollable page in code: a ScrollView holding a vertical stack of a title label and
 * three text labels, with a Linea placed after the second and third labels. Label text and the
 * three body font sizes are bound by property name, and each label is registered under a name in a
 * scope attached to the root. Colors and styles are resolved once through FindStaticResource,
 * which checks page resources before application resources.
 */
using System.Collections.Generic;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using ELDEVO.Controls;
using ELDEVO.Models;

namespace ELDEVO.Views;

public partial class Novena : ContentPage
{
    object LoadDataTemplate()
    {
        var view = new ScrollView();
        // Every Register call adds to this one scope, so all four labels and the root share a
        // single naming context.
        var scope = new NameScope();
        NameScope.SetNameScope(view, scope);

        // Sets StyleId to the registered name only when it is still null, so an existing StyleId
        // is kept.
        void Register(Element element, string name)
        {
            ((INameScope)scope).RegisterName(name, element);
            if (element.StyleId == null)
                element.StyleId = name;
        }

        Register(view, "scr1");
        var vsl = new VerticalStackLayout();
        var inicio = new Label();
        Register(inicio, "Inicio");
        var bendicionInicial = new Label();
        Register(bendicionInicial, "BendicionInicial");
        // The Linea elements are never registered, so they have no name in the scope.
        var linea1 = new Linea();
        var almaDeCristo = new Label();
        Register(almaDeCristo, "AlmaDeCristo");
        var linea2 = new Linea();
        var contricion = new Label();
        Register(contricion, "Contricion");

        view.Padding = new Thickness(10, 0);
        vsl.Padding = new Thickness(0, 0, 0, 0);

        // No source is given, so each binding resolves against whatever BindingContext the view
        // inherits.
        inicio.SetBinding(Label.TextProperty, nameof(NovenaModelNovena.Titulo));
        inicio.LineBreakMode = LineBreakMode.WordWrap;
        inicio.Margin = new Thickness(0, 0, 0, 20);
        inicio.FontSize = 25;
        inicio.HorizontalOptions = LayoutOptions.Center;
        inicio.FontFamily = "LobsterRegular";
        // The resource is resolved once here, so later changes to the resource dictionary do not
        // reach this label.
        inicio.SetValue(Label.TextColorProperty, FindStaticResource("ColorBoton2"));
        vsl.Children.Add(inicio);

        bendicionInicial.SetBinding(Label.TextProperty, nameof(NovenaModelNovena.Oracion1));
        bendicionInicial.Margin = new Thickness(5, 5, 5, 0);
        bendicionInicial.FontFamily = "CuprumRegular";
        bendicionInicial.SetBinding(Label.FontSizeProperty, nameof(NovenaModelNovena.FontSize));
        // Margin, FontFamily and the FontSize binding are set directly on the label, so they take
        // precedence over any matching setters in this style.
        bendicionInicial.SetValue(VisualElement.StyleProperty, FindStaticResource("TextoNovena"));
        vsl.Children.Add(bendicionInicial);
        vsl.Children.Add(linea1);

        almaDeCristo.SetBinding(Label.TextProperty, nameof(NovenaModelNovena.Oracion2));
        almaDeCristo.Margin = new Thickness(5, 5, 5, 0);
        almaDeCristo.FontFamily = "CuprumRegular";
        almaDeCristo.SetBinding(Label.FontSizeProperty, nameof(NovenaModelNovena.FontSize));
        almaDeCristo.SetValue(VisualElement.StyleProperty, FindStaticResource("TextoNovena"));
        vsl.Children.Add(almaDeCristo);
        vsl.Children.Add(linea2);

        contricion.FontFamily = "CuprumRegular";
        contricion.SetBinding(Label.TextProperty, nameof(NovenaModelNovena.Oracion3));
        contricion.SetBinding(Label.FontSizeProperty, nameof(NovenaModelNovena.FontSize));
        contricion.Margin = new Thickness(5, 5, 5, 0);
        contricion.SetValue(VisualElement.StyleProperty, FindStaticResource("TextoNovena"));
        vsl.Children.Add(contricion);

        view.Content = vsl;
        return view;
    }

    object FindStaticResource(string key)
    {
        if (Resources.TryGetValue(key, out var value))
            return value;
        // If Application.Current is null, the comparison is false and the lookup falls through to
        // the exception.
        if (Application.Current?.Resources.TryGetValue(key, out value) == true)
            return value;
        // A missing key makes LoadDataTemplate fail instead of leaving a property unset.
        throw new KeyNotFoundException($"StaticResource not found for key {key}");
    }
}
