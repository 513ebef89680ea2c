// Stand-in for the host EHR shell's interop assemblies (CIA_CSS, CSS_User, CSS_Patient,
// CSS_Encounter, BMXNet, MSC.VC.Common, BEHSNMDSvc): only the members the component calls.
// The session hands every RPC to the M server stand-in (MServer.cs); its user, patient and
// encounter come from that stand-in's data file.
using System;
using System.Linq;
using System.Windows.Forms;

namespace CIA_CSS
{
    public interface ICSS_Session
    {
        string CallRPCStr(string rpc, object parameters);
        string CallRPCText(string rpc, object parameters);
        string CallRPCList(string rpc, object parameters);
        DateTime HostDateTime { get; }
        string HostAddress { get; }
        string SiteName { get; }
        object FindServiceByProgID(string progId);
    }

    public interface ICSS_SessionEvents
    {
        void RPCCallback(int Handle, string Data);
        void RPCCallbackError(int Handle, int ErrorCode, string ErrorText);
        void EventCallback(string EventType, string EventStub);
    }

    public class CSS_ServerClass
    {
        static readonly ICSS_Session session = new StubSession(MServerStub.MServer.Instance);

        public ICSS_Session Session { get { return session; } }
    }

    class StubSession : ICSS_Session
    {
        readonly MServerStub.MServer server;

        public StubSession(MServerStub.MServer server) { this.server = server; }

        public string CallRPCStr(string rpc, object parameters) { return server.Call(rpc, Args(parameters)); }

        public string CallRPCText(string rpc, object parameters) { return server.Call(rpc, Args(parameters)); }

        public string CallRPCList(string rpc, object parameters)
        {
            string reply = server.Call(rpc, Args(parameters));
            if (reply.Length == 0) return "";
            return "\"" + string.Join("\",\"", reply.Split('\n')) + "\"";
        }

        static string[] Args(object parameters)
        {
            if (parameters == null) return new string[0];
            object[] list = parameters as object[];
            if (list == null) return new[] { parameters.ToString() };
            return list.Select(p => p == null ? "" : p.ToString()).ToArray();
        }

        public DateTime HostDateTime { get { return DateTime.Now; } }
        public string HostAddress { get { return server.Context("hostAddress"); } }
        public string SiteName { get { return server.Context("site"); } }

        public object FindServiceByProgID(string progId)
        {
            switch (progId)
            {
                case "CSS_User.User": return new CSS_User.User(server);
                case "CSS_Patient.Patient": return new CSS_Patient.Patient(server);
                case "CSS_Encounter.Encounter": return new CSS_Encounter.Encounter(server);
                case "BEHSNMDSVC.SNMDSVC": return new BEHSNMDSvc.SNMDSVC(server);
            }
            return null;
        }
    }
}

namespace CSS_User
{
    public interface ICSS_User
    {
        int Handle { get; }
        string Name { get; }
    }

    class User : ICSS_User
    {
        public User(MServerStub.MServer server)
        {
            Handle = int.Parse(server.Context("user"));
            Name = server.UserName(Handle.ToString());
        }
        public int Handle { get; private set; }
        public string Name { get; private set; }
    }
}

namespace CSS_Patient
{
    public interface ICSS_Patient
    {
        int Handle { get; }
        string Name { get; }
        bool IsServiceConnected { get; }
    }

    class Patient : ICSS_Patient
    {
        public Patient(MServerStub.MServer server)
        {
            var p = server.Patient(server.Context("patient"));
            Handle = int.Parse(p.Attribute("id").Value);
            Name = p.Attribute("name").Value;
            IsServiceConnected = p.Attribute("serviceConnected").Value == "1";
        }
        public int Handle { get; private set; }
        public string Name { get; private set; }
        public bool IsServiceConnected { get; private set; }
    }
}

namespace CSS_Encounter
{
    public interface ICSS_Encounter
    {
        int Handle { get; }
        int Provider { get; }
        int Location { get; }
    }

    class Encounter : ICSS_Encounter
    {
        public Encounter(MServerStub.MServer server)
        {
            Handle = int.Parse(server.Context("encounter"));
            Provider = int.Parse(server.Context("user"));
            Location = int.Parse(server.Context("location"));
        }
        public int Handle { get; private set; }
        public int Provider { get; private set; }
        public int Location { get; private set; }
    }
}

namespace IndianHealthService.BMXNet.Model
{
    public class ContextChangedArgs : EventArgs { }
    public class ContextChangingArgs : EventArgs { }
}

namespace IndianHealthService.BMXNet.EHR
{
    public interface IEhrEvents
    {
        event EventHandler<Model.ContextChangedArgs> ContextChanged;
        event EventHandler<Model.ContextChangingArgs> ContextChanging;
    }
}

namespace MSC.VC.Common
{
    public static class Utility
    {
        public static string ChrString(int code) { return ((char)code).ToString(); }

        public static void ShowError(string message)
        {
            MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    public static class VCPrinter
    {
        /// <summary>A plain modal window that shows the report text.</summary>
        public static void CreateReportBox(string report, string title, bool preview, bool modal, string header, string footer)
        {
            using (Form box = new Form { Text = string.IsNullOrEmpty(title) ? "Report" : title, Width = 700, Height = 500 })
            {
                box.Controls.Add(new TextBox { Name = "report", Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Text = report });
                box.ShowDialog();
            }
        }
    }
}

namespace BEHSNMDSvc
{
    /// <summary>The SNOMED lookup: lists the data file's concepts, filtered by the typed text.</summary>
    public class SNMDSVC
    {
        readonly MServerStub.MServer server;

        public SNMDSVC(MServerStub.MServer server) { this.server = server; }

        public string Execute()
        {
            using (Form dialog = new Form { Text = "SNOMED Lookup", Width = 500, Height = 400 })
            {
                TextBox search = new TextBox { Name = "search", Dock = DockStyle.Top };
                ListBox concepts = new ListBox { Name = "concepts", Dock = DockStyle.Fill };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
                search.TextChanged += (s, e) =>
                {
                    concepts.Items.Clear();
                    concepts.Items.AddRange(server.Concepts(search.Text).ToArray());
                };
                dialog.Controls.AddRange(new Control[] { concepts, search, ok, cancel });
                dialog.AcceptButton = ok;
                dialog.CancelButton = cancel;
                concepts.Items.AddRange(server.Concepts("").ToArray());
                if (dialog.ShowDialog() != DialogResult.OK || concepts.SelectedItem == null) return "";
                return ((MServerStub.Concept)concepts.SelectedItem).Reply;
            }
        }
    }
}
