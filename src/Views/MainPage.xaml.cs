/*
 * Sets up the main page by giving mediaElementCore to the audio service and binding a MainPageVM,
 * and refreshes the presentation text and the continue button each time the page appears.
 */
using ELDEVO.Helpers;
using ELDEVO.Services.AudioServices;
using ELDEVO.String;
using ELDEVO.ViewModels;

namespace ELDEVO.Views;

public partial class MainPage : ContentPage
{
    private readonly AudioService _audioService = new AudioService();

    public MainPage()
	{
		InitializeComponent();
		NavigationPage.SetHasNavigationBar(this, false);
		_audioService.SetPlayer(mediaElementCore);
		BindingContext = new MainPageVM();
        App.CrearRosario();
	}
    protected override void OnAppearing()
    {
		base.OnAppearing();
		// A saved step above 1, such as 3, is copied into App.Help and shows the continue button;
		// any lower step hides it.
		if(Settings.Paso > 1)
		{
			App.Help.paso = Settings.Paso;
			btnCont.IsVisible = true;
		}
		else
		{
			btnCont.IsVisible = false;
		}
        Presentacion.Text = Textos.TextoNovena();
    }
}
