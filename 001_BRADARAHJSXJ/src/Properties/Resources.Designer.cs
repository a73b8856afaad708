/*
 * Strongly typed access to the images in Resources.resx (all of them blank placeholders, see blank.png).
 */
namespace BRADARA.HJSXJ.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("BRADARA.HJSXJ.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap analyse_n {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("analyse_n", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap analyse_p {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("analyse_p", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap default_bg {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("default_bg", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap dialog_close_h {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("dialog_close_h", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap dialog_close_n {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("dialog_close_n", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap dialog_close_p {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("dialog_close_p", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap icon_logo_24 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("icon_logo_24", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap icon_logo_80 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("icon_logo_80", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap loading {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("loading", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap main_maximize_h {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("main_maximize_h", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap main_maximize_n {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("main_maximize_n", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap main_maximize_p {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("main_maximize_p", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap main_minimize_h {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("main_minimize_h", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap main_minimize_n {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("main_minimize_n", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap main_minimize_p {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("main_minimize_p", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap main_restore_h {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("main_restore_h", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap main_restore_n {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("main_restore_n", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap main_restore_p {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("main_restore_p", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap updownDC_n {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("updownDC_n", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap updownDC_p {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("updownDC_p", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap updownDT_n {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("updownDT_n", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap updownDT_p {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("updownDT_p", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap updown_n {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("updown_n", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap updown_p {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("updown_p", resourceCulture))); }
        }
    }
}
