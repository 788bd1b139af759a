/*
 * Plain data holder pairing an icon string with its description text.
 */
namespace ELDEVO.Models
{
    public class IconData
    {
        public string Icon { get; set; }
        public string Description { get; set; }
        public IconData() { }
    }
}
