namespace SybeNix.Main.UI.Main.LeftTree.TreeImages
{
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class TreeStateResources {
        
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", 
                                                                          "CA1811:AvoidUncalledPrivateCode")]
        internal TreeStateResources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((object.ReferenceEquals(resourceMan, null))) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SybeNix.Main.UI.Main.LeftTree.TreeImages.TreeStateResources", typeof(TreeStateResources).Assembly);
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
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap MainState_Empty {
            get {
                object obj = ResourceManager.GetObject("MainState_Empty", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MainState_Failure {
            get {
                object obj = ResourceManager.GetObject("MainState_Failure", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MainState_FailureNone {
            get {
                object obj = ResourceManager.GetObject("MainState_FailureNone", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MainState_None {
            get {
                object obj = ResourceManager.GetObject("MainState_None", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MainState_Partially {
            get {
                object obj = ResourceManager.GetObject("MainState_Partially", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MainState_PartiallyNone {
            get {
                object obj = ResourceManager.GetObject("MainState_PartiallyNone", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MainState_Success {
            get {
                object obj = ResourceManager.GetObject("MainState_Success", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MainState_SuccessNone {
            get {
                object obj = ResourceManager.GetObject("MainState_SuccessNone", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
