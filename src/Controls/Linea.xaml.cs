/*
 * Code-behind for a XAML content view; construction only loads its markup.
 */
namespace ELDEVO.Controls;

[System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "MA0048: File name must match type name", Justification = "<Pending>")]
public partial class Linea : ContentView
{
	public Linea() => InitializeComponent();
}
