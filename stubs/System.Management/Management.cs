// Substitut senzill del WMI de Windows (System.Management), per fer servir fora de Windows.
// Només la classe Win32_NetworkAdapterConfiguration, feta a partir de les interfícies de xarxa
// reals d'aquesta màquina, i només els membres que crida Logica. Els DNS que s'hi posen es
// guarden a la instància mentre dura el procés; no es canvia res del sistema.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;

namespace System.Management
{
    // Res a alliberar: no hi ha cap connexió amb WMI
    public class ManagementBaseObject : IDisposable
    {
        public void Dispose() { }

        private readonly Dictionary<string, object> propietats = new Dictionary<string, object>();

        public object this[string propertyName]
        {
            get { return propietats[propertyName]; }
            set { propietats[propertyName] = value; }
        }
    }

    public class ManagementObject : ManagementBaseObject
    {
        public ManagementBaseObject GetMethodParameters(string methodName)
        {
            if (methodName != "SetDNSServerSearchOrder")
                throw new NotSupportedException(methodName);
            var parametres = new ManagementBaseObject();
            parametres["DNSServerSearchOrder"] = null;
            return parametres;
        }

        public void InvokeMethod(string methodName, ManagementBaseObject inParameters, object options)
        {
            if (methodName != "SetDNSServerSearchOrder")
                throw new NotSupportedException(methodName);
            // null: el DNS torna a ser automàtic
            this["DNSServerSearchOrder"] = inParameters["DNSServerSearchOrder"];
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly ManagementObject[] objectes;

        internal ManagementObjectCollection(ManagementObject[] objectes)
        {
            this.objectes = objectes;
        }

        public IEnumerator GetEnumerator() => objectes.GetEnumerator();

        public void Dispose() { }
    }

    public class ManagementClass : IDisposable
    {
        // Les configuracions es fan una vegada i es mantenen mentre dura el procés
        private static readonly ManagementObject[] configuracions =
            NetworkInterface.GetAllNetworkInterfaces().Select(nic =>
            {
                var propietats = nic.GetIPProperties();
                var o = new ManagementObject();
                o["Description"] = nic.Description;
                o["IPEnabled"] = propietats.UnicastAddresses.Count > 0;
                o["DNSServerSearchOrder"] = propietats.DnsAddresses.Count > 0
                    ? propietats.DnsAddresses.Select(a => a.ToString()).ToArray()
                    : null;
                return o;
            }).ToArray();

        private readonly string path;

        public ManagementClass(string path)
        {
            this.path = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            if (path != "Win32_NetworkAdapterConfiguration")
                throw new NotSupportedException(path);
            return new ManagementObjectCollection(configuracions);
        }

        public void Dispose() { }
    }
}
