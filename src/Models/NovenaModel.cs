namespace ELDEVO.Models
{
    /// <summary>
    /// A document's entries, in the order they are written.
    /// </summary>
    public class NovenaModel
    {
        public List<NovenaModelNovena> Novenas { get; set; } = [];
    }
}
