using System.Windows;
using System.Windows.Input;
using System.Diagnostics;
using System.Windows.Controls;
using System.Reflection;

namespace ProteccioInfantilWPF
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        //MOUSEDOWN: Permetem moure la finestra MainWindow
        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws unless the left button is down, and the window has no title bar to
            // drag by.
            if (e.MouseDevice.LeftButton == MouseButtonState.Pressed)
            {
                this.DragMove();
            }
        }

        //BTMINIMIZE: Controlem l'event del botó d'ocultar/minimitzar la finestra MainWindow
        private void btnMinimize_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Minimized;
        }

        //BTNCLOSE: Controlem l'event del botó de tancar l'aplicació
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Application.Current.Shutdown();
        }

        //BTNRETIRAR: Controlem l'event del botó per retirar la configuració
        private void btnRetirar_Click(object sender, RoutedEventArgs e)
        {

            //Posem el cursor mirant l'event
            this.Cursor = Cursors.Wait;

            //Mirem si el toggleGoogle es true
            if (toggleGoogle.IsChecked == true)
            {
                //Apliquem els DNS que tenim configurats
                Logica.SetDNS(Logica.DNSGoogle);
            }
            else
            {
                // Without the Google option, the adapter's DNS servers return to automatic
                // assignment.
                Logica.UnsetDNS();
            }

            //Posem el cursor de nou a default
            this.Cursor = null;

            //Missatge que la protecció ha estat retirada
            var okWindow = new View.OkWindow()
            {
                Owner = this,
                lblText = { Text = "Atenció: S'ha retirat la protecció infantil" },
                ImgInfo = { Visibility = Visibility.Hidden },
                ImgError = { Visibility = Visibility.Visible }
            };

            // ShowDialog blocks until the message is closed, so the buttons swap only after the
            // user confirms.
            okWindow.ShowDialog();

            //Destapem el boto btnAplicar, tapem btnRetirar, ocultem TxtDNS i toggleGoogle
            btnAplicar.Visibility = Visibility.Visible;
            // Only one of the two action buttons is visible at a time. The Google toggle and its
            // label are shown only while protection is applied.
            btnRetirar.Visibility = Visibility.Hidden;
            TxtDNS.Visibility = Visibility.Hidden;
            toggleGoogle.Visibility = Visibility.Hidden;

            //Desfem el cursor
            this.Cursor = null;

        }

        //BTNAPLICAR: Controlem l'event del botó per aplicar la configuració
        private void btnAplicar_Click(object sender, RoutedEventArgs e)
        {
            //Posem el cursor mirant l'event
            this.Cursor = Cursors.Wait;

            //Apliquem els DNS que tenim configurats
            Logica.SetDNS(Logica.DNSPROTECTED);

            //Fem un flushDNS per netejar caché del sistema
            Logica.FlushDNS();

            //Posem el cursor de nou a default
            this.Cursor = null;

            //Missatge que la protecció ha estat aplicada
            var okWindow = new View.OkWindow()
            {
                Owner = this,
                lblText = { Text="La protecció ha estat activada satisfactoriament"},
                ImgInfo = {Visibility= Visibility.Visible},
                ImgError = {Visibility = Visibility.Hidden }
            };
   
            // The dialog must close before the controls switch to the applied state.
            okWindow.ShowDialog();

            //Destapem el boto btnRetirar, tapem btnAplicar, mostrem TxtDNS i toggleGoogle
            btnAplicar.Visibility = Visibility.Hidden;
            btnRetirar.Visibility = Visibility.Visible;
            TxtDNS.Visibility = Visibility.Visible;
            toggleGoogle.Visibility = Visibility.Visible;

        }
        private void TxtWeb_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // UseShellExecute lets the system open the address in the default browser.
            ProcessStartInfo sInfo = new ProcessStartInfo("https://www.alnofen.example") { UseShellExecute = true };
            Process.Start(sInfo);
        }

        private void TxtHelp_MouseDown(object sender, MouseButtonEventArgs e)
        {
            View.HelpWindow help = new View.HelpWindow() { Owner = this };
            help.ShowDialog();

        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            //Posem el cursor mirant l'event
            this.Cursor = Cursors.Wait;

            //Mirem si hi ha una versio mes nova de les actuals
            string numVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            lblVersio.Content = "Versió: " + numVersion;
            int versio = int.Parse(numVersion.Replace(".", string.Empty));

            // When the remote number is higher, the user is told, sent to the download page, and
            // the app closes.
            if (Logica.CheckVersion() > versio)
            {

                var okWindow = new View.OkWindow()
                {
                    Owner = this,
                    lblText = { Text = "Hi ha una versió estable més nova del programa." }
                };

                okWindow.ShowDialog();

                ProcessStartInfo sInfo = new ProcessStartInfo("https://www.alnofen.example/proteccio-infantil") { UseShellExecute = true };
                Process.Start(sInfo);

                // Shutdown ends the app after the page is opened, so the window is not used
                // further.
                Application.Current.Shutdown();

            }

            //Posem el cursor de nou a default
            this.Cursor = null;

        }
    }
}
