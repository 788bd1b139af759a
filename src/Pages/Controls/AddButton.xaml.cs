/*
 * Code-behind for a Button subclass defined in XAML; construction only loads that markup.
 */
namespace ELDEVO.Pages.Controls;

[System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "MA0048: File name must match type name", Justification = "<Pending>")]
public partial class AddButton : Button
{
	public AddButton() => InitializeComponent();
}
