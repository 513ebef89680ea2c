// Stand-in for the M server that the component calls by RPC. Every reply is computed from the
// data file mserver.xml and the parameters, in the shape the component's parsers read, and the
// referrals are kept in memory for the run, seeded from the data file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace MServerStub
{
    public class Concept
    {
        public string Id, Term, Description;
        public string Reply { get { return Term + "^" + Id + "^" + Description; } }
        public override string ToString() { return Term + " (" + Id + ")"; }
    }

    class Referral
    {
        // Fields in the order of BMC GET REFERRAL; 44 is the referral status.
        public string[] F = Enumerable.Repeat("", 47).ToArray();
        public List<string> History = new List<string>(), Comments = new List<string>();
        public string PrintBy = "", PrintDate = "";
    }

    public class MServer
    {
        const string Sep = "##";
        const string RS = "\u001e";
        static MServer instance;
        readonly XElement data;
        readonly List<Referral> referrals = new List<Referral>();

        public static MServer Instance
        {
            get
            {
                if (instance == null)
                {
                    string dir = Path.GetDirectoryName(new Uri(typeof(MServer).Assembly.CodeBase).LocalPath);
                    instance = new MServer(XElement.Load(Path.Combine(dir, "mserver.xml")));
                }
                return instance;
            }
        }

        public MServer(XElement data)
        {
            this.data = data;
            foreach (XElement s in data.Elements("referral"))
            {
                Referral r = new Referral();
                r.F[0] = A(s, "ien");
                r.F[1] = DateTime.Today.AddDays(-int.Parse(A(s, "age"))).ToShortDateString();
                r.F[2] = A(s, "number");
                r.F[3] = A(s, "patient");
                r.F[6] = A(s, "provider");
                r.F[10] = A(s, "purpose");
                r.F[15] = A(s, "type");
                r.F[16] = A(s, "visit");
                r.F[17] = A(s, "visits");
                r.F[18] = A(s, "icd");
                r.F[19] = A(s, "cpt");
                r.F[20] = A(s, "facility");
                r.F[35] = A(s, "priority");
                r.F[36] = A(s, "problem");
                r.F[39] = A(s, "snomed");
                r.F[44] = A(s, "status");
                for (int i = 23; i <= 34; i++) r.F[i] = "NO";
                string by = UserName(r.F[6]);
                AddEntry(r.History, A(s, "history"), by, r.F[1]);
                AddEntry(r.Comments, A(s, "comments"), by, r.F[1]);
                Derive(r);
                referrals.Add(r);
            }
        }

        static string A(XElement e, string name)
        {
            XAttribute a = e.Attribute(name);
            return a == null ? "" : a.Value;
        }

        public string Context(string name) { return A(data.Element("context"), name); }

        public XElement Patient(string id)
        {
            return data.Elements("patient").FirstOrDefault(p => A(p, "id") == id);
        }

        public string UserName(string id)
        {
            return data.Elements("user").Where(u => A(u, "id") == id).Select(u => A(u, "name")).FirstOrDefault() ?? "";
        }

        public List<Concept> Concepts(string text)
        {
            return data.Elements("concept")
                .Select(c => new Concept { Id = A(c, "id"), Term = A(c, "term"), Description = A(c, "description") })
                .Where(c => Contains(c.Term, text) || Contains(c.Description, text)).ToList();
        }

        static bool Contains(string value, string text)
        {
            return value.IndexOf(text ?? "", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        string PlaceName(string id)
        {
            return data.Elements("place").Where(p => A(p, "id") == id).Select(p => A(p, "name")).FirstOrDefault() ?? "";
        }

        string Records(string element, params string[] names)
        {
            return string.Join("~", data.Elements(element).Select(e => string.Join("^", names.Select(n => A(e, n)))));
        }

        static string Outcome(bool done, string message) { return Sep + (done ? "1^" : "0^") + message; }

        Referral Find(string ien) { return referrals.FirstOrDefault(r => r.F[0] == ien); }

        // Names, patient facts and the status column follow from the stored IDs.
        void Derive(Referral r)
        {
            XElement patient = Patient(r.F[3]);
            r.F[4] = A(patient, "name");
            r.F[5] = A(patient, "chart");
            r.F[12] = A(patient, "eligibility");
            r.F[7] = PlaceName(r.F[20]);
            r.F[38] = PlaceName(r.F[37]);
            r.F[9] = r.F[44];
            r.F[40] = data.Elements("referralPurpose").Where(p => A(p, "snomed") == r.F[39]).Select(p => A(p, "term")).FirstOrDefault() ?? "";
        }

        void AddEntry(List<string> entries, string comment, string by, string date)
        {
            if (!string.IsNullOrEmpty(comment))
                entries.Add((entries.Count + 1) + "^" + date + "^" + by + "^" + comment);
        }

        void AddEntry(List<string> entries, string comment)
        {
            AddEntry(entries, comment, UserName(Context("user")), DateTime.Today.ToShortDateString());
        }

        static void SetIncludes(Referral r, string[] p, int first)
        {
            for (int i = 0; i < 12; i++) r.F[23 + i] = p[first + i] == "Y" ? "YES" : "NO";
        }

        static void SetSchedule(Referral r, string value)
        {
            string[] s = value.Split('^');
            r.F[22] = s[0];
            r.F[8] = s.Length > 1 ? s[1] : "";
        }

        public string Call(string rpc, string[] p)
        {
            string name = rpc.StartsWith("BMCRPC^") ? rpc.Substring(7) : rpc;
            switch (name)
            {
                case "BMC GET REFERENCE DATA":
                    return Sep + Records("icd", "id", "name", "active", "inactive") + Sep + Records("cpt", "id", "name", "active", "inactive")
                         + Sep + Records("purpose", "id", "name") + Sep + Records("status", "id", "name");
                case "BMC GET USERS/PROVIDERS":
                    bool all = p.Length > 0 && p[0] == "0";
                    return string.Join("~", data.Elements("user").Where(u => all || A(u, "provider") == "1").Select(u => A(u, "id") + "^" + A(u, "name")));
                case "BMC HEALTH SUMMARY TYPE":
                    return "HEALTH SUMMARY TYPES" + RS + string.Join(RS, data.Elements("summaryType").Select(t => A(t, "id") + "^" + A(t, "name")));
                case "BMC GET PURPOSE OF REF API":
                    return Records("referralPurpose", "snomed", "term", "purpose");
                case "BMC GET RCIS TEMPLATE LIST":
                    return string.Join("~`", data.Elements("template").Select(t => A(t, "id") + "^" + A(t, "name")));
                case "BMC GET RCIS TEMPLATE DETAIL":
                    XElement template = data.Elements("template").FirstOrDefault(t => A(t, "id") == p[0]);
                    if (template == null) throw new ArgumentException("Unknown template " + p[0]);
                    return string.Join("^", A(template, "type"), A(template, "visit"), A(template, "icd"), A(template, "cpt"),
                        A(template, "purpose"), A(template, "priority"), A(template, "facility"), PlaceName(A(template, "facility")),
                        A(template, "visits"), A(template, "notes"), A(template, "history"), A(template, "comments"),
                        A(template, "facility2"), PlaceName(A(template, "facility2")), A(template, "snomed"));
                case "ORWDXIHS CLININD":
                    return string.Join("\n", KnownPatient(p[0]).Elements("problem")
                        .Select(e => A(e, "desc") + "^^" + A(e, "icd") + "^" + A(e, "id") + "^" + A(e, "term")));
                case "BMC PATIENT FACE SHEET":
                    XElement sheet = KnownPatient(p[0]);
                    List<string> lines = new List<string> { "PATIENT: " + A(sheet, "name"), "CHART: " + A(sheet, "chart"), "*** THIRD PARTY ELIGIBILITY ***" };
                    lines.AddRange(sheet.Elements("insurance").Select(i => i.Value));
                    lines.Add("***  ELIGIBILITY FOR CARE: " + A(sheet, "eligibility") + " ***");
                    return string.Join(RS, lines);
                case "BMC PATIENT ELIGIBILITY STATUS":
                    return A(KnownPatient(p[0]), "eligibility");
                case "BMC PATIENT HEALTH SUMMARY":
                    XElement summary = KnownPatient(p[0]).Elements("summary").FirstOrDefault(s => A(s, "type") == p[1]);
                    return "HEALTH SUMMARY" + RS + (summary == null ? "" : summary.Value);
                case "BMC SEARCH REFERRED TO":
                    return string.Join("~", data.Elements("place").Where(e => A(e, "type") == p[0] && Contains(A(e, "name"), p[1]))
                        .Select(e => A(e, "id") + "^" + A(e, "name")));
                case "BMC SEARCH REFERRAL":
                    return Search(p);
                case "BMC GET REFERRAL":
                    Referral found = Find(p[0]);
                    if (found == null) throw new ArgumentException("Unknown referral " + p[0]);
                    return string.Join("^", found.F) + "~`" + string.Join("M'~M", found.History) + "~`" + string.Join("B'~B", found.Comments);
                case "BMC ADD REFERRAL":
                    return Add(p);
                case "BMC UPDATE REFERRAL":
                    return Update(p);
                case "BMC CONSULTATION STATUS UPDATE":
                    Referral reviewed = Find(p[0]);
                    if (reviewed == null) return Outcome(false, "Unknown referral " + p[0]);
                    reviewed.F[41] = p[3];
                    reviewed.F[42] = p[2];
                    reviewed.F[43] = UserName(p[1]);
                    return Outcome(true, "Clinical consultation recorded");
                case "BMC REFERRAL STATUS UPDATE":
                    Referral changed = Find(p[0]);
                    string status = data.Elements("status").Where(s => A(s, "id") == p[1]).Select(s => A(s, "name")).FirstOrDefault();
                    if (changed == null || status == null) return Outcome(false, "Unknown referral or status");
                    if (changed.F[44] != "ACTIVE" && changed.F[44] != "APPROVED") return Outcome(false, "Only an active or approved referral can be changed");
                    changed.F[44] = status;
                    Derive(changed);
                    return Outcome(true, "Status changed to " + status);
                case "BMC PRINT REFERRAL":
                    return Print(p[0]);
            }
            throw new NotSupportedException("The M server stand-in does not know the RPC " + rpc);
        }

        XElement KnownPatient(string id)
        {
            XElement patient = Patient(id);
            if (patient == null) throw new ArgumentException("Unknown patient " + id);
            return patient;
        }

        // Patient, provider, date from, date to, records, status.
        string Search(string[] p)
        {
            DateTime from = string.IsNullOrEmpty(p[2]) ? DateTime.MinValue : DateTime.Parse(p[2]);
            DateTime to = string.IsNullOrEmpty(p[3]) ? DateTime.MaxValue : DateTime.Parse(p[3]);
            string[] statuses = p[5].ToUpper().Split('/');
            int most;
            IEnumerable<Referral> hits = referrals.Where(r =>
                (p[0] == "" || r.F[3] == p[0]) && (p[1] == "" || r.F[6] == p[1])
                && DateTime.Parse(r.F[1]) >= from.Date && DateTime.Parse(r.F[1]) <= to.Date
                && (p[5] == "" || statuses.Contains(r.F[44])));
            if (int.TryParse(p[4], out most) && most > 0) hits = hits.Take(most);
            StringBuilder reply = new StringBuilder();
            foreach (Referral r in hits)
            {
                string[] f = r.F;
                reply.Append(Sep).Append(string.Join("^", f[0], f[1], f[2], f[3], f[4], f[5], UserName(f[6]), f[7], f[8], f[9], f[10], f[11],
                    f[15], f[16], f[14], f[21], r.PrintBy, r.PrintDate, "", f[41], f[42], f[43]));
            }
            return reply.ToString();
        }

        string Add(string[] p)
        {
            if (Patient(p[1]) == null) return Outcome(false, "Unknown patient " + p[1]);
            string[] date = p[0].Split('^');
            Referral r = new Referral();
            r.F[0] = (referrals.Select(x => int.Parse(x.F[0])).DefaultIfEmpty(0).Max() + 1).ToString();
            if (date.Length > 1)
            {
                Referral primary = Find(date[1]);
                if (primary == null) return Outcome(false, "Unknown referral " + date[1]);
                r.F[2] = primary.F[2];
                r.F[21] = ((char)('A' + referrals.Count(x => x.F[2] == primary.F[2] && x.F[21] != ""))).ToString();
            }
            else
                r.F[2] = DateTime.Today.Year + "-" + r.F[0].PadLeft(4, '0');
            r.F[1] = date[0];
            r.F[3] = p[1];
            r.F[15] = p[2];
            r.F[16] = p[3];
            r.F[18] = p[4];
            r.F[19] = p[5];
            r.F[10] = p[6];
            r.F[35] = p[7];
            r.F[20] = p[8];
            r.F[17] = p[9];
            r.F[14] = p[10];
            r.F[6] = p[12];
            SetSchedule(r, p[13]);
            SetIncludes(r, p, 14);
            r.F[46] = p[31];
            r.F[39] = p[33];
            r.F[36] = p[35];
            r.F[45] = p[36];
            r.F[37] = p[37];
            r.F[44] = "ACTIVE";
            AddEntry(r.History, p[11]);
            AddEntry(r.Comments, p[28]);
            Derive(r);
            referrals.Add(r);
            return Outcome(true, "Referral " + r.F[2] + " added");
        }

        string Update(string[] p)
        {
            Referral r = Find(p[0]);
            if (r == null) return Outcome(false, "Unknown referral " + p[0]);
            if (r.F[44] != "ACTIVE" && r.F[44] != "APPROVED") return Outcome(false, "Only an active or approved referral can be changed");
            r.F[15] = p[1];
            r.F[16] = p[2];
            r.F[18] = p[3];
            r.F[19] = p[4];
            r.F[10] = p[5];
            r.F[35] = p[6];
            r.F[20] = p[7];
            r.F[17] = p[8];
            r.F[14] = p[9];
            AddEntry(r.History, p[10]);
            SetSchedule(r, p[11]);
            SetIncludes(r, p, 12);
            AddEntry(r.Comments, p[24]);
            r.F[37] = p[25];
            r.F[39] = p[26];
            r.F[36] = p[27];
            r.F[45] = p[28];
            Derive(r);
            return Outcome(true, "Referral " + r.F[2] + " updated");
        }

        string Print(string ien)
        {
            Referral r = Find(ien);
            if (r == null) throw new ArgumentException("Unknown referral " + ien);
            r.PrintBy = UserName(Context("user"));
            r.PrintDate = DateTime.Now.ToString("g");
            string[] f = r.F;
            StringBuilder text = new StringBuilder();
            text.AppendLine(Context("site")).AppendLine("REFERRAL " + f[2] + (f[21] == "" ? "" : " - " + f[21]));
            text.AppendLine("PATIENT: " + f[4] + "   CHART: " + f[5]);
            text.AppendLine("REFERRAL DATE: " + f[1] + "   PRIORITY: " + f[35] + "   STATUS: " + f[44]);
            text.AppendLine("REFERRING PROVIDER: " + UserName(f[6]));
            text.AppendLine("REFERRED TO: " + f[7] + (f[38] == "" ? "" : " / " + f[38]));
            text.AppendLine("PURPOSE: " + f[10]);
            text.AppendLine("NOTES TO SCHEDULER: " + f[14]);
            foreach (string[] entry in r.History.Concat(r.Comments).Select(e => e.Split('^')))
                text.AppendLine(entry[1] + " " + entry[2] + ": " + entry[3].Replace("~", Environment.NewLine));
            text.AppendLine("PRINTED BY " + r.PrintBy + " ON " + r.PrintDate);
            return text.ToString();
        }
    }
}
