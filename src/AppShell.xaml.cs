/*
 * The app's Shell, whose pages and flyout come from its XAML through InitializeComponent.
 */
namespace ELDEVO;

public partial class AppShell : Shell
{
    public AppShell()
    {
        InitializeComponent();
    }
}
