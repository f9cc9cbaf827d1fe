using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Windows.Forms;
using System.Management;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;
using Be.HexEditor; 

namespace Be.HexEditor {
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
    internal class images
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal images()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new ResourceManager("Be.HexEditor.images", typeof(images).Assembly);
                }
                return resourceMan;
            }
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
        internal static Bitmap CopyHS
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("CopyHS", resourceCulture);
            }
        }
        internal static Bitmap CutHS
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("CutHS", resourceCulture);
            }
        }
        internal static Bitmap FindHS
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("FindHS", resourceCulture);
            }
        }
        internal static Bitmap FindNextHS
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("FindNextHS", resourceCulture);
            }
        }
        internal static Bitmap Logo
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("Logo", resourceCulture);
            }
        }
        internal static Bitmap openHS
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("openHS", resourceCulture);
            }
        }
        internal static Bitmap PasteHS
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("PasteHS", resourceCulture);
            }
        }
        internal static Bitmap saveHS
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("saveHS", resourceCulture);
            }
        }
    }
}
