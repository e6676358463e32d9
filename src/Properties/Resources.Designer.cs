namespace BelveVan.Properties
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.CompilerServices;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0"), DebuggerNonUserCode]
    internal class Resources
    {
        private static CultureInfo resourceCulture;
        private static ResourceManager resourceMan;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Resources()
        {
        }

        internal static Bitmap _1336141148_cross
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object obj2 = ResourceManager.GetObject("1336141148_cross", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap Abouts
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object obj2 = ResourceManager.GetObject("Abouts", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap back
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object obj2 = ResourceManager.GetObject("back", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap back3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object obj2 = ResourceManager.GetObject("back3", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap bottomBack
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object obj2 = ResourceManager.GetObject("bottomBack", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap gears_an
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object obj2 = ResourceManager.GetObject("gears_an", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap key
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object obj2 = ResourceManager.GetObject("key", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap outlookBackgroud
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object obj2 = ResourceManager.GetObject("outlookBackgroud", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap panelBack
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object obj2 = ResourceManager.GetObject("panelBack", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap Prerequisite
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object obj2 = ResourceManager.GetObject("Prerequisite", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap sectionheader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object obj2 = ResourceManager.GetObject("sectionheader", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap splash_epub_to_pdfconverter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object obj2 = ResourceManager.GetObject("splash-epub-to-pdfconverter", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return resourceCulture;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                resourceCulture = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    ResourceManager manager = new ResourceManager("BelveVan.Properties.Resources", typeof(BelveVan.Properties.Resources).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }
    }
}
