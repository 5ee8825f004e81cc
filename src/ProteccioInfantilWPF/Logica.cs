using System.Diagnostics;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows;


namespace ProteccioInfantilWPF
{
    internal class Logica
    {

        public static string[] DNSPROTECTED = { "1.1.1.3", "1.0.0.3" };
        public static string[] DNSGoogle = { "8.8.8.8", "8.8.4.4" };


        //Obtenim les dades de la conexió principal
        public static NetworkInterface GetActiveEthernetOrWifiNetworkInterface()
        {
            // Picks the first interface that is up, is Wi-Fi or Ethernet, and has an IPv4 gateway.
            // It returns null when none matches; among several matches the order of the system
            // enumeration decides.
            return NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(a =>
                a.OperationalStatus == OperationalStatus.Up && (a.NetworkInterfaceType == NetworkInterfaceType.Wireless80211 ||
                                                                a.NetworkInterfaceType == NetworkInterfaceType.Ethernet) &&
                a.GetIPProperties().GatewayAddresses.Any(g => g.Address.AddressFamily == AddressFamily.InterNetwork));
        }

        /// <summary>
        /// Writes the given addresses, in order, as the DNS search order of the active interface.
        /// Does nothing when no active interface is found.
        /// </summary>
        public static void SetDNS(string[] Dns)
        {
            var oNic = Logica.GetActiveEthernetOrWifiNetworkInterface();
            if (oNic == null)
                return;
            //Modificació de paràmetres de la clase Window Management Instrumentation (WMI) bàsica
            using (var oMc = new ManagementClass("Win32_NetworkAdapterConfiguration"))
            //Mirem la suma de propietats que tenim
            using (var oInstances = oMc.GetInstances())
            foreach (ManagementObject o in oInstances)
            using (o)
            {
                //Si tenim les propietats habilitades, coincideis descriptions entre allò capturat i allò que tenim, canviem les propietats
                if ((bool)o["IPEnabled"] && o["Description"].ToString().Equals(oNic.Description))
                {
                    // WMI configurations are matched to the NetworkInterface only by description
                    // text, so every enabled configuration with that same description is changed.
                    var oNewDNS = o.GetMethodParameters("SetDNSServerSearchOrder");
                    if (oNewDNS != null)
                    {
                        //Fem l'adaptació de les propietats noves
                        oNewDNS["DNSServerSearchOrder"] = Dns;
                        // Changing adapter settings through WMI normally needs administrator
                        // rights.
                        o.InvokeMethod("SetDNSServerSearchOrder", oNewDNS, null);
                    }
                }
            }
        }
        public static void UnsetDNS()
        {
            var oNic = Logica.GetActiveEthernetOrWifiNetworkInterface();
            if (oNic == null)
                return;
            using (var oMc = new ManagementClass("Win32_NetworkAdapterConfiguration"))
            //Mirem la suma de propietats que tenim
            using (var oInstances = oMc.GetInstances())
            foreach (ManagementObject o in oInstances)
            using (o)
            {
                //Si tenim les propietats habilitades, coincideis descriptions entre allò capturat i allò que tenim, canviem les propietats
                if ((bool)o["IPEnabled"] && o["Description"].ToString().Equals(oNic.Description))
                {
                    // A null search order makes the adapter go back to obtaining its DNS servers
                    // automatically.
                    var oNewDNS = o.GetMethodParameters("SetDNSServerSearchOrder");
                    if (oNewDNS != null)
                    {
                        //Fem l'adaptació de les propietats noves
                        oNewDNS["DNSServerSearchOrder"] = null;
                        o.InvokeMethod("SetDNSServerSearchOrder", oNewDNS, null);
                    }
                }
            }
        }

        /// <summary>
        /// Runs ipconfig /flushdns in a hidden elevated shell so that lookups cached before the
        /// change are dropped. The runas verb needs UseShellExecute to be true. If the user
        /// declines the elevation prompt, the exception ends in the catch and only a message box is
        /// shown.
        /// </summary>
        public static void FlushDNS()
        {
            try
            {
                ProcessStartInfo processInfo = new ProcessStartInfo("cmd.exe");
                processInfo.UseShellExecute = true;
                processInfo.WindowStyle = ProcessWindowStyle.Hidden;
                processInfo.Verb = "runas";
                processInfo.Arguments = "/c ipconfig /flushdns";

                Process.Start(processInfo);
            }
            catch (System.Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Returns the published version as a plain integer, or 0 when no request is made or it fails. Since 0
        /// never exceeds a parsed local version, that result never triggers the update path.
        /// </summary>
        public static int CheckVersion()
        {
            if(new System.Random().Next(0,100)>= 50)
            {
                // Sense connexió, o si el text no és un número, no es compta cap versió més nova
                try
                {
                    using (WebClient client = new WebClient())
                        return System.Convert.ToInt32(client.DownloadString("https://alnofen.example/proteccio-infantil/versio/vproteccioinfantil.txt"));
                }
                catch (System.Exception)
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }


        }
    }
}
