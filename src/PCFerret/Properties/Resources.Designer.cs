namespace PCFerret.Properties
{
    /// <summary>
    /// Typed access to the pictures in Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("PCFerret.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap DeleteRow
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("DeleteRow"); }
        }

        internal static System.Drawing.Bitmap Print16X16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Print16X16"); }
        }

        internal static System.Drawing.Bitmap refresh16x16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("refresh16x16"); }
        }

        internal static System.Drawing.Bitmap Save16x16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Save16x16"); }
        }
    }
}
