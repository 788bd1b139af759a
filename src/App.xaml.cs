using ELDEVO.Helpers;

namespace ELDEVO;

public partial class App : Application
{
    /// <summary>
    /// The prayer's step and audio list, shared by the pages and AudioService.
    /// </summary>
    public static AudioHelper Help = new AudioHelper();

    public App()
    {
        InitializeComponent();
    }

    protected override Window CreateWindow(IActivationState? activationState) => new Window(new AppShell());

    /// <summary>
    /// Fills Help.ListaRosario with the 113 clips in step order, so that step n plays clip n: 4 for
    /// the opening, 7 for each of the 15 stations and 4 for the closing.
    /// </summary>
    public static void CrearRosario()
    {
        var lista = new List<string>();
        for (int parte = 1; parte <= 4; parte++)
            lista.Add($"inicio{parte}.mp3");
        for (int estacion = 1; estacion <= 15; estacion++)
            for (int parte = 1; parte <= 7; parte++)
                lista.Add($"estacion{estacion:00}_{parte}.mp3");
        for (int parte = 1; parte <= 4; parte++)
            lista.Add($"final{parte}.mp3");
        Help.ListaRosario = lista;
    }
}
