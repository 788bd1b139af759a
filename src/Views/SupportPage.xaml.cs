using ELDEVO.ViewModels;

namespace ELDEVO.Views;

public partial class SupportPage : ContentPage
{
    public SupportPage()
    {
        InitializeComponent();
        var vm = new SupportVM();
        BindingContext = vm;
        // The view model follows the display until the page is gone.
        Unloaded += (_, _) => vm.Dispose();
    }
}
