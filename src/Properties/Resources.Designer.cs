namespace VarAC.Properties
{
    /// <summary>
    /// The program's picture resources (Properties/Resources.resx).
    /// </summary>
    internal class Resources
    {
        static System.Resources.ResourceManager manager;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (manager == null) manager = new System.Resources.ResourceManager("VarAC.Properties.Resources", typeof(Resources).Assembly);
                return manager;
            }
        }

        internal static System.Drawing.Icon app_icon_FenrevoLink => (System.Drawing.Icon)ResourceManager.GetObject("app_icon_FenrevoLink");
        internal static System.Drawing.Icon app_icon_SafecomLink => (System.Drawing.Icon)ResourceManager.GetObject("app_icon_SafecomLink");
        internal static System.Drawing.Icon app_icon_SylaRio => (System.Drawing.Icon)ResourceManager.GetObject("app_icon_SylaRio");
        internal static System.Drawing.Bitmap Blue_varac_logo_small_Highlighted1 => (System.Drawing.Bitmap)ResourceManager.GetObject("Blue_varac_logo_small_Highlighted1");
        internal static System.Drawing.Bitmap Document => (System.Drawing.Bitmap)ResourceManager.GetObject("Document");
        internal static System.Drawing.Bitmap SafecomLink_Logo_transparent => (System.Drawing.Bitmap)ResourceManager.GetObject("SafecomLink_Logo_transparent");
        internal static System.Drawing.Bitmap SylaRio_Logo_transparent => (System.Drawing.Bitmap)ResourceManager.GetObject("SylaRio_Logo_transparent");
        internal static System.Drawing.Bitmap dr_9400_panel => (System.Drawing.Bitmap)ResourceManager.GetObject("dr_9400_panel");
        internal static System.Drawing.Bitmap pactor_modem => (System.Drawing.Bitmap)ResourceManager.GetObject("pactor_modem");
        internal static System.Drawing.Bitmap worldmap_draw => (System.Drawing.Bitmap)ResourceManager.GetObject("worldmap_draw");
        internal static System.Drawing.Bitmap worldmap_night => (System.Drawing.Bitmap)ResourceManager.GetObject("worldmap_night");
        internal static System.Drawing.Bitmap worldmap_terrain => (System.Drawing.Bitmap)ResourceManager.GetObject("worldmap_terrain");
    }

    /// <summary>
    /// The program's sound resources (Properties/Resource1.resx).
    /// </summary>
    internal class Resource1
    {
        static System.Resources.ResourceManager manager;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (manager == null) manager = new System.Resources.ResourceManager("VarAC.Properties.Resource1", typeof(Resource1).Assembly);
                return manager;
            }
        }

        internal static System.IO.UnmanagedMemoryStream alarm => ResourceManager.GetStream("alarm");
        internal static System.IO.UnmanagedMemoryStream hamplay_draw => ResourceManager.GetStream("hamplay_draw");
        internal static System.IO.UnmanagedMemoryStream hamplay_lose => ResourceManager.GetStream("hamplay_lose");
        internal static System.IO.UnmanagedMemoryStream hamplay_move => ResourceManager.GetStream("hamplay_move");
        internal static System.IO.UnmanagedMemoryStream hamplay_win => ResourceManager.GetStream("hamplay_win");
        internal static System.IO.UnmanagedMemoryStream qsy => ResourceManager.GetStream("qsy");
        internal static System.IO.UnmanagedMemoryStream ring => ResourceManager.GetStream("ring");
    }
}
