using System.Net;
using System.Text;
using ELDEVO.Models;

namespace ELDEVO.Helpers
{
    public class DocumentService
    {
        /// <summary>
        /// Writes the document <paramref name="name"/>.html into the app's data folder: one
        /// paragraph for each entry in order, each at its font size. False when it can't be written.
        /// </summary>
        public bool CreateDocument(NovenaModel model, string name)
        {
            var html = new StringBuilder("<html><body>\n");
            foreach (var entrada in model.Novenas)
            {
                var texto = entrada.Titulo ?? entrada.Oracion1 ?? entrada.Oracion2 ?? entrada.Oracion3;
                html.Append(FormattableString.Invariant($"<p style=\"font-size:{entrada.FontSize}px\">{WebUtility.HtmlEncode(texto)}</p>\n"));
            }
            html.Append("</body></html>\n");
            try
            {
                File.WriteAllText(Path.Combine(FileSystem.AppDataDirectory, name + ".html"), html.ToString());
                return true;
            }
            catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
            {
                return false;
            }
        }
    }
}
