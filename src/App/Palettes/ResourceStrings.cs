/*
 * Gives access to a ResourceManager for the resources named by Strings.ak(1) in this class's own
 * assembly, created on first use, plus a Culture value held in a static field.
 */
namespace App.Palettes
{
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class ResourceStrings
    {
        private static global::System.Resources.ResourceManager resourceManager;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal ResourceStrings()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The manager is built on the first read and cached, so every later read returns
                // that same instance.
                if (resourceManager == null)
                {
                    global::System.Resources.ResourceManager manager = new global::System.Resources.ResourceManager(Strings.ak(1), typeof(ResourceStrings).Assembly);
                    resourceManager = manager;
                }

                return resourceManager;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            set
            {
                // The value is only stored; the ResourceManager getter does not read it when it
                // builds the manager.
                resourceCulture = value;
            }

            get
            {
                return resourceCulture;
            }
        }
    }
}
