namespace ELDEVO.Helpers
{
    public static class SettingsService
    {
        /// <summary>
        /// The JSON file, in the app's data folder, that holds the texts the novena detail shows.
        /// </summary>
        public static string NovenaPath => Path.Combine(FileSystem.AppDataDirectory, "novena.json");
    }
}
