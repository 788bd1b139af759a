using System.Text.Json;

namespace ELDEVO
{
    public static class TratarFicheros
    {
        /// <summary>
        /// Reads the app's JSON data file <paramref name="file"/>.json from the app package into T;
        /// null when there is none.
        /// </summary>
        public static async Task<T?> CargarDatos<T>(string file) where T : class
        {
            if (!await FileSystem.AppPackageFileExistsAsync(file + ".json"))
                return null;
            using var stream = await FileSystem.OpenAppPackageFileAsync(file + ".json");
            return await JsonSerializer.DeserializeAsync<T>(stream);
        }
    }
}
