namespace CalmeLio.Client.PelnoLix.Navigation.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CalmeLio.Client.PelnoLix.Navigation.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        internal static System.Drawing.Icon DES {
            get {
                object obj = ResourceManager.GetObject("DES", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DDS.
        /// </summary>
        internal static string TelmerioDDSClassFolderText {
            get {
                return ResourceManager.GetString("TelmerioDDSClassFolderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DEC.
        /// </summary>
        internal static string TelmerioDECClassFolderText {
            get {
                return ResourceManager.GetString("TelmerioDECClassFolderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DES.
        /// </summary>
        internal static string TelmerioDESClassFolderText {
            get {
                return ResourceManager.GetString("TelmerioDESClassFolderText", resourceCulture);
            }
        }
    }
}
