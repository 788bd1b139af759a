using CommunityToolkit.Maui.Views;



namespace ELDEVO.Models
{
    /// <summary>
    /// Modelo de datos para una Novena.
    /// </summary>
    public record NovenaModelNovena(string Tipo, string Titulo, string Oracion1, string Oracion2, string Oracion3, string Oracion4, string Oracion5, string Oracion6, string Oracion7, string Oracion8, string Imagen1, double FontSize);
}   
