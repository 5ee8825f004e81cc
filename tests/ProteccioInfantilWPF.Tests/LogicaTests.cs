using System.Collections;
using System.Linq;
using System.Net.NetworkInformation;
using System.Resources;
using Xunit;

namespace ProteccioInfantilWPF.Tests
{
    public class LogicaTests
    {
        // App.InitializeComponent obre "View/MainWindow.xaml"; l'Ajuda i els missatges obren les altres dues
        [Fact]
        public void Programa_ConteLesFinestresQueObre()
        {
            var recursos = new ResourceReader(typeof(Logica).Assembly.GetManifestResourceStream("ProteccioInfantilWPF.g.resources"));
            var noms = recursos.Cast<DictionaryEntry>().Select(r => (string)r.Key);

            Assert.Subset(noms.ToHashSet(), new[] { "view/mainwindow.baml", "view/helpwindow.baml", "view/okwindow.baml" }.ToHashSet());
        }

        [Fact]
        public void GetActiveEthernetOrWifiNetworkInterface_TriaUnaConnexioActivaAmbPortaDEnllacIPv4()
        {
            var nic = Logica.GetActiveEthernetOrWifiNetworkInterface();

            Assert.NotNull(nic);
            Assert.Equal(OperationalStatus.Up, nic.OperationalStatus);
            Assert.Contains(nic.NetworkInterfaceType, new[] { NetworkInterfaceType.Ethernet, NetworkInterfaceType.Wireless80211 });
            Assert.Contains(nic.GetIPProperties().GatewayAddresses, g => g.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork);
        }
    }
}
