using ELDEVO.Helpers;

namespace ELDEVO.Views;

/// <summary>
/// Sets the text size (Settings.Size) that the text pages read, with a sample at that size.
/// </summary>
public partial class SettingsPage : ContentPage
{
    public SettingsPage()
    {
        InitializeComponent();
        Ejemplo.FontSize = Settings.Size;
    }

    void Menos_Clicked(object sender, EventArgs e) => CambiarTamano(-2);

    void Mas_Clicked(object sender, EventArgs e) => CambiarTamano(2);

    void CambiarTamano(double cambio)
    {
        Settings.Size = Math.Clamp(Settings.Size + cambio, 10, 40);
        Ejemplo.FontSize = Settings.Size;
    }
}
