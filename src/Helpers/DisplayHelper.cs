using Microsoft.Maui.Devices;

namespace ELDEVO.Helpers
{
    public static class DisplayHelper
    {
        // Obtener información completa de la pantalla
        public static DisplayInfo GetDisplayInfo()
        {
            // All helpers read the current main display on each call, so values follow rotation.
            return DeviceDisplay.Current.MainDisplayInfo;
        }

        // Obtener ancho de pantalla en píxeles
        public static double GetScreenWidthInPixels()
        {
            // Physical pixels, not device-independent units; e.g. 1080 on a 2.625 density screen
            // is about 411 dp.
            return DeviceDisplay.Current.MainDisplayInfo.Width;
        }

        // Obtener alto de pantalla en píxeles
        public static double GetScreenHeightInPixels()
        {
            return DeviceDisplay.Current.MainDisplayInfo.Height;
        }

        // Obtener densidad de pantalla
        public static double GetScreenDensity()
        {
            return DeviceDisplay.Current.MainDisplayInfo.Density;
        }

        // Obtener orientación actual
        public static DisplayOrientation GetScreenOrientation()
        {
            return DeviceDisplay.Current.MainDisplayInfo.Orientation;
        }

        // Convertir dp a píxeles
        public static double DpToPixels(double dp)
        {
            // Example: 10 dp at density 3 gives 30 pixels.
            return dp * GetScreenDensity();
        }

        // Convertir píxeles a dp
        public static double PixelsToDp(double pixels)
        {
            // A density of 0 would yield infinity or NaN; no guard is made here.
            return pixels / GetScreenDensity();
        }

        // Obtener ancho de pantalla como porcentaje
        public static double GetWidthPercentage(double percentage)
        {
            // Percentage is on a 0-100 scale, so 50 on a 1080-pixel width gives 540 pixels.
            return GetScreenWidthInPixels() * percentage / 100;
        }

        // Obtener alto de pantalla como porcentaje
        public static double GetHeightPercentage(double percentage)
        {
            return GetScreenHeightInPixels() * percentage / 100;
        }

        // Obtener ancho en dp
        public static double GetScreenWidthInDp()
        {
            return GetScreenWidthInPixels() / GetScreenDensity();
        }

        // Obtener alto en dp
        public static double GetScreenHeightInDp()
        {
            return GetScreenHeightInPixels() / GetScreenDensity();
        }

        // Verificar si está en modo horizontal
        public static bool IsLandscape()
        {
            // Only the exact enum value counts; an Unknown orientation is neither landscape nor
            // portrait.
            return GetScreenOrientation() == DisplayOrientation.Landscape;
        }

        // Verificar si está en modo vertical
        public static bool IsPortrait()
        {
            return GetScreenOrientation() == DisplayOrientation.Portrait;
        }
    }
}
