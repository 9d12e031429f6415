namespace PelteTix.Helpers
{
    /// <summary>
    /// Every field stays zero until Init runs.
    /// </summary>
    public static class DeviceDisplayInfo
    {
        public static int Height;
        public static int Width;
        public static double PixelDensity;        // Ratio de pixeles por Unidad (Xamarin Forms)
        public static double UnitsHeight;         // Altura del display en Unidades (Xamarin Forms)
        public static double UnitsWidth;          // Ancho del display en Unidades (Xamarin Forms)
        public static double VirtualNavbarHeight; // Altura de la barra de navegación virtual [deprecated]
        public static double SystemStatusBarHeight; // Altura de la system status bar en Android (iOS NO tiene)

        public static void Init(int widthPixels, int heightPixels, double pixelDensity, double virtualNavbarHeight = 0, double statusBarHeight = 20)
        {
            Height = heightPixels;
            Width = widthPixels;
            PixelDensity = pixelDensity;
            // Units are pixels divided by density, e.g. 1080 px at 3.0 gives 360. A density of 0
            // gives Infinity, or NaN for 0 pixels, and throws nothing.
            UnitsHeight = heightPixels / pixelDensity;
            UnitsWidth = widthPixels / pixelDensity;
            VirtualNavbarHeight = virtualNavbarHeight;
            SystemStatusBarHeight = statusBarHeight;
        }
    }
}
