/*
 * Typed wrapper over MAUI Preferences: each property reads a fixed key and returns its default
 * when nothing is stored, and its setter writes straight through with no caching. The theme is
 * stored as its enum name and parsed back on read. Screen values default to zero width and height
 * and a density of 1.
 */
namespace ELDEVO.Helpers
{
    public static class Settings
    {
        /// <summary>
        /// Preference keys; renaming one makes values saved under the old key unreachable, so reads
        /// fall back to defaults.
        /// </summary>
        const string SettingsKey = "settings_key";
        const string idioma = "idioma";
        const string audio = "audio";
        const string cantado = "cantado";
        const string paso = "paso";
        const string vibracion = "vibracion";
        const string size = "size";
        const string tema = "tema";
        const string screenWidth = "screenWidth";
        const string screenHeight = "screenHeight";
        const string screenDensity = "screenDensity";
        /// <summary>
        /// Defaults returned when a key has never been written.
        /// </summary>
        static readonly string SettingsDefault = string.Empty;
        static string idiomaDefault = string.Empty;
        static bool audioDefault = true;
        static bool cantadoDefault = true;
        static int pasoDefault = 0;
        static bool vibracionDefault = true;
        static readonly double sizeDefault = 20;
        static readonly AppTheme temaDefault = AppTheme.Light;
        static readonly double screenWidthDefault = 0;
        static readonly double screenHeightDefault = 0;
        /// <summary>
        /// Density defaults to 1, so scaling by it changes nothing before a value is stored.
        /// </summary>
        static readonly double screenDensityDefault = 1;

        public static string GeneralSettings
        {
            get => Preferences.Default.Get(SettingsKey, SettingsDefault);
            set => Preferences.Default.Set(SettingsKey, value);
        }

        public static string Idioma
        {
            get => Preferences.Default.Get(idioma, idiomaDefault);
            set => Preferences.Default.Set(idioma, value);
        }

        public static bool Audio
        {
            get => Preferences.Default.Get(audio, audioDefault);
            set => Preferences.Default.Set(audio, value);
        }
        
        public static bool Cantado
        {
            get => Preferences.Default.Get(cantado, cantadoDefault);
            set => Preferences.Default.Set(cantado, value);
        }
        
        public static int Paso
        {
            // Also written by AudioHelper.paso each time that property changes value.
            get => Preferences.Default.Get(paso, pasoDefault);
            set => Preferences.Default.Set(paso, value);
        }

        public static bool Vibracion
        {
            get => Preferences.Default.Get(vibracion, vibracionDefault);
            set => Preferences.Default.Set(vibracion, value);
        }

        public static double Size
        {
            get => Preferences.Default.Get(size, sizeDefault);
            set => Preferences.Default.Set(size, value);
        }
            
        public static AppTheme Tema
        {
            get
            {
                try
                {
                    // Example: stored text "Dark" parses to AppTheme.Dark; text that matches no
                    // member makes TryParse fail, and Light is returned.
                    if (Enum.TryParse(Preferences.Default.Get(tema, temaDefault.ToString()), out AppTheme savedTheme))
                        return savedTheme;
                    return temaDefault;
                }
                catch
                {
                    // A read that throws also yields Light instead of propagating.
                    return temaDefault;
                }
            }
            set
            {
                try
                {
                    // Exceptions from the write are swallowed, so a failed save is silent to
                    // callers.
                    Preferences.Default.Set(tema, value.ToString());
                }
                catch
                {
                }
            }
        }

        public static double ScreenWidth
        {
            get => Preferences.Default.Get(screenWidth, screenWidthDefault);
            set => Preferences.Default.Set(screenWidth, value);
        }

        public static double ScreenHeight
        {
            get => Preferences.Default.Get(screenHeight, screenHeightDefault);
            set => Preferences.Default.Set(screenHeight, value);
        }

        public static double ScreenDensity
        {
            get => Preferences.Default.Get(screenDensity, screenDensityDefault);
            set => Preferences.Default.Set(screenDensity, value);
        }
    }
}
