namespace ELDEVO.Models
{
    /// <summary>
    /// The rezos of a data file such as Novenas/Novena0.json.
    /// </summary>
    public class DatosNovena
    {
        public List<MensajeNovena> novenaMensajes { get; set; } = [];
    }

    public class MensajeNovena
    {
        public string Titulo { get; set; } = null!;
        public OracionNovena Oracion { get; set; } = null!;
    }

    public class OracionNovena
    {
        public string Parrafo1 { get; set; } = null!;
        public string Parrafo2 { get; set; } = null!;
        public string Parrafo3 { get; set; } = null!;
    }
}
