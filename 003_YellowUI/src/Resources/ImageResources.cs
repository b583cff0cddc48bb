/*
 * Exposes a fixed set of bitmaps as static properties, each fetched by name from one shared
 * ResourceManager with an optional culture override. On first use the manager is taken from
 * App.Images.ImageResources and kept in a static field, and every later property read reuses it.
 * Each getter gets its resource name by calling
 * c5a34b5a54340ee546f005dec5ce50340.cc57b2cecc8aefb403c90d4a5377d4699 with its own number. It then
 * passes that name and the current Culture value to GetObject and casts the result to Bitmap.
 * Setting Culture affects all later reads, and nothing here holds on to a returned bitmap.
 */
namespace Resources {
    /// <summary>
    /// The attributes mark the class as tool-produced and make the debugger step over its members
    /// by default.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class ImageResources {
        
        /// <summary>
        /// Null until ResourceManager is first read; after that it keeps the borrowed manager for
        /// the rest of the process, since nothing here resets it.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Stays null unless Culture is set; a null culture passed to GetObject makes
        /// ResourceManager use the current thread's CurrentUICulture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// Instances can be created, but every member is static, so an instance carries no state of
        /// its own.
        /// </summary>
        internal ImageResources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The first caller triggers the fetch and later callers skip it. There is no lock,
                // so two threads arriving together can both run the assignment, and the last write
                // stays in the field.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The images come from the one image class, which gives blank placeholders.
                    global::System.Resources.ResourceManager temp = global::App.Images.ImageResources.ResourceManager;
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            // The field is static, so a new value applies to every property here and to every
            // caller at once; the cached manager itself is not replaced.
            set {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap logo가로 {
            get {
                // Pattern shared by all the properties below: the number picks the resource name,
                // GetObject looks it up under resourceCulture, and the cast gives null when
                // GetObject returns null but throws InvalidCastException if the entry is some
                // other type.
                object obj = ResourceManager.GetObject(c5a34b5a54340ee546f005dec5ce50340.cc57b2cecc8aefb403c90d4a5377d4699(18830), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap popup_reduction_btn_dark_icon_normal {
            get {
                // The properties differ only in their name and the number they pass. The number,
                // not the property name, decides which entry is fetched, so renaming a property
                // leaves its image unchanged.
                object obj = ResourceManager.GetObject(c5a34b5a54340ee546f005dec5ce50340.cc57b2cecc8aefb403c90d4a5377d4699(18843), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap popup_reduction_btn_icon_normal {
            get {
                object obj = ResourceManager.GetObject(c5a34b5a54340ee546f005dec5ce50340.cc57b2cecc8aefb403c90d4a5377d4699(18916), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap sub_all_change_select {
            get {
                // Each read makes a new GetObject call rather than returning a stored Bitmap; code
                // that needs the same image often can keep the returned reference instead.
                object obj = ResourceManager.GetObject(c5a34b5a54340ee546f005dec5ce50340.cc57b2cecc8aefb403c90d4a5377d4699(18979), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap sub_edit_normal {
            get {
                // A missing entry surfaces as a null Bitmap here and not as an exception, so
                // callers that draw or assign the image should expect null.
                object obj = ResourceManager.GetObject(c5a34b5a54340ee546f005dec5ce50340.cc57b2cecc8aefb403c90d4a5377d4699(19022), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap sub_edit_over {
            get {
                object obj = ResourceManager.GetObject(c5a34b5a54340ee546f005dec5ce50340.cc57b2cecc8aefb403c90d4a5377d4699(19053), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap sub_edit_select {
            get {
                object obj = ResourceManager.GetObject(c5a34b5a54340ee546f005dec5ce50340.cc57b2cecc8aefb403c90d4a5377d4699(19080), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap top_main_close_btn_icon_normal {
            get {
                // resourceCulture is read on every call, so setting Culture between two reads of
                // this property can make them look up different culture variants.
                object obj = ResourceManager.GetObject(c5a34b5a54340ee546f005dec5ce50340.cc57b2cecc8aefb403c90d4a5377d4699(19111), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap top_main_close_btn_icon_normal1 {
            get {
                // The trailing 1 marks a separate entry with its own number; nothing here derives
                // it from top_main_close_btn_icon_normal.
                object obj = ResourceManager.GetObject(c5a34b5a54340ee546f005dec5ce50340.cc57b2cecc8aefb403c90d4a5377d4699(19172), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap top_main_close_btn_icon_over {
            get {
                // The normal, over and select properties are independent lookups. A caller that
                // swaps between them on state changes makes a separate read each time.
                object obj = ResourceManager.GetObject(c5a34b5a54340ee546f005dec5ce50340.cc57b2cecc8aefb403c90d4a5377d4699(19235), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap top_main_close_btn_icon_select {
            get {
                object obj = ResourceManager.GetObject(c5a34b5a54340ee546f005dec5ce50340.cc57b2cecc8aefb403c90d4a5377d4699(19292), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap top_main_logo_btn_icon_normal {
            get {
                object obj = ResourceManager.GetObject(c5a34b5a54340ee546f005dec5ce50340.cc57b2cecc8aefb403c90d4a5377d4699(19353), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap top_main_logo_btn_icon_normal1 {
            get {
                // Like the other numbered-suffix properties, this one fetches its own entry rather
                // than a copy of the unsuffixed one.
                object obj = ResourceManager.GetObject(c5a34b5a54340ee546f005dec5ce50340.cc57b2cecc8aefb403c90d4a5377d4699(19412), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap top_main_logo_btn_icon_over {
            get {
                object obj = ResourceManager.GetObject(c5a34b5a54340ee546f005dec5ce50340.cc57b2cecc8aefb403c90d4a5377d4699(19473), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap top_main_logo_btn_icon_select {
            get {
                object obj = ResourceManager.GetObject(c5a34b5a54340ee546f005dec5ce50340.cc57b2cecc8aefb403c90d4a5377d4699(19528), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap top_main_reduction_btn_icon_normal {
            get {
                // Every property shares the single cached ResourceManager, so all the images here
                // come from whatever resource set that manager reads.
                object obj = ResourceManager.GetObject(c5a34b5a54340ee546f005dec5ce50340.cc57b2cecc8aefb403c90d4a5377d4699(19587), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap top_main_reduction_btn_icon_normal1 {
            get {
                object obj = ResourceManager.GetObject(c5a34b5a54340ee546f005dec5ce50340.cc57b2cecc8aefb403c90d4a5377d4699(19656), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap top_main_reduction_btn_icon_over {
            get {
                object obj = ResourceManager.GetObject(c5a34b5a54340ee546f005dec5ce50340.cc57b2cecc8aefb403c90d4a5377d4699(19727), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap top_main_reduction_btn_icon_select {
            get {
                object obj = ResourceManager.GetObject(c5a34b5a54340ee546f005dec5ce50340.cc57b2cecc8aefb403c90d4a5377d4699(19792), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap top_main_window_btn_icon_normal {
            get {
                object obj = ResourceManager.GetObject(c5a34b5a54340ee546f005dec5ce50340.cc57b2cecc8aefb403c90d4a5377d4699(19861), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap top_main_window_btn_icon_normal1 {
            get {
                // Properties are static and need no instance; code outside the class reads them
                // directly as ImageResources.top_main_window_btn_icon_normal1.
                object obj = ResourceManager.GetObject(c5a34b5a54340ee546f005dec5ce50340.cc57b2cecc8aefb403c90d4a5377d4699(19924), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap top_main_window_btn_icon_over {
            get {
                object obj = ResourceManager.GetObject(c5a34b5a54340ee546f005dec5ce50340.cc57b2cecc8aefb403c90d4a5377d4699(19989), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap top_main_window_btn_icon_select {
            get {
                object obj = ResourceManager.GetObject(c5a34b5a54340ee546f005dec5ce50340.cc57b2cecc8aefb403c90d4a5377d4699(20048), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap top_main_window_btn_min_icon_normal {
            get {
                object obj = ResourceManager.GetObject(c5a34b5a54340ee546f005dec5ce50340.cc57b2cecc8aefb403c90d4a5377d4699(20111), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap top_main_window_btn_min_icon_over {
            get {
                object obj = ResourceManager.GetObject(c5a34b5a54340ee546f005dec5ce50340.cc57b2cecc8aefb403c90d4a5377d4699(20182), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap top_main_window_btn_min_icon_select {
            get {
                // A new image needs a new property in this form with its own number. The numbers
                // used here rise in declaration order, from 18830 to 20249.
                object obj = ResourceManager.GetObject(c5a34b5a54340ee546f005dec5ce50340.cc57b2cecc8aefb403c90d4a5377d4699(20249), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
