/*
 * XAML markup extension that turns an arithmetic expression over the screen's width, height and
 * density into a number. It reads the main display's pixel size and density and puts them into the
 * lowercased text as invariant-culture numbers. It then evaluates the result with
 * DataTable.Compute.
 */
using System.Data;
using System.Globalization;

namespace ELDEVO.Helpers
{
    [ContentProperty(nameof(Expression))]
    public class ScreenSizeExtension : IMarkupExtension
    {
        public string Expression { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            // A null or empty expression yields null instead of a number.
            if (string.IsNullOrEmpty(Expression))
                return null;

            // Obtener dimensiones reales de la pantalla
            var screenWidth = DisplayHelper.GetScreenWidthInPixels();
            var screenHeight = DisplayHelper.GetScreenHeightInPixels();
            var screenDensity = DisplayHelper.GetScreenDensity();

            // Reemplazar marcadores en la expresión
            try
            {
                // Order matters: the min and max forms must be replaced before plain width and
                // height, or their text would already be gone. Example: on a 1080x2400 screen,
                // "min(width,height)/2" becomes "1080/2", which evaluates to 540.
                string expression = Expression.ToLowerInvariant()
                    .Replace("min(width,height)", Math.Min(screenWidth, screenHeight).ToString(CultureInfo.InvariantCulture))
                    .Replace("max(width,height)", Math.Max(screenWidth, screenHeight).ToString(CultureInfo.InvariantCulture))
                    .Replace("width", screenWidth.ToString(CultureInfo.InvariantCulture))
                    .Replace("height", screenHeight.ToString(CultureInfo.InvariantCulture))
                    .Replace("density", screenDensity.ToString(CultureInfo.InvariantCulture));

                // Evaluar la expresión
                using var dataTable = new DataTable();
                // Any substitution or evaluation failure lands in the catch below and returns 0.
                return Convert.ToDouble(dataTable.Compute(expression, ""));
            }
            catch (Exception)
            {
                // En caso de error, devolver un valor por defecto
                return 0;
            }
        }
    }
}
