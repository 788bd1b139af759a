/*
 * Gives bindings the reader's text size, read once when constructed.
 */
using ELDEVO.Helpers;

namespace ELDEVO.ViewModels
{
    public class EstacionesVM
    {
        public double FontSizeValue { get; } = Settings.Size;
    }
}
