namespace SybeNix.ClientSetup.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("SybeNix.ClientSetup.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string ClientSetup_SR_HelpMessage {
            get {
                return ResourceManager.GetString("ClientSetup_SR_HelpMessage", resourceCulture);
            }
        }

        internal static string ClientSetup_SR_HelpMessageTitle {
            get {
                return ResourceManager.GetString("ClientSetup_SR_HelpMessageTitle", resourceCulture);
            }
        }

        internal static string ClientSetup_SR_Language2 {
            get {
                return ResourceManager.GetString("ClientSetup_SR_Language2", resourceCulture);
            }
        }

        internal static string ClientSetup_SR_Program_NotifyAboutError_AnErrorHasOccurred {
            get {
                return ResourceManager.GetString("ClientSetup_SR_Program_NotifyAboutError_AnErrorHasOccurred", resourceCulture);
            }
        }
    }
}
