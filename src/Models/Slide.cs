/*
 * Data for one slide: title, description text and font size, all set by the constructor and still
 * writable afterwards.
 */
namespace ELDEVO.Models
{
    public class Slide
    {
        public Slide(string titulo, string description, double fontSize)
        {
            Titulo = titulo;
            Description = description;
            FontSize = fontSize;
        }

        public string Titulo { get; set; }
        public string Description { get; set; }
        public double FontSize { get; set; }
    }
}
