// Stand-in for the host EHR shell: only its part in this component, a window that holds one
// docked ReferralView.
using System;
using System.Windows.Forms;

namespace EhrHost
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Form host = new Form { Text = "EHR - Referrals", Width = 1100, Height = 650 };
            host.Controls.Add(new RalriTo.ReferralView { Dock = DockStyle.Fill });
            Application.Run(host);
        }
    }
}
