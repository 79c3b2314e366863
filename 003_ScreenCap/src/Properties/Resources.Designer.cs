namespace ScreenCap.Properties
{
    /// <summary>
    /// Obrazki programu z Properties/Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("ScreenCap.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap arrow
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("arrow"); }
        }

        internal static System.Drawing.Bitmap help
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("help"); }
        }

        internal static System.Drawing.Bitmap copy
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("copy"); }
        }

        internal static System.Drawing.Bitmap telvafen_small
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("telvafen_small"); }
        }

        internal static System.Drawing.Bitmap update
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("update"); }
        }

        internal static System.Drawing.Bitmap photo
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("photo"); }
        }

        internal static System.Drawing.Bitmap folder
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("folder"); }
        }

        internal static System.Drawing.Bitmap upload
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("upload"); }
        }

        internal static System.Drawing.Bitmap close
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("close"); }
        }

        internal static System.Drawing.Bitmap screenshot
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("screenshot"); }
        }

        internal static System.Drawing.Bitmap snip
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("snip"); }
        }

        internal static System.Drawing.Bitmap imgur
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("imgur"); }
        }

        internal static System.Drawing.Bitmap sound_on
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("sound_on"); }
        }

        internal static System.Drawing.Bitmap sound_off
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("sound_off"); }
        }

        internal static System.Drawing.Bitmap ladowanie
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ladowanie"); }
        }
    }
}
