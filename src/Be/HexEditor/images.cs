using System;
using System.IO;
using System.Runtime.CompilerServices;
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
        // Fields
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        // Methods
        internal images()
        {
        }

        // Properties
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager manager = new ResourceManager("Be.HexEditor.images", typeof(images).Assembly);
                    resourceMan = manager;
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
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("CopyHS", resourceCulture));
                return (Bitmap)objectValue;
            }
        }
        internal static Bitmap CutHS
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("CutHS", resourceCulture));
                return (Bitmap)objectValue;
            }
        }
        internal static Bitmap FindHS
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("FindHS", resourceCulture));
                return (Bitmap)objectValue;
            }
        }
        internal static Bitmap FindNextHS
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("FindNextHS", resourceCulture));
                return (Bitmap)objectValue;
            }
        }
        internal static Bitmap Logo
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("Logo", resourceCulture));
                return (Bitmap)objectValue;
            }
        }
        internal static Bitmap openHS
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("openHS", resourceCulture));
                return (Bitmap)objectValue;
            }
        }
        internal static Bitmap PasteHS
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("PasteHS", resourceCulture));
                return (Bitmap)objectValue;
            }
        }
        internal static Bitmap saveHS
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("saveHS", resourceCulture));
                return (Bitmap)objectValue;
            }
        }
    }
}
