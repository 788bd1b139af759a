/*
 * Same fields as Slide plus an image source; a separate internal class rather than a subclass, so
 * code typed for Slide won't accept it.
 */
using Microsoft.Maui.Controls;


namespace ELDEVO.Models
{ 
    class SlideWithImage
    {
        public SlideWithImage(string titulo, string description, ImageSource image, double fontSize)
        {
            Titulo = titulo;
            Description = description;
            Imagen = image;
            FontSize = fontSize;
        }

        public string Titulo { get; set; }
        public string Description { get; set; }
        public ImageSource Imagen { get; set; }
        public double FontSize { get; set; }
    }
}
