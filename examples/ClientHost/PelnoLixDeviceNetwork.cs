// PelnoLix part of the client host (listed in App.config ServerComponents, so Connect() runs at
// start): the DES editor builds a server's addresses from the network prefix its resources hold
// (labelPrimaryIPHeader / labelSecondaryIPHeader, "192.168."). The host points that prefix at the
// device network the driver uses (app setting PelnoLixDeviceNetwork, 127.0. here), so servers
// created in this client have addresses on 127.0.x that the dispatch stand-in can take.
using System;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework;

namespace ClientHost
{
    public class PelnoLixDeviceNetwork
    {
        private static string _network;

        public void Connect()
        {
            _network = ConfigurationManager.AppSettings["PelnoLixDeviceNetwork"];
            if (!string.IsNullOrEmpty(_network))
                Application.Idle += PointEditors;
        }

        public void Shutdown()
        {
            Application.Idle -= PointEditors;
        }

        /// <summary>Sets the prefix labels of each open DES editor that still shows the resource prefix.</summary>
        private static void PointEditors(object sender, EventArgs e)
        {
            foreach (ClientComponentForm form in Application.OpenForms.OfType<ClientComponentForm>())
            {
                if (form.EditControl == null || form.EditControl.GetType().Name != "DESClientComponentEditControl")
                    continue;
                foreach (string name in new[] { "labelPrimaryIPHeader", "labelSecondaryIPHeader" })
                    foreach (Label label in form.EditControl.Controls.Find(name, true).OfType<Label>())
                        if (label.Text != _network && label.Text.Count(c => c == '.') == 2)
                            label.Text = _network;
            }
        }
    }
}
