/*
 * Entry point for the WPF application: Main creates the App, sets StartupUri to
 * View/MainWindow.xaml, and runs it on an STA thread.
 */
namespace ProteccioInfantilWPF {

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public partial class App : System.Windows.Application {
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent()
        {
            StartupUri = new System.Uri("View/MainWindow.xaml", System.UriKind.Relative);
        }
        
        /// <summary>
        /// Application Entry Point.
        /// </summary>
        [System.STAThreadAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static void Main() {
            ProteccioInfantilWPF.App app = new ProteccioInfantilWPF.App();
            // Sets StartupUri before Run, which opens that window and blocks until the application
            // shuts down.
            app.InitializeComponent();
            app.Run();
        }
    }
}
