/*
 * Message dialog whose close button sets DialogResult to true, which closes the window and makes
 * ShowDialog return true.
 */
using System.Windows;


namespace ProteccioInfantilWPF.View
{
    public partial class OkWindow : Window
    {
        public OkWindow()
        {
            InitializeComponent();

            
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }
    }
}
