/*
 * Picks one of three settable templates to render a novena item, based on the item's Tipo string.
 */
using Microsoft.Maui.Controls;
using ELDEVO.Models;

namespace ELDEVO.Templates;

public class TemplateSelector : DataTemplateSelector
{
    public DataTemplate InicioTemplate { get; set; }
    public DataTemplate NovenaTemplate { get; set; }
    public DataTemplate FinalTemplate { get; set; }

    protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
    {
        if (item is NovenaModelNovena novenaItem)
        {
            // Tipo is compared as text, so "1" gives InicioTemplate and "3" gives FinalTemplate;
            // any other value, including null, falls back to NovenaTemplate.
            if (novenaItem.Tipo == "1")
                return InicioTemplate;
            else if (novenaItem.Tipo == "2")
                return NovenaTemplate;
            else if (novenaItem.Tipo == "3")
                return FinalTemplate;
            else
                return NovenaTemplate; // Default if no match
        }
        // Null items or items of other types get no template.
        return null;
    }
}
