namespace GardaTra.Properties
{
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GardaTra.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string PlaceholderPageNumber {
            get {
                return ResourceManager.GetString("PlaceholderPageNumber", resourceCulture);
            }
        }
        
        internal static string PlaceholderPageNumbers {
            get {
                return ResourceManager.GetString("PlaceholderPageNumbers", resourceCulture);
            }
        }
        
        internal static string PlaceholderDate {
            get {
                return ResourceManager.GetString("PlaceholderDate", resourceCulture);
            }
        }
        
        internal static string PlaceholderTime {
            get {
                return ResourceManager.GetString("PlaceholderTime", resourceCulture);
            }
        }
        
        internal static string PlaceholderAuthor {
            get {
                return ResourceManager.GetString("PlaceholderAuthor", resourceCulture);
            }
        }
        
        internal static string PlaceholderTitle {
            get {
                return ResourceManager.GetString("PlaceholderTitle", resourceCulture);
            }
        }
        
        internal static string PlaceholderFilename {
            get {
                return ResourceManager.GetString("PlaceholderFilename", resourceCulture);
            }
        }
        
        internal static string PlaceholderPath {
            get {
                return ResourceManager.GetString("PlaceholderPath", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap document_page_number {
            get {
                object obj = ResourceManager.GetObject("document_page_number", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap document_page_numbers {
            get {
                object obj = ResourceManager.GetObject("document_page_numbers", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap path {
            get {
                object obj = ResourceManager.GetObject("path", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap document_empty {
            get {
                object obj = ResourceManager.GetObject("document_empty", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap date {
            get {
                object obj = ResourceManager.GetObject("date", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap time {
            get {
                object obj = ResourceManager.GetObject("time", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap title {
            get {
                object obj = ResourceManager.GetObject("title", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap author {
            get {
                object obj = ResourceManager.GetObject("author", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap footer {
            get {
                object obj = ResourceManager.GetObject("footer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap left_border_options {
            get {
                object obj = ResourceManager.GetObject("left_border_options", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
