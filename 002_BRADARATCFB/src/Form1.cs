/*
 * The main window, whose constructor only builds the designer-defined controls.
 */
namespace BRADARA.TCFB {
    public partial class Form1 : System.Windows.Forms.Form {
        public Form1() {
            InitializeComponent();
        }
    }
}
