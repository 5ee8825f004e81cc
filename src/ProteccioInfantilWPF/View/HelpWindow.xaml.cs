/*
 * Help window whose text is built once in the constructor from the DNS address lists in Logica, so
 * the servers it shows follow those lists; the close button just closes it.
 */
using System.Windows;


namespace ProteccioInfantilWPF.View
{
    public partial class HelpWindow : Window
    {
        public HelpWindow()
        {
            // InitializeComponent must run first, because lblText is only assigned once the XAML
            // has been loaded.
            InitializeComponent();

            //Text d'ajuda amb els DNS que fa servir Logica
            lblText.Text =
                "Aplicar protecció: posa a la connexió activa (Ethernet o Wi-Fi) els DNS amb filtre familiar " +
                string.Join(" i ", Logica.DNSPROTECTED) + " i neteja la memòria cau de DNS.\n\n" +
                "Retirar protecció: torna a obtenir els DNS automàticament o, si el botó de Google està activat, posa els DNS de Google " +
                string.Join(" i ", Logica.DNSGoogle) + ".\n\n" +
                "Per canviar els DNS cal executar el programa com a administrador.";
        }

        //BTNCLOSE: Tanquem la finestra d'ajuda
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
