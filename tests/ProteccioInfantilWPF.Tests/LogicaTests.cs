using System.Collections;
using System.Linq;
using System.Management;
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

        // En obrir-se, el programa compara CheckVersion amb la seva versió: sense resposta del lloc no ha de fallar
        [Fact]
        public void CheckVersion_SenseResposta_NoHiHaVersioMesNova()
        {
            for (int i = 0; i < 30; i++)
                Assert.Equal(0, Logica.CheckVersion());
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

        // Els DNS de les configuracions WMI de la connexió activa (activa = true) o de les altres, triades com fa Logica
        private static object[] Dns(bool activa)
        {
            var descripcio = Logica.GetActiveEthernetOrWifiNetworkInterface().Description;
            return new ManagementClass("Win32_NetworkAdapterConfiguration").GetInstances().Cast<ManagementObject>()
                .Where(o => ((bool)o["IPEnabled"] && (string)o["Description"] == descripcio) == activa)
                .Select(o => o["DNSServerSearchOrder"]).ToArray();
        }

        [Fact]
        public void AplicarProteccio_PosaElsDnsAmbFiltreNomesALaConnexioActiva()
        {
            var altres = Dns(false);

            Logica.SetDNS(Logica.DNSPROTECTED);

            Assert.Equal(new[] { "1.1.1.3", "1.0.0.3" }, Dns(true).Single());
            Assert.Equal(altres, Dns(false));
        }

        [Fact]
        public void RetirarProteccio_PosaElsDnsDeGoogleOAutomatics()
        {
            // Amb el botó de Google activat
            Logica.SetDNS(Logica.DNSGoogle);
            Assert.Equal(new[] { "8.8.8.8", "8.8.4.4" }, Dns(true).Single());

            // Sense Google: DNS automàtic
            Logica.UnsetDNS();
            Assert.Null(Dns(true).Single());
        }
    }
}
