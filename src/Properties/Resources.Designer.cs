namespace ServiceDesk._2018.OutlookPlugin.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("ServiceDesk._2018.OutlookPlugin.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static System.Drawing.Bitmap add {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("add")));
            }
        }
        
        internal static System.Drawing.Bitmap link {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("link")));
            }
        }
        
        internal static System.Drawing.Bitmap org_unit {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("org_unit")));
            }
        }
        
        internal static System.Drawing.Bitmap service {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("service")));
            }
        }
        
        internal static System.Drawing.Bitmap user {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("user")));
            }
        }
    }
}
